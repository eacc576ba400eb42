/*
 * Keeps a multi-node selection on top of the tree view's single selection by listing chosen nodes
 * in selectedNodes and painting them in the system highlight colours. On each selection,
 * OnAfterSelect reads the modifier keys and routes to Mark, Unmark, ClearSelection or MarkRange.
 * lastNode is the anchor that Shift ranges start from. Greying the tree for the operational state
 * changes ForeColor, which Unmark also uses to restore nodes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers.UIControls.OperationallyEnableable;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Tree view where Ctrl+click adds or removes a node from the selection and Shift+click selects
    /// the visible nodes between the last clicked node and this one. SelectedNodes holds the
    /// selection (setting null clears it); SelectedNode is the last node clicked. While not
    /// operationally enabled the tree is drawn in grey.
    /// </summary>
    public class MultiSelectTreeview : TreeView, IControlOperationallyEnabled
    {
        /// <summary>
        /// Nodes in the order they were marked; Mark adds each node at most once, so the list and
        /// the highlight colours stay in step.
        /// </summary>
        private List<TreeNode> selectedNodes = new List<TreeNode>();
        private TreeNode lastNode;
        private bool isOperationallyEnabled = true;
        /// <summary>
        /// The ForeColor to restore on re-enabling; it is saved only on the change to disabled.
        /// </summary>
        private Color operationalForeColor;

        public List<TreeNode> SelectedNodes
        {
            get { return selectedNodes; }
            set
            {
                // Replacing the selection unhighlights the old nodes first; a null value leaves
                // the selection empty.
                ClearSelection();
                if (value != null)
                {
                    foreach (TreeNode node in value)
                        Mark(node);
                }
            }
        }

        public new TreeNode SelectedNode
        {
            get { return base.SelectedNode; }
            set
            {
                ClearSelection();
                if (value != null)
                    Mark(value);
                // Also becomes the anchor for the next Shift+click.
                lastNode = value;
                base.SelectedNode = value;
            }
        }

        public bool IsOperationallyEnabled
        {
            get { return isOperationallyEnabled; }
            set
            {
                // Returning on an unchanged value keeps a second false from saving Gray as the
                // colour to restore.
                if (value == isOperationallyEnabled)
                    return;
                if (!value)
                    operationalForeColor = ForeColor;
                isOperationallyEnabled = value;
                ForeColor = value ? operationalForeColor : Color.Gray;
            }
        }

        /// <summary>Raised on a mouse press before the tree acts on it, and on its release.</summary>
        public event MouseEventHandler MouseDownTreeView;

        public event MouseEventHandler MouseUpTreeView;

        /// <summary>The texts of all nodes, at any depth.</summary>
        public List<string> NodeNames
        {
            get
            {
                List<string> names = new List<string>();
                foreach (TreeNode node in Utils.GetTreeNodes(Nodes))
                    names.Add(node.Text);
                return names;
            }
        }

        /// <summary>The first node, at any depth, showing the given text; null if none does.</summary>
        public TreeNode FindNodeByName(string name)
        {
            foreach (TreeNode node in Utils.GetTreeNodes(Nodes))
            {
                if (node.Text == name)
                    return node;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // This event fires before the base handler runs, whereas MouseUpTreeView fires after
            // it.
            MouseDownTreeView?.Invoke(this, e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MouseUpTreeView?.Invoke(this, e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                // A Ctrl+click toggles only this node and leaves the rest of the selection as it
                // is.
                if (selectedNodes.Contains(node))
                    Unmark(node);
                else
                    Mark(node);
            }
            else if ((ModifierKeys & Keys.Shift) == Keys.Shift && lastNode != null && lastNode.TreeView == this)
            {
                ClearSelection();
                MarkRange(lastNode, node);
            }
            else
            {
                ClearSelection();
                Mark(node);
            }

            // Shift+clicks leave the anchor alone, so clicking A, then Shift+clicking D, then
            // Shift+clicking B selects A to B, not D to B.
            if ((ModifierKeys & Keys.Shift) != Keys.Shift)
                lastNode = node;
            base.OnAfterSelect(e);
        }

        private void MarkRange(TreeNode from, TreeNode to)
        {
            // The direction comes from the nodes' screen positions, and the walk follows visible
            // nodes, so if the target is never reached, marking runs on to the last or first
            // visible node.
            bool down = from.Bounds.Top <= to.Bounds.Top;
            TreeNode node = from;
            while (node != null)
            {
                Mark(node);
                if (node == to)
                    return;
                node = down ? node.NextVisibleNode : node.PrevVisibleNode;
            }
        }

        private void Mark(TreeNode node)
        {
            if (selectedNodes.Contains(node))
                return;
            selectedNodes.Add(node);
            node.BackColor = SystemColors.Highlight;
            node.ForeColor = SystemColors.HighlightText;
        }

        private void Unmark(TreeNode node)
        {
            selectedNodes.Remove(node);
            // Restores the tree's current colours, which are grey while the tree is not
            // operationally enabled.
            node.BackColor = BackColor;
            node.ForeColor = ForeColor;
        }

        private void ClearSelection()
        {
            // Iterates over a copy because Unmark removes nodes from selectedNodes, and changing a
            // List while enumerating it throws.
            foreach (TreeNode node in selectedNodes.ToArray())
                Unmark(node);
        }
    }
}
