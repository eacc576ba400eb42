/*
 * Runs a Prepare, Start and Abort button flow that records a trajectory from a TcpRobot and hands
 * the rows to CSVutil.PostProcess for the given file path. Prepare resets the local buffer and the
 * robot's flags and shows Start. Start launches a BackgroundWorker whose DoWork starts the robot
 * recording and then polls until the robot clears Recording. RunWorkerCompleted, back on the UI
 * thread, ends recording unless Abort already did, then shows the error or saves the data. The
 * aborted flag is shared between these handlers so that EndRecordTrajectory is called once per
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.TCPRobot
{
    /// <summary>
    /// Custom control for trajectory recording.
    /// </summary>
    public class TcpRobotGetTrajectoryControl : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Prepare the robot for recording.
        /// </summary>
        private Button buttonPrepare;
        /// <summary>
        /// Start recording.
        /// </summary>
        private Button buttonStart;
        /// <summary>
        /// Abort recording.
        /// </summary>
        private Button buttonAbort;
        /// <summary>
        /// Displays the status of the recording.
        /// </summary>
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelStatus;
        /// <summary>
        /// Handles the work of recording a trajectory.
        /// </summary>
        private BackgroundWorker backgroundWorkerGetTrajectory;
        /// <summary>
        /// The robot to record a trajectory from.
        /// </summary>
        private TcpRobot robot;
        /// <summary>
        /// The path to save the trajectory to.
        /// </summary>
        private String filePath;
        /// <summary>
        /// The data recorded.
        /// </summary>
        private List<CSVutil.csvReadData> allData;
        /// <summary>
        /// True if the process has aborted.
        /// </summary>
        private bool aborted;

        /// <summary>
        /// Constructor for TcpRobotGetTrajectoryControl.
        /// </summary>
        /// <param name="rob">The robot to move.</param>
        /// <param name="path">The path to save the trajectory data.</param>
        public TcpRobotGetTrajectoryControl(TcpRobot rob, String path)
        {
            this.InitializeComponent();
            this.robot = rob;
            this.filePath = path;
            this.allData = new List<CSVutil.csvReadData>();
        }

        #region EVENT HANDLERS

        /// <summary>
        /// Loads the custom UI.
        /// </summary>
        private void LoadUIText()
        {
            this.buttonAbort.Text = Resources.GetTrajAbortBtn;
            this.buttonPrepare.Text = Resources.GetTrajPrepareBtn;
            this.buttonStart.Text = Resources.GetTrajStartBtn;
            this.blurringLabelStatus.Text = Resources.Idle;
        }

        /// <summary>
        /// Prepares the robot for moving.
        /// </summary>
        private void buttonPrepare_Click(object sender, EventArgs e)
        {
            this.allData = new List<CSVutil.csvReadData>();

            // Cleared here so that the next run's completed handler ends the recording itself.
            this.aborted = false;

            this.robot.SetupFlags();

            this.buttonPrepare.Enabled = false;
            // The chained assignment sets Start to both visible and enabled.
            this.buttonStart.Enabled = this.buttonStart.Visible = true;

            this.blurringLabelStatus.Text = Resources.Idle;
        }

        /// <summary>
        /// Starts the robot moving.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            this.backgroundWorkerGetTrajectory.RunWorkerAsync();
            // Start is disabled straight after launching, so the worker cannot be started while it
            // is busy.
            this.buttonStart.Enabled = false;
            this.buttonAbort.Enabled = this.buttonAbort.Visible = true;

            this.blurringLabelStatus.Text = Resources.GettingTrajectory;
        }

        /// <summary>
        /// Aborts the movement of the robot.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            // Set before EndRecordTrajectory so the completed handler skips a second abort request
            // to the robot.
            this.aborted = true;
            this.robot.EndRecordTrajectory();
            this.buttonStart.Visible = this.buttonStart.Enabled = this.buttonAbort.Visible = this.buttonAbort.Enabled = false;
            this.buttonPrepare.Visible = true;
            // While the worker is still busy, Prepare stays disabled; RunWorkerCompleted enables
            // it once the worker has finished.
            this.buttonPrepare.Enabled = !this.backgroundWorkerGetTrajectory.IsBusy;

            this.blurringLabelStatus.Text = Resources.Idle;
        }

        /// <summary>
        /// Does the work of getting the trajectory in a background thread.
        /// </summary>
        /// <param name="sender">Event call.</param>
        /// <param name="e">Args for BackgroundWorker parameters.</param>
        private void backgroundWorkerGetTrajectory_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; DoRecordTrajectory sends the trajectory request and starts
            // the robot's own recording thread, then returns.
            this.robot.DoRecordTrajectory();
            this.robot.ScanPack.SetWaitOnEvent(4);
            this.robot.ScanPack.Wait(0.0f);
            Thread.Sleep(100);

            // Polls every 100 ms. Recording turns false when the robot's thread sees a start row
            // followed by a non-start row, or when Abort stops its loop.
            while (this.robot.Recording)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Does cleaning up and processing after recording a trajectory.
        /// </summary>
        /// <param name="sender">Event call.</param>
        /// <param name="e">Args for BackgroundWorker parameters.</param>
        private void backgroundWorkerGetTrajectory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns or throws.
            if (!this.aborted)
            {
                this.robot.EndRecordTrajectory();
            }

            // e.Error carries any exception thrown in DoWork; in that case no data is fetched or
            // saved.
            if (e.Error != null)
            {
                OperatorInputDialog.ShowExceptionMessage(e.Error);
            }
            else
            {
                // GetTrajectoryData blocks this UI thread until Recording is false, checking every
                // 100 ms, and returns the robot's own list.
                this.allData = this.robot.GetTrajectoryData();
                CSVutil.PostProcess(this.allData, robot, this.filePath);
            }

            // Whether the run failed or succeeded, only Prepare is left visible.
            this.buttonStart.Visible = this.buttonStart.Enabled = this.buttonAbort.Visible = this.buttonAbort.Enabled = false;
            this.buttonPrepare.Enabled = this.buttonPrepare.Visible = true;
            this.blurringLabelStatus.Text = Resources.Idle;
        }

        /// <summary>
        /// Loads the UI for the control.
        /// </summary>
        /// <param name="sender">Event call.</param>
        /// <param name="e">Args for EventArgs parameters.</param>
        private void FanucKarelGetTrajectoryControl_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed button and status texts with resource strings.
            this.LoadUIText();
        }

        #endregion

        #region HELPERS

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on the managed path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonPrepare = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.backgroundWorkerGetTrajectory = new System.ComponentModel.BackgroundWorker();
            this.blurringLabelStatus = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.SuspendLayout();
            // 
            // buttonPrepare
            // 
            this.buttonPrepare.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPrepare.BackColor = System.Drawing.Color.Gold;
            this.buttonPrepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrepare.Location = new System.Drawing.Point(145, 15);
            this.buttonPrepare.Name = "buttonPrepare";
            this.buttonPrepare.Size = new System.Drawing.Size(75, 23);
            this.buttonPrepare.TabIndex = 0;
            this.buttonPrepare.Text = "Prepare";
            this.buttonPrepare.UseVisualStyleBackColor = false;
            this.buttonPrepare.Click += new System.EventHandler(this.buttonPrepare_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonStart.BackColor = System.Drawing.Color.Gold;
            this.buttonStart.Enabled = false;
            this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStart.Location = new System.Drawing.Point(145, 44);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Visible = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAbort.BackColor = System.Drawing.Color.Gold;
            this.buttonAbort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAbort.Location = new System.Drawing.Point(145, 73);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 2;
            this.buttonAbort.Text = "Abort";
            this.buttonAbort.UseVisualStyleBackColor = false;
            this.buttonAbort.Visible = false;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // backgroundWorkerGetTrajectory
            // 
            this.backgroundWorkerGetTrajectory.WorkerSupportsCancellation = true;
            this.backgroundWorkerGetTrajectory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetTrajectory_DoWork);
            this.backgroundWorkerGetTrajectory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetTrajectory_RunWorkerCompleted);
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
            this.blurringLabelStatus.TabIndex = 4;
            this.blurringLabelStatus.Text = "Idle";
            this.blurringLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.blurringLabelStatus.Timeout = 1000;
            // 
            // FanucKarelGetTrajectoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.blurringLabelStatus);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonPrepare);
            this.Name = "FanucKarelGetTrajectoryControl";
            this.Size = new System.Drawing.Size(365, 137);
            this.Load += new System.EventHandler(this.FanucKarelGetTrajectoryControl_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
