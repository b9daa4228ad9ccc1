/*
 * A data-contract record of the boost settings at one moment: automatic boost, three hotkey
 * strings, the boost mode, lists of processes, services and other settings, and the action that
 * produced it. Plain members are serialized directly. BoostMode and ActionType are skipped and
 * carried by string twins, which write the enum name, parse it back and throw FormatException on
 * bad input.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelraZo.DataAcquisition.S3Avro.Models
{
    /// <summary>
    /// A model that stores boost setting
    /// </summary>
    [DataContract()]
    public class BoostSetting
    {
        private string _Timestamp;
        private bool _AutomaticBoost;
        private string _BoostHotkey;
        private string _RestoreHotkey;
        private string _ExitGameDesktopHotkey;
        private BoostModes _BoostMode;
        /// <summary>
        /// The three lists start as null and are held by reference. The setter keeps whatever list
        /// it is given, so later changes the caller makes to that list also show up in this record.
        /// </summary>
        private IList<string> _BoostProcesses;
        private IList<string> _BoostServices;
        private IList<string> _OtherSettings;
        private BoostSettingActionTypes _ActionType;
        
         
        [DataMember()]
        public string Timestamp
        {
            get { return _Timestamp; }
            set
            {
                 _Timestamp = value; }
        }
         
        [DataMember()]
        public bool AutomaticBoost
        {
            get { return _AutomaticBoost; }
            set
            {
                 _AutomaticBoost = value; }
        }
         
        [DataMember()]
        public string BoostHotkey
        {
            get { return _BoostHotkey; }
            set
            {
                 _BoostHotkey = value; }
        }
         
        [DataMember()]
        public string RestoreHotkey
        {
            get { return _RestoreHotkey; }
            set
            {
                 _RestoreHotkey = value; }
        }
         
        [DataMember()]
        public string ExitGameDesktopHotkey
        {
            get { return _ExitGameDesktopHotkey; }
            set
            {
                 _ExitGameDesktopHotkey = value; }
        }
         
        [IgnoreDataMember()]
        public BoostModes BoostMode
        {
            get { return _BoostMode; }
            set
            {
                 _BoostMode = value;
            }
        }
            
        /// <summary>
        /// Serialized under the key BoostMode. Null or empty text, or a name Enum.TryParse does not
        /// match exactly, throws FormatException; the match is case-sensitive. A numeric string
        /// such as "1" parses even without a named member.
        /// </summary>
        [DataMember(Name="BoostMode")]
        public string BoostModeString {
            get { return BoostMode.ToString(); }
            set {
                BoostModes parsedValue;
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    BoostMode = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
        }
         
        /// <summary>
        /// Serialized as given; nothing here turns a null list into an empty one.
        /// </summary>
        [DataMember()]
        public IList<string> BoostProcesses
        {
            get { return _BoostProcesses; }
            set
            {
                 _BoostProcesses = value; }
        }
         
        [DataMember()]
        public IList<string> BoostServices
        {
            get { return _BoostServices; }
            set
            {
                 _BoostServices = value; }
        }
         
        [DataMember()]
        public IList<string> OtherSettings
        {
            get { return _OtherSettings; }
            set
            {
                 _OtherSettings = value; }
        }

        [IgnoreDataMember()]
        public BoostSettingActionTypes ActionType
        {
            get { return _ActionType; }
            set
            {
                 _ActionType = value;
            }
        }
            
        /// <summary>
        /// Same parse rule as BoostModeString, written under the key ActionType. An ActionType
        /// never set serializes as its zero-valued member.
        /// </summary>
        [DataMember(Name="ActionType")]
        public string ActionTypeString {
            get { return ActionType.ToString(); }
            set {
                BoostSettingActionTypes parsedValue;
                if(!string.IsNullOrEmpty(value) && Enum.TryParse(value, out parsedValue))
                    ActionType = parsedValue;
                else
                    throw new FormatException(string.Format("Value format error: value={0}", value) );
            }
            }
    }
}
