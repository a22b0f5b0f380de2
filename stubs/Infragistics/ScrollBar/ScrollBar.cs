// Stand-in for the vendor base library (Infragistics.Win.UltraWinScrollBar), written from the tree control's calls only.
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>Identifies the scroll bar look property that changed.</summary>
	public enum ScrollBarLookPropIds
	{
		Appearance
	}

	/// <summary>
	/// How a control's scroll bars look: the appearance of their track (its back color) and thumb
	/// (its fore color).
	/// </summary>
	[Serializable]
	public class ScrollBarLook : SubObjectBase, ISerializable
	{
		private AppearanceHolder appearanceHolder;

		public ScrollBarLook( AppearancesCollection appearances )
		{
			this.InitializeAppearances( appearances );
		}

		protected ScrollBarLook( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Name == "Appearance" )
				{
					this.appearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
					if ( this.appearanceHolder != null )
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}
		}

		/// <summary>
		/// Only one Appearance exists on this stub's look, whereas the library's ScrollBarLook also
		/// carries separate appearances for the buttons, thumb and track.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearanceHolder.Appearance;
			}
			set
			{
				AppearanceBase current = this.Appearance;
				if ( current != value )
					this.appearanceHolder.Appearance = value;
			}
		}

		public bool HasAppearance
		{
			get { return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; }
		}

		/// <summary>Gives the look the collection its appearances are shared from.</summary>
		public void InitializeAppearances( AppearancesCollection appearances )
		{
			if ( this.appearanceHolder != null )
				this.appearanceHolder.Collection = appearances;
		}

		public bool ShouldSerialize()
		{
			return this.appearanceHolder != null && this.appearanceHolder.ShouldSerialize();
		}

		public void Reset()
		{
			if ( this.appearanceHolder != null )
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange( ScrollBarLookPropIds.Appearance );
			}
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( ScrollBarLookPropIds.Appearance, propChange );
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerialize() )
				Utils.SerializeProperty( info, "Appearance", this.appearanceHolder );
		}
	}

	/// <summary>
	/// The numbers behind one scroll bar: range, steps and position. PerformScroll raises Scroll with
	/// the new position, which a handler may change, and then takes it.
	/// </summary>
	public class ScrollBarInfo
	{
		private readonly Orientation orientation;
		private int minimum;
		private int maximum = 100;
		private int smallChange = 1;
		private int largeChange = 10;
		private int value;
		private ScrollBarLook scrollBarLook;

		public event ScrollEventHandler Scroll;

		public ScrollBarInfo( Orientation orientation )
		{
			this.orientation = orientation;
		}

		public Orientation Orientation { get { return this.orientation; } }

		public int Minimum
		{
			get { return this.minimum; }
			set { this.minimum = value; this.Value = this.value; }
		}

		public int Maximum
		{
			get { return this.maximum; }
			set { this.maximum = Math.Max( value, this.minimum ); this.Value = this.value; }
		}

		public int SmallChange
		{
			get { return this.smallChange; }
			set { this.smallChange = Math.Max( 1, value ); }
		}

		/// <summary>What one page is; also the size of the thumb against the whole range.</summary>
		public int LargeChange
		{
			get { return this.largeChange; }
			set { this.largeChange = Math.Max( 1, value ); this.Value = this.value; }
		}

		/// <summary>The highest position the thumb reaches: a page before the end.</summary>
		public int MaximumDragValue
		{
			get { return Math.Max( this.minimum, this.maximum - this.largeChange + 1 ); }
		}

		public int Value
		{
			get { return this.value; }
			set { this.value = Math.Max( this.minimum, Math.Min( value, this.MaximumDragValue ) ); }
		}

		public ScrollBarLook ScrollBarLook
		{
			get { return this.scrollBarLook; }
			set { this.scrollBarLook = value; }
		}

		/// <summary>Moves the position as the scroll type says (or to newValue for thumb moves) and raises Scroll.</summary>
		public void PerformScroll( ScrollEventType type, int newValue )
		{
			switch ( type )
			{
				case ScrollEventType.SmallDecrement: newValue = this.value - this.smallChange; break;
				case ScrollEventType.SmallIncrement: newValue = this.value + this.smallChange; break;
				case ScrollEventType.LargeDecrement: newValue = this.value - this.largeChange; break;
				case ScrollEventType.LargeIncrement: newValue = this.value + this.largeChange; break;
				case ScrollEventType.First: newValue = this.minimum; break;
				case ScrollEventType.Last: newValue = this.MaximumDragValue; break;
				case ScrollEventType.EndScroll: newValue = this.value; break;
			}

			newValue = Math.Max( this.minimum, Math.Min( newValue, this.MaximumDragValue ) );

			ScrollEventArgs args = new ScrollEventArgs( type, this.value, newValue,
				this.orientation == Orientation.Vertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll );

			ScrollEventHandler handler = this.Scroll;
			if ( handler != null )
				handler( this, args );

			this.Value = args.NewValue;
		}
	}

	/// <summary>
	/// A plain scroll bar: two arrow buttons, the track and the thumb; arrows step, the track pages and
	/// the thumb drags.
	/// </summary>
	public class ScrollBarUIElement : UIElement
	{
		private readonly ScrollBarInfo scrollInfo;
		private bool dragging;
		private int dragOffset;

		public ScrollBarUIElement( UIElement parent, ScrollBarInfo scrollInfo ) : base( parent )
		{
			this.scrollInfo = scrollInfo;
		}

		public ScrollBarInfo ScrollBarInfo { get { return this.scrollInfo; } }

		private bool Vertical { get { return this.scrollInfo.Orientation == Orientation.Vertical; } }

		private int Thickness { get { return this.Vertical ? this.Rect.Width : this.Rect.Height; } }

		private int Length { get { return this.Vertical ? this.Rect.Height : this.Rect.Width; } }

		private Rectangle Part( int start, int length )
		{
			Rectangle r = this.Rect;
			return this.Vertical ? new Rectangle( r.X, r.Y + start, r.Width, length ) : new Rectangle( r.X + start, r.Y, length, r.Height );
		}

		private int TrackLength { get { return Math.Max( 0, this.Length - 2 * this.Thickness ); } }

		private int ThumbLength
		{
			get
			{
				int range = this.scrollInfo.Maximum - this.scrollInfo.Minimum + 1;
				int length = range <= 0 ? this.TrackLength : (int)( (long)this.TrackLength * Math.Min( this.scrollInfo.LargeChange, range ) / range );
				return Math.Min( this.TrackLength, Math.Max( 8, length ) );
			}
		}

		private int ThumbStart
		{
			get
			{
				int travel = this.scrollInfo.MaximumDragValue - this.scrollInfo.Minimum;
				int room = this.TrackLength - this.ThumbLength;
				int offset = travel <= 0 ? 0 : (int)( (long)room * ( this.scrollInfo.Value - this.scrollInfo.Minimum ) / travel );
				return this.Thickness + offset;
			}
		}

		/// <summary>
		/// The track color here comes only from the look's BackColor, falling back to
		/// SystemColors.ScrollBar, and operating-system themes play no part; the library's scroll
		/// bar can also draw themed and styled tracks.
		/// </summary>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			Color track = SystemColors.ScrollBar;
			ScrollBarLook look = this.scrollInfo.ScrollBarLook;
			if ( look != null && look.HasAppearance && !look.Appearance.BackColor.IsEmpty )
				track = look.Appearance.BackColor;

			using ( SolidBrush brush = new SolidBrush( track ) )
				drawParams.Graphics.FillRectangle( brush, this.Rect );
		}

		/// <summary>
		/// In this stub the arrows and thumb are painted with ControlPaint inside this single
		/// element, whereas the library builds separate child elements for arrows, track and thumb,
		/// which then take part in drawing and hit testing.
		/// </summary>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
			Graphics g = drawParams.Graphics;
			int thickness = this.Thickness;
			if ( thickness <= 0 || this.Length < 2 * thickness )
				return;

			ButtonState state = this.Enabled ? ButtonState.Normal : ButtonState.Inactive;
			ControlPaint.DrawScrollButton( g, this.Part( 0, thickness ), this.Vertical ? ScrollButton.Up : ScrollButton.Left, state );
			ControlPaint.DrawScrollButton( g, this.Part( this.Length - thickness, thickness ), this.Vertical ? ScrollButton.Down : ScrollButton.Right, state );

			if ( this.TrackLength > 8 )
				ControlPaint.DrawButton( g, this.Part( this.ThumbStart, this.ThumbLength ), ButtonState.Normal );
		}

		private int Position( ref MouseMessageInfo msgInfo )
		{
			return this.Vertical ? msgInfo.Y - this.Rect.Y : msgInfo.X - this.Rect.X;
		}

		/// <summary>
		/// A press on an arrow or the track steps only once in this stub, while the library's
		/// scroll bar keeps stepping for as long as the button is held down.
		/// </summary>
		protected internal override bool OnMouseDown( ref MouseMessageInfo msgInfo )
		{
			if ( msgInfo.Button != MouseButtons.Left )
				return false;

			int pos = this.Position( ref msgInfo );
			int thickness = this.Thickness;

			if ( pos < thickness )
				this.scrollInfo.PerformScroll( ScrollEventType.SmallDecrement, 0 );
			else if ( pos >= this.Length - thickness )
				this.scrollInfo.PerformScroll( ScrollEventType.SmallIncrement, 0 );
			else if ( pos < this.ThumbStart )
				this.scrollInfo.PerformScroll( ScrollEventType.LargeDecrement, 0 );
			else if ( pos >= this.ThumbStart + this.ThumbLength )
				this.scrollInfo.PerformScroll( ScrollEventType.LargeIncrement, 0 );
			else
			{
				this.dragging = true;
				this.dragOffset = pos - this.ThumbStart;
			}

			this.Invalidate();
			return true;
		}

		protected internal override void OnMouseMove( ref MouseMessageInfo msgInfo )
		{
			if ( !this.dragging )
				return;

			int room = this.TrackLength - this.ThumbLength;
			int travel = this.scrollInfo.MaximumDragValue - this.scrollInfo.Minimum;
			if ( room <= 0 || travel <= 0 )
				return;

			int offset = this.Position( ref msgInfo ) - this.dragOffset - this.Thickness;
			int value = this.scrollInfo.Minimum + (int)Math.Round( (double)offset * travel / room );
			if ( value != this.scrollInfo.Value )
			{
				this.scrollInfo.PerformScroll( ScrollEventType.ThumbTrack, value );
				this.Invalidate();
			}
		}

		protected internal override void OnMouseUp( ref MouseMessageInfo msgInfo )
		{
			if ( this.dragging )
			{
				this.dragging = false;
				this.scrollInfo.PerformScroll( ScrollEventType.ThumbPosition, this.scrollInfo.Value );
			}
			this.scrollInfo.PerformScroll( ScrollEventType.EndScroll, this.scrollInfo.Value );
			this.Invalidate();
		}
	}
}
