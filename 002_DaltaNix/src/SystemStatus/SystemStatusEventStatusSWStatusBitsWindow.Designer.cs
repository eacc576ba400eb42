namespace DaltaNix.SystemStatus
{
    partial class SystemStatusEventStatusSWStatusBitsWindow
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.activeLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.errorLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.readyLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.laserEnableLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.laserGateLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.primaryModulationLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.guideEnableLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.focusBeamEnableLed = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.softwareStatusLed7 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed6 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed5 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed4 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed3 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed2 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed1 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.softwareStatusLed0 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(492, 402);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.activeLed);
            this.flowLayoutPanel2.Controls.Add(this.errorLed);
            this.flowLayoutPanel2.Controls.Add(this.readyLed);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(4, 5);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(160, 48);
            this.flowLayoutPanel2.TabIndex = 48;
            // 
            // activeLed
            // 
            this.activeLed.AutSizedFont = false;
            this.activeLed.BackColor = System.Drawing.Color.Transparent;
            this.activeLed.Color = System.Drawing.Color.Lime;
            this.activeLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.activeLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.activeLed.Location = new System.Drawing.Point(0, 0);
            this.activeLed.Margin = new System.Windows.Forms.Padding(0);
            this.activeLed.Name = "activeLed";
            this.activeLed.On = false;
            this.activeLed.Size = new System.Drawing.Size(75, 20);
            this.activeLed.TabIndex = 46;
            this.activeLed.TextString = "Active";
            this.activeLed.Load += new System.EventHandler(this.activeLed_Load);
            // 
            // errorLed
            // 
            this.errorLed.AutSizedFont = false;
            this.errorLed.BackColor = System.Drawing.Color.Transparent;
            this.errorLed.Color = System.Drawing.Color.Red;
            this.errorLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.errorLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.errorLed.Location = new System.Drawing.Point(75, 0);
            this.errorLed.Margin = new System.Windows.Forms.Padding(0);
            this.errorLed.Name = "errorLed";
            this.errorLed.On = false;
            this.errorLed.Size = new System.Drawing.Size(75, 20);
            this.errorLed.TabIndex = 47;
            this.errorLed.TextString = "Error";
            this.errorLed.Load += new System.EventHandler(this.errorLed_Load);
            // 
            // readyLed
            // 
            this.readyLed.AutSizedFont = false;
            this.readyLed.BackColor = System.Drawing.Color.Transparent;
            this.readyLed.Color = System.Drawing.Color.Lime;
            this.readyLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.readyLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.readyLed.Location = new System.Drawing.Point(0, 20);
            this.readyLed.Margin = new System.Windows.Forms.Padding(0);
            this.readyLed.Name = "readyLed";
            this.readyLed.On = false;
            this.readyLed.Size = new System.Drawing.Size(75, 20);
            this.readyLed.TabIndex = 45;
            this.readyLed.TextString = "Ready";
            this.readyLed.Load += new System.EventHandler(this.readyLed_Load);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.laserEnableLed);
            this.flowLayoutPanel3.Controls.Add(this.laserGateLed);
            this.flowLayoutPanel3.Controls.Add(this.primaryModulationLed);
            this.flowLayoutPanel3.Controls.Add(this.guideEnableLed);
            this.flowLayoutPanel3.Controls.Add(this.focusBeamEnableLed);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(4, 63);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(160, 112);
            this.flowLayoutPanel3.TabIndex = 49;
            // 
            // laserEnableLed
            // 
            this.laserEnableLed.AutSizedFont = false;
            this.laserEnableLed.BackColor = System.Drawing.Color.Transparent;
            this.laserEnableLed.Color = System.Drawing.Color.Lime;
            this.laserEnableLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laserEnableLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.laserEnableLed.Location = new System.Drawing.Point(0, 0);
            this.laserEnableLed.Margin = new System.Windows.Forms.Padding(0);
            this.laserEnableLed.Name = "laserEnableLed";
            this.laserEnableLed.On = false;
            this.laserEnableLed.Size = new System.Drawing.Size(150, 20);
            this.laserEnableLed.TabIndex = 34;
            this.laserEnableLed.TextString = "Laser Enable";
            // 
            // laserGateLed
            // 
            this.laserGateLed.AutSizedFont = false;
            this.laserGateLed.BackColor = System.Drawing.Color.Transparent;
            this.laserGateLed.Color = System.Drawing.Color.Lime;
            this.laserGateLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laserGateLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.laserGateLed.Location = new System.Drawing.Point(0, 20);
            this.laserGateLed.Margin = new System.Windows.Forms.Padding(0);
            this.laserGateLed.Name = "laserGateLed";
            this.laserGateLed.On = false;
            this.laserGateLed.Size = new System.Drawing.Size(150, 20);
            this.laserGateLed.TabIndex = 35;
            this.laserGateLed.TextString = "Laser Gate";
            // 
            // primaryModulationLed
            // 
            this.primaryModulationLed.AutSizedFont = false;
            this.primaryModulationLed.BackColor = System.Drawing.Color.Transparent;
            this.primaryModulationLed.Color = System.Drawing.Color.Lime;
            this.primaryModulationLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.primaryModulationLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.primaryModulationLed.Location = new System.Drawing.Point(0, 40);
            this.primaryModulationLed.Margin = new System.Windows.Forms.Padding(0);
            this.primaryModulationLed.Name = "primaryModulationLed";
            this.primaryModulationLed.On = false;
            this.primaryModulationLed.Size = new System.Drawing.Size(150, 20);
            this.primaryModulationLed.TabIndex = 36;
            this.primaryModulationLed.TextString = "Primary Modulation";
            // 
            // guideEnableLed
            // 
            this.guideEnableLed.AutSizedFont = false;
            this.guideEnableLed.BackColor = System.Drawing.Color.Transparent;
            this.guideEnableLed.Color = System.Drawing.Color.Lime;
            this.guideEnableLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.guideEnableLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.guideEnableLed.Location = new System.Drawing.Point(0, 60);
            this.guideEnableLed.Margin = new System.Windows.Forms.Padding(0);
            this.guideEnableLed.Name = "guideEnableLed";
            this.guideEnableLed.On = false;
            this.guideEnableLed.Size = new System.Drawing.Size(150, 20);
            this.guideEnableLed.TabIndex = 37;
            this.guideEnableLed.TextString = "Guide Enable";
            // 
            // focusBeamEnableLed
            // 
            this.focusBeamEnableLed.AutSizedFont = false;
            this.focusBeamEnableLed.BackColor = System.Drawing.Color.Transparent;
            this.focusBeamEnableLed.Color = System.Drawing.Color.Lime;
            this.focusBeamEnableLed.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.focusBeamEnableLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.focusBeamEnableLed.Location = new System.Drawing.Point(0, 80);
            this.focusBeamEnableLed.Margin = new System.Windows.Forms.Padding(0);
            this.focusBeamEnableLed.Name = "focusBeamEnableLed";
            this.focusBeamEnableLed.On = false;
            this.focusBeamEnableLed.Size = new System.Drawing.Size(150, 20);
            this.focusBeamEnableLed.TabIndex = 38;
            this.focusBeamEnableLed.TextString = "Focus Beam Enable";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed7);
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed6);
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed5);
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed4);
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed3);
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed2);
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed1);
            this.flowLayoutPanel4.Controls.Add(this.softwareStatusLed0);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(4, 185);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(160, 165);
            this.flowLayoutPanel4.TabIndex = 50;
            // 
            // softwareStatusLed7
            // 
            this.softwareStatusLed7.AutSizedFont = false;
            this.softwareStatusLed7.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed7.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed7.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed7.Location = new System.Drawing.Point(0, 20);
            this.softwareStatusLed7.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed7.Name = "softwareStatusLed7";
            this.softwareStatusLed7.On = false;
            this.softwareStatusLed7.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed7.TabIndex = 44;
            this.softwareStatusLed7.TextString = "Software Status Bit 7";
            this.softwareStatusLed7.Load += new System.EventHandler(this.softwareStatusLed7_Load);
            // 
            // softwareStatusLed6
            // 
            this.softwareStatusLed6.AutSizedFont = false;
            this.softwareStatusLed6.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed6.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed6.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed6.Location = new System.Drawing.Point(0, 40);
            this.softwareStatusLed6.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed6.Name = "softwareStatusLed6";
            this.softwareStatusLed6.On = false;
            this.softwareStatusLed6.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed6.TabIndex = 43;
            this.softwareStatusLed6.TextString = "Software Status Bit 6";
            this.softwareStatusLed6.Load += new System.EventHandler(this.softwareStatusLed6_Load);
            // 
            // softwareStatusLed5
            // 
            this.softwareStatusLed5.AutSizedFont = false;
            this.softwareStatusLed5.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed5.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed5.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed5.Location = new System.Drawing.Point(0, 60);
            this.softwareStatusLed5.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed5.Name = "softwareStatusLed5";
            this.softwareStatusLed5.On = false;
            this.softwareStatusLed5.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed5.TabIndex = 42;
            this.softwareStatusLed5.TextString = "Software Status Bit 5";
            this.softwareStatusLed5.Load += new System.EventHandler(this.softwareStatusLed5_Load);
            // 
            // softwareStatusLed4
            // 
            this.softwareStatusLed4.AutSizedFont = false;
            this.softwareStatusLed4.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed4.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed4.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed4.Location = new System.Drawing.Point(0, 80);
            this.softwareStatusLed4.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed4.Name = "softwareStatusLed4";
            this.softwareStatusLed4.On = false;
            this.softwareStatusLed4.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed4.TabIndex = 41;
            this.softwareStatusLed4.TextString = "Software Status Bit 4";
            this.softwareStatusLed4.Load += new System.EventHandler(this.softwareStatusLed4_Load);
            // 
            // softwareStatusLed3
            // 
            this.softwareStatusLed3.AutSizedFont = false;
            this.softwareStatusLed3.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed3.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed3.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed3.Location = new System.Drawing.Point(0, 0);
            this.softwareStatusLed3.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed3.Name = "softwareStatusLed3";
            this.softwareStatusLed3.On = false;
            this.softwareStatusLed3.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed3.TabIndex = 40;
            this.softwareStatusLed3.TextString = "Software Status Bit 3";
            this.softwareStatusLed3.Load += new System.EventHandler(this.softwareStatusLed3_Load);
            // 
            // softwareStatusLed2
            // 
            this.softwareStatusLed2.AutSizedFont = false;
            this.softwareStatusLed2.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed2.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed2.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed2.Location = new System.Drawing.Point(0, 100);
            this.softwareStatusLed2.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed2.Name = "softwareStatusLed2";
            this.softwareStatusLed2.On = false;
            this.softwareStatusLed2.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed2.TabIndex = 39;
            this.softwareStatusLed2.TextString = "Software Status Bit 2";
            this.softwareStatusLed2.Load += new System.EventHandler(this.softwareStatusLed2_Load);
            // 
            // softwareStatusLed1
            // 
            this.softwareStatusLed1.AutSizedFont = false;
            this.softwareStatusLed1.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed1.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed1.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed1.Location = new System.Drawing.Point(0, 120);
            this.softwareStatusLed1.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed1.Name = "softwareStatusLed1";
            this.softwareStatusLed1.On = false;
            this.softwareStatusLed1.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed1.TabIndex = 38;
            this.softwareStatusLed1.TextString = "Software Status Bit 1";
            this.softwareStatusLed1.Load += new System.EventHandler(this.softwareStatusLed1_Load);
            // 
            // softwareStatusLed0
            // 
            this.softwareStatusLed0.AutSizedFont = false;
            this.softwareStatusLed0.BackColor = System.Drawing.Color.Transparent;
            this.softwareStatusLed0.Color = System.Drawing.Color.Lime;
            this.softwareStatusLed0.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.softwareStatusLed0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            this.softwareStatusLed0.Location = new System.Drawing.Point(0, 140);
            this.softwareStatusLed0.Margin = new System.Windows.Forms.Padding(0);
            this.softwareStatusLed0.Name = "softwareStatusLed0";
            this.softwareStatusLed0.On = false;
            this.softwareStatusLed0.Size = new System.Drawing.Size(165, 20);
            this.softwareStatusLed0.TabIndex = 37;
            this.softwareStatusLed0.TextString = "Software Status Bit 0";
            this.softwareStatusLed0.Load += new System.EventHandler(this.softwareStatusLed0_Load);
            // 
            // SystemStatusEventStatusSWStatusBitsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 402);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DockAreas = ((DigitalRune.Windows.Docking.DockAreas)((((((DigitalRune.Windows.Docking.DockAreas.Float | DigitalRune.Windows.Docking.DockAreas.DockLeft)
            | DigitalRune.Windows.Docking.DockAreas.DockRight)
            | DigitalRune.Windows.Docking.DockAreas.DockTop)
            | DigitalRune.Windows.Docking.DockAreas.DockBottom)
            | DigitalRune.Windows.Docking.DockAreas.Document)));
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Name = "SystemStatusEventStatusSWStatusBitsWindow";
            this.TabText = "Status Bits";
            this.Text = " Status Bits";
            this.TextChanged += new System.EventHandler(this.SystemStatusEventStatusSWStatusBitsWindow_TextChanged);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed0;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed1;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed2;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed3;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed4;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed5;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed6;
        private DaltaNix.Helpers.UIControls.LEDBulb softwareStatusLed7;
        private DaltaNix.Helpers.UIControls.LEDBulb readyLed;
        private DaltaNix.Helpers.UIControls.LEDBulb activeLed;
        private DaltaNix.Helpers.UIControls.LEDBulb errorLed;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private DaltaNix.Helpers.UIControls.LEDBulb laserEnableLed;
        private DaltaNix.Helpers.UIControls.LEDBulb laserGateLed;
        private DaltaNix.Helpers.UIControls.LEDBulb primaryModulationLed;
        private DaltaNix.Helpers.UIControls.LEDBulb guideEnableLed;
        private DaltaNix.Helpers.UIControls.LEDBulb focusBeamEnableLed;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
    }
}
