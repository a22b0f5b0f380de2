/*
 * Two-value enumeration, where Normal is zero and so the default.
 */
namespace Ixritra.PM.Decision.UIControls {
	public enum RefreshStatesType {
		Normal, Force
	}
}
