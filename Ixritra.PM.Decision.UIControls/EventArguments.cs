namespace Ixritra.PM.Decision.UIControls
{
	using System;

	/// <summary>
	/// carries the dimension and member involved in a member change
	/// </summary>
	public class MemberChangeEventArgs
	{
		private string _dimensionUniqueName;
		private string _memberUniqueName;

		public MemberChangeEventArgs(string dimensionUniqueName, string memberUniqueName)
		{
			_dimensionUniqueName = dimensionUniqueName;
			_memberUniqueName = memberUniqueName;
		}

		public string DimensionUniqueName
		{
			get
			{
				return _dimensionUniqueName;
			}
		}

		public string MemberUniqueName
		{
			get
			{
				return _memberUniqueName;
			}
		}
	}

	/// <summary>
	/// carries the result code of an operation
	/// </summary>
	public class ErrorCodeEventArgs : EventArgs
	{
		private ErrorCodeType _errorCode;

		public ErrorCodeEventArgs(ErrorCodeType errorCode)
		{
			_errorCode = errorCode;
		}

		public ErrorCodeType ErrorCode
		{
			get
			{
				return _errorCode;
			}
		}
	}
}
