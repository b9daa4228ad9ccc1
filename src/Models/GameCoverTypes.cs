/*
 * Three cover kinds; DefaultCover, at 0, is the default value.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameCoverTypes
    {
        DefaultCover,
        CustomCover,
        Icon
    }
}
