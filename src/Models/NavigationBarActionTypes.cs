/*
 * There is a single navigation action, CurrentPageChanged, which is also the default 0.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum NavigationBarActionTypes
    {
        CurrentPageChanged
    }
}
