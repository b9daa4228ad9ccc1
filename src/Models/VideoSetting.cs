/*
 * Data-contract snapshot of video capture settings: whether capture is enabled, plus the shortcut,
 * save directory, aspect ratio, quality and audio device as plain strings, and a string Timestamp.
 * Only ActionType goes through a string twin.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class VideoSetting
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private bool _EnableVideoCapture;
		[DataMember]
		public bool EnableVideoCapture { get => _EnableVideoCapture; set => _EnableVideoCapture = value; }
		private string _Shortcut;
		[DataMember]
		public string Shortcut { get => _Shortcut; set => _Shortcut = value; }
		private string _SaveDirectory;
		[DataMember]
		public string SaveDirectory { get => _SaveDirectory; set => _SaveDirectory = value; }
		private string _AspectRatio;
		[DataMember]
		public string AspectRatio { get => _AspectRatio; set => _AspectRatio = value; }
		private string _Quality;
		[DataMember]
		public string Quality { get => _Quality; set => _Quality = value; }
		private string _AudioDevice;
		[DataMember]
		public string AudioDevice { get => _AudioDevice; set => _AudioDevice = value; }
		private VideoSettingActionTypes _ActionType;
		[IgnoreDataMember]
		public VideoSettingActionTypes ActionType { get => _ActionType; set => _ActionType = value; }
		[DataMember]
		public string ActionTypeString
		{
			get
			{
				return (ActionType.ToString());
			}
			set
			{
				// This is the only validating setter: a null, empty or unparseable name throws
				// FormatException. The other settings accept any string, including null.
				if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out VideoSettingActionTypes outValue))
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
