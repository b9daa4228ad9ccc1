/*
 * Eight distribution platforms are valued 0 to 7, with Direct at 0.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameDistributionPlatforms
    {
        Direct,
        Origin,
        Steam,
        GameFly,
        Playfire,
        BattleNet,
        Uplay,
        Unkown
    }
}
