namespace DaltaNix
{
    partial class ViewClipboard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.daltaNixButtonClose = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageProcessingData = new System.Windows.Forms.TabPage();
            this.propertyGridProcessingData = new System.Windows.Forms.PropertyGrid();
            this.tabPageNodes = new System.Windows.Forms.TabPage();
            this.listBoxNodes = new System.Windows.Forms.ListBox();
            this.tabPagePose = new System.Windows.Forms.TabPage();
            this.propertyGridPoseCenter = new System.Windows.Forms.PropertyGrid();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageProcessingData.SuspendLayout();
            this.tabPageNodes.SuspendLayout();
            this.tabPagePose.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.daltaNixButtonClose, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(470, 457);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // daltaNixButtonClose
            // 
            this.daltaNixButtonClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.daltaNixButtonClose.AutoSize = true;
            this.daltaNixButtonClose.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.daltaNixButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonClose.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonClose.Location = new System.Drawing.Point(187, 426);
            this.daltaNixButtonClose.Name = "daltaNixButtonClose";
            this.daltaNixButtonClose.Size = new System.Drawing.Size(95, 25);
            this.daltaNixButtonClose.TabIndex = 0;
            this.daltaNixButtonClose.Text = "Close";
            this.daltaNixButtonClose.UseVisualStyleBackColor = false;
            this.daltaNixButtonClose.Click += new System.EventHandler(this.daltaNixButtonClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPageProcessingData);
            this.tabControl1.Controls.Add(this.tabPageNodes);
            this.tabControl1.Controls.Add(this.tabPagePose);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(464, 415);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageProcessingData
            // 
            this.tabPageProcessingData.BackColor = System.Drawing.Color.White;
            this.tabPageProcessingData.Controls.Add(this.propertyGridProcessingData);
            this.tabPageProcessingData.Location = new System.Drawing.Point(4, 25);
            this.tabPageProcessingData.Name = "tabPageProcessingData";
            this.tabPageProcessingData.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProcessingData.Size = new System.Drawing.Size(456, 386);
            this.tabPageProcessingData.TabIndex = 0;
            this.tabPageProcessingData.Text = "Processing Data";
            // 
            // propertyGridProcessingData
            // 
            this.propertyGridProcessingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridProcessingData.Location = new System.Drawing.Point(3, 3);
            this.propertyGridProcessingData.Name = "propertyGridProcessingData";
            this.propertyGridProcessingData.Size = new System.Drawing.Size(450, 380);
            this.propertyGridProcessingData.TabIndex = 0;
            // 
            // tabPageNodes
            // 
            this.tabPageNodes.BackColor = System.Drawing.Color.White;
            this.tabPageNodes.Controls.Add(this.listBoxNodes);
            this.tabPageNodes.Location = new System.Drawing.Point(4, 25);
            this.tabPageNodes.Name = "tabPageNodes";
            this.tabPageNodes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNodes.Size = new System.Drawing.Size(456, 386);
            this.tabPageNodes.TabIndex = 1;
            this.tabPageNodes.Text = "Nodes";
            // 
            // listBoxNodes
            // 
            this.listBoxNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxNodes.Enabled = false;
            this.listBoxNodes.FormattingEnabled = true;
            this.listBoxNodes.Location = new System.Drawing.Point(3, 3);
            this.listBoxNodes.Name = "listBoxNodes";
            this.listBoxNodes.Size = new System.Drawing.Size(450, 380);
            this.listBoxNodes.TabIndex = 0;
            // 
            // tabPagePose
            // 
            this.tabPagePose.BackColor = System.Drawing.Color.White;
            this.tabPagePose.Controls.Add(this.propertyGridPoseCenter);
            this.tabPagePose.Location = new System.Drawing.Point(4, 25);
            this.tabPagePose.Name = "tabPagePose";
            this.tabPagePose.Size = new System.Drawing.Size(456, 386);
            this.tabPagePose.TabIndex = 2;
            this.tabPagePose.Text = "Pose";
            // 
            // propertyGridPoseCenter
            // 
            this.propertyGridPoseCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridPoseCenter.Location = new System.Drawing.Point(0, 0);
            this.propertyGridPoseCenter.Name = "propertyGridPoseCenter";
            this.propertyGridPoseCenter.Size = new System.Drawing.Size(456, 386);
            this.propertyGridPoseCenter.TabIndex = 2;
            // 
            // ViewClipboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.daltaNixButtonClose;
            this.ClientSize = new System.Drawing.Size(470, 457);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ViewClipboard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Clipboard";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageProcessingData.ResumeLayout(false);
            this.tabPageNodes.ResumeLayout(false);
            this.tabPagePose.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Helpers.UIControls.DaltaNixButton daltaNixButtonClose;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageProcessingData;
        private System.Windows.Forms.PropertyGrid propertyGridProcessingData;
        private System.Windows.Forms.TabPage tabPagePose;
        private System.Windows.Forms.PropertyGrid propertyGridPoseCenter;
        private System.Windows.Forms.TabPage tabPageNodes;
        private System.Windows.Forms.ListBox listBoxNodes;
    }
}
