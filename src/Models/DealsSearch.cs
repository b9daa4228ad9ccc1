/*
 * Holds one search event as a data contract of two unchecked strings, the timestamp and the Key
 * text, each serialized through its property.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsSearch"/>
    /// </summary>
    [DataContract]
    public class DealsSearch
    {
        private string _Timestamp;
        private string _Key;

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
        public string Key 
{ 
get 
{ 
return _Key;
}
set 
{ 
_Key = value;
}
}
    }
}
