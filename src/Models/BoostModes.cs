/*
 * Two boost modes; Recommend, at 0, is the default value.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum BoostModes
    {
        Recommend,
        Custom
    }
}
