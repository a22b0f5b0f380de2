using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A Dimension.DimensionCollection is a collection of Dimension objects and is
	/// derived from CollectionBase.
	/// </summary>
	public class DimensionCollection: CollectionBase
	{
		/// <summary>
		/// Used to access individual Dimension objects in the
		/// Dimension.DimensionCollection using the object's zero based index.
		/// </summary>
		public Dimension this[int index]  
		{  
			get  
			{  
				return((Dimension)List[index]);
			}  
			set  
			{  
				List[index] = value;  
			}  
		}  
    
		/// <summary>
		/// Adds a Dimension to the Dimension.DimensionCollection.
		/// </summary>
		/// <param name="value">
		/// A Dimension that represents the dimension to add.
		/// </param>
		/// <returns>
		/// The zero based index where the Dimension was inserted.
		/// </returns>
		public int Add(Dimension value)  
		{  
			return(List.Add(value));
		}  

		/// <summary>
		/// Gets the zero-based index of the specified Dimension in the
		/// Dimension.DimensionCollection.
		/// </summary>
		/// <param name="value">
		/// A Dimension that represents the description of the item to locate in the 
		/// Dimension.DimensionCollection.
		/// </param>
		/// <returns>
		/// The zero-based index of the item in the Dimension.DimensionCollection that
		/// corresponds to the specified Dimension, if found; otherwise, -1.
		/// </returns>
		public int IndexOf(Dimension value)  
		{  
			return(List.IndexOf(value));  
		}  
    
		/// <summary>
		/// Inserts a Dimension into the Dimension.DimensionCollection at the specified
		/// index.
		/// </summary>
		/// <param name="index">
		/// The zero-based index where the Dimension should be inserted.
		/// </param>
		/// <param name="value">
		/// A Dimension that represents the item to insert.
		/// </param>
		public void Insert(int index, Dimension value)  
		{  
			List.Insert(index, value);  
		}  
    
		/// <summary>
		/// Removes the specified Dimension from the Dimension.DimensionCollection.
		/// </summary>
		/// <param name="value">
		/// The Dimension to remove from the Dimension.DimensionCollection.
		/// </param>
		public void Remove(Dimension value)  
		{  
			List.Remove(value);  
		}  
    
		/// <summary>
		/// Determines whether a specified Dimension is in the
		/// Dimension.DimensionCollection.
		/// </summary>
		/// <param name="value">
		/// The Dimension to locate in the Dimension.DimensionCollection.
		/// </param>
		/// <returns>
		/// True if the Dimension is found in the Dimension.DimensionCollection; otherwise, false.
		/// </returns>
		public bool Contains(Dimension value)  
		{  
			return(List.Contains(value));  
		}  

		// =====================================================================
		// OnXXX events
		// =====================================================================
		protected override void OnInsert(int index, object value)  
		{  
			// Unlike the header collections, null is rejected here, because null fails the "is"
			// test.
			if(!(value is Dimension))  
			{  
				throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension.",  
					"value");  
			}  
		}  

		protected override void OnSet(int index, object oldValue, object newValue)  
		{  
			if(!(newValue is Dimension))  
			{  
				throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension.",
					"newValue");  
			}  
		}  

		protected override void OnValidate(object value)  
		{  
			// CollectionBase also calls this on remove, so removing null throws here rather than
			// being ignored.
			if(!(value is Dimension))  
			{  
				throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension.");  
			}  
		}  
	}
}
