namespace DaltaNix.Helpers.UIControls.FieldbusControls
{
    partial class FieldbusJidLookupTable
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private OperationallyEnableableDataGridViewWithHelpBox.OperationallyEnableableDataGridViewWithHelpBox dataGridViewWithHelpBox1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewWithHelpBox1 = new OperationallyEnableableDataGridViewWithHelpBox.OperationallyEnableableDataGridViewWithHelpBox();
            this.SuspendLayout();
            // 
            // dataGridViewWithHelpBox1
            // 
            this.dataGridViewWithHelpBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewWithHelpBox1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewWithHelpBox1.Name = "dataGridViewWithHelpBox1";
            this.dataGridViewWithHelpBox1.Size = new System.Drawing.Size(800, 450);
            this.dataGridViewWithHelpBox1.SplitContainerTopPercent = 0.9;
            this.dataGridViewWithHelpBox1.TabIndex = 2;
            // 
            // FieldbusJidLookupTable
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridViewWithHelpBox1);
            this.Name = "FieldbusJidLookupTable";
            this.Text = "FieldbusJobIDLookupTable";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
