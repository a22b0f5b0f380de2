/*
 * Parameterless void delegate, so handlers receive no details of the change.
 */
namespace Ixritra.PM.Decision.UIControls {
	public delegate void SliceChangedEventHandler();
}
