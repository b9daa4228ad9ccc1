/*
 * Three social networks for sharing are valued 0 to 2.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum SharingSocialNetworks
    {
        Facebook,
        YouTube,
        Twitter
    }
}
