using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// represents the state of a pressed cell
	/// </summary>
	public class MouseDownDataGridCell
	{
		//owner grid containing this cell
		private DataGrid _ownerGrid;

		//row and column index of the cell
		private int _rowIndex;
		private int _columnIndex;

		//the image dragged in drag and drop
		private Image _cellImage;

		//the location of the cursor when mouse down
		private Point _mouseDownLocation;

		//screen bounds of the cell
		private Rectangle _cellBounds;

		//indicator for rotation
		private bool _isRotateEnabled;
		
		public MouseDownDataGridCell(DataGrid ownerGrid, int rowIndex, int columnIndex, 
			Rectangle cellBounds,  Point mouseDownLocation, Image cellImage)
		{
			_ownerGrid = ownerGrid;
			_columnIndex = columnIndex;
			_rowIndex = rowIndex;
			_cellImage = cellImage;
			_mouseDownLocation = mouseDownLocation;
			_cellBounds = cellBounds;
		}

		public DataGrid Owner
		{
			get
			{
				return _ownerGrid;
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
				return _ownerGrid[_rowIndex, _columnIndex].ToString();
			}
		}

		public Image CellImage
		{
			get
			{
				return _cellImage;
			}
		}

		public Point MouseDownLocation
		{
			get
			{
				return _mouseDownLocation;
			}
		}


		/// <summary>
		/// make sure the mouse also draged
		/// </summary>
		public void UpdateImage()
		{
			// The offset only changes when the mouse has moved on both axes; a purely horizontal
			// or vertical move keeps the previous offset.
			if (Math.Abs(_mouseDownLocation.X - Control.MousePosition.X) > 0 && Math.Abs(_mouseDownLocation.Y - Control.MousePosition.Y) > 0)
			{
				MouseOffset = new Point(Control.MousePosition.X - _mouseDownLocation.X, Control.MousePosition.Y - _mouseDownLocation.Y);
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
				return _ownerGrid[_rowIndex, _columnIndex] != null &&
					_ownerGrid[_rowIndex, _columnIndex].ToString().Length > 0;
			}
		}

		/// <summary>
		/// check for rotation
		/// </summary>
		public bool IsRotateEnabled
		{
			get
			{
				return _isRotateEnabled;
			}
			set
			{
				_isRotateEnabled = value;
			}
		}

	}

	//a derived dataGrid class that supports drag and drop of cells
	public partial class DragAndDropDataGrid : DataGrid
	{
		//a private modal dialog to intercept the mouse down event for dragging when in a dialog
		private ModalDialog _modalDialog=null;

		//the pressed cell of drag
		private MouseDownDataGridCell _pressedCell;

		//a transparent form created for dragging the active cell image
		private PopupTransparencyForm _dragForm;

		//private indicator for checking dragging condition
		private bool _isDragDrop;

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
		protected bool IsDragDrop
		{
			get
			{
				return _isDragDrop;
			}
			set
			{
				_isDragDrop = value;
			}
		}

		protected MouseDownDataGridCell PressedCell
		{
			get
			{
				return _pressedCell;
			}
			set
			{
				if(_pressedCell != value)
				{
					_pressedCell = value;
				}

			}
		}

		/// <summary>
		/// a  public mousemove function is added in case we should put the mouse move event in a proper place
		/// </summary>
		/// <param name="e"></param>
		public void MouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(_pressedCell != null)
			{
				if(_dragForm == null)
					_dragForm = new PopupTransparencyForm();
				_pressedCell.UpdateImage();
				//make sure the form is visible
				_dragForm.Visible =false;
				_dragForm.Visible =true;
				NativeMethods.SetWindowPos(_dragForm.Handle.ToInt32(),(int)NativeMethods.HWND_TOPMOST, _pressedCell.MouseOffset.X + _pressedCell.MouseDownLocation.X,
					_pressedCell.MouseOffset.Y + _pressedCell.MouseDownLocation.Y, 
					_pressedCell.CellImage.Width, _pressedCell.CellImage.Height,(uint)ControlStyles.SupportsTransparentBackColor);

				_dragForm.Image = _pressedCell.CellImage;

				DataObject data = new DataObject();
				data.SetData(DataFormats.Text, _pressedCell.Value);
				DoDragDrop(data, DragDropEffects.Move);
			}

		}

		/// <summary>
		/// get a brighter color of the color variable
		/// </summary>
		/// <param name="color"></param>
		/// <returns></returns>
		public static Color Lighter(Color color)
		{
			// Each channel is folded towards 0xC0. 0x40 and 0xFF both map near the middle, 0x40 to
			// 0x40 and 0xFF to 0x81, while 0xC0 stays 0xC0; alpha is kept.
			int top = 0xC0;
			int a = color.A;
			int r = top - Math.Abs(top - color.R);
			int g = top - Math.Abs(top - color.G);
			int b = top - Math.Abs(top - color.B);
			return Color.FromArgb(a,r,g,b);

		}


		/// <summary>
		/// destructor to clear the data
		/// </summary>
		~DragAndDropDataGrid()
		{
			if(_pressedCell != null)
			{
				_pressedCell = null;
				if(_dragForm != null)
				{
					_dragForm.Close();
					_dragForm.Dispose();
				}
			}

		}
	}

}
