using System;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls
{
    /// <summary>
    /// Event for the requirement to display the Member Selection Control.
    /// </summary>
    public class DisplayMemberSelectEventArgs : EventArgs
    {
        #region Variables
        /// <summary>
        /// Variable to hold the dimension name for which the Member Selection Control,
        /// is displayed.
        /// </summary>
        protected string _dimensionName;
        /// <summary>
        /// Variable to hold the dimension unique name for which the Member Selection
        /// Control,is displayed.
        /// </summary>
        protected string _dimensionUniqueName;
        /// <summary>
        /// Variable to hold the member selection mode.
        /// </summary>
        protected MemberSelect.MemberSelectMode _memberSelectMode;
        #endregion Variables


        /// <summary>
        /// Constructor for DisplayMemberSelectEventArgs.
        /// </summary>
        /// <param name="dimensionName">Dimension name of the member selection invocation.</param>
        public DisplayMemberSelectEventArgs(string dimensionName)
        {
            _dimensionName = dimensionName;
        }

        #region Properties
        /// <summary>
        /// Property for the dimension name.
        /// </summary>
        public string DimensionName
        {
            get { return _dimensionName; }
        }

        /// <summary>
        /// Property for the dimension unique name of the selected dimension.
        /// </summary>
        public string DimensionUniqueName
        {
            get { return _dimensionUniqueName; }
            set { _dimensionUniqueName = value; }
        }
        /// <summary>
        /// Property for the member select mode.
        /// </summary>
        public MemberSelect.MemberSelectMode MemberSelectMode
        {
            get { return _memberSelectMode; }
            set { _memberSelectMode = value; }
        }
        #endregion
    }
    /// <summary>
    /// The arguments for the DataGridFormatCell event.
    /// </summary>
    public class DataGridFormatCellEventArgs : EventArgs
    {
        #region Variables
        /// <summary>
        /// The column number of the cell to be formatted.
        /// </summary>
        private int _column;
        /// <summary>
        /// The row number of the cell to be formatted.
        /// </summary>
        private int _row;
        /// <summary>
        /// The font to be used to process the cell data.
        /// </summary>
        private Font _font;
        /// <summary>
        /// The brush used to paint the cell background.
        /// </summary>
        private System.Drawing.Brush _backBrush;
        /// <summary>
        /// The brush used to paint the cell foreground.
        /// </summary>
        private System.Drawing.Brush _foreBrush;
        /// <summary>
        /// The cells data.
        /// </summary>
        private string _cellValue;
        /// <summary>
        /// The DragOverCell property.
        /// </summary>
        private DragOverCell _dragOverCell;
        /// <summary>
        /// The MouseOverCell property.
        /// </summary>
        private MouseOverCell _mouseOverCell;
        /// <summary>
        /// The DrawGrid property.
        /// </summary>
        private bool _drawGrid;
        /// <summary>
        /// The bool property indicating if the cell is a placeholder that does not contain data.
        /// </summary>
        private bool _isPlaceHolder;
        #endregion Variables

        #region Constructors

        /// <summary>
        /// Constructor for the <see cref="DataGridFormatCellEventArgs"/> object.
        /// </summary>
        /// <param name="row">The row number of the cell to be formatted.</param>
        /// <param name="col">The column number of the cell to be formatted.</param>
        /// <param name="font">The font to be used to process the cell data.</param>
        /// <param name="backBrush">The brush used to paint the cell background.</param>
        /// <param name="foreBrush">The brush used to paint the cell foreground.</param>
        /// <param name="cellValue">The cells data.</param>
        public DataGridFormatCellEventArgs(int row, int col, Font font, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, string cellValue)
        {
            _row = row;
            _column = col;
            _font = font;
            _backBrush = backBrush;
            _foreBrush = foreBrush;
            _cellValue = cellValue;
            _dragOverCell = null;
            _mouseOverCell = null;
            _drawGrid = false;
            _isPlaceHolder = false;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// The column number of the cell to be formatted.
        /// </summary>
        public int Column
        {
            get { return _column; }
            set { _column = value; }
        }
        /// <summary>
        /// The row number of the cell to be formatted.
        /// </summary>
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }
        /// <summary>
        /// The font to be used to process the cell data.
        /// </summary>
        public System.Drawing.Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
        /// <summary>
        /// The brush used to paint the cell background.
        /// </summary>
        public Brush BackBrush
        {
            get { return _backBrush; }
            set { _backBrush = value; }
        }
        /// <summary>
        /// The brush used to paint the cell foreground.
        /// </summary>
        public Brush ForeBrush
        {
            get { return _foreBrush; }
            set { _foreBrush = value; }
        }
        /// <summary>
        /// The cells data.
        /// </summary>
        public string CellValue
        {
            get { return _cellValue; }
            set { _cellValue = value; }
        }

        /// <summary>
        /// The drag-over state of the cell.
        /// </summary>
        public DragOverCell DragOverCell
        {
            get { return _dragOverCell; }
            set { _dragOverCell = value; }
        }

        /// <summary>
        /// The mouse-over state of the cell.
        /// </summary>
        public MouseOverCell MouseOverCell
        {
            get { return _mouseOverCell; }
            set { _mouseOverCell = value; }
        }

        /// <summary>
        /// Determines if the VDC draws the grid.  (default=false)
        /// </summary>
        public bool DrawGrid
        {
            get { return _drawGrid; }
            set { _drawGrid = value; }
        }

        /// <summary>
        /// The bool property indicating if the cell is a placeholder that does not contain data.
        /// </summary>
        public bool IsPlaceHolder
        {
            get { return _isPlaceHolder; }
            set { _isPlaceHolder = value; }
        }

        #endregion Properties

    }//End of DataGridFormatCellEventArgs class
}
