/*
 * Holds two text values, a property name and a format range; both start as an empty string and
 * never hold null unless assigned.
 */
namespace Ixritra.PM.Decision.DWObjects
{
	internal class DWFormatInfo
	{
		public DWFormatInfo()
		{
		}
		private string _propertyName = string.Empty;
		public string PropertyName
		{
			get {return _propertyName;}
			set {_propertyName = value;}
		}
		private string _formatRange = string.Empty;
		public string FormatRange
		{
			get {return _formatRange;}
			set {_formatRange = value;}
		}
	}
}
