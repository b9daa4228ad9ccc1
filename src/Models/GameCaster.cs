using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="GameCaster" />
    /// </summary>
    [DataContract]
    public class GameCaster
    {
        /// <summary>
        /// Gets or sets the Timestamp
        /// Field: Timestamp
        /// Type: String
        /// </summary>
        [DataMember]
        public string Timestamp {get;set;}

        /// <summary>
        /// Gets or sets the SessionID
        /// Field: SessionID
        /// Type: String
        /// </summary>
        [DataMember]
        public string SessionID {get;set;}

        /// <summary>
        /// Gets or sets the GameName
        /// Field: GameName
        /// Type: String
        /// </summary>
        [DataMember]
        public string GameName {get;set;}

        /// <summary>
        /// Gets or sets the GameEntryID
        /// Field: GameEntryID
        /// Type: String
        /// </summary>
        [DataMember]
        public string GameEntryID {get;set;}

        /// <summary>
        /// Gets or sets the ExternalDevice
        /// Field: ExternalDevice
        /// Type: String
        /// </summary>
        [DataMember]
        public string ExternalDevice {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether IsWinonaExsit
        /// Field: IsWinonaExsit
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool IsWinonaExsit {get;set;}

        /// <summary>
        /// Gets or sets the ServiceType
        /// Field: ServiceType
        /// Type: StreamingServiceTypes
        /// </summary>
        [IgnoreDataMember]
        public StreamingServiceTypes ServiceType {get;set;}

        /// <summary>
        /// Gets or sets the ServiceTypeString
        /// Field: ServiceType
        /// Type: StreamingServiceTypes
        /// </summary>
        [DataMember]
        public string ServiceTypeString
        {
            // Wire form of ServiceType. The enum property itself is excluded from the contract.
            get
            {
                 // Emits the member name. An unset ServiceType gives the name of the member with
                 // value 0.
                 return ServiceType.ToString();
            }
            set
            {
                // IsWinonaExsit above is spelled as it stands. That spelling is its contract
                // member name.
                StreamingServiceTypes s;
                // Null, empty or unknown text throws FormatException and leaves ServiceType as it
                // was. The match is case-sensitive.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out s))
                    ServiceType = s;
                else
                    throw new FormatException($"Value format error: value={value}");
            }
        }

        /// <summary>
        /// Gets or sets the ActionType
        /// Field: ActionType
        /// Type: GameCasterActionTypes
        /// </summary>
        [IgnoreDataMember]
        public GameCasterActionTypes ActionType {get;set;}

        /// <summary>
        /// Gets or sets the ActionTypeString
        /// Field: ActionType
        /// Type: GameCasterActionTypes
        /// </summary>
        [DataMember]
        public string ActionTypeString
        {
            // ActionType is ignored by the contract, so this string carries it.
            get
            {
                 // Emits the member name, so the value round-trips through the setter.
                 return ActionType.ToString();
            }
            set
            {
                GameCasterActionTypes g;
                // Rejects null, empty or unrecognised text with FormatException and keeps the
                // previous ActionType.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out g))
                    ActionType = g;
                else
                    throw new FormatException($"Value format error: value={value}");
            }
        }
    }
}
