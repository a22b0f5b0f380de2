/*
 * Holds the tree control's settings, its root nodes and the nodes it tracks as active, top,
 * hot-tracked, pivot, edited and selected, and turns user input into changes to them. Setting
 * changes and sub-object changes meet in NotifyPropChange, which marks sizes, the visible-node
 * list, both scroll bars and the elements stale and repaints. Node keys live in one table for the
 * whole tree, and OnNodeDetached drops every reference the tree holds to a node that leaves it.
 * Mouse, keyboard and PerformAction go through the selection manager methods, ChangeSelection and
 * the label-edit text box. Every event is raised through FireEvent, which TreeEventManager guards
 * so a disabled event or one already running is skipped. SaveAsBinary and LoadFromBinary move
 * settings and nodes through an UltraTreeStreamer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinTree.Design;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// The tree control: its settings, nodes, active, top and selected nodes, scrolling, events, key
	/// actions, label editing and saving of its settings.
	/// </summary>
	[Designer( typeof( UltraTreeDesigner ) )]
	[DefaultEvent( "AfterSelect" )]
	public partial class UltraTree
	{
		#region Constants

		// Milliseconds after the last key press that the typed search text is forgotten.
		private const int KEYBOARD_SEARCH_INTERVAL = 1000;

		#endregion

		#region Member variables

		/// <summary>
		/// Root collection, created in the constructor with no parent node and never replaced, so
		/// members use the field without a null check.
		/// </summary>
		private TreeNodesCollection nodes;
		private SelectedNodesCollection selectedNodes;
		private Override overrideObj;
		private NodeLevelOverridesCollection nodeLevelOverrides;
		private AppearanceHolder appearanceHolder;
		private AppearancesCollection appearances;
		private ScrollBarLook scrollbarLook;
		private TreeScrollbarControl scrollbarControl;
		private VisibleNodesManager visibleNodesManager;
		private UltraTreeUIElement uiElement;
		private TreeEventManager eventManager;
		private TreeKeyActionMappings keyActionMappings;
		private UltraTreeEditorOwner editorOwner;
		private ToolTip toolTip;
		private ImageList imageList;
		/// <summary>
		/// Maps each non-empty key to its node across all levels, not per collection, so a key can
		/// occur only once in the tree; AddNodeKey and RemoveNodeKey keep it current as subtrees
		/// come and go.
		/// </summary>
		private Hashtable treeNodeKeys = new Hashtable();

		/// <summary>
		/// Changed through ActiveNode so the activation events fire; OnNodeDetached and LoadFrom
		/// are the places that clear it without events.
		/// </summary>
		private UltraTreeNode activeNode;
		/// <summary>
		/// OnVerticalScroll writes this field directly, while the TopNode setter also moves the
		/// vertical scroll position to match.
		/// </summary>
		private UltraTreeNode topNode;
		private UltraTreeNode hotTrackingNode;
		/// <summary>
		/// Anchor of a shift range selection; SelectRange uses the active node when this is null.
		/// </summary>
		private UltraTreeNode pivotNode;
		private UltraTreeNode showingTipForNode;
		private UltraTreeNode lastHoverNode;
		/// <summary>
		/// Non-null while a label edit is open; GetCurrentState turns it into the InEdit state that
		/// key mappings test.
		/// </summary>
		private UltraTreeNode editingNode;
		/// <summary>
		/// Key-less copies made by Copy or Cut. PasteNodes clones them again, so one copy can be
		/// pasted any number of times. The AllowPaste state is only set while this is non-null.
		/// </summary>
		private UltraTreeNode[] clipboardNodes;
		/// <summary>
		/// Single-selection strategy, created on first need when neither the node nor the tree's
		/// Override supplies a strategy.
		/// </summary>
		private SelectionStrategySingle defaultSelectionStrategy;

		private bool allowAutoDragScrolling = true;
		private bool allowKeyboardSearch = true;
		/// <summary>
		/// The setter raises anything below 1 to 1, so this is always at least one millisecond.
		/// </summary>
		private int autoDragExpandDelay = 2000;
		private int autoDragScrollThreshold = 16;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private Color expansionIndicatorColor = Color.Empty;
		private bool fullRowSelect;
		private bool hideSelection = true;
		private int imagePadding = 3;
		private Color imageTransparentColor = Color.Transparent;
		/// <summary>
		/// Pixels per level; the setter rejects negative values and accepts zero.
		/// </summary>
		private int indent = 19;
		private Size leftImagesSize = new Size( 16, 16 );
		private Size rightImagesSize = new Size( 16, 16 );
		private Color nodeConnectorColor = SystemColors.ControlDark;
		private NodeConnectorStyle nodeConnectorStyle = NodeConnectorStyle.Default;
		/// <summary>
		/// The setter turns null into an empty string, so FullPath never joins with a null
		/// separator.
		/// </summary>
		private string pathSeparator = "\\";
		private Scrollbar scrollable = Scrollbar.ShowIfNeeded;
		private bool showLines = true;
		private bool showRootLines = true;

		/// <summary>
		/// True from BeginInit until EndInit.
		/// </summary>
		private bool initializing;
		/// <summary>
		/// Set only inside BeginEdit, so the text box losing focus while the edit is being set up
		/// does not end it through OnLabelEditLostFocus.
		/// </summary>
		private bool inBeginEdit;
		/// <summary>
		/// Set only inside EndEdit, so a nested call while the edit is being closed returns at
		/// once.
		/// </summary>
		private bool inEndEdit;
		private bool dragInProgress;
		private bool isInExternalDragDropOperation;
		private bool isOnNodePropertyEditor;
		/// <summary>
		/// True only while DoVerticalScroll runs; the finally block in OnVerticalScroll clears it
		/// even when scrolling throws.
		/// </summary>
		private bool isScrollingVertically;
		/// <summary>
		/// Raised each time an expand or collapse updates the visible nodes in place.
		/// </summary>
		private uint verticalPositionVersion;
		private int metricsVersion;
		/// <summary>
		/// Running number for default node texts; GetNextNodeText returns the current value and
		/// then adds one.
		/// </summary>
		private int nextNodeIndex;

		private string keyboardSearchString = "";
		private Timer keyboardTimer;
		private EventHandler keyboardTimerTickHandler;
		private Timer dragHoverTimer;
		private EventHandler dragHoverTimerTickHandler;
		private Timer mouseDownTimer;
		/// <summary>
		/// Text box for label edits, created by the first BeginEdit, added to this control's
		/// Controls and reused; it is hidden, not disposed, when an edit ends.
		/// </summary>
		private LabelEditTextBox labelEditNode;

		#endregion

		#region Constructor

		/// <summary>
		/// The root collection is made first and its changes are routed to OnSubObjectPropChanged,
		/// which repaints the tree when nodes change.
		/// </summary>
		public UltraTree()
		{
			this.nodes = new TreeNodesCollection( this, null );
			this.nodes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.selectedNodes = new SelectedNodesCollection( this );
			// Window colors as defaults, so the tree looks like a list-style control until they
			// are changed.
			this.BackColor = SystemColors.Window;
			this.ForeColor = SystemColors.WindowText;
		}

		#endregion

		#region Events

		/// <summary>
		/// These events are raised only through FireEvent, which can skip them when the
		/// EventManager has turned them off or they are already running.
		/// </summary>
		public event AfterNodeChangedEventHandler AfterActivate;
		public event AfterNodeChangedEventHandler AfterCheck;
		public event AfterNodeChangedEventHandler AfterCollapse;
		public event AfterNodeChangedEventHandler AfterExpand;
		public event AfterNodeChangedEventHandler AfterLabelEdit;
		public event AfterNodeSelectEventHandler AfterSelect;
		public event AfterCopyEventHandler AfterCopy;
		public event AfterCutEventHandler AfterCut;
		public event AfterPasteEventHandler AfterPaste;
		public event NodeCancelEventHandler BeforeActivate;
		public event BeforeCheckEventHandler BeforeCheck;
		public event NodeCancelEventHandler BeforeCollapse;
		public event NodeCancelEventHandler BeforeExpand;
		public event NodeCancelEventHandler BeforeLabelEdit;
		public event BeforeNodeSelectEventHandler BeforeSelect;

		/// <summary>Turns the tree's events on and off and tells which are being raised.</summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TreeEventManager EventManager
		{
			get
			{
				// Created on first use, so turning events on or off before any event is raised
				// still takes effect.
				if ( this.eventManager == null )
					this.eventManager = new TreeEventManager();
				return this.eventManager;
			}
		}

		/// <summary>Raises the event unless it is turned off or already being raised.</summary>
		internal void FireEvent( TreeEventIds id, EventArgs e )
		{
			// An event already being raised is skipped. A handler of AfterActivate that sets
			// ActiveNode to another node still gets BeforeActivate for it, but no nested
			// AfterActivate.
			if ( !this.EventManager.CanFireEvent( id ) )
				return;

			// The in-progress mark is set before the handler runs and removed in finally, so an
			// exception from a handler cannot leave the event marked and silenced for good.
			this.EventManager.BeginEvent( id );
			try
			{
				// The args are cast to the type each event declares; passing args of another type
				// throws InvalidCastException, and an id not listed here raises nothing.
				switch ( id )
				{
					case TreeEventIds.AfterActivate: if ( this.AfterActivate != null ) this.AfterActivate( this, (NodeEventArgs)e ); break;
					case TreeEventIds.AfterCheck: if ( this.AfterCheck != null ) this.AfterCheck( this, (NodeEventArgs)e ); break;
					case TreeEventIds.AfterCollapse: if ( this.AfterCollapse != null ) this.AfterCollapse( this, (NodeEventArgs)e ); break;
					case TreeEventIds.AfterExpand: if ( this.AfterExpand != null ) this.AfterExpand( this, (NodeEventArgs)e ); break;
					case TreeEventIds.AfterLabelEdit: if ( this.AfterLabelEdit != null ) this.AfterLabelEdit( this, (NodeEventArgs)e ); break;
					case TreeEventIds.AfterSelect: if ( this.AfterSelect != null ) this.AfterSelect( this, (SelectEventArgs)e ); break;
					case TreeEventIds.AfterCopy: if ( this.AfterCopy != null ) this.AfterCopy( this, (AfterCopyEventArgs)e ); break;
					case TreeEventIds.AfterCut: if ( this.AfterCut != null ) this.AfterCut( this, (AfterCutEventArgs)e ); break;
					case TreeEventIds.AfterPaste: if ( this.AfterPaste != null ) this.AfterPaste( this, (AfterPasteEventArgs)e ); break;
					case TreeEventIds.BeforeActivate: if ( this.BeforeActivate != null ) this.BeforeActivate( this, (CancelableNodeEventArgs)e ); break;
					case TreeEventIds.BeforeCheck: if ( this.BeforeCheck != null ) this.BeforeCheck( this, (BeforeCheckEventArgs)e ); break;
					case TreeEventIds.BeforeCollapse: if ( this.BeforeCollapse != null ) this.BeforeCollapse( this, (CancelableNodeEventArgs)e ); break;
					case TreeEventIds.BeforeExpand: if ( this.BeforeExpand != null ) this.BeforeExpand( this, (CancelableNodeEventArgs)e ); break;
					case TreeEventIds.BeforeLabelEdit: if ( this.BeforeLabelEdit != null ) this.BeforeLabelEdit( this, (CancelableNodeEventArgs)e ); break;
					case TreeEventIds.BeforeSelect: if ( this.BeforeSelect != null ) this.BeforeSelect( this, (BeforeSelectEventArgs)e ); break;
				}
			}
			finally
			{
				this.EventManager.EndEvent( id );
			}
		}

		#endregion

		#region Elements and layout

		/// <summary>The element that draws the whole tree.</summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraTreeUIElement UIElement
		{
			get
			{
				// Created on first use; every layout and hit test in the tree goes through this
				// one element.
				if ( this.uiElement == null )
					this.uiElement = new UltraTreeUIElement( this );
				return this.uiElement;
			}
		}

		protected override ControlUIElementBase ControlUIElement
		{
			get { return this.UIElement; }
		}

		/// <summary>The client area inside the border.</summary>
		internal Rectangle InsideBorders
		{
			get
			{
				// The element's rectangle is set to the current client area first, so the result
				// follows a resize before the next paint.
				UltraTreeUIElement element = this.UIElement;
				element.Rect = this.ClientRectangle;
				return element.RectInsideBorders;
			}
		}

		/// <summary>The part of the client area that shows nodes: inside the border, less the scroll bars.</summary>
		internal Rectangle ViewableArea
		{
			get
			{
				// Only the fixed system scroll bar sizes are taken off. With 98 by 48 inside the
				// border and the vertical bar shown at 17, the result is 81 by 48; a control too
				// small for the bars gets zero, never a negative size.
				Rectangle r = this.InsideBorders;
				if ( this.ScrollbarControl.IsVerticalShown )
					r.Width -= SystemInformation.VerticalScrollBarWidth;
				if ( this.ScrollbarControl.IsHorizontalShown )
					r.Height -= SystemInformation.HorizontalScrollBarHeight;
				r.Width = Math.Max( 0, r.Width );
				r.Height = Math.Max( 0, r.Height );
				return r;
			}
		}

		/// <summary>Root nodes get an indent (for their expansion indicators and lines) when root lines are shown.</summary>
		internal bool ShouldIndentRootLevel
		{
			get { return this.showRootLines; }
		}

		/// <summary>Resolves the tree's appearance: its Appearance, then its back and fore colors.</summary>
		internal void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// The tree's own Appearance merges first; the colors below only fill what is still
			// requested in requestedProps after that merge.
			if ( this.HasAppearance )
				this.Appearance.MergeData( ref appearance, ref requestedProps );

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = this.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				// A disabled tree draws its text in GrayText whatever ForeColor is set to.
				appearance.ForeColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		/// <summary>
		/// A change to the tree's settings: nodes are measured and laid out again and the tree repaints.
		/// </summary>
		internal void NotifyPropChange( PropertyIds propId, PropChangeInfo trigger )
		{
			// Raising the metrics version makes cached node sizes stale, the visible-node list is
			// rebuilt on next use, both scroll bars are recalculated, and the elements are rebuilt
			// before the repaint.
			this.BumpMetricsVersion();
			this.VisibleNodesManager.IsDirty = true;
			this.ScrollbarControl.SetVScrollbarDirty( true );
			this.ScrollbarControl.SetHScrollbarDirty( true );
			this.UIElement.DirtyChildElements();
			this.Invalidate();
		}

		/// <summary>
		/// A change in a nodes collection repaints the tree; a change to an override or appearance
		/// lays it out again.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// A change inside the root nodes collection only rebuilds the elements and repaints,
			// without the full re-measure that NotifyPropChange does.
			if ( propChange.Source == this.nodes )
			{
				this.UIElement.DirtyChildElements();
				this.Invalidate();
				return;
			}

			// A new sort order in the tree's override or a level's override sorts the nodes again.
			for ( PropChangeInfo change = propChange; change != null; change = change.Trigger )
			{
				if ( change.PropId is PropertyIds && ( (PropertyIds)change.PropId == PropertyIds.Sort || (PropertyIds)change.PropId == PropertyIds.SortComparer ) )
				{
					this.ApplySort( this.nodes );
					break;
				}
			}

			this.NotifyPropChange( PropertyIds.Override, propChange );
		}

		/// <summary>
		/// Depth first: a collection sorts itself before its nodes' child collections are sorted,
		/// and nodes without children are skipped.
		/// </summary>
		private void ApplySort( TreeNodesCollection collection )
		{
			collection.ApplySort();
			foreach ( UltraTreeNode node in collection )
				if ( node.HasNodes )
					this.ApplySort( node.Nodes );
		}

		protected override void OnEnabledChanged( EventArgs e )
		{
			base.OnEnabledChanged( e );
			// Rebuilding the elements lets them pick up the GrayText fore color that
			// ResolveAppearance gives a disabled tree.
			this.UIElement.DirtyChildElements();
		}

		#endregion

		#region Settings

		[LocalizedDescription( "LD_UltraTree_P_AllowAutoDragScrolling" )]
		[LocalizedCategory( "LC_Behavior" )]
		public bool AllowAutoDragScrolling
		{
			// Drag and keyboard-search behavior only: these setters store the value and start no
			// layout.
			get { return this.allowAutoDragScrolling; }
			set { this.allowAutoDragScrolling = value; }
		}

		/// <summary>
		/// The designer writes a property only when its ShouldSerialize method returns true, so
		/// each default tested there must match the field initializer and the Reset method.
		/// </summary>
		protected bool ShouldSerializeAllowAutoDragScrolling() { return !this.allowAutoDragScrolling; }

		public void ResetAllowAutoDragScrolling() { this.AllowAutoDragScrolling = true; }

		/// <summary>True lets the user jump to a node by typing the start of its text.</summary>
		[LocalizedDescription( "LD_UltraTree_P_AllowKeyboardSearch" )]
		[LocalizedCategory( "LC_Behavior" )]
		public bool AllowKeyboardSearch
		{
			get { return this.allowKeyboardSearch; }
			set { this.allowKeyboardSearch = value; }
		}

		protected bool ShouldSerializeAllowKeyboardSearch() { return !this.allowKeyboardSearch; }

		public void ResetAllowKeyboardSearch() { this.AllowKeyboardSearch = true; }

		/// <summary>The tree's own appearance.</summary>
		[LocalizedDescription( "LD_UltraTree_P_Appearance" )]
		[LocalizedCategory( "LC_Appearance" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearanceBase Appearance
		{
			get
			{
				// The holder is tied to Appearances so a named appearance from that collection can
				// be set here and shared; it is created on first read.
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.Collection = this.Appearances;
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearanceHolder.Appearance;
			}
			set
			{
				// The getter is read first so the holder exists before the new value is stored;
				// setting the same appearance again does nothing.
				AppearanceBase current = this.Appearance;
				if ( current != value )
					this.appearanceHolder.Appearance = value;
			}
		}

		[Browsable( false )]
		public bool HasAppearance
		{
			get { return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; }
		}

		protected bool ShouldSerializeAppearance() { return this.appearanceHolder != null && this.appearanceHolder.ShouldSerialize(); }

		public void ResetAppearance()
		{
			// Without a holder there is nothing to reset, and no layout is started.
			if ( this.appearanceHolder != null )
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange( PropertyIds.Appearance, null );
			}
		}

		/// <summary>Appearances the tree's settings can share.</summary>
		[LocalizedDescription( "LD_UltraTree_P_Appearances" )]
		[LocalizedCategory( "LC_Appearance" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public AppearancesCollection Appearances
		{
			get
			{
				// Created on first use; a change to any shared appearance reaches
				// OnSubObjectPropChanged and lays the tree out again.
				if ( this.appearances == null )
				{
					this.appearances = new AppearancesCollection();
					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearances;
			}
		}

		protected bool ShouldSerializeAppearances() { return this.appearances != null && this.appearances.ShouldSerialize(); }

		/// <summary>Milliseconds a drag hovers over a node before the node expands.</summary>
		[LocalizedDescription( "LD_UltraTree_P_AutoDragExpandDelay" )]
		[LocalizedCategory( "LC_Behavior" )]
		public int AutoDragExpandDelay
		{
			get { return this.autoDragExpandDelay; }
			// For example 0 or -5 is stored as 1.
			set { this.autoDragExpandDelay = Math.Max( 1, value ); }
		}

		protected bool ShouldSerializeAutoDragExpandDelay() { return this.autoDragExpandDelay != 2000; }

		public void ResetAutoDragExpandDelay() { this.AutoDragExpandDelay = 2000; }

		[LocalizedDescription( "LD_UltraTree_P_BorderStyle" )]
		[LocalizedCategory( "LC_Appearance" )]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				// Every layout setting compares first, so setting the current value again does not
				// re-measure or repaint the tree.
				if ( value != this.borderStyle )
				{
					this.borderStyle = value;
					this.NotifyPropChange( PropertyIds.BorderStyle, null );
				}
			}
		}

		protected bool ShouldSerializeBorderStyle() { return this.borderStyle != UIElementBorderStyle.Default; }

		public void ResetBorderStyle() { this.BorderStyle = UIElementBorderStyle.Default; }

		/// <summary>Color of the expansion indicators; empty uses the system colors.</summary>
		[LocalizedDescription( "LD_UltraTree_P_ExpansionIndicatorColor" )]
		[LocalizedCategory( "LC_Appearance" )]
		public Color ExpansionIndicatorColor
		{
			get { return this.expansionIndicatorColor; }
			set
			{
				if ( value != this.expansionIndicatorColor )
				{
					this.expansionIndicatorColor = value;
					this.NotifyPropChange( PropertyIds.ExpansionIndicatorColor, null );
				}
			}
		}

		/// <summary>
		/// Color.Empty is the default, so only a set color is written by the designer.
		/// </summary>
		protected bool ShouldSerializeExpansionIndicatorColor() { return !this.expansionIndicatorColor.IsEmpty; }

		public void ResetExpansionIndicatorColor() { this.ExpansionIndicatorColor = Color.Empty; }

		/// <summary>True highlights the whole row of a node when no lines are shown.</summary>
		[LocalizedDescription( "LD_UltraTree_P_FullRowSelect" )]
		[LocalizedCategory( "LC_Behavior" )]
		public bool FullRowSelect
		{
			get { return this.fullRowSelect; }
			set
			{
				if ( value != this.fullRowSelect )
				{
					this.fullRowSelect = value;
					this.NotifyPropChange( PropertyIds.FullRowSelect, null );
				}
			}
		}

		protected bool ShouldSerializeFullRowSelect() { return this.fullRowSelect; }

		public void ResetFullRowSelect() { this.FullRowSelect = false; }

		/// <summary>True shows selected nodes as selected only while the tree has focus.</summary>
		[LocalizedDescription( "LD_UltraTree_P_HideSelection" )]
		[LocalizedCategory( "LC_Behavior" )]
		public bool HideSelection
		{
			get { return this.hideSelection; }
			set
			{
				if ( value != this.hideSelection )
				{
					this.hideSelection = value;
					this.NotifyPropChange( PropertyIds.HideSelection, null );
				}
			}
		}

		protected bool ShouldSerializeHideSelection() { return !this.hideSelection; }

		public void ResetHideSelection() { this.HideSelection = true; }

		[LocalizedDescription( "LD_UltraTree_P_ImageList" )]
		[LocalizedCategory( "LC_Appearance" )]
		public ImageList ImageList
		{
			get { return this.imageList; }
			set
			{
				if ( value != this.imageList )
				{
					this.imageList = value;
					this.NotifyPropChange( PropertyIds.ImageList, null );
				}
			}
		}

		[LocalizedDescription( "LD_UltraTree_P_ImagePadding" )]
		[LocalizedCategory( "LC_Appearance" )]
		public int ImagePadding
		{
			get { return this.imagePadding; }
			set
			{
				if ( value != this.imagePadding )
				{
					this.imagePadding = value;
					this.NotifyPropChange( PropertyIds.ImagePadding, null );
				}
			}
		}

		protected bool ShouldSerializeImagePadding() { return this.imagePadding != 3; }

		public void ResetImagePadding() { this.ImagePadding = 3; }

		/// <summary>Color of the images that is drawn transparent.</summary>
		[LocalizedDescription( "LD_UltraTree_P_ImageTransparentColor" )]
		[LocalizedCategory( "LC_Appearance" )]
		public Color ImageTransparentColor
		{
			get { return this.imageTransparentColor; }
			set
			{
				if ( value != this.imageTransparentColor )
				{
					this.imageTransparentColor = value;
					this.NotifyPropChange( PropertyIds.ImageTransparentColor, null );
				}
			}
		}

		/// <summary>Pixels each level of nodes is moved to the right.</summary>
		[LocalizedDescription( "LD_UltraTree_P_Indent" )]
		[LocalizedCategory( "LC_Appearance" )]
		public int Indent
		{
			get { return this.indent; }
			set
			{
				// Checked before the comparison, so a negative value throws even when nothing
				// would change.
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( "value" );
				if ( value != this.indent )
				{
					this.indent = value;
					this.NotifyPropChange( PropertyIds.Indent, null );
				}
			}
		}

		protected bool ShouldSerializeIndent() { return this.indent != 19; }

		public void ResetIndent() { this.Indent = 19; }

		[LocalizedDescription( "LD_UltraTree_P_LeftImagesSize" )]
		[LocalizedCategory( "LC_Appearance" )]
		public Size LeftImagesSize
		{
			get { return this.leftImagesSize; }
			set
			{
				if ( value != this.leftImagesSize )
				{
					this.leftImagesSize = value;
					this.NotifyPropChange( PropertyIds.LeftImagesSize, null );
				}
			}
		}

		protected bool ShouldSerializeLeftImagesSize() { return this.leftImagesSize != new Size( 16, 16 ); }

		public void ResetLeftImagesSize() { this.LeftImagesSize = new Size( 16, 16 ); }

		[LocalizedDescription( "LD_UltraTree_P_RightImagesSize" )]
		[LocalizedCategory( "LC_Appearance" )]
		public Size RightImagesSize
		{
			get { return this.rightImagesSize; }
			set
			{
				if ( value != this.rightImagesSize )
				{
					this.rightImagesSize = value;
					this.NotifyPropChange( PropertyIds.RightImagesSize, null );
				}
			}
		}

		protected bool ShouldSerializeRightImagesSize() { return this.rightImagesSize != new Size( 16, 16 ); }

		public void ResetRightImagesSize() { this.RightImagesSize = new Size( 16, 16 ); }

		/// <summary>Color of the lines between nodes.</summary>
		[LocalizedDescription( "LD_UltraTree_P_NodeConnectorColor" )]
		[LocalizedCategory( "LC_Appearance" )]
		public Color NodeConnectorColor
		{
			get { return this.nodeConnectorColor; }
			set
			{
				if ( value != this.nodeConnectorColor )
				{
					this.nodeConnectorColor = value;
					this.NotifyPropChange( PropertyIds.NodeConnectorColor, null );
				}
			}
		}

		protected bool ShouldSerializeNodeConnectorColor() { return this.nodeConnectorColor != SystemColors.ControlDark; }

		public void ResetNodeConnectorColor() { this.NodeConnectorColor = SystemColors.ControlDark; }

		/// <summary>How the lines between nodes are drawn; Default draws them dotted.</summary>
		[LocalizedDescription( "LD_UltraTree_P_NodeConnectorStyle" )]
		[LocalizedCategory( "LC_Appearance" )]
		public NodeConnectorStyle NodeConnectorStyle
		{
			get { return this.nodeConnectorStyle; }
			set
			{
				if ( value != this.nodeConnectorStyle )
				{
					this.nodeConnectorStyle = value;
					this.NotifyPropChange( PropertyIds.NodeConnectorStyle, null );
				}
			}
		}

		protected bool ShouldSerializeNodeConnectorStyle() { return this.nodeConnectorStyle != NodeConnectorStyle.Default; }

		public void ResetNodeConnectorStyle() { this.NodeConnectorStyle = NodeConnectorStyle.Default; }

		/// <summary>Text put between the node texts of a FullPath.</summary>
		[LocalizedDescription( "LD_UltraTree_P_PathSeparator" )]
		[LocalizedCategory( "LC_Behavior" )]
		public string PathSeparator
		{
			get { return this.pathSeparator; }
			// Null is stored as an empty string, so the designer then writes the empty string
			// because it differs from the backslash default.
			set { this.pathSeparator = value ?? ""; }
		}

		protected bool ShouldSerializePathSeparator() { return this.pathSeparator != "\\"; }

		public void ResetPathSeparator() { this.PathSeparator = "\\"; }

		/// <summary>When the scroll bars are shown.</summary>
		[LocalizedDescription( "LD_UltraTree_P_Scrollable" )]
		[LocalizedCategory( "LC_Behavior" )]
		public Scrollbar Scrollable
		{
			get { return this.scrollable; }
			set
			{
				if ( value != this.scrollable )
				{
					this.scrollable = value;
					this.NotifyPropChange( PropertyIds.Scrollable, null );
				}
			}
		}

		protected bool ShouldSerializeScrollable() { return this.scrollable != Scrollbar.ShowIfNeeded; }

		public void ResetScrollable() { this.Scrollable = Scrollbar.ShowIfNeeded; }

		/// <summary>True draws the lines between child nodes and their parents.</summary>
		[LocalizedDescription( "LD_UltraTree_P_ShowLines" )]
		[LocalizedCategory( "LC_Appearance" )]
		public bool ShowLines
		{
			get { return this.showLines; }
			set
			{
				if ( value != this.showLines )
				{
					this.showLines = value;
					this.NotifyPropChange( PropertyIds.ShowLines, null );
				}
			}
		}

		protected bool ShouldSerializeShowLines() { return !this.showLines; }

		public void ResetShowLines() { this.ShowLines = true; }

		/// <summary>True gives root nodes the indent with their expansion indicators and lines.</summary>
		[LocalizedDescription( "LD_UltraTree_P_ShowRootLines" )]
		[LocalizedCategory( "LC_Appearance" )]
		public bool ShowRootLines
		{
			get { return this.showRootLines; }
			set
			{
				if ( value != this.showRootLines )
				{
					this.showRootLines = value;
					this.NotifyPropChange( PropertyIds.ShowRootLines, null );
				}
			}
		}

		protected bool ShouldSerializeShowRootLines() { return !this.showRootLines; }

		public void ResetShowRootLines() { this.ShowRootLines = true; }

		/// <summary>Settings that apply to all nodes unless something closer to a node sets them.</summary>
		[LocalizedDescription( "LD_UltraTree_P_Override" )]
		[LocalizedCategory( "LC_Behavior" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Override Override
		{
			get
			{
				// Created and subscribed on first read, so after the setter stores null a later
				// read makes a fresh Override with default settings.
				if ( this.overrideObj == null )
				{
					this.overrideObj = new Override( this );
					this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.overrideObj;
			}
			set
			{
				if ( value == this.overrideObj )
					return;

				// The old Override is unsubscribed so its later changes no longer lay out this
				// tree; InitControl binds the new one to this tree before it is subscribed.
				if ( this.overrideObj != null )
					this.overrideObj.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.overrideObj = value;

				if ( this.overrideObj != null )
				{
					this.overrideObj.InitControl( this );
					this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				this.NotifyPropChange( PropertyIds.Override, null );
			}
		}

		protected bool ShouldSerializeOverride() { return this.overrideObj != null && this.overrideObj.ShouldSerialize(); }

		/// <summary>Settings by node level: NodeLevelOverrides[n] applies to the nodes of level n.</summary>
		[LocalizedDescription( "LD_UltraTree_P_NodeLevelOverrides" )]
		[LocalizedCategory( "LC_Behavior" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public NodeLevelOverridesCollection NodeLevelOverrides
		{
			get
			{
				// Created on first read; HasNodeLevelOverride below avoids creating it just to
				// ask.
				if ( this.nodeLevelOverrides == null )
				{
					this.nodeLevelOverrides = new NodeLevelOverridesCollection( this );
					this.nodeLevelOverrides.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.nodeLevelOverrides;
			}
		}

		internal bool HasNodeLevelOverride( int level )
		{
			return this.nodeLevelOverrides != null && this.nodeLevelOverrides.HasOverride( level );
		}

		protected bool ShouldSerializeNodeLevelOverrides() { return this.nodeLevelOverrides != null && this.nodeLevelOverrides.ShouldSerialize(); }

		internal SortType SortResolved
		{
			get
			{
				// Reading Override creates it when needed; Default at the tree level resolves to
				// None, so nodes stay in insertion order unless a sort is set.
				SortType sort = this.Override.Sort;
				return sort == SortType.Default ? SortType.None : sort;
			}
		}

		internal IComparer SortComparerResolved
		{
			get { return this.Override.SortComparer; }
		}

		internal EmbeddableEditorBase EditorResolved
		{
			get { return this.Override.EditorResolved; }
		}

		#endregion

		#region Nodes and keys

		/// <summary>The root nodes.</summary>
		[LocalizedDescription( "LD_UltraTree_P_Nodes" )]
		[LocalizedCategory( "LC_Data" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TreeNodesCollection Nodes
		{
			get { return this.nodes; }
		}

		protected bool ShouldSerializeNodes() { return this.nodes.ShouldSerialize(); }

		/// <summary>The node with that key anywhere in the tree, or null.</summary>
		public UltraTreeNode GetNodeByKey( string key )
		{
			// A null key returns null here because the Hashtable indexer throws on a null key.
			return key == null ? null : this.treeNodeKeys[key] as UltraTreeNode;
		}

		internal Hashtable TreeNodeKeys
		{
			get { return this.treeNodeKeys; }
		}

		internal void ValidateKeyDoesNotExist( string key )
		{
			// Null and empty keys pass, so any number of nodes may have no key.
			if ( key != null && key.Length > 0 && this.treeNodeKeys.ContainsKey( key ) )
				throw new ArgumentException( SR.GetString( "LE_ArgumentException_KeyExists", key ) );
		}

		/// <summary>Registers the node's key, and those of its descendants when recursive.</summary>
		internal void AddNodeKey( UltraTreeNode node, bool recursive )
		{
			// A node already registered under its key may be added again; only another node
			// holding the key throws, and then the table is left unchanged for that key.
			string key = node.Key;
			if ( key.Length > 0 )
			{
				object existing = this.treeNodeKeys[key];
				if ( existing != null && existing != node )
					throw new ArgumentException( SR.GetString( "LE_ArgumentException_KeyExists", key ) );
				this.treeNodeKeys[key] = node;
			}

			// With recursive set the whole subtree is registered, and a duplicate found deep in it
			// throws after the keys above it were already added.
			if ( recursive && node.HasNodes )
				foreach ( UltraTreeNode child in node.Nodes )
					this.AddNodeKey( child, true );
		}

		internal void RemoveNodeKey( UltraTreeNode node, bool recursive )
		{
			// The entry is removed only when it points at this node, so a node never takes away
			// another node's registration.
			string key = node.Key;
			if ( key.Length > 0 && this.treeNodeKeys[key] == node )
				this.treeNodeKeys.Remove( key );

			if ( recursive && node.HasNodes )
				foreach ( UltraTreeNode child in node.Nodes )
					this.RemoveNodeKey( child, true );
		}

		/// <summary>Text of a node created without one: "Node" and a running number.</summary>
		internal string GetNextNodeText()
		{
			// The first call passes 0, the next 1, and so on until ResetNextNodeIndex sets it back
			// to 0.
			return SR.GetString( "NodeDefaultText", this.nextNodeIndex++ );
		}

		internal void ResetNextNodeIndex()
		{
			this.nextNodeIndex = 0;
		}

		/// <summary>Expands every node that has child nodes.</summary>
		public void ExpandAll()
		{
			// The visible nodes are rebuilt once afterwards rather than updated for every node.
			this.VisibleNodesManager.IsDirty = true;
			this.nodes.ExpandAll();
		}

		/// <summary>Collapses every node.</summary>
		public void CollapseAll()
		{
			// Each root collapses its own subtree; the roots are walked one by one rather than
			// through the collection.
			foreach ( UltraTreeNode node in this.nodes )
				node.CollapseAll();
		}

		/// <summary>The node under a point of the client area, or null.</summary>
		public UltraTreeNode GetNodeFromPoint( Point point )
		{
			// The element's rectangle is refreshed so hit testing follows the current size; a
			// point on a scroll bar or below the last node finds no node context and gives null.
			this.UIElement.Rect = this.ClientRectangle;
			UIElement element = this.UIElement.ElementFromPoint( point );
			return element == null ? null : element.GetContext( typeof( UltraTreeNode ) ) as UltraTreeNode;
		}

		/// <summary>
		/// A node left the tree: the tree keeps no reference to it as active, top, hot tracked, pivot or
		/// edited node, nor in its selection.
		/// </summary>
		internal void OnNodeDetached( UltraTreeNode node )
		{
			// An open edit on the node is dropped without saving: its text is not set and
			// AfterLabelEdit is not raised.
			if ( this.editingNode == node )
			{
				this.editingNode = null;
				if ( this.labelEditNode != null )
					this.labelEditNode.Visible = false;
			}
			// The fields are cleared directly, so no activation or selection events fire for a
			// node that is leaving.
			if ( this.activeNode == node ) this.activeNode = null;
			if ( this.topNode == node ) this.topNode = null;
			if ( this.hotTrackingNode == node ) this.hotTrackingNode = null;
			if ( this.pivotNode == node ) this.pivotNode = null;
			if ( this.showingTipForNode == node ) this.showingTipForNode = null;
			if ( this.lastHoverNode == node ) this.lastHoverNode = null;
			// InternalRemoveNode takes the node out of the selection without BeforeSelect or
			// AfterSelect.
			if ( node.Selected ) this.selectedNodes.InternalRemoveNode( node );
		}

		/// <summary>Where activation goes when the active node is removed: next sibling, else previous, else parent.</summary>
		internal UltraTreeNode GetNewActiveNodeAfterDeletion( UltraTreeNode node )
		{
			// With siblings A, B and C, deleting B activates C, deleting C activates B; an only
			// child activates its parent, and an only root node gives null.
			TreeNodesCollection collection = node.ParentNodesCollection;
			int index = node.Index;

			if ( collection != null && index >= 0 )
			{
				if ( index + 1 < collection.Count )
					return collection[index + 1];
				if ( index > 0 )
					return collection[index - 1];
			}
			return node.Parent;
		}

		/// <summary>
		/// A node was expanded or collapsed: the visible nodes are brought up to date, the active node
		/// moves up to a collapsed ancestor, and the top node is checked.
		/// </summary>
		internal void OnNodeExpandedChanged( UltraTreeNode node )
		{
			// On a collapse, an active node that is a descendant of the collapsed node would be
			// hidden, so the collapsed node becomes active; this goes through ActiveNode, so
			// BeforeActivate can refuse it. Collapsing the active node itself leaves it active.
			if ( !node.Expanded && this.activeNode != null )
			{
				for ( UltraTreeNode ancestor = this.activeNode.Parent; ancestor != null; ancestor = ancestor.Parent )
				{
					if ( ancestor == node )
					{
						this.ActiveNode = node;
						break;
					}
				}
			}

			VisibleNodesManager manager = this.VisibleNodesManager;
			// The top node's index is taken before the visible list changes, so VerifyTopNode can
			// compare with where the view was.
			int topIndex = this.TopNode != null ? Math.Max( 0, this.TopNode.VisibleIndex ) : 0;

			// Only when the list is current and really holds the node at its VisibleIndex are the
			// children put in or taken out in place; otherwise the list is marked dirty and
			// rebuilt on next use.
			if ( !manager.IsDirty && node.VisibleIndex >= 0 && manager.IsNodeViewable( node )
				&& node.VisibleIndex < manager.VisibleNodes.Count && manager.VisibleNodes[node.VisibleIndex] == node )
			{
				manager.ProcessExpandedStateChanged( node, node.Expanded );
				this.verticalPositionVersion++;
				this.VerifyTopNode( topIndex );
			}
			else
				manager.IsDirty = true;

			this.UIElement.DirtyChildElements();
			this.Invalidate();
		}

		#endregion

		#region Active, top, hot tracked and selected nodes

		/// <summary>
		/// The node with the focus. Setting it raises BeforeActivate, which can cancel it, and
		/// AfterActivate.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraTreeNode ActiveNode
		{
			get { return this.activeNode; }
			set
			{
				// A node of another tree is ignored without an error. An open edit is ended with
				// its text saved before BeforeActivate, so it stays ended even if activation is
				// cancelled.
				if ( value == this.activeNode || ( value != null && value.Control != this ) )
					return;

				if ( this.editingNode != null )
					this.EndEdit( this.editingNode, false );

				// Clearing the active node to null raises neither BeforeActivate nor
				// AfterActivate.
				if ( value != null )
				{
					CancelableNodeEventArgs before = new CancelableNodeEventArgs( value );
					this.FireEvent( TreeEventIds.BeforeActivate, before );
					if ( before.Cancel )
						return;
				}

				this.activeNode = value;
				this.UIElement.DirtyChildElements();
				this.Invalidate();

				if ( value != null )
					this.FireEvent( TreeEventIds.AfterActivate, new NodeEventArgs( value ) );
			}
		}

		/// <summary>Makes a node just added the active node.</summary>
		internal void SetActiveNode( UltraTreeNode node )
		{
			this.ActiveNode = node;
		}

		/// <summary>The first node in view.</summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public UltraTreeNode TopNode
		{
			get { return this.topNode; }
			set
			{
				// A node of another tree is ignored; a node that is stored but not visible, with
				// VisibleIndex below zero, leaves the scroll position where it is.
				if ( value != null && value.Control != this )
					return;

				this.topNode = value;

				if ( value != null && value.VisibleIndex >= 0 )
					this.ScrollbarControl.VScrollPosition = value.VisibleIndex;

				this.UIElement.DirtyChildElements( false );
				this.Invalidate();
			}
		}

		/// <summary>The node under the mouse while hot tracking is on.</summary>
		internal UltraTreeNode HotTrackingNode
		{
			get { return this.hotTrackingNode; }
			set
			{
				// Only the elements are rebuilt; the repaint is left to the caller or the next
				// paint.
				if ( value != this.hotTrackingNode )
				{
					this.hotTrackingNode = value;
					this.UIElement.DirtyChildElements();
				}
			}
		}

		/// <summary>The selected nodes.</summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public SelectedNodesCollection SelectedNodes
		{
			get { return this.selectedNodes; }
		}

		/// <summary>
		/// Makes exactly these nodes the selected ones: BeforeSelect can cancel it, AfterSelect tells
		/// it was done. False when it was cancelled.
		/// </summary>
		internal bool ChangeSelection( ArrayList nodes )
		{
			// The same set of nodes in any order counts as no change: current {A, B} and a request
			// for [B, A] returns true without raising any event.
			if ( nodes.Count == this.selectedNodes.Count )
			{
				bool same = true;
				foreach ( object node in nodes )
					if ( !this.selectedNodes.Contains( node ) ) { same = false; break; }
				if ( same )
					return true;
			}

			// BeforeSelect gets a separate collection with no owner, so handlers see the proposed
			// selection while the real one is still unchanged.
			SelectedNodesCollection newSelections = new SelectedNodesCollection( null );
			newSelections.InternalSet( nodes );

			BeforeSelectEventArgs before = new BeforeSelectEventArgs( newSelections );
			this.FireEvent( TreeEventIds.BeforeSelect, before );
			if ( before.Cancel )
				return false;

			// Old nodes lose their flag before the new ones get it, so a node in both sets ends up
			// selected.
			foreach ( UltraTreeNode node in this.selectedNodes )
				node.InternalSetSelected( false );

			this.selectedNodes.InternalSet( nodes );

			foreach ( UltraTreeNode node in nodes )
				node.InternalSetSelected( true );

			this.UIElement.DirtyChildElements();
			this.Invalidate();

			// AfterSelect gets the tree's own live collection, not the proposed copy.
			this.FireEvent( TreeEventIds.AfterSelect, new SelectEventArgs( this.selectedNodes ) );
			return true;
		}

		/// <summary>A mouse down on a node activates and selects it as its selection type says.</summary>
		internal void OnNodeMouseDown( UltraTreeNode node, MouseButtons button )
		{
			if ( node == null || !node.EnabledResolved )
				return;

			// A right click on an already selected node only activates it, so a multi-selection
			// stays as it is for the right-click action.
			if ( button == MouseButtons.Right && node.Selected )
			{
				this.ActiveNode = node;
				return;
			}

			// Shift and Ctrl are read from the keyboard at the time the mouse down is handled.
			bool shift = ( Control.ModifierKeys & Keys.Shift ) == Keys.Shift;
			bool control = ( Control.ModifierKeys & Keys.Control ) == Keys.Control;

			ISelectionStrategy strategy = ( (ISelectionManager)this ).GetSelectionStrategy( node );
			strategy.ProcessMouseDown( node, shift, control );
		}

		ISelectionStrategy ISelectionManager.GetSelectionStrategy( ISelectableItem item )
		{
			// Order of choice: the node's own resolved strategy, then the tree Override's when its
			// SelectionType is not Default, then the shared single-selection strategy.
			UltraTreeNode node = item as UltraTreeNode;
			SelectionStrategyBase strategy = node != null ? node.SelectionStrategyResolved : null;

			if ( strategy != null )
				return strategy;

			if ( this.Override.SelectionType != SelectType.Default )
				return this.Override.SelectionStrategy;

			if ( this.defaultSelectionStrategy == null )
				this.defaultSelectionStrategy = new SelectionStrategySingle( this );
			return this.defaultSelectionStrategy;
		}

		bool ISelectionManager.ActivateItem( ISelectableItem item )
		{
			// Reports whether the node really became active; a cancelled BeforeActivate or a node
			// of another tree gives false.
			UltraTreeNode node = item as UltraTreeNode;
			this.ActiveNode = node;
			return this.ActiveNode == node;
		}

		bool ISelectionManager.SelectItem( ISelectableItem item, bool clearExistingSelection )
		{
			// The current selection is kept unless clearExistingSelection is set; an item already
			// present is not added twice.
			ArrayList nodes = clearExistingSelection ? new ArrayList() : this.selectedNodes.ToList();
			if ( !nodes.Contains( item ) )
				nodes.Add( item );
			return this.ChangeSelection( nodes );
		}

		bool ISelectionManager.UnselectItem( ISelectableItem item )
		{
			ArrayList nodes = this.selectedNodes.ToList();
			nodes.Remove( item );
			return this.ChangeSelection( nodes );
		}

		bool ISelectionManager.SelectRange( ISelectableItem item, bool clearExistingSelection )
		{
			UltraTreeNode node = item as UltraTreeNode;
			// With pivot at visible index 5 and the item at 2, indices 2 to 5 are added, skipping
			// nodes that are not selectable. Either node hidden under a collapsed parent has
			// VisibleIndex below zero and makes this return false.
			UltraTreeNode pivot = this.pivotNode ?? this.activeNode;
			ArrayList visibleNodes = this.VisibleNodesArray;

			if ( node == null || pivot == null || node.VisibleIndex < 0 || pivot.VisibleIndex < 0 )
				return false;

			ArrayList nodes = clearExistingSelection ? new ArrayList() : this.selectedNodes.ToList();
			int from = Math.Min( node.VisibleIndex, pivot.VisibleIndex );
			int to = Math.Max( node.VisibleIndex, pivot.VisibleIndex );

			for ( int i = from; i <= to && i < visibleNodes.Count; i++ )
			{
				ISelectableItem candidate = (ISelectableItem)visibleNodes[i];
				if ( candidate.IsSelectable && !nodes.Contains( candidate ) )
					nodes.Add( candidate );
			}
			return this.ChangeSelection( nodes );
		}

		/// <summary>
		/// One pivot serves the whole tree, so the item passed is not looked at.
		/// </summary>
		ISelectableItem ISelectionManager.GetPivotItem( ISelectableItem item )
		{
			return this.pivotNode;
		}

		void ISelectionManager.SetPivotItem( ISelectableItem item )
		{
			this.pivotNode = item as UltraTreeNode;
		}

		#endregion

		#region Scrolling

		internal TreeScrollbarControl ScrollbarControl
		{
			get
			{
				// Created on first use; a ScrollBarLook set before that is passed on to both bars
				// here.
				if ( this.scrollbarControl == null )
				{
					this.scrollbarControl = new TreeScrollbarControl( this );
					if ( this.scrollbarLook != null )
					{
						this.scrollbarControl.VerticalScroll.ScrollBarLook = this.scrollbarLook;
						this.scrollbarControl.HorizontalScroll.ScrollBarLook = this.scrollbarLook;
					}
				}
				return this.scrollbarControl;
			}
		}

		bool IScrollableControl.IsScrollShown( ScrollBarType scrollBarType )
		{
			return scrollBarType == ScrollBarType.vertical ? this.IsVerticalScrollShown : this.IsHorizontalScrollShown;
		}

		internal bool IsVerticalScrollShown
		{
			get
			{
				// Recalculated first, so the answer reflects the current nodes and size;
				// ViewableArea reads IsVerticalShown without this recalculation.
				this.ScrollbarControl.RecalcVScroll();
				return this.ScrollbarControl.IsVerticalShown;
			}
		}

		internal bool IsHorizontalScrollShown
		{
			get
			{
				this.ScrollbarControl.RecalcHScroll();
				return this.ScrollbarControl.IsHorizontalShown;
			}
		}

		/// <summary>Records that a scroll bar element was put in or left out of the layout.</summary>
		internal void ShowScrollBar( ScrollBarType scrollBarType, bool show )
		{
			// Called by the layout when it places or drops a scroll bar element.
			this.ScrollbarControl.SetElementShown( scrollBarType, show );
		}

		/// <summary>How far the top node is from the top of the first visible node.</summary>
		internal int VScrollOriginOffSet
		{
			// Zero without a top node; otherwise the top node's OverallTop.
			get { return this.TopNode != null ? this.TopNode.OverallTop : 0; }
		}

		/// <summary>
		/// Makes the node at the scroll position the top node. Called for the vertical scroll bar and
		/// the mouse wheel; the position is kept inside the range.
		/// </summary>
		internal void OnVerticalScroll( ScrollEventArgs e )
		{
			// With 10 visible nodes and MaximumDragValue 7, a NewValue of 12 becomes 7 and -3
			// becomes 0. The clamped value is written back to e so the scroll bar shows where the
			// tree really is.
			ArrayList visibleNodes = this.VisibleNodesArray;
			if ( visibleNodes.Count == 0 )
				return;

			this.ScrollbarControl.RecalcVScroll();
			int newIndex = Math.Max( 0, Math.Min( e.NewValue, this.ScrollbarControl.VerticalScroll.MaximumDragValue ) );
			newIndex = Math.Min( newIndex, visibleNodes.Count - 1 );
			e.NewValue = newIndex;

			UltraTreeNode prevTopNode = this.topNode;
			int prevScrollPos = prevTopNode != null && prevTopNode.VisibleIndex >= 0 ? prevTopNode.VisibleIndex : 0;

			// Scrolling to the index already at the top does nothing, unless there is no top node
			// yet to record.
			if ( newIndex == prevScrollPos && prevTopNode != null )
				return;

			this.topNode = (UltraTreeNode)visibleNodes[newIndex];
			this.ScrollbarControl.VScrollPosition = newIndex;

			this.isScrollingVertically = true;
			try
			{
				// Fresh args carry the clamped index, along with the previous top node and
				// position, so the scroll step knows both ends.
				this.DoVerticalScroll( new ScrollEventArgs( e.Type, newIndex ), prevTopNode, prevScrollPos );
			}
			finally
			{
				this.isScrollingVertically = false;
			}

			this.UIElement.DirtyChildElements( false );
			this.Invalidate();
		}

		/// <summary>Moves the nodes left or right to the horizontal scroll position.</summary>
		internal void OnHorizontalScroll( ScrollEventArgs e )
		{
			this.ScrollbarControl.HScrollPosition = e.NewValue;
		}

		/// <summary>
		/// Scrolls so the node is fully in view: it becomes the top node when above the view, the last
		/// one in view when below. With expandAncestors its ancestors are expanded first.
		/// </summary>
		internal void ScrollNodeIntoView( UltraTreeNode node, bool expandAncestors )
		{
			// Ancestors are expanded before the visible list is read, because expanding changes
			// that list and the node's VisibleIndex.
			if ( node == null || node.Control != this )
				return;

			if ( expandAncestors )
				for ( UltraTreeNode ancestor = node.Parent; ancestor != null; ancestor = ancestor.Parent )
					ancestor.Expanded = true;

			ArrayList visibleNodes = this.VisibleNodesArray;
			int index = node.VisibleIndex;
			if ( index < 0 || index >= visibleNodes.Count )
				return;

			int topIndex = this.TopNode != null && this.TopNode.VisibleIndex >= 0 ? this.TopNode.VisibleIndex : 0;
			if ( index < topIndex )
			{
				this.TopNode = node;
				return;
			}

			// Heights from the top node through the target are added; if they fit in the view the
			// node is already fully shown and nothing moves.
			int height = this.ViewableArea.Height;
			int used = 0;
			for ( int i = topIndex; i <= index; i++ )
				used += ( (UltraTreeNode)visibleNodes[i] ).ItemHeightResolvedWithSpacing;
			if ( used <= height )
				return;

			// Walks back from the target until the heights exceed the view. View 100, rows 20,
			// target 12: rows 12 down to 8 add up to 100 and fit, row 7 would make 120, so row 8
			// becomes the top and 8 to 12 are shown.
			int newTop = index;
			int sum = 0;
			for ( int i = index; i >= 0; i-- )
			{
				sum += ( (UltraTreeNode)visibleNodes[i] ).ItemHeightResolvedWithSpacing;
				if ( sum > height )
					break;
				newTop = i;
			}
			this.TopNode = (UltraTreeNode)visibleNodes[newTop];
		}

		#endregion

		#region Keyboard

		/// <summary>The keys of the tree and the actions they perform.</summary>
		[LocalizedDescription( "LD_UltraTree_P_KeyActionMappings" )]
		[LocalizedCategory( "LC_Behavior" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public TreeKeyActionMappings KeyActionMappings
		{
			get
			{
				// Created on first use with the tree's built-in mappings.
				if ( this.keyActionMappings == null )
					this.keyActionMappings = new TreeKeyActionMappings();
				return this.keyActionMappings;
			}
		}

		internal KeyActionMappingsBase GetKeyActionMappings()
		{
			return this.KeyActionMappings;
		}

		/// <summary>The tree states key mappings are matched against, from the edit mode and the active node.</summary>
		internal long GetCurrentState()
		{
			// Flags for the active node are only added when there is one, so with no active node
			// only InEdit can be set.
			UltraTreeState state = 0;

			if ( this.editingNode != null )
				state |= UltraTreeState.InEdit;

			UltraTreeNode node = this.activeNode;
			if ( node != null )
			{
				state |= UltraTreeState.HasActiveNode;

				// NodeExpanded and NodeExpandable exclude each other; a collapsed node counts as
				// expandable only when it shows an indicator and is enabled.
				if ( node.Expanded )
					state |= UltraTreeState.NodeExpanded;
				else if ( node.HasExpansionIndicator && node.EnabledResolved )
					state |= UltraTreeState.NodeExpandable;

				if ( node.HasNodes ) state |= UltraTreeState.NodeHasChildren;
				if ( node.Parent != null ) state |= UltraTreeState.NodeChild;
				if ( node.IsStyleCheckBox ) state |= UltraTreeState.IsCheckbox;
				if ( node.IsStyleOptionButton ) state |= UltraTreeState.IsOptionButton;
				if ( node.AllowCutResolved ) state |= UltraTreeState.AllowCut;
				if ( node.AllowCopyResolved ) state |= UltraTreeState.AllowCopy;
				// Paste is allowed only when a copy or cut has filled the clipboard field and the
				// active node permits paste.
				if ( node.AllowPasteResolved && this.clipboardNodes != null ) state |= UltraTreeState.AllowPaste;
			}

			return (long)state;
		}

		internal bool PerformKeyAction( Enum actionCode, bool shiftKeyDown, bool ctlKeyDown )
		{
			// Unlike PerformAction(action), this path does not call IsActionAllowed before running
			// the action.
			return this.PerformAction( (UltraTreeAction)actionCode, shiftKeyDown, ctlKeyDown );
		}

		/// <summary>Performs the action when the tree's state allows it; true when it was done.</summary>
		public bool PerformAction( UltraTreeAction action )
		{
			// The action is refused, returning false, when the mappings do not allow it in the
			// state GetCurrentState reports.
			if ( !this.KeyActionMappings.IsActionAllowed( action, this.GetCurrentState() ) )
				return false;

			return this.PerformAction( action, false, false );
		}

		/// <summary>Performs the action as a key with Shift and Ctrl up or down would.</summary>
		public bool PerformAction( UltraTreeAction action, bool shift, bool control )
		{
			// Each case returns whether it did something; an action with no case here returns
			// false.
			UltraTreeNode node = this.activeNode;

			switch ( action )
			{
				case UltraTreeAction.NextNode:
				case UltraTreeAction.PrevNode:
				case UltraTreeAction.FirstNode:
				case UltraTreeAction.LastNode:
				case UltraTreeAction.PageUp:
				case UltraTreeAction.PageDown:
				{
					UltraTreeNode target = this.GetNavigationTarget( action );
					// Moving to the node that is already active, such as NextNode on the last
					// node, counts as not done.
					if ( target == null || target == node )
						return false;
					bool done = this.SelectNode( target, shift, control );
					this.ScrollNodeIntoView( target, false );
					return done;
				}

				case UltraTreeAction.NextNodeNoSelect:
				case UltraTreeAction.PrevNodeNoSelect:
				case UltraTreeAction.FirstNodeNoSelect:
				case UltraTreeAction.LastNodeNoSelect:
				case UltraTreeAction.PageUpNoSelect:
				case UltraTreeAction.PageDownNoSelect:
				{
					UltraTreeNode target = this.GetNavigationTarget( action );
					if ( target == null || target == node )
						return false;
					// The NoSelect variants only activate, and report whether activation held
					// against BeforeActivate.
					this.ActiveNode = target;
					this.ScrollNodeIntoView( target, false );
					return this.activeNode == target;
				}

				case UltraTreeAction.ParentNode:
					if ( node == null || node.Parent == null )
						return false;
					// Returns true even when SelectNode did not change the selection.
					this.SelectNode( node.Parent, shift, control );
					this.ScrollNodeIntoView( node.Parent, false );
					return true;

				case UltraTreeAction.ExpandNode:
					if ( node == null || !node.EnabledResolved )
						return false;
					// The node's state after setting is returned, so an expand that did not take
					// gives false.
					node.Expanded = true;
					return node.Expanded;

				case UltraTreeAction.CollapseNode:
					if ( node == null || !node.EnabledResolved )
						return false;
					node.Expanded = false;
					return !node.Expanded;

				case UltraTreeAction.ExpandAllNode:
					if ( node == null )
						return false;
					node.ExpandAll();
					return true;

				case UltraTreeAction.EnterEditMode:
					return node != null && this.BeginEdit( node );

				case UltraTreeAction.ExitEditMode:
				case UltraTreeAction.ExitEditModeAndSave:
					if ( this.editingNode == null )
						return false;
					// ExitEditMode discards the text and ExitEditModeAndSave keeps it.
					this.EndEdit( this.editingNode, action == UltraTreeAction.ExitEditMode );
					return true;

				case UltraTreeAction.ToggleSelection:
					return node != null && ( (ISelectionManager)this ).GetSelectionStrategy( node ).ProcessKeyBoardItem( node, false, true, true );

				case UltraTreeAction.ClearAllSelectedNodes:
					this.selectedNodes.Clear();
					return true;

				case UltraTreeAction.SelectActiveNode:
					return this.SelectNode( node, false, false );

				case UltraTreeAction.ToggleCheckbox:
					if ( node == null || !node.EnabledResolved )
						return false;
					// NextCheckState picks the next state from the node's current state and
					// whether it is three-state.
					node.ChangeCheckedState( NextCheckState( node ) );
					return true;

				case UltraTreeAction.CheckOptionButton:
					// An option button that is already checked counts as not done.
					if ( node == null || !node.EnabledResolved || node.CheckedState == CheckState.Checked )
						return false;
					node.ChangeCheckedState( CheckState.Checked );
					return true;

				case UltraTreeAction.DeleteNodes:
					return this.DeleteNodes();

				case UltraTreeAction.Copy:
					return this.CopyNodes( false );

				case UltraTreeAction.Cut:
					return this.CopyNodes( true );

				case UltraTreeAction.Paste:
					return this.PasteNodes();
			}
			return false;
		}

		/// <summary>Unchecked to Checked, Checked to Indeterminate (three-state) or Unchecked, Indeterminate to Unchecked.</summary>
		internal static CheckState NextCheckState( UltraTreeNode node )
		{
			// An unchecked two-state box goes to Checked, then back to Unchecked; a three-state
			// box goes Unchecked, Checked, Indeterminate, Unchecked.
			switch ( node.CheckedState )
			{
				case CheckState.Unchecked: return CheckState.Checked;
				case CheckState.Checked: return node.IsTriStateCheckBox ? CheckState.Indeterminate : CheckState.Unchecked;
				default: return CheckState.Unchecked;
			}
		}

		/// <summary>The node a navigation action moves to, among the visible nodes.</summary>
		private UltraTreeNode GetNavigationTarget( UltraTreeAction action )
		{
			ArrayList visibleNodes = this.VisibleNodesArray;
			if ( visibleNodes.Count == 0 )
				return null;

			int last = visibleNodes.Count - 1;
			// Without an active node, or with one hidden under a collapsed parent, current is -1
			// and every move lands on the first node, except LastNode, which lands on the last.
			int current = this.activeNode != null ? this.activeNode.VisibleIndex : -1;
			// A page is one less than the nodes that fit from the current node, at least 1: if 5
			// fit from index 3, PageDown from 3 goes to 7, capped at the last index.
			int page = Math.Max( 1, this.NodesPerPage( current < 0 ? 0 : current ) - 1 );
			int target;

			switch ( action )
			{
				case UltraTreeAction.NextNode:
				case UltraTreeAction.NextNodeNoSelect:
					target = current < 0 ? 0 : Math.Min( last, current + 1 ); break;
				case UltraTreeAction.PrevNode:
				case UltraTreeAction.PrevNodeNoSelect:
					target = current < 0 ? 0 : Math.Max( 0, current - 1 ); break;
				case UltraTreeAction.FirstNode:
				case UltraTreeAction.FirstNodeNoSelect:
					target = 0; break;
				case UltraTreeAction.LastNode:
				case UltraTreeAction.LastNodeNoSelect:
					target = last; break;
				case UltraTreeAction.PageDown:
				case UltraTreeAction.PageDownNoSelect:
					target = current < 0 ? 0 : Math.Min( last, current + page ); break;
				// The default branch covers PageUp and PageUpNoSelect, and any other action passed
				// in.
				default:
					target = current < 0 ? 0 : Math.Max( 0, current - page ); break;
			}
			return (UltraTreeNode)visibleNodes[target];
		}

		/// <summary>How many visible nodes from the given index fit in the viewable area, at least one.</summary>
		private int NodesPerPage( int fromIndex )
		{
			// View 100 high with rows of 30: 30, 60 and 90 fit, 120 does not, so 3. A single row
			// taller than the view still counts as 1.
			ArrayList visibleNodes = this.VisibleNodesArray;
			int height = this.ViewableArea.Height;
			int count = 0;
			int used = 0;

			for ( int i = fromIndex; i < visibleNodes.Count; i++ )
			{
				used += ( (UltraTreeNode)visibleNodes[i] ).ItemHeightResolvedWithSpacing;
				if ( used > height )
					break;
				count++;
			}
			return Math.Max( 1, count );
		}

		/// <summary>
		/// The next visible node, from the active one, whose text starts with the search text: a single
		/// letter starts after the active node, so typing it again moves on.
		/// </summary>
		internal UltraTreeNode FindNodeFromActiveNode( string searchText )
		{
			// The search wraps round through modulo. One letter starts after the active node, so
			// typing it again moves on; longer text starts at the active node, so it stays put
			// while more letters still match. With Apple active, "a" finds Avocado and "ap" finds
			// Apple.
			ArrayList visibleNodes = this.VisibleNodesArray;
			if ( visibleNodes.Count == 0 || searchText == null || searchText.Length == 0 )
				return null;

			int start = this.activeNode != null && this.activeNode.VisibleIndex >= 0 ? this.activeNode.VisibleIndex : 0;
			if ( searchText.Length == 1 )
				start++;

			for ( int i = 0; i < visibleNodes.Count; i++ )
			{
				UltraTreeNode node = (UltraTreeNode)visibleNodes[( start + i ) % visibleNodes.Count];
				// Disabled nodes are skipped, and the match ignores case using the current
				// culture.
				if ( node.EnabledResolved && node.Text.StartsWith( searchText, StringComparison.CurrentCultureIgnoreCase ) )
					return node;
			}
			return null;
		}

		#endregion

		#region Delete, cut, copy and paste

		/// <summary>The selected nodes, or the active node when none is selected, leaving out descendants of nodes already in.</summary>
		private ArrayList NodesToHandle()
		{
			// Taking the active node only when nothing is selected means Delete, Copy and Cut act
			// on the active node alone in that case.
			ArrayList candidates = this.selectedNodes.Count > 0 ? this.selectedNodes.ToList() : new ArrayList();
			if ( candidates.Count == 0 && this.activeNode != null )
				candidates.Add( this.activeNode );

			ArrayList result = new ArrayList();
			foreach ( UltraTreeNode node in candidates )
			{
				bool underAnother = false;
				// A node whose ancestor is also in the list is left out, since handling the
				// ancestor takes its whole subtree: with Parent and its Child selected, only
				// Parent is handled. Otherwise the selection order is kept.
				for ( UltraTreeNode ancestor = node.Parent; ancestor != null; ancestor = ancestor.Parent )
					if ( candidates.Contains( ancestor ) ) { underAnother = true; break; }
				if ( !underAnother )
					result.Add( node );
			}
			return result;
		}

		private bool DeleteNodes()
		{
			bool deleted = false;
			foreach ( UltraTreeNode node in this.NodesToHandle() )
			{
				// Nodes whose AllowDelete resolves to false are skipped; the result is true when
				// at least one node was removed.
				if ( node.Control == this && node.AllowDeleteResolved )
				{
					node.Remove();
					deleted = true;
				}
			}
			return deleted;
		}

		/// <summary>A copy of the node and its descendants that belongs to no tree and has no keys.</summary>
		private static UltraTreeNode CloneWithoutKeys( UltraTreeNode source )
		{
			// Keys are cleared so pasted copies can join this tree without clashing with the
			// originals in the key table, where AddNodeKey would throw.
			UltraTreeNode clone = new UltraTreeNode();
			clone.InitializeFrom( source );
			ClearKeys( clone );
			return clone;
		}

		private static void ClearKeys( UltraTreeNode node )
		{
			node.Key = "";
			if ( node.HasNodes )
				foreach ( UltraTreeNode child in node.Nodes )
					ClearKeys( child );
		}

		private bool CopyNodes( bool cut )
		{
			ArrayList nodes = this.NodesToHandle();
			if ( nodes.Count == 0 )
				return false;

			// Copies are made before any removal, so a cut keeps the full subtrees even though the
			// originals then leave the tree.
			UltraTreeNode[] copies = new UltraTreeNode[nodes.Count];
			for ( int i = 0; i < nodes.Count; i++ )
				copies[i] = CloneWithoutKeys( (UltraTreeNode)nodes[i] );
			this.clipboardNodes = copies;

			if ( cut )
			{
				foreach ( UltraTreeNode node in nodes )
					node.Remove();
				// The event args carry the key-less copies, not the removed nodes.
				this.FireEvent( TreeEventIds.AfterCut, new AfterCutEventArgs( copies ) );
			}
			else
				this.FireEvent( TreeEventIds.AfterCopy, new AfterCopyEventArgs( copies ) );

			return true;
		}

		/// <summary>Puts copies of the copied or cut nodes after the active node.</summary>
		private bool PasteNodes()
		{
			UltraTreeNode target = this.activeNode;
			if ( this.clipboardNodes == null || target == null )
				return false;

			// Cloned again on each paste, so the clipboard copies never join the tree and stay
			// usable for the next paste.
			UltraTreeNode[] copies = new UltraTreeNode[this.clipboardNodes.Length];
			for ( int i = 0; i < copies.Length; i++ )
				copies[i] = CloneWithoutKeys( this.clipboardNodes[i] );

			TreeNodesCollection collection = target.ParentNodesCollection;
			// The copies go in their clipboard order right after the active node, among its
			// siblings.
			collection.PasteNodes( target.Index + 1, copies );
			this.FireEvent( TreeEventIds.AfterPaste, new AfterPasteEventArgs( copies ) );
			return true;
		}

		#endregion

		#region Label editing

		/// <summary>
		/// The text box a node's text is edited in; it hands its keys to the tree first, so the tree's
		/// key mappings end the edit.
		/// </summary>
		private class LabelEditTextBox : TextBox
		{
			private readonly ISilentTextBoxOwner owner;

			internal LabelEditTextBox( ISilentTextBoxOwner owner )
			{
				this.owner = owner;
				this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			}

			protected override bool IsInputKey( Keys keyData )
			{
				// Keys the owner does not want handled as dialog keys are reported as input keys,
				// so they arrive at OnKeyDown rather than going to the form's dialog-key handling.
				return !this.owner.ShouldProcessDialogKey( keyData ) || base.IsInputKey( keyData );
			}

			protected override void OnKeyDown( KeyEventArgs e )
			{
				// The tree sees each key first; the text box only processes keys the tree left
				// unhandled.
				this.owner.OnKeyDown( e );
				if ( !e.Handled )
					base.OnKeyDown( e );
			}

			protected override void OnKeyPress( KeyPressEventArgs e )
			{
				// Enter and Escape add nothing to the text; ending or cancelling the edit is left
				// to the tree's key handling in OnKeyDown.
				if ( e.KeyChar == '\r' || e.KeyChar == (char)27 )
				{
					e.Handled = true;
					return;
				}
				base.OnKeyPress( e );
			}
		}

		internal UltraTreeNode EditingNode
		{
			get { return this.editingNode; }
		}

		internal bool InBeginEdit { get { return this.inBeginEdit; } }

		internal bool InEndEdit { get { return this.inEndEdit; } }

		internal UltraTreeEditorOwner EditorOwner
		{
			get
			{
				// Created on first use and kept for the life of the control.
				if ( this.editorOwner == null )
					this.editorOwner = new UltraTreeEditorOwner( this );
				return this.editorOwner;
			}
		}

		/// <summary>The control whose child controls editors are looked up in.</summary>
		internal Control EditorControlContainer
		{
			// The top-level form when there is one, else the direct parent; null when the tree is
			// in neither.
			get { return this.TopLevelControl ?? this.Parent; }
		}

		/// <summary>Starts editing the node's text when its LabelEdit setting allows it.</summary>
		public bool BeginEdit( UltraTreeNode node )
		{
			// Honors the node's LabelEdit setting and selects all the text.
			return this.BeginEdit( node, false, true );
		}

		/// <summary>
		/// Starts editing the node's text in a text box over it; ignoreLabelEdit starts it even when the
		/// node's LabelEdit setting is off. BeforeLabelEdit can cancel it.
		/// </summary>
		internal bool BeginEdit( UltraTreeNode node, bool ignoreLabelEdit, bool selectText )
		{
			// A nested call during set-up returns false. While a node is being edited, asking
			// again for that node returns true and asking for another returns false; no second
			// edit starts.
			if ( node == null || node.Control != this || this.inBeginEdit )
				return false;
			if ( this.editingNode != null )
				return this.editingNode == node;
			if ( !ignoreLabelEdit && !node.LabelEditResolved )
				return false;

			// BeforeLabelEdit is raised before anything changes, so a cancel leaves the active
			// node and the view untouched.
			CancelableNodeEventArgs before = new CancelableNodeEventArgs( node );
			this.FireEvent( TreeEventIds.BeforeLabelEdit, before );
			if ( before.Cancel )
				return false;

			this.inBeginEdit = true;
			try
			{
				// Activation may be refused here, but the edit still goes on. Ancestors are
				// expanded so the node is drawn and its text element can be found.
				this.ActiveNode = node;
				this.ScrollNodeIntoView( node, true );

				UIElement element = node.UIElement;
				UIElement textElement = element == null ? null : element.GetDescendant( typeof( NodeTextUIElement ) );
				// No text element, for example before the node's elements are built, returns false
				// with editingNode unset; the finally block still clears inBeginEdit.
				if ( textElement == null )
					return false;

				if ( this.labelEditNode == null )
				{
					this.labelEditNode = new LabelEditTextBox( this );
					this.labelEditNode.LostFocus += new EventHandler( this.OnLabelEditLostFocus );
					this.Controls.Add( this.labelEditNode );
				}

				Rectangle bounds = textElement.Rect;
				Rectangle viewable = this.ViewableArea;
				// The box is at least the smaller of 100 and the room to the right edge: text 40
				// wide at X 50 with the right edge at 300 gets 100; text 150 wide keeps 150; at X
				// 260 it gets 40.
				bounds.Width = Math.Max( bounds.Width, Math.Min( 100, viewable.Right - bounds.X ) );

				this.labelEditNode.Font = this.Font;
				this.labelEditNode.Bounds = bounds;
				this.labelEditNode.Text = node.Text;
				// editingNode is set before the box is shown and focused, so a focus change during
				// those calls sees an edit in progress.
				this.editingNode = node;
				this.labelEditNode.Visible = true;
				this.labelEditNode.Focus();
				if ( selectText )
					this.labelEditNode.SelectAll();
			}
			finally
			{
				this.inBeginEdit = false;
			}
			return true;
		}

		/// <summary>Ends editing: the node takes the edited text unless cancel is true.</summary>
		public void EndEdit( UltraTreeNode node, bool cancel )
		{
			// Ignored unless the node is the one being edited, so a stale call after the edit
			// ended does nothing.
			if ( node == null || node != this.editingNode || this.inEndEdit )
				return;

			this.inEndEdit = true;
			try
			{
				// The text is read and editingNode cleared before focus moves, so the LostFocus
				// this causes finds no edit and does not call EndEdit again.
				string text = this.labelEditNode.Text;
				this.editingNode = null;

				// Focus is only taken back when the text box had it; when the user clicked another
				// control, that control keeps the focus.
				if ( this.labelEditNode.ContainsFocus )
					this.Focus();
				this.labelEditNode.Visible = false;

				if ( !cancel )
				{
					// The node takes the text before AfterLabelEdit, so handlers read the new
					// text; a cancel leaves the text and raises no event.
					node.Text = text;
					this.FireEvent( TreeEventIds.AfterLabelEdit, new NodeEventArgs( node ) );
				}
			}
			finally
			{
				this.inEndEdit = false;
			}
		}

		private void OnLabelEditLostFocus( object sender, EventArgs e )
		{
			// Leaving the box saves the edit; focus changes during BeginEdit's own set-up are
			// ignored.
			if ( this.editingNode != null && !this.inBeginEdit )
				this.EndEdit( this.editingNode, false );
		}

		#endregion

		#region Initialization

		public void BeginInit()
		{
			// Only sets the flag; the work is done by EndInit.
			this.initializing = true;
		}

		/// <summary>Attaches the nodes set up while initializing and lays the tree out.</summary>
		public void EndInit()
		{
			this.initializing = false;
			// Binds the nodes added while initializing to this tree, then marks the visible list,
			// both scroll bars and the elements stale; no repaint is asked for here.
			this.nodes.InitControl( this );
			this.VisibleNodesManager.IsDirty = true;
			this.ScrollbarControl.SetVScrollbarDirty( true );
			this.ScrollbarControl.SetHScrollbarDirty( true );
			this.UIElement.DirtyChildElements();
		}

		internal bool Initializing
		{
			get { return this.initializing; }
		}

		internal bool IsDesignMode
		{
			// Exposes DesignMode to other classes of the tree.
			get { return this.DesignMode; }
		}

		#endregion

		#region Saving and loading

		/// <summary>Writes the tree's settings and nodes to the stream.</summary>
		public void SaveAsBinary( Stream stream )
		{
			// The settings and nodes are gathered into an UltraTreeStreamer, which BinaryFormatter
			// writes at the stream's current position.
			new BinaryFormatter().Serialize( stream, new UltraTreeStreamer( this ) );
		}

		/// <summary>Reads settings and nodes that SaveAsBinary wrote and makes them this tree's.</summary>
		public void LoadFromBinary( Stream stream )
		{
			// The cast throws InvalidCastException when the stream holds something other than an
			// UltraTreeStreamer.
			UltraTreeStreamer streamer = (UltraTreeStreamer)new BinaryFormatter().Deserialize( stream );
			this.LoadFrom( streamer );
		}

		private void LoadFrom( UltraTreeStreamer streamer )
		{
			// The active node is cleared first, which raises no events, then the selection and
			// root nodes, before anything new is loaded.
			this.ActiveNode = null;
			this.selectedNodes.Clear();
			this.nodes.Clear();

			// Fields are assigned directly, so there is no layout per setting; the single
			// NotifyPropChange at the end lays out once.
			this.allowAutoDragScrolling = streamer.allowAutoDragScrolling;
			this.allowKeyboardSearch = streamer.allowKeyboardSearch;
			this.autoDragExpandDelay = streamer.autoDragExpandDelay;
			this.borderStyle = streamer.borderStyle;
			this.expansionIndicatorColor = streamer.expansionIndicatorColor;
			this.fullRowSelect = streamer.fullRowSelect;
			this.hideSelection = streamer.hideSelection;
			this.imagePadding = streamer.imagePadding;
			this.imageTransparentColor = streamer.imageTransparentColor;
			this.indent = streamer.indent;
			this.leftImagesSize = streamer.leftImagesSize;
			this.rightImagesSize = streamer.rightImagesSize;
			this.nodeConnectorColor = streamer.nodeConnectorColor;
			this.nodeConnectorStyle = streamer.nodeConnectorStyle;
			this.pathSeparator = streamer.pathSeparator;
			this.scrollable = streamer.scrollable;
			this.showLines = streamer.showLines;
			this.showRootLines = streamer.showRootLines;

			// Each sub-object is replaced only when the stream holds one, otherwise the current
			// one stays. The handler moves from the old object to the new so only the loaded one
			// lays out this tree.
			if ( streamer.appearances != null )
			{
				if ( this.appearances != null )
					this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearances = streamer.appearances;
				this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( streamer.appearanceHolder != null )
			{
				if ( this.appearanceHolder != null )
					this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearanceHolder = streamer.appearanceHolder;
				// The appearances are loaded before the holder, so the holder is tied to the
				// collection just read.
				this.appearanceHolder.Collection = this.Appearances;
				this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( streamer.scrollbarLook != null )
				this.ScrollBarLook = streamer.scrollbarLook;

			// Goes through the Override setter so the loaded override is bound with InitControl
			// and subscribed.
			if ( streamer.overrideObj != null )
				this.Override = streamer.overrideObj;

			if ( streamer.nodeLevelOverrides != null )
			{
				if ( this.nodeLevelOverrides != null )
					this.nodeLevelOverrides.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.nodeLevelOverrides = streamer.nodeLevelOverrides;
				this.nodeLevelOverrides.InitControl( this );
				this.nodeLevelOverrides.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( streamer.nodes != null )
			{
				// The nodes are first copied to a separate list, so the enumeration does not run
				// over streamer.nodes while the nodes are moved to this tree.
				ArrayList loaded = new ArrayList();
				foreach ( UltraTreeNode node in streamer.nodes )
					loaded.Add( node );

				foreach ( UltraTreeNode node in loaded )
				{
					// The node's owning control and collection are cleared before it is added
					// here.
					node.InternalSetOwningControl( null, null );
					this.nodes.Add( node );
				}

				// A collection-level override saved with the root nodes is applied to this tree's
				// root collection.
				if ( streamer.nodes.HasOverride )
					this.nodes.Override = streamer.nodes.Override;
			}

			this.NotifyPropChange( PropertyIds.Nodes, null );
		}

		#endregion
	}

	/// <summary>
	/// Turns the tree's events on and off, and knows which of them are being raised so an event is not
	/// raised again from its own handler.
	/// </summary>
	public class TreeEventManager
	{
		/// <summary>
		/// An id present here is turned off; an id not present is on.
		/// </summary>
		private readonly Hashtable disabled = new Hashtable();
		/// <summary>
		/// Per id, how many times it is being raised right now.
		/// </summary>
		private readonly Hashtable inProgress = new Hashtable();

		public bool IsEnabled( TreeEventIds id )
		{
			return !this.disabled.ContainsKey( id );
		}

		public void SetEnabled( TreeEventIds id, bool enabled )
		{
			if ( enabled )
				this.disabled.Remove( id );
			else
				this.disabled[id] = true;
		}

		public bool InProgress( TreeEventIds id )
		{
			// An id never begun, or one whose count has dropped back to zero, is not in progress.
			return this.inProgress.ContainsKey( id ) && (int)this.inProgress[id] > 0;
		}

		/// <summary>True when the event is on and not being raised already.</summary>
		public bool CanFireEvent( TreeEventIds id )
		{
			return this.IsEnabled( id ) && !this.InProgress( id );
		}

		internal void BeginEvent( TreeEventIds id )
		{
			// Starts the count at 1 or adds one; FireEvent only begins an event that is not in
			// progress, so through it the count stays at 1.
			this.inProgress[id] = this.InProgress( id ) ? (int)this.inProgress[id] + 1 : 1;
		}

		internal void EndEvent( TreeEventIds id )
		{
			// Only lowers a count above zero, so an extra EndEvent never drives it negative.
			if ( this.InProgress( id ) )
				this.inProgress[id] = (int)this.inProgress[id] - 1;
		}
	}
}
