/*
 * Builds a TreeGridView with one tree column and nested nodes, then checks that the grid's rows
 * list only the visible nodes in depth-first order. It also checks that a node added under a
 * collapsed parent stays hidden until Expand, the order of the collapse and expand events, that
 * removing a node takes its subtree's rows with it, and that the current cell maps back to its
 * node.
 */
using System.Linq;
using System.Windows.Forms;
using Mx80HARTGatewayGUI.Views;
using Xunit;

namespace Mx80HARTGatewayGUI.Tests
{
    public class TreeGridViewTests
    {
        [Fact]
        public void NestedNodesAreAddedRemovedExpandedAndCollapsed()
        {
            // Without this, the new-row placeholder would be an extra row and Names would end with
            // an empty entry.
            TreeGridView grid = new TreeGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new TreeGridColumn { Name = "Name" });
            string events = string.Empty;
            // All handlers append to one string, so the final assert checks both the order of the
            // events and how many fired.
            grid.NodeCollapsing += (s, e) => events += "collapsing " + e.Node.Cells[0].Value + ";";
            grid.NodeCollapsed += (s, e) => events += "collapsed;";
            grid.NodeExpanding += (s, e) => events += "expanding;";
            grid.NodeExpanded += (s, e) => events += "expanded;";

            TreeGridNode a = Node(grid, "A");
            grid.Nodes.Add(a);
            TreeGridNode b = Node(grid, "B");
            grid.Nodes.Add(b);
            TreeGridNode a1 = Node(grid, "A1");
            a.Nodes.Add(a1);
            TreeGridNode a2 = Node(grid, "A2");
            a.Nodes.Add(a2);
            a2.Nodes.Add(Node(grid, "A2a"));
            // Children and the grandchild of A appear before its sibling B.
            Assert.Equal("A A1 A2 A2a B", Names(grid));
            Assert.Same(grid, a2.Nodes[0].ParentTreeGrid);
            Assert.Equal(2, a2.Nodes[0].Level);

            a.Collapse();
            Assert.Equal("A B", Names(grid));
            // A1a gets no row while A is collapsed and appears only after A.Expand.
            a1.Nodes.Add(Node(grid, "A1a"));
            Assert.Equal("A B", Names(grid));
            a.Expand();
            Assert.Equal("A A1 A1a A2 A2a B", Names(grid));
            Assert.Equal("collapsing A;collapsed;expanding;expanded;", events);

            // Removing A1 also removes the row of its child A1a.
            Assert.True(a.Nodes.Remove(a1));
            Assert.Equal("A A2 A2a B", Names(grid));
            grid.CurrentCell = a2.Cells[0];
            Assert.Same(a2, grid.CurrentNode);
        }

        private static TreeGridNode Node(TreeGridView grid, string name)
        {
            TreeGridNode node = new TreeGridNode(grid);
            node.Cells[0].Value = name;
            return node;
        }

        private static string Names(TreeGridView grid)
        {
            // Reads column 0 of every row in row order, which yields only the nodes currently
            // shown.
            return string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }
    }
}
