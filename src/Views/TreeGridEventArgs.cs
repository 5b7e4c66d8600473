using System.ComponentModel;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Base class for the derived TreeGridNode events
    /// </summary>
    public class TreeGridNodeEventBase
    {
        /// <summary>
        /// Reference to the triggering node.
        /// </summary>
        TreeGridNode _node;

        /// <summary>
        /// Create a new instance of Event Base class
        /// </summary>
        /// <param name="node">Reference of the triggering node</param>
        public TreeGridNodeEventBase(TreeGridNode node)
        {
            // Stored as given; a null node is not rejected.
            _node = node;
        }

        /// <summary>
        /// Get the reference of the triggering node.
        /// </summary>
        public TreeGridNode Node
        {
            get { return _node; }
        }
    }

    /// <summary>
    /// Event used for the Collapsing event of the TreeGridControl.  Derived from CancelEventArgs
    /// </summary>
    public class CollapsingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Reference to the triggering node
        /// </summary>
        private TreeGridNode _node;

        /// <summary>
        /// Unused ctor
        /// </summary>
        CollapsingEventArgs()
        {
        }

        /// <summary>
        /// Create a new event args.
        /// </summary>
        /// <param name="node">Reference to the node</param>
        public CollapsingEventArgs(TreeGridNode node)
        {
            // CancelEventArgs lets a handler set Cancel so the node does not collapse.
            _node = node;
        }

        /// <summary>
        /// Reference to the TreeGridNode that has raised the event.
        /// </summary>
        public TreeGridNode Node
        {
            get { return _node; }
        }
    }

    /// <summary>
    /// Simple derived event based on base class
    /// </summary>
    public class CollapsedEventArgs : TreeGridNodeEventBase
    {
        /// <summary>
        /// Create a new Event class
        /// </summary>
        /// <param name="node">Reference to the node that raised the event</param>
        public CollapsedEventArgs(TreeGridNode node) : base(node) { }
    }

    /// <summary>
    /// Event used for the Expanding event.  Derived from CancelEventArgs
    /// </summary>
    public class ExpandingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Reference to the triggering node
        /// </summary>
        private TreeGridNode _node;

        /// <summary>
        /// Unused ctor
        /// </summary>
        ExpandingEventArgs()
        {
        }

        /// <summary>
        /// Create a new event args.
        /// </summary>
        /// <param name="node">Reference to the node</param>
        public ExpandingEventArgs(TreeGridNode node)
        {
            // CancelEventArgs lets a handler set Cancel so the node does not expand.
            _node = node;
        }

        /// <summary>
        /// Reference to the TreeGridNode that has raised the event.
        /// </summary>
        public TreeGridNode Node
        {
            get { return _node; }
        }
    }

    /// <summary>
    /// Simple derived event based on base class
    /// </summary>
    public class ExpandedEventArgs : TreeGridNodeEventBase
    {
        /// <summary>
        /// Create a new Event class
        /// </summary>
        /// <param name="node">Reference to the node that raised the event</param>
        public ExpandedEventArgs(TreeGridNode node) : base(node) { }
    }
}
