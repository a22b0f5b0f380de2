using System;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Thrown by <see cref="DWServerWrapper"/> when the DW server refuses a call. It carries the
	/// server's last error code and its last error string as the message.
	/// </summary>
	[Serializable]
	public class DWServerException : ApplicationException
	{
		private int _errorCode;

		public DWServerException(int errorCode, string message) : base(message)
		{
			_errorCode = errorCode;
		}

		/// <summary>
		/// The server's error code (for a writeback, one of DataManager.WritebackErrorCodeType)
		/// </summary>
		public int ErrorCode
		{
			get
			{
				return _errorCode;
			}
		}
	}
}
