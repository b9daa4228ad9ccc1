/*
 * Three launch mechanisms; Software, at 0, is the default value.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameLaunchingMechanisms
    {
        Software,
        SystrayMiniWindow,
        Externally
    }
}
