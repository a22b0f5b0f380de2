// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The element of a whole control: it fills the control's client area, draws the control's border
	/// and turns key presses into the actions of the control's key mappings.
	/// </summary>
	public abstract class ControlUIElementBase : UIElement
	{
		private readonly Control control;
		private readonly UltraControlBase ultraControl;

		protected ControlUIElementBase( Control control, UltraControlBase ultraControl ) : base( null )
		{
			this.control = control;
			this.ultraControl = ultraControl;
		}

		public override Control Control { get { return this.control; } }

		public UltraControlBase UltraControl { get { return this.ultraControl; } }

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = this.control.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				appearance.ForeColor = this.control.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}

		private bool isDrawing;

		/// <summary>True while the control paints; layout changes then need no new repaint.</summary>
		internal bool IsDrawing { get { return this.isDrawing; } }

		internal void Draw( Graphics graphics, Rectangle invalidRect, bool focused )
		{
			this.isDrawing = true;
			try
			{
				this.VerifyChildElements();
				this.DrawElement( graphics, invalidRect, this.Rect, this.control.Font, focused );
			}
			finally
			{
				this.isDrawing = false;
			}
		}

		#region Keys

		private static SpecialKeys ModifierState( Keys keyData )
		{
			SpecialKeys state = 0;
			if ( ( keyData & Keys.Shift ) == Keys.Shift ) state |= SpecialKeys.Shift;
			if ( ( keyData & Keys.Control ) == Keys.Control ) state |= SpecialKeys.Ctrl;
			if ( ( keyData & Keys.Alt ) == Keys.Alt ) state |= SpecialKeys.Alt;
			return state;
		}

		private static bool Matches( KeyActionMappingBase mapping, Keys keyData, long state )
		{
			if ( mapping.KeyCode != ( keyData & Keys.KeyCode ) )
				return false;

			if ( ( state & mapping.StateDisallowed ) != 0 || ( state & mapping.StateRequired ) != mapping.StateRequired )
				return false;

			SpecialKeys modifiers = ModifierState( keyData );
			return ( modifiers & mapping.SpecialKeysDisallowed ) == 0
				&& ( modifiers & mapping.SpecialKeysRequired ) == mapping.SpecialKeysRequired;
		}

		/// <summary>True when a key mapping would act on the key in the current state.</summary>
		internal bool IsKeyMapped( Keys keyData )
		{
			KeyActionMappingsBase mappings = this.KeyActionMappings;
			if ( mappings == null )
				return false;

			long state = this.CurrentState;
			foreach ( KeyActionMappingBase mapping in mappings.AllMappings() )
				if ( Matches( mapping, keyData, state ) )
					return true;
			return false;
		}

		/// <summary>
		/// Performs, in order, every mapping that matches the key in the state before the first of them;
		/// true when any was performed.
		/// </summary>
		internal bool ProcessKeyDown( KeyEventArgs e )
		{
			KeyActionMappingsBase mappings = this.KeyActionMappings;
			if ( mappings == null )
				return false;

			long state = this.CurrentState;
			bool performed = false;

			foreach ( KeyActionMappingBase mapping in mappings.AllMappings() )
			{
				if ( Matches( mapping, e.KeyData, state ) )
				{
					if ( this.PerformKeyAction( mapping.ActionCode, e.Shift, e.Control ) )
						performed = true;
				}
			}
			return performed;
		}

		#endregion

		#region Overridables called by the control

		protected internal virtual void OnFontChanged()
		{
			this.DirtyChildElements( true );
		}

		protected internal virtual bool SupportsVerticalMousePanning { get { return false; } }

		protected internal virtual bool SupportsHorizontalMousePanning { get { return false; } }

		protected internal virtual void OnMousePanHorizontal( int delta )
		{
		}

		protected internal virtual void OnMousePanVertical( int delta )
		{
		}

		protected virtual void OnInkProviderRegistrationChanged( IInkProvider inkProvider, int inkProviderListVersion )
		{
		}

		protected virtual void OnInkProviderStateChange( bool invalidate )
		{
		}

		#endregion
	}

	/// <summary>Draws a text in the element's rectangle.</summary>
	public class TextUIElement : UIElement
	{
		private string text;
		private bool wrapText;

		public TextUIElement( UIElement parent, string text ) : base( parent )
		{
			this.text = text;
		}

		public string Text
		{
			get { return this.text; }
			set
			{
				if ( this.text != value )
				{
					this.text = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>True when the text breaks into lines to fit the width.</summary>
		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; }
		}

		/// <summary>True when this element fills its back color; otherwise what is below shows through.</summary>
		protected virtual bool DrawsBackColor
		{
			get { return false; }
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			if ( this.DrawsBackColor )
				base.DrawBackColor( ref drawParams );
		}

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			if ( this.text == null || this.text.Length == 0 || drawParams.Font == null )
				return;

			Color color = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
			if ( !this.Enabled )
				color = SystemColors.GrayText;

			// Alignment is fixed to left in this stub; the library's text element takes horizontal
			// and vertical alignment from the resolved appearance.
			TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
			flags |= this.wrapText ? TextFormatFlags.WordBreak : ( TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter );

			TextRenderer.DrawText( drawParams.Graphics, this.text, drawParams.Font, this.Rect, color, flags );
		}
	}

	/// <summary>Draws a picture, its colors remapped by ColorMaps when set.</summary>
	public class ImageUIElement : UIElement
	{
		private Image image;
		private ColorMap[] colorMaps;

		public ImageUIElement( UIElement parent, Image image ) : base( parent )
		{
			this.image = image;
		}

		public Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		public ColorMap[] ColorMaps
		{
			get { return this.colorMaps; }
			set { this.colorMaps = value; }
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			if ( this.image == null )
				return;

			Rectangle r = this.Rect;
			Size size = this.image.Size;
			Rectangle target = new Rectangle( r.X + ( r.Width - size.Width ) / 2, r.Y + ( r.Height - size.Height ) / 2, size.Width, size.Height );

			if ( this.colorMaps == null )
			{
				drawParams.Graphics.DrawImage( this.image, target );
				return;
			}

			using ( ImageAttributes attributes = new ImageAttributes() )
			{
				attributes.SetRemapTable( this.colorMaps );
				drawParams.Graphics.DrawImage( this.image, target, 0, 0, size.Width, size.Height, GraphicsUnit.Pixel, attributes );
			}
		}
	}

	/// <summary>
	/// The glyph of a check box or option button; a click on it is a click on its parent.
	/// </summary>
	public class CheckIndicatorUIElement : UIElement
	{
		public const int GlyphSize = 13;

		public CheckIndicatorUIElement( UIElement parent ) : base( parent )
		{
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			ButtonState state = this.Enabled ? ButtonState.Normal : ButtonState.Inactive;
			Rectangle r = this.Rect;

			if ( this.Parent is OptionButtonUIElement )
			{
				if ( ( (OptionButtonUIElement)this.Parent ).CheckState == CheckState.Checked )
					state |= ButtonState.Checked;
				ControlPaint.DrawRadioButton( drawParams.Graphics, r, state );
			}
			else
			{
				CheckState checkState = ( (CheckBoxUIElement)this.Parent ).CheckState;
				if ( checkState == CheckState.Indeterminate )
					ControlPaint.DrawMixedCheckBox( drawParams.Graphics, r, state | ButtonState.Checked );
				else
					ControlPaint.DrawCheckBox( drawParams.Graphics, r, checkState == CheckState.Checked ? state | ButtonState.Checked : state );
			}
		}

		protected internal override void OnClick()
		{
			if ( this.Parent != null && this.Enabled )
				this.Parent.OnClick();
		}

		internal static Rectangle Align( Rectangle rect, ContentAlignment align )
		{
			int size = Math.Min( GlyphSize, Math.Min( rect.Width, rect.Height ) );
			int x = rect.X, y = rect.Y;

			switch ( align )
			{
				case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
					x += ( rect.Width - size ) / 2; break;
				case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
					x += rect.Width - size; break;
			}
			switch ( align )
			{
				case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight:
					y += ( rect.Height - size ) / 2; break;
				case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
					y += rect.Height - size; break;
			}
			return new Rectangle( x, y, size, size );
		}
	}

	/// <summary>A check box: a glyph showing CheckState; a click moves it to the next state.</summary>
	public class CheckBoxUIElement : UIElement
	{
		private CheckState checkState = CheckState.Unchecked;
		private bool threeState;
		private ContentAlignment checkAlign = ContentAlignment.MiddleLeft;

		public CheckBoxUIElement( UIElement parent ) : base( parent )
		{
		}

		public CheckState CheckState
		{
			get { return this.checkState; }
			set
			{
				if ( this.checkState != value )
				{
					this.checkState = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>True when a click passes through the indeterminate state.</summary>
		public bool ThreeState
		{
			get { return this.threeState; }
			set { this.threeState = value; }
		}

		public ContentAlignment CheckAlign
		{
			get { return this.checkAlign; }
			set { this.checkAlign = value; this.DirtyChildElements( false ); }
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		protected override void PositionChildElements()
		{
			UIElementsCollection old = this.ChildElements;
			this.childElementsCollection = null;

			CheckIndicatorUIElement glyph = (CheckIndicatorUIElement)ExtractExistingElement( old, typeof( CheckIndicatorUIElement ), true );
			if ( glyph == null )
				glyph = new CheckIndicatorUIElement( this );

			glyph.Rect = CheckIndicatorUIElement.Align( this.Rect, this.checkAlign );
			this.ChildElements.Add( glyph );
		}

		/// <summary>Unchecked goes to Checked, Checked to Indeterminate (three-state) or Unchecked, Indeterminate to Unchecked.</summary>
		protected internal override void OnClick()
		{
			switch ( this.checkState )
			{
				case CheckState.Unchecked: this.CheckState = CheckState.Checked; break;
				case CheckState.Checked: this.CheckState = this.threeState ? CheckState.Indeterminate : CheckState.Unchecked; break;
				default: this.CheckState = CheckState.Unchecked; break;
			}
		}
	}

	/// <summary>An option button: a round glyph; a click checks it.</summary>
	public class OptionButtonUIElement : UIElement
	{
		private CheckState checkState = CheckState.Unchecked;
		private ContentAlignment checkAlign = ContentAlignment.MiddleLeft;

		public OptionButtonUIElement( UIElement parent ) : base( parent )
		{
		}

		public CheckState CheckState
		{
			get { return this.checkState; }
			set
			{
				if ( this.checkState != value )
				{
					this.checkState = value;
					this.Invalidate();
				}
			}
		}

		public ContentAlignment CheckAlign
		{
			get { return this.checkAlign; }
			set { this.checkAlign = value; this.DirtyChildElements( false ); }
		}

		protected override void PositionChildElements()
		{
			UIElementsCollection old = this.ChildElements;
			this.childElementsCollection = null;

			CheckIndicatorUIElement glyph = (CheckIndicatorUIElement)ExtractExistingElement( old, typeof( CheckIndicatorUIElement ), true );
			if ( glyph == null )
				glyph = new CheckIndicatorUIElement( this );

			glyph.Rect = CheckIndicatorUIElement.Align( this.Rect, this.checkAlign );
			this.ChildElements.Add( glyph );
		}

		protected internal override void OnClick()
		{
			this.CheckState = CheckState.Checked;
		}
	}

	/// <summary>
	/// The box with a plus (collapsed) or a minus (expanded) in front of an item that has children.
	/// </summary>
	public class ExpansionIndicatorUIElement : UIElement
	{
		public const int BoxSize = 9;

		private bool expanded;
		private Color color = Color.Empty;

		public ExpansionIndicatorUIElement( UIElement parent ) : base( parent )
		{
		}

		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if ( this.expanded != value )
				{
					this.expanded = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>Color of the box and sign; empty draws them in ControlDark and ControlText.</summary>
		public Color Color
		{
			get { return this.color; }
			set { this.color = value; }
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Rectangle r = this.Rect;
			int size = Math.Min( BoxSize, Math.Min( r.Width, r.Height ) - 1 );
			if ( size < 5 )
				return;

			Rectangle box = new Rectangle( r.X + ( r.Width - size ) / 2, r.Y + ( r.Height - size ) / 2, size - 1, size - 1 );
			Graphics g = drawParams.Graphics;

			using ( SolidBrush back = new SolidBrush( SystemColors.Window ) )
				g.FillRectangle( back, box );
			using ( Pen border = new Pen( this.color.IsEmpty ? SystemColors.ControlDark : this.color ) )
				g.DrawRectangle( border, box );

			int midX = box.X + box.Width / 2;
			int midY = box.Y + box.Height / 2;
			using ( Pen sign = new Pen( this.color.IsEmpty ? SystemColors.ControlText : this.color ) )
			{
				g.DrawLine( sign, box.X + 2, midY, box.Right - 2, midY );
				if ( !this.expanded )
					g.DrawLine( sign, midX, box.Y + 2, midX, box.Bottom - 2 );
			}
		}

		protected internal override void OnClick()
		{
			this.Expanded = !this.expanded;
		}
	}

	/// <summary>The square where a vertical and a horizontal scroll bar meet.</summary>
	public class ScrollbarIntersectionUIElement : UIElement
	{
		public ScrollbarIntersectionUIElement( UIElement parent ) : base( parent )
		{
		}

		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			using ( SolidBrush brush = new SolidBrush( SystemColors.Control ) )
				drawParams.Graphics.FillRectangle( brush, this.Rect );
		}
	}

	/// <summary>The element an embeddable editor shows an owner's value in.</summary>
	public abstract class EmbeddableUIElementBase : UIElement
	{
		private readonly EmbeddableEditorOwnerBase owner;
		private readonly EmbeddableEditorBase editor;
		private object ownerContext;

		protected EmbeddableUIElementBase( UIElement parent, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext )
			: base( parent )
		{
			this.owner = owner;
			this.editor = editor;
			this.ownerContext = ownerContext;
		}

		public EmbeddableEditorOwnerBase Owner { get { return this.owner; } }

		public EmbeddableEditorBase Editor { get { return this.editor; } }

		/// <summary>The owner's object whose value the element shows.</summary>
		public object OwnerContext
		{
			get { return this.ownerContext; }
			set { this.ownerContext = value; }
		}
	}
}
