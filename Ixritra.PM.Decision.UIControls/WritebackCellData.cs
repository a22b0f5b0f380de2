using System.Collections;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// A WritebackCell object is used to represent individual cells that may or
	/// may not be used in a writeback.  To best handle situations where a step back
	/// is done a qualification for the cell is kept.
	/// </summary>
	public class WritebackCellData
	{
		/// <summary>
		/// Initializes the WritebackCell.
		/// </summary>
		public WritebackCellData()
		{
			// Members starts empty rather than null, so callers can add to it at once.
			this._members = new ArrayList();
		}

		// new value if cell was changed by editing
		private object _value = (object)0d;
		// members used when cell was changed by editing
		private ArrayList _members;
		/// <summary>
		/// Gets the list of cell value borrowing members for this cell.
		/// </summary>
		public ArrayList Members
		{
			get
			{
				return(this._members);
			}
		}

		/// <summary>
		/// Gets the cell's borrowed value.
		/// </summary>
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
	}
}
