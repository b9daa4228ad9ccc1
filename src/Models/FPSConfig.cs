using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="FPSConfig" />
    /// </summary>
    [DataContract]
    public class FPSConfig
    {
        /// <summary>
        /// Gets or sets the Timestamp
        /// Field: Timestamp
        /// Type: String
        /// </summary>
        [DataMember]
        public string Timestamp {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether ShowFPS
        /// Field: ShowFPS
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool ShowFPS {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether RecordFPS
        /// Field: RecordFPS
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool RecordFPS {get;set;}

        /// <summary>
        /// Gets or sets a value indicating whether ShowNotificationWhenGameEnd
        /// Field: ShowNotificationWhenGameEnd
        /// Type: Boolean
        /// </summary>
        [DataMember]
        public bool ShowNotificationWhenGameEnd {get;set;}

        /// <summary>
        /// Gets or sets the DisplayHideShortcut
        /// Field: DisplayHideShortcut
        /// Type: String
        /// </summary>
        [DataMember]
        public string DisplayHideShortcut {get;set;}

        /// <summary>
        /// Gets or sets the DisplayPosition
        /// Field: DisplayPosition
        /// Type: FPSDisplayPositions
        /// </summary>
        [IgnoreDataMember]
        public FPSDisplayPositions DisplayPosition {get;set;}

        /// <summary>
        /// Gets or sets the DisplayPostionString
        /// Field: DisplayPosition
        /// Type: FPSDisplayPositions
        /// </summary>
        [DataMember]
        public string DisplayPostionString
        {
            // Emits the member name of DisplayPosition. Before any assignment it emits "0", as no
            // member has that value, and the setter refuses it.
            get
            {
                 return DisplayPosition.ToString();
            }
            set
            {
                // The property name is spelled DisplayPostionString, and that spelling is the
                // contract member name. Renaming it changes the wire field.
                FPSDisplayPositions d;
                // Null, empty or unknown text, or a number that no member has, throws
                // FormatException and leaves DisplayPosition unchanged. The name is matched
                // case-sensitively.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out d) && Enum.IsDefined(typeof(FPSDisplayPositions), d))
                    DisplayPosition = d;
                else
                    throw new FormatException($"Value format error: value={value}");
            }
        }

        /// <summary>
        /// Gets or sets the ActionType
        /// Field: ActionType
        /// Type: FPSConfigActionTypes
        /// </summary>
        [IgnoreDataMember]
        public FPSConfigActionTypes ActionType {get;set;}

        /// <summary>
        /// Gets or sets the ActionTypeString
        /// Field: ActionType
        /// Type: FPSConfigActionTypes
        /// </summary>
        [DataMember]
        public string ActionTypeString
        {
            // ActionType carries [IgnoreDataMember], so this string is its only wire form.
            get
            {
                 // Emits the member name, which the setter below accepts back.
                 return ActionType.ToString();
            }
            set
            {
                FPSConfigActionTypes f;
                // Throws FormatException for null, empty or unknown text and keeps the previous
                // ActionType.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out f))
                    ActionType = f;
                else
                    throw new FormatException($"Value format error: value={value}");
            }
        }
    }
}
