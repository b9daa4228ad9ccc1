/*
 * Tweaks action record for data-contract serialization: a string Timestamp and an enum ActionType
 * that is sent as its name through ActionTypeString. That setter throws FormatException for a
 * null, empty or unparseable value.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class Tweaks
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private TweaksActionTypes _ActionType;
		[IgnoreDataMember]
		public TweaksActionTypes ActionType { get => _ActionType; set => _ActionType = value; }
		[DataMember]
		public string ActionTypeString
		{
			get
			{
				return (ActionType.ToString());
			}
			set
			{
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out TweaksActionTypes outValue))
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
