/*
 * Four quality levels, valued Standard 0 through UltraHigh 3.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum VideoQualities
    {
        Standard,
        High,
        VeryHigh,
        UltraHigh
    }
}
