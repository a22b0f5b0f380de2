/*
 * A strongly typed list of Zone objects built on CollectionBase. The typed members forward to the
 * inner List, and the OnValidate, OnInsert and OnSet overrides all call Verify. Verify throws
 * ArgumentException for null or any non-Zone value, so the list holds only Zone instances.
 */
using System;
using System.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// Summary description for ZoneCollection.
	/// </summary>
	public class ZoneCollection : CollectionBase
	{
		public Zone this[int index]
		{
			get
			{
				return (Zone)List[index];
			}
			set
			{
				List[index] = value as Zone;
			}
		}

		public int Add(Zone value)
		{
			return List.Add(value);
		}
		public int IndexOf(Zone value)
		{
			return List.IndexOf(value);
		}
		public void Insert(int index, Zone value)
		{
			List.Insert(index, value);
		}
		public void Remove(Zone value)
		{
			List.Remove(value);
		}
		public bool Contains(Zone value)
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
		/// Rejects null as well as foreign types. Contains and IndexOf are not routed through this
		/// check.
		/// </summary>
		private void Verify(Object value)
		{
			if (value == null || !(value is Zone))
			{
				throw new System.ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Zone", "value");
			}
		}
	}
}
