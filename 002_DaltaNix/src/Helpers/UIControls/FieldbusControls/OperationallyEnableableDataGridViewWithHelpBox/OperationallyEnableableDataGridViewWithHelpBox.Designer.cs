using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.FieldbusControls.OperationallyEnableableDataGridViewWithHelpBox
{
    partial class OperationallyEnableableDataGridViewWithHelpBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private static readonly Color TRUE_READ_ONLY_COLOR = Color.FromArgb(240, 240, 240);
        private static readonly Color DARKER_READ_ONLY_COLOR = Color.FromArgb(230, 230, 230);
        private static readonly Color READ_ONLY_COLOR = TRUE_READ_ONLY_COLOR;

        internal Color ReadOnlyColor { get => READ_ONLY_COLOR; }

        internal SplitContainer splitContainer1;
        internal DataGridView dataGridView;
        internal RichTextBox helpBox;
        internal WeldingJobStore.WeldingJobDataSet weldingJobDataSet1;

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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.helpBox = new System.Windows.Forms.RichTextBox();
            this.weldingJobDataSet1 = new WeldingJobStore.WeldingJobDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weldingJobDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.helpBox);
            this.splitContainer1.Size = new System.Drawing.Size(150, 150);
            this.splitContainer1.SplitterDistance = 120;
            this.splitContainer1.TabIndex = 4;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(150, 120);
            this.dataGridView.TabIndex = 2;
            // 
            // helpBox
            // 
            this.helpBox.BackColor = System.Drawing.SystemColors.Control;
            this.helpBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.helpBox.DetectUrls = false;
            this.helpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpBox.Location = new System.Drawing.Point(0, 0);
            this.helpBox.Name = "helpBox";
            this.helpBox.ReadOnly = true;
            this.helpBox.Size = new System.Drawing.Size(150, 26);
            this.helpBox.TabIndex = 0;
            this.helpBox.Text = "";
            // 
            // weldingJobDataSet1
            // 
            this.weldingJobDataSet1.DataSetName = "WeldingJobDataSet";
            this.weldingJobDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DataGridViewWithHelpBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DataGridViewWithHelpBox";
            this.Load += new System.EventHandler(this.DataGridViewWithHelpBox_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weldingJobDataSet1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
