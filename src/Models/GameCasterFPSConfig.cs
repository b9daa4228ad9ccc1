using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="GameCasterFPSConfig" />
    /// </summary>
    [DataContract]
    public class GameCasterFPSConfig
    {
        /// <summary>
        /// Gets or sets a value indicating whether IsShowFPSOverlay
        /// Field: IsShowFPSOverlay
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsShowFPSOverlay {get;set;}

        /// <summary>
        /// Gets or sets the ShowHideFPSShortcutKey
        /// Field: ShowHideFPSShortcutKey
        /// Type: String
        /// </summary>
        [DataMember]
        public string ShowHideFPSShortcutKey {get;set;}
    }
}
