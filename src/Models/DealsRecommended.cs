/*
 * Holds one recommended-game click event for data-contract serialization. Timestamp, game name and
 * numeric game id are plain members, while the click kind is kept in an enum that is serialized
 * only through ActionTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsRecommended"/>
    /// </summary>
    [DataContract]
    public class DealsRecommended
    {
        private string _Timestamp;
        private string _GameName;
        private int _GameId;
        private DealsGameClickTypes _ActionType;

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

        [DataMember]
        public int GameId 
{ 
get 
{ 
return _GameId;
}
set 
{ 
_GameId = value;
}
}

        /// <summary>
        /// Gets or sets the ActionType
        /// </summary>
        [IgnoreDataMember]
        public DealsGameClickTypes ActionType 
{ 
get 
{ 
return _ActionType;
}
set 
{ 
_ActionType = value;
}
}

        [DataMember]
        public string ActionTypeString 
{ 
get
{
// Emits the member name. An unset kind gives the name of the member valued 0, or "0" if no member
// has that value.
return ActionType.ToString();
}
set
{
DealsGameClickTypes actionType;
if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out actionType))
ActionType = actionType;
else
throw new FormatException($"Value format error: value={value}");
}
}
    }
}
