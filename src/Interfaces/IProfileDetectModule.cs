/*
 * Init and Change each take a whole Profile model object.
 */
using MelraZo.DataAcquisition.S3Avro.Models;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IProfileDetectModule : IDetectModule
    {
        void Init(Profile profile);
        void Change(Profile profile);
    }
}
