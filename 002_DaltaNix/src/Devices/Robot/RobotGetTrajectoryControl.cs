/*
 * Guides an operator through recording a robot trajectory in three steps. Prepare readies the
 * robot and checks its start flags; Start records on a BackgroundWorker thread while the UI stays
 * responsive; and either completion of that worker or the Abort button ends the recording.
 * FinishRecording ends recording on the robot, writes the trajectory data through
 * CSVutil.PostProcess to FilePath unless abortPressed is set, and resets the buttons. abortPressed
 * is the shared state that decides whether a run is kept.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaltaNix.Devices.Robot
{
    public partial class RobotGetTrajectoryControl : UserControl
    {
        protected Robot RobotObj { get; set; } = null;
        protected string FilePath { get; set; } = string.Empty;
        /// <summary>
        /// Set by Abort or by a worker error, cleared by Prepare; FinishRecording skips
        /// post-processing while it is true.
        /// </summary>
        private bool abortPressed = false;
        private ScanPack scanPack = null;
        
        public RobotGetTrajectoryControl(Robot r, ScanPack scanPack, string filePath)
        {
            InitializeComponent();
            RobotObj = r;
            FilePath = filePath;
            abortPressed = false;
            this.scanPack = scanPack;
        }

        private void buttonPrepare_Click(object sender, EventArgs e)
        {
            abortPressed = false;
            InitializeUI();

            try
            {
                RobotObj.PrepareForRecording();
               
                // If the flags fail to set up, the operator sees an error and Start stays hidden,
                // so recording cannot begin.
                if (!RobotObj.SetupFlags())
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Properties.Resources.RobotStartIOInvalid, null);
                    return;
                }

                buttonPrepare.Enabled = false;
                buttonStart.Visible = true;
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {            
            backgroundWorkerGetTrajectory.RunWorkerAsync();
            AssertScannerReady();
            blurringLabelStatus.Text= Properties.Resources.GettingTrajectory;            
            buttonStart.Enabled = false;
            buttonAbort.Visible = true;
        }
        
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            abortPressed = true;
            // Abort uses the scanPack passed to the constructor, while AssertScannerReady goes
            // through RobotObj.ScanPack.
            scanPack.ExitOutput();
            FinishRecording();
        }

        private void InitializeUI()
        {
            buttonPrepare.Text = Properties.Resources.GetTrajPrepareBtn;
            buttonStart.Text = Properties.Resources.GetTrajStartBtn;
            buttonAbort.Text = Properties.Resources.GetTrajAbortBtn;
            blurringLabelStatus.Text = Properties.Resources.Idle;

            buttonPrepare.Visible = buttonPrepare.Enabled = true;
            // Start is re-enabled but hidden, so it only appears after the next successful
            // Prepare.
            buttonStart.Visible = false; buttonStart.Enabled = true;
            buttonAbort.Visible = false; buttonAbort.Enabled = true;            
        }

        private void AssertScannerReady()
        {
            RobotObj.ScanPack.SetWaitOnEvent(4u);
            RobotObj.ScanPack.Wait(0f);            
        }

        private void FinishRecording()
        {
            blurringLabelStatus.Text = Properties.Resources.RobotTrajectoryProcessing;
            buttonAbort.Enabled = false ;
            RobotObj.EndRecordTrajectory();

            if (!abortPressed)
            {               
                CSVutil.PostProcess(RobotObj.GetTrajectoryData(), RobotObj, FilePath);
            }
            
            InitializeUI();
        }

        private void backgroundWorkerGetTrajectory_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread: it polls Recording every 100 ms and returns once the
            // robot stops recording, which raises RunWorkerCompleted.
            RobotObj.DoRecordTrajectory();
            while (RobotObj.Recording)                
                System.Threading.Thread.Sleep(100);            
        }

        private void backgroundWorkerGetTrajectory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the thread that created the worker, here the UI
            // thread, so FinishRecording can touch controls. An error marks the run as aborted so
            // no CSV is written, and the message appears after the UI reset.
            if (e.Error != null)
                abortPressed = true;
            FinishRecording();        
            if (e.Error != null)
                OperatorInputDialog.ShowExceptionMessage(e.Error);
        }
    }
}
