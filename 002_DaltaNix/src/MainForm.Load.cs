/*
 * Handles the main window's startup and routes events from devices and subsystems into the user
 * interface and the log. MainForm_Load runs once when the form loads. It restores the layout and
 * hooks handlers onto the scan pack, scan controllers, polling and vision events. It then builds
 * the weldShapes list from configuration flags, loads the weld parameter table, and may queue a
 * connection to the last scan controller on a thread-pool thread before closing the splash screen.
 * Robot and PLC handlers swap toolbar and menu icons to show connection state, and the calibration
 * and image-database handlers write camera values into daltaNixConfig.CameraSettings.
 */
namespace DaltaNix
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using DaltaNix.Devices.PLC;
    using DaltaNix.Helpers;
    using DaltaNix.Helpers.Log;
    using DaltaNix.Helpers.UIControls.Notification;
    using DaltaNix.Properties;
    using DaltaNix.Shapes;
    using DaltaNix.Welding;
    using DaltaNix.Welding.Actions;
    using Microsoft.Win32;
    using ScanPackHelper;
    using ThreeDScanning;
    using FirmwareUpdateUtilities.Interfaces;
    using System.ServiceProcess;
    using Timer = System.Windows.Forms.Timer;
    using System.Xml.Linq;
    using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
    using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
    using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.CognexHelpers.Infrastructure;
    using HelperMethods = DaltaNix.Helpers.HelperMethods;

    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, SCEmuConfig.Interfaces.IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// processes request from update image database dialog for camera settings
        /// </summary>
        private void ImageDatabaseWindow_UpdateCameraSettingsFromImageMessageHandler(DaltaNixConfig.CameraSettingsClass t)
        {
            // Copies each camera field from the image onto the existing settings object instead of
            // swapping the object, so code already holding daltaNixConfig.CameraSettings keeps
            // seeing current values. Fields not listed here, such as the calibrated FOV and crop
            // values, are left unchanged.
            daltaNixConfig.CameraSettings.AngleForZFocus = t.AngleForZFocus;
            daltaNixConfig.CameraSettings.Binning = t.Binning;
            daltaNixConfig.CameraSettings.CameraFOVHeight = t.CameraFOVHeight;
            daltaNixConfig.CameraSettings.CameraFOVWidth = t.CameraFOVWidth;
            daltaNixConfig.CameraSettings.CameraRotation = t.CameraRotation;
            daltaNixConfig.CameraSettings.CrossHair = t.CrossHair;
            daltaNixConfig.CameraSettings.CrossHairColor = t.CrossHairColor;
            daltaNixConfig.CameraSettings.DigitalGain = t.DigitalGain;
            daltaNixConfig.CameraSettings.ExpectedBeamSize = t.ExpectedBeamSize;
            daltaNixConfig.CameraSettings.ExposureTime = t.ExposureTime;
            daltaNixConfig.CameraSettings.FlipHorizontal = t.FlipHorizontal;
            daltaNixConfig.CameraSettings.FlipVertical = t.FlipVertical;
            daltaNixConfig.CameraSettings.MagnitudeForZFocus = t.MagnitudeForZFocus;
            daltaNixConfig.CameraSettings.SignalToNoiseRatio = t.SignalToNoiseRatio;
            daltaNixConfig.CameraSettings.TriggerDelay = t.TriggerDelay;
            daltaNixConfig.CameraSettings.XOffset = t.XOffset;
            daltaNixConfig.CameraSettings.YOffset = t.YOffset;
        }

        /// <summary>
        /// The event can arrive on a non-UI thread, so the menu update is marshalled with a
        /// synchronous Invoke when needed. Every exception is swallowed, including any Invoke
        /// raises after the form's handle is gone, so the menu item can be left in its previous
        /// state.
        /// </summary>
        private void Instance_ApplyRPMButtonStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(setApplyRPMMenuItemVisibilityBasedOnApplyRPMButtonStateEnabled);
                }
                else
                {
                    setApplyRPMMenuItemVisibilityBasedOnApplyRPMButtonStateEnabled();
                }
            }
            catch (Exception)
            {
                //ignore interval every occurred exception        
            }
        }

        /// <summary>
        /// Stores the version string for which the upgrade dialog is suppressed, then persists the
        /// whole configuration. If the save throws, the error is logged rather than rethrown, and
        /// the in-memory setting stays changed.
        /// </summary>
        public void SaveIgnoreControllerUpgradeRequests(string ignoreControllerUpgradeRequests)
        {
            try
            {
                daltaNixConfig.Settings.DontShowControllerVersionUpgradeAvailableDialogVersionNumber = ignoreControllerUpgradeRequests;
                SaveConfiguration();
            }
            catch (Exception ex)
            {
                string s = string.Format(Resources.FormatExceptionCaughtSavingUserSettings, ex.Message);
                LogMsg(
                    s, EventsMsgType.Error);
            }
        }

        /// <summary>
        /// The PLC icon reverts to disconnected only when no entry in PLCs reports IsConnected, and
        /// null entries are skipped. For example, with two PLCs where one drops and the other is
        /// still connected, both icons keep the connected image.
        /// </summary>
        private void Plc_Disconnected(object sender, EventArgs e)
        {
            bool connected = false;
            foreach (PLC plc in PLCs)
            {
                if (plc != null && plc.IsConnected)
                {
                    connected = true;
                }
            }

            if (!connected)
            {
                toolStripDropDownButtonPLC.Image = Resources.PLC;
                pLCToolStripMenuItem.Image = Resources.PLC;
            }
        }

        /// <summary>
        /// A single PLC connecting is enough to switch both icons to the connected image, unlike
        /// the disconnect handler, which checks every PLC first.
        /// </summary>
        private void Plc_Connected(object sender, EventArgs e)
        {
            toolStripDropDownButtonPLC.Image = Resources.PLCConnected;
            pLCToolStripMenuItem.Image = Resources.PLCConnected;
        }

        /// <summary>
        /// Warnings from alignment objects are logged with Error severity, so they show up among
        /// errors rather than warnings.
        /// </summary>
        private void AlignmentObject_LogWarningMessageEvent(string warningMessage)
        {
            LogMsg(warningMessage, EventsMsgType.Error);
        }

        /// <summary>
        /// Forwards weld action messages to LogMsg with the severity the action chose.
        /// </summary>
        private void WeldAction_WeldActionMessage(string t, EventsMsgType u)
        {
            LogMsg(t, u);
        }

        private void WeldShapesBase_WeldShapeMessage(string t, EventsMsgType eventMsgType)
        {
            LogMsg(t, eventMsgType);
        }

        private void MainForm_LogEventMessageHandler(string t, EventsMsgType u)
        {
            LogMsg(t, u);
        }

        /// <summary>
        /// Alarm resets are logged at Info level with the alarm name inserted into the resource
        /// format.
        /// </summary>
        private void AlarmManager_AlarmResetEvent(string t)
        {
            LogMsg(string.Format(Resources.AlarmManagerResetEvent, t), EventsMsgType.Info);
        }

        /// <summary>
        /// The logged text is the alarm name, followed by " - " and the detail only when the detail
        /// is non-empty. For example, ("Scanner Offline", "") logs just the name, while ("X", "Y")
        /// logs "X - Y".
        /// </summary>
        private void AlarmManager_AlarmSetEvent(string t, string u)
        {
            LogMsg(string.Format(Resources.AlarmManagerSetEvent, t + (string.IsNullOrEmpty(u) ? "" : " - " + u)), EventsMsgType.Info);

            // Only an exact, case-sensitive match on this alarm name triggers recovery. The
            // connection status is refreshed with default args, a warning is logged, and
            // ForceInitializeOnLock is set on the scan pack.
            if (t == "Scanner Offline")
            {
                ScanControllers1_ConnectionStatusChanged(null, new ConnectionStatusChangedArgs());
                LogMsg(Resources.ScannerOfflineAlarmMessage, EventsMsgType.Warning);
                scanPack.ForceInitializeOnLock = true;
            }
        }

        private void AlarmManager_AlarmManagerExceptionEvent(string t)
        {
            LogMsg(t, EventsMsgType.Error);
        }

        /// <summary>
        /// Rewrites the window title by replacing each occurrence of the product name with a name
        /// chosen from the default operation type. For operation types not listed in the switch,
        /// newText remains the product name.
        /// </summary>
        private void MainForm_TextChanged(object sender, EventArgs e)
        {
            string dbg = "";
            string newText = Application.ProductName + dbg;

            switch (DaltaNixConfig.Settings.DefaultOperation)
            {
                case OperationType.Welding:
                    newText = "EVRARIAWeld" + dbg;
                    break;

                case OperationType.Cleaning:
                    newText = "EVRARIAClean" + dbg;
                    break;

                case OperationType.Marking:
                    newText = "EVRARIAMark" + dbg;
                    break;
            }
            this.Text = this.Text.Replace(Application.ProductName, newText);
        }

        /// <summary>
        /// Once data exchange stops, the icon falls back to connected or disconnected depending on
        /// Robot.IsConnected. A null Robot leaves the icons unchanged.
        /// </summary>
        private void Robot_DataExchangeStopped(object sender, EventArgs e)
        {
            if (Robot == null)
            {
                return;
            }
            //update gui elements
            if (Robot.IsConnected)
            {
                // Invoke is synchronous, so the robot event thread waits until the UI thread has
                // swapped the images.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    robotToolStripMenuItem.Image = Resources.RobotConnected;
                    toolStripDropDownButtonRobot.Image = Resources.RobotConnected;
                }));
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    robotToolStripMenuItem.Image = Resources.Robot;
                    toolStripDropDownButtonRobot.Image = Resources.Robot;
                }));
            }
        }

        /// <summary>
        /// Marks both robot icons with the data-flowing image while an exchange is running. The
        /// Stopped handler replaces it afterwards.
        /// </summary>
        private void Robot_DataExchangeStarted(object sender, EventArgs e)
        {
            //update gui elements
            this.Invoke(new MethodInvoker(delegate ()
            {
                robotToolStripMenuItem.Image = Resources.RobotDataFloawing;
                toolStripDropDownButtonRobot.Image = Resources.RobotDataFloawing;
            }));
        }

        /// <summary>
        /// Both the menu item and the toolbar drop-down are updated together so they never disagree
        /// about robot state.
        /// </summary>
        private void Robot_Disconnected(object sender, EventArgs e)
        {
            //update gui elements
            this.Invoke(new MethodInvoker(delegate ()
            {
                robotToolStripMenuItem.Image = Resources.Robot;
                toolStripDropDownButtonRobot.Image = Resources.Robot;
            }));
        }

        private void Robot_Connected(object sender, EventArgs e)
        {
            //update gui elements
            this.Invoke(new MethodInvoker(delegate ()
            {
                robotToolStripMenuItem.Image = Resources.RobotConnected;
                toolStripDropDownButtonRobot.Image = Resources.RobotConnected;
            }));
        }

        /// <summary>
        /// The clicked button's Tag must hold a WeldShapesBase. Any other Tag, or a sender that is
        /// not a ToolStripButton, fails the cast and is reported through the exception dialog.
        /// </summary>
        private void Toolstripbutton_Click(object sender, EventArgs e)
        {
            try
            {
                WeldShapesBase shape = (WeldShapesBase)((ToolStripButton)sender).Tag;

                UpdateStatusBarStatus(string.Format(Resources.CreatingShapesPleaseWait, shape.DisplayName));

                // Clearing the selection before creation means only shapes from this click can be
                // selected afterwards.
                toolStripButtonSelectNone_Click(null, null); //always deselect shapes first

                // The comparison needs Ctrl alone. Ctrl+Shift or Ctrl+Alt do not match, so those
                // fall through to single-shape creation.
                if (ModifierKeys == Keys.Control)
                {
                    // With no selected job, the null-conditional call does nothing and no error is
                    // shown.
                    SelectedJob?.CreateShapes(shape);
                }
                else
                {
                    SelectedJob?.CreateShape(shape);
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
            finally
            {
                // Runs in finally, so the status bar returns to Idle even when creation throws.
                UpdateStatusBarStatus(Resources.Idle);
            }
        }

        /// <summary>
        /// Same behaviour as the toolbar handler, but for menu items, and without status bar
        /// messages.
        /// </summary>
        private void Toolstripmenu_Click(object sender, EventArgs e)
        {
            try
            {
                toolStripButtonSelectNone_Click(null, null); //always deselect shapes first

                if (ModifierKeys == Keys.Control)
                {
                    SelectedJob?.CreateShapes((WeldShapesBase)((ToolStripMenuItem)sender).Tag);
                }
                else
                {
                    SelectedJob?.CreateShape((WeldShapesBase)((ToolStripMenuItem)sender).Tag);
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Keyboard shortcuts always create a single shape, whatever modifier keys are held.
        /// </summary>
        private void ToolStripMenuShortcutTrigger(WeldShapesBase shape)
        {
            try
            {
                toolStripButtonSelectNone_Click(null, null); //always deselect shapes first
                SelectedJob?.CreateShape(shape);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Runs the startup steps in order. Any exception aborts the remaining steps inside the try
        /// and is shown to the operator, but the status bar is still set to Idle at the end.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                SetCulture(string.Empty);
                NotificationLauncher.Title = Application.ProductName;
                NotificationLauncher.Duration = daltaNixConfig.Settings.NotificationDelay;
                // The recent-files list is kept in a binary file under an MRU subfolder of the
                // accessible folder. The manager receives callbacks for clicks and for clearing
                // the list.
                mruManager = new Helpers.UIControls.MRUManager(Path.Combine(GetAccessibleFolder(), "MRU", @"DaltaNixMRU.bin"), 12, recentFilesToolStripMenuItem, Application.ProductName, RecentFileGotClicked, RecentFilesGotCleared);
                UpdateSplashScreen(Resources.SplashPreparingScreenLayout);

                LoadDockPanelLayout();

                // Non-primary instances lose the options command here, and its shortcut is cleared
                // so the keyboard cannot open it either. Both items are hidden later in this
                // method.
                if (!PrimaryInstance)
                {
                    // Disable all the buttons that an operator should not be able to choose, and display alert message on the title bar
                    toolStripButtonOptions.Enabled = false;
                    optionsToolStripMenuItem.Enabled = false;
                    optionsToolStripMenuItem.ShortcutKeys = Keys.None;
                }

                scanPack.VectorsOrPoints = OperatingMode.Vectors;
                scanPack.LogEvent += new LogEventHandler(ScanPack_LogEvent);
                scanPack.ScannerReconnectEvent += new ScanPack.ScannerReconnectEventHandler(ScanPack_ScannerReconnectEvent);
                LoadRegisterAction.LogEvent += new LogEventHandler(LoadRegisterAction_LogEvent);
                ScannerPolling.InterfaceBoardUpdateEvent += new Helpers.GenericDelegate<InterfaceBoards>(ScannerPolling_InterfaceBoardUpdateEvent);
                ScannerPolling.UpdateHeadType += ScannerPolling_UpdateHeadType;

                // The welding sequence is built around the already configured scan pack and this
                // form, as both the logger and the scan controller interface.
                weldingSequence = new WeldingSequence(scanPack, this);
                weldingSequence.LogEvent += new Helpers.GenericDelegate<LogEventArgs>(WeldingSequence_LogEvent);
                scanControllersWindow.scanControllers1.LogEvent += new LogEventHandler(ScanControllers1_LogEvent);
                scanControllersWindow.scanControllers1.ConnectionStatusChanged += new ConnectionStatusChangedHandler(ScanControllers1_ConnectionStatusChanged);
                scanControllersWindow.scanControllers1.OfflineScannerDetected += new OfflineScannerDetectedHandler(ScanControllers1_OfflineScannerDetected);
                scanControllersWindow.scanControllers1.ScanControllerInfo += new ScanControllerInfoHandler(ScanControllers1_ScanControllerInfo);
                scanControllersWindow.scanControllers1.StartMonitoringWOLock += new StartMonitoringWOLockHandler(ScanControllers1_StartMonitoringWOLock);
                scanControllersWindow.scanControllers1.JobCommandSend += new JobCommandSendHandler(ScanControllers1_JobCommandSend);
                ScanControllers.EnableJobCommands = DaltaNixConfig.Settings.EnableStoredJobs;
                ScannerCommandsControl.StartMonitoringWOLock += new StartMonitoringWOLockHandler(ScannerCommandsControl_StartMonitoringWOLock);
                ScannerCommandsControl.JobCommandSend += new JobCommandSendHandler(ScannerCommandsControl_JobCommandSend);


                // Set before Init so initialization runs with internal-use checking turned off.
                scanControllersWindow.scanControllers1.CheckForInternalUse = false;
                scanControllersWindow.scanControllers1.Init();

                LoadRegisterFromFindFocus.FindFocusEvent += LoadRegisterFromFindFocus_FindFocusEvent;
                Helpers.EVRARIAEvents.LoadRegisterFromVisionEvent += LoadRegisterFromVision_LoadRegisterFromVisionEvent;
                this.ShowCalibrationResultsEvent += MainForm_ShowCalibrationResultsEvent;

                dockPanel.ShowDocumentIcon = true; // by default, except for calibration dockpanel below

                UpdateSplashScreen(Resources.SplashAddingShapes);

                //Add the shapes from the config file
                if (daltaNixConfig.ShapesEnabler.PointShape) weldShapes.Add(new PointShape());
                if (daltaNixConfig.ShapesEnabler.PointArray) weldShapes.Add(new PointArray());

                if (daltaNixConfig.ShapesEnabler.LineShape) weldShapes.Add(new LineShape());
                if (daltaNixConfig.ShapesEnabler.CircleShape) weldShapes.Add(new CircleShape());
                if (daltaNixConfig.ShapesEnabler.RectangleShape) weldShapes.Add(new RectangleShape());
                if (daltaNixConfig.ShapesEnabler.SpiralShape) weldShapes.Add(new SpiralShape());
                if (daltaNixConfig.ShapesEnabler.SineWaveShape) weldShapes.Add(new SineWaveShape());
                if (daltaNixConfig.ShapesEnabler.ZigZagShape) weldShapes.Add(new ZigZagShape());
                if (daltaNixConfig.ShapesEnabler.CShape) weldShapes.Add(new CShape());
                if (daltaNixConfig.ShapesEnabler.SShape) weldShapes.Add(new SShape());
                if (daltaNixConfig.ShapesEnabler.TextShape) weldShapes.Add(new TextShape());
                if (daltaNixConfig.ShapesEnabler.HersheyTextShape) weldShapes.Add(new HersheyTextShape());
                if (daltaNixConfig.ShapesEnabler.DXFShape) weldShapes.Add(new DXFShape());
                if (daltaNixConfig.ShapesEnabler.STLShape) weldShapes.Add(new STLShape());
                if (daltaNixConfig.ShapesEnabler.SVGShape) weldShapes.Add(new SVGShape());
                if (daltaNixConfig.ShapesEnabler.STEPShape) weldShapes.Add(new STEPShape());
                if (daltaNixConfig.ShapesEnabler.ImageShape) weldShapes.Add(new ImageShape());
                if (daltaNixConfig.ShapesEnabler.BarcodeShape) weldShapes.Add(new BarcodeShape());

                if (daltaNixConfig.ShapesEnabler.MultiShape) weldShapes.Add(new MultiShape());
                if (daltaNixConfig.ShapesEnabler.Points) weldShapes.Add(new Points());
                if (daltaNixConfig.ShapesEnabler.ActionControl) weldShapes.Add(new ActionControl());
                // The alignment object shape is added unconditionally, so weldShapes always holds
                // at least one entry.
                weldShapes.Add(new AlignmentObjectShape());

                // Disable the close button on the X so that they don't think it will
                // close the whole program
                DLLImports.EnableMenuItem(DLLImports.GetSystemMenu(this.Handle, false), SC_CLOSE,
                                         (uint)(exitToolStripMenuItem.Enabled ? 0 : 1));
                // Called after weldShapes is complete so the tool menu items reflect the enabled
                // shapes.
                updateToolMenuItems();


                string weldParametersFile, cognexInitMessage;
                CognexLibraryInitializer.TryInitializeCognexLibraries(out cognexInitMessage);

                UpdateSplashScreen(Resources.SplashLoadingWeldParameters);
                weldParametersFile = Path.Combine(GetAccessibleFolder(), @"WeldParameters.xml");
                // When the file is missing, Globals.WeldParameters keeps whatever it held before
                // this point.
                if (File.Exists(weldParametersFile))
                    Globals.WeldParameters = HelperMethods.DeserializeWeldParameters(weldParametersFile);

                // Guarantees the fast-mode and default entries exist even if the loaded file lacks
                // them. Each is a default WeldingData keyed by its own WeldName, and existing
                // entries are never overwritten.
                if (!Globals.WeldParameters.Keys.Contains<string>(FastModeString))
                {
                    //Add weld parametres for fast mode
                    WeldingData weldingData = new WeldingData();
                    weldingData.WeldName = FastModeString;

                    Globals.WeldParameters.Add(weldingData.WeldName, weldingData);
                }
                if (!Globals.WeldParameters.Keys.Contains<string>(DefaultString))
                {
                    //Add weld parameters for Default, used to switch between active weld modes (weld pulse shapes)
                    WeldingData weldingData = new WeldingData();
                    weldingData.WeldName = DefaultString;

                    Globals.WeldParameters.Add(weldingData.WeldName, weldingData);
                }

                // Pushes an initial connection status to the UI before any connection attempt is
                // made.
                ScanControllerConnectionUpdate(new ConnectionStatusChangedArgs());

                // A scanner name given on the command line overrides the saved last-connected
                // controller. The special value "bypassconnect" clears both, so no automatic
                // connection follows.
                if (!string.IsNullOrEmpty(scannerNameArg))
                {
                    if (scannerNameArg == "bypassconnect")
                    {
                        scannerNameArg = string.Empty;
                        DaltaNixConfig.Settings.LastConnectedScanController = string.Empty;
                    }
                    else
                    {
                        DaltaNixConfig.Settings.LastConnectedScanController = scannerNameArg;
                    }
                }

                if (!string.IsNullOrEmpty(DaltaNixConfig.Settings.LastConnectedScanController))
                {
                    // Queue a request to connect to the last connected scan controller
                    // if ask upon startup is enabled, thenask user for confirmation to connect

                    bool proceed = true;

                    // Outcomes: No with "don't ask again" forgets the controller, No alone skips
                    // only this start, and Yes with "don't ask again" keeps the controller but
                    // stops future prompts. The prompt flag and any cleared name are saved
                    // immediately.
                    if (DaltaNixConfig.Settings.LastConnectedOnStartupPrompt)
                    {
                        OperatorInputDialog opDialog = new OperatorInputDialog();
                        opDialog.ShowDontAskAgain = true;
                        opDialog.Buttons = MessageBoxButtons.YesNo;
                        opDialog.MessageIcon = MessageBoxIcon.Exclamation; //yellow exclamation
                        opDialog.Message = string.Format(Resources.ConnectLastConnectedPrompt, DaltaNixConfig.Settings.LastConnectedScanController);
                        opDialog.MoveToBottomOf = Splasher.FormHandle;

                        if (opDialog.ShowDialog() == DialogResult.No)
                        {
                            proceed = false;
                        }

                        if (opDialog.DontAskAgain && !proceed)
                        {
                            DaltaNixConfig.Settings.LastConnectedScanController = ""; //forget last connected scan controller
                        }

                        DaltaNixConfig.Settings.LastConnectedOnStartupPrompt = !opDialog.DontAskAgain;
                        SaveConfiguration();
                    }
                    else
                    {
                        proceed = true; //no prompt if ask at startup is not enabled
                    }

                    //if controller specified as command line argument, always connect to it
                    if(!string.IsNullOrEmpty(scannerNameArg))
                    {
                        proceed = true;
                    }
                    
                    if (proceed)
                    {
                        UpdateSplashScreen(string.Format(Resources.SplashConnectingToScanner, ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(DaltaNixConfig.Settings.LastConnectedScanController)));
                        // Connecting runs on a thread-pool thread so loading continues. Status
                        // changes it causes reach the form through the ConnectionStatusChanged
                        // handler.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.scanControllersWindow.scanControllers1.Connect), new ConnectStateObject(DaltaNixConfig.Settings.LastConnectedScanController, true));
                        Logger.TraceInformation(this, string.Empty, string.Format("Connecting to the scan controller - {0}", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(DaltaNixConfig.Settings.LastConnectedScanController)));
                    }

                    //handle default/initial connection status - for cases where connection status changes before
                    //main window has loaded
                    if (pendingConnectionStatusChange != null)
                    {
                        ScanControllers1_ConnectionStatusChanged(null, pendingConnectionStatusChange);
                        pendingConnectionStatusChange = null;
                    }
                }

                // Stylize all the non-primary instances
                if (!PrimaryInstance)
                {
                    LogMsg(Resources.NotAPrimaryInstance, EventsMsgType.Error);
                    toolStripButtonOptions.Visible = false;
                    optionsToolStripMenuItem.Visible = false;
                    toolStripStatusLabelNonPrimaryInstance.Visible = true;
                    // The count includes every process running under this assembly's name, this
                    // one included, and fills the label's format placeholder.
                    int procCount = Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name).Length;
                    toolStripStatusLabelNonPrimaryInstance.Text = string.Format(toolStripStatusLabelNonPrimaryInstance.Text, procCount);
                }

                UpdateSplashScreen(Resources.SplashInitComplete);
                // The splash screen is closed before Activate so the main form can take focus.
                Splasher.Close();

                // This is needed to activate full-screen mode correctly in EyeshotGraphics
                Activate();

                UpdateDirtySensorFromConfig();
                // Problem reporting is offered only when a report DLL path is configured.
                if (string.IsNullOrEmpty(ProblemReporter.ProblemReportDllPath))
                    reportAProblemToolStripMenuItem.Visible = false;


                // Fieldbus mode with any interface board other than Fieldbus triggers a logged
                // warning and a dialog, but loading continues.
                if (this.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode && this.DaltaNixConfig.Settings.InterfaceBoard != InterfaceBoards.Fieldbus)
                {
                    LogMsg(Resources.WrongInterfaceboardForFieldbus, EventsMsgType.Warning);
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        Resources.WrongInterfaceboardForFieldbus);
                }

                toolStripStatusLabelFieldbusControlMode.Visible = this.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode;

                // The LDD and ZSense switches are copied from settings into globals so other code
                // can read them without the config object.
                Globals.LDDEnable = daltaNixConfig.Settings.EnableLDDIntegration;
                Globals.ZSenseEnable = daltaNixConfig.Settings.EnableZSense;
                SetToolStripButtonLDDEnableRecordingVisibility(Globals.LDDEnable);
                // Each toolbar drop-down item and its matching main-menu item get the same tag
                // constant, so code that reads tags treats both copies as one command.
                toolStripDropDownButtonRobot.Tag = ROBOT_MENU_TAG;
                robotToolStripMenuItem.Tag = ROBOT_MENU_TAG;
                connectToolStripMenuItem2.Tag = ROBOT_CONNECT_TAG;
                connectToolStripMenuItem3.Tag = ROBOT_CONNECT_TAG;
                simulatedTrajectoryToolStripMenuItem.Tag = SIMULATED_TRAJECTORY_DROPDOWN_TAG;
                simulatedTrajectoryToolStripMenuItemViewMenu.Tag = SIMULATED_TRAJECTORY_DROPDOWN_TAG;
                editSimulatedTrajectoryToolStripMenuItem1.Tag = SIMULATED_TRAJECTORY_EDIT_TAG;
                editSimulatedTrajectoryToolStripMenuItemViewMenu.Tag = SIMULATED_TRAJECTORY_EDIT_TAG;
                saveToRobotFileToolStripMenuItem.Tag = SIMULATED_TRAJECTORY_SAVE_TO_ROBOT_FILE_TAG;
                saveToRobotFileToolStripMenuItemViewMenu.Tag = SIMULATED_TRAJECTORY_SAVE_TO_ROBOT_FILE_TAG;
                getTrajectoryToolStripMenuItem1.Tag = ROBOT_GET_TRAJECTORY_TAG;
                getTrajectoryToolStripMenuItem.Tag = ROBOT_GET_TRAJECTORY_TAG;
                loadTrajectoryToolStripMenuItem.Tag = ROBOT_LOAD_TRAJECTORY_TAG;
                loadTrajectoryToolStripMenuItem1.Tag = ROBOT_LOAD_TRAJECTORY_TAG;
                clearTrajectoryToolStripMenuItem.Tag = ROBOT_CLEAR_TRAJECTORY_TAG;
                clearTrajectoryToolStripMenuItem1.Tag = ROBOT_CLEAR_TRAJECTORY_TAG;
                analyzeTrajectoryToolStripMenuItem.Tag = ROBOT_ANALYZE_TRAJECTORY_TAG;
                analyzeTrajectoryToolStripMenuItem1.Tag = ROBOT_ANALYZE_TRAJECTORY_TAG;
                headCoordinateViewToolStripMenuItem.Tag = ROBOT_HEAD_VIEW_TAG;
                headCoordinateViewToolStripMenuItem1.Tag = ROBOT_HEAD_VIEW_TAG;
                startRobotTrackingToolStripMenuItem.Tag = ROBOT_TRACKING_TAG;
                startRobotTrackingToolStripMenuItem1.Tag = ROBOT_TRACKING_TAG;
                robotCalibrationToolStripMenuItem.Tag = ROBOT_CALIBRATION_TAG;
                robotCalibrationToolStripMenuItem1.Tag = ROBOT_CALIBRATION_TAG;
                disconnectToolStripMenuItem2.Tag = ROBOT_DISCONNECT_TAG;
                disconnectToolStripMenuItem3.Tag = ROBOT_DISCONNECT_TAG;

                SetToolStripButtonLDDEnableRecordingVisibility(DaltaNixConfig.Settings.EnableLDDIntegration);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }

            UpdateStatusBarStatus(Resources.Idle);
        }

        /// <summary>
        /// The three values become FOV width, FOV height and rotation, in that order. The operator
        /// must confirm them, and the prompt also shows the current flip settings.
        /// </summary>
        private void MainForm_ShowCalibrationResultsEvent(float t, float u, float v)
        {
            if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, string.Format(Resources.ApplyCamaraCalibrationConfirmation, t, u, v, daltaNixConfig.CameraSettings.FlipHorizontal.ToString(), daltaNixConfig.CameraSettings.FlipVertical.ToString()), true) == DialogResult.Yes)
            {
                daltaNixConfig.CameraSettings.CameraFOVWidth = t;
                daltaNixConfig.CameraSettings.CameraFOVHeight = u;
                daltaNixConfig.CameraSettings.CameraRotation = v;
                // On confirmation, the new width and height also become the calibrated maximum
                // FOV, and any user crop is reset to 0 pixels.
                daltaNixConfig.CameraSettings.CalibratedMaxFOVWidthMm = t;
                daltaNixConfig.CameraSettings.CalibratedMaxFOVHeightMm = u;
                daltaNixConfig.CameraSettings.UserCropWidthPx = 0;
                daltaNixConfig.CameraSettings.UserCropHeightPx = 0;
                // The same calibrated size and crop reset are written to the shared data interface
                // camera properties, so both copies stay in step before the options are saved.
                CameraProperties cameraProperties = DataInterface.Instance.Configuration.CameraProperties;
                cameraProperties.CalibratedMaxFOVWidthMm = t;
                cameraProperties.CalibratedMaxFOVHeightMm = u;
                cameraProperties.UserCropWidthPx = 0;
                cameraProperties.UserCropHeightPx = 0;
                SaveAppOptions();
            }
        }
    }
}
