using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
	#region NodeEnumerator

	/// <summary>
	/// Enumerator for iterating an UltraTreeNode's immediate child nodes. Create by calling NodeCollectionEnumerator property off of nodes class
	/// </summary>
	public class NodeEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		#region Constructor
		/// <summary>
		/// The enumerator walks whatever collection it is given, either a tree's nodes or the
		/// selected nodes.
		/// </summary>
		internal NodeEnumerator(TreeNodesCollection nodes) : base( nodes ) { }
		internal NodeEnumerator(SelectedNodesCollection nodes) : base( nodes ) { }
		#endregion

		#region Public Properties - Current
		/// <summary>
		/// Gets the current element in the collection
		/// </summary>
		public UltraTreeNode Current { get { return (UltraTreeNode)((IEnumerator)this).Current; } }
		#endregion
	}
	#endregion

	#region TreeNodeUIElement

	/// <summary>
	/// Tree node/top element.
	/// </summary>
	public class TreeNodeUIElement : UIElement
	{
		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		public TreeNodeUIElement( UIElement parent ) : base( parent )
		{
		}
		#endregion

		#region InitializeNode
		internal void InitializeNode( UltraTreeNode node )
		{
			// The node is held as the element's primary context. Node reads it back and returns
			// null if another object is stored there.
			this.PrimaryContext = node;
		}
		#endregion

		#region Node
		/// <summary>
		/// Node associated with this element.
		/// </summary>
		public UltraTreeNode Node
		{
			get
			{
				return this.PrimaryContext as UltraTreeNode;
			}
		}
		#endregion

		#region InitAppearance

		/// <summary>
		/// Resolves appearance.
		/// </summary>
		/// <param name="appearance">Appearance object containing resolved values.</param>
		/// <param name="requestedProps">Appearance properties requested.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.Node.ResolveAppearance( ref appearance, ref requestedProps );
		}
		#endregion

		#region DrawBackColor
		/// <summary>
		/// Indicates whether or not to draw the elements background.
		/// </summary>
		/// <param name="drawParams">Draw params.</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// The node row paints its own background only in full-row-select mode. In any other
			// mode nothing is painted here.
			UltraTree tree = this.Control as UltraTree;
			if ( null != tree && tree.IsInFullRowSelectMode )
				base.DrawBackColor( ref drawParams );

		}
		#endregion

		#region DrawImageBackground

		/// <summary>
		/// Draws the background image appearance of the <see cref="NodesContainerUIElement"/>.
		/// </summary>
		/// <param name="drawParams">Drawing parameters.</param>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			// The background image follows the same rule as the back color, drawn only in
			// full-row-select mode.
			UltraTree tree = this.Control as UltraTree;
			if ( null != tree && tree.IsInFullRowSelectMode )
				base.DrawImageBackground( ref drawParams );
		}
		#endregion

		#region PositionChildElements
		/// <summary>
		/// Positions child elements.
		/// </summary>
		protected override void PositionChildElements( )
		{
			UltraTreeNode node = this.Node;

			int indent = 0;

			indent = null != node.Control ? node.Control.Indent : 0;

			// Root-level nodes get no indent unless the control asks for root-level indentation.
			// Without a control there is never any indent.
			if ( null == node.Control || ( node.IsRootLevelNode && !node.Control.ShouldIndentRootLevel ) )
				indent = 0;

			Rectangle rect = this.Rect;

			UIElementsCollection childElements = this.ChildElements;
			// The current children are kept in childElements so existing elements can be pulled
			// out and reused. The collection is then cleared and rebuilt, so any element not added
			// again below is dropped.
			this.childElementsCollection = null;

			// In full-row-select mode the rect is moved by the indentation of every level above
			// the first and by the horizontal scroll position. For example, Indent 16, Level 3 and
			// HScrollPosition 10 give offset 32 - 10 = 22. X moves right by 22 and the width
			// shrinks by 22, so the right edge stays put.
			if ( null != node.Control && node.Control.IsInFullRowSelectMode )
			{
				int offset = 0;

				if ( node.Level > 1 )
					offset = node.Control.Indent * ( node.Level - 1 );
				
				offset -= node.Control.ScrollbarControl.HScrollPosition;

				rect.Offset( offset, 0 );
				rect.Width -= offset;
			}

			if ( indent > 0 )
			{
				Rectangle indentRect = rect;
				indentRect.Width = indent;
				rect.Width -= indent;
				rect.Offset( indent, 0 );

				// The pre-node area is only created when it overlaps the parent's rect, so
				// scrolled-off indentation gets no element.
				if ( indentRect.IntersectsWith( this.Parent.Rect ) )
				{
					PreNodeAreaUIElement preNodeArea = (PreNodeAreaUIElement)
						UIElement.ExtractExistingElement( childElements, typeof( PreNodeAreaUIElement ), true );

					if ( null == preNodeArea )
						preNodeArea = new PreNodeAreaUIElement( this );
					
					preNodeArea.Rect = indentRect;

					this.ChildElements.Add( preNodeArea );
				}
			}

			if ( node.IsStyleCheckBox || node.IsStyleOptionButton )
			{
				Rectangle checkRect = rect;
				checkRect.X += 2;
				checkRect.Width = UltraTreeNode.CHECKBOX_WIDTH;
				checkRect.Height = UltraTreeNode.CHECKBOX_WIDTH;

				// The checkbox or option button is skipped when it lies outside the parent's rect.
				// Its space is still taken off the text area below.
				if ( checkRect.IntersectsWith( this.Parent.Rect ) )
				{
					if ( node.IsStyleOptionButton )
					{
						NodeOptionButtonUIElement optionButtonUIElem = (NodeOptionButtonUIElement)
							UIElement.ExtractExistingElement( childElements, typeof( NodeOptionButtonUIElement ), true );

						if ( null == optionButtonUIElem )
							optionButtonUIElem = new NodeOptionButtonUIElement( this );

						// Move it down by 1 pixel so it looks vertically centered
						checkRect.Y += ( rect.Height - checkRect.Height ) / 2 + 1;
						optionButtonUIElem.Rect = checkRect;

						optionButtonUIElem.CheckState = node.OptionButtonCheckState;

						this.ChildElements.Add( optionButtonUIElem );
					}
					else
					{
						NodeCheckBoxUIElement checkUIElem = (NodeCheckBoxUIElement)
							UIElement.ExtractExistingElement( childElements, typeof( NodeCheckBoxUIElement ), true );

						if ( null == checkUIElem )
							checkUIElem = new NodeCheckBoxUIElement( this );

						// Move it down by 1 pixel so it looks vertically centered
						checkRect.Y += ( rect.Height - checkRect.Height ) / 2 + 1; 
						checkUIElem.Rect = checkRect;

						// ThreeState is only ever set to true here and never reset to false on an
						// element that is reused.
						if ( node.IsTriStateCheckBox )
							checkUIElem.ThreeState = true;

						checkUIElem.CheckState = node.CheckedState;

						this.ChildElements.Add( checkUIElem );
					}
				}
			}

			// Space is reserved even when no checkbox is shown if ReserveCheckBoxSpaceResolved is
			// set, so text lines up across nodes. The 3 extra pixels cover the 2-pixel left margin
			// of the box plus 1 pixel of gap.
			if ( node.IsStyleCheckBox || node.ReserveCheckBoxSpaceResolved || node.IsStyleOptionButton )
			{
				rect.Width -= UltraTreeNode.CHECKBOX_WIDTH + 3;
				rect.X += UltraTreeNode.CHECKBOX_WIDTH + 3;
			}

			// The selectable area is only added when it is at least partly visible within the
			// parent's rect.
			if (rect.IntersectsWith( this.Parent.Rect ))
			{
				NodeSelectableAreaUIElement selectableArea = (NodeSelectableAreaUIElement)
					UIElement.ExtractExistingElement( childElements, typeof( NodeSelectableAreaUIElement ), true );

				if ( null == selectableArea )
					selectableArea = new NodeSelectableAreaUIElement( this );

				// InitializeNode runs on every pass, because a reused element may have been
				// showing a different node before.
				selectableArea.InitializeNode( node );
				selectableArea.Rect = rect;

				this.ChildElements.Add( selectableArea );
			}
		}
		#endregion

		#region DrawsFocusRect
		/// <summary>
		/// Indicates whether or not a focus rect is drawn around the object visually indicating the focus.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method should only be overriden. The funcitonality provided by this method on the 
		/// base objects delegate resolving the focus rect appearance.
		/// </para>
		/// <para class="note"><b>Note:</b> Even if this method indicates the presence of the focus rect, it will only be auto drawn
		/// if the <see cref="UIElement.DrawsFocusRect"/> property is set to true.</para>
		/// </remarks>
		protected override bool DrawsFocusRect
		{
			get
			{
				if ( null == this.Control )
					return false;

				UltraTree tree = this.Control as UltraTree;
				// A focus rect is drawn for the node element only when its node is active and the
				// tree is in full-row-select mode.
				return this.Node.IsActive && tree.IsInFullRowSelectMode;
			}
		}
		#endregion

		#region OnDoubleClick
		/// <summary>
		/// Called when the element gets a double click.
		/// </summary>
		/// <param name="adjustableArea">True if action occured in an adjustable area.</param>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			// A disabled node never expands or collapses; base handling is the only thing run.
			if ( !this.Node.EnabledResolved )
			{
				base.OnDoubleClick( adjustableArea );
				return;
			}

			// Double-clicking with Ctrl or Shift held never changes expansion.
			if ( ( Keys.Control & Control.ModifierKeys ) != Keys.Control &&
				( Keys.Shift & Control.ModifierKeys ) != Keys.Shift )
			{
				// ToggleExpansionWhenExpansionIndicatorVisible toggles only nodes that show an
				// expansion indicator. Any other action value does nothing here.
				if ( this.Node.NodeDoubleClickActionResolved == NodeDoubleClickAction.ToggleExpansion )
					this.Node.Toggle( );
				else if ( this.Node.NodeDoubleClickActionResolved == NodeDoubleClickAction.ToggleExpansionWhenExpansionIndicatorVisible 
					&& this.Node.HasExpansionIndicator )
					this.Node.Toggle();

			}
		}
		#endregion

		#region Enabled
		/// <summary>
		/// True is enabled, false otherwise.
		/// </summary>
		public override bool Enabled
		{
			get
			{
				UltraTreeNode node = this.Node;

				// The element reports disabled when no node is attached.
				return null != node ? node.EnabledResolved : false;
			}
		}
		#endregion

		#region ContinueDescendantSearch
		/// <summary>
		/// Indicates whether or not to continue searching the element descendants during a find operation.
		/// </summary>
		/// <param name="type">Type of element we're trying to find.</param>
		/// <param name="contexts">Context parameters passed in. This method is called iteratively for each element context passed into the Find method.</param>
		/// <returns>True if more contexts need to be examined; otherwise false to cease the examination and not bother examining any further contexts.</returns>
		/// <remarks>
		/// <para class="body">This method is typically called when an element is being found and it will ask its children to look for the element.
		/// If the child has an element which matches the type and one of the contexts, the Find method will return the matching element and this method will not be called any further. If the Find method couldn't find a matching element, it will create a context array containing all the parameters for each of its children and call this method for each context passed in. For example, if the Find method on an element is called with three contexts Context-A, Context-B and Context-C and the element has two child elements namely Child-1 and Child-2, then the Find method on the element will ask Child-1 to find and pass in the three contexts. If Child-1 doesn't find it, it will call this method for its children namely (NULL, Context-A , Context-B , Context-C), (Context-A, NULL , Context-B , Context-C) and (Context-A, Context-B , NULL  , Context-B ). It will then ask Child-2 to find the same way it did for Child-1 and so on.</para>
		/// </remarks>
		protected override bool ContinueDescendantSearch( Type type, object [] contexts )
		{
			if ( null == contexts )
				return true;

			// The first UltraTreeNode context decides the result. The search continues only into
			// the element for that node, and later contexts are not examined.
			for ( int i = 0; i < contexts.Length; i++ )
			{
				if ( contexts[i] is UltraTreeNode )
					return this.Node == (UltraTreeNode)contexts[i];
			}

			// Without any node context, the search continues through every node element.
			return true;
		}
		#endregion
	}
	#endregion

}
