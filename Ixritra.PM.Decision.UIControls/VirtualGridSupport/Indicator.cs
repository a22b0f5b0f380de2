/*
 * A plain settings holder for one gauge indicator: colour, style, size, constancy, tooltip text
 * with its decimal count and value format, the value itself, and a zone-colour flag. Each property
 * reads or writes its own field with no checks.
 */
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	public class Indicator
	{
		// Data members
		private Color _color;
		private bool _constant;
		private int _size;
		private GaugeProperties.Indicators _style;
		private string _tip;
		private int _tipDec;
		private GaugeProperties.ValueFormats _tipFmt;
		private double _value;
		private bool _zoneClr;

		// Methods (c'tor, etc.)
		public Indicator()
		{
			// Size and Decimals start at -1, Style at Disabled, and Value at double.NaN, all as
			// "not set" markers. Because NaN == NaN is false, testing for an unset Value needs
			// double.IsNaN.
			_color	  = System.Drawing.Color.Empty;
			_constant = false;
			_size     = -1;
			_style    = GaugeProperties.Indicators.Disabled;
			_tip	  = null;
			_tipDec	  = -1;
			_tipFmt	  = GaugeProperties.ValueFormats.Default;
			_value	  = double.NaN;
			_zoneClr  = false;
		}

		// Public properties
		public System.Drawing.Color Color
		{
			get
			{
				return _color;
			}
			set
			{
				_color = value;
			}
		}
		public bool Constant
		{
			get
			{
				return _constant;
			}
			set
			{
				_constant = value;
			}
		}
		public int Size
		{
			get
			{
				return _size;
			}
			set
			{
				_size = value;
			}
		}
		public GaugeProperties.Indicators Style
		{
			get
			{
				return _style;
			}
			set
			{
				_style = value;
			}
		}
		public string Tip
		{
			get
			{
				return _tip;
			}
			set
			{
				_tip = value;
			}
		}
		public int Decimals
		{
			get
			{
				return _tipDec;
			}
			set
			{
				_tipDec = value;
			}
		}
		public GaugeProperties.ValueFormats Format 
		{
			get
			{
				return _tipFmt;
			}
			set
			{
				_tipFmt = value;
			}
		}
		public double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		public bool ZoneColor
		{
			get
			{
				return _zoneClr;
			}
			set
			{
				_zoneClr = value;
			}
		}
	}
}
