// Stand-in for the vendor base library (Infragistics.Shared), written from the tree control's calls only.
using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>
	/// Enumerator over a collection, by index when the collection is a list, so a collection changed
	/// during the walk does not throw.
	/// </summary>
	public class DisposableObjectEnumeratorBase : IEnumerator, IDisposable
	{
		private IList list;
		private IEnumerator inner;
		private int index = -1;

		public DisposableObjectEnumeratorBase( IEnumerable collection )
		{
			this.list = collection as IList;

			if ( this.list == null )
				this.inner = collection.GetEnumerator();
		}

		public object Current
		{
			get
			{
				if ( this.inner != null )
					return this.inner.Current;

				if ( this.index < 0 || this.index >= this.list.Count )
					throw new InvalidOperationException();

				return this.list[this.index];
			}
		}

		public bool MoveNext()
		{
			if ( this.inner != null )
				return this.inner.MoveNext();

			this.index++;
			return this.index < this.list.Count;
		}

		public void Reset()
		{
			if ( this.inner != null )
				this.inner.Reset();
			this.index = -1;
		}

		public void Dispose()
		{
			this.list = null;
			this.inner = null;
		}
	}

	/// <summary>
	/// A collection of sub-objects kept in a list; it listens to nothing by itself.
	/// </summary>
	[Serializable]
	public abstract class SubObjectsCollectionBase : SubObjectBase, ICollection
	{
		private ArrayList list;

		protected virtual int InitialCapacity { get { return 10; } }

		/// <summary>
		/// The items, created on first use with the initial capacity.
		/// </summary>
		protected ArrayList List
		{
			get
			{
				if ( this.list == null )
					this.list = new ArrayList( Math.Max( 0, this.InitialCapacity ) );
				return this.list;
			}
		}

		public abstract bool IsReadOnly { get; }

		public int Count { get { return this.list == null ? 0 : this.list.Count; } }

		public bool IsSynchronized { get { return false; } }

		public object SyncRoot { get { return this; } }

		public bool Contains( object item )
		{
			return this.list != null && this.list.Contains( item );
		}

		public int IndexOf( object item )
		{
			return this.list == null ? -1 : this.list.IndexOf( item );
		}

		public void CopyTo( Array array, int index )
		{
			this.List.CopyTo( array, index );
		}

		protected virtual object GetItem( int index )
		{
			return this.List[index];
		}

		protected int InternalAdd( object item )
		{
			return this.List.Add( item );
		}

		protected void InternalInsert( int index, object item )
		{
			this.List.Insert( index, item );
		}

		protected void InternalRemove( object item )
		{
			this.List.Remove( item );
		}

		protected void InternalClear()
		{
			if ( this.list != null )
				this.list.Clear();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.List.GetEnumerator();
		}
	}

	/// <summary>
	/// A collection whose items can also be found by their key.
	/// </summary>
	[Serializable]
	public abstract class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
	{
		/// <summary>
		/// The item with that key, or null.
		/// </summary>
		protected virtual object GetItem( string key )
		{
			if ( key == null || key.Length == 0 )
				return null;

			for ( int i = 0; i < this.Count; i++ )
			{
				KeyedSubObjectBase item = this.List[i] as KeyedSubObjectBase;
				if ( item != null && item.Key == key )
					return item;
			}

			return null;
		}
	}
}
