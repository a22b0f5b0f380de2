using System.Drawing;
using Infragistics.Win.UltraWinScrollBar;
using ScrollEventArgs = System.Windows.Forms.ScrollEventArgs;
using ScrollEventType = System.Windows.Forms.ScrollEventType;

namespace Infragistics.Win.UltraWinTree
{
    #region UltraTreeUIElement

    /// <summary>
    /// The control element for the UltraTree control. 
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// There are three distinct elements that are displayed within
    /// an UltraTree - the TreeNodeUIElements which correlate to the
    /// actual UltraTreeNodes, the vertical and horizontal scrollbar
    /// elements and the UltraTreeUIElement which is librarily known
    /// as the control element. 
    /// </para>
    /// </remarks>
    public class UltraTreeUIElement : ControlUIElementBase
    {
        #region Member Variables

        private UltraTree treeControl;

        #endregion // Member Variables

        #region Constructor

        // There are no scenarios where a public constructor
        // would be used, so the constructor is internal.
        //
        internal UltraTreeUIElement( UltraTree control )
            : base( control, control )
        {
            this.treeControl = control;
        }

        #endregion // Constructor

        #region TreeControl
  
        internal UltraTree TreeControl
        {
            get { return this.treeControl; }
        }

        #endregion // TreeControl

        #region BorderStyle

        /// <summary>
        /// Overridden. Indicates the border style of the associated control.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If themes are in effect and the UltraTree being drawn is not
        /// using an opaque themed appearance another border style may be returned.
        /// </para>
        /// </remarks>
        /// 
        public override UIElementBorderStyle BorderStyle
        {
            get 
            {
                // A themed border is drawn solid unless the style is None; otherwise Default maps
                // to Inset.
                UIElementBorderStyle borderStyle = this.treeControl.BorderStyle;

                if ( this.IsBorderThemed && borderStyle != UIElementBorderStyle.None )
                {
                    return UIElementBorderStyle.Solid;
                }

                if ( borderStyle == UIElementBorderStyle.Default )
                {
                    borderStyle = UIElementBorderStyle.Inset;
                }

                return borderStyle;
            }
        }

        #endregion // BorderStyle
     
        #region IsBorderThemed

        /// <summary>
        /// Themes apply only when the control supports them, a theme is active, and the tree
        /// appearance does not make themed elements transparent.
        /// </summary>
        private bool IsBorderThemed
        {
            get
            {
                if ( false == base.UltraControl.SupportThemes ||
                    false == XPThemes.IsThemeActive )
                {
                    return false;
                }

                UltraTree tree = this.TreeControl;

                if ( tree != null && 
                    tree.HasAppearance && 
                    tree.Appearance.ThemedElementAlpha == Alpha.Transparent )
                {
                    return false;
                }

                return true;
            }
        }

        #endregion // IsBorderThemed

        #region InitAppearance

        /// <summary>
        /// Overridable; called when intializing the appearance.
        /// </summary>
        /// <param name="appearance">AppearanceData structure to set properties on.</param>
        /// <param name="requestedProps">Struct used to specify which properties to resolve.</param>
        /// <remarks>
        /// <p class="body">Overridden. Called by the accessor property or 
        /// method when initializing the appearance.</p>
        /// </remarks>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.treeControl.ResolveAppearance(ref appearance, ref requestedProps);
        }

        #endregion // InitAppearance

        #region PositionChildElements

        /// <summary>
        /// Positions and sizes the child elements.
        /// </summary>
        /// <remarks>
        /// <para class="body">This method should calculate the position and size
        /// and set the child element's Rect property as needed.</para>
        /// </remarks>
        protected override void PositionChildElements()
        {
            // Kept before the cache is cleared so existing child elements can be reused by
            // ExtractExistingElement.
            UIElementsCollection childElements = this.ChildElements;

            // Clear the cached child elements collection. This is needed because we may 
            // invalidate the child elements collection, which won't recache the child
            // elements if we use the currently cached collection which will be out of date.
            //
            this.childElementsCollection = null;

            // Get the existing node client area element.
            //
            NodeClientAreaUIElement dataAreaElement =
                (NodeClientAreaUIElement)UIElement.ExtractExistingElement(childElements, typeof(NodeClientAreaUIElement), true);

            // if missing, create it
            //
            if (dataAreaElement == null)
                dataAreaElement = new NodeClientAreaUIElement(this);

            // False dirties only this element; its node children are re-verified below by
            // VerifyChildElements.
            dataAreaElement.DirtyChildElements(false);

            // The scrollbars take space from the node area; for example, a 200-wide inner rect
            // with a 17-wide vertical bar leaves 183 for nodes.
            Rectangle r = this.RectInsideBorders;
            try
            {
                if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.vertical))
                {
                    r.Width = r.Width - this.TreeControl.ScrollbarControl.VScrollRect.Width;
                }

                if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.horizontal))
                {
                    r.Height = r.Height - this.TreeControl.ScrollbarControl.HScrollRect.Height;
                }
            }
            catch 
            {
                // We could possibly get a 'scrollbarControl is null' exception so ignore it, since
                // the tree will repaint itself anyways.
            }
			// Must be sized before VerifyChildElements so nodes lay out inside the reduced area.
			dataAreaElement.Rect = r;
            
            // Add the element to the child elements collection
            //
            this.ChildElements.Add(dataAreaElement);

            // Rather than calling PositionChildElements recursively for each node
            // (O(n^2) operation), VerifyChildElements deals only with those children
            // that are dirty.
            dataAreaElement.VerifyChildElements();

            if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.vertical))
            {
                // Get the existing scrollbar element.
                //
                VerticalScrollbarUIElement vScrollBarElement =
                    (VerticalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(VerticalScrollbarUIElement), true);

                if (vScrollBarElement == null)
                {
                    vScrollBarElement = new VerticalScrollbarUIElement(this, this.TreeControl.ScrollbarControl.VerticalScroll);
                }

                // Needed on reused elements too, so PrimaryContext always points at this tree.
                vScrollBarElement.initialize(this.TreeControl);

                Rectangle vScrollRect = this.TreeControl.ScrollbarControl.VScrollRect;
                vScrollBarElement.Rect = vScrollRect;

                // Add the element to the child elements collection
                this.ChildElements.Add(vScrollBarElement);

                // Keeps the scrollbar control's visibility matched to whether the element was
                // added.
                this.TreeControl.ShowScrollBar(ScrollBarType.vertical, true);
            }
            else
            {
                this.TreeControl.ShowScrollBar(ScrollBarType.vertical, false);
            }

            if (((IScrollableControl)this.Control).IsScrollShown(ScrollBarType.horizontal))
            {
                // Get the existing scrollbar element.
                //
                HorizontalScrollbarUIElement hScrollBarElement =
                    (HorizontalScrollbarUIElement)UIElement.ExtractExistingElement(childElements, typeof(HorizontalScrollbarUIElement), true);

                if (hScrollBarElement == null)
                {
                    hScrollBarElement = new HorizontalScrollbarUIElement(this, this.TreeControl.ScrollbarControl.HorizontalScroll);
                }

                hScrollBarElement.initialize(this.TreeControl);

                hScrollBarElement.Rect = this.TreeControl.ScrollbarControl.HScrollRect;

                // Add the element to the child elements collection
                this.ChildElements.Add(hScrollBarElement);

                this.TreeControl.ShowScrollBar(ScrollBarType.horizontal, true);
            }
            else
            {
                this.TreeControl.ShowScrollBar(ScrollBarType.horizontal, false);
            }

            if (this.TreeControl.ScrollbarControl.ShowIntersectionElement)
            {
                //  Get the intersection element rect.
                // 
                Rectangle intersection = this.TreeControl.ScrollbarControl.IntersectionElementRect;

                // Get the existing intersection element.
                //
                ScrollbarIntersectionUIElement intersectionElem =
                    (ScrollbarIntersectionUIElement)UIElement.ExtractExistingElement(childElements, typeof(ScrollbarIntersectionUIElement), true);

                if (intersectionElem == null)
                {
                    // Create the intersection element
                    //
                    intersectionElem = new ScrollbarIntersectionUIElement(this);
                }

                // Add the element to the child elements collection
                this.ChildElements.Add(intersectionElem);

                // Position it
                intersectionElem.Rect = intersection;
            }
        }

        #endregion // PositionChildElements

		#region OnPreMouseDown
		/// <summary>
		/// Overridable; sets focus to the attached control.
		/// </summary>
		/// <param name="msgInfo">Message related information structure</param>
		/// <returns>True to consume the message, otherwise false.</returns>
		/// <remarks>
		/// <para class="body">
		/// This is called before OnMouseDown event of the UIElement. It is what makes
		/// a UIElement focusable. In this method, we set focus to the control. 
		/// </para>
		/// </remarks>
		/// <seealso cref="UIElement.OnMouseDown"/>
		protected override bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
		{
			// Only takes focus when it is not already inside the control; returning false lets the
			// mouse down go on to normal processing.
			if ( this.Enabled &&
				!this.Control.ContainsFocus )
			{	
				try
				{
					// If the control's type has the same public key then we assert unrestricted
					// windows UI permission or otherwise the control's focus functionality will not
					// work properly in UIPermission security zone.
					//
					if ( Infragistics.Shared.DisposableObject.HasSamePublicKey( this.Control.GetType() ) )
					{
						// The assert lasts only until this method returns, so it covers just the
						// Focus call.
						System.Security.Permissions.UIPermission newUIPermission = new System.Security.Permissions.UIPermission( System.Security.Permissions.UIPermissionWindow.AllWindows );
						newUIPermission.Assert();
					}

					this.Control.Focus();
				}
				catch{}
			}
			
			return false;
		}		
		#endregion OnPreMouseDown
		
        #region KeyActionMappings

		/// <summary>
		/// Overridable property; returns the <see cref="KeyActionMappingsBase"/> object to use when
		/// evaluating <see cref="IUIElementKeyActionMappingsClient"/> interface. Control is the primary
		/// context we use for resolving <c>IUIElementKeyActionMappingsClient</c>'s interface implemented
		/// by this element.
		/// </summary>
		/// <remarks>
		/// <para class="body"> 
		/// This method should be overridden in the derived UIElement classes if they implement
		/// <see cref="IUIElementKeyActionMappingsClient"/> interface. 
		/// </para>
		/// </remarks>
		/// <seealso cref="IUIElementKeyActionMappingsClient"/>
		/// <seealso cref="PerformKeyAction"/>
		/// <seealso cref="KeyActionMappings"/>
		protected override KeyActionMappingsBase KeyActionMappings
		{
			get 
			{
				return this.treeControl.GetKeyActionMappings( );
			}
		}


		/// <summary>
		/// Overridable method; This method is called to perform key action.
		/// </summary>
		/// <param name="actionCode">Action that needs to be performed.</param>
		/// <param name="shiftKeyDown">State of shift key.</param>
		/// <param name="ctlKeyDown">State of control key.</param>
		/// <returns>Returns true if the action is performed or false otherwise.</returns>
		/// <remarks>
		/// <para class="body">
		/// If you implement <c>IUIElementKeyActionMappingsClient</c> interface on your ui element then
		/// you need to override this method and do the action code specific operations. When the user
		/// presses a key and invokes a key action, ui element determines which key action we are 
		/// dealing with and then this method gets called. That is when this method needs to perform
		/// operation corresponding to the action code.
		/// </para>
		/// </remarks>
		/// <seealso cref="IUIElementKeyActionMappingsClient"/>
		/// <seealso cref="PerformKeyAction"/>
		/// <seealso cref="KeyActionMappings"/>
        protected override bool PerformKeyAction( System.Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
        {
            return this.treeControl.PerformKeyAction( actionCode, shiftKeyDown, ctlKeyDown );
        }

		#endregion

        #region CurrentState

        /// <summary>
        /// Returns the state of the element
        /// </summary>
		/// <seealso cref="UIElement.CurrentState"/>
        protected override long CurrentState
        {
            get 
            {
                return this.treeControl.GetCurrentState();
            }
        }

        #endregion // CurrentState

        #region OnFontChanged

		/// <summary>
		/// Overridden. Called to process a change to the font on the control.
		/// </summary>
        protected override void OnFontChanged()
        {
            // Rebuild the visible nodes list as the scroll sizes could
            // have changed when font was changed.
            //
            this.treeControl.BumpMetricsVersion();
            
            base.OnFontChanged();
        }

        #endregion // OnFontChanged

        #region SupportsVerticalMousePanning

		/// <summary>
		/// Indicates whether the user is allowed to pan the mouse vertically. Mouse panning
		/// is supported when not all visible nodes are in view.
		/// </summary>
		protected override bool SupportsVerticalMousePanning
		{
			get
			{
				UltraTree tree = this.Control as UltraTree;
				// Assumes the control is an UltraTree; panning is offered only while some visible
				// nodes are scrolled out of view.
				return ! tree.AllVisibleNodesAreInView;
			}
		}

        #endregion // SupportsVerticalPanning

        #region SupportsHorizontalMousePanning

		/// <summary>
		/// Indicates whether the user is allowed to pan the mouse horizontally. Mouse panning 
		/// is supported only when the horizontal scroll bar is displayed within the control.
		/// </summary>
		protected override bool SupportsHorizontalMousePanning
		{
            get 
            {
                if ( null != this.ControlElement.GetDescendant( typeof( HorizontalScrollbarUIElement ) ) )
                    return true;

                return false;
            }
		}

        #endregion // SupportsHorizontalMousePanning

        #region OnMousePanHorizontal

        // UWT671
        // Added OnMousePanHorizontal and OnMousePanvertical overrides to support
        // touch screens and mouse wheel mice

		/// <summary>
		/// Called when a mouse pan action occur.
		/// </summary>
		/// <param name="delta">Indicates the amount of mouse panning for horizontal scrolling</param>
        protected override void OnMousePanHorizontal(int delta)
        {
            // Clamped to 0..MaximumDragValue; for example, position 90 plus delta 30 with maximum
            // 100 gives 100.
            int value = this.treeControl.ScrollbarControl.HScrollPosition + delta;
            ScrollBarInfo hScrollInfo = this.treeControl.ScrollbarControl.HorizontalScroll;

            if (value > hScrollInfo.MaximumDragValue)
                value = hScrollInfo.MaximumDragValue;
            else if (value < 0)
                value = 0;

            // Raising the scroll only on a real change avoids events at the ends of the range.
            if (value != this.treeControl.ScrollbarControl.HScrollPosition)
            {
                this.treeControl.ScrollbarControl.HScrollPosition = value;

                // Passed on as a small scroll step, as from the scroll bar.
                ScrollEventType e = delta > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
                ScrollEventArgs scrollargs = new ScrollEventArgs(e, value);
                
                this.treeControl.ScrollbarControl.OnHorizontalScroll(null, scrollargs);
            }
        }

        #endregion // OnMousePanHorizontal

        #region OnMousePanVertical

		/// <summary>
		/// Called when a mouse pan action occur.
		/// </summary>
		/// <param name="delta">Indicates the amount of mouse panning for vertical scrolling</param>
        protected override void OnMousePanVertical(int delta)
        {
            // Delta is turned into whole rows; integer division makes deltas under 12 in size
            // scroll nothing, so 30 gives 2 rows and -11 gives 0.
            int value = delta / 12;

            // Assumes a TopNode exists while panning is possible.
            int scrollIndex = this.treeControl.TopNode.VisibleIndex + value;

            if (scrollIndex < 0)
                scrollIndex = 0;
            else if (scrollIndex > this.treeControl.VisibleNodesArray.Count - 1)
                scrollIndex = this.treeControl.VisibleNodesArray.Count - 1;

            if (scrollIndex != this.treeControl.TopNode.VisibleIndex)
            {
                // Passed on as a small scroll step, as from the scroll bar.
                ScrollEventType e = value > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
                // Passes the target top index; the scroll control moves the view to it.
                ScrollEventArgs scrollargs = new ScrollEventArgs(e, scrollIndex);

                this.treeControl.ScrollbarControl.OnVerticalScroll(null, scrollargs);
            }
        }

        #endregion // OnMousePanVertical

		#region Overridden Ink Methods
		
		/// <summary>
		/// Called after the list of ink providers being processed since that list may change when asked for
		/// the provider we simply pass null for the provider just to notify that the ink processing has been 
		/// finished.
		/// </summary>
		/// <param name="inkProvider">The IInkProvider if any currently registered.</param>
		/// <param name="inkProviderListVersion">The current list of ink providers (their associated version).</param>
		protected override void OnInkProviderRegistrationChanged( IInkProvider inkProvider, int inkProviderListVersion )
		{
			// Ink providers change node metrics, so cached sizes must be rebuilt.
			this.TreeControl.BumpMetricsVersion( );
			base.OnInkProviderRegistrationChanged (inkProvider, inkProviderListVersion);
		}

		/// <summary>
		/// Called when it is determined that IsInkProviderEnabledForMouseEvents has changed. The invalidate 
		/// parameter is to tell us whether we need to actually do the processing, such as when we receive the
		/// first Ink Provider notification we always need to do the work, but then there are side effects to
		/// consider.
		/// </summary>
		/// <param name="invalidate">If false the processing is bypassed.</param>
		protected override void OnInkProviderStateChange(bool invalidate)
		{
			this.TreeControl.BumpMetricsVersion( );
			base.OnInkProviderStateChange (invalidate);
		}

		#endregion

        #region DrawTheme

        /// <summary>
        /// Theme drawing logic
        /// </summary>
        /// <param name="drawParams">Draw settings</param>
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
            // No border means nothing themed to draw, so normal drawing is used instead.
            if ( this.BorderStyle == UIElementBorderStyle.None )
            {
                return false;
            }

            this.DrawBackColor( ref drawParams );
            this.DrawImageBackground( ref drawParams );

            // Back color and image are drawn first so the themed background is layered on top of
            // them.
            return XPThemes.TreeView.DrawBackground(true, ref drawParams, this.Rect, drawParams.InvalidRect);
        }

        #endregion
    }
    #endregion // UltraTreeUIElement
}
