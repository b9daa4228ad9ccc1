/*
 * Five boost sources, automatic and manual, valued 0 through 4.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum BoostTypes
    {
        AutoViaMainUI,
        AutoViaExternally,
        ManuallyViaMainUI,
        ManuallyViaSystray,
        ManuallyViaKeyboardShortcut
    }
}
