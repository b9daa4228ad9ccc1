/*
 * Adds capture, sharing and setting calls to IDetectModule; the capture and sharing calls identify
 * a game by name plus a string entry ID.
 */
using MelraZo.DataAcquisition.S3Avro.Models;
using System;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IShareDetectModule : IDetectModule
    {
        void CaptureScreenshot(string gameName, string gameEntryID);
        /// <summary>
        /// The UTC suffix in the parameter names is the only marker of the expected time zone for
        /// the two DateTime values.
        /// </summary>
        void CaptureVideo(string gameName, string gameEntryID, DateTime startTimeUTC, DateTime endTimeUTC);
        void Sharing(SharingContentTypes contentType, SharingSocialNetworks socialNetwork, string gameName, string gameEntryID);
        /// <summary>
        /// Screenshot settings carry a typed file format, while the video settings pass aspect
        /// ratio, quality and audio device as plain strings.
        /// </summary>
        void InitScreenshotSetting(bool isEnabled, string shortcut, string saveDirectory, ScreenshotFileTypes fileType);
        void ChangeScreenshotSetting(bool isEnabled, string shortcut, string saveDirectory, ScreenshotFileTypes fileType);
        void InitVideoSetting(bool isEnabled, string shortcut, string saveDirectory, string aspectRatio, string quality, string audioDevice);
        void ChangeVideoSetting(bool isEnabled, string shortcut, string saveDirectory, string aspectRatio, string quality, string audioDevice);
    }
}
