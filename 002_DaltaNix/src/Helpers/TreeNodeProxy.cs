using System;
using System.Windows.Forms;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Class <code>TreeNodeProxy</code> serves as a "wrapper" class around 
    /// Windows Forms' <c>TreeNode</c> object.
    /// </summary>
    public class TreeNodeProxy
    {
        /// <summary>
        /// Property <code>Tag</code> is application specific.  It holds the
        /// <c>Tag</c> of the wrapped node.
        /// </summary>
        public object Tag { get; private set; }

        /// <summary>
        /// Property <code>TagAsNodeType</code> is an enumeration of various
        /// node type descriptors that are contained in the <c>NodeType</c>
        /// enumeration. 
        /// </summary>
        public NodeType TagAsNodeType { get; private set; }
        
        /// <summary>
        /// Gets the zero-based index of the tree node in the parent node's 
        /// <code>TreeNodeCollection</code> instance.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Gets the original TreeNode.
        /// </summary>
        public TreeNode Node { get; private set; }

        /// <summary>
        /// Gets the Parent <code>TreeNode</code> of the <code>TreeNode</code>.
        /// </summary>
        public TreeNode TreeParent { get; private set; }

        /// <summary>
        /// The Parent <code>TreeNode</code> of the source node used for calculations.
        /// </summary>
        /// <example>
        /// If the TreeNode is part of a group, this property returns the <code>TreeNode</code> for the group.
        /// If the <code>TreeNode</code> is not part of a group this property returns the <code>TreeNode</code> for the parent.
        /// </example>
        public TreeNode ProcessingParent { get; private set; }

        /// <summary>
        /// Gets whether or not the Node is a part of a group.
        /// </summary>
        public bool IsGroupNode { get; private set; }

        /// <summary>
        /// Gets whether or not the node has a parent TreeNode.
        /// </summary>
        public bool HasParent
        {
            get
            {
                return TreeParent != null;
            }
        }

        /// <summary>
        /// Gets whether or not the node is the root.
        /// </summary>
        public bool IsRoot
        {
            get
            {
                // A proxy built from a null node also reports IsRoot as true, because TreeParent
                // stays null.
                return !HasParent;
            }
        }

        /// <summary>
        /// Constructor for class <code>TreeNodeProxy</code> constructs a <code>TreeNodeProxy</code>
        /// given a Windows Forms' <c>TreeNode</c> object as input.
        /// </summary>
        /// <param name="node">
        ///  <c>TreeNode</c> object to "wrap" with proxy methods.
        /// </param>
        public TreeNodeProxy(TreeNode node)
        {
            // Node is stored even when null; all other properties then keep their defaults, so
            // TagAsNodeType is the enum default and HasParent is false.
            Node = node;

            if (node != null)
            {
                Tag = node.Tag;
                // A Tag that is not a NodeType (including a null Tag) is treated as the job (root) node rather
                // than throwing on the cast.
                TagAsNodeType = (node.Tag is NodeType? (NodeType)node.Tag: NodeType.JobNode);
                IsGroupNode = TagAsNodeType.IsGroupNode();
                // Index is captured once here; moving the node later does not update this proxy.
                Index = node.Index;
                TreeParent = node.Parent;
                // A group node is its own processing parent, so children of a group resolve to the
                // group rather than to the group's parent.
                ProcessingParent = (TagAsNodeType.IsGroupNode() ? node : node.Parent);
            }
        }
    }
}
