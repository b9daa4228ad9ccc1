/*
 * Lists two lifecycle actions, with implicit values Startup 0 and Quit 1.
 */
namespace MelraZo.DataAcquisition.S3Avro.Models
{
    public enum ApplicationLifecycleActionTypes
    {
        Startup,
        Quit
    }
}
