namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// What a deals feedback in the host is about.
    /// </summary>
    public enum DealsFeedbackTypes
    {
        Artwork,
        Price
    }
}
