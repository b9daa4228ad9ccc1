/*
 * Lists five basic-data actions; Init comes last, so its value is 4.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum BasicDataActionTypes
    {
        Changed,
        ChangeLanguage,
        ChangeTheme,
        ChangeLaunch,
        Init
    }
}
