/*
 * Declares one parameterless introduction call and three calls keyed by a feature name string.
 */
namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IOnboardingDetectModule : IDetectModule
    {
        void IntroductionClosed();
        void FeatureOpened(string featureName);
        void FeatureBeenGoThrough(string featureName);
        void FeatureSkipped(string featureName);
    }
}
