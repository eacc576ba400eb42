/*
 * Base robot device that leaves protocol work to subclasses through abstract members and supplies
 * shared connection, flag-setup, trajectory-dialog and exporter logic. Connect rejects reserved
 * ports and pings the configured address, returning true on a reply without changing IsConnected.
 * SetupFlags puts the start signal before the configured flags, EvalFlags filters them through
 * CheckFlags, reports removed ids and pads up to MaxFlags, and SendFlags receives the result.
 * GetTrajectory shows a modal dialog and ends recording through EndRecordTrajectory when it
 * closes. DaltaNixConfig must be set before Connect or SetupFlags, which read its RobotSettings.
 */
using devDept.Geometry;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter;
using DaltaNix.Factories;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using static DaltaNix.Devices.Robot.CSVutil;

namespace DaltaNix.Devices.Robot
{
    public abstract class Robot : IIPGRobot
    {   
        /// <summary>
        /// VersionNumber value the constructor sets; subclasses replace it through the protected
        /// setter.
        /// </summary>
        public static readonly int DEFAULT_VERSION = -1;

        protected readonly uint FIRST_TIME_DEFAULT = uint.MaxValue;
        /// <summary>
        /// This class only resets it to FIRST_TIME_DEFAULT, in the constructor and
        /// PrepareForRecording; subclasses read and update it.
        /// </summary>
        protected uint firstTime;
        protected Thread checkConnectionThread;
        // port registry
        // https://en.wikipedia.org/wiki/Port_(computer_networking)#Well-known_ports
        public static readonly IReadOnlyList<int> RESERVED_PORTS
            = new ReadOnlyCollection<int>(new List<int>
            {
                21, 22, 80, 443
            });

        public Robot() 
        {
            ResetTimeAdjustment();
            IsConnected = false;
            VersionNumber = DEFAULT_VERSION;
        }

        /// <summary>
        /// Brings up dialog box related to GUI that allows the user to calibrate
        /// the robot to the environment
        /// </summary>
        public void Calibration()
        {
            if (!IsConnected)
            {
                Connect();
            }
            // Rechecks the flag rather than a return value, because the base Connect returns true
            // on a successful ping without setting IsConnected; only a subclass that sets the flag
            // reaches the wizard.
            if (!IsConnected)
            {
                // Could not connect, abort!
                return;
            }
            RobotCalibrationWizard calibrationPage = new RobotCalibrationWizard(this, ScanPack);
            // Show is non-modal, so Calibration returns while the wizard is still open.
            calibrationPage.Show();
        }

        /// <summary>
        /// Checks the flags, reports removed flags to the operator and pads the list up to MaxFlags
        /// </summary>
        /// <param name="flagIds">starting list which contains all flags</param>
        /// <returns>List of flags which is approved to be written</returns>
        protected List<int> EvalFlags(List<int> flagIds)
        {
            List<int> approvedFlagIds = CheckFlags(flagIds);
            // A null or empty result from CheckFlags skips validation and padding and is returned
            // unchanged, which makes SetupFlags return false.
            if (approvedFlagIds != null && approvedFlagIds.Count > 0)
            {
                // The start signal must survive CheckFlags in first position; for example, with
                // DigitalIOStart 10 and approved [3, 4], this throws.
                if (approvedFlagIds[0] != DaltaNixConfig.RobotSettings.DigitalIOStart)
                {
                    throw new InvalidDataException(Properties.Resources.RobotInvalidStartSignal);
                }
                // Set difference against the original list, so a duplicate id is reported once.
                List<int> unapprovedFlagIds
                    = new HashSet<int>(flagIds)
                      .Except(approvedFlagIds)
                      .ToList();
                if (unapprovedFlagIds.Count > 0)
                {
                    string message = Properties.Resources.RobotRemovedFlagsPrompt;
                    // Appends the ids after the prompt joined by LIST_DELIMITER, so removed flags
                    // 5 and 7 give the prompt followed by "5,7".
                    for (int i = 0; i < unapprovedFlagIds.Count; i++)
                    {
                        message += unapprovedFlagIds[i].ToString();
                        if (i < (unapprovedFlagIds.Count - 1))
                            message += LIST_DELIMITER;
                    }
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Asterisk, message, null);
                }
                // Count is captured before the loop because Add grows it; with 3 approved and
                // MaxFlags 6, three NullFlag values are added. A list already longer than MaxFlags
                // is not trimmed.
                int currAppIdCount = approvedFlagIds.Count;
                for (int i = 0; i < (MaxFlags - currAppIdCount); i++)
                {
                    approvedFlagIds.Add(NullFlag);
                }
            }
            return approvedFlagIds;
        }

        public bool SetupFlags()
        {
            List<int> flagIds = new List<int>();
            // The start signal goes first so EvalFlags' first-position check can pass.
            flagIds.Add(DaltaNixConfig.RobotSettings.DigitalIOStart);
            flagIds.AddRange(DaltaNixConfig.RobotSettings.RobotFlags);
            List<int> approvedIds = EvalFlags(flagIds);

            // Short-circuits, so SendFlags runs only when at least one flag was approved.
            return approvedIds != null && approvedIds.Count > 0 && SendFlags(approvedIds);
        }

        public virtual bool Connect()
        {
            // An already connected robot gets false, not true.
            if (!IsConnected)
            {
                if (RESERVED_PORTS.Contains(DaltaNixConfig.RobotSettings.Port))
                {
                    // Port is in the reserved list. Shut it down!
                    OperatorInputDialog.ShowOperatorInputDialog(
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        string.Format(Properties.Resources.RobotPortReserved, DaltaNixConfig.RobotSettings.Port),
                        null);
                    return false;
                }

                // IPAddress.Parse throws FormatException on a malformed setting and Ping.Send can
                // throw PingException; neither is caught here.
                IPAddress ipAddress = IPAddress.Parse(DaltaNixConfig.RobotSettings.IPAddress);
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(ipAddress);

                if (reply.Status != IPStatus.Success)
                {
                    if (OperatorInputDialog.ShowOperatorInputDialog(
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Error,
                            Properties.Resources.CouldNotFindRobot,
                            null) == DialogResult.Retry)
                    {
                        // Each Retry recurses, re-running the port and ping checks until a ping
                        // succeeds or the operator cancels.
                        return Connect();
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Returns true without setting IsConnected or raising Connected.
                    return true;
                }
            }
            return false;
        }

        public Point3D GetCurrentLocation()
        {
            // The roll value is discarded; it is allocated only to satisfy the ref parameter.
            Point3D roll = new Point3D();
            return GetCurrentLocation(ref roll);
        }

        public virtual Point3D GetCurrentLocation(ref Point3D roll)
        {
            // The base reports no location and sets roll to null, so callers must handle null.
            roll = null;
            return null;
        }

        public void GetTrajectory(string fileName)
        {
            RobotGetTrajectoryControl robotGetTrajectoryControl = new RobotGetTrajectoryControl(this, ScanPack, fileName);
            OperatorInputDialog inputDialog = new OperatorInputDialog
            {
                Caption = Properties.Resources.GetTrajectory,
                ShowDontAskAgain = false,
                Buttons = MessageBoxButtons.OK,
                MessageIcon = MessageBoxIcon.Information,
                Control = robotGetTrajectoryControl
            };
            inputDialog.Width = 550;
            // Closing the dialog by any means ends recording through EndRecordTrajectory.
            inputDialog.FormClosing += new FormClosingEventHandler(GetTrajectoryClosing);
            try
            {
                // Modal; exceptions raised while it runs go to ProblemReporter instead of the
                // caller.
                inputDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex);
            }
        }

        void GetTrajectoryClosing(object sender, FormClosingEventArgs e)
        {
            EndRecordTrajectory();
        }

        public virtual void PrepareForRecording()
        {
            ResetTimeAdjustment();
        }

        void ResetTimeAdjustment()
        {
            firstTime = FIRST_TIME_DEFAULT;
        }

        #region EVRARIADevice Members

        public event EventHandler Connected;
        /// <summary>
        /// These events pass a new EventArgs, not null.
        /// </summary>
        protected virtual void OnConnected() => Connected?.Invoke(this, new EventArgs());

        public event EventHandler Disconnected;
        protected virtual void OnDisconnected() => Disconnected?.Invoke(this, new EventArgs());

        public event EventHandler DataExchangeStarted;
        protected virtual void OnDataStarted() => DataExchangeStarted?.Invoke(this, new System.EventArgs());

        public event EventHandler DataExchangeStopped;
        protected virtual void OnDataStopped() => DataExchangeStopped?.Invoke(this, new System.EventArgs());


        /// <summary>
        /// Disposal delegates to the subclass's Disconnect.
        /// </summary>
        public virtual void Dispose()
        {
            Disconnect();
        }

        #endregion

        #region IIPGRobot Members

        public virtual bool IsConnected { get; protected set; }
        public ScanPack ScanPack { get; set; }
        public DaltaNixConfig DaltaNixConfig { get; set; }

        public virtual int VersionNumber { get; protected set; }

        /// <summary>
        /// Maximum number of flags
        /// </summary>
        protected virtual int MaxFlags { get { return 6; } }

        /// <summary>
        /// Value used for an unused flag
        /// </summary>
        protected virtual int NullFlag { get { return -1; } }

        /// <summary>
        /// The result's first element must equal DigitalIOStart, or EvalFlags throws
        /// InvalidDataException.
        /// </summary>
        protected abstract List<int> CheckFlags(List<int> flagIds);

        /// <summary>
        /// SendFlags receives the list already padded up to MaxFlags with NullFlag.
        /// </summary>
        protected abstract bool SendFlags(List<int> flagIds); public abstract bool Disconnect();

        public abstract double TimeAdjustment(uint truncatedTime, RobotPose pose);

        public abstract void DoRecordTrajectory();

        public abstract void EndRecordTrajectory();

        public abstract List<csvReadData> GetTrajectoryData();

        const string LIST_DELIMITER = @",";
        #endregion

        public bool Recording { get; protected set; }

        private RobotExporter _exporter;
        /// <summary>
        /// Built once per instance on first access, from the concrete subclass type that GetType
        /// returns.
        /// </summary>
        public RobotExporter RobotExporterObj 
        {
            get
            {
                if (_exporter == null)
                {
                    _exporter = RobotExporterFactory.Construct(GetType());
                }
                return _exporter;
            }
        }

        /// <summary>
        /// Throws unless a subclass overrides it.
        /// </summary>
        public virtual bool WriteTrajectoryToFile(List<SimulatedRobotTrajectoryEntry> trajectory, RobotExportInformation userInformation)
        {
            throw new NotSupportedException();
        }
    }
}
