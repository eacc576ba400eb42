namespace DaltaNix.Shapes
{
    partial class MultiCreate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiCreate));
            this.textBoxWithLabelRows = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelColumns = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.buttonOK = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.buttonCancel = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.textBoxWithLabelColumnDistance = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelRowDistance = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.groupBoxStartAt = new System.Windows.Forms.GroupBox();
            this.textBoxWithLabelStartAtZ = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelStartAtY = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelStartAtX = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.groupBoxStartAt.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxWithLabelRows
            // 
            this.textBoxWithLabelRows.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWithLabelRows.Label = "Rows";
            resources.ApplyResources(this.textBoxWithLabelRows, "textBoxWithLabelRows");
            this.textBoxWithLabelRows.Name = "textBoxWithLabelRows";
            this.textBoxWithLabelRows.ReadOnly = false;
            this.textBoxWithLabelRows.TextBox = "5";
            this.textBoxWithLabelRows.TextBoxBackColor = System.Drawing.Color.White;
            this.textBoxWithLabelRows.TextBoxBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWithLabelRows.TextBoxPercentage = 20F;
            // 
            // textBoxWithLabelColumns
            // 
            this.textBoxWithLabelColumns.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWithLabelColumns.Label = "Columns";
            resources.ApplyResources(this.textBoxWithLabelColumns, "textBoxWithLabelColumns");
            this.textBoxWithLabelColumns.Name = "textBoxWithLabelColumns";
            this.textBoxWithLabelColumns.ReadOnly = false;
            this.textBoxWithLabelColumns.TextBox = "5";
            this.textBoxWithLabelColumns.TextBoxBackColor = System.Drawing.Color.White;
            this.textBoxWithLabelColumns.TextBoxBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWithLabelColumns.TextBoxPercentage = 20F;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.Gold;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.Gold;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // textBoxWithLabelColumnDistance
            // 
            this.textBoxWithLabelColumnDistance.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWithLabelColumnDistance.Label = "Column Distance";
            resources.ApplyResources(this.textBoxWithLabelColumnDistance, "textBoxWithLabelColumnDistance");
            this.textBoxWithLabelColumnDistance.Name = "textBoxWithLabelColumnDistance";
            this.textBoxWithLabelColumnDistance.ReadOnly = false;
            this.textBoxWithLabelColumnDistance.TextBox = "10.0";
            this.textBoxWithLabelColumnDistance.TextBoxBackColor = System.Drawing.Color.White;
            this.textBoxWithLabelColumnDistance.TextBoxBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWithLabelColumnDistance.TextBoxPercentage = 20F;
            // 
            // textBoxWithLabelRowDistance
            // 
            this.textBoxWithLabelRowDistance.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWithLabelRowDistance.Label = "Row Distance";
            resources.ApplyResources(this.textBoxWithLabelRowDistance, "textBoxWithLabelRowDistance");
            this.textBoxWithLabelRowDistance.Name = "textBoxWithLabelRowDistance";
            this.textBoxWithLabelRowDistance.ReadOnly = false;
            this.textBoxWithLabelRowDistance.TextBox = "10.0";
            this.textBoxWithLabelRowDistance.TextBoxBackColor = System.Drawing.Color.White;
            this.textBoxWithLabelRowDistance.TextBoxBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWithLabelRowDistance.TextBoxPercentage = 20F;
            // 
            // groupBoxStartAt
            // 
            this.groupBoxStartAt.Controls.Add(this.textBoxWithLabelStartAtZ);
            this.groupBoxStartAt.Controls.Add(this.textBoxWithLabelStartAtY);
            this.groupBoxStartAt.Controls.Add(this.textBoxWithLabelStartAtX);
            resources.ApplyResources(this.groupBoxStartAt, "groupBoxStartAt");
            this.groupBoxStartAt.Name = "groupBoxStartAt";
            this.groupBoxStartAt.TabStop = false;
            // 
            // textBoxWithLabelStartAtZ
            // 
            this.textBoxWithLabelStartAtZ.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWithLabelStartAtZ.Label = "Z";
            resources.ApplyResources(this.textBoxWithLabelStartAtZ, "textBoxWithLabelStartAtZ");
            this.textBoxWithLabelStartAtZ.Name = "textBoxWithLabelStartAtZ";
            this.textBoxWithLabelStartAtZ.ReadOnly = false;
            this.textBoxWithLabelStartAtZ.TextBox = "0.0";
            this.textBoxWithLabelStartAtZ.TextBoxBackColor = System.Drawing.Color.White;
            this.textBoxWithLabelStartAtZ.TextBoxBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWithLabelStartAtZ.TextBoxPercentage = 90F;
            // 
            // textBoxWithLabelStartAtY
            // 
            this.textBoxWithLabelStartAtY.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWithLabelStartAtY.Label = "Y";
            resources.ApplyResources(this.textBoxWithLabelStartAtY, "textBoxWithLabelStartAtY");
            this.textBoxWithLabelStartAtY.Name = "textBoxWithLabelStartAtY";
            this.textBoxWithLabelStartAtY.ReadOnly = false;
            this.textBoxWithLabelStartAtY.TextBox = "0.0";
            this.textBoxWithLabelStartAtY.TextBoxBackColor = System.Drawing.Color.White;
            this.textBoxWithLabelStartAtY.TextBoxBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWithLabelStartAtY.TextBoxPercentage = 90F;
            // 
            // textBoxWithLabelStartAtX
            // 
            this.textBoxWithLabelStartAtX.BackColor = System.Drawing.Color.Transparent;
            this.textBoxWithLabelStartAtX.Label = "X";
            resources.ApplyResources(this.textBoxWithLabelStartAtX, "textBoxWithLabelStartAtX");
            this.textBoxWithLabelStartAtX.Name = "textBoxWithLabelStartAtX";
            this.textBoxWithLabelStartAtX.ReadOnly = false;
            this.textBoxWithLabelStartAtX.TextBox = "0.0";
            this.textBoxWithLabelStartAtX.TextBoxBackColor = System.Drawing.Color.White;
            this.textBoxWithLabelStartAtX.TextBoxBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWithLabelStartAtX.TextBoxPercentage = 90F;
            // 
            // MultiCreate
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxStartAt);
            this.Controls.Add(this.textBoxWithLabelColumnDistance);
            this.Controls.Add(this.textBoxWithLabelRowDistance);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxWithLabelColumns);
            this.Controls.Add(this.textBoxWithLabelRows);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MultiCreate";
            this.TopMost = true;
            this.groupBoxStartAt.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRows;
        private Helpers.UIControls.TextBoxWithLabel textBoxWithLabelColumns;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonOK;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonCancel;
        private Helpers.UIControls.TextBoxWithLabel textBoxWithLabelColumnDistance;
        private Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRowDistance;
        private System.Windows.Forms.GroupBox groupBoxStartAt;
        private Helpers.UIControls.TextBoxWithLabel textBoxWithLabelStartAtZ;
        private Helpers.UIControls.TextBoxWithLabel textBoxWithLabelStartAtY;
        private Helpers.UIControls.TextBoxWithLabel textBoxWithLabelStartAtX;

    }
}
