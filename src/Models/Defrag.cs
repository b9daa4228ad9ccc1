/*
 * Holds one defrag event: a timestamp and an action kind, with the kind stored as an enum and
 * serialized as its name through DefragTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="Defrag"/>
    /// </summary>
    [DataContract]
    public class Defrag
    {
        private string _Timestamp;
        private DefragActionTypes _DefragType;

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

        /// <summary>
        /// Gets or sets the DefragType
        /// </summary>
        [IgnoreDataMember]
        public DefragActionTypes DefragType 
{ 
get 
{ 
return _DefragType;
}
set 
{ 
_DefragType = value;
}
}

        [DataMember]
        public string DefragTypeString 
{ 
get
{
return DefragType.ToString();
}
set
{
DefragActionTypes defragType;
// Rejects null or empty text, then rejects any text Enum.TryParse cannot read as a name or number,
// by throwing FormatException.
if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out defragType))
DefragType = defragType;
else
throw new FormatException($"Value format error: value={value}");
}
}
    }
}
