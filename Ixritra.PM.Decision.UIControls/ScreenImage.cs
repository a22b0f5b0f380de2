using System.Windows.Forms;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// creates the transparent image of a cell's text used while dragging
	/// </summary>
	public partial class ScreenImage
	{
		public ScreenImage()
		{
		}

		public static Image GetTransparentImage(Size size, string text,Font font)
		{			
			Font italicFont=new Font(font.Name,font.Size , FontStyle.Italic);
			Size stringSize = TextRenderer.MeasureText(text, italicFont);
			Bitmap bm = new Bitmap(stringSize.Width + 12, stringSize.Height+12);
			{
				// The bitmap has a 12 pixel margin and the text starts at (4,4), leaving a 4 to 8
				// pixel border around the italic text.
				TextRenderer.DrawText(Graphics.FromImage(bm), text, italicFont, new Point(4, 4), Color.White, Color.FromArgb(140, Color.White));
			}
			return bm;
		}
	}
}
