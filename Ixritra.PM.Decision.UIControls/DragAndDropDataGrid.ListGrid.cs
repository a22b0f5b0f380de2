namespace Ixritra.PM.Decision.UIControls
{
    #region using Statements

    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion


    public partial class DragAndDropDataGrid : System.Windows.Forms.DataGrid
    {


        public event DisplayMemberSelectEventHandler DisplayMemberSelect;
        public event DragDropDimensionEventHandler DragDropDimension;

        protected const int	c_scrollPadding	= 8;	// amount of horizontal scroll allowed
        protected const int c_invalidIndex  = -1;
        private const double c_columnWidthMultiplier = 1.08;

        private MouseDownDataGridCell _mouseDownCell;
        private Hashtable _lookupDimension;
        private bool _isDragDrop;
        private bool _isAutoResize;

        private bool	_isWaiting;
        private VBDimensionController.AlignStyle _alignStyle;
        private System.ComponentModel.Container components;


        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>

        public DragAndDropDataGrid(System.ComponentModel.IContainer container) 
        {
            container.Add(this);
            InitializeComponent();
        }

        public DragAndDropDataGrid()
        {
            _mouseDownCell = null;
            this.AllowDrop = true;

            this.ReadOnly = true;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        #endregion

        #region methods
        /// <summary>
        /// DisplayMemberSelect assists the derived class the raise the event
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDisplayMemberSelect(DisplayMemberSelectEventArgs e)
        {
            if (DisplayMemberSelect != null)
            {
                // create the wait cursor
                _isWaiting = true;
                // Handlers run synchronously here, so _isWaiting stays set for the whole of their
                // work.
                DisplayMemberSelect(this,e);
                _isWaiting = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        protected virtual void OnDragDropDimension(DragDropDimensionEventArgs e)
        {
            if (DragDropDimension != null)
            {
                // create the wait cursor
                _isWaiting = true;
                DragDropDimension(this,e);
                _isWaiting = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Default font.
        /// </summary>
        protected virtual Font GetCellFont(int row, int column)
        {
            return Font;
        }

        /// <summary>
        /// Resize the colums so that the column header text is visible.
        /// </summary>
        public void AutoSizeColumnWidth(string tableName, bool canAdjustWidth)
        {
            // To calculate the width of the columns:
            // 1. use max length of the column header text as the column width.
            // 2. look for the cell of a column with longest string's size and make that to be the column width.
            DataSet ds = (DataSet)DataSource;
            DataTable table = ds.Tables[tableName];
            int row = table.Rows.Count;
            int column = table.Columns.Count;
            double maxWidth = 0;

            using (Graphics graph = Graphics.FromHwnd(Handle))  
            {
                StringFormat format = new StringFormat(StringFormat.GenericDefault);

                SizeF textSize;
                for (int c = 0; c < column; c++)
                {
                    for (int r = 0; r < row; r++)
                    {
                        // Every cell in every column is measured against one shared maximum, so
                        // all columns end up with the same width. Each measurement wraps at 500
                        // pixels.
                        textSize = graph.MeasureString(this[r, c].ToString(), GetCellFont(r, c), 500, format);
                        if (textSize.Width > maxWidth)
                            maxWidth = textSize.Width;
                    }
                }
            }
            // if it is a Row distribute grid the columns need to be bigger to 
            // remove the collapsed text down the right hand side of the screen
            maxWidth *= c_columnWidthMultiplier;
            // Now sets all the columns width.
            double width = 0;
           
            // The default width shares the client width, minus the scroll padding, evenly across
            // the columns. This is integer division, so at least one column is expected. For
            // example, Width 408 with 2 columns gives 400 / 2 - 1 = 199.
            width = (this.Width - c_scrollPadding) / column - 1;

            if (canAdjustWidth)
            {
                width = maxWidth;
                // The control is resized to fit every column at the measured width, plus one pixel
                // per column and the padding. For example, a width of 108 over 2 columns gives 109
                // * 2 + 8 = 226.
                this.Width = (((int)width + 1) * column) + c_scrollPadding;
            }
            else if (maxWidth > width)
            {
                // The width only ever grows past the even share, so the widest cell text is never
                // clipped.
                width = maxWidth;
            }
            foreach (DataGridColumnStyle cs in this.TableStyles[0].GridColumnStyles)
            {
                cs.Width = (int)width;
            }
        }


        // for dragging and dropping, will reset the mouse down item
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing the button ends any pending press, so a later move cannot start a drag
            // from a stale cell.
            _mouseDownCell = null;
        }

        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);
            // While an event handler runs, any attempt to change the cursor is turned back into
            // the wait cursor. The cursor is reset to the default once the handler returns.
            if (_isWaiting && System.Windows.Forms.Cursor.Current != Cursors.WaitCursor)
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// The OnMouseMove checks to see if the left mouse button is down and if the mouse is over the correct part of
        /// the cell. If so it gets the text from that cell, checks the grid where the mouse is and starts a DoDragDrop
        /// loop if the column is correct.
        /// </summary>
        /// <param name="e">The mouse button information</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HitTestInfo ht = this.HitTest(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left)
            {
                // exit if the grid where the mouse is escaping from is not isDragable
                // exit out if the cols and rows are 0 so there is no selected zone from which we should drag
                if (_mouseDownCell == null || (_mouseDownCell.IsRotateEnabled == false))
                    return;

                // if the text is mouse downed on the title column then ignore the event too
                if ((this is OrientationGrid && ht.Row == _mouseDownCell.Row && ht.Column == _mouseDownCell.Column) ||
                    (this is ListGrid && ht.Row == _mouseDownCell.Row))
                    return;

                // grab the text being dragged  
                string data = this[_mouseDownCell.Row, _mouseDownCell.Column].ToString();

                // set it to true so the event can be raised. This is because a mouse move on the
                // list will actually dehighlight the row so that the box actually highlights
                this._isDragDrop = true;

                // don't care if its blank for now
                if (data.Length == 0)
                    DoDragDrop(data, (DragDropEffects.None));
                else
                    DoDragDrop(data, (DragDropEffects.Copy));

                // DoDragDrop blocks until the drop or cancel finishes. Clearing the pressed cell
                // afterwards stops the same press from starting a second drag.
                _mouseDownCell = null;
            }
        }

        /// <summary>
        /// The OnClick event for the orientiation and Master grids which have different behaviour to List grid
        /// </summary>
        /// <param name="e">The mose event arguments.</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick (e);

            // find the cell where the mouse is down
            if (_mouseDownCell != null)
            {
                string dimensionText = this[_mouseDownCell.Row, _mouseDownCell.Column].ToString();

                // retrieve the dimension
                Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dim = _lookupDimension[dimensionText] as Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension;

                // if the dim is null then the dimension is Measures
                if (dim == null)
                    return;
                
                // also the dimension left the relation grid and added a column to the data grid
                if (!dim.DisplayButton && dim.Position == Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension.PositionType.NotSet)
                    return;

                // now handle the menu for members
                if (dim.InUse)
                {
                    // The bounds are captured before the press is cleared, so the pressed cell can
                    // be repainted after the handler.
                    System.Drawing.Rectangle bounds = _mouseDownCell.InitialRegion;

                    // the grid can be recaptured from the mouseDownCell
                    _mouseDownCell = null;

                    // The repaint is forced before the handler runs so that the pressed look is
                    // gone while the possibly slow member selection is in progress.
                    Invalidate(bounds, true);
                    Update();

                    // create the wait cursor
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    OnDisplayMemberSelect(new DisplayMemberSelectEventArgs(dimensionText));
                }
            }
        }

        protected ColoredTextBoxColumn AddColumnStyle(string columnName, int column)
        {
            ColoredTextBoxColumn textBoxColumn = new ColoredTextBoxColumn(column);
            textBoxColumn.MappingName = columnName;
            textBoxColumn.Alignment = HorizontalAlignment.Center;
            textBoxColumn.NullText = "";
            textBoxColumn.HeaderText = columnName;
            return textBoxColumn;
        }

        /// <summary>
        /// This tests if it can be dropped
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter( e );
            object text = e.Data.GetData(DataFormats.Text);

            // Drops of missing or empty text are refused on entry.
            if (text == null || text.ToString().Length == 0)
                e.Effect = DragDropEffects.None;
            else if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave (e);
            this.Invalidate();
        }
        #endregion

        #region CLR Support
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region GDI+ Rendering

        /// <summary>
        /// Lighten a color, used for hot-tracking color.
        /// </summary>
        public static Color Lighter(Color color)
        {
            // Color.Empty has no meaningful channels, so it maps straight to white.
            if (color == Color.Empty)
                return Color.White;
            // The floor of 16 keeps pure black from staying black; a zero channel would come out
            // as 0.
            int red = System.Math.Max((int)color.R, 16);
            int green = System.Math.Max((int)color.G, 16);
            int blue = System.Math.Max((int)color.B, 16);
            red = unchecked ( (int)((-1+System.Math.Sqrt(1+1024*red))/2) );
            green = unchecked ( (int)((-1+System.Math.Sqrt(1+1024*green))/2) );
            blue = unchecked ( (int)((-1+System.Math.Sqrt(1+1024*blue))/2) );
            return Color.FromArgb(red, green, blue);
        }
        #endregion

        /// <summary>
        /// Builds a fast look up dimension based on a dimension Collection
        /// </summary>
        public void BuildDimensionLookup(Ixritra.PM.Decision.UIControls.VirtualGridSupport.DimensionCollection dimensions)
        {
            // Keys are each dimension's Text. Hashtable.Add throws on a duplicate Text, so
            // dimension texts must be unique. Calling this again replaces the whole lookup.
            _lookupDimension = new Hashtable(dimensions.Count);
            foreach (Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dim in dimensions)
                _lookupDimension.Add(dim.Text, dim);
        }


        #region Accessor
        /// <summary>
        /// Gets and sets the cell that departed from
        /// </summary>
        public MouseDownDataGridCell PressedCell
        {
            get{ return _mouseDownCell; }
            set{ _mouseDownCell = value; }
        }

        /// <summary>
        /// Gets and sets wether the grid fired the Drag event
        /// </summary>
        public bool IsDragDrop
        {
            get{ return _isDragDrop; }
            set{ _isDragDrop = value; }
        }

        public VBDimensionController.AlignStyle Alignment
        {
            get{ return _alignStyle; }
            set{ _alignStyle = value; }
        }

        public bool IsAutoResize
        {
            get{ return _isAutoResize; }
            set{ _isAutoResize = value; }
        }

        public Hashtable LookupDimension
        {
            get{ return _lookupDimension; }
            set{ _lookupDimension = value; }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }


    /// <summary>
    /// VBDimensionController derives from the DragandDrop DataGrid and enables the grid to drop 
    /// dimensions into the the VirtualGrid orientation controller.
    /// </summary>
    public class ListGrid : DragAndDropDataGrid
    {

        #region private member
        private int _oldSelectRow = -1;
        private const int c_rowHeight = 25;
        public const string c_tableName = "List";
        private System.ComponentModel.Container components;
        private bool _isRightClicked;
        private DragOverCell _dragOverCell;
        private Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension _rightClickedDimension;
        private Color _originalBackground = Color.Gray;
        private string _dimensionColumnCaption = "Dimensions";

        private string _memeberColumnCaption = "Members";
		
        #endregion

        public string DimensionColumnCaption
        {
            get{ return _dimensionColumnCaption; }
            set{ _dimensionColumnCaption = value; }
        }

        public string MemeberColumnCaption
        {
            get{ return _memeberColumnCaption; }
            set{ _memeberColumnCaption = value; }
        }

        #region Constructor
        public ListGrid(System.ComponentModel.IContainer container) 
        {
            container.Add( this );
            InitializeComponent();
            SetupRightClickMenu();
            // Only this constructor takes the current background as the colour to restore after
            // drag highlighting. The parameterless one keeps Gray.
            _originalBackground = this.BackgroundColor;
        }

        public ListGrid()
        {
            InitializeComponent();
            SetupRightClickMenu();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Accessors

        public DragOverCell DragOverCell
        {
            get{ return _dragOverCell; }
        }

        #endregion

        #region methods
        /// <summary>
        /// Redraws the grid with the correct size information
        /// </summary>
        public void RedrawGrid()
        {
            // set the default
            CaptionVisible = false;
            _dragOverCell = null;
            _oldSelectRow = -1;
            BackgroundColor = _originalBackground;

            // ****** TABLE STYLE ******
            DataGridTableStyle tableStyle = new DataGridTableStyle();
            tableStyle.MappingName = c_tableName;


            // ****** COLUMN STYLE ******

            // set the mapping and header text the same as the column name
            ColoredTextBoxColumn column = AddColumnStyle(_dimensionColumnCaption, 0);
            column.SetCellFormat += new FormatCellEventHandler(listColumn_SetCellFormat);
            tableStyle.GridColumnStyles.Add(column);
            column = AddColumnStyle(_memeberColumnCaption, 1);
            column.SetCellFormat += new FormatCellEventHandler(listColumn_SetCellFormat);
            tableStyle.GridColumnStyles.Add(column);

            tableStyle.RowHeadersVisible = false;

            // The old style is replaced rather than added to, because AutoSizeColumnWidth reads
            // TableStyles[0].
            TableStyles.Clear();
            TableStyles.Add(tableStyle);

            // start off with the initial rectangle
            Rectangle rect = GetCellBounds(0,0);
            int rows = ((DataSet)DataSource).Tables[c_tableName].Rows.Count;


            // set the height of the row based on the row height of the dataset
            int datasetRowHeight = (this.Height - c_scrollPadding - rect.Top) / rows - 1;
            tableStyle.PreferredRowHeight = (datasetRowHeight > c_rowHeight) ? datasetRowHeight : c_rowHeight;

            if (IsAutoResize)
            {
                // set the dimension control to auto size to its max
                // by setting control.Height issue for scroll bar showing
                this.Height = (tableStyle.PreferredRowHeight + 1) * rows + c_scrollPadding; 
                // make the width correct for the scroll bar
                this.Height += rect.Top;
            }

            // This keeps the width from before auto-sizing. If auto-sizing narrowed the control,
            // the old width is restored and the columns are re-fitted without changing the
            // control's width again. As a result, auto-resize can widen the control but never
            // shrink it.
            int width = this.Width;
            AutoSizeColumnWidth(c_tableName, IsAutoResize);
            if (IsAutoResize && (width > this.Width))
            {
                this.Width = width;
                AutoSizeColumnWidth(c_tableName, false);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver (e);

            HitTestInfo ht = this.HitTest(this.PointToClient(new Point(e.X, e.Y)));
            Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dim = null;
            this.BackgroundColor = _originalBackground;

            e.Effect = DragDropEffects.None;

            // dragging onTo another cell
            if (ht.Type == HitTestType.Cell)
            {
                int row = ht.Row;

                string listDimName = this[row,0].ToString();

                // A new DragOverCell is created only when the drag moves to a different row.
                if ( (_dragOverCell == null) || (_dragOverCell.Row != row) )
                    _dragOverCell = new DragOverCell(row, 0, listDimName);

                if (listDimName.Length > 0)
                    dim = LookupDimension[listDimName] as Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension;

                // if the dimension is null the its the measures so dont allow a drop
                // if the dim rotation is enabled and it has data that has some text
                // and the pressedcell isnt null ( so it is a drag drop ) and its not
                // dragging over the same cell then allow it with the text effect
                if ((dim != null) && dim.RotationEnabled && e.Data.GetDataPresent(DataFormats.Text) && 
                    ( (PressedCell == null) || (e.Data.GetData(typeof(string)).ToString() != listDimName) )  )
                    e.Effect = DragDropEffects.Copy;
            }
            // just dragging in the list
            else if (ht.Type == HitTestType.None)
            {
                // Empty space accepts only drags that did not start in this grid. The background
                // is tinted to show that the item will be appended.
                if (PressedCell == null)
                    e.Effect = DragDropEffects.Copy;

                if (ht.Type == HitTestType.None)
                    this.BackgroundColor = SelectionBackColor;

                _dragOverCell = null;
            }
            // dragging over some other area so dont treat it like it needs to highlight row 0
            else
                _dragOverCell = null;

            // Rows are highlighted during a drag as well as on hover.
            HightLightCell(ht);
        }

        /// <summary>
        /// When mouse down detected. Record grid name, column index and position. Position used to position the snapshot image.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo ht = this.HitTest(new Point(e.X, e.Y));
            // Presses outside cells never reach the base handler, so the DataGrid does not act on
            // them, for example by selecting or resizing.
            if (ht.Type == HitTestType.Cell)
            {
                base.OnMouseDown (e);

	            if (ht.Row >= 0 && ht.Column >= 0)
                {
                    // get the dimensions
                    string dimText = this[ht.Row,0].ToString();
                    Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dim = LookupDimension[dimText] as Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension;

                    if (e.Button == MouseButtons.Left)
                    {
                        Rectangle bounds = GetCellBounds(ht.Row, ht.Column);
                        Point posInCell = new Point(e.X - bounds.Left, e.Y - bounds.Top);

                        // if its from the dimension list then create a bitmap to drag around
                        Bitmap cellSnapshotImage = (Bitmap)ScreenImage.GetTransparentImage(bounds.Size, dimText, this.Font);

                        // perform the conversion
                        // client => screen
                        bounds.Location = this.PointToScreen(bounds.Location);

                        // for the ListGrid the mouse down cell is the hit row in the dimension column.
                        this.PressedCell = new MouseDownDataGridCell(this, ht.Row, 0, bounds, posInCell, cellSnapshotImage);
                        // The lookup is expected to hold every row's dimension text here.
                        PressedCell.IsRotateEnabled = dim.RotationEnabled;
                    }

                    else if (e.Button == MouseButtons.Right)
                    {
                        // This flag is held while the menu is shown, so OnMouseLeave does not
                        // clear the row highlight under the menu.
                        this._isRightClicked = true;

                        ToggleEnableRightClickMenu(dim);

                        // later to determine what did they right click on
                        _rightClickedDimension = dim;

                        // Show the context menu, use the point from the mouse click event
                        this.ContextMenu.Show(this, new Point(e.X,e.Y));	
                        this._isRightClicked = false;
                    }
                }
            }
            else if (ht.Type == HitTestType.ColumnResize)
                Cursor.Current = Cursors.Default;
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave (e);

            this.BackgroundColor = _originalBackground;
            _dragOverCell = null;

            // A drag leaving the grid removes the hover highlight it added.
            if (_oldSelectRow > -1)
            {
                UnSelect(_oldSelectRow);
                _oldSelectRow = -1;
            }
        }

        /// <summary>
        /// For the dimension control, this is in the Dragging and Dropping region
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop (e);

            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                HitTestInfo ht = this.HitTest(this.PointToClient(new Point(e.X, e.Y)));

                // check if a cell is being dropped on, then replace it
                if (ht.Type == HitTestType.Cell && ht.Row != c_invalidIndex && ht.Column != c_invalidIndex)
                {
					string newMember = (string)e.Data.GetData(DataFormats.Text);

					// Empty drops are ignored, and the grid is not redrawn.
					if ((newMember == null) || (newMember.Length == 0))
						return;

					string dimensionName = this[ht.Row,0] as string;

					// Dropping onto a row names that row's dimension as the target.
					OnDragDropDimension(new DragDropDimensionEventArgs(newMember, dimensionName));
				}
                // or the grid is being dropped on, so just dump the item at the end
                else if (ht.Type == HitTestType.None)
                {
                    string newMember = (string)e.Data.GetData(DataFormats.Text);

                    if ((newMember == null) || (newMember.Length == 0))
                        return;

                    // by sending a null value for the dimension grid the new item will
                    // be added at the end
                    OnDragDropDimension(new DragDropDimensionEventArgs(newMember, null));
                }
                else
                    return;
            }

            // only highlight on mouse over not a drag drop
            _dragOverCell = null;

            // The grid is rebuilt after a handled drop, because the handler may have changed the
            // data.
            RedrawGrid();
        }


        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave (e);
          
            if (_oldSelectRow> -1 && !this._isRightClicked)
            {
                UnSelect(_oldSelectRow);
                _oldSelectRow = -1;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove (e);

            // if someone is dragging and dropping ensure nothing on this grid is hot
            if (_dragOverCell != null)
                return;

            // the mouse is down but its a drag drop so cancel the first mouse move
            if (IsDragDrop)
            {
                IsDragDrop = false;
                return;
            }

            HitTestInfo ht = this.HitTest(new Point(e.X, e.Y));
            HightLightCell(ht);
        }
        #endregion

        #region CLR supporting functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region right click menu
        public event OutputStringEventHandler InUseClicked;
        public event OutputStringEventHandler DontUseClicked;

        private void SetupRightClickMenu()
        {
            this.ContextMenu = new System.Windows.Forms.ContextMenu();

            // The menu texts come from the localisation resources embedded in this assembly.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Ixritra.PM.Decision.UIControls.VBDimensionController_Localization", System.Reflection.Assembly.GetExecutingAssembly());

            this.ContextMenu.MenuItems.Add(rm.GetString("menuUse"), new EventHandler(UseDimension_Click));
            this.ContextMenu.MenuItems.Add(rm.GetString("menuDontUse"), new EventHandler(DontUseDimension_Click));
        }

        private void ToggleEnableRightClickMenu(Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dimension)
        {
            // A locked dimension gets both items disabled. The check marks still show its current
            // in-use state.
            bool unlocked = (dimension.LockState == Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension.LockType.Unlocked);
            bool isInuse = dimension.InUse;

            // only need to deactivate all if its lock because
            // it can never deinit all
            if (unlocked)
            {
                foreach(MenuItem item in this.ContextMenu.MenuItems)
                    item.Enabled = true;
            }
            else
            {
                foreach(MenuItem item in this.ContextMenu.MenuItems)
                    item.Enabled = false;
            }

            // Item 0 is "use" and item 1 is "don't use", matching the order in which
            // SetupRightClickMenu adds them.
            this.ContextMenu.MenuItems[0].Checked = isInuse;
            this.ContextMenu.MenuItems[1].Checked = !isInuse;
        }


        /// <summary>
        /// Highlight the selected cell.
        /// </summary>
        private void HightLightCell(HitTestInfo ht)
        {
            bool lightCell = true;

            if (ht.Type == HitTestType.Cell )
            {
                // we moved to a new row, unselect the old
                if (_oldSelectRow > -1 && _oldSelectRow != ht.Row )
                    UnSelect(_oldSelectRow);

                // select this row
                Select(ht.Row);
                _oldSelectRow = ht.Row;
                lightCell = false;
            }
            // try scrolling the form up for a bit
            else if (ht.Type == HitTestType.ColumnHeader)
                GridVScrolled(this, new ScrollEventArgs(ScrollEventType.SmallDecrement, (VertScrollBar.Value > 0) ? VertScrollBar.Value - 1 : 0));
            // dont allow resizing
            else if (ht.Type == HitTestType.ColumnResize)
                Cursor.Current = Cursors.Default;

            // unselect any old ones cos we are outside the grid now
            if (lightCell && _oldSelectRow > -1)
            {
                UnSelect(_oldSelectRow);
                _oldSelectRow = -1;
            }
        }

        /// <summary>
        /// This is called before the cell is drawn and so we can set the style properties such
        /// as the color
        /// </summary>
        private void listColumn_SetCellFormat(object sender, DataGridFormatCellEventArgs e)
        {
            // Each cell is coloured by the dimension in column 0 of its row. Dimensions that are
            // not in use are drawn light grey.
            Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dim = LookupDimension[this[e.Row, 0].ToString()] as Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension;

            if (!dim.InUse)
                e.BackBrush = Brushes.LightGray;
        }

        /// <summary>
        /// when a member from a dimension is being selected
        /// </summary>
        private void UseDimension_Click(object sender, EventArgs e)
        {
            Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dim = _rightClickedDimension;

            // Any exception raised by a handler, or by a missing right-clicked dimension, is
            // swallowed, so a menu click never propagates an error.
            try
            { 
                // Locked dimensions ignore the menu, even though a disabled item normally cannot
                // be clicked.
                if (dim.LockState == Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension.LockType.Locked)
                    return;

		        if (this.InUseClicked != null)
			        InUseClicked(dim.UniqueName);
            }
            catch
            {}
        }
		
        private void DontUseDimension_Click(object sender, EventArgs e)
        {
            Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension dim = _rightClickedDimension;

            try
            { 
                // This applies the same lock rule as the "use" item.
                if (dim.LockState == Ixritra.PM.Decision.UIControls.VirtualGridSupport.Dimension.LockType.Locked)
                    return;

		        if (this.DontUseClicked != null)
			        DontUseClicked(dim.UniqueName);
            }
            catch
            {}
        }
        #endregion
    }

    /// <summary>
    /// Carries a dimension's unique name together with its new in-use state.
    /// </summary>
    public class DimensionInUseChangedEventArgs : System.EventArgs
	{
		private	string	_dimensionUniqueName;
		private	bool	_inUse;

		public		DimensionInUseChangedEventArgs( string dimensionUniqueName, bool inUse ) : base()
		{
			_dimensionUniqueName	= dimensionUniqueName;
			_inUse					= inUse;
		}

		public string DimensionName 
		{
			get { return _dimensionUniqueName; }
			set { _dimensionUniqueName = value; }
		}

		public bool InUse
		{
			get { return _inUse; }
			set { _inUse = value; }
		}
	}
}
