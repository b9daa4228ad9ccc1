namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// What restored the system after a game boost.
    /// </summary>
    public enum GameBoostRestoreTriggers
    {
        Automatically,
        ManualMainUI,
        ManualSysTray,
        ManualHotkey
    }
}
