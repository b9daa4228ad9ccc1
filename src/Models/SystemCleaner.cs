/*
 * Cleaner action record whose enum ActionType is serialized as its name in ActionTypeString.
 * Assigning a null, empty or unparseable string throws FormatException, which makes
 * deserialization of bad data fail.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class SystemCleaner
	{
		[DataMember]
		public string Timestamp { get; set; }
		[IgnoreDataMember]
		public SystemCleanerActionTypes ActionType { get; set; }
		[DataMember]
		public string ActionTypeString
		{
			get
			{
				return (ActionType.ToString());
			}
			set
			{
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out SystemCleanerActionTypes outValue))
				{
					ActionType = outValue;
				}
				else
				{
					throw new FormatException(string.Format("Value format error: value={0}", value));
				}
			}
		}
	}
}
