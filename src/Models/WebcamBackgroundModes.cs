/*
 * Three webcam background modes are valued 0 to 2, with Original at 0.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum WebcamBackgroundModes
    {
        Original,
        IntelRealSenseDynamicBackgroundRemoval,
        ChromaKey
    }
}
