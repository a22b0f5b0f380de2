// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
namespace Infragistics.Win
{
	/// <summary>An item a selection strategy can activate and select.</summary>
	public interface ISelectableItem
	{
		bool IsSelectable { get; }

		bool IsSelected { get; }
	}

	/// <summary>
	/// The control side of selection: it holds the active item, the selected items and the pivot
	/// item of range selections.
	/// </summary>
	public interface ISelectionManager
	{
		ISelectionStrategy GetSelectionStrategy( ISelectableItem item );

		/// <summary>Makes the item the active one; false when that was refused.</summary>
		bool ActivateItem( ISelectableItem item );

		/// <summary>Selects the item, first unselecting the others when clearExistingSelection is true.</summary>
		bool SelectItem( ISelectableItem item, bool clearExistingSelection );

		bool UnselectItem( ISelectableItem item );

		/// <summary>Selects the items from the pivot item to this one.</summary>
		bool SelectRange( ISelectableItem item, bool clearExistingSelection );

		ISelectableItem GetPivotItem( ISelectableItem item );

		void SetPivotItem( ISelectableItem item );
	}

	/// <summary>What a click or a key on an item does to the selection.</summary>
	public interface ISelectionStrategy
	{
		bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control );

		bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control, bool forceToggle );

		bool ProcessMouseDown( ISelectableItem item, bool shift, bool control );
	}

	/// <summary>
	/// Base of the strategies: each activates the item first and leaves the selection alone when that
	/// was refused.
	/// </summary>
	public abstract class SelectionStrategyBase : ISelectionStrategy
	{
		private readonly ISelectionManager manager;

		protected SelectionStrategyBase( ISelectionManager manager )
		{
			this.manager = manager;
		}

		protected ISelectionManager Manager { get { return this.manager; } }

		public bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control )
		{
			return this.ProcessKeyBoardItem( item, shift, control, false );
		}

		public bool ProcessKeyBoardItem( ISelectableItem item, bool shift, bool control, bool forceToggle )
		{
			if ( item == null || !this.manager.ActivateItem( item ) )
				return false;

			return this.Select( item, shift, control && forceToggle );
		}

		public bool ProcessMouseDown( ISelectableItem item, bool shift, bool control )
		{
			if ( item == null || !this.manager.ActivateItem( item ) )
				return false;

			return this.Select( item, shift, control );
		}

		/// <summary>Changes the selection for an item just activated.</summary>
		protected abstract bool Select( ISelectableItem item, bool shift, bool toggle );
	}

	/// <summary>Activates only; nothing is ever selected.</summary>
	public class SelectionStrategyNone : SelectionStrategyBase
	{
		public SelectionStrategyNone( ISelectionManager manager ) : base( manager ) { }

		protected override bool Select( ISelectableItem item, bool shift, bool toggle )
		{
			return true;
		}
	}

	/// <summary>One item at most is selected: the one activated last.</summary>
	public class SelectionStrategySingle : SelectionStrategyBase
	{
		public SelectionStrategySingle( ISelectionManager manager ) : base( manager ) { }

		protected override bool Select( ISelectableItem item, bool shift, bool toggle )
		{
			if ( !item.IsSelectable )
				return true;

			if ( toggle && item.IsSelected )
				return this.Manager.UnselectItem( item );

			return this.Manager.SelectItem( item, true );
		}
	}

	/// <summary>Single selection where an item can be dragged as soon as it is pressed.</summary>
	public class SelectionStrategySingleAutoDrag : SelectionStrategySingle
	{
		public SelectionStrategySingleAutoDrag( ISelectionManager manager ) : base( manager ) { }
	}

	/// <summary>
	/// Many items: Shift selects from the pivot item, Ctrl toggles one item, a plain click or key
	/// selects only the item and makes it the pivot.
	/// </summary>
	public class SelectionStrategyExtended : SelectionStrategyBase
	{
		public SelectionStrategyExtended( ISelectionManager manager ) : base( manager ) { }

		protected override bool Select( ISelectableItem item, bool shift, bool toggle )
		{
			if ( !item.IsSelectable )
				return true;

			if ( shift && this.Manager.GetPivotItem( item ) != null )
				return this.Manager.SelectRange( item, !toggle );

			this.Manager.SetPivotItem( item );

			if ( toggle )
				return item.IsSelected ? this.Manager.UnselectItem( item ) : this.Manager.SelectItem( item, false );

			return this.Manager.SelectItem( item, true );
		}
	}

	/// <summary>Extended selection where items can be dragged as soon as they are pressed.</summary>
	public class SelectionStrategyExtendedAutoDrag : SelectionStrategyExtended
	{
		public SelectionStrategyExtendedAutoDrag( ISelectionManager manager ) : base( manager ) { }
	}
}
