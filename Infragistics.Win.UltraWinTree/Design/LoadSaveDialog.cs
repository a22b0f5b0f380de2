/*
 * Shows a small fixed-size dialog with three buttons that lets a designer write a tree to a file
 * through SaveAsBinary and read a file back into the same tree through LoadFromBinary. The Save
 * and Load buttons each open their own file dialog with the same filter. Cancelling that dialog
 * leaves both the tree and the file untouched. The Close button returns Cancel and is also the
 * form's cancel button, so Escape closes the dialog too.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree.Design
{
	/// <summary>
	/// Design-time dialog that saves a tree's settings and nodes to a file or loads them from one.
	/// </summary>
	internal class LoadSaveDialog : Form
	{
		private readonly UltraTree tree;

		internal LoadSaveDialog( UltraTree tree )
		{
			this.tree = tree;

			this.Text = SR.GetString( "LoadSaveDialog_Title" );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			// The client area is just wide enough for three 76-pixel buttons at x 8, 92 and 176
			// with 8-pixel gaps: 176 + 76 + 8 = 260.
			this.ClientSize = new Size( 260, 48 );

			Button save = new Button();
			save.Text = SR.GetString( "LoadSaveDialog_Save" );
			save.SetBounds( 8, 12, 76, 24 );
			save.Click += new EventHandler( this.OnSave );

			Button load = new Button();
			load.Text = SR.GetString( "LoadSaveDialog_Load" );
			load.SetBounds( 92, 12, 76, 24 );
			load.Click += new EventHandler( this.OnLoad );

			Button close = new Button();
			close.Text = SR.GetString( "LoadSaveDialog_Close" );
			// Because DialogResult is set, a click closes a modal ShowDialog without any handler;
			// CancelButton below makes Escape do the same.
			close.DialogResult = DialogResult.Cancel;
			close.SetBounds( 176, 12, 76, 24 );

			this.CancelButton = close;
			this.Controls.AddRange( new Control[] { save, load, close } );
		}

		private void OnSave( object sender, EventArgs e )
		{
			using ( SaveFileDialog dialog = new SaveFileDialog() )
			{
				dialog.Filter = SR.GetString( "LoadSaveDialog_Filter" );
				if ( dialog.ShowDialog( this ) != DialogResult.OK )
					return;

				// File.Create truncates any existing file at the chosen path before the tree
				// writes to it, and the using block closes the stream even if SaveAsBinary throws.
				using ( FileStream stream = File.Create( dialog.FileName ) )
					this.tree.SaveAsBinary( stream );
			}
		}

		private void OnLoad( object sender, EventArgs e )
		{
			using ( OpenFileDialog dialog = new OpenFileDialog() )
			{
				dialog.Filter = SR.GetString( "LoadSaveDialog_Filter" );
				if ( dialog.ShowDialog( this ) != DialogResult.OK )
					return;

				// The file is opened read-only and closed when LoadFromBinary returns or throws;
				// an exception from the load passes out of the click handler.
				using ( FileStream stream = File.OpenRead( dialog.FileName ) )
					this.tree.LoadFromBinary( stream );
			}
		}
	}
}
