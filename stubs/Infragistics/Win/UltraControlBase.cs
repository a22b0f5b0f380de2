// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// A control drawn by a tree of elements: it paints its control element, hands mouse messages to
	/// the element under the mouse and key presses to the control element's key mappings.
	/// </summary>
	public abstract class UltraControlBase : Control
	{
		private UIElement mouseDownElement;
		private UIElement captureElement;
		private UIElement elementUnderMouse;
		private Point panOrigin;
		private bool panning;
		private bool supportThemes;

		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;

		protected UltraControlBase()
		{
			this.SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.StandardClick
				| ControlStyles.StandardDoubleClick, true );
		}

		/// <summary>The element that covers the whole control.</summary>
		protected abstract ControlUIElementBase ControlUIElement { get; }

		/// <summary>Whether themes may be used; the stand-in draws none.</summary>
		public bool SupportThemes
		{
			get { return this.supportThemes; }
			set { this.supportThemes = value; }
		}

		#region Sub-object changes

		/// <summary>Handler to hook to the SubObjectPropChanged event of an object the control owns.</summary>
		protected void SubObjectPropChangeHandler( PropChangeInfo propChange )
		{
			this.OnSubObjectPropChanged( propChange );
		}

		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}

		#endregion

		#region Element events

		protected virtual void OnMouseEnterElement( UIElementEventArgs e )
		{
			UIElementEventHandler handler = this.MouseEnterElement;
			if ( handler != null )
				handler( this, e );
		}

		protected virtual void OnMouseLeaveElement( UIElementEventArgs e )
		{
			UIElementEventHandler handler = this.MouseLeaveElement;
			if ( handler != null )
				handler( this, e );
		}

		/// <summary>True where a click in the designer should act as at run time.</summary>
		protected virtual bool IsPointDesignTimeActive( Point pt )
		{
			return false;
		}

		internal bool IsPointDesignTimeActiveInternal( Point pt )
		{
			return this.IsPointDesignTimeActive( pt );
		}

		#endregion

		#region Painting and layout

		protected override void OnPaint( PaintEventArgs e )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null )
			{
				element.Rect = this.ClientRectangle;
				element.Draw( e.Graphics, e.ClipRectangle, this.ContainsFocus );
			}
			base.OnPaint( e );
		}

		protected override void OnResize( EventArgs e )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null )
				element.Rect = this.ClientRectangle;
			base.OnResize( e );
		}

		protected override void OnFontChanged( EventArgs e )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null )
				element.OnFontChanged();
			base.OnFontChanged( e );
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			this.Invalidate();
		}

		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );
			this.Invalidate();
		}

		/// <summary>
		/// Moves part of the client area by dx, dy. The stand-in repaints the scrolled rectangle instead
		/// of moving its pixels.
		/// </summary>
		protected void ScrollControl( int dx, int dy, Rectangle scrollRect, Rectangle clipRect, ref Rectangle invalidRect,
			bool erase, bool invalidate, bool scrollChildren, short flags )
		{
			invalidRect = Rectangle.Intersect( scrollRect, clipRect );
			this.Invalidate( clipRect );
		}

		#endregion

		#region Mouse

		private UIElement ElementFromPoint( Point point )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element == null )
				return null;

			element.Rect = this.ClientRectangle;
			return element.ElementFromPoint( point );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );

			UIElement hit = this.ElementFromPoint( e.Location );
			this.mouseDownElement = hit;
			this.captureElement = null;
			if ( hit == null )
				return;

			if ( e.Button == MouseButtons.Middle && this.ControlUIElement.SupportsVerticalMousePanning | this.ControlUIElement.SupportsHorizontalMousePanning )
			{
				this.panning = true;
				this.panOrigin = e.Location;
				return;
			}

			MouseMessageInfo info = new MouseMessageInfo( e );

			ArrayList chain = new ArrayList();
			for ( UIElement element = hit; element != null; element = element.Parent )
				chain.Insert( 0, element );

			foreach ( UIElement element in chain )
			{
				if ( element.OnPreMouseDown( ref info ) )
				{
					this.mouseDownElement = null;
					return;
				}
			}

			for ( UIElement element = hit; element != null; element = element.Parent )
			{
				if ( element.OnMouseDown( ref info ) )
				{
					this.captureElement = element;
					break;
				}
			}
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );

			if ( this.panning )
			{
				ControlUIElementBase element = this.ControlUIElement;
				if ( element.SupportsVerticalMousePanning && e.Y != this.panOrigin.Y )
					element.OnMousePanVertical( e.Y - this.panOrigin.Y );
				if ( element.SupportsHorizontalMousePanning && e.X != this.panOrigin.X )
					element.OnMousePanHorizontal( e.X - this.panOrigin.X );
				this.panOrigin = e.Location;
				return;
			}

			MouseMessageInfo info = new MouseMessageInfo( e );

			if ( this.captureElement != null )
			{
				this.captureElement.OnMouseMove( ref info );
				return;
			}

			UIElement hit = this.ElementFromPoint( e.Location );
			if ( hit != this.elementUnderMouse )
				this.ChangeElementUnderMouse( hit );

			if ( hit != null )
				hit.OnMouseMove( ref info );
		}

		private void ChangeElementUnderMouse( UIElement hit )
		{
			UIElement last = this.elementUnderMouse;
			this.elementUnderMouse = hit;

			if ( last != null )
			{
				last.OnMouseLeave();
				this.OnMouseLeaveElement( new UIElementEventArgs( last ) );
			}
			if ( hit != null )
			{
				hit.OnMouseEnter();
				this.OnMouseEnterElement( new UIElementEventArgs( hit ) );
			}
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			if ( this.captureElement == null && this.elementUnderMouse != null )
				this.ChangeElementUnderMouse( null );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );

			if ( this.panning )
			{
				this.panning = false;
				return;
			}

			MouseMessageInfo info = new MouseMessageInfo( e );
			UIElement downElement = this.mouseDownElement;
			UIElement capture = this.captureElement;
			this.mouseDownElement = null;
			this.captureElement = null;

			if ( capture != null )
				capture.OnMouseUp( ref info );

			if ( downElement != null && e.Button == MouseButtons.Left )
			{
				UIElement hit = this.ElementFromPoint( e.Location );
				if ( hit == downElement && hit.Enabled )
					hit.OnClick();
			}
		}

		protected override void OnMouseDoubleClick( MouseEventArgs e )
		{
			base.OnMouseDoubleClick( e );

			UIElement hit = this.ElementFromPoint( e.Location );
			if ( hit != null && e.Button == MouseButtons.Left )
				hit.OnDoubleClick( false );
		}

		#endregion

		#region Keyboard

		/// <summary>Keys a key mapping acts on in the current state are the control's own.</summary>
		protected override bool IsInputKey( Keys keyData )
		{
			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null && element.IsKeyMapped( keyData ) )
				return true;

			return base.IsInputKey( keyData );
		}

		/// <summary>Raises KeyDown; when no handler handled the key, performs the key mappings that match it.</summary>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );

			if ( e.Handled )
				return;

			ControlUIElementBase element = this.ControlUIElement;
			if ( element != null && element.ProcessKeyDown( e ) )
				e.Handled = true;
		}

		#endregion
	}
}
