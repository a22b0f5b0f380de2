using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A CellCollection is a DictionaryBase derived collection of Cell objects
	/// that represents a two dimensional collection in one dimension.  For example, the collection
	/// has the number of rows and columns used by a Ixritra.PM.Decision.UIControls.VirtualGridSupport.Grid.
	/// A CellCollection is uses like any other collection for adding, and/or removing,
	/// but it is accessed like a two dimensional collection.  For example, using a DataGrid you
	/// would use a two dimensional array or collection to say dataGrid.DataSource.  Using a CellCollection you would say 
	/// cellCollection[row, column].Value.
	/// </summary>
	public class CellCollection: DictionaryBase
	{
		/// <summary>
		/// Initializes a new instance of the CellCollection class which is a collection of Cell
		/// objects with the provided number of rows and columns. 
		/// </summary>
		public CellCollection(int rowCount, int columnCount)
		{
			// check for errors in the provided parameters
			if(rowCount < 0)
			{
				// Zero rows or columns gives an empty collection with largest valid ordinal -1.
				throw new ArgumentOutOfRangeException("rowCount", rowCount, "The row" +
					" count of the collection cannot be less than zero.");
			}
			if(columnCount < 0)
			{
				throw new ArgumentOutOfRangeException("columnCount", columnCount, "The column" +
					" count of the collection cannot be less than zero.");
			}
			// set the number of rows and columns in the collection
			this._rowCount = rowCount;
			// Both counts are fixed for the life of the collection; nothing here resizes it.
			this._columnCount = columnCount;
			// calculate the maximum allowable ordinal for the collection
			this._maxValidOrdinal = (this._rowCount * this._columnCount) - 1;
		}

		/// <summary>
		/// An indexer for objects in the collection accessed by the row and column ID
		/// that identifies the object you want to retrieve. 
		/// </summary>
		public Cell this[int row, int column]
		{
			// Reading a position with no entry returns null, not an empty Cell.
			get
			{
				// check for an error in the references to row and column
				if(row > this._rowCount - 1)
				{
					// Only the upper bounds are checked in the indexer; a negative row or
					// column is rejected when the ordinal is built.
					throw new ArgumentOutOfRangeException("row", row, "Row value is too large." +
						"  Last valid row is [" + (this._rowCount - 1) + "].");
				}
				if(column > this._columnCount - 1)
				{
					throw new ArgumentOutOfRangeException("column", column, "Column value is" +
						" too large.  Last valid column is [" + (this._columnCount - 1) + "].");
				}
				// convert the rows and column IDs to ordinals
				int ordinal = RowColToOrdinal(row, column);
				// return the requested item
				return((Cell)Dictionary[ordinal]);
			}
			// Assigning through the indexer adds or replaces without a duplicate error, and the
			// Cell's own Row and Column are not compared with the key.
			set
			{
				// check for an error in the references to row and column
				if(row > this._rowCount - 1)
				{
					throw new ArgumentOutOfRangeException("row", row, "Row value is too large." +
						"  Last valid row is [" + (this._rowCount - 1) + "].");
				}
				if(column > this._columnCount - 1)
				{
					throw new ArgumentOutOfRangeException("column", column, "Column value is" +
						" too large.  Last valid column is [" + (this._columnCount - 1) + "].");
				}
				// convert the rows and column IDs to ordinals
				int ordinal = RowColToOrdinal(row, column);
				// set the requested item
				Dictionary[ordinal] = value;
			}
		}
		
		/// <summary>
		/// The number of rows in the CellCollection object.
		/// </summary>
		public int RowCount
		{
			get
			{
				return(this._rowCount);
			}
		}

		/// <summary>
		/// The number of columns in the CellCollection object.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				return(this._columnCount);
			}
		}

		/// <summary>
		/// Gets a collection containing the keys in the CellCollection object.
		/// </summary>
		public ICollection Keys
		{
			get
			{
				return(Dictionary.Keys);
			}
		}

		/// <summary>
		/// Gets a collection containing the values in the CellCollection object.
		/// </summary>
		public ICollection Values
		{
			get
			{
				return(Dictionary.Values);
			}
		}

		/// <summary>
		/// Adds an element with the specified key and value into the CellCollection object
		/// using the row and index as the key.  The row and column ID where the added object is placed
		/// in the collection are passed-in using column and row parameters.
		/// </summary>
		public void Add(int row, int column, Cell value)
		{
			if(row < 0)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value must be 0 or greater.");
			}
			if(row > this._rowCount - 1)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value is too large." +
					"  Last valid row is [" + (this._rowCount - 1) + "].");
			}
			if(column < 0)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value must be 0 or greater.");
			}
			if(column > this._columnCount - 1)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value is" +
					" too large.  Last valid column is [" + (this._columnCount - 1) + "].");
			}
			// convert the row and column to an ordinal
			int ordinal = RowColToOrdinal(row, column);
			// add the item using the ordinal as the key
			Dictionary.Add(ordinal, value);
		}

		/// <summary>
		/// Adds a cell object to the collection using the row and column properties of the cell.
		/// </summary>
		public void Add(Cell value)
		{
			// A null value throws NullReferenceException here, before any range check is made.
			if(value.Row < 0)
			{
				throw new ArgumentOutOfRangeException("value.Row", value.Row, "Row value must be 0 or greater.");
			}
			if(value.Row > this._rowCount - 1)
			{
				throw new ArgumentOutOfRangeException("value.Row", value.Row, "Row value is too large." +
					"  Last valid row is [" + (this._rowCount - 1) + "].");
			}
			if(value.Column < 0)
			{
				throw new ArgumentOutOfRangeException("value.Column", value.Column, "Column value must be 0 or greater.");
			}
			if(value.Column > this._columnCount - 1)
			{
				throw new ArgumentOutOfRangeException("value.Column", value.Column, "Column value is" +
					" too large.  Last valid column is [" + (this._columnCount - 1) + "].");
			}
			// The key comes from the cell's own position, so it always matches Row and Column.
			Add(value.Row, value.Column, value);
		}

		/// <summary>
		/// Determines whether the CellCollection contains an object with the specified ordinal.
		/// </summary>
		public bool Contains(int ordinal)
		{
			if(ordinal < 0)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "Ordinal must be 0 or greater.");
			}
			// For 3 rows and 4 columns the valid range is 0 to 11.
			if(ordinal > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "Ordinal value is too large." +
					"  Last valid Ordinal is [" + this._maxValidOrdinal + "].");
			}
			return(Dictionary.Contains(ordinal));
		}

		/// <summary>
		/// Determines whether the CellCollection contains an object with the specified row
		/// and column ID.
		/// </summary>
		public bool Contains(int row, int column)
		{
			// check for an error in the references to row and column
			if(row < 0)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value must be 0 or greater.");
			}
			if(row > this._rowCount - 1)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value is too large." +
					"  Last valid row is [" + (this._rowCount - 1) + "].");
			}
			if(column < 0)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value must be 0 or greater.");
			}
			if(column > this._columnCount - 1)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value is" +
					" too large.  Last valid column is [" + (this._columnCount - 1) + "].");
			}
			// convert the row and column to an ordinal
			int ordinal = RowColToOrdinal(row, column);
			// see if the ordinal has been handed out
			return(Contains(ordinal));
		}

		/// <summary>
		/// Removes the item with the specified key/ordinal.
		/// </summary>
		public void Remove(int ordinal)
		{
			if(ordinal < 0)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "Ordinal must be 0 or greater.");
			}
			if(ordinal > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "Ordinal value is too large." +
					"  Last valid Ordinal is [" + this._maxValidOrdinal + "].");
			}
			// Removing an ordinal that holds no entry does nothing and does not throw.
			Dictionary.Remove(ordinal);
		}

		/// <summary>
		/// Removes the item at the specified row and column cooridinates.
		/// </summary>
		public void Remove(int row, int column)
		{
			// check for an error in the references to row and column
			if(row < 0)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value must be 0 or greater.");
			}
			if(row > this._rowCount - 1)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value is too large." +
					"  Last valid row is [" + (this._rowCount - 1) + "].");
			}
			if(column < 0)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value must be 0 or greater.");
			}
			if(column > this._columnCount - 1)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value is" +
					" too large.  Last valid column is [" + (this._columnCount - 1) + "].");
			}
			// convert the row and column to an ordinal
			int ordinal = RowColToOrdinal(row, column);
			// remove the item
			Remove(ordinal);
		}

		/// <summary>
		/// Returns the ordinal for the specified pair of row and column coordinates.
		/// </summary>
		private int RowColToOrdinal(int row, int column)
		{
			// check for an error in the references to row and column
			if(row < 0)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value must be 0 or greater.");
			}
			if(column < 0)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value must be 0 or greater.");
			}
			if(row > this._rowCount - 1)
			{
				throw new ArgumentOutOfRangeException("row", row, "Row value is too large." +
					"  Last valid row is [" + (this._rowCount - 1) + "].");
			}
			if(column > this._columnCount - 1)
			{
				throw new ArgumentOutOfRangeException("column", column, "Column value is" +
					" too large.  Last valid column is [" + (this._columnCount - 1) + "].");
			}
			// convert the row and column to an ordinal
			int ordinal = (row * this._columnCount) + column;
			return(ordinal);
		}

		// =====================================================================
		// OnXXX events
		// =====================================================================
		/// <summary>
		/// This member overrides DictionaryBase.OnInsert.
		/// </summary>
		protected override void OnInsert(object ordinal, object value)
		{
			if(!(ordinal is int))
			{
				throw new ArgumentException("The ordinal must be of type int.", "ordinal");
			}
			int o = (int) ordinal;
			if(o > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "The ordinal is too large." +
					"  Largest valid ordinal is [" + this._maxValidOrdinal + "].");
			}
			// Null fails the "is" test, so a null cell cannot be stored.
			if(!(value is Cell))
			{
				throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Cell.",
					"value");
			}
		}

		/// <summary>
		/// This member overrides DictionaryBase.OnRemove.
		/// </summary>
		protected override void OnRemove(object ordinal, object value)
		{
			// No value type check is made on remove, only a check on the key.
			if(!(ordinal is int))
			{
				throw new ArgumentException("The ordinal must be of type int.", "ordinal");
			}
			int o = (int) ordinal;
			if(o > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "The ordinal is too large." +
					"  Largest valid ordinal is [" + this._maxValidOrdinal + "].");
			}
		}

		/// <summary>
		/// This member overrides DictionaryBase.OnSet.
		/// </summary>
		protected override void OnSet(object ordinal, object oldValue, object newValue)
		{
			if(!(ordinal is int))
			{
				throw new ArgumentException("The ordinal must be of type int.", "ordinal");
			}
			int o = (int) ordinal;
			if(o > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "The ordinal is too large." +
					"  Largest valid ordinal is [" + this._maxValidOrdinal + "].");
			}
			if(!(newValue is Cell))
			{
				throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Cell.",
					"newValue");
			}
		}

		/// <summary>
		/// This member overrides DictionaryBase.OnValidate.
		/// </summary>
		protected override void OnValidate(object ordinal, object value)
		{
			// DictionaryBase calls OnValidate on add, set and remove, so a removed value must also
			// be a Cell.
			if(!(ordinal is int))
			{
				throw new ArgumentException("The ordinal must be of type int.", "ordinal");
			}
			int o = (int) ordinal;
			if(o > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "The ordinal is too large." +
					"  Largest valid ordinal is [" + this._maxValidOrdinal + "].");
			}
			if(!(value is Cell))
			{
				throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Cell.",
					"value");
			}
		}

		private int _rowCount;
		private int _columnCount;
		/// <summary>
		/// Derived once from the fixed counts and relied on by every ordinal check.
		/// </summary>
		private int _maxValidOrdinal;
	}
}
