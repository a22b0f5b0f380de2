/*
 * Exercises the Infragistics UltraTree: keyboard and mouse input on a tree shown in a form, binary
 * save and load of settings and nodes, the level walks of NodeIterator, sorting by text, and key
 * uniqueness. Only the first test shows a form, and its layout gives the UI elements the
 * rectangles that clicks aim at. The other tests build trees that are never shown.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Ixritra.PM.MemberSelection;
using Xunit;

namespace Ixritra.Tests
{
    public class UltraTreeTests
    {
        // Hands keys and clicks to the tree as Windows would.
        private class TestTree : UltraTree
        {
            /// <summary>
            /// OnKeyDown is protected, so this method exposes it to feed a key straight into the
            /// tree's own key handling.
            /// </summary>
            public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }

            public void ClickOn(UIElement element)
            {
                Rectangle r = element.Rect;
                // Aims at the middle of the element. For a rectangle at (10, 20) that is 40 wide
                // and 16 high, the point is (30, 28). Both down and up are sent, so the tree sees
                // a whole left click.
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        /// <summary>
        /// The key doubles as the node text, so text assertions and key lookups name the same
        /// string.
        /// </summary>
        private static UltraTreeNode Add(TreeNodesCollection nodes, string key)
        {
            return nodes.Add(key, key);
        }

        [Fact]
        public void TreeExpandsMovesAndSelectsByKeyboardAndMouse()
        {
            using (Form form = new Form())
            {
                TestTree tree = new TestTree();
                tree.Dock = DockStyle.Fill;
                form.Controls.Add(tree);
                UltraTreeNode a = Add(tree.Nodes, "A");
                UltraTreeNode a1 = Add(a.Nodes, "A1");
                Add(a.Nodes, "A2");
                UltraTreeNode b = Add(tree.Nodes, "B");
                UltraTreeNode b1 = Add(b.Nodes, "B1");
                // The form is shown and its messages are pumped before any input, so the tree is
                // laid out before ClickOn looks up its elements.
                form.Show();
                Application.DoEvents();

                // With no active node yet, Down activates the first root, A.
                tree.Press(Keys.Down);
                Assert.Same(a, tree.ActiveNode);
                tree.Press(Keys.Right);
                Assert.True(a.Expanded);
                tree.Press(Keys.Down);
                Assert.Same(a1, tree.ActiveNode);
                Assert.True(a1.Selected);
                // A1 has no children, so Left moves up to its parent A. Subtract then collapses A.
                tree.Press(Keys.Left);
                Assert.Same(a, tree.ActiveNode);
                tree.Press(Keys.Subtract);
                Assert.False(a.Expanded);

                tree.ClickOn(tree.UIElement.GetDescendant(typeof(ExpansionIndicatorUIElement), b));
                Assert.True(b.Expanded);
                tree.ClickOn(tree.UIElement.GetDescendant(typeof(NodeTextUIElement), b1));
                Assert.Same(b1, tree.ActiveNode);
                // Clicking the text of B1 activates it and leaves it as the only selected node, so
                // A1 is no longer selected.
                Assert.Equal(new[] { b1 }, new ArrayList(tree.SelectedNodes).ToArray());

                // Shift+Delete cuts (not allowed here); it does not delete
                tree.Override.AllowDelete = DefaultableBoolean.True;
                tree.Press(Keys.Shift | Keys.Delete);
                Assert.Single(b.Nodes);
            }
        }

        [Fact]
        public void StreamerRestoresSettingsAndNodesIntoAnotherTree()
        {
            UltraTree source = new UltraTree();
            source.Indent = 25;
            source.ShowLines = false;
            source.Override.NodeStyle = NodeStyle.CheckBox;
            source.NodeLevelOverrides[1].Sort = SortType.Descending;
            source.NodeLevelOverrides[2].DrawImageBackground = DefaultableBoolean.False;
            source.Appearance.BackColor = Color.Beige;
            UltraTreeNode a = Add(source.Nodes, "A");
            a.Expanded = true;
            Add(a.Nodes, "A1").CheckedState = CheckState.Checked;

            MemoryStream stream = new MemoryStream();
            source.SaveAsBinary(stream);
            // Writing leaves the MemoryStream at its end, so it is rewound before the other tree
            // reads it.
            stream.Position = 0;
            UltraTree target = new UltraTree();
            target.LoadFromBinary(stream);

            Assert.Equal(25, target.Indent);
            Assert.False(target.ShowLines);
            Assert.Equal(NodeStyle.CheckBox, target.Override.NodeStyle);
            // NodeLevelOverrides is indexed by node level, and the settings for levels 1 and 2
            // must come back at the same indexes.
            Assert.Equal(SortType.Descending, target.NodeLevelOverrides[1].Sort);
            Assert.Equal(DefaultableBoolean.False, target.NodeLevelOverrides[2].DrawImageBackground);
            Assert.Equal(Color.Beige, target.Appearance.BackColor);
            // GetNodeByKey finds A1 below the root level, and the loaded node keeps its check
            // state and its depth.
            UltraTreeNode loaded = target.GetNodeByKey("A1");
            Assert.Equal(CheckState.Checked, loaded.CheckedState);
            Assert.Equal(1, loaded.Level);
            Assert.True(target.Nodes["A"].Expanded);
        }

        [Fact]
        public void NodeIteratorWalksLevels()
        {
            UltraTree tree = new UltraTree();
            UltraTreeNode root = Add(tree.Nodes, "R");
            UltraTreeNode a = Add(root.Nodes, "A");
            UltraTreeNode b = Add(root.Nodes, "B");
            UltraTreeNode a1 = Add(a.Nodes, "A1");
            UltraTreeNode a2 = Add(a.Nodes, "A2");
            // B has no children but is told to show an expansion indicator always. The leaf query
            // below is expected to leave it out.
            b.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
            NodeIterator iterator = new NodeIterator(root);

            // With true, the start node itself is included, and the nodes come out level by level
            // in child order.
            Assert.Equal(new[] { root, a, b, a1, a2 }, iterator.GetDescendants(true).ToArray());
            Assert.Equal(new[] { a1, a2 }, iterator.GetLeaves(false).ToArray());
            // Levels count from the roots of tree.Nodes, where R is level 0.
            Assert.Equal(new[] { a1, a2 }, iterator.GetAllAtLevel(tree.Nodes, 2).ToArray());
            Assert.Equal(new[] { a1, a2 }, iterator.GetNextLevels(1, 1, false).ToArray());
        }

        [Fact]
        public void SortedNodesTakeTheirPlaceByText()
        {
            UltraTree tree = new UltraTree();
            // With ascending sort on the tree-wide override, each node takes its place by text as
            // it is added.
            tree.Override.Sort = SortType.Ascending;
            Add(tree.Nodes, "C");
            Add(tree.Nodes, "A");
            Add(tree.Nodes, "E");
            // This node has its own key, E2, but the same text as E, and the tree keeps both.
            tree.Nodes.Add("E2", "E");
            Add(tree.Nodes, "B");

            Assert.Equal("A B C E E", string.Join(" ", new ArrayList(tree.Nodes).ToArray().Select(n => ((UltraTreeNode)n).Text)));
        }

        [Fact]
        public void DuplicateKeyIsRefused()
        {
            UltraTree tree = new UltraTree();
            // Keys must be unique across the whole tree, not only among siblings. X already sits
            // under A, so adding X at root level throws.
            Add(Add(tree.Nodes, "A").Nodes, "X");
            Assert.Throws<System.ArgumentException>(() => Add(tree.Nodes, "X"));
        }
    }
}
