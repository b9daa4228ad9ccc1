/*
 * Triggers Manual 0 and Schedule 1 are also taken by SystemOptimize.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum SystemOptimizeTriggers
    {
        Manual,
        Schedule
    }
}
