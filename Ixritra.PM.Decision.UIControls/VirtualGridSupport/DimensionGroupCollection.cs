using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A collection of DimensionGroup objects.
	/// </summary>
	public class DimensionGroupCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// DimensionGroup item indexer.
		/// </summary>
		public DimensionGroup this[int index]
		{
			get
			{
				// The cast always holds because only DimensionGroup values can be stored.
				return (DimensionGroup)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		/// <param name="value">The item to add.</param>
		/// <returns>The index of the item within the collection.</returns>
		public int Add(DimensionGroup value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Obtains the index of a specific item.
		/// </summary>
		/// <param name="value">The item to find.</param>
		/// <returns>The index of the specific item or -1 if the item does not exist.</returns>
		public int IndexOf(DimensionGroup value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts an item into the collection at a specific index.
		/// </summary>
		/// <param name="index">The index to insert the item at.</param>
		/// <param name="value">The item to insert.</param>
		public void Insert(int index, DimensionGroup value)
		{
			List.Insert(index, value);
		}

		/// <summary>
		/// Removes a specific item from the collection.
		/// </summary>
		/// <param name="value">The item to remove.</param>
		public void Remove(DimensionGroup value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Determines whether a specific item is in the collection.
		/// </summary>
		/// <param name="value">The item to find.</param>
		/// <returns>Whether the specific item exists in the collection or not.</returns>
		public bool Contains(DimensionGroup value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// This method is called before the new value is inserted during an insertion operation.
		/// </summary>
		/// <param name="index">The index at which to perform the insert operation.</param>
		/// <param name="value">The value to be inserted.</param>
		protected override void OnInsert(int index, Object value)
		{
			// Null fails the is test, so null groups are rejected; the grid size properties read
			// every group without null checks.
			if (!(value is DimensionGroup))
			{
				throw new ArgumentException("The value must be of type " + typeof(DimensionGroup) + ".", "value");
			}
		}

		/// <summary>
		/// This method is called before the new value is inserted during a set operation (the changes to the collection
		/// occur after OnSet completes).
		/// </summary>
		/// <param name="index">The index at which to perform the set operation.</param>
		/// <param name="oldValue">The current value located at index.</param>
		/// <param name="newValue">The new value to be set in the collection at the specified index.</param>
		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			if (!(newValue is DimensionGroup))
			{
				throw new ArgumentException("The newValue must be of type " + typeof(DimensionGroup) + ".", "newValue");
			}
		}

		/// <summary>
		/// Called after the new value is inserted during an insert or set operation.
		/// </summary>
		/// <param name="value">The value that is being validated.</param>
		protected override void OnValidate(Object value)
		{
			// CollectionBase calls this for insert, set and remove, so removing null or a
			// non-group value also throws here.
			if (!(value is DimensionGroup))
			{
				throw new ArgumentException("The value must be of type " + typeof(DimensionGroup) + ".");
			}
		}
	}
}
