/*
 * Three screenshot formats, BMP 0, JPEG 1 and PNG 2, are taken by the screenshot settings calls.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum ScreenshotFileTypes
    {
        BMP,
        JPEG,
        PNG
    }
}
