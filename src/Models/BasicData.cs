/*
 * A data-contract snapshot of basic client data and user preferences: version, operating system
 * name and version, MAC address, startup and tray options, sound, theme, language and the action
 * that produced it. Most members are auto-properties serialized as they are. Theme and ActionType
 * are excluded and sent as string twins instead.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores basic data
    /// </summary>
    [DataContract()]
    public class BasicData
    {
        [DataMember()]
        public string Timestamp {get;set;}

        [DataMember()]
        public string CortexVersion {get;set;}

        [DataMember()]
        public string OperationSystemName {get;set;}

        [DataMember()]
        public string OperationSystemVersion {get;set;}  

        [DataMember()]
        public string MacAddress {get;set;}
        
        [DataMember()]
        public bool StartWithWindows {get;set;}

        [DataMember()]
        public bool MinmumToSystemTrayWhenStartWithWindows {get;set;}

        [DataMember()]
        public bool EnableSound {get;set;}
        
        [IgnoreDataMember()]
        public BasicDataThemes Theme { get; set; }

        /// <summary>
        /// Writes the Theme member name under the key Theme. On read, null, empty or unparseable
        /// text throws FormatException, so the whole object fails to deserialize.
        /// </summary>
        [DataMember(Name="Theme")]
        public string ThemeString {
            get { return Theme.ToString(); }
            set {
                BasicDataThemes parsedValue;
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    Theme = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
        }
        
        [DataMember()]
        public string Language {get;set;}  

        [IgnoreDataMember()]        
        public BasicDataActionTypes ActionType { get; set; }

        /// <summary>
        /// Same round trip for ActionType, under its own key; an ActionType never set serializes as
        /// its zero-valued member.
        /// </summary>
        [DataMember(Name="ActionType")]
        public string ActionTypeString {
            get { return ActionType.ToString(); }
            set {
                BasicDataActionTypes parsedValue;
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    ActionType = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
        }
    }
}
