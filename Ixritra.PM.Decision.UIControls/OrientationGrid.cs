using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ixritra.PM.Decision.UIControls.VirtualGridSupport;

namespace Ixritra.PM.Decision.UIControls
{
	public class OrientationGrid : DragAndDropDataGrid
	{
		/// <summary>
		/// The part of a cell the cursor is over during a drag. NonExist means outside the cell or
		/// not measurable.
		/// </summary>
		public enum CellRegion : int
		{
			Center,
			Left,
			Right,
			Top,
			Bottom,
			NonExist
		}

		//constant values
		public const string c_tableName = "Orientation";
		public const string c_columnStylePrefix = "col";
		/// <summary>
		/// ColumnCount and RowCount never go below these values.
		/// </summary>
		public const int c_minDisplayRows = 2;
		public const int c_minDisplayColumns = 2;
		public const int c_rowHeight = 30;

		//number of rows and columns in the grid
		private int	_columnCount = c_minDisplayColumns;
		private int _rowCount = c_minDisplayRows;
		
		/// <summary>
		/// number of row or column headers in the grid
		/// </summary>
		private int _rowHeaderColumnCount = 1;
		private int _columnHeaderRowCount = 1;

		private System.ComponentModel.Container components=null;

		/// <summary>
		/// indicator for the mouse over cell to highlight
		/// </summary>
		private MouseOverCell _mouseOverCell;
		
		/// <summary>
		/// the previous mouse over cell, to remove its highlight
		/// </summary>
		private MouseOverCell _oldMouseOverCell;

		/// <summary>
		/// the cell that mouse dragging over, to highlight it different (in different regions)
		/// </summary>
		private DragOverCell _dragOverCell;

		/// <summary>
		/// the cell that needs to be removed highlight
		/// </summary>
		private DragOverCell _oldDragOverCell;

		//the style for the grid
		private Style _style;
		
		public OrientationGrid(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			InvalidateCells();
		}

		public OrientationGrid()
		{
			InitializeComponent();

			this.Top = 0;
			this.Left = 0;
			InvalidateCells();
		}

		/// <summary>
		/// Rebuilds the single table style from the current counts; one ColoredTextBoxColumn is
		/// created per column. The 8 pixels added to each size are the border allowance.
		/// </summary>
		public void RedrawGrid(Style style, bool resizeHeight)
		{
			InvalidateCells();
			_style = style;
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = c_tableName;

			for(int i=0; i< _columnCount; i++)
			{
				ColoredTextBoxColumn cell = AddColumnStyle(GetColumnName(i), i);
				tableStyle.GridColumnStyles.Add(cell);
				cell.SetCellFormat +=new FormatCellEventHandler(ColumnStyle_SetCellFormat);

			}

			tableStyle.ColumnHeadersVisible = false;
			tableStyle.RowHeadersVisible = false;
			tableStyle.GridLineColor = Color.LightGray;
			
			int lineWidth = 1;
			//if it has vertical orientation, calculate the height of the grid first
			if(Alignment == VBDimensionController.AlignStyle.Vertical)
			{
				int rowHeight = c_rowHeight > Font.Height ? c_rowHeight : Font.Height;
				//control will resize itself according to the number of the rows
				Height = (1+rowHeight) * _rowCount + 8;
				tableStyle.PreferredRowHeight = rowHeight;
			}
			else // if it has horizontal orientation, calculate the width of the grid first
			{
				// Horizontal layout splits the existing height across the rows. A height of 100
				// with 3 rows gives (92)/3-1 = 29 pixels per row.
				int heightRatio = (Height-8)/ _rowCount - lineWidth;
				if(resizeHeight)
				{
					tableStyle.PreferredRowHeight = (heightRatio > c_rowHeight) ? heightRatio: c_rowHeight;
					Height = (tableStyle.PreferredRowHeight + lineWidth) * _rowCount + 8;
				}
				else
				{
					// Without resizing, the row height is kept at least 1 so the grid never gets
					// zero-height rows.
					tableStyle.PreferredRowHeight = heightRatio > 0 ? heightRatio : 1;
				}
			}
			//load the table style 
			TableStyles.Clear();
			TableStyles.Add(tableStyle);

			//hide the caption of grid
			CaptionVisible = false;
			//align the controls in the grid
			AutoSizeColumnWidth(c_tableName, IsAutoResize);
			// Every column is sized from the first column's width after auto sizing.
			Width = _columnCount * (tableStyle.GridColumnStyles[0].Width + 1) + 8;
		}

		/// <summary>
		/// create the name for column styles
		/// </summary>
		/// <param name="columnIndex"></param>
		/// <returns></returns>
		public static string GetColumnName(int columnIndex)
		{
			return c_columnStylePrefix + columnIndex.ToString();
		}

		public void AdjustWidth(int width)
		{
			int columnCount = TableStyles[0].GridColumnStyles.Count;
			foreach(DataGridColumnStyle columnStyle in TableStyles[0].GridColumnStyles)
			{
				// Uses the same 8 pixel border and 1 pixel grid line as RedrawGrid. A width of 308
				// with 3 columns gives 99 per column.
				columnStyle.Width = (width-8)/ columnCount - 1;
			}
			Width = width;
		}

		public void AdjustHeight(int height)
		{
			this.Height = height;
			RedrawGrid(_style,false);
		}
		
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);

			//get the hitTest info of the cell
			DataGrid.HitTestInfo hit = HitTest(new Point(e.X, e.Y));
			//make sure the info is valid
			if(hit.Row >= 0 && hit.Column >= 0 && this[hit.Row, hit.Column].ToString().Length > 0)
			{
				string dimensionInUse = this[hit.Row, hit.Column].ToString();
				Dimension d = LookupDimension[dimensionInUse] as Dimension;
				
				//get the screen bounds of the cell
				Rectangle cellBounds = GetCellBounds(hit.Row, hit.Column);
				// The mouse position is kept relative to the cell, so the drag image keeps the
				// grab point under the cursor.
				Point mouseDownLocation = new Point(e.X - cellBounds.Left, e.Y - cellBounds.Top);

				//a transparent image of the cell
				Bitmap img = (Bitmap)ScreenImage.GetTransparentImage(cellBounds.Size, dimensionInUse, d.ButtonStyle.StyleFont);
				//create a mouse down cell, the indicator for drag and drop
				cellBounds.Location = PointToScreen(cellBounds.Location);

				PressedCell = new MouseDownDataGridCell(this, hit.Row, hit.Column, cellBounds, mouseDownLocation, img);
				PressedCell.IsRotateEnabled = d.RotationEnabled;

			}
		}
		
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave(e);
			UnHightLightCell();
		}

		/// <summary>
		/// respond to the mouse leave event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDragLeave(System.EventArgs e)
		{
			// The old cell is repainted after the field is cleared, so the format handler no
			// longer finds it and its indicator is removed.
			_oldDragOverCell = _dragOverCell;
			_dragOverCell = null;
			PaintCell(_oldDragOverCell);				
			//if stay in this grid, this will remove the highlight too
			UnHightLightCell();
			base.OnDragLeave(e);
		}

		/// <summary>
		/// respond to drag and drop event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDragDrop(System.Windows.Forms.DragEventArgs e)
		{
			base.OnDragDrop (e);

			//only support dragging text
			if(e.Data.GetDataPresent(DataFormats.Text))
			{
				//get hitTest info from the point
				DataGrid.HitTestInfo hit = HitTest(this.PointToClient(new Point(e.X,e.Y)));

				//return if not hit
				if(hit.Row == c_invalidIndex || hit.Column == c_invalidIndex)
				{
					return;
				}

				string dimensionNameDragged = (string)e.Data.GetData("Text");

				//return if it's blank text
				if(dimensionNameDragged == null || dimensionNameDragged.Length == 0)
				{
					return;
				}

				//get the text of the dropped cell
				string cellValue = this[hit.Row, hit.Column] as String;

				//raise up the drag and drop event
				OnDragDropDimension(new DragDropDimensionEventArgs(dimensionNameDragged, cellValue, _dragOverCell));
			}
			//make sure to remove the last drag over cell's highlight
			_oldDragOverCell = _dragOverCell;
			_dragOverCell = null;
			PaintCell(_oldDragOverCell);				
		}

		
		/// <summary>
		/// respond to the mouse drag over event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDragOver(System.Windows.Forms.DragEventArgs e)
		{
			base.OnDragOver(e);
			//get the point in grid
			Point gridPoint = this.PointToClient(new Point(e.X,e.Y));
			//get the hitInfo of the point
			DataGrid.HitTestInfo hit = HitTest(gridPoint);
			CellRegion dragCell = CellRegion.NonExist;

			
			if(hit.Type == DataGrid.HitTestType.Cell)
			{
				int column = hit.Column;
				int row = hit.Row;

				//get the screen bounds of the cell
				Rectangle cellRegion = GetCellBounds(row, column);

				//get the dragging region of the cell (left, right, top, bottom or center)
				dragCell = FindRegion(gridPoint, cellRegion);

				//get the value of the cell
				string cellValue = this[row, column].ToString();

				//if the mouse location registered the event is different with before
				if(_dragOverCell == null || _dragOverCell.Column != column || _dragOverCell.Row != row || _dragOverCell.DragOverRegion != dragCell)
				{
					_oldDragOverCell = _dragOverCell;
					_dragOverCell = null;
					Dimension d = null;
					if(cellValue.Length > 0)
					{
						d = LookupDimension[cellValue] as Dimension;
					}
					//skip regions that are not in the grid
					if(dragCell != CellRegion.NonExist)
					{
						//only provide highlight when it's dragging around a non-partial dimension cell or it's over the center part
						if(d == null || d.RotationEnabled || dragCell != CellRegion.Center)
						{
							if(cellValue != null && cellValue.Length > 0)
							{
								_dragOverCell = new DragOverCell(row, column, dragCell, cellValue);
							}
							else
							{
								//if it's a hightlight region on an empty cell, make sure there is at least one filled cell 
								//around the cell
								//get the row, column of the peer cell
								int rowOppiste = row;
								int columnOppiste = column;
								//make the calculation depending on the drag over region
								switch(dragCell)
								{
									case CellRegion.Bottom:
										rowOppiste ++;
										break;
									case CellRegion.Left:
										columnOppiste --;
										break;
									case CellRegion.Right:
										columnOppiste ++;
										break;
									case CellRegion.Top:
										rowOppiste --;
										break;
									case CellRegion.Center:
										break;
								}
								//only provide highlight when the peer cell is valid and filled
								if( rowOppiste >= 0 && columnOppiste >= 0
									&& rowOppiste < _rowCount && columnOppiste < _columnCount 
									&& this[rowOppiste, columnOppiste].ToString().Length > 0)
								{
									_dragOverCell = new DragOverCell(row, column, dragCell, null);
								}
							}
						}
					}
					PaintCell(_dragOverCell);				
					PaintCell(_oldDragOverCell);				
				}
			}
			//get the value of the drag data
			string dragoverValue = (string)e.Data.GetData("Text");
			//check if the data is valid to drop
			if(_dragOverCell == null || _dragOverCell.Value == dragoverValue 
				|| hit.Type != DataGrid.HitTestType.Cell || !e.Data.GetDataPresent("Text"))
			{
				e.Effect = DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// Supplies the brushes and font for each cell from the dimension's button style. It also
		/// flags placeholder cells, data cells and the drop target.
		/// </summary>
		void ColumnStyle_SetCellFormat(object sender, DataGridFormatCellEventArgs e)
		{
			//if the cell is not empty
			if(e.CellValue != null)
			{
				Dimension d = LookupDimension[e.CellValue] as Dimension; 
				//set background brush for column header and row header according to mouse over
				if(_mouseOverCell != null && e.Column == _mouseOverCell.Column && e.Row == _mouseOverCell.Row)
				{
					e.BackBrush = new SolidBrush(Lighter(d.ButtonStyle.BackColor));
				}
				else
				{
					e.BackBrush = new SolidBrush(d.ButtonStyle.BackColor);
				}
				e.ForeBrush = new SolidBrush(d.ButtonStyle.ForeColor);
				e.Font = d.ButtonStyle.StyleFont;
			}
			//if it's a row/column headerblank cell
			else if(e.Row < _columnHeaderRowCount || e.Column < _rowHeaderColumnCount)
			{
				//give it a light blank back ground
				e.BackBrush = new SolidBrush(_style.BackColor);
				e.IsPlaceHolder = true;
			}
			//data cell
			else
			{
				//give it a white background
				e.BackBrush = Brushes.White;
				//for drawing a grid in the content
				e.DrawGrid = true;
			}

			//set highlight for drag over cell
			if(_dragOverCell != null && _dragOverCell.Column == e.Column && _dragOverCell.Row == e.Row)
			{
				//change the background brush in the center 'highlight' part
				if(_dragOverCell.DragOverRegion == CellRegion.Center)
				{
					Dimension d = LookupDimension[e.CellValue] as Dimension;
					e.BackBrush = new SolidBrush(Lighter(d.ButtonStyle.BackColor));
				}
				e.DragOverCell = _dragOverCell;
			}
		}
					


		/// <summary>
		/// respond to the mouse move event, check for rotation
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove (e);

			//check for rotation first
			if(PressedCell != null || _dragOverCell != null)
				return;

			//return if it's a drag and drop
			if(IsDragDrop)
			{
				IsDragDrop = false;
				return;
			}

			//get a hit test info and highlight the cell according to it
			DataGrid.HitTestInfo ht = HitTest(new Point(e.X, e.Y));
			HighLightCell(ht);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region properties
		public int ColumnCount
		{
			get
			{
				return _columnCount;
			}
			set
			{
				// Values at or below the minimum are raised to 2, so a zero or negative count
				// never reaches the layout division.
				if(value <= c_minDisplayColumns)
				{
					_columnCount = c_minDisplayColumns;
				}
				else
				{
					_columnCount = value; 
				}
			}
		}

		public int RowCount
		{
			get
			{
				return _rowCount;
			}
			set
			{
				if(value <= c_minDisplayRows)
				{
					_rowCount = c_minDisplayRows;
				}
				else
				{
					_rowCount = value; 
				}
			}
		}

		public int RowHeaderColumnCount
		{
			get
			{
				return _rowHeaderColumnCount;
			}
			set
			{
				_rowHeaderColumnCount = value;
			}
		}

		public int ColumnHeaderRowCount
		{
			get
			{
				return _columnHeaderRowCount;
			}
			set
			{
				_columnHeaderRowCount = value;
			}
		}

		public DragOverCell DragOverCell
		{
			get
			{
				return _dragOverCell;
			}
		}
		#endregion
		#region helper methods
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// get the font of a cell
		/// </summary>
		/// <param name="row"></param>
		/// <param name="column"></param>
		/// <returns></returns>
		protected override Font GetCellFont(int row, int column)
		{
			// Empty and out-of-grid cells use the grid font; the others use their dimension's
			// font.
			if (row < 0 || column < 0 || (this[row, column].ToString().Length == 0))
			{
				return Font;
			}
			
			Dimension d = LookupDimension[this[row, column].ToString()] as Dimension;
			return d.ButtonStyle.StyleFont;
		}

		/// <summary>
		/// invalidate the cells
		/// </summary>
		private void InvalidateCells()
		{
			_mouseOverCell = null;
			_oldMouseOverCell = null;
			_dragOverCell = null;
			_oldDragOverCell = null;
		}

		/// <summary>
		/// paint a cell according to the MouseOverCell info
		/// </summary>
		/// <param name="cell"></param>
		private void PaintCell(MouseOverCell cell)
		{
			//if the cell is null , return
			if(cell == null )
			{
				return;
			}
			//otherwise just repaint it
			Rectangle cellBounds = GetCellBounds(cell.Row, cell.Column);
			// Only the area is invalidated; the cell's look is recomputed by
			// ColumnStyle_SetCellFormat on the next paint.
			Invalidate(cellBounds, true);
		}	

		/// <summary>
		/// just repaint a cell by row and column index
		/// </summary>
		/// <param name="row"></param>
		/// <param name="column"></param>
		private void PaintCell(int row, int column)
		{
			//make sure the cell is valid
			if(row < 0 || column < 0)
				return;

			DataGridTableStyle tableStyle = TableStyles[0];
			//get the currency manager of the cell
			CurrencyManager manager = (CurrencyManager) this.BindingContext[((DataSet)this.DataSource).Tables[tableStyle.MappingName]];
			//get the bounds of the cell
			Rectangle cellRect = GetCellBounds(row, column);
			//convert to the type of columnstyle of the cell
			ColoredTextBoxColumn cell = (ColoredTextBoxColumn)tableStyle.GridColumnStyles[column];
			Brush foreBrush = new SolidBrush(tableStyle.ForeColor),
				backBrush = new SolidBrush(tableStyle.BackColor);
			//create a graphics object
			using(Graphics g = CreateGraphics())
			{
				//repaint the cell
				cell.PaintCol(g, cellRect, manager, row, backBrush, foreBrush , false);
			}
		}

		//remove the highlight of a mouse over cell
		private void UnHightLightCell()
		{
			_oldMouseOverCell = _mouseOverCell;
			_mouseOverCell = null;
			PaintCell(_oldMouseOverCell);
		}

		/// <summary>
		/// highlight the current row/column headers in the grid
		/// </summary>
		/// <param name="ht"> current hit test info</param>
		private void HighLightCell(DataGrid.HitTestInfo ht)
		{
			//if current mouse location is inside the grid
			if(ht.Type == DataGrid.HitTestType.Cell)
			{
				int column = ht.Column;
				int row = ht.Row;
				
				MouseOverCell oneCell = new MouseOverCell(row, column);
				
				//if the oldOne is different with current one
				if( _mouseOverCell == null || oneCell.Column != _mouseOverCell.Column
					|| oneCell.Row != _mouseOverCell.Row)
				{
					object o = this[oneCell.Row, oneCell.Column];
					
					//reorganise the highlight state
					_oldMouseOverCell = _mouseOverCell;
					_mouseOverCell = oneCell;
					PaintCell(_mouseOverCell);
					PaintCell(_oldMouseOverCell);
				}
			}
			//outside the grid
			else
			{				
				_oldMouseOverCell = _mouseOverCell;
				_mouseOverCell = null;
				PaintCell(_oldMouseOverCell);
			}
		}

		/// <summary>
		/// find which region in the cell is the mouse cursor
		/// only for highlight
		/// </summary>
		/// <param name="point"> current mouse point </param>
		/// <param name="region"> screen bounds of the dragging dimension </param>
		/// <returns></returns>
		private CellRegion FindRegion(Point point, Rectangle region)
		{
			CellRegion cellRegion = CellRegion.NonExist;
			try
			{
				float offsetX = point.X - region.Left;
				float offsetY = point.Y - region.Top;
				float widthRatio = offsetX / region.Width;
				if(widthRatio < ColoredTextBoxColumn.c_widthMargin)
				{
					cellRegion = CellRegion.Left;
				}
				else if (widthRatio > (1-ColoredTextBoxColumn.c_widthMargin))
				{
					cellRegion = CellRegion.Right;
				}
				else if ( ColoredTextBoxColumn.c_widthMargin <= widthRatio && widthRatio <= (1-ColoredTextBoxColumn.c_widthMargin))
				{
					float heightRatio = offsetY / region.Height;
					if(heightRatio < ColoredTextBoxColumn.c_heightMargin)
					{
						cellRegion = CellRegion.Top;
					}
					else if(heightRatio > (1-ColoredTextBoxColumn.c_heightMargin))
					{
						cellRegion = CellRegion.Bottom;
					}
					else if(ColoredTextBoxColumn.c_heightMargin<= heightRatio && heightRatio <= (1-ColoredTextBoxColumn.c_heightMargin))
					{
						cellRegion = CellRegion.Center;
					}
				}
			}
			catch(DivideByZeroException e)
			{
				Ixritra.PM.Diagnostics.TraceFormat.Exception("Region: " + region.Size.ToString(), e);
			}
			return cellRegion;
		}
		#endregion
	}
}
