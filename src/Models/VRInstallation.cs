/*
 * Data-contract record pairing an Application string with a VR product's product, publisher and
 * developer names and a string Timestamp. It has the same shape as VRUpdate, and all five
 * properties serialize directly.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class VRInstallation
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private string _Application;
		[DataMember]
		public string Application { get => _Application; set => _Application = value; }
		private string _ProductName;
		[DataMember]
		public string ProductName { get => _ProductName; set => _ProductName = value; }
		private string _PublisherName;
		[DataMember]
		public string PublisherName { get => _PublisherName; set => _PublisherName = value; }
		private string _DeveloperName;
		[DataMember]
		public string DeveloperName { get => _DeveloperName; set => _DeveloperName = value; }
	}
}
