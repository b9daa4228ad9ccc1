/*
 * Four restore sources are valued 0 to 3, with Auto at 0.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum RestoreTypes
    {
        Auto,
        ManuallyViaMainUI,
        ManuallyViaSystray,
        ManuallyViaKeyboardShortcut
    }
}
