using System;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The overrides of the tree by node level: the one at index n applies to the nodes of level n. An
	/// override is created for a level, and for the levels before it, when first asked for.
	/// </summary>
	[Serializable]
	public class NodeLevelOverridesCollection : SubObjectsCollectionBase, ISerializable, IDeserializationCallback
	{
		[NonSerialized]
		private UltraTree tree;

		internal NodeLevelOverridesCollection( UltraTree tree )
		{
			this.tree = tree;
		}

		protected NodeLevelOverridesCollection( SerializationInfo info, StreamingContext context )
		{
			System.Collections.SortedList levels = new System.Collections.SortedList();

			foreach ( SerializationEntry entry in info )
			{
				int level;
				if ( int.TryParse( entry.Name, out level ) && level >= 0 )
					levels[level] = Utils.DeserializeProperty( entry, typeof( Override ), null );
			}

			// Levels without a saved override get a default one, so each keeps its index.
			for ( int i = 0; i < levels.Count; i++ )
			{
				int level = (int)levels.GetKey( i );
				while ( this.Count < level )
					this.InternalAdd( new Override() );
				this.InternalAdd( levels.GetByIndex( i ) ?? new Override() );
			}
		}

		public override bool IsReadOnly { get { return false; } }

		/// <summary>The override of the nodes at that level.</summary>
		public Override this[int level]
		{
			get
			{
				if ( level < 0 )
					throw new ArgumentOutOfRangeException( "level" );

				while ( this.Count <= level )
				{
					Override levelOverride = new Override( this.tree );
					levelOverride.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					this.InternalAdd( levelOverride );
				}
				return (Override)this.GetItem( level );
			}
		}

		internal bool HasOverride( int level )
		{
			return level >= 0 && level < this.Count;
		}

		internal bool ShouldSerialize()
		{
			for ( int i = 0; i < this.Count; i++ )
				if ( ( (Override)this.GetItem( i ) ).ShouldSerialize() )
					return true;
			return false;
		}

		internal void InitControl( UltraTree tree )
		{
			this.tree = tree;
			for ( int i = 0; i < this.Count; i++ )
				( (Override)this.GetItem( i ) ).InitControl( tree );
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.NodeLevelOverrides, propChange );
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
			{
				Override levelOverride = (Override)this.GetItem( i );
				if ( levelOverride.ShouldSerialize() )
					Utils.SerializeProperty( info, i.ToString(), levelOverride );
			}
		}

		void IDeserializationCallback.OnDeserialization( object sender )
		{
			for ( int i = 0; i < this.Count; i++ )
				( (Override)this.GetItem( i ) ).SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}
	}
}
