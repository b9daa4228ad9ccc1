/*
 * Queues system cleaner and system optimize events for the base class to collect, guarding both
 * lists with one lock. Each public method appends one timestamped model under the lock, and
 * IterateDataItems copies the non-empty lists under the same lock. Clear passes both lists to
 * RemovePushed while holding it, so adding, copying and clearing cannot interleave.
 */
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;
using MelraZo.Common.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    class SystemBoostDetectModule : BaseDetectModule, ISystemBoostDetectModule
    {
        #region Private fields
        /// <summary>
        /// A single private lock object covers both lists, so a copy taken here sees them in a
        /// consistent state.
        /// </summary>
        private readonly object _lock = new object();

        private readonly List<SystemCleaner> _sysCleanerList = new List<SystemCleaner>();
        private readonly List<SystemOptimize> _sysOptmizeList = new List<SystemOptimize>();
        #endregion

        public SystemBoostDetectModule(ICortexLogger logger) : base(logger) { }

        #region ISystemBoostDetectModule implement
        public void SystemCleanerOptimize()
        {
            lock (_lock)
            {
                _sysCleanerList.Add(new SystemCleaner()
                {
                    Timestamp = S3AvroFormater.GetUtcNow(),
                    ActionType = SystemCleanerActionTypes.Optimize,
                });
            }
        }
        public void SystemOptimize(SystemOptimizeActionTypes actionType, SystemOptimizeTriggers trigger)
        {
            lock (_lock)
            {
                _sysOptmizeList.Add(new SystemOptimize()
                {
                    Timestamp = S3AvroFormater.GetUtcNow(),
                    ActionType = actionType,
                    Trigger = trigger,
                });
            }
        }
        #endregion

        #region Base override methods
        protected override void Clear()
        {
            lock (_lock)
            {
                RemovePushed(_sysCleanerList);
                RemovePushed(_sysOptmizeList);
            }
        }

        /// <summary>
        /// The lock is released before returning. The arrays are copies, so callers can read them
        /// while new events are added.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var result = new List<IEnumerable<object>>();
            
            lock (_lock)
            {
                if (_sysCleanerList.Count > 0)
                    result.Add(_sysCleanerList.ToArray());

                if (_sysOptmizeList.Count > 0)
                    result.Add(_sysOptmizeList.ToArray());
            }

            return result;
        }
        #endregion
    }
}
