using System;
using System.Collections;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The selected nodes of a tree, in the order they were selected. Changing it through the tree's
	/// own collection raises BeforeSelect and AfterSelect; a collection handed to those events is a
	/// plain list of the nodes.
	/// </summary>
	public class SelectedNodesCollection : SubObjectsCollectionBase, IList
	{
		private readonly UltraTree tree;

		internal SelectedNodesCollection( UltraTree tree )
		{
			this.tree = tree;
		}

		public override bool IsReadOnly { get { return false; } }

		bool IList.IsFixedSize { get { return false; } }

		public UltraTreeNode this[int index]
		{
			get { return (UltraTreeNode)this.GetItem( index ); }
		}

		object IList.this[int index]
		{
			get { return this.GetItem( index ); }
			set { throw new NotSupportedException(); }
		}

		public NodeEnumerator GetEnumerator()
		{
			return new NodeEnumerator( this );
		}

		/// <summary>Selects the node as well as those already selected.</summary>
		public void Add( UltraTreeNode node )
		{
			if ( node == null || this.Contains( node ) )
				return;

			ArrayList nodes = this.ToList();
			nodes.Add( node );
			this.Change( nodes );
		}

		public void AddRange( UltraTreeNode[] nodes )
		{
			ArrayList list = this.ToList();
			foreach ( UltraTreeNode node in nodes )
				if ( node != null && !list.Contains( node ) )
					list.Add( node );
			this.Change( list );
		}

		public void Remove( UltraTreeNode node )
		{
			if ( !this.Contains( node ) )
				return;

			ArrayList nodes = this.ToList();
			nodes.Remove( node );
			this.Change( nodes );
		}

		/// <summary>Unselects every node.</summary>
		public void Clear()
		{
			if ( this.Count > 0 )
				this.Change( new ArrayList() );
		}

		private void Change( ArrayList nodes )
		{
			if ( this.tree != null )
				this.tree.ChangeSelection( nodes );
			else
				this.InternalSet( nodes );
		}

		internal ArrayList ToList()
		{
			return new ArrayList( this.List );
		}

		/// <summary>Makes the collection hold exactly these nodes.</summary>
		internal void InternalSet( ICollection nodes )
		{
			this.InternalClear();
			foreach ( object node in nodes )
				this.InternalAdd( node );
		}

		/// <summary>Drops a node that left the tree, with no events.</summary>
		internal void InternalRemoveNode( UltraTreeNode node )
		{
			this.InternalRemove( node );
		}

		int IList.Add( object value ) { this.Add( (UltraTreeNode)value ); return this.IndexOf( value ); }
		void IList.Insert( int index, object value ) { this.Add( (UltraTreeNode)value ); }
		void IList.Remove( object value ) { this.Remove( value as UltraTreeNode ); }
		void IList.RemoveAt( int index ) { this.Remove( this[index] ); }
		void IList.Clear() { this.Clear(); }
		bool IList.Contains( object value ) { return this.Contains( value ); }
		int IList.IndexOf( object value ) { return this.IndexOf( value ); }
	}
}
