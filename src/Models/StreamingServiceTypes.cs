/*
 * Six streaming services are valued 0 to 5, and CustomRTMP is 5.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum StreamingServiceTypes
    {
        Twitch,
        Youtube,
        Azubu,
        IxtelinTV,
        Hitbox,
        CustomRTMP
    }
}
