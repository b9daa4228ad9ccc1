namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// How a game of the library was launched.
    /// </summary>
    public enum GameLibraryLaunchTriggers
    {
        Externally,
        Software,
        Systray
    }
}
