/*
 * A data-contract record of one screenshot capture: a timestamp string plus the game's name and
 * entry ID, each in a private backing field behind a plain serialized property.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores screen capture data
    /// </summary>
    [DataContract()]
    public class CaptureScreenshot
    {
        /// <summary>
        /// Stored as a string, so the date format is whatever the caller already produced.
        /// </summary>
        private string _Timestamp;
        private string _GameName;
        private string _GameEntryID;
        
         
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
         
        [DataMember()]
        public string GameEntryID
        {
            get { return _GameEntryID; }
            set
            {
                 _GameEntryID = value; }
        }
    }
}
