/*
 * A strongly typed list of Indicator objects built on CollectionBase. The typed members forward to
 * the inner List, and CollectionBase calls OnValidate, OnInsert and OnSet around each change. Each
 * of these hooks runs Verify, so a null or wrongly typed item is rejected before it is stored.
 */
using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// Summary description for IndicatorCollection.
	/// </summary>
	public class IndicatorCollection : CollectionBase
	{
		public Indicator this[int index]
		{
			get
			{
				return (Indicator)List[index];
			}
			set
			{
				List[index] = value as Indicator;
			}
		}

		public int Add(Indicator value)
		{
			return List.Add(value);
		}
		public int IndexOf(Indicator value)
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, Indicator value)
		{
			List.Insert(index, value);
		}
		public void Remove(Indicator value)
		{
			List.Remove(value);
		}
		public bool Contains(Indicator value)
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
		/// Throws ArgumentException for null, so Add(null) or an indexer assignment of null fails.
		/// CollectionBase also validates on Remove.
		/// </summary>
		private void Verify(Object value)
		{
			if (value == null || !(value is Indicator))
			{
				throw new System.ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Indicator", "value");
			}
		}
	}
}
