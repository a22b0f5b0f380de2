/*
 * Declares the callbacks raised by the dimension controller wrapper as a pure IDispatch interface
 * with a fixed GUID, so COM event sinks can bind to it by that identity.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ixritra.PM.Decision.DWObjects
{
	/// <summary>
	/// Events raised by the dimension controller wrapper.
	/// </summary>
	[
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch), 
		Guid("B78E4406-E814-476d-A424-C06E37BECD79")
	]
	public interface IDimControllerWrapperEvents
	{
		/// <summary>
		/// COM event sinks dispatch these callbacks by DispId, so each number must stay unique and
		/// unchanged.
		/// </summary>
		[DispId(1)]
		void OnDimensionsSwapped(string viewName, string dimension1, string dimension2);
		[DispId(2)]
		void OnDimensionMoved(string viewName, string dimension, int position, int nestLevel, int dimGroup);
		[DispId(3)]
		void OnDimensionInUseChanged(string viewName, string dimension, bool inUse);
		/// <summary>
		/// Unlike the other callbacks, this one carries no view name.
		/// </summary>
		[DispId(4)]
		void OnDimControllerDialogClosed();
		[DispId(5)]
		void OnOnGridMemberChanged(string viewName);
		[DispId(6)]
		void OnOffGridMemberChanged(string viewname, string dimensionUniqueName);
	}
}
