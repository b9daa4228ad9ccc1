/*
 * Data-contract record of a rating for a VR product. It holds the product, publisher and developer
 * names, a numeric Grade and a string Timestamp. Every property is a DataMember backed by a plain
 * field, with no validation.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
	[DataContract]
	public class VRComment
	{
		private string _Timestamp;
		[DataMember]
		public string Timestamp { get => _Timestamp; set => _Timestamp = value; }
		private string _ProductName;
		[DataMember]
		public string ProductName { get => _ProductName; set => _ProductName = value; }
		private string _PublisherName;
		[DataMember]
		public string PublisherName { get => _PublisherName; set => _PublisherName = value; }
		private string _DeveloperName;
		[DataMember]
		public string DeveloperName { get => _DeveloperName; set => _DeveloperName = value; }
		private double _Grade;
		[DataMember]
		public double Grade { get => _Grade; set => _Grade = value; }
	}
}
