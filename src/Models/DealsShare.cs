/*
 * Holds one game-share event. The target network is an enum that the serializer never sees
 * directly, only as SocialNetworkString, whose getter gives the member name and whose setter
 * parses it back.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsShare"/>
    /// </summary>
    [DataContract]
    public class DealsShare
    {
        private string _Timestamp;
        private string _GameName;
        private SharingSocialNetworks _SocialNetwork;

        [DataMember]
        public string Timestamp 
{ 
get 
{ 
return _Timestamp;
}
set 
{ 
_Timestamp = value;
}
}

        [DataMember]
        public string GameName 
{ 
get 
{ 
return _GameName;
}
set 
{ 
_GameName = value;
}
}

        /// <summary>
        /// Gets or sets the SocialNetwork
        /// </summary>
        [IgnoreDataMember]
        public SharingSocialNetworks SocialNetwork 
{ 
get 
{ 
return _SocialNetwork;
}
set 
{ 
_SocialNetwork = value;
}
}

        [DataMember]
        public string SocialNetworkString 
{ 
get
{
return SocialNetwork.ToString();
}
set
{
SharingSocialNetworks socialNetwork;
// Null or empty text throws before parsing. Numeric text parses even when no member has that
// value, so the stored network may have no name.
if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out socialNetwork))
SocialNetwork = socialNetwork;
else
throw new FormatException($"Value format error: value={value}");
}
}
    }
}
