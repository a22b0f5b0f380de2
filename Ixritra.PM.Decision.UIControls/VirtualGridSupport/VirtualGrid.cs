using Ixritra.PM.Collections;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	/// <summary>
	/// This class holds information about a grid's layout.
	/// </summary>
	public class VirtualGrid
	{
		private RowOrColumnCollection _columns;
		private RowOrColumnCollection _rows;
		private CellCollection _cells;
		private WritebackCellCollection _writebackCells;
		private DimensionGroupCollection _acrossDimensionGroups;
		private DimensionGroupCollection _downDimensionGroups;
		private DimensionCollection _offGridDimensions;
		private GridProperties _gridProperties;
		private ChartProperties _chartProperties;
		private GaugeProperties _gaugeProperties;
		private OverViewProperties _overViewProperties;
		private string _errorMessage = string.Empty;

		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		public VirtualGrid()
		{
			_columns = new RowOrColumnCollection();
			_rows = new RowOrColumnCollection();
			// Cells stay null until CommitDataAreaSize runs; every method that reads _cells throws
			// before then.
			_cells = null;
			_writebackCells = null;
			_acrossDimensionGroups = new DimensionGroupCollection();
			_downDimensionGroups = new DimensionGroupCollection();
			_offGridDimensions = new DimensionCollection();
			_gridProperties = new GridProperties();
			_chartProperties = new ChartProperties();
			_gaugeProperties = new GaugeProperties();
			_overViewProperties = new OverViewProperties();
		}

		/// <summary>
		/// A collection of RowOrColumn objects representing the columns in the virtual grid.
		/// </summary>
		public RowOrColumnCollection Columns
		{
			get
			{
				return _columns;
			}
			set
			{
				_columns = value;
			}
		}
		/// <summary>
		/// A collection of RowOrColumn objects representing the rows in the virtual grid.
		/// </summary>
		public RowOrColumnCollection Rows
		{
			get
			{
				return _rows;
			}
			set
			{
				_rows = value;
			}
		}
		/// <summary>
		/// A collection of Cells objects representing the individual cell values in the virtual grid.
		/// </summary>
		public CellCollection Cells
		{
			get
			{
				return _cells;
			}
			set
			{
				_cells = value;
			}
		}
		/// <summary>
		/// A collection of WritebackCells objects representing the individual cells in the virtual grid with a writeback Dataset.
		/// </summary>
		public WritebackCellCollection WritebackCells
		{
			get
			{
				return _writebackCells;
			}
			set
			{
				_writebackCells = value;
			}
		}
		/// <summary>
		/// A collection of DimensionGroup objects representing the across dimension groups in the virtual grid.
		/// </summary>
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
		/// <summary>
		/// A collection of DimensionGroup objects representing the down dimension groups in the virtual grid.
		/// </summary>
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
		/// A collection of Dimension objects representing the off-grid dimensions in the virtual grid.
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
		/// Gets the total row count of the data part of the grid. Here the headers
		/// are excluded.
		/// </summary>
		public int DataRowCount
		{
			get
			{
				if (_downDimensionGroups == null)
				{
					throw new System.ArgumentNullException("_downDimensionGroups", "The virtual grid must contain a collection of down dimension groups.");
				}
				if (_downDimensionGroups.Count < 1)
				{
					throw new System.ArgumentOutOfRangeException("_downDimensionGroups", _downDimensionGroups.Count, "The virtual grid must contain at least one down dimension group.");
				}
				// Data rows are the sum of the group sizes, so down groups of sizes 3 and 4 give 7
				// rows; header rows are not counted here.
				int rows = _downDimensionGroups[0].Size;
				for (int i = 1, iLength = _downDimensionGroups.Count; i < iLength; i++)
				{
					rows += _downDimensionGroups[i].Size;
				}
				return rows;
			}
		}
		/// <summary>
		/// Gets the total column count of the data part of the grid. Here the headers
		/// are excluded.
		/// </summary>
		public int DataColumnCount
		{
			get
			{
				if (_acrossDimensionGroups == null)
				{
					throw new System.ArgumentNullException("_acrossDimensionGroups", "The virtual grid must contain a collection of across dimension groups.");
				}
				if (_acrossDimensionGroups.Count < 1)
				{
					throw new System.ArgumentOutOfRangeException("_acrossDimensionGroups", _acrossDimensionGroups.Count, "The virtual grid must contain at least one across dimension group.");
				}
				// Data columns are the sum of the across group sizes, for example groups of sizes
				// 2 and 5 give 7 columns.
				int columns = _acrossDimensionGroups[0].Size;
				for (int i = 1, iLength = _acrossDimensionGroups.Count; i < iLength; i++)
				{
					columns += _acrossDimensionGroups[i].Size;
				}
				return columns;
			}
		}
		/// <summary>
		/// The row count of the column headers in the grid.
		/// </summary>
		public int ColumnHeaderRowCount
		{
			get
			{
				if (_acrossDimensionGroups == null)
				{
					throw new System.ArgumentNullException("_acrossDimensionGroups", "The virtual grid must contain a collection of across dimension groups.");
				}
				if (_acrossDimensionGroups.Count < 1)
				{
					throw new System.ArgumentOutOfRangeException("_acrossDimensionGroups", _acrossDimensionGroups.Count, "The virtual grid must contain at least one across dimension group.");
				}
				// Header rows take the largest dimension count of any across group, not the sum,
				// because groups sit side by side and share the header band; groups with 1, 3 and
				// 2 dimensions give 3 header rows.
				int headerRows = _acrossDimensionGroups[0].Dimensions.Count;
				for (int i = 1, iLength = _acrossDimensionGroups.Count; i < iLength; i++)
				{
					if (headerRows < _acrossDimensionGroups[i].Dimensions.Count)
					{
						headerRows = _acrossDimensionGroups[i].Dimensions.Count;
					}
				}
				return headerRows;
			}
		}
		/// <summary>
		/// The column count of the row headers in the grid.
		/// </summary>
		public int RowHeaderColumnCount
		{
			get
			{
				if (_downDimensionGroups == null)
				{
					throw new System.ArgumentNullException("_downDimensionGroups", "The virtual grid must contain a collection of down dimension groups.");
				}
				if (_downDimensionGroups.Count < 1)
				{
					throw new System.ArgumentOutOfRangeException("_downDimensionGroups", _downDimensionGroups.Count, "The virtual grid must contain at least one down dimension group.");
				}
				// Header columns take the largest dimension count of any down group, so the
				// deepest nesting decides the width of the row header band.
				int headerColumns = _downDimensionGroups[0].Dimensions.Count;
				for (int i = 1, iLength = _downDimensionGroups.Count; i < iLength; i++)
				{
					if (headerColumns < _downDimensionGroups[i].Dimensions.Count)
					{
						headerColumns = _downDimensionGroups[i].Dimensions.Count;
					}
				}
				return headerColumns;
			}
		}
		/// <summary>
		/// The total row count of this grid.
		/// </summary>
		public int RowCount
		{
			get
			{
				// This throws whenever either dimension group collection is null or empty, since
				// both counts it reads do.
				return ColumnHeaderRowCount + DataRowCount;
			}
		}
		/// <summary>
		/// The total column count of this grid.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				return RowHeaderColumnCount + DataColumnCount;
			}
		}
		/// <summary>
		/// The row index of the first data row in the grid.
		/// </summary>
		public int DataRowOffset
		{
			get
			{
				// Data rows start at index zero in this layout, so data indexes and cell indexes
				// line up without adjustment.
				return 0;
			}
		}
		/// <summary>
		/// The column index of the first data column in the grid.
		/// </summary>
		public int DataColumnOffset
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// The properties necessary for the grid.
		/// </summary>
		public GridProperties GridProperties
		{
			get
			{
				return _gridProperties;
			}
			set
			{
				_gridProperties = value;
			}
		}
		/// <summary>
		/// The properties for the chart.
		/// </summary>
		public ChartProperties ChartProperties
		{
			get
			{
				return _chartProperties;
			}
			set
			{
				_chartProperties = value;
			}
		}
		/// <summary>
		/// The properties for the gauge.
		/// </summary>
		public GaugeProperties GaugeProperties
		{
			get
			{
				return _gaugeProperties;
			}
			set
			{
				_gaugeProperties = value;
			}
		}
		/// <summary>
		/// The properties for the overview.
		/// </summary>
		public OverViewProperties OverViewProperties
		{
			get
			{
				return _overViewProperties;
			}
			set
			{
				_overViewProperties = value;
			}
		}
		/// <summary>
		/// Get or sets the error message for the virtual grid if there was an exception, otherwise the property will be string.Empty
		/// </summary>
		public string ErrorMessageDuringRefresh
		{
			get
			{
				return _errorMessage;
			}
			set
			{
				_errorMessage = value;
			}
		}
		
		/// <summary>
		/// This event-handler adds OverviewHeaderData of type Member to an
		/// OverviewHeaderDataCollection.
		/// </summary>
		/// <param name="sender">The event-sender.</param>
		/// <param name="e">The tree traversal event args.</param>
		private void OrderedMembers_Tree_VisitingNode(object sender, Ixritra.PM.Collections.Tree.TraversalEventArgs e)
		{
			// Called once per visited node in pre-order, so the collection passed as traversal
			// data ends up holding parents before their children.
			OverViewHeaderData headerData = (OverViewHeaderData)e.Node.Data;
			OverViewHeaderDataCollection orderedList = (OverViewHeaderDataCollection)e.Data;
			orderedList.Add(headerData);
		}

		/// <summary>
		/// Commits that the data area size (the cells provided by GetCellValuesArray())
		/// has been set.
		/// </summary>
		public void CommitDataAreaSize()
		{
			//Fill the cells collection
			_cells = new CellCollection(_rows.Count, _columns.Count);
			// Both collections are sized from the current row and column counts, so rows and
			// columns must be filled before this call, and calling it again drops all existing
			// cell values.
			_writebackCells = new WritebackCellCollection(_rows.Count, _columns.Count);
		}

		/// <summary>
		/// Obtains a two dimensional array consisting of the cells' values.
		/// This array can be set as the DataSource of a DataGrid control.
		/// </summary>
		/// <returns>A two dimensional array consisting of the cells' values.
		/// This array can be set as the DataSource of a DataGrid control.</returns>
		public object[,] GetCellValuesArray()
		{
			return GetGridCellValuesArray();
		}

		/// <summary>
		/// Obtains the row members in an order the user would expect.  If the overview does
		/// not use nesting in the first dimension group, then the row ordering is the same
		/// as the original ordering.
		/// </summary>
		/// <returns>the ordered row members</returns>
		public OverViewHeaderDataCollection GetOrderedRowMembers()
		{
			return GetOverViewOrderedRowMembers();
		}
		/// <summary>
		/// Obtains the column members in an order the user would expect.  If the overview does
		/// not use nesting in the first dimension group, then the column ordering is the same
		/// as the original ordering.
		/// </summary>
		/// <returns>the ordered column members</returns>
		public OverViewHeaderDataCollection GetOrderedColumnMembers()
		{
			return GetOverViewOrderedColumnMembers();
		}

		/// <summary>
		/// Obtains a collection of the cells that contain a defined style.
		/// This collection can then be used by the browsed data source to decorate the grid with the appropriate styles.
		/// </summary>
		/// <returns>A collection of cells containing &quot;special&quot; styles.</returns>
		public CellCollection GetCellsWithStyle()
		{
			return GetGridCellsWithStyle();
		}

		/// <summary>
		/// Obtains a two dimensional array consisting of the cells' values.
		/// This array can be set as the DataSource of a DataGrid control.
		/// </summary>
		/// <returns>A two dimensional array consisting of the cells' values.
		/// This array can be set as the DataSource of a DataGrid control.</returns>
		public object[,] GetGridCellValuesArray()
		{
			// The array takes the size of the cell collection, not of the header counts, so it
			// matches what CommitDataAreaSize set up.
			int rowCount = _cells.RowCount;
			int columnCount = _cells.ColumnCount;
			object[,] result = new object[rowCount, columnCount];
			int i, j;
			for (i = 0; i < rowCount; i++)
			{
				for (j = 0; j < columnCount; j++)
				{
					// A new object array already holds nulls; this loop only makes the empty state
					// explicit.
					result[i, j] = null;
				}
			}
			System.Collections.IDictionaryEnumerator enumerator = _cells.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Cell cell = (Cell)enumerator.Value;
				// Cells that are missing or have no value stay null in the result, which the grid
				// shows as blank.
				if (cell != null && cell.Value != null)
				{
					result[cell.Row, cell.Column] = cell.Value;
				}
			}

			return result;
		}

		/// <summary>
		/// Obtains a two dimensional array consisting of the cells' values.
		/// This array can be set as the DataSource of a TChart control.
		/// </summary>
		/// <returns>A two dimensional array consisting of the cells' values.
		/// This array can be set as the DataSource of a TChart control.</returns>
		public double[,] GetChartCellValuesArray()
		{
			int rowCount = _cells.RowCount;
			int columnCount = _cells.ColumnCount;
			double[,] result = new double[rowCount, columnCount];
			int i, j;
			for (i = 0; i < rowCount; i++)
			{
				for (j = 0; j < columnCount; j++)
				{
					// NaN marks empty cells so a chart can tell them from a real zero; a fresh
					// double array would hold 0.
					result[i, j] = double.NaN;
				}
			}
			System.Collections.IDictionaryEnumerator enumerator = _cells.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Cell cell = (Cell)enumerator.Value;
				if (cell != null && cell.Value != null)
				{
					result[cell.Row, cell.Column] = System.Convert.ToDouble(cell.Value);
				}
			}
			return result;
		}

		/// <summary>
		/// Get the value from a gauge indicator.  The indicator is defined by the scale and indicator identity.
		/// </summary>
		/// <param name="scaleID">The identification of the scale that refers to the indicator required.</param>
		/// <param name="indicatorID">The identification of the indicator within the scale.</param>
		/// <returns>The gauge value to be displayed by the indicator.</returns>
		public double GetGaugeValue(int scaleID, int indicatorID)
		{
			// Only the top left cell feeds the gauge; scaleID and indicatorID do not affect the
			// result.
			if (_cells.ColumnCount > 0 && _cells.RowCount > 0)
			{
				Cell cell = _cells[0, 0];
				if (cell != null)
				{
					if (cell.Value != null)
					{
						return System.Convert.ToDouble(cell.Value);
					}
				}
			}
			//if there are no cells return NaN
			return double.NaN;
		}

		/// <summary>
		/// Obtains a collection of the cells that contain a defined style.
		/// This collection can then be used by the browsed data source to decorate the grid with the appropriate styles.
		/// </summary>
		/// <returns>A collection of cells containing &quot;special&quot; styles.</returns>
		public CellCollection GetGridCellsWithStyle()
		{
			// The result keeps the full grid size so styled cells keep their original row and
			// column positions.
			CellCollection cellsWithStyle = new CellCollection(_cells.RowCount, _cells.ColumnCount);
			System.Collections.IDictionaryEnumerator enumerator = _cells.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Cell cell = (Cell)enumerator.Value;
				// Unlike the value arrays, this reads cell.Style without a null check on cell, so
				// the collection must not hold null cells.
				if (cell.Style != null)
				{
					cellsWithStyle.Add(cell);
				}
			}
			return cellsWithStyle;
		}

		/// <summary>
		/// Gets a collection of members that occupy a grid cell from both the grid's rows
		/// and columns.
		/// This method is used to fill the context menu of a browsed data source control.
		/// </summary>
		/// <param name="dataRowIndex">The row index (not including the headers).</param>
		/// <param name="dataColumnIndex">The column index (not including the headers).</param>
		/// <returns>A collection of Member objects for the grid's column and row.</returns>
		public MemberCollection GetOnGridCellMembers(int dataRowIndex, int dataColumnIndex)
		{
			// Both indexes are data indexes without headers; an index out of range throws from the
			// collections.
			RowOrColumn column = _columns[dataColumnIndex];
			RowOrColumn row = _rows[dataRowIndex];
			MemberCollection cellMembers = new MemberCollection();
			foreach (Header columnHeader in column.Headers)
			{
				//once there are no more valid members, stop here
				if (columnHeader == null)
				{
					// A null header marks the end of the used header slots, because shorter groups
					// leave trailing headers unset up to the header depth.
					break;
				}
				// Column members come first, then row members, so callers can rely on this order.
				cellMembers.Add(columnHeader.Member);
			}
			foreach (Header rowHeader in row.Headers)
			{
				//once there are no more valid members, stop here
				if (rowHeader == null)
				{
					break;
				}
				cellMembers.Add(rowHeader.Member);
			}
			return cellMembers;
		}

		/// <summary>
		/// Obtains the row members in an order the user would expect.
		/// </summary>
		/// <returns>the row members in an order the user would expect</returns>
		public OverViewHeaderDataCollection GetOverViewOrderedRowMembers()
		{
			// Only one dimension in the first group is supported, because the tree is built from
			// the first header of each row only.
			if (_downDimensionGroups[0].Dimensions.Count > 1)
			{
				throw new System.InvalidOperationException("Ordered row members cannot be determined when there are nested dimensions in the first dimension group.");
			}

			//Create the mapping from member unique name to OverViewHeaderData object
			int rowCount = _downDimensionGroups[0].Size;
			System.Collections.Hashtable uniqueNameToHeaderDataHashtable = new System.Collections.Hashtable(rowCount);
			for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
			{
				Header header = _rows[rowIndex].Headers[0];
				OverViewHeaderData headerData = new OverViewHeaderData(rowIndex, header);
				// Members with the same unique name overwrite each other, so the last row with
				// that name wins and earlier rows are dropped.
				uniqueNameToHeaderDataHashtable[header.Member.UniqueName] = headerData;
			}

			//Create a tree that mimics the dimension structure
			Ixritra.PM.Collections.Tree tree = CreateMemberTree(uniqueNameToHeaderDataHashtable);

			//Traverse the tree and extract the OverviewHeaderData objects
			OverViewHeaderDataCollection headerDataCollection = new OverViewHeaderDataCollection();
			try
			{
				// The handler is added for the traversal only and removed in finally, so a failed
				// traversal does not leave it attached.
				tree.VisitingNode += new Ixritra.PM.Collections.Tree.VisitingNodeEventHandler(OrderedMembers_Tree_VisitingNode);
				tree.PreOrderTraverse(null, headerDataCollection, false);
			}
			finally
			{
				tree.VisitingNode -= new Ixritra.PM.Collections.Tree.VisitingNodeEventHandler(OrderedMembers_Tree_VisitingNode);
			}

			return headerDataCollection;
		}

		/// <summary>
		/// Obtains the column members in an order the user would expect.
		/// </summary>
		/// <returns>the column members in an order the user would expect</returns>
		public OverViewHeaderDataCollection GetOverViewOrderedColumnMembers()
		{
			// Only one dimension in the first across group is supported, for the same reason as
			// the row version.
			if (_acrossDimensionGroups[0].Dimensions.Count > 1)
			{
				throw new System.InvalidOperationException("Ordered column members cannot be determined when there are nested dimensions in the first dimension group.");
			}

			//Create the mapping from member unique name to OverViewHeaderData object
			int columnCount = _acrossDimensionGroups[0].Size;
			System.Collections.Hashtable uniqueNameToHeaderDataHashtable = new System.Collections.Hashtable(columnCount);
			for (int columnIndex = 0; columnIndex < columnCount; columnIndex++)
			{
				Header header = _columns[columnIndex].Headers[0];
				OverViewHeaderData headerData = new OverViewHeaderData(columnIndex, header);
				uniqueNameToHeaderDataHashtable[header.Member.UniqueName] = headerData;
			}

			//Create a tree that mimics the dimension structure
			Ixritra.PM.Collections.Tree tree = CreateMemberTree(uniqueNameToHeaderDataHashtable);

			//Traverse the tree and extract the OverviewHeaderData objects
			OverViewHeaderDataCollection headerDataCollection = new OverViewHeaderDataCollection();
			try
			{
				tree.VisitingNode += new Ixritra.PM.Collections.Tree.VisitingNodeEventHandler(OrderedMembers_Tree_VisitingNode);
				tree.PreOrderTraverse(null, headerDataCollection, false);
			}
			finally
			{
				tree.VisitingNode -= new Ixritra.PM.Collections.Tree.VisitingNodeEventHandler(OrderedMembers_Tree_VisitingNode);
			}

			return headerDataCollection;
		}

		/// <summary>
		/// Creates a tree that allows the ordering of members to be determined.
		/// </summary>
		/// <param name="uniqueNameToHeaderHashtable">A hash table containing membername-OverviewHeaderData pairings.</param>
		/// <returns>A tree that allows the ordering of members to be determined.</returns>
		private Ixritra.PM.Collections.Tree CreateMemberTree(System.Collections.Hashtable uniqueNameToHeaderHashtable)
		{
			// Hashtable enumeration order is not defined, so nodes may be created in any order;
			// GetNode lets a node made earlier as a parent be reused as a child.
			Ixritra.PM.Collections.Tree tree = new Ixritra.PM.Collections.Tree(uniqueNameToHeaderHashtable.Count);
			System.Collections.IDictionaryEnumerator enumerator = uniqueNameToHeaderHashtable.GetEnumerator();
			while (enumerator.MoveNext())
			{
				OverViewHeaderData headerData = (OverViewHeaderData)enumerator.Value;
				string uniqueName = headerData.Header.Member.UniqueName;
				TreeNode child = tree.GetNode(uniqueName);
				if (child == null)
				{
					child = tree.CreateNode(uniqueName, headerData);
				}
				//Create the parent node, if this tree node contains a parent
				TreeNode parent = null;
				string parentUniqueName = headerData.Header.Member.ParentUniqueName;
				// A member with no parent unique name is linked with a null parent, which makes it
				// a root.
				if (parentUniqueName != null)
				{
					parent = tree.GetNode(parentUniqueName);
					if (parent == null)
					{
						OverViewHeaderData parentHeaderData = (OverViewHeaderData)uniqueNameToHeaderHashtable[parentUniqueName];
						// When the parent is not in the table, no parent node is made and the
						// member becomes a root, so members whose parent is not shown still
						// appear.
						if (parentHeaderData != null)
						{
							parent = tree.CreateNode(parentUniqueName, parentHeaderData);
						}
					}
				}
				tree.AddLink(child, parent);
			}
			return tree;
		}
	}
}
