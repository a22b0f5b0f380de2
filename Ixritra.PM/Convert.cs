using System;
using System.Globalization;

namespace Ixritra.PM
{
	/// <summary>
	/// Conversions of values that go to and come from the server: numbers are read and written
	/// in the invariant culture, whatever the culture of the user. Inside the Ixritra.PM
	/// namespaces this class stands in the place of System.Convert, so it also passes on the
	/// System.Convert methods that the code there calls.
	/// </summary>
	public static class Convert
	{
		public static bool ToBoolean(object value)
		{
			return System.Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}

		public static string ToString(int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		public static double ToDouble(object value)
		{
			return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}

		public static int ToInt32(string value, int fromBase)
		{
			return System.Convert.ToInt32(value, fromBase);
		}

		public static string ToBase64String(byte[] inArray)
		{
			return System.Convert.ToBase64String(inArray);
		}

		public static byte[] FromBase64String(string s)
		{
			return System.Convert.FromBase64String(s);
		}
	}
}
