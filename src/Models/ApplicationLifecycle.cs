/*
 * A data-contract record of one application start or exit event: a timestamp string, the action, a
 * pro-version flag and the UI it came from. The two enum properties are left out of serialization.
 * Each travels instead as a string twin that writes the enum name and parses it back on read.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Tracking application starts and exits
    /// </summary>
    [DataContract()]
    public class ApplicationLifecycle
    {
        private string _Timestamp;
        private ApplicationLifecycleActionTypes _ActionType;
        private bool _IsProVersion;
        private UITypes _UIType;
        
        
         
        [DataMember()]
        public string Timestamp
        {
            get { return _Timestamp; }
            set
            {
                 _Timestamp = value; }
        }

        [IgnoreDataMember()]
        public ApplicationLifecycleActionTypes ActionType
        {
            get { return _ActionType; }
            set
            {
                 _ActionType = value;
            }
        }
            
        /// <summary>
        /// Serialized under the key ActionType in place of the enum. The getter gives the member
        /// name, or the number if the value has no name. An ActionType never set gives the member
        /// whose value is 0.
        /// </summary>
        [DataMember(Name="ActionType")]
        public string ActionTypeString {
            get { return ActionType.ToString(); }
            set {
                ApplicationLifecycleActionTypes parsedValue;
                // Null or empty input, and any text Enum.TryParse rejects, throw FormatException,
                // so a bad value stops deserialization instead of leaving the default. Matching is
                // case-sensitive, and numeric strings are accepted.
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    ActionType = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
        }
         
        [DataMember()]
        public bool IsProVersion
        {
            get { return _IsProVersion; }
            set
            {
                 _IsProVersion = value; }
        }
         
        [IgnoreDataMember()]
        public UITypes UIType
        {
            get { return _UIType; }
            set
            {
                 _UIType = value;
            }
        }
            
        /// <summary>
        /// Same round trip as ActionTypeString, written under the key UIType.
        /// </summary>
        [DataMember(Name="UIType")]
        public string UITypeString {
            get { return UIType.ToString(); }
            set {
                UITypes parsedValue;
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    UIType = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
        }

    }
}
