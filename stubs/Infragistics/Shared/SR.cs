// Stand-in for the vendor base library (Infragistics.Shared), written from the tree control's calls only.
using System.Globalization;
using System.Resources;

namespace Infragistics.Shared
{
	/// <summary>
	/// Looks up the texts the tree control shows a user (exception messages, the designer verb) in the
	/// string resource of this assembly. A missing name comes back as the name itself.
	/// </summary>
	public sealed class SR
	{
		private static readonly ResourceManager resources =
			new ResourceManager( "Infragistics.Shared.strings", typeof( SR ).Assembly );

		private SR() { }

		public static string GetString( string name )
		{
			string text = resources.GetString( name, CultureInfo.CurrentUICulture );
			return text ?? name;
		}

		public static string GetString( string name, params object[] args )
		{
			string text = GetString( name );
			return args == null || args.Length == 0 ? text : string.Format( CultureInfo.CurrentCulture, text, args );
		}
	}
}
