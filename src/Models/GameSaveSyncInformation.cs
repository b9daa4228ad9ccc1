/*
 * Describes a game's save-sync state with a timestamp: the game name, the total save size, the
 * list of save locations, whether those locations were entered by hand, whether sync is on, and
 * the action taken. The action is an enum kept out of the contract. It is serialized through a
 * string twin that parses the text when set and throws FormatException on bad text. Every other
 * member is a plain pass-through.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    [DataContract]
    public class GameSaveSyncInformation
    {
        [DataMember]
        public string Timestamp { get { return _Timestamp; } set { _Timestamp = value; } }
        private string _Timestamp;

        [DataMember]
        public string GameName { get { return _GameName; } set { _GameName = value; } }
        private string _GameName;

        /// <summary>
        /// The size is a long with no unit or range check here; zero or negative values are stored
        /// as given.
        /// </summary>
        [DataMember]
        public long SaveSize { get { return _SaveSize; } set { _SaveSize = value; } }
        private long _SaveSize;

        /// <summary>
        /// The getter returns the stored list itself, not a copy. Callers that add or remove
        /// entries change this object, and the list is null until assigned.
        /// </summary>
        [DataMember]
        public IList<string> SaveLocations { get { return _SaveLocations; } set { _SaveLocations = value; } }
        private IList<string> _SaveLocations;

        [DataMember]
        public bool IsManualSaveLocations { get { return _IsManualSaveLocations; } set { _IsManualSaveLocations = value; } }
        private bool _IsManualSaveLocations;

        [DataMember]
        public bool IsSyncEnabled { get { return _IsSyncEnabled; } set { _IsSyncEnabled = value; } }
        private bool _IsSyncEnabled;

        [IgnoreDataMember]
        public GameSaveSyncInformationActionTypes ActionType { get { return _ActionType; } set { _ActionType = value; } }
        private GameSaveSyncInformationActionTypes _ActionType;
        [DataMember]
        public string ActionTypeString 
        { 
            get
            {
                return this.ActionType.ToString();
            }
            set
            {
                GameSaveSyncInformationActionTypes outEnum;
                // A case-sensitive parse; null, empty or unknown text throws before assignment, so
                // the earlier action value remains.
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
