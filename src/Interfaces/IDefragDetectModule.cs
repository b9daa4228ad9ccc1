/*
 * Adds two parameterless calls, PerformDefrag and AddCustomFolder, to the detect-module contract.
 */
using System.Net.Http;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IDefragDetectModule : IDetectModule
    {
        void PerformDefrag();
        void AddCustomFolder();
    }
}
