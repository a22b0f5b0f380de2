using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using Ixritra.PM.Decision.UIControls;

namespace Ixritra.PM.Decision.DWObjects
{
	/// <summary>
	/// This class contains the methods used to query the virtual
	/// grid.
	/// </summary>
	public class DWVirtualGrid : IDWVirtualGrid
	{

		#region Public constants

		///<summary>Constant which indicates that the value of a DimensionGroup or Dimension position property is 'across'.</summary>
		public const int DW_ACROSS = 2;

		///<summary>Constant which indicates that the value of a Dimension position property is 'down'.</summary>
		public const int DW_DOWN = 1;

		///<summary>Constant which indicates that the value of a Dimension position property is 'off'.</summary>
		public const int DW_OFF = 0;

		///<summary>Constant which indicates that the <see cref="DW_GRID_REQUEST"/> should be told to include the data for each cell.</summary>
		public const int DW_ATTRMODE_DATA = 1;

		///<summary>Constant which indicates that the <see cref="DW_GRID_REQUEST"/> should be told to include the exception attributes for each cell.</summary>
		public const int DW_ATTRMODE_EXCEPTIONS = 2;

		///<summary>Constant which indicates that the <see cref="DW_GRID_REQUEST"/> should be told to include the writeback attributes for each cell.</summary>
		public const int DW_ATTRMODE_WRITEBACK = 4;

		///<summary>Constant which indicates that the <see cref="DW_GRID_REQUEST"/> should be told to include the member format properties for each header.</summary>
		public const int DW_ATTRMODE_MEMBERFMTS = 16;

		///<summary>Constant which indicates that the type of virtual grid being constructed is a 'Grid Request'.</summary>
		public const int DW_GRID_REQUEST = 3;

		///<summary>Constant which indicates to let the object control which name should be used (the unique name or the text)
		/// </summary>
		/// <remarks>
		/// AUTO indicates that the object should attempt to guess the name to use based on factors like
		/// the presence of spaces in the unique name or whether the name has changed due to the application of a Replacement Text MDX property.
		/// </remarks>
		public const int DW_NAME_AUTO = 0;

		///<summary>
		///Omitting method of the virtual grid is turned off.
		/// </summary>
		public const int DW_OMIT_OFF = 0;

		///<summary>
		///Omitting method of the virtual grid is rows.
		/// </summary>
		public const int DW_OMIT_ROW = 1;

		///<summary>
		///Omitting method of the virtual grid is columns.
		/// </summary>
		public const int DW_OMIT_COLUMN = 2;

		///<summary>
		///Drill mode constant for "member selection".
		/// </summary>
		public const int DW_DRILLMODE_MEMSEL = 10;

		///<summary>
		///Drill 'action' constant for 'toggle'
		/// </summary>
		public const int DW_DRILLACTION_TOGGLE = 3;

		#endregion

		/// <summary>
		/// The internal activeDataCell is the current cell for any operations without explicit addressing
		/// (such as obtaining the value of the current cell).
		/// </summary>
		private Ixritra.PM.Decision.UIControls.VirtualGridSupport.VirtualGrid _virtualGrid;
		private Ixritra.PM.Decision.UIControls.VirtualGridSupport.Cell _activeDataCell;
		private Ixritra.PM.Decision.UIControls.VirtualGridSupport.RowOrColumn _activeRowOrColumn;
		private Ixritra.PM.Decision.UIControls.VirtualGridSupport.Header _activeHeaderCell;
		/// <summary>
		/// At most one of _dataCellCurrent and _headerCellCurrent is true. When both are false,
		/// most style getters return a neutral default, 0, 1 or empty, rather than throwing.
		/// </summary>
		private bool _dataCellCurrent;
		private bool _headerCellCurrent;
		/// <summary>
		/// SetActiveDimension changes only this field, so dimension queries do not affect the
		/// active data or header cell.
		/// </summary>
		private Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension _activeDimension; // internal active dimension for any operations without explicit addressing


		/// <summary>
		/// This constructor is the only allowable mechanism for creating an instance of a DWVirtualGrid and
		/// binds the DWVirtualGrid to a specific virtual grid.
		/// </summary>
		/// <param name="nType">Type of virtual grid</param>
		/// <param name="nID">Console or Alert ID</param>
		/// <param name="nAttrMode">Bit mask of attributes desired for each cell value</param>
		/// <param name="dwServerWrapper">An instance of the MOA wrapper class.</param>
		/// <remarks>
		/// Throws an exception if the virtual grid reports an error message during its refresh.
		/// </remarks>
		public DWVirtualGrid(int nType, int nID, int nAttrMode, DWServerWrapper dwServerWrapper )
		{			
			// The grid is loaded once here, and every later query reads this instance.
			DataManager dataManager = new DataManager(dwServerWrapper);
			_virtualGrid = dataManager.GetVirtualGrid((DataManager.VirtualGridType)nType, nID, (DataManager.AttributeModes)nAttrMode, false);
			// A refresh error stored on the grid becomes an exception, so a constructed object
			// always holds a grid that reported no refresh error.
			if (!string.IsNullOrEmpty(_virtualGrid.ErrorMessageDuringRefresh))
			{
				throw new Exception(_virtualGrid.ErrorMessageDuringRefresh);
			}
		}


		/// <summary>
		/// This property returns the background color of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the back color of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellBackColor
		{
			get
			{
				Color bkColor = Color.Empty;

				if(this._dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					bkColor = _activeDataCell.Style.BackColor;
				}
				else if(this._headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					bkColor = _activeRowOrColumn.HeaderStyle.BackColor;
				}

				// Unlike the other color getters, this one throws when no color is set. It also
				// throws when neither a data nor a header cell is current, because bkColor stays
				// Empty. Use UseCellBackColor first.
				if (bkColor.IsEmpty)
				{
					throw new System.InvalidOperationException("The active data cell does not use a BackColor.");
				}
			
				// ToArgb includes the alpha byte, so an opaque color gives a negative int.
				return bkColor.ToArgb();

			}
		}


		/// <summary>
		/// This property returns the bottom border color of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the bottom border color of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellBottomBorderColor
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					// An unset border color is Color.Empty, whose ToArgb is 0, the same as the
					// result when no cell is current.
					return this._activeDataCell.Style.BottomBorderColor.ToArgb();
				}
				else if(this._headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeRowOrColumn.HeaderStyle.BottomBorderColor.ToArgb();
				}
				else
				{
					return 0;
				}

			}
		}


		/// <summary>
		/// This property returns the bottom border style of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the bottom border style of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>		
		public int CellBottomBorderStyle
		{
			get
			{
				// With no current cell, the Automatic default maps to 0.
				Style.BorderStyle borderStyle = Style.BorderStyle.Thin;// DefaultValue
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					borderStyle = _activeDataCell.Style.BottomBorderStyle;
				}
				else if(this._headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					borderStyle = _activeRowOrColumn.HeaderStyle.BottomBorderStyle;
				}
				return VGBorderStyleToDWBorderStyle(borderStyle);
			}
		}


		/// <summary>
		/// This property returns the column position of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the column position of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>		
		public int CellColumn
		{
			get
			{
				int CellColumn;

				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					CellColumn = _activeDataCell.Column;
				}
				else if(_headerCellCurrent)
				{
					if(_activeRowOrColumn == null)
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					// For a header, the position is found by searching the Columns collection. If
					// the active row or column came from Rows, IndexOf returns -1.
					CellColumn = this._virtualGrid.Columns.IndexOf(this._activeRowOrColumn);
				}
				else
				{
					throw new System.InvalidOperationException("Must set either an active data or active header cell.");
				}

				return CellColumn;
			}
		}


		/// <summary>
		/// This property returns true if the current active cell is empty.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the empty value of the first cell in the range.
		/// </para>
		/// </remarks>
		public bool CellEmpty
		{
			get
			{
				if(this._activeDataCell == null)
					return true;
				// A cell counts as empty only when it has neither a style nor a value. A styled
				// cell without a value is not empty.
				return this._activeDataCell.Style == null && this._activeDataCell.Value == null;
			}
		}


		/// <summary>
		/// This property returns the font name of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the font name of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>		
		public string CellFontName
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeDataCell.Style.StyleFont.Name;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeRowOrColumn.HeaderStyle.StyleFont.Name;
				}
				else
				{
					return string.Empty;
				}
			}
		}


		/// <summary>
		/// This property returns the font size in points of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the font size in points of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellFontSize
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					// The cast truncates fractional point sizes, so 10.5 gives 10.
					return (int)_activeDataCell.Style.StyleFont.SizeInPoints;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return (int)this._activeRowOrColumn.HeaderStyle.StyleFont.SizeInPoints;
				}
				else
				{
					return 0;
				}
			}
		}


		/// <summary>
		/// This property returns the font style of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the font style of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellFontStyle
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGFontStyleToDWFontStyle( this._activeDataCell.Style.StyleFont);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGFontStyleToDWFontStyle( this._activeRowOrColumn.HeaderStyle.StyleFont);
				}
				else
				{
					return 0;
				}
			}
		}


		/// <summary>
		/// This property returns the text color in RGB of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the text color of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellForeColor
		{
			get
			{			
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeDataCell.Style.ForeColor.ToArgb();
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeRowOrColumn.HeaderStyle.ForeColor.ToArgb();
				}
				else
				{
					return 0;
				}
			}
		}


		/// <summary>
		/// This property returns the calculation formula of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the calculation formula of the first cell in the range.
		/// </para>
		/// <para>
		/// If the property is N/A because there's no active cell,
		/// or no style or no formula, return empty string.
		/// </para>
		/// </remarks>
		public string CellFormula
		{
			get
			{
				// An empty string covers both no active cell and no style. Formula itself is
				// returned as stored.
				if (this._activeDataCell == null || this._activeDataCell.Style == null) 
				{
					return string.Empty;
				}
				return this._activeDataCell.Style.Formula;
			}
		}


		/// <summary>
		/// This property indicates whether the current active cell has a link
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property indicates whether the first cell in the range has a link
		/// </para>
		/// </remarks>
		public bool CellHasLink
		{
			get
			{
				if(this._activeDataCell == null) 
				{
					return false;
				}
				if (this._activeDataCell.Style == null)
				{
					return false;
				}
				if (this._activeDataCell.Style.HasLink == Style.TrueFalse.True)
				{
					return true;
				}
				return false; 
			}
		}


		/// <summary>
		/// This property returns the link count of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the link count of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active data cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellLinkCount
		{
			get
			{
				if(this._activeDataCell == null) 
				{
					throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
				}
				if (this._activeDataCell.Style == null)
				{
					return 0;
				}

				// CellLinkCount reports at most 1 even when the ID string holds several
				// ';'-separated IDs that GetCellLinkID can return.
				if(this._activeDataCell.Style.LinkedObjectID == null || this._activeDataCell.Style.LinkedObjectID == string.Empty)
					return 0;
				else
					return 1;
			}
		}


		/// <summary>
		/// This property returns the height/width of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the height/width of the cells in the range or across the row or column.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public double CellHeightWidth
		{
			get
			{
				if(this._activeHeaderCell == null) 
				{
					throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
				}

				// This reads the active row or column's header style. No null check is made on
				// that style.
				return this._activeRowOrColumn.HeaderStyle.HeightWidth;
			}
		}



		/// <summary>
		/// This property returns the horizontal alignment of the text in the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the horizontal alignment of the text in the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellHorizontalAlignment
		{
			get
			{

				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGHorizontalAlignmentToDWHorizontalAlignment(_activeDataCell.Style.HorizontalAlignment);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGHorizontalAlignmentToDWHorizontalAlignment(_activeRowOrColumn.HeaderStyle.HorizontalAlignment);
				}
				else
				{
					return 1;
				}
			}
		}        


		/// <summary>
		/// This property returns the horizontal border color between the current active cell and 
		/// the next cell to the right.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the horizontal border color inside the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellInsideHorizontalBorderColor
		{
			get
			{

				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeDataCell.Style.InsideHorizontalBorderColor.ToArgb();
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}

					return this._activeRowOrColumn.HeaderStyle.InsideHorizontalBorderColor.ToArgb();
				}
				else
				{
					return 0;
				}

			}
		}


		/// <summary>
		/// This property returns the horizontal border style between the current active cell and 
		/// the next cell to the right.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the horizontal border style between the current active cell and 
		/// the next cell to the right.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellInsideHorizontalBorderStyle
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeDataCell.Style.InsideHorizontalBorderStyle);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeRowOrColumn.HeaderStyle.InsideHorizontalBorderStyle);
				}
				else
				{
					return 0;
				}

			}
		}


		/// <summary>
		/// This property returns the vertical border color between the current active cell and 
		/// the cell below.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the vertical border color between the current active cell and 
		/// the cell below.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellInsideVerticalBorderColor
		{
			get
			{

				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeDataCell.Style.InsideVerticalBorderColor.ToArgb();
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}

					return this._activeRowOrColumn.HeaderStyle.InsideVerticalBorderColor.ToArgb();
				}
				else
				{
					return 0;
				}

			}
		}


		/// <summary>
		/// This property returns the vertical border style between the current active cell and 
		/// the cell below.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the vertical border style between the current active cell and 
		/// the cell below.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellInsideVerticalBorderStyle
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeDataCell.Style.InsideVerticalBorderStyle);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}

					return VGBorderStyleToDWBorderStyle(_activeRowOrColumn.HeaderStyle.InsideVerticalBorderStyle);
				}
				else
				{
					return 0;
				}

			}
		}
        

		/// <summary>
		/// This property returns the left border color of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the left border color of the current active cell.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellLeftBorderColor
		{
			get
			{

				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeDataCell.Style.LeftBorderColor.ToArgb();
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeRowOrColumn.HeaderStyle.LeftBorderColor.ToArgb();
				}
				else
				{
					return 0;
				}
			}
		}


		/// <summary>
		/// This property returns the left border style of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the left border style of the current active cell.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellLeftBorderStyle
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeDataCell.Style.LeftBorderStyle);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeRowOrColumn.HeaderStyle.LeftBorderStyle);
				}
				else
				{
					return 0;
				}

			}
		}


		/// <summary>
		/// This property returns the number format string of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the number format string of the current active cell.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string CellNumberFormat
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return  _activeDataCell.Style.NumberFormat;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active header cell does not have styles.");					
					}
					return _activeRowOrColumn.HeaderStyle.NumberFormat;

				}
				else
				{
					throw new System.InvalidOperationException("Must set either an active data or active header cell.");
				}
			}
		}


		/// <summary>
		/// This property returns the right border color of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the right border color of the current active cell.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellRightBorderColor
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeDataCell.Style.RightBorderColor.ToArgb();
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active header cell does not have styles.");					
					}
					return this._activeRowOrColumn.HeaderStyle.RightBorderColor.ToArgb();
				}
				else
				{
					return 0;
				}

			}
		}


		/// <summary>
		/// This property returns the right border style of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the right border style of the current active cell.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellRightBorderStyle
		{
			get
			{

				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeDataCell.Style.RightBorderStyle);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active header cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeRowOrColumn.HeaderStyle.RightBorderStyle);
				}
				else
				{
					return 0;
				}

				
			}
		}


		/// <summary>
		/// This property returns the row position of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the row position of the current active cell.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellRow
		{
			get
			{
				int cellRow;

				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					cellRow = _activeDataCell.Row; 
				}
				else if(_headerCellCurrent)
				{
					if(_activeRowOrColumn == null)
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					// For a header, the position is found by searching the Rows collection. An
					// active column is not found there, so the result is -1.
					cellRow = this._virtualGrid.Rows.IndexOf(this._activeRowOrColumn);
				}
				else
				{
					throw new System.InvalidOperationException("Must set either an active data or active header cell.");
				}

				return cellRow;
			}
		}


		/// <summary>
		/// This property returns the top border color of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the top border color of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellTopBorderColor
		{
			get
			{
				if( _dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return this._activeDataCell.Style.TopBorderColor.ToArgb();
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active header cell does not have styles.");					
					}
					return this._activeRowOrColumn.HeaderStyle.TopBorderColor.ToArgb();
				}
				else
				{
					return 0;
				}
			}
		}


		/// <summary>
		/// This property returns the top border style of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the top border style of the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellTopBorderStyle
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeDataCell.Style.TopBorderStyle);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active header cell does not have styles.");					
					}
					return VGBorderStyleToDWBorderStyle(_activeRowOrColumn.HeaderStyle.TopBorderStyle);
				}
				else
				{
					return 0;
				}
			}
		}


		/// <summary>
		/// This property returns the value of the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property sets the value of the first cell in the range.
		/// </para>
		/// <para>
		/// The <see cref="UseCellValue"/> property may be used to see if the value is being used prior to calling this property. 
		/// </para>
		/// <para>
		/// If the active data cell is not set or has no value, the smallest positive normalized double is returned.
		/// </para>
		/// </remarks>
		public double CellValue
		{
			get
			{
				if( this._activeDataCell == null)
				{
					// This value is double's smallest positive normalized number, used as a marker
					// for "no value". Callers should check UseCellValue rather than compare the
					// number.
					return 2.2250738585072014e-308;
				}
				if(this._activeDataCell.Value == null)
				{
					return 2.2250738585072014e-308;
				}
				// The unboxing cast requires Value to be a boxed double. Any other boxed type
				// throws InvalidCastException.
				return (double)this._activeDataCell.Value;
			}
		}


		/// <summary>
		/// This property returns the vertical alignment of the text in the current active cell.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the vertical alignment of the text in the first cell in the range.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if neither the active data cell nor the active header cell is not set.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int CellVerticalAlignment
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						throw new System.InvalidOperationException("Property not set. Check the 'use' value for this property.");
					}
					if(this._activeDataCell.Style == null)
					{
						throw new System.InvalidOperationException("The active data cell does not have styles.");					
					}
					return VGVerticalAlignmentToDWVerticalAlignment(_activeDataCell.Style.VerticalAlignment);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active header cell does not have styles.");					
					}
					return VGVerticalAlignmentToDWVerticalAlignment(_activeRowOrColumn.HeaderStyle.VerticalAlignment);
				}
				else
				{
					return 1;
				}
			}
		}


		/// <summary>
		/// This property indicates whether the current active cell can be writtenback to.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns whether the first cell in the range can be writtenback to.
		/// </para>
		/// </remarks>
		public bool CellWritebackEnabled
		{
			get
			{
				if(this._activeDataCell == null) 
				{
					return false;
				}
				if (this._activeDataCell.Style == null)
				{
					return false;
				}
				return this._activeDataCell.Style.Writeable == Style.TrueFalse.True; 
			}
		}


		/// <summary>
		/// This property returns the dimension unique name of the current active dimension.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the dimension unique name of the first dimension in the dimension group.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string Dimension
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				return this._activeDimension.UniqueName;
			}
		}


		/// <summary>
		/// This property returns the dimensions category of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int DimensionCategory
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				return this._activeDimension.Category;
			}
		}


		/// <summary>
		/// This property returns True if the button should be displayed over the label of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public bool DimensionDisplayButton
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				return this._activeDimension.DisplayButton;
			}
		}


		/// <summary>
		/// This property sets returns true if the label of the current active dimension should be displayed.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public bool DimensionDisplayLabel
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				return this._activeDimension.DisplayLabel;
			}
		}


		/// <summary>
		/// This property returns whether the current label of the current active dimension includes the member unique name in the text of the label.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public bool DimensionDisplayMemberOnLabel
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				return this._activeDimension.DisplayMemberOnLabel;
			}
		}


		/// <summary>
		/// This property returns the drill mode of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int DimensionDrillMode
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				// The drill mode enum is returned as its numeric value, for example
				// DW_DRILLMODE_MEMSEL = 10.
				return (int)_activeDimension.DrillMode;

			}
		}


		/// <summary>
		/// This property returns the hierarchy for the the current active dimension of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string DimensionHierarchy
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				//Obtains the current hierarchy for the dimension
				return this._activeDimension.CurrentHierarchyUniqueName;
			}
		}


		/// <summary>
		/// This property returns the hierarchy for the the current active dimension of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string DimensionHierarchyText
		{
			get
			{
				if (this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				//Obtains the current hierarchy for the dimension
				return this._activeDimension.CurrentHierarchyText;
			}
		}


		/// <summary>
		/// This property returns the dimension text of the current active dimension.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns the dimension text of the first dimension in the dimension group.
		/// </para>
		/// </remarks>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string DimensionText
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				return this._activeDimension.Text;
			}
		}


		/// <summary>
		/// This property returns the unique name of the off grid member of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string DimensionOffGridMember
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				// This reads OffGridMember without a null check, whereas
				// DimensionOffGridMemberText returns an empty string when it is null.
				return this._activeDimension.OffGridMember.UniqueName;
			}
		}


		/// <summary>
		/// This property returns the default text of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string DimensionOffGridMemberText
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				if(this._activeDimension.OffGridMember == null)
				{
					return string.Empty;
				}
				
				return this._activeDimension.OffGridMember.Text;				
			}
		}


		/// <summary>
		/// This property indicates whether the active dimension can rotate.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active dimension is not set. Call <see cref="SetActiveDimension"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public bool DimensionRotationEnabled
		{
			get
			{
				if(this._activeDimension == null)
				{
					throw new System.InvalidOperationException("Active dimension not set.");
				}

				return this._activeDimension.RotationEnabled;
			}
		}


		/// <summary>
		/// This property returns the number of rows in the grid.
		/// </summary>
		public int GridDataRowCount
		{
			get
			{
				return this._virtualGrid.DataRowCount;
			}
		}


		/// <summary>
		/// This property returns the number of columns in the grid.
		/// </summary>
		public int GridDataColCount
		{
			get
			{
				return this._virtualGrid.DataColumnCount;
			}
		}


		/// <summary>
		/// This property returns the current DataRowOffsetFromFirst value indicating the top most data row in the range of data.
		/// </summary>
		public int GridDataRowOffset
		{
			get
			{
				return this._virtualGrid.DataRowOffset;
			}
		}


		/// <summary>
		/// This property returns the current DataColumnOffsetFromFirst value indicating the left most data column in the range of data.
		/// </summary>
		public int GridDataColOffset
		{
			get
			{
				return this._virtualGrid.DataColumnOffset;
			}
		}


		/// <summary>
		/// This property returns the unique name of the current active dimension used to generate the active header.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active header cell is not set. Call <see cref="SetActiveCellByHeader"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string HeaderDimension
		{
			get
			{
				if(this._activeHeaderCell == null)
				{
					throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
				}

				// This property and the other Header* properties read the member of the active
				// header cell, not the active dimension.
				return this._activeHeaderCell.Member.Dimension.UniqueName;
			}
		}


		/// <summary>
		/// This property returns the generation of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active header cell is not set. Call <see cref="SetActiveCellByHeader"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int HeaderGeneration
		{
			get
			{
				if(this._activeHeaderCell == null)
				{
					throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
				}

				return this._activeHeaderCell.Member.Generation;
			}
		}


		/// <summary>
		/// This property returns the level of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active header cell is not set. Call <see cref="SetActiveCellByHeader"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public int HeaderLevel
		{
			get
			{
				if(this._activeHeaderCell == null)
				{
					throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
				}

				return this._activeHeaderCell.Member.Level;
			}
		}


		/// <summary>
		/// This property returns the unique name of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active header cell is not set. Call <see cref="SetActiveCellByHeader"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string HeaderMember
		{
			get
			{
				if(this._activeHeaderCell == null)
				{
					throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
				}

				return this._activeHeaderCell.Member.UniqueName;

			}
		}


		/// <summary>
		/// This property indicates if the current active dimension should be displayed as the same as the previous value.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active header cell is not set. Call <see cref="SetActiveCellByHeader"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public bool HeaderSameAsPrevious
		{
			get
			{
				if(this._activeHeaderCell == null)
				{
					throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
				}

				return this._activeHeaderCell.SameAsPrevious;
			}
		}


		/// <summary>
		/// This property returns the text of the current active dimension.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active header cell is not set. Call <see cref="SetActiveCellByHeader"/> prior to calling this property.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public string HeaderText
		{
			get
			{
				if(this._activeHeaderCell == null)
				{
					throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
				}

				return this._activeHeaderCell.Member.Text;
			}
		}


		/// <summary>
		/// This property indicates if the current active dimension should wrap its text within the 
		/// <see cref="CellHeightWidth">row height/column width</see>.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active data and header cells are not set. Call <see cref="SetActiveCellByHeader"/> or <see cref="SetActiveCellRowCol"/> prior to calling this property.
		/// For this property to return true, a data or active cell must have been set to a cell that provides style information.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public bool HeaderWrapText
		{
			get
			{
				if	(_dataCellCurrent)
				{
					if(this._activeDataCell == null)
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					// For a data cell, this reads the style's RowHeaderWrapText flag and returns
					// false when no style exists. Header cells throw in the same situation.
					return this._activeDataCell.Style.RowHeaderWrapText;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new System.InvalidOperationException("The active header cell does not have styles.");					
					}
					return this._activeRowOrColumn.HeaderStyle.RowHeaderWrapText;
				}
				return false;
			}
		}


		/// <summary>
		/// This property indicates if the HeaderWrapText property is used.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active data and header cells are not set. Call <see cref="SetActiveCellByHeader"/> or <see cref="SetActiveCellRowCol"/> prior to calling this property.
		/// For this property to return true, a header cell must have been set to a cell that provides style information.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if property not set.
		/// </exception>
		public bool UseHeaderWrapText
		{
			get
			{
				if(_dataCellCurrent)
				{
					// This is false for data cells even when HeaderWrapText is true for them.
					return false;
				}
				else if(_headerCellCurrent)
				{
					if(_activeRowOrColumn == null)
					{
						throw new System.InvalidOperationException("Header cell not set. Can't obtain header property without setting active header.");
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						throw new InvalidOperationException("The active header cell does not have styles.");		
					}
					// Wrapping counts as used only when the header style has a positive
					// RowHeaderWidth.
					return _activeRowOrColumn.HeaderStyle.RowHeaderWidth > 0;
				}
				return false;
			}
		}


		/// <summary>
		/// This property returns True if the current active cell uses vertical or horizontal alignment.
		/// </summary>
		public bool UseCellAlignment
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					// Alignment counts as used when either axis differs from NotSet.
					return (_activeDataCell.Style.HorizontalAlignment != Style.HorizontalAlignmentType.NotSet || _activeDataCell.Style.VerticalAlignment != Style.VerticalAlignmentType.NotSet);
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						return false;
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						return false;
					}
					return (_activeRowOrColumn.HeaderStyle.HorizontalAlignment != Style.HorizontalAlignmentType.NotSet || _activeRowOrColumn.HeaderStyle.VerticalAlignment != Style.VerticalAlignmentType.NotSet);
				}
				return false;
			}
		}		


		/// <summary>
		/// This property returns True if the current active cell uses background color.
		/// </summary>
		public bool UseCellBackColor
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					return _activeDataCell.Style.BackColor != Color.Empty;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						return false;
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						return false;
					}
					return _activeRowOrColumn.HeaderStyle.BackColor != Color.Empty;
				}
				return false;
			}
		}	


		/// <summary>
		/// This property returns True if the current active cell uses border.
		/// </summary>
		public bool UseCellBorders
		{
			get
			{
				Style style = null;
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					style = this._activeDataCell.Style;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						return false;
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						return false;
					}
					style = this._activeRowOrColumn.HeaderStyle;
				}
				else
				{
					return false;
				}

				// Any one border color or style differing from its unset value makes borders count
				// as used. The order of checks does not matter.
				if (style.BottomBorderColor != Color.Empty) return true;			
				if (style.BottomBorderStyle != Style.BorderStyle.NotSet) return true;
				if (style.InsideHorizontalBorderColor != Color.Empty) return true;
				if (style.InsideHorizontalBorderStyle != Style.BorderStyle.NotSet) return true;
				if (style.InsideVerticalBorderColor != Color.Empty) return true;
				if (style.InsideVerticalBorderStyle != Style.BorderStyle.NotSet) return true;
				if (style.LeftBorderColor != Color.Empty) return true;
				if (style.LeftBorderStyle != Style.BorderStyle.NotSet) return true;
				if (style.RightBorderColor != Color.Empty) return true;
				if (style.RightBorderStyle != Style.BorderStyle.NotSet) return true;
				if (style.TopBorderColor != Color.Empty) return true;
				if (style.TopBorderStyle != Style.BorderStyle.NotSet) return true;
				

				return false;	
			}
		}	
		

		/// <summary>
		/// This property returns True if the current active cell uses font.
		/// </summary>
		public bool UseCellFont
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					return _activeDataCell.Style.StyleFont != null;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						return false;
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						return false;
					}
					return _activeRowOrColumn.HeaderStyle.StyleFont != null;
				}
				return false;
			}
		}		


		/// <summary>
		/// This property returns True if the current active cell uses foreground color which is text color.
		/// </summary>
		public bool UseCellForeColor
		{
			get
			{				
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					return _activeDataCell.Style.ForeColor != Color.Empty;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						return false;
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						return false;
					}
					return _activeRowOrColumn.HeaderStyle.ForeColor != Color.Empty;
				}
				return false;
			}
		}	


		/// <summary>
		/// This property returns True if the current active cell uses number format.
		/// </summary>
		public bool UseCellNumberFormat
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					// Only the empty string counts as unset here.
					return _activeDataCell.Style.NumberFormat != string.Empty;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						return false;
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						return false;
					}
					return _activeRowOrColumn.HeaderStyle.NumberFormat != string.Empty;
				}
				return false;
			}
		}	


		/// <summary>
		/// This property returns True if the current active cell uses height/width.
		/// </summary>
		public bool UseCellHeightWidth
		{
			get
			{
				if(_dataCellCurrent)
				{
					if(this._activeDataCell == null) 
					{
						return false;
					}
					if(this._activeDataCell.Style == null)
					{
						return false;
					}
					// A HeightWidth of -1 or less means no height or width is set.
					return _activeDataCell.Style.HeightWidth > -1;
				}
				else if(_headerCellCurrent)
				{
					if(this._activeRowOrColumn == null) 
					{
						return false;
					}
					if(_activeRowOrColumn.HeaderStyle == null)
					{
						return false;
					}
					return _activeRowOrColumn.HeaderStyle.HeightWidth > -1;
				}
				return false;
			}
		}	


		/// <summary>
		/// This property returns True if the current active cell uses a value.
		/// </summary>
		public bool UseCellValue
		{
			get
			{
				if(this._activeDataCell == null) return false;
				if(_activeDataCell.Value == null) return false;
				// A NaN value is treated as unused, while CellValue would still return NaN for it.
				return !double.IsNaN((double)(this._activeDataCell.Value));
			}
		}


		/// <summary>
		/// This property returns the number of dimensions at the current active dimension group.
		/// </summary>
		/// <param name="pos">The position of the dimension group.</param>
		/// <param name="dgIdx">The index of the dimension group, or -1 for the count of the dimension group with the most dimensions at the specified position.</param>
		/// <returns>The number of dimensions.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if dgIdx is not within the range of 0 up to the count of the dimension groups at the position pos.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if pos is not set to a valid position of across or down.
		/// </exception>		
		public int GetDimensionCount(int pos, int dgIdx) 
		{
			if(pos == DW_OFF)
			{
				// The off-grid position ignores dgIdx, because off-grid dimensions form a single
				// group.
				return this._virtualGrid.OffGridDimensions.Count;
			}
			else
			{
				Ixritra.PM.Decision.UIControls.VirtualGridSupport.DimensionGroupCollection dgs = null;
				if(pos == DW_ACROSS) 
				{
					dgs = this._virtualGrid.AcrossDimensionGroups;
				} else if (pos == DW_DOWN)
				{
					dgs = this._virtualGrid.DownDimensionGroups;
				}
				else 
				{
					throw new ArgumentOutOfRangeException("pos", pos, "The value for pos must be 0, 1, or 2");
				}

				if (dgIdx != -1)
				{
					if (dgIdx < 0 || dgIdx >= dgs.Count) 
					{
						throw new ArgumentOutOfRangeException("dgIdx", dgIdx,
							"Dimension group index must be 0 up to the count of the dimension groups at the position pos.");
					}
				}
		
				// A dgIdx of -1 returns the largest dimension count among the groups. For example,
				// groups with 2, 4 and 3 dimensions give 4. With no groups the result is 0.
				if (dgIdx == -1)
				{
					int count = 0;
					for (int i = 0; i < dgs.Count; ++i)
					{
						int nRet = dgs[i].Dimensions.Count;
						if (nRet > count)
						{
							count = nRet;
						}
					}
					return count;
				}
				else
				{
					return dgs[dgIdx].Dimensions.Count;
				}
			}
		}


		/// <summary>
		/// This property returns the number of dimension groups at the position pos.
		/// </summary>
		/// <param name="pos">The position of the dimension group.</param>
		/// <returns>The count of the dimension groups.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if pos is not set to a valid position, 0, 1 or 2.
		/// </exception>		
		public int GetDimGroupCount(int pos)
		{
			if (pos == DW_ACROSS)
			{
				return this._virtualGrid.AcrossDimensionGroups.Count;
			}
			else if (pos == DW_DOWN)
			{
				return this._virtualGrid.DownDimensionGroups.Count;
			}
			else if (pos == DW_OFF)
			{
				// Off-grid dimensions are treated as one group, matching the handling in
				// GetDimensionCount.
				return 1;	// the off grid only has one dimension group
			}
			else
			{
					throw new ArgumentOutOfRangeException("pos", pos, "The value for pos must be 0, 1, or 2");
			}
		}


		/// <summary>
		/// This property returns the index of the dimension group that the given header belongs to.
		/// </summary>
		/// <param name="pos">The position possible options are down or across.</param>
		/// <param name="rowOrColumn">The 0 based index of the row or column.</param>
		/// <returns>The index of the dimension group.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if pos is not set to a valid position, 1 or 2.
		/// </exception>
		public int GetDimGroupFromRowCol(int pos, int rowOrColumn)
		{
			if (pos == DW_ACROSS)
			{
				// The index is not range-checked here, so an out-of-range rowOrColumn throws from
				// the collection indexer.
				return this._virtualGrid.Columns[rowOrColumn].DimensionGroupIndex;
			}
			else if (pos == DW_DOWN)
			{
				return this._virtualGrid.Rows[rowOrColumn].DimensionGroupIndex;
			}
			else
			{
				throw new ArgumentOutOfRangeException("pos", pos, "The value for pos must be 1, or 2");
			}
		}


		/// <summary>
		/// This property returns the count of the number of rows or columns that the members in the specified dimension group.
		/// </summary>
		/// <param name="pos">The position.</param>
		/// <param name="dgIdx">The index of the desired dimension group.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if pos is not set to a valid position, 1 or 2.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if dgIdx is not within the range of 0 up to the count of the dimension groups at the position pos.
		/// </exception>
		public int GetDimGroupRowColCount(int pos, int dgIdx)
		{
			Ixritra.PM.Decision.UIControls.VirtualGridSupport.DimensionGroupCollection dgs = null;
			if(pos == DW_ACROSS) 
			{
				dgs = this._virtualGrid.AcrossDimensionGroups;
			} 
			else if (pos == DW_DOWN)
			{
				dgs = this._virtualGrid.DownDimensionGroups;
			}
			else 
			{
				throw new ArgumentOutOfRangeException("pos", pos, "The value for pos must be 1, or 2");
			}

			if (dgIdx != -1)
			{
				if (dgIdx < 0 || dgIdx >= dgs.Count) 
				{
					throw new ArgumentOutOfRangeException("dgIdx", dgIdx,
						"Dimension group index must be 0 up to the count of the dimension groups at the position pos.");
				}
			}

			// Size is the number of rows or columns spanned by the group's members.
			return dgs[dgIdx].Size;
		}


		/// <summary>
		/// This property returns the number of member formats for the current active dimension.
		/// </summary>
		/// <param name="pos">The position of the current active dimension.</param>
		/// <returns>The count of member formats.</returns>
		/// <remarks>
		/// Always returns 0.
		/// </remarks>
		public int GetMemberFormatCount(int pos)
		{
			// Member formats are not exposed, so the count is always 0 whatever the position.
			return 0;
		}


		/// <summary>
		/// This method sets the current header cell to allow for subsequent header cell property acquisition.
		/// </summary>
		/// <param name="pos">The position possible options are 1 down, or 2 across.</param>
		/// <param name="nestLevel">The nest level of the header, relative to the 0 index or the start of the row or column.</param>
		/// <param name="headerIdx">The 0 based index of the position specified.</param>
		/// <returns>Whether the functionality was executed successfully.</returns>
		/// <remarks>
		/// <para>
		/// The <see cref="SetActiveCellByHeader"/> method sets the internal "active header cell" to cache the indexes and to allow
		/// for header property acquisition relative to the current index values.
		/// </para>
		/// <para>
		/// Returns -1 if pos, headerIdx or nestLevel is out of range.
		/// </para>
		/// </remarks>
		public int SetActiveCellByHeader(int pos, int nestLevel, int headerIdx)
		{
			// Every failure, including the range checks below, is caught and reported as -1
			// instead of thrown, unlike SetActiveCellRowCol.
			try
			{			
				Ixritra.PM.Decision.UIControls.VirtualGridSupport.RowOrColumnCollection rocs = null;
				if (pos == DW_ACROSS) 
				{
					rocs = this._virtualGrid.Columns;
				} else if (pos == DW_DOWN)
				{
					rocs = this._virtualGrid.Rows;
				}
				else 
				{
					throw new ArgumentOutOfRangeException("pos", pos, "The value for pos must be 1, or 2");
				}

				if (headerIdx < 0 || headerIdx >= rocs.Count) 
				{
					throw new ArgumentOutOfRangeException("headerIdx", headerIdx, "The index is out of the range of the header count.");
				}

				// The nest level is checked against the header count of the chosen row or column,
				// so valid levels can differ from one row or column to another.
				if (nestLevel < 0 || nestLevel >= rocs[headerIdx].Headers.Count) 
				{
					throw new ArgumentOutOfRangeException("nestLevel", nestLevel, "The nesting level is out of the range of the nested dimension count.");
				}

				// Switching to a header leaves _activeDataCell set. The getters that check only
				// _activeDataCell, such as CellValue and CellHasLink, still report the earlier
				// data cell.
				_activeRowOrColumn = rocs[headerIdx];
				_activeHeaderCell = _activeRowOrColumn.Headers[nestLevel];
				_dataCellCurrent = false;
				// These two flags are kept mutually exclusive. The style getters use them to
				// choose between the data cell style and the header style.
				_headerCellCurrent = true;
				return 0;
			}
			catch
			{
				return -1;
			}
		}


		/// <summary>
		/// This property sets the current cell for subsequent data cell property acquisition.
		/// </summary>
		/// <param name="nRow">The 0 based index of the row.</param>
		/// <param name="nCol">The 0 based index of the column.</param>
		/// <returns>An int indicating whether the functionality was executed successfully.</returns>
		/// <remarks>
		/// <para>
		/// The <see cref="SetActiveCellRowCol"/> method sets the internal "active data cell" to the desired values.
		/// </para>
		/// </remarks>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if nRow is not within the range of 0 up to the count of the rows.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if nCol is not within the range of 0 up to the count of the columns.
		/// </exception>
		public int SetActiveCellRowCol(int nRow, int nCol)
		{
			// The row and column are checked against the full RowCount and ColumnCount, not the
			// DataRowCount and DataColumnCount reported by the grid properties.
			if (nRow < 0 || nRow >= this._virtualGrid.RowCount) 
			{
				throw new ArgumentOutOfRangeException("nRow", nRow, "The row is out of the range of the data row count.");
			}

			if (nCol < 0 || nCol >= this._virtualGrid.ColumnCount) 
			{
				throw new ArgumentOutOfRangeException("nCol", nCol, "The column is out of the range of the data column count.");
			}

			_activeDataCell = this._virtualGrid.Cells[nRow, nCol];
			_dataCellCurrent = true;
			// Selecting a data cell leaves _activeRowOrColumn and _activeHeaderCell set, so the
			// Header* properties keep reporting the previous header.
			_headerCellCurrent = false;
			return 0;
		}


		/// <summary>
		/// This method sets the current dimension to allow for retrieve additional dimension information.
		/// </summary>
		/// <param name="pos">The position of the dimension possible options are 0 off, 1 down, or 2 across.</param>
		/// <param name="dgIdx">The index of the dimension group, or -1 for the the active dimension has the most dimensions.</param>
		/// <param name="dimIdx">The index of the dimension.</param>
		/// <returns>An int indicating whether the functionality was executed successfully.</returns>
		/// <remarks>
		/// <para>
		/// The <see cref="SetActiveDimension"/> method sets the internal "active dimension" object cache the desired values.
		/// </para>
		/// </remarks>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if dimIdx is not within the range of 0 up to the count of the dimensions.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if dgIdx is not within the range of 0 up to the count of the dimension groups at the position pos.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if dimIdx is not within the range of 0 up to the count of the dimensions.
		/// </exception>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if pos is not set to a valid position, 0, 1 or 2.
		/// </exception>
		public int SetActiveDimension(int pos, int dgIdx, int dimIdx)
		{
			Ixritra.PM.Decision.UIControls.VirtualGridSupport.DimensionGroupCollection dgs = null;
			if(pos == DW_ACROSS) 
			{
				dgs = this._virtualGrid.AcrossDimensionGroups;
			} 
			else if (pos == DW_DOWN)
			{
				dgs = this._virtualGrid.DownDimensionGroups;
			}
			else if(pos == DW_OFF)
			{
				// The off-grid branch uses dimIdx only and returns early, so dgIdx is ignored for
				// this position.
				Ixritra.PM.Decision.UIControls.VirtualGridSupport.DimensionCollection offGridDims = this._virtualGrid.OffGridDimensions;
				if (dimIdx >= 0 && dimIdx < offGridDims.Count) 
				{
					_activeDimension = offGridDims[dimIdx];
					return 0;
				}
				throw new ArgumentOutOfRangeException("dimIdx", dimIdx,
					"Dimension index must be 0 up to the count of the dimensions.");
			}
			else 
			{
				throw new ArgumentOutOfRangeException("pos", pos, "The value for pos must be 0, 1, or 2");
			}

			if (dgIdx != -1)
			{
			
				if (dgIdx < 0 || dgIdx >= dgs.Count) 
				{
					throw new ArgumentOutOfRangeException("dgIdx", dgIdx,
						"Dimension group index must be 0 up to the count of the dimension groups at the position pos.");
				}
			}
		
		
			// A dgIdx of -1 selects the group with the most dimensions.
			if (dgIdx == -1)
			{
				for (int i = 0; i < dgs.Count; ++i)
				{
					if (dgIdx == -1 || dgs[i].Dimensions.Count > dgs[dgIdx].Dimensions.Count)
					{
						dgIdx = i;
					}
				}
				if (dgIdx == -1)
				{
					throw new ArgumentOutOfRangeException("dgIdx", dgIdx,
						"Dimension group index must be 0 up to the count of the dimension groups at the position pos.");
				}
			}

			// dimIdx is checked against the dimension count of the chosen group.
			if (dimIdx < 0 || dimIdx >= dgs[dgIdx].Dimensions.Count) 
			{
				throw new ArgumentOutOfRangeException("dimIdx", dimIdx,
					"Dimension index must be 0 up to the count of the dimensions in the dimension group.");
			}
			_activeDimension = dgs[dgIdx].Dimensions[dimIdx];
			return 0;
		}


		/// <summary>
		/// This property sets the active member format.
		/// </summary>
		/// <param name="pos">the position</param>
		/// <param name="PartType">the type indicating whether to use text or members from the active dimension</param>
		/// <param name="mfIdx">the index</param>
		/// <returns>an integer indicating whether the functionality was successful</returns>
		public int SetActiveMemberFormat(int pos, int PartType, int mfIdx)
		{
			// Always returns -1, which matches a member format count of 0.
			return -1;
		}


		/// <summary>
		/// This property returns the link id string of the specified index.
		/// </summary>
		/// <param name="nLinkIndex">The 0 based index of the desired link.</param>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the active data cell is not set.
		/// </exception>
		public string GetCellLinkID(int nLinkIndex)
		{
			if(this._activeDataCell == null) 
			{
				throw new System.InvalidOperationException("Active data cell not set.");
			}
			if (this._activeDataCell.Style == null)
			{
				return string.Empty;
			}

			if(this._activeDataCell.Style.LinkedObjectID == null || this._activeDataCell.Style.LinkedObjectID == string.Empty)
				return string.Empty;

			// Multiple linked IDs are stored as one ';'-separated string. For example, "a;b"
			// yields index 0 = "a" and index 1 = "b".
			string[] linkIDs = this._activeDataCell.Style.LinkedObjectID.Split(';');

			// An index outside the split array returns an empty string instead of throwing.
			if(nLinkIndex < 0 || nLinkIndex > linkIDs.GetUpperBound(0))
				return string.Empty;

			return linkIDs[nLinkIndex];
		}

		/// <summary>
		/// This property returns index of the column or row that has the members indicated in the array of member names.
		/// </summary>
		/// <param name="pos">The position of the headers to search.</param>
		/// <param name="names">An array of dimension member names.</param>
		/// <returns>The index of the row or column with heads matching the array of member names.</returns>
		/// <remarks>
		/// If no either row or column matches the member names, returns -1.
		/// </remarks>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// Thrown if pos is not set to down or across.
		/// </exception>	
		public int GetRowColFromNames(int pos, string[] names)
		{
			Ixritra.PM.Decision.UIControls.VirtualGridSupport.RowOrColumnCollection rocs = null;
			if(pos == DW_DOWN) 
			{
				rocs = this._virtualGrid.Rows;
			} 
			else if (pos == DW_ACROSS)
			{
				rocs = this._virtualGrid.Columns;
			}
			else 
			{
				throw new ArgumentOutOfRangeException("pos", pos, "The value for pos must be 1, or 2");
			}

			// A Hashtable throws ArgumentException on duplicate keys, so the names array must not
			// repeat a member name. A null name also throws.
			Hashtable columnNames = new Hashtable();
			for (int i = 0; i < names.Length; ++i) 
			{
				columnNames.Add(names[i], names[i]);
			}

			// Returns the first row or column whose every header member is in names. Extra names
			// that match no header do not prevent a match. A row or column with no headers matches
			// immediately.
			for (int i = 0; i < rocs.Count; ++i) 
			{
				bool match = true;
				Ixritra.PM.Decision.UIControls.VirtualGridSupport.HeaderCollection headers = rocs[i].Headers;
				for (int j = 0; j < headers.Count; ++j) 
				{
					// The lookup uses the member unique name, not the display text, and the
					// comparison is case-sensitive.
					if (columnNames.Contains(headers[j].Member.UniqueName) == false) 
					{
						match = false;
						break;
					}
				}

				if (match) 
				{
					return i;
				}
			}
			return -1;
		}


		#region Convert Properties

        /// <summary>
        /// Picks the property name that occurs most often across all entries. Each entry is
        /// expected to look like "name;range", and only the text before the first ';' is counted.
        /// </summary>
        public string GetMostUsedProperty(System.Collections.ArrayList properties) {
            System.Collections.Generic.List<string> propertyNames = new System.Collections.Generic.List<string>();

            // Only field 0 matters here. An entry with no ';' counts as a whole, because Split
            // then returns the entire string as its only element.
            foreach (object p in properties) {
                propertyNames.Add(p.ToString().Split(';')[0]);
            }

            // Get the number of times that a formatting property is repeated in each cell
            // and return the properties with the highest counter
            var propertyRepetitions = from p in propertyNames
                                      group p by p into g
                                      select new { Name = g.Key.ToString(), OccurencesCount = g.Count() };

            // OrderByDescending is a stable sort, so on a tie the name whose group appeared first
            // in the list wins. For example, "Bold;A1", "Fill;B2", "Fill;C3", "Bold;D4" gives Bold
            // 2 and Fill 2, and Bold is returned because its group appeared first.
            var propertyLargestOccurrences = propertyRepetitions.OrderByDescending(s => s.OccurencesCount);
            // FirstOrDefault yields null when the list is empty, so the caller must pass at least
            // one entry before Name is read below.
            var mostUsedProperty = propertyLargestOccurrences.FirstOrDefault();

            return mostUsedProperty.Name;
        }


        /// <summary>
        /// Builds a spreadsheet range from the first and last entries whose text starts with "2",
        /// in list order. For example, "2;A1", "1;B1", "2;C5" gives "A1:C5". The result depends
        /// only on their positions in the list, not on any sorting of the cell addresses.
        /// </summary>
        public string GetCellRange(System.Collections.ArrayList properties) {

            // Get groups with properties applied to a range of cells only (d.StartsWith("2") indicates a range of cells).
            var propertiesApplied2Range = (from d in properties.Cast<string>()
                                    where d.StartsWith("2")
                                    select d).ToList();
            
            // With no matching entry the result is an empty string rather than a range.
            if (propertiesApplied2Range.Count > 0) {
                // Each matching entry must carry a second ';' field, or indexing [1] throws
                // IndexOutOfRangeException.
                string cellRangeStart = propertiesApplied2Range[0].ToString().Split(';')[1];
                // With a single matching entry, the start and end are the same, for example
                // "A1:A1".
                return cellRangeStart + ":" + propertiesApplied2Range[propertiesApplied2Range.Count - 1].ToString().Split(';')[1];
            }

            return string.Empty;
        }


        /// <summary>
        /// The array is marshalled as a SAFEARRAY of BSTR so that COM clients receive a string
        /// array. Changing the return type breaks that contract.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_BSTR)]
        public string[] GetConcatenatedFormatRange(System.Collections.ArrayList collection, int limit, string mostUsedProperty) {
            
            // The limit param allows the method to receive a subgroup like 10 for example in the Excel Addin this group
            // is defined by this const value (XL_XMLFORMATLIMIT = 10)
            ArrayList results = new ArrayList();

            // Collects every entry except those of the most used property, which the caller
            // handles separately. Every entry must hold at least "name;range", or detailsSplit[1]
            // throws.
            List<DWFormatInfo> formats = new List<DWFormatInfo>();
            foreach (object obj in collection) {
                DWFormatInfo dwFormatInfo = new DWFormatInfo();

                // Skip entries of the most used property, store the others
                string[] detailsSplit = obj.ToString().Split(';');
                // The comparison is exact and case-sensitive, so the excluded name must match
                // field 0 exactly as GetMostUsedProperty returned it.
                if (detailsSplit[0] != mostUsedProperty) {
                    dwFormatInfo.PropertyName = detailsSplit[0];
                    dwFormatInfo.FormatRange = detailsSplit[1];
                    formats.Add(dwFormatInfo);
                }
            }

            // Concat format info where key indicates the groups and values the ranges of cells of that group,
            // also spliting this concatenation to respect the limit in the function (XL_XMLFORMATLIMIT = 10)
            var format = from p in formats
                         orderby p.PropertyName, p.FormatRange ascending
                         group p by p.PropertyName into g
                         select new { Name = g.Key, FormatRange = String.Join(",", (from s in formats where s.PropertyName == g.Key select s.FormatRange).ToArray()) };

            // The orderby only sorts the groups by name. The inner query that builds FormatRange
            // re-reads the unsorted list, so ranges within a group keep their input order.
            List<string> formatGroup = new List<string>();
            string[] opt;
            string groupResult;
            string optKey;
            int i = 0;

            foreach (var p in format) {

                // FormatRange was joined with ',' above and is split back here. A range that
                // itself contained ',' would be cut into separate pieces.
                opt = p.FormatRange.ToString().Split(',');
                optKey = p.Name;
                i = 0;

                // Emits one result per chunk of at most limit ranges. With limit 2 and Bold ranges
                // A1, B2, C3, the results are "Bold;A1,B2" and "Bold;C3". The inner loop advances
                // i only while j is below limit, so limit must be at least 1 for this loop to
                // finish.
                while (i < opt.Count()) {

                    for (int j = 0; j < limit && i < opt.Count(); j++, i++) {
                        formatGroup.Add(opt[i]);
                    }

                    // Concat cell ranges separated by comma
                    groupResult = String.Join(",", formatGroup.ToArray()).ToString();

                    // Add element
                    results.Add(optKey + ";" + groupResult);
                    // The buffer is cleared after each chunk so ranges do not carry over into the
                    // next chunk or the next property.
                    formatGroup.Clear();
                }
            }


            // Converts the untyped list to string[] for the COM return.
            return (from result in results.Cast<string>() select result).ToArray();
        }

		/// <summary>
		/// Maps the grid border enum to the numeric codes callers use. Any value not listed here,
		/// including NotSet, maps to 0, the same code as Automatic.
		/// </summary>
		private int VGBorderStyleToDWBorderStyle(Style.BorderStyle borderStyle)
		{
			switch (borderStyle)
			{
				case Style.BorderStyle.Thin:
					return 0;
				case Style.BorderStyle.None:
					return 1;
				case Style.BorderStyle.Thick:
					return 2;
				case Style.BorderStyle.Dashed:
					return 3;
				case Style.BorderStyle.Dotted:
					return 4;
				default:
					return 0;
			}
		}


		/// <summary>
		/// Returns 3 when the font is both bold and italic. The combined check must stay first, or
		/// a bold italic font would be reported as 2 or 1.
		/// </summary>
		private int VGFontStyleToDWFontStyle(System.Drawing.Font font)
		{
			if(font.Bold && font.Italic)
			{
				return 3;
			}
			if(font.Italic)
			{
				return 2;
			}
			if(font.Bold)
			{
				return 1;
			}
			return 0;
		}


		/// <summary>
		/// Any unlisted value, including NotSet, maps to 1, the same code as Automatic. This
		/// matches the 1 that CellHorizontalAlignment returns when no cell is active.
		/// </summary>
		private int VGHorizontalAlignmentToDWHorizontalAlignment(Style.HorizontalAlignmentType type)
		{
			switch(type)
			{
				case Style.HorizontalAlignmentType.General:
					return 1;
				case Style.HorizontalAlignmentType.Center:
					return 2;
				case Style.HorizontalAlignmentType.Left:
					return 3;
				case Style.HorizontalAlignmentType.Right:
					return 4;
				default:
					return 1;
			}
		}


		/// <summary>
		/// Any unlisted value, including NotSet, maps to 1, the same code as Automatic. This
		/// matches the 1 returned by CellVerticalAlignment when no cell is active.
		/// </summary>
		private int VGVerticalAlignmentToDWVerticalAlignment(Style.VerticalAlignmentType type)
		{
			switch(type)
			{
				case Style.VerticalAlignmentType.Center:
					return 1;
				case Style.VerticalAlignmentType.Bottom:
					return 2;
				case Style.VerticalAlignmentType.Top:
					return 3;
				default:
					return 1;
			}
		}

		#endregion		
	}
}
