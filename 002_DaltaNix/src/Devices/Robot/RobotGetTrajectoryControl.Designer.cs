using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace DaltaNix.Devices.Robot
{
    partial class RobotGetTrajectoryControl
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
            this.blurringLabelStatus = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonPrepare = new System.Windows.Forms.Button();
            this.backgroundWorkerGetTrajectory = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // blurringLabelStatus
            // 
            this.blurringLabelStatus.BackColor = System.Drawing.Color.White;
            this.blurringLabelStatus.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelStatus.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.blurringLabelStatus.IsMultiline = false;
            this.blurringLabelStatus.Location = new System.Drawing.Point(0, 114);
            this.blurringLabelStatus.Name = "blurringLabelStatus";
            this.blurringLabelStatus.Size = new System.Drawing.Size(365, 23);
            this.blurringLabelStatus.TabIndex = 7;
            this.blurringLabelStatus.Text = "Idle";
            this.blurringLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.blurringLabelStatus.Timeout = 1000;
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAbort.BackColor = System.Drawing.Color.Gold;
            this.buttonAbort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAbort.Location = new System.Drawing.Point(145, 65);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 6;
            this.buttonAbort.Text = "Abort";
            this.buttonAbort.UseVisualStyleBackColor = false;
            this.buttonAbort.Visible = false;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonStart.BackColor = System.Drawing.Color.Gold;
            this.buttonStart.Enabled = false;
            this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStart.Location = new System.Drawing.Point(145, 36);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 5;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Visible = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonPrepare
            // 
            this.buttonPrepare.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPrepare.BackColor = System.Drawing.Color.Gold;
            this.buttonPrepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrepare.Location = new System.Drawing.Point(145, 7);
            this.buttonPrepare.Name = "buttonPrepare";
            this.buttonPrepare.Size = new System.Drawing.Size(75, 23);
            this.buttonPrepare.TabIndex = 4;
            this.buttonPrepare.Text = "Prepare";
            this.buttonPrepare.UseVisualStyleBackColor = false;
            this.buttonPrepare.Click += new System.EventHandler(this.buttonPrepare_Click);
            // 
            // backgroundWorkerGetTrajectory
            // 
            this.backgroundWorkerGetTrajectory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetTrajectory_DoWork);
            this.backgroundWorkerGetTrajectory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetTrajectory_RunWorkerCompleted);
            // 
            // RobotGetTrajectoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.blurringLabelStatus);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonPrepare);
            this.Name = "RobotGetTrajectoryControl";
            this.Size = new System.Drawing.Size(365, 137);
            this.ResumeLayout(false);

        }

        #endregion

        private Helpers.UIControls.BlurringLabel blurringLabelStatus;
        private Button buttonAbort;
        private Button buttonStart;
        private Button buttonPrepare;
        private BackgroundWorker backgroundWorkerGetTrajectory;
    }
}
