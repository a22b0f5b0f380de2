using System;
using Ixritra.PM.Decision;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
    /// <summary>
    /// This class defines a single member and style that describes a
    /// dimension group's row or column. A dimension group divides
    /// the grid into independent subgroupings, and each row or column
    /// in the grid defines a member and style.
    /// </summary>
    public class RowOrColumn 
    {
        /// <summary>
        /// This collection holds a set of related headers.
        /// </summary>
        private HeaderCollection _headers;
		/// <summary>
		/// The style that formats the header cell.
		/// </summary>
        private Style _headerStyle;
		/// <summary>
		/// The style that formats all of the cells in row or column.
		/// </summary>
        private Style _dataStyle;
		/// <summary>
		/// Holds the dimension group index that this object refers to.
		/// Dim group index = 9 if this object is ON the PageEdge.
		/// </summary>
        private int _dimensionGroupIndex = -1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RowOrColumn()
        {
        }

        /// <summary>
        /// Constructor that takes as input headers, the dimension group (down or
        /// across) to which these headers apply, and two Style objects.
        /// </summary>
        public RowOrColumn(HeaderCollection headers, int dimensionGroupIndex, Style headerStyle, Style dataStyle)
        {
            if (headers == null)
            {
                throw new ArgumentNullException("headers", "The collection of headers cannot be null.");
            }

			// 9 is the page edge value, so it passes this non-negative check as an ordinary index.
			// The parameterless constructor leaves the index -1 and the headers null.
			if (dimensionGroupIndex < 0)
			{
				throw new ArgumentOutOfRangeException("dimensionGroupIndex", "A dimension group index must be 0 or a positive value.");
			}

            this._headers = headers;
			this._dimensionGroupIndex = dimensionGroupIndex;
            // Either style may be null. Only headers and the index are validated.
            this._headerStyle = headerStyle;
            this._dataStyle = dataStyle;
        }

		/// <summary>
		/// Gets the headers collection; this is read-only.
		/// </summary>
        public HeaderCollection Headers
        {
            get
            {
                return _headers;
            }
        }

		/// <summary>
		/// Gets the dimension group index that this row or column is a part of. Dim group
		/// index = 9 if this object represents the PageEdge, and it will be 0 or a positive
		/// value otherwise.
		/// </summary>
		public int DimensionGroupIndex
		{
			get
			{
				return _dimensionGroupIndex;
			}
		}

		/// <summary>
		/// Gets or sets the header style.
		/// </summary>
		public Style HeaderStyle
		{
			get
			{
				return _headerStyle;
			}
			set
			{
				_headerStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the data style.
		/// </summary>
        public Style DataStyle
        {
            get
            {
                return _dataStyle;
            }
            set
            {
                _dataStyle = value;
            }
        }
    }
}
