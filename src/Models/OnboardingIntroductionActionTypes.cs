/*
 * There is one introduction action, Close, with value 0, the default.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum OnboardingIntroductionActionTypes
    {
        Close
    }
}
