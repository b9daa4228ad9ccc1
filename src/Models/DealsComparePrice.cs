/*
 * A data-contract record of one deal price comparison, holding only a timestamp string and the
 * game's name, each a private field behind a plain serialized property.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores a deal price comparison
    /// </summary>
    [DataContract()]
    public class DealsComparePrice
    {
        private string _Timestamp;
        private string _GameName;
        
         
        [DataMember()]
        public string Timestamp
        {
            get { return _Timestamp; }
            set
            {
                 _Timestamp = value; }
        }
         
        [DataMember()]
        public string GameName
        {
            get { return _GameName; }
            set
            {
                 _GameName = value; }
        }
    }
}
