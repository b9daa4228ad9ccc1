/*
 * Record of an action on a named VR device. The enum ActionType is serialized as its name in
 * ActionTypeString.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class VRDevice
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private string _DeviceName;
		[DataMember]
		public string DeviceName { get => _DeviceName; set => _DeviceName = value; }
		private VRDeviceActionTypes _ActionType;
		[IgnoreDataMember]
		public VRDeviceActionTypes ActionType { get => _ActionType; set => _ActionType = value; }
		[DataMember]
		public string ActionTypeString
		{
			get
			{
				return (ActionType.ToString());
			}
			set
			{
				// The getter returns the member name, or the number for an undefined value. The
				// setter throws FormatException on null, empty or unknown input.
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out VRDeviceActionTypes outValue))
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
