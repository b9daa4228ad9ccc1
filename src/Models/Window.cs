/*
 * Window action record with two enums, ActionType and UIType. Each is kept out of the contract and
 * sent as its name through a string property.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class Window
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private WindowActionTypes _ActionType;
		[IgnoreDataMember]
		public WindowActionTypes ActionType { get => _ActionType; set => _ActionType = value; }
		[DataMember]
		public string ActionTypeString
		{
			get
			{
				return (ActionType.ToString());
			}
			set
			{
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out WindowActionTypes outValue))
				{
					ActionType = outValue;
				}
				else
				{
					throw new FormatException(string.Format("Value format error: value={0}", value));
				}
			}
		}

		private UITypes _UIType;
		[IgnoreDataMember]
		public UITypes UIType { get => _UIType; set => _UIType = value; }
		[DataMember]
		public string UITypeString
		{
			get
			{
				return (UIType.ToString());
			}
			set
			{
				// Like the ActionTypeString setter, this throws FormatException for null, empty or
				// unknown names. A numeric string still parses, even when no UITypes member has
				// that value.
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out UITypes outValue))
				{
					UIType = outValue;
				}
				else
				{
					throw new FormatException(string.Format("Value format error: value={0}", value));
				}
			}
		}
	}
}
