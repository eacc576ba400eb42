/*
 * Shared members of the ScanPack partial class. They hold the locked scanner's sync domain handle,
 * the flags and offsets read by the other parts, and the events that pass scanner progress to the
 * program. InitializeScanPack takes up a scanner once the handle is set: it caches the scanner's
 * information and version, starts one background status thread and may initialize the head. The
 * output calls check AbortOperation first and then pass vectors or points with float_rate to the
 * library. ExitOutput sets that flag. Calls that take a scanner name look up a handle of their own
 * instead of using Sdh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using ScanPackHelper;
using ThreeDScanning;

namespace DaltaNix
{
    /// <summary>
    /// The handle, state, events and output members of ScanPack that its other parts and the rest
    /// of the program use.
    /// </summary>
    public partial class ScanPack
    {
        private const string GUIDE_ON = "Guide_On";
        private const string GUIDE_OFF = "Guide_Off";
        private const string FOCUS_ON = "Focus_On";
        private const string FOCUS_OFF = "Focus_Off";
        private const string FULL_JOB = "Full_Job";

        /// <summary>Sync domain handle of the locked scanner; 0 when none.</summary>
        public uint Sdh { get; set; }
        public DaltaNixConfig DaltaNixConfig { get; set; }
        public bool AbortOperation { get; set; }
        public bool AlignmentMode { get; set; }
        public bool AlignmentLaserProcessing { get; set; }
        public bool DefaultLaserGuide { get; set; }
        public bool LaserOptimization { get; set; }
        public bool DoInitScannerOnStartup { get; set; }
        public bool ForceInitializeOnLock { get; set; }
        public bool ScannerInitializing { get; private set; }
        public bool LastEnableSignalState { get; set; }
        public Laser? OverheadMeasurementLaserType { get; set; }
        public Laser CurrLaser { get; set; }
        public OperatingMode VectorsOrPoints { get; set; }
        /// <summary>
        /// Starts as a default pose, so readers never get null.
        /// </summary>
        public WeldShapePose FastModeXFormPose { get; set; } = new WeldShapePose();
        public Version VersionNumber => spkVersionNumber;
        /// <summary>One timer per register, used by the timer register actions.</summary>
        public HiResTimer[] Timers { get; } = CreateTimers();

        private string scannerName = string.Empty;
        /// <summary>
        /// Null until a scanner is taken up; read again only for a new name, or when it is still
        /// null.
        /// </summary>
        private SyncDomainInformationAugmented ScannerInfoAtInit;
        /// <summary>
        /// Set by the first ExitOutput so that the library exit is sent only once while the abort
        /// stays set.
        /// </summary>
        private bool abortSentAlready;
        private bool bAlignmentObjectPresent;
        private int scanPackRetryDelayMs = 200;
        private bool startArmed, calcArmed;
        private int startFrameNumber, endFrameNumber, jobStartFrameNumber, shapeStartFrameNumber, shapeEndFrameNumber;
        private float executionTime;
        private Point_3d_type park_pt;
        private WeldShapesBase prevShape;
        /// <summary>
        /// Set before the status thread starts, so later calls to InitializeScanPack never start a
        /// second one.
        /// </summary>
        private bool bridgeStatusRunning;
        /// <summary>
        /// A laser is in this set from StartLaser until ShutdownLaser, which pairs each library on
        /// call with one off call.
        /// </summary>
        private readonly HashSet<Laser> startedLasers = new HashSet<Laser>();

        private float offsetLocationX, offsetLocationY, offsetLocationZ;
        private float offsetRotationX, offsetRotationY, offsetRotationZ;
        internal float offsetVelocity, offsetPower, offsetPulseWidth, offsetPulseFrequency, offsetKeyholeTime, offsetRingPower;
        internal float markEnergy, markPitch, markRelSpeed, markFrequency;

        public delegate void BridgeStatusEventHandler(BridgeStatusEventArgs e);
        public delegate void BridgeStatusMonitorEventHandler(BridgeStatusMonitorEventArgs e, SystemStatus.MonitorScannerWithoutLock monitor);
        public delegate void WeldEventHandler(object source, WeldEventArgs e);
        public delegate void WeldingStateEventHandler(object source, WeldingStateEventArgs e);
        public delegate void TimeLineShapeUpdateEventHandler(object source, TimeLineShapeUpdateEventArgs e);
        public delegate void TimeLineActionUpdateEventHandler(object source, TimeLineActionUpdateEventArgs e);

        public event LogEventHandler LogEvent;
        public event WeldEventHandler WeldEvent;
        public event WeldingStateEventHandler WeldingStateEvent;
        public event BridgeStatusEventHandler BridgeStatusEvent;
        public event BridgeStatusMonitorEventHandler BridgeStatusMonitorEvent;
        public event ScannerReconnectEventHandler ScannerReconnectEvent;
        public event TimeLineShapeUpdateEventHandler TimeLineShapeUpdateEvent;
        public event TimeLineActionUpdateEventHandler TimeLineActionUpdateEvent;
        public event GenericDelegate<bool> LDDRecordingAbortedEvent;

        private GenericDelegate<bool> lddRecordingAbortedEvent => LDDRecordingAbortedEvent;

        private static HiResTimer[] CreateTimers()
        {
            // One timer for each register index from 0 to MAX_REGISTERS - 1, created with the
            // instance so that no slot is ever null.
            var timers = new HiResTimer[Globals.MAX_REGISTERS];
            for (int i = 0; i < timers.Length; i++)
                timers[i] = new HiResTimer();
            return timers;
        }

        /// <summary>
        /// The raisers use a null-conditional Invoke, so raising an event with no subscribers does
        /// nothing.
        /// </summary>
        public void OnLogEvent(object source, LogEventArgs e) => LogEvent?.Invoke(source, e);
        public void OnWeldEvent(object source, WeldEventArgs e) => WeldEvent?.Invoke(source, e);

        public void OnWeldingStateEvent(object source, WeldingStateEventArgs e)
        {
            // The state is stored before the subscribers run, so a handler reading WeldingState
            // sees the new value.
            WeldingState = e.GetWeldingState();
            WeldingStateEvent?.Invoke(source, e);
        }

        private void OnBridgeStatusEvent(object source, BridgeStatusEventArgs e) => BridgeStatusEvent?.Invoke(e);
        private void OnBridgeStatusMonitorEvent(object source, BridgeStatusMonitorEventArgs e, SystemStatus.MonitorScannerWithoutLock monitor) => BridgeStatusMonitorEvent?.Invoke(e, monitor);
        private void OnScannerReconnectEvent(object source, EventArgs e) => ScannerReconnectEvent?.Invoke(source, e);
        public void OnTimeLineShapeUpdateEvent(object source, TimeLineShapeUpdateEventArgs e) => TimeLineShapeUpdateEvent?.Invoke(source, e);
        public void OnTimeLineActionUpdateEvent(object source, TimeLineActionUpdateEventArgs e) => TimeLineActionUpdateEvent?.Invoke(source, e);

        /// <summary>
        /// A handle of 0 means no scanner is locked; any other value counts as connected.
        /// </summary>
        public bool IsConnected() => Sdh != 0;

        public string GetName() => scannerName;

        /// <summary>
        /// Takes up a newly locked scanner (scannerName not empty): reads its information, starts
        /// the status thread and initializes the head when asked to. An empty name keeps the
        /// current scanner and only refreshes its information when missing.
        /// </summary>
        public void InitializeScanPack(string name)
        {
            // The name is stored even when no handle is set; an empty name keeps the one stored
            // before.
            if (!string.IsNullOrEmpty(name))
                scannerName = name;
            if (!IsConnected())
                return;

            // For example, a first call with "A" reads the information, and a later call with an
            // empty name reads it again only if the cache is still null.
            if (!string.IsNullOrEmpty(name) || ScannerInfoAtInit == null)
            {
                ScannerInfoAtInit = GetScannerInfoAugmented();
                Version.TryParse(GetScannerVersion(), out Version v);
                spkVersionNumber = v ?? new Version(0, 0, 0, 0);
                // Each scanner name is recorded once, however often it is taken up.
                if (!InitializedScanners.Contains(scannerName))
                    InitializedScanners.Add(scannerName);
            }

            if (!bridgeStatusRunning)
            {
                bridgeStatusRunning = true;
                // A background thread does not keep the process alive; it gets a new auto-reset
                // wait handle as its start argument.
                new Thread(BridgeStatusThread) { Name = "ScanPack Bridge Status", IsBackground = true }.Start(new EventWaitHandle(false, EventResetMode.AutoReset));
            }

            if (DoInitScannerOnStartup || ForceInitializeOnLock)
            {
                // Both flags are cleared before InitScanner runs, so one request initializes the
                // head once and later calls do not repeat it.
                DoInitScannerOnStartup = false;
                ForceInitializeOnLock = false;
                InitScanner();
            }
        }

        /// <summary>Starts the status thread that feeds a window monitoring a scanner it has not locked.</summary>
        public void StartBridgeStatusMonitor(SystemStatus.MonitorScannerWithoutLock monitor)
        {
            // The running flag belongs to the monitor, so each monitor gets at most one status
            // thread.
            if (monitor.bridgeStatusMonitorRunning)
                return;
            monitor.bridgeStatusMonitorRunning = true;
            new Thread(BridgeStatusMonitorThread) { Name = "ScanPack Bridge Status Monitor", IsBackground = true }.Start(monitor);
        }

        /// <summary>The library's data folder (SPK_DATA_DIR); false when it is not set or missing.</summary>
        public bool GetScanPackDataDirectory(out string directory)
        {
            // The process environment is tried first, then the machine-wide value when the process
            // has none.
            directory = Environment.GetEnvironmentVariable("SPK_DATA_DIR") ?? Environment.GetEnvironmentVariable("SPK_DATA_DIR", EnvironmentVariableTarget.Machine);
            // A variable that names a folder that does not exist counts as not set.
            return !string.IsNullOrEmpty(directory) && Directory.Exists(directory);
        }

        /// <summary>Local folder for the connected scanner's files; empty when no scanner is connected.</summary>
        public string GetScannerDataFolder()
        {
            if (!IsConnected() || string.IsNullOrEmpty(scannerName))
                return string.Empty;
            // Without a usable SPK_DATA_DIR the root is a ScanPackData folder under the program's
            // accessible folder; scanner "A" then gets root\A.
            string root = GetScanPackDataDirectory(out string dir) ? dir : Path.Combine(MainForm.GetAccessibleFolder(), "ScanPackData");
            string folder = Path.Combine(root, scannerName);
            // Runs on every call; when the folder already exists, CreateDirectory leaves it as it
            // is.
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A new empty folder under the temporary path; the returned path ends with a separator.</summary>
        public string CreateTemporaryFolder()
        {
            // A random file name gives a new folder name; the trailing separator lets callers
            // append file names directly.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Reads the field of the head (canvas) and the in-view window.</summary>
        public bool GetCanvasSize(ref Linesegment_type canvas, ref Linesegment_type inView)
        {
            if (!IsConnected())
                return false;
            SCANNER_SPACE space = new SCANNER_SPACE();
            // Any code other than OK leaves both segments unchanged and returns false.
            if (GetScannerSpace(ref space) != SPK_RC.OK)
                return false;
            canvas = space.Canvas;
            inView = GetInView();
            return true;
        }

        /// <summary>Sends the local coordination parameters file to the scanner.</summary>
        public bool CopyCoordinationParamsToScanner(bool configPath)
        {
            // The file comes from the scanner's local data folder; true targets the "config"
            // folder, false passes an empty folder name.
            return SaveFileToScanner(MainForm.COORDINATION_PARAMS_FILE_NAME, GetScannerDataFolder(), configPath ? "config" : "");
        }

        public SPK_RC Validate_Weld_Config_Data(ref ScanPackLib.Weld_Config_Data vectData)
        {
            float_rate = 0.5f;
            return (SPK_RC)ScanPackLib.ConfigVectWeld(Sdh, ref vectData);
        }

        private static float ConvertRate(double ratePercent) => (float)(ratePercent / 100.0);

        public SPK_RC SetFocusOffset(float offset) => (SPK_RC)ScanPackLib.spk_set_focus_offset(Sdh, offset);

        /// <summary>Turns on the current laser unless it is already on.</summary>
        public SPK_RC StartLaser()
        {
            // HashSet.Add returns false for a laser that is already present, so a repeated start
            // returns OK without calling the library.
            if (!startedLasers.Add(CurrLaser))
                return SPK_RC.OK;
            // The configured guide laser selects the guide output; every other laser selects laser
            // 1.
            var select = CurrLaser == Laser.ConfiguredLaserGuide ? ScanPackLib.LASER_SELECT.GUIDE_LASER : ScanPackLib.LASER_SELECT.LASER_1;
            return TurnOnLaser(select);
        }

        /// <summary>Turns off the current laser if it was started.</summary>
        public SPK_RC ShutdownLaser()
        {
            // Remove returns false for a laser that was never started, so the call then returns OK
            // without calling the library.
            if (!startedLasers.Remove(CurrLaser))
                return SPK_RC.OK;
            return TurnOffLaser();
        }

        public SPK_RC OutputVectors(LineSegment[] segments, WeldShapesBase shape)
        {
            // Once an abort is set, the output calls return SPK_SOFTWARE_ABORT and send nothing.
            if (AbortOperation)
                return SPK_RC.SPK_SOFTWARE_ABORT;
            // Each segment becomes one library vector with the same start and end coordinates; the
            // count passed is the array length.
            var vectors = new Linesegment_type[segments.Length];
            for (int i = 0; i < segments.Length; i++)
            {
                vectors[i].Start = new Point_3d_type { x = segments[i].Start.X, y = segments[i].Start.Y, z = segments[i].Start.Z };
                vectors[i].End = new Point_3d_type { x = segments[i].End.X, y = segments[i].End.Y, z = segments[i].End.Z };
            }
            // The monitor start time is recorded just before the vectors are sent.
            SetMonitorStartTime();
            return (SPK_RC)ScanPackLib.spk_output_vectors(Sdh, float_rate, vectors, (uint)vectors.Length);
        }

        public SPK_RC OutputPoints(Point_3d_type[] points, WeldShapesBase shape)
        {
            if (AbortOperation)
                return SPK_RC.SPK_SOFTWARE_ABORT;
            SetMonitorStartTime();
            return (SPK_RC)ScanPackLib.spk_output_points(Sdh, float_rate, points, (uint)points.Length);
        }

        /// <summary>Stops the output of the running job; the abort is sent to the scanner once per job.</summary>
        public void ExitOutput()
        {
            // The flag is set on every call, so output stays blocked even after the exit has been
            // sent.
            AbortOperation = true;
            if (abortSentAlready)
                return;
            abortSentAlready = true;
            ScanPackLib.spk_exit(Sdh);
        }

        public SPK_RC ExitOutputWithScannerName(string name)
        {
            uint sdh = 0;
            // Uses a handle looked up for this name rather than Sdh, so it also reaches a scanner
            // this program has not locked; a failed lookup returns its code and sends nothing.
            SPK_RC rc = (SPK_RC)ScanPackLib.spk_get_sync_domain(name, ref sdh);
            return rc != SPK_RC.OK ? rc : (SPK_RC)ScanPackLib.spk_exit(sdh);
        }

        public SPK_RC GetScannerOwner(string name, out string owner)
        {
            owner = string.Empty;
            uint sdh = 0;
            SPK_RC rc = (SPK_RC)ScanPackLib.spk_get_sync_domain(name, ref sdh);
            if (rc != SPK_RC.OK)
                return rc;
            var bag = new ScanPackLib.MessageBag();
            rc = (SPK_RC)ScanPackLib.spk_get_lock_owner(sdh, ref bag, 1024);
            // A null message gives an empty owner; the code of the lock-owner call is returned as
            // it is.
            owner = bag.Message ?? string.Empty;
            return rc;
        }

        public SPK_RC GetBytesInFifo(string name, out uint bytesInFifo)
        {
            bytesInFifo = 0;
            uint sdh = 0;
            // When the lookup fails the count stays 0 and the lookup's code is returned.
            SPK_RC rc = (SPK_RC)ScanPackLib.spk_get_sync_domain(name, ref sdh);
            if (rc != SPK_RC.OK)
                return rc;
            var status = new ScanPackLib.Bridge_status_t();
            rc = (SPK_RC)ScanPackLib.spk_get_sync_domain_status(sdh, ref status);
            // The count is the status's OutByteCount, returned together with the status call's
            // code.
            bytesInFifo = status.OutByteCount;
            return rc;
        }
    }

    /// <summary>The scanner's sync domain information with the address of the interface that reaches it.</summary>
    public class SyncDomainInformationAugmented
    {
        /// <summary>
        /// Pairs the library's information with the address of the outgoing interface; the m_
        /// properties forward to Information.
        /// </summary>
        public SyncDomainInformationAugmented(ScanPackLib.SyncDomainInformation info, IPAddress outgoingIPAddress)
        {
            Information = info;
            OutgoingIPAddress = outgoingIPAddress;
        }

        public ScanPackLib.SyncDomainInformation Information { get; }
        public IPAddress OutgoingIPAddress { get; }
        public string m_LaserIpaddress => Information.m_LaserIpaddress;
        public string m_LaserPathHome => Information.m_LaserPathHome;
        public string m_LaserPathConfiguration => Information.m_LaserPathConfiguration;
    }

    public enum SignalState
    {
        Clear,
        Set,
    }

    [Flags]
    public enum PortFSignals : uint
    {
        Error = 0x0001,
    }

    public enum ProbeTriggerType : uint
    {
        TriggerOnNextFrame = 0,
        TriggerOnNextObject = 1,
    }

    public class WeldEventArgs : EventArgs
    {
        private readonly string eventString;
        private readonly string detail;

        public WeldEventArgs(string eventString, string detail)
        {
            this.eventString = eventString;
            this.detail = detail;
        }

        public string GetEventString() => eventString;
        public string GetDetail() => detail;
    }

    public class WeldingStateEventArgs : EventArgs
    {
        private readonly WeldingState weldingState;

        public WeldingStateEventArgs(WeldingState weldingState)
        {
            this.weldingState = weldingState;
        }

        public WeldingState GetWeldingState() => weldingState;
    }

    public class BridgeStatusEventArgs : EventArgs
    {
        private readonly ScanPackLib.Bridge_status_t bridgeStatus;

        public BridgeStatusEventArgs(ScanPackLib.Bridge_status_t bridgeStatus)
        {
            this.bridgeStatus = bridgeStatus;
        }

        public ScanPackLib.Bridge_status_t GetBridgeStatus() => bridgeStatus;
    }

    public class BridgeStatusMonitorEventArgs : BridgeStatusEventArgs
    {
        /// <summary>
        /// Adds the raw values of four ports to the base bridge status for the monitor that runs
        /// without a lock.
        /// </summary>
        public BridgeStatusMonitorEventArgs(ScanPackLib.Bridge_status_t bridgeStatus, uint portS, uint portH, uint portB, uint portC) : base(bridgeStatus)
        {
            PortS = portS;
            PortH = portH;
            PortB = portB;
            PortC = portC;
        }

        public uint PortS { get; }
        public uint PortH { get; }
        public uint PortB { get; }
        public uint PortC { get; }
    }
}

namespace DaltaNix.Helpers
{
    public class TimeLineShapeUpdateEventArgs : EventArgs
    {
        private readonly Shapes.WeldShapesBase weldShape;
        private readonly bool failed;

        /// <summary>
        /// failed tells timeline listeners whether this shape's update is a failure.
        /// </summary>
        public TimeLineShapeUpdateEventArgs(Shapes.WeldShapesBase weldShape, bool failed)
        {
            this.weldShape = weldShape;
            this.failed = failed;
        }

        public Shapes.WeldShapesBase GetWeldShape() => weldShape;
        public bool GetFailed() => failed;
    }

    public class TimeLineActionUpdateEventArgs : EventArgs
    {
        private readonly Welding.ActionWeldingObject actionWeldingObject;

        public TimeLineActionUpdateEventArgs(Welding.ActionWeldingObject actionWeldingObject)
        {
            this.actionWeldingObject = actionWeldingObject;
        }

        public Welding.ActionWeldingObject GetActionWeldingObject() => actionWeldingObject;
    }
}
