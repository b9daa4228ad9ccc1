/*
 * Two defrag actions, valued 0 and 1; inserting a member shifts later values.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum DefragActionTypes
    {
        PerformDefrag,
        AddedCustomFolder
    }
}
