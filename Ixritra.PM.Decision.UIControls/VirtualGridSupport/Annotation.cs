using System;
using System.Drawing;

namespace Ixritra.PM.Decision.UIControls.VirtualGridSupport
{
	#region Annotation Class

	/// <summary>
	/// Represents an annotation drawn on a gauge.
	/// </summary>
	public class Annotation
	{
		int _angle;
		Color _backColor;
		bool _constant;
		Point _customPos;
		Font _font;
		Color _foreColor;
		GaugeProperties.ImageFormats _format;
		public Image _image;
		GaugeProperties.ImagePlacements _place;
		GaugeProperties.Positions _pos;
		int _size;
		String _spec;
		GaugeProperties.AnnotationTypes _type;

		/// <summary>
		/// Constructs a new instance and sets
		/// default property values.
		/// </summary>
		public Annotation()
		{
			// -1 tells the drawing code to use the gauge type's default orientation rather than a
			// real angle of -1 degrees.
			_angle = -1;
			_backColor = Color.Empty;
			_constant = false;
			// int.MaxValue in both coordinates marks that no custom position has been set, since
			// (0, 0) is a real position and Point cannot be null.
			_customPos = new Point(int.MaxValue, int.MaxValue);
			_font = null;
			_foreColor = Color.Empty;
			_format = GaugeProperties.ImageFormats.Default;
			_place = GaugeProperties.ImagePlacements.InsideGauge;
			_pos = GaugeProperties.Positions.Default;
			// -1 means normal image size; it only applies when autosizing is off.
			_size = -1;
			_spec = null;
			// A new annotation is a title until Type is changed, so image settings such as Format
			// and Placement have no effect until then.
			_type = GaugeProperties.AnnotationTypes.Title;

		}

		/// <summary>
		/// Gets or sets the angle of the text in degrees (-1
		/// sets to the orientation to the default for the gauge type).
		/// </summary>
		public int Angle
		{
			get{return _angle;}
			set{_angle = value;}
		}

		/// <summary>
		/// Gets or sets the background color of the annotation
		/// (empty for transparent).
		/// </summary>
		public Color BackColor
		{
			get{return _backColor;}
			set{_backColor = value;}
		}

		/// <summary>
		/// Gets or sets whether the annotation may be selected by
		/// the user.
		/// </summary>
		public bool Constant
		{
			get{return _constant;}
			set{_constant = value;}
		}

		/// <summary>
		/// Gets or sets the annotation's position (for annotations
		/// only).
		/// </summary>
		public Point CustomPosition
		{
			get{return _customPos;}
			set{_customPos = value;}
		}

		/// <summary>
		/// Gets or sets the annotation's font (null sets to the
		/// default for the gauge type).
		/// </summary>
		public Font Font
		{
			get{return _font;}
			set{_font = value;}
		}

		/// <summary>
		/// Gets or sets the annotation's foreground color (empty
		/// sets to the default for the gauge type).
		/// </summary>
		public Color ForeColor
		{
			get{return _foreColor;}
			set{_foreColor = value;}
		}

		/// <summary>
		/// Gets or sets the annotation's format (for images only).
		/// </summary>
		public GaugeProperties.ImageFormats Format
		{
			get{return _format;}
			set{_format = value;}
		}

		/// <summary>
		/// Gets or sets the annotation's placement (for images only).
		/// </summary>
		public GaugeProperties.ImagePlacements Placement
		{
			get{return _place;}
			set{_place = value;}
		}

		/// <summary>
		/// Gets or sets the annotation's position (corner or side).
		/// </summary>
		public GaugeProperties.Positions Position
		{
			get{return _pos;}
			set{_pos = value;}
		}

		/// <summary>
		/// Gets or sets the image size in pixels, -1 for normal
		/// size. Ignored if autosizing is enabled.
		/// </summary>
		public int Size
		{
			get{return _size;}
			set{_size = value;}
		}

		/// <summary>
		/// Gets or sets the text to be drawn.
		/// </summary>
		public String Text
		{
			get{return _spec;}
			set{_spec = value;}
		}

		/// <summary>
		/// Gets or sets the annotation type (title, caption, or image).
		/// </summary>
		public GaugeProperties.AnnotationTypes Type
		{
			get{return _type;}
			set{_type = value;}
		}

		/// <summary>
		/// Gets or sets the URL of the image to be drawn.
		/// </summary>
		public String URL
		{
			// URL and Text read and write the same field, so setting one replaces the other; an
			// annotation holds either text or an image link, never both.
			get{return _spec;}
			set{_spec = value;}
		}
	}

	#endregion

	#region AnnotationCollection Class

	/// <summary>
	/// Represents a collection of annotation items, one for each
	/// entry in a gauge's Annotations property.
	/// </summary>
	public class AnnotationCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Gets or sets the annotation at the given index.
		/// </summary>
		public Annotation this[int index]
		{
			// The cast always succeeds, because every way of adding or replacing an entry passes
			// through Verify first.
			get{return (Annotation)this.List[index];}
			set{this.List[index] = value;}
		}

		/// <summary>
		/// Adds the given annotation to the end of the collection.
		/// </summary>
		public int Add(Annotation value)
		{return this.List.Add(value);}

		/// <summary>
		/// Returns the index of the given annotation in the collection.
		/// </summary>
		public int IndexOf(Annotation value)
		{return this.List.IndexOf(value);}

		/// <summary>
		/// Inserts the given annotation in the collection at the given index.
		/// </summary>
		public void Insert(int index, Annotation value)
		{this.List.Insert(index, value);}

		/// <summary>
		/// Removes the given annotation from the collection.
		/// </summary>
		public void Remove(Annotation value)
		{this.List.Remove(value);}

		/// <summary>
		/// Returns whether the given item is contained in the collection.
		/// </summary>
		public bool Contains(Annotation value)
		{return this.List.Contains(value);}

		void Verify(Object value)
		{
			// A null value is rejected as well, so the collection never holds null entries and the
			// indexer's cast never yields null.
			if ( value == null || !(value is Annotation))
			{
				throw new ArgumentException("The value must be of type Ixritra.PM.Decision.UIControls.VirtualGridSupport.Annotation", "value");
			}
		}

		/// <summary>
		/// Checks that an inserted value is an annotation.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{Verify(value);}

		/// <summary>
		/// Checks that an assigned value is an annotation.
		/// </summary>
		protected override void OnSet(int index, Object oldValue, Object newValue)
		{Verify(newValue);}

		/// <summary>
		/// Checks that a value is an annotation.
		/// </summary>
		protected override void OnValidate(Object value)
		{Verify(value);}
	}

	#endregion
}
