/*
 * Adds one call, taking a DiagnoseResult, to the detect-module contract.
 */
using System.Net.Http;
using MelraZo.DataAcquisition.Abstractions;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IDiagnoseDetectModule : IDetectModule
    {
        void PerformDiagnose(DiagnoseResult result);
    }
}
