/*
 * Seven game-information actions are valued 0 to 6, so Changed is 5 and Init is 6.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameInformationActionTypes
    {
        AddToFavorite,
        RemoveFromFavorite,
        AddManually,
        AddManuallyFailed,
        Delete,
        Changed,
        Init
    }
}
