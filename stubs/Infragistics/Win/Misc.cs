// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>A control that gets the keys of a text box it hosts.</summary>
	public interface ISilentTextBoxOwner
	{
		void OnKeyDown( KeyEventArgs e );

		void OnKeyPress( KeyPressEventArgs e );

		void OnKeyUp( KeyEventArgs e );

		bool ShouldProcessDialogKey( Keys keyData );
	}

	/// <summary>A control that offers its image list.</summary>
	public interface IImageListProvider
	{
		ImageList ImageList { get; }
	}

	/// <summary>A control with scroll bars of its own.</summary>
	public interface IScrollableControl
	{
		bool IsScrollShown( ScrollBarType scrollBarType );
	}

	/// <summary>A pen input provider; the stand-in has none.</summary>
	public interface IInkProvider
	{
	}

	/// <summary>
	/// Operating system themes; the stand-in draws no themes, so none is ever active.
	/// </summary>
	public sealed class XPThemes
	{
		private XPThemes() { }

		public static bool IsThemeActive { get { return false; } }

		/// <summary>The tree view part of the theme.</summary>
		public sealed class TreeView
		{
			private TreeView() { }

			/// <summary>Draws nothing and returns false, so the plain drawing is used.</summary>
			public static bool DrawBackground( bool enabled, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect )
			{
				return false;
			}
		}
	}

	/// <summary>Text measuring, with a graphics object kept between Begin- and EndGraphicsCaching.</summary>
	public sealed class DrawUtility
	{
		private static int cachingCount;
		private static Bitmap cachedBitmap;
		private static Graphics cachedGraphics;

		private DrawUtility() { }

		public static void BeginGraphicsCaching()
		{
			cachingCount++;
		}

		public static void EndGraphicsCaching()
		{
			if ( cachingCount > 0 && --cachingCount == 0 && cachedGraphics != null )
			{
				cachedGraphics.Dispose();
				cachedBitmap.Dispose();
				cachedGraphics = null;
				cachedBitmap = null;
			}
		}

		/// <summary>Size of a single line of text drawn with the font, or wrapped at maxWidth when that is above 0.</summary>
		public static Size MeasureText( string text, Font font, int maxWidth )
		{
			if ( text == null || text.Length == 0 )
				text = " ";

			TextFormatFlags flags = TextFormatFlags.NoPrefix | ( maxWidth > 0 ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine );
			Size proposed = new Size( maxWidth > 0 ? maxWidth : int.MaxValue, int.MaxValue );

			if ( cachingCount == 0 )
			{
				using ( Bitmap bitmap = new Bitmap( 1, 1 ) )
				using ( Graphics graphics = Graphics.FromImage( bitmap ) )
					return TextRenderer.MeasureText( graphics, text, font, proposed, flags );
			}

			if ( cachedGraphics == null )
			{
				cachedBitmap = new Bitmap( 1, 1 );
				cachedGraphics = Graphics.FromImage( cachedBitmap );
			}
			return TextRenderer.MeasureText( cachedGraphics, text, font, proposed, flags );
		}
	}

	/// <summary>Helpers about controls and forms.</summary>
	public sealed class Utilities
	{
		private Utilities() { }

		/// <summary>A new timer for the user interface thread, not started.</summary>
		public static Timer CreateTimer()
		{
			return new Timer();
		}

		/// <summary>
		/// True when the control's form is the active form, or owns it, or is owned by it.
		/// </summary>
		public static bool IsActiveFormRelated( Control control )
		{
			Form form = control.FindForm();
			Form active = Form.ActiveForm;

			if ( form == null || active == null )
				return false;

			for ( Form f = active; f != null; f = f.Owner )
				if ( f == form )
					return true;

			for ( Form f = form; f != null; f = f.Owner )
				if ( f == active )
					return true;

			return false;
		}

		/// <summary>The control of that name inside the container, at any depth, or null.</summary>
		public static Control FindContainedControlByName( Control container, string name )
		{
			Control[] found = container.Controls.Find( name, true );
			return found.Length > 0 ? found[0] : null;
		}
	}

	/// <summary>A tool tip shown over a control at a place the control chooses.</summary>
	public class ToolTip
	{
		private readonly Control owner;
		private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
		private int autoPopDelay = 5000;
		private int rightMargin;
		private bool topMost;

		public ToolTip( Control owner )
		{
			this.owner = owner;
		}

		/// <summary>Milliseconds the tip stays up.</summary>
		public int AutoPopDelay
		{
			get { return this.autoPopDelay; }
			set { this.autoPopDelay = value; }
		}

		public int InitialDelay
		{
			get { return this.tip.InitialDelay; }
			set { this.tip.InitialDelay = value; }
		}

		public bool TopMost
		{
			get { return this.topMost; }
			set { this.topMost = value; }
		}

		/// <summary>Pixels kept free on the right of the text.</summary>
		public int RightMargin
		{
			get { return this.rightMargin; }
			set { this.rightMargin = value; }
		}

		/// <summary>Shows the text at a point in the owner's client coordinates.</summary>
		public void Show( string text, Point clientLocation )
		{
			this.tip.Show( text, this.owner, clientLocation, this.autoPopDelay );
		}

		public void Hide()
		{
			if ( !this.owner.IsDisposed )
				this.tip.Hide( this.owner );
		}
	}
}
