/*
 * A data-contract record of one video capture: start and end times as strings plus the game's name
 * and entry ID, each a private field behind a plain serialized property.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores video capture data
    /// </summary>
    [DataContract()]
    public class CaptureVideo
    {
        /// <summary>
        /// Both times are kept as preformatted strings, so whoever fills them in sets their format
        /// and their order.
        /// </summary>
        private string _StartTime;
        private string _EndTime;
        private string _GameName;
        private string _GameEntryID;
        
         
        [DataMember()]
        public string StartTime
        {
            get { return _StartTime; }
            set
            {
                 _StartTime = value; }
        }
         
        [DataMember()]
        public string EndTime
        {
            get { return _EndTime; }
            set
            {
                 _EndTime = value; }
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
