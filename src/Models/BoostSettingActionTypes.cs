/*
 * Two boost setting actions: Changed is 0 and Init is 1.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum BoostSettingActionTypes
    {
        Changed,
        Init
    }
}
