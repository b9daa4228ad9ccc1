namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// What started a game boost.
    /// </summary>
    public enum GameBoostBoostTriggers
    {
        AutomaticFlyOut,
        AutomaticExternal,
        ManualMainUI,
        ManualSysTray,
        ManualHotkey
    }
}
