/*
 * Applies an operator-chosen defocus value to a ScanPack, or restores that ScanPack from its
 * defocused state, confirming each success with an OperatorInputDialog. The ScanPack is passed to
 * the constructor and used by both button handlers. The constructor runs InitializeComponent first
 * because the Restore button does not exist before it.
 */
using DigitalRune.Windows.Docking;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaltaNix
{
    public class SetZFOVWindow : ToolWindow
    {
        private ScanPack scanPack;

        private IContainer components;

        private DaltaNixButton daltaNixButtonOK;

        private DaltaNixButton daltaNixButtonCancel;

        private NumericUpDown numericUpDownDeFocus;

        private Label label1;

        private EVRARIAGroupBox ipgGroupBox1;

        private Label label2;

        private DaltaNixButton daltaNixButtonRestoreToDefault;

        public SetZFOVWindow(ScanPack sp)
        {
            InitializeComponent();
            scanPack = sp;
            // Restore is offered only while the ScanPack reports it is defocused.
            daltaNixButtonRestoreToDefault.Enabled = scanPack.IsDefocused();
        }

        private void daltaNixButtonOK_Click(object sender, EventArgs e)
        {
            // The spinner's decimal is cast to int, dropping any fraction; the confirmation
            // appears only when CalculateDefocus returns true.
            if (scanPack.CalculateDefocus((int) numericUpDownDeFocus.Value))
            {
                new OperatorInputDialog
                {
                    Buttons = MessageBoxButtons.OK,
                    MessageIcon = MessageBoxIcon.Asterisk,
                    Message = Resources.SetZFOVCompleted
                }.ShowDialog();
            }
        }

        private void daltaNixButtonCancel_Click(object sender, EventArgs e)
        {
        }

        private void daltaNixButtonRestoreToDefault_Click(object sender, EventArgs e)
        {
            scanPack.RestoreToDefaultFromDefocus();
            new OperatorInputDialog
            {
                Buttons = MessageBoxButtons.OK,
                MessageIcon = MessageBoxIcon.Asterisk,
                Message = Resources.ZFOVRestoreCompleted
            }.ShowDialog();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The spinner allows 1 to 50 and starts at 20: new decimal(new[] {1,0,0,0}) puts 1 in the
        /// low 32 bits, giving 1, and {20,0,0,0} gives 20.
        /// </summary>
        private void InitializeComponent()
        {
            daltaNixButtonOK = new DaltaNixButton();
            daltaNixButtonCancel = new DaltaNixButton();
            numericUpDownDeFocus = new NumericUpDown();
            label1 = new Label();
            ipgGroupBox1 = new EVRARIAGroupBox();
            label2 = new Label();
            daltaNixButtonRestoreToDefault = new DaltaNixButton();
            numericUpDownDeFocus.BeginInit();
            ipgGroupBox1.SuspendLayout();
            SuspendLayout();
            daltaNixButtonOK.AutoSize = true;
            daltaNixButtonOK.BackColor = System.Drawing.Color.Gold;
            daltaNixButtonOK.DialogResult = DialogResult.OK;
            daltaNixButtonOK.FlatStyle = FlatStyle.Flat;
            daltaNixButtonOK.ForeColor = System.Drawing.Color.Black;
            daltaNixButtonOK.Location = new System.Drawing.Point(26, 152);
            daltaNixButtonOK.Name = "daltaNixButtonOK";
            daltaNixButtonOK.Size = new System.Drawing.Size(95, 25);
            daltaNixButtonOK.TabIndex = 0;
            daltaNixButtonOK.Text = "OK";
            daltaNixButtonOK.UseVisualStyleBackColor = false;
            daltaNixButtonOK.Click += daltaNixButtonOK_Click;
            daltaNixButtonCancel.AutoSize = true;
            daltaNixButtonCancel.BackColor = System.Drawing.Color.Gold;
            daltaNixButtonCancel.DialogResult = DialogResult.Cancel;
            daltaNixButtonCancel.FlatStyle = FlatStyle.Flat;
            daltaNixButtonCancel.ForeColor = System.Drawing.Color.Black;
            daltaNixButtonCancel.Location = new System.Drawing.Point(163, 152);
            daltaNixButtonCancel.Name = "daltaNixButtonCancel";
            daltaNixButtonCancel.Size = new System.Drawing.Size(95, 25);
            daltaNixButtonCancel.TabIndex = 1;
            daltaNixButtonCancel.Text = "Cancel";
            daltaNixButtonCancel.UseVisualStyleBackColor = false;
            daltaNixButtonCancel.Click += daltaNixButtonCancel_Click;
            numericUpDownDeFocus.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f);
            numericUpDownDeFocus.Location = new System.Drawing.Point(96, 27);
            numericUpDownDeFocus.Maximum = new decimal(50);
            int[] bits = { 1, 0, 0, 0 };
            numericUpDownDeFocus.Minimum = new decimal(bits);
            numericUpDownDeFocus.Name = "numericUpDownDeFocus";
            numericUpDownDeFocus.Size = new System.Drawing.Size(44, 32);
            numericUpDownDeFocus.TabIndex = 2;
            bits = new[] { 20, 0, 0, 0 };
            numericUpDownDeFocus.Value = new decimal(bits);
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f);
            label1.Location = new System.Drawing.Point(52, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 26);
            label1.TabIndex = 3;
            label1.Text = "+/-";
            ipgGroupBox1.BorderWidth = 6;
            ipgGroupBox1.Controls.Add(label2);
            ipgGroupBox1.Controls.Add(numericUpDownDeFocus);
            ipgGroupBox1.Controls.Add(label1);
            ipgGroupBox1.DrawInteriorProp = true;
            ipgGroupBox1.FontColor = System.Drawing.Color.White;
            ipgGroupBox1.GradientBottomColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ipgGroupBox1.GradientTopColor = System.Drawing.Color.Gray;
            ipgGroupBox1.InteriorBottomColor = System.Drawing.Color.White;
            ipgGroupBox1.InteriorTopColor = System.Drawing.Color.White;
            ipgGroupBox1.Location = new System.Drawing.Point(32, 12);
            ipgGroupBox1.Name = "ipgGroupBox1";
            ipgGroupBox1.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            ipgGroupBox1.Size = new System.Drawing.Size(220, 74);
            ipgGroupBox1.TabIndex = 4;
            ipgGroupBox1.TabStop = false;
            ipgGroupBox1.Text = "Absolute Z Range";
            ipgGroupBox1.TextCenterAlign = true;
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f);
            label2.Location = new System.Drawing.Point(146, 38);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(23, 13);
            label2.TabIndex = 4;
            label2.Text = "mm";
            daltaNixButtonRestoreToDefault.AutoSize = true;
            daltaNixButtonRestoreToDefault.BackColor = System.Drawing.Color.Gold;
            daltaNixButtonRestoreToDefault.FlatStyle = FlatStyle.Flat;
            daltaNixButtonRestoreToDefault.ForeColor = System.Drawing.Color.Black;
            daltaNixButtonRestoreToDefault.Location = new System.Drawing.Point(95, 106);
            daltaNixButtonRestoreToDefault.Name = "daltaNixButtonRestoreToDefault";
            daltaNixButtonRestoreToDefault.Size = new System.Drawing.Size(105, 25);
            daltaNixButtonRestoreToDefault.TabIndex = 5;
            daltaNixButtonRestoreToDefault.Text = "Restore to Default";
            daltaNixButtonRestoreToDefault.UseVisualStyleBackColor = false;
            daltaNixButtonRestoreToDefault.Click += daltaNixButtonRestoreToDefault_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(290, 189);
            Controls.Add(daltaNixButtonRestoreToDefault);
            Controls.Add(ipgGroupBox1);
            Controls.Add(daltaNixButtonCancel);
            Controls.Add(daltaNixButtonOK);
            DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Document;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "SetZFOVWindow";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Set Z Field of View";
            numericUpDownDeFocus.EndInit();
            ipgGroupBox1.ResumeLayout(false);
            ipgGroupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
