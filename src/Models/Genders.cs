/*
 * Three gender values; the default is Male at 0, not Unspecified.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum Genders
    {
        Male,
        Female,
        Unspecified
    }
}
