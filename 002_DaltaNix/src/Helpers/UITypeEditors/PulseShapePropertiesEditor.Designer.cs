using DaltaNix.Helpers.UIControls;

namespace DaltaNix.Helpers.UITypeEditors {
	partial class PulseShapePropertiesEditor {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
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
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.zg1 = new ZedGraph.ZedGraphControl();
			this.blurringTextBoxFrequency = new BlurringTextBox();
			this.blurringTextBoxPulseWidth = new BlurringTextBox();
			this.blurringTextBoxFallTime = new BlurringTextBox();
			this.blurringTextBoxRiseTime = new BlurringTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.blurringTextBoxTerminalPower = new BlurringTextBox();
			this.velreTia1 = new EVRARIAGroupBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.blurringTextBoxRingTerminalPower = new BlurringTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.velreTia2 = new EVRARIAGroupBox();
			this.velreTia1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 59);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(146, 17);
			this.label1.TabIndex = 2;
			this.label1.Text = "Pulse Rise Time (sec)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(384, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(140, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "Pulse Fall Time (sec)";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(119, 17);
			this.label5.TabIndex = 1;
			this.label5.Text = "Pulse Width (sec)";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(384, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(145, 17);
			this.label6.TabIndex = 1;
			this.label6.Text = "Pulse Frequency (Hz)";
			// 
			// zg1
			// 
			this.zg1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.zg1.EditButtons = System.Windows.Forms.MouseButtons.Left;
			this.zg1.Location = new System.Drawing.Point(1, 147);
			this.zg1.Margin = new System.Windows.Forms.Padding(4);
			this.zg1.Name = "zg1";
			this.zg1.PanModifierKeys = System.Windows.Forms.Keys.Shift;
			this.zg1.ScrollGrace = 0D;
			this.zg1.ScrollMaxX = 0D;
			this.zg1.ScrollMaxY = 0D;
			this.zg1.ScrollMaxY2 = 0D;
			this.zg1.ScrollMinX = 0D;
			this.zg1.ScrollMinY = 0D;
			this.zg1.ScrollMinY2 = 0D;
			this.zg1.Size = new System.Drawing.Size(1100, 438);
			this.zg1.TabIndex = 12;
			// 
			// blurringTextBoxFrequency
			// 
			this.blurringTextBoxFrequency.BackColor = System.Drawing.Color.Gold;
			this.blurringTextBoxFrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blurringTextBoxFrequency.ColorToChange = System.Drawing.Color.Orange;
			this.blurringTextBoxFrequency.ColorToRetain = System.Drawing.Color.White;
			this.blurringTextBoxFrequency.Location = new System.Drawing.Point(657, 23);
			this.blurringTextBoxFrequency.Name = "blurringTextBoxFrequency";
			this.blurringTextBoxFrequency.Size = new System.Drawing.Size(91, 22);
			this.blurringTextBoxFrequency.TabIndex = 7;
			this.blurringTextBoxFrequency.Timeout = 1000;
			// 
			// blurringTextBoxPulseWidth
			// 
			this.blurringTextBoxPulseWidth.BackColor = System.Drawing.Color.Gold;
			this.blurringTextBoxPulseWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blurringTextBoxPulseWidth.ColorToChange = System.Drawing.Color.Orange;
			this.blurringTextBoxPulseWidth.ColorToRetain = System.Drawing.Color.White;
			this.blurringTextBoxPulseWidth.Location = new System.Drawing.Point(256, 21);
			this.blurringTextBoxPulseWidth.Name = "blurringTextBoxPulseWidth";
			this.blurringTextBoxPulseWidth.Size = new System.Drawing.Size(76, 22);
			this.blurringTextBoxPulseWidth.TabIndex = 6;
			this.blurringTextBoxPulseWidth.Timeout = 1000;
			// 
			// blurringTextBoxFallTime
			// 
			this.blurringTextBoxFallTime.BackColor = System.Drawing.Color.Gold;
			this.blurringTextBoxFallTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blurringTextBoxFallTime.ColorToChange = System.Drawing.Color.Orange;
			this.blurringTextBoxFallTime.ColorToRetain = System.Drawing.Color.White;
			this.blurringTextBoxFallTime.Location = new System.Drawing.Point(657, 64);
			this.blurringTextBoxFallTime.Name = "blurringTextBoxFallTime";
			this.blurringTextBoxFallTime.Size = new System.Drawing.Size(91, 22);
			this.blurringTextBoxFallTime.TabIndex = 9;
			this.blurringTextBoxFallTime.Timeout = 1000;
			// 
			// blurringTextBoxRiseTime
			// 
			this.blurringTextBoxRiseTime.BackColor = System.Drawing.Color.Gold;
			this.blurringTextBoxRiseTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blurringTextBoxRiseTime.ColorToChange = System.Drawing.Color.Orange;
			this.blurringTextBoxRiseTime.ColorToRetain = System.Drawing.Color.White;
			this.blurringTextBoxRiseTime.Location = new System.Drawing.Point(256, 59);
			this.blurringTextBoxRiseTime.Name = "blurringTextBoxRiseTime";
			this.blurringTextBoxRiseTime.Size = new System.Drawing.Size(76, 22);
			this.blurringTextBoxRiseTime.TabIndex = 8;
			this.blurringTextBoxRiseTime.Timeout = 1000;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(191, 17);
			this.label3.TabIndex = 13;
			this.label3.Text = "Pulse Terminal Power (watts)";
			// 
			// blurringTextBoxTerminalPower
			// 
			this.blurringTextBoxTerminalPower.BackColor = System.Drawing.Color.Gold;
			this.blurringTextBoxTerminalPower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blurringTextBoxTerminalPower.ColorToChange = System.Drawing.Color.Orange;
			this.blurringTextBoxTerminalPower.ColorToRetain = System.Drawing.Color.White;
			this.blurringTextBoxTerminalPower.Location = new System.Drawing.Point(256, 105);
			this.blurringTextBoxTerminalPower.Name = "blurringTextBoxTerminalPower";
			this.blurringTextBoxTerminalPower.Size = new System.Drawing.Size(76, 22);
			this.blurringTextBoxTerminalPower.TabIndex = 14;
			this.blurringTextBoxTerminalPower.Timeout = 1000;
			// 
			// velreTia1
			// 
			this.velreTia1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.velreTia1.BorderWidth = 6;
			this.velreTia1.Controls.Add(this.checkBox2);
			this.velreTia1.Controls.Add(this.checkBox1);
			this.velreTia1.Controls.Add(this.blurringTextBoxRingTerminalPower);
			this.velreTia1.Controls.Add(this.label4);
			this.velreTia1.Controls.Add(this.groupBox2);
			this.velreTia1.Controls.Add(this.label5);
			this.velreTia1.Controls.Add(this.blurringTextBoxTerminalPower);
			this.velreTia1.Controls.Add(this.blurringTextBoxFallTime);
			this.velreTia1.Controls.Add(this.blurringTextBoxFrequency);
			this.velreTia1.Controls.Add(this.label2);
			this.velreTia1.Controls.Add(this.blurringTextBoxPulseWidth);
			this.velreTia1.Controls.Add(this.label6);
			this.velreTia1.Controls.Add(this.label3);
			this.velreTia1.Controls.Add(this.label1);
			this.velreTia1.Controls.Add(this.blurringTextBoxRiseTime);
			this.velreTia1.DrawInteriorProp = false;
			this.velreTia1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(66)))), ((int)(((byte)(1)))));
			this.velreTia1.GradientBottomColor = System.Drawing.Color.White;
			this.velreTia1.GradientTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.velreTia1.InteriorBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.velreTia1.InteriorTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.velreTia1.Location = new System.Drawing.Point(0, 0);
			this.velreTia1.Name = "velreTia1";
			this.velreTia1.ShadowColor = System.Drawing.Color.White;
			this.velreTia1.Size = new System.Drawing.Size(1101, 180);
			this.velreTia1.TabIndex = 15;
			this.velreTia1.TextCenterAlign = true;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new System.Drawing.Point(1018, 119);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(59, 21);
			this.checkBox2.TabIndex = 20;
			this.checkBox2.Text = "Ring";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(952, 119);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(60, 21);
			this.checkBox1.TabIndex = 19;
			this.checkBox1.Text = "Core";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// blurringTextBoxRingTerminalPower
			// 
			this.blurringTextBoxRingTerminalPower.BackColor = System.Drawing.Color.Gold;
			this.blurringTextBoxRingTerminalPower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.blurringTextBoxRingTerminalPower.ColorToChange = System.Drawing.Color.Orange;
			this.blurringTextBoxRingTerminalPower.ColorToRetain = System.Drawing.Color.White;
			this.blurringTextBoxRingTerminalPower.Location = new System.Drawing.Point(657, 107);
			this.blurringTextBoxRingTerminalPower.Name = "blurringTextBoxRingTerminalPower";
			this.blurringTextBoxRingTerminalPower.Size = new System.Drawing.Size(91, 22);
			this.blurringTextBoxRingTerminalPower.TabIndex = 18;
			this.blurringTextBoxRingTerminalPower.Timeout = 1000;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(384, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(224, 17);
			this.label4.TabIndex = 17;
			this.label4.Text = "Ring Pulse Terminal Power (watts)";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.buttonCancel);
			this.groupBox2.Controls.Add(this.buttonOK);
			this.groupBox2.Location = new System.Drawing.Point(952, 13);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox2.Size = new System.Drawing.Size(125, 92);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Actions";
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.Gold;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCancel.Location = new System.Drawing.Point(8, 55);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 30);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.Gold;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(8, 23);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 30);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// velreTia2
			// 
			this.velreTia2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.velreTia2.BorderWidth = 6;
			this.velreTia2.DrawInteriorProp = false;
			this.velreTia2.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(66)))), ((int)(((byte)(1)))));
			this.velreTia2.GradientBottomColor = System.Drawing.Color.White;
			this.velreTia2.GradientTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.velreTia2.InteriorBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
			this.velreTia2.InteriorTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.velreTia2.Location = new System.Drawing.Point(0, 186);
			this.velreTia2.Name = "velreTia2";
			this.velreTia2.ShadowColor = System.Drawing.Color.White;
			this.velreTia2.Size = new System.Drawing.Size(1105, 307);
			this.velreTia2.TabIndex = 15;
			this.velreTia2.TextCenterAlign = true;
			// 
			// PulseShapePropertiesEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1105, 598);
			this.Controls.Add(this.zg1);
			this.Controls.Add(this.velreTia1);
			this.Controls.Add(this.velreTia2);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "PulseShapePropertiesEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pulse Shaping";
			this.Load += new System.EventHandler(this.PulseShapePropertiesEditor_Load);
			this.velreTia1.ResumeLayout(false);
			this.velreTia1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private BlurringTextBox blurringTextBoxRiseTime;
		private BlurringTextBox blurringTextBoxFallTime;
		private System.Windows.Forms.Label label5;
		private BlurringTextBox blurringTextBoxPulseWidth;
		private System.Windows.Forms.Label label6;
		private BlurringTextBox blurringTextBoxFrequency;
		public ZedGraph.ZedGraphControl zg1;
		private System.Windows.Forms.Label label3;
		private BlurringTextBox blurringTextBoxTerminalPower;
		private EVRARIAGroupBox velreTia1;
		private EVRARIAGroupBox velreTia2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private BlurringTextBox blurringTextBoxRingTerminalPower;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;

	}
}
