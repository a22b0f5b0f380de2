using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// represents the state of a pressed cell
	/// </summary>
	public partial class MouseDownDataGridCell
	{
		public DataGrid Owner
		{
			get
			{
				return _parent;
			}
		}

		public int RowIndex
		{
			get
			{
				return _rowIndex;
			}
		}

		public int ColumnIndex
		{
			get
			{
				return _columnIndex;
			}
		}

		/// <summary>
		/// return the value when the cell is dragged
		/// </summary>
		public string Value
		{
			get
			{
				return _parent[_rowIndex, _columnIndex].ToString();
			}
		}

		public Point MouseDownLocation
		{
			get
			{
				return _cursorLocation;
			}
		}


		/// <summary>
		/// make sure the mouse also draged
		/// </summary>
		public void UpdateImage()
		{
			// The offset only changes when the mouse has moved on both axes; a purely horizontal
			// or vertical move keeps the previous offset.
			if (Math.Abs(_cursorLocation.X - Control.MousePosition.X) > 0 && Math.Abs(_cursorLocation.Y - Control.MousePosition.Y) > 0)
			{
				MouseOffset = new Point(Control.MousePosition.X - _cursorLocation.X, Control.MousePosition.Y - _cursorLocation.Y);
			}
		}

		/// <summary>
		/// Stays at (0,0) until UpdateImage records a diagonal move.
		/// </summary>
		public Point MouseOffset;

		/// <summary>
		/// detect if this a valid cell for drag and drop (the header cell)
		/// </summary>
		public bool IsDragEnabled
		{
			get
			{
				return _parent[_rowIndex, _columnIndex] != null &&
					_parent[_rowIndex, _columnIndex].ToString().Length > 0;
			}
		}

	}

	//a derived dataGrid class that supports drag and drop of cells
	public partial class DragAndDropDataGrid : DataGrid
	{
		//a private modal dialog to intercept the mouse down event for dragging when in a dialog
		private ModalDialog _modalDialog=null;

		//a transparent form created for dragging the active cell image
		private PopupTransparencyForm _dragForm;

		//inner class for finding a proper modal dialog
		protected class ModalDialog:MessageFilter
		{
			//modal dialog containing the drag and drop grid
			private Form _parentModalDialog;

			public ModalDialog(Form parentForm, MouseButtons button, int singleClickRepeatTime):
				base(parentForm,button, singleClickRepeatTime)
			{
				// A grid shown inside the transparent drag popup reports that popup as its form,
				// so the popup's owner is used as the dialog instead.
				_parentModalDialog = Parent.FindForm();
				if(_parentModalDialog is PopupTransparencyForm)
				{
					_parentModalDialog = _parentModalDialog.Owner;
				}
			}

			public override bool PreFilterMessage(ref Message msg)
			{
				return base.PreFilterMessage (ref msg);
			}

		}

		protected ModalDialog Dialog
		{
			get
			{
				if(_modalDialog == null)
				{
					_modalDialog = new ModalDialog(FindForm(), MouseButtons.None, 10);
				}
				return _modalDialog;
			}
		}
		/// <summary>
		/// a  public mousemove function is added in case we should put the mouse move event in a proper place
		/// </summary>
		/// <param name="e"></param>
		public void MouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(_mouseDownCell != null)
			{
				if(_dragForm == null)
					_dragForm = new PopupTransparencyForm();
				_mouseDownCell.UpdateImage();
				//make sure the form is visible
				_dragForm.Visible =false;
				_dragForm.Visible =true;
				NativeMethods.SetWindowPos(_dragForm.Handle.ToInt32(),NativeMethods.HWND_TOPMOST, _mouseDownCell.MouseOffset.X + _mouseDownCell.MouseDownLocation.X,
					_mouseDownCell.MouseOffset.Y + _mouseDownCell.MouseDownLocation.Y, 
					_mouseDownCell.CellImage.Width, _mouseDownCell.CellImage.Height,(uint)ControlStyles.SupportsTransparentBackColor);

				_dragForm.Image = _mouseDownCell.CellImage;

				DataObject data = new DataObject();
				data.SetData(DataFormats.Text, _mouseDownCell.Value);
				DoDragDrop(data, DragDropEffects.Move);
			}

		}

		/// <summary>
		/// destructor to clear the data
		/// </summary>
		~DragAndDropDataGrid()
		{
			if(_mouseDownCell != null)
			{
				_mouseDownCell = null;
				if(_dragForm != null)
				{
					_dragForm.Close();
					_dragForm.Dispose();
				}
			}

		}
	}

}
