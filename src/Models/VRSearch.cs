/*
 * Data-contract record of a search Key and its string Timestamp, both serialized directly.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class VRSearch
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private string _Key;
		[DataMember]
		public string Key { get => _Key; set => _Key = value; }
	}
}
