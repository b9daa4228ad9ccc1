/*
 * Three onboarding feature actions are valued 0 to 2, with Open at 0.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum OnboardingFeatureActionTypes
    {
        Open,
        GoThrough,
        Skip
    }
}
