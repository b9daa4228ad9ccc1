/*
 * Queues window state changes for the base class to collect, each one a Models.Window record with
 * a timestamp, the action taken and the UI it came through. The eight public methods are fixed
 * pairings of a WindowActionTypes value with a UITypes value, so callers pass nothing in.
 * IterateDataItems returns a copy of the queue when it is non-empty, and Clear passes the queue to
 * RemovePushed.
 */
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;
using System.Linq;
using MelraZo.Common.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    class WindowDetectModule : BaseDetectModule, IWindowDetectModule
    {
        #region Private fields
        /// <summary>
        /// Named through Models, so it resolves to the model class whatever other Window types are
        /// in scope.
        /// </summary>
        private IList<Models.Window> _windows = new List<Models.Window>();
        #endregion

        #region Constructor
        public WindowDetectModule(ICortexLogger logger) : base(logger) { }
        #endregion

        #region Base override method
        /// <summary>
        /// With no window events queued the result is an empty list. Otherwise it holds one array
        /// copy, so events added later are not in this batch.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var result = new List<IEnumerable<object>>();

            if (_windows.Count > 0)
                result.Add(_windows.ToArray());

            return result;
        }
        protected override void Clear()
        {
            RemovePushed(_windows);
        }
        #endregion
        #region IWindowDetectModule implement
        public void MaximumViaMainUI()
        {
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Maximum,
                UIType = UITypes.MainUI,
            };

            _windows.Add(window);
        }
        public void NormalSizeViaMainUI()
        {
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Normal,
                UIType = UITypes.MainUI,
            };

            _windows.Add(window);
        }
        public void MinimizeViaMainUI()
        {
            // Records WindowActionTypes.Minmum, spelled as the enum member is, with MainUI as the
            // source.
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Minmum,
                UIType = UITypes.MainUI,
            };

            _windows.Add(window);
        }
        public void HideViaMainUI()
        {
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Hide,
                UIType = UITypes.MainUI,
            };

            _windows.Add(window);
        }
        /// <summary>
        /// Hide and Show each appear with more than one UIType. The UIType is what tells the main
        /// UI, the tray and the Auto source apart in the recorded data.
        /// </summary>
        public void HideViaAuto()
        {
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Hide,
                UIType = UITypes.Auto,
            };

            _windows.Add(window);
        }
        public void ShowViaSystray()
        {
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Show,
                UIType = UITypes.Systray,
            };

            _windows.Add(window);
        }
        /// <summary>
        /// Uses UITypes.SystrayMiniWindow; the method name is spelled differently from the enum
        /// member.
        /// </summary>
        public void ShowViaSystrayMinWindow()
        {
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Show,
                UIType = UITypes.SystrayMiniWindow,
            };

            _windows.Add(window);
        }
        /// <summary>
        /// Same Auto source as HideViaAuto, with Show as the action.
        /// </summary>
        public void ShowViaAuto()
        {
            Models.Window window = new Models.Window()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = WindowActionTypes.Show,
                UIType = UITypes.Auto,
            };

            _windows.Add(window);
        }
        #endregion
    }
}
