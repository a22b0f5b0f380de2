// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>
	/// One row of a key table: the key, the action it performs, the state bits that must be off and on,
	/// and the modifier keys that must be up and down.
	/// </summary>
	public class KeyActionMappingBase
	{
		private Keys keyCode;
		private Enum actionCode;
		private long stateDisallowed;
		private long stateRequired;
		private SpecialKeys specialKeysDisallowed;
		private SpecialKeys specialKeysRequired;

		protected KeyActionMappingBase( Keys keyCode, Enum actionCode, long stateDisallowed, long stateRequired,
			SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
		{
			this.keyCode = keyCode;
			this.actionCode = actionCode;
			this.stateDisallowed = stateDisallowed;
			this.stateRequired = stateRequired;
			this.specialKeysDisallowed = specialKeysDisallowed;
			this.specialKeysRequired = specialKeysRequired;
		}

		public Keys KeyCode { get { return this.keyCode; } }

		public Enum ActionCode { get { return this.actionCode; } }

		public long StateDisallowed { get { return this.stateDisallowed; } }

		public long StateRequired { get { return this.stateRequired; } }

		public SpecialKeys SpecialKeysDisallowed { get { return this.specialKeysDisallowed; } }

		public SpecialKeys SpecialKeysRequired { get { return this.specialKeysRequired; } }
	}

	/// <summary>
	/// The key table of a control, filled with its defaults on first use, and the table of the state
	/// bits each action needs.
	/// </summary>
	public abstract class KeyActionMappingsBase : SubObjectsCollectionBase
	{
		/// <summary>An action with the state bits that must be off and on for it.</summary>
		public class ActionStateMapping
		{
			private readonly Enum actionCode;
			private readonly long stateDisallowed;
			private readonly long stateRequired;

			public ActionStateMapping( Enum actionCode, long stateDisallowed, long stateRequired )
			{
				this.actionCode = actionCode;
				this.stateDisallowed = stateDisallowed;
				this.stateRequired = stateRequired;
			}

			public Enum ActionCode { get { return this.actionCode; } }

			public long StateDisallowed { get { return this.stateDisallowed; } }

			public long StateRequired { get { return this.stateRequired; } }
		}

		/// <summary>The action table.</summary>
		public class ActionStateMappingsCollection
		{
			private readonly ActionStateMapping[] mappings;

			public ActionStateMappingsCollection( ActionStateMapping[] mappings )
			{
				this.mappings = mappings;
			}

			/// <summary>True when one of the rows for the action allows it in the state.</summary>
			public bool IsActionAllowed( Enum actionCode, long currentState )
			{
				foreach ( ActionStateMapping mapping in this.mappings )
				{
					if ( mapping.ActionCode.Equals( actionCode )
						&& ( currentState & mapping.StateDisallowed ) == 0
						&& ( currentState & mapping.StateRequired ) == mapping.StateRequired )
						return true;
				}
				return false;
			}
		}

		private bool mappingsLoaded;
		private ActionStateMappingsCollection actionStateMappings;

		protected KeyActionMappingsBase( int initialCapacity )
		{
			this.capacity = initialCapacity;
		}

		private readonly int capacity;

		protected override int InitialCapacity { get { return this.capacity; } }

		public override bool IsReadOnly { get { return false; } }

		/// <summary>Puts the control's default rows in the table.</summary>
		public abstract void LoadDefaultMappings();

		/// <summary>Builds the action table.</summary>
		protected abstract ActionStateMappingsCollection CreateActionStateMappingsCollection();

		/// <summary>Loads the default rows the first time the table is used.</summary>
		protected void VerifyMappingsAreLoaded()
		{
			if ( !this.mappingsLoaded )
			{
				this.mappingsLoaded = true;
				this.LoadDefaultMappings();
			}
		}

		public int Add( KeyActionMappingBase mapping )
		{
			this.VerifyMappingsAreLoaded();
			return this.InternalAdd( mapping );
		}

		public KeyActionMappingBase this[int index]
		{
			get
			{
				this.VerifyMappingsAreLoaded();
				return (KeyActionMappingBase)this.GetItem( index );
			}
		}

		public IEnumerator GetEnumerator()
		{
			this.VerifyMappingsAreLoaded();
			return ( (IEnumerable)this.List ).GetEnumerator();
		}

		internal IList AllMappings()
		{
			this.VerifyMappingsAreLoaded();
			return this.List;
		}

		/// <summary>True when the action table allows the action in the state.</summary>
		public bool IsActionAllowed( Enum actionCode, long currentState )
		{
			if ( this.actionStateMappings == null )
				this.actionStateMappings = this.CreateActionStateMappingsCollection();

			return this.actionStateMappings.IsActionAllowed( actionCode, currentState );
		}
	}
}
