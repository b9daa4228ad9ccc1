/*
 * Queues sharing-related events in memory until the base class collects them: screenshot and video
 * captures, shares to a social network, and screenshot and video settings. Each public method
 * builds one model, stamps it with S3AvroFormater output and appends it to its own list.
 * IterateDataItems hands the base a copy of every non-empty list, and Clear passes each list to
 * the base's RemovePushed. Most null strings from callers become empty strings before they are
 * stored.
 */
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using MelraZo.Common.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    /// <summary>
    /// Detect module for Share
    /// </summary>
    class ShareDetectModule : BaseDetectModule, IShareDetectModule
    {
        #region Private fields
        /// <summary>
        /// One list per record type, each created empty here and appended to by the matching public
        /// method.
        /// </summary>
        private IList<CaptureScreenshot> _captureScreenshots = new List<CaptureScreenshot>();
        private IList<CaptureVideo> _captureVideos = new List<CaptureVideo>();
        private IList<Sharing> _sharings = new List<Sharing>();
        private IList<ScreenshotSetting> _screenshotSettings = new List<ScreenshotSetting>();
        private IList<VideoSetting> _videoSettings = new List<VideoSetting>();
        #endregion

        #region Constructor
        public ShareDetectModule(ICortexLogger logger) : base(logger) { }
        #endregion

        #region Base override method
        /// <summary>
        /// Builds a list of array copies, one per non-empty queue, in a fixed order: screenshots,
        /// videos, sharings, screenshot settings, video settings. ToArray copies, so records added
        /// after this call are not in the returned batch. Empty queues are skipped, so with nothing
        /// queued the result is an empty list, not null.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            List<IEnumerable<object>> result = new List<IEnumerable<object>>();

            if (_captureScreenshots.Count > 0)
                result.Add(_captureScreenshots.ToArray());

            if (_captureVideos.Count > 0)
                result.Add(_captureVideos.ToArray());

            if (_sharings.Count > 0)
                result.Add(_sharings.ToArray());

            if (_screenshotSettings.Count > 0)
                result.Add(_screenshotSettings.ToArray());

            if (_videoSettings.Count > 0)
                result.Add(_videoSettings.ToArray());
            return result;
        }
        /// <summary>
        /// Removes the pushed records from all five queues; unlike SystemBoostDetectModule nothing
        /// here takes a lock, so calls from several threads are not guarded against each other.
        /// </summary>
        protected override void Clear()
        {
            RemovePushed(_captureScreenshots);
            RemovePushed(_captureVideos);
            RemovePushed(_sharings);
            RemovePushed(_screenshotSettings);
            RemovePushed(_videoSettings);
        }
        #endregion
        #region IShareDetectModule implement
        public void CaptureScreenshot(string gameName, string gameEntryID)
        {
            // Timestamp comes from S3AvroFormater.GetUtcNow at the moment of the call. A null game
            // name or entry ID is stored as an empty string.
            var model = new CaptureScreenshot()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                GameName = gameName ?? string.Empty,
                GameEntryID = gameEntryID ?? string.Empty
            };

            _captureScreenshots.Add(model);
        }
        public void CaptureVideo(string gameName, string gameEntryID, DateTime startTimeUTC, DateTime endTimeUTC)
        {
            // Unlike the other events, the times come from the caller and are formatted with
            // S3AvroFormater.FormatDate. The parameter names imply UTC, but nothing here converts
            // them.
            var model = new CaptureVideo()
            {
                StartTime = S3AvroFormater.FormatDate(startTimeUTC),
                EndTime = S3AvroFormater.FormatDate(endTimeUTC),
                GameName = gameName ?? string.Empty,
                GameEntryID = gameEntryID ?? string.Empty
            };

            _captureVideos.Add(model);
        }
        public void Sharing(SharingContentTypes contentType, SharingSocialNetworks socialNetwork, string gameName, string gameEntryID)
        {
            // Stamped at call time. The two enums are stored as passed, and null names become
            // empty strings.
            var model = new Sharing()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ContentType = contentType,
                SocialNetwork = socialNetwork,
                GameName = gameName ?? string.Empty,
                GameEntryID = gameEntryID ?? string.Empty
            };

            _sharings.Add(model);
        }
        public void InitScreenshotSetting(bool isEnabled, string shortcut, string saveDirectory, ScreenshotFileTypes fileType)
        {
            // Shortcut goes through the base's GetHotkeyString first, and an empty string is used
            // when that returns null. Init and Change build the same record and differ only in
            // ActionType.
            ScreenshotSetting ss = new ScreenshotSetting()
            {
                EnableScreenshot = isEnabled,
                Shortcut = GetHotkeyString(shortcut) ?? string.Empty,
                SaveDirectory = saveDirectory ?? string.Empty,
                FileType = fileType,
                ActionType = ScreenshotSettingActionTypes.Init,
                Timestamp = S3AvroFormater.GetUtcNow()
            };

            _screenshotSettings.Add(ss);
        }
        public void ChangeScreenshotSetting(bool isEnabled, string shortcut, string saveDirectory, ScreenshotFileTypes fileType)
        {
            ScreenshotSetting ss = new ScreenshotSetting()
            {
                EnableScreenshot = isEnabled,
                Shortcut = GetHotkeyString(shortcut) ?? string.Empty,
                SaveDirectory = saveDirectory ?? string.Empty,
                FileType = fileType,
                ActionType = ScreenshotSettingActionTypes.Changed,
                Timestamp = S3AvroFormater.GetUtcNow()
            };

            _screenshotSettings.Add(ss);
        }
        public void InitVideoSetting(bool isEnabled, string shortcut, string saveDirectory, string aspectRatio, string quality, string audioDevice)
        {
            // AspectRatio and Quality are stored as passed, so a null there stays null.
            // SaveDirectory, AudioDevice and the shortcut fall back to empty strings.
            VideoSetting vs = new VideoSetting()
            {
                EnableVideoCapture = isEnabled,
                Shortcut = GetHotkeyString(shortcut) ?? string.Empty,
                SaveDirectory = saveDirectory ?? string.Empty,
                AspectRatio = aspectRatio,
                Quality = quality,
                AudioDevice = audioDevice ?? string.Empty,
                ActionType = VideoSettingActionTypes.Init,
                Timestamp = S3AvroFormater.GetUtcNow()
            };

            _videoSettings.Add(vs);
        }
        public void ChangeVideoSetting(bool isEnabled, string shortcut, string saveDirectory, string aspectRatio, string quality, string audioDevice)
        {
            // Identical to InitVideoSetting except that ActionType is Changed, so the two should
            // be edited together.
            VideoSetting vs = new VideoSetting()
            {
                EnableVideoCapture = isEnabled,
                Shortcut = GetHotkeyString(shortcut) ?? string.Empty,
                SaveDirectory = saveDirectory ?? string.Empty,
                AspectRatio = aspectRatio,
                Quality = quality,
                AudioDevice = audioDevice ?? string.Empty,
                ActionType = VideoSettingActionTypes.Changed,
                Timestamp = S3AvroFormater.GetUtcNow()
            };

            _videoSettings.Add(vs);
        }
        #endregion
    }
}
