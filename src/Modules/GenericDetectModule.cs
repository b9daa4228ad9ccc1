/*
 * Queues free-form key/value events, one GenericEvent per AddEvent call, and returns them as a
 * single array snapshot for the base module to push.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;

using System.Collections.Generic;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class GenericDetectModule: BaseDetectModule, IGenericDetectModule
    {
        private List<GenericEvent> _events = new List<GenericEvent>();

        public GenericDetectModule(ICortexLogger logger)
            : base(logger)
        {
        }

        public void AddEvent(string key, string value)
        {
            _events.Add(new GenericEvent { Key = key, Value = value });
        }

        protected override void Clear()
        {
            RemovePushed(_events);
        }

        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var rets = new List<IEnumerable<object>>();
            // An empty list yields an empty result, so nothing is pushed when no event has
            // arrived.
            if (_events.Count > 0)
            {
                rets.Add(_events.ToArray());
            }
            return rets;
        }
    }
}
