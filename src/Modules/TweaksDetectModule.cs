/*
 * Queues tweak actions in memory for the base class to collect. Each public method maps a user
 * action to one TweaksActionTypes value and hands it to AddModel, which stamps the current time
 * and appends the record. IterateDataItems returns a copy of the queue when it is non-empty, and
 * Clear passes the queue to RemovePushed.
 */
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;
using System.Linq;
using MelraZo.Common.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    /// <summary>
    /// Detect module for Tweaks
    /// </summary>
    class TweaksDetectModule : BaseDetectModule, ITweaksDetectModule
    {
        #region Private fields
        private IList<Tweaks> _tweaks = new List<Tweaks>();
        #endregion

        #region Constructor
        public TweaksDetectModule(ICortexLogger logger) : base(logger) { }
        #endregion

        #region Base override method
        /// <summary>
        /// Returns an empty list, not null, when no tweaks are queued; otherwise it returns a
        /// single array copy of the queue.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var result = new List<IEnumerable<object>>();

            if (_tweaks.Count > 0)
                result.Add(_tweaks.ToArray());

            return result;
        }
        protected override void Clear()
        {
            RemovePushed(_tweaks);
        }
        #endregion
        #region ITweaksDetectModule implement
        public void Optimize(bool isCustom)
        {
            // isCustom picks between two action values: true records CustomOptimized and false
            // records RecommendedOptimized.
            if(isCustom)
                AddModel(TweaksActionTypes.CustomOptimized);
            else
                AddModel(TweaksActionTypes.RecommendedOptimized);
        }
        public void ImportTweaks()
        {
            AddModel(TweaksActionTypes.Import);
        }
        public void ExportTweaks()
        {
            AddModel(TweaksActionTypes.Export);
        }
        public void RevertToWindowsDefault()
        {
            AddModel(TweaksActionTypes.RevertToWindowsDefault);
        }
        public void RevertToIxtelinDefault()
        {
            AddModel(TweaksActionTypes.RevertToIxtelinDefault);
        }
        #endregion

        #region Private method
        /// <summary>
        /// Every public method here creates its Tweaks record through this one place, so all
        /// records share the same timestamp source.
        /// </summary>
        private void AddModel(TweaksActionTypes tweaksActionTypes)
        {
            Tweaks tweaks = new Tweaks()
            {
                ActionType = tweaksActionTypes,
                Timestamp = S3AvroFormater.GetUtcNow()
            };

            _tweaks.Add(tweaks);
        }
        #endregion
    }
}
