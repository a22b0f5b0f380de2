// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// What an element draws with: the graphics, its resolved appearance and the part to repaint.
	/// </summary>
	public struct UIElementDrawParams
	{
		public Graphics Graphics;
		public AppearanceData AppearanceData;
		public Rectangle InvalidRect;
		public Font Font;
	}

	/// <summary>
	/// A mouse message as an element sees it.
	/// </summary>
	public struct MouseMessageInfo
	{
		public MouseButtons Button;
		public int X;
		public int Y;

		public MouseMessageInfo( MouseEventArgs e )
		{
			this.Button = e.Button;
			this.X = e.X;
			this.Y = e.Y;
		}
	}

	/// <summary>Names the element an event is about.</summary>
	public class UIElementEventArgs : EventArgs
	{
		private readonly UIElement element;

		public UIElementEventArgs( UIElement element )
		{
			this.element = element;
		}

		public UIElement Element { get { return this.element; } }
	}

	public delegate void UIElementEventHandler( object sender, UIElementEventArgs e );

	/// <summary>The child elements of an element, in drawing order.</summary>
	public class UIElementsCollection : IEnumerable
	{
		private readonly ArrayList list = new ArrayList();

		public int Count { get { return this.list.Count; } }

		public UIElement this[int index] { get { return (UIElement)this.list[index]; } }

		public void Add( UIElement element )
		{
			this.list.Add( element );
		}

		public void Remove( UIElement element )
		{
			this.list.Remove( element );
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}

	/// <summary>
	/// A rectangle of a control that lays out its child elements, draws itself and them, and takes the
	/// mouse messages that fall on it.
	/// </summary>
	public abstract class UIElement
	{
		private UIElement parent;
		private Rectangle rect;
		private object primaryContext;
		private bool childElementsDirty = true;

		/// <summary>
		/// The child elements; an element sets it to null to rebuild them in PositionChildElements.
		/// </summary>
		protected UIElementsCollection childElementsCollection;

		protected UIElement( UIElement parent )
		{
			this.parent = parent;
		}

		public UIElement Parent { get { return this.parent; } }

		/// <summary>
		/// The element's place in client coordinates; a new place lays the children out again.
		/// </summary>
		public Rectangle Rect
		{
			get { return this.rect; }
			set
			{
				if ( this.rect != value )
				{
					this.rect = value;
					this.childElementsDirty = true;
				}
			}
		}

		/// <summary>The object this element shows, found again with GetContext.</summary>
		public object PrimaryContext
		{
			get { return this.primaryContext; }
			set { this.primaryContext = value; }
		}

		public UIElementsCollection ChildElements
		{
			get
			{
				if ( this.childElementsCollection == null )
					this.childElementsCollection = new UIElementsCollection();
				return this.childElementsCollection;
			}
		}

		public virtual Control Control
		{
			get { return this.parent != null ? this.parent.Control : null; }
		}

		/// <summary>The element of the whole control this element belongs to.</summary>
		public ControlUIElementBase ControlElement
		{
			get
			{
				UIElement element = this;
				while ( element.parent != null )
					element = element.parent;
				return element as ControlUIElementBase;
			}
		}

		/// <summary>By default an element is enabled when its parent is, the control's element when the control is.</summary>
		public virtual bool Enabled
		{
			get
			{
				if ( this.parent != null )
					return this.parent.Enabled;

				Control control = this.Control;
				return control == null || control.Enabled;
			}
		}

		public virtual UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.None; }
		}

		/// <summary>The rectangle less the border's width.</summary>
		public Rectangle RectInsideBorders
		{
			get
			{
				Rectangle r = this.rect;
				int width = BorderWidth( this.BorderStyle );
				r.Inflate( -width, -width );
				return r;
			}
		}

		internal static int BorderWidth( UIElementBorderStyle style )
		{
			switch ( style )
			{
				case UIElementBorderStyle.Solid: return 1;
				case UIElementBorderStyle.Inset:
				case UIElementBorderStyle.Raised: return 2;
				default: return 0;
			}
		}

		#region Finding elements and contexts

		/// <summary>
		/// The first object of the given type held as primary context by this element or an ancestor.
		/// </summary>
		public object GetContext( Type type )
		{
			for ( UIElement element = this; element != null; element = element.parent )
			{
				if ( element.primaryContext != null && type.IsInstanceOfType( element.primaryContext ) )
					return element.primaryContext;
			}
			return null;
		}

		public UIElement GetAncestor( Type type )
		{
			for ( UIElement element = this.parent; element != null; element = element.parent )
			{
				if ( type.IsInstanceOfType( element ) )
					return element;
			}
			return null;
		}

		public UIElement GetDescendant( Type type )
		{
			return this.GetDescendant( type, (object[])null );
		}

		public UIElement GetDescendant( Type type, object context )
		{
			return this.GetDescendant( type, context == null ? null : new object[] { context } );
		}

		/// <summary>
		/// The first element below this one of the given type whose contexts include all those given;
		/// an element's children are searched only when it says so in ContinueDescendantSearch.
		/// </summary>
		public UIElement GetDescendant( Type type, object[] contexts )
		{
			this.VerifyChildElements();

			for ( int i = 0; i < this.ChildElements.Count; i++ )
			{
				UIElement child = this.ChildElements[i];

				if ( type.IsInstanceOfType( child ) && child.HasContexts( contexts ) )
					return child;

				if ( child.ContinueDescendantSearch( type, contexts ) )
				{
					UIElement found = child.GetDescendant( type, contexts );
					if ( found != null )
						return found;
				}
			}
			return null;
		}

		private bool HasContexts( object[] contexts )
		{
			if ( contexts == null )
				return true;

			foreach ( object context in contexts )
			{
				if ( context != null && this.GetContext( context.GetType() ) != context )
					return false;
			}
			return true;
		}

		protected virtual bool ContinueDescendantSearch( Type type, object[] contexts )
		{
			return true;
		}

		/// <summary>
		/// The deepest element under the point, the last drawn child first; null when the point is
		/// outside this element.
		/// </summary>
		public UIElement ElementFromPoint( Point point )
		{
			if ( !this.rect.Contains( point ) )
				return null;

			this.VerifyChildElements();

			for ( int i = this.ChildElements.Count - 1; i >= 0; i-- )
			{
				UIElement found = this.ChildElements[i].ElementFromPoint( point );
				if ( found != null )
					return found;
			}
			return this;
		}

		/// <summary>
		/// Takes the first element of the given type out of a collection of former children so it can be
		/// used again; null when there is none.
		/// </summary>
		public static UIElement ExtractExistingElement( UIElementsCollection elements, Type type, bool remove )
		{
			if ( elements == null )
				return null;

			for ( int i = 0; i < elements.Count; i++ )
			{
				UIElement element = elements[i];
				if ( element.GetType() == type )
				{
					if ( remove )
						elements.Remove( element );
					return element;
				}
			}
			return null;
		}

		#endregion

		#region Layout

		/// <summary>Lays this element's children out again, and all elements below it.</summary>
		public void DirtyChildElements()
		{
			this.DirtyChildElements( true );
		}

		/// <summary>
		/// Marks the children to be laid out again before the next use, those of all descendants too
		/// when dirtyDescendants is true, and repaints the element.
		/// </summary>
		public void DirtyChildElements( bool dirtyDescendants )
		{
			this.childElementsDirty = true;

			if ( dirtyDescendants && this.childElementsCollection != null )
			{
				foreach ( UIElement child in this.childElementsCollection )
					child.DirtyChildElements( true );
			}

			this.Invalidate();
		}

		/// <summary>
		/// Lays out the children when they are dirty, then does the same for each child.
		/// </summary>
		public void VerifyChildElements()
		{
			if ( this.childElementsDirty )
			{
				this.childElementsDirty = false;
				this.PositionChildElements();
			}

			if ( this.childElementsCollection != null )
			{
				for ( int i = 0; i < this.childElementsCollection.Count; i++ )
					this.childElementsCollection[i].VerifyChildElements();
			}
		}

		/// <summary>Creates and places the child elements.</summary>
		protected virtual void PositionChildElements()
		{
		}

		/// <summary>Repaints the element, unless the control is painting already.</summary>
		public void Invalidate()
		{
			ControlUIElementBase controlElement = this.ControlElement;
			if ( controlElement != null && controlElement.IsDrawing )
				return;

			Control control = this.Control;
			if ( control != null && control.IsHandleCreated && !control.IsDisposed )
				control.Invalidate( this.rect );
		}

		#endregion

		#region Appearance and drawing

		/// <summary>
		/// Fills in the requested appearance properties; by default the parent resolves them.
		/// </summary>
		protected virtual void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.parent != null )
				this.parent.InitAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>True when the element draws a focus rectangle while its control has focus.</summary>
		protected virtual bool DrawsFocusRect
		{
			get { return false; }
		}

		/// <summary>Draws a themed look; false lets the plain drawing run.</summary>
		protected virtual bool DrawTheme( ref UIElementDrawParams drawParams )
		{
			return false;
		}

		protected virtual void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			Color color = drawParams.AppearanceData.BackColor;
			if ( color.IsEmpty || color.A == 0 )
				return;

			using ( SolidBrush brush = new SolidBrush( color ) )
				drawParams.Graphics.FillRectangle( brush, this.rect );
		}

		protected virtual void DrawImageBackground( ref UIElementDrawParams drawParams )
		{
			Image image = drawParams.AppearanceData.ImageBackground;
			if ( image != null )
				drawParams.Graphics.DrawImage( image, this.rect );
		}

		protected virtual void DrawBorders( ref UIElementDrawParams drawParams )
		{
			switch ( this.BorderStyle )
			{
				case UIElementBorderStyle.Solid:
				{
					Color color = drawParams.AppearanceData.BorderColor.IsEmpty ? SystemColors.ControlDark : drawParams.AppearanceData.BorderColor;
					Rectangle r = this.rect;
					r.Width--;
					r.Height--;
					using ( Pen pen = new Pen( color ) )
						drawParams.Graphics.DrawRectangle( pen, r );
					break;
				}
				case UIElementBorderStyle.Inset:
					ControlPaint.DrawBorder3D( drawParams.Graphics, this.rect, Border3DStyle.Sunken );
					break;
				case UIElementBorderStyle.Raised:
					ControlPaint.DrawBorder3D( drawParams.Graphics, this.rect, Border3DStyle.Raised );
					break;
			}
		}

		/// <summary>Draws what the element shows (text, glyph, picture).</summary>
		protected virtual void DrawForeground( ref UIElementDrawParams drawParams )
		{
		}

		protected virtual void DrawFocus( ref UIElementDrawParams drawParams )
		{
			Rectangle r = this.rect;
			if ( r.Width > 0 && r.Height > 0 )
				ControlPaint.DrawFocusRectangle( drawParams.Graphics, r );
		}

		/// <summary>
		/// Draws this element and then its children, each clipped to its own rectangle and to the part
		/// being repainted.
		/// </summary>
		internal void DrawElement( Graphics graphics, Rectangle invalidRect, Rectangle clip, Font font, bool controlFocused )
		{
			Rectangle visible = Rectangle.Intersect( Rectangle.Intersect( this.rect, clip ), invalidRect );
			if ( visible.Width <= 0 || visible.Height <= 0 )
				return;

			UIElementDrawParams drawParams = new UIElementDrawParams();
			drawParams.Graphics = graphics;
			drawParams.InvalidRect = invalidRect;

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requested = AppearancePropFlags.AllRender;
			this.InitAppearance( ref appearance, ref requested );
			drawParams.AppearanceData = appearance;
			drawParams.Font = font;

			System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
			try
			{
				graphics.SetClip( visible );

				if ( !this.DrawTheme( ref drawParams ) )
				{
					this.DrawBackColor( ref drawParams );
					this.DrawImageBackground( ref drawParams );
					this.DrawBorders( ref drawParams );
				}
				this.DrawForeground( ref drawParams );

				if ( controlFocused && this.DrawsFocusRect )
					this.DrawFocus( ref drawParams );
			}
			finally
			{
				graphics.Restore( state );
			}

			if ( this.childElementsCollection != null )
			{
				for ( int i = 0; i < this.childElementsCollection.Count; i++ )
					this.childElementsCollection[i].DrawElement( graphics, invalidRect, visible, font, controlFocused );
			}
		}

		#endregion

		#region Mouse

		/// <summary>Called on every element from the control's down to the one hit, before OnMouseDown; true eats the message.</summary>
		protected internal virtual bool OnPreMouseDown( ref MouseMessageInfo msgInfo )
		{
			return false;
		}

		/// <summary>Called on the element hit and then its ancestors until one returns true; that one gets the following mouse moves and the mouse up.</summary>
		protected internal virtual bool OnMouseDown( ref MouseMessageInfo msgInfo )
		{
			return false;
		}

		protected internal virtual void OnMouseMove( ref MouseMessageInfo msgInfo )
		{
		}

		protected internal virtual void OnMouseUp( ref MouseMessageInfo msgInfo )
		{
		}

		/// <summary>Called when the left button went down and up on this element.</summary>
		protected internal virtual void OnClick()
		{
		}

		/// <summary>Called on a double click; by default the parent handles it.</summary>
		protected internal virtual void OnDoubleClick( bool adjustableArea )
		{
			if ( this.parent != null )
				this.parent.OnDoubleClick( adjustableArea );
		}

		protected internal virtual void OnMouseEnter()
		{
		}

		protected internal virtual void OnMouseLeave()
		{
		}

		#endregion

		#region Keyboard

		/// <summary>The key mappings this element answers to.</summary>
		protected virtual KeyActionMappingsBase KeyActionMappings
		{
			get { return null; }
		}

		/// <summary>Does the action of a key mapping; true when it was done.</summary>
		protected virtual bool PerformKeyAction( Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
		{
			return false;
		}

		/// <summary>The state bits key mappings are matched against.</summary>
		protected virtual long CurrentState
		{
			get { return 0; }
		}

		#endregion
	}
}
