using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A WritebackCellCollection is a DictionaryBase derived collection of WritebackCellData objects
	/// that represents a two dimensional collection in one dimension.  For example, the collection
	/// has the number of rows and columns used by a Ixritra.PM.Decision.UIControls.VirtualGridSupport.Grid.
	/// A WritebackCellDataCollection is uses like any other collection for adding, and/or removing,
	/// but it is accessed like a two dimensional collection.  For example, using a DataGrid you
	/// would use a two dimensional array or collection to say dataGrid.DataSource.  Using a 
	/// WritebackCellDataCollection you would say 
	/// writebackCellDataCollection[row, column].DataSource.
	/// </summary>
	public class WritebackCellCollection: DictionaryBase
	{
		/// <summary>
		/// Initializes a new instance of the WritebackCellCollection class which is a collection of WritebackCellData
		/// objects with the provided number of rows and columns. 
		/// </summary>
		public WritebackCellCollection(int rowCount, int columnCount)
		{
			// check for errors in the provided parameters
			if(rowCount < 0)
			{
				// Zero rows or columns is accepted and gives an empty collection whose largest
				// valid ordinal is -1, so every ordinal-based call then throws.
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
			// Both counts are fixed for the life of the collection; nothing here resizes it, so a
			// grid with new dimensions needs a new collection.
			this._columnCount = columnCount;
			// calculate the maximum allowable ordinal for the collection
			this._maxValidOrdinal = (this._rowCount * this._columnCount) - 1;
		}

		/// <summary>
		/// An indexer for objects in the collection accessed by the row and column ID
		/// that identifies the object you want to retrieve. 
		/// </summary>
		public object this[int row, int column]
		{
			// Only the upper bounds are checked here; a negative row or column is rejected when the
			// ordinal is built, since it could map to a negative or wrong ordinal, for example
			// row 1, column -1 with 4 columns gives ordinal 3, which is row 0, column 3.
			get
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
				// return the requested item
				return Dictionary[ordinal];
			}
			// Assigning through the indexer adds the key when it is absent, so unlike Add it never
			// throws for a duplicate position.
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
		/// The number of rows in the WritebackCellCollection object.
		/// </summary>
		public int RowCount
		{
			get
			{
				return(this._rowCount);
			}
		}

		/// <summary>
		/// The number of columns in the WritebackCellCollection object.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				return(this._columnCount);
			}
		}

		/// <summary>
		/// Gets a collection containing the keys in the WritebackCellCollection object.
		/// </summary>
		public ICollection Keys
		{
			get
			{
				return(Dictionary.Keys);
			}
		}

		/// <summary>
		/// Gets a collection containing the values in the WritebackCellCollection object.
		/// </summary>
		public ICollection Values
		{
			get
			{
				return(Dictionary.Values);
			}
		}

		/// <summary>
		/// Adds an element with the specified key and value into the WritebackCellCollection object
		/// using the row and index as the key.  The row and column ID where the added object is placed
		/// in the collection are passed-in using column and row parameters.
		/// </summary>
		public void Add(int row, int column, object value)
		{
			// Bounds are checked before the ordinal is built because a column past the end would
			// otherwise alias a cell in the next row, for example row 0, column 4 with 4 columns
			// gives ordinal 4, which is row 1, column 0.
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
		/// Determines whether the WritebackCellCollection object contains an object with the specified ordinal.
		/// </summary>
		public bool Contains(int ordinal)
		{
			if(ordinal < 0)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "Ordinal must be 0 or greater.");
			}
			// Ordinals run row by row from 0 to rowCount * columnCount - 1, for example 0 to 11
			// for 3 rows and 4 columns.
			if(ordinal > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "Ordinal value is too large." +
					"  Last valid Ordinal is [" + this._maxValidOrdinal + "].");
			}
			return(Dictionary.Contains(ordinal));
		}

		/// <summary>
		/// Determines whether the WritebackCellCollection contains an object with the specified row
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
		/// Returns the column ID that corresponds to the specified ordinal.
		/// </summary>
		public int GetColumnIDFromOrdinal(int ordinal)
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
			// For 4 columns, ordinal 6 gives column 6 % 4 = 2.
			return(ordinal % this._columnCount);
		}

		/// <summary>
		/// Returns the row ID that corresponds to the specified ordinal.
		/// </summary>
		public int GetRowIDFromOrdinal(int ordinal)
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
			// For 4 columns, ordinal 6 gives row 6 / 4 = 1, so ordinal 6 is row 1, column 2.
			return(ordinal / this._columnCount);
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
			// Keys must be boxed ints, because every lookup elsewhere builds the key as an int
			// ordinal.
			if(!(ordinal is int))
			{
				throw new ArgumentException("The ordinal must be of type int.", "ordinal");
			}
			int o = (int) ordinal;
			// Only the upper bound is checked in these hooks; the public methods reject negative
			// ordinals before they reach here.
			if(o > this._maxValidOrdinal)
			{
				throw new ArgumentOutOfRangeException("ordinal", ordinal, "The ordinal is too large." +
					"  Largest valid ordinal is [" + this._maxValidOrdinal + "].");
			}
		}

		/// <summary>
		/// This member overrides DictionaryBase.OnRemove.
		/// </summary>
		protected override void OnRemove(object ordinal, object value)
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
		}

		/// <summary>
		/// This member overrides DictionaryBase.OnValidate.
		/// </summary>
		protected override void OnValidate(object ordinal, object value)
		{
			// DictionaryBase calls OnValidate on every add, set and remove, so this repeats the
			// checks in the other hooks; any value type, null included, is accepted in this
			// collection.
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

		private int _rowCount;
		private int _columnCount;
		/// <summary>
		/// Cached as rowCount * columnCount - 1 in the constructor and valid only because the
		/// counts never change.
		/// </summary>
		private int _maxValidOrdinal;
	}
}
