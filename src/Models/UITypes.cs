/*
 * Five UI sources are valued 0 to 4, and MainUI is the default.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum UITypes
    {
        MainUI,
        SystrayMiniWindow,
        Systray,
        SystemCleanerNotification,
        Auto
    }
}
