/*
 * Base contract: Initlize hands over an IDataSender, and TryPushDataItems reports its outcome
 * asynchronously as a bool.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
    internal interface IDetectModule
    {
        void Initlize(IDataSender dataSender);
        Task<bool> TryPushDataItems();
    }
}
