#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security;
using System.Globalization;
using System.Drawing.Design;

using Infragistics.Shared;
using Infragistics.Win.UltraWinTree.Design;
using System.Security.Permissions;

using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;
using System.Runtime.Serialization;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared.Serialization;

#endregion

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Control for displaying hierarchical data
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// <b>UltraTree</b> control is used for visual representation of heirarchical data. This data can be expanded/collapsed by the end user or programmatically.
    /// </para>
    /// <para class="body">
    /// <seealso cref="ToolTip"/>
    /// <seealso cref="UltraTreeNode" />
    /// <seealso cref="TreeNodesCollection" />
    /// <seealso cref="UltraTreeNodeAddedEventArgs" />
    /// <seealso cref="TreeNodesCollectionAddEventArgs" />
    /// </para>
    /// </remarks>
    public partial class UltraTree : UltraControlBase, IUltraLicensedComponent, ISelectionManager, ISupportInitialize, IScrollableControl, ISilentTextBoxOwner, IImageListProvider
    {
        #region TransparentColor

        /// <summary>
        /// Indicates if the ImageTransparentColor property needs to be persisted.
        /// </summary>
        protected internal bool ShouldSerializeImageTransparentColor()
        {
            return this.imageTransparentColor != Color.Transparent;
        }

        
        /// <summary>
        /// Resets the ImageTransparentColor to the default value - Color.Transparent.
        /// </summary>
        /// <seealso cref="ShouldSerializeImageTransparentColor"/>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetImageTransparentColor()
        {
            this.ImageTransparentColor = Color.Transparent;
        }
        #endregion //TransparentColor

        #region Mouse Event Handling

        /// <summary>
        /// Fires the MouseEnterElement event
        /// </summary>
        protected override void OnMouseEnterElement (UIElementEventArgs e)
        {
			if (showingTipForNode == null)
			{
				if ( this.ActiveNode == null || !this.ActiveNode.IsEditing )
				{
					UIElement element = e.Element;

					if ( element is NodeTextUIElement ||
						 element is EmbeddableUIElementBase )
					{
						NodeSelectableAreaUIElement nsauiElement = element.GetAncestor( typeof( NodeSelectableAreaUIElement ) ) as NodeSelectableAreaUIElement;
						if ( nsauiElement != null && nsauiElement.Node != null )
						{
							UltraTreeNode node = nsauiElement.Node;

							if ( node.TipStyleNodeResolved != TipStyleNode.Hide && node.ShowTooltipIfNeeded() )
							{
								this.showingTipForNode = node;
							}
						}
					}
				}
			}

			if (!this.EventManager.CanFireEvent(TreeEventIds.MouseEnterElement))
				return;

			// first call the control up
            base.OnMouseEnterElement(e);
        }

        /// <summary>
        /// Fires the MouseLeaveElement event
        /// </summary>
        protected override void OnMouseLeaveElement (UIElementEventArgs e)
        {
			if (this.showingTipForNode != null)
			{
				if ( this.ActiveNode == null || !this.ActiveNode.IsEditing )
				{
					UIElement element = e.Element;

					if ( element is NodeTextUIElement ||
						 element is EmbeddableUIElementBase )
					{
						this.showingTipForNode = null;
						this.ToolTip.Hide(); // hide the tooltip on mouse leave
					}
				}
			}

			if (!this.EventManager.CanFireEvent(TreeEventIds.MouseLeaveElement))
				return;

			// first call the control up
			base.OnMouseLeaveElement(e);
        }
        #endregion // Mouse Event Handling

        #region IsInputChar

        /// <summary>
        /// Determines if the character code passed is an input character
        /// </summary>
        /// <param name="charCode">unicode character code to check against</param>
        /// <returns>true if the character is an input character</returns>
        protected override bool IsInputChar(char charCode)
        {
            // Check for the Alt modifier. This is to avoid consuming mnemonics.
            if ((ModifierKeys & Keys.Alt) == Keys.Alt)
                return false;

            return true;
        }
        #endregion // IsInputChar

        #region OnKeyPress

        /// <summary>
        /// Called when a key is pressed
        /// </summary>
        /// <param name="e">KeyPress Event Args</param>
        /// <remarks>
        /// <para class="body">This event is fired when the key has been pressed. In this event, if editing is in progress and the ActiveEditor has no children, irrespective of how the keyboard action is mapped, the event is also fired on the ActiveEditor</para>
        /// <para class="body"> In addition to the base class's handling of this method, this method imitates any handling of this nature that the embeddable editor may perform.</para>
        /// </remarks>
        protected override void OnKeyPress( System.Windows.Forms.KeyPressEventArgs e )
        {
            base.OnKeyPress(e);

            if ( e.Handled )
                return;

            UltraTreeNode activeNode = this.ActiveNode;
            if ( activeNode != null && activeNode.IsEditing )
            {
                EmbeddableEditorBase editor = activeNode.EditorResolved;
                if ( editor != null && editor.IsInEditMode
                    && !editor.CanFocus && !editor.Focused )
                {
                    this.EditorOwner.RaiseKeyPress(e);
                    e.Handled = true;
                }
            }

            if ( this.ActiveNode != null && !this.ActiveNode.IsEditing && this.allowKeyboardSearch)
            {
                this.keyboardSearchString += e.KeyChar.ToString();

                UltraTreeNode node = this.FindNodeFromActiveNode(this.keyboardSearchString);

                Debug.Assert(this.ActiveNode != null);

                int keySearchStringLength = this.keyboardSearchString.Length;
                bool scrollIntoView = true;

                if ( node != null && keySearchStringLength > 1
                    && keySearchStringLength <= node.Text.Length
                    && keySearchStringLength <= this.ActiveNode.Text.Length )
                {
                    String searchString = node.Text.Substring(0, keySearchStringLength).ToLower(CultureInfo.CurrentCulture);

                    String activeNodeString = this.ActiveNode.Text.Substring(0, keySearchStringLength).ToLower(CultureInfo.CurrentCulture);

                    if ( searchString == activeNodeString )
                        scrollIntoView = false;
                }

                if ( node != null )
                {
                    if ( scrollIntoView )
                    {
                        this.SelectNode(node, false, false);
                        this.ScrollNodeIntoView(node, true);
                    }
                }

                if ( this.keyboardTimer == null )
                {
					this.keyboardTimer = Utilities.CreateTimer();

                    this.keyboardTimer.Enabled = false;
                    this.keyboardTimer.Interval = KEYBOARD_SEARCH_INTERVAL;

                    this.keyboardTimerTickHandler = new EventHandler(this.OnKeyboardTimerTick);
                    this.keyboardTimer.Tick += this.keyboardTimerTickHandler;
                    this.keyboardTimer.Enabled = true;
                }
            }
        }
        #endregion // OnKeyPress

        #region OnKeyDown

        /// <summary>
        /// Called when a key is pressed
        /// </summary>
        /// <param name="e">KeyDown Event Args</param>
        /// <remarks>
        /// <para class="body">This event occurs as you press down a key. In this event, if editing is in progress and the ActiveEditor has no children, irrespective of how the keyboard action is mapped, the event is also fired on the ActiveEditor.</para>
        /// <para class="body">In addition to the base class's handling of this method, this method imitates any handling of this nature that the embeddable editor may perform.</para>
        /// </remarks>
        protected override void OnKeyDown( System.Windows.Forms.KeyEventArgs e )
        {
            #region Non-UIElement related

            base.OnKeyDown(e);

            #endregion Non-UIElement related

            if ( e.Handled )
                return;

            UltraTreeNode activeNode = this.ActiveNode;
         
            if (activeNode != null && activeNode.IsEditing)
            {
                EmbeddableEditorBase editor = activeNode.EditorResolved;

                if (editor != null &&
                    editor.IsInEditMode && 
                    !editor.CanFocus &&
                    !editor.Focused &&
                    editor.IsInputKey(e.KeyData))
                {
                    this.EditorOwner.RaiseKeyDown(e);
                    e.Handled = true;
                }
            }
        }
        #endregion // OnKeyDown

        #region OnKeyUp

        /// <summary>
        /// Called when a key is released
        /// </summary>
        /// <param name="e">KeyUp Event Args</param>
        protected override void OnKeyUp( System.Windows.Forms.KeyEventArgs e )
        {
            #region Non-UIElement related

            base.OnKeyUp(e);

            #endregion Non-UIElement related

            if ( e.Handled )
                return;

            UltraTreeNode activeNode = this.ActiveNode;
         
            if ( activeNode != null && activeNode.IsEditing )
            {
                EmbeddableEditorBase editor = activeNode.EditorResolved;
                if ( editor != null && editor.IsInEditMode
                    && !editor.CanFocus && !editor.Focused
                    && editor.IsInputKey(e.KeyData))
                {
                    this.EditorOwner.RaiseKeyUp(e);
                    e.Handled = true;
                }
            }
        }
        #endregion // OnKeyUp

        #region SelectNode

        internal bool SelectNode(UltraTreeNode node, bool shift, bool control)
        {
            if (node != null)
            {
                ISelectionStrategy selStrategy = ((ISelectionManager)this).GetSelectionStrategy(node);

                if (selStrategy != null)
                {
                    if (selStrategy.GetType() == typeof(SelectionStrategySingle) ||
                        selStrategy.GetType() == typeof(SelectionStrategySingleAutoDrag))
                        return selStrategy.ProcessKeyBoardItem(node, shift, control);
                    else
                        return selStrategy.ProcessKeyBoardItem(node, shift, control, control);
                }
            }

            return false;
        }

        #endregion // SelectNode

        #region OnDragEnter, OnDragDrop, OnDragOver, OnDragLeave

        /// <summary>
        /// Raises the <see cref="ContainerControl.DragEnter"/> event.
        /// </summary>
        /// <param name="drgevent">
        /// A <see cref="DragEventArgs"/> that contains the event data.
        /// </param>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
			// This is necessary so that UltraToolTipManager doesn't pop up
			// the tool tips when dragging a node.
			//
			this.isInExternalDragDropOperation = true;

            base.OnDragEnter(drgevent);
        }

        /// <summary>
        /// Raises the DragLeave event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnDragLeave(EventArgs e)
        {
            try
            {
                // call base
                base.OnDragLeave(e);
            }
            finally
            {
                this.isInExternalDragDropOperation = false;
            }
        }

        /// <summary>
        /// Raises the DragDrop event.
        /// </summary>
        /// <param name="drgevent">A DragEventArgs that contains the event data.</param>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            try
            {
                // call base
                base.OnDragDrop(drgevent);
            }
            finally
            {
                this.isInExternalDragDropOperation = false;
            }
        }

        /// <summary>
        /// Raises the DragOver event.
        /// </summary>
        /// <param name="drgevent">A DragEventArgs that contains the event data.</param>
        protected override void OnDragOver(DragEventArgs drgevent)
		{
			if ( this.HotTrackingNode != null )
				this.HotTrackingNode = null;

			if ( this.allowAutoDragScrolling )
			{
				Rectangle rcBounds = this.DisplayRectangle;
				Point mousePt = base.PointToClient( new Point( drgevent.X, drgevent.Y ) );

				if ( this.IsVerticalScrollShown && mousePt.Y >= 0 && mousePt.Y < rcBounds.Height / 2
						&& mousePt.Y < rcBounds.Top + this.autoDragScrollThreshold )
				{
					this.ScrollbarControl.ScrollVertical( ScrollEventType.SmallDecrement );
				}
				else if ( this.IsVerticalScrollShown && mousePt.Y <= rcBounds.Bottom
						&& mousePt.Y > rcBounds.Bottom - this.autoDragScrollThreshold )
				{
					this.ScrollbarControl.ScrollVertical( ScrollEventType.SmallIncrement );
				}

				if ( this.IsHorizontalScrollShown )
				{
					if ( mousePt.X >= 0 && mousePt.X < rcBounds.Width / 2
						&& mousePt.X < rcBounds.Left + this.autoDragScrollThreshold )
					{
						this.ScrollbarControl.ScrollHorizontal( ScrollEventType.SmallDecrement );
					}
					else if ( mousePt.X < rcBounds.Right
						&& mousePt.X > rcBounds.Right - this.autoDragScrollThreshold )
					{
						this.ScrollbarControl.ScrollHorizontal( ScrollEventType.SmallIncrement );
					}
				}
			}

			Point pt = new Point(drgevent.X, drgevent.Y);
			pt = PointToClient(pt);
			UltraTreeNode node = this.GetNodeFromPoint(pt);

			if ( node != this.lastHoverNode )
			{
				if ( this.dragHoverTimer == null )
				{
					this.dragHoverTimer = Utilities.CreateTimer();
					this.dragHoverTimerTickHandler = new EventHandler(this.OnDragHoverTimerTick);
					this.dragHoverTimer.Tick += this.dragHoverTimerTickHandler;
					this.dragHoverTimer.Interval = this.autoDragExpandDelay;
				}

				this.lastHoverNode = node;
                this.dragHoverTimer.Enabled = true;
			}

			base.OnDragOver(drgevent);
		}
		#endregion // OnDragEnter, OnDragDrop, OnDragOver, OnDragLeave

		#region OnMouseWheel

		/// <summary>
		/// Raises the MouseWheel event
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			try
			{
				// if already in view then don't respond to scroll wheel
				if (this.AllVisibleNodesAreInView)
					return;

				// delta is usually 120 which indicates 1 click of the scroll wheel
				int numClicks = e.Delta / 120;

				// Instead of incrementing the VScrollPosition, for speed sake,
				// we are just setting the scroll position to the desired position
				// since the VScrollPosition just maps to the visible node indexes.
                int nodeToTop = this.TopNode.VisibleIndex - numClicks;
                ScrollEventType type = numClicks < 0 
					? ScrollEventType.SmallIncrement
					: ScrollEventType.SmallDecrement;

				ScrollEventArgs scrollArgs = new ScrollEventArgs( type, nodeToTop );
				this.ScrollbarControl.OnVerticalScroll( null, scrollArgs );
			}
			finally
			{
				base.OnMouseWheel(e);
			}
		}
		#endregion //OnMouseWheel

		#region OnResize

		/// <summary>
		/// Raises the resize event
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
            base.OnResize(e);

			this.ScrollbarControl.SetVScrollbarDirty( true );
			this.ScrollbarControl.SetHScrollbarDirty( true );

			// Recalculating the scrollbar metrics is unnecessary while the control
			// is being initialized.
			// 
			if ( ! this.initializing )
			{
				this.ScrollbarControl.RecalcHScroll( );
				this.ScrollbarControl.RecalcVScroll( );

				// let's go back to the top node
				if ( this.AllVisibleNodesAreInView && 0 < this.VisibleNodesArray.Count )
					this.TopNode = (UltraTreeNode)this.VisibleNodesArray[ 0 ];
			}
		}
		#endregion // OnResize

		#region IsPointDesignTimeActive

		/// <summary>
		/// Returns true if the specified point is one where we should fire designtime
		/// clicks as opposed to runtime clicks.
		/// </summary>
		/// <param name="pt">Point in client coordinates</param>
		protected override bool IsPointDesignTimeActive( Point pt )
		{
			UIElement uiElement = this.ControlUIElement.ElementFromPoint( pt );
			
			if ( null != uiElement )
			{
				// If the point is over an expansion indicator, option button or
				// check box, fire designtime click.
				//
				if ( uiElement is ExpansionIndicatorUIElement
					|| null != uiElement.GetAncestor( typeof( OptionButtonUIElement ) )
                    || null != uiElement.GetAncestor( typeof( CheckBoxUIElement ) ) )
					return true;					
			}

			return base.IsPointDesignTimeActive( pt );
		}
		#endregion // IsPointDesignTimeActive

		#region ScrollBarLook

		/// <summary>
		/// Provides access to the ScrollBarLook properties for both vertical and horizontal scroll bars.
		/// </summary>
		[LocalizedDescription("LD_UltraTree_P_ScrollBarLook")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [LocalizedCategory( "LC_Appearance" )]
        public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook
        {
            get
            {
                if ( this.scrollbarLook == null || this.scrollbarLook.Disposed )
                {
                    this.scrollbarLook = new ScrollBarLook( this.Appearances );

                    if ( this.scrollbarControl != null )
                    {
                        if ( this.ScrollbarControl.VerticalScroll != null )
                            this.ScrollbarControl.VerticalScroll.ScrollBarLook = this.scrollbarLook;

                        if ( this.ScrollbarControl.HorizontalScroll != null )
                            this.ScrollbarControl.HorizontalScroll.ScrollBarLook = this.scrollbarLook;

                        this.scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;

                        this.scrollbarLook.InitializeAppearances( this.Appearances );
                    }
                }
                return this.scrollbarLook;
            }

            set
            {
                if ( this.scrollbarLook == value )
                    return;

                if ( this.scrollbarLook != null )
                    this.scrollbarLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                this.scrollbarLook = value;

                if ( this.scrollbarControl != null )
                {
                    if ( this.ScrollbarControl.VerticalScroll != null )
                        this.ScrollbarControl.VerticalScroll.ScrollBarLook = this.scrollbarLook;

                    if ( this.ScrollbarControl.HorizontalScroll != null )
                        this.ScrollbarControl.HorizontalScroll.ScrollBarLook = this.scrollbarLook;
                }


                if ( this.scrollbarLook != null )
                {
                    this.scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;

                    this.scrollbarLook.InitializeAppearances( this.Appearances );
                }
                NotifyPropChange(PropertyIds.ScrollBarLook, null);
            }
        }

        #region Base Class Overrides

        /// <summary>
        /// The font property of the control.
        /// </summary>
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        #endregion // Base Class Overrides

        /// <summary>
        /// Indicates whether the ScrollBarLook property needs to be persisted.
        /// </summary>
        protected bool ShouldSerializeScrollBarLook()
        {
            return null != this.scrollbarLook && this.scrollbarLook.ShouldSerialize();
        } 

        /// <summary>
        /// Resets the property to its default state. ShouldSerializeXXX method reflects this property.
        /// </summary>
        /// <seealso cref="ShouldSerializeScrollBarLook"/>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetScrollBarLook()
        {
            // just call reset on the scrollbarLook which will handle the logic 
            // of what it resets.
            if ( null != this.scrollbarLook )
                this.scrollbarLook.Reset();
        }
        #endregion // ScrollBarLook

        #region ResetExpansionIndicator

        /// <summary>
        /// resets ExpancionIndicator looks on All tree nodes. Use one of ResetExpanderIndicator overloaded members (Reset*) when you do not need to reset on all nodes.
        /// </summary>
        public void ResetExpansionIndicator()
        {
            this.ResetExpansionIndicator(this.Nodes, true);
        }

        /// <summary>
        /// This method unsets the the ForceSuppresionOfExpansionIndicator 
        /// property on nodes with the specified levels.
        /// </summary>
        /// <param name="level">The level beginning at 0.</param>
        /// <remarks>
        /// <p>This method resets the ForceSuppresionOfExpansionIndicator setting to false on nodes 
        /// at the specified level. (see also <see cref="ForceSuppresionOfExpansionIndicator"/>).</p>
        /// </remarks>
        public void ResetExpansionIndicator(int level)
        {
            if (level < 0)
                throw new ArgumentException(SR.GetString("LE_ArgumentException_29"));

            for (int i = 0, count = this.Nodes.Count; i < count; i++)
            {
                UltraTreeNode node = this.nodes[i];
                if (level > 0)
                    node.ResetForceSuppresionOfExpansionIndicator(level);
                else
                    node.ForceSuppresionOfExpansionIndicator = false;
            }

			this.UIElement.DirtyChildElements();
        }

        /// <summary>
        /// This method unsets the the ForceSuppresionOfExpansionIndicator 
        /// property on the specified node.
        /// </summary>
        /// <param name="node">The node whose ExpansionIndicator you want to reset.</param>
        /// <remarks>
        /// <p>This method resets the ForceSuppresionOfExpansionIndicator setting to false 
        /// on the specified node. (see also <see cref="ForceSuppresionOfExpansionIndicator"/>).</p>
        /// </remarks>
        public void ResetExpansionIndicator(UltraTreeNode node)
        {
            if (node == null)
                throw new ArgumentException(SR.GetString("LE_ArgumentException_30"));

            node.ForceSuppresionOfExpansionIndicator = false;

			this.UIElement.DirtyChildElements();
        }

        /// <summary>
        /// This method unsets the the ForceSuppresionOfExpansionIndicator 
        /// property on the specifed nodes collection.
        /// </summary>
        /// <param name="nodesCollection">The node collection whose nodes' ExpansionIndicator you want to reset.</param>
        /// <param name="resetAllDescendants">Resets all descendent nodes.</param>
        /// <remarks>
        /// <p>This method resets the ForceSuppresionOfExpansionIndicator setting to false 
        /// on the nodes on the speciefied node.
        /// (see also <see cref="ForceSuppresionOfExpansionIndicator"/>).</p>
        /// </remarks>
        public void ResetExpansionIndicator( TreeNodesCollection nodesCollection, bool resetAllDescendants )
        {
            if ( nodesCollection == null )
                throw new ArgumentException(SR.GetString("LE_ArgumentException_31"));

            for ( int i = 0; i < nodesCollection.Count; i++ )
            {
                UltraTreeNode node = nodesCollection[i];
                if ( resetAllDescendants )
                    node.ResetForceSuppresionOfExpansionIndicator( );
                else
                    node.ForceSuppresionOfExpansionIndicator = false;
            }

			this.UIElement.DirtyChildElements(  );
        }
        #endregion ResetExpansionIndicator

        /// <summary>
        /// Called when the keyboard timer ticks
        /// </summary>
        /// <param name="sender">timer object</param>
        /// <param name="args">event arguments</param>
        protected void OnKeyboardTimerTick(object sender, EventArgs args)
        {
            this.keyboardTimer.Enabled = false;
            this.keyboardTimer.Tick -= this.keyboardTimerTickHandler;
            this.keyboardTimer = null;

            this.keyboardSearchString = "";
        }

        /// <summary>
        /// Called when the drag hover timer ticks
        /// </summary>
        /// <param name="sender">timer object</param>
        /// <param name="args">event arguments</param>
        protected void OnDragHoverTimerTick(object sender, EventArgs args)
        {
            this.dragHoverTimer.Enabled = false;
            this.dragHoverTimer.Tick -= this.dragHoverTimerTickHandler;
            this.dragHoverTimerTickHandler = null;
            this.dragHoverTimer = null;

			if (!(dragInProgress) && !(isInExternalDragDropOperation))
				return;

            Point pt = System.Windows.Forms.Cursor.Position;
            pt = this.PointToClient(pt);
			UltraTreeNode node = this.GetNodeFromPoint(pt);

			if ( node != null && node == this.lastHoverNode
				&& node.ShouldExpandOnHover() )
			{
				// expand
				node.Expanded = true;
			}
		}

		#region ToolTip

		internal ToolTip ToolTip
		{
			get
			{
				if ( this.toolTip == null )
				{
					this.toolTip = new ToolTip( this );
					this.toolTip.AutoPopDelay = 5000;
					this.toolTip.InitialDelay = 0;
					this.toolTip.TopMost = false;
					this.toolTip.RightMargin = 2;
				}
				return this.toolTip;
			}
		}
		#endregion // ToolTip

		#region IsInFullRowSelectMode
		internal bool IsInFullRowSelectMode
		{
			get
			{
				return this.FullRowSelect && !this.ShowLines && !this.ShowRootLines;
			}
		}
		#endregion // IsInFullRowSelectMode

		#region OnKeyDownForwarded, AllVisibleNodesAreInView
		internal void OnKeyDownForwarded(KeyEventArgs e)
		{
			OnKeyDown(e);
        }

        #region AllVisibleNodesAreInView

        internal bool AllVisibleNodesAreInView
        {
			get
			{
#if DEBUG
				Debug.Assert(this.VisibleNodesManager.IsMetricsValid(), "This method is not supposed to be called when the nodes metrics are dirty !");
#endif
				// if we have only one or no root node in our region, we don't scroll
				if (this.VisibleNodesArray.Count < 2)
					return true;

				// if we have a total height of all visible nodes, which is less
				// than our client area, then don't check which index is top
				return this.ViewableArea.Height >= this.VisibleNodesManager.ScrollSize.Height;
			}       
        } 
        #endregion // AllVisibleNodesAreInView
        #endregion

        #region ISilentTextBoxOwner implementation

        void ISilentTextBoxOwner.OnKeyDown( KeyEventArgs e )
        {
            this.OnKeyDown( e );
        }

        void ISilentTextBoxOwner.OnKeyPress( KeyPressEventArgs e )
        {
            this.OnKeyPress( e );
        }

        void ISilentTextBoxOwner.OnKeyUp( KeyEventArgs e )
        {
            this.OnKeyUp( e );
        }

        bool ISilentTextBoxOwner.ShouldProcessDialogKey( Keys keyData )
        {
            return !this.IsInputKey( keyData );
        }

        #endregion // ISilentTextBoxOwner implementation

		#region IImageListProvider implementation

		ImageList IImageListProvider.ImageList { get { return this.imageList; } }

		#endregion // IImageListProvider

		#region HasUnmanagedCodeRights

		internal static bool HasUnmanagedCodeRights
		{
			get
			{
				try 
				{
					SecurityPermission sp = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );  // needed for the P/Invoke to work
					sp.Assert( );
					sp.Demand( );

					return true;
				} 
				catch  // Denied unmanaged permissions.
				{
					return false;
				}
			}
		}

		#endregion // HasUnmanagedCodeRights

		#region ApplyTransparentColor

		internal static void ApplyTransparentColor( ImageUIElement imageElement, Color transparentColor )
		{
			if ( Color.Transparent != transparentColor )
			{
				ColorMap[] colorMaps = new ColorMap[ 1 ];
				colorMaps[0] = new ColorMap();
				colorMaps[0].NewColor = Color.Transparent;
				colorMaps[0].OldColor = transparentColor;
				imageElement.ColorMaps = colorMaps;
			}
		}

		#endregion // ApplyTransparentColor

		#region VisibleNodesManager

		internal VisibleNodesManager VisibleNodesManager
		{
			get
			{
				if ( null == this.visibleNodesManager )
					this.visibleNodesManager = new VisibleNodesManager( this );

				return this.visibleNodesManager;
			}
		}
		#endregion  

		#region VisibleNodesArray

		internal ArrayList VisibleNodesArray
		{
			get
			{
				return this.VisibleNodesManager.VisibleNodes;
			}
		}
		#endregion  

		#region TopRootNode
		internal UltraTreeNode TopRootNode
		{ 
			get
			{
				if ( null != this.TopNode && this.TopNode.Level == 0 )
					return this.TopNode;

				UltraTreeNode node = null != this.TopNode ? this.TopNode.Parent : null;
				while ( null != node )
				{
					if ( node.Level == 0 ) 
						return node;
					node = node.Parent;
				}
				
				return this.TopNode;
			}
		}
		#endregion // TopRootNode

		#region VerticalPositionVersion

		internal uint VerticalPositionVersion
		{
			get
			{
				return this.verticalPositionVersion;
			}
			set
			{
				this.verticalPositionVersion = value;
			}
		}
		#endregion // VerticalPositionVersion

		#region CalculateOverallTops

		internal void CalculateOverallTops( int startIndex, int endIndex )
		{
			// Return if there are no visible nodes.
			//
			if ( 0 == this.VisibleNodesArray.Count )
				return;

			if ( endIndex <= startIndex || startIndex < 0 )
				return;

			UltraTreeNode node = (UltraTreeNode)this.VisibleNodesArray[ startIndex ];
			int nextTop = node.OverallTop + node.ItemHeightResolved + node.NodeSpacingAfterResolved;

			for ( int i = startIndex +1; i <= endIndex; i ++ )				
			{
				node = (UltraTreeNode)this.VisibleNodesArray[ i ];
				
				node.cachedOverallTop = nextTop + node.NodeSpacingBeforeResolved;
				node.VerticalPositionVersion = this.VerticalPositionVersion;

				nextTop += node.ItemHeightResolved + node.NodeSpacingAfterResolved;
			}			
		}
		#endregion  // CalculateOverallTops 

		#region IsScrollingVertically

		internal bool IsScrollingVertically
		{
			get
			{
				return this.isScrollingVertically;
			}
			set
			{
				this.isScrollingVertically = value;
			}
		} //IsScrollingVertically

		private void DoVerticalScroll( ScrollEventArgs arg, UltraTreeNode prevTopNode, int prevScrollPos)
		{
			if ( arg.NewValue == prevScrollPos ) 
				return;
		
			if ( ! this.CanOptimizeVerticalScroll )
			{
				this.UIElement.DirtyChildElements( true );
				return;
			}
			
			switch( arg.Type )
			{
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.EndScroll:
					return;

				case ScrollEventType.First:
				case ScrollEventType.Last:
					this.UIElement.DirtyChildElements( true );
					return;

				default:					
					// Check if we need optimize or not.
					bool bScrollDown = arg.NewValue > prevScrollPos && !(arg.NewValue < this.VisibleNodesArray.Count - this.ScrollbarControl.LargeVerticalChange - 2);
					bool bScrollUp = arg.NewValue < prevScrollPos && !(arg.NewValue > this.ScrollbarControl.LargeVerticalChange + 2);

					if ( (bScrollDown && arg.NewValue > prevScrollPos)
						|| (bScrollUp && arg.NewValue < prevScrollPos) )
					{
						this.UIElement.DirtyChildElements( true );
						return;
					}

					if ( null == prevTopNode )
						prevTopNode = (UltraTreeNode)this.VisibleNodesArray[ 0 ];

					this.UIElement.DirtyChildElements( false );

					this.Update( );

                    Rectangle rcViewableArea = this.ViewableArea;

					Rectangle rcScroll = rcViewableArea, rcClip = rcViewableArea, rcInvalid = new Rectangle();

					int accumulatedHeight = 0;

					UltraTreeNode node = null;

					if ( arg.NewValue > prevScrollPos )
					{
						for ( int idx = prevScrollPos; idx < arg.NewValue; ++idx )
						{
							node = (UltraTreeNode)this.VisibleNodesArray[ idx ];
							accumulatedHeight += node.ItemHeightResolvedWithSpacing;
						}
					}
					else
					{
						for ( int idx = arg.NewValue; idx < prevScrollPos; ++idx )
						{
							node = (UltraTreeNode)this.VisibleNodesArray[ idx ];
							accumulatedHeight += node.ItemHeightResolvedWithSpacing;
						}
					}
                    
					int amountToScroll = arg.NewValue > prevScrollPos 
									   ? -accumulatedHeight 
									   : accumulatedHeight;	

					rcScroll.Offset( 0, amountToScroll );
					rcScroll = Rectangle.Intersect( rcScroll, rcViewableArea );

					// Calculate the invalid area.
					if (amountToScroll < 0 )
						rcClip.Y = this.ViewableArea.Bottom - accumulatedHeight;

					rcClip.Height = accumulatedHeight;
					
					this.ScrollControl( 0, amountToScroll, rcViewableArea, rcScroll, ref rcInvalid, true, true, true, (short)(0) );
					
					this.Invalidate( rcClip );
					
					this.Update();					
					break;
			}			
		}

		internal bool CanOptimizeVerticalScroll
		{
			get
			{
				if ( !this.HasAppearance )
					return true;

				if ( null != this.Appearance.ImageBackground )
					return false;

				switch ( this.Appearance.BackGradientStyle )
				{
					case GradientStyle.Default:
					case GradientStyle.None:
					case GradientStyle.Horizontal:
					case GradientStyle.Elliptical:
						return true;
					default:
						return Color.Empty == this.Appearance.BackColor2;
				}
			}			
		}
#endregion //IsScrollingVertically

		#region VerifyTopNode
		internal void VerifyTopNode( int lastTopNodeVisibleIndex )
		{
#if DEBUG
            
            Debug.Assert(this.VisibleNodesManager.IsMetricsValid(), "This method is not supposed to be called when the nodes metrics are dirty !");
#endif

			try
			{
				// Only reinitialize the top node to the first visible node when all the visible
				// nodes are in view. Otherwise the visible collection can become empty especially
				// when it's recursive in which case the top node will never get repositioned
				// correctly.
				// 
				if ( this.AllVisibleNodesAreInView && this.VisibleNodesArray.Count > 0 )
				{
					// When changing the Levels property and there are no visible nodes,
					// something in the code which I haven't fully rearchitected yet was
					// setting the TopNode to null even though there could've been visible
					// nodes up in the hierarchy and even though the visible node collection
					// would've been empty. Following took care of that.
					//
					this.TopNode = this.VisibleNodesArray[0] as UltraTreeNode;
				}

				if ( null != this.TopNode && ( this.TopNode.VisibleIndex > -1 && this.TopNode.VisibleIndex < this.VisibleNodesArray.Count ) )
					return;
				
				// if we removed the top node, then the new topnode is the one before the one removed
				if (0 == this.VisibleNodesArray.Count)
				{
					this.TopNode = null;
				}
				else if (lastTopNodeVisibleIndex < this.VisibleNodesArray.Count)
				{
					if (null == this.TopNode || this.TopNode.VisibleIndex != lastTopNodeVisibleIndex)
						this.TopNode = this.VisibleNodesArray[ lastTopNodeVisibleIndex ] as UltraTreeNode;
				}
				else
				{
					this.TopNode = this.VisibleNodesArray[ 0 ] as UltraTreeNode;
				}
			}
			finally
			{
				this.ScrollbarControl.VScrollPosition = null != this.TopNode ? this.TopNode.VisibleIndex : 0;
			}
		}
		#endregion // VerifyTopNode

		#region IsOnNodePropertyEditor
		internal bool IsOnNodePropertyEditor
		{
			get
			{
				return this.isOnNodePropertyEditor; 
			}
			set
			{
				this.isOnNodePropertyEditor = value;
			}
		}
		#endregion // IsOnNodePropertyEditor

		#region ShowingTipForNode
		internal UltraTreeNode ShowingTipForNode
		{
			get
			{ 
				return this.showingTipForNode;
			}
			set
			{
				this.showingTipForNode = value;
			}
		}
		#endregion // ShowingTipForNode

		#region SerializationHelper

		// We are using the attached serialization framework here
		// only to serialize properties that can be set in design time
		// since ideally they'll be the ones
		// that need to persisted. Everything else will get re-initialized
		// during run time by the control on its own.
		//
		internal protected virtual void SerializationHelper(SerializationInfo info, StreamingContext context)
		{
			// Begin Serialize properties and collections
			//
			if (ShouldSerializeAllowAutoDragScrolling())
			{
				Utils.SerializeProperty( info, "AllowAutoDragScrolling", allowAutoDragScrolling);
			}

			if (ShouldSerializeAllowKeyboardSearch())
			{
				Utils.SerializeProperty( info, "AllowKeyboardSearch", allowKeyboardSearch);
			}

			if (ShouldSerializeAppearance())
			{
				Utils.SerializeProperty( info, "Appearance", appearanceHolder);
			}

			if (ShouldSerializeAppearances())
			{
				Utils.SerializeProperty( info, "Appearances", this.appearances);
			}

			if (ShouldSerializeAutoDragExpandDelay())
			{
				Utils.SerializeProperty( info, "AutoDragExpandDelay", autoDragExpandDelay);
			}

			if (ShouldSerializeBorderStyle())
			{
				Utils.SerializeProperty( info, "BorderStyle", this.borderStyle);
			}

			if (ShouldSerializeExpansionIndicatorColor())
			{
				Utils.SerializeProperty( info, "ExpansionIndicatorColor", expansionIndicatorColor);
			}

			if (ShouldSerializeFullRowSelect())
			{
				Utils.SerializeProperty( info, "FullRowSelect", fullRowSelect);
			}

			if (ShouldSerializeHideSelection())
			{
				Utils.SerializeProperty( info, "HideSelection", hideSelection);
			}

			if (ShouldSerializeImagePadding())
			{
				Utils.SerializeProperty( info, "ImagePadding", imagePadding);
			}


			if (ShouldSerializeImageTransparentColor())
			{
				Utils.SerializeProperty(info, "ImageTransparentColor", this.imageTransparentColor);
			}

            if (ShouldSerializeIndent())
			{
				Utils.SerializeProperty( info, "Indent", indent);
			}

			if (ShouldSerializeLeftImagesSize())
			{
				Utils.SerializeProperty( info, "LeftImagesSize", leftImagesSize);
			}


			if (ShouldSerializeNodeConnectorColor())
			{
				Utils.SerializeProperty( info, "NodeConnectorColor", nodeConnectorColor);
			}

			if (ShouldSerializeNodeConnectorStyle())
			{
				Utils.SerializeProperty( info, "NodeConnectorStyle", nodeConnectorStyle);
			}

			if ( ShouldSerializeNodeLevelOverrides() )
			{
				Utils.SerializeProperty( info, "NodeLevelOverrides", nodeLevelOverrides );
			}

			if (ShouldSerializeNodes())
			{
				Utils.SerializeProperty( info, "Nodes", nodes);
			}

			if (ShouldSerializeOverride())
			{
				Utils.SerializeProperty( info, "Override", overrideObj);
			}

			if (ShouldSerializePathSeparator())
			{
				Utils.SerializeProperty( info, "PathSeparator", pathSeparator);
			}

			if (ShouldSerializeRightImagesSize())
			{
				Utils.SerializeProperty( info, "RightImagesSize", rightImagesSize);
			}

			if (ShouldSerializeScrollable())
			{
				Utils.SerializeProperty( info, "Scrollable", scrollable);
			}

			if ( ShouldSerializeScrollBarLook() )
			{
				Utils.SerializeProperty( info, "ScrollBarLook", this.scrollbarLook );
			}

			if (ShouldSerializeShowLines())
			{
				Utils.SerializeProperty( info, "ShowLines", showLines);
			}

			if (ShouldSerializeShowRootLines())
			{
				Utils.SerializeProperty( info, "ShowRootLines", showRootLines);
			}

			// End Serialize properties and collections
        }
        #endregion // SerializationHelper
		
		#region MouseDownTimer
		
		internal Timer MouseDownTimer
		{
			get
			{
				if ( null == this.mouseDownTimer )
					this.mouseDownTimer = Utilities.CreateTimer();

				return this.mouseDownTimer;
			}		
		}

		#endregion // MouseDownTimer

		#region Dispose

		/// <summary>
		/// Releases the unmanaged resources used by the control.
		/// </summary>
		/// <param name="disposing">Determines whether to dispose the instance completely or finalizing only.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( null != this.mouseDownTimer )
				{
					this.mouseDownTimer.Enabled = false;
					
					this.mouseDownTimer.Dispose();

					this.mouseDownTimer = null;
				}

				if ( null != this.keyboardTimer )
				{
					this.keyboardTimer.Enabled = false;
					
					this.keyboardTimer.Dispose();

					this.keyboardTimer = null;
				}

				if ( null != this.dragHoverTimer )
				{
					this.dragHoverTimer.Enabled = false;
					
					this.dragHoverTimer.Dispose();

					this.dragHoverTimer = null;
				}

				if ( null != this.labelEditNode )
				{
					this.labelEditNode.Dispose();
					this.labelEditNode = null;
				}
			}

			base.Dispose( disposing );
		}
		#endregion // Dispose

		#region MetricsVersion

		internal int MetricsVersion
		{
			get { return this.metricsVersion; }
		}

		internal void BumpMetricsVersion( )
		{
			this.metricsVersion++;
		}

		#endregion // MetricsVersion
    }
}
