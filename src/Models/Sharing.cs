/*
 * Records a share event with a timestamp, the game name and entry identifier, the kind of content
 * shared and the target social network. Content type and network are enums excluded from the
 * contract. Each is serialized through a string twin that writes the member name and parses it
 * back. Those twins throw FormatException on null, empty or unknown text.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class Sharing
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
        /// Left out of the contract; ContentTypeString is the serialized form, so renaming an enum
        /// member changes the stored text.
        /// </summary>
        [IgnoreDataMember]
        public SharingContentTypes ContentType { get { return _ContentType; } set { _ContentType = value; } }
        private SharingContentTypes _ContentType;
        [DataMember]
        public string ContentTypeString 
        { 
            get
            {
                return this.ContentType.ToString();
            }
            set
            {
                SharingContentTypes outEnum;
                // Case-sensitive parse; a numeric string is also accepted. Failure throws before
                // assignment, so the prior content type remains.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.ContentType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 

        /// <summary>
        /// Left out of the contract like ContentType; SocialNetworkString below carries its
        /// serialized name.
        /// </summary>
        [IgnoreDataMember]
        public SharingSocialNetworks SocialNetwork { get { return _SocialNetwork; } set { _SocialNetwork = value; } }
        private SharingSocialNetworks _SocialNetwork;
        [DataMember]
        public string SocialNetworkString 
        { 
            get
            {
                return this.SocialNetwork.ToString();
            }
            set
            {
                SharingSocialNetworks outEnum;
                // Validated on its own, separately from the content type: a bad network name
                // throws here even when the content type was set successfully.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.SocialNetwork = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 
    }
}
