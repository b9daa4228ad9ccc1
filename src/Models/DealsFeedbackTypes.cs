/*
 * Feedback kinds Cover and Price; IDealsDetectModule.Feedback takes the Abstractions type of the
 * same name instead.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum DealsFeedbackTypes
    {
        Cover,
        Price
    }
}
