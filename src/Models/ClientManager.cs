/*
 * A data-contract record of one client manager action: a timestamp, a name and the action type.
 * The enum is excluded from serialization and sent under the key ActionType as its name string.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores client manager actions
    /// </summary>
    [DataContract()]
    public class ClientManager
    {
        private string _Timestamp;
        private string _Name;
        private ClientManagerActionTypes _ActionType;
        
         
        [DataMember()]
        public string Timestamp
        {
            get { return _Timestamp; }
            set
            {
                 _Timestamp = value; }
        }
         
        [DataMember()]
        public string Name
        {
            get { return _Name; }
            set
            {
                 _Name = value; }
        }
         
        [IgnoreDataMember()]
        public ClientManagerActionTypes ActionType
        {
            get { return _ActionType; }
            set
            {
                 _ActionType = value;
            }
        }
            
        /// <summary>
        /// Reading rejects null, empty or unrecognized text with FormatException, so a record with
        /// a missing or misspelled action fails to deserialize. The getter writes the enum member
        /// name, or its number if the value has no name.
        /// </summary>
        [DataMember(Name="ActionType")]
        public string ActionTypeString {
            get { return ActionType.ToString(); }
            set {
                ClientManagerActionTypes parsedValue;
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    ActionType = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
            }
    }
}
