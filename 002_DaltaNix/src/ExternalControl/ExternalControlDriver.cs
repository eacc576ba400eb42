/*
 * Serves as a single entry point through which external control callers (remote API and fieldbus
 * code) drive the main window and the scan controller. Each public method returns an ECD_RC code,
 * and many also return the ScanPack SPK_RC from the hardware call so callers can tell a scanner
 * failure from a refused request. Work that touches the window is run on its UI thread with Invoke
 * or BeginInvoke, usually inside a lock on the form. Init must be called with the form first,
 * because nearly every member uses it. Job start runs in two phases: StartJobPrep checks and opens
 * the job, then StartJob runs it.
 */
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DaltaNix.ExternalControl
{
    /// <summary>
    /// Process-wide singleton reached through Instance; it holds no job state of its own and reads
    /// or changes state through the main form, Globals and the scan controller.
    /// </summary>
    class ExternalControlDriver
    {
        /// <summary>
        /// Created on first access to Instance and kept for the life of the process.
        /// </summary>
        private static ExternalControlDriver _instance;
        public static ExternalControlDriver Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ExternalControlDriver();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Exact, case-sensitive names accepted by GetJobStatusParameters; any other name gets
        /// JOB_PARAM_NOT_SUPPORTED back as the value.
        /// </summary>
        private const string JOB_PARAM_STATE = "state";
        private const string JOB_PARAM_OBJECT = "objectname";
        private const string JOB_PARAM_GROUP = "groupname";
        private const string JOB_PARAM_JOB = "jobname";
        private const string JOB_PARAM_NOT_SUPPORTED = "Parameter not supported";

        /// <summary>
        /// Bit positions within the bridge EventStatus word read by GetBridgeStatusEventBit: offset
        /// 2 gives mask 0x04 (start input), offset 3 gives mask 0x08 (enable input).
        /// </summary>
        private const int BRIDGE_STATUS_START_OFFSET = 2;
        private const int BRIDGE_STATUS_ENABLE_OFFSET = 3;

        /// <summary>
        /// Null until Init runs; only ScConnected guards against that, so the other members expect
        /// Init to have been called.
        /// </summary>
        private MainForm mainform;

        /// <summary>
        /// Lower-cased, so every name comparison in this class lower-cases the other side as well.
        /// </summary>
        private string ConnectedScanControllerName => mainform.scanControllersWindow.scanControllers1.ConnectedScannerName.ToLower();
        /// <summary>
        /// False both before Init and when the scan controller reports no connection, so methods
        /// that check it return ScannerNotConnected instead of touching the form.
        /// </summary>
        private bool ScConnected
        {
            get
            {
                if (mainform == null)
                {
                    return false;
                }

                return (mainform.scanPack.IsConnected());
            }
        }

        private ExternalControlDriver()
        {
            mainform = null;
        }
        #region Common
        public void Init(MainForm mainform)
        {
            this.mainform = mainform;
        }

        /// <summary>
        /// Checks that the job exists, refuses while a weld is running, then opens the job file on
        /// the UI thread; any exception from the open is handed back through the out parameter as
        /// FailedToOpen.
        /// </summary>
        public ECD_RC OpenJob(string jobName, bool ignoreCaseSensitivityConfiguration, out System.Exception exception)
        {
            ECD_RC rc = ECD_RC.Fail;
            // Keeps the out value non-null on every path, so on success the caller receives an
            // empty exception, not the open error.
            exception = new System.Exception();

            bool jobExists = false;
            // With the flag set, the lookup goes through HelperMethods; otherwise it is an exact,
            // case-sensitive List.Contains against the directory list, so "Job1" does not match
            // "job1".
            if(ignoreCaseSensitivityConfiguration)
            {
                jobExists = HelperMethods.CheckIfJobExists(jobName);
            }
            else
            {
                jobExists = GetJobListThreadSafe().Contains(jobName);
            }
            if (jobExists)
            {
                if (!Globals.WeldingInProgress)
                {
                    try
                    {
                        lock (mainform)
                        {
                            if (mainform.InvokeRequired)
                            {
                                // Invoke blocks until the UI thread finishes OpenFile, so an
                                // exception thrown there reaches the catch below and rc is only
                                // set to Pass after the open completes.
                                mainform.Invoke(new MethodInvoker(() => mainform.OpenFile(mainform.BuildJobFileName(jobName), false, true)));
                            }
                            else
                            {
                                mainform.OpenFile(mainform.BuildJobFileName(jobName), false, true);
                            }
                        }
                        rc = ECD_RC.Pass;
                    }
                    catch(System.Exception ex)
                    {
                        exception = ex;
                        rc = ECD_RC.FailedToOpen;
                    }
                }
                else
                {
                    rc = ECD_RC.JobInProgress;
                }
                
            }
            else
            {
                rc = ECD_RC.JobNotFound;
            }
            // The flag is written on every call, so a successful open clears an ErrorOpeningJob
            // status left by an earlier failure.
            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.ErrorOpeningJob, rc != ECD_RC.Pass);
            return rc;
        }

        /// <summary>
        /// Closes the job's .wjb file on the UI thread unless a weld is running, and sets or clears
        /// the fieldbus ErrorClosingJob status to match the result.
        /// </summary>
        public ECD_RC CloseJob(string jobName)
        {
            bool fileClosed = false;
            ECD_RC rc = ECD_RC.Fail;
            if (!Globals.WeldingInProgress)
            {
                lock (mainform)
                {
                    if (mainform.InvokeRequired)
                    {
                        // fileClosed is set inside the delegate; Invoke is synchronous, so the
                        // value is ready when it is tested below.
                        mainform.Invoke(new MethodInvoker(() => fileClosed = mainform.CloseFile(jobName + ".wjb", true)));
                    }
                    else
                    {
                        fileClosed = mainform.CloseFile(jobName + ".wjb", true);
                    }
                }

                if (fileClosed)
                {
                    rc = ECD_RC.Pass;
                }
                else
                {
                    rc = ECD_RC.Fail;
                }
            }
            else
            {
                rc = ECD_RC.JobInProgress;
            }
            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.ErrorClosingJob, rc != ECD_RC.Pass);
            return rc;
        }


        /// <summary>
        /// Runs the full prep with case-insensitive job lookup and no processing-parameter
        /// override, and only starts the job when every prep check passed; otherwise the first
        /// failing prep code is returned.
        /// </summary>
        internal ECD_RC StartJobComplete(string jobName, bool runGuide, bool saveFile, string groupName, bool dryRun, bool useFieldbusActions, SignalMonitorController.MonitoringMode monitoringMode)
        {
            ECD_RC prepRc = StartJobPrep(jobName, true);
            if(prepRc == ECD_RC.Pass)
            {
                return this.StartJob(jobName, runGuide, saveFile, groupName, dryRun, useFieldbusActions, monitoringMode);
            }
            return prepRc;
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns at the first failure: connection, no weld
        /// running, job opened or selected, override parameter, enable input, error signal, group
        /// ids. Passing means the job is open and selected and the scanner is ready for StartJob.
        /// </summary>
        internal ECD_RC StartJobPrep(string jobName, bool ignoreCaseSensitivityConfiguration, string overrideProcessingParameter = "")
        {
            ECD_RC rc = ECD_RC.Fail;
            if(ScConnected)
            {
                if(!Globals.WeldingInProgress)
                {
                    // A job that is not yet open is opened (and becomes selected through OpenJob);
                    // one that is already open is only brought to the front.
                    if (!IsFileOpenedThreadSafe(jobName))
                    {
                        rc = this.OpenJob(jobName, ignoreCaseSensitivityConfiguration, out System.Exception exception);
                        if (rc != ECD_RC.Pass)
                        {
                            return rc;
                        }
                    }
                    else
                    {
                        lock (mainform)
                        {
                            if (mainform.InvokeRequired)
                            {
                                // BeginInvoke returns at once, so the thread polls every 100 ms
                                // until SelectOpenedJob has finished on the UI thread before going
                                // on.
                                var result = mainform.BeginInvoke(new MethodInvoker(() => mainform.SelectOpenedJob(jobName)));
                                while (!result.IsCompleted) { System.Threading.Thread.Sleep(100); }
                            }
                            else
                            {
                                mainform.SelectOpenedJob(jobName);
                            }

                            // An empty override skips this test. Otherwise any weld parameter key
                            // that contains the override text, ignoring case, is enough; for
                            // example "power" matches a key "LaserPower". FirstOrDefault yields
                            // null when nothing matches, which gives InvalidProcessingParameter.
                            // Only a job that was already open reaches this test.
                            if(!string.IsNullOrEmpty(overrideProcessingParameter))
                            {
                                if(string.IsNullOrEmpty(Globals.WeldParameters.Keys.FirstOrDefault((s) => s.ToLower().Contains(overrideProcessingParameter.ToLower()))))
                                {
                                    return ECD_RC.InvalidProcessingParameter;
                                }
                            }
                        }
                    }

                    // The scanner must report its enable input bit set through the bridge status;
                    // a failed read returns its own code ahead of ScanControllerNotEnabled.
                    rc = this.GetEnableInputState(out bool enableInputState, out SPK_RC spkGetEnableInputStateRetVal);
                    if(rc != ECD_RC.Pass)
                    {
                        return rc;
                    }
                    if(!enableInputState)
                    {
                        return ECD_RC.ScanControllerNotEnabled;
                    }

                    rc = GetErrorSignal(out bool errorSignalState, out SPK_RC spkErrorRetVal);
                    // The status is written before rc is checked; a failed read leaves
                    // errorSignalState false and so clears PreviousErrorNotCleared.
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.PreviousErrorNotCleared, errorSignalState);
                    if(rc != ECD_RC.Pass)
                    {
                        return rc;
                    }
                    if(errorSignalState)
                    {
                        return ECD_RC.PreviousErrorNotCleared;
                    }

                    // Check for out of range group ids
                    if (mainform.SelectedJob != null)
                    {
                        // Checked on the job selected by the steps above, so it applies to the job
                        // about to be started.
                        if (mainform.SelectedJob.HasOutOfRangeGroupIds())
                        {
                            // set fieldbus state
                            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.GroupIdOutOfRange, true);
                            return ECD_RC.GroupIdOutOfRange;
                        }
                    }
                    return ECD_RC.Pass;
                }
                else
                {
                    return ECD_RC.JobInProgress;
                }
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }
        }

        /// <summary>
        /// Starts the job through the form's remote API entry point on the UI thread and maps its
        /// bool result to Pass or Fail; it makes none of the checks that StartJobPrep makes, so
        /// callers run the prep first.
        /// </summary>
        public ECD_RC StartJob(string jobName, bool runGuide, bool saveFile, string groupName, bool dryRun, bool useFieldbusActions, SignalMonitorController.MonitoringMode monitoringMode, string overrideProcessingParameter = "")
        {
            bool runResult = false;
            if (mainform.InvokeRequired)
            {
                // runResult is captured by the delegate and is only read after the polling loop
                // sees the BeginInvoke complete.
                var result = mainform.BeginInvoke(new MethodInvoker(() => runResult = mainform.StartJobViaRemoteAPI(jobName + ".wjb", runGuide, saveFile, groupName, dryRun, monitoringMode, useFieldbusActions, overrideProcessingParameter)));
                while (!result.IsCompleted) { System.Threading.Thread.Sleep(100); }
            }
            else
            {
                runResult = mainform.StartJobViaRemoteAPI(jobName + ".wjb", runGuide, saveFile, groupName, dryRun, monitoringMode, useFieldbusActions, overrideProcessingParameter);
            }

            if (runResult)
            {
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.Fail;
            }
        }

        /// <summary>
        /// Reads port F and reports bit 0x02 as the active signal; the bit is taken from portState
        /// before the SPK_RC is checked, so callers rely on the return code and not the bool when
        /// the read fails.
        /// </summary>
        internal ECD_RC GetActiveSignal(out bool activeSignal, out SPK_RC spkRc)
        {
            uint portState = 0;
            spkRc = mainform.scanPack.GetPortF(0, ref portState);
            activeSignal = Convert.ToBoolean((portState & 0x02));
            if (spkRc == SPK_RC.OK)
            {
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.ScanPackError;
            }
        }

        /// <summary>
        /// Same read as GetActiveSignal but bit 0x01, the same bit SetPortF drives from readyState;
        /// unlike GetErrorSignal there is no connection check first.
        /// </summary>
        internal ECD_RC GetReadySignal(out bool readySignal, out SPK_RC spkRc)
        {
            uint portState = 0;
            spkRc = mainform.scanPack.GetPortF(0, ref portState);
            readySignal = Convert.ToBoolean((portState & 0x01));
            if (spkRc == SPK_RC.OK)
            {
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.ScanPackError;
            }
        }

        /// <summary>
        /// The stop request is sent in every case; the result reflects the weld flag after the
        /// call, so NoJobRunning means the flag was already clear (or cleared straight away).
        /// </summary>
        public ECD_RC StopJob()
        {
            this.mainform.StopRunningJob();
            if (!Globals.WeldingInProgress)
            {
                return ECD_RC.NoJobRunning;
            }
            return ECD_RC.Pass;
        }

        /// <summary>
        /// Unlike StopJob, this checks for a running weld first and then blocks the calling thread,
        /// polling every 100 ms, until Globals.WeldingInProgress clears.
        /// </summary>
        public ECD_RC AbortJob()
        {
            if (!Globals.WeldingInProgress)
            {
                //nothing to abort
                return ECD_RC.NoJobRunning;
            }

            this.mainform.AbortRunningJob(true);

            while (Globals.WeldingInProgress)
            {
                System.Threading.Thread.Sleep(100);
            }

            return ECD_RC.Pass;
        }

        /// <summary>
        /// Two overloads: this one returns the form's delimited job-name string, the list overload
        /// copies GetJobList(false) into a new list.
        /// </summary>
        public ECD_RC GetJobsInDirectory(string delimiter, out string jobFiles)
        {
            jobFiles = mainform.GetJobNames(delimiter);
            return ECD_RC.Pass;
        }
        public ECD_RC GetJobsInDirectory(string delimiter, out List<string> jobFiles)
        {
            jobFiles = new List<string>(mainform.GetJobList(false));
            return ECD_RC.Pass;
        }
        public ECD_RC GetOpenJobs(string delimiter, out string openJobs)
        {
            openJobs = mainform.GetOpenedJobList(delimiter);
            return ECD_RC.Pass;
        }

        /// <summary>
        /// Exports the selected job, not a job chosen by name; with nothing selected the XML is
        /// empty and NoJobOpen is returned.
        /// </summary>
        public ECD_RC ExportJob(out string xmlContent)
        {
            if (mainform.SelectedJob != null)
            {
                this.mainform.SelectedJob.ExportJobToXML(out xmlContent);
                return ECD_RC.Pass;
            }
            else
            {
                xmlContent = string.Empty;
                return ECD_RC.NoJobOpen;
            }
        }

        public ECD_RC GetMachineName(out string machineName)
        {
            machineName = System.Environment.MachineName;
            return ECD_RC.Pass;
        }
        public ECD_RC GetEncoding(out string encoding)
        {
            encoding = mainform.DaltaNixConfig.Settings.TextEncodingType.ToString();
            return ECD_RC.Pass;
        }

        /// <summary>
        /// Both input readers share GetBridgeStatusEventBit and differ only in the bit offset.
        /// </summary>
        public ECD_RC GetStartInputState(out bool startInputState, out SPK_RC spkRc)
        {
            return GetBridgeStatusEventBit(BRIDGE_STATUS_START_OFFSET, out startInputState, out spkRc);
        }

        public ECD_RC GetEnableInputState(out bool enableInputState, out SPK_RC spkRc)
        {
            return GetBridgeStatusEventBit(BRIDGE_STATUS_ENABLE_OFFSET, out enableInputState, out spkRc);
        }

        /// <summary>
        /// Port A value stays 0 and spkRc stays ERROR when the scanner is not connected, since no
        /// call is made.
        /// </summary>
        public ECD_RC GetPortA(out uint portAVal, out SPK_RC spkRc)
        {
            spkRc = SPK_RC.ERROR;
            portAVal = 0;
            if (ScConnected)
            {
                spkRc = mainform.scanPack.GetPortA(0, ref portAVal);
                if (spkRc == SPK_RC.OK)
                {
                    return ECD_RC.Pass;
                }
                else
                {
                    return ECD_RC.ScanPackError;
                }
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }
        }

        public ECD_RC GetDaltaNixVersion(out Version version)
        {
            version = Assembly.GetExecutingAssembly().GetName().Version;
            return ECD_RC.Pass;
        }

        public ECD_RC GetScannerMessage(out string message)
        {
            message = string.Empty;
            if (!ScConnected)
            {
                return ECD_RC.ScannerNotConnected;
            }
            message = mainform.laserStatusWindow.LaserStatus.Message;
            return ECD_RC.Pass;
        }

        public ECD_RC GetScannerName(out string scannerName)
        {
            scannerName = string.Empty;
            if (!ScConnected)
            {
                return ECD_RC.ScannerNotConnected;
            }

            scannerName = ConnectedScanControllerName;
            return ECD_RC.Pass;
        }
        /// <summary>
        /// Never reconnects while any scanner is connected: it returns ScannerAlreadyLocked when
        /// the connected name matches ignoring case, else DifferentScannerLocked. Otherwise it
        /// connects and then confirms success by reading the connection state and name again.
        /// </summary>
        public ECD_RC LockScanner(string scannerName)
        {
            string connectedScanner;
            if(GetScannerName(out connectedScanner) == ECD_RC.Pass)
            {
                if (connectedScanner.ToLower().Equals(scannerName.ToLower()))
                {
                    return ECD_RC.ScannerAlreadyLocked;
                }
                else
                {
                    return ECD_RC.DifferentScannerLocked;
                }
            }

            mainform.scanControllersWindow.scanControllers1.Connect(scannerName, false, true, true);

            // Connect's own result is not used; success is judged only by the state read back
            // afterwards.
            if (ScConnected && ConnectedScanControllerName == scannerName.ToLower())
            {
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.Fail;
            }
        }
        /// <summary>
        /// An empty name means whichever scanner is connected, and that lower-cased name is written
        /// back through the ref parameter. Pass requires both no connection and an empty name after
        /// Disconnect.
        /// </summary>
        public ECD_RC UnlockScanner(ref string scannerName)
        {
            if (ScConnected)
            {
                if (string.IsNullOrEmpty(scannerName))
                {
                    scannerName = ConnectedScanControllerName;
                }

                // Only the connected scanner can be released; any other name gives
                // DifferentScannerLocked and nothing is disconnected.
                if (ConnectedScanControllerName.Equals(scannerName.ToLower()))
                {
                    mainform.scanControllersWindow.scanControllers1.Disconnect(scannerName, false, false);
                    if (!ScConnected && string.IsNullOrEmpty(ConnectedScanControllerName))
                    {
                        return ECD_RC.Pass;
                    }
                    else
                    {
                        return ECD_RC.Fail;
                    }
                }
                else
                {
                    return ECD_RC.DifferentScannerLocked;
                }
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }
        }
        /// <summary>
        /// Initialization is refused while a weld runs; Pass only means the initialization was
        /// started, since its result is not checked here.
        /// </summary>
        public ECD_RC InitScanner()
        {
            if (ScConnected)
            {
                if (!Globals.WeldingInProgress)
                {
                    InitializationControl.Instance.Initialize();
                    return ECD_RC.Pass;
                }
                else
                {
                    return ECD_RC.JobInProgress;
                }
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }

        }
        /// <summary>
        /// Parks the scanner at the given workspace point; the scan controller's result is not
        /// checked, so Pass only confirms a connection.
        /// </summary>
        public ECD_RC ParkAt(float x, float y, float z)
        {
            if (ScConnected)
            {                
                mainform.scanPack.ParkAt(new devDept.Geometry.Point3D(x, y, z), true);
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }
        }

        /// <summary>
        /// Position stays a default Point_3d_type when no scanner is connected.
        /// </summary>
        public ECD_RC GetScannerWorkspacePosition(out Point_3d_type position)
        {
            position = new Point_3d_type();

            if (ScConnected)
            {
                position = mainform.scanPack.GetParkAtPosition();
                return ECD_RC.Pass;
            }

            return ECD_RC.ScannerNotConnected;
        }

        /// <summary>
        /// Statuses come keyed by scanner name; GetVisibleScanners returns just those keys in the
        /// dictionary's sorted order.
        /// </summary>
        public ECD_RC GetVisibleScannerStatuses(out SortedDictionary<string, string> visibleScannerStatuses)
        {
            visibleScannerStatuses = mainform.GetScannersList();
            return ECD_RC.Pass;
        }
        public ECD_RC GetVisibleScanners(out List<string> visibleScanners)
        {
            visibleScanners = this.mainform.GetScannersList().Keys.ToList();
            return ECD_RC.Pass;
        }


        /// <summary>
        /// spkRc starts as OK so callers turned away before any ScanPack call see OK with a
        /// non-Pass code.
        /// </summary>
        public ECD_RC TurnGuideOff(out SPK_RC spkRc)
        {
            spkRc = SPK_RC.OK;
            if (ScConnected)
            {
                if (!Globals.WeldingInProgress)
                {
                    spkRc = mainform.scanPack.TurnOffLaser();
                    if (spkRc == SPK_RC.OK)
                    {
                        return ECD_RC.Pass;
                    }
                    else
                    {
                        return ECD_RC.ScanPackError;
                    }
                }
                else
                {
                    return ECD_RC.JobInProgress;
                }
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }
        }

        /// <summary>
        /// Guide beam and focus assist are both set through the form on the UI thread and refused
        /// while a weld runs; Invoke waits, so the change is applied before Pass is returned.
        /// </summary>
        public ECD_RC SetGuideBeam(bool targetState)
        {
            if (ScConnected)
            {
                if (!Globals.WeldingInProgress)
                {
                    mainform.Invoke(new MethodInvoker(() =>
                    {
                        mainform.SetGuideLaserStatus(targetState);
                    }));
                    return ECD_RC.Pass;
                }
                else
                {
                    return ECD_RC.JobInProgress;
                }
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }

        }
        public ECD_RC SetFocusAssist(bool targetState)
        {
            if (ScConnected)
            {
                if (!Globals.WeldingInProgress)
                {
                    mainform.Invoke(new MethodInvoker(() =>
                    {
                        mainform.SetFocusGuideLaserStatus(targetState);
                    }));
                    return ECD_RC.Pass;
                }
                else
                {
                    return ECD_RC.JobInProgress;
                }
            }
            else
            {
                return ECD_RC.ScannerNotConnected;
            }
        }

        public ECD_RC GetScannerStatus(string targetScanner, out bool scannerBusy)
        {
            scannerBusy = false;
            CONNECTION_STATUS connectionStatus = 0;
            // No connection check is made; the scanner is queried by name. Busy is true only while
            // the scanner is connected (locked), and every other status counts as not busy.
            if (mainform.scanPack.GetScannerStatus(targetScanner, ref connectionStatus))
            {
                scannerBusy = connectionStatus == CONNECTION_STATUS.LN_CONNECTED;
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.Fail;
            }
        }

        public ECD_RC GetScannerConnectedStatus(out bool connected)
        {
            connected = ScConnected;
            return ECD_RC.Pass;
        }

        /// <summary>
        /// Every path returns Pass, so callers must compare the value with the not-supported text
        /// to spot an unknown name. For "state", a running weld or a busy system state manager both
        /// report Busy ahead of the scan controller's own welding state.
        /// </summary>
        public ECD_RC GetJobStatusParameters(string parameterName, out string responseValue)
        {
            switch (parameterName)
            {
                case JOB_PARAM_STATE:
                    if (Globals.WeldingInProgress)
                    {
                        responseValue = WeldingState.Busy.ToString();
                    }
                    else if (SystemStateManager.GetInstance().IsBusy())
                    {
                        responseValue = WeldingState.Busy.ToString();
                    }
                    else
                    {
                        responseValue = ScanPack.WeldingState.ToString();
                    }
                    break;
                case JOB_PARAM_OBJECT:
                    responseValue = mainform.weldingSequence.CurrentObjectName;
                    break;
                case JOB_PARAM_GROUP:
                    responseValue = mainform.weldingSequence.CurrentGroupName;
                    break;
                case JOB_PARAM_JOB:
                    // With no job selected this answers an empty string, not null.
                    responseValue = mainform.SelectedJob?.JobName ?? string.Empty;
                    break;
                default:
                    responseValue = JOB_PARAM_NOT_SUPPORTED;
                    break;
            }
            return ECD_RC.Pass;
        }

        #endregion
        #region Variables
        /// <summary>
        /// Variable indices are 1-based: 1 to Globals.MAX_REGISTERS maps to Variables[0] to
        /// Variables[MAX_REGISTERS - 1], so index 1 writes element 0 and index 0 gives
        /// IndexOutOfRange.
        /// </summary>
        public ECD_RC SetDaltaNixVariable(int variableIndex, string inputValue)
        {
            if (ValidVariableIndex(variableIndex))
            {
                MainForm.Variables[variableIndex - 1].Value = inputValue;
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.IndexOutOfRange;
            }
        }

        public ECD_RC GetDaltaNixVariable(int variableIndex, out string variableValue)
        {
            variableValue = string.Empty;
            if (ValidVariableIndex(variableIndex))
            {
                variableValue = MainForm.Variables[variableIndex - 1].Value;
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.IndexOutOfRange;
            }
        }
        #endregion
        #region Transforms
        /// <summary>
        /// Transform indices are 1-based like variables. The stored transform is turned into a pose
        /// by KinematicsHelper and formatted as "X:.. Y:.. Z:.. RX:.. RY:.. RZ:..", using
        /// string.Format's current-culture number formatting.
        /// </summary>
        public ECD_RC GetDaltaNixTransform(int transformIndex, out string transformValue)
        {
            transformValue = string.Empty;
            if (ValidTransformIndex(transformIndex))
            {
                RobotPose pose;
                BindableTransform bindableTransform = BindableTransform.Transforms[transformIndex - 1];
                pose = KinematicsHelper.GetAdjustedPoseFromXform(bindableTransform.Value);
                transformValue = string.Format("X:{0} Y:{1} Z:{2} RX:{3} RY:{4} RZ:{5}", pose.X, pose.Y, pose.Z, pose.RX, pose.RY, pose.RZ);
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.IndexOutOfRange;
            }
        }
        #endregion

        #region Alarm Reset
        /// <summary>
        /// Clears every active alarm in the alarm manager, but only when no weld is running.
        /// </summary>
        public ECD_RC ResetAllAlarmMangerAlarms()
        {
            if (!Globals.WeldingInProgress)
            {
                AlarmManager.AlarmManager.GetInstance().ResetAllActiveAlarms();
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.JobInProgress;
            }

        }
        #endregion
        #region laser status bit pattern
        /// <summary>
        /// Both laser status readers share GetLaserStatusRecord and leave their out value at 0 or
        /// empty when it does not pass.
        /// </summary>
        public ECD_RC GetLaserStatusCode(out uint laserStatusCode)
        {
            laserStatusCode = 0;
            ECD_RC rc = GetLaserStatusRecord(out ScanPackLib.Laser_Status_Record lsr);
            if (rc == ECD_RC.Pass)
            {
                laserStatusCode = lsr.Status;
            }
            return rc;
        }

        public ECD_RC GetLaserStatusMessage(out string laserStatusMessage)
        {
            laserStatusMessage = string.Empty;
            ECD_RC rc = GetLaserStatusRecord(out ScanPackLib.Laser_Status_Record lsr);
            if (rc == ECD_RC.Pass)
            {
                laserStatusMessage = lsr.Message;
            }
            return rc;
        }
        #endregion

        /// <summary>
        /// A failed read of the error signal counts as no error, so the result then rests on the
        /// welding sequence alone. For example, LastRunSuccessful true with the error bit set gives
        /// false; with the read failing it gives true.
        /// </summary>
        public ECD_RC GetJobLastRunSuccessful(out bool successful)
        {
            bool welderReportsSuccess = mainform.weldingSequence.LastRunSuccessful;
            ECD_RC retVal = GetErrorSignal(out var scanPackErrorSignal, out var spkRc);
            if (retVal != ECD_RC.Pass || spkRc != SPK_RC.OK)
            {
                scanPackErrorSignal = false;
            }

            successful = (welderReportsSuccess && !scanPackErrorSignal);
            return ECD_RC.Pass;
        }
        public ECD_RC ResetDwsRunningMax()
        {
            mainform.DWSResetRunningMax();
            return ECD_RC.Pass;
        }

        public ECD_RC GetDwsRunningMax(out float runningMax)
        {
            runningMax = mainform.DWSGetRunningMax();
            return ECD_RC.Pass;
        }
        public ECD_RC GetDwsInstantValue(out float instantValue)
        {
            instantValue = mainform.DWSGetInstantValue();
            return ECD_RC.Pass;
        }
        /// <summary>
        /// Writes only the ready bit and skips the write when a read shows the bit already in the
        /// wanted state; a failed read falls through to the write. On failure spkRc is the first
        /// non-OK code in the order set, clear, wait.
        /// </summary>
        public ECD_RC SetReadySignal(bool state, out SPK_RC spkRc)
        {
            if (GetReadySignal(out bool enabledState, out spkRc) == ECD_RC.Pass)
            {
                if(enabledState == state)
                {
                    return ECD_RC.Pass;
                }
            }

            // Passing null for active and error leaves those port F bits as they are.
            var retVal = this.SetPortF(state, null, null, out var setSpkRc, out var clearSpkRc, out var waitSpkRc);

            if (retVal == ECD_RC.Pass)
            {
                spkRc = SPK_RC.OK;
            }
            else if (setSpkRc != SPK_RC.OK)
            {
                spkRc = setSpkRc;
            }
            else if (clearSpkRc != SPK_RC.OK)
            {
                spkRc = clearSpkRc;
            }
            else if (waitSpkRc != SPK_RC.OK)
            {
                spkRc = waitSpkRc;
            }
            else
            {
                spkRc = SPK_RC.OK;
            }
            return retVal;
        }

        /// <summary>
        /// Builds one set mask and one clear mask from the three optional flags (null leaves a bit
        /// alone), writes set then clear, then calls Wait(0f), each step only when the one before
        /// succeeded. For ready true and error false: setBits 0x01, clearBits 0x04. Steps that
        /// never ran keep their ERROR code.
        /// </summary>
        internal ECD_RC SetPortF(bool? readyState, bool? activeState, bool? errorState, out SPK_RC setSpkRc, out SPK_RC clearSpkRc, out SPK_RC waitSpkRc)
        {
            setSpkRc = SPK_RC.ERROR;
            clearSpkRc = SPK_RC.ERROR;
            waitSpkRc = SPK_RC.ERROR;
            if (!ScConnected)
            {
                return ECD_RC.ScannerNotConnected;
            }


            uint setBits = 0;
            uint clearBits = 0;
            if (readyState != null)
            {
                if ((bool)readyState)
                {
                    setBits |= 0x01;
                }
                else
                {
                    clearBits |= 0x01;
                }
            }
            if (activeState != null)
            {
                if ((bool)activeState)
                {
                    setBits |= 0x02;
                }
                else
                {
                    clearBits |= 0x02;
                }
            }
            if (errorState != null)
            {
                if ((bool)errorState)
                {
                    setBits |= 0x04;
                }
                else
                {
                    clearBits |= 0x04;
                }
            }

            // An empty mask skips the ScanPack call and counts as OK so the next step can still
            // run.
            if (setBits != 0)
            {
                setSpkRc = mainform.scanPack.SetPortF(setBits);
            }
            else
            {
                setSpkRc = SPK_RC.OK;
            }

            if (setSpkRc == SPK_RC.OK)
            {
                if (clearBits != 0)
                {
                    clearSpkRc = mainform.scanPack.ClearPortF(clearBits);
                }
                else
                {
                    clearSpkRc = SPK_RC.OK;
                }
            }

            if (setSpkRc == SPK_RC.OK && clearSpkRc == SPK_RC.OK)
            {
                waitSpkRc = mainform.scanPack.Wait(0f);
            }

            if (setSpkRc != SPK_RC.OK || clearSpkRc != SPK_RC.OK || waitSpkRc != SPK_RC.OK)
            {
                return ECD_RC.ScanPackError;
            }
            else
            {
                return ECD_RC.Pass;
            }
        }

        /// <summary>
        /// Reads bit 0x04 of port F, the bit SetPortF drives from errorState; bit stays false on
        /// every failure path.
        /// </summary>
        public ECD_RC GetErrorSignal(out bool bit, out SPK_RC spkRc)
        {
            uint portState = 0;
            bit = false;
            spkRc = SPK_RC.ERROR;
            if (!ScConnected)
            {
                return ECD_RC.ScannerNotConnected;
            }

            spkRc = mainform.scanPack.GetPortF(0, ref portState);
            if (spkRc != SPK_RC.OK)
            {
                return ECD_RC.ScanPackError;
            }

            bit = Convert.ToBoolean((portState & 0x04));

            return ECD_RC.Pass;
        }
        /// <summary>
        /// bytesInFifo starts at 1 and is left at 1 when the scanner is not connected or the status
        /// read fails, so only a successful read can report 0.
        /// </summary>
        public ECD_RC GetBytesInFifo(out uint bytesInFifo, out SPK_RC spkRc)
        {
            bytesInFifo = 1;
            spkRc = SPK_RC.ERROR;
            if (!ScConnected)
            {
                return ECD_RC.ScannerNotConnected;
            }

            // Reads the same bridge status structure as GetBridgeStatusEventBit and takes the
            // OutByteCount field.
            ScanPackLib.Bridge_status_t spk_bytesInFifo = new ScanPackLib.Bridge_status_t();
            spkRc = mainform.scanPack.GetSyncDomainStatus(ref spk_bytesInFifo);
            if (spkRc != SPK_RC.OK)
            {
                return ECD_RC.ScanPackError;
            }

            bytesInFifo = spk_bytesInFifo.OutByteCount;

            return ECD_RC.Pass;
        }

        /// <summary>
        /// All lock-window entries are added on the UI thread in one Invoke; a null or empty list
        /// still adds a single entry with an empty job name, so the window appears even with no
        /// jobs.
        /// </summary>
        public ECD_RC OpenRemoteModeAlertDialog(List<string> openJobs, bool openFromRemoteApi)
        {
            this.mainform.Invoke(new MethodInvoker(() => {
               if (openJobs?.Count > 0)
                {
                    foreach(string job in openJobs)
                    {
                        RemoteModeLockWindow.GetInstance().Add(job, openFromRemoteApi);
                    }                 
                }
                else
                {
                    RemoteModeLockWindow.GetInstance().Add("", openFromRemoteApi);
                }        
            }));

            return ECD_RC.Pass;
        }

        public ECD_RC CloseRemoteModeAlertDialog(bool closeFromRemoteApi)
        {
            this.mainform.Invoke(new MethodInvoker(() => {
                RemoteModeLockWindow.GetInstance().CloseWindow(closeFromRemoteApi);
            }));

            return ECD_RC.Pass;
        }

        public ECD_RC AddJobToRemoteModeAlertDialog(string jobname, bool openFromRemoteApi)
        {
            this.mainform.Invoke(new MethodInvoker(() => {
                RemoteModeLockWindow.GetInstance().Add(jobname, openFromRemoteApi);
            }));

            return ECD_RC.Pass;
        }

        /// <summary>
        /// Passes straight to the fieldbus command singleton and always returns Pass.
        /// </summary>
        public ECD_RC SetLDDRecording(bool enable, bool dryRun)
        {
            FieldbusDaltaNixCommand.Instance.SetLDDRecording(enable, dryRun);
            return ECD_RC.Pass;
        }
        /// <summary>
        /// Tests bit offset of the bridge EventStatus word; for offset 3 the mask is 1 &lt;&lt; 3 =
        /// 0x08, so EventStatus 0x0C gives true and 0x04 gives false.
        /// </summary>
        private ECD_RC GetBridgeStatusEventBit(int offset, out bool bitState, out SPK_RC spkRc)
        {
            bitState = false;
            spkRc = SPK_RC.ERROR;
            if (!ScConnected)
            {
                return ECD_RC.ScannerNotConnected;
            }

            ScanPackLib.Bridge_status_t status = new ScanPackLib.Bridge_status_t();
            spkRc = mainform.scanPack.GetSyncDomainStatus(ref status);
            if (spkRc == SPK_RC.OK)
            {
                bitState = ((status.EventStatus & (1 << offset)) != 0);
                return ECD_RC.Pass;
            }
            else
            {
                return ECD_RC.ScanPackError;
            }
        }


        /// <summary>
        /// Accepts 1 to Globals.MAX_REGISTERS inclusive, matching the 1-based indexing in the
        /// variable accessors.
        /// </summary>
        private bool ValidVariableIndex(int index)
        {
            if (index <= Globals.MAX_REGISTERS && index > 0)
            {
                return true;
            }

            return false;
        }

        private bool ValidTransformIndex(int index)
        {
            if (index <= Globals.MAX_TRANSFORMS && index > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns a new, empty record on every path that is not Pass.
        /// </summary>
        private ECD_RC GetLaserStatusRecord(out ScanPackLib.Laser_Status_Record lsr)
        {
            lsr = new ScanPackLib.Laser_Status_Record();
            if (ScConnected)
            {
                if (mainform.scanPack.GetLaserStatus(ref lsr) == SPK_RC.OK)
                {
                    return ECD_RC.Pass;
                }
                else
                {
                    return ECD_RC.ScanPackError;
                }
            }
            return ECD_RC.ScannerNotConnected;
        }

        /// <summary>
        /// Returns a list of active JobNames in Directory
        /// </summary>
        /// <returns></returns>
        private List<string> GetJobListThreadSafe()
        {
            List<string> ret;
            // Takes only the form lock and, unlike the other helpers, calls GetJobList on the
            // caller's thread without Invoke.
            lock (mainform)
            {
                ret = mainform.GetJobList(false);
            }
            return ret;
        }

        /// <summary>
        /// Returns if a Job is opened or not
        /// </summary>
        /// <param name="jobName"></param>
        /// <returns></returns>
        private bool IsFileOpenedThreadSafe(string jobName)
        {
            bool output = false;
            JobWindow temp = null;
            lock (mainform)
            {
                if (mainform.InvokeRequired)
                {
                    // The JobWindow handed back through temp is not used; only the bool is
                    // returned.
                    mainform.Invoke(new MethodInvoker(() => output = mainform.IsFileOpenedJobName(jobName, ref temp)));
                }
                else
                {
                    output = mainform.IsFileOpenedJobName(jobName, ref temp);
                }
            }
            return output;            
        }

        /// <summary>
        /// Loop count is passed to and read from the form as given, with no range check here.
        /// </summary>
        public ECD_RC SetLoopCount(int loopCount)
        {
            mainform.SetLoopCount(loopCount);
            return ECD_RC.Pass;
        }

        public ECD_RC GetLoopCount(out int loopCount)
        {
            loopCount = mainform.GetLoopCount();
            return ECD_RC.Pass;
        }
    }
}
