/*
 * Two themes: Light is 0, the enum default, and Dark is 1.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum BasicDataThemes
    {
        Light,
        Dark
    }
}
