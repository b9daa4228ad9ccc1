/*
 * Adds a single call that takes an arbitrary string key and value.
 */
using System.Net.Http;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IGenericDetectModule : IDetectModule
    {
        void AddEvent(string key, string value);
    }
}
