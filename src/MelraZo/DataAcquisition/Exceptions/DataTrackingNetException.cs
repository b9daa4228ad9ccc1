/*
 * Base exception for the data-tracking HTTP client that keeps the failed request as text. The
 * constructor builds a one-line summary of URL, body and headers once, and Message returns that
 * summary in place of the usual exception message. Subclasses put their own details in front of
 * it.
 */
using System;
using System.Net.Http;
using System.Text;

namespace MelraZo.DataAcquisition.Exceptions
{
	/// <summary>
	/// DataTrackingNetException
	/// </summary>
	public class DataTrackingNetException : Exception
	{
		/// <summary>
		/// Set only in the constructor; it holds "request is null." when no request is given.
		/// </summary>
		private string _message;

		/// <summary>
		/// DataTrackingNetException
		/// </summary>
		/// <param name="innerEx"></param>
		/// <param name="request"></param>
		public DataTrackingNetException(Exception innerEx, HttpRequestMessage request)
			: base(null, innerEx)
		{
			if (request == null)
			{
				_message = "request is null.";
			}
			else
			{
				StringBuilder builder = new StringBuilder();

				string uri = request.RequestUri != null ? request.RequestUri.OriginalString : string.Empty;
				builder.Append("URL:");
				builder.Append(uri);

				// Only StringContent bodies are included, and they are read synchronously by
				// blocking on the task.
				if (request.Content is StringContent)
				{
					string content = request.Content.ReadAsStringAsync().Result;
					builder.Append(" BODY:");
					builder.Append(content);
				}

				builder.Append(" HEADER:");
				if (request.Headers != null)
				{
					foreach (var item in request.Headers)
					{
						builder.Append(" ");
						builder.Append(item.Key);
						builder.Append("=");
						builder.Append(String.Join(",", item.Value));
					}
				}

				_message = builder.ToString();
			}
		}

		/// <summary>
		/// DataTrackingNetException
		/// </summary>
		/// <param name="request"></param>
		public DataTrackingNetException(HttpRequestMessage request)
			: this(null, request)
		{
		}


		/// <summary>
		/// Message
		/// </summary>
		public override string Message
		{
			get
			{
				return _message;
			}
		}
	}
}
