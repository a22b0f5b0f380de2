/*
 * Lets a user rearrange a cube view's dimensions using two grids. The orientation grid lays out
 * the dimensions placed across and down, and the list grid shows the remaining visible dimensions
 * with their selected member. Reload (or OnLoad, if a DWServerWrapper is already set) runs
 * RefreshGetData, which fetches a DimensionControllerData snapshot and indexes it by display text.
 * It then runs RefreshFillWithData, which rebuilds the "Orientation" and "List" tables in the
 * shared DataSet, binds them, and lays the grids out through DrawContent and AdjustSize. Drag
 * handlers track the pressed cell and pick cursors. The drop handlers turn the target cell and
 * edge into a server move, swap or new group, followed by a full reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using Ixritra.PM.Diagnostics;
using Ixritra.PM.Decision.UIControls.VirtualGridSupport;

namespace Ixritra.PM.Decision.UIControls
{
	/// <summary>
	/// the VBDimensionController control is used to manipulate Analytic cube's dimensions. It contains two
	///	DataGrid controls (OrientationGrid and ListGrid), one OrientationGrid specifies the dimension
	///	on/off the grid; one ListGrid specifies all off grids dimensions names and its selected members;
	///	user can do dimension swap by drag and drop dimension between OrientationGrid and ListGrid.
	/// </summary>
	public partial class VBDimensionController : System.Windows.Forms.UserControl
	{
		#region Member Variables & Constants

		/// <summary>
		/// Passed as both nest level and group index when a dimension is dropped off the grid; also
		/// the initial ServerTimeout value.
		/// </summary>
		private const int c_dontCare = -1;

		/// <summary>
		/// Recreated each time DWServerWrapper is set; OnLoad skips loading while it is null, so
		/// the wrapper must be assigned first.
		/// </summary>
		private DataManager			_dataManager;
		private DWServerWrapper		_dwServerWrapper  = null;
		private string				_viewName;
        private string              localeID;

		private bool				_displayAdHocCharts;
		private bool				_displayAdHocOverview;
		private bool				_initialDataLoad;
		private bool				_memberSelectExpandAll;
		private MemberSelect.MemberSelectReadOnlyMode _memberSelectReadOnlyMode;
		private int					_memberSelectTreeWidth;

		/// <summary>
		/// Grid on which the mouse last went down, set by GridMouseDown and cleared by GridMouseUp;
		/// the drag handlers read its PressedCell and do nothing while it is null.
		/// </summary>
		private OrientationGrid		_orientationGrid;
		private ListGrid			_listGrid;
		private DragAndDropDataGrid _dragSource;

		private ResourceManager _resourceManager;
		/// <summary>
		/// Snapshot from the last RefreshGetData; DrawContent returns early while it is null, but
		/// the table builders, IsTheOnlyDimension and GetDimensionUniqueNameFromName assume it is
		/// loaded.
		/// </summary>
		private DimensionControllerData _dimensionControllerData = null;

		/// <summary>
		/// Server-changing methods raise DimensionMoved, DimensionSwapped and DimensionInUseChanged
		/// through this object; the constructor also listens to its DialogClosed.
		/// </summary>
		public ControlEvents ControlEvents = new ControlEvents();

		#endregion Member Variables

		#region Public Methods

		/// <summary>
		/// Creates the control with the given alignment and auto resize setting.
		/// </summary>
		public VBDimensionController( VBDimensionController.AlignStyle alignment, bool isAutoResize )
			:base()
		{
			// Creates the container and both grids; it must run first because every handler below
			// is attached to those grid instances.
			InitializeComponent();

			_isAutoResize = isAutoResize;

			// The designer location and size are placeholders; AdjustDockStyle, DrawContent and
			// AdjustSize later position and size the grid.
			_orientationGrid.Location = new Point(0, 0);
			_orientationGrid.Size = new Size(1, 1);

			_dragSource = null;

			_alignStyle = alignment;

			// Add handlers.

			this.Resize += new System.EventHandler(this.DimensionController_Resize);

			// Mouse, feedback, paint and drag-over handlers are shared by both grids; only the
			// drop and member-select handlers differ per grid, and only the list grid reports
			// in-use clicks.
			this._listGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridMouseDown);
			this._listGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridMouseUp);
			this._listGrid.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.GridGiveFeedback);
			this._listGrid.DragDropDimension += new DragDropDimensionEventHandler(this._listGrid_DragDropDimension);
			this._listGrid.DisplayMemberSelect += new DisplayMemberSelectEventHandler(this._listGrid_DisplayMemberSelect);
			this._listGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.GridPaint);
			this._listGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.GridDragOver);
			this._listGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.GridDragEnter);
			this._listGrid.DragLeave += new System.EventHandler(this.GridDragLeave);
			this._listGrid.InUseClicked += new OutputStringEventHandler(this._listGrid_InUseClicked);
			this._listGrid.DontUseClicked += new OutputStringEventHandler(this._listGrid_DontUseClicked);

			this._orientationGrid.DisplayMemberSelect += new DisplayMemberSelectEventHandler(this._orientationGrid_DisplayMemberSelect);
			this._orientationGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridMouseDown);
			this._orientationGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GridMouseUp);
			this._orientationGrid.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.GridGiveFeedback);
			this._orientationGrid.DragDropDimension += new DragDropDimensionEventHandler(this._orientationGrid_DragDropDimension);
			this._orientationGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.GridPaint);
			this._orientationGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.GridDragOver);
			this._orientationGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.GridDragEnter);
			this._orientationGrid.DragLeave += new System.EventHandler(this.GridDragLeave);

			// Holds the "Orientation" and "List" tables; later reloads reuse and clear them rather
			// than replacing them, so the grid bindings keep pointing at the same tables.
			_dataSet = new DataSet();

			// Source of the localized column captions and reload error messages.
			_resourceManager = new ResourceManager("Ixritra.PM.Decision.UIControls.VBDimensionController_Localization", Assembly.GetExecutingAssembly());

            // Restores the default cursor whenever a dialog reported through ControlEvents closes.
            this.ControlEvents.DialogClosed += new DialogClosedEventHandler(ControlEvents_DialogClosed);
		}

		public VBDimensionController( VBDimensionController.AlignStyle alignment )
			:this(alignment, false)
		{
		}

		public VBDimensionController()
			:this(AlignStyle.Horizontal)
		{
		}

		#region Properties

		/// <summary>
		/// Gets/sets the DWServerWrapper. This property must be set before the Reload method is called.
		/// </summary>
		public DWServerWrapper DWServerWrapper
		{
			get { return _dwServerWrapper; }
			set 
			{ 
				// Server methods use the wrapper directly, while loading goes through the
				// DataManager built from it here.
				_dwServerWrapper = value;
				_dataManager = new DataManager(_dwServerWrapper);
			}
		}

		public string ViewName
		{
			set { _viewName = value; }
            get { return _viewName; }
		}

        public string LocaleIdentifier
        {
            set { localeID = value; }
            get { return localeID; }
        }

		private bool _automaticReload = true;
		public bool AutomaticReload
		{
			get { return _automaticReload; }
			set { _automaticReload = value; }
		}

		/// <summary>
		/// Interval is in milliseconds per System.Timers.Timer; setting zero or a negative value
		/// makes the timer throw, and the getter truncates any fraction.
		/// </summary>
		private System.Timers.Timer _keepAliveTimer = new System.Timers.Timer();
		public int KeepAliveInterval
		{
			get { return (int)_keepAliveTimer.Interval; }
			set { _keepAliveTimer.Interval = (double)value; }
		}

		public bool DisplayAdHocCharts
		{
			get { return _displayAdHocCharts; }
			set { _displayAdHocCharts = value; }
		}

		public bool DisplayAdHocOverViews
		{
			get { return _displayAdHocOverview; }
			set { _displayAdHocOverview = value; }
		}

		public bool InitialDataLoad
		{
			get { return _initialDataLoad; }
			set { _initialDataLoad = value; }
		}

		#endregion Properties

		public enum AlignStyle { Horizontal, Vertical }

		/// <summary>
		/// Enumeration for dimension Position
		/// </summary>
		public enum DimensionPosition
		{
			/// <summary>
			/// Cast to int for the server's MoveDimension and stored as the "Position" column by
			/// AddDimensionGroup, so these numbers must match what the server expects.
			/// </summary>
			OffGrid = 0,
			Down = 1,
			Across = 2,
			AcrossAndDown = 3
		};

		private DataSet _dataSet;
		private AlignStyle _alignStyle;
		
		/// <summary>
		/// Gets/sets the display alignment
		/// </summary>
		public AlignStyle Alignment
		{
			get { return _alignStyle;}
			set
			{
				// Pushes the alignment to both grids and re-docks them but does not redraw; the
				// next DrawContent or Resize applies the new layout.
				_alignStyle = value;
				_orientationGrid.Alignment = value;
				_listGrid.Alignment = value;
				
				AdjustDockStyle();
			}
		}

		/// <summary>
		/// Set by GridDragEnter and cleared by GridDragLeave; GridPaint draws the dragged cell
		/// image only while it is true.
		/// </summary>
		private bool _isCursorInside;		
		/// <summary>
		/// Swap cursor, loaded once from an embedded resource by SetExchangeCursor and cached.
		/// </summary>
		private Cursor _exchange;

		private bool _isAutoResize;

		/// <summary>
		/// Gets/sets whether to auto resize the width/height when adding dimension or not
		/// </summary>
		internal bool IsAutoResize
		{
			get { return _isAutoResize;}
			set
			{
				// When true, the grids are undocked and AdjustSize grows the control to fit them;
				// when false, they are docked and DrawContent fits them to the control.
				_isAutoResize = value;
				_listGrid.IsAutoResize = value;
				_orientationGrid.IsAutoResize = value;
				
				AdjustDockStyle();
			}
		}

		/// <summary>
		/// Gets/sets whether member selection expands all members.
		/// </summary>
		public bool MemberSelectExpandAll
		{
			get { return _memberSelectExpandAll; }
			set { _memberSelectExpandAll = value; }
		}

		/// <summary>
		/// Gets/sets the read only mode of the embedded MemberSelect control.
		/// </summary>
		public MemberSelect.MemberSelectReadOnlyMode MemberSelectReadOnlyMode
		{
			get { return _memberSelectReadOnlyMode; }
			set { _memberSelectReadOnlyMode = value; }
		}

		/// <summary>
		/// Gets/sets the width of the left pane of the embedded MemberSelect control.
		/// </summary>
		public int MemberSelectTreeWidth
		{
			get { return _memberSelectTreeWidth; }
			set { _memberSelectTreeWidth = value; }
		}

        int _serverTimeout = c_dontCare;
        public int ServerTimeout
        {
            get { return _serverTimeout; }
            set { _serverTimeout = value; }
        }


		/// <summary>
		/// Maps display text to Dimension and is rebuilt on every full reload; because display text
		/// is the key, two dimensions with the same text cannot both be indexed.
		/// </summary>
		private Hashtable _lookupDimension;
		private bool _titleBarEnabled;
		private double _totalCustomButtonWidth;

		/// <summary>
		/// Gets/sets whether the DisplayMode titlebar is enabled.
		/// </summary>
		public bool TitleBarEnabled
		{
			get { return _titleBarEnabled; }
			set { _titleBarEnabled = value; }
		}

		/// <summary>
		/// Gets/sets the total width of the custom buttons.
		/// </summary>
		public double TotalCustomButtonWidth
		{
			get { return _totalCustomButtonWidth; }
			set { _totalCustomButtonWidth = value; }
		}

		#endregion Public Methods

		#region Events

		/// <summary>
		/// Fires when the member selection of a dimension is requested.
		/// </summary>
		public event DisplayMemberSelectEventHandler DisplayMemberSelect;

		#endregion Events

		#region Methods

		#endregion Methods

		#region Control Overrides

		/// <summary>
		/// Loads only when a DWServerWrapper was set before the control loaded; otherwise the host
		/// must call Reload later.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (_dataManager != null)
			{
				RefreshGetData (true);
				RefreshFillWithData (true);
			}
		}

		#endregion Control Overrides

		/// <summary>
		/// With reloadAll false nothing happens. Failures are logged with a localized message,
		/// communication failures without the exception text, and then rethrown, so OnLoad and
		/// Reload surface them to the caller.
		/// </summary>
		protected void RefreshGetData( bool reloadAll )
		{
			try
			{
                if (reloadAll)
                {
                    _dimensionControllerData = this._dataManager.GetDimensionControllerData();
                    BuildDimensionLookup(this._dimensionControllerData.AllDimensions);
                }
			}
			catch(CommunicationException cex)
			{
				TraceFormat.Exception(this._resourceManager.GetString("msgReloadCommunication"), cex);
				throw;
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception(this._resourceManager.GetString("msgReload") + " " + ex.Message, ex);
				throw;
			}
		}

		/// <summary>
		/// The orientation table must be built first because GetOnGridTable also sets the grid's
		/// row and column counts. Indexing dc_OnGridDimensions[0] requires at least one across or
		/// down dimension to exist.
		/// </summary>
		protected void RefreshFillWithData(bool reloadAll)
		{
			if(reloadAll)
			{
				this.GetOnGridTable();

				DimensionCollection dc_OnGridDimensions = this.GetOnGridDimensions();
				
				this._orientationGrid.DataSource = this._dataSet;
				this._orientationGrid.SetDataBinding(this._dataSet, "Orientation");
				this._orientationGrid.BuildDimensionLookup(dc_OnGridDimensions);

				// Must set the datasource -before- the font, otherwise we
				// end up with wrong sizes.
				this._orientationGrid.Font = dc_OnGridDimensions[0].ButtonStyle.StyleFont;

				// Under auto-resize the grid restarts at 1x1 before DrawContent redraws it with
				// auto-resize enabled.
				if(_isAutoResize)
					this._orientationGrid.Size = new Size(1, 1);

				DimensionCollection dc_OffGridDimensions = this.GetOffGridDimensions();

				// The return value is not needed; the call refills the DataSet's "List" table in
				// place.
				this.GetOffGridTable(dc_OffGridDimensions);

				this._listGrid.Visible = true;

				// With no visible off-grid dimensions the list grid is hidden at zero size, so
				// DrawContent skips its redraw and AdjustSize adds 0 for it.
				if(dc_OffGridDimensions.Count > 0)
				{
					//Update list grid table
					this._listGrid.DataSource = this._dataSet;
					this._listGrid.SetDataBinding( this._dataSet, "List" );
					this._listGrid.BuildDimensionLookup(dc_OffGridDimensions);
				}
				else
				{
					this._listGrid.Size = new System.Drawing.Size(0, 0);
					this._listGrid.Visible = false;
				}

				AdjustDockStyle();
				
				DrawContent();
			}
		}

		/// <summary>
		/// Clears both pressed cells, ending any drag image, then redraws the orientation grid
		/// first so its size is known. When not auto-resizing, the list grid gets the remaining
		/// space. For example, in a horizontal layout with a control width of 376 and an
		/// orientation width of 112, the list width is 376-112-1 = 263. Math.Max keeps it at least
		/// 1 pixel. In a vertical layout the list grid takes the orientation grid's width before
		/// redrawing.
		/// </summary>
		private void DrawContent()
		{
			if (_dimensionControllerData == null)
				return;

			_listGrid.PressedCell = null;
			_orientationGrid.PressedCell = null;

			Style dcStyle = _dimensionControllerData.DimensionControllerStyle;

			if (!_isAutoResize)
			{
				if(_alignStyle == AlignStyle.Horizontal)
				{
					_orientationGrid.Height = this.Height;
					_listGrid.Height = this.Height;
				}
				else
				{
					_orientationGrid.Width = this.Width;
					_listGrid.Width = this.Width;
				}
			}

			_orientationGrid.RedrawGrid(dcStyle, _isAutoResize);

			if (!_isAutoResize)
			{
				if(_alignStyle == AlignStyle.Horizontal)
					_listGrid.Width = Math.Max(this.Width - _orientationGrid.Width - 1, 1);
				else
					_listGrid.Height = Math.Max(this.Height - _orientationGrid.Height - 1, 1);
			}

			if(_listGrid.Visible) 
			{
				if(_alignStyle == AlignStyle.Vertical)
					_listGrid.Width = _orientationGrid.Width;
				_listGrid.RedrawGrid();
			}
		
			AdjustSize();
		}

		/// <summary>
		/// Acts only under auto-resize. Horizontally, the control width is the sum of both widths
		/// and the height is the taller grid; the orientation grid is stretched when the list is at
		/// least as tall, and the list is placed to its right. For example, grids of 112x56 and
		/// 130x80 give a 242x80 control, and the orientation grid is adjusted to 80. The vertical
		/// case mirrors this.
		/// </summary>
		protected void AdjustSize()
		{
			if(_isAutoResize)
			{
				if(_alignStyle == AlignStyle.Horizontal)
				{
					this.Width = _orientationGrid.Width + _listGrid.Width; 
						
					if (_orientationGrid.Height > _listGrid.Height)
					{
						this.Height = _orientationGrid.Height;
					}	
					else
					{
						this.Height = _listGrid.Height;
						_orientationGrid.AdjustHeight(this.Height);
					}
					
					_listGrid.Left = _orientationGrid.Right;
					_listGrid.Top = _orientationGrid.Top;
				}
				else
				{
					this.Height = _orientationGrid.Height + _listGrid.Height;

					if(_orientationGrid.Width > _listGrid.Width)
					{
						this.Width = _orientationGrid.Width;
					}	
					else
					{
						this.Width = _listGrid.Width;
						_orientationGrid.AdjustWidth(this.Width);
					}

					_listGrid.Left = _orientationGrid.Left;
					_listGrid.Top = _orientationGrid.Bottom;
				}
			}
		}

		/// <summary>
		/// In fixed-size mode the orientation grid docks Left or Top and the list grid fills the
		/// rest; under auto-resize both are undocked so AdjustSize can place them.
		/// </summary>
		private void AdjustDockStyle()
		{
			if(_isAutoResize)
			{
				_orientationGrid.Dock = DockStyle.None;
				_listGrid.Dock = DockStyle.None;
			}
			else
			{
				if(_alignStyle == AlignStyle.Horizontal)
				{
					_orientationGrid.Dock = DockStyle.Left;
				}
				else
				{
					_orientationGrid.Dock = DockStyle.Top;
				}

				_listGrid.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// The designer sizes, locations and the "Dimensions"/"Members" captions are starting
		/// values; later layout and GetOffGridTable's localized captions replace them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._orientationGrid = new OrientationGrid(this.components);
			this._listGrid = new ListGrid(this.components);
			((System.ComponentModel.ISupportInitialize)(this._orientationGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._listGrid)).BeginInit();
			this.SuspendLayout();

			// 
			// _orientationGrid
			//
			this._orientationGrid.Alignment = Ixritra.PM.Decision.UIControls.VBDimensionController.AlignStyle.Horizontal;
			this._orientationGrid.AllowDrop = true;
			this._orientationGrid.ColumnCount = 3;
			this._orientationGrid.ColumnHeaderRowCount = 1;
			this._orientationGrid.ColumnHeadersVisible = false;
			this._orientationGrid.DataMember = "";
			this._orientationGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this._orientationGrid.IsAutoResize = false;
			this._orientationGrid.IsDragDrop = false;
			this._orientationGrid.Location = new System.Drawing.Point(24, 32);
			this._orientationGrid.LookupDimension = null;
			this._orientationGrid.Name = "_orientationGrid";
			this._orientationGrid.PreferredColumnWidth = 100;
			this._orientationGrid.PreferredRowHeight = 30;
			this._orientationGrid.PressedCell = null;
			this._orientationGrid.ReadOnly = true;
			this._orientationGrid.RowCount = 3;
			this._orientationGrid.RowHeaderColumnCount = 1;
			this._orientationGrid.RowHeadersVisible = false;
			this._orientationGrid.Size = new System.Drawing.Size(112, 56);
			this._orientationGrid.TabIndex = 0;
			// 
			// _listGrid
			// 
			this._listGrid.Alignment = Ixritra.PM.Decision.UIControls.VBDimensionController.AlignStyle.Horizontal;
			this._listGrid.AllowDrop = true;
			this._listGrid.DataMember = "";
			this._listGrid.DimensionColumnCaption = "Dimensions";
			this._listGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this._listGrid.IsAutoResize = false;
			this._listGrid.IsDragDrop = false;
			this._listGrid.Location = new System.Drawing.Point(208, 32);
			this._listGrid.LookupDimension = null;
			this._listGrid.MemeberColumnCaption = "Members";
			this._listGrid.Name = "_listGrid";
			this._listGrid.PressedCell = null;
			this._listGrid.ReadOnly = true;
			this._listGrid.Size = new System.Drawing.Size(130, 80);
			this._listGrid.TabIndex = 1;
			// 
			// VBDimensionController
			// 
			this.Controls.Add(this._listGrid);
			this.Controls.Add(this._orientationGrid);
			this.Name = "VBDimensionController";
			this.Size = new System.Drawing.Size(376, 280);
			((System.ComponentModel.ISupportInitialize)(this._orientationGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._listGrid)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Returns the largest dimension count in any group, with a floor of 1, so an empty
		/// collection still yields one header row or column. For example, groups holding 2, 3 and 1
		/// dimensions give 3.
		/// </summary>
		protected int GetMaxNestedDimensionCount(DimensionGroupCollection groups)
		{
			int totalCount = 1;
			foreach( DimensionGroup dimGroup in groups )
			{
				if( dimGroup.Dimensions.Count > totalCount )
					totalCount = dimGroup.Dimensions.Count;
			}
			return totalCount;
		}

		#region Server Methods

		/// <summary>
		/// The server is changed first, and the event is raised only if that call returns without
		/// throwing; the view is not refreshed here, as callers run OnSliceChanged.
		/// </summary>
		public void MoveDimension( string sourceDimensionUniqueName, DimensionPosition pos, int nestLevel, int dimGroup, bool newDimGroup )
		{
			this._dwServerWrapper.MoveDimension(sourceDimensionUniqueName, (int)pos, nestLevel, dimGroup, newDimGroup);

			this.ControlEvents.OnDimensionMoved(sourceDimensionUniqueName, (int)pos, nestLevel, dimGroup);
		}

		/// <summary>
		/// Same server-then-event order as MoveDimension.
		/// </summary>
		public void SwapDimensions(string sourceDimensionUniqueName, string targetDimensionUniqueName)
		{
			this._dwServerWrapper.SwapDimensions(sourceDimensionUniqueName, targetDimensionUniqueName);

			this.ControlEvents.OnDimensionSwapped(sourceDimensionUniqueName, targetDimensionUniqueName);
		}


		/// <summary>
		/// Creates a new group containing one dimension by adding an inactive row to the server's
		/// DimensionGroups table. Positions other than Down or Across return silently without any
		/// server call or event. The event reports nest level 0.
		/// </summary>
		protected void AddDimensionGroup( string dimensionUniqueName, DimensionPosition position, int groupIndex )
		{
			if ( position != DimensionPosition.Down && position != DimensionPosition.Across)
				return;

			int pos = (int)position;

			string query = "select * from DimensionGroups";
			DataSet ds = this._dwServerWrapper.GetDataset(query);

			DataTable dTbl = ds.Tables[0];
			// Clearing the primary key removes the key constraint from the fetched table before
			// the new row is added.
			dTbl.PrimaryKey = new DataColumn[0];
			DataRow dr = dTbl.NewRow();

			dr["Dimension"] = dimensionUniqueName;
			dr["Index"] = groupIndex;
			dr["Position"] = pos;
			dr["Active"] =  false;
			dTbl.Rows.Add(dr);
			this._dwServerWrapper.UpdateDataset(ds);

			this.ControlEvents.OnDimensionMoved(dimensionUniqueName, (int)position, 0, groupIndex);
		}

		/// <summary>
		/// Reuses the "List" table, clearing its rows but keeping its columns, or creates it with
		/// localized column names. A row is added only for dimensions showing a button or label,
		/// and a dimension with no off-grid member gets an empty member cell. The same localized
		/// names become the list grid captions.
		/// </summary>
		private System.Data.DataTable GetOffGridTable(DimensionCollection offGridDimensions)
		{
			DataTable dTbl;
			DataColumn dCol_DimensionColumnName, dCol_MemberColumnName;

			string dimCol = this._resourceManager.GetString("dimensionColumnName");
			string memCol = this._resourceManager.GetString("memberColumnName");

			if( this._dataSet.Tables.Contains("List") )
			{
				dTbl = this._dataSet.Tables["List"];
				dCol_DimensionColumnName = dTbl.Columns[dimCol];
				dCol_MemberColumnName = dTbl.Columns[memCol];
				dTbl.Clear();
			}
			else
			{
				dTbl = new DataTable("List");
				dCol_DimensionColumnName = dTbl.Columns.Add(dimCol, typeof(string));
				dCol_MemberColumnName = dTbl.Columns.Add(memCol, typeof(string));
			}

			foreach( Dimension dim in offGridDimensions )
			{
                DataRow row = dTbl.NewRow();
                row[dCol_DimensionColumnName] = dim.Text;

				if(dim.OffGridMember != null)
                    row[dCol_MemberColumnName] = dim.OffGridMember.Text;
				else
					row[dCol_MemberColumnName] = string.Empty;

				if(dim.DisplayButton || dim.DisplayLabel)
					dTbl.Rows.Add(row);
			}

			if( !this._dataSet.Tables.Contains("List") )
			{
				_dataSet.Tables.Add(dTbl);
			}

			if (_listGrid != null)
			{
				_listGrid.DimensionColumnCaption = dimCol;
				_listGrid.MemeberColumnCaption = memCol;
			}

			return dTbl;
		}

		/// <summary>
		/// Rows and columns are cleared because the table's shape changes with the layout. Rows
		/// equal the deepest across nesting plus the number of down groups, and columns equal the
		/// deepest down nesting plus the number of across groups. For example, across groups [A,B]
		/// and [C] with down group [D] give maxCH=2 and maxRH=1, so 3 rows and 3 columns; A and C
		/// land in row 1 at columns 1 and 2, B in row 0, and D at row 2, column 0.
		/// </summary>
		private DataTable GetOnGridTable()
		{
			DataTable dTbl;
				
			if( this._dataSet.Tables.Contains("Orientation") )
			{
				dTbl = this._dataSet.Tables["Orientation"];
				dTbl.Clear();
				dTbl.Columns.Clear();
			}
			else
			{				
				dTbl = new DataTable("Orientation");
			}

			// Find the overall width of our table
			int maxRHDimCount = this.GetMaxNestedDimensionCount( _dimensionControllerData.DownDimensionGroups );
			int maxCHDimCount = this.GetMaxNestedDimensionCount( _dimensionControllerData.AcrossDimensionGroups );

			int totalRowCount = maxCHDimCount + _dimensionControllerData.DownDimensionGroups.Count;
			int totalColumnCount = maxRHDimCount + _dimensionControllerData.AcrossDimensionGroups.Count;


			// Build the table to the right size
			int gridColumnCount = Math.Max(2, totalColumnCount);
			int gridRowCount = Math.Max(2, totalRowCount);
			int i,j;

			for (i=0; i<gridColumnCount; i++)
			{
				dTbl.Columns.Add(OrientationGrid.GetColumnName(i), typeof(string));
			}

			for (j=0; j<gridRowCount; j++)
			{
				DataRow newRow = dTbl.NewRow();
				dTbl.Rows.Add(newRow);
			}

			// put in the dimension (ACROSS)
			int colGridIndex = maxRHDimCount;
			foreach (DimensionGroup dg in _dimensionControllerData.AcrossDimensionGroups)
			{
				foreach (Dimension dim in dg.Dimensions)
				{
					// Across dimensions with higher PositionIndex go to higher rows; PositionIndex
					// must stay below maxCHDimCount or the row index goes out of range.
					dTbl.Rows [maxCHDimCount - dim.PositionIndex - 1][colGridIndex] = dim.Text;
				}
				colGridIndex++;
			}

			// put in the dimensions (DOWN)
			int rowGridIndex = maxCHDimCount;
			foreach (DimensionGroup dg in _dimensionControllerData.DownDimensionGroups)
			{
				foreach (Dimension dim in dg.Dimensions)
				{
					// Down dimensions with higher PositionIndex go further left, mirroring the
					// across placement.
					dTbl.Rows[rowGridIndex][maxRHDimCount - dim.PositionIndex - 1] = dim.Text;
				}
				rowGridIndex++;
			}

			// Header counts tell the grid where the across header rows and down header columns
			// end; the drop handler relies on these boundaries.
			this._orientationGrid.RowCount = totalRowCount;
			this._orientationGrid.RowHeaderColumnCount = maxRHDimCount;
			this._orientationGrid.ColumnCount = totalColumnCount;
			this._orientationGrid.ColumnHeaderRowCount = maxCHDimCount;

			if( !this._dataSet.Tables.Contains("Orientation") )
			{
				_dataSet.Tables.Add(dTbl);
			}

			return dTbl;
		}

		#endregion Server Methods
		
		#region Event Handlers

		#region Drag Handlers

		/// <summary>
		/// Draws the dragged cell's image only while a drag is active on a rotatable cell, the
		/// cursor is inside a grid, and that grid is the one being painted. The cell's region is
		/// converted to this control's client coordinates, and for the list grid it is shifted by
		/// the orientation grid's right or bottom edge. Errors are logged and swallowed, as in the
		/// other event handlers.
		/// </summary>
		private void GridPaint(object sender, PaintEventArgs e)
		{
			try
			{
				if(_dragSource == null)
					return;

				MouseDownDataGridCell pressedCell = _dragSource.PressedCell;
				if (pressedCell == null)
					return;
					
				if (!pressedCell.IsRotateEnabled)
					return;
						
				if (pressedCell.Parent != sender)
					return;

				if (!_isCursorInside)
					return;

				Graphics g = e.Graphics;

				Point vbPoint = this.PointToClient(pressedCell.CurrentRegion.Location);
				int x =vbPoint.X;
				int y =vbPoint.Y;

				if(sender is ListGrid)
				{
					if(_alignStyle == AlignStyle.Horizontal)
						x -= this._orientationGrid.Right;
					else
						y -= this._orientationGrid.Bottom;
				}

				g.DrawImage(pressedCell.CellImage, x, y );
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("An exception occurred in GridPaint event handler.", ex);
			}
		}

		private void GridDragEnter(object sender, DragEventArgs e)
		{	
			_isCursorInside = true;
		
		}

		private void GridDragLeave(object sender, EventArgs e)
		{
			_isCursorInside = false;
		}
 
		/// <summary>
		/// Picks the cursor during a drag. A dimension not in use gets No. Over an orientation
		/// cell, an edge drop of the last dimension on its axis gets No, Top or Bottom edges get
		/// HSplit, Left or Right edges get VSplit, and the center gets the swap cursor. Over the
		/// list grid, dropping a dimension on itself gets PanSouth (move off grid) if the drag
		/// began in the orientation grid and the dimension is not the last one; a swap needs both
		/// dimensions in use and at least one of them on the grid.
		/// </summary>
		private void GridGiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			try
			{
				if(e.Effect != DragDropEffects.None)
				{
					e.UseDefaultCursors = false;
				
					MouseDownDataGridCell pressedCell = _dragSource.PressedCell;
					string sourceCellValue = string.Empty;
					if(pressedCell != null)
					{
						int row = pressedCell.Row;
						int column = pressedCell.Column;
						sourceCellValue = _dragSource[row, column].ToString();
					}

					// The dimension is found by display text; an empty text, from a drag with no
					// pressed cell, has no entry.
					Dimension sourceDim = _lookupDimension[sourceCellValue] as Dimension;

					if(!sourceDim.InUse)
					{
						Cursor.Current = Cursors.No;
						return;
					}

					if(_orientationGrid.DragOverCell != null)
					{
						if(_orientationGrid.DragOverCell.DragOverRegion != OrientationGrid.CellRegion.Center 
							&& IsTheOnlyDimension(sourceDim))
						{
							Cursor.Current = Cursors.No;
							return;
						}

						switch(_orientationGrid.DragOverCell.DragOverRegion)
						{
							case OrientationGrid.CellRegion.Bottom:
							case OrientationGrid.CellRegion.Top:
								Cursor.Current = Cursors.HSplit;
								break;
							case OrientationGrid.CellRegion.Left:
							case OrientationGrid.CellRegion.Right:
								Cursor.Current = Cursors.VSplit;
								break;
							case OrientationGrid.CellRegion.Center:
								//changes the mouse pointer to look like a swap
								this.SetExchangeCursor();
								break;
						}
					}
					else if(_listGrid.DragOverCell != null)
					{
						Dimension dragOverDim = _lookupDimension[_listGrid.DragOverCell.Value] as Dimension;
						if(sourceCellValue.Length > 0 && sourceCellValue == _listGrid.DragOverCell.Value)
						{
							if( sender is OrientationGrid && !IsTheOnlyDimension(sourceDim))
								Cursor.Current = Cursors.PanSouth;
							else
								Cursor.Current = Cursors.No;
						}
						else if(sourceDim != null && dragOverDim != null && dragOverDim.InUse)
						{
							//allow swap for rows and columns
							if(dragOverDim.Position == Dimension.PositionType.Down ||
								dragOverDim.Position == Dimension.PositionType.Across ||
								sourceDim.Position == Dimension.PositionType.Down ||
								sourceDim.Position == Dimension.PositionType.Across )
							{
								this.SetExchangeCursor();
							}
							else
								Cursor.Current = Cursors.No;
						}
						else
						{
							Cursor.Current = Cursors.No;
						}
					}
					else if(sender is OrientationGrid && sourceDim != null)
					{
						if(!IsTheOnlyDimension(sourceDim))
							Cursor.Current = Cursors.PanSouth;
						else
							Cursor.Current = Cursors.No;
					}
				}
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("An exception occurred in GridGiveFeedback event handler.", ex);
			}
		}

		#region Private Methods

		/// <summary>
		/// Loads the embedded Swap.cur resource on first use and caches it in _exchange, so later
		/// drags reuse the same Cursor instead of reading the stream again.
		/// </summary>
		private void SetExchangeCursor()
		{
			if (this._exchange == null)
			{
				string strCurFile = "Ixritra.PM.Decision.UIControls.Swap.cur";
				
				Assembly assem = Assembly.GetExecutingAssembly();

				using( Stream stream = assem.GetManifestResourceStream(strCurFile) )
				{
					this._exchange = new Cursor(stream);
				}
			}

			// Change Cursor
			Cursor.Current = this._exchange;
		}

		#endregion Private Methods

		/// <summary>
		/// Moves the pressed cell's region to follow the mouse, keeping the offset at which the
		/// cell was grabbed. For example, an offset of (10,5) with the mouse at screen point
		/// (300,200) puts the region at (290,195). It records the grid under the mouse as the
		/// cell's parent, which GridPaint checks, then invalidates the union of the old and new
		/// rectangles in client coordinates, children included. Update repaints immediately.
		/// </summary>
		private void GridDragOver(object sender, DragEventArgs e)
		{
			try
			{
				if(_dragSource == null)
					return;

				MouseDownDataGridCell pressedCell = _dragSource.PressedCell;
				if(pressedCell == null)
					return;

			
				//get current rectangle location in DragController
				int newRectX = pressedCell.CurrentRegion.X;
				int newRectY = pressedCell.CurrentRegion.Y;


				//compute new rectangle location
				int xLocation = e.X - pressedCell.CursorLocation.X;
				int yLocation = e.Y - pressedCell.CursorLocation.Y;

				Rectangle invalidateRect = new Rectangle(newRectX, newRectY, 
					pressedCell.InitialRegion.Width, pressedCell.InitialRegion.Height);

				Rectangle updateRect = new Rectangle(xLocation, yLocation, pressedCell.InitialRegion.Width, 
					pressedCell.InitialRegion.Height);

				pressedCell.CurrentRegion = updateRect;  //update new location
				pressedCell.Parent = (DataGrid)sender;

				//convert to DragController's coordinate system
				updateRect.Location = this.PointToClient(updateRect.Location);
				invalidateRect.Location = this.PointToClient(invalidateRect.Location);
						
				Rectangle uRect = Rectangle.Union(invalidateRect, updateRect);

				this.Invalidate(uRect, true);
				this.Update();
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("An exception occurred in GridDragOver event handler.", ex);
			}
		}

		#endregion Drag Handlers

		/// <summary>
		/// Under auto-resize, AdjustSize itself sets Width and Height, which raises Resize again;
		/// skipping the redraw then avoids re-entering DrawContent.
		/// </summary>
		private void DimensionController_Resize(object sender, EventArgs e)
		{
			try
			{
				if (!_isAutoResize)
					DrawContent();
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("An exception occurred in DimensionController_Resize event handler.", ex);
			}
		}

		private void ControlEvents_DialogClosed(object sender, DialogClosedEventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		#endregion Event Handlers

		#region Private Methods

		#region ListGrid & OrientationGrid Event Handlers

		/// <summary>
		/// Runs after every server change through OnSliceChanged. Fetch errors propagate to the
		/// caller. RefreshFillWithData already ends with DrawContent, so the layout is drawn twice.
		/// </summary>
		public void Reload()
		{
			this.RefreshGetData(true);
			this.RefreshFillWithData(true);
			this.DrawContent();
		}

        /// <summary>
        /// Marks the request as on-grid, resolves the unique name from the clicked display text and
        /// forwards it with this control as the sender.
        /// </summary>
        private void _orientationGrid_DisplayMemberSelect(object sender, DisplayMemberSelectEventArgs e)
        {
            e.MemberSelectMode = MemberSelect.MemberSelectMode.OnGrid;
            e.DimensionUniqueName = this.GetDimensionUniqueNameFromName(e.DimensionName);

            if (DisplayMemberSelect != null)
                DisplayMemberSelect(this, e);
        }

		/// <summary>
		/// Uses the list grid's own lookup; a dimension known there but showing only a label does
		/// not open member selection, while unknown text is still forwarded.
		/// </summary>
		private void _listGrid_DisplayMemberSelect(object sender, DisplayMemberSelectEventArgs e)
		{
			{
				Dimension dim = _listGrid.LookupDimension[e.DimensionName] as Dimension;

				if (dim != null && dim.DisplayButton == false)
					return;
			}

			e.DimensionUniqueName = this.GetDimensionUniqueNameFromName(e.DimensionName);
			e.MemberSelectMode = MemberSelect.MemberSelectMode.OffGrid;

			if(DisplayMemberSelect != null)
				DisplayMemberSelect(this, e);
		}

		/// <summary>
		/// Any mouse down records the grid as the drag source; the as-cast leaves it null for other
		/// senders.
		/// </summary>
		private void GridMouseDown(object sender, MouseEventArgs e)
		{
			_dragSource = sender as DragAndDropDataGrid;
		}

		/// <summary>
		/// Linear search by display text over all dimensions; the first match wins and null is
		/// returned when nothing matches.
		/// </summary>
		protected string GetDimensionUniqueNameFromName(string dimensionName)
		{
			string dimUniqueName = null;
			foreach (Dimension dim in this._dimensionControllerData.AllDimensions)
			{
				if (dimensionName == dim.Text)
				{
					dimUniqueName = dim.UniqueName;
					break;
				}
			}
			return dimUniqueName;
		}

		/// <summary>
		/// Dropping on an empty area or on the dimension itself moves it off the grid, unless it is
		/// the last dimension on its axis. Dropping on another dimension swaps the two only when
		/// both are in use and at least one is across or down. Any server change is followed by a
		/// full reload.
		/// </summary>
		private void _listGrid_DragDropDimension(object sender, DragDropDimensionEventArgs e)
		{
			try
			{
                Dimension sourceDim = _lookupDimension[e.SourceDimensionText] as Dimension;

				if(sourceDim == null)
					return;

                string sourceDimensionUniqueName = GetDimensionUniqueNameFromName(e.SourceDimensionText);

                if (e.TargetDimensionText == null || e.SourceDimensionText == e.TargetDimensionText)
				{
					if(IsTheOnlyDimension(sourceDim))
						return;

					MoveDimension(sourceDimensionUniqueName, DimensionPosition.OffGrid, c_dontCare, c_dontCare, false);

					OnSliceChanged();
				}
				else
				{
					Dimension targetDim = _listGrid.LookupDimension[e.TargetDimensionText] as Dimension;
					if(sourceDim != null
						&& targetDim != null
						&& sourceDim.InUse && targetDim.InUse)
					{
						//For swap dimension, either the source dimension or the target dimension
						//have to be from "Across" or "Down" dimension group.
						if(targetDim.Position == Dimension.PositionType.Down ||
							targetDim.Position == Dimension.PositionType.Across ||
							sourceDim.Position == Dimension.PositionType.Down ||
							sourceDim.Position == Dimension.PositionType.Across )
						{
                            string targetDimensionUniqueName = GetDimensionUniqueNameFromName(e.TargetDimensionText);

                            SwapDimensions(sourceDimensionUniqueName, targetDimensionUniqueName);

							OnSliceChanged();
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("An exception occurred in _listGrid_DragDropDimension event handler.", ex);
			}
		}

		/// <summary>
		/// Turns the drop cell and edge into a server change. The first ColumnHeaderRowCount rows
		/// hold across headers, and the first RowHeaderColumnCount columns hold down headers.
		/// Center swaps the two dimensions. Left and Right edges in the down area nest the
		/// dimension into that down group, while in the header rows they create a new across group.
		/// Top and Bottom edges do the mirror image.
		/// </summary>
		private void _orientationGrid_DragDropDimension(object sender, DragDropDimensionEventArgs e)
		{
			try
			{
                _listGrid.PressedCell = null;

                string sourceDimensionUniqueName = GetDimensionUniqueNameFromName(e.SourceDimensionText);

                Dimension sourceDim = _lookupDimension[e.SourceDimensionText] as Dimension;
				// Because && binds tighter than ||, an edge drop of the last dimension on its
				// axis, or any drop of a dimension not in use, only redraws. Text missing from the
				// lookup makes IsTheOnlyDimension throw, and the catch logs it.
				if(IsTheOnlyDimension(sourceDim) && e.DragOverCell.DragOverRegion != OrientationGrid.CellRegion.Center
					|| !sourceDim.InUse)
				{
					this.DrawContent();
					return;
				}

				bool refresh = true;

				int row = e.DragOverCell.Row;
				int column = e.DragOverCell.Column;
				// In right-to-left layouts the left and right arithmetic is mirrored so nest
				// levels and group indexes still count from the same logical side.
				bool rightToLeft = this._orientationGrid.RightToLeft == System.Windows.Forms.RightToLeft.Yes;

				switch(e.DragOverCell.DragOverRegion)
				{
					case OrientationGrid.CellRegion.Center:
						{
							string targetDimensionUniqueName = GetDimensionUniqueNameFromName(e.TargetDimensionText);

                            this.SwapDimensions(sourceDimensionUniqueName, targetDimensionUniqueName);
						}
						break;
					// Nest level counts from the inner edge of the down headers. For example, with
					// 2 header columns and 2 header rows, left-to-right, the Left edge of the cell
					// at row 3, column 1 gives nestLevel 2-1=1 and dimGroup 3-2=1, while the Right
					// edge gives nestLevel 0.
					case OrientationGrid.CellRegion.Left:
						{
							if(row >= this._orientationGrid.ColumnHeaderRowCount)
							{
								int nestLevel = rightToLeft
									? this._orientationGrid.RowHeaderColumnCount - column - 1
									: this._orientationGrid.RowHeaderColumnCount - column;
								int dimGroup = row - this._orientationGrid.ColumnHeaderRowCount;

								MoveDimension(sourceDimensionUniqueName, DimensionPosition.Down, nestLevel, dimGroup, false);
							}
							else
							{
								int groupIndex = rightToLeft
									? column - this._orientationGrid.RowHeaderColumnCount + 1
									: column - this._orientationGrid.RowHeaderColumnCount;
								AddDimensionGroup(sourceDimensionUniqueName, DimensionPosition.Across, groupIndex);
							}
						}
						break;
					case OrientationGrid.CellRegion.Right:
						{
							if(row >= this._orientationGrid.ColumnHeaderRowCount)
							{
								int nestLevel = rightToLeft
									? this._orientationGrid.RowHeaderColumnCount - column
									: this._orientationGrid.RowHeaderColumnCount - column - 1;
								int dimGroup = row - this._orientationGrid.ColumnHeaderRowCount;

								MoveDimension(sourceDimensionUniqueName, DimensionPosition.Down, nestLevel, dimGroup, false);
							}
							else
							{
								int groupIndex = rightToLeft
									? column - this._orientationGrid.RowHeaderColumnCount
									: column - this._orientationGrid.RowHeaderColumnCount + 1;
								AddDimensionGroup(sourceDimensionUniqueName, DimensionPosition.Across, groupIndex);
							}
						}
						break;
					// With 2 across header rows and 1 down header column, the Top edge of the cell
					// at row 1, column 2 gives nestLevel 1 and dimGroup 1, and the Bottom edge
					// gives nestLevel 0, matching GetOnGridTable's bottom-up placement.
					case OrientationGrid.CellRegion.Top:
						{
							if(column >= this._orientationGrid.RowHeaderColumnCount)
							{
								int nestLevel = this._orientationGrid.ColumnHeaderRowCount - row;
								int dimGroup = column - this._orientationGrid.RowHeaderColumnCount;

								MoveDimension(sourceDimensionUniqueName, DimensionPosition.Across, nestLevel, dimGroup, false);
							}
							else
							{
								int groupIndex = row - this._orientationGrid.ColumnHeaderRowCount;
								AddDimensionGroup(sourceDimensionUniqueName, DimensionPosition.Down, groupIndex);
							}
						}
						break;
					case OrientationGrid.CellRegion.Bottom:
						{
							if(column >= this._orientationGrid.RowHeaderColumnCount)
							{
								int nestLevel = this._orientationGrid.ColumnHeaderRowCount - row - 1;
								int dimGroup = column - this._orientationGrid.RowHeaderColumnCount;

								MoveDimension(sourceDimensionUniqueName, DimensionPosition.Across, nestLevel, dimGroup, false);
							}
							else
							{
								int groupIndex = row - this._orientationGrid.ColumnHeaderRowCount + 1;
								AddDimensionGroup(sourceDimensionUniqueName, DimensionPosition.Down, groupIndex);
							}
						}
						break;
				}

				if(refresh)
				{
					OnSliceChanged();
					_orientationGrid.Invalidate();
				}
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("An exception occurred in _orientation_DragDropDimension event handler.", ex);
			}
		}

		/// <summary>
		/// Checks the passed dimension on off grid,if it is the only dimension return true
		/// </summary>
		/// <param name="dimension"></param>
		/// <returns></returns>
		private bool IsTheOnlyDimension( Dimension dimension )
		{
			// Returns true only for an across or down dimension whose axis has a single group
			// holding at most one dimension; off-grid dimensions give false. The index [0] assumes
			// the axis has at least one group.
			if(dimension == null)
				throw new ArgumentNullException("dimension", " IsTheOnlyDimension got null");
	
			if(dimension.Position == Dimension.PositionType.Across)
			{
				if(this._dimensionControllerData.AcrossDimensionGroups.Count > 1)
					return false;			
				else
					return this._dimensionControllerData.AcrossDimensionGroups[0].Dimensions.Count <= 1;
			}
			else if(dimension.Position == Dimension.PositionType.Down)
			{
				if(this._dimensionControllerData.DownDimensionGroups.Count > 1)
					return false;			
				else
					return this._dimensionControllerData.DownDimensionGroups[0].Dimensions.Count <= 1;
			}

			return false;
		}

		/// <summary>
		/// Hashtable.Add throws on a repeated or null display text, so each dimension's text must
		/// be unique and non-null.
		/// </summary>
		private void BuildDimensionLookup(DimensionCollection dimensions)
		{
			// mapping for quick lookup
			this._lookupDimension = new Hashtable(dimensions.Count);
			foreach(Dimension dim in dimensions)
				this._lookupDimension.Add(dim.Text, dim);
		}

		#region Private Methods

		/// <summary>
		/// Keeps the order of AllDimensions.
		/// </summary>
		private DimensionCollection GetOnGridDimensions()
		{
			DimensionCollection dimensions = new DimensionCollection();

			// on dimensions
			foreach(Dimension dim in this._dimensionControllerData.AllDimensions)
			{
				if(dim.Position == Dimension.PositionType.Across ||
					dim.Position == Dimension.PositionType.Down)
					dimensions.Add(dim);
			}

			return dimensions;
		}

		/// <summary>
		/// Considers only dimensions showing a button or label. Locked off-grid dimensions are kept
		/// sorted by PositionIndex: insertAt counts those already placed with a smaller index, so
		/// arrivals with indexes 2, 0, 1 end up as 0, 1, 2. Every other visible dimension goes to a
		/// second list, locked ones at its front in reverse arrival order and unlocked ones at its
		/// end, and that list follows the sorted ones.
		/// </summary>
		private DimensionCollection GetOffGridDimensions()
		{
			DimensionCollection dims = new DimensionCollection();
			DimensionCollection dimsAccrossAndDown = new DimensionCollection();

			for(int i=0; i<this._dimensionControllerData.AllDimensions.Count; i++)
			{
				Dimension dim = this._dimensionControllerData.AllDimensions[i];

				if(dim.DisplayButton || dim.DisplayLabel)
				{
					int insertAt = 0;
					foreach(Dimension d in dims)
					{
						if(d.PositionIndex < dim.PositionIndex)
							insertAt++;
					}

					//checks the off grid dimensions order 
					if(dim.LockState == Dimension.LockType.Locked && 
						dim.Position == Dimension.PositionType.Off )
						dims.Insert(insertAt, dim);
					else if(dim.LockState == Dimension.LockType.Locked)
						dimsAccrossAndDown.Insert(0, dim);
					else
						dimsAccrossAndDown.Add(dim);
				}
			}

			foreach(Dimension dim in dimsAccrossAndDown)
				dims.Add(dim);
		
			return dims;
		}

		/// <summary>
		/// Moves the dimension between the used and the unused dimensions of the view.
		/// </summary>
		private void ChangeUsed(bool inUse, string dimensionUniqueName)
		{
			string str;
			if (inUse)
			{
				str = "Select * from UnusedDimensions where UniqueName=[[ " + dimensionUniqueName + " ]]";
			}
			else
			{
				str = "Select * from Dimensions where UniqueName=[[ " + dimensionUniqueName + " ]]";
			}

			DataSet ds	= this._dwServerWrapper.GetDataset(str);
			DataTable dTbl	= ds.Tables[0];

			if(dTbl.Rows.Count < 1)
				throw new ApplicationException("Could not find the Dimension specified " + dimensionUniqueName);

			DataRow dr = dTbl.Rows[0];

			dr.Delete();
			this._dwServerWrapper.UpdateDataset(ds);

			this.ControlEvents.OnDimensionInUseChanged(dimensionUniqueName, inUse);
		}

		#endregion Private Methods

		/// <summary>
		/// Every server change is followed by a full reload, so both grids and the lookup reflect
		/// the server's new layout.
		/// </summary>
		private void OnSliceChanged()
		{
			this.Reload();
		}

		/// <summary>
		/// Errors are logged with an empty message and swallowed; when ChangeUsed throws, no reload
		/// happens.
		/// </summary>
		private void _listGrid_InUseClicked(string dimensionUniqueName)
		{
			try
			{
				this.ChangeUsed(true, dimensionUniqueName);
				this.OnSliceChanged();
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("", ex);
			}
		}

		private void _listGrid_DontUseClicked(string dimensionUniqueName)
		{
			try
			{
				this.ChangeUsed(false, dimensionUniqueName);
				this.OnSliceChanged();
			}
			catch(System.Exception ex)
			{
				TraceFormat.Exception("", ex);
			}
		}

		#endregion ListGrid & OrientationGrid Event Handlers

		/// <summary>
		/// Ends the drag tracking, so GridPaint and GridDragOver do nothing until the next mouse
		/// down.
		/// </summary>
		private void GridMouseUp(object sender, MouseEventArgs e)
		{
			if(_dragSource != null)
			{
				_dragSource = null;
			}
		}

		#endregion Private Methods
	}
}
