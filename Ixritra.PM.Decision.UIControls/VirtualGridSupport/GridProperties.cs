using System.Drawing;
using System.Windows.Forms;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// A GridProperties object is used to represent the formatting and appearance
	/// of a grid and of some individual elements in the grid.
	/// </summary>
	public class GridProperties
	{
		/// <summary>
		/// Instantiates the GridProperties object.
		/// </summary>
		public GridProperties()
		{
		}

		/// <summary>
		/// Gets or sets the color of the background for this grid.
		/// </summary>
		public Color BackColor
		{
			// Color.Empty is the default; it means no background color has been chosen.
			get
			{
				return(this._backColor);
			}
			set
			{
				this._backColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the string that is put into a cell when a value is not obtainable for the cell.
		/// </summary>
		public string MissingValue
		{
			// Defaults to string.Empty, so a cell with no value shows blank unless this is set.
			get
			{
				return(this._missingValue);
			}
			set
			{
				this._missingValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the string that is used to indent member names when hierarchical structures are displayed.
		/// </summary>
		public string IndentString
		{
			// Defaults to string.Empty, so hierarchy levels are not indented unless this is set.
			get
			{
				return(this._indentString);
			}
			set
			{
				this._indentString = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates whether or not the grid supports linked objects.
		/// </summary>
		public bool SupportsLinkedObjects
		{
			get
			{
				return(this._supportsLinkedObjects);
			}
			set
			{
				this._supportsLinkedObjects = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates whether or not the grid should scale all fonts when changes are made.
		/// </summary>
		public bool ScaleFonts
		{
			get
			{
				return(this._scaleFonts);
			}
			set
			{
				this._scaleFonts = value;
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates whether and what kind of border is applied around the grid.
		/// </summary>
		public BorderStyle OuterBorderStyle
		{
			// Defaults to BorderStyle.FixedSingle, a single-line border around the grid.
			get
			{
				return(this._outerBorderStyle);
			}
			set
			{
				this._outerBorderStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style for row headers.
		/// </summary>
		public Style RowHeaderStyle
		{
			// All the style properties start as null, and a null style means no style has been
			// supplied.
			get
			{
				return(this._rowHeaderStyle);
			}
			set
			{
				this._rowHeaderStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style for column headers.
		/// </summary>
		public Style ColumnHeaderStyle
		{
			get
			{
				return(this._columnHeaderStyle);
			}
			set
			{
				this._columnHeaderStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style for data cells.
		/// </summary>
		public Style DataStyle
		{
			get
			{
				return(this._dataStyle);
			}
			set
			{
				this._dataStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style for row headers in alternate rows.
		/// </summary>
		public Style AlternateHeaderRowStyle
		{
			// The alternate styles are used for zebra striping of alternating rows or columns.
			get
			{
				return(this._alternateHeaderRowStyle);
			}
			set
			{
				this._alternateHeaderRowStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style for column headers in alternate columns.
		/// </summary>
		public Style AlternateHeaderColumnStyle
		{
			get
			{
				return(this._alternateHeaderColumnStyle);
			}
			set
			{
				this._alternateHeaderColumnStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style for data cells in alternate rows.
		/// </summary>
		public Style AlternateDataRowStyle
		{
			get
			{
				return(this._alternateDataRowStyle);
			}
			set
			{
				this._alternateDataRowStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style for data cells in alternate columns.
		/// </summary>
		public Style AlternateDataColumnStyle
		{
			get
			{
				return(this._alternateDataColumnStyle);
			}
			set
			{
				this._alternateDataColumnStyle = value;
			}
		}


		// background color for this grid
		private Color _backColor = Color.Empty;
		// string to use when member values are absent
		private string _missingValue = string.Empty;
		// string to use when indenting a hierarchy or if indented style is on
		private string _indentString = string.Empty; 
		// should linked objects be supported
		private bool _supportsLinkedObjects = false;
		// should we scale all the fonts up together
		private bool _scaleFonts = false;
		// whether there is a border and what style it is
		private BorderStyle _outerBorderStyle = BorderStyle.FixedSingle;
		// style for row headers
		private Style _rowHeaderStyle;
		// style for column headers
		private Style _columnHeaderStyle;
		// style for data cells
		private Style _dataStyle;
		// style for row headers when zebra striping
		private Style _alternateHeaderRowStyle;
		// style for col headers when zebra striping
		private Style _alternateHeaderColumnStyle;
		// style for data cells when zebra striping
		private Style _alternateDataRowStyle;
		// style for data cells when zebra striping
		private Style _alternateDataColumnStyle;
	}
}
