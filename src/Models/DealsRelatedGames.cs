/*
 * Holds one related-games click event with the same shape as the recommended-games record: plain
 * timestamp, name and id, plus a click kind kept in an enum and exchanged as text via
 * ActionTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsRelatedGames"/>
    /// </summary>
    [DataContract]
    public class DealsRelatedGames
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
return ActionType.ToString();
}
set
{
DealsGameClickTypes actionType;
// The enum stays unchanged when this throws. Enum.TryParse here matches names case-sensitively, so
// a name that differs only in case is rejected.
if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out actionType))
ActionType = actionType;
else
throw new FormatException($"Value format error: value={value}");
}
}
    }
}
