using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="GameCasterBasicConfig" />
    /// </summary>
    [DataContract]
    public class GameCasterBasicConfig
    {
        /// <summary>
        /// Gets or sets a value indicating whether IsEnableGamecaster
        /// Field: IsEnableGamecaster
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsEnableGamecaster {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsShowOverlayByDefault
        /// Field: IsShowOverlayByDefault
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsShowOverlayByDefault {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsIncludeOverlayInStreamsAndCaptures
        /// Field: IsIncludeOverlayInStreamsAndCaptures
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsIncludeOverlayInStreamsAndCaptures {get;set;}

        /// <summary>
        /// Gets or sets the ShowHideOverlayShortcutKey
        /// Field: ShowHideOverlayShortcutKey
        /// Type: String
        /// </summary>
        [DataMember]
        public string ShowHideOverlayShortcutKey {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsAllowGameSwitching
        /// Field: IsAllowGameSwitching
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsAllowGameSwitching {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsShowPersonalisedLogo
        /// Field: IsShowPersonalisedLogo
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsShowPersonalisedLogo {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsShowBRBScreen
        /// Field: IsShowBRBScreen
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsShowBRBScreen {get;set;}
    }
}
