using System;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Thrown by <see cref="DWServerWrapper"/> when the DW server cannot be reached or does not
	/// answer (the web request itself failed).
	/// </summary>
	[Serializable]
	public class CommunicationException : ApplicationException
	{
		public CommunicationException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
