/*
 * Queues defrag-related events as timestamped Defrag records for the base detect module to
 * collect. PerformDefrag and AddCustomFolder each append one record to the shared _defrags list,
 * and they differ only in DefragType. IterateDataItems hands the base class a snapshot array of
 * that list, and Clear passes the list to RemovePushed.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;
using System.Linq;
using Defrag = MelraZo.DataAcquisition.S3Avro.Models.Defrag;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class DefragDetectModule : BaseDetectModule, IDefragDetectModule
    {
        private IList<Defrag> _defrags = new List<Defrag>();

        public DefragDetectModule(ICortexLogger logger)
         : base(logger)
        { }

        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var ret = new List<IEnumerable<object>>();

            // An empty list yields an empty outer sequence rather than an empty array.
            if (_defrags.Count > 0)
                ret.Add(_defrags.ToArray());

            return ret;
        }

        protected override void Clear()
        {
            RemovePushed(_defrags);
        }

        public void PerformDefrag()
        {
            var defrag = new Defrag();
            defrag.Timestamp = S3AvroFormater.GetUtcNow();
            defrag.DefragType = DefragActionTypes.PerformDefrag;

            _defrags.Add(defrag);
        }

        public void AddCustomFolder()
        {
            var defrag = new Defrag();
            defrag.Timestamp = S3AvroFormater.GetUtcNow();
            defrag.DefragType = DefragActionTypes.AddedCustomFolder;

            _defrags.Add(defrag);
        }
    }
}
