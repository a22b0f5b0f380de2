using System;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A Cell object represents an individual cell in a data grid along with
	/// the value and style for that cell.  Because the pivot layout requires
	/// that cells may take on different styles depending upon query and other
	/// situations it is necessary to treat each cell individually.
	/// </summary>
	public class Cell
	{
		/// <summary>
		/// A cell keeps its grid position, and at least one of value and style must be set.
		/// </summary>
		public Cell(int row, int column, object value, Style style)
		{
			if(row < 0)
			{
				throw new ArgumentOutOfRangeException("row", row, "A cell's row must be 0 or" +
					" greater.");
			}
			if(column < 0)
			{
				throw new ArgumentOutOfRangeException("column", column, "A cell's column must be 0 or" +
					" greater.");
			}
			// Either value or style may be null on its own, but not both; later setters can still
			// clear both.
			if(value == null && style == null)
			{
				throw new ArgumentNullException("value and style", "A cell must contain a value" +
					" or a style.");
			}
			// Row and column have no setters, so a cell cannot be moved; remove it and add a new
			// one instead.
			this._row = row;
			this._column = column;
			this._value = value;
			this._style = style;
		}

		public int Row
		{
			get
			{
				return(this._row);
			}
		}
		
		public int Column
		{
			get
			{
				return(this._column);
			}
		}

		public object Value
		{
			get
			{
				return(this._value);
			}
			set
			{
				this._value = value;
			}
		}

		public Style Style
		{
			get
			{
				return(this._style);
			}
			set
			{
				this._style = value;
			}
		}

		private int _row = -1;
		private int _column = -1;
		private object _value;
		private Style _style;
	}
}
