/*
 * Five window actions are valued 0 to 4, with Show at 4.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum WindowActionTypes
    {
        Maximum,
        Minmum,
        Normal,
        Hide,
        Show
    }
}
