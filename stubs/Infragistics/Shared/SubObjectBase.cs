// Stand-in for the vendor base library (Infragistics.Shared), written from the tree control's calls only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared
{
	/// <summary>
	/// Handler of a sub-object's property change.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );

	/// <summary>
	/// Says which property of which object changed, and the change further down that caused it.
	/// </summary>
	public class PropChangeInfo
	{
		private readonly object source;
		private readonly Enum propId;
		private readonly PropChangeInfo trigger;

		public PropChangeInfo( object source, Enum propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		public object Source { get { return this.source; } }

		public Enum PropId { get { return this.propId; } }

		public PropChangeInfo Trigger { get { return this.trigger; } }
	}

	/// <summary>
	/// An object that can be disposed once and says whether it has been.
	/// </summary>
	[Serializable]
	public abstract class DisposableObject : IDisposable
	{
		[NonSerialized]
		private bool disposed;

		public bool Disposed { get { return this.disposed; } }

		public void Dispose()
		{
			if ( this.disposed )
				return;

			this.disposed = true;
			this.OnDispose();
			GC.SuppressFinalize( this );
		}

		protected virtual void OnDispose()
		{
		}

		/// <summary>
		/// True when the type's assembly is signed with the same public key as this one. Unsigned
		/// assemblies share no key.
		/// </summary>
		public static bool HasSamePublicKey( Type type )
		{
			byte[] mine = typeof( DisposableObject ).Assembly.GetName().GetPublicKey();
			byte[] theirs = type.Assembly.GetName().GetPublicKey();

			if ( mine == null || theirs == null || mine.Length == 0 || mine.Length != theirs.Length )
				return false;

			for ( int i = 0; i < mine.Length; i++ )
				if ( mine[i] != theirs[i] )
					return false;

			return true;
		}
	}

	/// <summary>
	/// Base of the objects that tell their owner when one of their properties changes, and carry a Tag.
	/// </summary>
	[Serializable]
	public abstract class SubObjectBase : DisposableObject
	{
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChanged;

		private object tag;

		/// <summary>
		/// Raised after a property of this object, or of an object it listens to, changed.
		/// </summary>
		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		/// <summary>
		/// Any object the application keeps with this one.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		protected internal bool ShouldSerializeTag()
		{
			return this.tag != null && this.tag.GetType().IsSerializable;
		}

		protected void SerializeTag( SerializationInfo info )
		{
			if ( this.ShouldSerializeTag() )
				info.AddValue( "Tag", this.tag );
		}

		protected void DeserializeTag( SerializationEntry entry )
		{
			this.tag = entry.Value;
		}

		protected void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Tells the listeners that propId changed; trigger is the change below that caused it, if any.
		/// </summary>
		protected virtual void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			SubObjectPropChangeEventHandler handler = this.subObjectPropChanged;
			if ( handler != null )
				handler( new PropChangeInfo( this, propId, trigger ) );
		}

		/// <summary>
		/// Passes a change of an owned object on to the listeners as it is, so they still see its source.
		/// </summary>
		protected void PassOnPropChange( PropChangeInfo propChange )
		{
			SubObjectPropChangeEventHandler handler = this.subObjectPropChanged;
			if ( handler != null )
				handler( propChange );
		}

		/// <summary>
		/// Handler to hook to the SubObjectPropChanged event of an object this one owns.
		/// </summary>
		protected void SubObjectPropChangeHandler( PropChangeInfo propChange )
		{
			this.OnSubObjectPropChanged( propChange );
		}

		/// <summary>
		/// Called when an object this one listens to changed.
		/// </summary>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}
	}

	/// <summary>
	/// A sub-object that can be found in its collection by a string key.
	/// </summary>
	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase
	{
		private string key = "";

		public virtual string Key
		{
			get { return this.key; }
			set { this.key = value == null ? "" : value; }
		}
	}
}
