using Ixritra.PM.Decision;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// This class holds properties for the OverView (in the virtual grid).
	/// </summary>
	public class OverViewProperties
	{
		/// <summary>
		/// Whether to display full (unqualified) member names or not.
		/// </summary>
		private bool _displayFullText;
		/// <summary>
		/// The style of the missing link.
		/// </summary>
		private Style _missingStyle;
		/// <summary>
		/// The style of the vertices.
		/// </summary>
		private Style _generalStyle;
		/// <summary>
		/// The style of the links between the vertices.
		/// </summary>
		private Style _linkStyle;
		/// <summary>
		/// The drill mode for links between the vertices.
		/// </summary>
		private Dimension.DrillModeType _drillMode;
		/// <summary>
		/// The direction in which the underlying dimension is projected.
		/// </summary>
		private ProjectedDirectionType _projectedDirection;
		/// <summary>
		/// The underlying dimension that is projected.
		/// </summary>
		private Dimension _projectedDimension;
		/// <summary>
		/// The focus dimension for all members.
		/// </summary>
		private Dimension _focusDimension;
		/// <summary>
		/// The focus member for a specific dimension.
		/// </summary>
		private Member _focusMember;
		/// <summary>
		/// The font with which to render vertex texts.
		/// </summary>
		private Font _font;
		/// <summary>
		/// The opening orientation of the arcs.
		/// </summary>
		private OrientationType _orientation = OrientationType.NotSet;
		/// <summary>
		/// The elongation factor.
		/// </summary>
		private double _stretchFactor = 1.0;

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		public OverViewProperties()
		{
		}

		/// <summary>
		/// The opening orientation of the arcs.
		/// </summary>
		public OrientationType Orientation
		{
			get
			{
				// Starts as NotSet until a caller sets a value.
				return _orientation;
			}
			set
			{
				_orientation = value;
			}
		}
		/// <summary>
		/// Whether to display full text or not.
		/// </summary>
		public bool DisplayFullText
		{
			get
			{
				return _displayFullText;
			}
			set
			{
				_displayFullText = value;
			}
		}
		/// <summary>
		/// The stretch factor - used by quick reports and analysis overview.
		/// </summary>
		public double StretchFactor
		{
			get
			{
				// Defaults to 1.0, which means no stretching; the value is stored as given with no
				// range check.
				return _stretchFactor;
			}
			set
			{
				_stretchFactor = value;
			}
		}
		/// <summary>
		/// The style of the missing link.
		/// </summary>
		public Style MissingStyle
		{
			get
			{
				return _missingStyle;
			}
			set
			{
				_missingStyle = value;
			}
		}
		/// <summary>
		/// The style of the vertices.
		/// </summary>
		public Style GeneralStyle
		{
			get
			{
				return _generalStyle;
			}
			set
			{
				_generalStyle = value;
			}
		}
		/// <summary>
		/// The style of the links between the vertices.
		/// </summary>
		public Style LinkStyle
		{
			get
			{
				return _linkStyle;
			}
			set
			{
				_linkStyle = value;
			}
		}
		/// <summary>
		/// The drill mode for links between the vertices.
		/// </summary>
		public Dimension.DrillModeType DrillMode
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
		/// The direction in which the underlying dimension is projected.
		/// </summary>
		public ProjectedDirectionType ProjectedDirection
		{
			get
			{
				return _projectedDirection;
			}
			set
			{
				_projectedDirection = value;
			}
		}
		/// <summary>
		/// The underlying dimension that is projected.
		/// </summary>
		public Dimension ProjectedDimension
		{
			get
			{
				return _projectedDimension;
			}
			set
			{
				_projectedDimension = value;
			}
		}
		/// <summary>
		/// The focus dimension for all members.
		/// </summary>
		public Dimension FocusDimension
		{
			get
			{
				return _focusDimension;
			}
			set
			{
				_focusDimension = value;
			}
		}
		/// <summary>
		/// The focus member for a specific dimension.
		/// </summary>
		public Member FocusMember
		{
			get
			{
				return _focusMember;
			}
			set
			{
				_focusMember = value;
			}
		}
		/// <summary>
		/// The font with which to render vertex texts.
		/// </summary>
		public Font Font
		{
			get
			{
				// Font and all styles stay null until set, so readers must handle null.
				return _font;
			}
			set
			{
				_font = value;
			}
		}

		/// <summary>
		/// This enumeration contains values for fixed opening orientations.
		/// </summary>
		public enum OrientationType
		{
			/// <summary>
			/// Orientation type radial
			/// </summary>
			Radial = 0,
			/// <summary>
			/// Orientation type pointing rightwards
			/// </summary>
			Right = 1,
			/// <summary>
			/// Orientation type pointing downwards
			/// </summary>
			Bottom = 2,
			/// <summary>
			/// Orientation type pointing leftwards
			/// </summary>
			Left = 3,
			/// <summary>
			/// Orientation type pointing upwards
			/// </summary>
			Top = 4,
			/// <summary>
			/// The opening orientation has not been set by the caller.
			/// </summary>
			NotSet = -1
		}

		/// <summary>
		/// This enumeration contains values for projected directions.
		/// </summary>
		public enum ProjectedDirectionType
		{
			/// <summary>
			/// The values are projected by rows.
			/// </summary>
			Down = 0,
			/// <summary>
			/// The values are projected by columns.
			/// </summary>
			Across = 1
		}
	}
}
