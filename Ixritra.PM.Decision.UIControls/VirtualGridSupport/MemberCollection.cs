using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A collection of Member objects.
	/// </summary>
	public class MemberCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Member item indexer.
		/// </summary>
		public Member this[int index]
		{
			get
			{
				// The cast cannot fail for items added through this collection because OnValidate
				// rejects other types.
				return (Member)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Adds an item.
		/// </summary>
		/// <param name="value">The item to add.</param>
		/// <returns>The index of the item within the collection.</returns>
		public int Add(Member value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Obtains the index of a specific item in the collection.
		/// </summary>
		/// <param name="value">The item to find.</param>
		/// <returns>The index of the item or -1 if the item is not in the collection.</returns>
		public int IndexOf(Member value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts an item into the collection at a specific index.
		/// </summary>
		/// <param name="index">The index at which to insert.</param>
		/// <param name="value">The item to insert.</param>
		public void Insert(int index, Member value)
		{
			List.Insert(index, value);
		}

		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		/// <param name="value">The item to remove.</param>
		public void Remove(Member value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Looks for an item in this collection.
		/// </summary>
		/// <param name="value">The item to find.</param>
		/// <returns>Whether the item is in the collection or not.</returns>
		public bool Contains(Member value)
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
			// Null members are allowed, unlike in DimensionGroupCollection, so indexer reads may
			// return null.
			if (value != null)
			{
				if (!(value is Member))
				{
					throw new ArgumentException("The value must be of type " + typeof(Member) + ".", "value");
				}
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
			if (newValue != null)
			{
				if (!(newValue is Member))
				{
					throw new ArgumentException("The new value must be of type " + typeof(Member) + ".", "newValue");
				}
			}
		}

		/// <summary>
		/// Called after the new value is inserted during an insert or set operation.
		/// </summary>
		/// <param name="value">The value that is being validated.</param>
		protected override void OnValidate(Object value)
		{
			// This type check runs for every insert and set in CollectionBase, so the type checks
			// in OnInsert and OnSet repeat it.
			if (value != null)
			{
				if (!(value is Member))
				{
					throw new ArgumentException("The value must be of type " + typeof(Member) + ".");
				}
			}
		}
	}
}
