/*
 * Collects game-capture events and configuration snapshots into nine separate queues, one per
 * record type, for the base detect module to collect. Recording sessions are tied together by
 * _lastGuid: StartRecording creates a new session ID, and the next StopRecording or StopStreaming
 * consumes and clears it, so a start–stop pair carries the same SessionID. Capture and
 * configuration methods append directly, without a session. IterateDataItems returns one snapshot
 * array per non-empty queue, and Clear passes every queue to RemovePushed.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using GameCaster = MelraZo.DataAcquisition.S3Avro.Models.GameCaster;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class GameCasterDetectModule : BaseDetectModule
    {
        /// <summary>
        /// Session ID of the latest StartRecording that has not yet been stopped. Null means no
        /// open session, which makes both stop methods log and return without recording anything.
        /// </summary>
        private string _lastGuid;
        private string lastGameName;

        /// <summary>
        /// Start, stop and capture actions share this single list, are told apart by ActionType,
        /// and keep their call order.
        /// </summary>
        private IList<GameCaster> _actions = new List<GameCaster>();
        private List<GameCasterBasicConfig> _basicConfigs = new List<GameCasterBasicConfig>();
        private List<GameCasterStreamConfig> _streamConfigs = new List<GameCasterStreamConfig>();
        private List<GameCasterCaptureConfig> _captureConfigs = new List<GameCasterCaptureConfig>();
        private List<GameCasterDevicesConfig> _devicesConfigs = new List<GameCasterDevicesConfig>();
        private List<GameCasterFPSConfig> _fpsConfigs = new List<GameCasterFPSConfig>();
        private List<GameCasterShortcutKeyConfig> _shortcutKeyConfigs = new List<GameCasterShortcutKeyConfig>();
        private List<GameCasterSimbaConfig> _simbaConfigs = new List<GameCasterSimbaConfig>();
        private List<SimbaPlugEvent> _simbaPlugEvents = new List<SimbaPlugEvent>();

        private object _syncObj = new object();

        public GameCasterDetectModule(ICortexLogger logger)
         : base(logger)
        { }

        /// <summary>
        /// Queues are emitted in a fixed order, with actions first and plug events last. Empty
        /// queues are skipped, so the number of batches varies from zero to nine.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var ret = new List<IEnumerable<object>>();

            if (_actions.Count > 0)
                ret.Add(_actions.ToArray());

            if (_basicConfigs.Count > 0)
                ret.Add(_basicConfigs.ToArray());

            if (_streamConfigs.Count > 0)
                ret.Add(_streamConfigs.ToArray());

            if (_captureConfigs.Count > 0)
                ret.Add(_captureConfigs.ToArray());

            if (_devicesConfigs.Count > 0)
                ret.Add(_devicesConfigs.ToArray());

            if (_fpsConfigs.Count > 0)
                ret.Add(_fpsConfigs.ToArray());

            if (_shortcutKeyConfigs.Count > 0)
                ret.Add(_shortcutKeyConfigs.ToArray());

            if (_simbaConfigs.Count > 0)
                ret.Add(_simbaConfigs.ToArray());

            if (_simbaPlugEvents.Count > 0)
                ret.Add(_simbaPlugEvents.ToArray());

            return ret;
        }

        /// <summary>
        /// Covers the same nine lists as IterateDataItems. A list added to one method must also be
        /// added to the other, or its records are either never emitted or never passed to
        /// RemovePushed.
        /// </summary>
        protected override void Clear()
        {
            RemovePushed(_actions);
            RemovePushed(_basicConfigs);
            RemovePushed(_streamConfigs);
            RemovePushed(_captureConfigs);
            RemovePushed(_devicesConfigs);
            RemovePushed(_fpsConfigs);
            RemovePushed(_shortcutKeyConfigs);
            RemovePushed(_simbaConfigs);
            RemovePushed(_simbaPlugEvents);
        }

        public void CaptureImage(string gameName, string gameEntryID)
        {
            CaptureImageBigData(gameName, gameEntryID);
        }

        /// <summary>
        /// Capture records carry no SessionID and do not touch _lastGuid, so they can occur inside
        /// or outside a recording session.
        /// </summary>
        private void CaptureImageBigData(string gameName, string gameEntryID)
        {
            _actions.Add(new GameCaster
            {
                ActionType = GameCasterActionTypes.CaptureImage,
                Timestamp = S3AvroFormater.GetUtcNow(),
                GameName = gameName ?? string.Empty,
                GameEntryID = gameEntryID ?? string.Empty
            });
        }

        public void StartRecording(string gameName, string gameEntryID, string deviceName)
        {
            // A new ID overwrites any session that was not stopped, so two starts in a row leave
            // the first session without a stop record. For example, start A, start B, then stop
            // yields a single stop tagged B.
            var sessionID = _lastGuid = Guid.NewGuid().ToString();
            StartRecordingBigData(gameName, gameEntryID, deviceName, sessionID);
        }

        private void StartRecordingBigData(string gameName, string gameEntryID, string deviceName, string sessionID)
        {
            // Failures while building or queuing the record are logged and swallowed, so the
            // caller's recording flow is not interrupted. By this point _lastGuid is already set.
            try
            {
                lastGameName = gameName;
                _actions.Add(new GameCaster
                {
                    ActionType = GameCasterActionTypes.StartRecording,
                    SessionID = sessionID,
                    Timestamp = S3AvroFormater.GetUtcNow(),
                    GameName = gameName ?? string.Empty,
                    GameEntryID = gameEntryID ?? string.Empty,
                    ExternalDevice = deviceName ?? string.Empty
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "[GameCasterDetectModule] StartRecordingBigData failed.");
            }
        }

        public void StopRecording(string gameName, string gameEntryID)
        {
            var sessionID = _lastGuid;

            // A stop without a preceding start, or a second stop for the same start, finds null
            // here and is dropped after logging.
            if (sessionID == null)
            {
                Logger.Error(string.Format("[GameCasterDetectModule] StopRecording lastGuid is null, gameName:{0}", gameName));
                return;
            }

            // Clearing before queuing closes the session even if StopRecordBigData fails, so a
            // retry is treated as having no open session.
            _lastGuid = null;

            StopRecordBigData(gameName, gameEntryID, sessionID);
        }

        private void StopRecordBigData(string gameName, string gameEntryID, string sessionID)
        {
            try
            {
                _actions.Add(new GameCaster
                {
                    ActionType = GameCasterActionTypes.StopRecording,
                    SessionID = sessionID,
                    Timestamp = S3AvroFormater.GetUtcNow(),
                    GameName = gameName ?? string.Empty,
                    GameEntryID = gameEntryID ?? string.Empty
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "[GameCasterDetectModule] StopRecordBigData failed.");
            }
        }

        public void StopStreaming(string gameName, string gameEntryID)
        {
            // Uses the same _lastGuid as recording, so a StopStreaming after StartRecording closes
            // that session and a later StopRecording finds nothing.
            var sessionID = _lastGuid;

            if (sessionID == null)
            {
                Logger.Error(string.Format("[GameCasterDetectModule] StopStreaming lastGuid is null, gameName:{0}", gameName));
                return;
            }

            _lastGuid = null;

            StopStreamingBigData(gameName, gameEntryID, sessionID);
        }

        private void StopStreamingBigData(string gameName, string gameEntryID, string sessionID)
        {
            try
            {
                _actions.Add(new GameCaster
                {
                    ActionType = GameCasterActionTypes.StopStreaming,
                    SessionID = sessionID,
                    Timestamp = S3AvroFormater.GetUtcNow(),
                    GameName = gameName ?? string.Empty,
                    GameEntryID = gameEntryID ?? string.Empty
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "[GameCasterDetectModule] StopStreamingBigData failed.");
            }
        }

        /// <summary>
        /// The Set methods queue the caller's object as given, without adding a timestamp or
        /// session. A null config is queued too.
        /// </summary>
        public void SetBasicConfig(GameCasterBasicConfig config)
        {
            _basicConfigs.Add(config);
        }

        public void SetStreamConfig(GameCasterStreamConfig config)
        {
            _streamConfigs.Add(config);
        }

        public void SetCaptureConfig(GameCasterCaptureConfig config)
        {
            _captureConfigs.Add(config);
        }

        public void SetDevicesConfig(GameCasterDevicesConfig config)
        {
            _devicesConfigs.Add(config);
        }

        public void SetFPSConfig(GameCasterFPSConfig config)
        {
            _fpsConfigs.Add(config);
        }

        public void SetShortcutKeyConfig(GameCasterShortcutKeyConfig config)
        {
            _shortcutKeyConfigs.Add(config);
        }

        public void SetSimbaConfig(GameCasterSimbaConfig config)
        {
            _simbaConfigs.Add(config);
        }

        /// <summary>
        /// Only the action type comes from the caller; the timestamp is taken when the event is
        /// recorded.
        /// </summary>
        public void RecordSimbaPlugEvent(SimbaPlugEventActionTypes actionType)
        {
            var simbaPlugEvent = new SimbaPlugEvent
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = actionType
            };

            _simbaPlugEvents.Add(simbaPlugEvent);
        }
    }
}
