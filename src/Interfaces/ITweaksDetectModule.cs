/*
 * Declares five tweak calls, and only Optimize takes an argument; having no access modifier, the
 * interface is internal.
 */
namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    interface ITweaksDetectModule : IDetectModule
    {
        void Optimize(bool isCustom);
        void RevertToWindowsDefault();
        void RevertToIxtelinDefault();
        void ImportTweaks();
        void ExportTweaks();
    }
}
