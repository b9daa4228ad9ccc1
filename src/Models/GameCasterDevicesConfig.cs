using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="GameCasterDevicesConfig" />
    /// </summary>
    [DataContract]
    public class GameCasterDevicesConfig
    {
        /// <summary>
        /// Gets or sets a value indicating whether IsEnableWebcam
        /// Field: IsEnableWebcam
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsEnableWebcam {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsEnableMicrophoneSound
        /// Field: IsEnableMicrophoneSound
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsEnableMicrophoneSound {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsEnableSpeakerAudio
        /// Field: IsEnableSpeakerAudio
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsEnableSpeakerAudio {get;set;}

        /// <summary>
        /// Gets or sets the WebcamSource
        /// Field: WebcamSource
        /// Type: String
        /// </summary>
        [DataMember]
        public string WebcamSource {get;set;}

        /// <summary>
        /// Gets or sets the WebcamChromaKey
        /// Field: WebcamChromaKey
        /// Type: String
        /// </summary>
        [DataMember]
        public string WebcamChromaKey {get;set;}

        /// <summary>
        /// Gets or sets the WebcamBackgroundMode
        /// Field: WebcamBackgroundMode
        /// Type: WebcamBackgroundModes
        /// </summary>
        [IgnoreDataMember]
        public WebcamBackgroundModes WebcamBackgroundMode {get;set;}

        /// <summary>
        /// Gets or sets the WebcamBackgroundModeString
        /// Field: WebcamBackgroundMode
        /// Type: WebcamBackgroundModes
        /// </summary>
        [DataMember]
        public string WebcamBackgroundModeString
        {
            // WebcamBackgroundMode is excluded from the contract, so this text is its only wire
            // form.
            get
            {
                 // Emits the member name. An unset mode gives the name of the member with value 0.
                 return WebcamBackgroundMode.ToString();
            }
            set
            {
                // MicophoneDeviceName below is spelled as it stands, and that spelling is its
                // contract member name. Renaming it changes the wire field.
                WebcamBackgroundModes w;
                // Null, empty or unknown text throws FormatException and leaves
                // WebcamBackgroundMode unchanged. Letter case must match the member name exactly.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out w))
                    WebcamBackgroundMode = w;
                else
                    throw new FormatException($"Value format error: value={value}");
            }
        }

        /// <summary>
        /// Gets or sets the AudioDeviceName
        /// Field: AudioDeviceName
        /// Type: String
        /// </summary>
        [DataMember]
        public string AudioDeviceName {get;set;}

        /// <summary>
        /// Gets or sets the MicophoneDeviceName
        /// Field: MicophoneDeviceName
        /// Type: String
        /// </summary>
        [DataMember]
        public string MicophoneDeviceName {get;set;}

        /// <summary>
        /// Gets or sets the MuteUnmuteMicrophoneShortcutKey
        /// Field: MuteUnmuteMicrophoneShortcutKey
        /// Type: String
        /// </summary>
        [DataMember]
        public string MuteUnmuteMicrophoneShortcutKey {get;set;}

        /// <summary>
        /// Gets or sets the PushToTalkShortcutKey
        /// Field: PushToTalkShortcutKey
        /// Type: String
        /// </summary>
        [DataMember]
        public string PushToTalkShortcutKey {get;set;}
    }
}
