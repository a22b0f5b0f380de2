using System;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// An OverViewHeaderData object is used to store an association between a row or a column
	/// and some header information from a dimension.
	/// </summary>
	public class OverViewHeaderData
	{
		/// <summary>
		/// Instantiates an OverViewHeaderData object.
		/// </summary>
		/// <param name="rowColumnIndex">The index of the row or column associated with the header.</param>
		/// <param name="header">The header associated with the row or column.</param>
		public OverViewHeaderData(int rowColumnIndex, Header header)
		{
			// Only the lower bound is checked, because this type does not know the grid size.
			if(rowColumnIndex < 0)
			{
				throw new ArgumentOutOfRangeException("rowColumnIndex", "A row or column" +
					" index must be 0 or greater.");
			}
			// The header is required here, but the Header setter accepts null afterwards.
			if(header == null)
			{
				throw new ArgumentNullException("header", "A header must be specified for the" +
					" OverViewHeaderData object.");
			}
			this._rowColumnIndex = rowColumnIndex;
			this._header = header;
		}

		/// <summary>
		/// Gets or sets the index of the row or column with which this object is associated.
		/// </summary>
		public int RowColumnIndex
		{
			get
			{
				return(this._rowColumnIndex);
			}
			// The setter does not check for a negative index the way the constructor does.
			set
			{
				this._rowColumnIndex = value;
			}
		}

		/// <summary>
		/// Gets or sets the header with which this object is associated.
		/// </summary>
		public Header Header
		{
			get
			{
				return(this._header);
			}
			set
			{
				this._header = value;
			}
		}
	
		private int _rowColumnIndex;
		private Header _header;
	}
}
