/*
 * A data-contract record of one game boost action: when it happened, the game's name and entry ID,
 * how many processes were suspended, how much RAM was freed and which boost type ran. Each value
 * sits in a private backing field behind a plain property. Only ActionType is excluded from
 * serialization, and it is replaced by a string form.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores game boost data
    /// </summary>
    [DataContract()]
    public class Boost
    {
        private string _Timestamp;
        private string _GameName;
        private string _GameEntryID;
        private int _SuspendedProcessCount;
        /// <summary>
        /// Held as long, so values past the int limit of about 2.1 billion still fit.
        /// </summary>
        private long _FreedRAM;
        private BoostTypes _ActionType;
        
         
        [DataMember()]
        public string Timestamp
        {
            get { return _Timestamp; }
            set
            {
                 _Timestamp = value; }
        }
         
        [DataMember()]
        public string GameName
        {
            get { return _GameName; }
            set
            {
                 _GameName = value; }
        }
         
        [DataMember()]
        public string GameEntryID
        {
            get { return _GameEntryID; }
            set
            {
                 _GameEntryID = value; }
        }
         
        [DataMember()]
        public int SuspendedProcessCount
        {
            get { return _SuspendedProcessCount; }
            set
            {
                 _SuspendedProcessCount = value; }
        }
         
        [DataMember()]
        public long FreedRAM
        {
            get { return _FreedRAM; }
            set
            {
                 _FreedRAM = value; }
        }

        [IgnoreDataMember()]
        public BoostTypes ActionType
        {
            get { return _ActionType; }
            set
            {
                 _ActionType = value;
            }
        }
            
        /// <summary>
        /// Serialized under the key ActionType. The setter parses the enum name and throws
        /// FormatException on null, empty or unknown text. The getter writes the name of the
        /// current value.
        /// </summary>
        [DataMember(Name="ActionType")]
        public string ActionTypeString {
            get { return ActionType.ToString(); }
            set {
                BoostTypes parsedValue;
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    ActionType = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
        }
    }
}
