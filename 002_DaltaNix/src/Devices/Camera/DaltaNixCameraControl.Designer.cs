namespace DaltaNix.Devices.Camera
{
    partial class DaltaNixCameraControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelCamera = new System.Windows.Forms.TableLayoutPanel();
            this.display2 = new System.Windows.Forms.PictureBox();
            this.contextMenuStripSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setOffsetHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelLive = new System.Windows.Forms.Label();
            this.tabControlCamera = new System.Windows.Forms.TabControl();
            this.tabPageCamera = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.trackBarExposureTime = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxExposureTime = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.textBoxDigitalGain = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.trackBarDigitalGain = new System.Windows.Forms.TrackBar();
            this.groupBoxFlip = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxFlipVertical = new System.Windows.Forms.CheckBox();
            this.checkBoxFlipHorizontal = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.display2)).BeginInit();
            this.contextMenuStripSave.SuspendLayout();
            this.tabControlCamera.SuspendLayout();
            this.tabPageCamera.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposureTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDigitalGain)).BeginInit();
            this.groupBoxFlip.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelCamera
            // 
            this.tableLayoutPanelCamera.ColumnCount = 2;
            this.tableLayoutPanelCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCamera.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tableLayoutPanelCamera.Controls.Add(this.display2, 0, 1);
            this.tableLayoutPanelCamera.Controls.Add(this.labelLive, 0, 0);
            this.tableLayoutPanelCamera.Controls.Add(this.tabControlCamera, 1, 1);
            this.tableLayoutPanelCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCamera.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCamera.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanelCamera.Name = "tableLayoutPanelCamera";
            this.tableLayoutPanelCamera.RowCount = 2;
            this.tableLayoutPanelCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanelCamera.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCamera.Size = new System.Drawing.Size(546, 461);
            this.tableLayoutPanelCamera.TabIndex = 12;
            // 
            // display2
            // 
            this.display2.BackColor = System.Drawing.Color.White;
            this.display2.ContextMenuStrip = this.contextMenuStripSave;
            this.display2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.display2.Location = new System.Drawing.Point(4, 26);
            this.display2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.display2.Name = "display2";
            this.display2.Size = new System.Drawing.Size(395, 430);
            this.display2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.display2.TabIndex = 14;
            this.display2.TabStop = false;
            this.display2.DoubleClick += new System.EventHandler(this.display_DoubleClick);
            this.display2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.display2_MouseClick);
            this.display2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.display2_MouseMove);
            // 
            // contextMenuStripSave
            // 
            this.contextMenuStripSave.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveImageToolStripMenuItem,
            this.setOffsetHereToolStripMenuItem});
            this.contextMenuStripSave.Name = "contextMenuStripSave";
            this.contextMenuStripSave.Size = new System.Drawing.Size(206, 68);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(205, 32);
            this.saveImageToolStripMenuItem.Text = "Save Image";
            this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
            // 
            // setOffsetHereToolStripMenuItem
            // 
            this.setOffsetHereToolStripMenuItem.Name = "setOffsetHereToolStripMenuItem";
            this.setOffsetHereToolStripMenuItem.Size = new System.Drawing.Size(205, 32);
            this.setOffsetHereToolStripMenuItem.Text = "Set Offset Here";
            this.setOffsetHereToolStripMenuItem.Click += new System.EventHandler(this.setOffsetHereToolStripMenuItem_Click);
            // 
            // labelLive
            // 
            this.labelLive.AutoSize = true;
            this.labelLive.BackColor = System.Drawing.Color.White;
            this.labelLive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLive.ForeColor = System.Drawing.Color.White;
            this.labelLive.Location = new System.Drawing.Point(4, 1);
            this.labelLive.Margin = new System.Windows.Forms.Padding(4, 1, 4, 0);
            this.labelLive.Name = "labelLive";
            this.labelLive.Size = new System.Drawing.Size(395, 20);
            this.labelLive.TabIndex = 15;
            this.labelLive.Text = "Live";
            this.labelLive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControlCamera
            // 
            this.tabControlCamera.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlCamera.Controls.Add(this.tabPageCamera);
            this.tabControlCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlCamera.HotTrack = true;
            this.tabControlCamera.ItemSize = new System.Drawing.Size(42, 21);
            this.tabControlCamera.Location = new System.Drawing.Point(403, 21);
            this.tabControlCamera.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlCamera.Name = "tabControlCamera";
            this.tabControlCamera.Padding = new System.Drawing.Point(0, 3);
            this.tabControlCamera.SelectedIndex = 0;
            this.tabControlCamera.Size = new System.Drawing.Size(143, 440);
            this.tabControlCamera.TabIndex = 16;
            // 
            // tabPageCamera
            // 
            this.tabPageCamera.Controls.Add(this.tableLayoutPanel1);
            this.tabPageCamera.Location = new System.Drawing.Point(4, 25);
            this.tabPageCamera.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPageCamera.Name = "tabPageCamera";
            this.tabPageCamera.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabPageCamera.Size = new System.Drawing.Size(135, 411);
            this.tabPageCamera.TabIndex = 0;
            this.tabPageCamera.Text = "Cam";
            this.tabPageCamera.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxFlip, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 5);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(127, 401);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.trackBarExposureTime, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxExposureTime, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxDigitalGain, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.trackBarDigitalGain, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 132);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(127, 269);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // trackBarExposureTime
            // 
            this.trackBarExposureTime.AutoSize = false;
            this.trackBarExposureTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarExposureTime.LargeChange = 1;
            this.trackBarExposureTime.Location = new System.Drawing.Point(67, 43);
            this.trackBarExposureTime.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.trackBarExposureTime.Maximum = 16777214;
            this.trackBarExposureTime.Name = "trackBarExposureTime";
            this.trackBarExposureTime.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarExposureTime.Size = new System.Drawing.Size(56, 181);
            this.trackBarExposureTime.TabIndex = 13;
            this.trackBarExposureTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarExposureTime.Scroll += new System.EventHandler(this.trackBarExposureTime_Scroll);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 38);
            this.label1.TabIndex = 0;
            this.label1.Text = "Digital\r\nGain";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(67, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 38);
            this.label2.TabIndex = 1;
            this.label2.Text = "Exp\r\nTime";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxExposureTime
            // 
            this.textBoxExposureTime.BackColor = System.Drawing.Color.White;
            this.textBoxExposureTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxExposureTime.ColorToChange = System.Drawing.Color.Gold;
            this.textBoxExposureTime.ColorToRetain = System.Drawing.Color.White;
            this.textBoxExposureTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxExposureTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxExposureTime.Location = new System.Drawing.Point(64, 234);
            this.textBoxExposureTime.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.textBoxExposureTime.Name = "textBoxExposureTime";
            this.textBoxExposureTime.Size = new System.Drawing.Size(62, 23);
            this.textBoxExposureTime.TabIndex = 1;
            this.textBoxExposureTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxExposureTime.Timeout = 1000;
            this.textBoxExposureTime.TextChanged += new System.EventHandler(this.textBoxExposuretime_TextChanged);
            // 
            // textBoxDigitalGain
            // 
            this.textBoxDigitalGain.BackColor = System.Drawing.Color.White;
            this.textBoxDigitalGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDigitalGain.ColorToChange = System.Drawing.Color.Gold;
            this.textBoxDigitalGain.ColorToRetain = System.Drawing.Color.White;
            this.textBoxDigitalGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDigitalGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDigitalGain.Location = new System.Drawing.Point(1, 234);
            this.textBoxDigitalGain.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.textBoxDigitalGain.Name = "textBoxDigitalGain";
            this.textBoxDigitalGain.Size = new System.Drawing.Size(61, 23);
            this.textBoxDigitalGain.TabIndex = 3;
            this.textBoxDigitalGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxDigitalGain.Timeout = 1000;
            this.textBoxDigitalGain.TextChanged += new System.EventHandler(this.textBoxDigitalGain_TextChanged);
            // 
            // trackBarDigitalGain
            // 
            this.trackBarDigitalGain.AutoSize = false;
            this.trackBarDigitalGain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarDigitalGain.LargeChange = 1;
            this.trackBarDigitalGain.Location = new System.Drawing.Point(4, 43);
            this.trackBarDigitalGain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.trackBarDigitalGain.Maximum = 255;
            this.trackBarDigitalGain.Name = "trackBarDigitalGain";
            this.trackBarDigitalGain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarDigitalGain.Size = new System.Drawing.Size(55, 181);
            this.trackBarDigitalGain.TabIndex = 14;
            this.trackBarDigitalGain.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarDigitalGain.Scroll += new System.EventHandler(this.trackBarDigitalGain_Scroll);
            // 
            // groupBoxFlip
            // 
            this.groupBoxFlip.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxFlip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFlip.Location = new System.Drawing.Point(4, 5);
            this.groupBoxFlip.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxFlip.Name = "groupBoxFlip";
            this.groupBoxFlip.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxFlip.Size = new System.Drawing.Size(119, 122);
            this.groupBoxFlip.TabIndex = 8;
            this.groupBoxFlip.TabStop = false;
            this.groupBoxFlip.Text = "Flip";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.checkBoxFlipVertical, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkBoxFlipHorizontal, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 24);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(111, 93);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // checkBoxFlipVertical
            // 
            this.checkBoxFlipVertical.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFlipVertical.AutoEllipsis = true;
            this.checkBoxFlipVertical.BackColor = System.Drawing.Color.LightGray;
            this.checkBoxFlipVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxFlipVertical.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBoxFlipVertical.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.checkBoxFlipVertical.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxFlipVertical.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFlipVertical.Location = new System.Drawing.Point(4, 51);
            this.checkBoxFlipVertical.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxFlipVertical.Name = "checkBoxFlipVertical";
            this.checkBoxFlipVertical.Size = new System.Drawing.Size(103, 37);
            this.checkBoxFlipVertical.TabIndex = 5;
            this.checkBoxFlipVertical.Text = "Vertical";
            this.checkBoxFlipVertical.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxFlipVertical.UseVisualStyleBackColor = false;
            this.checkBoxFlipVertical.CheckedChanged += new System.EventHandler(this.checkBoxFlipVertical_CheckedChanged);
            // 
            // checkBoxFlipHorizontal
            // 
            this.checkBoxFlipHorizontal.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFlipHorizontal.AutoEllipsis = true;
            this.checkBoxFlipHorizontal.BackColor = System.Drawing.Color.LightGray;
            this.checkBoxFlipHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxFlipHorizontal.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBoxFlipHorizontal.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.checkBoxFlipHorizontal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxFlipHorizontal.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxFlipHorizontal.Location = new System.Drawing.Point(4, 5);
            this.checkBoxFlipHorizontal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxFlipHorizontal.Name = "checkBoxFlipHorizontal";
            this.checkBoxFlipHorizontal.Size = new System.Drawing.Size(103, 36);
            this.checkBoxFlipHorizontal.TabIndex = 4;
            this.checkBoxFlipHorizontal.Text = "Horizontal";
            this.checkBoxFlipHorizontal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxFlipHorizontal.UseVisualStyleBackColor = false;
            this.checkBoxFlipHorizontal.CheckedChanged += new System.EventHandler(this.checkBoxFlipHorizontal_CheckedChanged);
            // 
            // DaltaNixCameraControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanelCamera);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "DaltaNixCameraControl";
            this.Size = new System.Drawing.Size(546, 461);
            this.tableLayoutPanelCamera.ResumeLayout(false);
            this.tableLayoutPanelCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.display2)).EndInit();
            this.contextMenuStripSave.ResumeLayout(false);
            this.tabControlCamera.ResumeLayout(false);
            this.tabPageCamera.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarExposureTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDigitalGain)).EndInit();
            this.groupBoxFlip.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCamera;
        private System.Windows.Forms.PictureBox display2;
        private System.Windows.Forms.CheckBox checkBoxFlipHorizontal;
        private System.Windows.Forms.CheckBox checkBoxFlipVertical;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DaltaNix.Helpers.UIControls.BlurringTextBox textBoxDigitalGain;
        private DaltaNix.Helpers.UIControls.BlurringTextBox textBoxExposureTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TrackBar trackBarExposureTime;
        private System.Windows.Forms.TrackBar trackBarDigitalGain;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxFlip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelLive;
        private System.Windows.Forms.TabControl tabControlCamera;
        private System.Windows.Forms.TabPage tabPageCamera;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSave;
        private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setOffsetHereToolStripMenuItem;
    }
}
