/*
 * Holds one navigate-to-buy-page event as a data contract of four strings, each written and read
 * through its [DataMember] property; no value is checked, so null or empty strings pass through
 * unchanged.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsNavigateToBuyPage"/>
    /// </summary>
    [DataContract]
    public class DealsNavigateToBuyPage
    {
        private string _Timestamp;
        private string _GameName;
        private string _Distributor;
        private string _Url;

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
        public string Distributor 
{ 
get 
{ 
return _Distributor;
}
set 
{ 
_Distributor = value;
}
}

        [DataMember]
        public string Url 
{ 
get 
{ 
return _Url;
}
set 
{ 
_Url = value;
}
}
    }
}
