using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection
	/// is a collection of Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
	/// objects and is derived from CollectionBase.
	/// </summary>
	public class OverViewHeaderDataCollection: CollectionBase
	{
		/// <summary>
		/// Used to access individual Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// objects in the Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection
		/// using the object's zero based index.
		/// </summary>
		public OverViewHeaderData this[int index]
		{
			get
			{
				return((OverViewHeaderData)List[index]);
			}
			set
			{
				List[index] = value;
			}
		}
    
		/// <summary>
		/// Adds a Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// to the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection.
		/// </summary>
		/// <param name="value">
		/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// that represents the colunn to add.
		/// </param>
		/// <returns>
		/// The zero based index where the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// was inserted.
		/// </returns>
		public int Add(OverViewHeaderData value)
		{
			return(List.Add(value));
		}

		/// <summary>
		/// Gets the zero-based index of the specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// in the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection.
		/// </summary>
		/// <param name="value">
		/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// that represents the description of the item to locate in the 
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection.
		/// </param>
		/// <returns>
		/// The zero-based index of the item in the 
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection
		/// that corresponds to the specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// , if found; otherwise, -1.
		/// </returns>
		public int IndexOf(OverViewHeaderData value)
		{
			return(List.IndexOf(value));
		}
    
		/// <summary>
		/// Inserts a Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// into the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection at
		/// the specified index.
		/// </summary>
		/// <param name="index">
		/// The zero-based index where the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// should be inserted.
		/// </param>
		/// <param name="value">
		/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// that represents the item to insert.
		/// </param>
		public void Insert(int index, OverViewHeaderData value)
		{
			List.Insert(index, value);
		}
    
		/// <summary>
		/// Removes the specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// from the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection.
		/// </summary>
		/// <param name="value">
		/// The
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// to remove from the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection
		/// .
		/// </param>
		public void Remove(OverViewHeaderData value)
		{
			List.Remove(value);
		}
    
		/// <summary>
		/// Determines whether a specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// is in the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection.
		/// </summary>
		/// <param name="value">
		/// The
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// to locate in the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection.
		/// </param>
		/// <returns>
		/// True if the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData
		/// is found in the 
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderDataCollection;
		/// otherwise, false.
		/// </returns>
		public bool Contains(OverViewHeaderData value)
		{
			return(List.Contains(value));
		}

		// =====================================================================
		// OnXXX events
		// =====================================================================
		protected override void OnInsert(int index, object value)
		{
			// A null entry is accepted, so code reading RowColumnIndex or Header must check for
			// null entries first.
			if(value != null && !(value is OverViewHeaderData))
			{
				throw new ArgumentException("The value must be of type" +
					" Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData.", "value");
			}
		}

		/// <summary>
		/// Replacing an entry through the indexer applies the same type rule as OnInsert.
		/// </summary>
		protected override void OnSet(int index, object oldValue, object newValue)
		{
			if(newValue != null && !(newValue is OverViewHeaderData))
			{
				throw new ArgumentException("The new value must be of type" +
					" Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData.", "newValue");
			}
		}

		/// <summary>
		/// CollectionBase also calls this on remove; null is allowed, just as on insert.
		/// </summary>
		protected override void OnValidate(object value)
		{
			if(value != null && !(value is OverViewHeaderData))
			{
				throw new ArgumentException("The value must be of type" +
					" Ixritra.PM.Decision.UIControls.VirtualGridSupport.OverViewHeaderData.");
			}
		}
	}
}
