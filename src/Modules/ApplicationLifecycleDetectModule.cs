/*
 * Records application startup and quit events as ApplicationLifecycle entries and hands them to
 * the base detect module for upload. Startup adds one Auto-UI entry carrying the pro flag, guarded
 * by a static flag, so it is recorded only once per process across all instances. Each quit call
 * appends a Quit entry tagged with the UI it came from. The base class reads the buffered entries
 * through IterateDataItems and then calls Clear, which passes the same list to RemovePushed.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;
using System.Linq;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class ApplicationLifecycleDetectModule : BaseDetectModule, IApplicationLifecycleDetectModule
    {
        public ApplicationLifecycleDetectModule(ICortexLogger logger) : base(logger)
        {
        }

        /// <summary>
        /// Returns without recording if any instance in this process has already started, because
        /// IsStarted is static; the flag is set only after the entry is added.
        /// </summary>
        public void Startup(bool isProVersion)
        {
            if (IsStarted)
                return;

            var info = new ApplicationLifecycle()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = ApplicationLifecycleActionTypes.Startup,
                UIType = UITypes.Auto,
                IsProVersion = isProVersion
            };
            _datas.Add(info);

            IsStarted = true;
        }

        /// <summary>
        /// Quit entries are added regardless of IsStarted and leave IsProVersion unset.
        /// </summary>
        public void QuitViaMainUI()
        {
            var info = new ApplicationLifecycle()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = ApplicationLifecycleActionTypes.Quit,
                UIType = UITypes.MainUI
            };
            _datas.Add(info);
        }
        public void QuitViaSystray()
        {
            var info = new ApplicationLifecycle()
            {
                Timestamp = S3AvroFormater.GetUtcNow(),
                ActionType = ApplicationLifecycleActionTypes.Quit,
                UIType = UITypes.Systray
            };
            _datas.Add(info);
        }


        IList<ApplicationLifecycle> _datas = new List<ApplicationLifecycle>();
        /// <summary>
        /// Static, so it is shared by every instance and is never reset by any code here.
        /// </summary>
        private static bool IsStarted = false;
        /// <summary>
        /// Yields at most one batch: an array copy of the buffered entries, so later additions do
        /// not change the batch being pushed; an empty buffer yields an empty sequence.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            List<IEnumerable<object>> result = new List<IEnumerable<object>>();
            if (_datas.Count > 0)
                result.Add(_datas.ToArray());

            return result;
        }

        protected override void Clear()
        {
            RemovePushed(_datas);
        }
    }
}
