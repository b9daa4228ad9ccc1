/*
 * Exception for an HTTP response with an unexpected status code. StatusCode and Description are
 * set after construction, as the exception factory does.
 */
using Newtonsoft.Json.Linq;
using System.Net;
using System.Net.Http;

namespace MelraZo.DataAcquisition.Exceptions
{
	public class DataTrackingClientStatusException : DataTrackingNetException
	{
		/// <summary>
		/// DataTrackingClientStatusException
		/// </summary>
		/// <param name="request"></param>
		public DataTrackingClientStatusException(HttpRequestMessage request)
			: base(request)
		{
		}


		/// <summary>
		/// StatusCode
		/// </summary>
		public HttpStatusCode StatusCode { get; set; }

		/// <summary>
		/// Description
		/// </summary>
		public string Description { get; set; }


		/// <summary>
		/// Message
		/// </summary>
		public override string Message
		{
			get
			{
				// With status 404 and Description "not found", this gives "Http status
				// code:404,not found " followed by the request summary built by the base class.
				return string.Format("Http status code:{0},{1} {2}", (int)StatusCode, Description, base.Message);
			}
		}
	}
}
