using System;
using Ixritra.PM.Decision;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// This class represents a single VirtualGrid dimension object. It contains all
	/// information to uniquely identify a hierarchy in the application, as well as the
	/// single member in the hierarchy, if applicable, that is currently displayed in
	/// the UI control.
	/// </summary>
    public class Dimension
	{
		/// <summary>
		/// The hierarchyUniqueName is the hierarchy's unique name. This single value is
		/// used to uniquely identify a hierarchy for the virtual grid control.
		/// </summary>
		private string _uniqueName;

		private DrillModeType _drillMode;

		/// <summary>
		/// Holds whether or not rotation is enabled for the dimension. If it is enabled,
		/// the user will be able to right click to rotate the dimension.
		/// </summary>
		private bool _rotationEnabled;

		/// <summary>
		/// The dimension's current hierarchy. This is used by the VirtualGrid toolbar.
		/// </summary>
		private string _currentHierarchyUniqueName;

		/// <summary>
		/// A user-friendly name for the dimension's current hierarchy. This is used by
		/// the virtual grid toolbar and is a user-friendly, formatted name.
		/// </summary>
		private string _currentHierarchyText;
        
		/// <summary>
		/// The category is the dimension group and allows dimension controller to add
		/// dimensions to one panel or another.
		/// </summary>
		private int _category;

		/// <summary>
		/// The off-grid member is the dimension's currently-displayed member.
		/// </summary>
		private Member _offGridMember;

		/// <summary>
		/// The user-friendly hierarchy name for use on labels and buttons (e.g. Base Time View).
		/// </summary>
		private string _text;

		private string _name;

		/// <summary>
		/// The basic formatting style required for buttons.
		/// </summary>
		private Style _buttonStyle;

		/// <summary>
		/// The basic formatting style required for labels.
		/// </summary>
		private Style _labelStyle;

		/// <summary>
		/// Holds whether or not to display the button.
		/// </summary>
		private bool _displayButton;

		/// <summary>
		/// Holds whether or not to display the label.
		/// </summary>
		private bool _displayLabel;

		/// <summary>
		/// Holds whether or not to display the dimension's member on the button.
		/// </summary>
		private bool _displayMemberOnButton;

		/// <summary>
		/// Holds whether or not to display the dimension's member on the label.
		/// </summary>
		private bool _displayMemberOnLabel;

		/// <summary>
		/// Holds the minimum allowed generation for any member in the dimension.
		/// Any member lower in generation than this value will not be allowed to
		/// be displayed off-grid. A value of -1 indicates that there is no
		/// minimum, so the user can select the bottom-most level of the hierarchy
		/// (level 0).
		/// </summary>
		private int _minimumGeneration = -1;

		/// <summary>
		/// Holds the maximum allowed generation for any member in the dimension.
		/// Any member higher in generation than this value will not be allowed to
		/// be displayed off-grid. A value of -1 indicates that there is no
		/// maximum, so the user can select the top-most level of the hierarchy.
		/// </summary>
		private int _maximumGeneration = -1;

		/// <summary>
		/// Designates the dimension's position (off, down, across) in the grid.
		/// NotSet is equivalent to OFF in the grid.
		/// </summary>
		private PositionType _position = PositionType.NotSet;

		/// <summary>
		/// Holds the dimension's position index. Relative position of this dimension's
		/// member amongst all other dimension's members within the dimension object's position
		/// (off-grid, down, or across).
		/// </summary>
		private int _positionIndex = -1;

		/// <summary>
		/// Holds the dimension's dimension group index, which represents the index
		/// for that dimension's position.
		/// </summary>
		private int _dimensionGroupIndex = -1;

		/// <summary>
		/// Holds whether or not the cell block is locked down. If locked, the
		/// virtual grid control will not allow any data changes (cells will be
		/// greyed out). This defaults to perm locked.
		/// </summary>
		private LockType _lockState = LockType.PermLocked;

		/// <summary>
		/// A flag that holds whether or not the dimension is in use or not; e.g.
		/// a time/version/currency dimension is not being used by an HR budget
		/// plan because its data has not been enabled for that plan.
		/// </summary>
		private bool _inUse = true;

        /// <summary>
        /// Holds the row header style's row header width, if applicable. This
        /// value will be -1 if it has not been set, and only applies when the
        /// dimension is displayed down. When this value is -1, we obtain our
        /// row header width values from settings.
        /// </summary>
        private double _rowHeaderWidth = -1;

        /// <summary>
        /// Holds a flag that indicates whether or not the row header width value
        /// contains a default value (set by the calling code) or a user-entered
        /// value.
        /// </summary>
        private bool _rowHeaderUseDefault = true;

        /// <summary>
        /// Holds a flag to indicate whether or not to display the row header with
        /// wrap text or not. Row headers are not normally displayed with wrap
        /// text.
        /// </summary>
        private bool _rowHeaderWrapText = false;

		/// <summary>
		/// Enum: DrillModeType
		/// Designates the drill mode, stating whether dimension expansion is enabled
		/// in a dimension and how to expand it.
		/// </summary>
        public enum DrillModeType
		{
			Disabled = 0,
			/// <summary>
			/// The values are not contiguous (0, 8, 9, 10); keep them as they are when matching
			/// external codes.
			/// </summary>
			Expand = 8,
			Replace = 9,
			MemberSelect = 10
		}

		/// <summary>
		/// Enum: LockType
		/// Designates whether or not a dimension is locked; used to indicate
		/// whether or not a user has privileges to change month. The PermLocked
		/// value means that the lock is permanent: no one can change anything.
		/// </summary>
        public enum LockType
		{
			Unlocked = 0,
			Locked = 1,
			PermLocked = 2
		}

        public enum PositionType
        {
            NotSet = -1,
            Off = 0,
            Down = 1,
            Across = 2
        }

        /// <summary>
        /// Constructor. Takes as input the hierarchy's unique name, its drill mode,
        /// whether or not rotation is enabled and the current hierarchy unique name.
        /// </summary>
        /// <param name="uniqueName">Hierarchy Unique Name, or just the dimension name</param>
		/// <param name="drillMode">The method used to drill into this dimension; useful if expansions are limited</param>
        /// <param name="rotationEnabled">Indicates whether or not dimension rotation is enabled</param>
        /// <param name="currentHierarchyUniqueName">The current hierarchy unique name, as the user has selected</param>
        public Dimension(string uniqueName, DrillModeType drillMode, bool rotationEnabled, string currentHierarchyUniqueName)
        {
			// Null and empty are both rejected because the unique name is the only identity of the
			// dimension.
			if (uniqueName == null || uniqueName.Length < 1)
			{
				throw new ArgumentException("A dimension must have a unique name.", "uniqueName");
			}

            _uniqueName = uniqueName;
			_drillMode = drillMode;
            _rotationEnabled = rotationEnabled;
            _currentHierarchyUniqueName = currentHierarchyUniqueName;

            // Both styles start empty rather than null, so callers can merge formats into them
            // directly.
            _buttonStyle = new Style();
            _labelStyle = new Style();
        }

        /// <summary>
        /// Constructor. Takes as input the hierarchy's unique name, its drill mode,
        /// whether or not rotation is enabled and the current hierarchy unique name,
        /// as well as a Member object representing the current off-grid
        /// member for the VirtualGrid control.
        /// </summary>
        /// <param name="uniqueName">Hierarchy Unique Name, or just the dimension name</param>
		/// <param name="drillMode">The method used to drill into this dimension; useful if expansions are limited</param>
        /// <param name="rotationEnabled">Indicates whether or not dimension rotation is enabled</param>
        /// <param name="currentHierarchyUniqueName">The current hierarchy unique name, as the user has selected</param>
        /// <param name="offGridMember">Member object that displays the dimension member off-grid</param>
        public Dimension(string uniqueName, DrillModeType drillMode, bool rotationEnabled, string currentHierarchyUniqueName, Member offGridMember) : this(uniqueName, drillMode, rotationEnabled, currentHierarchyUniqueName)
        {
            _offGridMember = offGridMember;
        }

        /// <summary>
        /// Constructor. Takes as input the hierarchy's unique name, its drill mode,
        /// whether or not rotation is enabled and the current hierarchy unique name,
        /// as well as the minimum allowed generation for that hierarchy
        /// and the maximum allowed generation.
        /// </summary>
        /// <param name="uniqueName">Hierarchy Unique Name, or just the dimension name</param>
		/// <param name="drillMode">The method used to drill into this dimension; useful if expansions are limited</param>
        /// <param name="rotationEnabled">Indicates whether or not dimension rotation is enabled</param>
        /// <param name="currentHierarchyUniqueName">The current hierarchy unique name, as the user has selected</param>
        /// <param name="minimumGeneration">Minimum allowed generation for this dimension's members</param>
        /// <param name="maximumGeneration">Maximum allowed generation for this dimension's members</param>
        public Dimension(string uniqueName, DrillModeType drillMode, bool rotationEnabled, string currentHierarchyUniqueName, int minimumGeneration, int maximumGeneration)
            : this(uniqueName, drillMode, rotationEnabled, currentHierarchyUniqueName)
        {
			// These checks hold only for the constructor. The properties accept any value, and -1
			// is the "no limit" default from the other constructors. Minimum is not compared with
			// maximum.
			if (minimumGeneration < 0)
			{
				throw new ArgumentOutOfRangeException("minimumGeneration", minimumGeneration, "A member's generation must be 0 or greater.");
			}

			if (maximumGeneration < 0)
			{
				throw new ArgumentOutOfRangeException("maximumGeneration", maximumGeneration, "A member's generation must be 0 or greater.");
			}

            _minimumGeneration = minimumGeneration;
            _maximumGeneration = maximumGeneration;
        }

        /// <summary>
        /// Constructor. Takes as input the hierarchy's unique name, its drill mode,
        /// whether or not rotation is enabled and the current hierarchy unique name,
        /// as well as the minimum allowed generation for that hierarchy
        /// and the maximum allowed generation. Also takes off-grid member.
        /// </summary>
        /// <param name="uniqueName">Hierarchy Unique Name, or just the dimension name</param>
		/// <param name="drillMode">The method used to drill into this dimension; useful if expansions are limited</param>
        /// <param name="rotationEnabled">Indicates whether or not dimension rotation is enabled</param>
        /// <param name="currentHierarchyUniqueName">The current hierarchy unique name, as the user has selected</param>
        /// <param name="minimumGeneration">Minimum allowed generation for this dimension's members</param>
        /// <param name="maximumGeneration">Maximum allowed generation for this dimension's members</param>
        /// <param name="offGridMember">Member object that displays the dimension member off-grid</param>
        public Dimension(string uniqueName, DrillModeType drillMode, bool rotationEnabled, string currentHierarchyUniqueName, int minimumGeneration, int maximumGeneration, Member offGridMember)
            : this(uniqueName, drillMode, rotationEnabled, currentHierarchyUniqueName)
        {
			if (minimumGeneration < 0)
			{
				throw new ArgumentOutOfRangeException("minimumGeneration", minimumGeneration, "A member's generation must be 0 or greater.");
			}

			if (maximumGeneration < 0)
			{
				throw new ArgumentOutOfRangeException("maximumGeneration", maximumGeneration, "A member's generation must be 0 or greater.");
			}

            _minimumGeneration = minimumGeneration;
            _maximumGeneration = maximumGeneration;
            _offGridMember = offGridMember;
        }

        /// <summary>
        /// Returns the hierarchy's unique name.
        /// </summary>
        public string UniqueName
        {
            get
            {
                return _uniqueName;
            }
        }

		/// <summary>
		/// Gets or sets the dimension's drill mode.
		/// </summary>
		public DrillModeType DrillMode
		{
			get
			{
				return _drillMode;
			}
			set
			{
				_drillMode = value;
			}
		}

        /// <summary>
        /// Gets or sets whether or not dimension rotation is enabled (this is set via a hierarchy's metadata
        /// fields). If it is not enabled, right-clicking the dimension will not rotate it to a new position.
        /// </summary>
        public bool RotationEnabled
        {
            get
            {
                return _rotationEnabled;
            }
            set
            {
                _rotationEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the hierarchy's current hierarchy unique name
        /// </summary>
        public string CurrentHierarchyUniqueName
        {
            get
            {
                return _currentHierarchyUniqueName;
            }
            set
            {
                _currentHierarchyUniqueName = value;
            }
        }

        /// <summary>
        /// Gets or sets the hierarchy's current hierarchy text (a user-friendly text
        /// version of the current hierarchy that is not necessarily the same as the
        /// hierarchy itself; e.g. Dept might have a hierarchy named DEPT, but the
        /// hierarchy would have a text value of Dept_Name.
        /// </summary>
        public string CurrentHierarchyText
        {
            get
            {
                return _currentHierarchyText;
            }
            set
            {
                _currentHierarchyText = value;
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public int Category
		{
			get
			{
				return _category;
			}
			set
			{
				_category = value;
			}
		}
        
		public Member OffGridMember
		{
			get
			{
				return _offGridMember;
			}
			set
			{
				_offGridMember = value;
			}
		}

		public int MinimumGeneration
		{
			get
			{
				return _minimumGeneration;
			}
			// No range check here, so -1 restores "no minimum" and negatives other than -1 are
			// also accepted.
			set
			{
				_minimumGeneration = value;
			}
		}

		public int MaximumGeneration
		{
			get
			{
				return _maximumGeneration;
			}
			set
			{
				_maximumGeneration = value;
			}
		}

		/// <summary>
		/// NotSet is treated as Off by the grid.
		/// </summary>
		public PositionType Position
		{
			get
			{
				return _position;
			}
			set
			{
				_position = value;
			}
		}

		public int PositionIndex
		{
			get
			{
				return _positionIndex;
			}
			set
			{
				_positionIndex = value;
			}
		}

		public int DimensionGroupIndex
		{
			get
			{
				return _dimensionGroupIndex;
			}
			set
			{
				_dimensionGroupIndex = value;
			}
		}

        public Style ButtonStyle
		{
			get
			{
				return _buttonStyle;
			}
			set
			{
				_buttonStyle = value;
			}
		}

        public Style LabelStyle
		{
			get
			{
				return _labelStyle;
			}
			set
			{
				_labelStyle = value;
			}
		}

		public bool DisplayButton
		{
			get
			{
				return _displayButton;
			}
			set
			{
				_displayButton = value;
			}
		}

		public bool DisplayLabel
		{
			get
			{
				return _displayLabel;
			}
			set
			{
				_displayLabel = value;
			}
		}

		public bool DisplayMemberOnButton
		{
			get
			{
				return _displayMemberOnButton;
			}
			set
			{
				_displayMemberOnButton = value;
			}
		}

		public bool DisplayMemberOnLabel
		{
			get
			{
				return _displayMemberOnLabel;
			}
			set
			{
				_displayMemberOnLabel = value;
			}
		}

		public LockType LockState
		{
			get
			{
				return _lockState;
			}
			set
			{
				_lockState = value;
			}
		}

        public bool InUse
        {
            get
            {
                return _inUse;
            }
            set
            {
                _inUse = value;
            }
        }

        /// <summary>
        /// Holds a flag that indicates whether or not the row header width value
        /// contains a default value (set by the calling code) or a user-entered
        /// value.
        /// 
        /// If the user has not entered a value into the dimension style, then the
        /// calling code may supply a default value.
        /// </summary>
        public bool RowHeaderUseDefault
        {
            get
            {
                return _rowHeaderUseDefault;
            }
            set
            {
                _rowHeaderUseDefault = value;
            }
        }

        public double RowHeaderWidth
        {
            get
            {
                return _rowHeaderWidth;
            }
            set
            {
                _rowHeaderWidth = value;
            }
        }

        /// <summary>
        /// Holds a flag to indicate whether or not to display the row header with
        /// wrap text or not. Row headers are not normally displayed with wrap
        /// text.
        /// </summary>
        public bool RowHeaderWrapText
        {
            get
            {
                return _rowHeaderWrapText;
            }
            set
            {
                _rowHeaderWrapText = value;
            }
        }
    }
}
