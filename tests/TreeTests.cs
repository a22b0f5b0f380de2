/*
 * Links nodes to their parents in mixed order and checks that a pre-order walk started from no
 * node raises VisitingNode once per node, with each parent before its children and the roots taken
 * in turn. The object passed to the walk reaches each handler call as e.Data.
 */
using System.Collections;
using Ixritra.PM.Collections;
using Xunit;

namespace Ixritra.Tests
{
    public class TreeTests
    {
        [Fact]
        public void PreOrderVisitsParentsBeforeChildrenFromEveryRoot()
        {
            Tree tree = new Tree(5);
            TreeNode b = tree.CreateNode("B", "B");
            TreeNode a = tree.CreateNode("A", "A");
            // AddLink takes the child first and the parent second, and a null parent makes the
            // node a root.
            tree.AddLink(b, a);
            tree.AddLink(a, null);
            tree.AddLink(tree.CreateNode("D", "D"), b);
            tree.AddLink(tree.CreateNode("E", "E"), a);
            tree.AddLink(tree.CreateNode("C", "C"), null);

            ArrayList visited = new ArrayList();
            tree.VisitingNode += delegate(object sender, Tree.TraversalEventArgs e) { ((ArrayList)e.Data).Add(e.Node.Data); };
            tree.PreOrderTraverse(null, visited, false);

            // Worked through: the roots come in link order, A and then C. B was linked under A
            // before E, and D hangs under B, which gives A, B, D, E, C.
            Assert.Equal(new object[] { "A", "B", "D", "E", "C" }, visited.ToArray());
            Assert.Same(b, tree.GetNode("B"));
            Assert.Null(tree.GetNode("X"));
        }
    }
}
