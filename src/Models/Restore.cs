/*
 * Records a restore action for a game, with a timestamp, the game name and entry identifier, and a
 * RestoreTypes value. That value is left out of the contract and serialized as its name through
 * ActionTypeString. When set, the string twin parses the text and throws FormatException on bad
 * input.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class Restore
    {
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        [DataMember]
        public string GameName { get { return _GameName; } set { _GameName = value; } }
        private string _GameName;

        [DataMember]
        public string GameEntryID { get { return _GameEntryID; } set { _GameEntryID = value; } }
        private string _GameEntryID;

        /// <summary>
        /// Named ActionType but typed as RestoreTypes; the string twin below converts to and from
        /// that enum's member names.
        /// </summary>
        [IgnoreDataMember]
        public RestoreTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private RestoreTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                RestoreTypes outEnum;
                // Null or empty text is rejected first; otherwise a case-sensitive name or a
                // numeric string is parsed, and anything unmatched throws.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.ActionType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 
    }
}
