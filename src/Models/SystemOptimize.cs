/*
 * Optimize record with two enums, ActionType and Trigger, each serialized only through its string
 * twin. Both setters follow the same validation rule.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class SystemOptimize
	{
		[DataMember]
		public string Timestamp { get; set; }

		[IgnoreDataMember]
		public SystemOptimizeActionTypes ActionType { get; set; }
		[DataMember]
		public string ActionTypeString
		{
			get
			{
				return (ActionType.ToString());
			}
			set
			{
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out SystemOptimizeActionTypes outValue))
				{
					ActionType = outValue;
				}
				else
				{
					throw new FormatException(string.Format("Value format error: value={0}", value));
				}
			}
		}

		[IgnoreDataMember]
		public SystemOptimizeTriggers Trigger { get; set; }
		[DataMember]
		public string TriggerString
		{
			get
			{
				return (Trigger.ToString());
			}
			set
			{
				// A null, empty or unknown trigger name throws FormatException. A name with
				// different letter case also fails, because this Enum.TryParse overload is
				// case-sensitive.
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out SystemOptimizeTriggers outValue))
				{
					Trigger = outValue;
				}
				else
				{
					throw new FormatException(string.Format("Value format error: value={0}", value));
				}
			}
		}

	}
}
