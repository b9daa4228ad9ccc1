using System.Collections.Generic;

namespace MelraZo.DataAcquisition.Abstractions
{
    /// <summary>
    /// Game boost settings as the host keeps them; hotkeys are texts such as "Ctrl + Alt + 66".
    /// </summary>
    public class GameBoostSettings
    {
        public bool EnableAutoBoost { get; set; }
        public GameBoostModes Mode { get; set; }
        public string BoostHotkey { get; set; }
        public string RestoreHotkey { get; set; }
        public string ExitGameDesktopHotkey { get; set; }
        public IList<string> SelectedProcesses { get; set; }
        public IList<string> SelectedServices { get; set; }
        public IList<string> SelectedOthers { get; set; }
    }
}
