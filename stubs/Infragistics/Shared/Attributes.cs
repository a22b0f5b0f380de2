// Stand-in for the vendor base library (Infragistics.Shared), written from the tree control's calls only.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	/// <summary>
	/// Design-time description given by a resource name. The stand-in shows the name itself: design-time
	/// descriptions have no texts in its resource.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute( string name ) : base( name ) { }
	}

	/// <summary>
	/// Design-time category given by a resource name, shown as the name itself.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute( string name ) : base( name ) { }
	}

	/// <summary>
	/// Marker of the vendor's licensed components. It has no members and nothing checks it.
	/// </summary>
	public interface IUltraLicensedComponent
	{
	}
}
