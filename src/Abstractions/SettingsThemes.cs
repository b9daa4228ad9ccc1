namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// Theme chosen in the host's settings.
    /// </summary>
    public enum SettingsThemes
    {
        Light,
        Dark
    }
}
