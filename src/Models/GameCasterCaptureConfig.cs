using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="GameCasterCaptureConfig" />
    /// </summary>
    [DataContract]
    public class GameCasterCaptureConfig
    {
        /// <summary>
        /// Gets or sets the ScreenshotShortcutKey
        /// Field: ScreenshotShortcutKey
        /// Type: String
        /// </summary>
        [DataMember]
        public string ScreenshotShortcutKey {get;set;}

        /// <summary>
        /// Gets or sets the StartStopVideoRecordingShortcutKey
        /// Field: StartStopVideoRecordingShortcutKey
        /// Type: String
        /// </summary>
        [DataMember]
        public string StartStopVideoRecordingShortcutKey {get;set;}

        /// <summary>
        /// Gets or sets the SaveLocation
        /// Field: SaveLocation
        /// Type: String
        /// </summary>
        [DataMember]
        public string SaveLocation {get;set;}

        /// <summary>
        /// Gets or sets the ScreenshotPictureType
        /// Field: ScreenshotPictureType
        /// Type: String
        /// </summary>
        [DataMember]
        public string ScreenshotPictureType {get;set;}

        /// <summary>
        /// Gets or sets the ScreenshotCaptureMode
        /// Field: ScreenshotCaptureMode
        /// Type: ScreenshotCaptureModes
        /// </summary>
        [IgnoreDataMember]
        public ScreenshotCaptureModes ScreenshotCaptureMode {get;set;}

        /// <summary>
        /// Gets or sets the ScreenshotCaptureModeString
        /// Field: ScreenshotCaptureMode
        /// Type: ScreenshotCaptureModes
        /// </summary>
        [DataMember]
        public string ScreenshotCaptureModeString
        {
            // This string is the contract field for ScreenshotCaptureMode, which carries
            // [IgnoreDataMember].
            get
            {
                 // Emits the member name. Before any assignment it emits the name of the member
                 // with value 0.
                 return ScreenshotCaptureMode.ToString();
            }
            set
            {
                // ScreenshotPictureType above stays plain text and is never checked, unlike this
                // enum-backed field.
                ScreenshotCaptureModes s;
                // Null, empty or unknown text throws FormatException and leaves
                // ScreenshotCaptureMode unchanged. Letter case must match the member name.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out s))
                    ScreenshotCaptureMode = s;
                else
                    throw new FormatException($"Value format error: value={value}");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsAutomaticVideoCaptureSetting
        /// Field: IsAutomaticVideoCaptureSetting
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsAutomaticVideoCaptureSetting {get;set;}

        /// <summary>
        /// Gets or sets the VideoFPS
        /// Field: VideoFPS
        /// Type: Int32
        /// </summary>
        [DataMember]
        public int VideoFPS {get;set;}

        /// <summary>
        /// Gets or sets the VideoResolution
        /// Field: VideoResolution
        /// Type: String
        /// </summary>
        [DataMember]
        public string VideoResolution {get;set;}

        /// <summary>
        /// Gets or sets the VideoQuality
        /// Field: VideoQuality
        /// Type: VideoQualities
        /// </summary>
        [IgnoreDataMember]
        public VideoQualities VideoQuality {get;set;}

        /// <summary>
        /// Gets or sets the VideoQualityString
        /// Field: VideoQuality
        /// Type: VideoQualities
        /// </summary>
        [DataMember]
        public string VideoQualityString
        {
            // VideoQuality is excluded from the contract and travels only as this text.
            get
            {
                 // Emits the member name. An unset quality gives the name of the member with value
                 // 0.
                 return VideoQuality.ToString();
            }
            set
            {
                // VideoFPS above is an int, so it serializes 0 when unset. VideoResolution and
                // VideoCodec are free text that is never validated.
                VideoQualities v;
                // Throws FormatException for null, empty or unknown text and keeps the previous
                // VideoQuality. The match is case-sensitive.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out v))
                    VideoQuality = v;
                else
                    throw new FormatException($"Value format error: value={value}");
            }
        }

        /// <summary>
        /// Gets or sets the VideoCodec
        /// Field: VideoCodec
        /// Type: String
        /// </summary>
        [DataMember]
        public string VideoCodec {get;set;}
    }
}
