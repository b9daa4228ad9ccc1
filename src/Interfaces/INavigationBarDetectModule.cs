/*
 * Adds one call that takes a second-level page name as a string.
 */
namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface INavigationBarDetectModule : IDetectModule
    {
        void PageChanged(string secondLevelPage);
    }
}
