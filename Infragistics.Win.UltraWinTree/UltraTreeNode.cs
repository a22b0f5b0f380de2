using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A node of the tree: its text and key, its child nodes, whether it is expanded, visible, enabled,
	/// selected and checked, and an Override of its own. Settings it does not set itself come from its
	/// collection's override, the override of its level, its ancestors' overrides and the tree's.
	/// </summary>
	[Serializable]
	public class UltraTreeNode : KeyedSubObjectBase, ISerializable, IDeserializationCallback, IComparable, ISelectableItem
	{
		#region Constants

		/// <summary>Width and height of a node's check box or option button.</summary>
		internal const int CHECKBOX_WIDTH = 13;

		// Room around the text inside the node.
		private const int TEXT_PADDING = 6;

		#endregion

		#region Member variables

		[NonSerialized] private UltraTree control;
		[NonSerialized] private UltraTreeNode parent;
		[NonSerialized] private TreeNodesCollection parentCollection;
		private TreeNodesCollection nodes;
		private Override overrideObj;
		private string text = "";
		private int level;
		private bool expanded;
		private bool visible = true;
		private bool enabled = true;
		private CheckState checkedState = CheckState.Unchecked;
		[NonSerialized] private CheckState optionButtonCheckState = CheckState.Unchecked;
		[NonSerialized] private bool selected;
		[NonSerialized] private int visibleIndex = -1;
		[NonSerialized] private bool forceSuppresionOfExpansionIndicator;
		[NonSerialized] private bool recalcSize = true;
		[NonSerialized] private Size cachedSize;
		[NonSerialized] private int cachedMetricsVersion = -1;
		[NonSerialized] private uint verticalPositionVersion;
		[NonSerialized] private object editorContext;

		/// <summary>Top of the node in the list of visible nodes, valid while VerticalPositionVersion matches the tree's.</summary>
		[NonSerialized] internal int cachedOverallTop;

		#endregion

		#region Constructors

		public UltraTreeNode() : this( (UltraTree)null, (UltraTreeNode)null )
		{
		}

		public UltraTreeNode( string key ) : this( key, key )
		{
		}

		public UltraTreeNode( string key, string text ) : this( null, null, key, text )
		{
		}

		internal UltraTreeNode( UltraTree control, UltraTreeNode parent )
		{
			this.control = control;
			this.parent = parent;

			if ( control != null )
				this.text = control.GetNextNodeText();
		}

		internal UltraTreeNode( UltraTree control, UltraTreeNode parent, string key, string text )
		{
			this.control = control;
			this.parent = parent;
			base.Key = key;
			this.text = text ?? "";
		}

		/// <summary>
		/// Reads the values GetObjectData wrote; the child collection learns its parent here.
		/// </summary>
		protected UltraTreeNode( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					case "Key": base.Key = (string)Utils.DeserializeProperty( entry, typeof( string ), "" ); break;
					case "Text": this.text = (string)Utils.DeserializeProperty( entry, typeof( string ), "" ); break;
					case "Expanded": this.expanded = (bool)Utils.DeserializeProperty( entry, typeof( bool ), false ); break;
					case "Visible": this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), true ); break;
					case "Enabled": this.enabled = (bool)Utils.DeserializeProperty( entry, typeof( bool ), true ); break;
					case "CheckedState": this.checkedState = (CheckState)Utils.DeserializeProperty( entry, typeof( CheckState ), CheckState.Unchecked ); break;
					case "Override": this.overrideObj = (Override)Utils.DeserializeProperty( entry, typeof( Override ), null ); break;
					case "Nodes": this.nodes = (TreeNodesCollection)Utils.DeserializeProperty( entry, typeof( TreeNodesCollection ), null ); break;
					case "Tag": this.DeserializeTag( entry ); break;
				}
			}

			if ( this.nodes != null )
				this.nodes.InternalSetOwningControl( null, this );
		}

		#endregion

		#region Serialization

		[SecurityPermission( SecurityAction.Demand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.Key.Length > 0 ) Utils.SerializeProperty( info, "Key", this.Key );
			if ( this.text.Length > 0 ) Utils.SerializeProperty( info, "Text", this.text );
			if ( this.expanded ) Utils.SerializeProperty( info, "Expanded", this.expanded );
			if ( !this.visible ) Utils.SerializeProperty( info, "Visible", this.visible );
			if ( !this.enabled ) Utils.SerializeProperty( info, "Enabled", this.enabled );
			if ( this.checkedState != CheckState.Unchecked ) Utils.SerializeProperty( info, "CheckedState", this.checkedState );
			if ( this.HasOverride && this.overrideObj.ShouldSerialize() ) Utils.SerializeProperty( info, "Override", this.overrideObj );
			if ( this.HasNodes && this.nodes.ShouldSerialize() ) Utils.SerializeProperty( info, "Nodes", this.nodes );
			this.SerializeTag( info );
		}

		void IDeserializationCallback.OnDeserialization( object sender )
		{
			if ( this.overrideObj != null )
				this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			if ( this.nodes != null )
				this.nodes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#endregion

		#region Identity and place in the tree

		/// <summary>The key the node is found by in the tree; unique within the tree.</summary>
		public override string Key
		{
			get { return base.Key; }
			set
			{
				value = value ?? "";
				if ( value == base.Key )
					return;

				if ( this.control != null )
				{
					this.control.ValidateKeyDoesNotExist( value );
					this.control.RemoveNodeKey( this, false );
				}

				base.Key = value;

				if ( this.control != null )
					this.control.AddNodeKey( this, false );

				this.NotifyPropChange( PropertyIds.Key, null );
			}
		}

		public string Text
		{
			get { return this.text; }
			set
			{
				value = value ?? "";
				if ( value == this.text )
					return;

				this.text = value;
				this.recalcSize = true;

				if ( this.control != null )
					this.control.VisibleNodesManager.IsScrollSizeDirty = true;

				this.NotifyPropChange( PropertyIds.Text, null );
			}
		}

		/// <summary>The tree the node belongs to, or null.</summary>
		public UltraTree Control { get { return this.control; } }

		public UltraTreeNode Parent { get { return this.parent; } }

		/// <summary>The child nodes, created on first use.</summary>
		public TreeNodesCollection Nodes
		{
			get
			{
				if ( this.nodes == null )
				{
					this.nodes = new TreeNodesCollection( this.control, this );
					this.nodes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.nodes;
			}
		}

		public bool HasNodes { get { return this.nodes != null && this.nodes.Count > 0; } }

		/// <summary>Depth in the tree: 0 for root nodes.</summary>
		public int Level { get { return this.level; } }

		/// <summary>Position in the collection the node is in, or -1.</summary>
		public int Index
		{
			get
			{
				TreeNodesCollection collection = this.ParentNodesCollection;
				return collection == null ? -1 : collection.IndexOf( this );
			}
		}

		/// <summary>The collection the node is in.</summary>
		public TreeNodesCollection ParentNodesCollection
		{
			get
			{
				if ( this.parent != null )
					return this.parent.Nodes;
				return this.parentCollection;
			}
		}

		internal bool IsRootLevelNode { get { return this.parent == null; } }

		/// <summary>The texts of the node and its ancestors, from the root, joined by the tree's PathSeparator.</summary>
		public string FullPath
		{
			get
			{
				string separator = this.control != null ? this.control.PathSeparator : "\\";
				return this.parent == null ? this.text : this.parent.FullPath + separator + this.text;
			}
		}

		/// <summary>Removes the node, with its descendants, from its collection.</summary>
		public void Remove()
		{
			TreeNodesCollection collection = this.ParentNodesCollection;
			if ( collection != null && collection.Contains( this ) )
				collection.Remove( this );
		}

		internal void SetLevel( int level )
		{
			this.level = level;
		}

		internal void SetParent( UltraTreeNode parent )
		{
			this.parent = parent;
		}

		internal void OnReAddedToCollection( TreeNodesCollection collection )
		{
			this.parentCollection = collection;
			if ( collection.ParentNode != null )
				this.parent = collection.ParentNode;
		}

		/// <summary>Attaches the node and its descendants to a tree.</summary>
		internal void InitControl( UltraTree control )
		{
			this.control = control;
			this.recalcSize = true;

			if ( this.overrideObj != null )
				this.overrideObj.InitControl( control );

			if ( this.nodes != null )
				this.nodes.InitControl( control );
		}

		internal void InternalSetOwningControl( UltraTree control, UltraTreeNode parent )
		{
			this.control = control;
			this.parent = parent;

			// A root node of a tree is in the tree's own collection.
			if ( parent == null && control != null )
				this.parentCollection = control.Nodes;

			if ( this.overrideObj != null )
				this.overrideObj.InitControl( control );

			if ( this.nodes != null )
				this.nodes.InternalSetOwningControl( control, this );
		}

		/// <summary>
		/// Detaches the node and its descendants from the tree after it left it, so the tree holds no
		/// selection, activation or place of theirs.
		/// </summary>
		internal void ResetControl()
		{
			if ( this.control != null )
				this.control.OnNodeDetached( this );

			this.control = null;
			this.parentCollection = null;
			this.visibleIndex = -1;
			this.selected = false;

			if ( this.nodes != null )
			{
				foreach ( UltraTreeNode child in this.nodes )
					child.ResetControl();
				this.nodes.ResetControl();
			}
		}

		/// <summary>
		/// Makes this node a copy of another: text, key (when free in the tree), states, override, tag
		/// and copies of its descendants.
		/// </summary>
		internal void InitializeFrom( UltraTreeNode source )
		{
			this.Text = source.Text;

			if ( source.Key.Length > 0 && ( this.control == null || !this.control.TreeNodeKeys.ContainsKey( source.Key ) ) )
				this.Key = source.Key;

			this.expanded = source.expanded;
			this.visible = source.visible;
			this.enabled = source.enabled;
			this.checkedState = source.checkedState;
			this.Tag = source.Tag;

			if ( source.HasOverride )
				this.Override.CloneFrom( source.Override );

			if ( source.HasNodes )
				this.Nodes.CloneFrom( source.Nodes );
		}

		#endregion

		#region Override and resolved settings

		/// <summary>Settings of this node alone, created on first use.</summary>
		public Override Override
		{
			get
			{
				if ( this.overrideObj == null )
				{
					this.overrideObj = new Override( this.control );
					this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.overrideObj;
			}
			set
			{
				if ( value == this.overrideObj )
					return;

				if ( this.overrideObj != null )
					this.overrideObj.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.overrideObj = value;

				if ( this.overrideObj != null )
				{
					this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					this.overrideObj.InitControl( this.control );
				}

				this.recalcSize = true;
				this.NotifyPropChange( PropertyIds.Override, null );
			}
		}

		public bool HasOverride { get { return this.overrideObj != null; } }

		/// <summary>
		/// The overrides that apply to the node, first to last: its own, its collection's, its level's,
		/// then each ancestor's and its collection's, and the tree's.
		/// </summary>
		internal ArrayList OverrideChain()
		{
			ArrayList chain = new ArrayList();

			if ( this.HasOverride )
				chain.Add( this.overrideObj );

			TreeNodesCollection collection = this.ParentNodesCollection;
			if ( collection != null && collection.HasOverride )
				chain.Add( collection.Override );

			if ( this.control != null && this.control.HasNodeLevelOverride( this.level ) )
				chain.Add( this.control.NodeLevelOverrides[this.level] );

			for ( UltraTreeNode ancestor = this.parent; ancestor != null; ancestor = ancestor.parent )
			{
				if ( ancestor.HasOverride )
					chain.Add( ancestor.overrideObj );

				TreeNodesCollection ancestorCollection = ancestor.ParentNodesCollection;
				if ( ancestorCollection != null && ancestorCollection.HasOverride )
					chain.Add( ancestorCollection.Override );
			}

			if ( this.control != null )
				chain.Add( this.control.Override );

			return chain;
		}

		internal NodeStyle NodeStyleResolved
		{
			get
			{
				foreach ( Override o in this.OverrideChain() )
					if ( o.NodeStyle != NodeStyle.Default )
						return o.NodeStyle;
				return NodeStyle.Standard;
			}
		}

		internal bool IsStyleCheckBox
		{
			get
			{
				NodeStyle style = this.NodeStyleResolved;
				return style == NodeStyle.CheckBox || style == NodeStyle.CheckBoxTriState;
			}
		}

		internal bool IsTriStateCheckBox { get { return this.NodeStyleResolved == NodeStyle.CheckBoxTriState; } }

		internal bool IsStyleOptionButton { get { return this.NodeStyleResolved == NodeStyle.OptionButton; } }

		internal ShowExpansionIndicator ShowExpansionIndicatorResolved
		{
			get
			{
				foreach ( Override o in this.OverrideChain() )
					if ( o.ShowExpansionIndicator != ShowExpansionIndicator.Default )
						return o.ShowExpansionIndicator;
				return ShowExpansionIndicator.CheckOnDisplay;
			}
		}

		private bool ResolveBoolean( Func<Override, DefaultableBoolean> setting, bool defaultValue )
		{
			foreach ( Override o in this.OverrideChain() )
			{
				DefaultableBoolean value = setting( o );
				if ( value != DefaultableBoolean.Default )
					return value == DefaultableBoolean.True;
			}
			return defaultValue;
		}

		private int ResolveNumber( Func<Override, int> setting, int defaultValue )
		{
			foreach ( Override o in this.OverrideChain() )
			{
				int value = setting( o );
				if ( value >= 0 )
					return value;
			}
			return defaultValue;
		}

		internal bool ReserveCheckBoxSpaceResolved { get { return this.ResolveBoolean( o => o.ReserveCheckBoxSpace, false ); } }

		internal bool MultilineResolved { get { return this.ResolveBoolean( o => o.Multiline, false ); } }

		internal bool HotTrackingResolved { get { return this.ResolveBoolean( o => o.HotTracking, false ); } }

		internal bool LabelEditResolved { get { return this.ResolveBoolean( o => o.LabelEdit, false ); } }

		internal bool AllowDeleteResolved { get { return this.ResolveBoolean( o => o.AllowDelete, false ); } }

		internal bool AllowCutResolved { get { return this.ResolveBoolean( o => o.AllowCut, false ); } }

		internal bool AllowCopyResolved { get { return this.ResolveBoolean( o => o.AllowCopy, false ); } }

		internal bool AllowPasteResolved { get { return this.ResolveBoolean( o => o.AllowPaste, false ); } }

		internal int NodeSpacingBeforeResolved { get { return this.ResolveNumber( o => o.NodeSpacingBefore, 0 ); } }

		internal int NodeSpacingAfterResolved { get { return this.ResolveNumber( o => o.NodeSpacingAfter, 0 ); } }

		internal int MaxLabelWidthResolved { get { return this.ResolveNumber( o => o.MaxLabelWidth, -1 ); } }

		/// <summary>The height of the node's row: an ItemHeight that is set, else the font's height with room for a check box.</summary>
		internal int ItemHeightResolved
		{
			get
			{
				int height = this.ResolveNumber( o => o.ItemHeight, -1 );
				if ( height > 0 )
					return height;

				Font font = this.control != null ? this.control.Font : System.Windows.Forms.Control.DefaultFont;
				height = Math.Max( font.Height + 4, CHECKBOX_WIDTH + 3 );

				if ( this.MultilineResolved && this.MaxLabelWidthResolved > 0 )
					height = Math.Max( height, this.MeasureText().Height + 4 );

				return height;
			}
		}

		internal int ItemHeightResolvedWithSpacing
		{
			get { return this.NodeSpacingBeforeResolved + this.ItemHeightResolved + this.NodeSpacingAfterResolved; }
		}

		internal NodeDoubleClickAction NodeDoubleClickActionResolved
		{
			get
			{
				foreach ( Override o in this.OverrideChain() )
					if ( o.NodeDoubleClickAction != NodeDoubleClickAction.Default )
						return o.NodeDoubleClickAction;
				return NodeDoubleClickAction.ToggleExpansion;
			}
		}

		internal TipStyleNode TipStyleNodeResolved
		{
			get
			{
				foreach ( Override o in this.OverrideChain() )
					if ( o.TipStyleNode != TipStyleNode.Default )
						return o.TipStyleNode;
				return TipStyleNode.Show;
			}
		}

		internal AllowAutoDragExpand AllowAutoDragExpandResolved
		{
			get
			{
				foreach ( Override o in this.OverrideChain() )
					if ( o.AllowAutoDragExpand != AllowAutoDragExpand.Default )
						return o.AllowAutoDragExpand;
				return AllowAutoDragExpand.ExpandOnDragHover;
			}
		}

		internal SelectionStrategyBase SelectionStrategyResolved
		{
			get
			{
				foreach ( Override o in this.OverrideChain() )
					if ( o.SelectionType != SelectType.Default )
						return o.SelectionStrategy;
				return null;
			}
		}

		internal EmbeddableEditorBase EditorResolved
		{
			get
			{
				foreach ( Override o in this.OverrideChain() )
				{
					EmbeddableEditorBase editor = o.EditorResolved;
					if ( editor != null )
						return editor;
				}
				return this.control != null ? this.control.EditorResolved : null;
			}
		}

		/// <summary>Context the node's editor keeps with the node.</summary>
		internal object EditorContext
		{
			get { return this.editorContext; }
			set { this.editorContext = value; }
		}

		#endregion

		#region States

		/// <summary>True when the child nodes are shown.</summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if ( value == this.expanded )
					return;

				if ( this.control != null )
				{
					CancelableNodeEventArgs before = new CancelableNodeEventArgs( this );
					this.control.FireEvent( value ? TreeEventIds.BeforeExpand : TreeEventIds.BeforeCollapse, before );
					if ( before.Cancel )
						return;
				}

				this.expanded = value;

				if ( this.control != null )
				{
					this.control.OnNodeExpandedChanged( this );
					this.control.FireEvent( value ? TreeEventIds.AfterExpand : TreeEventIds.AfterCollapse, new NodeEventArgs( this ) );

					// A node that shows its indicator until it is expanded loses it when expanding
					// brought no child nodes.
					if ( value && !this.HasNodes && this.ShowExpansionIndicatorResolved == ShowExpansionIndicator.CheckOnExpand )
						this.ForceSuppresionOfExpansionIndicator = true;
				}

				this.NotifyPropChange( PropertyIds.Expanded, null );
			}
		}

		/// <summary>Expands a collapsed node and collapses an expanded one.</summary>
		public void Toggle()
		{
			this.Expanded = !this.expanded;
		}

		/// <summary>Expands the node and all its descendants that have child nodes.</summary>
		public void ExpandAll()
		{
			// The visible nodes are rebuilt once afterwards rather than updated for every node.
			if ( this.control != null )
				this.control.VisibleNodesManager.IsDirty = true;

			this.ExpandAll( ExpandAllType.OnlyNodesWithChildren );
		}

		internal void ExpandAll( ExpandAllType expandType )
		{
			if ( expandType == ExpandAllType.Always || this.HasNodes )
				this.Expanded = true;

			if ( this.nodes != null )
				this.nodes.ExpandAll( expandType );
		}

		/// <summary>Collapses the node and all its descendants.</summary>
		public void CollapseAll()
		{
			if ( this.nodes != null )
				foreach ( UltraTreeNode child in this.nodes )
					child.CollapseAll();

			this.Expanded = false;
		}

		/// <summary>False hides the node and its descendants.</summary>
		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( value == this.visible )
					return;

				this.visible = value;

				if ( this.control != null )
					this.control.VisibleNodesManager.IsDirty = true;

				this.NotifyPropChange( PropertyIds.Visible, null );
			}
		}

		internal bool VisibleResolved { get { return this.visible; } }

		/// <summary>False greys the node out; it can then not be selected, expanded or checked by the user.</summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if ( value == this.enabled )
					return;

				this.enabled = value;
				this.NotifyPropChange( PropertyIds.Enabled, null );
			}
		}

		internal bool EnabledResolved
		{
			get
			{
				if ( !this.enabled )
					return false;
				if ( this.parent != null )
					return this.parent.EnabledResolved;
				return this.control == null || this.control.Enabled;
			}
		}

		/// <summary>True when the node is one of the tree's selected nodes.</summary>
		public bool Selected
		{
			get { return this.selected; }
			set
			{
				if ( value == this.selected )
					return;

				if ( this.control == null )
					return;

				if ( value )
					this.control.SelectedNodes.Add( this );
				else
					this.control.SelectedNodes.Remove( this );
			}
		}

		internal void InternalSetSelected( bool value )
		{
			this.selected = value;
		}

		bool ISelectableItem.IsSelectable { get { return this.EnabledResolved && this.visible; } }

		bool ISelectableItem.IsSelected { get { return this.selected; } }

		/// <summary>True when the node is the tree's active node.</summary>
		public bool IsActive { get { return this.control != null && this.control.ActiveNode == this; } }

		/// <summary>True while the node's text is being edited.</summary>
		public bool IsEditing { get { return this.control != null && this.control.EditingNode == this; } }

		/// <summary>Starts editing the node's text.</summary>
		public bool BeginEdit()
		{
			return this.control != null && this.control.BeginEdit( this );
		}

		/// <summary>Ends editing the node's text, keeping the new text unless cancel is true.</summary>
		public void EndEdit( bool cancel )
		{
			if ( this.control != null && this.IsEditing )
				this.control.EndEdit( this, cancel );
		}

		/// <summary>
		/// State of the node's check box (or option button). Setting it raises BeforeCheck, which may
		/// cancel or change it, and AfterCheck.
		/// </summary>
		public CheckState CheckedState
		{
			get { return this.checkedState; }
			set
			{
				if ( value != this.checkedState )
					this.ChangeCheckedState( value );
			}
		}

		/// <summary>True when CheckedState is Checked.</summary>
		public bool Checked
		{
			get { return this.checkedState == CheckState.Checked; }
			set { this.CheckedState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		/// <summary>
		/// Sets the check state as a user would: BeforeCheck first, then the state (for an option button
		/// unchecking its checked sibling), then AfterCheck.
		/// </summary>
		internal void ChangeCheckedState( CheckState newValue )
		{
			if ( this.control != null )
			{
				BeforeCheckEventArgs before = new BeforeCheckEventArgs( this );
				before.NewValue = newValue;
				this.control.FireEvent( TreeEventIds.BeforeCheck, before );
				if ( before.Cancel )
					return;
				newValue = before.NewValue;
			}

			TreeNodesCollection collection = this.ParentNodesCollection;
			if ( this.IsStyleOptionButton && collection != null && this.Index >= 0 )
			{
				if ( newValue == CheckState.Checked )
					collection.CheckedOptionButtonIndex = this.Index;
				else
				{
					if ( collection.CheckedOptionButtonIndex == this.Index )
						collection.CheckedOptionButtonIndex = -1;
					this.InternalSetCheckedState( newValue );
				}
			}
			else
				this.InternalSetCheckedState( newValue );

			if ( this.control != null )
				this.control.FireEvent( TreeEventIds.AfterCheck, new NodeEventArgs( this ) );
		}

		/// <summary>Sets the check state with no events.</summary>
		internal void InternalSetCheckedState( CheckState value )
		{
			if ( value == this.checkedState )
				return;

			this.checkedState = value;
			if ( this.IsStyleOptionButton )
				this.optionButtonCheckState = value;

			this.NotifyPropChange( PropertyIds.CheckedState, null );
		}

		/// <summary>State the node's option button shows.</summary>
		internal CheckState OptionButtonCheckState
		{
			get { return this.IsStyleOptionButton && this.checkedState == CheckState.Checked ? CheckState.Checked : this.optionButtonCheckState; }
			set { this.optionButtonCheckState = value; }
		}

		/// <summary>Set when expanding showed the node has no child nodes, which hides its indicator.</summary>
		internal bool ForceSuppresionOfExpansionIndicator
		{
			get { return this.forceSuppresionOfExpansionIndicator; }
			set
			{
				if ( value != this.forceSuppresionOfExpansionIndicator )
				{
					this.forceSuppresionOfExpansionIndicator = value;
					this.recalcSize = true;
				}
			}
		}

		internal void ResetForceSuppresionOfExpansionIndicator()
		{
			this.ForceSuppresionOfExpansionIndicator = false;
			if ( this.nodes != null )
				this.nodes.ResetForceSuppresionOfExpansionIndicator();
		}

		/// <summary>Resets the flag on the descendants at the given level.</summary>
		internal void ResetForceSuppresionOfExpansionIndicator( int level )
		{
			if ( this.level == level )
				this.ForceSuppresionOfExpansionIndicator = false;
			else if ( this.level < level && this.nodes != null )
				this.nodes.ResetForceSuppresionOfExpansionIndicator( level );
		}

		/// <summary>True when the node shows the box that expands and collapses it.</summary>
		internal bool HasExpansionIndicator
		{
			get
			{
				if ( this.forceSuppresionOfExpansionIndicator )
					return false;

				switch ( this.ShowExpansionIndicatorResolved )
				{
					case ShowExpansionIndicator.Always:
					case ShowExpansionIndicator.CheckOnExpand:
						return true;
					case ShowExpansionIndicator.Never:
						return false;
					default:
						if ( this.nodes != null )
							foreach ( UltraTreeNode child in this.nodes )
								if ( child.visible )
									return true;
						return false;
				}
			}
		}

		internal bool ShouldExpandOnHover()
		{
			if ( this.expanded || !this.EnabledResolved )
				return false;

			switch ( this.AllowAutoDragExpandResolved )
			{
				case AllowAutoDragExpand.DoNotAllow:
					return false;
				case AllowAutoDragExpand.ExpandOnDragHoverWhenExpansionIndicatorVisible:
					return this.HasExpansionIndicator;
				default:
					return true;
			}
		}

		#endregion

		#region Position and size

		/// <summary>Position in the tree's list of visible nodes, or -1 when the node is not shown.</summary>
		public int VisibleIndex
		{
			get { return this.visibleIndex; }
			internal set { this.visibleIndex = value; }
		}

		internal uint VerticalPositionVersion
		{
			get { return this.verticalPositionVersion; }
			set { this.verticalPositionVersion = value; }
		}

		/// <summary>Top of the node measured from the top of the first visible node.</summary>
		internal int OverallTop
		{
			get
			{
				UltraTree tree = this.control;
				if ( tree == null || this.visibleIndex < 0 )
					return 0;

				if ( this.verticalPositionVersion != tree.VerticalPositionVersion )
				{
					ArrayList visibleNodes = tree.VisibleNodesArray;
					if ( visibleNodes.Count == 0 || this.visibleIndex >= visibleNodes.Count )
						return 0;

					UltraTreeNode first = (UltraTreeNode)visibleNodes[0];
					first.cachedOverallTop = first.NodeSpacingBeforeResolved;
					first.verticalPositionVersion = tree.VerticalPositionVersion;
					tree.CalculateOverallTops( 0, visibleNodes.Count - 1 );
				}
				return this.cachedOverallTop;
			}
		}

		/// <summary>Left of the node's content (check box, text) measured from the left of the tree's node area.</summary>
		internal int OverallLeft
		{
			get
			{
				if ( this.control == null )
					return 0;

				int levels = this.level + ( this.control.ShouldIndentRootLevel ? 1 : 0 );
				return this.control.Indent * levels;
			}
		}

		/// <summary>Set to measure the node again the next time its size is asked for.</summary>
		internal bool RecalcSize
		{
			get { return this.recalcSize; }
			set { this.recalcSize = value; }
		}

		private Size MeasureText()
		{
			Font font = this.control != null ? this.control.Font : System.Windows.Forms.Control.DefaultFont;
			int maxWidth = this.MultilineResolved ? this.MaxLabelWidthResolved : -1;
			Size size = DrawUtility.MeasureText( this.text, font, maxWidth );
			int maxLabelWidth = this.MaxLabelWidthResolved;
			if ( maxLabelWidth >= 0 && size.Width > maxLabelWidth )
				size.Width = maxLabelWidth;
			return size;
		}

		/// <summary>Size of the node's content: check box room and text, by the row height.</summary>
		internal Size Size
		{
			get
			{
				int metricsVersion = this.control != null ? this.control.MetricsVersion : 0;

				if ( this.recalcSize || this.cachedMetricsVersion != metricsVersion )
				{
					int width = this.MeasureText().Width + TEXT_PADDING;

					if ( this.IsStyleCheckBox || this.IsStyleOptionButton || this.ReserveCheckBoxSpaceResolved )
						width += CHECKBOX_WIDTH + 3;

					this.cachedSize = new Size( width, this.ItemHeightResolved );
					this.cachedMetricsVersion = metricsVersion;
					this.recalcSize = false;
				}
				return this.cachedSize;
			}
		}

		/// <summary>The element that shows the node, or null when it is not in view.</summary>
		internal UIElement UIElement
		{
			get
			{
				if ( this.control == null || this.visibleIndex < 0 )
					return null;
				return this.control.UIElement.GetDescendant( typeof( TreeNodeUIElement ), this );
			}
		}

		/// <summary>Scrolls the tree so the node is in view, expanding its ancestors first.</summary>
		public void BringIntoView()
		{
			if ( this.control != null )
				this.control.ScrollNodeIntoView( this, true );
		}

		/// <summary>
		/// The node after this one in display order that is visible: its first visible child unless
		/// skipDescendants, else the next visible sibling of it or of an ancestor.
		/// </summary>
		internal UltraTreeNode GetNextVisibleNode( bool skipDescendants )
		{
			if ( !skipDescendants && this.expanded && this.nodes != null )
			{
				UltraTreeNode child = this.nodes.GetNextVisibleNode( 0 );
				if ( child != null && child.parent == this )
					return child;
			}

			TreeNodesCollection collection = this.ParentNodesCollection;
			int index = collection == null ? -1 : collection.IndexOf( this );
			if ( index < 0 )
				return null;

			return collection.GetNextVisibleNode( index + 1 );
		}

		/// <summary>The node shown below this one, or null.</summary>
		public UltraTreeNode NextVisibleNode
		{
			get
			{
				if ( this.control == null || this.visibleIndex < 0 )
					return null;
				ArrayList visibleNodes = this.control.VisibleNodesArray;
				return this.visibleIndex + 1 < visibleNodes.Count ? (UltraTreeNode)visibleNodes[this.visibleIndex + 1] : null;
			}
		}

		/// <summary>The node shown above this one, or null.</summary>
		public UltraTreeNode PrevVisibleNode
		{
			get
			{
				if ( this.control == null || this.visibleIndex <= 0 )
					return null;
				ArrayList visibleNodes = this.control.VisibleNodesArray;
				return this.visibleIndex <= visibleNodes.Count ? (UltraTreeNode)visibleNodes[this.visibleIndex - 1] : null;
			}
		}

		/// <summary>Shows the whole text in a tip when the node's text element is narrower than the text; true when it did.</summary>
		internal bool ShowTooltipIfNeeded()
		{
			UIElement element = this.UIElement;
			NodeTextUIElement textElement = element == null ? null : element.GetDescendant( typeof( NodeTextUIElement ) ) as NodeTextUIElement;
			if ( textElement == null )
				return false;

			// Only the part of the text element inside the node area can be seen.
			Rectangle visible = Rectangle.Intersect( textElement.Rect, this.control.ViewableArea );
			Size textSize = DrawUtility.MeasureText( this.text, this.control.Font, -1 );
			if ( visible.Width <= 0 || textSize.Width + TEXT_PADDING <= visible.Width )
				return false;

			this.control.ToolTip.Show( this.text, new Point( visible.X, textElement.Rect.Bottom ) );
			return true;
		}

		#endregion

		#region Appearance

		/// <summary>
		/// Fills the requested appearance: the state appearances (selected, active, hot tracked,
		/// expanded) and the node appearance of each override, then the colors of selected and
		/// disabled nodes.
		/// </summary>
		internal void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraTree tree = this.control;
			ArrayList chain = this.OverrideChain();
			bool showSelection = this.selected && tree != null && ( tree.ContainsFocus || !tree.HideSelection );

			if ( !this.EnabledResolved && ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				appearance.ForeColor = SystemColors.GrayText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( showSelection )
				MergeAppearances( chain, Override.OverrideAppearanceIndex.SelectedNode, ref appearance, ref requestedProps );
			if ( this.IsActive )
				MergeAppearances( chain, Override.OverrideAppearanceIndex.ActiveNode, ref appearance, ref requestedProps );
			if ( tree != null && tree.HotTrackingNode == this )
				MergeAppearances( chain, Override.OverrideAppearanceIndex.HotTrackingNode, ref appearance, ref requestedProps );
			if ( this.expanded )
				MergeAppearances( chain, Override.OverrideAppearanceIndex.ExpandedNode, ref appearance, ref requestedProps );
			MergeAppearances( chain, Override.OverrideAppearanceIndex.Node, ref appearance, ref requestedProps );

			if ( showSelection )
			{
				bool focused = tree.ContainsFocus;
				if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
				{
					appearance.BackColor = focused ? SystemColors.Highlight : SystemColors.Control;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}
				if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
				{
					appearance.ForeColor = focused ? SystemColors.HighlightText : SystemColors.ControlText;
					requestedProps &= ~AppearancePropFlags.ForeColor;
				}
			}
		}

		private static void MergeAppearances( ArrayList chain, Override.OverrideAppearanceIndex index,
			ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			foreach ( Override o in chain )
				if ( o.HasAppearance( index ) )
					o.GetAppearance( index ).MergeData( ref appearance, ref requestedProps );
		}

		#endregion

		#region Change notification

		/// <summary>Tells the node's collection, and so the tree, that a property of the node changed.</summary>
		internal void NotifyPropChange( PropertyIds propId, PropChangeInfo trigger )
		{
			base.NotifyPropChange( propId, trigger );
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( propChange.Source == this.overrideObj )
			{
				this.recalcSize = true;
				this.NotifyPropChange( PropertyIds.Override, propChange );
			}
			else
				this.NotifyPropChange( PropertyIds.Nodes, propChange );
		}

		#endregion

		#region IComparable

		/// <summary>Orders nodes by their text, in the current culture.</summary>
		public int CompareTo( object obj )
		{
			UltraTreeNode other = obj as UltraTreeNode;
			if ( other == null )
				return 1;
			return string.Compare( this.text, other.text, StringComparison.CurrentCulture );
		}

		#endregion

		public override string ToString()
		{
			return this.text;
		}
	}
}
