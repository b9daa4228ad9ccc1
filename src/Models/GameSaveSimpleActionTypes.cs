/*
 * Three game-save actions: ManualSync 0, EnableGameSave 1 and DisableGameSave 2.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameSaveSimpleActionTypes
    {
        ManualSync,
        EnableGameSave,
        DisableGameSave
    }
}
