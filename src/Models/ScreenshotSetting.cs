/*
 * Captures screenshot settings with a timestamp: an on/off flag, a shortcut, a save directory, a
 * file type and an action. File type and action are enums excluded from the contract. Each is
 * serialized through its own string twin, which writes the member name and parses it back. Each
 * twin throws FormatException independently on null, empty or unknown text.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class ScreenshotSetting
    {
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        /// <summary>
        /// Stored independently of the shortcut and directory; nothing here clears or checks them
        /// when screenshots are disabled.
        /// </summary>
        [DataMember]
        public bool EnableScreenshot { get { return _EnableScreenshot; } set { _EnableScreenshot = value; } }
        private bool _EnableScreenshot;

        [DataMember]
        public string Shortcut { get { return _Shortcut; } set { _Shortcut = value; } }
        private string _Shortcut;

        /// <summary>
        /// Free-text path; nothing here checks that the directory exists or is writable.
        /// </summary>
        [DataMember]
        public string SaveDirectory { get { return _SaveDirectory; } set { _SaveDirectory = value; } }
        private string _SaveDirectory;

        [IgnoreDataMember]
        public ScreenshotFileTypes FileType { get { return _FileType; } set { _FileType = value; } }
        private ScreenshotFileTypes _FileType;
        [DataMember]
        public string FileTypeString 
        { 
            get
            {
                return this.FileType.ToString();
            }
            set
            {
                ScreenshotFileTypes outEnum;
                // A rejected file type throws before assignment, so FileType keeps its earlier
                // value; the action member is unaffected.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.FileType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 

        [IgnoreDataMember]
        public ScreenshotSettingActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private ScreenshotSettingActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                ScreenshotSettingActionTypes outEnum;
                // Parsed the same way as the file type, against ScreenshotSettingActionTypes; a
                // failure throws FormatException and changes nothing.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.ActionType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 
    }
}
