using System.ComponentModel;
using DigitalRune.Windows.Docking;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers.UIControls;
using System;

namespace DaltaNix.SystemStatus
{
    partial class SystemStatusWaitEventStatusWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private FlowLayoutPanel flowLayoutPanel1;
        private LEDBulb ledBulbMoveDoneA;
        private LEDBulb ledBulbMoveDoneB;
        private LEDBulb ledBulbMoveDoneC;
        private LEDBulb ledBulbENCResetA;
        private LEDBulb ledBulbENCResetB;
        private LEDBulb ledBulbENCResetC;
        private LEDBulb ledBulbInViewX;
        private LEDBulb ledBulbInViewY;
        private LEDBulb ledBulbInViewZ;
        private LEDBulb ledBulbGPI0;
        private LEDBulb ledBulbGPI1;
        private LEDBulb ledBulbCoordinationDone;
        private LEDBulb ledBulbInterlockOK;
        private LEDBulb ledBulbPowerOK;
        private LEDBulb ledBulbStop;
        private LEDBulb ledBulbStart;
        private LEDBulb ledBulbTimer;
        private LEDBulb ledBulbXYPosition;
        private LEDBulb ledBulbgroupLoaded;
        private LEDBulb ledBulbLaserOK;
        private LEDBulb ledBulbSoftware;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemStatusWaitEventStatusWindow));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ledBulbMoveDoneA = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbMoveDoneB = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbMoveDoneC = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbENCResetA = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbENCResetB = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbENCResetC = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbInViewX = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbInViewY = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbInViewZ = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbGPI0 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbGPI1 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbCoordinationDone = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbInterlockOK = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbPowerOK = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbStop = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbStart = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbTimer = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbXYPosition = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbgroupLoaded = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbLaserOK = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.ledBulbSoftware = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Controls.Add(this.ledBulbMoveDoneA);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbMoveDoneB);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbMoveDoneC);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbENCResetA);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbENCResetB);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbENCResetC);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbInViewX);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbInViewY);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbInViewZ);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbGPI0);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbGPI1);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbCoordinationDone);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbInterlockOK);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbPowerOK);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbStop);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbStart);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbTimer);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbXYPosition);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbgroupLoaded);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbLaserOK);
            this.flowLayoutPanel1.Controls.Add(this.ledBulbSoftware);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ledBulbMoveDoneA
            // 
            this.ledBulbMoveDoneA.AutSizedFont = false;
            this.ledBulbMoveDoneA.BackColor = System.Drawing.Color.White;
            this.ledBulbMoveDoneA.Color = System.Drawing.Color.Gold;
            this.ledBulbMoveDoneA.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbMoveDoneA, "ledBulbMoveDoneA");
            this.ledBulbMoveDoneA.Name = "ledBulbMoveDoneA";
            this.ledBulbMoveDoneA.On = false;
            this.ledBulbMoveDoneA.TextString = "Move Done A";
            // 
            // ledBulbMoveDoneB
            // 
            this.ledBulbMoveDoneB.AutSizedFont = false;
            this.ledBulbMoveDoneB.BackColor = System.Drawing.Color.White;
            this.ledBulbMoveDoneB.Color = System.Drawing.Color.Gold;
            this.ledBulbMoveDoneB.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbMoveDoneB, "ledBulbMoveDoneB");
            this.ledBulbMoveDoneB.Name = "ledBulbMoveDoneB";
            this.ledBulbMoveDoneB.On = false;
            this.ledBulbMoveDoneB.TextString = "Move Done B";
            // 
            // ledBulbMoveDoneC
            // 
            this.ledBulbMoveDoneC.AutSizedFont = false;
            this.ledBulbMoveDoneC.BackColor = System.Drawing.Color.White;
            this.ledBulbMoveDoneC.Color = System.Drawing.Color.Gold;
            this.ledBulbMoveDoneC.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbMoveDoneC, "ledBulbMoveDoneC");
            this.ledBulbMoveDoneC.Name = "ledBulbMoveDoneC";
            this.ledBulbMoveDoneC.On = false;
            this.ledBulbMoveDoneC.TextString = "Move Done C";
            // 
            // ledBulbENCResetA
            // 
            this.ledBulbENCResetA.AutSizedFont = false;
            this.ledBulbENCResetA.BackColor = System.Drawing.Color.White;
            this.ledBulbENCResetA.Color = System.Drawing.Color.Gold;
            this.ledBulbENCResetA.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbENCResetA, "ledBulbENCResetA");
            this.ledBulbENCResetA.Name = "ledBulbENCResetA";
            this.ledBulbENCResetA.On = false;
            this.ledBulbENCResetA.TextString = "ENC Reset A";
            // 
            // ledBulbENCResetB
            // 
            this.ledBulbENCResetB.AutSizedFont = false;
            this.ledBulbENCResetB.BackColor = System.Drawing.Color.White;
            this.ledBulbENCResetB.Color = System.Drawing.Color.Gold;
            this.ledBulbENCResetB.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbENCResetB, "ledBulbENCResetB");
            this.ledBulbENCResetB.Name = "ledBulbENCResetB";
            this.ledBulbENCResetB.On = false;
            this.ledBulbENCResetB.TextString = "ENC Reset B";
            // 
            // ledBulbENCResetC
            // 
            this.ledBulbENCResetC.AutSizedFont = false;
            this.ledBulbENCResetC.BackColor = System.Drawing.Color.White;
            this.ledBulbENCResetC.Color = System.Drawing.Color.Gold;
            this.ledBulbENCResetC.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbENCResetC, "ledBulbENCResetC");
            this.ledBulbENCResetC.Name = "ledBulbENCResetC";
            this.ledBulbENCResetC.On = false;
            this.ledBulbENCResetC.TextString = "ENC Reset C";
            // 
            // ledBulbInViewX
            // 
            this.ledBulbInViewX.AutSizedFont = false;
            this.ledBulbInViewX.BackColor = System.Drawing.Color.White;
            this.ledBulbInViewX.Color = System.Drawing.Color.Gold;
            this.ledBulbInViewX.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbInViewX, "ledBulbInViewX");
            this.ledBulbInViewX.Name = "ledBulbInViewX";
            this.ledBulbInViewX.On = false;
            this.ledBulbInViewX.TextString = "In View X";
            // 
            // ledBulbInViewY
            // 
            this.ledBulbInViewY.AutSizedFont = false;
            this.ledBulbInViewY.BackColor = System.Drawing.Color.White;
            this.ledBulbInViewY.Color = System.Drawing.Color.Gold;
            this.ledBulbInViewY.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbInViewY, "ledBulbInViewY");
            this.ledBulbInViewY.Name = "ledBulbInViewY";
            this.ledBulbInViewY.On = false;
            this.ledBulbInViewY.TextString = "In View Y";
            // 
            // ledBulbInViewZ
            // 
            this.ledBulbInViewZ.AutSizedFont = false;
            this.ledBulbInViewZ.BackColor = System.Drawing.Color.White;
            this.ledBulbInViewZ.Color = System.Drawing.Color.Gold;
            this.ledBulbInViewZ.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbInViewZ, "ledBulbInViewZ");
            this.ledBulbInViewZ.Name = "ledBulbInViewZ";
            this.ledBulbInViewZ.On = false;
            this.ledBulbInViewZ.TextString = "In View Z";
            // 
            // ledBulbGPI0
            // 
            this.ledBulbGPI0.AutSizedFont = false;
            this.ledBulbGPI0.BackColor = System.Drawing.Color.White;
            this.ledBulbGPI0.Color = System.Drawing.Color.Gold;
            this.ledBulbGPI0.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbGPI0, "ledBulbGPI0");
            this.ledBulbGPI0.Name = "ledBulbGPI0";
            this.ledBulbGPI0.On = false;
            this.ledBulbGPI0.TextString = "GPIO[0]/STROBE";
            // 
            // ledBulbGPI1
            // 
            this.ledBulbGPI1.AutSizedFont = false;
            this.ledBulbGPI1.BackColor = System.Drawing.Color.White;
            this.ledBulbGPI1.Color = System.Drawing.Color.Gold;
            this.ledBulbGPI1.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbGPI1, "ledBulbGPI1");
            this.ledBulbGPI1.Name = "ledBulbGPI1";
            this.ledBulbGPI1.On = false;
            this.ledBulbGPI1.TextString = "GPIO[1]";
            // 
            // ledBulbCoordinationDone
            // 
            this.ledBulbCoordinationDone.AutSizedFont = false;
            this.ledBulbCoordinationDone.BackColor = System.Drawing.Color.White;
            this.ledBulbCoordinationDone.Color = System.Drawing.Color.Gold;
            this.ledBulbCoordinationDone.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbCoordinationDone, "ledBulbCoordinationDone");
            this.ledBulbCoordinationDone.Name = "ledBulbCoordinationDone";
            this.ledBulbCoordinationDone.On = false;
            this.ledBulbCoordinationDone.TextString = "Coordination Done";
            // 
            // ledBulbInterlockOK
            // 
            this.ledBulbInterlockOK.AutSizedFont = false;
            this.ledBulbInterlockOK.BackColor = System.Drawing.Color.White;
            this.ledBulbInterlockOK.Color = System.Drawing.Color.Gold;
            this.ledBulbInterlockOK.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbInterlockOK, "ledBulbInterlockOK");
            this.ledBulbInterlockOK.Name = "ledBulbInterlockOK";
            this.ledBulbInterlockOK.On = false;
            this.ledBulbInterlockOK.TextString = "Interlock OK";
            // 
            // ledBulbPowerOK
            // 
            this.ledBulbPowerOK.AutSizedFont = false;
            this.ledBulbPowerOK.BackColor = System.Drawing.Color.White;
            this.ledBulbPowerOK.Color = System.Drawing.Color.Gold;
            this.ledBulbPowerOK.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbPowerOK, "ledBulbPowerOK");
            this.ledBulbPowerOK.Name = "ledBulbPowerOK";
            this.ledBulbPowerOK.On = false;
            this.ledBulbPowerOK.TextString = "Power OK";
            // 
            // ledBulbStop
            // 
            this.ledBulbStop.AutSizedFont = false;
            this.ledBulbStop.BackColor = System.Drawing.Color.White;
            this.ledBulbStop.Color = System.Drawing.Color.Gold;
            this.ledBulbStop.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbStop, "ledBulbStop");
            this.ledBulbStop.Name = "ledBulbStop";
            this.ledBulbStop.On = false;
            this.ledBulbStop.TextString = "nStop/Enable";
            // 
            // ledBulbStart
            // 
            this.ledBulbStart.AutSizedFont = false;
            this.ledBulbStart.BackColor = System.Drawing.Color.White;
            this.ledBulbStart.Color = System.Drawing.Color.Gold;
            this.ledBulbStart.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbStart, "ledBulbStart");
            this.ledBulbStart.Name = "ledBulbStart";
            this.ledBulbStart.On = false;
            this.ledBulbStart.TextString = "Start";
            // 
            // ledBulbTimer
            // 
            this.ledBulbTimer.AutSizedFont = false;
            this.ledBulbTimer.BackColor = System.Drawing.Color.White;
            this.ledBulbTimer.Color = System.Drawing.Color.Gold;
            this.ledBulbTimer.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbTimer, "ledBulbTimer");
            this.ledBulbTimer.Name = "ledBulbTimer";
            this.ledBulbTimer.On = false;
            this.ledBulbTimer.TextString = "Timer";
            // 
            // ledBulbXYPosition
            // 
            this.ledBulbXYPosition.AutSizedFont = false;
            this.ledBulbXYPosition.BackColor = System.Drawing.Color.White;
            this.ledBulbXYPosition.Color = System.Drawing.Color.Gold;
            this.ledBulbXYPosition.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbXYPosition, "ledBulbXYPosition");
            this.ledBulbXYPosition.Name = "ledBulbXYPosition";
            this.ledBulbXYPosition.On = false;
            this.ledBulbXYPosition.TextString = "XY Position OK";
            // 
            // ledBulbgroupLoaded
            // 
            this.ledBulbgroupLoaded.AutSizedFont = false;
            this.ledBulbgroupLoaded.BackColor = System.Drawing.Color.White;
            this.ledBulbgroupLoaded.Color = System.Drawing.Color.Gold;
            this.ledBulbgroupLoaded.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbgroupLoaded, "ledBulbgroupLoaded");
            this.ledBulbgroupLoaded.Name = "ledBulbgroupLoaded";
            this.ledBulbgroupLoaded.On = false;
            this.ledBulbgroupLoaded.TextString = "Group Loaded";
            // 
            // ledBulbLaserOK
            // 
            this.ledBulbLaserOK.AutSizedFont = false;
            this.ledBulbLaserOK.BackColor = System.Drawing.Color.White;
            this.ledBulbLaserOK.Color = System.Drawing.Color.Gold;
            this.ledBulbLaserOK.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbLaserOK, "ledBulbLaserOK");
            this.ledBulbLaserOK.Name = "ledBulbLaserOK";
            this.ledBulbLaserOK.On = false;
            this.ledBulbLaserOK.TextString = "Laser OK";
            // 
            // ledBulbSoftware
            // 
            this.ledBulbSoftware.AutSizedFont = false;
            this.ledBulbSoftware.BackColor = System.Drawing.Color.White;
            this.ledBulbSoftware.Color = System.Drawing.Color.Gold;
            this.ledBulbSoftware.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.ledBulbSoftware, "ledBulbSoftware");
            this.ledBulbSoftware.Name = "ledBulbSoftware";
            this.ledBulbSoftware.On = false;
            this.ledBulbSoftware.TextString = "Software";
            // 
            // SystemStatusWaitEventStatusWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.DockAreas = ((DigitalRune.Windows.Docking.DockAreas)(((DigitalRune.Windows.Docking.DockAreas.Float | DigitalRune.Windows.Docking.DockAreas.DockLeft)
| (DigitalRune.Windows.Docking.DockAreas.DockRight | DigitalRune.Windows.Docking.DockAreas.DockTop)
| (DigitalRune.Windows.Docking.DockAreas.DockBottom | DigitalRune.Windows.Docking.DockAreas.Document))));
            this.DoubleBuffered = true;
            this.Name = "SystemStatusWaitEventStatusWindow";
            this.TextChanged += new System.EventHandler(this.SystemStatusWaitEventStatusWindow_TextChanged);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
