using System;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Identifies the property of the tree, a node, a nodes collection or an override that changed.
	/// </summary>
	public enum PropertyIds
	{
		ActiveNodeAppearance,
		AllowAutoDragExpand,
		AllowAutoDragScrolling,
		AllowCopy,
		AllowCut,
		AllowDelete,
		AllowKeyboardSearch,
		AllowPaste,
		Appearance,
		Appearances,
		AutoDragExpandDelay,
		BorderStyle,
		BorderStyleNode,
		CheckedState,
		DrawImageBackground,
		Editor,
		EditorControl,
		Enabled,
		Expanded,
		ExpandedNodeAppearance,
		ExpansionIndicatorColor,
		FullRowSelect,
		HideSelection,
		HotTracking,
		HotTrackingNodeAppearance,
		ImageList,
		ImagePadding,
		ImageSize,
		ImageTransparentColor,
		Indent,
		ItemHeight,
		Key,
		LabelEdit,
		LabelEditAppearance,
		LeftImagesSize,
		MaxLabelHeight,
		MaxLabelWidth,
		Multiline,
		NodeAppearance,
		NodeConnectorColor,
		NodeConnectorStyle,
		NodeDoubleClickAction,
		NodeLevelOverrides,
		Nodes,
		NodeSpacingAfter,
		NodeSpacingBefore,
		NodeStyle,
		Override,
		PathSeparator,
		ReserveCheckBoxSpace,
		ReserveImageSpace,
		RightImagesSize,
		Scrollable,
		ScrollBarLook,
		Selected,
		SelectedNodeAppearance,
		SelectType,
		ShowEditorButtons,
		ShowExpansionIndicator,
		ShowLines,
		ShowRootLines,
		Sort,
		SortComparer,
		Text,
		TipStyleNode,
		UseEditor,
		Visible
	}

	/// <summary>The events of the tree, for the event manager.</summary>
	public enum TreeEventIds
	{
		AfterActivate,
		AfterCheck,
		AfterCollapse,
		AfterCopy,
		AfterCut,
		AfterExpand,
		AfterLabelEdit,
		AfterPaste,
		AfterSelect,
		BeforeActivate,
		BeforeCheck,
		BeforeCollapse,
		BeforeExpand,
		BeforeLabelEdit,
		BeforeSelect,
		MouseEnterElement,
		MouseLeaveElement
	}

	/// <summary>The actions a key mapping or PerformAction can do in the tree.</summary>
	public enum UltraTreeAction
	{
		NextNode,
		PrevNode,
		FirstNode,
		LastNode,
		PageUp,
		PageDown,
		NextNodeNoSelect,
		PrevNodeNoSelect,
		FirstNodeNoSelect,
		LastNodeNoSelect,
		PageUpNoSelect,
		PageDownNoSelect,
		ParentNode,
		ExpandNode,
		CollapseNode,
		ExpandAllNode,
		EnterEditMode,
		ExitEditMode,
		ExitEditModeAndSave,
		ToggleSelection,
		ClearAllSelectedNodes,
		SelectActiveNode,
		ToggleCheckbox,
		CheckOptionButton,
		DeleteNodes,
		Cut,
		Copy,
		Paste
	}

	/// <summary>The state bits of the tree and its active node that key mappings are matched against.</summary>
	[Flags]
	public enum UltraTreeState : long
	{
		InEdit = 1,
		NodeExpandable = 2,
		NodeExpanded = 4,
		NodeHasChildren = 8,
		NodeChild = 16,
		IsCheckbox = 32,
		IsOptionButton = 64,
		AllowCut = 128,
		AllowCopy = 256,
		AllowPaste = 512,
		HasActiveNode = 1024
	}

	/// <summary>Order of the nodes in a collection.</summary>
	public enum SortType
	{
		Default = 0,
		None = 1,
		Ascending = 2,
		Descending = 3
	}

	/// <summary>How many nodes the user can select.</summary>
	public enum SelectType
	{
		Default = 0,
		None = 1,
		Single = 2,
		Extended = 3,
		SingleAutoDrag = 4,
		ExtendedAutoDrag = 5
	}

	/// <summary>What a node shows in front of its text.</summary>
	public enum NodeStyle
	{
		Default = 0,
		Standard = 1,
		CheckBox = 2,
		CheckBoxTriState = 3,
		OptionButton = 4
	}

	/// <summary>When a node shows its expansion indicator.</summary>
	public enum ShowExpansionIndicator
	{
		Default = 0,
		/// <summary>When the node has child nodes.</summary>
		CheckOnDisplay = 1,
		/// <summary>Until the node is expanded and found to have no child nodes.</summary>
		CheckOnExpand = 2,
		Always = 3,
		Never = 4
	}

	/// <summary>What a double click on a node does.</summary>
	public enum NodeDoubleClickAction
	{
		Default = 0,
		None = 1,
		ToggleExpansion = 2,
		ToggleExpansionWhenExpansionIndicatorVisible = 3
	}

	/// <summary>Whether a node shows its full text in a tip when the text does not fit.</summary>
	public enum TipStyleNode
	{
		Default = 0,
		Show = 1,
		Hide = 2
	}

	/// <summary>Whether a node expands when something is dragged over it for a while.</summary>
	public enum AllowAutoDragExpand
	{
		Default = 0,
		ExpandOnDragHover = 1,
		ExpandOnDragHoverWhenExpansionIndicatorVisible = 2,
		DoNotAllow = 3
	}

	/// <summary>When the buttons of a node's editor are shown.</summary>
	public enum ShowEditorButtons
	{
		Default = 0,
		Always = 1,
		ActiveAndHotTracked = 2,
		Never = 3
	}

	/// <summary>Which nodes ExpandAll expands.</summary>
	public enum ExpandAllType
	{
		/// <summary>Only nodes that have child nodes.</summary>
		OnlyNodesWithChildren = 0,
		/// <summary>Every node, with or without child nodes.</summary>
		Always = 1
	}

	/// <summary>When the tree shows its scroll bars.</summary>
	public enum Scrollbar
	{
		ShowIfNeeded = 0,
		Show = 1,
		Hide = 2
	}

	/// <summary>How the lines between nodes are drawn.</summary>
	public enum NodeConnectorStyle
	{
		Default = 0,
		Dotted = 1,
		Dashed = 2,
		Solid = 3,
		None = 4
	}
}
