/*
 * Stores streaming settings as a data contract: a shortcut key, output resolution, frame rate,
 * codec, delay and several display flags. Every property is a pass-through to a private field with
 * no validation. Strings may be null, and the integer members accept zero or negative values.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GameCasterStreamConfig
    {
        /// <summary>
        /// A property of the same name exists in the shortcut-key class; the two are separate
        /// fields and nothing here copies one into the other.
        /// </summary>
        [DataMember]
        public string StartStopStreamingShortcutKey { get { return _StartStopStreamingShortcutKey; } set { _StartStopStreamingShortcutKey = value; } }
        private string _StartStopStreamingShortcutKey;

        [DataMember]
        public bool IsSaveCopyToPC { get { return _IsSaveCopyToPC; } set { _IsSaveCopyToPC = value; } }
        private bool _IsSaveCopyToPC;

        [DataMember]
        public bool IsAutomaticStreamSetting { get { return _IsAutomaticStreamSetting; } set { _IsAutomaticStreamSetting = value; } }
        private bool _IsAutomaticStreamSetting;

        /// <summary>
        /// Resolution is a single free-text string rather than a width and height, so its format is
        /// whatever the caller writes.
        /// </summary>
        [DataMember]
        public string StreamingVideoResolution { get { return _StreamingVideoResolution; } set { _StreamingVideoResolution = value; } }
        private string _StreamingVideoResolution;

        [DataMember]
        public int StreamingVideoFPS { get { return _StreamingVideoFPS; } set { _StreamingVideoFPS = value; } }
        private int _StreamingVideoFPS;

        [DataMember]
        public string StreamingCodec { get { return _StreamingCodec; } set { _StreamingCodec = value; } }
        private string _StreamingCodec;

        [DataMember]
        public bool IsStreamDelay { get { return _IsStreamDelay; } set { _IsStreamDelay = value; } }
        private bool _IsStreamDelay;

        /// <summary>
        /// Kept independently of IsStreamDelay; nothing here clears the seconds when the flag is
        /// false or requires a positive value when it is true.
        /// </summary>
        [DataMember]
        public int StreamDelaySeconds { get { return _StreamDelaySeconds; } set { _StreamDelaySeconds = value; } }
        private int _StreamDelaySeconds;

        [DataMember]
        public string ChatWindowColors { get { return _ChatWindowColors; } set { _ChatWindowColors = value; } }
        private string _ChatWindowColors;

        [DataMember]
        public bool IsRemoveWatermark { get { return _IsRemoveWatermark; } set { _IsRemoveWatermark = value; } }
        private bool _IsRemoveWatermark;
    }
}
