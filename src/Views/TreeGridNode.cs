using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// A row of a <see cref="TreeGridView"/> that can hold child rows. A node is shown in the grid
    /// while every node above it is expanded; a collapsed node keeps its children and their cells.
    /// </summary>
    public class TreeGridNode : DataGridViewRow
    {
        #region Fields

        private readonly TreeGridNodeCollection _nodes;
        private TreeGridView _owner;
        private bool _isExpanded = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a node; its cells are created when it is added to a grid.
        /// </summary>
        public TreeGridNode()
        {
            _nodes = new TreeGridNodeCollection(null, this);
            Cells.CollectionChanged += HandleCellsChanged;
        }

        /// <summary>
        /// Creates a node with the cells of the grid it will be shown in.
        /// </summary>
        /// <param name="owner">The grid the node belongs to.</param>
        public TreeGridNode(TreeGridView owner) : this()
        {
            _owner = owner;
            if (owner != null)
            {
                CreateCells(owner);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The child nodes.
        /// </summary>
        public TreeGridNodeCollection Nodes
        {
            get { return _nodes; }
        }

        /// <summary>
        /// The node that holds this one; null for a node at the top of the tree.
        /// </summary>
        public TreeGridNode ParentNode { get; internal set; }

        /// <summary>
        /// The grid the node belongs to.
        /// </summary>
        public TreeGridView ParentTreeGrid
        {
            get
            {
                if (_owner == null && ParentNode != null)
                {
                    return ParentNode.ParentTreeGrid;
                }
                return _owner;
            }
            internal set { _owner = value; }
        }

        /// <summary>
        /// The depth of the node: 0 at the top of the tree.
        /// </summary>
        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        /// <summary>
        /// Whether the child nodes are shown.
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
        }

        /// <summary>
        /// Whether the node is a row of its grid now.
        /// </summary>
        internal bool IsShown
        {
            get { return DataGridView != null; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the child nodes; returns false when a handler of NodeExpanding cancels it.
        /// </summary>
        public bool Expand()
        {
            if (_isExpanded)
            {
                return true;
            }
            TreeGridView grid = ParentTreeGrid;
            ExpandingEventArgs expanding = new ExpandingEventArgs(this);
            if (grid != null)
            {
                grid.OnNodeExpanding(expanding);
            }
            if (expanding.Cancel)
            {
                return false;
            }
            _isExpanded = true;
            if (grid != null)
            {
                if (IsShown)
                {
                    foreach (TreeGridNode child in _nodes)
                    {
                        grid.ShowNode(child);
                    }
                }
                grid.OnNodeExpanded(new ExpandedEventArgs(this));
            }
            return true;
        }

        /// <summary>
        /// Hides the child nodes; returns false when a handler of NodeCollapsing cancels it.
        /// </summary>
        public bool Collapse()
        {
            if (!_isExpanded)
            {
                return true;
            }
            TreeGridView grid = ParentTreeGrid;
            CollapsingEventArgs collapsing = new CollapsingEventArgs(this);
            if (grid != null)
            {
                grid.OnNodeCollapsing(collapsing);
            }
            if (collapsing.Cancel)
            {
                return false;
            }
            _isExpanded = false;
            if (grid != null)
            {
                foreach (TreeGridNode child in _nodes)
                {
                    grid.HideNode(child);
                }
                grid.OnNodeCollapsed(new CollapsedEventArgs(this));
            }
            return true;
        }

        /// <summary>
        /// Keeps one cell a column when a cell is replaced: Mono's cell collection inserts the new
        /// cell before the one it replaces, so that one is removed here.
        /// </summary>
        private void HandleCellsChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            TreeGridView grid = ParentTreeGrid;
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add && grid != null && Cells.Count > grid.Columns.Count)
            {
                int index = Cells.IndexOf((DataGridViewCell)e.Element);
                if (index >= 0 && index + 1 < Cells.Count)
                {
                    Cells.RemoveAt(index + 1);
                }
            }
        }

        #endregion
    }
}
