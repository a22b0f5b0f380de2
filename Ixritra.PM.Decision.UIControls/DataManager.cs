using System;
using System.Diagnostics;
using System.Collections;
using System.Xml;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;

using Ixritra.PM.Decision.UIControls.VirtualGridSupport;
using Ixritra.PM.Diagnostics;
using Ixritra.PM;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// Manages interaction with the server and constitutes a virtual grid
	/// </summary>
	public class DataManager
	{
		#region Enums

		/// <summary>
		/// Type of virtual grid to retrieve from the server
		/// </summary>
		public enum VirtualGridType
		{
			/// <summary>
			/// Grid
			/// </summary>
			Grid = 3,

			/// <summary>
			/// A chart
			/// </summary>
			Chart = 4,

			/// <summary>
			/// An overview
			/// </summary>
			Overview = 11,

			/// <summary>
			/// A gauge
			/// </summary>
			Gauge = 13
		} // enum VirtualGridType

		/// <summary>
		/// Error codes for writeback purposes
		/// </summary>
		public enum WritebackErrorCodeType
		{
			/// <summary>
			/// No error, everything is good
			/// </summary>
			Success = 0,
			// Success
			/// <summary>
			/// Write-back error, call timed out
			/// </summary>
			Timeout = -100,
			// Negative codes correspond to errors which WEB should deal for itself
			/// <summary>
			/// Write-back error, it was aborted
			/// </summary>
			Interrupted = -101,
			/// <summary>
			/// Write-back warning, from the server, just a warning
			/// </summary>
			ServerWarning = -102,
			/// <summary>
			/// Write-back error, occurred on the server
			/// </summary>
			ServerError = -103,
			/// <summary>
			/// Write-back error, due to problems parsing the XML data
			/// </summary>
			BadParameter = -104,
			CantCommunicate = -105,
			InternalError = -106,
			/// <summary>
			/// Write-back error, sent an XML view which is no longer loaded in the server
			/// </summary>
			ViewUnloaded = -107,
			/// <summary>
			/// Write-back error, the limit focus was not compatible with the focus
			/// </summary>
			WritebackFocusError = -3,
			BadEqlServer = 109, // The underlying eql call returned failStatus.

			/// <summary>
			/// Write-back error, the refresh query was not compatible with write-back rules that
			/// were set up
			/// </summary>
			ErrorDuringWriteback = 137, // The refresh query was valid but not compatible with
										// the write-back rules and restrictions that are currently
										// set up.
			FocusRangeError = 201, // If you only focus on one view you do not need to specify "from" and "to" information
		} // enum WritebackErrorCodeType

		/// <summary>
		/// Specify whether to retrieve attributes
		/// </summary>
		[Flags]
		public enum AttributeModes
		{
			/// <summary>
			/// data
			/// </summary>
			Data = 1,

			/// <summary>
			/// exceptions
			/// </summary>
			Exceptions = 2,

			/// <summary>
			/// writeback attributes
			/// </summary>
			Writeback = 4,

			GridDef = 8,

			MemberFormats = 16,

			HTMLBorders = 32,
			HasDescendants = 64,

			NoDownfoots = 128,

			NoDownfootOffset = 256
		} // AttributeModes

		public enum GridRangeOptions
		{
			UseMaxBlockSize = -2, // specify this value instead of an x or y when you want the max
		} // GridRangeOptions

		[Flags]
		public enum WritebackOptions
		{
			WriteToServer = 1,

			WriteLocal = 2,

			WriteStatus = 4,

			WriteNoStatus = 8,

			MissingAsZero = 16,

			WriteAllMembers = 0x8000
		} // WritebackOptions

		public enum DimensionPositionType
		{
			Off = 0,

			Down = 1,

			Across = 2
		} // DimensionPositionType

		/// <summary>
		/// Ordinals of the cell properties sent by the server
		/// </summary>
		private enum CellPropertyOrdinal
		{
			Value = 0,
			FormattedValue = 1,
			CellStyle = 2
		} // CellPropertyOrdinal

		/// <summary>
		/// How a dimension is displayed
		/// </summary>
		private enum DisplayType
		{
			None = 0,
			ButtonWithMember = 1,
			LabelWithDimension = 2,
			ButtonWithMemberAndLabelWithDimension = 3,
			NoneAlso = 5,
			ButtonWithDimension = 5,
			LabelWithMember = 6,
			ButtonWithDimensionAndLabelWithMember = 7
		} // DisplayType

		/// <summary>
		/// Ordinals of the member properties sent by the server
		/// </summary>
		private enum MemberPropertyOrdinal
		{
			UniqueName = 0,
			Text = 1,
			LevelUniqueName = 2,
			GenerationNumber = 3,
			DataStyle = 4,
			SameAsPrevious = 5,
			LevelNumber = 6,
			HeaderStyle = 7,
			CellStyle = 8,
			ParentUniqueName = 9,
			GaugeUseTitle = 10
		} // MemberPropertyOrdinal

		/// <summary>
		/// How member names are displayed
		/// </summary>
		private enum NameMode
		{
			Auto = 0,
			Names = 1,
			Descriptions = 2
		} // NameMode
		#endregion

		/// <summary>
		/// This value is sent to Decision Web if the value of the null cell is unable to be
		/// written back (such as when the value is of a different type (e.g. string) than normal
		/// value for the virtual grid). This value is a double because the server and Decision
		/// Web expects the data to be a double for writeback operations and this value was chosen
		/// so that it would most likely be unique.
		/// </summary>
		private const double c_nullValueForWriteback = 2.2250738585072014E-308;

		#region InstanceVariables
		private DWServerWrapper _dwServerWrapper;

		// values ...
		private VirtualGrid _virtualGrid;

		// data structures for returning a virtual grid ...
		private Hashtable _dimensions;
		private Hashtable _members;
		private ArrayList _writebackCells;

		private bool _refreshProperties;

		// delegates and events ...
		/// <summary>
		/// Handler for the end of the writeback process
		/// </summary>
		public delegate void WritebackFinishedEventHandler(object sender, WritebackErrorCodeEventArgs e);

		/// <summary>
		/// Handler for the start of the writeback process; returns true to interrupt it
		/// </summary>
		public delegate bool WritebackStartingEventHandler(object sender, System.EventArgs e);

		public event WritebackFinishedEventHandler WritebackFinished;
		public event WritebackStartingEventHandler WritebackStarting;
		#endregion

		#region Events
		/// <summary>
		/// Fire event that signals the writeback process is about to start
		/// </summary>
		/// <returns>True to interrupt the writeback process</returns>
		private bool OnWritebackStarting()
		{
			WritebackStartingEventHandler temp = WritebackStarting;
			if (temp != null)
			{
				bool cancelWriteback = temp(this, System.EventArgs.Empty);
				return cancelWriteback;
			}
			return false;
		} // OnWritebackStarting

		/// <summary>
		/// Fire event that signals the writeback process has finished
		/// </summary>
		private void OnWritebackFinished(WritebackErrorCodeType errorCode)
		{
			WritebackFinishedEventHandler temp = WritebackFinished;
			if (temp != null)
			{
				temp(this, new WritebackErrorCodeEventArgs(errorCode));
			}
		} // OnWritebackFinished
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public DataManager(DWServerWrapper dwServerWrapper)
		{
			if (dwServerWrapper == null)
			{
				throw new System.ArgumentNullException("dwServerWrapper");
			}

			_dwServerWrapper = dwServerWrapper;

			_dimensions = new Hashtable();
			_members = new Hashtable();
			_writebackCells = new ArrayList();
		} // ctor

		#region Properties

		public VirtualGrid VirtualGrid
		{
			get
			{
				return _virtualGrid;
			} // get
		} // VirtualGrid

		public ArrayList WritebackCells
		{
			get { return _writebackCells; }
		} // WritebackCells

		/// <summary>
		/// If set to true, then the next VirtualGrid that's retrieved will retrieve the properties
		/// again, even if they already exist
		/// </summary>
		public bool RefreshProperties
		{
			get
			{
				return _refreshProperties;
			} // get
			set
			{
				_refreshProperties = value;
			} // set
		} // RefreshProperties
		#endregion

		/// <summary>
		/// Method that retrieves the current view, without retrieving styles
		/// </summary>
		/// <exception cref="ApplicationException">If the data could not be retrieved</exception>
		/// <param name="type">What type of virtual grid to retrieve</param>
		public VirtualGrid GetVirtualGrid(VirtualGridType type)
		{
			return GetVirtualGrid(type, 0);
		} // GetVirtualGrid

		/// <summary>
		/// Method that gets a virtual grid, but without retrieving any styles or headers or the
		/// off grid dimensions or zones, etc.
		/// </summary>
		/// <exception cref="ApplicationException">If the data could not be retrieved</exception>
		/// <param name="type">What type of virtual grid to retrieve</param>
		/// <param name="gridAttributes">Attributes to retrieve with the grid</param>
		public VirtualGrid GetVirtualGrid(VirtualGridType type, AttributeModes gridAttributes)
		{
			return GetVirtualGrid(type, 0, gridAttributes, false);
		} // GetVirtualGrid

		/// <summary>
		/// Method that retrieves a virtual grid for the given Id
		/// </summary>
		/// <param name="type">The virtual grid type</param>
		/// <param name="id">The object id</param>
		public VirtualGrid GetVirtualGrid(VirtualGridType type, int id)
		{
			//Set default AttributeModes.
			AttributeModes attributeModes = AttributeModes.Exceptions | AttributeModes.Writeback;
			if (type == VirtualGridType.Grid)
			{
				attributeModes |= AttributeModes.NoDownfootOffset;
			}

			return GetVirtualGrid(type, id, attributeModes, false);
		} // GetVirtualGrid

		/// <summary>
		/// Method that gets a virtual grid for the given object id
		/// </summary>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml from the server is invalid</exception>
		/// <param name="type">The virtual grid type</param>
		/// <param name="id">The object id</param>
		/// <param name="gridAttributes">Specification of what to retrieve</param>
		/// <param name="reloadProperties">If true, reload grid properties from the server</param>
		public VirtualGrid GetVirtualGrid(VirtualGridType type, int id, AttributeModes gridAttributes, bool reloadProperties)
		{
			// Initialize the data
			_dimensions.Clear();
			_members.Clear();
			_writebackCells.Clear();

			if (_virtualGrid == null || _refreshProperties)
			{
				// Force properties to be reloaded if this is the first time out,
				// or someone's requested to refresh the properties.
				reloadProperties = true;
				_refreshProperties = false;
			}

			if (!reloadProperties)
			{
				// Reuse the properties.
				GridProperties savedGridProperties = _virtualGrid.GridProperties;
				ChartProperties savedChartProperties = _virtualGrid.ChartProperties;
				GaugeProperties savedGaugeProperties = _virtualGrid.GaugeProperties;

				// Start a fresh virtual grid, keep only the properties.
				_virtualGrid = new VirtualGrid();
				_virtualGrid.GridProperties = savedGridProperties;
				_virtualGrid.ChartProperties = savedChartProperties;
				_virtualGrid.GaugeProperties = savedGaugeProperties;
			}
			else
			{
				// Don't save off the current properties to reuse.
				_virtualGrid = new VirtualGrid();
			}

			switch (type)
			{
				case VirtualGridType.Grid:
					if (reloadProperties)
					{
						GetGridProperties();
					}
					break;
				case VirtualGridType.Chart:
					if (reloadProperties)
					{
						GetChartProperties(id);
					}
					break;
				case VirtualGridType.Gauge:
					if (reloadProperties)
					{
						GetGaugeProperties(id);
					}
					break;
				case VirtualGridType.Overview:
					if (reloadProperties)
					{
						GetGridProperties();
					}
					break;
			}

			string xml = _dwServerWrapper.GetVirtualGridXML(
				(int)type,
				id, // The UTID
				(int)gridAttributes, // attributes
				(int)NameMode.Auto,
				0,
				0,
				(int)GridRangeOptions.UseMaxBlockSize, // Retrieve the max rows
				(int)GridRangeOptions.UseMaxBlockSize, // Retrieve the max columns
				true // Return the response as XML
				);
			if (xml == null)
			{
				throw new System.InvalidOperationException("xml returned from GetVirtualGridXML is null.");
			}

			XmlTextReader xmlReader = new XmlTextReader(new StringReader(xml));
			try
			{
				// Never resolve external entities
				xmlReader.XmlResolver = null;

				// Strip whitespace
				xmlReader.WhitespaceHandling = WhitespaceHandling.None;

				// no need to check to see if the document has been edited since this is a stand-alone
				// doc and would have no employment outside of this method

				// Read the start of the document
				xmlReader.Read();

				// Check to see if this is an error
				if (xmlReader.Name == "error")
				{
					_virtualGrid.ErrorMessageDuringRefresh = xmlReader.GetAttribute("errorMessage");
					return _virtualGrid;
				}
				// Read the first element
				xmlReader.Read();
				if (xmlReader.NodeType != XmlNodeType.Element
					|| xmlReader.Name != "CSView")
				{
					throw new Ixritra.PM.XMLFormatException("Expecting a CSView Element in the Virtual Grid, got: " + xmlReader.Name);
				}

				// Get all of the dimension groups ..
				while (xmlReader.Read())
				{
					// According to the specification, there are only two axis groups:
					// 1) off-grid dimensions
					// 2) on-grid dimensions
					if (xmlReader.NodeType == XmlNodeType.Element)
					{
						string axisInfoAttribute = xmlReader.GetAttribute("name");
						if (axisInfoAttribute == "Axis0") // across
						{
							ProcessXMLDimGroups(xmlReader, DimensionPositionType.Across);
						}
						else if (axisInfoAttribute == "Axis1") // rows
						{
							ProcessXMLDimGroups(xmlReader, DimensionPositionType.Down);
						}
					}

					if (xmlReader.Name == "CSView")
					{
						break;
					}
				}
				// Determine what the next element is
				// we'll do this by reading the next element and performing a series
				// of string comparisons
				while (xmlReader.Read())
				{
					if (xmlReader.NodeType == XmlNodeType.Element)
					{
						switch(xmlReader.Name)
						{
							case "AxisInfo":
								// This is the Slicer axis, process the members
								string axisInfoAttribute = xmlReader.GetAttribute("name");
								if (axisInfoAttribute == "SlicerAxis")
								{
									ProcessXMLAxisInfo(xmlReader, DimensionPositionType.Off);
								}
								else if (axisInfoAttribute == "Axis0") // across
								{
									ProcessXMLAxisInfo(xmlReader, DimensionPositionType.Across);
								}
								else if (axisInfoAttribute == "Axis1") // rows
								{
									ProcessXMLAxisInfo(xmlReader, DimensionPositionType.Down);
								}
								break;
							case "Axis":
								axisInfoAttribute = xmlReader.GetAttribute("name");
								if (axisInfoAttribute == "SlicerAxis") // the slicer
								{
									ProcessXMLSlicerMembers(xmlReader);
								}
								else if (axisInfoAttribute == "Axis0") // process the columns
								{
									ProcessXMLColumns(xmlReader);
								}
								else if (axisInfoAttribute == "Axis1") // process the rows
								{
									ProcessXMLRows(xmlReader);
								}
								break;
							case "CellData":
								// Creating an empty row and column at position 0.
								// This is needed because the server sends an empty inner tuple
								// for gauges. I think this is wrong, but to get the gauges to work
								// I'm doing this. Just an FYI, this has not caused a problem
								if (type == VirtualGridType.Gauge)
								{
									_virtualGrid.Rows.Add(new RowOrColumn());
									_virtualGrid.Columns.Add(new RowOrColumn());
								}
								ProcessXMLCells(xmlReader);
								break;
							default:
								// An element that we aren't interested in
								break;
						} // switch
					}
				} // while
				if (type == VirtualGridType.Overview)
				{
					GetOverviewProperties(id);
				}
			} // try...
			finally
			{
				xmlReader.Close();
			}

			return _virtualGrid;
		} // GetVirtualGrid

		/// <summary>
		/// Gets the current dimension controller
		/// </summary>
		public DimensionControllerData GetDimensionControllerData()
		{
			DimensionControllerData data = new DimensionControllerData();

			// Get the data from the server
			DataSet dataset = _dwServerWrapper.GetDimensionControllerDataset();

			// Get the styles
			DataTable dimensionControllerStyleTable = dataset.Tables["dimensionControllerStyles"];
			if (dimensionControllerStyleTable.Rows.Count != 1)
			{
				throw new ApplicationException("Could not get the dimension controller style");
			}

			DataRow dimensionControllerStyleRow = dimensionControllerStyleTable.Rows[0];

			int tempStyleHolder;

			tempStyleHolder = (int)dimensionControllerStyleRow["BackColor"];
			data.DimensionControllerStyle.BackColor = Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dimensionControllerStyleRow["BorderColor"];
			data.DimensionControllerStyle.BorderColor = Color.FromArgb(tempStyleHolder);

			// Get the dimension controller styles ...
			Style buttonStyle = new Style();

			// Set the button style
			tempStyleHolder = (int)dimensionControllerStyleRow["ButtonBackColor"];
			buttonStyle.BackColor = Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dimensionControllerStyleRow["ButtonBorderColor"];
			buttonStyle.BorderColor = Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dimensionControllerStyleRow["ButtonForeColor"];
			buttonStyle.ForeColor = Color.FromArgb(tempStyleHolder);

			buttonStyle.StyleFont = GetFont("Button", dimensionControllerStyleRow);
			// Set the label style
			Style labelStyle = new Style();
			tempStyleHolder = (int)dimensionControllerStyleRow["LabelBackColor"];
			labelStyle.BackColor = Color.FromArgb(tempStyleHolder);
			tempStyleHolder = (int)dimensionControllerStyleRow["LabelBorderColor"];
			labelStyle.BorderColor = Color.FromArgb(tempStyleHolder);
			tempStyleHolder = (int)dimensionControllerStyleRow["LabelForeColor"];
			labelStyle.ForeColor = Color.FromArgb(tempStyleHolder);
			labelStyle.StyleFont = GetFont("Label", dimensionControllerStyleRow);
			// Get all of the dimensions
			DataTable dimensionsTable = dataset.Tables["dimensions"];
			int dimensionAcrossCount = 1;
			int dimensionDownCount = 1;
			int sizeActiveDimensions = dimensionsTable.Rows.Count;
			int sizeAllDimensions = sizeActiveDimensions;
			DataTable unusedDimensionTable = dataset.Tables["unusedDimensions"];
			if (unusedDimensionTable != null)
			{
				sizeAllDimensions += unusedDimensionTable.Rows.Count;
			}

			for (int j = 0; j < sizeAllDimensions; j++)
			{
				DataRow dimensionRow;
				// Get the dimension
				if (j < sizeActiveDimensions)
				{
					dimensionRow = dimensionsTable.Rows[j];
				}
				else
				{
					dimensionRow = unusedDimensionTable.Rows[j - sizeActiveDimensions];
				}

				string uniqueName = (string)dimensionRow["UniqueName"];
				Dimension.DrillModeType drillModeType = (Dimension.DrillModeType)dimensionRow["DrillMode"];
				bool rotationEnabled = (bool)dimensionRow["RotationEnabled"];
				string hierarchy = (string)dimensionRow["Hierarchy"];
				Dimension newDim = new Dimension(uniqueName, drillModeType, rotationEnabled, hierarchy);
				newDim.Name = (string)dimensionRow["Name"];
				newDim.Text = (string)dimensionRow["Text"];

				// Display (nonsense)
				newDim.DisplayButton = (bool)dimensionRow["DisplayButton"];
				newDim.DisplayLabel = (bool)dimensionRow["DisplayLabel"];

				// DisplayType (nonsense) (boo)
				newDim.DisplayMemberOnLabel = (bool)dimensionRow["DisplayMemberOnLabel"];
				newDim.DisplayMemberOnButton = !newDim.DisplayMemberOnLabel;

				newDim.Position = (Dimension.PositionType)dimensionRow["Position"];
				newDim.PositionIndex = (int)dimensionRow["PositionIndex"];
				newDim.DimensionGroupIndex = (int)dimensionRow["DimGroupIndex"];

				newDim.LockState = (Dimension.LockType)dimensionRow["LockState"];

				if (newDim.Position == Dimension.PositionType.Across)
				{
					if (dimensionAcrossCount <= newDim.DimensionGroupIndex)
					{
						dimensionAcrossCount = newDim.DimensionGroupIndex + 1;
					}
				}
				else if (newDim.Position == Dimension.PositionType.Down)
				{
					if (dimensionDownCount <= newDim.DimensionGroupIndex)
					{
						dimensionDownCount = newDim.DimensionGroupIndex + 1;
					}
				}

				// Get the offgrid member (selected member)
				DataRow[] offGridMemberRows = dataset.Tables["offGridMembers"].Select("Dimension='" + uniqueName.Replace("'", "''") + "'");
				if (j < sizeActiveDimensions)
				{
					if (offGridMemberRows.Length != 1)
					{
						throw new ApplicationException("could not find an off-grid member for dimension [[ " + uniqueName + " ]]");
					}

					string memUnique = (string)offGridMemberRows[0]["UniqueName"];
					string memText = (string)offGridMemberRows[0]["Text"];
					string memParent = (string)offGridMemberRows[0]["Parent"];
					int memGeneration = (int)offGridMemberRows[0]["Generation"];
					Member newMem = new Member(memUnique, memParent, memText, memGeneration, newDim);

					newDim.OffGridMember = newMem;
					newDim.InUse = true;
				}
				else
				{
					newDim.OffGridMember = null;
					newDim.InUse = false;
				}

				// Get the dimension style
				string dimensionStyleName = (string)dimensionRow["DimensionStyle"];
				if (dimensionStyleName.Length > 0)
				{
					DataRow[] dimensionStyleRows = dataset.Tables["dimensionStyles"].Select("Name='" + dimensionStyleName.Replace("'", "''") + "'");
					if (dimensionStyleRows.Length < 1)
					{
						throw new ApplicationException("Could not find the dimension style for dimension [[ " + uniqueName + " ]]");
					}

					if ((bool)dimensionStyleRows[0]["UseButtonBackColor"])
					{
						tempStyleHolder = (int)dimensionStyleRows[0]["ButtonBackColor"];
						newDim.ButtonStyle.BackColor = Color.FromArgb(tempStyleHolder);
					}
					else
					{
						newDim.ButtonStyle.BackColor = buttonStyle.BackColor;
					}
					if ((bool)dimensionStyleRows[0]["UseButtonBorderColor"])
					{
						tempStyleHolder = (int)dimensionStyleRows[0]["ButtonBorderColor"];
						newDim.ButtonStyle.BorderColor = Color.FromArgb(tempStyleHolder);
					}
					else
					{
						newDim.ButtonStyle.BorderColor = buttonStyle.BorderColor;
					}
					if ((bool)dimensionStyleRows[0]["UseButtonForeColor"])
					{
						tempStyleHolder = (int)dimensionStyleRows[0]["ButtonForeColor"];
						newDim.ButtonStyle.ForeColor = Color.FromArgb(tempStyleHolder);
					}
					else
					{
						newDim.ButtonStyle.ForeColor = buttonStyle.ForeColor;
					}
					if ((bool)dimensionStyleRows[0]["UseButtonFont"])
					{
						newDim.ButtonStyle.StyleFont = GetFont("Button", dimensionStyleRows[0]);
					}
					else
					{
						newDim.ButtonStyle.StyleFont = buttonStyle.StyleFont;
					}

					if ((bool)dimensionStyleRows[0]["UseLabelBackColor"])
					{
						tempStyleHolder = (int)dimensionStyleRows[0]["LabelBackColor"];
						newDim.LabelStyle.BackColor = Color.FromArgb(tempStyleHolder);
					}
					else
					{
						newDim.LabelStyle.BackColor = labelStyle.BackColor;
					}
					if ((bool)dimensionStyleRows[0]["UseLabelBorderColor"])
					{
						tempStyleHolder = (int)dimensionStyleRows[0]["LabelBorderColor"];
						newDim.LabelStyle.BorderColor = Color.FromArgb(tempStyleHolder);
					}
					else
					{
						newDim.LabelStyle.BorderColor = labelStyle.BorderColor;
					}
					if ((bool)dimensionStyleRows[0]["UseLabelForeColor"])
					{
						tempStyleHolder = (int)dimensionStyleRows[0]["LabelForeColor"];
						newDim.LabelStyle.ForeColor = Color.FromArgb(tempStyleHolder);
					}
					else
					{
						newDim.LabelStyle.ForeColor = labelStyle.ForeColor;
					}
					if ((bool)dimensionStyleRows[0]["UseLabelFont"])
					{
						newDim.LabelStyle.StyleFont = GetFont("Label", dimensionStyleRows[0]);
					}
					else
					{
						newDim.LabelStyle.StyleFont = labelStyle.StyleFont;
					}
				}
				else
				{// no dimension style
					newDim.ButtonStyle = buttonStyle;
					newDim.LabelStyle = labelStyle;
				}

				data.AllDimensions.Add(newDim);
			} // for Dimensions

			for (int dimensionAcrossCountIndex = 0; dimensionAcrossCountIndex < dimensionAcrossCount; ++dimensionAcrossCountIndex)
			{
				data.AcrossDimensionGroups.Add(new DimensionGroup(new DimensionCollection(), 0));
			}

			for (int dimensionDownCountIndex = 0; dimensionDownCountIndex < dimensionDownCount; ++dimensionDownCountIndex)
			{
				data.DownDimensionGroups.Add(new DimensionGroup(new DimensionCollection(), 0));
			}

			foreach (Dimension dim in data.AllDimensions)
			{
				switch (dim.Position)
				{
					case Dimension.PositionType.Off:
						data.OffGridDimensions.Add(dim);
						break;
					case Dimension.PositionType.Across:
						if (dimensionAcrossCount > 1)
						{
							// Dim group index is not 0
							data.OffGridDimensions.Add(dim);
						}
						if (dim.PositionIndex == 0)
						{
							data.AcrossDimensionGroups[dim.DimensionGroupIndex].Dimensions.Add(dim);
						}
						break;
					case Dimension.PositionType.Down:
						if (dimensionDownCount > 1)
						{
							// Dim group index is not 0
							data.OffGridDimensions.Add(dim);
						}
						if (dim.PositionIndex == 0)
						{
							data.DownDimensionGroups[dim.DimensionGroupIndex].Dimensions.Add(dim);
						}
						break;
					default:
						throw new ApplicationException("Unable to get the dimension position for dimension [[ " + dim.UniqueName + " ]]");
					case Dimension.PositionType.NotSet:
						break;
				}
			}

			// append dimensions !!! ...
			bool doPositionIndexAppend = true;
			int positionIndex = 1;
			while (doPositionIndexAppend)
			{
				doPositionIndexAppend = false;
				foreach (Dimension dim in data.AllDimensions)
				{
					if (dim.PositionIndex == positionIndex)
					{
						doPositionIndexAppend = true;
						if (dim.Position == Dimension.PositionType.Across)
						{
							data.AcrossDimensionGroups[dim.DimensionGroupIndex].Dimensions.Add(dim);
						}
						else if (dim.Position == Dimension.PositionType.Down)
						{
							data.DownDimensionGroups[dim.DimensionGroupIndex].Dimensions.Add(dim);
						}
					}
				}
				++positionIndex;
			}

			return data;
		} // GetDimensionControllerData

		/// <summary>
		/// Write back all of the current dirty cell data, and delete the writeback array
		/// </summary>
		/// <exception cref="DWServerException">if something bad happens</exception>
		public bool WritebackCellData()
		{
			return WritebackCellData(WritebackOptions.WriteToServer);
		} // WritebackCellData

		/// <summary>
		/// Write back all of the current dirty cell data with the given options
		/// </summary>
		/// <exception cref="DWServerException">if something bad happens</exception>
		public bool WritebackCellData(WritebackOptions flags)
		{
			try
			{
				bool cancelWriteback = OnWritebackStarting();
				if (cancelWriteback)
				{
					OnWritebackFinished(WritebackErrorCodeType.Interrupted);
					return false;
				}

				string[] dims = new string[_virtualGrid.WritebackCells.Count * _dimensions.Count];
				double[] pts = new double[_virtualGrid.WritebackCells.Count];
				int writebackCount = 0;

				Hashtable dimsToMemberNames = new Hashtable(_dimensions);

				System.Collections.IDictionaryEnumerator weIterator = _virtualGrid.WritebackCells.GetEnumerator();
				while (weIterator.MoveNext())
				{
					System.Collections.DictionaryEntry de = (DictionaryEntry)weIterator.Current;

					// clear the member list in the tmp arraylist
					foreach (DictionaryEntry dim in _dimensions)
					{
						dimsToMemberNames[dim.Key] = string.Empty;
					}

					System.Object o = de.Value;
					int row = _virtualGrid.WritebackCells.GetRowIDFromOrdinal((int)de.Key);
					int column = _virtualGrid.WritebackCells.GetColumnIDFromOrdinal((int)de.Key);

					MemberCollection cellMembers = _virtualGrid.GetOnGridCellMembers(row, column);
					foreach (Member mem in cellMembers)
					{
						dimsToMemberNames[mem.Dimension.UniqueName] = mem.UniqueName;
					}

					int j = 0;
					foreach (DictionaryEntry dim in dimsToMemberNames)
					{
						dims[writebackCount * _dimensions.Count + j] = (string)dim.Value;
						++j;
					}
					if (o == null)
					{
						pts[writebackCount] = c_nullValueForWriteback;
					}
					else
					{
						pts[writebackCount] = (double)o;
					}
					++writebackCount;
				}

				// writeback the virtual dirty cell data
				_dwServerWrapper.WritebackData(dims,
					pts,
					pts.Length,
					true, true,
					(int)flags);

				// writeback the unconnected nodes
				dims = new string[_writebackCells.Count * _dimensions.Count];
				pts = new double[_writebackCells.Count];
				for (int i = 0; i < _writebackCells.Count; i++)
				{
					WritebackCellData wbCell = (WritebackCellData)_writebackCells[i];

					for (int j = 0; j < wbCell.Members.Count; j++)
					{
						dims[i * wbCell.Members.Count + j] = wbCell.Members[j].ToString();
					}
					if (wbCell.Value == null)
					{
						pts[i] = c_nullValueForWriteback;
					}
					else
					{
						pts[i] = (double)wbCell.Value;
					}
				}

				_dwServerWrapper.WritebackData(dims,
					pts,
					pts.Length,
					true, true,
					(int)flags);
				// clear the writeback cell's for virtual grid and DM
				_virtualGrid.WritebackCells.Clear();
				_writebackCells.Clear();

				OnWritebackFinished(WritebackErrorCodeType.Success);
				return true;
			}
			catch (Exception error)
			{
				if (error is DWServerException
					&& Enum.IsDefined(typeof(WritebackErrorCodeType), ((DWServerException)error).ErrorCode))
				{
					// Notify that somthing bad happened
					int errorCode = ((DWServerException)error).ErrorCode;
					OnWritebackFinished((WritebackErrorCodeType)errorCode);
				}
				else
				{
					// Notify that somthing bad happened
					OnWritebackFinished(WritebackErrorCodeType.InternalError);
				}
				throw error;
			}
		} // WritebackCellData

		/// <summary>
		/// Gets the virtual grid's gauge id
		/// </summary>
		/// <exception cref="ApplicationException">If the dataset could not be retrieved</exception>
		/// <exception cref="ApplicationException">If the gauge is not found</exception>
		/// <param name="name">The gauge name</param>
		/// <returns>The gauge id</returns>
		public int GetGaugeID(string name)
		{
			DataSet dataset = _dwServerWrapper.GetDataset("SELECT * FROM Gauges WHERE Name=" + name);
			DataTable someTable = dataset.Tables[0];
			if (someTable.Rows.Count != 1)
			{
				throw new ApplicationException("Could not find the gauge named " + name);
			}
			DataRow aRow = someTable.Rows[0];
			return (int)aRow["Id"];
		} // GetGaugeID

		#region Virtual Grid Properies
		/// <exception cref="ApplicationException">If the dataset could not be retrieved</exception>
		private void GetGridProperties()
		{
			// Grab the styles for the grid
			GridProperties props = _virtualGrid.GridProperties;
			DataSet dataset = _dwServerWrapper.GetDataset("SELECT * FROM gridStyles");
			DataTable gridStylesTable = dataset.Tables[0];
			if (gridStylesTable.Rows.Count != 1)
			{
				throw new ApplicationException("Could not find the grid style");
			}
			DataRow DR = gridStylesTable.Rows[0];

			int tempStyleHolder;

			tempStyleHolder = (int)DR["BackColor"];
			props.BackColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			//Get the missing value and the indent string, note that Decision Web allows user to customize the
			//missing value and indent string and Decision Web only allows one pair of value to be shared across
			//server connections. Therefore, the information of the missing value and indent string should
			//get from the current server connection.
			props.MissingValue = DR["MissingValue"].ToString();
			props.IndentString = DR["IndentString"].ToString();

			//Read in the attempt scale font flag.
			props.ScaleFonts = (bool)DR["ScaleFonts"];
			//Read in the outer border style.
			props.OuterBorderStyle = (System.Windows.Forms.BorderStyle)DR["BorderStyle"];

			Style rowHeaderStyle = GetStyle("RowHeader", DR);

			Style colHeaderStyle = GetStyle("ColHeader", DR);
			Style DataStyle = GetStyle("Data", DR);
			Style dataAltColStyle = GetAlternateStyle("DataAlternateCol", DR);
			Style dataAltRowStyle = GetAlternateStyle("DataAlternateRow", DR);
			Style colHeaderAltStyle = GetAlternateStyle("ColHeaderAlternate", DR);
			Style rowHeaderAltStyle = GetAlternateStyle("RowHeaderAlternate", DR);

			props.RowHeaderStyle = rowHeaderStyle;
			props.ColumnHeaderStyle = colHeaderStyle;
			props.DataStyle = DataStyle;

			props.AlternateDataColumnStyle = dataAltColStyle;
			props.AlternateDataRowStyle = dataAltRowStyle;
			props.AlternateHeaderColumnStyle = colHeaderAltStyle;
			props.AlternateHeaderRowStyle = rowHeaderAltStyle;

			props.RowHeaderStyle.HeightWidth = (double)DR["RowHeight"];
			props.RowHeaderStyle.RowHeaderWidth = (double)DR["RowHeaderWidth"];
			props.RowHeaderStyle.RowHeaderWrapText = (bool)DR["RowHeaderWrapText"];

			props.ColumnHeaderStyle.HeightWidth = (double)DR["ColWidth"];

			props.DataStyle.NumberFormat = DR["NumberFormat"].ToString();
		} // GetGridProperties

		/// <exception cref="ApplicationException">If the dataset could not be retrieved</exception>
		private void GetChartProperties(int id)
		{
			ChartProperties props = new ChartProperties();

			int tempStyleHolder;
			ChartProperties.BarStyles barStyle;
			Color borderColor;
			short borderWidth;
			ChartProperties.ConnectStyles connectStyle;
			ChartProperties.DataPtLabelTypes dataPointLabel;
			ChartProperties.DisplaySettings gradient;
			ChartProperties.LineStyles lineStyle;
			short line2DThickness;
			short markerSize;

			DataSet dataset = _dwServerWrapper.GetDataset("SELECT * FROM chartStyles, chart="
				+ id.ToString());
			DataTable styleTable = dataset.Tables[0];
			if (styleTable.Rows.Count != 1)
			{
				throw new ApplicationException("Could not find the chart style for the specified chart");
			}
			DataRow styleRow = styleTable.Rows[0];

			tempStyleHolder = (int)styleRow["ChartType"];
			props.PlotType = (ChartProperties.PlotTypes)tempStyleHolder;

			tempStyleHolder = (int)styleRow["BackColor"];
			props.BackColor = Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)styleRow["BackImageFmt"];
			props.BackImageFormat = (ChartProperties.ImageFormats)tempStyleHolder;
			props.BackImageURL = styleRow["BackImageURL"].ToString();

			tempStyleHolder = (int)styleRow["BarStyle"];
			barStyle = (ChartProperties.BarStyles)tempStyleHolder;
			props.BarStyle = barStyle;

			props.DisplayBorders = (bool)styleRow["Borders"];

			tempStyleHolder = (int)styleRow["BorderColor"];
			borderColor = Color.FromArgb(tempStyleHolder);
			props.BorderColor = borderColor;

			tempStyleHolder = (int)styleRow["BorderThickness"];
			borderWidth = (short)tempStyleHolder;
			props.BorderWidth = borderWidth;

			props.DisplayCandlestick = (bool)styleRow["CandlestickHighLowStyle"];

			DataRow AxisRow;
			Color axisColor;
			DataRow zoneRow;
			int i;
			DataRow seriesRow;
			int index;
			Color borderCol;
			Color gradCol;
			ChartProperties.ConnectStyles seriesConnectStyle;
			ChartProperties.DataPtLabelTypes seriesDataPoint;
			bool seriesDataPointVal;
			ChartProperties.DisplaySettings seriesGradientStyle;
			ChartProperties.LineStyles seriesLineStyle;
			ChartProperties.MarkerTypes seriesMarkerType;
			ChartProperties.PlotTypes seriesType;

			switch (props.PlotType)
			{
				case ChartProperties.PlotTypes.Line:
				case ChartProperties.PlotTypes.Scatter:
					props.DisplayConnectLines = true;
					break;
				case ChartProperties.PlotTypes.HighLow:
					props.DisplayConnectLines = (bool)styleRow["ConnectLines"];
					break;
				default:
					props.DisplayConnectLines = false;
					break;
			}

			tempStyleHolder = (int)styleRow["ConnectStyle"];
			connectStyle = (ChartProperties.ConnectStyles)tempStyleHolder;
			props.ConnectStyle = connectStyle;

			tempStyleHolder = (int)styleRow["DPLabels"];
			dataPointLabel = (ChartProperties.DataPtLabelTypes)tempStyleHolder;
			props.DataPointLabel = dataPointLabel;

			tempStyleHolder = (int)styleRow["DPLabelColor"];
			props.DataPointLabelColor = Color.FromArgb(tempStyleHolder);

			props.DataPointLabelFont = GetFont("DPLabel", styleRow);

			props.Gradients = (bool)styleRow["SeriesGradients"];

			ChartProperties.DisplaySettings chartGradient = ChartProperties.DisplaySettings.Off;
			if (!props.Gradients) //false
			{
				chartGradient = ChartProperties.DisplaySettings.Off;
			}
			else //true
			{
				chartGradient = ChartProperties.DisplaySettings.On;
			}
			gradient = chartGradient;

			props.Horizontal = (bool)styleRow["Horizontal"];

			tempStyleHolder = (int)styleRow["LegendBackColor"];
			props.LegendBackColor = Color.FromArgb(tempStyleHolder);

			props.LegendFont = GetFont("Legend", styleRow);

			tempStyleHolder = (int)styleRow["LegendLayout"];
			props.LegendPosition = (ChartProperties.Positions)tempStyleHolder;

			tempStyleHolder = (int)styleRow["LegendForeColor"];
			props.LegendTextColor = Color.FromArgb(tempStyleHolder);

			if (props.DisplayConnectLines)
			{
				tempStyleHolder = (int)styleRow["LineStyle"];
				lineStyle = (ChartProperties.LineStyles)tempStyleHolder;
			}
			else
			{
				lineStyle = ChartProperties.LineStyles.Disabled;
			}
			props.LineStyle = lineStyle;

			tempStyleHolder = (int)styleRow["Line2DThickness"];
			line2DThickness = (short)tempStyleHolder;
			props.Line2DThickness = line2DThickness;

			props.DisplayMarkers = (bool)styleRow["Markers"];

			tempStyleHolder = (int)styleRow["MarkerSize"];
			markerSize = (short)tempStyleHolder;
			props.MarkerSize = markerSize;

			tempStyleHolder = (int)styleRow["Perspective"];
			props.Perspective = (ChartProperties.PerspectiveTypes)tempStyleHolder;

			tempStyleHolder = (int)styleRow["PlotColor"];
			props.PlotColor = Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)styleRow["SeriesDirection"];
			props.SeriesDirection = (ChartProperties.SeriesDirections)tempStyleHolder;

			tempStyleHolder = (int)styleRow["SeriesIncrement"];
			props.SeriesIncrement = tempStyleHolder;

			props.DisplayStacked = (bool)styleRow["Stacking"];

			props.Title = (string)styleRow["ChartTitle"];

			tempStyleHolder = (int)styleRow["TitleBackColor"];
			props.TitleBackColor = Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)styleRow["TitleColor"];
			props.TitleColor = Color.FromArgb(tempStyleHolder);

			props.TitleFont = GetFont("Title", styleRow);

			tempStyleHolder = (int)styleRow["TitleLayout"];
			props.TitlePosition = (ChartProperties.Positions)tempStyleHolder;

			//AxisResult
			dataset = _dwServerWrapper.GetDataset("SELECT * FROM ChartAxis, chart="
				+ id.ToString());
			DataTable AxisTable = dataset.Tables[0];
			if (AxisTable.Rows.Count < 1)
			{
				throw new ApplicationException("Could not find the chart axis styles for the specified chart");
			}
			foreach (DataRow row in AxisTable.Rows)
			{
				AxisRow = row;

				string axisName = (string)AxisRow["Axis"];
				ChartProperties.Axis axis =
					(ChartProperties.Axis)Enum.Parse(typeof(ChartProperties.Axis), axisName);

				tempStyleHolder = (int)AxisRow["ScaleLayout"];
				props.SetAxisBounds(axis, (ChartProperties.AxisBoundsTypes)tempStyleHolder);

				tempStyleHolder = (int)AxisRow["Color"];
				axisColor = Color.FromArgb(tempStyleHolder);
				props.SetAxisColor(axis, axisColor);

				tempStyleHolder = (int)AxisRow["FitLabels"];
				props.SetAxisFitLabels(axis, (ChartProperties.FitAxisLabelTypes)tempStyleHolder);

				tempStyleHolder = (int)AxisRow["GridColor"];
				props.SetAxisGridLineColor(axis, Color.FromArgb(tempStyleHolder));

				tempStyleHolder = (int)AxisRow["GridThickness"];
				props.SetAxisGridStyle(axis, (tempStyleHolder >= 1 ? ChartProperties.LineStyles.Solid : ChartProperties.LineStyles.Disabled));
				props.SetAxisGridLineThickness(axis, (short)tempStyleHolder);

				tempStyleHolder = (int)AxisRow["LabelAngle"];
				props.SetAxisLabelAngle(axis, (short)tempStyleHolder);

				tempStyleHolder = (int)AxisRow["LabelColor"];
				props.SetAxisLabelColor(axis, Color.FromArgb(tempStyleHolder));

				props.SetAxisLabelFont(axis, GetFont("Label", AxisRow));

				tempStyleHolder = (int)AxisRow["LabelTrunc"];
				props.SetAxisLabelTruncateLength(axis, (short)tempStyleHolder);

				props.SetAxisScaleMaximum(axis, (double)AxisRow["ScaleUpperBound"]);
				props.SetAxisScaleMinimum(axis, (double)AxisRow["ScaleLowerBound"]);

				tempStyleHolder = (int)AxisRow["ScaleSteps"];
				props.SetAxisScaleStep(axis, (short)tempStyleHolder);

				tempStyleHolder = (int)AxisRow["ScaleType"];
				props.SetAxisScaleType(axis, (ChartProperties.AxisScaleTypes)tempStyleHolder);

				tempStyleHolder = (int)AxisRow["ScaleFactor"];
				props.SetAxisScaleFactor(axis, tempStyleHolder);

				tempStyleHolder = (int)AxisRow["Thickness"];
				props.SetAxisThickness(axis, (short)tempStyleHolder);

				props.SetAxisTitle(axis, (string)AxisRow["Title"]);

				tempStyleHolder = (int)AxisRow["TitleColor"];
				props.SetAxisTitleColor(axis, Color.FromArgb(tempStyleHolder));

				props.SetAxisTitleFont(axis, GetFont("Title", AxisRow));
			}

			//ZoneResult
			dataset = _dwServerWrapper.GetDataset("SELECT * FROM ChartZones, chart="
				+ id.ToString());
			DataTable zoneTable = dataset.Tables[0];
			i = 0;
			int count = zoneTable.Rows.Count;
			if (count > 0)
			{
				props.SetZoneCount(count);
			}

			foreach (DataRow row in zoneTable.Rows)
			{
				zoneRow = row;

				string zoneName = (string)zoneRow["Axis"];
				ChartProperties.Axis axis =
					(ChartProperties.Axis)Enum.Parse(typeof(ChartProperties.Axis), zoneName);
				props.SetZoneAxis(i, axis);

				tempStyleHolder = (int)zoneRow["Type"];
				props.SetZoneType(i, (ChartProperties.ZoneTypes)tempStyleHolder);

				props.SetZoneName(i, (string)zoneRow["Name"]);
				props.SetZoneFrom(i, (double)zoneRow["From"]);
				props.SetZoneTo(i, (double)zoneRow["To"]);
				props.SetZoneLabel(i, (bool)zoneRow["Label"]);

				tempStyleHolder = (int)zoneRow["LabelColor"];
				props.SetZoneLabelColor(i, Color.FromArgb(tempStyleHolder));

				props.SetZoneFontName(i, (string)zoneRow["FontName"]);
				props.SetZoneFontSize(i, (int)zoneRow["FontSize"]);
				props.SetZoneFontBold(i, (bool)zoneRow["FontBold"]);
				props.SetZoneFontItal(i, (bool)zoneRow["FontItal"]);

				props.SetZoneLineWidth(i, (int)zoneRow["LineWidth"]);

				tempStyleHolder = (int)zoneRow["LineStyle"];
				props.SetZoneLineStyle(i, (ChartProperties.LineStyles)tempStyleHolder);

				tempStyleHolder = (int)zoneRow["Series"];
				props.SetZoneSeries(i, (short)tempStyleHolder);

				tempStyleHolder = (int)zoneRow["Color"];
				props.SetZoneColor(i, Color.FromArgb(tempStyleHolder));

				++i;
			}

			//SeriesResult
			dataset = _dwServerWrapper.GetDataset("SELECT * FROM ChartSeries, chart="
				+ id.ToString());
			DataTable seriesTable = dataset.Tables[0];

			foreach (DataRow row in seriesTable.Rows)
			{
				seriesRow = row;
				index = (int)seriesRow["SeriesIndex"];

				if ((bool)seriesRow["UseBorderColor"])
				{
					tempStyleHolder = (int)seriesRow["BorderColor"];
					borderCol = Color.FromArgb(tempStyleHolder);
					if (!borderCol.IsEmpty)
					{
						props.SetSeriesBorderColor(index, borderCol);
					}
				}
				if ((bool)seriesRow["UseCustomColor"])
				{
					tempStyleHolder = (int)seriesRow["CustomColor"];
					props.SetSeriesColor(index, Color.FromArgb(tempStyleHolder));
				}

				tempStyleHolder = (int)seriesRow["ConnectStyle"];
				seriesConnectStyle = (ChartProperties.ConnectStyles)tempStyleHolder;
				if ((int)seriesConnectStyle != (int)connectStyle
					&& seriesConnectStyle != ChartProperties.ConnectStyles.Default)
				{
					props.SetSeriesConnectStyle(index, seriesConnectStyle);
				}

				tempStyleHolder = (int)seriesRow["DatapointLabels"];
				seriesDataPoint = (ChartProperties.DataPtLabelTypes)tempStyleHolder;

				seriesDataPointVal = (((int)dataPointLabel & (int)ChartProperties.DataPtLabelTypes.AllSeries) > 0);
				if (seriesDataPoint != ChartProperties.DataPtLabelTypes.Default)
				{
					if (((int)seriesDataPoint <= 0 || !seriesDataPointVal)
						&& ((int)seriesDataPoint != 0 || seriesDataPointVal))
					{
						props.SetSeriesDataPointLabel(index, seriesDataPoint);
					}
				}

				//ExplodeResult ...
				if ((bool)seriesRow["PieExplode"])
				{
					props.SetSeriesExplode(index, true);
				}

				tempStyleHolder = (int)seriesRow["Gradient"];
				seriesGradientStyle = (ChartProperties.DisplaySettings)(tempStyleHolder & -3);
				if (seriesGradientStyle != ChartProperties.DisplaySettings.Automatic
					&& seriesGradientStyle != gradient)
				{
					props.SetSeriesGradient(index, seriesGradientStyle);
				}

				if ((tempStyleHolder & 2) == 2)
				{
					if (seriesGradientStyle == ChartProperties.DisplaySettings.On
						|| seriesGradientStyle == ChartProperties.DisplaySettings.Automatic
						&& gradient == ChartProperties.DisplaySettings.On)
					{
						tempStyleHolder = (int)seriesRow["GradientColor"];
						gradCol = Color.FromArgb(tempStyleHolder);
						props.SetSeriesGradientColor(index, gradCol);
					}
				}

				tempStyleHolder = (int)seriesRow["LineStyle"];
				seriesLineStyle = (ChartProperties.LineStyles)tempStyleHolder;
				if (seriesLineStyle != lineStyle
					&& seriesLineStyle != ChartProperties.LineStyles.Default)
				{
					props.SetSeriesLineStyle(index, seriesLineStyle);
				}

				tempStyleHolder = (int)seriesRow["Line2DThickness"];
				if ((short)tempStyleHolder > 0
					&& (short)tempStyleHolder != line2DThickness)
				{
					props.SetSeriesLineWidth(index, (short)tempStyleHolder);
				}

				tempStyleHolder = (int)seriesRow["MarkerSize"];
				if ((short)tempStyleHolder > 0
					&& (short)tempStyleHolder != markerSize)
				{
					props.SetSeriesMarkerSize(index, (short)tempStyleHolder);
				}

				tempStyleHolder = (int)seriesRow["MarkerStyle"];
				seriesMarkerType = (ChartProperties.MarkerTypes)tempStyleHolder;
				if (seriesMarkerType != ChartProperties.MarkerTypes.Default)
				{
					props.SetSeriesMarkerType(index, seriesMarkerType);
				}

				tempStyleHolder = (int)seriesRow["ComboType"];
				seriesType = (ChartProperties.PlotTypes)tempStyleHolder;
				if ((int)seriesType > -8)
				{
					props.SetSeriesType(index, seriesType);
				}

				if ((bool)seriesRow["Y2Axis"])
				{
					props.SetSeriesYAxis(index, true);
				}
			}
			_virtualGrid.ChartProperties = props;
		} // GetChartProperties

		/// <exception cref="ApplicationException">If the dataset could not be retrieved</exception>
		/// <exception cref="ApplicationException">If the gauge was not found</exception>
		private void GetGaugeProperties(int id)
		{
			int tempStyleHolder;

			GaugeProperties props = new GaugeProperties();

			// in the gauge styles table, we'll want to get the style for the gauge as we'll
			// see different combinations (even though logically we would only see a couple)
			DataSet dataset = _dwServerWrapper.GetDataset("SELECT * FROM GaugeStyles, gauge=" + id.ToString());
			DataTable styleTable = dataset.Tables[0];

			if (styleTable.Rows.Count != 1)
			{
				throw new ApplicationException("Could not find the gauge style for the specified gauge, id=" + id.ToString());
			}

			DataRow styleRow = styleTable.Rows[0];

			// Gets a valid style name to search with, however this method seems better
			string styleName = (string)styleRow["Name"];

			// Now that we have gotten the style, we'll have to parse out the fields that we're
			// interested in ... not each property for the gauge model is relevant for the view

			// Get the gauge type
			tempStyleHolder = (int)styleRow["Type"];
			props.Type = (GaugeProperties.GaugeTypes)tempStyleHolder;

			// Background color
			tempStyleHolder = (int)styleRow["BackColor"];
			props.BackColor = Color.FromArgb(tempStyleHolder);

			// Border style
			tempStyleHolder = (int)styleRow["Shape"];
			props.Border = (GaugeProperties.Borders)tempStyleHolder;

			if (!styleRow["BorderColor"].Equals(System.DBNull.Value))
			{
				tempStyleHolder = (int)styleRow["BorderColor"];
				props.BorderColor = Color.FromArgb(tempStyleHolder);
			}

			// Glare
			tempStyleHolder = (int)styleRow["Glare"];
			props.Glare = (GaugeProperties.ThreeState)tempStyleHolder;

			// Gauge's inside color
			if (!styleRow["InsideColor"].Equals(System.DBNull.Value))
			{
				tempStyleHolder = (int)styleRow["InsideColor"];
				props.InsideColor = Color.FromArgb(tempStyleHolder);
			}

			// Palette
			tempStyleHolder = (int)styleRow["Palette"];
			props.Palette = (GaugeProperties.Palettes)tempStyleHolder;

			// Shading for the dial
			tempStyleHolder = (int)styleRow["Shading"];
			props.Shading = (GaugeProperties.ThreeState)tempStyleHolder;

			// Shadow
			tempStyleHolder = (int)styleRow["Shadow"];
			props.Shadow = (GaugeProperties.Shadows)tempStyleHolder;

			// now get all the annotations in the model
			dataset = _dwServerWrapper.GetDataset("SELECT * FROM GaugeAnnotations, gauge=" + id.ToString());
			DataTable AnnotationsTable = dataset.Tables[0];

			foreach (DataRow row in AnnotationsTable.Rows)
			{
				Annotation annotation = new Annotation();

				// Get the item id for the annotation ...
				int annotationItemId = (int)row["Id"];
				string annotationName = (string)row["Name"];

				// Get the item layout ... this isn't really relevant to the viewer, but another
				// call may be necessary to retrieve the item layout for the gauge, and if a named
				// set is used for the gauge, then a new model will get created (the new model has
				// all the named set items)
				dataset = _dwServerWrapper.GetDataset("SELECT * FROM GaugeItemLayout, gauge=" + id.ToString()
					+ " WHERE ItemId=" + annotationItemId.ToString());
				if (dataset == null)
				{
					TraceFormat.Error("Could not find the item layout for gauge annotation \""
						+ annotationName + "\", ID=" + annotationItemId.ToString());
					continue;
				}
				DataTable itemLayoutTable = dataset.Tables[0];
				if (itemLayoutTable.Rows.Count != 1)
				{
					TraceFormat.Error("Could not find the item layout for gauge annotation \""
						+ annotationName + "\", ID=" + annotationItemId.ToString());
					continue;
				}
				DataRow itemLayoutRow = itemLayoutTable.Rows[0];

				/* Begin reading in the annotation properties */

				// Get the type
				tempStyleHolder = (int)row["Type"];
				annotation.Type = (GaugeProperties.AnnotationTypes)tempStyleHolder;

				// Get the position
				tempStyleHolder = (int)itemLayoutRow["Align"];
				annotation.Position = (GaugeProperties.Positions)tempStyleHolder;

				// Get the custom position
				if (!itemLayoutRow["PosX"].Equals(System.DBNull.Value) &&
					!itemLayoutRow["PosY"].Equals(System.DBNull.Value))
				{
					int x = (int)itemLayoutRow["PosX"];
					int y = (int)itemLayoutRow["PosY"];
					if (x >= -100 && x <= 100 && y >= -100 && y <= 100)
					{
						annotation.CustomPosition = new System.Drawing.Point(x, y);
					}
				}

				// Angle requires assertion, the server invented an angle value of -1 for some reason
				if (annotation.Type == GaugeProperties.AnnotationTypes.Dashboard ||
					annotation.Type == GaugeProperties.AnnotationTypes.Image)
				{
					tempStyleHolder = (int)itemLayoutRow["Angle"];
					if (tempStyleHolder >= 0 && tempStyleHolder < 360)
					{
						annotation.Angle = tempStyleHolder;
					}
				}

				// Get the back color
				if (annotation.Type == GaugeProperties.AnnotationTypes.Title ||
					annotation.Type == GaugeProperties.AnnotationTypes.Text)
				{
					if (!row["BackColor"].Equals(System.DBNull.Value))
					{
						tempStyleHolder = (int)row["BackColor"];
						annotation.BackColor = Color.FromArgb(tempStyleHolder);
					}
				}

				if (annotation.Type == GaugeProperties.AnnotationTypes.Image)
				{
					tempStyleHolder = (int)itemLayoutRow["Format"];
					annotation.Format = (GaugeProperties.ImageFormats)tempStyleHolder;

					tempStyleHolder = (int)itemLayoutRow["Placement"];
					annotation.Placement = (GaugeProperties.ImagePlacements)tempStyleHolder;

					annotation.URL = (string)row["Text"];
				}
				else
				{
					annotation.Font = GetFontOrNull("", row);
					if (!row["ForeColor"].Equals(System.DBNull.Value))
					{
						tempStyleHolder = (int)row["ForeColor"];
						annotation.ForeColor = Color.FromArgb(tempStyleHolder);
					}
					if (!row["Text"].Equals(System.DBNull.Value))
					{
						string s = (string)row["Text"];
						if (s.Length > 0)
						{
							annotation.Text = s;
							annotation.Constant = true;
						}
					}

					if (annotation.Type == GaugeProperties.AnnotationTypes.Title
						&& !annotation.Constant)
					{
						props.Title = _virtualGrid.GaugeProperties.Title;
					}
				}

				props.Annotations.Add(annotation);
			} // foreach

			// Get the gauge scales
			dataset = _dwServerWrapper.GetDataset("SELECT * FROM GaugeScales, gauge=" + id.ToString());
			DataTable scaleTable = dataset.Tables[0];
			foreach (DataRow row in scaleTable.Rows)
			{
				Scale aScale = new Scale();

				// Get the scale name
				string scaleName = (string)row["Name"];

				// Get the Id
				int scaleID = (int)row["Id"];

				/* Begin reading in the scale properties */

				// get the bar color
				if (!row["BarColor"].Equals(System.DBNull.Value))
				{
					tempStyleHolder = (int)row["BarColor"];
					aScale.BarColor = Color.FromArgb(tempStyleHolder);
				}

				// get the border color
				if (!row["BorderColor"].Equals(System.DBNull.Value))
				{
					tempStyleHolder = (int)row["BorderColor"];
					aScale.BorderColor = Color.FromArgb(tempStyleHolder);
				}

				// get cap color
				if (!row["CapColor"].Equals(System.DBNull.Value))
				{
					tempStyleHolder = (int)row["CapColor"];
					aScale.CapColor = Color.FromArgb(tempStyleHolder);
				}

				// get the cap size
				tempStyleHolder = (int)row["CapSize"];
				if (tempStyleHolder > 0 && tempStyleHolder <= 30)
				{
					aScale.CapSize = tempStyleHolder;
				}

				// get the cap style
				tempStyleHolder = (int)row["CapStyle"];
				aScale.Cap = (GaugeProperties.Caps)tempStyleHolder;

				// get the factor
				aScale.Factor = (bool)row["Factor"];

				// get the invert
				aScale.Invert = (bool)row["Invert"];

				// get the label color
				if (!row["LabelColor"].Equals(System.DBNull.Value))
				{
					tempStyleHolder = (int)row["LabelColor"];
					aScale.LabelColor = Color.FromArgb(tempStyleHolder);
				}

				// get the label font
				aScale.LabelFont = GetFontOrNull("", row);

				// get the label orientation
				tempStyleHolder = (int)row["LabelOrient"];
				aScale.LabelOrientation = (GaugeProperties.LabelOrientations)tempStyleHolder;

				// get the label position
				tempStyleHolder = (int)row["LabelPos"];
				aScale.LabelPosition = (GaugeProperties.LabelPositions)tempStyleHolder;

				// get the position values
				if (!row["PosX"].Equals(System.DBNull.Value))
				{
					tempStyleHolder = (int)row["PosX"];
					if (tempStyleHolder >= -100 && tempStyleHolder <= 100)
					{
						aScale.PosX = tempStyleHolder;
					}
				}

				if (!row["PosY"].Equals(System.DBNull.Value))
				{
					tempStyleHolder = (int)row["PosY"];
					if (tempStyleHolder >= -100 && tempStyleHolder <= 100)
					{
						aScale.PosY = tempStyleHolder;
					}
				}

				// get the radius
				tempStyleHolder = (int)row["Radius"];
				if (tempStyleHolder >= 20 && tempStyleHolder <= 100)
				{
					aScale.Radius = tempStyleHolder;
				}

				// get the start angle
				tempStyleHolder = (int)row["Start"];
				if (tempStyleHolder >= 0 && tempStyleHolder < 360)
				{
					aScale.StartAngle = tempStyleHolder;
				}

				// get the steps
				tempStyleHolder = (int)row["Steps"];
				if (tempStyleHolder >= 0 && tempStyleHolder <= 100)
				{
					aScale.Max = (double)row["Max"];
					aScale.Min = (double)row["Min"];
					aScale.Steps = tempStyleHolder;
				}

				tempStyleHolder = (int)row["Sweep"];
				if (tempStyleHolder >= -360 && tempStyleHolder <= 360)
				{
					aScale.SweepAngle = tempStyleHolder;
				}

				// get the thickness
				tempStyleHolder = (int)row["Thickness"];
				if (tempStyleHolder > 0 && tempStyleHolder <= 25)
				{
					aScale.Thickness = tempStyleHolder;
				}

				// get the scale type
				tempStyleHolder = (int)row["Type"];
				aScale.ScaleType = (GaugeProperties.ScaleTypes)tempStyleHolder;

				/* PROCESS THE SCALE INDICATORS */

				DataSet scaleIndDataset = _dwServerWrapper.GetDataset("SELECT * FROM GaugeIndicators, gauge=" + id.ToString()
					+ ", scale=" + scaleID.ToString());
				DataTable scaleIndTable = scaleIndDataset.Tables[0];
				foreach (DataRow indRow in scaleIndTable.Rows)
				{
					Indicator indicator = new Indicator();

					// get the value (will be alpha_ if null, not a number so have to account for it)
					if (indRow["Value"].Equals(System.DBNull.Value))
					{
						indicator.Value = double.NaN;
						indicator.Constant = false;
					}
					else
					{
						indicator.Value = (double)indRow["Value"];
						indicator.Constant = true;
					}

					// get the color
					if (!indRow["Color"].Equals(System.DBNull.Value))
					{
						tempStyleHolder = (int)indRow["Color"];
						indicator.Color = Color.FromArgb(tempStyleHolder);
					}

					// get the style
					tempStyleHolder = (int)indRow["Style"];
					indicator.Style = (GaugeProperties.Indicators)tempStyleHolder;

					// get the size
					if (GaugeProperties.IsNeedle(indicator.Style) ||
						GaugeProperties.IsMarker(indicator.Style))
					{
						tempStyleHolder = (int)indRow["Size"];
						if (tempStyleHolder >= 20 && tempStyleHolder <= 100)
						{
							indicator.Size = tempStyleHolder;
						}
					}

					// get the tooltip
					if (!indRow["Tooltip"].Equals(System.DBNull.Value))
					{
						indicator.Tip = (string)indRow["Tooltip"];
					}

					// get the tip decimals
					tempStyleHolder = (int)indRow["TipDecimals"];
					if (tempStyleHolder >= 0)
					{
						indicator.Decimals = tempStyleHolder;
					}

					// get the tip format
					tempStyleHolder = (int)indRow["TipFmt"];
					indicator.Format = (GaugeProperties.ValueFormats)tempStyleHolder;

					// get the zone color flag
					indicator.ZoneColor = (bool)indRow["ZoneColor"];

					// add the indicator to the scale
					aScale.Indicators.Add(indicator);
				}

				/* PROCESS THE SCALE ZONES */

				DataSet scaleZoneDataset = _dwServerWrapper.GetDataset("SELECT * FROM GaugeZones, gauge=" + id.ToString()
					+ ", scale=" + scaleID.ToString());
				DataTable scaleZoneTable = scaleZoneDataset.Tables[0];

				foreach (DataRow zoneRow in scaleZoneTable.Rows)
				{
					Zone zone = new Zone();

					// get zone color
					tempStyleHolder = (int)zoneRow["Color"];
					zone.Color = Color.FromArgb(tempStyleHolder);

					// get the zone's from value
					zone.FromValue = (double)zoneRow["From"];

					// get the zone's to value
					zone.ToValue = (double)zoneRow["To"];

					// add it to the scale
					aScale.Zones.Add(zone);
				} // foreach

				// now add this scale to the model
				props.Scales.Add(aScale);
			} // foreach

			_virtualGrid.GaugeProperties = props;
		} // GetGaugeProperties

		/// <exception cref="ApplicationException">If the dataset could not be retrieved</exception>
		/// <exception cref="ApplicationException">If the dataset is missing the OverViews dataset</exception>
		/// <exception cref="ApplicationException">If the specified overviews could not be determined</exception>
		/// <exception cref="ApplicationException">If the node is not found</exception>
		/// <exception cref="ApplicationException">If the dataset is missing the prominent member</exception>
		private void GetOverviewProperties(int id)
		{
			OverViewProperties props = new OverViewProperties();
			DataSet dataset = null;
			DataTable overviewTable = null;
			DataRow overviewRow = null;
			int tempStyleHolder;
			if (id == 0) //use the default one from the wrapper session.
			{
				tempStyleHolder = _dwServerWrapper.ProjectedDirection;
			}
			else
			{
				string query = "Select * from OverViews where ID = " + Ixritra.PM.Convert.ToString(id);
				dataset = _dwServerWrapper.GetDataset(query);
				overviewTable = dataset.Tables[0];
				if (overviewTable.Rows.Count < 1)
				{
					throw new ApplicationException("Could not find the overview specified: [[ " + id.ToString() + " ]]");
				}
				overviewRow = overviewTable.Rows[0];

				tempStyleHolder = (int)overviewRow["ProjectedDirection"];
			}
			props.ProjectedDirection = (OverViewProperties.ProjectedDirectionType)tempStyleHolder;

			// Find where the current selection is in the virtual grid
			if (_virtualGrid.Cells.Count < 1)
			{
				throw new ApplicationException("No node available for overview");
			}
			IDictionaryEnumerator enumer = _virtualGrid.Cells.GetEnumerator();
			enumer.MoveNext();
			Cell firstVirtualCell = (Cell)enumer.Value;
			if (props.ProjectedDirection == OverViewProperties.ProjectedDirectionType.Across)
			{
				props.ProjectedDimension = _virtualGrid.AcrossDimensionGroups[0].Dimensions[0];
				props.FocusDimension = _virtualGrid.DownDimensionGroups[0].Dimensions[0];
				props.FocusMember = _virtualGrid.Rows[firstVirtualCell.Row].Headers[0].Member;
			}
			else
			{
				props.ProjectedDimension = _virtualGrid.DownDimensionGroups[0].Dimensions[0];
				props.FocusDimension = _virtualGrid.AcrossDimensionGroups[0].Dimensions[0];
				props.FocusMember = _virtualGrid.Columns[firstVirtualCell.Column].Headers[0].Member;
			}
			// Get the overview's styles
			dataset = _dwServerWrapper.GetDataset("SELECT * FROM overViewStyles");
			DataTable styleTable = dataset.Tables[0];
			if (styleTable.Rows.Count < 1)
			{
				throw new ApplicationException("Could not find the overview styles for the specified overview");
			}
			DataRow styleRow = styleTable.Rows[0];

			props.DisplayFullText = (bool)styleRow["DisplayFullText"];

			Style generalStyle = new Style();
			tempStyleHolder = (int)styleRow["BackColor"];
			generalStyle.BackColor = Color.FromArgb(tempStyleHolder);
			generalStyle.StyleFont = GetFont("Node", styleRow);
			props.GeneralStyle = generalStyle;

			Style linkStyle = new Style();
			tempStyleHolder = (int)styleRow["LinkColor"];
			linkStyle.ForeColor = Color.FromArgb(tempStyleHolder);
			props.LinkStyle = linkStyle;

			Style missingNodeStyle = new Style();
			tempStyleHolder = (int)styleRow["MissingNodeBackColor"];
			missingNodeStyle.BackColor = Color.FromArgb(tempStyleHolder);
			tempStyleHolder = (int)styleRow["MissingNodeForeColor"];
			missingNodeStyle.ForeColor = Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)styleRow["Orientation"];
			props.Orientation = (OverViewProperties.OrientationType)tempStyleHolder;

			props.StretchFactor = Ixritra.PM.Convert.ToDouble(styleRow["StretchFactor"]);

			string fName = (string)styleRow["NodeFontName"];
			// hacked the View properties for "TimesNewRoman" font: we do not have such font on the viewer.
			if (fName == "TimesRoman")
				fName = "Times New Roman";
			int fSize = (int)styleRow["NodeFontSize"];
			System.Drawing.FontStyle fStyle = (System.Drawing.FontStyle)styleRow["NodeFontStyle"];
			props.Font = new System.Drawing.Font(fName, fSize, fStyle, System.Drawing.GraphicsUnit.Point);

			_virtualGrid.OverViewProperties = props;
		} // GetOverviewProperties
		#endregion

		#region Utility Functions
		private Style GetStyle(string styleType, System.Data.DataRow dRow)
		{
			Style newStyle = new Style();

			int tempStyleHolder;

			tempStyleHolder = (int)dRow[styleType + "BackColor"];
			newStyle.BackColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "BottomBorderColor"];
			newStyle.BottomBorderColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "BottomBorderStyle"];
			newStyle.BottomBorderStyle = (Style.BorderStyle)tempStyleHolder;

			newStyle.StyleFont = GetFont(styleType, dRow);

			tempStyleHolder = (int)dRow[styleType + "ForeColor"];
			newStyle.ForeColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "HorizontalAlignment"];
			newStyle.HorizontalAlignment = (Style.HorizontalAlignmentType)tempStyleHolder;

			tempStyleHolder = (int)dRow[styleType + "InsideHorizontalBorderColor"];
			newStyle.InsideHorizontalBorderColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "InsideHorizontalBorderStyle"];
			newStyle.InsideHorizontalBorderStyle = (Style.BorderStyle)tempStyleHolder;

			tempStyleHolder = (int)dRow[styleType + "InsideVerticalBorderColor"];
			newStyle.InsideVerticalBorderColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "InsideVerticalBorderStyle"];
			newStyle.InsideVerticalBorderStyle = (Style.BorderStyle)tempStyleHolder;

			tempStyleHolder = (int)dRow[styleType + "LeftBorderColor"];
			newStyle.LeftBorderColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "LeftBorderStyle"];
			newStyle.LeftBorderStyle = (Style.BorderStyle)tempStyleHolder;

			tempStyleHolder = (int)dRow[styleType + "RightBorderColor"];
			newStyle.RightBorderColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "RightBorderStyle"];
			newStyle.RightBorderStyle = (Style.BorderStyle)tempStyleHolder;

			tempStyleHolder = (int)dRow[styleType + "TopBorderColor"];
			newStyle.TopBorderColor = System.Drawing.Color.FromArgb(tempStyleHolder);

			tempStyleHolder = (int)dRow[styleType + "TopBorderStyle"];
			newStyle.TopBorderStyle = (Style.BorderStyle)tempStyleHolder;

			tempStyleHolder = (int)dRow[styleType + "VerticalAlignment"];
			newStyle.VerticalAlignment = (Style.VerticalAlignmentType)tempStyleHolder;

			return newStyle;
		} // GetStyle

		/// <exception cref="ApplicationException">If the font couldn't be created</exception>
		/// <returns>The Font object</returns>
		private System.Drawing.Font GetFont(string fontType, System.Data.DataRow dRow)
		{
			string fontName = dRow[fontType + "FontName"].ToString();
			if (fontName == null || fontName == string.Empty)
			{
				fontName = "Helvetica";
			}
			int fontSize = (int)dRow[fontType + "FontSize"];
			if (fontSize <= 0)
			{
				fontSize = 10;
			}
			int fontStyleTemp = (int)dRow[fontType + "FontStyle"];
			System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
			if (fontStyleTemp == 1)
			{
				fontStyle = System.Drawing.FontStyle.Bold;
			}
			else if (fontStyleTemp == 2)
			{
				fontStyle = System.Drawing.FontStyle.Italic;
			}
			else if (fontStyleTemp == 3)
			{
				fontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic; // bold and italic
			}
			try
			{
				return new System.Drawing.Font(fontName, fontSize, fontStyle);
			}
			catch (System.ArgumentException fontException)
			{
				TraceFormat.Exception(": Font could not be created; Microsoft Sans Serif substituted", fontException);
				return new System.Drawing.Font("Microsoft Sans Serif", fontSize, fontStyle);
			}
		} // GetFont

		/// <returns>the font value if all required parameters are present; otherwise returns null</returns>
		private System.Drawing.Font GetFontOrNull(string fontType, System.Data.DataRow dRow)
		{
			string name = dRow[fontType + "FontName"].ToString();
			if (name == null || name == string.Empty)
			{
				return null;
			}
			int size = (int)dRow[fontType + "FontSize"];
			if (size <= 0)
			{
				return null;
			}
			int fontStyle = (int)dRow[fontType + "FontStyle"];
			if (fontStyle < 0 || fontStyle > 3)
			{
				return null;
			}
			System.Drawing.FontStyle theAttributes;
			switch(fontStyle)
			{
				case 1:
					theAttributes = System.Drawing.FontStyle.Bold;
					break;
				case 2:
					theAttributes = System.Drawing.FontStyle.Italic;
					break;
				case 3:
					theAttributes = (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); // bold and italic
					break;
				default:
					theAttributes = System.Drawing.FontStyle.Regular;
					break;
			} // switch
			System.Drawing.Font newFont;
			try
			{
				newFont = new System.Drawing.Font(name, size, theAttributes);
			}
			catch (System.ArgumentException eIll)
			{
				TraceFormat.Exception(": Font could not be created", eIll);
				newFont = null;
			}
			return newFont;
		} // GetFontOrNull

		private Style GetAlternateStyle(string styleType, System.Data.DataRow dRow)
		{
			int tempStyleHolder;
			System.Drawing.Color altBackColor = System.Drawing.Color.Empty;
			System.Drawing.Color altForeColor = System.Drawing.Color.Empty;
			Style altStyle = null;

			if ((bool)dRow["Use" + styleType + "BackColor"])
			{
				tempStyleHolder = (int)dRow[styleType + "BackColor"];
				altBackColor = System.Drawing.Color.FromArgb(tempStyleHolder);
			}
			if ((bool)dRow["Use" + styleType + "ForeColor"])
			{
				tempStyleHolder = (int)dRow[styleType + "ForeColor"];
				altForeColor = System.Drawing.Color.FromArgb(tempStyleHolder);
			}

			if (altForeColor != Color.Empty
				|| altBackColor != Color.Empty)
			{
				altStyle = new Style();
				altStyle.BackColor = altBackColor;
				altStyle.ForeColor = altForeColor;
			}

			return altStyle;
		} // GetAlternateStyle

		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// If the dimension position is something other than across or down
		/// </exception>
		private void ProcessXMLDimGroups(XmlTextReader xml, DimensionPositionType dimensionPosition)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "AxisGroup")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [AxisGroup], it is [" + xml.Name + "]");
			}

			if (dimensionPosition != DimensionPositionType.Across
				&& dimensionPosition != DimensionPositionType.Down)
			{
				throw new ArgumentOutOfRangeException("dimensionPosition", dimensionPosition, "The dimension position must be either across or down");
			}

			// Get all of the dimension groups
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "DG")
				{
					DimensionCollection dims = new DimensionCollection();
					DimensionGroup newDimGroup
						= new DimensionGroup(dims, XmlConvert.ToInt32(xml.ReadString()));
					if (dimensionPosition == DimensionPositionType.Across)
					{
						_virtualGrid.AcrossDimensionGroups.Add(newDimGroup);
					}
					else
					{
						_virtualGrid.DownDimensionGroups.Add(newDimGroup);
					}
				}

				if (xml.Name == "AxisGroup")
				{
					break;
				}
			}
		} // ProcessXMLDimGroups

		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private void ProcessXMLAxisInfo(XmlTextReader xml, DimensionPositionType dimensionPosition)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "AxisInfo")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [AxisInfo], it is [" + xml.Name + "]");
			}

			// Make sure it isn't an empty element
			if (xml.IsEmptyElement)
			{
				return;
			}

			// Process all of the dimension info until the end of the AxisInfo element
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "AxisInfo")
				{
					break;
				}

				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "DimensionInfo")
				{
					int dimGroupID;
					Dimension dim = ProcessXMLDimensionInfo(xml, out dimGroupID);
					if (dimensionPosition == DimensionPositionType.Across)
					{
						_virtualGrid.AcrossDimensionGroups[dimGroupID].Dimensions.Add(dim);
					}
					else if (dimensionPosition == DimensionPositionType.Down)
					{
						_virtualGrid.DownDimensionGroups[dimGroupID].Dimensions.Add(dim);
					}
					else
					{
						_virtualGrid.OffGridDimensions.Add(dim);
					}

					// add the dimension to the array/hashtable for using when doing the writeback
					// example:
					// cell.row -> { dim.member, dim.member2 }
					_dimensions.Add((object)dim.UniqueName, (object)string.Empty);
				}
			}
		} // ProcessXMLAxisInfo

		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private Dimension ProcessXMLDimensionInfo(XmlTextReader xml, out int dimGroupID)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "DimensionInfo")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [DimensionInfo], it is [" + xml.Name + "]");
			}

			Dimension dim = null;

			// Read in the attributes of the dimension
			string dimUName = xml.GetAttribute("name");
			Dimension.DrillModeType dimDrillMode = (Dimension.DrillModeType)XmlConvert.ToInt32(xml.GetAttribute("DrillMode"));
			bool dimRotationEnabled = XmlConvert.ToBoolean(xml.GetAttribute("RotationEnabled"));
			string dimHierarchy = xml.GetAttribute("Hierarchy");
			string dimHierarchyText = xml.GetAttribute("HierarchyText");
			int dimCategory = XmlConvert.ToInt32(xml.GetAttribute("Category"));
			dimGroupID = XmlConvert.ToInt32(xml.GetAttribute("DimGroup"));
			string dimDimensionText = xml.GetAttribute("DimensionText");
			double dimRowHeaderWidth = XmlConvert.ToDouble(xml.GetAttribute("RowHeaderWidth"));
			bool dimRowHeaderWrapText = XmlConvert.ToBoolean(xml.GetAttribute("RowHeaderWrapText"));

			dim = new Dimension(
				dimUName,
				dimDrillMode,
				dimRotationEnabled,
				dimHierarchy,
				Int32.MaxValue,
				0, // Generation number...
				null);
			dim.Text = dimDimensionText;
			dim.CurrentHierarchyText = dimHierarchyText;
			dim.Category = dimCategory;
			dim.RowHeaderWidth = dimRowHeaderWidth;
			dim.RowHeaderWrapText = dimRowHeaderWrapText;

			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "DimensionInfo")
				{
					break;
				}
			}
			return dim;
		} // ProcessXMLDimensionInfo

		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private void ProcessXMLColumns(XmlTextReader xml)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "Axis")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [Axis], it is [" + xml.Name + "]");
			}

			// Make sure it isn't an empty element
			if (xml.IsEmptyElement)
			{
				return;
			}

			// Process all the row info until the end of the Axis element
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "Axis")
				{
					break;
				}

				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "AxisTuple")
				{
					for (int dimGroupIndex = 0; dimGroupIndex < _virtualGrid.AcrossDimensionGroups.Count; ++dimGroupIndex)
					{
						DimensionGroup currentDimGroup = _virtualGrid.AcrossDimensionGroups[dimGroupIndex];
						for (int i = 0; i < currentDimGroup.Size; ++i)
						{
							RowOrColumn newCol = ProcessXMLRowOrColumn(xml, currentDimGroup, dimGroupIndex, true);
							_virtualGrid.Columns.Add(newCol);
						} // for DG Size
					} // for DG count
				}
			}
		} // ProcessXMLColumns

		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private void ProcessXMLRows(XmlTextReader xml)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "Axis")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [Axis], it is [" + xml.Name + "]");
			}

			// Make sure it isn't an empty element
			if (xml.IsEmptyElement)
			{
				return;
			}

			// Process all the row info until the end of the Axis element
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "Axis")
				{
					break;
				}

				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "AxisTuple")
				{
					for (int dimGroupIndex = 0; dimGroupIndex < _virtualGrid.DownDimensionGroups.Count; ++dimGroupIndex)
					{
						DimensionGroup currentDimGroup = _virtualGrid.DownDimensionGroups[dimGroupIndex];
						for (int i = 0; i < currentDimGroup.Size; ++i)
						{
							RowOrColumn newRow = ProcessXMLRowOrColumn(xml, currentDimGroup, dimGroupIndex, false);
							_virtualGrid.Rows.Add(newRow);
						} // for DG Size
					} // for DG count
				}
			}
		} // ProcessXMLRows

		/// <exception cref="ArgumentNullException">
		/// If the xml is null or if the current dimension group is null</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the dimension group index is negative</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private RowOrColumn ProcessXMLRowOrColumn(
			XmlTextReader xml,
			DimensionGroup currentDimGroup,
			int currentDimGroupIndex,
			bool useGridHeaderStyle)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}
			if (xml.Name != "AxisTuple")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [AxisTuple], it is [" + xml.Name + "]");
			}
			if (currentDimGroup == null)
			{
				throw new ArgumentNullException("currentDimGroup");
			}
			if (currentDimGroupIndex < 0)
			{
				throw new ArgumentOutOfRangeException("currentDimGroupIndex", currentDimGroupIndex, "The current dimension group ID must be >= 0");
			}

			int dimCounter = 0;
			HeaderCollection headers = new HeaderCollection();

			Style commonHeaderStyle = new Style();
			if (_virtualGrid.GridProperties.ColumnHeaderStyle != null)
			{
				if (useGridHeaderStyle)
				{
					commonHeaderStyle.HeightWidth = _virtualGrid.GridProperties.ColumnHeaderStyle.HeightWidth;
				}
			}
			if (_virtualGrid.GridProperties.RowHeaderStyle != null)
			{
				commonHeaderStyle.RowHeaderWidth = _virtualGrid.GridProperties.RowHeaderStyle.RowHeaderWidth;
				commonHeaderStyle.RowHeaderWrapText = _virtualGrid.GridProperties.RowHeaderStyle.RowHeaderWrapText;
			}
			Style dataAreaStyle = new Style();

			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "AxisTuple")
				{
					break;
				}

				// get the headers
				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "Member")
				{
					Dimension dim = currentDimGroup.Dimensions[dimCounter];
					if (dim.UniqueName != xml.GetAttribute("Dimension"))
					{
						throw new Ixritra.PM.XMLFormatException("Expecting to find a member in the dimension [ " + dim.UniqueName + " ] instead found dimension [ " + xml.GetAttribute("Dimension") + " ]");
					}

					if (dim.RowHeaderWidth != -1)
					{
						commonHeaderStyle.RowHeaderWidth = dim.RowHeaderWidth;
						commonHeaderStyle.RowHeaderWrapText = dim.RowHeaderWrapText;
						commonHeaderStyle.RowHeaderUseDefault = false;
						dim.RowHeaderUseDefault = false;
					}
					else
					{
						commonHeaderStyle.RowHeaderUseDefault = true;
						dim.RowHeaderUseDefault = true;
					}

					Header h = ProcessXMLOnGridMember(xml,
						dim,
						ref commonHeaderStyle,
						ref dataAreaStyle);
					headers.Add(h);
					++dimCounter;
				}
			} // while
			return new RowOrColumn(headers, currentDimGroupIndex, commonHeaderStyle, dataAreaStyle);
		} // ProcessXMLRowOrColumn

		/// <summary>
		/// ProcessXMLSlicerMembers
		/// </summary>
		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private void ProcessXMLSlicerMembers(XmlTextReader xml)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "Axis")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [Axis], it is [" + xml.Name + "]");
			}

			// Get the members
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "Axis")
				{
					break;
				}

				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "Member")
				{
					ProcessXMLOffGridMember(xml);
				}
			}
		} // ProcessXMLSlicerMembers

		/// <exception cref="ArgumentNullException">If the xml or dim are null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private Header ProcessXMLOnGridMember(
			XmlTextReader xml,
			Dimension dim,
			ref Style headerStyle,
			ref Style dataStyle)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}
			if (xml.Name != "Member")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [Member], it is [" + xml.Name + "]");
			}
			if (dim == null)
			{
				throw new ArgumentNullException("dim");
			}
			if (headerStyle == null)
			{
				throw new ArgumentNullException("headerStyle");
			}
			if (dataStyle == null)
			{
				throw new ArgumentNullException("dataStyle");
			}

			string memUName = null;
			string memParent = null;
			string memText = null;
			int memLevel = 0;
			int memGen = 0;
			bool memSameAsPrevious = false;
			bool foundDuplicate = false;

			string dimUniqueName = xml.GetAttribute("Dimension");

			// Read the unique name first
			xml.Read();
			if (xml.NodeType != XmlNodeType.Element || xml.Name != "MemProp")
			{
				throw new Ixritra.PM.XMLFormatException("Expected a MemProp element, found a [ " + xml.NodeType.ToString() + " ] element");
			}
			// check the ordinal
			MemberPropertyOrdinal ordinal = (MemberPropertyOrdinal)XmlConvert.ToInt32(xml.GetAttribute("Ordinal"));
			if (ordinal != MemberPropertyOrdinal.UniqueName)
			{
				throw new Ixritra.PM.XMLFormatException("Unique name should be the first member property, instead found: [ " + ordinal.ToString() + " ]");
			}

			memUName = xml.ReadString();
			if (_members.Contains(memUName))
			{
				// the unique name is already found
				foundDuplicate = true;
			}

			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "Member")
				{
					break;
				}

				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "MemProp")
				{
					ordinal = (MemberPropertyOrdinal)XmlConvert.ToInt32(xml.GetAttribute("Ordinal"));
					switch (ordinal)
					{
						case MemberPropertyOrdinal.Text:
							memText = xml.ReadString();
							break;
						case MemberPropertyOrdinal.ParentUniqueName:
							memParent = xml.ReadString();
							break;
						case MemberPropertyOrdinal.GenerationNumber:
							memGen = XmlConvert.ToInt32(xml.ReadString());
							UpdateDimensionMinimumAndMaximumGeneration(dim, memGen);
							break;
						case MemberPropertyOrdinal.LevelNumber:
							memLevel = XmlConvert.ToInt32(xml.ReadString());
							break;
						case MemberPropertyOrdinal.DataStyle:
							dataStyle.Merge(xml.ReadString());
							break;
						case MemberPropertyOrdinal.SameAsPrevious:
							memSameAsPrevious = XmlConvert.ToBoolean(xml.ReadString());
							break;
						case MemberPropertyOrdinal.HeaderStyle:
							headerStyle.Merge(xml.ReadString());
							break;
					} // switch
				} // if element
			} // while

			Member memContent = null;
			if (foundDuplicate)
			{
				memContent = (Member)_members[memUName];
			}
			else
			{
				memContent = new Member(memUName, memParent, memText, memGen, dim);
				memContent.Level = memLevel;
				_members.Add(memUName, memContent);
			}
			return new Header(memContent, memSameAsPrevious);
		} // ProcessXMLOnGridMember

		/// <summary>
		/// ProcessXMLOffGridMember
		/// </summary>
		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private void ProcessXMLOffGridMember(XmlTextReader xml)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "Member")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [Member], it is [" + xml.Name + "]");
			}

			// Initialize the offgrid member
			string memUName = null;
			string memText = null;

			// Read the dimension unique name attribute
			string dimUniqueName = xml.GetAttribute("Dimension");
			Dimension correspondingDim = null;
			for (int i = 0; i < _virtualGrid.OffGridDimensions.Count; ++i)
			{
				if (_virtualGrid.OffGridDimensions[i].UniqueName == dimUniqueName)
				{
					correspondingDim = _virtualGrid.OffGridDimensions[i];
					break;
				}
			}

			// Read the member properties
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "Member")
				{
					break;
				}

				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "MemProp")
				{
					MemberPropertyOrdinal ordinal = (MemberPropertyOrdinal)XmlConvert.ToInt32(xml.GetAttribute("Ordinal"));
					switch (ordinal)
					{
						case MemberPropertyOrdinal.UniqueName:
							memUName = xml.ReadString();
							break;
						case MemberPropertyOrdinal.Text:
							memText = xml.ReadString();
							break;
						case MemberPropertyOrdinal.GaugeUseTitle:
							string opt = xml.ReadString();
							if (opt.CompareTo("true") == 0)
							{
								_virtualGrid.GaugeProperties.Title = memText;
							}
							break;
					} // switch ordinal
				} // if element
			} // while
			if (correspondingDim != null)
			{
				Member newMember = new Member(memUName, null, memText, 0, correspondingDim);
				correspondingDim.OffGridMember = newMember;
			}
		} // ProcessXMLOffGridMember

		/// <summary>
		/// Processes the cell data for the virtual grid
		/// </summary>
		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private void ProcessXMLCells(XmlTextReader xml)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "CellData")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [CellData], it is [" + xml.Name + "]");
			}
			_virtualGrid.CommitDataAreaSize();

			if (xml.IsEmptyElement)
			{
				return;
			}

			// Process the cells
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "CellData")
				{
					break;
				}
				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "Cell")
				{
					Cell cell = ProcessXMLCell(xml);
					if (cell != null)
					{
						_virtualGrid.Cells.Add(cell);
					}
				}
			}
		} // ProcessXMLCells

		/// <exception cref="ArgumentNullException">If the xml is null</exception>
		/// <exception cref="Ixritra.PM.XMLFormatException">If the xml is invalid</exception>
		private Cell ProcessXMLCell(XmlTextReader xml)
		{
			if (xml == null)
			{
				throw new ArgumentNullException("xml");
			}

			if (xml.Name != "Cell")
			{
				throw new Ixritra.PM.XMLFormatException("The current element should be [Cell], it is [" + xml.Name + "]");
			}

			// if the server didn't bother to send us any information (ie the element is empty)
			// don't bother to add it to the data area
			if (xml.IsEmptyElement)
			{
				return null;
			}

			int gridWidth = 1;
			if (_virtualGrid.DownDimensionGroups.Count > 0)
			{
				gridWidth = _virtualGrid.DataColumnCount;
			}
			int cellPosition = XmlConvert.ToInt32(xml.GetAttribute("CellOrdinal"));
			int rowPos = cellPosition / gridWidth;
			int colPos = cellPosition % gridWidth;

			object val = null;
			Style dataStyle = null;
			Cell virtCell = null;

			// Read in any property information for the cell
			while (xml.Read())
			{
				if (xml.NodeType == XmlNodeType.EndElement
					&& xml.Name == "Cell")
				{
					break;
				}

				if (xml.NodeType == XmlNodeType.Element
					&& xml.Name == "CellProp")
				{
					CellPropertyOrdinal cellPropertyOrdinal =
						(CellPropertyOrdinal)XmlConvert.ToInt32(xml.GetAttribute("Ordinal"));
					switch (cellPropertyOrdinal)
					{
						case CellPropertyOrdinal.CellStyle:
							dataStyle = new Style(xml.ReadString());
							break;
						case CellPropertyOrdinal.Value:
							val = XmlConvert.ToDouble(xml.ReadString());
							break;
					} // switch
				}
			} // while

			if (val != null || dataStyle != null)
			{
				virtCell = new Cell(rowPos, colPos, val, dataStyle);
			}
			return virtCell;
		} // ProcessXMLCell

		private void UpdateDimensionMinimumAndMaximumGeneration(Dimension dimension, int generation)
		{
			if (dimension.MinimumGeneration > generation)
			{
				dimension.MinimumGeneration = generation;
			}
			if (dimension.MaximumGeneration < generation)
			{
				dimension.MaximumGeneration = generation;
			}
		} // UpdateDimensionMinimumAndMaximumGeneration
		#endregion
	} // class DataManager
} // Ixritra.PM.Decision.UIControls
