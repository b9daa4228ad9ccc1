/*
 * Holds one feedback event for data-contract serialization. The feedback kind lives in an enum but
 * travels only as text through DealsFeedbackTypeString, whose setter parses it back.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// Defines the <see cref="DealsFeedback"/>
    /// </summary>
    [DataContract]
    public class DealsFeedback
    {
        private string _Timestamp;
        private string _GameName;
        private DealsFeedbackTypes _DealsFeedbackType;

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
        /// Gets or sets the DealsFeedbackType
        /// </summary>
        [IgnoreDataMember]
        public DealsFeedbackTypes DealsFeedbackType 
{ 
get 
{ 
return _DealsFeedbackType;
}
set 
{ 
_DealsFeedbackType = value;
}
}

        [DataMember]
        public string DealsFeedbackTypeString 
{ 
get
{
return DealsFeedbackType.ToString();
}
set
{
DealsFeedbackTypes dealsFeedbackType;
// Null, empty or unparsable text throws FormatException and keeps the old kind. Digits such as "5"
// parse even when no member has that value.
if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out dealsFeedbackType))
DealsFeedbackType = dealsFeedbackType;
else
throw new FormatException($"Value format error: value={value}");
}
}
    }
}
