using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// A DataGridView whose rows are <see cref="TreeGridNode"/>s that hold child nodes. The nodes
    /// are indented in the <see cref="TreeGridColumn"/>, and clicking a node's plus or minus sign
    /// expands or collapses it.
    /// </summary>
    public class TreeGridView : DataGridView
    {
        #region Fields

        private readonly TreeGridNodeCollection _nodes;
        private bool _showLines;

        #endregion

        #region Events

        public event ExpandingEventHandler NodeExpanding;
        public event ExpandedEventHandler NodeExpanded;
        public event CollapsingEventHandler NodeCollapsing;
        public event CollapsedEventHandler NodeCollapsed;

        #endregion

        #region Constructors

        public TreeGridView()
        {
            _nodes = new TreeGridNodeCollection(this, null);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The nodes at the top of the tree.
        /// </summary>
        public TreeGridNodeCollection Nodes
        {
            get { return _nodes; }
        }

        /// <summary>
        /// The node of the current cell, or null.
        /// </summary>
        public TreeGridNode CurrentNode
        {
            get { return CurrentRow as TreeGridNode; }
        }

        /// <summary>
        /// Whether lines join the nodes to their parents.
        /// </summary>
        public bool ShowLines
        {
            get { return _showLines; }
            set
            {
                _showLines = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Images of the nodes.
        /// </summary>
        public ImageList ImageList { get; set; }

        #endregion

        #region Node rows

        /// <summary>
        /// Inserts the node's row after the rows above it in the tree, then the rows of its
        /// expanded children.
        /// </summary>
        internal void ShowNode(TreeGridNode node)
        {
            if (node.IsShown)
            {
                return;
            }
            int index = RowIndexAfter(PreviousNode(node));
            if (index >= Rows.Count)
            {
                Rows.Add(node);
            }
            else
            {
                Rows.Insert(index, node);
            }
            if (node.IsExpanded)
            {
                foreach (TreeGridNode child in node.Nodes)
                {
                    ShowNode(child);
                }
            }
        }

        /// <summary>
        /// Removes the rows of the node and of its children.
        /// </summary>
        internal void HideNode(TreeGridNode node)
        {
            foreach (TreeGridNode child in node.Nodes)
            {
                HideNode(child);
            }
            if (node.IsShown)
            {
                Rows.Remove(node);
            }
        }

        internal void OnNodeExpanding(ExpandingEventArgs e)
        {
            if (NodeExpanding != null)
            {
                NodeExpanding(this, e);
            }
        }

        internal void OnNodeExpanded(ExpandedEventArgs e)
        {
            if (NodeExpanded != null)
            {
                NodeExpanded(this, e);
            }
        }

        internal void OnNodeCollapsing(CollapsingEventArgs e)
        {
            if (NodeCollapsing != null)
            {
                NodeCollapsing(this, e);
            }
        }

        internal void OnNodeCollapsed(CollapsedEventArgs e)
        {
            if (NodeCollapsed != null)
            {
                NodeCollapsed(this, e);
            }
        }

        /// <summary>
        /// The shown sibling before the node, else its parent; null for the first node of the tree.
        /// </summary>
        private TreeGridNode PreviousNode(TreeGridNode node)
        {
            TreeGridNodeCollection siblings = node.ParentNode == null ? _nodes : node.ParentNode.Nodes;
            TreeGridNode previous = node.ParentNode;
            foreach (TreeGridNode sibling in siblings)
            {
                if (ReferenceEquals(sibling, node))
                {
                    break;
                }
                if (sibling.IsShown)
                {
                    previous = sibling;
                }
            }
            return previous;
        }

        /// <summary>
        /// The row index after the node and its shown children; 0 without a node.
        /// </summary>
        private static int RowIndexAfter(TreeGridNode node)
        {
            if (node == null)
            {
                return 0;
            }
            int index = node.Index + 1;
            foreach (TreeGridNode child in node.Nodes)
            {
                if (child.IsShown)
                {
                    index = RowIndexAfter(child);
                }
            }
            return index;
        }

        #endregion
    }

    /// <summary>
    /// The child nodes of a node, or the top nodes of a grid. Adding a node shows its row when the
    /// nodes above it are expanded; removing it removes its rows.
    /// </summary>
    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly List<TreeGridNode> _list = new List<TreeGridNode>();
        private readonly TreeGridView _grid;
        private readonly TreeGridNode _owner;

        internal TreeGridNodeCollection(TreeGridView grid, TreeGridNode owner)
        {
            _grid = grid;
            _owner = owner;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public TreeGridNode this[int index]
        {
            get { return _list[index]; }
        }

        public void Add(TreeGridNode node)
        {
            node.ParentNode = _owner;
            _list.Add(node);
            TreeGridView grid = _grid ?? _owner.ParentTreeGrid;
            if (node.ParentTreeGrid == null)
            {
                node.ParentTreeGrid = grid;
            }
            if (grid != null && (_owner == null || (_owner.IsShown && _owner.IsExpanded)))
            {
                grid.ShowNode(node);
            }
        }

        public bool Remove(TreeGridNode node)
        {
            if (!_list.Contains(node))
            {
                return false;
            }
            TreeGridView grid = node.ParentTreeGrid;
            if (grid != null)
            {
                grid.HideNode(node);
            }
            node.ParentNode = null;
            return _list.Remove(node);
        }

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
