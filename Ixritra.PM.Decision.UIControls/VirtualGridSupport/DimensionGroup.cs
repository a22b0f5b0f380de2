using System;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A dimension group is used to hold multiple dimensions along with the
	/// number of rows or columns that a given dimension collection will
	/// take up in a grid.  This allows the number of rows or columns to be
	/// managed along with a collection of dimensions - providing support
	/// for things like hiding members.  
	/// </summary>
	public class DimensionGroup
	{
		/// <summary>
		/// Instantiates a dimension group.
		/// </summary>
		/// <param name="onGridDimensions">The dimensions in the group.</param>
		/// <param name="size">The number of rows or columns taken up by the group.</param>
		public DimensionGroup(DimensionCollection onGridDimensions, int size)
		{
			// A null list is rejected, but an empty collection is allowed.
			if(onGridDimensions == null)
			{
				throw new ArgumentNullException("onGridDimensions", "The list of dimensions in the dimension" +
					" group cannot be null.");
			}
			// A size of 0 is allowed, for example when every row or column in the group is hidden.
			if(size < 0)
			{
				throw new ArgumentException("The size of the dimension group cannot be less" +
					" than 0", "size");
			}
			// The caller's collection is stored by reference, so later changes to it show up in
			// Dimensions.
			this._onGridDimensions = onGridDimensions;
			this._size = size;
		}

		/// <summary>
		/// Gets the dimensions in the group.
		/// </summary>
		public DimensionCollection Dimensions
		{
			get
			{
				return(this._onGridDimensions);
			}
		}

		/// <summary>
		/// Gets the number of rows or columns taken up by the dimension group.
		/// </summary>
		public int Size
		{
			get
			{
				return(this._size);
			}
		}

		// dimensions in the dimension group
		private DimensionCollection _onGridDimensions = new DimensionCollection();
		// number of rows or columns taken up by this group
		private int _size;
	}
}
