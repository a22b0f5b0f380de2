using System;
using System.Collections;
using System.Drawing;

namespace Infragistics.Win.UltraWinTree
{
	#region VisibleNodesManager

	/// <summary>
	/// Keeps the flat list of nodes in display order, their VisibleIndex values and the total
	/// scroll size; the list is rebuilt lazily when dirty.
	/// </summary>
	internal class VisibleNodesManager
	{
		#region Private/Internal Vars

		// Holds reference to the tree
		private UltraTree treeControl;

		// Holds visible nodes list
		private ArrayList visibleNodes;

		// Indicates if the visible nodes list and scroll size is dirty
		private bool isDirty;
		
		// Indicates if the scroll size is dirty
		private bool isScrollSizeDirty;

        // Contains the size of the scrollable area. This is used to 
        // calculate overall horizontal and vertical scrolling area,
        // and is based on the contents of all of visible nodes.
        //
        private Size scrollSize = new Size(0, 0);
		#endregion Private/Internal Vars

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="treeControl">UltraTree control</param>
		internal VisibleNodesManager(UltraTree treeControl)
		{
			this.treeControl = treeControl;
		}

		#endregion Constructor

		#region Reinitialize
		/// <summary>
		/// Clears and rebuilds the visible nodes list
		/// </summary>
		private void Reinitialize()
		{
            // Clear visible nodes list
			//
			if (this.visibleNodes == null)
				return;
			
			this.visibleNodes.Clear();

			// We are doing a bunch of text sizing here, so enable graphics caching so the font and graphics used for
			// text sizing operations get cached. This results in faster text sizing.
			// 
			DrawUtility.BeginGraphicsCaching( );

			try
			{
                // Always reset scroll size to empty before calculating
                // nodes. Calculation doesn't need size but it has to add.
                //
                this.scrollSize.Height = 0;
                this.scrollSize.Width  = 0;
                // Cleared because this pass recomputes the scroll size in full.
                this.isScrollSizeDirty = false;

                // Cache the top node visible index, so we can re-use it post re-initializing
				// TopNode's property
                //
                int topNodeVisibleIndexCached = this.treeControl.TopNode == null ? 0 : this.treeControl.TopNode.VisibleIndex;

                // Add root nodes and all descendant nodes
				// 

				
				int count = this.treeControl.Nodes.Count;
				UltraTreeNode node;
				
				TreeNodesCollection col = this.treeControl.Nodes;
								 
				for ( int i = 0; i < count; i++ )
				{
					node = col[ i ];

					// A hidden root is skipped, but its children are still walked so each one gets
					// its index set to -1 or refreshed.
					if ( ! node.VisibleResolved )
					{
						node.VisibleIndex = -1;
					}
					else
					{
						// ArrayList.Add returns the new position, which becomes the node's index.
						node.VisibleIndex = this.visibleNodes.Add( node );
					
						scrollSize.Height += node.ItemHeightResolvedWithSpacing;
						// The width is the widest right edge, that is size plus left offset; for
						// example, 120 + 38 gives 158.
						scrollSize.Width = Math.Max(scrollSize.Width, node.Size.Width + node.OverallLeft);
					}

					if ( node.HasNodes )
						ProcessDescendantNodes( node );
                }
                
				// Recalculate the scrollbars, the nodes are added when calling the
				// above ProcessDescendantNodes.
				//
                DirtyScrollbars();

                // verify the top node
                //
                this.treeControl.VerifyTopNode(topNodeVisibleIndexCached);
			}
			finally
			{
				DrawUtility.EndGraphicsCaching( );
			}
		}
		#endregion Reinitialize

		#region ProcessDescendantNodes

		private void ProcessDescendantNodes( UltraTreeNode node )
		{
			UltraTreeNode childNode;

            // If no descendants return
            //
			if ( ! node.HasNodes )
				return;
		
			int count = node.Nodes.Count;
			TreeNodesCollection col = node.Nodes;
			for (int i = 0; i < count; i++) 
			{
				childNode = col[i];

				if ( this.IsNodeViewable( childNode ) )
				{
					// Assumes visibleNodes exists, since this getter does not recurse while
					// isDirty is already cleared.
					childNode.VisibleIndex = VisibleNodes.Add( childNode );
					
					// Add the node height to the scroll height.
					// 
					scrollSize.Height += childNode.ItemHeightResolvedWithSpacing;

                    // Adjust scrollSize.Width if the node contents goes over the
                    // scrollable area.
                    //
					scrollSize.Width = Math.Max(scrollSize.Width, 
						childNode.Size.Width + childNode.OverallLeft);
				}
				else
				{
					// UWT431
					// Set the visible index to -1 in case it wasn't viewable so that the visible indices are up
					// to date.
					//
					childNode.VisibleIndex = -1;
				}
                
                if ( childNode.HasNodes )
					ProcessDescendantNodes( childNode );
			}			
		}

		#endregion ProcessDescendantNodes

		#region VisibleNodes

		internal ArrayList VisibleNodes
		{
			get
			{
				// Extra capacity of 500 beyond the current node count reduces regrowth as nodes
				// are added.
				if ( this.visibleNodes == null )
					this.visibleNodes = new ArrayList( 
						this.TotalNodeCount + 500 );

				if ( this.isDirty )
				{
					// Cleared before Reinitialize, because Reinitialize reads VisibleNodes through
					// its helpers and would otherwise rebuild again.
					this.isDirty = false;
					this.Reinitialize();

                    // Increment the vertical position version since node positions 
                    // have changed.
                    this.treeControl.VerticalPositionVersion++;
				}
                else if ( this.isScrollSizeDirty )
                {
                    // IF the scroll size is dirty, recalc it only
                    //
                    this.RecalulateScrollSize();
                }
				return this.visibleNodes;
			}
		}

		#endregion VisibleNodes

		#region IsDirty

		internal bool IsDirty
		{
			get
			{
				return this.isDirty;
			}
			set
			{
				this.isDirty = value;
			}
		}

		#endregion IsDirty

		#region IsScrollSizeDirty

		internal bool IsScrollSizeDirty
		{
			get
			{
				return this.isScrollSizeDirty;
			}
			set
			{
				this.isScrollSizeDirty = value;
			}
		}

		#endregion IsScrollSizeDirty

		#region RecalulateScrollSize
		/// <summary>
		/// Sums only the nodes already in the list; the list order and indexes stay as they are.
		/// </summary>
		private void RecalulateScrollSize()
		{
            // Return, the scroll size is not dirty
            //
			if ( !this.isScrollSizeDirty )
				return;
            
			this.isScrollSizeDirty = false;
            
			this.scrollSize.Height = 0;
            this.scrollSize.Width  = 0;
            
			UltraTreeNode node = null;
            
			for ( int i = 0; i < this.VisibleNodes.Count; i++ )
			{
				// Height is summed and width is the largest right edge, as in Reinitialize.
				node = this.VisibleNodes[i] as UltraTreeNode;
			    this.scrollSize.Height += node.ItemHeightResolvedWithSpacing;
                this.scrollSize.Width = Math.Max(this.ScrollSize.Width, node.Size.Width + node.OverallLeft);
			}

            this.treeControl.ScrollbarControl.SetHScrollbarDirty(true);
            this.treeControl.ScrollbarControl.SetVScrollbarDirty(true);
            this.treeControl.ScrollbarControl.RecalcHScroll();
            this.treeControl.ScrollbarControl.RecalcVScroll();
		}
		#endregion RecalulateScrollSize

		#region TotalNodeCount
		/// <summary>
		/// Counts every node, hidden or collapsed, by walking the whole tree.
		/// </summary>
		internal int TotalNodeCount
		{
			get
			{

				int count = 0;
				TreeNodesCollection col = this.treeControl.Nodes;
				int rootCount = col.Count;

				for ( int i = 0; i < rootCount; i++ )
				{
					// Add descendants for each node to count.
					//
					count += this.GetNumberOfDescendants( col[i] );
				}

				// Don't forget to add the root count as well
				return count + rootCount;		
			}
		}
		#endregion TotalNodeCount

		#region GetNumberOfDescendants
		private int GetNumberOfDescendants( UltraTreeNode node )
		{

			if ( !node.HasNodes )
				return 0;
		
			int count = node.Nodes.Count;
			int total = 0;
			for ( int i = 0; i < count; i++ )
				total += this.GetNumberOfDescendants( node.Nodes[ i ] );
		
			return total + count;
		}
		#endregion GetNumberOfDescendants

		#region IsNodeViewable
		/// <summary>
		/// Indicates if the specified node is in view. Evaluates the specified node's
		/// parent to see if that is expanded and has all of its lineage visible.
		/// </summary>
		/// <param name="node">Node object to check if it's visible</param>
		/// 
		internal bool IsNodeViewable( UltraTreeNode node )
		{
			// A node is viewable only when it is visible and every ancestor is both visible and
			// expanded.
			if ( node == null )
				return false;

			// UWT279
			// If the node is not visible then it shouldn't be viewable.
			//
			if ( ! node.VisibleResolved )
				return false;
			
			// A root node is viewable if it is visible.
			//
			if ( node.Parent == null )
				return node.VisibleResolved;

			UltraTreeNode nodeToEvaluate = node.Parent;
			
			while ( nodeToEvaluate != null )
			{
                if ( ! nodeToEvaluate.VisibleResolved )
                {
                    node = null;
                    break;
                }
                
                // If we've found a parent that isn't expanded or
				// has a parent that isn't visible, break and set
				// the node pointer to null
				//
                if ( !nodeToEvaluate.Expanded )
				{
					node = null;
					break;
				}
				    
             
				nodeToEvaluate = nodeToEvaluate.Parent;
			}

			return node != null;
		}
		#endregion IsNodeViewable

		#region IsMetricsValid
		/// <summary>
		/// True when the visible nodes list and the scroll size are up to date.
		/// </summary>
		internal bool IsMetricsValid()
		{
			return !this.isDirty && !this.isScrollSizeDirty;
		}
		#endregion IsMetricsValid

		#region ScrollSize
		internal Size ScrollSize
		{
			get
			{
				return this.scrollSize;
			}
		}
		#endregion ScrollSize

		#region GetViewableDescendantNodes
		private void GetViewableDescendantNodes( UltraTreeNode node, ref ArrayList list )
		{
			if ( !node.HasNodes )
				return;
		
			int count = node.Nodes.Count;
			TreeNodesCollection col = node.Nodes;
			UltraTreeNode childNode;
			for ( int i = 0; i < count; i++ )
			{
				childNode = col[i];

				if ( IsNodeViewable( childNode ) )
				{
                    list.Add(childNode);
					
					// Add the node height to the scroll height.
                    // 
					scrollSize.Height += childNode.ItemHeightResolvedWithSpacing;

                    // Adjust scrollSize.Width if the node contents goes over the
                    // scrollable area.
                    //
					scrollSize.Width = Math.Max(scrollSize.Width, 
						childNode.Size.Width + childNode.OverallLeft);
				}
				else
				{
					// UWT431
					// Set the visible index to -1 in case it wasn't viewable so that the visible indices are up
					// to date.
					//
					childNode.VisibleIndex = -1;
				}
                
				if ( childNode.HasNodes )
					GetViewableDescendantNodes( childNode, ref list );
			}
		}
		#endregion GetViewableDescendantNodes

		#region ProcessExpandedStateChanged
		/// <summary>
		/// Perform necessary updating of tree when a node's
		/// expanded state has changed.
		/// </summary>
		/// <param name="node">The node whose expanded state changed.</param>
		/// <param name="expand">True if the node was expanded, false if it was collapsed.</param>
		internal void ProcessExpandedStateChanged( UltraTreeNode node, bool expand )
		{
			int count = 0;
			UltraTreeNode childNode = null;

			// When collapsing, the descendants form a contiguous run right after the node; the run
			// ends at the first entry whose level is not deeper.
			if ( expand == false )
			{
				bool processScrollSize = false;

				// Removing nodes from the visible nodes
				// list if they are descendants of the 
				// collapsing node
				//
				for ( int i = node.VisibleIndex + 1; i < this.VisibleNodes.Count; i++ )
				{
					childNode = this.VisibleNodes[ i ] as UltraTreeNode;

					if ( childNode.Level > node.Level )
					{
						// Node does not need to get recalced when it comes back into view.
						childNode.VisibleIndex = -1;
						scrollSize.Height -= childNode.ItemHeightResolvedWithSpacing;
						count++;
                        Size nodeSize = childNode.Size;

                        // If the width of the node is same as the maximum node width, we will need
                        // to recalc the width of each node
                        //
                        if ( nodeSize.Width + childNode.OverallLeft == scrollSize.Width )
                            processScrollSize = true;
					}
					
					if (childNode.Level <= node.Level)
						break;
				}

				// Remove the node chain from the visible nodes
				//
				this.VisibleNodes.RemoveRange( node.VisibleIndex + 1, count );

                // If we need to recalc the width of all the nodes, loop through and do it.
                //
                if (processScrollSize == true)
                {
                    scrollSize.Width = 0;

                    // Loop through the visible nodes array
                    //
                    for (int i = 0; i < this.VisibleNodes.Count; i++)
                    {
                        childNode = this.VisibleNodes[i] as UltraTreeNode;

                        // make sure the node visible index is set properly.
                        //
                        childNode.VisibleIndex = i;

                        scrollSize.Width = Math.Max(scrollSize.Width, 
                            childNode.Size.Width + childNode.OverallLeft);
                    }
                }
                else
                {
                    // Set the visible index properties for all of the 
                    // new nodes which need to be verified.
                    //
                    for ( int i = node.VisibleIndex + 1; i < this.VisibleNodes.Count; i++ )
                    {
                        childNode = this.VisibleNodes[ i ] as UltraTreeNode;
                        childNode.VisibleIndex = i;
                    }
                }

				// Dirty scrollbars
				//
				this.DirtyScrollbars();

				// We've processed the collapsed state of the node and
				// all of its descendants, so return.
				//
				return;
			}

			// If we're expanding, add the descendant
			// nodes to the visible list at the appropriate
			// location.
			//
			
			// Get the descendant count
			//
			count += this.GetNumberOfDescendants( node );

			ArrayList descendants = new ArrayList( count );

			// Get the descendants and add them to the list
			//
			this.GetViewableDescendantNodes( node, ref  descendants );			
			
			// Insert the descendants in to the visible list at the
			// appropriate location.
			//
			this.VisibleNodes.InsertRange( node.VisibleIndex + 1, descendants );
		
			// Go through the list and set the visible index properties for 
			// all of the new nodes which need to be verified.
			//
			for ( int i = node.VisibleIndex + 1; i < this.VisibleNodes.Count; i++ )
			{
				childNode = this.VisibleNodes[ i ] as UltraTreeNode;
				childNode.VisibleIndex = i;
                
                // Runs through to the end of the list, so nodes after the inserted range also have
                // their shifted indexes corrected.
                scrollSize.Width = Math.Max(scrollSize.Width, 
					childNode.Size.Width + childNode.OverallLeft);
			}

			// Dirty scrollbars
			//
			this.DirtyScrollbars();
		}
		#endregion ProcessExpandedStateChanged

		#region DirtyScrollbars
        private void DirtyScrollbars()
        {
            this.treeControl.ScrollbarControl.SetHScrollbarDirty(true);
            this.treeControl.ScrollbarControl.SetVScrollbarDirty(true);
            this.treeControl.ScrollbarControl.RecalcHScroll();
            this.treeControl.ScrollbarControl.RecalcVScroll();
        }
		#endregion DirtyScrollbars

	}
	#endregion VisibleNodesManager
}
