using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection
	/// is a collection of Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
	/// objects and is derived from CollectionBase.
	/// </summary>
	public class HeaderCollection: CollectionBase
	{
		/// <summary>
		/// Used to access individual Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// objects in the Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection
		/// using the object's zero based index.
		/// </summary>
		public Header this[int index]
		{
			get
			{
				return((Header)List[index]);
			}
			set
			{
				List[index] = value;
			}
		}
    
		/// <summary>
		/// Adds a Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// to the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection.
		/// </summary>
		/// <param name="value">
		/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// that represents the colunn to add.
		/// </param>
		/// <returns>
		/// The zero based index where the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// was inserted.
		/// </returns>
		public int Add(Header value)
		{
			return(List.Add(value));
		}

		/// <summary>
		/// Gets the zero-based index of the specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// in the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection.
		/// </summary>
		/// <param name="value">
		/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// that represents the description of the item to locate in the 
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection.
		/// </param>
		/// <returns>
		/// The zero-based index of the item in the 
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection
		/// that corresponds to the specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// , if found; otherwise, -1.
		/// </returns>
		public int IndexOf(Header value)
		{
			return(List.IndexOf(value));
		}
    
		/// <summary>
		/// Inserts a Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// into the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection at
		/// the specified index.
		/// </summary>
		/// <param name="index">
		/// The zero-based index where the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// should be inserted.
		/// </param>
		/// <param name="value">
		/// A Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// that represents the item to insert.
		/// </param>
		public void Insert(int index, Header value)
		{
			List.Insert(index, value);
		}
    
		/// <summary>
		/// Removes the specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// from the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection.
		/// </summary>
		/// <param name="value">
		/// The
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// to remove from the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection
		/// .
		/// </param>
		public void Remove(Header value)
		{
			List.Remove(value);
		}
    
		/// <summary>
		/// Determines whether a specified
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// is in the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection.
		/// </summary>
		/// <param name="value">
		/// The
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// to locate in the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection.
		/// </param>
		/// <returns>
		/// True if the
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header
		/// is found in the 
		/// Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection;
		/// otherwise, false.
		/// </returns>
		public bool Contains(Header value)
		{
			return(List.Contains(value));
		}

		// =====================================================================
		// OnXXX events
		// =====================================================================
		protected override void OnInsert(int index, object value)
		{
			// A null header is accepted, so readers of this collection must check for null
			// entries.
			if(value != null && !(value is Header))
			{
				throw new ArgumentException("The value must be of type" +
					" Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header.", "value");
			}
		}

		/// <summary>
		/// This applies the same type rule as OnInsert when an existing entry is replaced through
		/// the indexer.
		/// </summary>
		protected override void OnSet(int index, object oldValue, object newValue)
		{
			if(newValue != null && !(newValue is Header))
			{
				throw new ArgumentException("The new value must be of type" +
					" Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header.", "newValue");
			}
		}

		/// <summary>
		/// CollectionBase also calls this on remove, so a non-Header value cannot be removed
		/// either.
		/// </summary>
		protected override void OnValidate(object value)
		{
			if(value != null && !(value is Header))
			{
				throw new ArgumentException("The value must be of type" +
					" Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header.");
			}
		}
	}
}
