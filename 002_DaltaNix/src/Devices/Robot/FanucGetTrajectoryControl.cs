/*
 * Records a robot trajectory from a FANUC controller as a list of timed samples, then hands them
 * to CSV post-processing. Prepare finds the fast clock, six machine-position fields and the
 * position-enable flag among the system variables. It also finds the configured start output and
 * the flag outputs, packs them all into one scattered-access object, and forces position-enable
 * on. Start runs a background worker that refreshes and appends samples until the start output
 * falls from true to false or Abort is pressed. Completion restores the enable value and
 * post-processes the samples, so Prepare must run before every Start.
 */
using DaltaNix.Factories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DaltaNix.Devices.Robot
{
    public partial class FanucGetTrajectoryControl : UserControl
    {
        /// <summary>
        /// Static, so every instance shares it; InitVariables replaces it on each Prepare, the
        /// worker thread fills it, and completion passes it to post-processing.
        /// </summary>
        private static List<CSVutil.csvReadData> allData = new List<CSVutil.csvReadData>();

        private FRRobot.FRCVars sysvars;
        private FRRobot.FRCVar timer;
        private FRRobot.FRCVar enable;
        /// <summary>
        /// Holds the enable value read in SetEnable, which ResetEnable writes back.
        /// </summary>
        private bool enable_start;

        // DO
        private FRRobot.FRCIOTypes ioTypes;
        private FRRobot.FRCIOType ioType;
        private FRRobot.FRCDigitalIOType digitalIOtype;
        private FRRobot.FRCDigitalIOSignal startDOsignal;
        /// <summary>
        /// startRise is the start value of the newest sample and lastStartValue the one before it;
        /// the worker stops on a falling edge. Example: start values false, true, true, false end
        /// the loop after the fourth sample.
        /// </summary>
        private bool startRise;
        private bool lastStartValue;
        private FRRobot.FRCScatteredAccess scattered;

        /// <summary>
        /// Set by Abort on the UI thread and polled by the worker loop; cleared by Prepare,
        /// InitVariables and the end of DoWork.
        /// </summary>
        private bool getTrajectoryAborted;
        private readonly string goalTop = "$SCR_GRP";
        private readonly string goalMid = "1";
        /// <summary>
        /// GetSysVar matches these in this order, one at a time.
        /// </summary>
        private readonly string[] goalBots = new string[]{
            "$MCH_POS_X",
            "$MCH_POS_Y",
            "$MCH_POS_Z",
            "$MCH_POS_W",
            "$MCH_POS_P",
            "$MCH_POS_R"};
        private readonly string goalEnable = "$M_POS_ENB";
        private readonly string timergoal = "$FAST_CLOCK";

        /// <summary>
        /// Slots 0 to 5 hold X, Y, Z, W, P, R, which FillArray maps to X, Y, Z, RX, RY, RZ.
        /// </summary>
        private FRRobot.FRCVar[] pose = new FRRobot.FRCVar[6];
        /// <summary>
        /// Logical numbers of the flag outputs, taken from the robot settings in InitVariables.
        /// </summary>
        private List<int> flagSignals = new List<int>();
        private List<FRRobot.FRCDigitalIOSignal> flagSignalObjects = new List<FRRobot.FRCDigitalIOSignal>();

        private FanucRobot robot;

        private StringBuilder csv = new StringBuilder();
        private string[] values = new string[8];
        private string filePath = "";

        public DaltaNixConfig.RobotSettingsClass RobotSettings { get; set; }

        /// <summary>
        /// CreateDirectory does nothing if the folder already exists.
        /// </summary>
        public FanucGetTrajectoryControl(FanucRobot r, string path)
        {
            InitializeComponent();
            filePath = path;
            robot = r;

            System.IO.Directory.CreateDirectory(filePath);

            LoadUIText();
        }

        /// <summary>
        /// Variables and signals must be resolved first, because SetupScatteredAccess packs the
        /// objects they produce.
        /// </summary>
        private void LoadVariables()
        {

            GetSysVar();
            GetIOVar();
            SetupScatteredAccess();
        }

        private void SetupScatteredAccess()
        {
            try
            {
                // Slot 0 is the timer, 1 to 6 the pose, 7 the start output and 8 onward the flags,
                // so the size is the flag count plus 8; with 3 flags it is 11.
                object[] list = new object[(flagSignalObjects.Count + 8)];

                list[0] = timer;

                list[1] = pose[0];
                list[2] = pose[1];
                list[3] = pose[2];
                list[4] = pose[3];
                list[5] = pose[4];
                list[6] = pose[5];
                list[7] = startDOsignal;

                for (int i = 0; i < flagSignalObjects.Count; i++)
                {
                    list[i + 8] = flagSignalObjects[i];
                }
                // Afterwards each non-null entry gets NoRefresh, so its value comes only from
                // scattered.Refresh rather than being read on its own.
                scattered = ((FRRobot.IRobot2)robot.frcRobot).CreateScatteredAccess(ref list);

                for (int i = 0; i < list.Length; i++)
                {
                    if (!(list[i] is null))
                    {
                        if (list[i] is FRRobot.FRCVar)
                        {
                            ((FRRobot.FRCVar)list[i]).NoRefresh = true;
                        }
                        else if (list[i] is FRRobot.FRCDigitalIOSignal)
                        {
                            ((FRRobot.FRCDigitalIOSignal)list[i]).NoRefresh = true;
                        }
                    }
                }
            }
            catch {

                // Any exception during setup ends here, and scattered may then be left unset.
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error,
                    "No configured Digital IO Start found. Please select a valid Start under the Options Menu.");
            }
        }

        private void GetSysVar()
        {
            // j counts matched pose fields; a child matches only goalBots[j], so the six fields
            // must appear in this order among the children.
            int j = 0;
            sysvars = robot.frcRobot.SysVariables;

            foreach (dynamic var in sysvars)
            {
                if (string.Equals(var.FieldName, goalTop))
                {
                    foreach (dynamic var_mid in var)
                    {
                        if (string.Equals(var_mid.FieldName, goalMid))
                        {
                            foreach (dynamic var_bot in var_mid)
                            {
                                if (j < pose.Length)
                                {
                                    if (string.Equals(var_bot.FieldName, goalBots[j]))
                                    {
                                        pose[j] = var_bot;
                                        j++;
                                    }


                                }
                                // Checked for every child, whatever j has reached.
                                if (string.Equals(var_bot.FieldName, goalEnable))
                                {
                                    enable = var_bot;
                                }
                            }
                        }
                    }
                }
                else if (string.Equals(var.FieldName, timergoal))
                {
                    // single
                    timer = var;
                }
            }
        }

        private void SetEnable()
        {
            // With NoUpdate set, the write is sent to the controller by the explicit Update call;
            // Refresh first reads the live value so it can be saved.
            enable.NoUpdate = true;
            enable.Refresh();
            enable_start = enable.Value;
            enable.Value = true;
            enable.Update();
        }

        private void ResetEnable()
        {
            // Uses the value saved by SetEnable in the same Prepare.
            enable.Value = enable_start;
            enable.Update();
        }

        private void GetIOVar()
        {
            List<FRRobot.FRCDigitalIOSignal> signalList = new List<FRRobot.FRCDigitalIOSignal>();

            // DO
            ioTypes = robot.frcRobot.IOTypes;
            ioType = ioTypes[FRRobot.FREIOTypeConstants.frDOutType];
            digitalIOtype = (FRRobot.FRCDigitalIOType)ioTypes[FRRobot.FREIOTypeConstants.frDOutType];

            foreach (dynamic signal in digitalIOtype.Signals)
            {
                // If no output matches, startDOsignal keeps whatever it held before.
                if(signal.LogicalNum == robot.DaltaNixConfig.RobotSettings.DigitalIOStart)
                {
                    startDOsignal = signal;
                }
                else if (flagSignals.Contains(signal.LogicalNum))
                {
                    // A number that equals the start output never becomes a flag, even if it is
                    // listed.
                    signalList.Add(signal);
                }
            }

            // Puts the collected signals into the order of flagSignals; a number listed twice adds
            // its signal twice.
            foreach (int flag in flagSignals)
            {
                for (int i = 0; i < signalList.Count; i++)
                {
                    if (flag == signalList[i].LogicalNum)
                    {
                        flagSignalObjects.Add(signalList[i]);
                    }
                }
            }
        }

        private void AppendTraj()
        {
            // One refresh reads every packed value, so the sample fields below come from the same
            // read.
            scattered.Refresh();
            FillArray();
            lastStartValue = startRise;
            // Takes the start value of the sample just appended.
            startRise = allData[allData.Count - 1].start;
        }

        private void FillArray()
        {
            CSVutil.csvReadData data = new CSVutil.csvReadData();
            RobotPose pose = new RobotPose();
            List<bool> list = new List<bool>();

            // The clock value is stored as uint.
            data.time = (uint)timer.Value;

            pose.X = this.pose[0].Value;
            pose.Y = this.pose[1].Value;
            pose.Z = this.pose[2].Value;
            pose.RX = this.pose[3].Value;
            pose.RY = this.pose[4].Value;
            pose.RZ = this.pose[5].Value;

            data.pose = pose;

            data.start = startDOsignal.Value;

            // Flag values follow the order of flagSignalObjects.
            for (int i = 0; i < flagSignalObjects.Count; i++)
            {
                list.Add(flagSignalObjects[i].Value);
            }

            data.flags = list;
            allData.Add(data);
        }

        private void LoadUIText()
        {
            buttonAbort.Text = Properties.Resources.GetTrajAbortBtn;
            buttonPrepare.Text = Properties.Resources.GetTrajPrepareBtn;
            buttonStart.Text = Properties.Resources.GetTrajStartBtn;

            blurringLabelStatus.Text = Properties.Resources.Idle;
        }

        private void buttonPrepare_Click(object sender, EventArgs e)
        {

            blurringLabelStatus.Text = Properties.Resources.RobotConnecting;

            // Must run before LoadVariables, because it replaces flagSignals and
            // flagSignalObjects, which GetIOVar then fills.
            InitVariables();
            EvalFlags();

            LoadVariables();
            SetEnable();

            buttonStart.Visible = true;
            buttonStart.Enabled = true;
            buttonPrepare.Enabled = false;

            blurringLabelStatus.Text = Properties.Resources.Idle;

            getTrajectoryAborted = false;
        }

        private void EvalFlags()
        {
        }

        private int[] getDifference(int[] a, List<int> b)
        {
            var temp = new HashSet<int>(a);
            temp.SymmetricExceptWith(b);
            return temp.ToArray();
        }

        private void InitVariables()
        {
            csv.Clear();
            values = new string[8];
            startRise = false;
            lastStartValue = false;
            getTrajectoryAborted = false;
            flagSignals = robot.DaltaNixConfig.RobotSettings.RobotFlags;
            flagSignalObjects = new List<FRRobot.FRCDigitalIOSignal>();
            // A new list, so samples of earlier runs are not added to.
            allData = new List<CSVutil.csvReadData>();
            robot.PrepareForRecording();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Disabled so the worker cannot be started a second time while it runs.
            buttonStart.Enabled = false;

            blurringLabelStatus.Text = Properties.Resources.GettingTrajectory;

            buttonAbort.Visible = true;

            ((OperatorInputDialog)ParentForm).UpdateAllButtons(false);
            robot.ScanPack.SetWaitOnEvent(4);
            robot.ScanPack.Wait(0);
            backgroundWorkerGetTrajectory.RunWorkerAsync();
        }

        private void backgroundWorkerGetTrajectory_DoWork(object sender, DoWorkEventArgs e)
        {
            // No delay between iterations; the check comes before the append, so the sample
            // showing the falling edge is the last one recorded.
            while (true)
            {
                if (getTrajectoryAborted || (!startRise && lastStartValue))
                {
                    break;
                }
                AppendTraj();
            }

            // DoWork runs on a worker thread, so the label is set through Invoke.
            Invoke(new MethodInvoker(() => blurringLabelStatus.Text = Properties.Resources.Idle));
           
            // Cleared here so the next run does not start out aborted.
            getTrajectoryAborted = false;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, also when DoWork threw; e.Error then holds the
        /// exception.
        /// </summary>
        private void backgroundWorkerGetTrajectory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            blurringLabelStatus.Text = Properties.Resources.RobotTrajectoryProcessing;

            // The enable value is restored whether the run succeeded or failed.
            ResetEnable();
            robot.PrepareForRecording();
            if (e.Error == null)
            {
                CSVutil.PostProcess(allData, robot, filePath);
            }
            else
            {
                // On error the samples are not post-processed.
                OperatorInputDialog.ShowExceptionMessage(e.Error);
            }
            buttonStart.Enabled = false;
            buttonAbort.Visible = false;
            buttonStart.Visible = false;
            buttonPrepare.Enabled = true;

            blurringLabelStatus.Text = Properties.Resources.Idle;

            ((OperatorInputDialog)ParentForm).UpdateAllButtons(true);
        }

        /// <summary>
        /// Only sets the flag; the worker notices it at its next loop check, and RunWorkerCompleted
        /// then does the cleanup.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            getTrajectoryAborted = true;
            buttonAbort.Visible = false;
            // Prepare comes back when the worker has finished (see RunWorkerCompleted).
            buttonPrepare.Enabled = !backgroundWorkerGetTrajectory.IsBusy;
            ((OperatorInputDialog)ParentForm).UpdateAllButtons(false);
        }
    }
}
