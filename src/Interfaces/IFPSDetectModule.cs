/*
 * Declares Init and Changed, each taking a whole GameOverlaySettings object.
 */
using MelraZo.DataAcquisition.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IFPSDetectModule : IDetectModule
    {
        void Init(GameOverlaySettings settings);
        void Changed(GameOverlaySettings settings);
    }
}
