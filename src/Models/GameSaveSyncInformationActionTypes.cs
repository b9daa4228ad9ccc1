/*
 * Three sync-information actions; Init comes last, with value 2.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameSaveSyncInformationActionTypes
    {
        ChangeIsSyncEnabled,
        ChangeSaveLocations,
        Init
    }
}
