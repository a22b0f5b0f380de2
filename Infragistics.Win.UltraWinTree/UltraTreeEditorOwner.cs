namespace Infragistics.Win.UltraWinTree
{
	public partial class UltraTree
	{
		internal partial class UltraTreeEditorOwner
		{
			/// <summary>The tree whose nodes the editors show.</summary>
			private readonly UltraTree tree;

			internal UltraTreeEditorOwner( UltraTree tree )
			{
				this.tree = tree;
			}

			/// <summary>The node an owner context stands for, or null.</summary>
			internal static UltraTreeNode GetNode( object ownerContext )
			{
				return ownerContext as UltraTreeNode;
			}
		}
	}
}
