using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;

using DigitalRune.Windows.Docking;


using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;

using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;

using DaltaNix.Devices.PLC;
using DaltaNix.Devices.Robot;
using DaltaNix.Helpers.Localization;
using DaltaNix.Welding;
using DaltaNix.LDD;
using DaltaNix.Shapes;
using DaltaNix.StoredJobs;
using DaltaNix.AlarmManager;
using PvDotNet;
using ThreeDScanning;
using ScanPackHelper;
using FirmwareUpdateUtilities;
using SCEmuConfig.Interfaces;
using FirmwareUpdateUtilities.Interfaces;


namespace DaltaNix
{
	public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger , IScannerMaintenance
	{
		#region Events

		/// <summary>
		/// The 'ShowCameraImageChangedEvent'
		/// </summary>
		private event DaltaNix.Helpers.GenericDelegate<bool> showCameraImageChangedEvent;

		/// <summary>
		/// Fires when Show Camera Image has changed
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<bool> ShowCameraImageChangedEvent
		{
			add
			{
				showCameraImageChangedEvent += value;
			}
			remove
			{
				showCameraImageChangedEvent -= value;
			}
		}

		/// <summary>
		/// The 'ShowTransformOffsetChangedEvent'
		/// </summary>
		private event DaltaNix.Helpers.GenericDelegate<bool> showTransformOffsetChangedEvent;

		/// <summary>
		/// Fires when Show Transform Offset has changed
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<bool> ShowTransformOffsetChangedEvent
		{
			add
			{
				showTransformOffsetChangedEvent += value;
			}
			remove
			{
				showTransformOffsetChangedEvent -= value;
			}
		}

		/// <summary>
		/// The 'ShowTriadChangedEvent'
		/// </summary>
		private event DaltaNix.Helpers.GenericDelegate<bool> showTriadChangedEvent;

		/// <summary>
		/// Fires when Show Triad has changed
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<bool> ShowTriadChangedEvent
		{
			add
			{
				showTriadChangedEvent += value;
			}
			remove
			{
				showTriadChangedEvent -= value;
			}
		}

		/// <summary>
		/// The 'WorldViewChangedEvent'
		/// </summary>
		private event DaltaNix.Helpers.GenericDelegate<bool> worldViewChangedEvent;

		/// <summary>
		/// Fires when World View has changed
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<bool> WorldViewChangedEvent
		{
			add
			{
				worldViewChangedEvent += value;
			}
			remove
			{
				worldViewChangedEvent -= value;
			}
		}

		/// <summary>
		/// The 'ShowProjectionVolumeEvent'
		/// </summary>
		private event DaltaNix.Helpers.GenericDelegate<bool> showProjectionVolumeEvent;

		/// <summary>
		/// Fires when Show Projection Volume has changed
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<bool> ShowProjectionVolumeEvent
		{
			add
			{
				showProjectionVolumeEvent += value;
			}
			remove
			{
				showProjectionVolumeEvent -= value;
			}
		}

		private event DaltaNix.Helpers.GenericDelegate<devDept.Eyeshot.actionType> allowPickChangedEvent;

		/// <summary>
		/// Fires when Allow Pick Change
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<devDept.Eyeshot.actionType> AllowPickChangedEvent
		{
			add
			{
				allowPickChangedEvent += value;
			}
			remove
			{
				allowPickChangedEvent -= value;
			}
		}

		private event DaltaNix.Helpers.GenericDelegate<float, float, float> showCalibrationResultsEvent;

		/// <summary>
		/// Fires when Show Calibration Results
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<float, float, float> ShowCalibrationResultsEvent
		{
			add
			{
				showCalibrationResultsEvent += value;
			}
			remove
			{
				showCalibrationResultsEvent -= value;
			}
		}

		private event DaltaNix.Helpers.GenericDelegate<devDept.Geometry.Point3D> parkedAtEvent;

		/// <summary>
		/// Fires when Parked At
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<devDept.Geometry.Point3D> ParkedAtEvent
		{
			add
			{
				parkedAtEvent += value;
			}
			remove
			{
				parkedAtEvent -= value;
			}
		}

		private event DaltaNix.Helpers.GenericDelegate stopRunningJobEvent;

		/// <summary>
		/// Fires when running job had to be stopped
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate StopRunningJobEvent
		{
			add
			{
				stopRunningJobEvent += value;
			}
			remove
			{
				stopRunningJobEvent -= value;
			}
		}

		private event DaltaNix.Helpers.GenericDelegate<bool?> abortRunningJobEvent;

		/// <summary>
		/// Fires when we want running job to be aborted
		/// </summary>
		public event DaltaNix.Helpers.GenericDelegate<bool?> AbortRunningJobEvent
		{
			add
			{
				abortRunningJobEvent += value;
			}
			remove
			{
				abortRunningJobEvent -= value;
			}
		}

		public static event DaltaNix.Helpers.GenericDelegate<bool, double> FindFocusCompletedEvent
		{
			add
			{
				findFocusCompletedEvent += value;
			}
			remove
			{
				findFocusCompletedEvent -= value;
			}
		}

		public static event DaltaNix.Helpers.GenericDelegate<bool, float, float, float, float> LoadRegisterFromVisionCompletedEvent
		{
			add
			{
				loadRegisterFromVisionCompletedEvent += value;
			}
			remove
			{
				loadRegisterFromVisionCompletedEvent -= value;
			}
		}

		public static event DaltaNix.Helpers.GenericDelegate<JobWindow> SelectedJobChanged
		{
			add
			{
				selectedJobChanged += value;
			}
			remove
			{
				selectedJobChanged -= value;
			}
		}

		public static event DaltaNix.Helpers.GenericDelegate<List<JobWindow>> OpenJobsChanged
		{
			add
			{
				openJobsChanged += value;
			}
			remove
			{
				openJobsChanged -= value;
			}
		}

		#region ILoggable events

		public static event GenericDelegate<string, EventsMsgType> LogEventMessageHandler
		{
			add { LogEventMessage += value; }
			remove { LogEventMessage -= value; }
		}

		#endregion

		#region IScannerMaintenance events

		public event System.EventHandler<ThreeDScanning.EventArgsScannerMaintenanceMessage> ScannerMaintenanceMessageEvent
		{
			// Forwards subscriptions straight to ScannerMaintenance, so this form holds no handler
			// list of its own.
			add { ScannerMaintenance.ScannerMaintenanceMessageEvent += value; }
			remove { ScannerMaintenance.ScannerMaintenanceMessageEvent -= value; }
		}

		#endregion
		#endregion EVENTS

		#region Constants
		private DaltaNixConfig daltaNixConfig = new DaltaNixConfig();
		private List<DaltaNix.Shapes.WeldShapesBase> weldShapes = new List<DaltaNix.Shapes.WeldShapesBase>();

		//so we can disable and enable weld shape buttons when needed
		private List<ToolStripButton> weldShapesButtons = new List<ToolStripButton>();

		//so we can disable and enable weld shape menu items when needed
		private List<ToolStripMenuItem> weldShapesMenus = new List<ToolStripMenuItem>();

		private string jobNameArg = "";
		string scannerNameArg = "";
		private bool m_bSaveLayout = true;

		private DaltaNix.Helpers.GuideLaserStatus guideLaserStatus = DaltaNix.Helpers.GuideLaserStatus.Off;
		private DaltaNix.Helpers.GuideLaserStatus focusGuideLaserStatus = DaltaNix.Helpers.GuideLaserStatus.Off;

		public ScanPack scanPack = new ScanPack();

		public string FastModeString = "FastMode";
		public string DefaultString = "Default";

		public bool closeFormBool = true;

		public string LastUser { get; set; }

		public bool ScanControllerConnected { get; set; }

		public List<devDept.Geometry.Point3D> copiedPose = new List<devDept.Geometry.Point3D>();

		/// <summary>
		/// Is this the primary running instance of DaltaNix?
		/// </summary>
		public bool PrimaryInstance = true;

		private ToolStripButton CameraScanCancelButton = new ToolStripButton("Cancel");
		private ToolStripButton FindingFocusForPointsCancelButton = new ToolStripButton("Cancel");

		/// <summary>
		/// The configured port before a command-line port overrides it, restored so the override is not saved
		/// </summary>
		private int originalPortBeforeOverride = -1;

		/// <summary>
		/// The configured actions port before a command-line port overrides it, restored so the override is not saved
		/// </summary>
		private int originalActionPortBeforeOverride = -1;

		//  TCP close signaling
		public AutoResetEvent tcpCloseCommandLock = new AutoResetEvent(false);

		protected virtual void lddTeachStatusChange(EventArgs e)
		{
			// Raises lddTeachStatusChanged with this form as sender, doing nothing when there are
			// no subscribers.
			if (lddTeachStatusChanged != null) lddTeachStatusChanged(this, e);
		}

		public bool IsTerminatingWithExtremePrejudice { get { return isTerminateingWithExtremePrejudice; } }

		/// <summary>
		/// Default shift of 4 mm.
		/// </summary>
		private float shiftInmm = 4.0f;

		/// <summary>
		/// Default job ID shift of 8. Its meaning is set where it is used.
		/// </summary>
		public int JobIDShift = 8;

		private Pen limePen3 = new Pen(Color.Lime, 3);

		#endregion

		#region Properties

		private double visionDetectionDigitalGainOld = -1;
		private double visionDetectionExposureOld = -1;

		/// <summary>
		/// We're making a property here so that we have an option to override it when we are in demo mode.
		/// </summary>
		private bool closeBoxEnabled = true;
		public bool CloseEnabled
		{
			get
			{
				return closeBoxEnabled;
			}
			set
			{
				// The system-menu handle can be unavailable this early. A failure only leaves the
				// close box as it was, and closeBoxEnabled is still updated.
				try
				{
					// MF_ENABLED : MF_GRAYED
					DLLImports.EnableMenuItem(DLLImports.GetSystemMenu(this.Handle, false), SC_CLOSE, value ? 0u : 1u);
				}
				catch
				{
					//this is in the constructor and we don't have time to find out the cause -- assume its fine
				}

				closeBoxEnabled = value;
			}
		}

		public bool IsSaveEnabled
		{
			get 
			{
				return saveToolStripMenuItem.Enabled;
			}
		}

		public DaltaNixConfig DaltaNixConfig
		{
			get { return daltaNixConfig; }
			set { daltaNixConfig = value; }
		}

		/// <summary>
		/// Holds the current selected JobWindow;  usefull when calling AddWeldShape when the menus are opened it
		/// can't determine the calling JobWindow, as the focus is lost.
		/// </summary>
		private JobWindow selectedJob = null;
		public JobWindow SelectedJob
		{
			get
			{
				// A disposed JobWindow can stay in the field after its window closes, so the
				// getter reports null rather than handing out a dead control.
				if (selectedJob != null && selectedJob.IsDisposed)
				{
					return null;
				}

				return selectedJob;
			}
			set
			{
				// Reselecting the same job returns early, so the caption, data pane and events are
				// not refreshed and listeners are not notified twice.
				if (selectedJob == value)
				{
					return;
				}

				selectedJob = value;

				// Transform changes marked pending while this job was not selected are applied
				// here, before its name, unit and data are shown.
				selectedJob?.ApplyPendingTransformChanges();
				// This and the lines below dereference selectedJob without a null check, so
				// setting SelectedJob to null is only possible while it is already null.
				SetWindowCaption(selectedJob.JobName);

				//raise events for changes in unit
				toolStripStatusLabelUnit.Text = selectedJob.JobUnit.ToString();

				// Subscribers are notified before the data pane and menus are updated, so they see
				// the new job but not yet the refreshed UI state.
				DaltaNix.Helpers.EventHelper.SyncFire(selectedJobChanged, value);

				//update settings for selected job
				dataWindow.SetData(selectedJob);

				CheckForAnyTrajectory();
				toolStripButtonWorldView.Visible = false;
				toolStripButtonWorldView.Checked = false;
				toolStripButtonShowProjectionVolume.Checked = selectedJob.GetHeadView();

				//update state of menus
				SetRobotMenuItemsState(selectedJob.JobType);

				selectedJob.FocusOnSimulatedTrajectory();                
			}
		}

		public List<JobWindow> OpenJobs
		{
			get;
			private set;
		}

		public string JobsFolder { get; set; }
		public string VectorDumpFolder { get; set; }
		public string LDDFolder { get; set; }

		public static BindableString[] Variables { get; set; }

		/// <summary>
		/// the only robot we support at the equipment
		/// </summary>
		public IIPGRobot Robot { get; set; }

		/// <summary>
		/// PLC Devices attached to us
		/// </summary>
		public List<PLC> PLCs { get; set; }

		public bool RenameFlag { set; get; }

		public SerializableDictionary<string, MonitoringOptions> MonitoringOptions { get; set; }

		/// <summary>
		/// This is the location of the Weld Window when we last opened it.
		/// </summary>
		public static System.Drawing.Point WeldingWindowLocation { get; set; }

		public static float DirtySensorMax { get; set; }

		public static float DirtySensorInstant { get; set; }

		public List<NodeDesc> CopiedNodes { get; set; }

		public bool ReflexMirrorStatus { get; set; }

		public bool AllowSelfDestruct { get; set; }

		public MainForm(string jobName, string scannerName, bool autoStart, bool updateOperationMode, OperationType operationMode, bool primaryInstance, int port, int actionsport, bool allowselfdestruct)
		{
			//catch any unhandled exception to make Robot move robot to park position first and close PLC before exiting
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

			// Camera and picture messages
			DataCaptureController.Instance.CameraConnectionStatusEvent += DataCaptureController_CameraConnectionStatusEvent;
			DataCaptureController.Instance.ImageCapturedEvent += DataCaptureController_ImageCapturedEvent;

			Globals.SecretHotKey = System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control;

			loggingWindowsConfigurationSet = new LoggingWindowsConfigurationSet(new LoggingWindowConfiguration(false, true), new LoggingWindowConfiguration(true, true), new LoggingWindowConfiguration(false, true));

			ResourceLib.RegisterLocalizableForm(this);
			ResourceLib.RegisterResource(typeof(Resources));
			ResourceLib.RegisterResource(typeof(DaltaNix.Properties.Resources));

            // Makes Thread.CurrentPrincipal the Windows identity for this app domain.
            System.AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);

			PrimaryInstance = primaryInstance;

            AllowSelfDestruct = allowselfdestruct;

			WeldingWindowLocation = new System.Drawing.Point(325, 0);

			// Every file directly in Temp is deleted at startup. Subfolders are left alone, and a
			// locked file throws out of the constructor.
			String Directory = System.IO.Path.Combine(GetAccessibleFolder(), "Temp\\");

			if (System.IO.Directory.Exists(Directory) == true)
			{
				//cleanup temp directory.  make sure the files are removed.
				System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(Directory);

				foreach (System.IO.FileInfo file in dir.GetFiles())
				{
					file.Delete();
				}
			}

            ScanControllerConnected = false;

            UpdateSplashScreen(DaltaNix.Properties.Resources.SplashLoadingConfiguration);

			String baseFolder = GetAccessibleFolder();
			String daltaNixConfigurationFilePath = System.IO.Path.Combine(baseFolder, DaltaNixConfigurationFileName);
			String configurationInitializationMarkerFolderPath = System.IO.Path.Combine(baseFolder, ConfigurationInitializationMarkerFolderName);


			bool daltaNixConfigurationFileExistsOnDisk = System.IO.File.Exists(daltaNixConfigurationFilePath);
			bool configurationInitializationMarkerFolderExistsOnDisk = System.IO.Directory.Exists(configurationInitializationMarkerFolderPath);

			// When loading fails, the defaults in daltaNixConfig are saved straight back, so the
			// next start finds a file. An error is shown only if a configuration file or the
			// marker folder already existed. On a fresh install with neither present, defaults are
			// written silently.
			if (!LoadConfiguration(false))
			{
                // Report configuration file load errors for cases where configuration is not being initialized
                // and where the configuration initialization marker folder is not missing from the configuration details folder.
                // (Configuration can't ordinarily be successfully initialized when the configuration initialization marker
                // folder is missing).
                if ((daltaNixConfigurationFileExistsOnDisk || configurationInitializationMarkerFolderExistsOnDisk))
                {
                    // Give the user a chance to exit if they want to.
                    OperatorInputDialog dlg = new OperatorInputDialog
                    {
                        Buttons = MessageBoxButtons.OK,
                        MessageIcon = MessageBoxIcon.Hand,
                        Message = DaltaNix.Properties.Resources.ConfigurationFileCouldNotBeLoaded,
                        MoveToBottomOf = Splasher.FormHandle,
                    };
                    dlg.ShowDialog();
                }

				// save the file anyway for defaults
				SaveConfiguration();
			}

			// This runs after any save, so the marker folder exists from now on. A later failed
			// load will then always raise the error dialog.
			EnsureConfigurationInitializationMarkerFolder();

            scanPack.DaltaNixConfig = this.DaltaNixConfig;

            // Variables is static and shared by all instances. It is created only if null, but
            // every slot is rebuilt below on each construction.
            if (Variables == null)
            {
                Variables = new BindableString[Globals.MAX_REGISTERS];
            }

            // Assumes Settings.Variables holds at least as many entries as Globals.MAX_REGISTERS.
            // Indices are 1-based, so slot 0 becomes "Register 1".
            for (int i = 0; i < Variables.Count(); i++)
            {
                Variables[i] = new BindableString();
                Variables[i].Index = i + 1;

                if (this.daltaNixConfig.Settings.Variables[i] == null)
                {
                    this.daltaNixConfig.Settings.Variables[i] = new BindableString();
                }

                // if the name is set, then keep the Name, otherwise set default name
                if (!string.IsNullOrEmpty(this.daltaNixConfig.Settings.Variables[i].Name))
                {
                    Variables[i].Name = this.daltaNixConfig.Settings.Variables[i].Name;
                }
                else
                {
                    Variables[i].Name = "Register " + (i + 1);
                }

                // Register values are never kept between runs. Only the names survive, and both
                // the stored and the live copies start empty.
                this.daltaNixConfig.Settings.Variables[i].Value = "";
                Variables[i].Value = "";
            }

            if (BindableTransform.Transforms == null)
                BindableTransform.Transforms = new BindableTransform[Globals.MAX_TRANSFORMS];

            // The live transforms are always replaced with new objects and reset to identity with
            // state Nothing. Only the names are taken from configuration, and an unnamed slot gets
            // its 1-based index, e.g. slot 4 becomes "5".
            for (int i = 0; i < BindableTransform.Transforms.Count(); i++)
            {
                BindableTransform.Transforms[i] = new BindableTransform();
                BindableTransform.Transforms[i].Index = i + 1;
                if (this.daltaNixConfig.Settings.Transforms[i] == null)
                {
                    this.daltaNixConfig.Settings.Transforms[i] = new BindableTransform();
                }

                // if the name is set, then keep the Name, otherwise set default name
                if (!string.IsNullOrEmpty(this.daltaNixConfig.Settings.Transforms[i].Name))
                {
                    BindableTransform.Transforms[i].Name = this.daltaNixConfig.Settings.Transforms[i].Name;
                }
                else
                {
                    BindableTransform.Transforms[i].Name = (i + 1).ToString();
                }

                // this is the initial value
                Xform_3d_type xf = KinematicsHelper.IDENTITY_XFORM;
                this.daltaNixConfig.Settings.Transforms[i].SetValueAndState(xf, TransformStates.Nothing);
                BindableTransform.Transforms[i].SetValueAndState(xf, TransformStates.Nothing);
                // The handler is attached to the new objects only after their initial identity
                // value is set, so this reset does not push transform changes to jobs.
                BindableTransform.Transforms[i].PropertyChanged += MainForm_Transform_PropertyChanged;
            }

            InitializeDataInterface(true, WeldShapesBase.JobUnit);
            LoadNonSerializedOptions();
            LoadPointAndShootDefaults();

            DaltaNix.Helpers.JobIdLookupTableHelper.Instance.Initialize(this.DaltaNixConfig.JobIdLookupTable);
            AlarmManager.AlarmManager.GetInstance().Initialize(this, System.IO.Path.Combine(GetAccessibleFolder(),@"daltaNixAlarms.bin"));
            LDDCommManager.GetInstance().Initialize(this);
            VectorsWeldingData.HideKeyHole = this.DaltaNixConfig.Settings.HideKeyHole;

            // An operation mode passed on the command line replaces the configured default for
            // this session. It is only written to disk if the configuration is saved later.
            if (updateOperationMode) 
			{
                this.DaltaNixConfig.Settings.DefaultOperation = operationMode;
            }

            UpdateSplashScreen(DaltaNix.Properties.Resources.SplashIntializingLogger);

            string loggingFolder = System.IO.Path.Combine(GetAccessibleFolder(), @"Logs");

			// The logger is set up only after configuration loads, because it takes its level from
			// the settings. Messages produced earlier cannot go through this logger.
			DaltaNix.Helpers.Log.Logger.Initialize(Application.ProductName, daltaNixConfig.Settings.LogLevel, loggingFolder);
			System.IO.Directory.CreateDirectory(loggingFolder);

			JobsFolder = System.IO.Path.Combine(GetAccessibleFolder(), @"Jobs");
			System.IO.Directory.CreateDirectory(JobsFolder);
            HelperMethods.JobsFolder = JobsFolder;

			VectorDumpFolder = System.IO.Path.Combine(GetAccessibleFolder(), @"VectorDump");
			System.IO.Directory.CreateDirectory(VectorDumpFolder);

			LDDFolder = System.IO.Path.Combine(GetAccessibleFolder(), @"LDD");
			System.IO.Directory.CreateDirectory(LDDFolder);

			UpdateSplashScreen(DaltaNix.Properties.Resources.SplashLoadingScreenLayout);
			
			OpenJobs = new List<JobWindow>();
			// An empty job name leaves jobNameArg as "", so no job is opened by name at startup.
			if(!String.IsNullOrEmpty(jobName))
			{
				jobNameArg = System.IO.Path.Combine(JobsFolder, jobName);
			}
			scannerNameArg = scannerName;
			autoStartArg = autoStart;

            // The menu items referenced below are created by InitializeComponent, so nothing that
            // touches designer controls can move above this call.
            InitializeComponent();

            calibrateFindFocusToolStripMenuItem.Visible = false;
            calibrateFindFocusToolStripMenuItem1.Visible = false;

            getFocusForShapeToolStripMenuItem.Visible = false;
            getFocusToolStripMenuItem.Visible = false;

            alignmentObjectsToolStripMenuItem.Visible = false;
            calibrateCameraFOVToolStripMenuItem1.Visible = false;
            captureAFrameToolStripMenuItem.Visible = false;

            EnableLogInAndOutBasedOnSecurityBypass();

            configureEmulatorToolStripMenuItem.Click += configureEmulatorToolStripMenuItem_Click;

            UpdateSplashScreen(DaltaNix.Properties.Resources.SplashGeneratingScreens);

			// generate the windows from the Designer
			deserializeDockContent = new DeserializeDockableForm(this.GetContentFromPersistString);

			this.jobExplorer = new JobExplorer(this);
			this.cameraWindow = new CameraWindow(this);
			this.monitorWindow = new MonitorWindow(this);
			this.dataWindow = new DataWindow(this);
			this.logsWindow = new LogsWindow(this);
            this.tcplogsWindow = new TCPLogsWindow(this);
			this.scanControllersWindow = new ScanControllersWindow(this);
			this.laserStatusWindow = new LaserStatusWindow(this);
            this.systemStatusWindow = new SystemStatusWindow(this);

			this.jobExplorer.HideOnClose = true;
			this.cameraWindow.HideOnClose = true;
			this.monitorWindow.HideOnClose = true;
			this.dataWindow.HideOnClose = true;
			this.logsWindow.HideOnClose = true;
            this.tcplogsWindow.HideOnClose = true;
            this.scanControllersWindow.HideOnClose = true;
            this.laserStatusWindow.HideOnClose = true;
            this.systemStatusWindow.HideOnClose = true;

			// Toolbox/Camera setup
			InitializeCameraMenus();

            // can't happen until data windows are set, because of potential log messages.
            UpdateSplashScreen(DaltaNix.Properties.Resources.InitializingRobot);
            InitializeRobot();

            UpdateSplashScreen(DaltaNix.Properties.Resources.InitializingPLC);
            InitializePLC();

            FirmwareUpdateUtilities.ViewModels.ViewModelBase.SetControl(this);

            Globals.WeldParameters = new Dictionary<string, WeldingData>();
            toolStripButtonGridSnap.Visible = false;

			this.TextChanged += new EventHandler(MainForm_TextChanged);

			LogEventMessageHandler += MainForm_LogEventMessageHandler;
			WeldShapesBase.WeldShapeMessage += WeldShapesBase_WeldShapeMessage;
			WeldAction.WeldActionMessage += WeldAction_WeldActionMessage;

            AlarmManager.AlarmManager.AlarmSetEvent += AlarmManager_AlarmSetEvent;
            AlarmManager.AlarmManager.AlarmResetEvent += AlarmManager_AlarmResetEvent;
            AlarmManager.AlarmManager.AlarmManagerExceptionEvent += AlarmManager_AlarmManagerExceptionEvent;
            scanPack.LDDRecordingAbortedEvent += ScanPack_LDDRecordingAbortedEvent;

            RenameFlag = false;
            LDDAction.LDDStartRecordingEvent += LDDAction_LDDStartRecordingEvent;
            LDDAction.LDDStopRecordingEvent += LDDAction_LDDStopRecordingEvent;

            ImageDatabaseWindow.UpdateCameraSettingsFromImageMessageHandler += ImageDatabaseWindow_UpdateCameraSettingsFromImageMessageHandler;


            CopiedNodes = new List<NodeDesc>();

            //Extract port argument and other arguments from command line.  If it exists, set the port and force to roboguide-only mode.
            originalPortBeforeOverride = daltaNixConfig.Settings.Port;
			originalActionPortBeforeOverride = daltaNixConfig.Settings.ActionsPort;
            if (port != -1)
            {
                daltaNixConfig.Settings.Port = port;
				portOverride = true;
            }

			if (actionsport != -1)
			{
				daltaNixConfig.Settings.ActionsPort = actionsport;
				portOverride = true;
			}
			//Initialize Reflex Mirror
			ReflexMirrorStatus = false;

			ProblemReporter.scanPack = scanPack;

			signalMonitorController = new SignalMonitorController(this);

            FirmwareUpdate.ViewModels.FirmwareUpgradeManager.Instance.SetIgnoreControllerUpgradeRequestsVersionNumber(daltaNixConfig.Settings.DontShowControllerVersionUpgradeAvailableDialogVersionNumber);

            setApplyRPMMenuItemVisibilityBasedOnApplyRPMButtonStateEnabled = () =>
            {
                applyRPMToolStripMenuItem.Visible = FirmwareUpdate.ViewModels.FirmwareUpgradeManager.Instance.ApplyRPMButtonStateEnabled;
            };

            FirmwareUpdate.ViewModels.FirmwareUpgradeManager.Instance.ApplyRPMButtonStateChanged += Instance_ApplyRPMButtonStateChanged;
            // Called once by hand so the Apply RPM menu item matches the upgrade manager's current
            // state before the first change event fires.
            Instance_ApplyRPMButtonStateChanged(null, null);

            SignalMonitorDefaultsReader.Initialize(GetAccessibleFolder());

            //set up the timer for saving resources
            resourceTimer.Elapsed += ResourceTimerEventProcessor;
			resourceTimer.AutoReset = true;
			// The resource timer repeats once enabled, but it starts disabled, so nothing is saved
			// until other code turns it on.
			resourceTimer.Enabled = false;

			storedJobsConfigurations = new Dictionary<String, StoredJobsConfiguration>();

            // The memory counter is only created with LDD integration enabled. It stays null if
            // that is off or the counter cannot be opened, so users must check for null.
            if (daltaNixConfig.Settings.EnableLDDIntegration)
            {

                try
                {
                    availableMemoryCounter = new System.Diagnostics.PerformanceCounter("Memory", "Available Bytes");
                }
                catch(Exception)
                {
                    availableMemoryCounter = null;
                }
            }

            LDDTeachPopUp = new LDDTeachingPopUp(this);

            IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentObject.LogWarningMessageEvent += AlignmentObject_LogWarningMessageEvent;
        }

        private void MainForm_Transform_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsDisposed || Disposing || !IsHandleCreated)
            {
                return;
            }

            try
            {
                // Transform changes can arrive on any thread, so the job updates are posted to the
                // UI thread and run later, not inside the PropertyChanged call.
                BeginInvoke(new MethodInvoker(() =>
                {
                    BindableTransform bt = sender as BindableTransform;

                    var jobs = OpenJobs?.Where(job => job != null && !job.IsDisposed).ToList();
                    if (jobs == null || jobs.Count == 0)
                    {
                        return;
                    }

                    // Only the selected job applies the change at once. Every other open job only
                    // marks it pending and applies it when it becomes the selected job.
                    foreach (var job in jobs)
                    {
                        if (job == SelectedJob)
                        {
                            job.OnTransformChange(bt);
                        }
                        else
                        {
                            job.MarkTransformChangePending();
                        }
                    }
                }));
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Hides login and logout controls and their separators whenever security is bypassed.
        /// </summary>
        private void EnableLogInAndOutBasedOnSecurityBypass()
        {
            bool visible = !DaltaNix.Helpers.Utils.IsBypassedSecurity();

            toolStripSeparator10.Visible = visible;
            loginToolStripMenuItem.Visible = visible;
            toolStripButtonLogin.Visible = visible;
            toolStripSeparator1.Visible = visible;
        }

        private void SetToolStripButtonLDDEnableRecordingVisibility(bool isVisible)
        {
            toolStripButtonLDDEnableRecording.Visible = isVisible;
            toolStripSeparator7.Visible = isVisible;
        }
        #endregion

        public void LogMsgEmulatorConfiguration(string msg)
        {
            LogMsg(msg, ThreeDScanning.EventsMsgType.Detail);
        }

        // Global current ui culture setter and getter.
        public CultureInfo CurrentUICulture { get { return DaltaNix.Helpers.AppCulture.UICulture; } }
    }
}
