namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// Boost mode set in the host: the standard preset or the advanced (custom) set.
    /// </summary>
    public enum GameBoostModes
    {
        Standard,
        Advanced
    }
}
