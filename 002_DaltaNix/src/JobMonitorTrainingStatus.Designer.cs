using System.ComponentModel;
using System.Windows.Forms;

namespace DaltaNix
{
    public partial class JobMonitorTrainingStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.daltaNixButtonSelectAll = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonClearTraining = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.lbTrained = new System.Windows.Forms.CheckedListBox();
            this.lbUntrained = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.daltaNixButtonClose = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbTrained, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbUntrained, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(445, 182);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.daltaNixButtonSelectAll, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.daltaNixButtonClearTraining, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 150);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(216, 29);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // daltaNixButtonSelectAll
            // 
            this.daltaNixButtonSelectAll.AutoSize = true;
            this.daltaNixButtonSelectAll.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonSelectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daltaNixButtonSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonSelectAll.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonSelectAll.Location = new System.Drawing.Point(111, 3);
            this.daltaNixButtonSelectAll.Name = "daltaNixButtonSelectAll";
            this.daltaNixButtonSelectAll.Size = new System.Drawing.Size(102, 23);
            this.daltaNixButtonSelectAll.TabIndex = 1;
            this.daltaNixButtonSelectAll.Text = "Select All";
            this.daltaNixButtonSelectAll.UseVisualStyleBackColor = false;
            this.daltaNixButtonSelectAll.Click += new System.EventHandler(this.daltaNixButtonSelectAll_Click);
            // 
            // daltaNixButtonClearTraining
            // 
            this.daltaNixButtonClearTraining.AutoSize = true;
            this.daltaNixButtonClearTraining.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonClearTraining.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daltaNixButtonClearTraining.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonClearTraining.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonClearTraining.Location = new System.Drawing.Point(3, 3);
            this.daltaNixButtonClearTraining.Name = "daltaNixButtonClearTraining";
            this.daltaNixButtonClearTraining.Size = new System.Drawing.Size(102, 23);
            this.daltaNixButtonClearTraining.TabIndex = 0;
            this.daltaNixButtonClearTraining.Text = "Clear Training";
            this.daltaNixButtonClearTraining.UseVisualStyleBackColor = false;
            this.daltaNixButtonClearTraining.Click += new System.EventHandler(this.daltaNixButtonClearTraining_Click);
            // 
            // lbTrained
            // 
            this.lbTrained.CheckOnClick = true;
            this.lbTrained.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTrained.FormattingEnabled = true;
            this.lbTrained.IntegralHeight = false;
            this.lbTrained.Location = new System.Drawing.Point(3, 18);
            this.lbTrained.Name = "lbTrained";
            this.lbTrained.Size = new System.Drawing.Size(216, 126);
            this.lbTrained.TabIndex = 0;
            // 
            // lbUntrained
            // 
            this.lbUntrained.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUntrained.FormattingEnabled = true;
            this.lbUntrained.IntegralHeight = false;
            this.lbUntrained.Location = new System.Drawing.Point(225, 18);
            this.lbUntrained.Name = "lbUntrained";
            this.lbUntrained.Size = new System.Drawing.Size(217, 126);
            this.lbUntrained.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Trained Groups";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(225, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(217, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Untrained Groups";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.daltaNixButtonClose, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(451, 217);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // daltaNixButtonClose
            // 
            this.daltaNixButtonClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.daltaNixButtonClose.AutoSize = true;
            this.daltaNixButtonClose.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.daltaNixButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.daltaNixButtonClose.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonClose.Location = new System.Drawing.Point(134, 191);
            this.daltaNixButtonClose.Name = "daltaNixButtonClose";
            this.daltaNixButtonClose.Size = new System.Drawing.Size(183, 23);
            this.daltaNixButtonClose.TabIndex = 1;
            this.daltaNixButtonClose.Text = "Close";
            this.daltaNixButtonClose.UseVisualStyleBackColor = false;
            this.daltaNixButtonClose.Click += new System.EventHandler(this.daltaNixButtonClose_Click);
            // 
            // JobMonitorTrainingStatus
            // 
            this.AcceptButton = this.daltaNixButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.daltaNixButtonClose;
            this.ClientSize = new System.Drawing.Size(451, 217);
            this.Controls.Add(this.tableLayoutPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobMonitorTrainingStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signal Monitor Training Status";
            this.Load += new System.EventHandler(this.JobMonitorTrainingStatus_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonClose;
        private TableLayoutPanel tableLayoutPanel4;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonSelectAll;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonClearTraining;
        private CheckedListBox lbTrained;
        private ListBox lbUntrained;
        private Label label1;
        private Label label2;
    }
}
