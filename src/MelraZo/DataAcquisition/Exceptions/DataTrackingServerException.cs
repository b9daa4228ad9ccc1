using System.Net.Http;

namespace MelraZo.DataAcquisition.Exceptions
{
	/// <summary>
	/// 服务器错误
	/// </summary>
	public class DataTrackingServerException : DataTrackingNetException
	{
		private int _code;
		private string _description;


		/// <summary>
		/// DataTrackingServerException
		/// </summary>
		/// <param name="code"></param>
		/// <param name="description"></param>
		/// <param name="request"></param>
		public DataTrackingServerException(int code, string description, HttpRequestMessage request)
			: base(request)
		{
			_code = code;
			_description = description;
		}

		/// <summary>
		/// Code
		/// </summary>
		public int Code
		{
			get { return _code; }
			set { _code = value; }
		}

		/// <summary>
		/// Description
		/// </summary>
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// Message
		/// </summary>
		public override string Message
		{
			get
			{
				// Example: "Server return error: Code=-1,<description> URL:..." when no code was
				// available.
				return string.Format("Server return error: Code={0},{1} {2}", _code, _description, base.Message);
			}
		}
	}
}
