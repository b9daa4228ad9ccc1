/*
 * Plug-event record for data-contract serialization. ActionType is left out of the contract and is
 * sent as its enum name through ActionTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class SimbaPlugEvent
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private SimbaPlugEventActionTypes _ActionType;
		[IgnoreDataMember]
		public SimbaPlugEventActionTypes ActionType { get => _ActionType; set => _ActionType = value; }
		[DataMember]
		public string ActionTypeString
		{
			get
			{
				return (ActionType.ToString());
			}
			set
			{
				// Null, empty or unknown names throw FormatException. A numeric string such as "7"
				// still parses, even if no member has that value.
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out SimbaPlugEventActionTypes outValue))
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
