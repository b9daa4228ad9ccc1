using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelraZo.DataAcquisition.S3Avro
{
	/// <summary>
	/// Sends a batch of event records such as the model classes here.
	/// </summary>
	interface IDataSender
	{
		/// <summary>
		/// PushDataItems
		/// </summary>
		/// <param name="dataItems"></param>
		/// <returns></returns>
		Task PushDataItems(IEnumerable<object> dataItems);
	}
}
