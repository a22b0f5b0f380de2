/*
 * Collects nodes from an UltraTree subtree into ArrayLists. Each public method picks a filter and
 * hands a starting child collection to GetNodesByType, which walks breadth-first with a queue of
 * child collections. Results come out level by level, in collection order within each level.
 * Descendants, leaves and level ranges start from the stored node's children, while GetAllAtLevel
 * starts from whatever collection it is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTree;

namespace Ixritra.PM.MemberSelection
{
    /// <summary>
        /// Iterates the nodes below the node specified and returns them as descendants, leaves, nodes at one level
        /// or nodes within a range of levels
        /// </summary>
        public class NodeIterator
        {
            #region Constants
            /// <summary>
            /// Selects which test GetNodesByType applies to each visited node.
            /// </summary>
            private enum IterationType {
                Descendants = 0,
                AllAtSameLevel = 1,
                Leaves = 2,
                ByLevels = 3
            }
            #endregion

            #region Variables
            /// <summary>
            /// Root of the subtree searched; includeSelf adds this node itself to the result.
            /// </summary>
            private UltraTreeNode _node;
            #endregion

            #region Constructor
            public NodeIterator(UltraTreeNode node)
            {
                _node = node;
            }
            #endregion

            #region Methods
            public ArrayList GetDescendants(Boolean includeSelf)
            {
                return this.GetNodesByType(IterationType.Descendants, includeSelf, 0, 0, _node.Nodes);
            }

            public ArrayList GetLeaves(Boolean includeSelf)
            {
                return this.GetNodesByType(IterationType.Leaves, includeSelf, 0, 0, _node.Nodes);
            }

            /// <summary>
            /// Searches the given collection rather than the stored node's children, keeping only
            /// nodes whose Level equals level exactly; an empty collection returns an empty list at
            /// once.
            /// </summary>
            public ArrayList GetAllAtLevel(TreeNodesCollection nodes, int level)
            {
                ArrayList resultList = new ArrayList();
                if (nodes.Count == 0)
                {
                    return resultList;
                }
                return this.GetNodesByType(IterationType.AllAtSameLevel, false, level, 0, nodes);
            }

            public ArrayList GetNextLevels(int numLevels, int skipLevels, Boolean includeSelf)
            {
                // Example: _node.Level 1, skipLevels 0, numLevels 2 gives minLevel 2 and maxLevel
                // 3; numLevels 0 makes maxLevel below minLevel, so nothing matches.
                int minLevel = _node.Level + skipLevels + 1;
                int maxLevel = (minLevel + numLevels) - 1;
                return this.GetNodesByType(IterationType.ByLevels, includeSelf, minLevel, maxLevel, _node.Nodes);
            }

            /// <summary>
            /// Breadth-first walk: test every node in the current collection, enqueue each
            /// non-empty child collection, then dequeue the next one until the queue is empty.
            /// </summary>
            private ArrayList GetNodesByType(IterationType iterationType, Boolean includeSelf, int minLevel, int maxLevel, TreeNodesCollection nodeCollection)
            {
                ArrayList resultList = new ArrayList();
                // The root goes first and is not filtered, so GetLeaves(true) includes it even
                // when it has children.
                if (includeSelf)
                {
                    resultList.Add(_node);
                }
                Queue queue = new Queue();
                Boolean isComplete = false;
                while (!isComplete)
                {                    
                    foreach (UltraTreeNode node in nodeCollection)
                    {
                        switch (iterationType)
                        {
                            case IterationType.Descendants:
                                resultList.Add(node);
                                break;

                            case IterationType.AllAtSameLevel:
                                if (node.Level == minLevel)
                                {
                                    resultList.Add(node);
                                }
                                break;

                            case IterationType.Leaves:
                                // A node forced to always show an expansion indicator counts as
                                // having children, so it is not treated as a leaf even with no
                                // nodes loaded.
                                if (!node.HasOverride || (node.Override.ShowExpansionIndicator != ShowExpansionIndicator.Always))
                                {
                                    if (!node.HasNodes)
                                    {
                                        resultList.Add(node);
                                    }
                                }
                                break;

                            case IterationType.ByLevels:
                                if ((node.Level >= minLevel) && (node.Level <= maxLevel))
                                {
                                    resultList.Add(node);
                                }
                                break;
                        }
                        // Children are queued whatever the filter decides, so the whole subtree is
                        // visited even below maxLevel.
                        if (node.HasNodes)
                        {
                            queue.Enqueue(node.Nodes);
                        }
                    }
                    // Once the queue is empty, every reachable node has been tested.
                    if (queue.Count > 0)
                    {
                        nodeCollection = (TreeNodesCollection)queue.Dequeue();
                        continue;
                    }
                    isComplete = true;
                }
                return resultList;
            }
            #endregion
        }
}
