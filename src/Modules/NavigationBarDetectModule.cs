/*
 * Records second-level page changes as NavigationBar entries stamped with
 * S3AvroFormater.GetUtcNow(). IterateDataItems returns them as one array snapshot, and Clear trims
 * them through RemovePushed.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;

using System.Collections.Generic;
using System.Linq;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class NavigationBarDetectModule : BaseDetectModule, INavigationBarDetectModule
    {
        private IList<NavigationBar> _navigationBarDatas = new List<NavigationBar>();

        public NavigationBarDetectModule(ICortexLogger logger): base(logger)
        {

        }

        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var rets = new List<IEnumerable<object>>();
            if (_navigationBarDatas.Count > 0)
            {
                // The copy to an array keeps later adds from changing what the caller sees.
                rets.Add(_navigationBarDatas.ToArray());
            }
            return rets;
        }

        protected override void Clear()
        {
            RemovePushed(_navigationBarDatas);
        }

        /// <summary>
        /// Each call queues a new entry even when the page equals the previous one, and the page
        /// name is stored as given.
        /// </summary>
        public void PageChanged(string secondLevelPage)
        {

            var navBar = new NavigationBar();
            navBar.Timestamp = S3AvroFormater.GetUtcNow();
            navBar.SecondLevelPage = secondLevelPage;
            navBar.ActionType = NavigationBarActionTypes.CurrentPageChanged;

            _navigationBarDatas.Add(navBar);
        }
    }
}
