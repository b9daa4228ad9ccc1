/*
 * Holds one settings-change event. The timestamp and the wishlist-notification flag are plain
 * members, and the action kind is an enum serialized only as text through ActionTypeString, which
 * validates on write.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsSetting"/>
    /// </summary>
    [DataContract]
    public class DealsSetting
    {
        private string _Timestamp;
        private bool _IsEnableWishlistNotification;
        private DealsSettingActionTypes _ActionType;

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
        public bool IsEnableWishlistNotification 
{ 
get 
{ 
return _IsEnableWishlistNotification;
}
set 
{ 
_IsEnableWishlistNotification = value;
}
}

        /// <summary>
        /// Gets or sets the ActionType
        /// </summary>
        [IgnoreDataMember]
        public DealsSettingActionTypes ActionType 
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
DealsSettingActionTypes actionType;
// Only a non-empty string that Enum.TryParse accepts is stored; anything else throws
// FormatException, so serialized data with a missing or unknown action fails when this setter
// runs.
if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out actionType))
ActionType = actionType;
else
throw new FormatException($"Value format error: value={value}");
}
}
    }
}
