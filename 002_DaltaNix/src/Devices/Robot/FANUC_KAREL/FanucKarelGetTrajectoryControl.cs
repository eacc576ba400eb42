/*
 * Provides a panel with Prepare, Start and Abort buttons that records a trajectory from a
 * FanucKarelRobot and post-processes it into a file. Prepare clears earlier data and calls the
 * robot's SetupFlags. Start runs the background worker, which starts recording and then polls the
 * robot's Recording flag every 100 ms. When the worker finishes, the completion handler ends the
 * recording, reads the data back and passes it to CSVutil.PostProcess, unless Abort has already
 * ended it. The aborted flag links the abort handler and the completion handler.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Properties;

#endregion

namespace DaltaNix.Devices.Robot.FANUC_KAREL
{
    public class FanucKarelGetTrajectoryControl : UserControl
    {
        /// <summary>
        /// InitializeComponent runs first so the controls exist; the robot, path and config are
        /// kept for the handlers.
        /// </summary>
        public FanucKarelGetTrajectoryControl(FanucKarelRobot rob, string path, DaltaNixConfig i)
        {
            InitializeComponent();

            robot = rob;
            filePath = path;
            daltaNixConfig = i;
            allData = new List<CSVutil.csvReadData>();
        }

        /// <summary>
        /// Called from the Load event, it replaces the designer's literal button and label texts
        /// with resource strings.
        /// </summary>
        private void LoadUIText()
        {
            buttonAbort.Text = Resources.GetTrajAbortBtn;
            buttonPrepare.Text = Resources.GetTrajPrepareBtn;
            buttonStart.Text = Resources.GetTrajStartBtn;
            blurringLabelStatus.Text = Resources.Idle;
        }

        /// <summary>
        /// Resets the run: aborted is cleared and Prepare stays disabled until a run completes or
        /// is aborted, leaving Start as the next step.
        /// </summary>
        private void buttonPrepare_Click(object sender, EventArgs e)
        {
            allData = new List<CSVutil.csvReadData>();
            robot.SetupFlags();
            aborted = false;
            buttonPrepare.Enabled = false;
            buttonStart.Enabled = buttonStart.Visible = true;
            blurringLabelStatus.Text = Resources.Idle;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Start is disabled straight after this call, so RunWorkerAsync cannot be started
            // again while the worker is busy.
            backgroundWorkerGetTrajectory.RunWorkerAsync();
            buttonStart.Enabled = false;
            buttonAbort.Enabled = buttonAbort.Visible = true;
            blurringLabelStatus.Text = Resources.GettingTrajectory;
        }

        /// <summary>
        /// Abort ends the recording itself and sets the flag, so the completion handler skips
        /// ending it again and writes no file. Prepare stays disabled until the worker has
        /// finished, so a new run cannot clear the flag or start the busy worker.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            aborted = true;
            robot.EndRecordTrajectory();
            buttonAbort.Visible = buttonAbort.Enabled = buttonStart.Enabled = buttonStart.Visible = false;
            buttonPrepare.Visible = true;
            buttonPrepare.Enabled = !backgroundWorkerGetTrajectory.IsBusy;
            blurringLabelStatus.Text = Resources.Idle;
        }

        private void backgroundWorkerGetTrajectory_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, so no control is touched here. Recording starts, the
            // ScanPack is set to wait on an event and then waited on, and after a 100 ms pause the
            // loop polls Recording until the robot reports that it has stopped.
            robot.DoRecordTrajectory();
            robot.ScanPack.SetWaitOnEvent(4);
            robot.ScanPack.Wait(0f);
            System.Threading.Thread.Sleep(100);
            while (robot.Recording)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork returns. Only a run that was not aborted is ended,
        /// read back and passed to post-processing for the file path given to the constructor;
        /// after an abort, Prepare is enabled again.
        /// </summary>
        private void backgroundWorkerGetTrajectory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!aborted)
            {
                robot.EndRecordTrajectory();
                if (e.Error == null)
                {
                    allData = robot.GetTrajectoryData();
                    CSVutil.PostProcess(allData, robot, filePath);
                }
                else
                {
                    OperatorInputDialog.ShowExceptionMessage(e.Error);
                }
                buttonAbort.Visible = buttonAbort.Enabled = buttonStart.Enabled = buttonStart.Visible = false;
                buttonPrepare.Enabled = buttonPrepare.Visible = true;
                blurringLabelStatus.Text = Resources.Idle;
            }
            else
            {
                buttonPrepare.Enabled = true;
            }
        }

        private void FanucKarelGetTrajectoryControl_Load(object sender, EventArgs e)
        {
            LoadUIText();
        }

        /// <summary>
        /// Returns the values of fullset that are absent from subset, in ascending order. It works
        /// on sorted copies, so neither input is reordered, and duplicates in fullset are kept. For
        /// example, subset {3, 1} and fullset {5, 1, 2, 3} sort to {1, 3} and {1, 2, 3, 5};
        /// BinarySearch finds 1 and 3, so the result is {2, 5}.
        /// </summary>
        public static int[] getDifference(int[] subset, int[] fullset)
        {
            int[] subsetCopy = (int[])subset.Clone();
            int[] fullsetCopy = (int[])fullset.Clone();
            Array.Sort(subsetCopy);
            Array.Sort(fullsetCopy);
            List<int> result = new List<int>();

            for (int i = 0; i < fullsetCopy.Length; i++)
            {
                if (Array.BinarySearch(subsetCopy, fullsetCopy[i]) < 0)
                {
                    result.Add(fullsetCopy[i]);
                }
            }

            return result.ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Start and Abort begin hidden, and Start also begins disabled. The worker's DoWork and
        /// RunWorkerCompleted handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonPrepare = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.backgroundWorkerGetTrajectory = new System.ComponentModel.BackgroundWorker();
            this.blurringLabelStatus = new BlurringLabel();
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

        private FanucKarelRobot robot;
        private string filePath;
        /// <summary>
        /// Replaced on each Prepare click and on each completed run that was not aborted and
        /// reported no error.
        /// </summary>
        private List<CSVutil.csvReadData> allData;
        private DaltaNixConfig daltaNixConfig;
        /// <summary>
        /// Set by Abort and cleared by Prepare. The completion handler reads it to decide whether
        /// to end the recording and write the file.
        /// </summary>
        private bool aborted;

        #region WinForms Designer Code

        private System.ComponentModel.IContainer components;
        private Button buttonPrepare;
        private Button buttonStart;
        private Button buttonAbort;
        private BlurringLabel blurringLabelStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorkerGetTrajectory;

        #endregion
    }
}
