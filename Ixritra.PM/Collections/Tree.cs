using System;
using System.Collections;

namespace Ixritra.PM.Collections
{
	/// <summary>
	/// A tree of nodes looked up by key. Nodes are created first and linked to their parent
	/// afterwards, so a parent may be created after its children; a node linked to no parent
	/// is a root. Children and roots are kept in the order they were linked.
	/// </summary>
	public class Tree
	{
		public delegate void VisitingNodeEventHandler(object sender, TraversalEventArgs e);

		/// <summary>
		/// Raised for each node a traversal visits.
		/// </summary>
		public event VisitingNodeEventHandler VisitingNode;

		private Hashtable _nodes;
		private ArrayList _roots = new ArrayList();

		public Tree(int capacity)
		{
			_nodes = new Hashtable(capacity);
		}

		/// <summary>
		/// Gets the node with the given key, or null when the tree has none.
		/// </summary>
		public TreeNode GetNode(object key)
		{
			return (TreeNode)_nodes[key];
		}

		/// <summary>
		/// Creates a node that is not linked yet; link it with <see cref="AddLink"/>.
		/// </summary>
		public TreeNode CreateNode(object key, object data)
		{
			TreeNode node = new TreeNode(data);
			_nodes.Add(key, node);
			return node;
		}

		/// <summary>
		/// Makes child the last child of parent, or a root when parent is null.
		/// </summary>
		public void AddLink(TreeNode child, TreeNode parent)
		{
			if (parent == null)
			{
				_roots.Add(child);
			}
			else
			{
				parent.Children.Add(child);
			}
		}

		/// <summary>
		/// Visits start and its descendants, each node before its children, raising VisitingNode
		/// with data for each. A null start walks every root in turn.
		/// </summary>
		/// <param name="includeStart">Whether start itself is visited, or only its descendants.</param>
		public void PreOrderTraverse(TreeNode start, object data, bool includeStart)
		{
			IList nodes = (start == null) ? _roots : start.Children;
			if (start != null && includeStart)
			{
				OnVisitingNode(start, data);
			}
			foreach (TreeNode node in nodes)
			{
				PreOrderTraverse(node, data, true);
			}
		}

		private void OnVisitingNode(TreeNode node, object data)
		{
			if (VisitingNode != null)
			{
				VisitingNode(this, new TraversalEventArgs(node, data));
			}
		}

		/// <summary>
		/// The node being visited and the data given to the traversal.
		/// </summary>
		public class TraversalEventArgs : EventArgs
		{
			private TreeNode _node;
			private object _data;

			public TraversalEventArgs(TreeNode node, object data)
			{
				_node = node;
				_data = data;
			}

			public TreeNode Node
			{
				get { return _node; }
			}

			public object Data
			{
				get { return _data; }
			}
		}
	}
}
