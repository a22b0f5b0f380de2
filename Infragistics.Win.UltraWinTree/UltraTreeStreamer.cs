/*
 * Carries an UltraTree's settings through .NET ISerializable serialization. On writing,
 * GetObjectData hands the SerializationInfo to the tree passed into the internal constructor,
 * which fills it. On reading, the formatter calls the private constructor, which walks every
 * stored entry by name and assigns the matching field. Fields with no stored entry keep their
 * initializer or type default. The instance produced by reading has no tree attached, so its
 * fields are the only result of deserialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;

using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	#region UltraTreeStreamer

	/// <summary>
	/// A helper class that serializes/deserializes the UltraTree instance.
	/// </summary>
	/// <remarks>
	/// <p class="body">The primary purpose of the UltraTreeStreamer object is to serializes/deserializes the tree 
	/// instance to/from a stream by using the ISerializable interface.  This gives the object more control over the
	/// serialization/deserialization process.</p>
	/// </remarks>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public sealed class UltraTreeStreamer : ISerializable
		{
		/// <summary>
		/// Set only by the internal constructor; an instance built by deserialization leaves it
		/// null, so GetObjectData on such an instance writes nothing.
		/// </summary>
		UltraTree tree;

		/// <summary>
		/// Each initializer in this block is the value a field keeps when the stream has no entry
		/// for it. Fields without one keep the type default: false, zero, the zero enum value or
		/// null.
		/// </summary>
		internal bool allowKeyboardSearch = true;

		internal bool allowAutoDragScrolling = true;

		internal int autoDragExpandDelay = 2000;

		internal AppearanceHolder	appearanceHolder;

		internal AppearancesCollection appearances;

		internal UIElementBorderStyle borderStyle;
		
		internal bool fullRowSelect;
		
		internal bool hideSelection = true;
		
		internal int imagePadding = 3;
		
		internal Color imageTransparentColor = Color.Transparent;
		
		internal int indent = 19;

		internal System.Drawing.Color expansionIndicatorColor;
		
		internal System.Drawing.Size leftImagesSize = new System.Drawing.Size(16, 16);
		
		internal System.Drawing.Size rightImagesSize = new System.Drawing.Size(16, 16);
		
		internal NodeConnectorStyle nodeConnectorStyle; 

		internal System.Drawing.Color nodeConnectorColor = SystemColors.ControlDark;

		internal NodeLevelOverridesCollection nodeLevelOverrides;
		
		internal TreeNodesCollection nodes;

		internal Override overrideObj;

		/// <summary>
		/// A single backslash, kept when no PathSeparator entry is read.
		/// </summary>
		internal string pathSeparator = "\\";
		
		internal ScrollBarLook scrollbarLook;

		internal Scrollbar scrollable = Scrollbar.ShowIfNeeded;
		
		internal bool showLines = true;
		
		internal bool showRootLines = true;
		
		
		/// <summary>
		/// Constructor
		/// </summary>
		internal UltraTreeStreamer( UltraTree tree ) : base()
		{
			this.tree = tree;
		}

		/// <summary>
		/// Reached by the formatter through ISerializable. Being private, it is only used to build
		/// instances from a stream.
		/// </summary>
		UltraTreeStreamer( SerializationInfo info, StreamingContext context )
		{
			// Go through all the serialized entries and assign them.
			// Loop through all the entries and check for the names
			// because we need to be able to identify entries that
			// were deleted or if new entries were added
			//

			SerializationEntry	entry;
			SerializationInfoEnumerator enumerator;

			// Get the enumerator
			enumerator = info.GetEnumerator();

			// Enumerator is uninitialized, need to call MoveNext
			// before reading the first name/value pair
			while(enumerator.MoveNext())
			{
				entry = enumerator.Current;

				// Names match exactly and case-sensitively. There is no default branch, so unknown
				// entries are ignored. If a name appears twice, the later entry overwrites the
				// earlier one.
				switch( entry.Name )
				{
					case "AllowAutoDragScrolling":
					{
						// Each case passes the entry, the expected type and the field's current
						// value to Utils.DeserializeProperty. It then unboxes the result to the
						// field's type, and that cast throws if the result is null or of another
						// type.
						this.allowAutoDragScrolling = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.allowAutoDragScrolling );
						break;
					}

					case "AllowKeyboardSearch":
					{
						this.allowKeyboardSearch = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.allowKeyboardSearch );
						break;
					}

					case "Appearance":
					{
						// Reference-typed fields such as this one start null, so a stream with no
						// Appearance entry leaves appearanceHolder null.
						this.appearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.appearanceHolder );
						break;
					}

					case "Appearances":
					{
						this.appearances = (AppearancesCollection)Utils.DeserializeProperty( entry, typeof(AppearancesCollection), this.appearances );
						break;
					}

					case "AutoDragExpandDelay":
					{
						this.autoDragExpandDelay = (int)Utils.DeserializeProperty( entry, typeof(int), this.autoDragExpandDelay );
						break;
					}
						
					case "BorderStyle":
					{
						this.borderStyle = (UIElementBorderStyle)Utils.DeserializeProperty( entry, typeof(UIElementBorderStyle), this.borderStyle );
						break;
					}

					case "ExpansionIndicatorColor":
					{
						this.expansionIndicatorColor = (System.Drawing.Color)Utils.DeserializeProperty( entry, typeof(System.Drawing.Color), this.expansionIndicatorColor );
						break;
					}
						
					case "FullRowSelect":
					{
						this.fullRowSelect = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.fullRowSelect );
						break;
					}

					case "HideSelection":
					{
						this.hideSelection = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.hideSelection );
						break;
					}

					case "ImagePadding":
					{
						this.imagePadding = (int)Utils.DeserializeProperty( entry, typeof(int), this.imagePadding );
						break;
					}

					case "ImageTransparentColor":
					{
						this.imageTransparentColor = (System.Drawing.Color)Utils.DeserializeProperty( entry, typeof(System.Drawing.Color), this.imageTransparentColor );
						break;
					}

					case "Indent":
					{
						this.indent = (int)Utils.DeserializeProperty( entry, typeof(int), this.indent );
						break;
					}

					case "LeftImagesSize":
					{
						this.leftImagesSize = (System.Drawing.Size)Utils.DeserializeProperty( entry, typeof(System.Drawing.Size), this.leftImagesSize );
						break;
					}

					case "NodeConnectorColor":
					{
						this.nodeConnectorColor = (System.Drawing.Color)Utils.DeserializeProperty( entry, typeof(System.Drawing.Color), this.nodeConnectorColor );
						break;
					}

					case "NodeConnectorStyle":
						this.nodeConnectorStyle = (NodeConnectorStyle)Utils.DeserializeProperty( entry, typeof(NodeConnectorStyle), this.nodeConnectorStyle );
						break;

					case "NodeLevelOverrides":
						this.nodeLevelOverrides = (NodeLevelOverridesCollection)Utils.DeserializeProperty( entry, typeof(NodeLevelOverridesCollection), this.nodeLevelOverrides );
						break;

					case "Nodes":
						this.nodes = (TreeNodesCollection)Utils.DeserializeProperty( entry, typeof(TreeNodesCollection), this.nodes );
						break;

					case "Override":
						this.overrideObj = (Override)Utils.DeserializeProperty( entry, typeof(Override), this.overrideObj );
						break;

					case "PathSeparator":
						// A string cast accepts null, so unlike the value-type cases a null result
						// is stored as is.
						this.pathSeparator = (string)Utils.DeserializeProperty( entry, typeof(string), this.pathSeparator );
						break;

					case "RightImagesSize":
						this.rightImagesSize = (System.Drawing.Size)Utils.DeserializeProperty( entry, typeof(System.Drawing.Size), this.rightImagesSize );
						break;

					case "Scrollable":
						this.scrollable = (Scrollbar)Utils.DeserializeProperty( entry, typeof(Scrollbar), this.scrollable );
						break;

					case "ScrollBarLook":
						this.scrollbarLook = (ScrollBarLook)Utils.DeserializeProperty( entry, typeof(ScrollBarLook), this.scrollbarLook );
						break;

					case "ShowLines":
						this.showLines = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.showLines );
						break;

					case "ShowRootLines":
						this.showRootLines = (bool)Utils.DeserializeProperty( entry, typeof(bool), this.showRootLines );
						break;
				}
			}
		}
        
		#region ISerializable Members

		/// <summary>
		/// Called to populate the SerializationInfo object with the required information.
		/// </summary>
		/// <param name="info">The target SerializationInfo object.</param>
		/// <param name="context">The StreamingContext object.</param>
		[SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// safety check
			//
			if ( this.tree == null ) return;

			// The tree writes the entries itself. The names it uses must match the case labels in
			// the deserialization constructor for a value to round-trip; any other name is skipped
			// on reading.
			this.tree.SerializationHelper( info, context );
		}
		#endregion
	}

	#endregion UltraTreeStreamer
}
