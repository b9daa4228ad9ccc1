/*
 * Declares eight parameterless window calls: five for resizing or hiding and three for showing,
 * each named by its source.
 */
namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IWindowDetectModule : IDetectModule
    {
        void MaximumViaMainUI();
        void NormalSizeViaMainUI();
        void MinimizeViaMainUI();
        void HideViaMainUI();
        void HideViaAuto();

        void ShowViaSystray();
        void ShowViaSystrayMinWindow();
        void ShowViaAuto();
    }
}
