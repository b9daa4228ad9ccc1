/*
 * Queues the Profile objects that callers pass in, both at first load and on later changes, in one
 * list. The objects are stored by reference, not copied, and are drained through IterateDataItems
 * and Clear.
 */
using System.Collections.Generic;
using System.Linq;

using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class ProfileDetectModule : BaseDetectModule, IProfileDetectModule
    {
        private          IList<Profile> _profiles = new List<Profile>();

        public ProfileDetectModule(ICortexLogger logger): base(logger)
        {

        }

        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var rets = new List<IEnumerable<object>>();
            if (_profiles.Count > 0)
            {
                rets.Add(_profiles.ToArray());
            }
            return rets;
        }

        protected override void Clear()
        {
            RemovePushed(_profiles);
        }

        public void Init(Profile profile)
        {
            _profiles.Add(profile);
        }

        /// <summary>
        /// Change does exactly what Init does, so the two kinds of call can't be told apart in the
        /// queued data.
        /// </summary>
        public void Change(Profile profile)
        {
            _profiles.Add(profile);
        }
    }
}
