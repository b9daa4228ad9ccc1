/*
 * A data-contract record of a comment added to a deal: a timestamp string, the game's name and a
 * numeric grade, each behind a plain serialized property.
 */
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores a comment added to a deal
    /// </summary>
    [DataContract()]
    public class DealsAddComment
    {
        private string _Timestamp;
        private string _GameName;
        /// <summary>
        /// A double with no range check, so any value, NaN included, is stored as given.
        /// </summary>
        private double _Grade;
        
         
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
        public double Grade
        {
            get { return _Grade; }
            set
            {
                 _Grade = value; }
        }
    }
}
