/*
 * Two client-manager actions, Install at 0 and Cancel at 1.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum ClientManagerActionTypes
    {
        Install,
        Cancel
    }
}
