/*
 * Records a timestamped save action together with a free-text cloud kind. The action is an enum
 * left out of the contract and serialized through a string twin that writes the enum name and
 * parses it back.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GameSaveSimple
    {
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        [IgnoreDataMember]
        public GameSaveSimpleActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private GameSaveSimpleActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                GameSaveSimpleActionTypes outEnum;
                // Parsing happens before assignment, so null, empty or unknown text throws
                // FormatException and leaves ActionType unchanged.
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

        /// <summary>
        /// CloudKind is plain text rather than an enum, so any string is accepted with no parsing.
        /// </summary>
        [DataMember]
        public string CloudKind { get { return _CloudKind; } set { _CloudKind = value; } }
        private string _CloudKind;
    }
}
