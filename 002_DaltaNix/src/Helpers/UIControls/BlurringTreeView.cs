/*
 * Extends TreeView with designer-visible color and timeout settings, and lets callers report a
 * newly added node so that Utils.BlurringFunc runs for it asynchronously. The settings are plain
 * fields, read each time NodeAdded is called, so changes apply to later nodes only.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    public class BlurringTreeView : TreeView
    {
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Sets or gets the Color to be retained after the timeout")]
        public Color CellColorToRetain { get { return m_cellColorToRetain; } set { m_cellColorToRetain = value; } }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Sets or gets the Color to be Changed on the text change")]
        public Color ColorToChange { get { return m_colorToChange; } set { m_colorToChange = value; } }

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Sets or gets the timeout after which the color has to be retained (seconds)")]
        public int Timeout { get { return m_timeOut; } set { m_timeOut = value; } }

        public BlurringTreeView()
        {
            InitializeComponent();
        }

        public void NodeAdded(TreeNode node)
        {
            // The control does not call this itself. IsSelected and the current field values are
            // captured when this is called, not when the asynchronous call runs.
            EventHelper.AsyncFire(new GenericDelegate<TreeNode, int, Color, bool>(Utils.BlurringFunc), node, m_timeOut, m_colorToChange, node.IsSelected);
        }

        private Color m_cellColorToRetain = Color.White;
        private Color m_colorToChange = Color.Orange;
        private int m_timeOut = 1000;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer code assigns it, so the null check guards
            // the explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
    }
}
