/*
 * Holds one wishlist action for a named game. The action is kept as an enum and serialized only
 * through ActionTypeString, so the wire form is the member name rather than its number.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsWishlist"/>
    /// </summary>
    [DataContract]
    public class DealsWishlist
    {
        private string _Timestamp;
        private string _GameName;
        private DealsWishlistActionTypes _ActionType;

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
        /// Gets or sets the ActionType
        /// </summary>
        [IgnoreDataMember]
        public DealsWishlistActionTypes ActionType 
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
DealsWishlistActionTypes actionType;
// A failed parse throws FormatException and leaves ActionType at its previous value, which is the
// 0 member until it is first set.
if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out actionType))
ActionType = actionType;
else
throw new FormatException($"Value format error: value={value}");
}
}
    }
}
