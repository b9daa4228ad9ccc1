/*
 * Describes a game entry, stamped with a timestamp: its name, identifiers, launch path and
 * arguments, working path, description, and four enum-valued attributes. Each enum property is
 * hidden from the contract with IgnoreDataMember and paired with a serialized string property.
 * Reading that string gives the enum's name; writing it parses the text back into the enum. These
 * string setters are the only validation in the class and throw FormatException on null, empty or
 * unparseable text. Every other member accepts any value, including null.
 */
using System;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GameInformation
    {
        /// <summary>
        /// The timestamp is plain text; no date format is parsed or enforced here.
        /// </summary>
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        [DataMember]
        public string GameName { get { return _GameName; } set { _GameName = value; } }
        private string _GameName;

        [DataMember]
        public string GameEntryID { get { return _GameEntryID; } set { _GameEntryID = value; } }
        private string _GameEntryID;

        [DataMember]
        public string Nickname { get { return _Nickname; } set { _Nickname = value; } }
        private string _Nickname;

        /// <summary>
        /// The launch path, arguments and working path are stored as separate strings; nothing here
        /// joins, quotes or checks them against the file system.
        /// </summary>
        [DataMember]
        public string LaunchExePath { get { return _LaunchExePath; } set { _LaunchExePath = value; } }
        private string _LaunchExePath;

        [DataMember]
        public string LaunchParameters { get { return _LaunchParameters; } set { _LaunchParameters = value; } }
        private string _LaunchParameters;

        [DataMember]
        public string WorkPath { get { return _WorkPath; } set { _WorkPath = value; } }
        private string _WorkPath;

        [DataMember]
        public string Description { get { return _Description; } set { _Description = value; } }
        private string _Description;

        /// <summary>
        /// Left out of the contract; CoverTypeString is the serialized form of this value.
        /// </summary>
        [IgnoreDataMember]
        public GameCoverTypes CoverType { get { return _CoverType; } set { _CoverType = value; } }
        private GameCoverTypes _CoverType;
        [DataMember]
        public string CoverTypeString 
        { 
            get
            {
                // ToString gives the member name. A value with no named member comes out as its
                // number, and the setter below parses that number back, so the round trip holds.
                return this.CoverType.ToString();
            }
            set
            {
                GameCoverTypes outEnum;
                // The null-or-empty test runs first so that empty text is rejected outright.
                // Matching is case-sensitive, so text that differs from a member name only in
                // letter case throws.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.CoverType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 

        [IgnoreDataMember]
        public GameGroups Group { get { return _Group; } set { _Group = value; } }
        private GameGroups _Group;
        [DataMember]
        public string GroupString 
        { 
            get
            {
                return this.Group.ToString();
            }
            set
            {
                GameGroups outEnum;
                // Enum.TryParse also accepts a comma-separated list of member names and combines
                // their values with bitwise OR. Such a list passes this check as well.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.Group = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 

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
                // The throw comes before the assignment, so a rejected string leaves
                // DistributionPlatform at its previous value rather than at a default.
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

        [IgnoreDataMember]
        public GameInformationActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private GameInformationActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                GameInformationActionTypes outEnum;
                // The FormatException propagates to whatever is assigning the property, such as a
                // deserializer reading stored data.
                if (!String.IsNullOrEmpty(value) && Enum.TryParse(value, out outEnum))
                {
                    this.ActionType = outEnum;
                }
                else
                {
                    throw new FormatException(String.Format("Value format error: value={0}", value));
                }
            }
        } 
    }
}
