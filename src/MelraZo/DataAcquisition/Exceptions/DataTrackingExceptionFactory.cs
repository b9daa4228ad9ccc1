using System;
using System.Net;
using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelraZo.DataAcquisition.Exceptions
{
	/// <summary>
	/// 异常工厂
	/// </summary>
	public static class DataTrackingExceptionFactory
	{
		/// <summary>
		/// 制造请求错误
		/// </summary>
		/// <param name="innerEx"></param>
		/// <param name="request"></param>
		/// <returns></returns>
		public static DataTrackingClientRequestException CreateRequestError(
			Exception innerEx,
			HttpRequestMessage request)
		{
			return new DataTrackingClientRequestException(innerEx, request);
		}

		/// <summary>
		/// 制造服务器错误
		/// </summary>
		/// <param name="code">置无效果时，请设置为-1</param>
		/// <param name="description"></param>
		/// <param name="request"></param>
		/// <returns></returns>
		public static DataTrackingServerException CreateServerError(
			int code,
			string description,
			HttpRequestMessage request)
		{
			return new DataTrackingServerException(code, description, request);
		}

		/// <summary>
		/// 制造Http状态码异常
		/// </summary>
		/// <param name="statusCode"></param>
		/// <param name="content"></param>
		/// <param name="request"></param>
		/// <returns></returns>
		public static DataTrackingClientStatusException CreateHttpStatusError(
			HttpStatusCode statusCode,
			string content,
			HttpRequestMessage request)
		{
			// Uses the "description" field of a JSON body when there is one; any parse failure,
			// including a null body or a missing field, falls back to the raw content.
			DataTrackingClientStatusException ret = new DataTrackingClientStatusException(request);
			ret.StatusCode = statusCode;
			try
			{
				var jsonObj = JObject.Parse(content);
				ret.Description = jsonObj.GetValue("description").ToText();
			}
			catch
			{
				ret.Description = content;
			}
			return ret;
		}


		/// <summary>
		/// 制造Json格式错误
		/// </summary>
		/// <param name="innerEx"></param>
		/// <param name="content"></param>
		/// <param name="request"></param>
		/// <returns></returns>
		public static DataTrackingClientFormatException CreateJsonFormatError(
			Exception innerEx,
			string content,
			HttpRequestMessage request)
		{
			return new DataTrackingClientFormatException(innerEx, content, request);
		}
	}
}
