/*
 * Two capture modes; FullScreen, at 0, is the default.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum ScreenshotCaptureModes
    {
        FullScreen,
        Windowed
    }
}
