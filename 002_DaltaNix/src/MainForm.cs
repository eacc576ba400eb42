/*
 * Holds the constants, fields, events and designer control references of the application's main
 * form, which is declared partial and implements several logging, scanning and
 * emulator-configuration interfaces. The form creates three separate TCP server instances when it
 * is constructed and keeps nullable references to its child windows and dialogs. It also holds
 * Win32 imports and flag values for system-menu and window messages, and a small set of fields
 * that smooth the timing of displayed live camera frames. Two public events only forward
 * subscriptions to private event fields. The lddTeachStatus property gives its change notification
 * before storing the new value. The static delegate fields are shared by every instance of the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using FirmwareUpdateUtilities.Interfaces;
using SCEmuConfig.Interfaces;

namespace DaltaNix
{
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        #region constants

        /// <summary>
        /// Constant representing the name of the Configuration file.
        /// </summary>
        public const string DaltaNixConfigurationFileName = "daltaNixConfiguration.xml";

        /// <summary>
        /// Holds only a folder name with no directory part, so a base path has to be joined to it
        /// before it can refer to anything on disk.
        /// </summary>
        private const string ConfigurationInitializationMarkerFolderName = "ConfigurationInitialized";

        /// <summary>
        /// The event log source used by the application
        /// </summary>
        private const string EVRARIAEventLogSource = "DaltaNixEventLogSource";

        /// <summary>
        /// The log used by the event logger message.
        /// </summary>
        private const string EVRARIAEventLogSourceLogName = "DaltaNixEventLog";

        /// <summary>
        /// Identifier used to find the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_MENU_TAG = "robot menu";

        /// <summary>
        /// Identifier used to find the RobotConnect menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_CONNECT_TAG = "connect";

        /// <summary>
        /// Identifier used to find the SimulatedTrajectory DropDownButton within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string SIMULATED_TRAJECTORY_DROPDOWN_TAG = "simulated trajectory dropdown";

        /// <summary>
        /// Identifier used to find the SimulatedTrajectory_Edit form within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string SIMULATED_TRAJECTORY_EDIT_TAG = "simulated trajectory edit";

        /// <summary>
        /// Identifier used to find the SimulatedTrajectory_SaveToRobotFile form within the RobotMenu collection in the main menu bar. 
        /// </summary>
        private const string SIMULATED_TRAJECTORY_SAVE_TO_ROBOT_FILE_TAG = "simulated trajectory save to robot file";

        /// <summary>
        /// Identifier used to find the RobotGetTrajectory menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_GET_TRAJECTORY_TAG = "get trajectory";

        /// <summary>
        /// Identifier used to find the RobotLoadTrajectory menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_LOAD_TRAJECTORY_TAG = "load trajectory";

        /// <summary>
        /// Identifier used to find the RobotClearTrajectory menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_CLEAR_TRAJECTORY_TAG = "clear trajectory";

        /// <summary>
        /// Identifier used to find the RobotAnalyzeTrajectory menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_ANALYZE_TRAJECTORY_TAG = "analyze trajectory";

        /// <summary>
        /// Identifier used to find the RobotHeadView menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_HEAD_VIEW_TAG = "head view";

        /// <summary>
        /// Identifier used to find the RobotTracking menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_TRACKING_TAG = "robot tracking";

        /// <summary>
        /// Identifier used to find the RobotCalibration menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_CALIBRATION_TAG = "robot calibration";

        /// <summary>
        /// Identifier used to find the RobotDisconnect menu item within the RobotMenu collection in the main menu bar.
        /// </summary>
        private const string ROBOT_DISCONNECT_TAG = "disconnect";

        /// <summary> 
        /// Constant representing the name of the Security Configuration file.
        /// </summary>
        private const string SECURITY_CONFIGURATION_FILENAME = "SecurityConfiguration.xml";
        /// <summary>
        /// Paired with sleepInterationsMax: 15 waits of 1000 ms each come to about 15 seconds in
        /// all if every iteration sleeps the full delay.
        /// </summary>
        private const int DELAY_DURATION_FOR_RESOURCE_CHECK_MS = 1000;
        /// <summary>
        /// Counted in iterations, not milliseconds; multiply by
        /// DELAY_DURATION_FOR_RESOURCE_CHECK_MS to get elapsed time.
        /// </summary>
        private const int sleepInterationsMax = 15;
        /// <summary>
        /// Internal, so other classes in this assembly can refer to the same file name instead of
        /// repeating the literal.
        /// </summary>
        internal const string COORDINATION_PARAMS_FILE_NAME = "CoordinationParams.xml";

        /// <summary>
        /// Public const values are copied into any referencing assembly when that assembly is
        /// compiled, so a change to these layer names reaches other assemblies only after they are
        /// rebuilt.
        /// </summary>
        public const string VISION_OVERLAY_LAYER_NAME = "VisionOverlayLayer";
        public const string ALIGNMENT_OVERLAY_LAYER_NAME = "AlignmentOverlayLayer";
        public const string ALIGNMENT_TRANSFORMED_SHAPES_OVERLAY_LAYER_NAME = "AlignmentTransformedShapesOverlayLayer";

        /// <summary>
        /// File name alone, without a directory, matching the name quoted inside
        /// MISSING_ARENANETDLL_MESSAGE.
        /// </summary>
        private const string MISSING_ARENANETDLL_FILENAME = "ArenaNET_v140.dll";
        /// <summary>
        /// Separate literal that repeats the file name from the constant above, so renaming that
        /// constant's value does not update this text; the two must be edited together to stay in
        /// step.
        /// </summary>
        private const string MISSING_ARENANETDLL_MESSAGE = "Could not load file or assembly 'ArenaNET_v140.dll' or one of its dependencies. The specified module could not be found.";

        /// <summary>
        /// Public limit of 100; like the other public constants, its value is compiled into
        /// referencing assemblies.
        /// </summary>
        public const int MAX_CONSTRUCT_HANDLES = 100;
        /// <summary>
        /// Initial height for the stored-jobs configuration control; WinForms control sizes are
        /// measured in pixels.
        /// </summary>
        private const int STORED_JOBS_CONFIG_CONTROL_INITIAL_HEIGHT = 800;
        /// <summary>
        /// Declared as a signed int; 0x01FF0000 leaves the sign bit clear, so the value is
        /// positive.
        /// </summary>
        private const int NO_FIELDBUS_GID_SHIFT = 0x01FF0000;
        /// <summary>
        /// Retry count paired with LOCK_SYNC_DOMAIN_DELAY: 10 attempts spaced 5000 ms apart come to
        /// about 50 seconds of waiting in the worst case.
        /// </summary>
        private const int LOCK_SYNC_DOMAIN_RETRIES = 10;
        private const int LOCK_SYNC_DOMAIN_DELAY = 5000;
        /// <summary>
        /// 180000 ms is three minutes; at the 2000 ms spacing of POST_UPDATE_RECONNECT_DELAY_MS,
        /// that window holds 90 delay intervals.
        /// </summary>
        private const int POST_UPDATE_RECONNECT_TIMEOUT_MS = 180000;
        private const int POST_UPDATE_RECONNECT_DELAY_MS = 2000;
        /// <summary>
        /// Paired with GET_SYNC_DOMAIN_DELAY: 30 attempts spaced 10000 ms apart come to 300000 ms,
        /// or five minutes.
        /// </summary>
        private const int GET_SYNC_DOMAIN_RETRIES = 30;
        private const int GET_SYNC_DOMAIN_DELAY = 10000;
        /// <summary>
        /// Paired with GET_SYNC_DOMAIN_INFO_DELAY: 10 attempts spaced 5000 ms apart come to about
        /// 50 seconds.
        /// </summary>
        private const int GET_SYNC_DOMAIN_INFO_RETRIES = 10;
        private const int GET_SYNC_DOMAIN_INFO_DELAY = 5000;

        #endregion

        #region fields

        /// <summary>
        /// Starts false; the explicit initializer matches the default for bool fields, so removing
        /// it would not change behavior.
        /// </summary>
        private bool isTerminateingWithExtremePrejudice = false;
        private bool autoStartArg = false;
        /// <summary>
        /// View-mode flag, false when the form is created.
        /// </summary>
        private bool bHeadCoordinateView = false;
        /// <summary>
        /// 0x200 is a single bit (bit 9), so it can be ORed into a style mask without changing the
        /// other bits.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        #region Private CLR methods

        /// <summary>
        /// Backing field for the Configuration property; it stays null until a configuration set is
        /// assigned.
        /// </summary>
        private FirmwareUpdateUtilities.LoggingWindowsConfigurationSet loggingWindowsConfigurationSet = null;
        /// <summary>
        /// Integer counter starting at zero.
        /// </summary>
        private int loopCount = 0;
        /// <summary>
        /// These three servers are created by field initializers, which run when MainForm is
        /// constructed, before the constructor body. Each is a separate instance, so each keeps its
        /// own state.
        /// </summary>
        public DaltaNix.Helpers.TcpServer tcpServer = new DaltaNix.Helpers.TcpServer();
        public DaltaNix.Helpers.TcpServer tcpServerInternal = new DaltaNix.Helpers.TcpServer();
        public DaltaNix.Helpers.TcpServer tcpServerActions = new DaltaNix.Helpers.TcpServer();
        /// <summary>
        /// Null until a welding sequence is assigned; readers have to allow for null.
        /// </summary>
        public DaltaNix.Welding.WeldingSequence weldingSequence = null;
        public bool bParkAt = false;
        /// <summary>
        /// Holds copied data for a later paste; null means nothing has been copied yet.
        /// </summary>
        public DaltaNix.Helpers.WeldingData copiedWeldingData = null;
        public DaltaNix.Shapes.WeldShapePose copiedGroupWorldViewPoseData = null;

        /// <summary>
        /// The setter is private, so only MainForm code can replace the stored arguments, while
        /// other classes can only read them; the value is null until the first assignment.
        /// </summary>
        public ThreeDScanning.ConnectionStatusChangedArgs MostRecentConnectionStatusChangedArgs { get; private set; }

        /// <summary>
        /// Private by default because no access modifier is given; false when the form is created.
        /// </summary>
        bool hasTraj = false;


        /// <summary>
        /// False when the form is created; bool fields default to false.
        /// </summary>
        private bool scanLoopInProgress;

        /// <summary>
        /// Null until a task is assigned; code that checks or awaits it has to handle null.
        /// </summary>
        private Task _aoTestLoopTask;
        /// <summary>
        /// Button reference held by the form; null until a button is assigned to it.
        /// </summary>
        private ToolStripButton _aoStopAlignmentObjectsTestBtn;
        /// <summary>
        /// False when the form is created.
        /// </summary>
        private bool _autoConnectingCameraAfterScannerLock;

        #endregion //Private CLR methods

        #region Private Windows MenuItem Methods

        // Returns the window to its docked state
        [DllImport("user32.dll")]
        internal static extern bool SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, IntPtr lParam);

        // Hides the window
        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        // Sets the parent control
        [DllImport("user32.dll")]
        internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        // For close button
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        /// <summary>
        /// SetLastError = true makes the runtime keep the Win32 error code, so
        /// Marshal.GetLastWin32Error can be read right after a failed call.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        /// <summary>
        /// MF_BYCOMMAND and MF_ENABLED are both zero, so MF_BYCOMMAND | MF_ENABLED is 0 and
        /// MF_BYCOMMAND | MF_GRAYED is 1. With MF_BYCOMMAND, the item argument is read as a command
        /// id rather than a menu position.
        /// </summary>
        const uint MF_BYCOMMAND = 0x00000000;
        const uint MF_GRAYED = 0x00000001;
        const uint MF_ENABLED = 0x00000000;

        /// <summary>
        /// Win32 system-command id of the window menu's Close item; used with MF_BYCOMMAND, it
        /// finds that item wherever it sits in the menu.
        /// </summary>
        const uint SC_CLOSE = 0xF060;

        /// <summary>
        /// Int32 and int are the same type, so both message ids can be passed to the Int32 Msg
        /// parameter of SendMessage.
        /// </summary>
        const Int32 WM_SHOWWINDOW = 0x00000018;
        const int WM_CLOSE = 0x0010;

        #endregion //Private Windows MenuItem Methods

        /// <summary>
        /// False when the form is created.
        /// </summary>
        private bool openFileDialogInProgress = false;

        /// <summary>
        /// Null until a park-at window is created; code that uses it has to check for null first.
        /// </summary>
        private ParkAtWindow parkAtWindow = null;
        /// <summary>
        /// Null until an interpreter is assigned.
        /// </summary>
        private TCPCommandInterpreter tcpCommandInterpreter = null;

        #endregion

        /// <summary>
        /// Public mutable flag, false when the form is created; any class with a MainForm reference
        /// can set it.
        /// </summary>
        public bool ResizingShape = false;

        /// <summary>
        /// Null until arguments are stored in it.
        /// </summary>
        private ThreeDScanning.ConnectionStatusChangedArgs pendingConnectionStatusChange;
        private bool portOverride;

        #region delegate fields

        #endregion

        #region events

        #region lddTeachStatus Event

        /// <summary>
        /// Backing field for lddTeachStatus; writing it directly skips the change notification that
        /// the setter performs.
        /// </summary>
        private bool _lddTeachStatus = false;
        public bool lddTeachStatus
        {
            get { return _lddTeachStatus; }
            set
            {
                // Compares through the getter with the value being assigned, so setting the same
                // value again raises nothing; for example, setting true twice in a row gives at
                // most one notification.
                if (lddTeachStatus != value)
                {
                    // Runs before the field is written, so anything that reads lddTeachStatus
                    // during this call still gets the old value; for example, when false changes
                    // to true, the call sees false.
                    lddTeachStatusChange(EventArgs.Empty);
                }
                // Runs on every set, including unchanged ones, which rewrites an identical value.
                _lddTeachStatus = value;
            }
        }
        /// <summary>
        /// Null while it has no subscribers, so raising it needs a null check.
        /// </summary>
        public event EventHandler lddTeachStatusChanged;

        #endregion

        #region WeldShapeDisplayModeChanged Event

        /// <summary>
        /// Private event field that stores the handler list; the public event below only forwards
        /// add and remove, so code inside the class raises this field, not the public name.
        /// </summary>
        private event DaltaNix.Helpers.GenericDelegate<DaltaNix.Helpers.WeldShapeDisplayMode> weldShapeDisplayModeChangedEvent = null;
        /// <summary>
        /// Custom accessors let outside code subscribe and unsubscribe but not raise or clear the
        /// event.
        /// </summary>
        public event DaltaNix.Helpers.GenericDelegate<DaltaNix.Helpers.WeldShapeDisplayMode> WeldShapeDisplayModeChangedEvent
        {
            add
            {
                // Delegate combination keeps duplicates, so adding the same handler twice makes it
                // run twice each time the event is raised.
                weldShapeDisplayModeChangedEvent += value;
            }
            remove
            {
                // Delegate removal drops only the last matching registration; removing a handler
                // that was never added leaves the list unchanged.
                weldShapeDisplayModeChangedEvent -= value;
            }
        }

        #endregion //WeldShapeDisplayModeChanged Event


        #region ShowCameraRegionChanged Event

        /// <summary>
        /// Same forwarding pattern as the display-mode event, carrying a bool; it starts null,
        /// which means no subscribers.
        /// </summary>
        private event DaltaNix.Helpers.GenericDelegate<bool> showCameraRegionChangedEvent = null;
        public event DaltaNix.Helpers.GenericDelegate<bool> ShowCameraRegionChangedEvent
        {
            add
            {
                showCameraRegionChangedEvent += value;
            }
            remove
            {
                // Removing one registration leaves any earlier duplicate of the same handler
                // subscribed.
                showCameraRegionChangedEvent -= value;
            }
        }

        #endregion //ShowCameraRegionChanged Event

        #endregion

        #region ILoggingWindow Members

        /// <summary>
        /// Gets or sets the logging window configuration.
        /// </summary>
        /// <value>The configuration.</value>
        public FirmwareUpdateUtilities.LoggingWindowsConfigurationSet Configuration
        { get { return loggingWindowsConfigurationSet; } set { loggingWindowsConfigurationSet = value; } }

        #endregion //ILoggingWindow Members

        #region Member Variables

        /// <summary>
        /// Public field, so other classes can read it and also replace it.
        /// </summary>
        public SignalMonitorController signalMonitorController;
        /// <summary>
        /// Null until a model name is assigned.
        /// </summary>
        public string scannerModelName;
        /// <summary>
        /// Null until a diagnostic window is created.
        /// </summary>
        private FieldbusDiagnosticWindow fieldbusDiagnosticWindow;

        public const int OTFReservedGroup = 0; //0 is reserved group for on-the-fly

        /// <summary>
        /// Bitmap wraps unmanaged GDI+ memory that Dispose releases, so replacing or clearing this
        /// field without disposing the old frame leaves that release to finalization.
        /// </summary>
        private System.Drawing.Bitmap capturedFrame = null;

        /// <summary>
        /// Static, so one counter is shared by every MainForm instance and is created at most once
        /// per assignment, not once per form.
        /// </summary>
        private static PerformanceCounter availableMemoryCounter;

        #endregion // Member Variables
        #region Properties

        /// <summary>
        /// Public and null until a pop-up is assigned; callers check it before use.
        /// </summary>
        public LDDTeachingPopUp LDDTeachPopUp = null;
        /// <summary>
        /// Public flag, false when the form is created.
        /// </summary>
        public bool processWindowOpen = false;

        /// <summary>
        /// Null until a dictionary is created. Its string keys compare by ordinal, case-sensitive
        /// rules by default, so names that differ only in case are separate entries, and Add with a
        /// key that is already present throws.
        /// </summary>
        private Dictionary<string, DaltaNix.StoredJobs.StoredJobsConfiguration> storedJobsConfigurations;

        /// <summary>
        /// Latest frame info held for display; it is a field, so the newest value replaces the
        /// previous one.
        /// </summary>
        IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.BitmapInfo _latestLiveFrame;
        /// <summary>
        /// An int rather than a bool because Interlocked.CompareExchange, the usual .NET
        /// compare-and-swap, has no bool overload in .NET Framework; only 0 and 1 are meaningful.
        /// </summary>
        int _uiUpdatePending;          // 0/1 CAS flag
        /// <summary>
        /// -1 lies below any timestamp of zero or more, so it marks that nothing has been drawn
        /// yet.
        /// </summary>
        long _lastDisplayedTs = -1;          // last ts we actually drew
        /// <summary>
        /// Kept as a double so the average can hold fractional ticks; it is 0.0 before any period
        /// has been averaged.
        /// </summary>
        double _emaPeriodTicks = 0.0;        // smoothed period in ticks
        /// <summary>
        /// The reciprocal of a smoothed period: a period of one thirtieth of a second shows as 30.
        /// It reads 0.0 until smoothing starts.
        /// </summary>
        double _smoothedDisplayedFps = 0.0;  // smoothed “1/period” (what user sees)
        /// <summary>
        /// As an exponential moving average factor, 0.1 moves the smoothed value one tenth of the
        /// way toward each new sample; for example, a smoothed 30 fps and a new 40 fps sample give
        /// 31.
        /// </summary>
        const double FpsAlpha = 0.1;        // EMA smoothing factor for FPS

        #endregion // Properties
        #region Windows

        /// <summary>
        /// Holds a reference to the JobExplorer window
        /// </summary>
        public JobExplorer jobExplorer = null;

        /// <summary>
        /// Holds a reference to the CameraWindow
        /// </summary>
        public CameraWindow cameraWindow = null;

        /// <summary>
        /// Holds a reference to the MonitorWindow
        /// </summary>
        public MonitorWindow monitorWindow = null;

        /// <summary>
        /// Holds a reference to the JobData window
        /// </summary>
        public DataWindow dataWindow = null;

        /// <summary>
        /// Holds a reference to the Logs window
        /// </summary>
        public LogsWindow logsWindow = null;

        /// <summary>
        /// Holds a reference to the TCP Logs window
        /// </summary>
        public TCPLogsWindow tcplogsWindow = null;


        /// <summary>
        /// Holds a reference to the Scan Controller window
        /// </summary>
        public ScanControllersWindow scanControllersWindow = null;

        /// <summary>
        /// Holds a reference to the Laser Status window
        /// </summary>
        public LaserStatusWindow laserStatusWindow = null;

        /// <summary>
        /// Holds a reference to the System Status window
        /// </summary>
        public SystemStatusWindow systemStatusWindow = null;

        #endregion // Windows
        #region Docking Manager

        /// <summary>
        /// Held in a field so the same docking deserialization instance can be reused instead of
        /// being built again.
        /// </summary>
        private DeserializeDockableForm deserializeDockContent;

        #endregion // Docking Manager

        #region MruManager
        /// <summary>
        /// Null until a manager is assigned.
        /// </summary>
        private DaltaNix.Helpers.UIControls.MRUManager mruManager;
        #endregion

        #region Robot Data

        /// <summary>
        /// Private tracking flags, both false when the form is created.
        /// </summary>
        bool bRobotTracking = false;
        bool bStageTracking = false;

        #endregion

        // if this is common then it must be static
        #region events

        private static DaltaNix.Helpers.GenericDelegate<bool, double> findFocusCompletedEvent = null;

        /// <summary>
        /// A static delegate field, not an event, so a single handler list is shared by all
        /// MainForm instances. Each handler keeps its target object reachable until it is removed.
        /// </summary>
        private static DaltaNix.Helpers.GenericDelegate<bool, float, float, float, float> loadRegisterFromVisionCompletedEvent;

        /// <summary>
        /// Static like the others in this region, so a change made through one form is seen by
        /// every form.
        /// </summary>
        private static DaltaNix.Helpers.GenericDelegate<JobWindow> selectedJobChanged;

        /// <summary>
        /// Carries a List&lt;JobWindow&gt;, which handlers receive by reference; a handler that
        /// changes the list changes it for all other handlers too.
        /// </summary>
        private static DaltaNix.Helpers.GenericDelegate<List<JobWindow>> openJobsChanged;
        /// <summary>
        /// Public static field rather than an event, so any code can call it directly, and
        /// assigning it with = replaces every handler already attached.
        /// </summary>
        public static DaltaNix.Helpers.GenericDelegate<string, ThreeDScanning.EventsMsgType> LogEventMessage = null;

        #endregion

        /// <summary>
        /// These four lists are null until assigned, so code that enumerates them has to check for
        /// null first.
        /// </summary>
        public List<DaltaNix.Helpers.ActionCollectionBase> DefaultLoopGroupActions = null;    // loop group point and shoot actions       
        public List<DaltaNix.Helpers.ActionCollectionBase> DefaultPreProcessActions = null;       // pre process point and shoot actions            
        public List<DaltaNix.Helpers.ActionCollectionBase> DefaultPostProcessActions = null;      // post process point and shoot actions        
        public List<DaltaNix.Helpers.ActionCollectionBase> DefaultInitPointAndShootActions = null; // init actions for point and shoot    
        /// <summary>
        /// Null until a delegate is assigned; invoking it while null throws NullReferenceException.
        /// </summary>
        private Action setApplyRPMMenuItemVisibilityBasedOnApplyRPMButtonStateEnabled;

        #region Constructors

        #endregion // Constructors
        #region Private Methods

        #region Synchronization

        #endregion 

        #region digital signal controller related

        /// <summary>
        /// Private flag, false when the form is created.
        /// </summary>
        private bool checkingHeartbeatSignalMonitorConflict = false;

        #region logMessage
        #endregion

        #endregion //digital signal controller related


        #endregion // Private Methods

        #region Designer Controls

        /// <summary>
        /// IContainer to which designer-created components are added; disposing it disposes them
        /// together, and it can be null when the form has no such component.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Custom menu strip type from the project's UIControls namespace, not the standard
        /// MenuStrip.
        /// </summary>
        private DaltaNix.Helpers.UIControls.CustomMenuStrip menuStripDaltaNix;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Custom tool strip type from the same UIControls namespace.
        /// </summary>
        private DaltaNix.Helpers.UIControls.CustomToolStrip toolStripMain;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonClear;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonCreateGroup;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem newPartToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem logsToolStripMenuItem;
        private ToolStripMenuItem dataToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem releaseNotesToolStripMenuItem;
        /// <summary>
        /// One dialog instance is reused for every open, so properties such as FileName keep their
        /// last values between uses.
        /// </summary>
        private OpenFileDialog openFileDlg;
        private ToolStripButton toolStripButtonSaveAs;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripButton toolStripButtonDeleteWeld;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem scanControllersToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonUndo;
        private ToolStripButton toolStripButtonOptions;
        /// <summary>
        /// Language items sit under the language menu; further languages are declared further down.
        /// </summary>
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem russianToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripButton toolStripButtonClose;
        private ToolStripMenuItem recentFilesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem jobsToolStripMenuItem;
        private ToolStripMenuItem resetLayoutToolStripMenuItem;
        private ToolStripMenuItem imageDatabaseViewerToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem PasteToolStripMenuItem;
        private ToolStripButton toolStripButtonCopy;
        private ToolStripButton toolStripButtonPaste;
        private ToolStripMenuItem printToolStripMenuItem1;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem printPreviewToolStripMenuItem;
        private ToolStripMenuItem pageSetupToolStripMenuItem;
        private ToolStripMenuItem weldParametersToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripButton toolStripButtonSelectNone;
        private ToolStripButton toolStripButtonSelectByPick;
        private ToolStripButton toolStripButtonSelectByRectangle;
        private ToolStripButton toolStripButtonStartWelding;
        private ToolStripButton toolStripButtonToggleGuide;
        private ToolStripButton toolStripButtonToggleFocusGuide;
        private ToolStripMenuItem startWeldingToolStripMenuItem;
        private ToolStripMenuItem toggleGuideLaserToolStripMenuItem;
        private ToolStripMenuItem toggleFocusGuideLaserToolStripMenuItem;
        private ToolStripMenuItem laserStatusToolStripMenuItem;
        private ToolStripButton toolStripButtonShowCurveDirection;
        private ToolStripButton toolStripButtonShowVertices;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonParkAt;
        private ToolStripMenuItem cameraToolStripMenuItem;
        private ToolStripMenuItem setupToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private ToolStripMenuItem startToolStripMenuItem;
        private ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripDropDownButton toolStripDropDownButtonCamera;
        /// <summary>
        /// A ToolStripItem can belong to only one owner at a time, so a command that appears in two
        /// places needs two separate item fields like these numbered pairs.
        /// </summary>
        private ToolStripMenuItem setupToolStripMenuItem1;
        private ToolStripMenuItem connectToolStripMenuItem1;
        private ToolStripMenuItem disconnectToolStripMenuItem1;
        private ToolStripMenuItem startToolStripMenuItem1;
        private ToolStripMenuItem stopToolStripMenuItem1;
        private ToolStripMenuItem scanToolStripMenuItem1;
        private ToolStripMenuItem scanToolStripMenuItem;
        /// <summary>
        /// Status strip that holds the user, group, unit, status and version labels declared with
        /// it.
        /// </summary>
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelUserLabel;
        private ToolStripStatusLabel toolStripStatusLabelUser;
        private ToolStripButton toolStripButtonLogin;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem loginToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripStatusLabel toolStripStatusLabelGroupLabel;
        private ToolStripStatusLabel toolStripStatusLabelGroup;
        private ToolStripMenuItem usersToolStripMenuItem;
        /// <summary>
        /// Security component held as a field like the controls around it.
        /// </summary>
        private DaltaNix.Security.DaltaNixSecurity DaltaNixSecurity1;
        private ToolStripMenuItem systemStatusToolStripMenuItem;
        private ToolStripMenuItem eventStatusToolStripMenuItem;
        private ToolStripMenuItem statusBytesToolStripMenuItem;
        private ToolStripMenuItem waitEventStatusToolStripMenuItem;
        private ToolStripMenuItem warningToolStripMenuItem;
        private ToolStripButton toolStripButtonGridSnap;
        private ToolStripStatusLabel toolStripStatusLabelUnitLabel;
        private ToolStripStatusLabel toolStripStatusLabelUnit;
        private ToolStripStatusLabel toolStripStatusLabelStatus;
        private ToolStripMenuItem scanPartialToolStripMenuItem;
        private ToolStripMenuItem scanPartialToolStripMenuItem1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem registersToolStripMenuItem;
        private ToolStripMenuItem overviewToolStripMenuItem;
        private ToolStripMenuItem robotToolStripMenuItem;
        private ToolStripMenuItem getTrajectoryToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButtonRobot;
        private ToolStripMenuItem getTrajectoryToolStripMenuItem1;
        private ToolStripMenuItem loadTrajectoryToolStripMenuItem;
        private ToolStripMenuItem loadTrajectoryToolStripMenuItem1;
        private ToolStripMenuItem clearTrajectoryToolStripMenuItem1;
        private ToolStripMenuItem clearTrajectoryToolStripMenuItem;
        private ToolStripMenuItem userFrameSetupToolStripMenuItem1;
        private ToolStripMenuItem userFrameSetupToolStripMenuItem;
        private ToolStripMenuItem startRobotTrackingToolStripMenuItem1;
        private ToolStripMenuItem startRobotTrackingToolStripMenuItem;
        private ToolStripMenuItem robotCalibrationToolStripMenuItem1;
        private ToolStripMenuItem robotCalibrationToolStripMenuItem;
        /// <summary>
        /// Numbered suffixes 2 and 3 follow the same rule as other paired items: one instance per
        /// menu location.
        /// </summary>
        private ToolStripMenuItem connectToolStripMenuItem3;
        private ToolStripMenuItem connectToolStripMenuItem2;
        private ToolStripMenuItem disconnectToolStripMenuItem3;
        private ToolStripMenuItem disconnectToolStripMenuItem2;
        private ToolStripMenuItem closeAllToolStripMenuItem;
        private ToolStripMenuItem headCoordinateViewToolStripMenuItem;
        private ToolStripMenuItem headCoordinateViewToolStripMenuItem1;
        private ToolStripMenuItem viewWindowToolStripMenuItem;
        private ToolStripMenuItem viewWindowToolStripMenuItem1;
        private ToolStripMenuItem focusToolStripMenuItem;
        private ToolStripMenuItem getFocusToolStripMenuItem;
        private ToolStripMenuItem analyzeTrajectoryToolStripMenuItem1;
        private ToolStripMenuItem analyzeTrajectoryToolStripMenuItem;
        private ToolStripMenuItem tCPLogsToolStripMenuItem;
        private ToolStripMenuItem chineseToolStripMenuItem;
        /// <summary>
        /// Public, unlike most controls here, so other classes with a MainForm reference can reach
        /// this button directly.
        /// </summary>
        public ToolStripButton toolStripButtonWorldView;
        private ToolStripMenuItem getFocusForShapeToolStripMenuItem;
        private ToolStripButton toolStripButtonResize;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem pLCToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItemPLCView;
        private ToolStripMenuItem disconnectToolStripMenuItemPLCView;
        private ToolStripDropDownButton toolStripDropDownButtonPLC;
        private ToolStripMenuItem connectToolStripMenuItemPLCToolBar;
        private ToolStripMenuItem disconnectToolStripMenuItemPLCToolBar;
        private ToolStripMenuItem iOToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelNonPrimaryInstance;
        private ToolStripMenuItem dirtySensorToolStripMenuItem;
        private ToolStripMenuItem calibrateFindFocusToolStripMenuItem;
        private ToolStripMenuItem calibrateFindFocusToolStripMenuItem1;
        private ToolStripMenuItem clipboardToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem japaneseToolStripMenuItem;
        private ToolStripMenuItem portugueseToolStripMenuItem;
        private ToolStripMenuItem calibrateCameraFOVToolStripMenuItem1;
        private ToolStripMenuItem calibrateCameraFOVToolStripMenuItem;
        private ToolStripMenuItem setCameraFOVToolStripMenuItem;
        private ToolStripMenuItem setCameraFOVToolStripMenuItem1;
        private ToolStripMenuItem captureAFrameToolStripMenuItem;
        private ToolStripMenuItem alarmManagerToolStripMenuItem;
        private ToolStripMenuItem pointAndShootDefaultsToolStripMenuItem;
        private ToolStripMenuItem loopGroupActionsToolStripMenuItem;
        private ToolStripMenuItem preProcessActionsToolStripMenuItem;
        private ToolStripMenuItem postProcessActionsToolStripMenuItem;
        private ToolStripMenuItem spanishToolStripMenuItem;
        private ToolStripButton toolStripButtonShowFirstAndLastVector;
        /// <summary>
        /// The other public control in this region; other classes can read or change its state.
        /// </summary>
        public ToolStripButton toolStripButtonShowProjectionVolume;
        private ToolStripMenuItem recoverScannerToolStripMenuItem;
        private ToolStripMenuItem scannerToolStripMenuItem;
        private ToolStripMenuItem initializeScannerToolStripMenuItem;
        private ToolStripMenuItem maintenanceScannerToolStripMenuItem;
        private ToolStripMenuItem monitorScannerWoLockToolStripMenuItem;
        private ToolStripMenuItem rotaryConfigurationToolStripMenuItem1;
        private ToolStripMenuItem jobCommandsToolStripMenuItem;
        private ToolStripMenuItem startToolStripMenuItem3;
        private ToolStripMenuItem pauseToolStripMenuItem1;
        private ToolStripMenuItem removeAllStoredJobsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem stageMotionToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem enableRotaryConfToolStripMenuItem;
        private ToolStripMenuItem disableRotaryConfToolStripMenuItem;
        private ToolStripMenuItem initActionsToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem getSelectedWeldLengthToolStripMenuItem;
        private ToolStripMenuItem stagePositionsToolStripMenuItem;
        private ToolStripMenuItem stageToolStripMenuItem;
        private ToolStripMenuItem startStageTrackingToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelVersion;
        private ToolStripMenuItem simulatedTrajectoryToolStripMenuItem;
        private ToolStripMenuItem editSimulatedTrajectoryToolStripMenuItem1;
        private ToolStripMenuItem saveToRobotFileToolStripMenuItem;
        /// <summary>
        /// Docking panel from DigitalRune.Windows.Docking, used as the host for dockable windows.
        /// </summary>
        private DockPanel dockPanel;
        private ToolStripMenuItem reportAProblemToolStripMenuItem;
        private ToolStripButton toolStripButtonShowTriad;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem clearScanToolStripMenuItem;
        private ToolStripMenuItem clearScanToolStripMenuItem1;
        private ToolStripMenuItem laserOnMonitorTrainingStatusToolStripMenuItem;
        private ToolStripMenuItem galvoPositionErrorToolStripMenuItem;
        private ToolStripMenuItem enableGalvoPositionErrorToolStripMenuItem;
        private ToolStripMenuItem disableGalvoPositionErrorToolStripMenuItem;
        private ToolStripMenuItem updateFirmwareToolStripMenuItem;
        private ToolStripMenuItem applyRPMToolStripMenuItem;
        private ToolStripMenuItem fieldbusToolStripMenuItem;
        private ToolStripMenuItem definitionToolStripMenuItem;
        /// <summary>
        /// Toolbar button kept as a field so its state can be changed after it is created.
        /// </summary>
        private ToolStripButton toolStripButtonScannerInitialize;
        private ToolStripMenuItem fieldbusDiagnosticWindowToolStripMenuItem;
        private ToolStripMenuItem resetFeedbackToolStripMenuItem;
        private ToolStripMenuItem scanPartialZoomToolStripMenuItem;
        private ToolStripMenuItem scanPartialZoomToolStripMenuItem1;
        private ToolStripMenuItem configureEmulatorToolStripMenuItem;
        private ToolStripMenuItem storedJobsToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem exportToCSVToolStripMenuItem;
        private ToolStripMenuItem exportToXMLToolStripMenuItem1;
        private ToolStripMenuItem lDDToolStripMenuItem;
        private ToolStripMenuItem enableRecordingToolStripMenuItem;
        private ToolStripButton toolStripButtonLDDEnableRecording;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripStatusLabel toolStripStatusLabelFieldbusControlMode;
        private ToolStripMenuItem simulatedTrajectoryToolStripMenuItemViewMenu;
        private ToolStripMenuItem editSimulatedTrajectoryToolStripMenuItemViewMenu;
        private ToolStripMenuItem saveToRobotFileToolStripMenuItemViewMenu;
        private ToolStripButton toolStripButtonNew;
        private ToolStripMenuItem koreanToolStripMenuItem;
        private ToolStripMenuItem imageDatabaseToolStripMenuItem;
        private ToolStripMenuItem transformsToolStripMenuItem;
        private ToolStripMenuItem calibrateCrosshairOffsetToolStripMenuItem;
        private ToolStripMenuItem alignmentObjectsToolStripMenuItem;
        private ToolStripMenuItem initializeAndConnectToolStripMenuItem;
        private ToolStripMenuItem disconnectToolStripMenuItem4;
        private ToolStripButton toolStripButtonAlignmentObjectsTest;
        private ToolStripMenuItem toolStripMenuItemAlignmentObjectsTest;
        /// <summary>
        /// Drop-down button declared alongside three display-mode menu items.
        /// </summary>
        private ToolStripDropDownButton toolStripDropDownButtonWeldShapeDisplayMode;
        private ToolStripMenuItem showAllToolStripMenuItem;
        private ToolStripMenuItem showSelectedOnlyToolStripMenuItem;
        private ToolStripMenuItem showOutputToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemAlignmentObjectsTestLoop;
        /// <summary>
        /// Toolbar button declared next to the menu item of the same name; as with other pairs,
        /// each needs its own instance.
        /// </summary>
        private ToolStripButton toolStripButtonAlignmentObjectsTestLoop;
        private ToolStripMenuItem germanToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem showRegionToolStripMenuItem;
        /// <summary>
        /// Last designer control field.
        /// </summary>
        private ToolStripMenuItem showImageToolStripMenuItem;

        #endregion // Designer Controls
    }
}
