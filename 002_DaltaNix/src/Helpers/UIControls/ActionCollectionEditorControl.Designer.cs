namespace DaltaNix.Helpers.UIControls
{
    partial class ActionCollectionEditorControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            listBoxActions = new System.Windows.Forms.ListBox();
            propertyGridAction = new System.Windows.Forms.PropertyGrid();
            titleLabel = new System.Windows.Forms.Label();
            daltaNixButtonInsert = new DaltaNixButton();
            daltaNixButtonAdd = new DaltaNixButton();
            daltaNixButtonRemove = new DaltaNixButton();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 2);
            tableLayoutPanel1.Controls.Add(splitContainer1, 0, 1);
            tableLayoutPanel1.Controls.Add(titleLabel, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            tableLayoutPanel1.Size = new System.Drawing.Size(509, 483);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel2.Controls.Add(daltaNixButtonInsert, 0, 0);
            tableLayoutPanel2.Controls.Add(daltaNixButtonAdd, 0, 0);
            tableLayoutPanel2.Controls.Add(daltaNixButtonRemove, 2, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(4, 439);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(501, 40);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(3, 22);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(listBoxActions);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(propertyGridAction);
            splitContainer1.Size = new System.Drawing.Size(503, 410);
            splitContainer1.SplitterDistance = 51;
            splitContainer1.TabIndex = 2;
            // 
            // listBoxActions
            // 
            listBoxActions.Dock = System.Windows.Forms.DockStyle.Fill;
            listBoxActions.FormattingEnabled = true;
            listBoxActions.Location = new System.Drawing.Point(0, 0);
            listBoxActions.Name = "listBoxActions";
            listBoxActions.Size = new System.Drawing.Size(51, 410);
            listBoxActions.TabIndex = 0;
            listBoxActions.SelectedIndexChanged += listBoxActions_SelectedIndexChanged;
            // 
            // propertyGridAction
            // 
            propertyGridAction.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            propertyGridAction.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGridAction.Location = new System.Drawing.Point(0, 0);
            propertyGridAction.Name = "propertyGridAction";
            propertyGridAction.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            propertyGridAction.Size = new System.Drawing.Size(448, 410);
            propertyGridAction.TabIndex = 2;
            propertyGridAction.ToolbarVisible = false;
            propertyGridAction.PropertyValueChanged += propertyGridAction_PropertyValueChanged;
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            titleLabel.Location = new System.Drawing.Point(0, 3);
            titleLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new System.Drawing.Size(41, 13);
            titleLabel.TabIndex = 3;
            titleLabel.Text = "label1";
            // 
            // daltaNixButtonInsert
            // 
            daltaNixButtonInsert.Anchor = System.Windows.Forms.AnchorStyles.None;
            daltaNixButtonInsert.AutoSize = true;
            daltaNixButtonInsert.BackColor = System.Drawing.Color.Gold;
            daltaNixButtonInsert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            daltaNixButtonInsert.ForeColor = System.Drawing.Color.Black;
            daltaNixButtonInsert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            daltaNixButtonInsert.Location = new System.Drawing.Point(204, 2);
            daltaNixButtonInsert.Margin = new System.Windows.Forms.Padding(2);
            daltaNixButtonInsert.MaximumSize = new System.Drawing.Size(150, 36);
            daltaNixButtonInsert.Name = "daltaNixButtonInsert";
            daltaNixButtonInsert.Size = new System.Drawing.Size(93, 36);
            daltaNixButtonInsert.TabIndex = 4;
            daltaNixButtonInsert.Text = "Insert";
            daltaNixButtonInsert.UseVisualStyleBackColor = false;
            daltaNixButtonInsert.Click += daltaNixButtonInsert_Click;
            // 
            // daltaNixButtonAdd
            // 
            daltaNixButtonAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            daltaNixButtonAdd.AutoSize = true;
            daltaNixButtonAdd.BackColor = System.Drawing.Color.Gold;
            daltaNixButtonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            daltaNixButtonAdd.ForeColor = System.Drawing.Color.Black;
            daltaNixButtonAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            daltaNixButtonAdd.Location = new System.Drawing.Point(37, 2);
            daltaNixButtonAdd.Margin = new System.Windows.Forms.Padding(2);
            daltaNixButtonAdd.MaximumSize = new System.Drawing.Size(150, 36);
            daltaNixButtonAdd.Name = "daltaNixButtonAdd";
            daltaNixButtonAdd.Size = new System.Drawing.Size(93, 36);
            daltaNixButtonAdd.TabIndex = 3;
            daltaNixButtonAdd.Text = "Add";
            daltaNixButtonAdd.UseVisualStyleBackColor = false;
            daltaNixButtonAdd.Click += daltaNixButtonAdd_Click;
            // 
            // daltaNixButtonRemove
            // 
            daltaNixButtonRemove.Anchor = System.Windows.Forms.AnchorStyles.None;
            daltaNixButtonRemove.AutoSize = true;
            daltaNixButtonRemove.BackColor = System.Drawing.Color.Gold;
            daltaNixButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            daltaNixButtonRemove.ForeColor = System.Drawing.Color.Black;
            daltaNixButtonRemove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            daltaNixButtonRemove.Location = new System.Drawing.Point(371, 2);
            daltaNixButtonRemove.Margin = new System.Windows.Forms.Padding(2);
            daltaNixButtonRemove.MaximumSize = new System.Drawing.Size(150, 36);
            daltaNixButtonRemove.Name = "daltaNixButtonRemove";
            daltaNixButtonRemove.Size = new System.Drawing.Size(93, 36);
            daltaNixButtonRemove.TabIndex = 2;
            daltaNixButtonRemove.Text = "Remove";
            daltaNixButtonRemove.UseVisualStyleBackColor = false;
            daltaNixButtonRemove.Click += daltaNixButtonRemove_Click;
            // 
            // ActionCollectionEditorControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "ActionCollectionEditorControl";
            Size = new System.Drawing.Size(509, 483);
            Load += ActionCollectionEditorControl_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DaltaNixButton daltaNixButtonRemove;
        private DaltaNixButton daltaNixButtonAdd;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListBox listBoxActions;
        private System.Windows.Forms.PropertyGrid propertyGridAction;
        private DaltaNixButton daltaNixButtonInsert;
        private System.Windows.Forms.Label titleLabel;
    }
}
