// Stand-in for the ADODB COM interop library: the enums and the members of them that DWView names,
// with the values ADO gives them.
namespace ADODB
{
	public enum CursorLocationEnum
	{
		adUseServer = 2,
		adUseClient = 3
	}

	public enum CursorTypeEnum
	{
		adOpenUnspecified = -1
	}

	public enum LockTypeEnum
	{
		adLockUnspecified = -1
	}

	public enum DataTypeEnum
	{
		adInteger = 3,
		adDouble = 5,
		adDate = 7,
		adBoolean = 11,
		adDecimal = 14,
		adVarChar = 200
	}

	public enum FieldAttributeEnum
	{
		adFldUnspecified = -1,
		adFldIsNullable = 0x20
	}
}
