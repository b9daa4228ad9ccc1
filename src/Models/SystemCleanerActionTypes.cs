/*
 * There is one system-cleaner action, Optimize, at value 0.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum SystemCleanerActionTypes
    {
        Optimize
    }
}
