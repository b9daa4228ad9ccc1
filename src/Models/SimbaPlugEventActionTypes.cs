/*
 * Two plug actions: PlugIn is 0 and PlugOut is 1.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum SimbaPlugEventActionTypes
    {
        PlugIn,
        PlugOut
    }
}
