using System;
using System.Net.Http;

namespace MelraZo.DataAcquisition.Exceptions
{
	/// <summary>
	/// 请求错误
	/// </summary>
	public class DataTrackingClientRequestException : DataTrackingNetException
	{
		/// <summary>
		/// DataTrackingClientRequestException
		/// </summary>
		/// <param name="innerEx"></param>
		/// <param name="request"></param>
		public DataTrackingClientRequestException(Exception innerEx, HttpRequestMessage request)
			: base(innerEx, request)
		{

		}

		/// <summary>
		/// DataTrackingClientRequestException
		/// </summary>
		/// <param name="request"></param>
		public DataTrackingClientRequestException(HttpRequestMessage request)
			: base(null, request)
		{
		}
	}
}
