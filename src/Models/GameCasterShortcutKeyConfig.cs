/*
 * Holds fourteen shortcut-key settings as strings, one for each overlay, capture, audio and
 * streaming action, as a data contract. Each public property passes straight through to its own
 * private field with no checks. Null, empty or any other text is stored and returned unchanged.
 * Nothing here parses the key text or detects two actions bound to the same key. Nothing here
 * links these values to the streaming shortcut kept in the stream settings class.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GameCasterShortcutKeyConfig
    {
        /// <summary>
        /// DataMember sits on the property rather than the field, so the contract member takes the
        /// property name and the underscore-prefixed field stays out of the serialized form.
        /// </summary>
        [DataMember]
        public string ShowHideOverlayInGameShortcutKey { get { return _ShowHideOverlayInGameShortcutKey; } set { _ShowHideOverlayInGameShortcutKey = value; } }
        private string _ShowHideOverlayInGameShortcutKey;

        [DataMember]
        public string ClickableNonClickableOverlayShortcutKey { get { return _ClickableNonClickableOverlayShortcutKey; } set { _ClickableNonClickableOverlayShortcutKey = value; } }
        private string _ClickableNonClickableOverlayShortcutKey;

        [DataMember]
        public string TakeScreenshotShortcutKey { get { return _TakeScreenshotShortcutKey; } set { _TakeScreenshotShortcutKey = value; } }
        private string _TakeScreenshotShortcutKey;

        [DataMember]
        public string StartStopVideoRecordingShortcutKey { get { return _StartStopVideoRecordingShortcutKey; } set { _StartStopVideoRecordingShortcutKey = value; } }
        private string _StartStopVideoRecordingShortcutKey;

        [DataMember]
        public string MuteUnmuteSpeakerAudioShortcutKey { get { return _MuteUnmuteSpeakerAudioShortcutKey; } set { _MuteUnmuteSpeakerAudioShortcutKey = value; } }
        private string _MuteUnmuteSpeakerAudioShortcutKey;

        [DataMember]
        public string ShowHideAnnotationsShortcutKey { get { return _ShowHideAnnotationsShortcutKey; } set { _ShowHideAnnotationsShortcutKey = value; } }
        private string _ShowHideAnnotationsShortcutKey;

        [DataMember]
        public string PushToTalkShortcutKey { get { return _PushToTalkShortcutKey; } set { _PushToTalkShortcutKey = value; } }
        private string _PushToTalkShortcutKey;

        [DataMember]
        public string MuteUnmuteMicrophoneShortcutKey { get { return _MuteUnmuteMicrophoneShortcutKey; } set { _MuteUnmuteMicrophoneShortcutKey = value; } }
        private string _MuteUnmuteMicrophoneShortcutKey;

        /// <summary>
        /// The stream settings class has a property with the same name, but each class keeps its
        /// own copy and nothing here keeps them in step.
        /// </summary>
        [DataMember]
        public string StartStopStreamingShortcutKey { get { return _StartStopStreamingShortcutKey; } set { _StartStopStreamingShortcutKey = value; } }
        private string _StartStopStreamingShortcutKey;

        [DataMember]
        public string ShowHideWebcamShortcutKey { get { return _ShowHideWebcamShortcutKey; } set { _ShowHideWebcamShortcutKey = value; } }
        private string _ShowHideWebcamShortcutKey;

        [DataMember]
        public string ShowHideBRBScreenShortcutKey { get { return _ShowHideBRBScreenShortcutKey; } set { _ShowHideBRBScreenShortcutKey = value; } }
        private string _ShowHideBRBScreenShortcutKey;

        [DataMember]
        public string ShowHideChatShortcutKey { get { return _ShowHideChatShortcutKey; } set { _ShowHideChatShortcutKey = value; } }
        private string _ShowHideChatShortcutKey;

        /// <summary>
        /// Like every other key here, this is free text; no key syntax is enforced, so an
        /// unrecognised string survives a serialize and read cycle as is.
        /// </summary>
        [DataMember]
        public string PlayTwitchCommercialShortcutKey { get { return _PlayTwitchCommercialShortcutKey; } set { _PlayTwitchCommercialShortcutKey = value; } }
        private string _PlayTwitchCommercialShortcutKey;

        [DataMember]
        public string ShowHideFPSShortcutKey { get { return _ShowHideFPSShortcutKey; } set { _ShowHideFPSShortcutKey = value; } }
        private string _ShowHideFPSShortcutKey;
    }
}
