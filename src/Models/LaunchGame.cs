/*
 * Records one game launch: the game name and identifier, the start and end times as text, and the
 * launch mechanism. The mechanism is an enum excluded from the contract and carried by a string
 * twin. That twin writes the member name and parses it back, throwing FormatException on null,
 * empty or unknown text.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class LaunchGame
    {
        [DataMember]
        public string GameName { get { return _GameName; } set { _GameName = value; } }
        private string _GameName;

        [DataMember]
        public string GameEntryID { get { return _GameEntryID; } set { _GameEntryID = value; } }
        private string _GameEntryID;

        /// <summary>
        /// Start and end times are separate strings; nothing here parses them, checks that the end
        /// follows the start, or derives a duration.
        /// </summary>
        [DataMember]
        public string StartTime { get { return _StartTime; } set { _StartTime = value; } }
        private string _StartTime;

        [DataMember]
        public string EndTime { get { return _EndTime; } set { _EndTime = value; } }
        private string _EndTime;

        [IgnoreDataMember]
        public GameLaunchingMechanisms Mechanism { get { return _Mechanism; } set { _Mechanism = value; } }
        private GameLaunchingMechanisms _Mechanism;
        [DataMember]
        public string MechanismString 
        { 
            get
            {
                return this.Mechanism.ToString();
            }
            set
            {
                GameLaunchingMechanisms outEnum;
                // Matching is case-sensitive, and a numeric string is also accepted. A failed
                // parse throws before assignment, so Mechanism keeps its earlier value.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.Mechanism = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 
    }
}
