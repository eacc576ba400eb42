using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaltaNix.Devices.Robot
{
    partial class Analyze_Trajectory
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
            this.components = new System.ComponentModel.Container();
            this.zgAnalyzeTrajectory = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zgAnalyzeTrajectory
            // 
            this.zgAnalyzeTrajectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zgAnalyzeTrajectory.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zgAnalyzeTrajectory.Location = new System.Drawing.Point(0, 0);
            this.zgAnalyzeTrajectory.Margin = new System.Windows.Forms.Padding(0);
            this.zgAnalyzeTrajectory.Name = "zgAnalyzeTrajectory";
            this.zgAnalyzeTrajectory.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zgAnalyzeTrajectory.ScrollGrace = 0D;
            this.zgAnalyzeTrajectory.ScrollMaxX = 0D;
            this.zgAnalyzeTrajectory.ScrollMaxY = 0D;
            this.zgAnalyzeTrajectory.ScrollMaxY2 = 0D;
            this.zgAnalyzeTrajectory.ScrollMinX = 0D;
            this.zgAnalyzeTrajectory.ScrollMinY = 0D;
            this.zgAnalyzeTrajectory.ScrollMinY2 = 0D;
            this.zgAnalyzeTrajectory.Size = new System.Drawing.Size(622, 388);
            this.zgAnalyzeTrajectory.TabIndex = 8;
            // 
            // Analyze_Trajectory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(622, 388);
            this.Controls.Add(this.zgAnalyzeTrajectory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Analyze_Trajectory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analyze Trajectory";
            this.Load += new System.EventHandler(this.Analyze_Trajectory_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ZedGraph.ZedGraphControl zgAnalyzeTrajectory;
    }
}
