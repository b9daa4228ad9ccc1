/*
 * Carries two on/off flags for audio routing and aspect ratio as a data contract; both are plain
 * boolean pass-throughs that stay false until set.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GameCasterSimbaConfig
    {
        [DataMember]
        public bool IsSendAudioToStreamOnly { get { return _IsSendAudioToStreamOnly; } set { _IsSendAudioToStreamOnly = value; } }
        private bool _IsSendAudioToStreamOnly;

        [DataMember]
        public bool IsKeepAspectRatio { get { return _IsKeepAspectRatio; } set { _IsKeepAspectRatio = value; } }
        private bool _IsKeepAspectRatio;
    }
}
