/*
 * A coloured value range on a scale. The empty constructor leaves Color as Color.Empty and both
 * bounds at 0.0, and nothing here requires FromValue to be at most ToValue.
 */
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	public class Zone
	{
		// Data members
		private Color _color;
		private double _from;
		private double _to;

		// Methods (c'tor, etc.)
		public Zone()
		{

		}

		// Public properties
		public double FromValue
		{
			get
			{
				return _from;
			}
			set
			{
				_from = value;
			}
		}
		public double ToValue
		{
			get
			{
				return _to;
			}
			set
			{
				_to = value;
			}
		}
		public Color Color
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
	}
}
