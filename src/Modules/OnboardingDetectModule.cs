/*
 * Tracks the onboarding flow in two lists, one for introduction events and one for per-feature
 * events. The three feature methods differ only in the action they record: GoThrough, Open or
 * Skip. IntroductionClosed records a Close with no other data. IterateDataItems returns
 * introductions before features and skips either list when it is empty, and Clear passes both
 * lists to RemovePushed.
 */
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.S3Avro.Interfaces;
using MelraZo.DataAcquisition.S3Avro.Models;
using System.Collections.Generic;

namespace MelraZo.DataAcquisition.S3Avro.Modules
{
    internal class OnboardingDetectModule : BaseDetectModule, IOnboardingDetectModule
    {
        private List<OnboardingIntroduction> _introductions = new List<OnboardingIntroduction>();

        private List<OnboardingFeature> _features = new List<OnboardingFeature>();

        public OnboardingDetectModule(ICortexLogger logger)
            : base(logger)
        {
        }

        /// <summary>
        /// The result holds zero, one or two arrays, one for each non-empty list.
        /// </summary>
        protected override IEnumerable<IEnumerable<object>> IterateDataItems()
        {
            var rets = new List<IEnumerable<object>>();
            if (_introductions.Count > 0)
            {
                rets.Add(_introductions.ToArray());
            }
            if (_features.Count > 0)
            {
                rets.Add(_features.ToArray());
            }
            return rets;
        }

        protected override void Clear()
        {
            RemovePushed(_introductions);
            RemovePushed(_features);
        }

        /// <summary>
        /// No timestamp is set on these records, unlike the navigation and game records.
        /// </summary>
        public void FeatureBeenGoThrough(string featureName)
        {
            var onboardingFeature = new OnboardingFeature();
            onboardingFeature.FeatureName = featureName;
            onboardingFeature.ActionType = OnboardingFeatureActionTypes.GoThrough;
            _features.Add(onboardingFeature);
        }

        public void FeatureOpened(string featureName)
        {
            var onboardingFeature = new OnboardingFeature();
            onboardingFeature.FeatureName = featureName;
            onboardingFeature.ActionType = OnboardingFeatureActionTypes.Open;
            _features.Add(onboardingFeature);
        }

        public void FeatureSkipped(string featureName)
        {
            var onboardingFeature = new OnboardingFeature();
            onboardingFeature.FeatureName = featureName;
            onboardingFeature.ActionType = OnboardingFeatureActionTypes.Skip;
            _features.Add(onboardingFeature);
        }

        /// <summary>
        /// The record holds only an action type, so repeated closes produce identical entries.
        /// </summary>
        public void IntroductionClosed()
        {
            var onboardingCloseIntroduction = new OnboardingIntroduction();
            onboardingCloseIntroduction.ActionType = OnboardingIntroductionActionTypes.Close;
            _introductions.Add(onboardingCloseIntroduction);
        }
    }
}
