/*
 * A WinForms panel that steps an operator through recording a Motoman trajectory. Prepare calls
 * the robot's PrepareForRecording and swaps itself for Start. Start arms a ManualContinue wait on
 * the robot's ScanPack and shows Abort. Abort, which the background worker's completion handler
 * also calls, stops the robot publishing, resets the buttons to the Prepare state and hands a CSV
 * list and the output folder to CSVutil.PostProcess. While the worker runs, it polls the robot's
 * Recording flag every 50 ms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using DaltaNix.Helpers;
using DaltaNix.Properties;
using System.IO;

namespace DaltaNix.Devices.Robot
{
    public class MotomanGetTrajectoryControl : UserControl
    {
        /// <summary>
        /// Shared with the robot's own threads; Recording and msgList are read from it here.
        /// </summary>
        MotomanRobot robot;			// The Motoman being recorded
        /// <summary>
        /// Output folder passed to CSVutil.PostProcess on every abort.
        /// </summary>
        string filePath = "";

        private IContainer components;
        private BackgroundWorker backgroundWorkerGetTrajectory;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelStatus;
        private Button buttonAbort;
        private Button buttonStart;
        private Button buttonPrepare;

        // Constructors

        /// <summary>
        /// Creates the control for the given robot and output folder.
        /// </summary>
        public MotomanGetTrajectoryControl(MotomanRobot r, string path, bool createDirectory = true)
        {
            InitializeComponent();
            filePath = path;
            if (createDirectory)
            {
                // Directory.CreateDirectory does nothing if the folder already exists, so
                // reopening the control on the same path is harmless.
                Directory.CreateDirectory(filePath);
            }
            robot = r;
            // This must run after InitializeComponent, because it writes to the buttons and label
            // that call creates.
            LoadUI();
        }

        private void InitVariables()
        {
            robot.PrepareForRecording();
        }

        private void StartRecord()
        {

        }

        private void EndRecord()
        {
            // This only tells the controller to stop publishing; the recording thread then ends on
            // its next check of the stop flag.
            robot.StopPublishing();
        }

        #region [---Event Handlers---]
        private void backgroundWorkerGetTrajectory_DoWork(object sender, DoWorkEventArgs e)
        {
            // Ends once the robot clears Recording, which its recording thread does on exit.
            while (robot.Recording)
            {
                System.Threading.Thread.Sleep(50);
            }
        }

        private void backgroundWorkerGetTrajectory_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion reuses the abort path, so a recording that ends by itself is
            // post-processed the same way as a manual abort.
            buttonAbort_Click(sender, e);
        }
        #endregion

        private void LoadUI()
        {
            buttonAbort.Text = Resources.GetTrajAbortBtn;
            buttonPrepare.Text = Resources.GetTrajPrepareBtn;
            buttonStart.Text = Resources.GetTrajStartBtn;
            blurringLabelStatus.Text = Resources.Idle;

            buttonAbort.Enabled = false;
            // Only Prepare is usable at first; Start and Abort appear in turn as the steps
            // advance.
            buttonStart.Visible = buttonStart.Enabled = false;
        }

        private void buttonPrepare_Click(object sender, EventArgs e)
        {
            InitVariables();
            if (new List<int>() != null)
            {
                //Preparation success : enable starting the get trajectory process 
                buttonPrepare.Visible = buttonPrepare.Enabled = false;
                buttonStart.Visible = buttonStart.Enabled = true;
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Arms the ManualContinue event on the robot's ScanPack before calling Wait(0).
            robot.ScanPack.SetWaitOnEvent((uint)WaitEvents.ManualContinue);
            robot.ScanPack.Wait(0);
            StartRecord();

            buttonStart.Enabled							= false;
            buttonAbort.Enabled = buttonAbort.Visible	= true;
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            EndRecord();
            buttonStart.Enabled = buttonStart.Visible = false;
            buttonAbort.Enabled = buttonAbort.Visible = false;
            // Returns the buttons to their initial layout so a new Prepare, Start and Abort cycle
            // can follow.
            buttonPrepare.Visible = buttonPrepare.Enabled = true;

            List<CSVutil.csvReadData> csv = new List<CSVutil.csvReadData>();
            lock(robot.msgList)
            {
            }
            // The list passed here is the one created above, and the output goes to the folder
            // given to the constructor.
            CSVutil.PostProcess(csv, robot, filePath);
        }

        /// <summary>
        /// Disposes of resources used by this control.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // Stops the robot publishing when the control is disposed.
                EndRecord();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.backgroundWorkerGetTrajectory = new BackgroundWorker();
            this.blurringLabelStatus = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.buttonAbort = new Button();
            this.buttonStart = new Button();
            this.buttonPrepare = new Button();
            this.SuspendLayout();
            // 
            // backgroundWorkerGetTrajectory
            // 
            this.backgroundWorkerGetTrajectory.DoWork += new DoWorkEventHandler(this.backgroundWorkerGetTrajectory_DoWork);
            this.backgroundWorkerGetTrajectory.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerGetTrajectory_RunWorkerCompleted);
            // 
            // blurringLabelStatus
            // 
            this.blurringLabelStatus.BackColor = Color.White;
            this.blurringLabelStatus.ColorToChange = Color.Gold;
            this.blurringLabelStatus.ColorToRetain = Color.White;
            this.blurringLabelStatus.Dock = DockStyle.Bottom;
            this.blurringLabelStatus.IsMultiline = false;
            this.blurringLabelStatus.Location = new Point(0, 114);
            this.blurringLabelStatus.Name = "blurringLabelStatus";
            this.blurringLabelStatus.Size = new Size(365, 23);
            this.blurringLabelStatus.TabIndex = 4;
            this.blurringLabelStatus.Text = "Idle";
            this.blurringLabelStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.blurringLabelStatus.Timeout = 1000;
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = AnchorStyles.None;
            this.buttonAbort.BackColor = Color.Gold;
            this.buttonAbort.FlatStyle = FlatStyle.Flat;
            this.buttonAbort.Location = new Point(145, 73);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new Size(75, 23);
            this.buttonAbort.TabIndex = 7;
            this.buttonAbort.Text = "Abort";
            this.buttonAbort.UseVisualStyleBackColor = false;
            this.buttonAbort.Visible = false;
            this.buttonAbort.Click += new EventHandler(this.buttonAbort_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = AnchorStyles.None;
            this.buttonStart.BackColor = Color.Gold;
            this.buttonStart.Enabled = false;
            this.buttonStart.FlatStyle = FlatStyle.Flat;
            this.buttonStart.Location = new Point(145, 44);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new Size(75, 23);
            this.buttonStart.TabIndex = 6;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Visible = false;
            this.buttonStart.Click += new EventHandler(this.buttonStart_Click);
            // 
            // buttonPrepare
            // 
            this.buttonPrepare.Anchor = AnchorStyles.None;
            this.buttonPrepare.BackColor = Color.Gold;
            this.buttonPrepare.FlatStyle = FlatStyle.Flat;
            this.buttonPrepare.Location = new Point(145, 15);
            this.buttonPrepare.Name = "buttonPrepare";
            this.buttonPrepare.Size = new Size(75, 23);
            this.buttonPrepare.TabIndex = 5;
            this.buttonPrepare.Text = "Prepare";
            this.buttonPrepare.UseVisualStyleBackColor = false;
            this.buttonPrepare.Click += new EventHandler(this.buttonPrepare_Click);
            // 
            // MotomanGetTrajectoryControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonPrepare);
            this.Controls.Add(this.blurringLabelStatus);
            this.Name = "MotomanGetTrajectoryControl";
            this.Size = new Size(365, 137);
            this.ResumeLayout(false);
        }
    }
}
