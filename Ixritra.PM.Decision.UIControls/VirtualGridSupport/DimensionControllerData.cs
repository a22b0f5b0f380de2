using Ixritra.PM.Decision;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// DimensionControllerData - this class defines all of the data for the dimension
	/// controller, a special dimension group that holds all of the dimensions that are
	/// part of a hierarchy that has the rotation field set to true. The user can rotate
	/// one of these dimensions to either of the dimension controller's sides - actions,
	/// which display another dimension group on the side that acts like a dimension.
	/// Multiple dimensions can be placed in a dimension group.
	/// </summary>
	public class DimensionControllerData
	{
		/// <summary>
		/// Holds the dimension group, if applicable, that contains all dimensions
		/// currently positioned off-grid.
		/// </summary>
		private DimensionCollection _offGridDimensions;

		/// <summary>
		/// Holds all dimensions in one collection - it is used to easily form
		/// the dropdown from the virtual grid control's toolbar.
		/// </summary>
		private DimensionCollection _allDimensions;

		/// <summary>
		/// Holds the collection of dimension groups referring to all dimensions
		/// placed across on the screen.
		/// </summary>
		private DimensionGroupCollection _acrossDimensionGroups;

		/// <summary>
		/// Holds the collection of dimensions groups referring to all dimensions
		/// placed down on the screen.
		/// </summary>
		private DimensionGroupCollection _downDimensionGroups;

		/// <summary>
		/// Holds the formatting style for the dimension controller - hierarchy
		/// button, etc.
		/// </summary>
		private Style _dimensionControllerStyle;

		/// <summary>
		/// All collections and the style are created up front so readers never see null until a
		/// setter assigns one. AllDimensions is a separate collection, and the code here keeps
		/// nothing in sync between it and the positioned groups.
		/// </summary>
		public DimensionControllerData()
		{
			this._acrossDimensionGroups = new DimensionGroupCollection();
			this._allDimensions = new DimensionCollection();
			this._downDimensionGroups = new DimensionGroupCollection();
			this._offGridDimensions = new DimensionCollection();
			this._dimensionControllerStyle = new Style();
		}

		public DimensionGroupCollection AcrossDimensionGroups
		{
			get
			{
				return _acrossDimensionGroups;
			}
			set
			{
				_acrossDimensionGroups = value;
			}
		}

		public DimensionGroupCollection DownDimensionGroups
		{
			get
			{
				return _downDimensionGroups;
			}
			set
			{
				_downDimensionGroups = value;
			}
		}

		/// <summary>
		/// Gets or sets the collection of all dimensions positioned off the grid.
		/// </summary>
		public DimensionCollection OffGridDimensions
		{
			get
			{
				return _offGridDimensions;
			}
			set
			{
				_offGridDimensions = value;
			}
		}

		/// <summary>
		/// Gets or sets the all-inclusive dimension collection.
		/// </summary>
		public DimensionCollection AllDimensions
		{
			get
			{
				return _allDimensions;
			}
			set
			{
				_allDimensions = value;
			}
		}

		/// <summary>
		/// Gets or sets the dimension controller's style, used for the button(s) and
		/// on-page environment.
		/// </summary>
		public Style DimensionControllerStyle
		{
			get
			{
				return _dimensionControllerStyle;
			}
			set
			{
				_dimensionControllerStyle = value;
			}
		}

	}
}
