/*
 * Three game groups are valued 0 to 2, and Normal is the default.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum GameGroups
    {
        Normal,
        Favorite,
        Deleted
    }
}
