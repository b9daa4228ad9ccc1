using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro
{
    /// <summary>
    /// One batch of records of one type, with the user and device they come from, as queued with
    /// the BigData manager.
    /// </summary>
    [DataContract]
    internal class DataPackage
    {
        private readonly List<object> _dataItems = new List<object>();

        [DataMember]
        public string UUID { get; set; }

        [DataMember]
        public string CortexVersion { get; set; }

        [DataMember]
        public string DeviceFingerprint { get; set; }

        [DataMember]
        public string DataItemType { get; set; }

        [DataMember]
        public IList<object> DataItems => _dataItems;

        public void AddDataItems(IEnumerable<object> dataItems) => _dataItems.AddRange(dataItems);
    }
}
