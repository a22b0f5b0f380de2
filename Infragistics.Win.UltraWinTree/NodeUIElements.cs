/*
 * Builds and draws the elements that show each row of the tree. The client area element walks the
 * tree's visible-node list from the top node down. It reuses the old element of any node still in
 * view and places one row after another until it reaches the bottom of the area, then draws the
 * vertical lines of ancestors through those rows. The other elements each serve one node, found
 * through their context. They place the expansion box and text, draw the node's own connector, and
 * turn clicks and mouse moves into calls on the node or tree. Both drawing paths get their pen
 * from one static method, so color and dash style match.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	#region NodeClientAreaUIElement

	/// <summary>
	/// The area the nodes are shown in: one TreeNodeUIElement per node in view, from the top node
	/// down, and the lines of ancestors passing through the rows.
	/// </summary>
	public class NodeClientAreaUIElement : UIElement
	{
		public NodeClientAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		private UltraTree Tree { get { return this.Control as UltraTree; } }

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// The old list is kept in oldElements before the field is cleared, so old node elements
		/// can still be found for reuse while a new list is filled.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraTree tree = this.Tree;
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			if ( tree == null )
				return;

			ArrayList visibleNodes = tree.VisibleNodesArray;
			UltraTreeNode topNode = tree.TopNode;
			if ( visibleNodes.Count == 0 )
				return;

			// Maps each node to its old element so a node that stays in view keeps the same
			// element object; elements of nodes no longer in view are not added back.
			Hashtable reusable = new Hashtable();
			foreach ( UIElement element in oldElements )
			{
				TreeNodeUIElement nodeElement = element as TreeNodeUIElement;
				if ( nodeElement != null && nodeElement.Node != null )
					reusable[nodeElement.Node] = nodeElement;
			}

			Rectangle area = this.Rect;
			int top = area.Top;
			int hScroll = tree.ScrollbarControl.HScrollPosition;
			// Starts at the top node's index in the visible list; with no top node, or one not in
			// that list (VisibleIndex below zero), it starts from the first row.
			int start = topNode != null && topNode.VisibleIndex >= 0 ? topNode.VisibleIndex : 0;

			// Stops at the end of the list or once a row's top reaches the area's bottom, so a
			// partly visible last row is still placed. Example: an area from 0 to 100 with
			// 20-pixel rows and no spacing places rows at 0, 20, 40, 60 and 80, then stops.
			for ( int i = start; i < visibleNodes.Count && top < area.Bottom; i++ )
			{
				UltraTreeNode node = (UltraTreeNode)visibleNodes[i];
				top += node.NodeSpacingBeforeResolved;
				int height = node.ItemHeightResolved;

				TreeNodeUIElement nodeElement = reusable[node] as TreeNodeUIElement;
				if ( nodeElement == null )
					nodeElement = new TreeNodeUIElement( this );
				nodeElement.InitializeNode( node );

				Rectangle rect;
				if ( tree.IsInFullRowSelectMode )
					rect = new Rectangle( area.X, top, area.Width, height );
				else
				{
					// The rect starts one indent left of the node's OverallLeft so it also covers
					// the indent column, except when Indent is zero or the node is a root node and
					// the root level is not indented. Example: OverallLeft 40, Indent 16 and
					// scroll 10 give x = area.X + 14 and a width of 16 plus the node width.
					int preWidth = tree.Indent > 0 && ( !node.IsRootLevelNode || tree.ShouldIndentRootLevel ) ? tree.Indent : 0;
					rect = new Rectangle( area.X + node.OverallLeft - preWidth - hScroll, top, preWidth + node.Size.Width, height );
				}

				nodeElement.Rect = rect;
				// The node's state (expansion, check state, selection) may have changed, so its
				// parts are placed again.
				nodeElement.DirtyChildElements( true );
				this.ChildElements.Add( nodeElement );

				// Spacing after is added below this row and spacing before above the next one, so
				// consecutive rows are offset by height plus both spacings.
				top += height + node.NodeSpacingAfterResolved;
			}
		}

		/// <summary>Draws, in each row, the vertical lines of the ancestors that have siblings further down.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			UltraTree tree = this.Tree;
			// No ancestor lines are drawn with lines off, with no indent column to draw them in,
			// or in full-row-select mode.
			if ( tree == null || !tree.ShowLines || tree.Indent <= 0 || tree.IsInFullRowSelectMode )
				return;

			using ( Pen pen = PreNodeAreaUIElement.CreateConnectorPen( tree ) )
			{
				if ( pen == null )
					return;

				int hScroll = tree.ScrollbarControl.HScrollPosition;
				foreach ( UIElement element in this.ChildElements )
				{
					TreeNodeUIElement nodeElement = element as TreeNodeUIElement;
					UltraTreeNode node = nodeElement == null ? null : nodeElement.Node;
					if ( node == null )
						continue;

					// Each ancestor that has a later sibling in view needs a vertical line passing
					// through this row.
					for ( UltraTreeNode ancestor = node.Parent; ancestor != null; ancestor = ancestor.Parent )
					{
						// When the root level is not indented, root-level ancestors have no indent
						// column, so there is no place for their line.
						if ( ancestor.IsRootLevelNode && !tree.ShouldIndentRootLevel )
							continue;
						// The line continues only when GetNextVisibleNode( true ) on the ancestor
						// returns a node with the same parent, that is, a sibling further down.
						if ( ancestor.GetNextVisibleNode( true ) == null || ancestor.GetNextVisibleNode( true ).Parent != ancestor.Parent )
							continue;

						// Example: OverallLeft 40, Indent 16 and no scroll give x = Rect.X + 40 -
						// 8 - 1 = Rect.X + 31, the middle of the column one indent left of the
						// ancestor.
						int x = this.Rect.X + ancestor.OverallLeft - tree.Indent / 2 - 1 - hScroll;
						drawParams.Graphics.DrawLine( pen, x, element.Rect.Top, x, element.Rect.Bottom );
					}
				}
			}
		}
	}

	#endregion

	#region PreNodeAreaUIElement

	/// <summary>
	/// The indent in front of a node: its lines to the parent and siblings and its expansion
	/// indicator.
	/// </summary>
	public class PreNodeAreaUIElement : UIElement
	{
		public PreNodeAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		public UltraTreeNode Node
		{
			get { return (UltraTreeNode)this.GetContext( typeof( UltraTreeNode ) ); }
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			UltraTreeNode node = this.Node;
			// A node without an expansion indicator gets no child, so any old indicator element is
			// dropped.
			if ( node == null || !node.HasExpansionIndicator )
				return;

			NodeExpansionIndicatorUIElement indicator = (NodeExpansionIndicatorUIElement)
				UIElement.ExtractExistingElement( oldElements, typeof( NodeExpansionIndicatorUIElement ), true );
			if ( indicator == null )
				indicator = new NodeExpansionIndicatorUIElement( this );

			Rectangle r = this.Rect;
			// The box is BoxSize plus two pixels square and is centred in the area; integer
			// division puts any odd leftover pixel on the right or bottom. Example: width 16 and
			// size 11 give an x offset of 2.
			int size = ExpansionIndicatorUIElement.BoxSize + 2;
			indicator.Rect = new Rectangle( r.X + ( r.Width - size ) / 2, r.Y + ( r.Height - size ) / 2, size, size );
			indicator.Expanded = node.Expanded;
			if ( node.Control != null )
				indicator.Color = node.Control.ExpansionIndicatorColor;

			this.ChildElements.Add( indicator );
		}

		/// <summary>The pen of the node connector lines, or null when the style draws none.</summary>
		internal static Pen CreateConnectorPen( UltraTree tree )
		{
			// The caller owns the returned pen and disposes it; for None the pen is disposed here
			// and null is returned so callers skip drawing.
			Pen pen = new Pen( tree.NodeConnectorColor );
			switch ( tree.NodeConnectorStyle )
			{
				case NodeConnectorStyle.None:
					pen.Dispose();
					return null;
				case NodeConnectorStyle.Solid:
					break;
				case NodeConnectorStyle.Dashed:
					pen.DashStyle = DashStyle.Dash;
					break;
				// Dotted, Default and any other value draw dotted lines.
				default:
					pen.DashStyle = DashStyle.Dot;
					break;
			}
			return pen;
		}

		/// <summary>Draws the line from the node to its parent's line, and on down to its next sibling.</summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			UltraTreeNode node = this.Node;
			UltraTree tree = node == null ? null : node.Control;
			if ( tree == null || !tree.ShowLines )
				return;

			using ( Pen pen = CreateConnectorPen( tree ) )
			{
				if ( pen == null )
					return;

				Rectangle r = this.Rect;
				int midX = r.X + r.Width / 2 - 1;
				int midY = r.Y + r.Height / 2;
				Graphics g = drawParams.Graphics;

				// A horizontal stub runs from the column centre to two pixels short of the right
				// edge, toward the node's text.
				g.DrawLine( pen, midX, midY, r.Right - 2, midY );

				UltraTreeNode next = node.GetNextVisibleNode( true );
				bool hasNextSibling = next != null && next.Parent == node.Parent;
				// Index above zero means a sibling above, even at root level, so the upper half is
				// drawn for every child node and every root node but the first; the first root
				// node's line starts at its centre.
				bool hasPreviousSibling = node.Index > 0;

				if ( node.Parent != null || hasPreviousSibling )
					g.DrawLine( pen, midX, r.Top, midX, midY );
				// The lower half continues only when a sibling follows in view, so the last
				// sibling's line ends in an elbow.
				if ( hasNextSibling )
					g.DrawLine( pen, midX, midY, midX, r.Bottom );
			}
		}
	}

	#endregion

	#region NodeExpansionIndicatorUIElement

	/// <summary>The plus or minus box of a node; a click expands or collapses the node.</summary>
	public class NodeExpansionIndicatorUIElement : ExpansionIndicatorUIElement
	{
		public NodeExpansionIndicatorUIElement( UIElement parent ) : base( parent )
		{
		}

		public UltraTreeNode Node
		{
			get { return (UltraTreeNode)this.GetContext( typeof( UltraTreeNode ) ); }
		}

		protected override void OnClick()
		{
			UltraTreeNode node = this.Node;
			// A click on the box does nothing for a node that does not resolve as enabled.
			if ( node != null && node.EnabledResolved )
				node.Toggle();
		}

		/// <summary>
		/// Overridden with an empty body, so a double click on the box takes no action of its own.
		/// </summary>
		protected override void OnDoubleClick( bool adjustableArea )
		{
		}
	}

	#endregion

	#region NodeSelectableAreaUIElement

	/// <summary>
	/// The part of a node that selects it when clicked: its text, after the check box.
	/// </summary>
	public class NodeSelectableAreaUIElement : UIElement
	{
		public NodeSelectableAreaUIElement( UIElement parent ) : base( parent )
		{
		}

		internal void InitializeNode( UltraTreeNode node )
		{
			this.PrimaryContext = node;
		}

		public UltraTreeNode Node
		{
			get { return this.PrimaryContext as UltraTreeNode; }
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			UltraTreeNode node = this.Node;
			if ( node == null )
				return;

			NodeTextUIElement textElement = (NodeTextUIElement)
				UIElement.ExtractExistingElement( oldElements, typeof( NodeTextUIElement ), true );
			if ( textElement == null )
				textElement = new NodeTextUIElement( this, node.Text );

			Rectangle r = this.Rect;
			UltraTree tree = node.Control;
			// Outside full-row-select mode, the text is clipped to the node's width less the
			// check-box column (CHECKBOX_WIDTH + 3) when the node shows or reserves one; in
			// full-row mode it keeps the whole width.
			if ( tree == null || !tree.IsInFullRowSelectMode )
				r.Width = Math.Min( r.Width, node.Size.Width - ( node.IsStyleCheckBox || node.IsStyleOptionButton || node.ReserveCheckBoxSpaceResolved ? UltraTreeNode.CHECKBOX_WIDTH + 3 : 0 ) );

			// Text and wrapping are set on every layout because a reused element may still hold an
			// older text.
			textElement.Text = node.Text;
			textElement.WrapText = node.MultilineResolved;
			textElement.Rect = r;
			this.ChildElements.Add( textElement );
		}

		protected override bool OnMouseDown( ref MouseMessageInfo msgInfo )
		{
			UltraTreeNode node = this.Node;
			UltraTree tree = this.Control as UltraTree;
			if ( node == null || tree == null )
				return false;

			// Returning true marks the mouse-down as handled here, after the tree has acted on it
			// with the button pressed.
			tree.OnNodeMouseDown( node, msgInfo.Button );
			return true;
		}

		protected override void OnMouseEnter()
		{
			UltraTreeNode node = this.Node;
			UltraTree tree = this.Control as UltraTree;
			if ( node != null && tree != null && node.HotTrackingResolved )
				tree.HotTrackingNode = node;
		}

		protected override void OnMouseLeave()
		{
			UltraTree tree = this.Control as UltraTree;
			// Clears the hot-tracked node only if it is still this element's node, so a node
			// entered before this leave arrives keeps its hot tracking.
			if ( tree != null && tree.HotTrackingNode == this.Node )
				tree.HotTrackingNode = null;
		}
	}

	#endregion

	#region NodeCheckBoxUIElement

	/// <summary>The check box of a node; a click raises BeforeCheck and AfterCheck around the change.</summary>
	public class NodeCheckBoxUIElement : CheckBoxUIElement
	{
		public NodeCheckBoxUIElement( UIElement parent ) : base( parent )
		{
			this.CheckAlign = ContentAlignment.MiddleCenter;
		}

		public UltraTreeNode Node
		{
			get { return (UltraTreeNode)this.GetContext( typeof( UltraTreeNode ) ); }
		}

		protected override void OnClick()
		{
			UltraTreeNode node = this.Node;
			if ( node == null || !node.EnabledResolved )
				return;

			// The box takes the node's CheckedState afterwards, not the requested value, so it
			// shows whatever state the node actually ended up with.
			node.ChangeCheckedState( UltraTree.NextCheckState( node ) );
			this.CheckState = node.CheckedState;
		}
	}

	#endregion

	#region HorizontalScrollbarUIElement

	/// <summary>
	/// The UIElement that corresponds to the UltraTree's horizontal scroll bar.
	/// </summary>
	public class HorizontalScrollbarUIElement : Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement
	{
		private UltraTree ultraTree;

		internal HorizontalScrollbarUIElement( UIElement parent, Infragistics.Win.UltraWinScrollBar.ScrollBarInfo scrollInfo ) : base( parent, scrollInfo )
		{ }

		/// <summary>
		/// Stores the tree returned by UltraTree and makes it the element's primary context.
		/// </summary>
		internal void initialize( UltraTree ultraTree )
		{
			this.ultraTree = ultraTree;
			this.PrimaryContext = ultraTree;
		}

		/// <summary>
		/// Returns the Ultra Tree control
		/// </summary>
		public UltraTree UltraTree
		{
			get { return this.ultraTree; }
		}
	}

	#endregion
}
