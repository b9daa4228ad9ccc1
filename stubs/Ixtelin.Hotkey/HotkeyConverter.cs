// Stand-in for the maker's hotkey helper (Ixtelin.Hotkey), which no registry serves:
// Windows virtual-key codes to key names.
using System.Collections.Generic;

namespace Ixtelin.Hotkey
{
    public static class HotkeyConverter
    {
        private static readonly Dictionary<int, string> NamedKeys = new Dictionary<int, string>
        {
            { 0x08, "Backspace" }, { 0x09, "Tab" }, { 0x0D, "Enter" }, { 0x10, "Shift" },
            { 0x11, "Ctrl" }, { 0x12, "Alt" }, { 0x13, "Pause" }, { 0x14, "CapsLock" },
            { 0x1B, "Esc" }, { 0x20, "Space" }, { 0x21, "PageUp" }, { 0x22, "PageDown" },
            { 0x23, "End" }, { 0x24, "Home" }, { 0x25, "Left" }, { 0x26, "Up" },
            { 0x27, "Right" }, { 0x28, "Down" }, { 0x2C, "PrintScreen" }, { 0x2D, "Insert" },
            { 0x2E, "Delete" }, { 0x5B, "Win" }, { 0x6A, "Multiply" }, { 0x6B, "Add" },
            { 0x6D, "Subtract" }, { 0x6E, "Decimal" }, { 0x6F, "Divide" }, { 0x90, "NumLock" },
            { 0x91, "ScrollLock" },
        };

        /// <summary>
        /// Gives the name of a virtual-key code: letters, digits, numpad digits, F1 to F24 and the
        /// common named keys. Returns false for a code it does not know.
        /// </summary>
        public static bool TryVirtualKeyToKeyName(int virtualKey, out string keyName)
        {
            if ((virtualKey >= 0x30 && virtualKey <= 0x39) || (virtualKey >= 0x41 && virtualKey <= 0x5A))
                keyName = ((char)virtualKey).ToString();
            else if (virtualKey >= 0x60 && virtualKey <= 0x69)
                keyName = "Num" + (virtualKey - 0x60);
            else if (virtualKey >= 0x70 && virtualKey <= 0x87)
                keyName = "F" + (virtualKey - 0x6F);
            else if (!NamedKeys.TryGetValue(virtualKey, out keyName))
                return false;
            return true;
        }
    }
}
