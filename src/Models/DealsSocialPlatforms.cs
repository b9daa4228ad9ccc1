namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Platforms a deal can be shared to; mapped by name onto SharingSocialNetworks.
    /// </summary>
    public enum DealsSocialPlatforms
    {
        Facebook,
        YouTube,
        Twitter
    }
}
