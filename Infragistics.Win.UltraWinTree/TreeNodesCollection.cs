using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// A collection of Tree Node objects.
	/// </summary>
	[Serializable()]
	[ListBindable(false)]
	public class TreeNodesCollection : KeyedSubObjectsCollectionBase, 
		IList,
		ISerializable,
		IComparer, 
		IDeserializationCallback
	{
		/// <summary>
		/// Null while the collection is detached, for example during deserialization or after
		/// ResetControl.
		/// </summary>
		private UltraTree owningControl;
		private UltraTreeNode parentNode;
		private int initialCapacity = 5;
		private Override overrideObj;
		/// <summary>
		/// Index of the node whose option button is checked, or -1 when none is.
		/// </summary>
		private int checkedOptionButtonIndex = -1;

		internal TreeNodesCollection( int initialCapacity ) : base()
		{
			this.initialCapacity = initialCapacity;
		}

		internal TreeNodesCollection( UltraTree owningControl, UltraTreeNode parentNode)
		{
			this.owningControl = owningControl;
			this.parentNode = parentNode;

			// If parentNode is null and we have an owningControl (which is not the case if this
			// Collection object is being used to deserialize an object), then use a larger
			// initial capacity for the root collection.
			if ((owningControl != null) && (parentNode == null))
				initialCapacity = 50;
		}

		/// <summary>
		/// With an explicit comparer, its result is used unchanged. Only the node's own CompareTo
		/// result is negated for Descending, so a positive value always means the new node belongs
		/// after index k.
		/// </summary>
		private int CompareNodeAtIndex(UltraTreeNode node, IComparer compare, int index)
		{
			if (compare != null)
				return compare.Compare(node, this[index]);

			int compResult = ((IComparable)node).CompareTo(this[index]);
			if (this.SortResolved == SortType.Descending)
				compResult = -1 * compResult;
			return compResult;
		}

		/// <summary>
		/// Inserts the node where the current sort order puts it, without re-sorting the rest of
		/// the list. An empty collection just appends. A node equal to the single existing node is
		/// appended, so equal nodes keep the order they were added in.
		/// </summary>
		private void InsertSortedHelper(UltraTreeNode node, IComparer compare)
		{
			if (Count == 0)
				this.AddNodeHelper(node, true, true);
			else if (Count == 1)
			{
				// Compare the existing first node and the node to insert
				int compResult = CompareNodeAtIndex(node, compare, 0);
				
				// If the 0-index node is larger than the new node, insert the new node at index 0,
				// otherwise add it to the list because it is larger.
				// Also if the nodes are equal, then add the node to the collection. This way the
				// node takes on the sorted order which is determined by the adding order for the
				// node which is equal to a node in the collection.  
				//
				if (compResult == 0 || compResult > 0)
					this.AddNodeHelper(node, true, true);
				else
					this.InsertNodeHelper(0, node, true);
			}
			else if (CompareNodeAtIndex(node, compare, 0) < 0) // Quick comparison check on top of list
				this.InsertNodeHelper(0, node, true);
			else if (CompareNodeAtIndex(node, compare, Count - 1) > 0) // Quick comparison check on end of list
				this.AddNodeHelper(node, true, true);
			else if (Count == 2)
				this.InsertNodeHelper(1, node, true);
			else
			{
				// Binary search over the collection, which is at least three nodes long here. The
				// new node is known to sort after index 0 and not after the last index. i and j
				// bound the range that still holds the insertion point, and k is the probe. For
				// example, with Count 7 the first probe is k = 3, and moving i to 3 gives k = 3 +
				// (6 - 3) / 2 = 4.
				int i = 0;
				int j = Count-1;
				int k = (j-i) / 2;
				int howFarToMove = 0;
				bool found = false;
				while (found == false)
				{
					// Check if the current index is larger and its adjacent bottom node (the one
					// toward the end of the array in this loop) is smaller than the node to be inserted
					// or current index is smaller and its adjacent bottom node is larger, taking into 
					// account that we need to consider the sortorder property as well
					// if so break out of the loop and insert the new node at IndexOf(adjacent bottom node)
					//
					if ((CompareNodeAtIndex(node, compare, k) > 0 && CompareNodeAtIndex(node, compare, k + 1) < 0) ||
						(CompareNodeAtIndex(node, compare, k) < 0 && CompareNodeAtIndex(node, compare, k + 1) > 0))
					{
						this.InsertNodeHelper(k + 1, node, true);
						return;
					}
					// Opposite of the check above
					//
					if ((CompareNodeAtIndex(node, compare, k) > 0 && CompareNodeAtIndex(node, compare, k - 1) < 0) ||
						(CompareNodeAtIndex(node, compare, k) < 0 && CompareNodeAtIndex(node, compare, k - 1) > 0))
					{
						this.InsertNodeHelper(k, node, true);
						return;
					}
					
					// If the node to be inserted is equal in value to the node at the current index,
					// then insert the new node at the current index, in between the same valued nodes.
					//
					if (CompareNodeAtIndex(node, compare, k) == 0)
					{
						this.InsertNodeHelper(k, node, true);
						return;
					}
						
					// Only one bound moves to k, so the range narrows by half each pass. Once the
					// range is one wide, the node belongs at j.
					if (CompareNodeAtIndex(node, compare, k) > 0)
						i = k;
					else
						j = k;

					if (j - i == 1)
					{
						this.InsertNodeHelper(j, node, true);
						return;
					}

					howFarToMove = (j - i) / 2;
					k = i + howFarToMove;

					if (i == j)
						found = true;
				}
			}
		}

		/// <summary>
		/// Returns true only when the node was placed by sort order, and false when the caller must
		/// append it itself. A child collection resolves the sort through its own SortResolved. The
		/// root collection reads the level 0 node level override, and only when that override
		/// explicitly sets Sort. Otherwise it falls back to the control's Override.Sort, and it
		/// uses the control's comparer in both cases.
		/// </summary>
		internal bool InsertSorted(UltraTreeNode node)
		{
			if (this.ParentNode != null)
			{
				switch (this.SortResolved)
				{
					case SortType.Ascending:
					case SortType.Descending:
						this.InsertSortedHelper(node, this.SortComparerResolved);
						return true;
				}
			}
			else if (this.Control == null)
				return false;
			else if (this.Control.HasNodeLevelOverride(0) && this.Control.NodeLevelOverrides[0].ShouldSerializeSort())
			{
				switch (this.Control.NodeLevelOverrides[0].Sort)
				{
					case SortType.Ascending:
					case SortType.Descending:
						this.InsertSortedHelper(node, this.Control.SortComparerResolved);
						return true;
				}
			}
			else
			{
				switch (this.Control.Override.Sort)
				{
					case SortType.Ascending:
					case SortType.Descending:
						this.InsertSortedHelper(node, this.Control.SortComparerResolved);
						return true;
				}
			}

			return false;
		}


		internal TreeNodesCollection( UltraTree owningControl, UltraTreeNode parentNode, string[] keys)
		{
			this.owningControl = owningControl;
			this.parentNode = parentNode;

			for (int i = 0; i < keys.Length; i++)
				Add(keys[i]);
		}

		internal void ApplySort()
		{
			if (this.Control == null)
				return;

			if (this.SortResolved == SortType.Ascending || this.SortResolved == SortType.Descending)
			{
				this.Sort();

				if (this.Control != null)
					this.Control.VisibleNodesManager.IsDirty = true;
			}
		}

		internal void Sort()
		{
			if (this.Count <= 1)
				return;

			this.List.Sort(this);
		}



		#region Serialization Related

		/// <summary>
		/// Protected constructor to facilitate serialization.
		/// </summary>
		protected TreeNodesCollection(SerializationInfo info, StreamingContext context)
		{
			// Nodes are stored under their index names, as written by GetObjectData. Any entry
			// typed as UltraTreeNode, or a subclass of it, is appended in the order the entries
			// are enumerated. Entries that deserialize to null are skipped.
			foreach(SerializationEntry entry in info)
			{
				if ( entry.ObjectType == typeof(UltraTreeNode) || entry.ObjectType.IsSubclassOf(typeof(UltraTreeNode)) )
				{
					UltraTreeNode node = (UltraTreeNode)Utils.DeserializeProperty( entry, typeof(UltraTreeNode), null );
					if ( node != null )
						InternalAdd(node);
				}
				else
					switch (entry.Name)
					{
						case "Count":
							// The stored count only raises the initial capacity; it never shrinks
							// it below the default.
							this.initialCapacity = Math.Max(
								this.initialCapacity,
								(int)Utils.DeserializeProperty(
									entry,
									typeof(int),
									this.initialCapacity) );

							break;

						case "Tag":
							DeserializeTag( entry );
							break;

						case "Override":
							this.overrideObj = (Override)Utils.DeserializeProperty(
								entry, 
								typeof(Override), 
								this.Override);
							break;
					}
			}
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Count is written before the nodes so the deserializing constructor can size the
			// list. Each node is written under its index as the entry name.
			Utils.SerializeProperty(info, "Count", this.Count );

			for( int i = 0; i < this.Count; i++ )
				Utils.SerializeProperty( info, i.ToString(), this[i] );

			this.SerializeTag( info );

			if (ShouldSerializeOverride())
				Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "Override", this.Override);
		}

		#endregion //Serialization Related

		#region Base class overrides
		
		#region IList

		object System.Collections.IList.this[int index]
		{
			get
			{
				return this.GetItem( index );
			}
			set
			{
				// Same remove-then-insert as the typed indexer.
				UltraTreeNode node = GetNodeFromObject(value);
				
				this.RemoveAt( index );
				InsertNodeHelper( index, node, true );
			}
		}

		/// <summary>
		/// returns false.
		/// </summary>
		[LocalizedDescription("LD_TreeNodesCollection_P_IsFixedSize")]
		[LocalizedCategory("LC_Data")]
		public bool IsFixedSize
		{
			get{ return false; }
		}

		/// <summary>
		/// Appends a node to the end of the collection.
		/// </summary>
		/// <param name="value">Any object that is derived from UltraTreeNode.</param>
		/// <returns>The index of the newly added node.</returns>
		public int Add( object value )
		{
			// Throw an exception if the node is not derived from UltraTreeNode
			if ( value is UltraTreeNode == false)
				throw new System.ArgumentException( Shared.SR.GetString( "LER_Exception_2", typeof (UltraTreeNode).ToString() ) );
			
			// A child collection takes its control from its parent node, in case the node has
			// since been attached to a control.
			if (this.ParentNode != null && this.owningControl != this.ParentNode.Control)
				this.owningControl = this.ParentNode.Control;

			UltraTreeNode node = GetNodeFromObject(value);
			int addedIndex = this.AddNodeHelper( node, true, false );

			if ( node != null )
				node.SetParent( this.parentNode );

			return addedIndex;
		}


		/// <summary>
		/// Appends a node to the end of the collection.
		/// </summary>
		/// <param name="node">The node object to add to the collection.</param>
		/// <returns>The index of the newly added node.</returns>
		public int Add(UltraTreeNode node)
		{
			return Add( (object) node);
		}


		/// <summary>
		/// Removes a node from the collection.
		/// </summary>
		/// <param name="value">The tree node to remove from the collection.</param>
		void System.Collections.IList.Remove( object value )
		{
			this.Remove( GetNodeFromObject(value) );
		}


		/// <summary>
		/// Removes a node at the specific index.
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt( int index )
		{
			this.Remove( this[index] );
		}

		#endregion //IList

		/// <summary>
		/// Returns the tree node that corresponds to the specified object.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private UltraTreeNode GetNodeFromObject(object value)
		{
			UltraTreeNode node = value as UltraTreeNode;
			if ( node == null )
				throw new System.ArgumentException( SR.GetString( "LE_V3_Exception_43" ) );

			if (node.Control == null)
				// Initialize reference to owning control
				node.InitControl ( this.owningControl );

			return node;
		}


		/// <summary>
		/// Inserts a node in the collection at the specified index.
		/// <seealso cref="System.Collections.IList.Insert"/>
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert( int index, object value )
		{
			this.InsertNodeHelper( index, this.GetNodeFromObject(value), true );
		}

		/// <summary>
		/// Only the root collection raises its capacity to at least 50 and recomputes node levels
		/// here.
		/// </summary>
		internal void InitControl( UltraTree control )
		{
			this.owningControl = control;

			foreach(UltraTreeNode node in this)
			{
				node.InitControl( control );

				if(this.parentNode == null)
				{
					// Ensure that the capacity gets set at least 50 so it accomodates all the nodes that are being initialized.
					this.initialCapacity = Math.Max(this.initialCapacity, 50);

					this.SetLevelAndVerifyDescendantLevels(node);
				}
			}
		}





		/// <summary>
		/// Indexer Property for UltraTreeNodesCollection (Get and Set)
		/// </summary>
		public UltraTreeNode this[int index]
		{
			get
			{
				return (UltraTreeNode) base.GetItem(index);
			}
			// Replacement is a remove followed by an insert at the same index. The new node's key
			// is therefore registered only after the old node's key has been released.
			set
			{
				UltraTreeNode node = GetNodeFromObject(value);
				this.RemoveAt( index );
				this.InsertNodeHelper( index, node, true );
			}

		}

		/// <summary>
		/// Indexer Property for UltraTreeNodesCollection (Get only)
		/// </summary>
		public UltraTreeNode this[string key]
		{
			get
			{
				return (UltraTreeNode) base.GetItem(key);
			}
		}
		#endregion //Base class overrides

		/// <summary>
		/// Returns an empty string since this collection doesn't appear in the property windows.
		/// </summary>
		/// <returns>An empty string.</returns>
		public override string ToString()
		{
			return "";
		}

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected override int InitialCapacity
		{
			// Override to provide an initial size
			get	{ return this.initialCapacity; }
		}

		/// <summary>
		/// Returns a reference to the control that owns this collection.
		/// </summary>
		[LocalizedDescription("LD_TreeNodesCollection_P_Control")]
		[LocalizedCategory("LC_Data")]
		public UltraTree Control
		{
			get	{ return this.owningControl; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Helper method used to add new nodes to the collection.
		/// This method creates a new node.
		/// </summary>
		public UltraTreeNode Add()
		{
			UltraTreeNode node = this.InternalAdd();

			if (this.Control != null)
				this.Control.SetActiveNode(node);

			return node;
		}


		internal UltraTreeNode InternalAdd()
		{
			UltraTreeNode node = new UltraTreeNode( this.owningControl, this.parentNode );
			this.AddNodeHelper( node, true, true );
			return node;
		}

		/// <summary>
		/// Adds the specified node to the collection with the given key
		/// </summary>
		/// <param name="key">The key for the node to add to the collection</param>
		public UltraTreeNode Add(string key)
		{
			return this.Add(key, key);
		}

		/// <summary>
		/// Adds the specified node to the collection with the given key and text
		/// </summary>
		/// <param name="key">The key for the node to add to the collection</param>
		public UltraTreeNode Add(string key, string text)
		{
			// When a sort is in effect, the new node goes into sorted position instead of the end.
			this.ValidateKeyDoesNotExist(key);

			UltraTreeNode node = new UltraTreeNode( owningControl, this.parentNode, key, text );
			
			if (this.InsertSorted(node))
				return node;

			this.AddNodeHelper( node, true, true );
			return node;
		}

		/// <summary>
		/// Nodes that came from outside this collection are checked against the control's key
		/// table, including every key in their subtree. A keyless node that is already present is
		/// not added again; the method returns its existing index instead.
		/// </summary>
		internal int AddNodeHelper( UltraTreeNode node, bool notify, bool internallyCreatedNode )
		{
			if (!internallyCreatedNode)
			{
				if (node.Key.Length > 0)
					this.ValidateKeyDoesNotExist(node.Key);
				else if (this.Contains(node))
					return IndexOf( node ); //if the node is without a key and it is in the nodes collection dont add it.
					
				if (node.HasNodes)
					this.ValidateChildKeysDontExist(node.Nodes);
			}

			(node).SubObjectPropChanged += this.SubObjectPropChangeHandler;

			int index = InternalAdd( node );

			if ( notify )
				this.NotifyPropChange( PropertyIds.Nodes );
			return index;
		}

		internal static void ValidateChildKeysDontExist(TreeNodesCollection nodes, UltraTree tree)
		{
			if (nodes != null)
			{
				foreach (UltraTreeNode node in nodes)
				{
					tree.ValidateKeyDoesNotExist(node.Key);
					ValidateChildKeysDontExist(node.Nodes, tree);
				}
			}
		}

		internal void ValidateChildKeysDontExist(TreeNodesCollection nodes)
		{
			if (nodes != null)
			{
				foreach (UltraTreeNode node in nodes)
				{
					this.ValidateKeyDoesNotExist(node.Key);

					if (node.HasNodes)
						this.ValidateChildKeysDontExist(node.Nodes);
				}
			}
		}

		/// <summary>
		/// Inserts a node with a default key and text, at the specific index.
		/// </summary>
		/// <param name="index"></param>
		public UltraTreeNode Insert(int index)
		{
			return this.Insert( index, "", "" );
		}

		/// <summary>
		/// Inserts a new node at the ease of the collection.
		/// <seealso cref="Add"/>
		/// </summary>
		/// <param name="index"></param>
		/// <param name="key"></param>
		public UltraTreeNode Insert(int index, string key)
		{
			return this.Insert( index, key, key );
		}

		/// <summary>
		/// Inserts a node at the specified location
		/// <seealso cref="Add"/>
		/// </summary>
		/// <param name="index">Index where the node will be inserted.</param>
		/// <param name="key">Key value for the node.</param>
		/// <param name="text">Text value for the node.</param>
		///<returns>The node that was created</returns>
		public UltraTreeNode Insert(int index, string key, string text)
		{
			UltraTreeNode node;

			// An empty or null key creates a node without a key, skipping the uniqueness check.
			// Empty text leaves the node's default text.
			if (key != null && key.Length > 0)
			{
				this.ValidateKeyDoesNotExist(key);
				node = new UltraTreeNode(this.owningControl, this.parentNode, key, null);
			}
			else
				node = new UltraTreeNode(this.owningControl, this.parentNode);
						
			if (text != null && text.Length > 0)
				node.Text = text;

			this.InsertNodeHelper( index, node, true );
			return node;
		}

		private void InsertNodeHelper( int index, UltraTreeNode node, bool notify )
		{
			(node).SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.InternalInsert( index, node );

			if ( notify )
				this.NotifyPropChange( PropertyIds.Nodes );
		}

		/// <summary>
		/// Removes all nodes from the collection.
		/// </summary>
		public void Clear()
		{
			// Cache off the control instance
			UltraTree control = this.Control;

			if (control != null)
				control.ResetNextNodeIndex();

			if (control != null && control.Nodes == this)
				control.TreeNodeKeys.Clear();

			if (control != null)	
			{
				for (int i = 0; i < this.Count; i++)	
				{
					// We are going to delete this node so remove the propchanged suscription
					this[i].SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					if (control.Nodes != this)
						control.RemoveNodeKey(this[i], true);
				}
			}

			if (control != null && control.SelectedNodes.Count > 0)
				control.SelectedNodes.Clear();

			foreach (UltraTreeNode node in this)
				node.ResetControl();

			this.InternalClear();

			if (control != null && control.Nodes == this)
				control.TopNode = null;

			if (control != null)
				control.VisibleNodesManager.IsDirty = true;

			if (control != null && this.ParentNode == null)
			{
				control.UIElement.DirtyChildElements();
				control.UIElement.VerifyChildElements();
			}

			// Notify that the node collection has changed.
			this.NotifyPropChange( PropertyIds.Nodes );
		}

		/// <summary>
		/// Removes a new node from the collection
		/// </summary>
		/// <param name="value">Node object to be removed</param>
		/// <remarks>
		/// <p class="body">Note the following;</p>
		/// <ul class="body">
		///		<li>The <b>Remove</b> method has virtually identical behavior to <see cref="System.Collections.IList"/>.Remove.</li>
		/// </ul>
		/// </remarks>
		public void Remove(UltraTreeNode value)
		{
			// We are going to delete this node so remove the propchanged suscription
			value.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			UltraTreeNode node	= value;
			UltraTreeNode newActiveNode = null;
			UltraTree control	= node.Control;

			// If the node being removed is the active node, set a new node active node
			if ( control != null && node == control.ActiveNode )
			{
				newActiveNode = control.GetNewActiveNodeAfterDeletion( node );
				if ( newActiveNode != null )
					control.ActiveNode = newActiveNode;
			}

			this.InternalRemove(value);
			this.NotifyPropChange( PropertyIds.Nodes, null );
		}

		/// <summary>
		/// Returns an enumerator that can be used to iterate through the tree node collection.
		/// </summary>
		/// <returns>An System.Collections.IEnumerator for this collection.</returns>
		///		<remarks>
		/// <p class="body">Note the following;</p>
		/// <ul class="body">
		///		<li>The GetEnumerator method is used to get an enumerator object <see langword="IEnumerator"/> to the Nodes collection.</li>
		/// </ul>
		/// </remarks>
		public NodeEnumerator GetEnumerator()
		{
			return new NodeEnumerator( this );
		}

		/// <summary>
		/// Indicates if the collection is read only.
		/// </summary>
		[LocalizedDescription("LD_TreeNodesCollection_P_IsReadOnly")]
		[LocalizedCategory("LC_Data")]
		public override bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Called by SubObject event handlers for the KeyedSubObjectsCollection base class. If overridden be
		/// sure to call the base class method so that this event properlly gets fired.
		/// </summary>
		/// <param name="propChangeInfo">SubObjectPropChangeEventArgs which holds object methods can use to determine specifics of the event.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
		{  
			if ((PropertyIds)propChangeInfo.PropId == PropertyIds.ActiveNodeAppearance ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.NodeAppearance ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.SelectedNodeAppearance ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.ExpandedNodeAppearance ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.HotTrackingNodeAppearance ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.Editor ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.ShowEditorButtons ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.UseEditor ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.MaxLabelHeight ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.MaxLabelWidth ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.Multiline ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.BorderStyleNode ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.ShowExpansionIndicator)
			{
				foreach (UltraTreeNode node in this)
					node.RecalcSize = true;

				if (this.Control != null)
					this.Control.UIElement.DirtyChildElements();
				
			}
			
			// After a re-sort the view is reset to the first root node. If not everything fits on
			// screen, the scroll position is reset to 0 and the active node is brought back into
			// view.
			if ((PropertyIds)propChangeInfo.PropId == PropertyIds.Sort ||
				(PropertyIds)propChangeInfo.PropId == PropertyIds.SortComparer)
			{    
				this.ApplySort();

				if (this.Control != null)
				{
					int nudgeFromOrigin = this.Control.VScrollOriginOffSet;

					if (this.Control.Nodes.Count > 0)
						this.Control.TopNode = this.Control.Nodes[0];

					if (!this.Control.AllVisibleNodesAreInView)
					{
						if (this.Control.ActiveNode != null)
						{
							this.Control.ScrollbarControl.VerticalScroll.Value = 0;
							this.Control.ScrollNodeIntoView(this.Control.ActiveNode, false);
						}
					}
				}
			}

			// Call the NotifyPropChanged method to notify the parent of the change as well
			this.NotifyPropChange(PropertyIds.Nodes, propChangeInfo);
		}

		internal void CloneFrom(TreeNodesCollection treeNodesClone)
		{
			if ( this.Count > 0 )
				this.Clear();

			this.Tag = treeNodesClone.Tag;

			if (treeNodesClone.Count == 0)
				return;

			// The nodes are created here and filled from the source. The source nodes are never
			// added themselves, so they remain in their original collection.
			for (int i = 0; i < treeNodesClone.Count; i++)
			{
				// NOTE: we use InternalAdd so nodes outside our scope won't be added!
				UltraTreeNode newNode = this.InternalAdd( );
				newNode.InitializeFrom(treeNodesClone[i]);
			}

			if (treeNodesClone.HasOverride)
				this.Override.CloneFrom(treeNodesClone.Override);

			// The index is copied as a position, and it matches because the nodes were recreated
			// in the same order.
			this.checkedOptionButtonIndex = treeNodesClone.checkedOptionButtonIndex;

		}

		internal void InternalSetOwningControl(UltraTree owningControl, UltraTreeNode treeNode)
		{
			this.owningControl = owningControl;
			this.parentNode = treeNode;

			for (int i = 0; i < this.Count; i++)
				this[i].InternalSetOwningControl(owningControl, treeNode);
		}

		/// <summary>
		/// Rejects a node owned by a different control. The key is registered with the control
		/// before the node enters the list, so a duplicate key fails before the list is changed.
		/// </summary>
		internal int InternalAdd( UltraTreeNode node )
		{
			if ( node.Control != null && node.Control != this.Control )
				throw new Exception( SR.GetString( "LER_Exception_CantAddNodeThatBelongsToDifferentControl" ) );

			if (this.Control != null)
				Control.AddNodeKey(node, true);

			SetLevelAndVerifyDescendantLevels(node);

			int addedIndex = this.List.Add( node );
			node.OnReAddedToCollection(this);

			if (this.Control != null)
			{
				this.Control.VisibleNodesManager.IsDirty = true;

				if (this.Control.UIElement != null)
				{
					this.Control.UIElement.DirtyChildElements(true);
				}
			}
			
			return addedIndex;
		}

		/// <summary>
		/// Unlike InternalAdd, this sets the parent and owning control on the node itself before it
		/// is inserted.
		/// </summary>
		internal void InternalInsert( int index, UltraTreeNode node )
		{
			if ( node.Control != null && node.Control != this.Control )
				throw new Exception( SR.GetString( "LER_Exception_CantAddNodeThatBelongsToDifferentControl" ) );

			if (this.Control != null)
				this.Control.AddNodeKey(node, true);

			node.SetParent(this.parentNode);
			node.InternalSetOwningControl(this.Control, this.parentNode);
			SetLevelAndVerifyDescendantLevels(node);
			base.InternalInsert(index, node);
			
			if (this.Control != null)
			{
				this.Control.VisibleNodesManager.IsDirty = true;

				if (this.Control.UIElement != null)
					this.Control.UIElement.DirtyChildElements( true );
			}
		}

		/// <summary>
		/// The key is unregistered before the node leaves the list. ResetControl runs last because
		/// the TopNode and scroll handling below still read from the node.
		/// </summary>
		internal void InternalRemove(UltraTreeNode node)
		{
			if (this.Control != null)
				this.Control.RemoveNodeKey(node, true);

			//  Need to adjust the TopNode property if this node was the top node
			base.InternalRemove(node);

			// When the removed node was TopNode, the next visible node after it becomes the new
			// top.
			if (this.Control != null && node == this.Control.TopNode)
			{
				UltraTreeNode newTopNode = node.GetNextVisibleNode(true );
				if (newTopNode != null)
				{
					this.Control.TopNode = newTopNode;

					// If deleting the very first node and the list was scrolled, then reset the
					// scroll position so the second node items are scrolled into view when the
					// first node is deleted.
					//
					if ( node.Parent == null && 
						this.Control.Nodes.Count > 0 &&
						newTopNode == this.Control.Nodes[0] &&
						this.Control.IsVerticalScrollShown )
						this.Control.ScrollbarControl.VerticalScroll.Value = 0;
				}
			}

			// Once the root collection is empty, no active node or selection can remain.
			if (this.Control != null && this.Control.Nodes.Count == 0)
			{
				this.Control.ActiveNode = null;

				if (this.Control.SelectedNodes.Count > 0)
					this.Control.SelectedNodes.Clear();
			}

			if (this.Control != null)
			{
				this.Control.VisibleNodesManager.IsDirty = true;
				
				if (this.Control.UIElement != null)
					this.Control.UIElement.DirtyChildElements( true );
			}

			node.ResetControl();
		}

		/// <summary>
		/// When this collection runs out of visible nodes, the search continues in the parent's
		/// collection from the position just after the parent node, up to the root. It returns null
		/// only after the root collection is exhausted.
		/// </summary>
		internal UltraTreeNode GetNextVisibleNode( int nodeNumber )
		{
			// start at this index number and find the next node that is visible.
			for (int i = nodeNumber; i < this.Count; i++)
			{
				if (this[i].VisibleResolved)
					return this[i];
			}

			// this class might be a sub nodes collection! ask the parent nodes
			// collection from where to continue to look for next visible node.
			if (this.parentNode != null)
			{
				// if no parentNode of the current node hierarchy, get the next visible
				// node from the control's NodeCollection.
				if (this.parentNode.Parent == null)
					return this.Control.Nodes.GetNextVisibleNode( this.parentNode.Index + 1);
				else
				{
					// recursively go up back to the control's NodeCollection to
					// continue to look for next visible nodes.
					return this.parentNode.Parent.Nodes.GetNextVisibleNode( this.parentNode.Index + 1);
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the last visible node in the nodes collection. If no node is visible null will be returned.
		/// </summary>
		internal UltraTreeNode LastVisibleNode
		{
			get
			{
				// find the last visible node in the nodes collection.
				for (int i = this.Count - 1; i >= 0; i--)
				{
					if (this[i].VisibleResolved)
						return this[i];
				} 
				
				return null;
			}
		}

		internal UltraTreeNode ParentNode
		{
			get
			{
				return this.parentNode;
			}
		}

		/// <summary>
		/// Setting a new index first unchecks the node at the old index, then checks the node at
		/// the new one. Setting the same value does nothing. The stored value is a position, not a
		/// node reference, so it refers to whatever node sits at that position when it is next
		/// used.
		/// </summary>
		internal int CheckedOptionButtonIndex
		{
			get
			{
				return this.checkedOptionButtonIndex;
			}
			set
			{
				if (value != this.checkedOptionButtonIndex)
				{
					// First, unset the last Option button
					//
					if (this.checkedOptionButtonIndex != -1)
					{
						this[this.checkedOptionButtonIndex].OptionButtonCheckState = CheckState.Unchecked;
						this[this.checkedOptionButtonIndex].InternalSetCheckedState( CheckState.Unchecked );
					}

					this.checkedOptionButtonIndex = value;

					// now set the new option button
					if (this.checkedOptionButtonIndex > -1)
					{
						this[this.checkedOptionButtonIndex].OptionButtonCheckState = CheckState.Checked;
						this[this.checkedOptionButtonIndex].InternalSetCheckedState( CheckState.Checked );
					}
				}
			}
		}

		internal void ExpandAll()
		{
			ExpandAll( ExpandAllType.OnlyNodesWithChildren );
		}

		internal void ExpandAll( ExpandAllType expandType )
		{
			for (int i = 0; i < this.Count; i++)
				this[i].ExpandAll( expandType );
		}

		internal void ValidateKeyDoesNotExist(string key)
		{
			if (key != null && key.Length > 0 && this.Control != null)
				this.Control.ValidateKeyDoesNotExist(key);
		}

		/// <summary>
		/// Appends an array of nodes to the collection.
		/// </summary>
		/// <param name="nodes">The array of nodes to add to the collection.</param>
		public void AddRange(UltraTreeNode[] nodes)
		{
			// A null element throws with its index. Nodes added before that point stay in the
			// collection.
			if (nodes == null)
				throw new ArgumentException(SR.GetString("LE_ArgumentException_18"));

			for (int i = 0; i < nodes.Length; i++)
			{
				if (nodes[i] == null)
					throw new ArgumentException(SR.GetString("LER_Exception_1", i.ToString()));

				this.Add(nodes[i]);
			}
		}

		/// <summary>
		/// Every item is checked before any insertion, so an invalid element leaves the collection
		/// unchanged. Nodes go in consecutively from index, and a single change notification is
		/// raised at the end.
		/// </summary>
		internal void PasteNodes(int index, object[] nodes)
		{
			if (nodes == null)
				throw new ArgumentException(SR.GetString("LE_ArgumentException_18"));

			int i;

			for (i = 0; i < nodes.Length; i++)
			{
				if (nodes[i] as UltraTreeNode == null)
					throw new ArgumentException(SR.GetString("LER_Exception_1", i.ToString()));
			}

			for (i = 0; i < nodes.Length; i++)
			{
				UltraTreeNode node = nodes[i] as UltraTreeNode;
				this.InsertNodeHelper( index + i, node, false );
				node.InternalSetOwningControl(this.owningControl, this.parentNode);
			}

			this.NotifyPropChange( PropertyIds.Nodes );
		}

		/// <summary>
		/// Resets the cached value of ShowExpansionIndicators for all nodes. Resetting the value
		/// does not reevaluate nodes' ShowExpansionIndicator value until its asked for next time.
		/// </summary>
		internal void ResetForceSuppresionOfExpansionIndicator()
		{
			for (int i = 0; i < this.Count; i++)
				this[i].ResetForceSuppresionOfExpansionIndicator();
		}

		/// <summary>
		/// Resets the cached value of ShowExpansionIndicators for nodes at the specified level.
		/// </summary>
		internal void ResetForceSuppresionOfExpansionIndicator(int level)
		{
			for (int i = 0; i < this.Count; i++)
				this[i].ResetForceSuppresionOfExpansionIndicator(level);
		}

		#endregion //Methods

		#region Overrides

		#region Override (property)

		/// <summary>
		/// The Override object for the Nodes collection. Can be seen as the root override and
		/// not level specific (unless specified otherwise).  Use 
		/// <see cref="UltraTree.NodeLevelOverrides"/> collection to have 
		/// level specific options.
		/// </summary>
		/// <remarks>	 
		/// <para class="body">
		/// <i>Override()</i> is the collection of settings that are shared among all
		/// of the <see cref="UltraTreeNode"/> objects in the collection. When you set 
		/// an <see cref="UltraTreeNode"/>'s
		/// <see cref="UltraTreeNode.Override()"/> to a particular setting,
		/// that node will get its setting from its own  <see cref="UltraTreeNode.Override()"/>.  
		/// If an <b>Override</b> setting is
		/// not defined on a particular node, it will try to use the default setting
		/// defined on its <see cref="UltraTreeNodesCollection"/>'s <b>Override</b> property, or
		/// If an <b>Override</b> setting is
		/// not defined on a <see cref="UltraTreeNodesCollection"/> </b> and the node's level is level 0 then it will try to use the default setting
		/// off of the control's  <see cref="UltraTree.NodeLevelOverrides"/> for level 0, 
		/// or if an <b>Override</b> setting is
		/// not defined on a <see cref="UltraTreeNodesCollection"/> </b> and the node's level is more than 0, then it will try to use the default setting
		/// defined on its <see cref="UltraTreeNode"/>'s parent node's <b>Override</b> object, or
		/// if that is not defined, it will use the default settings defined 
		/// on its <see cref="UltraTreeNode"/>'s parent node's <see cref="UltraTreeNodesCollection"/>'s <b>Override</b> object, or
		/// if that is not defined, it will use the default settings defined
		/// on the control's <see cref="UltraTree.Override()"/>.
		/// </para>
		/// </remarks>
		[LocalizedDescription("LD_TreeNodesCollection_P_Override")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Override Override
		{
			get 
			{
				if ( null == this.overrideObj )
				{
					// Created on first access and subscribed, so reading Override marks
					// HasOverride as true from then on.
					this.overrideObj = new Override( this.Control );
					this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.overrideObj;
			}
			set
			{
				if ( value != this.overrideObj  )
				{
					if ( null != this.overrideObj )
						this.overrideObj.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					this.overrideObj = value;

					if ( null != this.overrideObj )
					{
						this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						this.overrideObj.InitControl( this.Control );
					}

					this.NotifyPropChange( PropertyIds.Override );
				}
			}
		}
		#endregion Override (property)

		#region HasOverride

		/// <summary>
		/// Returns true if the nodes has a valid override object.
		/// </summary>
		[Browsable(false)]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_TreeNodesCollection_P_HasOverride")]
		public bool HasOverride
		{
			get
			{ 
				return !( null == this.overrideObj );
			}
		}
		#endregion HasOverride

		#region ShouldSerializeOverride

		/// <summary>
		/// Indicates whether the override object  has modified properties
		/// (and should be serialized).
		/// </summary>
		/// <returns>True of the override object has modified properties.</returns>
		protected bool ShouldSerializeOverride()
		{
			return this.HasOverride && this.overrideObj.ShouldSerialize();
		}

		#endregion ShouldSerializeOverride

		#region ResetOverride

		/// <summary>
		/// Resets Override to a null reference (Nothing in Visual Basic).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOverride()
		{
			if ( this.HasOverride )
				this.overrideObj.Reset();
		}

		#endregion ResetOverride

		#endregion Overrides

		internal void ResetControl()
		{
			this.owningControl = null;
		}

		#region SortResolved

		/// <summary>
		/// Returns the sort type based on the node level override for this nodes collection. 
		/// This collection's override has highest priority.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_TreeNodesCollection_P_SortResolved")]
		public SortType SortResolved
		{
			// Priority order: this collection's Override if it explicitly sets Sort, then the node
			// level override for the level of the first node, then the control. An empty
			// collection has no first node, so it skips the level check. A collection with no
			// control resolves to None.
			get
			{
				if (this.HasOverride && this.Override.ShouldSerializeSort())
					return this.Override.Sort;

				if (this.Control != null && this.Count > 0 && this.Control.HasNodeLevelOverride(this[0].Level) &&
					this.Control.NodeLevelOverrides[this[0].Level].ShouldSerializeSort())
					return this.Control.NodeLevelOverrides[this[0].Level].Sort;

				if (this.Control != null)
					return this.Control.SortResolved;

				return SortType.None;
			}
		}

		#endregion //SortResolved

		#region SortComparerResolved

		/// <summary>
		/// Returns the sort comparer based on the node level override for this nodes collection. 
		/// This collection's override has highest priority.
		/// </summary>
		[Browsable(false)]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_TreeNodesCollection_P_SortComparerResolved")]
		public IComparer SortComparerResolved
		{
			// Resolved in the same priority order as SortResolved. The result is null when nothing
			// supplies a comparer.
			get
			{
				if (this.HasOverride && this.Override.ShouldSerializeSortComparer())
					return this.Override.SortComparer;

				if (this.Control != null && this.Count > 0 && this.Control.HasNodeLevelOverride(this[0].Level) &&
					this.Control.NodeLevelOverrides[this[0].Level].ShouldSerializeSortComparer())
					return this.Control.NodeLevelOverrides[this[0].Level].SortComparer;

				if (this.Control != null)
					return this.Control.SortComparerResolved;

				return null;
			}
		}

		#endregion //SortComparerResolved

		#region IComparer Interface Implementation

		#region Compare

		/// <summary>
		/// Used by List.Sort in Sort(). Unlike CompareNodeAtIndex, the Descending negation here
		/// applies to the resolved comparer's result as well as to the default CompareTo.
		/// </summary>
		int IComparer.Compare(object x, object y)
		{
			int result		   = 0;
			IComparer comparer = this.SortComparerResolved;

			if ( comparer != null )
				result = comparer.Compare( x, y );
			else
			{
				UltraTreeNode xNode = x as UltraTreeNode;
				UltraTreeNode yNode = y as UltraTreeNode;

				// Without a comparer, both items must be UltraTreeNode, because the cast goes
				// through IComparable.
				result              = ((IComparable)xNode).CompareTo( yNode );
			}

			return this.SortResolved == SortType.Descending ? -result : result;
		}

		#endregion Compare

		#endregion IComparer Interface Implementation

		#region IDeserializationCallback Members

		/// <summary>
		/// Event subscriptions are not restored by deserialization. Without re-attaching them here,
		/// property changes on the nodes or the Override would not reach this collection.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			foreach (UltraTreeNode node in this)
				node.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if (this.overrideObj != null)
				this.overrideObj.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}
		#endregion // IDeserializationCallback Members

		/// <summary>
		/// Levels come from the node's Parent when it has one, then from this collection's
		/// ParentNode, and otherwise 0. The method then recurses through all descendants. Each
		/// child has the node as its Parent, so it gets the node's level + 1 whichever collection
		/// makes the call.
		/// </summary>
		internal void SetLevelAndVerifyDescendantLevels( UltraTreeNode node )
		{
			UltraTreeNode parent = node.Parent;

			if (parent != null)
				node.SetLevel( parent.Level + 1 );
			else if (this.ParentNode != null)
				node.SetLevel( this.ParentNode.Level + 1 );
			else
				node.SetLevel(0);

			if (node.HasNodes)
			{
				TreeNodesCollection childNodes = node.Nodes;

				for (int i = 0; i < childNodes.Count; i++)
				{
					this.SetLevelAndVerifyDescendantLevels(childNodes[i]);
				}
			}
		}

		internal void AddRangeInternal(ICollection nodes)
		{
			this.List.AddRange(nodes);
		}

		#region ShouldSerialize

		/// <summary>
		/// A collection is written out only when it has nodes, a modified Override, or a tag.
		/// </summary>
		internal bool ShouldSerialize()
		{
			return this.Count > 0 || this.ShouldSerializeOverride() || this.ShouldSerializeTag();
		}
		#endregion ShouldSerialize

		bool System.Collections.IList.Contains( object item )
		{
			return this.Contains(item);
		}
	}
}
