using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// One row of the tree's key table: a key, the tree action it performs, the tree states that must be
	/// absent and present, and the modifier keys that must be up and down.
	/// </summary>
	public class TreeKeyActionMapping : KeyActionMappingBase
	{
		public TreeKeyActionMapping( Keys keyCode, UltraTreeAction actionCode, UltraTreeState stateDisallowed,
			UltraTreeState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
			: base( keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired )
		{
		}
	}
}
