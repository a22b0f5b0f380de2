using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// a borderless popup form that shows the image of a dragged cell
	/// </summary>
	public class PopupTransparencyForm : Form
	{
		private Image _image;

		public PopupTransparencyForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
		}

		/// <summary>
		/// the image drawn on the form
		/// </summary>
		public Image Image
		{
			get
			{
				return _image;
			}
			set
			{
				_image = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if(_image != null)
				e.Graphics.DrawImage(_image, 0, 0);
		}
	}
}
