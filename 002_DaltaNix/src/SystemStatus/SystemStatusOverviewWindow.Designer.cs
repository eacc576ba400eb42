namespace DaltaNix.SystemStatus
{
    partial class SystemStatusOverviewWindow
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemStatusOverviewWindow));
            this.labelTemperatureLabel = new System.Windows.Forms.Label();
            this.labelTemerature = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelHeadType = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.labelWindowAmp = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.labelWindowAmpLabel = new System.Windows.Forms.Label();
            this.labelHeadVoltage = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.labelHeadTypeLabel = new System.Windows.Forms.Label();
            this.labelHeadVoltageLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ledBulbConnected = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbComm = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbTray = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbBeamPath = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbThermalSW = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbInterlock = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbServoXDetected = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbServoYDetected = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbServoZDetected = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbAirFlow = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.labelHeadStatusLabel = new System.Windows.Forms.Label();
            this.ledBulbHardwareStatusBit12 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTemperatureLabel
            // 
            this.labelTemperatureLabel.AutoEllipsis = true;
            this.labelTemperatureLabel.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.labelTemperatureLabel, "labelTemperatureLabel");
            this.labelTemperatureLabel.Name = "labelTemperatureLabel";
            // 
            // labelTemerature
            // 
            this.labelTemerature.AutoEllipsis = true;
            this.labelTemerature.BackColor = System.Drawing.Color.FloralWhite;
            this.labelTemerature.ColorToChange = System.Drawing.Color.Gold;
            this.labelTemerature.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.labelTemerature, "labelTemerature");
            this.labelTemerature.ForeColor = System.Drawing.Color.Green;
            this.labelTemerature.IsMultiline = false;
            this.labelTemerature.Name = "labelTemerature";
            this.labelTemerature.Timeout = 1000;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelHeadType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelWindowAmp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelWindowAmpLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelHeadVoltage, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelHeadTypeLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelHeadVoltageLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTemerature, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTemperatureLabel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelHeadType
            // 
            this.labelHeadType.AutoEllipsis = true;
            this.labelHeadType.BackColor = System.Drawing.Color.FloralWhite;
            this.labelHeadType.ColorToChange = System.Drawing.Color.Gold;
            this.labelHeadType.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.labelHeadType, "labelHeadType");
            this.labelHeadType.ForeColor = System.Drawing.Color.Black;
            this.labelHeadType.IsMultiline = false;
            this.labelHeadType.Name = "labelHeadType";
            this.labelHeadType.Timeout = 1000;
            // 
            // labelWindowAmp
            // 
            this.labelWindowAmp.AutoEllipsis = true;
            this.labelWindowAmp.BackColor = System.Drawing.Color.FloralWhite;
            this.labelWindowAmp.ColorToChange = System.Drawing.Color.Gold;
            this.labelWindowAmp.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.labelWindowAmp, "labelWindowAmp");
            this.labelWindowAmp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelWindowAmp.IsMultiline = false;
            this.labelWindowAmp.Name = "labelWindowAmp";
            this.labelWindowAmp.Timeout = 1000;
            // 
            // labelWindowAmpLabel
            // 
            this.labelWindowAmpLabel.AutoEllipsis = true;
            this.labelWindowAmpLabel.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.labelWindowAmpLabel, "labelWindowAmpLabel");
            this.labelWindowAmpLabel.Name = "labelWindowAmpLabel";
            // 
            // labelHeadVoltage
            // 
            this.labelHeadVoltage.AutoEllipsis = true;
            this.labelHeadVoltage.BackColor = System.Drawing.Color.FloralWhite;
            this.labelHeadVoltage.ColorToChange = System.Drawing.Color.Gold;
            this.labelHeadVoltage.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.labelHeadVoltage, "labelHeadVoltage");
            this.labelHeadVoltage.ForeColor = System.Drawing.Color.Black;
            this.labelHeadVoltage.IsMultiline = false;
            this.labelHeadVoltage.Name = "labelHeadVoltage";
            this.labelHeadVoltage.Timeout = 1000;
            // 
            // labelHeadTypeLabel
            // 
            this.labelHeadTypeLabel.AutoEllipsis = true;
            this.labelHeadTypeLabel.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.labelHeadTypeLabel, "labelHeadTypeLabel");
            this.labelHeadTypeLabel.Name = "labelHeadTypeLabel";
            // 
            // labelHeadVoltageLabel
            // 
            this.labelHeadVoltageLabel.AutoEllipsis = true;
            this.labelHeadVoltageLabel.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.labelHeadVoltageLabel, "labelHeadVoltageLabel");
            this.labelHeadVoltageLabel.Name = "labelHeadVoltageLabel";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelHeadStatusLabel, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Ivory;
            this.flowLayoutPanel2.Controls.Add(this.ledBulbConnected);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbComm);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbTray);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbBeamPath);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbThermalSW);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbInterlock);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbServoXDetected);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbServoYDetected);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbServoZDetected);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbAirFlow);
            this.flowLayoutPanel2.Controls.Add(this.ledBulbHardwareStatusBit12);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // ledBulbConnected
            // 
            this.ledBulbConnected.AutSizedFont = false;
            this.ledBulbConnected.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbConnected.Color = System.Drawing.Color.Lime;
            this.ledBulbConnected.DarkDarkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ledBulbConnected, "ledBulbConnected");
            this.ledBulbConnected.ForeColor = System.Drawing.Color.Black;
            this.ledBulbConnected.Name = "ledBulbConnected";
            this.ledBulbConnected.On = false;
            this.ledBulbConnected.TextString = "Connected";
            // 
            // ledBulbComm
            // 
            this.ledBulbComm.AutSizedFont = false;
            this.ledBulbComm.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbComm.Color = System.Drawing.Color.Lime;
            this.ledBulbComm.DarkDarkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledBulbComm, "ledBulbComm");
            this.ledBulbComm.Name = "ledBulbComm";
            this.ledBulbComm.On = false;
            this.ledBulbComm.TextString = "Comm";
            // 
            // ledBulbTray
            // 
            this.ledBulbTray.AutSizedFont = false;
            this.ledBulbTray.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbTray.Color = System.Drawing.Color.Lime;
            this.ledBulbTray.DarkDarkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledBulbTray, "ledBulbTray");
            this.ledBulbTray.Name = "ledBulbTray";
            this.ledBulbTray.On = false;
            this.ledBulbTray.TextString = "Tray";
            // 
            // ledBulbBeamPath
            // 
            this.ledBulbBeamPath.AutSizedFont = false;
            this.ledBulbBeamPath.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbBeamPath.Color = System.Drawing.Color.Lime;
            this.ledBulbBeamPath.DarkDarkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledBulbBeamPath, "ledBulbBeamPath");
            this.ledBulbBeamPath.Name = "ledBulbBeamPath";
            this.ledBulbBeamPath.On = false;
            this.ledBulbBeamPath.TextString = "Beam Path";
            // 
            // ledBulbThermalSW
            // 
            this.ledBulbThermalSW.AutSizedFont = false;
            this.ledBulbThermalSW.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbThermalSW.Color = System.Drawing.Color.Lime;
            this.ledBulbThermalSW.DarkDarkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledBulbThermalSW, "ledBulbThermalSW");
            this.ledBulbThermalSW.Name = "ledBulbThermalSW";
            this.ledBulbThermalSW.On = false;
            this.ledBulbThermalSW.TextString = "Thermal Switch";
            // 
            // ledBulbInterlock
            // 
            this.ledBulbInterlock.AutSizedFont = false;
            this.ledBulbInterlock.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbInterlock.Color = System.Drawing.Color.Lime;
            this.ledBulbInterlock.DarkDarkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledBulbInterlock, "ledBulbInterlock");
            this.ledBulbInterlock.Name = "ledBulbInterlock";
            this.ledBulbInterlock.On = false;
            this.ledBulbInterlock.TextString = "Interlock";
            // 
            // ledBulbServoXDetected
            // 
            this.ledBulbServoXDetected.AutSizedFont = false;
            this.ledBulbServoXDetected.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbServoXDetected.Color = System.Drawing.Color.Lime;
            this.ledBulbServoXDetected.DarkDarkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledBulbServoXDetected, "ledBulbServoXDetected");
            this.ledBulbServoXDetected.Name = "ledBulbServoXDetected";
            this.ledBulbServoXDetected.On = false;
            this.ledBulbServoXDetected.TextString = "Servo X";
            // 
            // ledBulbServoYDetected
            // 
            this.ledBulbServoYDetected.AutSizedFont = false;
            this.ledBulbServoYDetected.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbServoYDetected.Color = System.Drawing.Color.Lime;
            this.ledBulbServoYDetected.DarkDarkColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledBulbServoYDetected, "ledBulbServoYDetected");
            this.ledBulbServoYDetected.Name = "ledBulbServoYDetected";
            this.ledBulbServoYDetected.On = false;
            this.ledBulbServoYDetected.TextString = "Servo Y";
            // 
            // ledBulbServoZDetected
            // 
            this.ledBulbServoZDetected.AutSizedFont = false;
            this.ledBulbServoZDetected.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbServoZDetected.Color = System.Drawing.Color.Lime;
            this.ledBulbServoZDetected.DarkDarkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ledBulbServoZDetected, "ledBulbServoZDetected");
            this.ledBulbServoZDetected.Name = "ledBulbServoZDetected";
            this.ledBulbServoZDetected.On = false;
            this.ledBulbServoZDetected.TextString = "Servo Z";
            // 
            // ledBulbAirFlow
            // 
            this.ledBulbAirFlow.AutSizedFont = false;
            this.ledBulbAirFlow.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbAirFlow.Color = System.Drawing.Color.Lime;
            this.ledBulbAirFlow.DarkDarkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ledBulbAirFlow, "ledBulbAirFlow");
            this.ledBulbAirFlow.Name = "ledBulbAirFlow";
            this.ledBulbAirFlow.On = false;
            this.ledBulbAirFlow.TextString = "Air Flow";
            // 
            // labelHeadStatusLabel
            // 
            this.labelHeadStatusLabel.BackColor = System.Drawing.Color.Ivory;
            resources.ApplyResources(this.labelHeadStatusLabel, "labelHeadStatusLabel");
            this.labelHeadStatusLabel.Name = "labelHeadStatusLabel";
            // 
            // ledBulbHardwareStatusBit12
            // 
            this.ledBulbHardwareStatusBit12.AutSizedFont = false;
            this.ledBulbHardwareStatusBit12.BackColor = System.Drawing.Color.Transparent;
            this.ledBulbHardwareStatusBit12.Color = System.Drawing.Color.Lime;
            this.ledBulbHardwareStatusBit12.DarkDarkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ledBulbHardwareStatusBit12, "ledBulbSoftwareStatusBit12");
            this.ledBulbHardwareStatusBit12.Name = "ledBulbSoftwareStatusBit12";
            this.ledBulbHardwareStatusBit12.On = false;
            this.ledBulbHardwareStatusBit12.TextString = "Reserved";
            // 
            // SystemStatusOverviewWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel2);
            this.DockAreas = DigitalRune.Windows.Docking.DockAreas.Float
                | DigitalRune.Windows.Docking.DockAreas.Left
                | DigitalRune.Windows.Docking.DockAreas.Right
                | DigitalRune.Windows.Docking.DockAreas.Top
                | DigitalRune.Windows.Docking.DockAreas.Bottom
                | DigitalRune.Windows.Docking.DockAreas.Document;
            this.Name = "SystemStatusOverviewWindow";
            this.TextChanged += new System.EventHandler(this.SystemStatusOverviewWindow_TextChanged);
            this.VisibleChanged += new System.EventHandler(this.SystemStatusOverviewWindow_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelTemperatureLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel labelTemerature;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelWindowAmpLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel labelWindowAmp;
        private System.Windows.Forms.Label labelHeadVoltageLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel labelHeadVoltage;
        private System.Windows.Forms.Label labelHeadTypeLabel;
        private DaltaNix.Helpers.UIControls.BlurringLabel labelHeadType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbConnected;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbComm;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbBeamPath;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbTray;
        private System.Windows.Forms.Label labelHeadStatusLabel;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbThermalSW;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbInterlock;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbServoXDetected;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbServoYDetected;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbServoZDetected;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbAirFlow;
        private DaltaNix.Helpers.UIControls.LEDBulb ledBulbHardwareStatusBit12;
    }
}
