/*
 * Six tweak actions are valued 0 to 5, with the two revert actions at 4 and 5.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum TweaksActionTypes
    {
        Import,
        Export,
        CustomOptimized,
        RecommendedOptimized,
        RevertToWindowsDefault,
        RevertToIxtelinDefault
    }
}
