namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// Which cover a library game shows.
    /// </summary>
    public enum GameLibraryCoverTypes
    {
        Default,
        Library,
        Custom
    }
}
