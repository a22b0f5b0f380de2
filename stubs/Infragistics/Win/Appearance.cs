// Stand-in for the vendor base library (Infragistics.Win), written from the tree control's calls only.
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win
{
	/// <summary>
	/// Resolved appearance of an element: what is set here wins over what is resolved later.
	/// </summary>
	public struct AppearanceData
	{
		/// <summary>
		/// This stub resolves only four values, while the library's AppearanceData also holds
		/// others such as BackColor2, the gradient style, font data and the foreground image.
		/// </summary>
		public Color BackColor;
		public Color ForeColor;
		public Color BorderColor;
		public Image ImageBackground;
	}

	/// <summary>Identifies the appearance property that changed.</summary>
	public enum AppearancePropIds
	{
		BackColor,
		BackColor2,
		ForeColor,
		BorderColor,
		BackGradientStyle,
		ImageBackground,
		ThemedElementAlpha
	}

	/// <summary>
	/// Colors, background image and boldness of an element.
	/// </summary>
	[Serializable]
	public abstract class AppearanceBase : KeyedSubObjectBase
	{
		/// <summary>
		/// The stub keeps seven settings, while the library's AppearanceBase also has font, image,
		/// text alignment and cursor properties, among many others.
		/// </summary>
		private Color backColor = Color.Empty;
		private Color backColor2 = Color.Empty;
		private Color foreColor = Color.Empty;
		private Color borderColor = Color.Empty;
		private GradientStyle backGradientStyle = GradientStyle.Default;
		private Image imageBackground;
		private Alpha themedElementAlpha = Alpha.Default;

		public Color BackColor
		{
			get { return this.backColor; }
			set { if ( this.backColor != value ) { this.backColor = value; this.NotifyPropChange( AppearancePropIds.BackColor ); } }
		}

		public Color BackColor2
		{
			get { return this.backColor2; }
			set { if ( this.backColor2 != value ) { this.backColor2 = value; this.NotifyPropChange( AppearancePropIds.BackColor2 ); } }
		}

		public Color ForeColor
		{
			get { return this.foreColor; }
			set { if ( this.foreColor != value ) { this.foreColor = value; this.NotifyPropChange( AppearancePropIds.ForeColor ); } }
		}

		public Color BorderColor
		{
			get { return this.borderColor; }
			set { if ( this.borderColor != value ) { this.borderColor = value; this.NotifyPropChange( AppearancePropIds.BorderColor ); } }
		}

		public GradientStyle BackGradientStyle
		{
			get { return this.backGradientStyle; }
			set { if ( this.backGradientStyle != value ) { this.backGradientStyle = value; this.NotifyPropChange( AppearancePropIds.BackGradientStyle ); } }
		}

		public Image ImageBackground
		{
			get { return this.imageBackground; }
			set { if ( this.imageBackground != value ) { this.imageBackground = value; this.NotifyPropChange( AppearancePropIds.ImageBackground ); } }
		}

		public Alpha ThemedElementAlpha
		{
			get { return this.themedElementAlpha; }
			set { if ( this.themedElementAlpha != value ) { this.themedElementAlpha = value; this.NotifyPropChange( AppearancePropIds.ThemedElementAlpha ); } }
		}

		/// <summary>True when any property is set.</summary>
		public bool ShouldSerialize()
		{
			return this.backColor != Color.Empty || this.backColor2 != Color.Empty || this.foreColor != Color.Empty
				|| this.borderColor != Color.Empty || this.backGradientStyle != GradientStyle.Default
				|| this.imageBackground != null || this.themedElementAlpha != Alpha.Default;
		}

		public void Reset()
		{
			this.backColor = this.backColor2 = this.foreColor = this.borderColor = Color.Empty;
			this.backGradientStyle = GradientStyle.Default;
			this.imageBackground = null;
			this.themedElementAlpha = Alpha.Default;
			this.NotifyPropChange( AppearancePropIds.BackColor );
		}

		/// <summary>
		/// Copies the properties set here that are still requested into appearance, and takes them off
		/// the request.
		/// </summary>
		public void MergeData( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Only these four values are merged in this stub, and any other flag in requestedProps
			// stays requested, whereas the library's MergeData also fills in the other properties
			// an appearance has set.
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && this.backColor != Color.Empty )
			{
				appearance.BackColor = this.backColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 && this.foreColor != Color.Empty )
			{
				appearance.ForeColor = this.foreColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 && this.borderColor != Color.Empty )
			{
				appearance.BorderColor = this.borderColor;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
			if ( ( requestedProps & AppearancePropFlags.ImageBackground ) != 0 && this.imageBackground != null )
			{
				appearance.ImageBackground = this.imageBackground;
				requestedProps &= ~AppearancePropFlags.ImageBackground;
			}
		}

		internal void CopyFrom( AppearanceBase source )
		{
			this.backColor = source.backColor;
			this.backColor2 = source.backColor2;
			this.foreColor = source.foreColor;
			this.borderColor = source.borderColor;
			this.backGradientStyle = source.backGradientStyle;
			this.imageBackground = source.imageBackground;
			this.themedElementAlpha = source.themedElementAlpha;
		}
	}

	/// <summary>
	/// A plain appearance; saved with the colors, gradient style, alpha and boldness it has set.
	/// </summary>
	[Serializable]
	public class Appearance : AppearanceBase, ISerializable
	{
		public Appearance() { }

		protected Appearance( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Key": this.Key = (string)Utils.DeserializeProperty( entry, typeof( string ), "" ); break;
					case "BackColor": this.BackColor = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty ); break;
					case "BackColor2": this.BackColor2 = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty ); break;
					case "ForeColor": this.ForeColor = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty ); break;
					case "BorderColor": this.BorderColor = (Color)Utils.DeserializeProperty( entry, typeof( Color ), Color.Empty ); break;
					case "BackGradientStyle": this.BackGradientStyle = (GradientStyle)Utils.DeserializeProperty( entry, typeof( GradientStyle ), GradientStyle.Default ); break;
					case "ThemedElementAlpha": this.ThemedElementAlpha = (Alpha)Utils.DeserializeProperty( entry, typeof( Alpha ), Alpha.Default ); break;
					case "Tag": this.DeserializeTag( entry ); break;
				}
			}
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.Key.Length > 0 ) Utils.SerializeProperty( info, "Key", this.Key );
			if ( this.BackColor != Color.Empty ) Utils.SerializeProperty( info, "BackColor", this.BackColor );
			if ( this.BackColor2 != Color.Empty ) Utils.SerializeProperty( info, "BackColor2", this.BackColor2 );
			if ( this.ForeColor != Color.Empty ) Utils.SerializeProperty( info, "ForeColor", this.ForeColor );
			if ( this.BorderColor != Color.Empty ) Utils.SerializeProperty( info, "BorderColor", this.BorderColor );
			if ( this.BackGradientStyle != GradientStyle.Default ) Utils.SerializeProperty( info, "BackGradientStyle", this.BackGradientStyle );
			if ( this.ThemedElementAlpha != Alpha.Default ) Utils.SerializeProperty( info, "ThemedElementAlpha", this.ThemedElementAlpha );
			this.SerializeTag( info );
		}
	}

	/// <summary>
	/// The appearances a control shares out by key.
	/// </summary>
	[Serializable]
	public class AppearancesCollection : KeyedSubObjectsCollectionBase, ISerializable
	{
		public AppearancesCollection() { }

		protected AppearancesCollection( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				Appearance appearance = entry.Value as Appearance;
				if ( appearance != null )
					this.Add( appearance );
			}
		}

		public override bool IsReadOnly { get { return false; } }

		public Appearance this[int index] { get { return (Appearance)this.GetItem( index ); } }

		/// <summary>
		/// This stub adds only an existing Appearance, while the library's collection can also
		/// create and add an appearance from just a key string.
		/// </summary>
		public int Add( Appearance appearance )
		{
			appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			int index = this.InternalAdd( appearance );
			this.NotifyPropChange( AppearancePropIds.BackColor );
			return index;
		}

		public bool ShouldSerialize()
		{
			return this.Count > 0;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.PassOnPropChange( propChange );
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			for ( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, i.ToString(), this[i] );
		}
	}

	/// <summary>
	/// Holds the appearance of one part of a control, created on first use, and passes its changes on.
	/// </summary>
	[Serializable]
	public class AppearanceHolder : SubObjectBase, ISerializable
	{
		private AppearanceBase appearance;

		[NonSerialized]
		private AppearancesCollection collection;

		public AppearanceHolder() { }

		protected AppearanceHolder( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				if ( entry.Name == "Appearance" )
					this.Appearance = entry.Value as AppearanceBase;
			}
		}

		/// <summary>The collection the control shares its appearances from.</summary>
		public AppearancesCollection Collection
		{
			get { return this.collection; }
			set { this.collection = value; }
		}

		public bool HasAppearance { get { return this.appearance != null; } }

		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
				{
					this.appearance = new Appearance();
					this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearance;
			}
			set
			{
				if ( this.appearance == value )
					return;

				if ( this.appearance != null )
					this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.appearance = value;

				if ( this.appearance != null )
					this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;

				this.NotifyPropChange( AppearancePropIds.BackColor );
			}
		}

		/// <summary>The appearance whose changes this holder passes on.</summary>
		public AppearanceBase RootAppearance { get { return this.appearance; } }

		public bool ShouldSerialize()
		{
			return this.appearance != null && this.appearance.ShouldSerialize();
		}

		public void Reset()
		{
			if ( this.appearance != null )
			{
				this.appearance.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearance = null;
			}
		}

		public AppearanceHolder Clone()
		{
			AppearanceHolder clone = new AppearanceHolder();
			clone.collection = this.collection;

			if ( this.appearance != null )
			{
				Appearance copy = new Appearance();
				copy.CopyFrom( this.appearance );
				clone.Appearance = copy;
			}

			return clone;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.PassOnPropChange( propChange );
		}

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerialize() )
				Utils.SerializeProperty( info, "Appearance", this.appearance );
		}

	}
}
