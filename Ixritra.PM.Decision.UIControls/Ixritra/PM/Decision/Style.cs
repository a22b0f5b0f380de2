using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Ixritra.PM.Decision
{
	/// <summary>
	/// A style supplies all of the custom formatting options for an object.
	/// The format string contains key/value pairs.
	/// 
	/// Example: 
	/// fp:24:fs:1:bc:ff0000ff:fc:ffff00ff - displays bold magenta text on a blue background in 24 point font
    /// </summary>
	public class Style
	{
		/// <summary>
		/// Color.Empty, NotSet, -1 and empty strings mark values not given in any format string, so
		/// callers can tell them apart from explicit ones.
		/// </summary>
		private Color _backColor = Color.Empty;
		private Color _foreColor = Color.Empty;
		private Font _font;
		private BorderStyle _topBorderStyle = BorderStyle.NotSet;
		private BorderStyle _bottomBorderStyle = BorderStyle.NotSet;
		private BorderStyle _leftBorderStyle = BorderStyle.NotSet;
		private BorderStyle _rightBorderStyle = BorderStyle.NotSet;
        private BorderStyle _insideHorizontalBorderStyle = BorderStyle.NotSet;
        private BorderStyle _insideVerticalBorderStyle = BorderStyle.NotSet;
		private Color _borderColor = Color.Empty;
		private Color _topBorderColor = Color.Empty;
		private Color _bottomBorderColor = Color.Empty;
		private Color _leftBorderColor = Color.Empty;
		private Color _rightBorderColor = Color.Empty;
		private Color _insideVerticalBorderColor = Color.Empty;
		private Color _insideHorizontalBorderColor = Color.Empty;
		private HorizontalAlignmentType _horizontalAlignment = HorizontalAlignmentType.NotSet;
		private VerticalAlignmentType _verticalAlignment = VerticalAlignmentType.NotSet;
		private string _numberFormat = String.Empty;
		/// <summary>
		/// -1 means not set. hw accepts any double, including negatives.
		/// </summary>
		private double _heightWidth = -1;
		private object _value;
		private string _formula = String.Empty;
        private string _linkedObjectID = String.Empty;
		private TrueFalse _hasLink = TrueFalse.NotSet;
        private TrueFalse _writeable = TrueFalse.NotSet;
        private double _rowHeaderWidth = -1;
        private bool _rowHeaderUseDefault = true;
        private bool _rowHeaderWrapText = false;
		/// <summary>
		/// Enum: TrueFalse
		/// Enum representing true and false values. This is necessary because a
		/// boolean only has two values (true, false) and we need a third - "not set".
		/// </summary>
		public enum TrueFalse
		{
			NotSet = -1,
			False = 0,
			True = 1
		}

        public enum BorderStyle
        {
            NotSet = -1,
            None = 0,
            Thin = 1,
            Medium = 2,
            Thick = 3,
            Double = 4,
            Dashed = 5,
            Dotted = 6,
        }

        /// <summary>
        /// Enum: HorizontalAlignmentType
        /// Designates the horizontal alignment that will be used in cells using this style.
        /// </summary>
        public enum HorizontalAlignmentType
        {
            NotSet = -1,
            General = 1,
            Left = 2,
            Center = 3,
            Right = 4
        }

        /// <summary>
        /// Enum: VerticalAlignmentType
        /// Designates the vertical alignment that will be used in cells using this style.
        /// </summary>
        public enum VerticalAlignmentType
        {
            NotSet = -1,
            Top = 1,
            Center = 2,
            Bottom = 3
        }

		/// <summary>
		/// Constructor. Takes as input a format string of colon-separated key/value
		/// pairs and creates a new style accordingly.
		/// </summary>
		/// <param name="formatString">Style's format string</param>
		public Style(string formatString)
		{
			int fs, lbs, rbs, tbs, bbs, hbs, vbs, ha, va, i;
			string title, val;
			string [] tokenString;
			float arg;

			// Keys and values alternate after splitting on colons, so a key is read at i and its
			// value at ++i. The loop stops one short of the end so that a trailing key with no
			// value is ignored instead of indexing past the array.
			tokenString = formatString.Split(':');
			for( i = 0; i < tokenString.Length - 1; i++ )
			{
				// Keys are matched case-insensitively. Unknown keys fall through without consuming
				// a value, so the next token is then tried as a key.
				switch( tokenString[i].ToLower() )
				{
					case "bc":
						_backColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "fc":
						_foreColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					// The integer is cast straight to FontStyle flags, so 1 is bold, 2 italic, 3
					// bold italic. A font not yet set starts as Helvetica 10 so that a later fp or
					// ff keeps this style.
					case "fs":
						fs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						FontStyle fontStyle = (FontStyle)fs;
						// Font objects are immutable, so every font key rebuilds the font from the
						// current family, size and style. Key order only matters for which key
						// supplies each part first.
						if( _font == null )
						{
							_font = new Font("Helvetica", 10, fontStyle);
						}
						else
						{
							_font = new Font(_font.FontFamily, _font.Size, fontStyle);
						}
						break;
					case "fp":
						// XmlConvert parses with the invariant culture, so "10.5" reads the same
						// on every locale, while "10,5" throws.
						arg = System.Xml.XmlConvert.ToSingle(tokenString[++i]);
						if( _font == null )
						{
							_font = new Font("Helvetica", arg);
						}
						else
						{
							_font = new Font(_font.FontFamily, arg, _font.Style);
						}
						break;
					case "ff":
						title = tokenString[++i];
						// Only a leading quote is checked; the last character is dropped without
						// being tested, so "\"Arial" becomes "Aria".
						if( title.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							title = title.Substring(1, title.Length - 2);
						}
						if( _font == null )
						{
							_font = new Font(title, 10, FontStyle.Regular);
						}
						else
						{
							_font = new Font(title, _font.Size, _font.Style);
						}
						break;
					case "lbs":
						lbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						// Values outside 0..4 are ignored and the border keeps its previous style,
						// including NotSet. Passing -1 cannot reset a border to NotSet.
						if( lbs >= 0 && lbs <= 4 )
						{
							_leftBorderStyle = (BorderStyle)lbs;
						}
						break;
					case "rbs":
						rbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( rbs >= 0 && rbs <= 4 )
						{
							_rightBorderStyle = (BorderStyle)rbs;
						}
						break;
					case "tbs":
						tbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( tbs >= 0 && tbs <= 4 )
						{
							_topBorderStyle = (BorderStyle)tbs;
						}
						break;
					case "bbs":
						bbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( bbs >= 0 && bbs <= 4 )
						{
							_bottomBorderStyle = (BorderStyle)bbs;
						}
						break;
					case "hbs":
						hbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( hbs >= 0 && hbs <= 4 )
						{
							_insideHorizontalBorderStyle = (BorderStyle)hbs;
						}
						break;
					case "vbs":
						vbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( vbs >= 0 && vbs <= 4 )
						{
							_insideVerticalBorderStyle = (BorderStyle)vbs;
						}
						break;
					case "lbc":
						_leftBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "rbc":
						_rightBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "tbc":
						_topBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "bbc":
						_bottomBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "hbc":
						_insideHorizontalBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "vbc":
						_insideVerticalBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "ha":
						ha = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						// Alignment enums start at 1, so 0 is rejected here, unlike the border
						// styles, where 0 means None.
						if( ha >= 1 && ha <= 4 )
						{
							_horizontalAlignment = (HorizontalAlignmentType)ha;
						}
						break;
					case "va":
						va = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( va >= 1 && va <= 3 )
						{
							_verticalAlignment = (VerticalAlignmentType)va;
						}
						break;
					case "nf":
						// The number format almost always contains colons, so we can't use the input
						// string parsed on colons in the usual straightforward manner here.
						_numberFormat = tokenString[++i];
						if( _numberFormat.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							_numberFormat = _numberFormat.Substring(1, _numberFormat.Length - 2);
						}
						_numberFormat = _numberFormat.Replace("&#x003A;", ":");
						break;
					case "hw":
                        _heightWidth = System.Xml.XmlConvert.ToDouble(tokenString[++i]);
						break;
					case "fm":
						// Assumes that formulas will be at the end
						_formula = tokenString[++i];
						// Tokens are joined back with colons until one ends in a quote, so a
						// quoted formula may contain colons. Without a closing quote it takes
						// every remaining token.
						while( ! _formula.EndsWith("\"") && i < tokenString.Length - 1 )
                        {
							_formula = _formula + ":" + tokenString[++i];
                        }
						// With a single token like "\"" the Substring length would be -1 and
						// throw.
						if( _formula.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							_formula = _formula.Substring(1, _formula.Length - 2);
						}
						break;
					case "lo":
						val = tokenString[++i].ToLower();
						if( val == "t" )
						{
							_hasLink = TrueFalse.True;
						}
						else if( val == "f" )
						{
							_hasLink = TrueFalse.False;
						}
						break;
					case "lid":
						// Assumes that linked object ids will be at the end
						_linkedObjectID = tokenString[++i];
						if( _linkedObjectID.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							_linkedObjectID = _linkedObjectID.Substring(1, _linkedObjectID.Length - 2);
						}
						break;
					case "we":
						val = tokenString[++i].ToLower();
						if( val == "t" )
						{
							_writeable = TrueFalse.True;
						}
						else if( val == "f" )
						{
							_writeable = TrueFalse.False;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Every field keeps its NotSet, Empty or -1 default, so Merge can be applied on top later.
		/// </summary>
		public Style()
		{
		}

		public Color BackColor
		{
			get
			{
				return _backColor;
			}
			set
			{
				_backColor = value;
			}
		}

		public Color ForeColor
		{
			get
			{
				return _foreColor;
			}
			set
			{
				_foreColor = value;
			}
		}

		public Font StyleFont
		{
			get
			{
				return _font;
			}
			set
			{
				_font = value;
			}
		}

		public BorderStyle TopBorderStyle
		{
			get
			{
				return _topBorderStyle;
			}
			set
			{
				_topBorderStyle = value;
			}
		}

		public BorderStyle BottomBorderStyle
		{
			get
			{
				return _bottomBorderStyle;
			}
			set
			{
				_bottomBorderStyle = value;
			}
		}

		public BorderStyle LeftBorderStyle
		{
			get
			{
				return _leftBorderStyle;
			}
			set
			{
				_leftBorderStyle = value;
			}
		}

		public BorderStyle RightBorderStyle
		{
			get
			{
				return _rightBorderStyle;
			}
			set
			{
				_rightBorderStyle = value;
			}
		}

		public BorderStyle InsideVerticalBorderStyle
		{
			get
			{
				return _insideVerticalBorderStyle;
			}
			set
			{
				_insideVerticalBorderStyle = value;
			}
		}

		public BorderStyle InsideHorizontalBorderStyle
		{
			get
			{
				return _insideHorizontalBorderStyle;
			}
			set
			{
				_insideHorizontalBorderStyle = value;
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

		public Color TopBorderColor
		{
			get
			{
				return _topBorderColor;
			}
			set
			{
				_topBorderColor = value;
			}
		}

		public Color BottomBorderColor
		{
			get
			{
				return _bottomBorderColor;
			}
			set
			{
				_bottomBorderColor = value;
			}
		}

		public Color LeftBorderColor
		{
			get
			{
				return _leftBorderColor;
			}
			set
			{
				_leftBorderColor = value;
			}
		}

		public Color RightBorderColor
		{
			get
			{
				return _rightBorderColor;
			}
			set
			{
				_rightBorderColor = value;
			}
		}

		public Color InsideVerticalBorderColor
		{
			get
			{
				return _insideVerticalBorderColor;
			}
			set
			{
				_insideVerticalBorderColor = value;
			}
		}

		public Color InsideHorizontalBorderColor
		{
			get
			{
				return _insideHorizontalBorderColor;
			}
			set
			{
				_insideHorizontalBorderColor = value;
			}
		}

		public HorizontalAlignmentType HorizontalAlignment
		{
			get
			{
				return _horizontalAlignment;
			}
			set
			{
				_horizontalAlignment = value;
			}
		}

		public VerticalAlignmentType VerticalAlignment
		{
			get
			{
				return _verticalAlignment;
			}
			set
			{
				_verticalAlignment = value;
			}
		}

		public string NumberFormat
		{
			get
			{
				return _numberFormat;
			}
			set
			{
				_numberFormat = value;
			}
		}

		public double HeightWidth
		{
			get
			{
				return _heightWidth;
			}
			set
			{
				_heightWidth = value;
			}
		}

        /// <summary>
        /// Holds a flag that indicates whether or not the row header width value
        /// contains a default value (set by the calling code) or a user-entered
        /// value.
        /// 
        /// If the user has not entered a value into the dimension style, then the
        /// calling code may supply a default value.
        /// </summary>
        public bool RowHeaderUseDefault
        {
            get
            {
                return _rowHeaderUseDefault;
            }
            set
            {
                _rowHeaderUseDefault = value;
            }
        }

	    public double RowHeaderWidth
	    {
	        get
	        {
	            return _rowHeaderWidth;
	        }
	        set
	        {
	            _rowHeaderWidth = value;
	        }
	    }

        /// <summary>
        /// Holds a flag to indicate whether or not the row header should be
        /// displayed with wrap text or not. Row headers are not normally
        /// displayed with wrap text (normally just cells are displayed with
        /// wrap text).
        /// </summary>
        public bool RowHeaderWrapText
        {
            get
            {
                return _rowHeaderWrapText;
            }
            set
            {
                _rowHeaderWrapText = value;
            }
        }

	    public string LinkedObjectID
		{
			get
			{
				return _linkedObjectID;
			}
			set
			{
				_linkedObjectID = value;
			}
		}

		public string Formula
		{
			get
			{
				return _formula;
			}
			set
			{
				_formula = value;
			}
		}

        public TrueFalse HasLink
		{
			get
			{
				return _hasLink;
			}
			set
			{
				_hasLink = value;
			}
		}

        public TrueFalse Writeable
		{
			get
			{
				return _writeable;
			}
			set
			{
				_writeable = value;
			}
		}

		public object Value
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

		/// <summary>
		/// This applies a second format string over the current values; keys absent from it leave
		/// the existing settings untouched. As in the constructor, fm joins tokens until one ends
		/// in a quote, so a quoted formula may contain colons. Also, nf converts the &amp;#x003A; escape back to
		/// a colon.
		/// </summary>
		public void Merge(string formatString)
		{
			int fs, lbs, rbs, tbs, bbs, hbs, vbs, ha, va, i;
			string title, val;
			string [] tokenString;
			float arg;

			tokenString = formatString.Split(':');
			for( i = 0; i < tokenString.Length - 1; i++ )
			{
				switch( tokenString[i].ToLower() )
				{
					case "bc":
						_backColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "fc":
						_foreColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "fs":
						fs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						FontStyle fontStyle = (FontStyle)fs;
						if( _font == null )
						{
							_font = new Font("Helvetica", 10, fontStyle);
						}
						else
						{
							_font = new Font(_font.FontFamily, _font.Size, fontStyle);
						}
						break;
					case "fp":
						arg = System.Xml.XmlConvert.ToSingle(tokenString[++i]);
						if( _font == null )
						{
							_font = new Font("Helvetica", arg);
						}
						else
						{
							_font = new Font(_font.FontFamily, arg, _font.Style);
						}
						break;
					case "ff":
						title = tokenString[++i];
						if( title.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							title = title.Substring(1, title.Length - 2);
						}
						if( _font == null )
						{
							_font = new Font(title, 10, FontStyle.Regular);
						}
						else
						{
							_font = new Font(title, _font.Size, _font.Style);
						}
						break;
					case "lbs":
						lbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( lbs >= 0 && lbs <= 4 )
						{
							_leftBorderStyle = (BorderStyle)lbs;
						}
						break;
					case "rbs":
						rbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( rbs >= 0 && rbs <= 4 )
						{
							_rightBorderStyle = (BorderStyle)rbs;
						}
						break;
					case "tbs":
						tbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( tbs >= 0 && tbs <= 4 )
						{
							_topBorderStyle = (BorderStyle)tbs;
						}
						break;
					case "bbs":
						bbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( bbs >= 0 && bbs <= 4 )
						{
							_bottomBorderStyle = (BorderStyle)bbs;
						}
						break;
					case "hbs":
						hbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( hbs >= 0 && hbs <= 4 )
						{
							_insideHorizontalBorderStyle = (BorderStyle)hbs;
						}
						break;
					case "vbs":
						vbs = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( vbs >= 0 && vbs <= 4 )
						{
							_insideVerticalBorderStyle = (BorderStyle)vbs;
						}
						break;
					case "lbc":
						_leftBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "rbc":
						_rightBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "tbc":
						_topBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "bbc":
						_bottomBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "hbc":
						_insideHorizontalBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "vbc":
						_insideVerticalBorderColor = this.HTMLColorToMSColor(tokenString[++i]);
						break;
					case "ha":
						ha = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( ha >= 1 && ha <= 4 )
						{
							_horizontalAlignment = (HorizontalAlignmentType)ha;
						}
						break;
					case "va":
						va = System.Xml.XmlConvert.ToInt32(tokenString[++i]);
						if( va >= 1 && va <= 3 )
						{
							_verticalAlignment = (VerticalAlignmentType)va;
						}
						break;
					case "nf":
						// With data containing colons, the tokenstring splitting won't work here.
						_numberFormat = tokenString[++i];
						if( _numberFormat.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							_numberFormat = _numberFormat.Substring(1, _numberFormat.Length - 2);
						}
                        // We have to replace the `&#x003A;` with a colon or else it will not format correctly!
                        _numberFormat = _numberFormat.Replace("&#x003A;", ":");
						break;
					case "hw":
                        _heightWidth = System.Xml.XmlConvert.ToDouble(tokenString[++i]);
						break;
					case "fm":
						// Assumes that formulas will be at the end
						_formula = tokenString[++i];
						while( ! _formula.EndsWith("\"") && i < tokenString.Length - 1 )
						{
							_formula = _formula + ":" + tokenString[++i];
						}
						if( _formula.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							_formula = _formula.Substring(1, _formula.Length - 2);
						}
						break;
					case "lo":
						val = tokenString[++i].ToLower();
						if( val == "t" )
						{
							_hasLink = TrueFalse.True;
						}
						else if( val == "f" )
						{
							_hasLink = TrueFalse.False;
						}
						break;
					case "lid":
						// Assumes that linked object ids will be at the end
						_linkedObjectID = tokenString[++i];
						if( _linkedObjectID.StartsWith("\"") )
						{
							// Remove the begin and end quotes
							_linkedObjectID = _linkedObjectID.Substring(1, _linkedObjectID.Length - 2);
						}
						break;
					case "we":
						val = tokenString[++i].ToLower();
						if( val == "t" )
						{
							_writeable = TrueFalse.True;
						}
						else if( val == "f" )
						{
							_writeable = TrueFalse.False;
						}
						break;
				}
			}
		}

		/// <summary>
		/// The input is eight hex digits in ARGB order, so "ff0000ff" is opaque blue. Shorter
		/// strings throw ArgumentOutOfRangeException and non-hex digits throw FormatException.
		/// </summary>
		private Color HTMLColorToMSColor(string color)
		{
			int alpha, red, green, blue;

			alpha = Convert.ToInt32(color.Substring(0, 2), 16);
			red = Convert.ToInt32(color.Substring(2, 2), 16);
			green = Convert.ToInt32(color.Substring(4, 2), 16);
			blue = Convert.ToInt32(color.Substring(6, 2), 16);

			return Color.FromArgb(alpha, red, green, blue);
		}
	}
}
