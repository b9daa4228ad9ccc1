/*
 * Scan 0 and Optimize 1 are taken by ISystemBoostDetectModule.SystemOptimize.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum SystemOptimizeActionTypes
    {
        Scan,
        Optimize
    }
}
