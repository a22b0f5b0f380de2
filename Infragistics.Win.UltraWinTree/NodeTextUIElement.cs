using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// This UIElement class is for drawing the text area of a node.
	/// </summary>
	public class NodeTextUIElement : TextUIElement
	{
		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="text"></param>
		public NodeTextUIElement(UIElement parent, string text) : base( parent, text )
		{
		}

		/// <summary>
		/// Override PositionChildElements.
		/// </summary>
		protected override void PositionChildElements()
		{
		}

		/// <summary>
		/// Override InitAppearance.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// First resolve the node's properties, then call the base class.
			//
			this.Node.ResolveAppearance(ref appearance, ref requestedProps );

			// The node's resolved values go in first, so the base class only fills properties the
			// node left unresolved in requestedProps.
			base.InitAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Returns true indicating the backcolor is drawn by this element.
		/// </summary>
		protected override bool DrawsBackColor
		{
			get{ return true; }
		}

		/// <summary>
		/// Returns the current node associated with this element.
		/// </summary>
		public UltraTreeNode Node
		{
			// Looked up from the element's context; this can be null when no node is associated,
			// and every member below dereferences it.
			get{ return (UltraTreeNode)this.GetContext( typeof( UltraTreeNode ) ); }
		}

		/// <summary>
		/// Determines if the focus rect should be drawn around the area occupied by this element.
		/// Returns true if this is the active node and the tree is not in fullrowselect.
		/// </summary>
		protected override bool DrawsFocusRect 
		{
			get 
			{
				UltraTree tree = this.Control as UltraTree;
				// In full-row-select mode the focus rect is left to the row, so only the active
				// node outside that mode draws one here.
				return this.Node.IsActive && !tree.IsInFullRowSelectMode;
			}
		}

		/// <summary>
		/// Draws the background of the given rectangle.
		/// If the tree is not in fullrowselect, calls the base implementation.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams) 
		{
			UltraTree tree = this.Control as UltraTree;

			// In full-row-select mode the row paints the background across its whole width, so
			// painting here as well would cover the text area a second time.
			if ( !tree.IsInFullRowSelectMode )
				base.DrawBackColor(ref drawParams);
		}

		/// <summary>
		/// Draws the background of the image
		/// If the tree is not in fullrowselect, calls the base implementation.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
			UltraTree tree = this.Control as UltraTree;

			// Same rule as DrawBackColor: the row owns the background in full-row-select mode.
			if ( !tree.IsInFullRowSelectMode )
				base.DrawImageBackground(ref drawParams);	
		}
	}
}
