using System.Net.Http;

namespace MelraZo.DataAcquisition.Exceptions
{
	/// <summary>
	/// 格式错误
	/// </summary>
	public class DataTrackingClientFormatException : DataTrackingNetException
	{
		private string _content;

		/// <summary>
		/// DataTrackingClientFormatException
		/// </summary>
		/// <param name="innerEx"></param>
		/// <param name="content"></param>
		/// <param name="request"></param>
		public DataTrackingClientFormatException(System.Exception innerEx, string content, HttpRequestMessage request)
			: base(innerEx, request)
		{
			_content = content;
		}

		/// <summary>
		/// Message
		/// </summary>
		public override string Message
		{
			get
			{
				// Example: "Format error:<body> URL:..." with the request details from the base
				// class.
				return string.Format("Format error:{0} {1}", _content, base.Message);
			}
		}
	}

}
