namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// FPS overlay settings as the host keeps them.
    /// </summary>
    public class GameOverlaySettings
    {
        public bool EnableShowFPS { get; set; }
        public bool EnableRecordFPS { get; set; }
        public bool EnableShowNotificationWhenGameEnd { get; set; }
        public string FPSHotkey { get; set; }
        public GameOverlayPositions FPSPosition { get; set; }
    }
}
