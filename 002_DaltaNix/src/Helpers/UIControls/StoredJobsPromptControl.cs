/*
 * A WinForms user control for choosing a stored-jobs type (Selectable or Sequential) and three
 * flags (Regular, Guide, Monitor). Callers set the public properties before the control loads. The
 * Load handler copies those values into the radio buttons and check boxes. After that, each
 * CheckedChanged handler writes the control's current state back into the matching property, so
 * callers read the user's choices from the same properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace DaltaNix.Helpers.UIControls
{
    public class StoredJobsPromptControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip tipValue;
        private EVRARIAGroupBox evrariaGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox checkBoxRegular;
        private System.Windows.Forms.CheckBox checkBoxGuide;
        private System.Windows.Forms.CheckBox checkBoxMonitor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private EVRARIAGroupBox evrariaGroupBoxType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton radioButtonSelectable;
        private System.Windows.Forms.RadioButton radioButtonSequential;

        public StoredJobsType SavedJobsType { get; set; }
        public Boolean Regular { get; set; }
        public Boolean Guide { get; set; }
        public Boolean Monitor { get; set; }
        /// <summary>
        /// Write-only; disabling the type group box also disables both radio buttons inside it.
        /// </summary>
        public Boolean EnableType
        {
            set
            {
                this.evrariaGroupBoxType.Enabled = value;
            }
        }
        public StoredJobsPromptControl()
        {
            InitializeComponent();
        }

        private void StoredJobsPromptControl_Load(object sender, EventArgs e)
        {
            // Any other value leaves the designer default, Selectable, checked.
            switch (SavedJobsType)
            {
                case StoredJobsType.Selectable:
                    radioButtonSelectable.Checked = true;
                    break;
                case StoredJobsType.Sequential:
                    radioButtonSequential.Checked = true;
                    break;
            }
            // These assignments replace the designer's checked defaults, so a property still false
            // at load shows an unchecked box. Any assignment that changes a box also runs its
            // handler, which writes the same value back.
            checkBoxRegular.Checked = Regular;
            checkBoxGuide.Checked = Guide;
            checkBoxMonitor.Checked = Monitor;
        }

        private void checkBoxRegular_CheckedChanged(object sender, EventArgs e)
        {
            this.Regular = checkBoxRegular.Checked;
        }

        private void checkBoxGuide_CheckedChanged(object sender, EventArgs e)
        {
            this.Guide = checkBoxGuide.Checked;
        }

        private void checkBoxMonitor_CheckedChanged(object sender, EventArgs e)
        {
            this.Monitor = checkBoxMonitor.Checked;
        }

        private void radioButtonSelectable_CheckedChanged(object sender, EventArgs e)
        {
            this.SavedJobsType = StoredJobsType.Selectable;
        }

        private void radioButtonSequential_CheckedChanged(object sender, EventArgs e)
        {
            this.SavedJobsType = StoredJobsType.Sequential;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the tooltip is created in components; the base Dispose handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tipValue = new System.Windows.Forms.ToolTip(this.components);
            this.evrariaGroupBox1 = new EVRARIAGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxRegular = new System.Windows.Forms.CheckBox();
            this.checkBoxGuide = new System.Windows.Forms.CheckBox();
            this.checkBoxMonitor = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.evrariaGroupBoxType = new EVRARIAGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonSelectable = new System.Windows.Forms.RadioButton();
            this.radioButtonSequential = new System.Windows.Forms.RadioButton();
            this.evrariaGroupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.evrariaGroupBoxType.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // evrariaGroupBox1
            // 
            this.evrariaGroupBox1.BorderWidth = 6;
            this.evrariaGroupBox1.Controls.Add(this.tableLayoutPanel3);
            this.evrariaGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evrariaGroupBox1.DrawInteriorProp = false;
            this.evrariaGroupBox1.FontColor = System.Drawing.Color.FromArgb(57, 66, 1);
            this.evrariaGroupBox1.GradientBottomColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.evrariaGroupBox1.GradientTopColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.evrariaGroupBox1.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBox1.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBox1.Location = new System.Drawing.Point(5, 117);
            this.evrariaGroupBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.evrariaGroupBox1.Name = "evrariaGroupBox1";
            this.evrariaGroupBox1.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.evrariaGroupBox1.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBox1.Size = new System.Drawing.Size(631, 210);
            this.evrariaGroupBox1.TabIndex = 0;
            this.evrariaGroupBox1.TabStop = false;
            this.evrariaGroupBox1.Text = "Process Control";
            this.evrariaGroupBox1.TextCenterAlign = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.checkBoxRegular, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxGuide, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxMonitor, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 32);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(621, 174);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // checkBoxRegular
            // 
            this.checkBoxRegular.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxRegular.AutoSize = true;
            this.checkBoxRegular.Checked = true;
            this.checkBoxRegular.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRegular.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.checkBoxRegular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxRegular.Location = new System.Drawing.Point(172, 12);
            this.checkBoxRegular.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.checkBoxRegular.Name = "checkBoxRegular";
            this.checkBoxRegular.Size = new System.Drawing.Size(277, 33);
            this.checkBoxRegular.TabIndex = 0;
            this.checkBoxRegular.Text = "Regular (Monitor OFF)";
            this.checkBoxRegular.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRegular.UseVisualStyleBackColor = true;
            this.checkBoxRegular.CheckedChanged += new System.EventHandler(this.checkBoxRegular_CheckedChanged);
            // 
            // checkBoxGuide
            // 
            this.checkBoxGuide.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxGuide.AutoSize = true;
            this.checkBoxGuide.Checked = true;
            this.checkBoxGuide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGuide.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.checkBoxGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxGuide.Location = new System.Drawing.Point(261, 70);
            this.checkBoxGuide.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.checkBoxGuide.Name = "checkBoxGuide";
            this.checkBoxGuide.Size = new System.Drawing.Size(99, 33);
            this.checkBoxGuide.TabIndex = 1;
            this.checkBoxGuide.Text = "Guide";
            this.checkBoxGuide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxGuide.UseVisualStyleBackColor = true;
            this.checkBoxGuide.CheckedChanged += new System.EventHandler(this.checkBoxGuide_CheckedChanged);
            // 
            // checkBoxMonitor
            // 
            this.checkBoxMonitor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxMonitor.AutoSize = true;
            this.checkBoxMonitor.Checked = true;
            this.checkBoxMonitor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMonitor.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.checkBoxMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxMonitor.Location = new System.Drawing.Point(231, 128);
            this.checkBoxMonitor.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.checkBoxMonitor.Name = "checkBoxMonitor";
            this.checkBoxMonitor.Size = new System.Drawing.Size(158, 33);
            this.checkBoxMonitor.TabIndex = 2;
            this.checkBoxMonitor.Text = "Monitor ON";
            this.checkBoxMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxMonitor.UseVisualStyleBackColor = true;
            this.checkBoxMonitor.CheckedChanged += new System.EventHandler(this.checkBoxMonitor_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.evrariaGroupBoxType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.evrariaGroupBox1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(641, 331);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // evrariaGroupBoxType
            // 
            this.evrariaGroupBoxType.BorderWidth = 6;
            this.evrariaGroupBoxType.Controls.Add(this.tableLayoutPanel2);
            this.evrariaGroupBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evrariaGroupBoxType.DrawInteriorProp = false;
            this.evrariaGroupBoxType.FontColor = System.Drawing.Color.FromArgb(57, 66, 1);
            this.evrariaGroupBoxType.GradientBottomColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.evrariaGroupBoxType.GradientTopColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.evrariaGroupBoxType.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBoxType.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBoxType.Location = new System.Drawing.Point(5, 4);
            this.evrariaGroupBoxType.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.evrariaGroupBoxType.Name = "evrariaGroupBoxType";
            this.evrariaGroupBoxType.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.evrariaGroupBoxType.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBoxType.Size = new System.Drawing.Size(631, 105);
            this.evrariaGroupBoxType.TabIndex = 1;
            this.evrariaGroupBoxType.TabStop = false;
            this.evrariaGroupBoxType.Text = "Type";
            this.evrariaGroupBoxType.TextCenterAlign = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.radioButtonSelectable, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.radioButtonSequential, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 32);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(621, 69);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // radioButtonSelectable
            // 
            this.radioButtonSelectable.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonSelectable.AutoSize = true;
            this.radioButtonSelectable.Checked = true;
            this.radioButtonSelectable.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonSelectable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSelectable.Location = new System.Drawing.Point(79, 18);
            this.radioButtonSelectable.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.radioButtonSelectable.Name = "radioButtonSelectable";
            this.radioButtonSelectable.Size = new System.Drawing.Size(151, 33);
            this.radioButtonSelectable.TabIndex = 0;
            this.radioButtonSelectable.TabStop = true;
            this.radioButtonSelectable.Text = "Selectable";
            this.radioButtonSelectable.UseVisualStyleBackColor = true;
            this.radioButtonSelectable.CheckedChanged += new System.EventHandler(this.radioButtonSelectable_CheckedChanged);
            // 
            // radioButtonSequential
            // 
            this.radioButtonSequential.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonSequential.AutoSize = true;
            this.radioButtonSequential.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.radioButtonSequential.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonSequential.Location = new System.Drawing.Point(390, 18);
            this.radioButtonSequential.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.radioButtonSequential.Name = "radioButtonSequential";
            this.radioButtonSequential.Size = new System.Drawing.Size(151, 33);
            this.radioButtonSequential.TabIndex = 1;
            this.radioButtonSequential.Text = "Sequential";
            this.radioButtonSequential.UseVisualStyleBackColor = true;
            this.radioButtonSequential.CheckedChanged += new System.EventHandler(this.radioButtonSequential_CheckedChanged);
            // 
            // StoredJobsPromptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "StoredJobsPromptControl";
            this.Size = new System.Drawing.Size(641, 331);
            this.Load += new System.EventHandler(this.StoredJobsPromptControl_Load);
            this.evrariaGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.evrariaGroupBoxType.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
