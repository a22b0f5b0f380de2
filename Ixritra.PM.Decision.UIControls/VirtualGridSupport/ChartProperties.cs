/*
 * Holds one chart's settings in memory. General settings are plain properties, per-axis settings
 * sit in arrays indexed by the Axis value, per-series overrides sit in Hashtables keyed by series
 * index, and per-zone settings sit in arrays sized by SetZoneCount. Static helpers sort
 * property-name strings by prefix and group PlotTypes values into kinds. Other helpers turn an
 * integer ad hoc chart code into a PlotTypes value plus horizontal and percent-stacked flags.
 * Apart from SetZoneCount's handling of counts below 1, setters store values as given, and the
 * zone accessors need a positive SetZoneCount first.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
    ////--------------------------------------------------------------------------------------
    ///	<summary>
    ///	Manages configurable properties for ChartFX constituent chart object(s). The structure
    /// of the property objects is nearly equal to VisualChartFX, though the class-object
    /// collection is more sparse than that held in ChartFX itself. Special naming convention
    /// exists for members with multiple axes, series or zones to comply with member-set
    /// provided by original source code. 
    ///	</summary>
    ////--------------------------------------------------------------------------------------

    public class ChartProperties
    {

        #region Constant_Fields


        //	======================================================
        //	EXTERNAL ENUMERY-MACHINE-TYPES
        //		* may also be separately cross-referenced for each
        //		  of their integer or instantiation assignments.
        //	======================================================

        //	Provide parallel Ad Hoc services enumerators
        //	See also: ConvertPlottype and ConvertDirection routines

        public enum AdHocTypes
        {
            /// <summary>
            /// Numbering starts at 1, so the members run from 1 to 22 in declaration order: Bar_2D
            /// is 3, HorzBar_2D 9, PctBar_2D 19 and PctHorzBar_3D 22. Every value is positive, so
            /// none overlaps the zero-or-negative PlotTypes values, which lets ConvertPlotType test
            /// this enum first and fall back to PlotTypes for other integers.
            /// </summary>
            Line_2D = 1,
            Line_3D,
            Bar_2D,
            Bar_3D,
            Scatter_2D,
            Scatter_3D,
            Pie_2D,
            Pie_3D,
            /// <summary>
            /// HorzBar_2D (9), HorzBar_3D (10) and the two PctHorzBar members (21, 22) are the
            /// codes ConvertHorizontal reports as horizontal.
            /// </summary>
            HorzBar_2D,
            HorzBar_3D,
            Area_2D,
            Area_3D,
            HiLo_2D,
            HiLo_3D,
            HLC_2D,
            HLC_3D,
            OHLC_2D,
            OHLC_3D,
            /// <summary>
            /// The four Pct members, 19 to 22, are the codes ConvertPctStacked reports as
            /// percent-stacked; ConvertPlotType maps all of them to PlotTypes.Bar.
            /// </summary>
            PctBar_2D,
            PctBar_3D,
            PctHorzBar_2D,
            PctHorzBar_3D
        }
        ;

        //	Vertical and horizontal chart axes - in 3D space

        public enum Axis
        {
            /// <summary>
            /// The axis getters and setters cast an Axis straight to an array index, so X through
            /// Y2 map to slots 0 to 3 of the NUM_AXES-sized arrays, while All (-1) is not a valid
            /// argument there and throws IndexOutOfRangeException.
            /// </summary>
            All = -1,
            X = 0,
            Y = 1,
            Z = 2,
            Y2 = 3
        }
        ;

        //	Axis scalar boundary decision modes accepted
        public enum AxisBoundsTypes
        {
            /// <summary>
            /// Automatic is value 0, which is what every slot of _axisBounds holds until
            /// SetAxisBounds is called.
            /// </summary>
            Automatic,
            MinMax,
            Custom
        }
        ;

        //	Axis scalar types decision modes accepted
        public enum AxisScaleTypes
        {
            /// <summary>
            /// Linear is 0, so it is the starting scale type of every axis.
            /// </summary>
            Linear,
            Percent,
            Log
        }
        ;

        //	Permitted shapes for barchart data column objects
        public enum BarStyles
        {
            /// <summary>
            /// Default is -1 so that Disabled lands on 0 and the shapes follow from Rectangle (1)
            /// to Cylinder (4); _barStyle is set to Default by its initializer.
            /// </summary>
            Default = -1,
            Disabled,
            Rectangle,
            Pyramid,
            Cone,
            Cylinder
        }
        ;

        //	Select connect-line shape preferences for xy scatter series
        public enum ConnectStyles
        {
            /// <summary>
            /// Default (-1) is what GetSeriesConnectStyle returns for a series with no entry;
            /// Straight is 0.
            /// </summary>
            Default = -1,
            Straight,
            Step,
            Smooth
        }
        ;

        //	Data point label content specifications
        public enum DataPtLabelTypes
        {
            /// <summary>
            /// Apart from Default, the values are single bits or bit masks, so several settings can
            /// be combined with bitwise OR: Value, Percent, Name and PctSeries are bits 1, 2, 4 and
            /// 8, and AllSeries, Vertical and OneLine are bits 4096, 8192 and 16384.
            /// </summary>
            Default = -1,
            Disabled = 0,
            Value = 1,
            Percent = 2,
            Name = 4,
            PctSeries = 8,
            AllSeries = 4096,
            Vertical = 8192,
            OneLine = 16384,
            /// <summary>
            /// All is 4095, the low twelve bits set, which covers the content bits 1 to 8 but none
            /// of the bits from 4096 up.
            /// </summary>
            All = 4095,
            /// <summary>
            /// Mask works out to 4095 + 4096 + 8192 + 16384 = 32767, every bit used by the members
            /// above.
            /// </summary>
            Mask = All + AllSeries + Vertical + OneLine
        }
        ;

        //	Display mode settings
        public enum DisplaySettings
        {
            /// <summary>
            /// Off is 0 and the others are bits 1, 2 and 4, so All (7) equals Automatic | Custom |
            /// On. GetSeriesGradient returns Automatic for a series with no entry.
            /// </summary>
            Off = 0,
            Automatic = 1,
            Custom = 2,
            On = 4,
            All = 7
        }
        ;

        //	Settings to solve column clustering issues for axis and column labels
        public enum FitAxisLabelTypes
        {
            /// <summary>
            /// Center (0) is the starting value for each axis. NoFitOnly (16) sits on a bit above
            /// the 0 to 4 range of the other members.
            /// </summary>
            Center = 0,
            Truncate = 1,
            Stagger = 2,
            Rotate = 3,
            Hide = 4,
            NoFitOnly = 16
        }
        ;

        //	Styles for rendering background image tiles, should one exist
        public enum ImageFormats
        {
            /// <summary>
            /// Disabled is 0, so it is the starting _backImageFormat, since that field has no
            /// initializer.
            /// </summary>
            Disabled = 0,
            Center = 1,
            Tile = 2,
            Stretch = 3,
            Clip = 4,
            Watermark = 5
        }

        ;

        //	Select connector line appearance parameters
        public enum LineStyles
        {
            /// <summary>
            /// Default at -1 puts Disabled at 0. The zero-filled axis grid style array therefore
            /// starts each axis at Disabled, not Default, while _lineStyle is set to Solid
            /// explicitly and GetSeriesLineStyle falls back to Default.
            /// </summary>
            Default = -1,
            Disabled,
            Solid,
            Dashed,
            Dotted,
            DashDot,
            DashDotDot
        }
        ;

        //	Permitted and distinguishable marker shapes or designs
        public enum MarkerTypes
        {
            /// <summary>
            /// Default (-1) is the fallback of GetSeriesMarkerType; Disabled is 0 and the shapes
            /// run from Circle (1) to Sphere (10).
            /// </summary>
            Default = -1,
            Disabled,
            Circle,
            Square,
            Triangle,
            X,
            Plus,
            Dash,
            Diamond,
            DownTriangle,
            VerticalLine,
            Sphere
        }
        ;

        //	Program methods issued by (command) interface events
        public enum MenuCommands
        {
            Copy,
            PageSetup,
            Settings,
            Preview,
            Print,
            Legend,
            ZoomOn,
            ZoomOut
        }
        ;

        //	Select from available 2D and 3D display options
        public enum PerspectiveTypes
        {
            /// <summary>
            /// Members start with an underscore because a C# identifier cannot begin with a digit;
            /// _2D is 0 and so the starting _perspective.
            /// </summary>
            _2D,
            _3D_NoZAxis,
            _3D
        }
        ;

        //	Display shape or design possibilities for summary data sets
        public enum PlotTypes
        {
            /// <summary>
            /// Default shares the value -8 with Radar, so the two compare equal: GetSeriesType's
            /// fallback, ConvertPlotType's fallback and the Default test in IsLineType all equal
            /// Radar as well. Bar is 0 and the other kinds count down to Pareto at -13.
            /// </summary>
            Default = -8,
            Bar = 0,
            Line = -1,
            Area = -2,
            Pie = -3,
            Scatter = -4,
            HighLow = -5,
            Combo = -6,
            Bubble = -7,
            Radar = -8,
            Polar = -9,
            Surface = -10,
            Contour = -11,
            Gantt = -12,
            Pareto = -13
        }
        ;

        //	Locational attribute things can possess
        public enum Positions
        {
            /// <summary>
            /// Values run from 0 to 9. Field initializers start the legend at RightCenter (2) and
            /// the title at TopCenter (1).
            /// </summary>
            Disabled = 0,
            TopCenter = 1,
            RightCenter = 2,
            LeftCenter = 3,
            BottomCenter = 4,
            TopLeft = 5,
            TopRight = 6,
            BottomLeft = 7,
            BottomRight = 8,
            Custom = 9
        }
        ;

        //	Summary source selection preference
        public enum SeriesDirections
        {
            /// <summary>
            /// ByRow is 0, so it is the starting _seriesDirection.
            /// </summary>
            ByRow,
            ByColumn
        }
        ;

        //	Alternative graphical representations of distinct properties
        public enum ZoneTypes
        {
            /// <summary>
            /// Zone is 0, so every slot of a freshly allocated zone type array reads as Zone until
            /// SetZoneType changes it.
            /// </summary>
            Zone,
            ConstLine
        }
        ;


        //	=========================================
        //	BASIC CLASS-JUMP CONSTANT FIELDS
        //	=========================================

        //	ChartFX general madness
        public const short GEN_PROP_COUNT = 48;
        /// <summary>
        /// Each string equals its identifier without the leading s. The static Is*Prop helpers sort
        /// names by prefix, so none of these general names may start with Axis, Grid, Label or
        /// Zone, and only SeriesDir and SeriesIncr start with Series, which IsSerProp excludes by
        /// exact name.
        /// </summary>
        public const string
            sBackColor = "BackColor",
            sBackImage = "BackImage",
            sBackImageFmt = "BackImageFmt",
            sBarStyle = "BarStyle",
            sBorders = "Borders",
            sBorderColor = "BorderColor",
            sBorderWidth = "BorderWidth",
            sCandlestick = "Candlestick",
            sColHeaders = "ColHeaders",
            sConnectLines = "ConnectLines",
            sConnectStyle = "ConnectStyle",
            sDataCols = "DataCols",
            sDataRows = "DataRows",
            sDPtLabels = "DPtLabels",
            sDPtLabelColor = "DPtLabelColor",
            sDPtLabelFont = "DPtLabelFont",
            sDPtLabelFontName = "DPtLabelFontName",
            sDPtLabelFontSize = "DPtLabelFontSize",
            sDPtLabelFontStyle = "DPtLabelFontStyle",
            sGradients = "Gradients",
            sHorizontal = "Horizontal",
            sLegendBackColor = "LegendBackColor",
            sLegendFont = "LegendFont",
            sLegendFontName = "LegendFontName",
            sLegendFontSize = "LegendFontSize",
            sLegendFontStyle = "LegendFontStyle",
            sLegendLayout = "LegendLayout",
            sLegendTextColor = "LegendTextColor",
            sLegendTextTrunc = "LegendTextTrunc",
            sLine2DWidth = "Line2DWidth",
            sLineStyle = "LineStyle",
            sMarkers = "Markers",
            sMarkerSize = "MarkerSize",
            sPerspective = "Perspective",
            sPlotColor = "PlotColor",
            sPlotType = "PlotType",
            sRowHeaders = "RowHeaders",
            sSeriesDir = "SeriesDir",
            sSeriesIncr = "SeriesIncr",
            sStack = "Stack",
            sTitle = "Title",
            sTitleBackColor = "TitleBackColor",
            sTitleColor = "TitleColor",
            sTitleFont = "TitleFont",
            sTitleFontName = "TitleFontName",
            sTitleFontSize = "TitleFontSize",
            sTitleFontStyle = "TitleFontStyle",
            sTitleLayout = "TitleLayout",
            sTitleWrap = "TitleWrap";

        //	... and axes
        public const short AXIS_PROP_COUNT = 25;
        /// <summary>
        /// Every name here starts with Axis, Grid or Label, the prefixes IsAxisProp tests, so a new
        /// axis property name needs one of them to be classed as an axis property.
        /// </summary>
        public const string
            sAxisBounds = "AxisBounds",
            sAxisColor = "AxisColor",
            sAxisFitLabel = "AxisFitLabel",
            sAxisMax = "AxisMax",
            sAxisMin = "AxisMin",
            sAxisNumFmt = "AxisNumFmt",
            sAxisScale = "AxisScale",
            sAxisStep = "AxisStep",
            sAxisStyle = "AxisStyle",
            sAxisTitle = "AxisTitle",
            sAxisTitleColor = "AxisTitleColor",
            sAxisTitleBackColor = "AxisTitleBackColor",
            sAxisTitleFont = "AxisTitleFont",
            sAxisTitleFontName = "AxisTitleFontName",
            sAxisTitleFontSize = "AxisTitleFontSize",
            sAxisTitleFontStyle = "AxisTitleFontStyle",
            sAxisWidth = "AxisWidth",
            sAxisFactor = "AxisFactor",
            sGridColor = "GridColor",
            sGridStyle = "GridStyle",
            sGridWidth = "GridWidth",
            sLabelAngle = "LabelAngle",
            sLabelColor = "LabelColor",
            sLabelBackColor = "LabelBackColor",
            sLabelFont = "LabelFont",
            sLabelFontName = "LabelFontName",
            sLabelFontSize = "LabelFontSize",
            sLabelFontStyle = "LabelFontStyle",
            sLabelTrunc = "LabelTrunc";

        //	Counter for axes
        public const short NUM_AXES = 4;

        //  ... and series
        public const short SER_PROP_COUNT = 13;
        /// <summary>
        /// All of these start with Series, so IsSerProp returns true for each of them.
        /// </summary>
        public const string
            sSeriesBarStyle = "SeriesBarStyle",
            sSeriesBorder = "SeriesBorder",
            sSeriesBorderColor = "SeriesBorderColor",
            sSeriesBorderWidth = "SeriesBorderWidth",
            sSeriesColor = "SeriesColor",
            sSeriesConnect = "SeriesConnect",
            sSeriesDPLabels = "SeriesDPLabels",
            sSeriesExplode = "SeriesExplode",
            sSeriesGradient = "SeriesGradient",
            sSeriesGradientColor = "SeriesGradientColor",
            sSeriesLineStyle = "SeriesLineStyle",
            sSeriesLineWidth = "SeriesLineWidth",
            sSeriesMarkerSize = "SeriesMarkerSize",
            sSeriesMarkerType = "SeriesMarkerType",
            sSeriesType = "SeriesType",
            sSeriesYAxis = "SeriesYAxis";

        // ... and zones of interest lines and symbols
        public const short ZONE_PROP_COUNT = 15;
        /// <summary>
        /// All start with Zone, the single prefix IsZoneProp checks.
        /// </summary>
        public const string
            sZoneAxis = "ZoneAxis",
            sZoneType = "ZoneType",
            sZoneName = "ZoneName",
            sZoneFrom = "ZoneFrom",
            sZoneTo = "ZoneTo",
            sZoneLabel = "ZoneLabel",
            sZoneLabelColor = "ZoneLabelColor",
            sZoneFontName = "ZoneFontName",
            sZoneFontSize = "ZoneFontSize",
            sZoneFontBold = "ZoneFontBold",
            sZoneFontItal = "ZoneFontItal",
            sZoneLineWidth = "ZoneLineWidth",
            sZoneLineStyle = "ZoneLineStyle",
            sZoneSeries = "ZoneSeries",
            sZoneColor = "ZoneColor";


        //	Query modi specialties

        public const short ALLSERIES = -1;


        // Total property root count (f. VChartDrv)
        public const short PROP_COUNT = 101;


        public const short NUM_CHARTS = -8;

        #endregion




        //	Pane title separator
        public const string MemberSeparator = " : ";

        //	Undetermined and undefined setting markers
        public const int Indeterminate = -2;
        public const int Undefined = -1;

        //	Font style flags
        public const short Regular = 0;
        /// <summary>
        /// These flag values equal System.Drawing.FontStyle.Bold and Italic, and BoldItalic (3) is
        /// Bold | Italic.
        /// </summary>
        public const short Bold = 1;
        public const short Italic = 2;
        public const short BoldItalic = 3;
        


        #region Private_Global_Variables
        //  Axes
        private AxisBoundsTypes[] _axisBounds;
        /// <summary>
        /// The constructor allocates each axis array with NUM_AXES (4) slots indexed by (int)Axis,
        /// so X is slot 0 and Y2 slot 3. Color slots start as default(Color), which equals
        /// Color.Empty, and Font and string slots start null.
        /// </summary>
        private Color[] _axisColor;
        private FitAxisLabelTypes[] _axisFitLabels;
        private Color[] _axisGridLineColor;
        private LineStyles[] _axisGridLineStyle;
        private short[] _axisGridLineThickness;
        private short[] _axisLabelAngle;
        private Color[] _axisLabelColor;
        private Font[] _axisLabelFont;
        private short[] _axisLabelTruncateLength;
        private AxisScaleTypes[] _axisScaleType;
        private int[] _axisScaleFactor;
        private double[] _axisScaleMinimum;
        private double[] _axisScaleMaximum;
        private short[] _axisScaleStep;
        private string[] _axisTitle;
        private Color[] _axisTitleColor;
        private Font[] _axisTitleFont;
        private short[] _axisThickness;

        //  Series
        private short _borderWidth = 1;
        /// <summary>
        /// Per-series overrides are kept in Hashtables keyed by the boxed int series index, and a
        /// series without a key gets the fallback chosen in its Get method. Values are boxed in
        /// their exact type, for instance short for line width and marker size, and the getters
        /// unbox with that same type.
        /// </summary>
        private Hashtable _seriesBorderColor;
        private Hashtable _seriesColor;
        private Hashtable _seriesConnect;
        private Hashtable _seriesDPLabel;
        /// <summary>
        /// The explode table and _seriesYAxis encode their flag by key presence: a key means true
        /// and an absent key means false.
        /// </summary>
        private Hashtable _seriesExplode;
        private Hashtable _seriesGradient;
        private Hashtable _seriesGradientColor;
        private Hashtable _seriesLineStyle;
        private Hashtable _seriesLineWidth;
        private Hashtable _seriesMarkerSize;
        private Hashtable _seriesMarkerType;
        private Hashtable _seriesType;
        private Hashtable _seriesYAxis;

        private short _line2DThickness = 1;
        
        //  Zones
        private Axis[] _zoneAxis;
        /// <summary>
        /// Zone arrays stay null until SetZoneCount receives a positive count. Each such call
        /// allocates all fifteen arrays at that length.
        /// </summary>
        private ZoneTypes[] _zoneType;
        private string[] _zoneName;
        private double[] _zoneFrom;
        private double[] _zoneTo;
        private bool[] _zoneLabel;
        private Color[] _zoneLabelColor;
        private string[] _zoneFontName;
        private int[] _zoneFontSize;
        private bool[] _zoneFontBold;
        private bool[] _zoneFontItal;
        private int[] _zoneLineWidth;
        private LineStyles[] _zoneLineStyle;
        private int[] _zoneSeries;
        private Color[] _zoneColor;
        /// <summary>
        /// This is the count reported by GetZoneCount. SetZoneCount with a count below 1 resets it
        /// to 0 without touching the arrays.
        /// </summary>
        private int _zoneCount;

        //  General
        private bool _borders;
        /// <summary>
        /// The general flags all start false, since none has an initializer.
        /// </summary>
        private bool _candlestick;
        private bool _connectLines;
        private bool _gradients;
        private bool _horizontal;
        private bool _markers;
        private bool _stacked;
        private short _markerSize;

        //  Ad hoc
        private int _seriesIncrement = 1;

        /// <summary>
        /// Strings start as string.Empty and colors as Color.Empty; an unset color is told apart
        /// from a chosen one by comparing with Color.Empty.
        /// </summary>
        private string _backImageURL = string.Empty;
        private Color _backColor = Color.Empty;
        private BarStyles _barStyle = BarStyles.Default;
        private Color _borderColor = Color.Empty;
        private ConnectStyles _connectStyle = ConnectStyles.Default;
        private Color _dataPointLabelColor = Color.Empty;
        /// <summary>
        /// Each instance creates its own 10-point regular sans-serif Font for data point labels,
        /// legend and title, and the property getters hand out these same Font objects.
        /// </summary>
        private Font _dataPointLabelFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
        private Color _legendBackColor = Color.Empty;
        private Color _legendTextColor = Color.Empty;
        private Color _plotColor = Color.Empty;
        private Color _titleBackColor = Color.Empty;
        private Color _titleColor = Color.Empty;

        /// <summary>
        /// Enum fields without initializers start at their zero member: ImageFormats.Disabled,
        /// PerspectiveTypes._2D, PlotTypes.Bar, SeriesDirections.ByRow and
        /// DataPtLabelTypes.Disabled.
        /// </summary>
        private ImageFormats _backImageFormat;
        private LineStyles _lineStyle = LineStyles.Solid;
        private Font _legendFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
        private Font _titleFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
        private PerspectiveTypes _perspective;
        private Positions _legendPosition = Positions.RightCenter;
        private PlotTypes _plotType;
        private SeriesDirections _seriesDirection;
        private string _title = string.Empty;
        /// <summary>
        /// Title wrapping starts on.
        /// </summary>
        private bool _titleWrap = true;
        private Positions _titlePosition = Positions.TopCenter;
        private DataPtLabelTypes _dataPointLabel;

        #endregion Private_Global_Variables

        #region Instantiation_Methods

        /// <summary>
        /// Allocates every axis array at NUM_AXES length and an empty Hashtable for every series
        /// property, so axis and series accessors work right after construction. Zone arrays are
        /// left unallocated because their length comes from SetZoneCount.
        /// </summary>
        public ChartProperties()
        {
            //	Initialize chart's constituent axes, serie and zone arrays and hash tables
            //	to permitted dimensions. Direct member assignments will setup their "host"
            //	array structures. If not, indirect.... empty indices slots tell all.

            _axisBounds = new AxisBoundsTypes[NUM_AXES];
            _axisColor = new Color[NUM_AXES];
            _axisFitLabels = new FitAxisLabelTypes[NUM_AXES];
            _axisGridLineColor = new Color[NUM_AXES];
            _axisGridLineStyle = new LineStyles[NUM_AXES];
            _axisGridLineThickness = new short[NUM_AXES];
            _axisLabelAngle = new short[NUM_AXES];
            _axisLabelColor = new Color[NUM_AXES];
            _axisLabelFont = new Font[NUM_AXES];
            _axisLabelTruncateLength = new short[NUM_AXES];
            _axisScaleMinimum = new double[NUM_AXES];
            _axisScaleMaximum = new double[NUM_AXES];
            _axisScaleStep = new short[NUM_AXES];
            _axisScaleType = new AxisScaleTypes[NUM_AXES];
            _axisScaleFactor = new int[NUM_AXES];
            _axisThickness = new short[NUM_AXES];
            _axisTitle = new string[NUM_AXES];
            _axisTitleColor = new Color[NUM_AXES];
            _axisTitleFont = new Font[NUM_AXES];

            // These are thirteen tables, the same set that ClearSeries empties.
            _seriesBorderColor = new Hashtable();
            _seriesColor = new Hashtable();
            _seriesConnect = new Hashtable();
            _seriesDPLabel = new Hashtable();
            _seriesExplode = new Hashtable();
            _seriesGradient = new Hashtable();
            _seriesGradientColor = new Hashtable();
            _seriesLineStyle = new Hashtable();
            _seriesLineWidth = new Hashtable();
            _seriesMarkerSize = new Hashtable();
            _seriesMarkerType = new Hashtable();
            _seriesType = new Hashtable();
            _seriesYAxis = new Hashtable();

            //	No ZUI(s) defined yet - but for those in process
            _zoneCount = 0;
        }

        #endregion Instantiation_Methods

        #region Properties

        /// <summary>
        /// The property accessors store and return the field as given, with no range or null
        /// checks; Color.Empty is the starting value of every color property.
        /// </summary>
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        public string BackImageURL
        {
            get { return _backImageURL; }
            set { _backImageURL = value; }
        }

        public ImageFormats BackImageFormat
        {
            get { return _backImageFormat; }
            set { _backImageFormat = value; }
        }

        public BarStyles BarStyle
        {
            get { return _barStyle; }
            set { _barStyle = value; }
        }

        public bool DisplayBorders
        {
            get { return _borders; }
            set { _borders = value; }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        /// <summary>
        /// Starts at 1, and any short, including zero or a negative value, is accepted.
        /// </summary>
        public short BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        public bool DisplayCandlestick
        {
            get { return _candlestick; }
            set { _candlestick = value; }
        }

        public bool DisplayConnectLines
        {
            get { return _connectLines; }
            set { _connectLines = value; }
        }

        public ConnectStyles ConnectStyle
        {
            get { return _connectStyle; }
            set { _connectStyle = value; }
        }

        /// <summary>
        /// Holds a DataPtLabelTypes value, possibly several flags OR'd together; it starts at
        /// Disabled (0).
        /// </summary>
        public DataPtLabelTypes DataPointLabel
        {
            get { return _dataPointLabel; }
            set { _dataPointLabel = value; }
        }

        public Color DataPointLabelColor
        {
            get { return _dataPointLabelColor; }
            set { _dataPointLabelColor = value; }
        }

        /// <summary>
        /// Returns the stored Font object itself. A null value is accepted, and later reads then
        /// return null.
        /// </summary>
        public Font DataPointLabelFont
        {
            get { return _dataPointLabelFont; }
            set { _dataPointLabelFont = value; }
        }

        public bool Gradients
        {
            get { return _gradients; }
            set { _gradients = value; }
        }

        public bool Horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }

        public Color LegendBackColor
        {
            get { return _legendBackColor; }
            set { _legendBackColor = value; }
        }

        public Font LegendFont
        {
            get { return _legendFont; }
            set { _legendFont = value; }
        }

        /// <summary>
        /// Starts at RightCenter.
        /// </summary>
        public Positions LegendPosition
        {
            get { return _legendPosition; }
            set { _legendPosition = value; }
        }

        public Color LegendTextColor
        {
            get { return _legendTextColor; }
            set { _legendTextColor = value; }
        }

        public LineStyles LineStyle
        {
            get { return _lineStyle; }
            set { _lineStyle = value; }
        }

        /// <summary>
        /// Starts at 1.
        /// </summary>
        public short Line2DThickness
        {
            get { return _line2DThickness; }
            set { _line2DThickness = value; }
        }

        public bool DisplayMarkers
        {
            get { return _markers; }
            set { _markers = value; }
        }

        /// <summary>
        /// Starts at 0 because _markerSize has no initializer, unlike BorderWidth and
        /// Line2DThickness.
        /// </summary>
        public short MarkerSize
        {
            get { return _markerSize; }
            set { _markerSize = value; }
        }

        public PerspectiveTypes Perspective
        {
            get { return _perspective; }
            set { _perspective = value; }
        }
        public Color PlotColor
        {
            get { return _plotColor; }
            set { _plotColor = value; }
        }

        /// <summary>
        /// Starts at PlotTypes.Bar, the zero value. A per-series type set with SetSeriesType is
        /// kept apart in _seriesType and does not change this value.
        /// </summary>
        public PlotTypes PlotType
        {
            get { return _plotType; }
            set { _plotType = value; }
        }

        public SeriesDirections SeriesDirection
        {
            get { return _seriesDirection; }
            set { _seriesDirection = value; }
        }

        /// <summary>
        /// Starts at 1; zero and negative values are stored as given.
        /// </summary>
        public int SeriesIncrement
        {
            get { return _seriesIncrement; }
            set { _seriesIncrement = value; }
        }

        public bool DisplayStacked
        {
            get { return _stacked; }
            set { _stacked = value; }
        }

        /// <summary>
        /// Starts as string.Empty; null is stored as given.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public Color TitleBackColor
        {
            get { return _titleBackColor; }
            set { _titleBackColor = value; }
        }

        public Color TitleColor
        {
            get { return _titleColor; }
            set { _titleColor = value; }
        }

        public Font TitleFont
        {
            get { return _titleFont; }
            set { _titleFont = value; }
        }

        public Positions TitlePosition
        {
            get { return _titlePosition; }
            set { _titlePosition = value; }
        }

        public bool TitleWrap
        {
            get { return _titleWrap; }
            set { _titleWrap = value; }
        }
        #endregion Properties

        #region Axes_Properties
        //	========================
        //	AXIS PROPERTY ROUTINES
        //  ========================
        public AxisBoundsTypes GetAxisBounds(Axis axis)
        {
            // Every axis getter and setter casts the Axis value to an index into its array. X, Y,
            // Z and Y2 give 0 to 3, while Axis.All (-1) or any cast value above 3 throws
            // IndexOutOfRangeException. A slot never set returns the array's zero value.
            return _axisBounds[(int)axis];
        }

        /// <summary>
        /// Stores the mode only. The bound values live in separate arrays set by
        /// SetAxisScaleMinimum and SetAxisScaleMaximum, and nothing here ties them to this mode.
        /// </summary>
        public void SetAxisBounds(Axis axis, AxisBoundsTypes bounds)
        {
            _axisBounds[(int)axis] = bounds;
        }

        public Color GetAxisColor(Axis axis)
        {
            return _axisColor[(int)axis];
        }

        public void SetAxisColor(Axis axis, Color color)
        {
            _axisColor[(int)axis] = color;
        }

        public FitAxisLabelTypes GetAxisFitLabels(Axis axis)
        {
            return _axisFitLabels[(int)axis];
        }

        public void SetAxisFitLabels(Axis axis, FitAxisLabelTypes ftyp)
        {
            _axisFitLabels[(int)axis] = ftyp;
        }

        public Color GetAxisGridLineColor(Axis axis)
        {
            return _axisGridLineColor[(int)axis];
        }

        public void SetAxisGridLineColor(Axis axis, Color color)
        {
            _axisGridLineColor[(int)axis] = color;
        }

        /// <summary>
        /// An axis whose grid style was never set reads as LineStyles.Disabled (0), not Default.
        /// </summary>
        public LineStyles GetAxisGridStyle(Axis axis)
        {
            return _axisGridLineStyle[(int)axis];
        }

        public void SetAxisGridStyle(Axis axis, LineStyles style)
        {
            _axisGridLineStyle[(int)axis] = style;
        }

        public short GetAxisGridLineThickness(Axis axis)
        {
            return _axisGridLineThickness[(int)axis];
        }

        public void SetAxisGridLineThickness(Axis axis, short thickness)
        {
            _axisGridLineThickness[(int)axis] = thickness;
        }

        public short GetAxisLabelAngle(Axis axis)
        {
            return _axisLabelAngle[(int)axis];
        }

        public void SetAxisLabelAngle(Axis axis, short angle)
        {
            _axisLabelAngle[(int)axis] = angle;
        }

        public Color GetAxisLabelColor(Axis axis)
        {
            return _axisLabelColor[(int)axis];
        }

        public void SetAxisLabelColor(Axis axis, Color color)
        {
            _axisLabelColor[(int)axis] = color;
        }

        /// <summary>
        /// Returns null for an axis whose label font was never set, since Font slots start null.
        /// </summary>
        public Font GetAxisLabelFont(Axis axis)
        {
            return _axisLabelFont[(int)axis];
        }

        public void SetAxisLabelFont(Axis axis, Font font)
        {
            _axisLabelFont[(int)axis] = font;
        }

        public short GetAxisLabelTruncateLength(Axis axis)
        {
            return _axisLabelTruncateLength[(int)axis];
        }

        public void SetAxisLabelTruncateLength(Axis axis, short length)
        {
            _axisLabelTruncateLength[(int)axis] = length;
        }

        public AxisScaleTypes GetAxisScaleType(Axis axis)
        {
            return _axisScaleType[(int)axis];
        }

        public void SetAxisScaleType(Axis axis, AxisScaleTypes scaleType)
        {
            _axisScaleType[(int)axis] = scaleType;
        }

        public int GetAxisScaleFactor(Axis axis)
        {
            return _axisScaleFactor[(int)axis];
        }

        public void SetAxisScaleFactor(Axis axis, int factor)
        {
            _axisScaleFactor[(int)axis] = factor;
        }

        public double GetAxisScaleMinimum(Axis axis)
        {
            return _axisScaleMinimum[(int)axis];
        }

        /// <summary>
        /// Unset minimum and maximum both read 0.0. The minimum is stored without comparing it to
        /// the maximum.
        /// </summary>
        public void SetAxisScaleMinimum(Axis axis, double minimumValue)
        {
            _axisScaleMinimum[(int)axis] = minimumValue;
        }

        public double GetAxisScaleMaximum(Axis axis)
        {
            return _axisScaleMaximum[(int)axis];
        }

        public void SetAxisScaleMaximum(Axis axis, double maximumValue)
        {
            _axisScaleMaximum[(int)axis] = maximumValue;
        }

        public short GetAxisScaleStep(Axis axis)
        {
            return _axisScaleStep[(int)axis];
        }

        public void SetAxisScaleStep(Axis axis, short steps)
        {
            _axisScaleStep[(int)axis] = steps;
        }

        public short GetAxisThickness(Axis axis)
        {
            return _axisThickness[(int)axis];
        }

        public void SetAxisThickness(Axis axis, short thickness)
        {
            _axisThickness[(int)axis] = thickness;
        }

        /// <summary>
        /// Returns null, not string.Empty, for an axis whose title was never set.
        /// </summary>
        public string GetAxisTitle(Axis axis)
        {
            return _axisTitle[(int)axis];
        }

        public void SetAxisTitle(Axis axis, string title)
        {
            _axisTitle[(int)axis] = title;
        }

        public Color GetAxisTitleColor(Axis axis)
        {
            return _axisTitleColor[(int)axis];
        }

        public void SetAxisTitleColor(Axis axis, Color color)
        {
            _axisTitleColor[(int)axis] = color;
        }

        public Font GetAxisTitleFont(Axis axis)
        {
            return _axisTitleFont[(int)axis];
        }

        public void SetAxisTitleFont(Axis axis, Font font)
        {
            _axisTitleFont[(int)axis] = font;
        }
        #endregion Axes

        #region Series_Properties
        //	=========================
        //	SERIES PROPERTY ROUTINES
        //	=========================

        public void ClearSeries()
        {
            // Empties every per-series table, so all series fall back to their getters' defaults;
            // general, axis and zone settings are untouched. A caller holding a table from one of
            // the Get...s methods sees it emptied too, because the same objects are cleared.
            _seriesBorderColor.Clear();
            _seriesColor.Clear();
            _seriesConnect.Clear();
            _seriesDPLabel.Clear();
            _seriesExplode.Clear();
            _seriesGradient.Clear();
            _seriesGradientColor.Clear();
            _seriesLineStyle.Clear();
            _seriesLineWidth.Clear();
            _seriesMarkerSize.Clear();
            _seriesMarkerType.Clear();
            _seriesType.Clear();
            _seriesYAxis.Clear();
        }

        /// <summary>
        /// The Get...s methods return the live Hashtable, not a copy, so a caller's changes go
        /// straight into this object's state. A value added that way must be boxed in the type the
        /// single-series getter unboxes, or that getter throws InvalidCastException.
        /// </summary>
        public Hashtable GetSeriesBorderColors()
        {
            return _seriesBorderColor;
        }

        /// <summary>
        /// Looks the series up by boxed int key, and a missing series yields Color.Empty. For
        /// example, after SetSeriesBorderColor(2, Color.Red), index 2 gives Red and index 3 gives
        /// Empty.
        /// </summary>
        public Color GetSeriesBorderColor(int serIndex)
        {
            return _seriesBorderColor.Contains(serIndex) ? (Color)_seriesBorderColor[serIndex] : Color.Empty;
        }

        /// <summary>
        /// The indexer adds or overwrites, so setting the same series twice keeps the last color.
        /// An entry goes away only through ClearSeries or through the returned table.
        /// </summary>
        public void SetSeriesBorderColor(int serIndex, Color color)
        {
            _seriesBorderColor[serIndex] = color;
        }

        public Hashtable GetSeriesColors()
        {
            return _seriesColor;
        }

        public Color GetSeriesColor(int serIndex)
        {
            return _seriesColor.Contains(serIndex) ? (Color)_seriesColor[serIndex] : Color.Empty;
        }

        public void SetSeriesColor(int serIndex, Color color)
        {
            _seriesColor[serIndex] = color;
        }

        public Hashtable GetSeriesConnectStyles()
        {
            return _seriesConnect;
        }

        /// <summary>
        /// Falls back to ConnectStyles.Default (-1) when the series has no entry.
        /// </summary>
        public ConnectStyles GetSeriesConnectStyle(int serIndex)
        {
            return _seriesConnect.Contains(serIndex) ? (ConnectStyles)_seriesConnect[serIndex] : ConnectStyles.Default;
        }

        public void SetSeriesConnectStyle(int serIndex, ConnectStyles style)
        {
            _seriesConnect[serIndex] = style;
        }

        public Hashtable GetSeriesDataPointLabels()
        {
            return _seriesDPLabel;
        }

        /// <summary>
        /// Falls back to DataPtLabelTypes.Default (-1); a stored value may combine several flags.
        /// </summary>
        public DataPtLabelTypes GetSeriesDataPointLabel(int serIndex)
        {
            return _seriesDPLabel.Contains(serIndex) ? (DataPtLabelTypes)_seriesDPLabel[serIndex] : DataPtLabelTypes.Default;
        }

        public void SetSeriesDataPointLabel(int serIndex, DataPtLabelTypes label)
        {
            _seriesDPLabel[serIndex] = label;
        }

        public Hashtable GetSeriesExplodes()
        {
            return _seriesExplode;
        }

        /// <summary>
        /// Returns true exactly when the series index is a key. The stored value is never read, so
        /// a false placed through GetSeriesExplodes still counts as exploded.
        /// </summary>
        public bool GetSeriesExplode(int serIndex)
        {
            return _seriesExplode.Contains(serIndex);
        }

        /// <summary>
        /// Returns early when the table already matches the request: true with the key present, or
        /// false with it absent. Otherwise true adds the key with value true and false removes it,
        /// so key presence stays the only state.
        /// </summary>
        public void SetSeriesExplode(int serIndex, bool explode)
        {
            if ((explode && _seriesExplode.Contains(serIndex)) || (!explode && !_seriesExplode.Contains(serIndex)))
                return;
            if (explode)
                _seriesExplode[serIndex] = true;
            else
                _seriesExplode.Remove(serIndex);
        }

        public Hashtable GetSeriesGradients()
        {
            return _seriesGradient;
        }

        /// <summary>
        /// Unlike the other series getters, the fallback here is DisplaySettings.Automatic (1),
        /// because DisplaySettings has no Default member.
        /// </summary>
        public DisplaySettings GetSeriesGradient(int serIndex)
        {
            return _seriesGradient.Contains(serIndex) ? (DisplaySettings)_seriesGradient[serIndex] : DisplaySettings.Automatic;
        }

        public void SetSeriesGradient(int serIndex, DisplaySettings display)
        {
            _seriesGradient[serIndex] = display;
        }

        public Hashtable GetSeriesGradientColors()
        {
            return _seriesGradientColor;
        }

        public Color GetSeriesGradientColor(int serIndex)
        {
            return _seriesGradientColor.Contains(serIndex) ? (Color)_seriesGradientColor[serIndex] : Color.Empty;
        }

        public void SetSeriesGradientColor(int serIndex, Color color)
        {
            _seriesGradientColor[serIndex] = color;
        }

        public Hashtable GetSeriesLineStyles()
        {
            return _seriesLineStyle;
        }

        public LineStyles GetSeriesLineStyle(int serIndex)
        {
            return _seriesLineStyle.Contains(serIndex) ? (LineStyles)_seriesLineStyle[serIndex] : LineStyles.Default;
        }

        public void SetSeriesLineStyle(int serIndex, LineStyles style)
        {
            _seriesLineStyle[serIndex] = style;
        }

        public Hashtable GetSeriesLineWidths()
        {
            return _seriesLineWidth;
        }

        /// <summary>
        /// Returns -1 for a series with no entry. The stored value must be a boxed short:
        /// SetSeriesLineWidth stores one, but an int added through GetSeriesLineWidths would make
        /// the unboxing cast throw.
        /// </summary>
        public short GetSeriesLineWidth(int serIndex)
        {
            return _seriesLineWidth.Contains(serIndex) ? (short)_seriesLineWidth[serIndex] : (short)-1;
        }

        public void SetSeriesLineWidth(int serIndex, short width)
        {
            _seriesLineWidth[serIndex] = width;
        }

        public Hashtable GetSeriesMarkerSizes()
        {
            return _seriesMarkerSize;
        }

        /// <summary>
        /// Uses the same -1 fallback and short unboxing as GetSeriesLineWidth.
        /// </summary>
        public short GetSeriesMarkerSize(int serIndex)
        {
            return _seriesMarkerSize.Contains(serIndex) ? (short)_seriesMarkerSize[serIndex] : (short)-1;
        }

        public void SetSeriesMarkerSize(int serIndex, short size)
        {
            _seriesMarkerSize[serIndex] = size;
        }

        public Hashtable GetSeriesMarkerTypes()
        {
            return _seriesMarkerType;
        }

        /// <summary>
        /// Falls back to MarkerTypes.Default (-1).
        /// </summary>
        public MarkerTypes GetSeriesMarkerType(int serIndex)
        {
            return _seriesMarkerType.Contains(serIndex) ? (MarkerTypes)_seriesMarkerType[serIndex] : MarkerTypes.Default;
        }

        public void SetSeriesMarkerType(int serIndex, MarkerTypes style)
        {
            _seriesMarkerType[serIndex] = style;
        }

        public Hashtable GetSeriesTypes()
        {
            return _seriesType;
        }

        /// <summary>
        /// Falls back to PlotTypes.Default, which has the same value (-8) as Radar, so a stored
        /// Radar and a missing entry return the same value.
        /// </summary>
        public PlotTypes GetSeriesType(int serIndex)
        {
            return _seriesType.Contains(serIndex) ? (PlotTypes)_seriesType[serIndex] : PlotTypes.Default;
        }

        public void SetSeriesType(int serIndex, PlotTypes type)
        {
            _seriesType[serIndex] = type;
        }

        public Hashtable GetSeriesYAxes()
        {
            return _seriesYAxis;
        }

        /// <summary>
        /// A presence-only flag like GetSeriesExplode: it is true when the series has a key,
        /// whatever value is stored under it.
        /// </summary>
        public bool GetSeriesYAxis(int serIndex)
        {
            return _seriesYAxis.Contains(serIndex);
        }

        /// <summary>
        /// Uses the same add-or-remove logic as SetSeriesExplode: it returns early when the state
        /// already matches, and otherwise adds the key for true or removes it for false.
        /// </summary>
        public void SetSeriesYAxis(int serIndex, bool yaxis)
        {
            if ((yaxis && _seriesYAxis.Contains(serIndex)) || (!yaxis && !_seriesYAxis.Contains(serIndex)))
                return;

            if (yaxis)
                _seriesYAxis[serIndex] = true;
            else
                _seriesYAxis.Remove(serIndex);
        }
        #endregion Series

        #region Zones_Properties
        //	==================================
        //	ZONE/LINE-REL-PROPERTY ROUTINES
        //	==================================

        public int GetZoneCount()
        {
            // Reports the last positive count set, or 0 after construction or after SetZoneCount
            // with a value below 1.
            return _zoneCount;
        }

        /// <summary>
        /// Must be called before any per-zone accessor, since the arrays are null until then. A
        /// positive count replaces all fifteen arrays with fresh zero-filled ones and discards
        /// values set earlier, so set the count first and fill the zones afterwards. For example,
        /// SetZoneCount(3) makes indices 0 to 2 valid, each reading Axis.X, ZoneTypes.Zone, a null
        /// name and 0.0 bounds.
        /// </summary>
        public void SetZoneCount(int count)
        {
            // A zero or negative count only resets _zoneCount; arrays from an earlier positive
            // count stay allocated and reachable through the accessors.
            if (count < 1)
            {
                _zoneCount = 0;
                return;
            }

            _zoneCount = count;
            _zoneAxis = new Axis[count];
            _zoneType = new ZoneTypes[count];
            _zoneName = new string[count];
            _zoneFrom = new double[count];
            _zoneTo = new double[count];
            _zoneLabel = new bool[count];
            _zoneLabelColor = new Color[count];
            _zoneFontName = new string[count];
            _zoneFontSize = new int[count];
            _zoneFontBold = new bool[count];
            _zoneFontItal = new bool[count];
            _zoneLineWidth = new int[count];
            _zoneLineStyle = new LineStyles[count];
            _zoneSeries = new int[count];
            _zoneColor = new Color[count];
        }

        /// <summary>
        /// Every zone getter and setter indexes its array directly. iZone must lie from 0 to count
        /// - 1 of the last positive SetZoneCount, or IndexOutOfRangeException is thrown, and before
        /// any such call the null array gives NullReferenceException.
        /// </summary>
        public Axis GetZoneAxis(int iZone)
        {
            return _zoneAxis[iZone];
        }

        public void SetZoneAxis(int iZone, Axis axis)
        {
            _zoneAxis[iZone] = axis;
        }

        public string GetZoneName(int iZone)
        {
            return _zoneName[iZone];
        }

        public void SetZoneName(int iZone, string name)
        {
            _zoneName[iZone] = name;
        }

        public ZoneTypes GetZoneType(int iZone)
        {
            return _zoneType[iZone];
        }

        public void SetZoneType(int iZone, ZoneTypes type)
        {
            _zoneType[iZone] = type;
        }

        /// <summary>
        /// From and To are stored independently; neither is checked against the other or against
        /// the axis scale.
        /// </summary>
        public double GetZoneFrom(int iZone)
        {
            return _zoneFrom[iZone];
        }

        public void SetZoneFrom(int iZone, double from)
        {
            _zoneFrom[iZone] = from;
        }

        public double GetZoneTo(int iZone)
        {
            return _zoneTo[iZone];
        }

        public void SetZoneTo(int iZone, double to)
        {
            _zoneTo[iZone] = to;
        }

        public bool GetZoneLabel(int iZone)
        {
            return _zoneLabel[iZone];
        }

        public void SetZoneLabel(int iZone, bool label)
        {
            _zoneLabel[iZone] = label;
        }

        public Color GetZoneLabelColor(int iZone)
        {
            return _zoneLabelColor[iZone];
        }

        public void SetZoneLabelColor(int iZone, Color color)
        {
            _zoneLabelColor[iZone] = color;
        }

        public string GetZoneFontName(int iZone)
        {
            return _zoneFontName[iZone];
        }

        public void SetZoneFontName(int iZone, string fnam)
        {
            _zoneFontName[iZone] = fnam;
        }

        public int GetZoneFontSize(int iZone)
        {
            return _zoneFontSize[iZone];
        }

        public void SetZoneFontSize(int iZone, int size)
        {
            _zoneFontSize[iZone] = size;
        }

        public bool GetZoneFontBold(int iZone)
        {
            return _zoneFontBold[iZone];
        }

        public void SetZoneFontBold(int iZone, bool bold)
        {
            _zoneFontBold[iZone] = bold;
        }

        public bool GetZoneFontItal(int iZone)
        {
            return _zoneFontItal[iZone];
        }

        public void SetZoneFontItal(int iZone, bool ital)
        {
            _zoneFontItal[iZone] = ital;
        }

        public int GetZoneLineWidth(int iZone)
        {
            return _zoneLineWidth[iZone];
        }

        public void SetZoneLineWidth(int iZone, int width)
        {
            _zoneLineWidth[iZone] = width;
        }

        public LineStyles GetZoneLineStyle(int iZone)
        {
            return _zoneLineStyle[iZone];
        }

        public void SetZoneLineStyle(int iZone, LineStyles style)
        {
            _zoneLineStyle[iZone] = style;
        }

        public int GetZoneSeries(int iZone)
        {
            return _zoneSeries[iZone];
        }

        public void SetZoneSeries(int iZone, int ser)
        {
            _zoneSeries[iZone] = ser;
        }

        public Color GetZoneColor(int iZone)
        {
            return _zoneColor[iZone];
        }

        public void SetZoneColor(int iZone, Color color)
        {
            _zoneColor[iZone] = color;
        }
        #endregion Zones

        #region Property_Camelcase_Match_Functions
        //	  ==========================================
        //	  STRING COMPARATOR PROPERTY NAME REL'D BOOLEANS
        //	  ==========================================

        public static bool IsAxisProp(string prop)
        {
            // Classifies by prefix, so every sAxis, sGrid and sLabel name returns true, as would
            // any other string with those starts. The sDPtLabel and sLegend names do not begin
            // with Label and return false, and a null prop throws NullReferenceException.
            if (prop.StartsWith("Axis") || prop.StartsWith("Grid") || prop.StartsWith("Label"))
                return true;
            return false;
        }

        public static bool IsSerProp(string prop)
        {
            // Uses the Series prefix with two exceptions. SeriesDir and SeriesIncr are general
            // chart settings, so IsSerProp("SeriesColor") is true while IsSerProp("SeriesDir") is
            // false. Equals here is an exact, case-sensitive comparison.
            if (prop.StartsWith("Series") && !(prop.Equals(sSeriesDir) || prop.Equals(sSeriesIncr)))
                return true;
            return false;
        }

        public static bool IsZoneProp(string prop)
        {
            // Every sZone name matches, and no general, axis or series name begins with Zone.
            return prop.StartsWith("Zone");
        }

        public static bool IsLineType(PlotTypes ptyp)
        {
            // True for Line, Scatter, Combo, Pareto and Default. Because Default and Radar share
            // -8, Radar also returns true.
            return (
                (ptyp == PlotTypes.Line) ||
                (ptyp == PlotTypes.Scatter) ||
                (ptyp == PlotTypes.Combo) ||
                (ptyp == PlotTypes.Default) ||
                (ptyp == PlotTypes.Pareto));
        }

        public static bool IsStackType(PlotTypes ptyp)
        {
            // Bar (0) and Area (-2) are the two types reported as stackable.
            return ((ptyp == PlotTypes.Bar) || (ptyp == PlotTypes.Area));
        }

        public static bool IsHorizontalType(PlotTypes ptyp)
        {
            // Bar and HighLow return true. ConvertHorizontal is a separate test that works on ad
            // hoc codes instead.
            return ((ptyp == PlotTypes.Bar) || (ptyp == PlotTypes.HighLow));
        }

        public static bool IsTickOnLabel(PlotTypes ptyp)
        {
            // Uses a negated list: every type returns true except Bar, HighLow, Gantt and Combo,
            // so for example Line and Pie give true and Bar gives false.
            return (
                !((ptyp == PlotTypes.Bar) ||
                (ptyp == PlotTypes.HighLow) ||
                (ptyp == PlotTypes.Gantt) ||
                (ptyp == PlotTypes.Combo)));
        }

        public static bool IsSimpleType(PlotTypes ptyp)
        {
            return (
                (ptyp == PlotTypes.Bar) ||
                (ptyp == PlotTypes.Line) ||
                (ptyp == PlotTypes.Area) ||
                (ptyp == PlotTypes.Combo));
        }

        public static bool IsComplexType(PlotTypes ptyp)
        {
            // True for Scatter, Bubble, Gantt and HighLow. HighLow and Gantt are also category
            // types, so this test and IsCategoryType can both be true.
            return (
                (ptyp == PlotTypes.Scatter) ||
                (ptyp == PlotTypes.Bubble) ||
                (ptyp == PlotTypes.Gantt) ||
                (ptyp == PlotTypes.HighLow));
        }

        public static bool IsCategoryType(PlotTypes ptyp)
        {
            // Builds on IsSimpleType and adds Pie, HighLow, Gantt and Pareto. So Bar, Line, Area,
            // Combo and those four return true, while Scatter, Bubble, Radar, Polar, Surface and
            // Contour return false.
            return (IsSimpleType(ptyp) ||
                (ptyp == PlotTypes.Pie) ||
                (ptyp == PlotTypes.HighLow) ||
                (ptyp == PlotTypes.Gantt) ||
                (ptyp == PlotTypes.Pareto));
        }

        //	======================================================
        //	ADHOC-TO-VCF SERVICES IDENTIFIER CONVERTORS
        //	======================================================

        public static PlotTypes ConvertPlotType(int adhocptyp)
        {
            // Integers from 1 to 22 are ad hoc codes and go through the switch. Each 2D and 3D
            // pair maps to one PlotTypes value, so the dimension is dropped here, and horizontal
            // or percent layout is reported by ConvertHorizontal and ConvertPctStacked.
            if (Enum.IsDefined(typeof(AdHocTypes), adhocptyp))
            {
                switch ((AdHocTypes)adhocptyp)
                {
                    // All eight bar variants (plain, horizontal, percent and percent horizontal)
                    // become Bar. For example, code 21 (PctHorzBar_2D) gives Bar here, true from
                    // ConvertHorizontal and true from ConvertPctStacked.
                    case AdHocTypes.Bar_2D:
                        return PlotTypes.Bar;
                    case AdHocTypes.Bar_3D:
                        return PlotTypes.Bar;
                    case AdHocTypes.HorzBar_2D:
                        return PlotTypes.Bar;
                    case AdHocTypes.HorzBar_3D:
                        return PlotTypes.Bar;
                    case AdHocTypes.PctBar_2D:
                        return PlotTypes.Bar;
                    case AdHocTypes.PctBar_3D:
                        return PlotTypes.Bar;
                    case AdHocTypes.PctHorzBar_2D:
                        return PlotTypes.Bar;
                    case AdHocTypes.PctHorzBar_3D:
                        return PlotTypes.Bar;
                    case AdHocTypes.Line_2D:
                        return PlotTypes.Line;
                    case AdHocTypes.Line_3D:
                        return PlotTypes.Line;
                    case AdHocTypes.Scatter_2D:
                        return PlotTypes.Scatter;
                    case AdHocTypes.Scatter_3D:
                        return PlotTypes.Scatter;
                    case AdHocTypes.Pie_2D:
                        return PlotTypes.Pie;
                    case AdHocTypes.Pie_3D:
                        return PlotTypes.Pie;
                    case AdHocTypes.Area_2D:
                        return PlotTypes.Area;
                    case AdHocTypes.Area_3D:
                        return PlotTypes.Area;
                    // The HiLo, HLC and OHLC codes, 13 to 18, all become HighLow.
                    case AdHocTypes.HiLo_2D:
                        return PlotTypes.HighLow;
                    case AdHocTypes.HiLo_3D:
                        return PlotTypes.HighLow;
                    case AdHocTypes.HLC_2D:
                        return PlotTypes.HighLow;
                    case AdHocTypes.HLC_3D:
                        return PlotTypes.HighLow;
                    case AdHocTypes.OHLC_2D:
                        return PlotTypes.HighLow;
                    case AdHocTypes.OHLC_3D:
                        return PlotTypes.HighLow;
                    default:
                        return PlotTypes.Default;
                }
            }
            // Integers outside the ad hoc range are accepted when they are already PlotTypes
            // values, 0 down to -13. So -1 returns Line, and 0 returns Bar because 0 is not an ad
            // hoc code. Anything else, such as 99, falls through to Default.
            if (Enum.IsDefined(typeof(PlotTypes), adhocptyp))
                return (PlotTypes)adhocptyp;
            return PlotTypes.Default;
        }

        public static bool ConvertHorizontal(int adhocptyp)
        {
            // True only for codes 9, 10, 21 and 22, the horizontal bar variants; PlotTypes values
            // and unknown integers return false.
            if (!Enum.IsDefined(typeof(AdHocTypes), adhocptyp))
                return false;
            return ((adhocptyp == (int)AdHocTypes.HorzBar_2D) ||
                (adhocptyp == (int)AdHocTypes.HorzBar_3D) ||
                (adhocptyp == (int)AdHocTypes.PctHorzBar_2D) ||
                (adhocptyp == (int)AdHocTypes.PctHorzBar_3D));
        }

        public static bool ConvertPctStacked(int adhocptyp)
        {
            // True only for codes 19 to 22, the percent bar variants including both horizontal
            // ones; everything else returns false.
            if (!Enum.IsDefined(typeof(AdHocTypes), adhocptyp))
                return false;

            return ((adhocptyp == (int)AdHocTypes.PctBar_2D) ||
                (adhocptyp == (int)AdHocTypes.PctBar_3D) ||
                (adhocptyp == (int)AdHocTypes.PctHorzBar_2D) ||
                (adhocptyp == (int)AdHocTypes.PctHorzBar_3D));
        }

        #endregion Property_Camelcase_Match_Functions
    }
}
