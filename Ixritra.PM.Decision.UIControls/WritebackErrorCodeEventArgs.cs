/*
 * Carries a DataManager writeback error code as event data; the code is set once in the
 * constructor and can only be read after that, through ErrorCode.
 */
using System;

namespace Ixritra.PM.Decision.UIControls
{
    using Ixritra.PM.Decision.UIControls.VirtualGridSupport;

    public class WritebackErrorCodeEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the last encountered writeback error code
		/// </summary>
		private	DataManager.WritebackErrorCodeType _errorCode;

		public WritebackErrorCodeEventArgs(DataManager.WritebackErrorCodeType errorCode) : base()
		{
			_errorCode = errorCode;
		}

		public DataManager.WritebackErrorCodeType ErrorCode
		{
			get
			{
				return _errorCode;
			}
		}
	}
}
