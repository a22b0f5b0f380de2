/*
 * Describes one scale of a gauge: bar, border, cap and label styling, the value range, position,
 * radius, start and sweep angles, step count and thickness. It also owns an IndicatorCollection
 * and a ZoneCollection for the pointers and coloured ranges drawn on it. The properties store and
 * return their fields unchecked, so nothing here enforces Min < Max, a positive radius or a
 * sensible angle. The constructor marks every numeric setting as unset with a sentinel value
 * instead of supplying a real default.
 */
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	public class Scale
	{
		// Data members
		private Color _barColor;
		private Color _borderColor;
		private GaugeProperties.Caps _cap;
		private Color _capColor;
		private int _capSize;
		private bool _factor;
		private bool _invert;
		private Color _labelColor;
		/// <summary>
		/// The setter keeps the caller's Font reference, so the scale and the caller share one Font
		/// object. The constructor leaves it null.
		/// </summary>
		private Font _labelFont;
		private GaugeProperties.LabelOrientations _labOrient;
		private GaugeProperties.LabelPositions _labPos;
		private double _max;
		private double _min;
		private int _posx;
		private int _posy;
		private int _radius;
		private GaugeProperties.ScaleTypes _scaleType;
		private int _startAngle;
		private int _steps;
		private int _sweep;
		private int _width;
		private IndicatorCollection _indicators;
		private ZoneCollection _zones;

		// Methods (c'tor, etc.)
		public Scale()
		{
			// The sentinels differ by field. CapSize, Radius, StartAngle, Steps and Thickness use
			// -1, while PosX, PosY and SweepAngle use int.MaxValue, so a reader must check each
			// one against its own marker.
			_barColor	  = Color.Empty;
			_borderColor  = Color.Empty;
			_cap		  = GaugeProperties.Caps.Default;
			_capColor	  = Color.Empty;
			_capSize	  = -1;
			_factor		  = false;
			_invert		  = false;
			_labelColor   = Color.Empty;
			_labelFont    = null;
			_labOrient	  = GaugeProperties.LabelOrientations.Default;
			_labPos		  = GaugeProperties.LabelPositions.Default;
			// NaN marks an unset bound. Any comparison with NaN is false, so a range test such as
			// value >= Min fails until both bounds are set.
			_max		  = double.NaN;
			_min		  = double.NaN;
			_posx		  = int.MaxValue;
			_posy		  = int.MaxValue;
			_radius		  = -1;
			_scaleType	  = GaugeProperties.ScaleTypes.Linear;
			_startAngle   = -1;
			_steps		  = -1;
			// The sweep uses int.MaxValue rather than -1, so a negative sweep can be stored as a
			// real value.
			_sweep		  = int.MaxValue;
			_width		  = -1;
			_indicators	  = new IndicatorCollection();
			_zones		  = new ZoneCollection();
		}

		// Public properties
		public Color BarColor
		{
			get
			{
				return _barColor;
			}
			set
			{
				_barColor = value;
			}
		}
		public Color BorderColor
		{
			get
			{
				return _borderColor;
			}
			set
			{
				_borderColor = value;
			}
		}
		public GaugeProperties.Caps Cap
		{
			get
			{
				return _cap;
			}
			set
			{
				_cap = value;
			}
		}
		public Color CapColor
		{
			get
			{
				return _capColor;
			}
			set
			{
				_capColor = value;
			}
		}
		public int CapSize
		{
			get
			{
				return _capSize;
			}
			set
			{
				_capSize = value;
			}
		}
		public bool Factor
		{
			get
			{
				return _factor;
			}
			set
			{
				_factor = value;
			}
		}
		public bool Invert
		{
			get
			{
				return _invert;
			}
			set
			{
				_invert = value;
			}
		}
		public Color LabelColor
		{
			get
			{
				return _labelColor;
			}
			set
			{
				_labelColor = value;
			}
		}
		public Font LabelFont
		{
			get
			{
				return _labelFont;
			}
			set
			{
				_labelFont = value;
			}
		}
		public GaugeProperties.LabelOrientations LabelOrientation
		{
			get
			{
				return _labOrient;
			}
			set
			{
				_labOrient = value;
			}
		}
		public GaugeProperties.LabelPositions LabelPosition
		{
			get
			{
				return _labPos;
			}
			set
			{
				_labPos = value;
			}
		}
		public double Max
		{
			get
			{
				return _max;
			}
			set
			{
				_max = value;
			}
		}
		public double Min
		{
			get
			{
				return _min;
			}
			set
			{
				_min = value;
			}
		}
		public int PosX
		{
			get
			{
				return _posx;
			}
			set
			{
				_posx = value;
			}
		}
		public int PosY
		{
			get
			{
				return _posy;
			}
			set
			{
				_posy = value;
			}
		}
		public int Radius
		{
			get
			{
				return _radius;
			}
			set
			{
				_radius = value;
			}
		}
		public GaugeProperties.ScaleTypes ScaleType
		{
			get
			{
				return _scaleType;
			}
			set
			{
				_scaleType = value;
			}
		}
		public int StartAngle
		{
			get
			{
				return _startAngle;
			}
			set
			{
				_startAngle = value;
			}
		}
		public int Steps
		{
			get
			{
				return _steps;
			}
			set
			{
				_steps = value;
			}
		}
		public int SweepAngle
		{
			get
			{
				return _sweep;
			}
			set
			{
				_sweep = value;
			}
		}
		public int Thickness
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
			}
		}
		/// <summary>
		/// Like Zones, this collection is created in the constructor. A caller can replace it, or
		/// set it to null, through this setter.
		/// </summary>
		public IndicatorCollection Indicators
		{
			get
			{
				return _indicators;
			}
			set
			{
				_indicators = value;
			}
		}
		public ZoneCollection Zones
		{
			get
			{
				return _zones;
			}
			set
			{
				_zones = value;
			}
		}
	}
}
