using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix
{
    partial class LaserStatusWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaserStatusWindow));
            this.propertyGridLaserStatus = new DaltaNix.Helpers.UIControls.CustomPropertyGrid();
            this.panelLaserStatus = new System.Windows.Forms.Panel();
            this.labelDisconnected = new System.Windows.Forms.Label();
            this.panelLaserStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGridLaserStatus
            // 
            this.propertyGridLaserStatus.BackColor = System.Drawing.SystemColors.Control;
            this.propertyGridLaserStatus.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.propertyGridLaserStatus.CommandsActiveLinkColor = System.Drawing.SystemColors.Control;
            this.propertyGridLaserStatus.DisabledItemForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.propertyGridLaserStatus, "propertyGridLaserStatus");
            this.propertyGridLaserStatus.HelpForeColor = System.Drawing.Color.Blue;
            this.propertyGridLaserStatus.Name = "propertyGridLaserStatus";
            this.propertyGridLaserStatus.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGridLaserStatus.ToolbarVisible = false;
            // 
            // panelLaserStatus
            // 
            this.panelLaserStatus.BackColor = System.Drawing.SystemColors.Control;
            this.panelLaserStatus.Controls.Add(this.labelDisconnected);
            this.panelLaserStatus.Controls.Add(this.propertyGridLaserStatus);
            resources.ApplyResources(this.panelLaserStatus, "panelLaserStatus");
            this.panelLaserStatus.Name = "panelLaserStatus";
            // 
            // labelDisconnected
            // 
            resources.ApplyResources(this.labelDisconnected, "labelDisconnected");
            this.labelDisconnected.BackColor = System.Drawing.Color.Transparent;
            this.labelDisconnected.ForeColor = System.Drawing.Color.FromArgb(192, 64, 00);
            this.labelDisconnected.Name = "labelDisconnected";
            // 
            // LaserStatusWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelLaserStatus);
            this.DockAreas = DigitalRune.Windows.Docking.DockAreas.Float | DigitalRune.Windows.Docking.DockAreas.DockLeft | DigitalRune.Windows.Docking.DockAreas.DockRight | DigitalRune.Windows.Docking.DockAreas.DockTop | DigitalRune.Windows.Docking.DockAreas.DockBottom | DigitalRune.Windows.Docking.DockAreas.Document;
            this.Name = "LaserStatusWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LaserStatusWindow_FormClosing);
            this.Load += new System.EventHandler(this.LaserStatusWindow_Load);
            this.panelLaserStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Helpers.LaserStatus LaserStatus { get; set; }

        public PortIOStatus PortIOStatus { get; set; }
        private DaltaNix.Helpers.UIControls.CustomPropertyGrid propertyGridLaserStatus;
        private Panel panelLaserStatus;
        private Label labelDisconnected;
    }
}
