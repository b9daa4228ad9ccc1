/*
 * Logs a navigation action with a timestamp and the first- and second-level page names. The action
 * is an enum serialized as its member name through ActionTypeString. That setter parses the name
 * back and throws FormatException on text it cannot parse.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class NavigationBar
    {
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        [DataMember]
        public string FirstLevelPage { get { return _FirstLevelPage; } set { _FirstLevelPage = value; } }
        private string _FirstLevelPage;

        /// <summary>
        /// Both page names are free text; nothing requires the second level to be set when the
        /// first is, or the other way round.
        /// </summary>
        [DataMember]
        public string SecondLevelPage { get { return _SecondLevelPage; } set { _SecondLevelPage = value; } }
        private string _SecondLevelPage;

        [IgnoreDataMember]
        public NavigationBarActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private NavigationBarActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                NavigationBarActionTypes outEnum;
                // Null or empty text is rejected before parsing is tried, and any rejection throws
                // rather than falling back to a default action.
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
