/*
 * Records, with a timestamp, whether a game distribution client is installed. The platform is held
 * as an enum that is left out of the contract. Its string twin is what gets serialized: it is
 * written as the enum name and parsed back into the enum when set.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GameDistributionClientInstallation
    {
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        /// <summary>
        /// Excluded from the contract; serialized data carries DistributionPlatformString instead,
        /// so changing the enum's member names changes the stored text.
        /// </summary>
        [IgnoreDataMember]
        public GameDistributionPlatforms DistributionPlatform { get { return _DistributionPlatform; } set { _DistributionPlatform = value; } }
        private GameDistributionPlatforms _DistributionPlatform;
        [DataMember]
        public string DistributionPlatformString 
        { 
            get
            {
                return this.DistributionPlatform.ToString();
            }
            set
            {
                GameDistributionPlatforms outEnum;
                // Enum.TryParse without the ignore-case flag is case-sensitive and also accepts a
                // plain number such as "2". Null, empty or unmatched text throws FormatException
                // before any assignment, so the previous platform is kept.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.DistributionPlatform = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 

        [DataMember]
        public bool IsInstalled { get { return _IsInstalled; } set { _IsInstalled = value; } }
        private bool _IsInstalled;
    }
}
