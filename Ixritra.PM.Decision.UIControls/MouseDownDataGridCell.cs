/*
 * Records a mouse press on a DataGrid cell: the grid, the row and column, the cell's starting
 * rectangle, the cursor point and an optional image of the cell. CurrentRegion can be set
 * independently of InitialRegion, while assigning InitialRegion resets both. The object owns its
 * image: Dispose releases it once, and later Dispose calls do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Rotate information
namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Summary description for MouseDownDataGridCell.
	/// </summary>
	public partial class MouseDownDataGridCell: IDisposable
	{
		private Rectangle _initialRegion;
		private	Rectangle _currentRegion;
		private	int _rowIndex;
		private	int _columnIndex;
		private	Image _cellImage;
		private	Point _cursorLocation;
        private DataGrid _parent;
		private bool _isRotateEnabled;
		private bool disposed = false;

		public int Column
		{
			get
			{
				return _columnIndex;
			}
			set
			{
				_columnIndex = value;
			}
		}
		public int Row
		{
			get
			{
				return _rowIndex;
			}
			set
			{
				_rowIndex = value;
			}
		}

		public Rectangle InitialRegion
		{
			get
			{
				return _initialRegion;
			}
			// Resetting the start also resets the current rectangle, so the two agree until
			// CurrentRegion is set on its own.
			set
			{
				_initialRegion = value;
                _currentRegion = value;
			}
		}
		public Rectangle CurrentRegion
		{
			get
			{
				return _currentRegion;
			}
			set
			{
				_currentRegion = value;
			}
		}
		public Image CellImage
		{
			get
			{
				return _cellImage;
			}
			set
			{
				_cellImage = value;
			}
		}

		public Point CursorLocation
		{
			get
			{
				return _cursorLocation;
			}
			set
			{
				_cursorLocation = value;
			}
		}
		public DataGrid Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}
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

		public MouseDownDataGridCell(DataGrid dataGrid, int row, int column, Rectangle initialRegion, Point cursorLocation, Image image)
		{
			_rowIndex = row;
			_columnIndex = column;
			_initialRegion = initialRegion;
            _currentRegion = initialRegion;
			_cursorLocation = cursorLocation;
			_cellImage = image;
			_parent = dataGrid;
			_isRotateEnabled = true;
		}
		/// <summary>
		/// Passes a null image; Dispose skips the null, so a cell created this way has nothing to
		/// release.
		/// </summary>
		public MouseDownDataGridCell(DataGrid dataGrid, int row, int column, Rectangle initialRegion, Point cursorLocation) : this(dataGrid, row, column, initialRegion, cursorLocation, null)
		{
		}


		/// <summary>
		/// Only the image is disposed; the parent DataGrid is left alone. The disposed flag makes a
		/// second call a no-op, and whichever image CellImage holds at the first call is the one
		/// released.
		/// </summary>
		public void Dispose() 
		{
			if(!disposed)
			{
				if(_cellImage!=null)
				{
					_cellImage.Dispose();
				}
				disposed = true;
			}
		}
	}
}
