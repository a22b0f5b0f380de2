/*
 * A strongly typed list of Scale objects built on CollectionBase. The typed members forward to the
 * inner List, and the OnValidate, OnInsert and OnSet overrides all call Verify. Verify throws
 * ArgumentException for null or any non-Scale value, so the list holds only Scale instances.
 */
using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// Summary description for ScaleCollection.
	/// </summary>
	public class ScaleCollection : CollectionBase
	{
		public Scale this[int index]
		{
			get
			{
				return (Scale)List[index];
			}
			set
			{
				List[index] = value as Scale;
			}
		}

		public int Add(Scale value)
		{
			return List.Add(value);
		}
		public int IndexOf(Scale value)
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, Scale value)
		{
			List.Insert(index, value);
		}
		public void Remove(Scale value)
		{
			List.Remove(value);
		}
		public bool Contains(Scale value)
		{
			return List.Contains(value);
		}

		// Make sure the value are the right type
		protected override void OnInsert(int index,Object value)
		{
			Verify(value);
		}
		protected override void OnSet(int index,Object oldValue,Object newValue)
		{
			Verify(newValue);
		}
		protected override void OnValidate(Object value)
		{
			Verify(value);
		}
		/// <summary>
		/// A null argument fails the first test, so Add(null) is rejected even though its parameter
		/// type is Scale.
		/// </summary>
		private void Verify(Object value)
		{
			if (value == null || !(value is Scale))
			{
				throw new System.ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Scale", "value");
			}
		}
	}
}
