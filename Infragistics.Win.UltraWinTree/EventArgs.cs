using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>Names the node an event is about.</summary>
	public class NodeEventArgs : EventArgs
	{
		private readonly UltraTreeNode node;

		public NodeEventArgs( UltraTreeNode node )
		{
			this.node = node;
		}

		public UltraTreeNode TreeNode { get { return this.node; } }
	}

	/// <summary>Names the node an event is about; a handler can cancel what is about to happen.</summary>
	public class CancelableNodeEventArgs : CancelEventArgs
	{
		private readonly UltraTreeNode node;

		public CancelableNodeEventArgs( UltraTreeNode node )
		{
			this.node = node;
		}

		public UltraTreeNode TreeNode { get { return this.node; } }
	}

	/// <summary>Raised before a node's check state changes; a handler can cancel it or change the new state.</summary>
	public class BeforeCheckEventArgs : CancelableNodeEventArgs
	{
		private CheckState newValue;

		public BeforeCheckEventArgs( UltraTreeNode node ) : base( node )
		{
		}

		public CheckState NewValue
		{
			get { return this.newValue; }
			set { this.newValue = value; }
		}
	}

	/// <summary>The selection after a change.</summary>
	public class SelectEventArgs : EventArgs
	{
		private readonly SelectedNodesCollection newSelections;

		public SelectEventArgs( SelectedNodesCollection newSelections )
		{
			this.newSelections = newSelections;
		}

		public SelectedNodesCollection NewSelections { get { return this.newSelections; } }
	}

	/// <summary>The selection about to be made; a handler can cancel it.</summary>
	public class BeforeSelectEventArgs : CancelEventArgs
	{
		private readonly SelectedNodesCollection newSelections;

		public BeforeSelectEventArgs( SelectedNodesCollection newSelections )
		{
			this.newSelections = newSelections;
		}

		public SelectedNodesCollection NewSelections { get { return this.newSelections; } }
	}

	/// <summary>The nodes put on the tree's clipboard by a copy.</summary>
	public class AfterCopyEventArgs : EventArgs
	{
		private readonly UltraTreeNode[] nodes;

		public AfterCopyEventArgs( UltraTreeNode[] nodes )
		{
			this.nodes = nodes;
		}

		public UltraTreeNode[] Nodes { get { return this.nodes; } }
	}

	/// <summary>The nodes a cut took out of the tree.</summary>
	public class AfterCutEventArgs : EventArgs
	{
		private readonly UltraTreeNode[] nodes;

		public AfterCutEventArgs( UltraTreeNode[] nodes )
		{
			this.nodes = nodes;
		}

		public UltraTreeNode[] Nodes { get { return this.nodes; } }
	}

	/// <summary>The nodes a paste put into the tree.</summary>
	public class AfterPasteEventArgs : EventArgs
	{
		private readonly UltraTreeNode[] nodes;

		public AfterPasteEventArgs( UltraTreeNode[] nodes )
		{
			this.nodes = nodes;
		}

		public UltraTreeNode[] Nodes { get { return this.nodes; } }
	}

	/// <summary>Handles an event raised before something happens to a node, which the handler can cancel.</summary>
	public delegate void NodeCancelEventHandler( object sender, CancelableNodeEventArgs e );

	/// <summary>Handles the BeforeCheck event.</summary>
	public delegate void BeforeCheckEventHandler( object sender, BeforeCheckEventArgs e );

	/// <summary>Handles the BeforeSelect event.</summary>
	public delegate void BeforeNodeSelectEventHandler( object sender, BeforeSelectEventArgs e );
}
