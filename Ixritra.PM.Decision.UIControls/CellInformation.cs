/*
 * Plain, changeable records of a grid cell position. MouseOverCell holds a row, a column and
 * optional text. DragOverCell adds which part of the cell a drag is over. OrientationGrid compares
 * these fields with the current hit test to decide which cells to repaint, and it hands the drag
 * cell to the column painter through the format event.
 */
namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// a class to handle mouse over related events
	/// </summary>
	public class MouseOverCell
	{
		private int _row;
		private int _column;
		private string _cellValue;

		/// <summary>
		/// Value stays null here, because the mouse-over highlight only needs the position.
		/// </summary>
		public MouseOverCell(int row, int column)
			: this(row, column,null)
		{}

		public MouseOverCell(int row, int column, string cellValue)
		{
			_row = row;
			_column = column;
			_cellValue = cellValue;
		}

		public int Row
		{
			get
			{
				return _row;
			}
			set
			{
				_row = value;
			}
		}
		public int Column
		{
			get
			{
				return _column;
			}
			set
			{
				_column = value;
			}
		}

		public string Value
		{
			get
			{
				return _cellValue;
			}
			set
			{
				_cellValue = value;
			}
		}
	}

	public class DragOverCell : MouseOverCell
	{
		private OrientationGrid.CellRegion _cellRegion;

		/// <summary>
		/// With no region given, the cell gets NonExist, which the column painter's switch sends to
		/// its default case, so no edge strip is drawn.
		/// </summary>
		public DragOverCell(int row, int column):
			this(row,column,OrientationGrid.CellRegion.NonExist, null)
		{}

		public DragOverCell(int row, int column, string cellValue):
			this(row,column,OrientationGrid.CellRegion.NonExist, cellValue)
		{}

		public DragOverCell(int row, int column, OrientationGrid.CellRegion cellRegion, string cellValue):
			base(row, column,cellValue)
		{
			_cellRegion = cellRegion;
		}

		public OrientationGrid.CellRegion DragOverRegion
		{
			get
			{
				return _cellRegion;
			}

			set
			{
				_cellRegion = value;
			}
		}
	}
}
