/*
 * Holds the settings for one gauge: colours, border, glare, palette, shading, shadow, title and
 * gauge type, plus an annotation collection and a scale collection. The nested enums define the
 * allowed value sets, and several of them reserve -1 for Disabled and 0 for Default. The
 * constructor fills every field with a "not chosen" marker rather than a concrete look. Two static
 * MapPosition overloads translate between Positions and System.Drawing.ContentAlignment. IsNeedle,
 * IsFiller and IsMarker sort an Indicators value into its band by comparing its integer value.
 */
using System;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	public class GaugeProperties
	{
		#region Constants
		/// <summary>
		/// A colon with a single space on each side, exposed as a public constant.
		/// </summary>
		public const string MemberSeparator = " : ";
		#endregion

		#region Enumerations
		public enum AnnotationTypes
		{
			Title,
			Footnote,
			Text,
			Image,
			Dashboard
		}
		/// <summary>
		/// Members after Default get implicit values counting up from 1 (Circle01 = 1 … Circle19 =
		/// 19, SemiCircle01 = 20, Thermometer03 = 50). Inserting a member shifts the integer value
		/// of every member after it.
		/// </summary>
		public enum Borders
		{
			Disabled = -1,
			Default = 0,
			Circle01,
			Circle02,
			Circle03,
			Circle04,
			Circle05,
			Circle06,
			Circle07,
			Circle08,
			Circle09,
			Circle10,
			Circle11,
			Circle12,
			Circle13,
			Circle14,
			Circle15,
			Circle16,
			Circle17,
			Circle18,
			Circle19,
			SemiCircle01,
			SemiCircle02,
			SemiCircle03,
			SemiCircle04,
			SemiCircle05,
			SemiCircle06,
			SemiCircle07,
			Rectangle01,
			Rectangle02,
			Rectangle03,
			Rectangle04,
			Linear01,
			Linear02,
			Linear03,
			Linear04,
			Linear05,
			Linear06,
			Linear07,
			Linear08,
			Linear09,
			Linear10,
			Linear11,
			Linear12,
			Linear13,
			Linear14,
			Linear15,
			Linear16,
			Linear17,
			Thermometer01,
			Thermometer02,
			Thermometer03
		}
		/// <summary>
		/// Cap01 through Cap21 take the implicit values 1 through 21, after Disabled = -1 and
		/// Default = 0.
		/// </summary>
		public enum Caps
		{
			Disabled = -1,
			Default = 0,
			Cap01,
			Cap02,
			Cap03,
			Cap04,
			Cap05,
			Cap06,
			Cap07,
			Cap08,
			Cap09,
			Cap10,
			Cap11,
			Cap12,
			Cap13,
			Cap14,
			Cap15,
			Cap16,
			Cap17,
			Cap18,
			Cap19,
			Cap20,
			Cap21
		}
		/// <summary>
		/// Numbering starts at 1, so default(FontSizes), which is 0, is not a named member.
		/// </summary>
		public enum FontSizes
		{
			Smallest = 1,
			Smaller,
			Medium,
			Larger,
			Largest
		}
		public enum GaugeTypes
		{
			Radial,
			Horizontal,
			Vertical,
			Digital
		}
		public enum ImageFormats
		{
			Default,
			Center,
			Fit,
			Tile,
			Clip
		}
		public enum ImagePlacements
		{
			FillControl,
			BehindGauge,
			InsideGauge
		}
		/// <summary>
		/// The explicit numbers form three contiguous bands: needles 0–20, fillers 21–43 and
		/// markers 44–53. IsNeedle, IsFiller and IsMarker test these ranges, so a new member must
		/// stay inside its band, and the end member named in those checks must be updated.
		/// </summary>
		public enum Indicators
		{
			Disabled = -1,
			NeedleDefault = 0,
			Needle01 = 1,
			Needle02 = 2,
			Needle03 = 3,
			Needle04 = 4,
			Needle05 = 5,
			Needle06 = 6,
			Needle07 = 7,
			Needle08 = 8,
			Needle09 = 9,
			Needle10 = 10,
			Needle11 = 11,
			Needle12 = 12,
			Needle13 = 13,
			Needle14 = 14,
			Needle15 = 15,
			Needle16 = 16,
			Needle17 = 17,
			Needle18 = 18,
			Needle19 = 19,
			Needle20 = 20,
			FillerDefault = 21,
			Filler01 = 22,
			Filler02 = 23,
			Filler03 = 24,
			Filler04 = 25,
			Filler05 = 26,
			Filler06 = 27,
			Filler07 = 28,
			Filler08 = 29,
			Filler09 = 30,
			Filler10 = 31,
			Filler11 = 32,
			Filler12 = 33,
			Filler13 = 34,
			Filler14 = 35,
			Filler15 = 36,
			Filler16 = 37,
			Filler17 = 38,
			Filler18 = 39,
			Filler19 = 40,
			Filler20 = 41,
			Filler21 = 42,
			Filler22 = 43,
			MarkerDefault = 44,
			Marker01 = 45,
			Marker02 = 46,
			Marker03 = 47,
			Marker04 = 48,
			Marker05 = 49,
			Marker06 = 50,
			Marker07 = 51,
			Marker08 = 52,
			Marker09 = 53
		}
		public enum LabelOrientations
		{
			Default,
			Horizontal,
			Parallel,
			Perpendicular
		}
		public enum LabelPositions
		{
			Disabled = -1,
			Default = 0,
			Above,
			Center,
			Below,
			Custom
		}
		public enum Palettes
		{
			Default,
			Tan,
			Brown,
			LightBlue,
			Blue1,
			Red,
			Olive1,
			Khaki,
			Black,
			Purple,
			DarkRed,
			BlueGreen,
			BlueGray,
			Blue2,
			Blue3,
			Gray,
			Sand,
			Green,
			LightGray,
			Blue4,
			Olive2
		}
		public enum Positions
		{
			Disabled = -1,
			Default = 0,
			TopCenter,
			BottomCenter,
			TopLeft,
			TopRight,
			BottomLeft,
			BottomRight,
			Center,
			LeftCenter,
			RightCenter,
			Custom
		}
		public enum ScaleTypes
		{
			Linear,
			Percent
		}
		public enum Shadows
		{
			Default,
			None,
			Simple,
			Realistic
		}
		/// <summary>
		/// Off is 0, so an unassigned ThreeState field reads as Off, not Default. The constructor
		/// sets Default explicitly for that reason.
		/// </summary>
		public enum ThreeState
		{
			Off,
			On,
			Default
		}
		/// <summary>
		/// Shapes use 1–6, Wide is bit 0x10, and Rounded and Concave are 0x100 and 0x200. Raised
		/// (0x300) equals Rounded | Concave, so a bit test such as (style &amp; Rounded) != 0 is
		/// also true for Raised.
		/// </summary>
		public enum TickStyles
		{
			Disabled = 0,
			Line = 1,
			Rectangle = 2,
			Arrow = 3,
			Triangle = 4,
			Diamond = 5,
			Circle = 6,
			Wide = 16,		// 1 0000 (0x10)
			Rounded = 256,	// 0x100
			Concave = 512,	// 0x200
			Raised = 768	// 0x300
		}
		public enum ValueFormats
		{
			Default,
			Numeric,
			Currency,
			Scientific,
			Percentage
		}
		#endregion

		// Data members
		private Color _backColor;
		private Borders _border;
		private Color _bordColor;
		private ThreeState _glare;
		private Color _inColor;
		private Palettes _palette;
		private ThreeState _shading;
		private Shadows _shadow;
		private string _title;
		private GaugeTypes _type;
		private AnnotationCollection _anno;
		private ScaleCollection _scales;

		// Methods (c'tor, etc.)
		public GaugeProperties()
		{
			// Color.Empty and the Default enum members act as "not set" markers. Both collections
			// start empty rather than null, so callers can Add to them at once.
			_backColor = System.Drawing.Color.Empty;
			_border = Borders.Default;
			_bordColor = System.Drawing.Color.Empty;
			_glare = ThreeState.Default;
			_inColor = System.Drawing.Color.Empty;
			_palette = Palettes.Default;
			_shading = ThreeState.Default;
			_shadow = Shadows.Default;
			_title = null;
			_type = GaugeTypes.Radial;
			_anno = new AnnotationCollection();
			_scales = new ScaleCollection();
		}

		// Properties
		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
			}
		}
		public System.Drawing.Color BackColor
		{
			set
			{
				_backColor = value;
			}
			get	
			{
				return _backColor;
			}
		}
		public Borders Border
		{
			get
			{
				return _border;
			}
			set
			{
				_border = value;
			}
		}
		public System.Drawing.Color BorderColor
		{
			set
			{
				_bordColor = value;
			}
			get	
			{
				return _bordColor;
			}
		}
		public ThreeState Glare
		{
			get
			{
				return _glare;
			}
			set
			{
				_glare = value;
			}
		}
		public System.Drawing.Color InsideColor
		{
			set
			{
				_inColor = value;
			}
			get	
			{
				return _inColor;
			}
		}
		public Palettes Palette
		{
			get
			{
				return _palette;
			}
			set
			{
				_palette = value;
			}
		}
		public ThreeState Shading
		{
			get
			{
				return _shading;
			}
			set
			{
				_shading = value;
			}
		}
		public Shadows Shadow
		{
			get
			{
				return _shadow;
			}
			set
			{
				_shadow = value;
			}
		}
		public GaugeTypes Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}
		/// <summary>
		/// The getter returns the stored instance, so edits through it change this object. The
		/// setter accepts any reference, including null.
		/// </summary>
		public AnnotationCollection Annotations
		{
			get
			{
				return _anno;
			}
			set
			{
				_anno = value;
			}
		}
		public ScaleCollection Scales
		{
			get
			{
				return _scales;
			}
			set
			{
				_scales = value;
			}
		}

		// Public methods
		public static System.Drawing.ContentAlignment MapPosition(Positions pos, AnnotationTypes atyp)
		{
			// Default, Disabled and Custom have no case of their own and fall to the default
			// branch. For example, (Positions.Default, Footnote) gives BottomRight, and
			// (Positions.Custom, Title) gives TopCenter.
			switch (pos)
			{
				case Positions.BottomCenter:
					return ContentAlignment.BottomCenter;
				case Positions.BottomLeft:
					return ContentAlignment.BottomLeft;
				case Positions.BottomRight:
					return ContentAlignment.BottomRight;
				case Positions.TopCenter:
					return ContentAlignment.TopCenter;
				case Positions.TopLeft:
					return ContentAlignment.TopLeft;
				case Positions.TopRight:
					return ContentAlignment.TopRight;
				case Positions.Center:
					return ContentAlignment.MiddleCenter;
				case Positions.LeftCenter:
					return ContentAlignment.MiddleLeft;
				case Positions.RightCenter:
					return ContentAlignment.MiddleRight;
				default:
				{
					if (atyp == AnnotationTypes.Footnote)
					{
						return ContentAlignment.BottomRight;
					}
					else
					{
						return ContentAlignment.TopCenter;
					}
				}
			}
		}
		/// <summary>
		/// All nine ContentAlignment members have cases, so the annotation-type fallback runs only
		/// for an undefined cast value. A round trip therefore turns Default, Custom or Disabled
		/// into a concrete position, such as BottomRight for a footnote.
		/// </summary>
		public static Positions MapPosition(System.Drawing.ContentAlignment align, AnnotationTypes atyp)
		{
			switch (align)
			{
				case ContentAlignment.BottomCenter:
					return Positions.BottomCenter;
				case ContentAlignment.BottomLeft:
					return Positions.BottomLeft;
				case ContentAlignment.BottomRight:
					return Positions.BottomRight;
				case ContentAlignment.TopCenter:
					return Positions.TopCenter;
				case ContentAlignment.TopLeft:
					return Positions.TopLeft;
				case ContentAlignment.TopRight:
					return Positions.TopRight;
				case ContentAlignment.MiddleCenter:
					return Positions.Center;
				case ContentAlignment.MiddleLeft:
					return Positions.LeftCenter;
				case ContentAlignment.MiddleRight:
					return Positions.RightCenter;
				default:
				{
					if (atyp == AnnotationTypes.Footnote)
					{
						return Positions.BottomRight;
					}
					else
					{
						return Positions.TopCenter;
					}
				}
			}
		}
		public static bool IsNeedle(Indicators iStyle)
		{
			// Disabled (-1) lies below every band, so all three checks return false for it.
			return ((int)iStyle >= (int)Indicators.NeedleDefault) && ((int)iStyle <= (int)Indicators.Needle20);
		}
		public static bool IsFiller(Indicators iStyle)
		{
			return ((int)iStyle >= (int)Indicators.FillerDefault) && ((int)iStyle <= (int)Indicators.Filler22);
		}
		public static bool IsMarker(Indicators iStyle)
		{
			return ((int)iStyle >= (int)Indicators.MarkerDefault) && ((int)iStyle <= (int)Indicators.Marker09);
		}
	}
}
