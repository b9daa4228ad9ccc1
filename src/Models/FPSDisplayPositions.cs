/*
 * Eight positions are numbered 1 to 8, so 0, the default value, names no member.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum FPSDisplayPositions
    {
        TopLeft = 1,
        TopCenter,
        TopRight,
        LeftCenter,
        RightCenter,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
