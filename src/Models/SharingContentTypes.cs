/*
 * Two content kinds, valued 0 and 1, are taken by IShareDetectModule.Sharing.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum SharingContentTypes
    {
        Screenshot,
        Video
    }
}
