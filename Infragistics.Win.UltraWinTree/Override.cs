namespace Infragistics.Win.UltraWinTree 
{
	using System;
	using Infragistics.Shared;
	using Infragistics.Shared.Serialization;
	using System.Drawing;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Globalization;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Security;
	using System.Security.Permissions;
	using System.Windows.Forms;

	/// <summary>
	/// Represents the base set of attributes that are applied to a <see cref="UltraTreeNode">node</see> when it is initialized.
	/// </summary>
	/// <remarks>
	/// <para>This is the class that defines the appearance and settings for a node.  A node is linked to an override which specifies the member set of attributes that define its appearance and behavior.</para>
	/// </remarks>
	[ Serializable, TypeConverter( typeof( Override.OverrideTypeConverter ) ) ]
	public class Override : SubObjectBase, ISerializable, IDeserializationCallback
	{
        #region Private Variables

        /// <summary>
        /// The number of appearance slots is derived from the last OverrideAppearanceIndex member.
        /// LabelEdit is 5, so NumOfAppearances is 5 + 1 = 6. Any member added after LabelEdit must
        /// also become the value used here, or its index will fall outside the holder array.
        /// </summary>
        private const int LastOverrideAppearanceIndex = (int)OverrideAppearanceIndex.LabelEdit;

		private AppearanceHolder[]	appearanceHolders = null;
		private UltraTree			treeControl = null;

		private UIElementBorderStyle		borderStyleNode;
		private Size					imageSize = new Size( -1, -1 );
		private int						itemHeight;
		private DefaultableBoolean		labelEdit;
		private DefaultableBoolean		reserveCheckBoxSpace;
		private DefaultableBoolean		reserveImageSpace;
		private SortType				sort;
		private NodeStyle				nodeStyle;
		private SelectType				selectType;
		private SelectionStrategyBase	selectionStrategy = null;

		private System.Collections.IComparer	sortComparer = null;

		/// <summary>
		/// Specifies how expansion indicators (plusminus bitmaps) are displayed for node with child nodes.
		/// </summary>
		private ShowExpansionIndicator			showExpansionIndicator;

		/// <summary>
		/// Specifies whether a node changes its appearance when the mouse passes over it.
		/// </summary>
		private DefaultableBoolean				hotTracking;

		/// <summary>
		/// Specifies the action that will occur when a node is double-clicked.
		/// </summary>
		private NodeDoubleClickAction			nodeDoubleClickAction;

		/// <summary>
		/// Determines if delete should be allowed for a node from end-user interaction.
		/// </summary>
		private DefaultableBoolean	 			allowDelete;

		private DefaultableBoolean	 			allowCut;
		private DefaultableBoolean	 			allowCopy;
		private DefaultableBoolean	 			allowPaste;

		private AllowAutoDragExpand				allowAutoDragExpand;

		private TipStyleNode					tipStyleNode;

        private DefaultableBoolean				drawImageBackground;

		private EmbeddableEditorBase	editor = null;
		private Control					editorControl = null;
		private string					editorControlName = null;
	
		private DefaultableBoolean				multiline;
		private DefaultableBoolean				useEditor;
		private	ShowEditorButtons				showEditorButtons;

		private int						nodeSpacingBefore = -1;
		private int						nodeSpacingAfter = -1;
		private int						maxLabelWidth = -1;
		private int						maxLabelHeight = -1;

        #endregion Private Variables

        #region Constructors

        /// <summary>
		/// Initializes a new instance of the <see cref="Override"/> class.
		/// </summary>
		public Override() : base ( )
		{
			// Set default values
			this.Reset();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Override"/> class.
		/// </summary>
		/// <param name="treeControl">The UltraTree to which the Override instance will be associated.</param>
		public Override( UltraTree treeControl )
		{
			// The owner is stored before Reset so that any appearance work done during Reset
			// already sees the tree.
			this.treeControl = treeControl;
			this.Reset();
		}

        #endregion Constructors

        #region Public Properties

        #region BorderStyleNode

        /// <summary>
		/// Determines the border style of UltraTreeNode objects.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use this property to specify the border style of nodes.</para>
		/// <para class="body">This property affects the appearance of only those nodes with which this instance is associated.</para>
		/// </remarks>
		[
		LocalizedDescription("LD_Override_P_BorderStyleNode"),
			LocalizedCategory("LC_Appearance")
			]
		public UIElementBorderStyle BorderStyleNode
		{
			get
			{
				return this.borderStyleNode;
			}
			set
			{
				if ( value != this.borderStyleNode)
				{
					// Validation runs only when the value differs from the current one. Assigning
					// an undefined value that happens to equal the stored field is therefore not
					// rejected.
					if ( !Enum.IsDefined( typeof( UIElementBorderStyle ), value ) )
						throw new ArgumentException( SR.GetString("LE_ArgumentException_9") );

					this.borderStyleNode = value;

					this.NotifyPropChange( PropertyIds.BorderStyleNode );
				}
			}
		}

		/// <summary>
		/// Indicates whether the BorderStyleNode property should be persisted.
		/// </summary>
		/// <returns>True if the BorderStyleNode property has been set to a non-default value.</returns>
		public bool ShouldSerializeBorderStyleNode() 
		{
			return (this.borderStyleNode!=UIElementBorderStyle.Default);
		}

		/// <summary>
		/// Reinitializes the BorderStyleNode property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetBorderStyleNode()
		{
			this.BorderStyleNode = UIElementBorderStyle.Default;
		}

		#endregion
		
		#region ItemHeight

		/// <summary>
		/// Indicates the height of all nodes in the control.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the ItemHeight property to return or change the height of all items in the UltraTree.</para>
		/// <para class="body">The settings of this object only affect the items that are associated with it.</para>
		/// <para class="body">The ItemHeight property determines the height of nodes. The ImageSize property specifies the height of the icon or image for nodes.</para>
		/// <para class="body">ItemHeight does not need to equal <see cref="Override.ImageSize"/> because the height of an item may be greater than the height of its icon because of spacing above and below it. However, the height of an item cannot be less than the height of its icon.</para>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_ItemHeight")]
		[ LocalizedCategory("LC_Appearance")]
		public int ItemHeight
		{
			get
			{
				return this.itemHeight;
			}
			set
			{
				// No range is enforced here. The value -1 is the "not set" marker used by
				// ResetItemHeight and ShouldSerializeItemHeight.
				if ( this.itemHeight != value)
				{				
					this.itemHeight = value;
					this.NotifyPropChange(PropertyIds.ItemHeight );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the ItemHeight property should be persisted.
		/// </summary>
		/// <returns>True if the ItemHeight property has been set to a non-default value.</returns>
		public bool ShouldSerializeItemHeight() 
		{
            // -1 Means "not set".
            //
			return ( this.itemHeight != -1 );
		}

		/// <summary>
		/// Reinitializes the ItemHeight property to its default value.
		/// </summary>
		/// <remarks>Reset sets ItemHeight to -1.</remarks>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetItemHeight()
		{
			this.ItemHeight = -1;
		}
		
		#endregion
	
		#region Reset


		/// <summary>
		/// Reinitializes all properties on the Override object.
		/// </summary>
		/// <remarks>
		/// <para class="body">The Reset method sets all of the properties of Override to their default values.  This is often needed after a series of changes have been made and you want to return to the orginal default values.</para>
		/// </remarks>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void Reset()
		{
            // Reset methods that go through the property setter, such as ItemHeight, the editor,
            // spacing and label settings, raise a notification when the value changes. The others
            // assign the field silently.
            this.ResetItemHeight();
			this.ResetActiveNodeAppearance();
			this.ResetExpandedNodeAppearance();
			this.ResetHotTrackingNodeAppearance();
			this.ResetNodeAppearance();
			this.ResetSelectedNodeAppearance();
			this.ResetAppearances();
			this.ResetAppearanceHolders();
			this.ResetSelectionType();
			this.ResetNodeStyle();
			this.ResetBorderStyleNode();
			this.ResetImageSize();
			this.ResetLabelEdit();
			this.ResetReserveCheckBoxSpace();
			this.ResetReserveImageSpace();
			this.ResetSortComparer();
			this.ResetShowExpansionIndicator();
			this.ResetHotTracking();
			this.ResetNodeDoubleClickAction();
			this.ResetSort( );
			this.ResetAllowAutoDragExpand( );
			this.ResetTipStyleNode();
			this.ResetDrawImageBackground();
			this.ResetAllowDelete( );
			this.ResetAllowCopy( );
			this.ResetAllowCut( );
			this.ResetAllowPaste( );
			this.ResetEditor( );
			this.ResetEditorControl();
			this.ResetNodeSpacingAfter();
			this.ResetNodeSpacingBefore();
			this.ResetMaxLabelWidth();
			this.ResetMaxLabelHeight();
			this.ResetMultiline();
			this.ResetShowEditorButtons();
			this.ResetUseEditor( );
		}

		#endregion

		#region OnDispose

		/// <summary>
		/// Unhooks and releases the appearance holders when the object is disposed.
		/// </summary>
		protected override void OnDispose()
		{
			if ( null != this.appearanceHolders )
			{
				for ( int i = 0; i < this.appearanceHolders.Length; i++ )
				{
					if ( null != this.appearanceHolders[i] )
					{
						// Handlers are removed before each holder is reset and released, so the
						// reset does not send a change back into an object that is being disposed.
						this.appearanceHolders[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.appearanceHolders[i].Reset( );
						this.appearanceHolders[i] = null;
					}
				}
			}

			base.OnDispose( );
		}

		#endregion

		#region ToString

		/// <summary>
		/// Returns an empty string.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		#endregion
		
		/// <summary>
		/// Returns true if there is anything to persist.
		/// </summary>
		public bool ShouldSerialize() 
		{
			// This is an aggregate check across the individual ShouldSerialize methods and the
			// base Tag.
			return	this.ShouldSerializeActiveNodeAppearance()	||
				this.ShouldSerializeAllowAutoDragExpand()	||
				this.ShouldSerializeAllowDelete()	||
                this.ShouldSerializeAllowCopy()     ||
                this.ShouldSerializeAllowCut()      ||
                this.ShouldSerializeAllowPaste()    ||
				this.ShouldSerializeBorderStyleNode()	||
				this.ShouldSerializeDrawImageBackground() ||
				this.ShouldSerializeLabelEditAppearance() ||
                (this.ShouldSerializeEditorControl()) ||
				this.ShouldSerializeExpandedNodeAppearance()	|| 
				this.ShouldSerializeHotTracking() || 
				this.ShouldSerializeHotTrackingNodeAppearance()	||
				this.ShouldSerializeImageSize() || 
				this.ShouldSerializeItemHeight() || 
				this.ShouldSerializeLabelEdit()	|| 
				this.ShouldSerializeNodeAppearance() || 
				this.ShouldSerializeNodeDoubleClickAction() ||
                this.ShouldSerializeNodeSpacingAfter() ||
                this.ShouldSerializeNodeSpacingBefore() ||
                this.ShouldSerializeMaxLabelWidth() ||
                this.ShouldSerializeMaxLabelHeight() ||
                this.ShouldSerializeMultiline() || 
                this.ShouldSerializeShowEditorButtons() || 
                this.ShouldSerializeUseEditor() ||
				this.ShouldSerializeNodeStyle() || 
				this.ShouldSerializeReserveCheckBoxSpace() || 
				this.ShouldSerializeReserveImageSpace()	||
				this.ShouldSerializeSelectedNodeAppearance() ||
				this.ShouldSerializeSelectionType()	||
				this.ShouldSerializeShowExpansionIndicator() ||
				this.ShouldSerializeSort() || 
				this.ShouldSerializeSortComparer() || 
				base.ShouldSerializeTag( ) ||
				this.ShouldSerializeTipStyleNode();
		}

		/// <summary>
		/// Creates a copy of this override.
		/// </summary>
		internal Override Clone()
		{
			// MemberwiseClone copies every field, including the owning tree, the cached selection
			// strategy, the comparer and the editor references, as shared references. Only the
			// holder array below is rebuilt with cloned holders.
			Override newOver				= (Override)this.MemberwiseClone();
			newOver.itemHeight				= this.itemHeight;
			newOver.selectType				= this.selectType;

			if ( null == this.appearanceHolders )
				return newOver;

			// The cloned holders are not subscribed to the copy's change handler here, so the copy
			// forwards no appearance changes until it is wired elsewhere.
			newOver.appearanceHolders = new AppearanceHolder[ appearanceHolders.Length ];

			for ( int i = 0; i < appearanceHolders.Length; i++ )
			{
				if ( null != appearanceHolders[i] )
					newOver.appearanceHolders[i] = appearanceHolders[i].Clone();
				else
					newOver.appearanceHolders[i] = null;
			}

			return newOver;
		}

		/// <summary>
		/// For copying from  one Override into another. Will not copy the override's additional
		/// properties, such as name and key.
		/// </summary>
		/// <param name="cloneOverride">The override whose settings are copied.</param>
		internal void CloneFrom(Override cloneOverride)
		{
			this.AllowDelete				=	cloneOverride.AllowDelete;
			this.BorderStyleNode			=	cloneOverride.BorderStyleNode;				
			this.HotTracking				= cloneOverride.HotTracking;				
			this.ImageSize					= cloneOverride.ImageSize;				
			this.ItemHeight					= cloneOverride.ItemHeight;				
			this.LabelEdit					= cloneOverride.LabelEdit;				
			this.NodeDoubleClickAction		= cloneOverride.NodeDoubleClickAction;
			this.NodeStyle					= cloneOverride.NodeStyle;				
			this.ReserveCheckBoxSpace		= cloneOverride.ReserveCheckBoxSpace;				
			this.ReserveImageSpace			= cloneOverride.ReserveImageSpace;				
			// The strategy reference is copied before SelectionType is assigned. If the two select
			// types differ, the SelectionType setter clears the copied strategy again, and a new
			// one is built lazily.
			this.selectionStrategy			= cloneOverride.SelectionStrategy;				
			this.SelectionType				= cloneOverride.SelectionType;				
			this.ShowExpansionIndicator		= cloneOverride.ShowExpansionIndicator;
			this.Sort						= cloneOverride.Sort;								
			this.Tag						= cloneOverride.Tag;								

			this.AllowAutoDragExpand = cloneOverride.AllowAutoDragExpand;

			this.DrawImageBackground = cloneOverride.DrawImageBackground;

			this.TipStyleNode = cloneOverride.TipStyleNode;

			// From this point fields are copied directly, so none of these settings raises a
			// property-change notification on this object.
			this.editor = cloneOverride.editor;
			this.editorControl = cloneOverride.editorControl;
			this.editorControlName = cloneOverride.editorControlName;
			
			this.nodeSpacingAfter = cloneOverride.nodeSpacingAfter;
			this.nodeSpacingBefore = cloneOverride.nodeSpacingBefore;
			this.maxLabelWidth = cloneOverride.maxLabelWidth;
			this.maxLabelHeight = cloneOverride.maxLabelHeight;
			this.multiline = cloneOverride.multiline;

			this.showEditorButtons = cloneOverride.showEditorButtons;

			this.useEditor = cloneOverride.useEditor;

			this.allowCopy = cloneOverride.allowCopy;
			this.allowCut = cloneOverride.allowCut;
			this.allowPaste = cloneOverride.allowPaste;

			//clone the array
			if ( null == cloneOverride.appearanceHolders )
			{
				// When the source has no holder array, this object's existing holders are left as
				// they are. They are not cleared.
				return;
			}
			// Holders are cloned so that the two overrides never share an appearance holder.
			// Editing one override's appearance does not change the other's.
			this.appearanceHolders = new AppearanceHolder[cloneOverride.appearanceHolders.Length];
			for ( int i=0; i < cloneOverride.appearanceHolders.Length; i++ )
			{
				if ( null != cloneOverride.appearanceHolders[i] )
				{
					this.appearanceHolders[i] = cloneOverride.appearanceHolders[i].Clone();

					// Wire up the prop change notifications.
					//
					this.appearanceHolders[i].SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}
				else
				{
					this.appearanceHolders[i] = null;
				}
			}
		}

		internal bool HasAppearance( OverrideAppearanceIndex index )
		{ 
			// This makes no allocation. It is false when the array does not exist, when the slot
			// is empty, or when the holder carries no appearance.
			return null != this.appearanceHolders 
				&& null != appearanceHolders[ (int) index ] 
				&& appearanceHolders[ (int) index ].HasAppearance;
		}

		internal bool ShouldSerializeAppearance( OverrideAppearanceIndex index )
		{
			// check if there is actually an appearance specified first:
			return this.HasAppearance( index ) && this.GetAppearance( index ).ShouldSerialize( );
		}

		internal void ResetAppearance( OverrideAppearanceIndex index )
		{
			// check if there is actually an appearance specified first:
			if ( null != appearanceHolders && null != appearanceHolders[ (int) index ] )
			{
				appearanceHolders[ (int) index ].Reset( );
				// A reset reports the general Appearance id rather than the specific appearance's
				// id. It happens only when a holder exists, so resetting an appearance that was
				// never touched stays silent.
				this.NotifyPropChange( PropertyIds.Appearance );
			}
		}

		internal AppearanceBase GetAppearance( OverrideAppearanceIndex index )
		{
			// Create a new holder if the element doesn't exist yet.
			//
			if ( null == this.AppearanceHolders[ (int) index ] )
			{
				this.AppearanceHolders[ (int) index ] = new AppearanceHolder( );
				this.appearanceHolders[ (int) index ].SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
			}

			// Pass the appearance collection of the control.
			//
			if ( null != this.treeControl )
				this.appearanceHolders[ (int) index ].Collection = this.treeControl.Appearances;

            // Return the appearance held by the holder.
            //
			return this.AppearanceHolders[ (int) index ].Appearance;
		}
		
		private void SetAppearance( OverrideAppearanceIndex index, AppearanceBase appearance )
		{
			// Nothing happens if the slot already holds this same appearance, so assigning an
			// unchanged value raises no notification.
			if ( null == this.AppearanceHolders[ (int) index ] || !this.AppearanceHolders[ (int) index ].HasAppearance || 
				appearance != this.AppearanceHolders[ (int) index ].Appearance )
			{
				if ( null == this.AppearanceHolders[ (int) index ] )
				{
					this.AppearanceHolders[ (int)index ] = new AppearanceHolder( );
					this.appearanceHolders[ (int) index ].SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				// Pass the appearance collection of the control.
				//
				if ( null != this.treeControl )
					this.appearanceHolders[ (int) index ].Collection = this.treeControl.Appearances;

				// Set the new appearance.
				//
				this.AppearanceHolders[ (int) index ].Appearance = appearance;
				// The notification names the specific appearance property, for example
				// NodeAppearance for slot 3.
				this.NotifyPropChange( Override.AppearancePropIds[ (int) index ] );
			}
		}

		/// <summary>
		/// Determines the appearance settings used when a UltraTreeNode has focus.
		/// </summary>
		/// <remarks>
		/// <p class="body">The 'ActiveNodeAppearance' property specifies the appearance for a Active-Override.</p>
		/// <p class="body">This property effects the appearance of only those nodes with which this instance of Override is associated.</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_ActiveNodeAppearance")]		
		[ LocalizedCategory("LC_Appearance")]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase ActiveNodeAppearance
		{
			get
			{
				return this.GetAppearance( OverrideAppearanceIndex.ActiveNode );
			}
			set
			{
				this.SetAppearance( OverrideAppearanceIndex.ActiveNode, value );
			}
		}

		/// <summary>
		/// Returns true if the object has an Appearance object.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ LocalizedDescription("LD_Override_P_HasActiveNodeAppearance")]
		[ LocalizedCategory("LC_Data") ]
		public bool HasActiveNodeAppearance
		{
			get
			{
				return this.HasAppearance( OverrideAppearanceIndex.ActiveNode );
			}
		}

		/// <summary>
		/// Indicates whether the ActiveNodeAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the ActiveNodeAppearance property has been set to a non-default value.</returns>
		public bool ShouldSerializeActiveNodeAppearance( ) 
		{
			return this.ShouldSerializeAppearance( OverrideAppearanceIndex.ActiveNode );
		}
		
		/// <summary>
		/// Reinitializes the ActiveNodeAppearance property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetActiveNodeAppearance( )
		{
			this.ResetAppearance( OverrideAppearanceIndex.ActiveNode );
		}
		
		/// <summary>
		/// Determines the appearance settings used when UltraTreeNode is expanded.
		/// </summary>
		/// <remarks>
		/// <p class="body">The ExpandedNodeAppearance property specifies the appearance for a Expand-Override.</p>
		/// <p class="body">This property affects the appearance of only those nodes with which this instance of Override is associated.</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_ExpandedNodeAppearance")]
		[ LocalizedCategory("LC_Appearance")]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase ExpandedNodeAppearance
		{
			get
			{
				return this.GetAppearance( OverrideAppearanceIndex.ExpandedNode );
			}
			set
			{
				this.SetAppearance( OverrideAppearanceIndex.ExpandedNode, value );
			}
		}


		/// <summary>
		/// Returns true if the object has an Appearance object.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ LocalizedDescription("LD_Override_P_HasExpandedNodeAppearance")]
		[ LocalizedCategory("LC_Data") ]
		public bool HasExpandedNodeAppearance
		{
			get
			{
				return this.HasAppearance( OverrideAppearanceIndex.ExpandedNode );
			}
		}

		/// <summary>
		/// Indicates whether the ExpandedNodeAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the ExpandedNodeAppearance property has been set to a non-default value.</returns>
		public bool ShouldSerializeExpandedNodeAppearance( ) 
		{
			return this.ShouldSerializeAppearance( OverrideAppearanceIndex.ExpandedNode );
		}
		
		/// <summary>
		/// Reinitializes the ExpandedNodeAppearance property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetExpandedNodeAppearance( )
		{
			this.ResetAppearance( OverrideAppearanceIndex.ExpandedNode );
		}
		
		/// <summary>
		/// Indicates the appearance settings used for when mouse passes over UltraTreeNode.
		/// </summary>
		/// <remarks>
		/// <p class="body">The HotTrackingNodeAppearance property specifies the appearance for a HotTracking-Override.</p>
		/// <p class="body">This property effects the appearance of only those nodes with which this instance of Override is associated.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ LocalizedDescription("LD_Override_P_HotTrackingNodeAppearance")]
		[ LocalizedCategory("LC_Appearance")]
		public AppearanceBase HotTrackingNodeAppearance
		{
			get
			{
				// Get the node appearance.
				//
				return this.GetAppearance( OverrideAppearanceIndex.HotTrackingNode );
			}
			set
			{
				this.SetAppearance( OverrideAppearanceIndex.HotTrackingNode, value );
			}
		}
	
		/// <summary>
		/// Returns true if the object has an Appearance object.
		/// </summary>
		[ LocalizedDescription("LD_Override_P_HasHotTrackingNodeAppearance")]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		[ LocalizedCategory("LC_Data") ]
		public bool HasHotTrackingNodeAppearance
		{
			get
			{
				return this.HasAppearance( OverrideAppearanceIndex.HotTrackingNode );
			}
		}

		/// <summary>
		/// Indicates whether the HotTrackingNodeAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the HotTrackingNodeAppearance property has been set to a non-default value.</returns>
		public bool ShouldSerializeHotTrackingNodeAppearance( ) 
		{
			return this.ShouldSerializeAppearance( OverrideAppearanceIndex.HotTrackingNode );
		}
		
		/// <summary>
		/// Reinitializes the HotTrackingNodeAppearance property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetHotTrackingNodeAppearance( )
		{
			this.ResetAppearance( OverrideAppearanceIndex.HotTrackingNode );
		}
		
		/// <summary>
		/// Indicates the node appearance settings of a Override instance when UltraTreeNode is selected.
		/// </summary>
		/// <remarks>
		/// <p class="body">The SelectedNodeAppearance property specifies the appearance for a Selected-Override.</p>
		/// <p class="body">This property affects the appearance of only those nodes with which this instance of Override is associated.</p>
		/// <p class="body">Use the <see cref="SelectionType"/> property so specify the way nodes will be selected.</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_SelectedNodeAppearance")]
		[ LocalizedCategory("LC_Appearance")]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase SelectedNodeAppearance
		{
			get
			{
				return this.GetAppearance( OverrideAppearanceIndex.SelectedNode );
			}
			set
			{
				this.SetAppearance( OverrideAppearanceIndex.SelectedNode, value );
			}
		}

		/// <summary>
		/// Returns true if the object has an Appearance object.
		/// </summary>
		[ LocalizedDescription("LD_Override_P_HasSelectedNodeAppearance")]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		[ LocalizedCategory("LC_Data")]
		public bool HasSelectedNodeAppearance
		{
			get
			{
				return this.HasAppearance( OverrideAppearanceIndex.SelectedNode );
			}
		}

		/// <summary>
		/// Indicates whether the SelectedNodeAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the SelectedNodeAppearance property has been set to a non-default value.</returns>
		public bool ShouldSerializeSelectedNodeAppearance( ) 
		{
			return this.ShouldSerializeAppearance( OverrideAppearanceIndex.SelectedNode );
		}
		
		/// <summary>
		/// Reinitializes the SelectedNodeAppearance property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetSelectedNodeAppearance( )
		{
			this.ResetAppearance( OverrideAppearanceIndex.SelectedNode );
		}
		
		/// <summary>
		/// Determines the default appearance of UltraTreeNode objects.
		/// </summary>
		/// <remarks>
		/// <para class="body">The NodeAppearance property specifies the appearance that will be applied to UltraTreeNodes that are linked to this instance of Override.</para>
		/// <para class="body">This appearance's properties will be overridden by the following appearances:
		/// <br/>1. <see cref="ActiveNodeAppearance"/> applies to the node with focus.
		/// <br/>2. <see cref="SelectedNodeAppearance"/> applies to the selected nodes.
		/// <br/>3. <see cref="ExpandedNodeAppearance"/> applies to the expanded nodes.
		/// <br/>4. <see cref="HotTrackingNodeAppearance"/> applies to the node the mouse is over.
		/// </para>
		/// <para class="body">This property effects the appearance of only those nodes with which this instance of Override is associated.</para>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_NodeAppearance")]
		[ LocalizedCategory("LC_Appearance")]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase NodeAppearance
		{
			get
			{
				return this.GetAppearance( OverrideAppearanceIndex.Node );
			}
			set
			{
				this.SetAppearance( OverrideAppearanceIndex.Node, value );
			}
		}


		/// <summary>
		/// Returns true if there is a Appearance object.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ LocalizedDescription("LD_Override_P_HasNodeAppearance")]
		[ LocalizedCategory("LC_Data") ]
		public bool HasNodeAppearance
		{
			get
			{
				return this.HasAppearance( OverrideAppearanceIndex.Node );
			}
		}


		/// <summary>
		/// Indicates whether the NodeAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the NodeAppearance property has been set to a non-default value.</returns>
		public bool ShouldSerializeNodeAppearance( ) 
		{
			return this.ShouldSerializeAppearance( OverrideAppearanceIndex.Node );
		}
		
		/// <summary>
		/// Reinitializes the NodeAppearance property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetNodeAppearance( )
		{
			this.ResetAppearance( OverrideAppearanceIndex.Node );
		}
		
		/// <summary>
		/// Indicates appearance when UltraTreeNode's Text is being edited.
		/// </summary>
		[ LocalizedCategory("LC_Appearance")]
		[ LocalizedDescription("LD_Override_P_LabelEditAppearance")]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		public AppearanceBase LabelEditAppearance
		{
			get
			{
				return this.GetAppearance( OverrideAppearanceIndex.LabelEdit );
			}
			set
			{
				this.SetAppearance( OverrideAppearanceIndex.LabelEdit, value );
			}
		}


		/// <summary>
		/// Returns true if there is a Appearance object.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ LocalizedDescription("LD_Override_P_HasLabelEditAppearance")]
		[ LocalizedCategory("LC_Data") ]
		public bool HasLabelEditAppearance
		{
			get
			{
				return this.HasAppearance( OverrideAppearanceIndex.LabelEdit );
			}
		}


		/// <summary>
		/// Indicates whether the LabelEditAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the LabelEditAppearance property has been set to a non-default value.</returns>
		public bool ShouldSerializeLabelEditAppearance( ) 
		{
			return this.ShouldSerializeAppearance( OverrideAppearanceIndex.LabelEdit );
		}
		
		/// <summary>
		/// Reinitializes the LabelEditAppearance property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetLabelEditAppearance( )
		{
			this.ResetAppearance( OverrideAppearanceIndex.LabelEdit );
		}
				
        #region SelectionType
        
        /// <summary>
		/// Determines how nodes will be selected.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the SelectType property to determine how nodes will be selected.</para>
		/// <para class="body">This property affects the appearance of only those nodes with which this instance of Override is associated.</para>
		/// <p class="body">Use <see cref="SelectedNodeAppearance">Appearance</see> properties to change the appearance of the selected nodes.</p>
		/// </remarks>
		/// <seealso cref="SelectedNodeAppearance"/>
		[ LocalizedDescription("LD_Override_P_SelectionType")]
		[ LocalizedCategory("LC_Behavior") ]
		public SelectType SelectionType
		{
			get
			{
				return this.selectType;
			}
			set
			{
				if ( value != this.selectType )
				{
					if ( !Enum.IsDefined( typeof( SelectType ), value ) )
						throw new ArgumentException(SR.GetString("LE_ArgumentException_10"));

					this.selectType = value;

					// Make sure the selection strategy gets reset if the select type changes.
					//
					this.selectionStrategy = null;

					this.NotifyPropChange( PropertyIds.SelectType );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the SelectionType property should be persisted.
		/// </summary>
		/// <returns>True if the SelectionType property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeSelectionType() 
		{
			return ( this.selectType!=SelectType.Default );
		}

		/// <summary>
		/// Reinitializes the SelectionType property to its default value.
		/// </summary>
		/// <remarks>Reset sets SelectionType to its default value.</remarks>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetSelectionType()
		{
			// This assigns the field directly. It neither raises a notification nor clears a
			// cached selection strategy.
			this.selectType = SelectType.Default;
		}

		/// <summary>
		/// The strategy is created on first read from the current SelectType and the owning tree.
		/// Any SelectType not listed, including Default, leaves it null, so callers must handle a
		/// null strategy. The tree is passed as the ISelectionManager when the strategy is built, so the
		/// owner should be set before this is first read.
		/// </summary>
		internal SelectionStrategyBase SelectionStrategy
		{
			get
			{
				if ( null == this.selectionStrategy )
				{
					if ( this.selectType == SelectType.Extended )
						this.selectionStrategy = new SelectionStrategyExtended( this.treeControl );
					else if ( this.selectType == SelectType.Single )
						this.selectionStrategy = new SelectionStrategySingle( this.treeControl );
					else if ( this.selectType == SelectType.SingleAutoDrag )
						this.selectionStrategy = new SelectionStrategySingleAutoDrag( this.treeControl );
					else if ( this.selectType == SelectType.ExtendedAutoDrag )
						this.selectionStrategy = new SelectionStrategyExtendedAutoDrag( this.treeControl );
					else if ( this.selectType == SelectType.None )
						this.selectionStrategy = new SelectionStrategyNone( this.treeControl );
				}

				return this.selectionStrategy;
			}
		}

        #endregion

        #region NodeStyle
        
        /// <summary>
		/// Indicates which elements that this Override instance will effect.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the NodeStyle property to determine which elements of UltraTreeNodes will be affected by this Override.</para>
		/// <para class="body">This property affects the appearance of only those nodes which are associated with this instance.</para>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_NodeStyle")]
		[ LocalizedCategory("LC_Behavior") ]
		public NodeStyle NodeStyle
		{
			get
			{
				return this.nodeStyle;
			}
			set
			{
				if ( this.nodeStyle != value)
				{		
					this.nodeStyle = value;
					this.NotifyPropChange( PropertyIds.NodeStyle );
				}
			}
		}

		/// <summary>
		/// Indicates whether the NodeStyle property should be persisted.
		/// </summary>
		/// <returns>True if the NodeStyle property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeNodeStyle() 
		{
			return ( this.nodeStyle != Infragistics.Win.UltraWinTree.NodeStyle.Default );
		}
		
		/// <summary>
		/// Reinitializes the NodeStyle property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetNodeStyle()
		{
			this.nodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Default;
		}
		
		#endregion

		#region ImageSize

		/// <summary>
		/// Determines the size of UltraTreeNode images.
		/// </summary>
		/// <remarks>
		/// <p class="code">Typically you can set the ImageSize to 16x16 (width 16 pixels and height 16 pixels).</p>
		/// <p class="body">Use this property to specify the size to which to resize all images associated with this instance of Override.  Specify width and height for the ImageSize as pixel dimensions.  The default setting of (-1, -1) causes images to be shown without being resized.</p>
		/// <p class="body">This property affects the size of the images of only those nodes with which this instance of Override is associated.</p>
		/// <p class="body">ImageSize actually defines the maximum width and height to which an image will be resized.  If an image is smaller than the ImageSize, the image will be displayed unstretched, centered within the available space.</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_ImageSize")]
		[ LocalizedCategory("LC_Appearance") ]
		public Size ImageSize
		{
			get
			{
				return this.imageSize;
			}
			set
			{
				// No validation is done. Only the exact pair (-1, -1) counts as unset, so a partly
				// set size such as (-1, 16) is persisted.
				if ( this.imageSize != value )
				{					
					this.imageSize = value;
					this.NotifyPropChange( PropertyIds.ImageSize );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the ImageSize property should be persisted.
		/// </summary>
		/// <returns>True if the ImageSize property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeImageSize() 
		{
            // -1 Means "not set".
            //
			return !( ( -1 == this.imageSize.Height ) && ( -1 == this.imageSize.Width ) );
		}

		/// <summary>
		/// Reinitializes the ImageSize property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetImageSize()
		{
			this.imageSize = new System.Drawing.Size( -1, -1);
		}
		
		#endregion
	
		#region LabelEdit
        
        /// <summary>
		/// Indicates whether labels of UltraTreeNodes can be edited.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the LabelEdit property to determine whether UltraTreeNode labels can be edited by end-users at run time.</para>
		/// <para class="body">This property affects the appearance and behavior of only those nodes with which this instance of Override is associated.</para>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_LabelEdit")]
		[ LocalizedCategory("LC_Behavior") ]
		public DefaultableBoolean LabelEdit 
		{
			get
			{
				return this.labelEdit;
			}
			set
			{
				if ( this.labelEdit != value)
				{
					this.labelEdit = value;
					this.NotifyPropChange( PropertyIds.LabelEdit );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the LabelEdit property should be persisted.
		/// </summary>
		/// <returns>True if the LabelEdit property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeLabelEdit() 
		{
			return ( this.labelEdit!=DefaultableBoolean.Default );
		}

		/// <summary>
		/// Reinitializes the LabelEdit property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetLabelEdit()
		{
			this.labelEdit = DefaultableBoolean.Default;
		}
		
		#endregion
	
		#region ReserveCheckBoxSpace
        
        /// <summary>
		/// Determines if space will be reserved for checkboxes.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the ReserveCheckBoxSpace property to specify whether space should be reserved for checkboxes in instances where checkboxes are not shown.  For example, in cases where some nodes have checkboxes and some nodes don't, ReserveCheckBoxSpace determines whether the nodes that don't have checkboxes will reserve the space where the node with the checkbox has them.</p>
		/// <p class="body">This property effects the appearance of only those nodes with which this instance of Override is associated.</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_ReserveCheckBoxSpace")]
		[ LocalizedCategory("LC_Appearance") ]
		public DefaultableBoolean ReserveCheckBoxSpace
		{
			get
			{
				return this.reserveCheckBoxSpace;
			}
			set
			{
				if ( this.reserveCheckBoxSpace != value)
				{
					this.reserveCheckBoxSpace = value;
					this.NotifyPropChange( PropertyIds.ReserveCheckBoxSpace );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the ReserveCheckBoxSpace property should be persisted.
		/// </summary>
		/// <returns>True if the ReserveCheckBoxSpace property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeReserveCheckBoxSpace() 
		{
			return ( this.reserveCheckBoxSpace!=DefaultableBoolean.Default );
		}

		/// <summary>
		/// Reinitializes the ReserveCheckBoxSpace property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetReserveCheckBoxSpace()
		{
			this.reserveCheckBoxSpace = DefaultableBoolean.Default;
		}

		#endregion
		
		#region DrawImageBackground
		/// <summary>
		/// Determines whether the background of a node's images will be colored
		/// when the node is selected or active.
		/// </summary>
		public DefaultableBoolean DrawImageBackground
		{
			get
			{
				return this.drawImageBackground;
			}
			set
			{
				if ( this.drawImageBackground != value )
				{
					this.drawImageBackground = value;
					this.NotifyPropChange( PropertyIds.DrawImageBackground );
				}
			}
		}

		/// <summary>
		/// Indicates whether the DrawImageBackground property should be persisted.
		/// </summary>
		/// <returns>True if the DrawImageBackground property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeDrawImageBackground()
		{
			return (this.drawImageBackground != DefaultableBoolean.Default);
		}

		/// <summary>
		/// Reinitializes the DrawImageBackground property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetDrawImageBackground()
		{
			this.drawImageBackground = DefaultableBoolean.Default;
		}
		#endregion

		#region ReserveImageSpace
        
        /// <summary>
		/// Determines if space will be reserved for images.
		/// </summary>
		/// <remarks>
		/// <p class="body">In cases where some nodes have images and some don't, the ReserveImageSpace property determines whether you want the nodes without images to reserve the space for an image if it were present</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_ReserveImageSpace")]
		[ LocalizedCategory("LC_Appearance") ]
		public DefaultableBoolean ReserveImageSpace
		{
			get
			{
				return this.reserveImageSpace;
			}
			set
			{
				if ( this.reserveImageSpace != value)
				{				
					this.reserveImageSpace = value;
					this.NotifyPropChange( PropertyIds.ReserveImageSpace );
				}
			}
		}

		/// <summary>
		/// Indicates whether the ReserveImageSpace property should be persisted.
		/// </summary>
		/// <returns>True if the ReserveImageSpace property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeReserveImageSpace() 
		{
			return ( this.reserveImageSpace !=DefaultableBoolean.Default );
		}

		/// <summary>
		/// Reinitializes the ReserveImageSpace property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetReserveImageSpace()
		{
			this.reserveImageSpace = DefaultableBoolean.Default;
		}
	
		#endregion
	
		#region Sort

		/// <summary>
		/// Determines whether levels with this override should be sorted.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the Sort property to determine whether UltraTreeNodes should be sorted.</p>
		/// <p class="body">This property effects the appearance of only those nodes with which this instance of Override is associated.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_Override_P_Sort")]
		public SortType Sort
		{
			get
			{
				return this.sort;
			}
			set
			{
				if ( this.sort!=value)
				{					
					this.sort = value;
					this.NotifyPropChange( PropertyIds.Sort );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the Sort property should be persisted.
		/// </summary>
		/// <returns>True if the Sort property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeSort() 
		{
			// This reads through the property, but the result is the same as testing the field.
			return ( this.Sort != SortType.Default );
		}

		/// <summary>
		/// Reinitializes the Sort property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetSort()
		{
			this.sort = SortType.Default;
		}

		#endregion

		#region SortComparer

		/// <summary>
		/// Returns or set the System.Collections.IComparer used to sort nodes on this level.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property allows you to explicitly specify the IComparer object used to sort nodes of the level associated with this override. You can also set the UltraTreeNode.SortComparer property to set the comparer for a particular node.</p>
		/// <p class="body">This property has precedence over the node specific comparer specified through the UltraTreeNode.SortComparer property which in turn has precedence over the global comparer specified through the UltraTreeBase.SortComparer property.</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_SortComparer")]
		[ LocalizedCategory("LC_Behavior") ]
		public System.Collections.IComparer SortComparer
		{
			get
			{
				return this.sortComparer;
			}
			set
			{
				// The comparison is by reference, so assigning a different comparer instance
				// always notifies, even if it behaves the same.
				if ( this.sortComparer != value )
				{
					this.sortComparer = value;
					this.NotifyPropChange( PropertyIds.SortComparer );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the SortComparer property should be persisted.
		/// </summary>
		/// <returns>True if the SortComparer property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeSortComparer() 
		{
			return ( this.sortComparer != null );
		}

		/// <summary>
		/// Reinitializes the SortComparer property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetSortComparer()
		{
			this.sortComparer = null;
		}

		#endregion
	
		#region InternalSetOwningControl

		internal void InternalSetOwningControl( UltraTree owningControl )
		{
			// Only the owner reference changes here. Existing holders keep their previous
			// collection until InitAppearanceHolders runs or an appearance is next read.
			this.treeControl = owningControl;
		}

		#endregion
	
		#region OnSubObjectPropChanged
		/// <summary>
		/// Triggers the PropertyChange notification.
		/// </summary>
		/// <param name="propChange">PropertyChange notification details.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// Changes from an appearance are forwarded under the id of the slot whose root
			// appearance raised them. Only the first matching slot is reported, and changes from
			// any other source are not forwarded.
			if ( null != this.appearanceHolders )
			{
				for( int i = 0;i<appearanceHolders.Length;i++ )
				{
					if ( null != this.appearanceHolders[i]
						&& this.appearanceHolders[i].HasAppearance
						&& propChange.Source == this.appearanceHolders[i].RootAppearance )
					{
						this.NotifyPropChange( Override.AppearancePropIds[i], propChange );
						break;
					}
				}
			}
		}

		#endregion
	
		#region InitControl

		internal void InitControl( UltraTree treeControl )
		{
			this.treeControl = treeControl;
			this.InitAppearanceHolders( );
		}

		internal void InitAppearanceHolders( )
		{
			// Holders are attached to the tree's appearance collection only when both the holders
			// and the owner exist. Holders created later get the collection in GetAppearance or
			// SetAppearance.
			if ( null != this.appearanceHolders && null != this.treeControl )
			{
				// Wire events and assign the collection.
				//
				for( int i = 0; i < this.appearanceHolders.Length; i++ )
				{
					if ( null != this.appearanceHolders[i] )
						this.appearanceHolders[i].Collection = this.treeControl.Appearances;
				}
			}

		}  //  void InitAppearanceHolders( )

		#endregion

		#region ShowExpansionIndicator

		/// <summary>
		/// Specifies whether plus/minus image is displayed on nodes with sub-nodes.
		/// </summary>
		/// <remarks>
		/// <p class="body">ShowExpansionIndicator determines how expansion indicators (plus/minus images) are displayed next to the nodes which have children.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_Override_P_ShowExpansionIndicator")]
		public ShowExpansionIndicator ShowExpansionIndicator
		{
			get 
			{
				return this.showExpansionIndicator;
			}

			set
			{
				if ( this.showExpansionIndicator != value )
				{
					this.showExpansionIndicator = value;

					this.NotifyPropChange( PropertyIds.ShowExpansionIndicator );
				}
			}
		}

		/// <summary>
		/// Indicates whether the ShowExpansionIndicator property should be persisted.
		/// </summary>
		/// <returns>True if the ShowExpansionIndicator property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeShowExpansionIndicator () 
		{
			return ( this.showExpansionIndicator != ShowExpansionIndicator.Default );
		}

		/// <summary>
		/// Reinitializes the ShowExpansionIndicator property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetShowExpansionIndicator ()
		{
			this.showExpansionIndicator = ShowExpansionIndicator.Default;
		}
		#endregion

		#region HotTracking

		/// <summary>
		/// Indicates whether the UltraTreeNode's HotTracking property is on or off.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the HotTracking property to return or change the HotTracking status of UltraTreeNode objects.</para>
		/// <para class="body">The UltraTreeNodes that refer to this instance of Override has these effects.</para>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_HotTracking")]
		[ LocalizedCategory("LC_Behavior") ]
		public DefaultableBoolean HotTracking 
		{
			get
			{
				return this.hotTracking;
			}

			set
			{
				if ( hotTracking != value )
				{
					hotTracking = value;
					this.NotifyPropChange( PropertyIds.HotTracking );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the HotTracking property should be persisted.
		/// </summary>
		/// <returns>True if the HotTracking property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeHotTracking() 
		{
			return ( this.hotTracking!=DefaultableBoolean.Default );
		}

		/// <summary>
		/// Reinitializes the HotTracking property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetHotTracking()
		{
			this.hotTracking = DefaultableBoolean.Default;
		}

		#endregion
	
		#region NodeDoubleClickAction

		/// <summary>
		/// Specifies the action that will occur when the user double clicks the left mouse button on a node.
		/// </summary>
		[ LocalizedDescription("LD_Override_P_NodeDoubleClickAction")]
		[ LocalizedCategory("LC_Behavior") ]
		public NodeDoubleClickAction NodeDoubleClickAction
		{
			get { return this.nodeDoubleClickAction; }
			set
			{
				if ( this.nodeDoubleClickAction != value )
				{
					this.nodeDoubleClickAction = value;

					this.NotifyPropChange( PropertyIds.NodeDoubleClickAction );
				}
			}
		}

		/// <summary>
		/// Indicates whether the NodeDoubleClickAction property should be persisted.
		/// </summary>
		/// <returns>True if the NodeDoubleClickAction property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeNodeDoubleClickAction()
		{
			return ( this.nodeDoubleClickAction != NodeDoubleClickAction.Default );
		}

		/// <summary>
		/// Restores the value of the NodeDoubleClickAction property to the default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetNodeDoubleClickAction()
		{
			this.nodeDoubleClickAction = NodeDoubleClickAction.Default;
		}

		#endregion

		#region AllowDelete

		/// <summary>
		/// Specifies whether end-user can delete a node by selecting the node and pressing Delete key.
		/// </summary>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_Override_P_AllowDelete")]
		public DefaultableBoolean AllowDelete
		{
			get
			{
				return this.allowDelete;
			}

			set
			{
				if ( this.allowDelete != value )
				{
					this.allowDelete = value;

					this.NotifyPropChange( PropertyIds.AllowDelete );
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the AllowDelete property should be persisted.
		/// </summary>
		/// <returns>True if the AllowDelete property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeAllowDelete() 
		{  
			// This reads through the property, which returns the field unchanged.
			return this.AllowDelete != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Reinitializes the AllowDelete property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAllowDelete()
		{
			this.allowDelete = DefaultableBoolean.Default;
		}

		#endregion	
	
		#region AllowAutoDragExpand

		/// <summary>
		/// Gets or sets a value indicating whether the node will be automatically be expanded when the user drags an item over it with the treeview control.
		/// </summary>
		/// <remarks>
		/// <p class="body">AllowAutoDragExpand determines whether nodes are automatically expanded when the user drags over their expansion indicator images.</p>
		/// <p class="body">The delay before a node is expanded when the mouse is hovering over its expansion indicator is determined by the <see cref="UltraTreeBase.AutoDragExpandDelay"/> Property.</p>
		/// </remarks>
		[ LocalizedDescription("LD_Override_P_AllowAutoDragExpand")]
		[ LocalizedCategory("LC_Behavior") ]
		public AllowAutoDragExpand AllowAutoDragExpand
		{
			get{ return this.allowAutoDragExpand; }
			set
			{
				if ( this.allowAutoDragExpand != value )
				{
					this.allowAutoDragExpand = value;

					this.NotifyPropChange( PropertyIds.AllowAutoDragExpand );
				}
			}
		}

		/// <summary>
		/// Indicates whether the AllowAutoDragExpand property should be persisted.
		/// </summary>
		/// <returns>True if the AllowAutoDragExpand property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeAllowAutoDragExpand() 
		{
			return this.allowAutoDragExpand != AllowAutoDragExpand.Default;
		}

		/// <summary>
		/// Reinitializes the AllowAutoDragExpand property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAllowAutoDragExpand()
		{
			this.allowAutoDragExpand = AllowAutoDragExpand.Default;
		}
		#endregion
	
		#region TipStyleNode

		/// <summary>
		/// Specifies the behavior of tooltips for nodes.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property determines whether a tooltip appears when the mouse pauses over a node.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Behavior") ]
		[ LocalizedDescription("LD_Override_P_TipStyleNode")]
		public TipStyleNode TipStyleNode
		{
			get
			{
				return this.tipStyleNode;
			}
			set
			{
				if ( this.tipStyleNode != value )
				{
					// TipStyleNode values are checked against the enum the same way. An unnamed
					// value throws instead of being stored.
					if ( !Enum.IsDefined( typeof( TipStyleNode ), value ) )
						throw new ArgumentException(SR.GetString("LE_ArgumentException_11"));
	
					this.tipStyleNode = value;

					this.NotifyPropChange( PropertyIds.TipStyleNode );
				}
			}
		}

		/// <summary>
		/// Indicates whether the TipStyleNode property should be persisted.
		/// </summary>
		/// <returns>True if the TipStyleNode property has been set to a non-default value.</returns>
		public bool ShouldSerializeTipStyleNode() 
		{
			// The comparison uses the property getter, which returns the stored field.
			return ( this.TipStyleNode != UltraWinTree.TipStyleNode.Default );
		}
		
		/// <summary>
		/// Reinitializes the TipStyleNode property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetTipStyleNode()
		{
			this.tipStyleNode = UltraWinTree.TipStyleNode.Default;
		}
		#endregion
	
		#region NumOfAppearances
		
		internal int NumOfAppearances
		{
			get
			{
				// With LabelEdit at index 5 this returns 6.
				return Override.LastOverrideAppearanceIndex + 1;
			}
		}

        #endregion NumOfAppearances

        #region AppearanceHolders

        /// <summary>
        /// Returns true if any of the existing appearance holders needs to be persisted.
        /// </summary>
        protected bool ShouldSerializeAppearanceHolders( )
        {
            if ( null != this.appearanceHolders )
            {
                for ( int i = 0; i < this.appearanceHolders.Length; i++ )
                {
                    // True as soon as any existing holder has something to persist. Empty slots
                    // are skipped.
                    if ( null != this.appearanceHolders[i] && this.appearanceHolders[i].ShouldSerialize( ) )
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Resets each of the existing appearance holders.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetAppearanceHolders( )
        {
            if ( null != this.appearanceHolders )
            {
                for ( int i = 0; i < this.appearanceHolders.Length; i++ )
                {
                    // The holders are reset in place and the array is kept, so their slots and
                    // subscriptions survive.
                    if ( null != this.appearanceHolders[i] )
                        this.appearanceHolders[i].Reset( );
                }
            }
        }

        #endregion AppearanceHolders

        #region ResetAppearances

        /// <summary>
        /// Resets each of the appearances that has a holder.
        /// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetAppearances()
        {
            if (null != appearanceHolders)
            {
                for (int i = 0; i < appearanceHolders.Length; i++)
                {
                    if (null != appearanceHolders[i])
                    {
                        // Each holder that exists is reset through ResetAppearance, so each one
                        // raises its own Appearance notification.
                        ResetAppearance( (OverrideAppearanceIndex)i );
                    }
                }
            }
        }
    	#endregion ResetAppearances

        #region AppearanceHolders
        [ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		private AppearanceHolder[]  AppearanceHolders
        {
            get
            {
                // The array is allocated with all six slots on first use, and every slot starts
                // out null.
                if ( null == this.appearanceHolders )
                    this.appearanceHolders = new AppearanceHolder[ this.NumOfAppearances ];

                return this.appearanceHolders;
            }
        }

		#endregion AppearanceHolders

		#region Editor
        /// <summary>
		/// Returns or sets the embeddable editor used in cell editing operations over the node tag text. If using Visual Basic, you can you 'Nothing' in Visual Basic to reset the editor to default.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public EmbeddableEditorBase Editor
		{
            get { return this.editor; }
			set
			{
				if ( value != this.editor )
				{
					this.editor = value;

					this.NotifyPropChange( PropertyIds.Editor );
				}
			}
		}
		#endregion

        #region EditorControl

        /// <summary>
		///  Control to be used as a host for the embeddable editor. Control must implement Infragistics.Win.IProvidesEmbeddableEditor interface.
		/// </summary>
		[ TypeConverter( typeof( EmbeddableEditorBase.EmbeddableEditorControlConverter ) ) ]
		[ LocalizedDescription("LD_OverrideTypeConverter_P_EditorControl") ]
		[ LocalizedCategory("LC_Behavior") ]
		public Control EditorControl
		{
			get
			{
				// The editor control is resolved lazily from a stored name, usually one restored
				// from serialization. It is looked up only when there is an owning tree that is
				// not initializing, disposing or disposed, because during those phases the
				// container's child controls may not be in place.
				if ( null == this.editorControl && null != this.editorControlName && null != this.treeControl 
                    && false == this.treeControl.Initializing && false == this.treeControl.Disposing && false == this.treeControl.IsDisposed )
				{
					try
					{
						// Just assert as much as we need to (i.e. AllWindows instead of SafeSubWindows).
						UIPermission uip = new UIPermission( UIPermissionWindow.AllWindows );
						uip.Assert();

						Control c = this.treeControl.EditorControlContainer;

						Control c2 = null;
                        if ( null != c )
						{
							c2 = Utilities.FindContainedControlByName( c, this.editorControlName );
                        }

						// Only a control that implements IProvidesEmbeddableEditor is accepted. A
						// control that has the right name but does not implement the interface is
						// ignored.
						if (c2 is IProvidesEmbeddableEditor)
						{
							this.editorControl = c2;
						}

						// The pending name is cleared after any lookup that does not throw,
						// whether or not a matching control was found. A name is therefore tried
						// once, and a failed match leaves EditorControl null from then on.
						this.editorControlName = null;
					}
					catch ( SecurityException )
					{
					}
				}
					return this.editorControl;
			}
			set
			{
				if (value != this.editorControl)
				{
					// Null is allowed and clears the editor control. Any non-null control must
					// implement IProvidesEmbeddableEditor, the same rule the name-based lookup
					// applies.
					if ( null != value && !(value is IProvidesEmbeddableEditor) )
					{
						throw new ArgumentException( SR.GetString("LER_Exception_ControlMustImplementIProvidesEmbeddableEditor") );
					}

					this.editorControl = value;
					// Assigning a control directly discards any pending name, so a later read will
					// not replace the chosen control with a lookup result.
					this.editorControlName = null;

					this.NotifyPropChange( PropertyIds.EditorControl );
				}
			}
		}

		/// <summary>
		/// Indicates whether the EditorControl property should be persisted.
		/// </summary>
		/// <returns>True if the EditorControl property has been set to a non-default value.</returns>
		public bool ShouldSerializeEditorControl()
		{
			// This reads the EditorControl property rather than the field. Checking whether to
			// persist can therefore trigger the name lookup and cache the control it finds.
			return ( null != this.EditorControl );
		}

		/// <summary>
		/// Reinitializes the Editor property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetEditor()
		{
			this.Editor = null;
		}

		/// <summary>
		/// Reinitializes the EditorControl property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetEditorControl()
		{
			this.EditorControl = null;
		}

        internal EmbeddableEditorBase EditorResolved
        {
            get
            {
                if ( null != this.editor )
                    return this.editor;

                // An explicitly set Editor takes precedence. Otherwise the editor comes from the
                // editor control, and null is returned when neither is present.
                if ( this.EditorControl is IProvidesEmbeddableEditor )
                    return ((IProvidesEmbeddableEditor)this.EditorControl).Editor;

                return null;
            }
        }

		#endregion

		#region NodeSpacingBefore

		/// <summary>
		/// Vertical spacing before each node associated with this Override.
		/// </summary>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_OverrideTypeConverter_P_NodeSpacingBefore") ]
		public int NodeSpacingBefore
		{
			get
			{
				return this.nodeSpacingBefore;
			}
			set
			{
				if ( value != this.nodeSpacingBefore )
				{
					// The value -1 means "not set" and is the default. Anything below -1 is
					// rejected. Zero is a real setting and is persisted, because ShouldSerialize
					// tests for >= 0.
					if ( value < -1 )
						throw new ArgumentOutOfRangeException( SR.GetString("LE_V3_Exception_34"), value, SR.GetString("LE_V3_Exception_35") );

					this.nodeSpacingBefore = value;
					
					this.NotifyPropChange( PropertyIds.NodeSpacingBefore );
				}
			}
		}

		/// <summary>
		/// Indicates whether the NodeSpacingBefore property should be persisted.
		/// </summary>
		/// <returns>True if the NodeSpacingBefore property has been set to a non-default value.</returns>
		public bool ShouldSerializeNodeSpacingBefore()
		{
			return this.NodeSpacingBefore >= 0;
		}
		
		/// <summary>
		/// Reinitializes the NodeSpacingBefore property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetNodeSpacingBefore()
		{
			this.NodeSpacingBefore = -1;
		}
		
		#endregion

		#region NodeSpacingAfter

		/// <summary>
		/// Vertical spacing after each node associated with this Override.
		/// </summary>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_OverrideTypeConverter_P_NodeSpacingAfter") ]
		public int NodeSpacingAfter
		{
			get
			{
				return this.nodeSpacingAfter;
			}
			set
			{
				if ( value != this.nodeSpacingAfter )
				{
					// The range rule is the same as for NodeSpacingBefore: -1 means unset, values
					// below -1 throw, and 0 and above are kept and persisted.
					if ( value < -1 )
						throw new ArgumentOutOfRangeException( SR.GetString("LE_V3_Exception_36"), value, SR.GetString("LE_V3_Exception_35") );

					this.nodeSpacingAfter = value;

					this.NotifyPropChange( PropertyIds.NodeSpacingAfter );
				}
			}
		}

		/// <summary>
		/// Indicates whether the NodeSpacingAfter property should be persisted.
		/// </summary>
		/// <returns>True if the NodeSpacingAfter property has been set to a non-default value.</returns>
		public bool ShouldSerializeNodeSpacingAfter()
		{
			return this.NodeSpacingAfter >= 0;
		}
		
		/// <summary>
		/// Reinitializes the NodeSpacingAfter property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetNodeSpacingAfter()
		{
			this.NodeSpacingAfter = -1;
		}
		
		#endregion

		#region MaxLabelHeight

		/// <summary>
		/// Specifies the maximum height of the labels of nodes associated with this override. 
		/// </summary>
		/// <remarks>
		/// <p class="body">This property gets into effect if the <see cref="Multiline"/> or <see cref="UseEditor"/> property is set to True. This  
		/// <br/>determines the maxiumum height. The node label text is wrapped and displayed within 
		/// <br/>the value of this property, if the <see cref="Multiline"/> property is True. When <see cref="UseEditor"/>
		///	<br/>is True, the label is wrapped and shown within the editor which is displayed on top of
		/// <br/>the regular node label. MaxLabelHeight property sets a fixed height of the editor.
		/// <br/></p>
		/// <p class="body">This property effects the height of only those nodes which are associated with this Override instance.</p>
		/// </remarks>
		[ LocalizedCategory("LC_Appearance") ]
		[ LocalizedDescription("LD_OverrideTypeConverter_P_MaxLabelHeight") ]
		public int MaxLabelHeight
		{
			get
			{
				return this.maxLabelHeight;
			}
			set
			{
				if ( value != this.maxLabelHeight )
				{
					// The value -1 lets labels grow with their text. Values below -1 are rejected,
					// and any value of 0 or more is persisted.
					if ( value < -1 )
						throw new ArgumentOutOfRangeException( SR.GetString("LE_V3_Exception_37"), value, SR.GetString("LE_V3_Exception_35") );

					this.maxLabelHeight = value;

					this.NotifyPropChange( PropertyIds.MaxLabelHeight );
				}
			}
		}

		/// <summary>
		/// Indicates whether the MaxLabelHeight property should be persisted.
		/// </summary>
		/// <returns>True if the MaxLabelHeight property has been set to a non-default value.</returns>
		public bool ShouldSerializeMaxLabelHeight()
		{
			return this.MaxLabelHeight >= 0;
		}
		
		/// <summary>
		/// Reinitializes the MaxLabelHeight property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetMaxLabelHeight()
		{
			this.MaxLabelHeight = -1;
		}
		
		#endregion

		#region MaxLabelWidth

		/// <summary>
		/// Specifies the maximum width of the labels of nodes associated with this override. If
		/// <see cref="Multiline">Multiline</see> is true, the label is wrapped and displayed within
		/// the value of this property. If Multiline is false, MaxLabelWidth property has no
		/// effect.	When you select a node with multiline labels for editing, the wordwrapted
		/// label is shown within the editor which has automatic sizing enabled by default. The 
		/// editor is displayed on top of the regular node label. <see cref="UltraTreeNode.Text">Text</see>
		/// property of the node specifies the text shown.
		/// </summary>
		[ LocalizedDescription("LD_OverrideTypeConverter_P_MaxLabelWidth") ]
		[ LocalizedCategory("LC_Appearance") ]
		public int MaxLabelWidth
		{
			get
			{
				return this.maxLabelWidth;
			}
			set
			{
				if ( value != this.maxLabelWidth )
				{
					// The value -1 means no maximum width. Values below -1 are rejected, and any
					// value of 0 or more is persisted.
					if ( value < -1 )
						throw new ArgumentOutOfRangeException( SR.GetString("LE_V3_Exception_38"), value, SR.GetString("LE_V3_Exception_35") );

					this.maxLabelWidth = value;

					this.NotifyPropChange( PropertyIds.MaxLabelWidth );
				}
			}
		}

		/// <summary>
		/// Indicates whether the MaxLabelWidth property should be persisted.
		/// </summary>
		/// <returns>True if the MaxLabelWidth property has been set to a non-default value.</returns>
		public bool ShouldSerializeMaxLabelWidth()
		{
			return this.MaxLabelWidth >= 0;
		}
		
		/// <summary>
		/// Reinitializes the MaxLabelWidth property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetMaxLabelWidth()
		{
			this.MaxLabelWidth = -1;
		}
		
		#endregion

		#region Multiline

		/// <summary>
		/// Gets or sets whether the labels of the node associated with this override instance can be word-wrapped and shown on multiple lines. 
		/// </summary>
		/// <remarks>
		/// <para class="body">When this property is True, the label that is drawn for the node gets 
		/// wordwrapped and shown on multiple lines within the boundary set by the area to which the label
		/// is constrained by the appearance node text position or MaxLabelWidth and <see cref="MaxLabelHeight"/>
		/// properties, whichever is smaller.</para>
		/// <para class="body">When this property is True, you should turn on the <see cref="MaxLabelHeight"/> property which
		/// determines the maximum height a node will have when expanded to hold the multiline text. If the
		/// text can not fit in the specified height, it is cut off. By default, MaxLabelHeight property is 
		/// set to a default value (-1) which means that the nodes auto-grow depending on the amount of text.
		/// However, if you have o limit the height the nodes can grow, you can set the MaxLabelHeight to some
		/// value other than -1.
		/// <seealso cref="MaxLabelHeight"/>
		/// </para>
		/// </remarks>
		[ LocalizedDescription("LD_OverrideTypeConverter_P_Multiline") ]
		[ LocalizedCategory("LC_Appearance") ]
		public DefaultableBoolean Multiline
		{
			get
			{
				return this.multiline;
			}
			set
			{
				if ( value != this.multiline )
				{
					// Only named DefaultableBoolean values are accepted. An integer cast to the
					// enum that has no name throws.
					if ( !Enum.IsDefined( typeof( DefaultableBoolean ), value ) )
						throw new ArgumentException( SR.GetString("LE_V3_Exception_39") );
					this.multiline = value;
					this.NotifyPropChange( PropertyIds.Multiline );
				}
			}
		}

		/// <summary>
		/// Indicates whether the Multiline property should be persisted.
		/// </summary>
		/// <returns>True if the Multiline property has been set to a non-default value.</returns>
		public bool ShouldSerializeMultiline()
		{
			return this.multiline != DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Reinitializes the Multiline property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetMultiline()
		{
			this.Multiline = DefaultableBoolean.Default;
		}
		
		#endregion	
	
		#region ShowEditorButtons

		/// <summary>
		/// Gets or sets a value indicating whether to display spindown and cancel buttons on the editor used to edit node text.
		/// </summary>
		/// <remarks>
		/// <para>This property determines the presence of spin down and cancel button on the node label editing operation. </para>
		/// </remarks>
		[ LocalizedDescription("LD_OverrideTypeConverter_P_ShowEditorButtons") ]
		[ LocalizedCategory("LC_Behavior") ]
		public ShowEditorButtons ShowEditorButtons
		{
			get
			{
				return this.showEditorButtons;
			}
			set
			{
				if( value != this.showEditorButtons )
				{
					if( false == System.Enum.IsDefined( typeof( ShowEditorButtons ), value ) )
						throw new ArgumentException( SR.GetString("LE_V3_Exception_40") );

					this.showEditorButtons = value;

					this.NotifyPropChange( PropertyIds.ShowEditorButtons );
				}
			}
		}

		/// <summary>
		/// Indicates whether the ShowEditorButtons property should be persisted.
		/// </summary>
		/// <returns>True if the ShowEditorButtons property has been set to a non-default value.</returns>
		public bool ShouldSerializeShowEditorButtons()
		{
			return this.showEditorButtons != UltraWinTree.ShowEditorButtons.Default;
		}
		
		/// <summary>
		/// Reinitializes the ShowEditorButtons property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetShowEditorButtons()
		{
			// This goes through the setter, so resetting raises a notification when the value
			// changes.
			this.ShowEditorButtons = UltraWinTree.ShowEditorButtons.Default;
		}
		
		#endregion
	
		#region UseEditor

		/// <summary>
		/// Gets or sets a value indicating whether when editing takes place and Multiline property is True, an editor will be displayed over the node text.
		/// </summary>
		/// <remarks>
		/// <para>This property determines the presence of the editor over the node text when editing operation takes place, 
		/// in case the node text can span more than one line due to its length or newlines present in it (when Multiline property 
		/// is True).</para>
		/// </remarks>
		[ LocalizedDescription("LD_OverrideTypeConverter_P_UseEditor") ]
		[ LocalizedCategory("LC_Behavior") ]
		public DefaultableBoolean UseEditor
		{
			get
			{
				return this.useEditor;
			}
			set
			{
				if( value != this.useEditor )
				{
					if( false == System.Enum.IsDefined( typeof( DefaultableBoolean ), value ) )
						throw new ArgumentException( SR.GetString("LE_V3_Exception_41") );

					this.useEditor = value;

					this.NotifyPropChange( PropertyIds.UseEditor );
				}
			}
		}

		/// <summary>
		/// Indicates whether the UseEditor property should be persisted.
		/// </summary>
		/// <returns>True if the UseEditor property has been set to a non-default value.</returns>
		public bool ShouldSerializeUseEditor()
		{
			return this.useEditor != DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Reinitializes the UseEditor property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetUseEditor()
		{
			this.UseEditor = DefaultableBoolean.Default;
		}
		
		#endregion
	
		#region AllowCopy

		/// <summary>
		/// Gets or sets a value determining whether a node can be copied with the clipboard copy actions.
		/// </summary>
		[ LocalizedDescription("LD_OverrideTypeConverter_P_AllowCopy") ]
		[ LocalizedCategory("LC_Behavior") ]
		public DefaultableBoolean AllowCopy
		{
			get
			{
				return this.allowCopy;
			}
			set
			{
				if( value != this.allowCopy )
				{
					this.allowCopy = value;

					this.NotifyPropChange( PropertyIds.AllowCopy );
				}
			}
		}

		/// <summary>
		/// Indicates whether the AllowCopy property should be persisted.
		/// </summary>
		/// <returns>True if the AllowCopy property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeAllowCopy()
		{
			return this.allowCopy != DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Reinitializes the AllowCopy property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAllowCopy()
		{
			this.allowCopy = DefaultableBoolean.Default;
		}
		
		#endregion	
	
		#region AllowCut
	
		/// <summary>
		/// Gets or sets a value determining whether a node can be cut with the clipboard cut actions.
		/// </summary>
		[ LocalizedDescription("LD_OverrideTypeConverter_P_AllowCut") ]
		[ LocalizedCategory("LC_Behavior") ]
		public DefaultableBoolean AllowCut
		{
			get
			{
				return this.allowCut;
			}
			set
			{
				if( value != this.allowCut )
				{
					this.allowCut = value;

					this.NotifyPropChange( PropertyIds.AllowCut );
				}
			}
		}

		/// <summary>
		/// Indicates whether the AllowCut property should be persisted.
		/// </summary>
		/// <returns>True if the AllowCut property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeAllowCut()
		{
			return this.allowCut != DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Reinitializes the AllowCut property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAllowCut()
		{
			this.allowCut = DefaultableBoolean.Default;
		}
		
		#endregion	
	
		#region AllowPaste
	
		/// <summary>
		/// Gets or sets a value determining whether a node can be pasted with the clipboard paste actions.
		/// </summary>
		[ LocalizedDescription("LD_OverrideTypeConverter_P_AllowPaste") ]
		[ LocalizedCategory("LC_Behavior") ]
		public DefaultableBoolean AllowPaste
		{
			get
			{
				return this.allowPaste;
			}
			set
			{
				if( value != this.allowPaste )
				{
					this.allowPaste = value;

					this.NotifyPropChange( PropertyIds.AllowPaste );
				}
			}
		}

		/// <summary>
		/// Indicates whether the AllowPaste property should be persisted.
		/// </summary>
		/// <returns>True if the AllowPaste property has been set to a non-default value.</returns>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public bool ShouldSerializeAllowPaste()
		{
			return this.allowPaste != DefaultableBoolean.Default;
		}
		
		/// <summary>
		/// Reinitializes the AllowPaste property to its default value.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced) ]
		public void ResetAllowPaste()
		{
			this.allowPaste = DefaultableBoolean.Default;
		}
		
		#endregion	
	
        #region TypeConverter Class

		/// <summary>
		/// Type converter which converts an override to InstanceDescriptor.
		/// </summary>
		public sealed class OverrideTypeConverter : ExpandableObjectConverter
		{
			/// <summary>
			/// Determines whether the converter can convert from one type to another.
			/// </summary>
			public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType ) 
			{
				if ( typeof( InstanceDescriptor ) == destinationType ) 
					return true;
				
				return base.CanConvertTo(context, destinationType);
			}

			/// <summary>
			/// Converts the value to another type and returns the converted object.
			/// </summary>
			public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType ) 
			{
				// A null destination type is rejected before the base converter is reached.
				if ( null == destinationType ) 
					throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_12") );

				// For designer code generation the parameterless constructor is used with no
				// arguments, and the descriptor is marked incomplete. The generated code then sets
				// the persisted properties one by one. The owning tree is not part of the
				// descriptor.
				if ( typeof( InstanceDescriptor ) == destinationType && value is Override ) 
				{
					ConstructorInfo cInfo = value.GetType( ).GetConstructor( new Type[] { } ); 
					if ( null != cInfo ) 
						return new InstanceDescriptor( cInfo, new Object[] { }, false );
				}

				return base.ConvertTo( context, culture, value, destinationType );
			}

		}
		#endregion	
	
		#endregion	// Public Properties

        #region Private/Internal Properties

        /// <summary>
        /// The order of these members is a storage contract. Each value indexes the appearance
        /// holder array and the AppearancePropIds table, and it is also the entry name used when
        /// holders are persisted ("0" for ActiveNode through "5" for LabelEdit). Reordering or
        /// inserting members would make saved data restore into the wrong appearance slot.
        /// </summary>
        internal enum OverrideAppearanceIndex
        {
            ActiveNode,
            ExpandedNode,
            HotTrackingNode,
            Node,
            SelectedNode,
            LabelEdit
        };

		/// <summary>
		/// This table is indexed by (int)OverrideAppearanceIndex, so its entries must stay in the
		/// same order as that enum and have the same count. SetAppearance and
		/// OnSubObjectPropChanged both use it to turn a slot number into the property id they
		/// report.
		/// </summary>
		private static readonly PropertyIds[]	AppearancePropIds = new PropertyIds[] 
				{ 
					PropertyIds.ActiveNodeAppearance, 
					PropertyIds.ExpandedNodeAppearance, 
					PropertyIds.HotTrackingNodeAppearance, 
					PropertyIds.NodeAppearance,
					PropertyIds.SelectedNodeAppearance, 
					PropertyIds.LabelEditAppearance 
				};

        #endregion Private/Internal Properties

        #region ISerializable Implementation

        /// <summary>
        /// Serializing this object requires the serialization formatter permission from callers.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerializeBorderStyleNode() )
				Utils.SerializeProperty( info, "BorderStyleNode", this.BorderStyleNode );

			if ( this.ShouldSerializeImageSize() )
				Utils.SerializeProperty( info, "ImageSize", this.ImageSize);

			if ( this.ShouldSerializeItemHeight( ) )
				Utils.SerializeProperty( info, "ItemHeight", this.itemHeight );

			if ( this.ShouldSerializeLabelEdit() )
				Utils.SerializeProperty( info, "LabelEdit", this.LabelEdit );

			if ( this.ShouldSerializeNodeStyle() )
				Utils.SerializeProperty( info, "NodeStyle", this.NodeStyle );

			if ( this.ShouldSerializeReserveCheckBoxSpace() )
				Utils.SerializeProperty( info, "ReserveCheckBoxSpace",  this.ReserveCheckBoxSpace );

			if ( this.ShouldSerializeReserveImageSpace() )
				Utils.SerializeProperty( info, "ReserveImageSpace", this.ReserveImageSpace );

			if ( this.ShouldSerializeSelectionType() )
				Utils.SerializeProperty( info, "SelectionType", this.SelectionType );

			if ( this.ShouldSerializeSort() )
				Utils.SerializeProperty( info, "Sort", this.Sort );

			// Tag is always passed to the base helper, which decides for itself whether to write
			// it.
			this.SerializeTag( info );

			if ( this.ShouldSerializeHotTracking() )
				Utils.SerializeProperty( info, "HotTracking", this.HotTracking );

			if ( this.ShouldSerializeAllowDelete() )
				Utils.SerializeProperty( info, "AllowDelete", this.AllowDelete );

			if ( this.ShouldSerializeAllowCopy() )
				Utils.SerializeProperty( info, "AllowCopy", this.allowCopy );
			
			if ( this.ShouldSerializeAllowCut() )
				Utils.SerializeProperty( info, "AllowCut", this.allowCut );
			
			if ( this.ShouldSerializeAllowPaste() )
				Utils.SerializeProperty( info, "AllowPaste", this.allowPaste );

			if ( null != this.appearanceHolders )
			{
				for ( int i = 0; i < this.appearanceHolders.Length; i++ )
				{
					if ( null != this.appearanceHolders[i] && this.appearanceHolders[i].ShouldSerialize() )
							Utils.SerializeProperty( info, i.ToString( ), this.appearanceHolders[i] );
				}
			}

			if ( this.ShouldSerializeAllowAutoDragExpand() )
				Utils.SerializeProperty( info, "AllowAutoDragExpand", this.AllowAutoDragExpand );

			if ( this.ShouldSerializeDrawImageBackground() )
				Utils.SerializeProperty( info, "DrawImageBackground", this.DrawImageBackground );

			if ( this.ShouldSerializeNodeDoubleClickAction() )
				Utils.SerializeProperty( info, "NodeDoubleClickAction", this.NodeDoubleClickAction );

			if ( this.ShouldSerializeShowExpansionIndicator() )
				Utils.SerializeProperty( info, "ShowExpansionIndicator", this.ShowExpansionIndicator );

			if ( this.ShouldSerializeTipStyleNode() )
				Utils.SerializeProperty( info, "TipStyleNode", this.TipStyleNode );

			// A resolved control is saved by its Name. If the control was never resolved, the
			// pending name is saved instead, so a name that came in from serialization is written
			// out again on the next save.
			if ( this.ShouldSerializeEditorControl() )
				Utils.SerializeProperty( info, "EditorControlName", this.EditorControl.Name );
			// Serialize the editor control name if it was not resolved. This will 
			// ensure that the editor control name makes it through serialization and deserialization
			// more than once.
			// 
			else if ( null != this.editorControlName && this.editorControlName.Length > 0 )
				Utils.SerializeProperty( info, "EditorControlName", this.editorControlName );

			if ( this.ShouldSerializeNodeSpacingBefore() )
				Utils.SerializeProperty( info, "NodeSpacingBefore", this.nodeSpacingBefore );

			if ( this.ShouldSerializeNodeSpacingAfter() )
				Utils.SerializeProperty( info, "NodeSpacingAfter", this.nodeSpacingAfter );

			if ( this.ShouldSerializeMaxLabelWidth() )
				Utils.SerializeProperty( info, "MaxLabelWidth", this.maxLabelWidth );

			if ( this.ShouldSerializeMaxLabelHeight() )
				Utils.SerializeProperty( info, "MaxLabelHeight", this.maxLabelHeight );

			if ( this.ShouldSerializeMultiline() )
				Utils.SerializeProperty( info, "Multiline", this.multiline );

			if ( this.ShouldSerializeShowEditorButtons() )
				Utils.SerializeProperty( info, "ShowEditorButtons", this.showEditorButtons );

			if ( this.ShouldSerializeUseEditor() )
				Utils.SerializeProperty( info, "UseEditor", this.UseEditor );

			// call GetObjectData for derived classes to serialize
			//
			this.GetObjectData( info, context );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Override"/> class from serialized data.
		/// </summary>
		/// <param name="info">The serialized data.</param>
		/// <param name="context">The streaming context.</param>
		protected Override( SerializationInfo info, StreamingContext context )
		{
			// set the default values
			this.Reset();

			SerializationInfoEnumerator  enumerator = info.GetEnumerator( );

			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				// Holder entries are detected by their stored type before the name switch runs,
				// because their names are numeric rather than property names. int.Parse throws a
				// FormatException if such an entry's name is not a number.
				if ( entry.ObjectType == typeof( AppearanceHolder ) )
				{
					// An entry name such as "4" becomes slot 4, which is the SelectedNode
					// appearance.
					int index = int.Parse( entry.Name );
					// Holders restored here are not yet subscribed to change notifications. That
					// wiring happens in OnDeserialization, after the whole graph has been rebuilt.
					AppearanceHolder holder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );

					// A holder whose index falls outside 0..5, or that deserializes to null, is
					// dropped, and that slot keeps the state left by Reset.
					if ( null != holder && 0 <= index && index < this.AppearanceHolders.Length )
						this.AppearanceHolders[ index ] = holder;

					continue;
				}

				switch ( entry.Name )
				{
					case "BorderStyleNode":
						this.borderStyleNode = (UIElementBorderStyle)Utils.DeserializeProperty( entry, 
							typeof ( UIElementBorderStyle ), this.borderStyleNode );
						break;

                    case "EditorControlName":
                        // Only the name is restored here. The control itself is resolved later, on
                        // the first read of EditorControl once the tree has finished initializing.
                        this.editorControlName = (string)Utils.DeserializeProperty( entry, typeof( string ), this.editorControlName );
                        break;

					case "ShowEditorButtons":
					this.showEditorButtons = (ShowEditorButtons)Utils.DeserializeProperty( entry, 
						typeof ( ShowEditorButtons ), this.showEditorButtons );
					break;

					case "UseEditor":
					this.useEditor = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
						typeof ( DefaultableBoolean ), this.useEditor );
					break;

					case "ImageSize":
						this.imageSize = (Size)Utils.DeserializeProperty( entry, 
							typeof( Size ), this.imageSize );
						break;

					case "ItemHeight":
						this.itemHeight = (int)Utils.DeserializeProperty( entry, 
							typeof( int ), this.itemHeight );
						break;

					case "LabelEdit":
						this.labelEdit = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.labelEdit );
						break;

					case "MaxLabelWidth":
					this.maxLabelWidth = (int)Utils.DeserializeProperty( entry, 
						typeof( int ), this.maxLabelWidth );
					break;

					case "MaxLabelHeight":
					this.maxLabelHeight = (int)Utils.DeserializeProperty( entry, 
						typeof( int ), this.maxLabelHeight );
					break;

					case "Multiline":
					this.multiline = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
						typeof( DefaultableBoolean ), this.multiline );
					break;

					case "NodeSpacingBefore":
					this.nodeSpacingBefore = (int)Utils.DeserializeProperty( entry, 
						typeof( int ), this.nodeSpacingBefore );
					break;
				
					case "NodeSpacingAfter":
					this.nodeSpacingAfter = (int)Utils.DeserializeProperty( entry, 
						typeof( int ), this.nodeSpacingAfter );
					break;

					case "NodeStyle":
						this.nodeStyle = (NodeStyle)Utils.DeserializeProperty( entry, 
							typeof( NodeStyle ), this.nodeStyle );
						break;

					case "ReserveCheckBoxSpace":
						this.reserveCheckBoxSpace = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.reserveCheckBoxSpace );
						break;

					case "ReserveImageSpace":
						this.reserveImageSpace = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.reserveImageSpace );
						break;

					case "SelectionType":
						// This assigns the field directly, so no selection strategy is cached and
						// the SelectionStrategy getter builds one from this value when first read.
						this.selectType = (SelectType)Utils.DeserializeProperty( entry, 
							typeof ( SelectType ), this.selectType );
						break;

					case "Sort":
						this.sort = (SortType)Utils.DeserializeProperty( entry, 
							typeof ( SortType ), this.sort );
						break;

					case "Tag":
						this.DeserializeTag( entry );
						break;

					case "HotTracking":
						this.hotTracking = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.hotTracking );
						break;

					case "AllowDelete":
						this.allowDelete = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.allowDelete );
						break;

					case "AllowCopy":
						this.allowCopy = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.allowCopy );
						break;
					
					case "AllowCut":
						this.allowCut = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.allowCut );
						break;
					
					case "AllowPaste":
						this.allowPaste = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof( DefaultableBoolean ), this.allowPaste );
						break;

					case "AllowAutoDragExpand":
						this.allowAutoDragExpand = (AllowAutoDragExpand)Utils.DeserializeProperty( entry, 
							typeof ( AllowAutoDragExpand ), this.allowAutoDragExpand);
						break;

					case "DrawImageBackground":
						this.drawImageBackground = (DefaultableBoolean)Utils.DeserializeProperty( entry, 
							typeof ( DefaultableBoolean ), this.drawImageBackground);
						break;

					case "NodeDoubleClickAction":
						this.nodeDoubleClickAction = (NodeDoubleClickAction)Utils.DeserializeProperty( entry, 
							typeof ( NodeDoubleClickAction ), this.nodeDoubleClickAction);
						break;

					case "ShowExpansionIndicator":
						this.showExpansionIndicator = (ShowExpansionIndicator)Utils.DeserializeProperty( entry, 
							typeof ( ShowExpansionIndicator ), this.showExpansionIndicator);
						break;

					case "TipStyleNode":
						this.tipStyleNode = (TipStyleNode)Utils.DeserializeProperty( entry, 
							typeof ( TipStyleNode ), this.tipStyleNode);
						break;
				}
			}
		}

        #region IDeserializationCallback Implementation

        /// <summary>
        /// Runs after deserialization completes and hooks this object to each restored holder, so
        /// later appearance edits are forwarded. After that, derived classes get their own
        /// callback.
        /// </summary>
        void IDeserializationCallback.OnDeserialization( object sender )
        {
            if ( null != this.appearanceHolders )
            {
                for ( int i = 0; i < this.appearanceHolders.Length; i++ )
                    if ( null != this.appearanceHolders[i] )
                        this.appearanceHolders[i].SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
            }

            this.OnDeserialization( sender );
        }

        #endregion
        #endregion	// ISerializable Methods

        #region Virtual methods

		/// <summary>
		/// Serializes additional properties for derived classes. This is called from within the
		/// ISerializable.GetObjectData method. Any additional properties for derived classes
		/// should be serialized here.
		/// </summary>
		/// <param name="info">The serialization data to add to.</param>
		/// <param name="context">The streaming context.</param>
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
		}

		/// <summary>
		/// Called after the object has been deserialized.
		/// </summary>
		/// <param name="sender">The object that initiated the callback.</param>
		protected virtual void OnDeserialization( object sender )
		{
		}

        #endregion	// Virtual methods
    }
}
