using DigitalRune.Windows.Docking;
using FirmwareUpdateUtilities.Interfaces;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Security;
using SCEmuConfig.Interfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable CA2213 // Disposable fields should be disposed
#pragma warning disable CA1052 // Static holder types should be Static or NotInheritable
#pragma warning disable CA1822 // Mark members as static
#pragma warning disable S1066 // Mergeable "if" statements should be combined
#pragma warning disable IDE0051 // Remove unused private members
#pragma warning disable S3237 // "value" contextual keyword should be used for "set" methods
#pragma warning disable S2701 // "bool" literals should not be used in comparisons
#pragma warning disable S2333 // Redundant modifiers should not be used
#pragma warning disable S2953 // Methods named "Dispose" should implement "IDisposable.Dispose"

namespace DaltaNix
{
    /// <summary>
    /// This is a partial class that is a placeholder for our UI form Here we define the layout of the UI form
    /// </summary>
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        #region Windows UI

        /// <summary>
        /// Builds the menus, tool bar, dock panel and status bar of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.menuStripDaltaNix = new CustomMenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.loginToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.newPartToolStripMenuItem = new ToolStripMenuItem();
            this.clearToolStripMenuItem = new ToolStripMenuItem();
            this.exportToolStripMenuItem = new ToolStripMenuItem();
            this.exportToCSVToolStripMenuItem = new ToolStripMenuItem();
            this.exportToXMLToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.printToolStripMenuItem1 = new ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new ToolStripMenuItem();
            this.pageSetupToolStripMenuItem = new ToolStripMenuItem();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.recentFilesToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.undoToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.PasteToolStripMenuItem = new ToolStripMenuItem();
            this.usersToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.logsToolStripMenuItem = new ToolStripMenuItem();
            this.dataToolStripMenuItem = new ToolStripMenuItem();
            this.jobsToolStripMenuItem = new ToolStripMenuItem();
            this.scanControllersToolStripMenuItem = new ToolStripMenuItem();
            this.laserStatusToolStripMenuItem = new ToolStripMenuItem();
            this.tCPLogsToolStripMenuItem = new ToolStripMenuItem();
            this.systemStatusToolStripMenuItem = new ToolStripMenuItem();
            this.eventStatusToolStripMenuItem = new ToolStripMenuItem();
            this.statusBytesToolStripMenuItem = new ToolStripMenuItem();
            this.waitEventStatusToolStripMenuItem = new ToolStripMenuItem();
            this.warningToolStripMenuItem = new ToolStripMenuItem();
            this.registersToolStripMenuItem = new ToolStripMenuItem();
            this.transformsToolStripMenuItem = new ToolStripMenuItem();
            this.overviewToolStripMenuItem = new ToolStripMenuItem();
            this.iOToolStripMenuItem = new ToolStripMenuItem();
            this.dirtySensorToolStripMenuItem = new ToolStripMenuItem();
            this.stagePositionsToolStripMenuItem = new ToolStripMenuItem();
            this.fieldbusToolStripMenuItem = new ToolStripMenuItem();
            this.definitionToolStripMenuItem = new ToolStripMenuItem();
            this.fieldbusDiagnosticWindowToolStripMenuItem = new ToolStripMenuItem();
            this.robotToolStripMenuItem = new ToolStripMenuItem();
            this.connectToolStripMenuItem3 = new ToolStripMenuItem();
            this.userFrameSetupToolStripMenuItem1 = new ToolStripMenuItem();
            this.simulatedTrajectoryToolStripMenuItemViewMenu = new ToolStripMenuItem();
            this.editSimulatedTrajectoryToolStripMenuItemViewMenu = new ToolStripMenuItem();
            this.saveToRobotFileToolStripMenuItemViewMenu = new ToolStripMenuItem();
            this.getTrajectoryToolStripMenuItem = new ToolStripMenuItem();
            this.loadTrajectoryToolStripMenuItem1 = new ToolStripMenuItem();
            this.clearTrajectoryToolStripMenuItem1 = new ToolStripMenuItem();
            this.analyzeTrajectoryToolStripMenuItem1 = new ToolStripMenuItem();
            this.headCoordinateViewToolStripMenuItem1 = new ToolStripMenuItem();
            this.startRobotTrackingToolStripMenuItem1 = new ToolStripMenuItem();
            this.robotCalibrationToolStripMenuItem1 = new ToolStripMenuItem();
            this.disconnectToolStripMenuItem3 = new ToolStripMenuItem();
            this.cameraToolStripMenuItem = new ToolStripMenuItem();
            this.setupToolStripMenuItem = new ToolStripMenuItem();
            this.connectToolStripMenuItem = new ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new ToolStripMenuItem();
            this.startToolStripMenuItem = new ToolStripMenuItem();
            this.stopToolStripMenuItem = new ToolStripMenuItem();
            this.scanToolStripMenuItem1 = new ToolStripMenuItem();
            this.scanPartialZoomToolStripMenuItem1 = new ToolStripMenuItem();
            this.scanPartialToolStripMenuItem1 = new ToolStripMenuItem();
            this.clearScanToolStripMenuItem1 = new ToolStripMenuItem();
            this.viewWindowToolStripMenuItem = new ToolStripMenuItem();
            this.calibrateFindFocusToolStripMenuItem1 = new ToolStripMenuItem();
            this.getFocusToolStripMenuItem = new ToolStripMenuItem();
            this.calibrateCameraFOVToolStripMenuItem1 = new ToolStripMenuItem();
            this.pLCToolStripMenuItem = new ToolStripMenuItem();
            this.connectToolStripMenuItemPLCView = new ToolStripMenuItem();
            this.disconnectToolStripMenuItemPLCView = new ToolStripMenuItem();
            this.stageToolStripMenuItem = new ToolStripMenuItem();
            this.startStageTrackingToolStripMenuItem = new ToolStripMenuItem();
            this.monitorToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.clipboardToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.weldParametersToolStripMenuItem = new ToolStripMenuItem();
            this.alarmManagerToolStripMenuItem = new ToolStripMenuItem();
            this.pointAndShootDefaultsToolStripMenuItem = new ToolStripMenuItem();
            this.initActionsToolStripMenuItem = new ToolStripMenuItem();
            this.loopGroupActionsToolStripMenuItem = new ToolStripMenuItem();
            this.preProcessActionsToolStripMenuItem = new ToolStripMenuItem();
            this.postProcessActionsToolStripMenuItem = new ToolStripMenuItem();
            this.imageDatabaseViewerToolStripMenuItem = new ToolStripMenuItem();
            this.resetLayoutToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.startWeldingToolStripMenuItem = new ToolStripMenuItem();
            this.toggleGuideLaserToolStripMenuItem = new ToolStripMenuItem();
            this.toggleFocusGuideLaserToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemAlignmentObjectsTest = new ToolStripMenuItem();
            this.toolStripMenuItemAlignmentObjectsTestLoop = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.scannerToolStripMenuItem = new ToolStripMenuItem();
            this.initializeScannerToolStripMenuItem = new ToolStripMenuItem();
            this.resetFeedbackToolStripMenuItem = new ToolStripMenuItem();
            this.maintenanceScannerToolStripMenuItem = new ToolStripMenuItem();
            this.configureEmulatorToolStripMenuItem = new ToolStripMenuItem();
            this.updateFirmwareToolStripMenuItem = new ToolStripMenuItem();
            this.applyRPMToolStripMenuItem = new ToolStripMenuItem();
            this.monitorScannerWoLockToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator21 = new ToolStripSeparator();
            this.storedJobsToolStripMenuItem = new ToolStripMenuItem();
            this.jobCommandsToolStripMenuItem = new ToolStripMenuItem();
            this.startToolStripMenuItem3 = new ToolStripMenuItem();
            this.pauseToolStripMenuItem1 = new ToolStripMenuItem();
            this.removeAllStoredJobsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator16 = new ToolStripSeparator();
            this.rotaryConfigurationToolStripMenuItem1 = new ToolStripMenuItem();
            this.enableRotaryConfToolStripMenuItem = new ToolStripMenuItem();
            this.disableRotaryConfToolStripMenuItem = new ToolStripMenuItem();
            this.stageMotionToolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripSeparator17 = new ToolStripSeparator();
            this.laserOnMonitorTrainingStatusToolStripMenuItem = new ToolStripMenuItem();
            this.galvoPositionErrorToolStripMenuItem = new ToolStripMenuItem();
            this.enableGalvoPositionErrorToolStripMenuItem = new ToolStripMenuItem();
            this.disableGalvoPositionErrorToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator19 = new ToolStripSeparator();
            this.toolStripSeparator18 = new ToolStripSeparator();
            this.lDDToolStripMenuItem = new ToolStripMenuItem();
            this.enableRecordingToolStripMenuItem = new ToolStripMenuItem();
            this.getSelectedWeldLengthToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.windowToolStripMenuItem = new ToolStripMenuItem();
            this.languageToolStripMenuItem = new ToolStripMenuItem();
            this.englishToolStripMenuItem = new ToolStripMenuItem();
            this.russianToolStripMenuItem = new ToolStripMenuItem();
            this.chineseToolStripMenuItem = new ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new ToolStripMenuItem();
            this.spanishToolStripMenuItem = new ToolStripMenuItem();
            this.koreanToolStripMenuItem = new ToolStripMenuItem();
            this.germanToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.manualToolStripMenuItem = new ToolStripMenuItem();
            this.reportAProblemToolStripMenuItem = new ToolStripMenuItem();
            this.recoverScannerToolStripMenuItem = new ToolStripMenuItem();
            this.releaseNotesToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMain = new CustomToolStrip();
            this.toolStripButtonNew = new ToolStripButton();
            this.toolStripButtonCreateGroup = new ToolStripButton();
            this.toolStripButtonOpen = new ToolStripButton();
            this.toolStripButtonClose = new ToolStripButton();
            this.toolStripButtonSave = new ToolStripButton();
            this.toolStripButtonSaveAs = new ToolStripButton();
            this.toolStripButtonOptions = new ToolStripButton();
            this.toolStripButtonClear = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButtonCopy = new ToolStripButton();
            this.toolStripButtonPaste = new ToolStripButton();
            this.toolStripButtonUndo = new ToolStripButton();
            this.toolStripButtonDeleteWeld = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonLogin = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripButtonLDDEnableRecording = new ToolStripButton();
            this.toolStripSeparator20 = new ToolStripSeparator();
            this.toolStripButtonStartWelding = new ToolStripButton();
            this.toolStripButtonToggleGuide = new ToolStripButton();
            this.toolStripButtonToggleFocusGuide = new ToolStripButton();
            this.toolStripButtonAlignmentObjectsTest = new ToolStripButton();
            this.toolStripButtonAlignmentObjectsTestLoop = new ToolStripButton();
            this.toolStripButtonParkAt = new ToolStripButton();
            this.toolStripDropDownButtonCamera = new ToolStripDropDownButton();
            this.setupToolStripMenuItem1 = new ToolStripMenuItem();
            this.connectToolStripMenuItem1 = new ToolStripMenuItem();
            this.disconnectToolStripMenuItem1 = new ToolStripMenuItem();
            this.startToolStripMenuItem1 = new ToolStripMenuItem();
            this.stopToolStripMenuItem1 = new ToolStripMenuItem();
            this.scanToolStripMenuItem = new ToolStripMenuItem();
            this.scanPartialZoomToolStripMenuItem = new ToolStripMenuItem();
            this.scanPartialToolStripMenuItem = new ToolStripMenuItem();
            this.clearScanToolStripMenuItem = new ToolStripMenuItem();
            this.viewWindowToolStripMenuItem1 = new ToolStripMenuItem();
            this.calibrateCameraFOVToolStripMenuItem = new ToolStripMenuItem();
            this.calibrateCrosshairOffsetToolStripMenuItem = new ToolStripMenuItem();
            this.calibrateFindFocusToolStripMenuItem = new ToolStripMenuItem();
            this.focusToolStripMenuItem = new ToolStripMenuItem();
            this.getFocusForShapeToolStripMenuItem = new ToolStripMenuItem();
            this.captureAFrameToolStripMenuItem = new ToolStripMenuItem();
            this.imageDatabaseToolStripMenuItem = new ToolStripMenuItem();
            this.alignmentObjectsToolStripMenuItem = new ToolStripMenuItem();
            this.initializeAndConnectToolStripMenuItem = new ToolStripMenuItem();
            this.disconnectToolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripButtonScannerInitialize = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripDropDownButtonRobot = new ToolStripDropDownButton();
            this.connectToolStripMenuItem2 = new ToolStripMenuItem();
            this.userFrameSetupToolStripMenuItem = new ToolStripMenuItem();
            this.simulatedTrajectoryToolStripMenuItem = new ToolStripMenuItem();
            this.editSimulatedTrajectoryToolStripMenuItem1 = new ToolStripMenuItem();
            this.saveToRobotFileToolStripMenuItem = new ToolStripMenuItem();
            this.getTrajectoryToolStripMenuItem1 = new ToolStripMenuItem();
            this.loadTrajectoryToolStripMenuItem = new ToolStripMenuItem();
            this.clearTrajectoryToolStripMenuItem = new ToolStripMenuItem();
            this.analyzeTrajectoryToolStripMenuItem = new ToolStripMenuItem();
            this.headCoordinateViewToolStripMenuItem = new ToolStripMenuItem();
            this.startRobotTrackingToolStripMenuItem = new ToolStripMenuItem();
            this.robotCalibrationToolStripMenuItem = new ToolStripMenuItem();
            this.disconnectToolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripDropDownButtonPLC = new ToolStripDropDownButton();
            this.connectToolStripMenuItemPLCToolBar = new ToolStripMenuItem();
            this.disconnectToolStripMenuItemPLCToolBar = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButtonSelectNone = new ToolStripButton();
            this.toolStripButtonSelectByPick = new ToolStripButton();
            this.toolStripButtonSelectByRectangle = new ToolStripButton();
            this.toolStripButtonResize = new ToolStripButton();
            this.toolStripDropDownButtonWeldShapeDisplayMode = new ToolStripDropDownButton();
            this.showAllToolStripMenuItem = new ToolStripMenuItem();
            this.showSelectedOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.showOutputToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripButtonShowProjectionVolume = new ToolStripButton();
            this.toolStripButtonWorldView = new ToolStripButton();
            this.toolStripButtonGridSnap = new ToolStripButton();
            this.toolStripButtonShowCurveDirection = new ToolStripButton();
            this.toolStripButtonShowVertices = new ToolStripButton();
            this.toolStripButtonShowFirstAndLastVector = new ToolStripButton();
            this.toolStripButtonShowTriad = new ToolStripButton();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.dockPanel = new DockPanel();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabelUserLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabelUser = new ToolStripStatusLabel();
            this.toolStripStatusLabelGroupLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabelGroup = new ToolStripStatusLabel();
            this.toolStripStatusLabelUnitLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabelUnit = new ToolStripStatusLabel();
            this.toolStripStatusLabelNonPrimaryInstance = new ToolStripStatusLabel();
            this.toolStripStatusLabelFieldbusControlMode = new ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new ToolStripStatusLabel();
            this.toolStripStatusLabelVersion = new ToolStripStatusLabel();
            this.openFileDlg = new OpenFileDialog();
            this.DaltaNixSecurity1 = new DaltaNixSecurity(this.components);
            this.showRegionToolStripMenuItem = new ToolStripMenuItem();
            this.showImageToolStripMenuItem = new ToolStripMenuItem();
            this.menuStripDaltaNix.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.dockPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStripDaltaNix
            //
            this.menuStripDaltaNix.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.menuStripDaltaNix, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.menuStripDaltaNix, new Function[1]);
            this.menuStripDaltaNix.ImageScalingSize = new Size(20, 20);
            this.menuStripDaltaNix.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStripDaltaNix, "menuStripDaltaNix");
            this.menuStripDaltaNix.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStripDaltaNix.Name = "menuStripDaltaNix";
            //
            // fileToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.fileToolStripMenuItem, true);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.toolStripSeparator10,
            this.loginToolStripMenuItem,
            this.toolStripSeparator14,
            this.newPartToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator11,
            this.printToolStripMenuItem1,
            this.toolStripSeparator12,
            this.recentFilesToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.fileToolStripMenuItem, new Function[1]);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            //
            // newToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.newToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.newToolStripMenuItem, new Function[] { Function.Add_Job });
            this.newToolStripMenuItem.Image = Resources.NewFile;
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
            //
            // openToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.openToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.openToolStripMenuItem, new Function[] { Function.Open_Job });
            this.openToolStripMenuItem.Image = Resources.OpenFile;
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            //
            // saveToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.saveToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.saveToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.saveToolStripMenuItem.Image = Resources.SaveFile;
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            //
            // saveAsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.saveAsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.saveAsToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.saveAsToolStripMenuItem.Image = Resources.SaveAs;
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new EventHandler(this.saveAsToolStripMenuItem_Click);
            //
            // closeToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.closeToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.closeToolStripMenuItem, new Function[] { Function.Close_Job });
            this.closeToolStripMenuItem.Image = Resources.Close;
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolStripMenuItem_Click);
            //
            // closeAllToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.closeAllToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.closeAllToolStripMenuItem, new Function[] { Function.Close_Job });
            this.closeAllToolStripMenuItem.Image = Resources.CloseeAll;
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            resources.ApplyResources(this.closeAllToolStripMenuItem, "closeAllToolStripMenuItem");
            this.closeAllToolStripMenuItem.Click += new EventHandler(this.closeAllToolStripMenuItem_Click);
            //
            // toolStripSeparator10
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator10, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator10, new Function[1]);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            //
            // loginToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.loginToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.loginToolStripMenuItem, new Function[1]);
            this.loginToolStripMenuItem.Image = Resources.Login;
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            resources.ApplyResources(this.loginToolStripMenuItem, "loginToolStripMenuItem");
            this.loginToolStripMenuItem.Click += new EventHandler(this.loginToolStripMenuItem_Click);
            //
            // toolStripSeparator14
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator14, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator14, new Function[1]);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            //
            // newPartToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.newPartToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.newPartToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.newPartToolStripMenuItem.Image = Resources.CreateGroup;
            resources.ApplyResources(this.newPartToolStripMenuItem, "newPartToolStripMenuItem");
            this.newPartToolStripMenuItem.Name = "newPartToolStripMenuItem";
            this.newPartToolStripMenuItem.Click += new EventHandler(this.newPartToolStripMenuItem_Click);
            //
            // clearToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.clearToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.clearToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.clearToolStripMenuItem.Image = Resources.Clear;
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Click += new EventHandler(this.clearToolStripMenuItem_Click);
            //
            // exportToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.exportToolStripMenuItem, true);
            this.exportToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.exportToCSVToolStripMenuItem,
            this.exportToXMLToolStripMenuItem1});
            this.DaltaNixSecurity1.SetFunctionGroup(this.exportToolStripMenuItem, new Function[1]);
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            //
            // exportToCSVToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.exportToCSVToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.exportToCSVToolStripMenuItem, new Function[1]);
            this.exportToCSVToolStripMenuItem.Name = "exportToCSVToolStripMenuItem";
            resources.ApplyResources(this.exportToCSVToolStripMenuItem, "exportToCSVToolStripMenuItem");
            this.exportToCSVToolStripMenuItem.Click += new EventHandler(this.exportToCSVToolStripMenuItem_Click);
            //
            // exportToXMLToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.exportToXMLToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.exportToXMLToolStripMenuItem1, new Function[1]);
            this.exportToXMLToolStripMenuItem1.Name = "exportToXMLToolStripMenuItem1";
            resources.ApplyResources(this.exportToXMLToolStripMenuItem1, "exportToXMLToolStripMenuItem1");
            this.exportToXMLToolStripMenuItem1.Click += new EventHandler(this.exportToXMLToolStripMenuItem_Click);
            //
            // toolStripSeparator11
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator11, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator11, new Function[1]);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            //
            // printToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.printToolStripMenuItem1, true);
            this.printToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.printPreviewToolStripMenuItem,
            this.pageSetupToolStripMenuItem,
            this.printToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.printToolStripMenuItem1, new Function[1]);
            this.printToolStripMenuItem1.Image = Resources.Print;
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            resources.ApplyResources(this.printToolStripMenuItem1, "printToolStripMenuItem1");
            this.printToolStripMenuItem1.Click += new EventHandler(this.printToolStripMenuItem1_Click);
            //
            // printPreviewToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.printPreviewToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.printPreviewToolStripMenuItem, new Function[1]);
            this.printPreviewToolStripMenuItem.Image = Resources.PrintPreview;
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            resources.ApplyResources(this.printPreviewToolStripMenuItem, "printPreviewToolStripMenuItem");
            this.printPreviewToolStripMenuItem.Click += new EventHandler(this.printPreviewToolStripMenuItem_Click);
            //
            // pageSetupToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.pageSetupToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.pageSetupToolStripMenuItem, new Function[1]);
            this.pageSetupToolStripMenuItem.Image = Resources.PageSetup;
            this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
            resources.ApplyResources(this.pageSetupToolStripMenuItem, "pageSetupToolStripMenuItem");
            this.pageSetupToolStripMenuItem.Click += new EventHandler(this.pageSetupToolStripMenuItem_Click);
            //
            // printToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.printToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.printToolStripMenuItem, new Function[1]);
            this.printToolStripMenuItem.Image = Resources.Print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);
            //
            // toolStripSeparator12
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator12, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator12, new Function[1]);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            //
            // recentFilesToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.recentFilesToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.recentFilesToolStripMenuItem, new Function[] { Function.Open_Job });
            resources.ApplyResources(this.recentFilesToolStripMenuItem, "recentFilesToolStripMenuItem");
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            //
            // exitToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.exitToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.exitToolStripMenuItem, new Function[] { Function.Software_Exit });
            this.exitToolStripMenuItem.Image = Resources.Exit;
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            //
            // editToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.editToolStripMenuItem, true);
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.usersToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.editToolStripMenuItem, new Function[1]);
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            //
            // undoToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.undoToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.undoToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.undoToolStripMenuItem.Image = Resources.Undo;
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Click += new EventHandler(this.undoToolStripMenuItem_Click);
            //
            // copyToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.copyToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.copyToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.copyToolStripMenuItem.Image = Resources.Copy;
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            //
            // PasteToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.PasteToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.PasteToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.PasteToolStripMenuItem.Image = Resources.Paste;
            resources.ApplyResources(this.PasteToolStripMenuItem, "PasteToolStripMenuItem");
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Click += new EventHandler(this.PasteToolStripMenuItem_Click);
            //
            // usersToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.usersToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.usersToolStripMenuItem, new Function[1]);
            this.usersToolStripMenuItem.Image = Resources.Login;
            this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
            resources.ApplyResources(this.usersToolStripMenuItem, "usersToolStripMenuItem");
            this.usersToolStripMenuItem.Click += new EventHandler(this.usersToolStripMenuItem_Click);
            //
            // viewToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.viewToolStripMenuItem, true);
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.logsToolStripMenuItem,
            this.dataToolStripMenuItem,
            this.jobsToolStripMenuItem,
            this.scanControllersToolStripMenuItem,
            this.laserStatusToolStripMenuItem,
            this.tCPLogsToolStripMenuItem,
            this.systemStatusToolStripMenuItem,
            this.fieldbusDiagnosticWindowToolStripMenuItem,
            this.robotToolStripMenuItem,
            this.cameraToolStripMenuItem,
            this.pLCToolStripMenuItem,
            this.stageToolStripMenuItem,
            this.monitorToolStripMenuItem,
            this.toolStripSeparator8,
            this.clipboardToolStripMenuItem,
            this.toolStripSeparator15,
            this.optionsToolStripMenuItem,
            this.weldParametersToolStripMenuItem,
            this.alarmManagerToolStripMenuItem,
            this.pointAndShootDefaultsToolStripMenuItem,
            this.imageDatabaseViewerToolStripMenuItem,
            this.resetLayoutToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.viewToolStripMenuItem, new Function[1]);
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            //
            // logsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.logsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.logsToolStripMenuItem, new Function[1]);
            this.logsToolStripMenuItem.Name = "logsToolStripMenuItem";
            resources.ApplyResources(this.logsToolStripMenuItem, "logsToolStripMenuItem");
            this.logsToolStripMenuItem.Click += new EventHandler(this.logsToolStripMenuItem_Click);
            //
            // dataToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.dataToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.dataToolStripMenuItem, new Function[1]);
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            resources.ApplyResources(this.dataToolStripMenuItem, "dataToolStripMenuItem");
            this.dataToolStripMenuItem.Click += new EventHandler(this.dataToolStripMenuItem_Click);
            //
            // jobsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.jobsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.jobsToolStripMenuItem, new Function[1]);
            this.jobsToolStripMenuItem.Name = "jobsToolStripMenuItem";
            resources.ApplyResources(this.jobsToolStripMenuItem, "jobsToolStripMenuItem");
            this.jobsToolStripMenuItem.Click += new EventHandler(this.jobsToolStripMenuItem_Click);
            //
            // scanControllersToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scanControllersToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.scanControllersToolStripMenuItem, new Function[1]);
            this.scanControllersToolStripMenuItem.Name = "scanControllersToolStripMenuItem";
            resources.ApplyResources(this.scanControllersToolStripMenuItem, "scanControllersToolStripMenuItem");
            this.scanControllersToolStripMenuItem.Click += new EventHandler(this.scanlControllersToolStripMenuItem_Click);
            //
            // laserStatusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.laserStatusToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.laserStatusToolStripMenuItem, new Function[1]);
            this.laserStatusToolStripMenuItem.Name = "laserStatusToolStripMenuItem";
            resources.ApplyResources(this.laserStatusToolStripMenuItem, "laserStatusToolStripMenuItem");
            this.laserStatusToolStripMenuItem.Click += new EventHandler(this.laserStatusToolStripMenuItem_Click);
            //
            // tCPLogsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.tCPLogsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tCPLogsToolStripMenuItem, new Function[1]);
            this.tCPLogsToolStripMenuItem.Name = "tCPLogsToolStripMenuItem";
            resources.ApplyResources(this.tCPLogsToolStripMenuItem, "tCPLogsToolStripMenuItem");
            this.tCPLogsToolStripMenuItem.Click += new EventHandler(this.tCPLogsToolStripMenuItem_Click);
            //
            // systemStatusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.systemStatusToolStripMenuItem, true);
            this.systemStatusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.eventStatusToolStripMenuItem,
            this.statusBytesToolStripMenuItem,
            this.waitEventStatusToolStripMenuItem,
            this.warningToolStripMenuItem,
            this.registersToolStripMenuItem,
            this.transformsToolStripMenuItem,
            this.overviewToolStripMenuItem,
            this.iOToolStripMenuItem,
            this.dirtySensorToolStripMenuItem,
            this.stagePositionsToolStripMenuItem,
            this.fieldbusToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.systemStatusToolStripMenuItem, new Function[1]);
            this.systemStatusToolStripMenuItem.Name = "systemStatusToolStripMenuItem";
            resources.ApplyResources(this.systemStatusToolStripMenuItem, "systemStatusToolStripMenuItem");
            this.systemStatusToolStripMenuItem.Click += new EventHandler(this.systemStatusToolStripMenuItem_Click);
            //
            // eventStatusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.eventStatusToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.eventStatusToolStripMenuItem, new Function[1]);
            this.eventStatusToolStripMenuItem.Name = "eventStatusToolStripMenuItem";
            resources.ApplyResources(this.eventStatusToolStripMenuItem, "eventStatusToolStripMenuItem");
            this.eventStatusToolStripMenuItem.Click += new EventHandler(this.eventStatusToolStripMenuItem_Click);
            //
            // statusBytesToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.statusBytesToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.statusBytesToolStripMenuItem, new Function[1]);
            this.statusBytesToolStripMenuItem.Name = "statusBytesToolStripMenuItem";
            resources.ApplyResources(this.statusBytesToolStripMenuItem, "statusBytesToolStripMenuItem");
            this.statusBytesToolStripMenuItem.Click += new EventHandler(this.statusBytesToolStripMenuItem_Click);
            //
            // waitEventStatusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.waitEventStatusToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.waitEventStatusToolStripMenuItem, new Function[1]);
            this.waitEventStatusToolStripMenuItem.Name = "waitEventStatusToolStripMenuItem";
            resources.ApplyResources(this.waitEventStatusToolStripMenuItem, "waitEventStatusToolStripMenuItem");
            this.waitEventStatusToolStripMenuItem.Click += new EventHandler(this.waitEventStatusToolStripMenuItem_Click);
            //
            // warningToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.warningToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.warningToolStripMenuItem, new Function[1]);
            this.warningToolStripMenuItem.Name = "warningToolStripMenuItem";
            resources.ApplyResources(this.warningToolStripMenuItem, "warningToolStripMenuItem");
            this.warningToolStripMenuItem.Click += new EventHandler(this.warningToolStripMenuItem_Click);
            //
            // registersToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.registersToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.registersToolStripMenuItem, new Function[1]);
            this.registersToolStripMenuItem.Name = "registersToolStripMenuItem";
            resources.ApplyResources(this.registersToolStripMenuItem, "registersToolStripMenuItem");
            this.registersToolStripMenuItem.Click += new EventHandler(this.registersToolStripMenuItem_Click);
            //
            // transformsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.transformsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.transformsToolStripMenuItem, new Function[1]);
            this.transformsToolStripMenuItem.Name = "transformsToolStripMenuItem";
            resources.ApplyResources(this.transformsToolStripMenuItem, "transformsToolStripMenuItem");
            this.transformsToolStripMenuItem.Click += new EventHandler(this.transformsToolStripMenuItem_Click);
            //
            // overviewToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.overviewToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.overviewToolStripMenuItem, new Function[1]);
            this.overviewToolStripMenuItem.Name = "overviewToolStripMenuItem";
            resources.ApplyResources(this.overviewToolStripMenuItem, "overviewToolStripMenuItem");
            this.overviewToolStripMenuItem.Click += new EventHandler(this.overviewToolStripMenuItem_Click);
            //
            // iOToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.iOToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.iOToolStripMenuItem, new Function[1]);
            this.iOToolStripMenuItem.Name = "iOToolStripMenuItem";
            resources.ApplyResources(this.iOToolStripMenuItem, "iOToolStripMenuItem");
            this.iOToolStripMenuItem.Click += new EventHandler(this.iOToolStripMenuItem_Click);
            //
            // dirtySensorToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.dirtySensorToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.dirtySensorToolStripMenuItem, new Function[1]);
            this.dirtySensorToolStripMenuItem.Name = "dirtySensorToolStripMenuItem";
            resources.ApplyResources(this.dirtySensorToolStripMenuItem, "dirtySensorToolStripMenuItem");
            this.dirtySensorToolStripMenuItem.Click += new EventHandler(this.dirtySensorToolStripMenuItem_Click);
            //
            // stagePositionsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.stagePositionsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.stagePositionsToolStripMenuItem, new Function[1]);
            this.stagePositionsToolStripMenuItem.Name = "stagePositionsToolStripMenuItem";
            resources.ApplyResources(this.stagePositionsToolStripMenuItem, "stagePositionsToolStripMenuItem");
            this.stagePositionsToolStripMenuItem.Click += new EventHandler(this.stagePositionsToolStripMenuItem_Click);
            //
            // fieldbusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.fieldbusToolStripMenuItem, true);
            this.fieldbusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.definitionToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.fieldbusToolStripMenuItem, new Function[1]);
            this.fieldbusToolStripMenuItem.Name = "fieldbusToolStripMenuItem";
            resources.ApplyResources(this.fieldbusToolStripMenuItem, "fieldbusToolStripMenuItem");
            //
            // definitionToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.definitionToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.definitionToolStripMenuItem, new Function[1]);
            this.definitionToolStripMenuItem.Name = "definitionToolStripMenuItem";
            resources.ApplyResources(this.definitionToolStripMenuItem, "definitionToolStripMenuItem");
            this.definitionToolStripMenuItem.Click += new EventHandler(this.definitionToolStripMenuItem_Click);
            //
            // fieldbusDiagnosticWindowToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.fieldbusDiagnosticWindowToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.fieldbusDiagnosticWindowToolStripMenuItem, new Function[1]);
            this.fieldbusDiagnosticWindowToolStripMenuItem.Name = "fieldbusDiagnosticWindowToolStripMenuItem";
            resources.ApplyResources(this.fieldbusDiagnosticWindowToolStripMenuItem, "fieldbusDiagnosticWindowToolStripMenuItem");
            this.fieldbusDiagnosticWindowToolStripMenuItem.Click += new EventHandler(this.fieldbusDiagnosticWindowToolStripMenuItem_Click);
            //
            // robotToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.robotToolStripMenuItem, true);
            this.robotToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.connectToolStripMenuItem3,
            this.userFrameSetupToolStripMenuItem1,
            this.simulatedTrajectoryToolStripMenuItemViewMenu,
            this.getTrajectoryToolStripMenuItem,
            this.loadTrajectoryToolStripMenuItem1,
            this.clearTrajectoryToolStripMenuItem1,
            this.analyzeTrajectoryToolStripMenuItem1,
            this.headCoordinateViewToolStripMenuItem1,
            this.startRobotTrackingToolStripMenuItem1,
            this.robotCalibrationToolStripMenuItem1,
            this.disconnectToolStripMenuItem3});
            this.DaltaNixSecurity1.SetFunctionGroup(this.robotToolStripMenuItem, new Function[] { Function.Process_Options });
            this.robotToolStripMenuItem.Image = Resources.Robot1;
            this.robotToolStripMenuItem.Name = "robotToolStripMenuItem";
            resources.ApplyResources(this.robotToolStripMenuItem, "robotToolStripMenuItem");
            //
            // connectToolStripMenuItem3
            //
            this.DaltaNixSecurity1.SetCanEnable(this.connectToolStripMenuItem3, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.connectToolStripMenuItem3, new Function[] { Function.Robot_Connect });
            this.connectToolStripMenuItem3.Name = "connectToolStripMenuItem3";
            resources.ApplyResources(this.connectToolStripMenuItem3, "connectToolStripMenuItem3");
            this.connectToolStripMenuItem3.Click += new EventHandler(this.connectToolStripMenuItem3_Click);
            //
            // userFrameSetupToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.userFrameSetupToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.userFrameSetupToolStripMenuItem1, new Function[1]);
            this.userFrameSetupToolStripMenuItem1.Name = "userFrameSetupToolStripMenuItem1";
            resources.ApplyResources(this.userFrameSetupToolStripMenuItem1, "userFrameSetupToolStripMenuItem1");
            this.userFrameSetupToolStripMenuItem1.Click += new EventHandler(this.userFrameSetupToolStripMenuItem1_Click);
            //
            // simulatedTrajectoryToolStripMenuItemViewMenu
            //
            this.DaltaNixSecurity1.SetCanEnable(this.simulatedTrajectoryToolStripMenuItemViewMenu, true);
            this.simulatedTrajectoryToolStripMenuItemViewMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.editSimulatedTrajectoryToolStripMenuItemViewMenu,
            this.saveToRobotFileToolStripMenuItemViewMenu});
            this.DaltaNixSecurity1.SetFunctionGroup(this.simulatedTrajectoryToolStripMenuItemViewMenu, new Function[1]);
            this.simulatedTrajectoryToolStripMenuItemViewMenu.Name = "simulatedTrajectoryToolStripMenuItemViewMenu";
            resources.ApplyResources(this.simulatedTrajectoryToolStripMenuItemViewMenu, "simulatedTrajectoryToolStripMenuItemViewMenu");
            //
            // editSimulatedTrajectoryToolStripMenuItemViewMenu
            //
            this.DaltaNixSecurity1.SetCanEnable(this.editSimulatedTrajectoryToolStripMenuItemViewMenu, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.editSimulatedTrajectoryToolStripMenuItemViewMenu, new Function[1]);
            this.editSimulatedTrajectoryToolStripMenuItemViewMenu.Name = "editSimulatedTrajectoryToolStripMenuItemViewMenu";
            resources.ApplyResources(this.editSimulatedTrajectoryToolStripMenuItemViewMenu, "editSimulatedTrajectoryToolStripMenuItemViewMenu");
            this.editSimulatedTrajectoryToolStripMenuItemViewMenu.Click += new EventHandler(this.editSimulatedTrajectoryToolStripMenuItemViewMenu_Click);
            //
            // saveToRobotFileToolStripMenuItemViewMenu
            //
            this.DaltaNixSecurity1.SetCanEnable(this.saveToRobotFileToolStripMenuItemViewMenu, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.saveToRobotFileToolStripMenuItemViewMenu, new Function[] { Function.Simulated_Robot_Trajectory_Modify });
            this.saveToRobotFileToolStripMenuItemViewMenu.Name = "saveToRobotFileToolStripMenuItemViewMenu";
            resources.ApplyResources(this.saveToRobotFileToolStripMenuItemViewMenu, "saveToRobotFileToolStripMenuItemViewMenu");
            this.saveToRobotFileToolStripMenuItemViewMenu.Click += new EventHandler(this.saveToRobotFileToolStripMenuItemViewMenu_Click);
            //
            // getTrajectoryToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.getTrajectoryToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.getTrajectoryToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.getTrajectoryToolStripMenuItem.Name = "getTrajectoryToolStripMenuItem";
            resources.ApplyResources(this.getTrajectoryToolStripMenuItem, "getTrajectoryToolStripMenuItem");
            this.getTrajectoryToolStripMenuItem.Click += new EventHandler(this.getTrajectoryToolStripMenuItem_Click);
            //
            // loadTrajectoryToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.loadTrajectoryToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.loadTrajectoryToolStripMenuItem1, new Function[] { Function.Robot_Trajectory_Load });
            this.loadTrajectoryToolStripMenuItem1.Name = "loadTrajectoryToolStripMenuItem1";
            resources.ApplyResources(this.loadTrajectoryToolStripMenuItem1, "loadTrajectoryToolStripMenuItem1");
            this.loadTrajectoryToolStripMenuItem1.Click += new EventHandler(this.loadTrajectoryToolStripMenuItem1_Click);
            //
            // clearTrajectoryToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.clearTrajectoryToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.clearTrajectoryToolStripMenuItem1, new Function[] { Function.Edit_Job });
            this.clearTrajectoryToolStripMenuItem1.Name = "clearTrajectoryToolStripMenuItem1";
            resources.ApplyResources(this.clearTrajectoryToolStripMenuItem1, "clearTrajectoryToolStripMenuItem1");
            this.clearTrajectoryToolStripMenuItem1.Click += new EventHandler(this.clearTrajectoryToolStripMenuItem1_Click);
            //
            // analyzeTrajectoryToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.analyzeTrajectoryToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.analyzeTrajectoryToolStripMenuItem1, new Function[1]);
            this.analyzeTrajectoryToolStripMenuItem1.Name = "analyzeTrajectoryToolStripMenuItem1";
            resources.ApplyResources(this.analyzeTrajectoryToolStripMenuItem1, "analyzeTrajectoryToolStripMenuItem1");
            this.analyzeTrajectoryToolStripMenuItem1.Click += new EventHandler(this.analyzeTrajectoryToolStripMenuItem1_Click);
            //
            // headCoordinateViewToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.headCoordinateViewToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.headCoordinateViewToolStripMenuItem1, new Function[] { Function.Edit_Job });
            this.headCoordinateViewToolStripMenuItem1.Name = "headCoordinateViewToolStripMenuItem1";
            resources.ApplyResources(this.headCoordinateViewToolStripMenuItem1, "headCoordinateViewToolStripMenuItem1");
            this.headCoordinateViewToolStripMenuItem1.Click += new EventHandler(this.headCoordinateViewToolStripMenuItem1_Click);
            //
            // startRobotTrackingToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.startRobotTrackingToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.startRobotTrackingToolStripMenuItem1, new Function[] { Function.Robot_Tracking });
            this.startRobotTrackingToolStripMenuItem1.Name = "startRobotTrackingToolStripMenuItem1";
            resources.ApplyResources(this.startRobotTrackingToolStripMenuItem1, "startRobotTrackingToolStripMenuItem1");
            this.startRobotTrackingToolStripMenuItem1.Click += new EventHandler(this.startRobotTrackingToolStripMenuItem1_Click);
            //
            // robotCalibrationToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.robotCalibrationToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.robotCalibrationToolStripMenuItem1, new Function[] { Function.Robot_Calibration });
            this.robotCalibrationToolStripMenuItem1.Name = "robotCalibrationToolStripMenuItem1";
            resources.ApplyResources(this.robotCalibrationToolStripMenuItem1, "robotCalibrationToolStripMenuItem1");
            this.robotCalibrationToolStripMenuItem1.Click += new EventHandler(this.robotCalibrationToolStripMenuItem1_Click);
            //
            // disconnectToolStripMenuItem3
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disconnectToolStripMenuItem3, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disconnectToolStripMenuItem3, new Function[1]);
            this.disconnectToolStripMenuItem3.Name = "disconnectToolStripMenuItem3";
            resources.ApplyResources(this.disconnectToolStripMenuItem3, "disconnectToolStripMenuItem3");
            this.disconnectToolStripMenuItem3.Click += new EventHandler(this.disconnectToolStripMenuItem3_Click);
            //
            // cameraToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.cameraToolStripMenuItem, true);
            this.cameraToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.setupToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.scanToolStripMenuItem1,
            this.scanPartialZoomToolStripMenuItem1,
            this.scanPartialToolStripMenuItem1,
            this.clearScanToolStripMenuItem1,
            this.viewWindowToolStripMenuItem,
            this.calibrateFindFocusToolStripMenuItem1,
            this.getFocusToolStripMenuItem,
            this.calibrateCameraFOVToolStripMenuItem1});
            this.DaltaNixSecurity1.SetFunctionGroup(this.cameraToolStripMenuItem, new Function[] { Function.Process_Options });
            this.cameraToolStripMenuItem.Image = Resources.Camera;
            this.cameraToolStripMenuItem.Name = "cameraToolStripMenuItem";
            resources.ApplyResources(this.cameraToolStripMenuItem, "cameraToolStripMenuItem");
            this.cameraToolStripMenuItem.Click += new EventHandler(this.cameraToolStripMenuItem_Click);
            //
            // setupToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.setupToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.setupToolStripMenuItem, new Function[1]);
            this.setupToolStripMenuItem.Image = Resources.CameraSetup;
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            resources.ApplyResources(this.setupToolStripMenuItem, "setupToolStripMenuItem");
            this.setupToolStripMenuItem.Click += new EventHandler(this.setupToolStripMenuItem_Click);
            //
            // connectToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.connectToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.connectToolStripMenuItem, new Function[1]);
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            resources.ApplyResources(this.connectToolStripMenuItem, "connectToolStripMenuItem");
            this.connectToolStripMenuItem.Click += new EventHandler(this.connectToolStripMenuItem_Click);
            //
            // disconnectToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disconnectToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disconnectToolStripMenuItem, new Function[1]);
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            resources.ApplyResources(this.disconnectToolStripMenuItem, "disconnectToolStripMenuItem");
            this.disconnectToolStripMenuItem.Click += new EventHandler(this.disconnectToolStripMenuItem_Click);
            //
            // startToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.startToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.startToolStripMenuItem, new Function[1]);
            this.startToolStripMenuItem.Image = Resources.CameraStart;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            resources.ApplyResources(this.startToolStripMenuItem, "startToolStripMenuItem");
            this.startToolStripMenuItem.Click += new EventHandler(this.startToolStripMenuItem_Click);
            //
            // stopToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.stopToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.stopToolStripMenuItem, new Function[1]);
            this.stopToolStripMenuItem.Image = Resources.CameraStop;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Click += new EventHandler(this.stopToolStripMenuItem_Click);
            //
            // scanToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scanToolStripMenuItem1, true);
            resources.ApplyResources(this.scanToolStripMenuItem1, "scanToolStripMenuItem1");
            this.DaltaNixSecurity1.SetFunctionGroup(this.scanToolStripMenuItem1, new Function[] { Function.Edit_Job });
            this.scanToolStripMenuItem1.Image = Resources.CameraScan;
            this.scanToolStripMenuItem1.Name = "scanToolStripMenuItem1";
            this.scanToolStripMenuItem1.Click += new EventHandler(this.scanToolStripMenuItem1_Click);
            //
            // scanPartialZoomToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scanPartialZoomToolStripMenuItem1, true);
            resources.ApplyResources(this.scanPartialZoomToolStripMenuItem1, "scanPartialZoomToolStripMenuItem1");
            this.DaltaNixSecurity1.SetFunctionGroup(this.scanPartialZoomToolStripMenuItem1, new Function[1]);
            this.scanPartialZoomToolStripMenuItem1.Name = "scanPartialZoomToolStripMenuItem1";
            this.scanPartialZoomToolStripMenuItem1.Click += new EventHandler(this.scanPartialZoomToolStripMenuItem1_Click);
            //
            // scanPartialToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scanPartialToolStripMenuItem1, true);
            resources.ApplyResources(this.scanPartialToolStripMenuItem1, "scanPartialToolStripMenuItem1");
            this.DaltaNixSecurity1.SetFunctionGroup(this.scanPartialToolStripMenuItem1, new Function[] { Function.Edit_Job });
            this.scanPartialToolStripMenuItem1.Image = Resources.CameraScan;
            this.scanPartialToolStripMenuItem1.Name = "scanPartialToolStripMenuItem1";
            this.scanPartialToolStripMenuItem1.Click += new EventHandler(this.scanPartialToolStripMenuItem1_Click);
            //
            // clearScanToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.clearScanToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.clearScanToolStripMenuItem1, new Function[1]);
            this.clearScanToolStripMenuItem1.Name = "clearScanToolStripMenuItem1";
            resources.ApplyResources(this.clearScanToolStripMenuItem1, "clearScanToolStripMenuItem1");
            this.clearScanToolStripMenuItem1.Click += new EventHandler(this.clearScanToolStripMenuItem1_Click);
            //
            // viewWindowToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.viewWindowToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.viewWindowToolStripMenuItem, new Function[1]);
            this.viewWindowToolStripMenuItem.Name = "viewWindowToolStripMenuItem";
            resources.ApplyResources(this.viewWindowToolStripMenuItem, "viewWindowToolStripMenuItem");
            this.viewWindowToolStripMenuItem.Click += new EventHandler(this.viewWindowToolStripMenuItem_Click);
            //
            // calibrateFindFocusToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.calibrateFindFocusToolStripMenuItem1, true);
            resources.ApplyResources(this.calibrateFindFocusToolStripMenuItem1, "calibrateFindFocusToolStripMenuItem1");
            this.DaltaNixSecurity1.SetFunctionGroup(this.calibrateFindFocusToolStripMenuItem1, new Function[1]);
            this.calibrateFindFocusToolStripMenuItem1.Name = "calibrateFindFocusToolStripMenuItem1";
            this.calibrateFindFocusToolStripMenuItem1.Click += new EventHandler(this.calibrateFindFocusToolStripMenuItem1_Click);
            //
            // getFocusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.getFocusToolStripMenuItem, true);
            resources.ApplyResources(this.getFocusToolStripMenuItem, "getFocusToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.getFocusToolStripMenuItem, new Function[1]);
            this.getFocusToolStripMenuItem.Name = "getFocusToolStripMenuItem";
            this.getFocusToolStripMenuItem.Click += new EventHandler(this.getFocusToolStripMenuItem_Click);
            //
            // calibrateCameraFOVToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.calibrateCameraFOVToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.calibrateCameraFOVToolStripMenuItem1, new Function[1]);
            this.calibrateCameraFOVToolStripMenuItem1.Name = "calibrateCameraFOVToolStripMenuItem1";
            resources.ApplyResources(this.calibrateCameraFOVToolStripMenuItem1, "calibrateCameraFOVToolStripMenuItem1");
            this.calibrateCameraFOVToolStripMenuItem1.Click += new EventHandler(this.calibrateCameraFOVToolStripMenuItem1_Click);
            //
            // pLCToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.pLCToolStripMenuItem, true);
            this.pLCToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.connectToolStripMenuItemPLCView,
            this.disconnectToolStripMenuItemPLCView});
            this.DaltaNixSecurity1.SetFunctionGroup(this.pLCToolStripMenuItem, new Function[1]);
            this.pLCToolStripMenuItem.Image = Resources.PLC;
            this.pLCToolStripMenuItem.Name = "pLCToolStripMenuItem";
            resources.ApplyResources(this.pLCToolStripMenuItem, "pLCToolStripMenuItem");
            //
            // connectToolStripMenuItemPLCView
            //
            this.DaltaNixSecurity1.SetCanEnable(this.connectToolStripMenuItemPLCView, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.connectToolStripMenuItemPLCView, new Function[1]);
            this.connectToolStripMenuItemPLCView.Name = "connectToolStripMenuItemPLCView";
            resources.ApplyResources(this.connectToolStripMenuItemPLCView, "connectToolStripMenuItemPLCView");
            this.connectToolStripMenuItemPLCView.Click += new EventHandler(this.connectToolStripMenuItemPLCView_Click);
            //
            // disconnectToolStripMenuItemPLCView
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disconnectToolStripMenuItemPLCView, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disconnectToolStripMenuItemPLCView, new Function[1]);
            this.disconnectToolStripMenuItemPLCView.Name = "disconnectToolStripMenuItemPLCView";
            resources.ApplyResources(this.disconnectToolStripMenuItemPLCView, "disconnectToolStripMenuItemPLCView");
            this.disconnectToolStripMenuItemPLCView.Click += new EventHandler(this.disconnectToolStripMenuItemPLCView_Click);
            //
            // stageToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.stageToolStripMenuItem, true);
            this.stageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.startStageTrackingToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.stageToolStripMenuItem, new Function[1]);
            this.stageToolStripMenuItem.Name = "stageToolStripMenuItem";
            resources.ApplyResources(this.stageToolStripMenuItem, "stageToolStripMenuItem");
            //
            // startStageTrackingToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.startStageTrackingToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.startStageTrackingToolStripMenuItem, new Function[1]);
            this.startStageTrackingToolStripMenuItem.Name = "startStageTrackingToolStripMenuItem";
            resources.ApplyResources(this.startStageTrackingToolStripMenuItem, "startStageTrackingToolStripMenuItem");
            this.startStageTrackingToolStripMenuItem.Click += new EventHandler(this.startStageTrackingToolStripMenuItem_Click);
            //
            // monitorToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.monitorToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.monitorToolStripMenuItem, new Function[1]);
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            resources.ApplyResources(this.monitorToolStripMenuItem, "monitorToolStripMenuItem");
            this.monitorToolStripMenuItem.Click += new EventHandler(this.monitorToolStripMenuItem_Click);
            //
            // toolStripSeparator8
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator8, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator8, new Function[1]);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            //
            // clipboardToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.clipboardToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.clipboardToolStripMenuItem, new Function[1]);
            this.clipboardToolStripMenuItem.Name = "clipboardToolStripMenuItem";
            resources.ApplyResources(this.clipboardToolStripMenuItem, "clipboardToolStripMenuItem");
            this.clipboardToolStripMenuItem.Click += new EventHandler(this.clipboardToolStripMenuItem_Click);
            //
            // toolStripSeparator15
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator15, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator15, new Function[1]);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            //
            // optionsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.optionsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.optionsToolStripMenuItem, new Function[1]);
            this.optionsToolStripMenuItem.Image = Resources.Options;
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
            //
            // weldParametersToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.weldParametersToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.weldParametersToolStripMenuItem, new Function[1]);
            this.weldParametersToolStripMenuItem.Name = "weldParametersToolStripMenuItem";
            resources.ApplyResources(this.weldParametersToolStripMenuItem, "weldParametersToolStripMenuItem");
            this.weldParametersToolStripMenuItem.Click += new EventHandler(this.weldParametersToolStripMenuItem_Click);
            //
            // alarmManagerToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.alarmManagerToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.alarmManagerToolStripMenuItem, new Function[1]);
            this.alarmManagerToolStripMenuItem.Name = "alarmManagerToolStripMenuItem";
            resources.ApplyResources(this.alarmManagerToolStripMenuItem, "alarmManagerToolStripMenuItem");
            this.alarmManagerToolStripMenuItem.Click += new EventHandler(this.alarmManagerToolStripMenuItem_Click);
            //
            // pointAndShootDefaultsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.pointAndShootDefaultsToolStripMenuItem, true);
            this.pointAndShootDefaultsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.initActionsToolStripMenuItem,
            this.loopGroupActionsToolStripMenuItem,
            this.preProcessActionsToolStripMenuItem,
            this.postProcessActionsToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.pointAndShootDefaultsToolStripMenuItem, new Function[1]);
            this.pointAndShootDefaultsToolStripMenuItem.Name = "pointAndShootDefaultsToolStripMenuItem";
            resources.ApplyResources(this.pointAndShootDefaultsToolStripMenuItem, "pointAndShootDefaultsToolStripMenuItem");
            //
            // initActionsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.initActionsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.initActionsToolStripMenuItem, new Function[1]);
            this.initActionsToolStripMenuItem.Name = "initActionsToolStripMenuItem";
            resources.ApplyResources(this.initActionsToolStripMenuItem, "initActionsToolStripMenuItem");
            this.initActionsToolStripMenuItem.Click += new EventHandler(this.initActionsToolStripMenuItem_Click);
            //
            // loopGroupActionsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.loopGroupActionsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.loopGroupActionsToolStripMenuItem, new Function[1]);
            this.loopGroupActionsToolStripMenuItem.Name = "loopGroupActionsToolStripMenuItem";
            resources.ApplyResources(this.loopGroupActionsToolStripMenuItem, "loopGroupActionsToolStripMenuItem");
            this.loopGroupActionsToolStripMenuItem.Click += new EventHandler(this.loopGroupActionsToolStripMenuItem_Click);
            //
            // preProcessActionsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.preProcessActionsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.preProcessActionsToolStripMenuItem, new Function[1]);
            this.preProcessActionsToolStripMenuItem.Name = "preProcessActionsToolStripMenuItem";
            resources.ApplyResources(this.preProcessActionsToolStripMenuItem, "preProcessActionsToolStripMenuItem");
            this.preProcessActionsToolStripMenuItem.Click += new EventHandler(this.preProcessActionsToolStripMenuItem_Click);
            //
            // postProcessActionsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.postProcessActionsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.postProcessActionsToolStripMenuItem, new Function[1]);
            this.postProcessActionsToolStripMenuItem.Name = "postProcessActionsToolStripMenuItem";
            resources.ApplyResources(this.postProcessActionsToolStripMenuItem, "postProcessActionsToolStripMenuItem");
            this.postProcessActionsToolStripMenuItem.Click += new EventHandler(this.postProcessActionsToolStripMenuItem_Click);
            //
            // imageDatabaseViewerToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.imageDatabaseViewerToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.imageDatabaseViewerToolStripMenuItem, new Function[1]);
            this.imageDatabaseViewerToolStripMenuItem.Name = "imageDatabaseViewerToolStripMenuItem";
            resources.ApplyResources(this.imageDatabaseViewerToolStripMenuItem, "imageDatabaseViewerToolStripMenuItem");
            this.imageDatabaseViewerToolStripMenuItem.Click += new EventHandler(this.imageDatabaseViewerToolStripMenuItem_Click);
            //
            // resetLayoutToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.resetLayoutToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.resetLayoutToolStripMenuItem, new Function[] { Function.Reset_Layout });
            this.resetLayoutToolStripMenuItem.Name = "resetLayoutToolStripMenuItem";
            resources.ApplyResources(this.resetLayoutToolStripMenuItem, "resetLayoutToolStripMenuItem");
            this.resetLayoutToolStripMenuItem.Click += new EventHandler(this.resetLayoutToolStripMenuItem_Click);
            //
            // toolsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolsToolStripMenuItem, true);
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.startWeldingToolStripMenuItem,
            this.toggleGuideLaserToolStripMenuItem,
            this.toggleFocusGuideLaserToolStripMenuItem,
            this.toolStripMenuItemAlignmentObjectsTest,
            this.toolStripMenuItemAlignmentObjectsTestLoop,
            this.toolStripSeparator9,
            this.scannerToolStripMenuItem,
            this.toolStripSeparator18,
            this.lDDToolStripMenuItem,
            this.getSelectedWeldLengthToolStripMenuItem,
            this.toolStripSeparator5});
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolsToolStripMenuItem, new Function[1]);
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.toolsToolStripMenuItem.DropDownOpening += new EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
            //
            // startWeldingToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.startWeldingToolStripMenuItem, true);
            resources.ApplyResources(this.startWeldingToolStripMenuItem, "startWeldingToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.startWeldingToolStripMenuItem, new Function[] { Function.Start_Process });
            this.startWeldingToolStripMenuItem.Image = Resources.StartWelding;
            this.startWeldingToolStripMenuItem.Name = "startWeldingToolStripMenuItem";
            this.startWeldingToolStripMenuItem.Click += new EventHandler(this.startWeldingToolStripMenuItem_Click);
            //
            // toggleGuideLaserToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toggleGuideLaserToolStripMenuItem, true);
            resources.ApplyResources(this.toggleGuideLaserToolStripMenuItem, "toggleGuideLaserToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toggleGuideLaserToolStripMenuItem, new Function[1]);
            this.toggleGuideLaserToolStripMenuItem.Image = Resources.GuideLaser;
            this.toggleGuideLaserToolStripMenuItem.Name = "toggleGuideLaserToolStripMenuItem";
            this.toggleGuideLaserToolStripMenuItem.Click += new EventHandler(this.toggleGuideLaserToolStripMenuItem_Click);
            //
            // toggleFocusGuideLaserToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toggleFocusGuideLaserToolStripMenuItem, true);
            resources.ApplyResources(this.toggleFocusGuideLaserToolStripMenuItem, "toggleFocusGuideLaserToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toggleFocusGuideLaserToolStripMenuItem, new Function[1]);
            this.toggleFocusGuideLaserToolStripMenuItem.Image = Resources.FocusGuide;
            this.toggleFocusGuideLaserToolStripMenuItem.Name = "toggleFocusGuideLaserToolStripMenuItem";
            this.toggleFocusGuideLaserToolStripMenuItem.Click += new EventHandler(this.toggleFocusGuideLaserToolStripMenuItem_Click);
            //
            // toolStripMenuItemAlignmentObjectsTest
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripMenuItemAlignmentObjectsTest, true);
            resources.ApplyResources(this.toolStripMenuItemAlignmentObjectsTest, "toolStripMenuItemAlignmentObjectsTest");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripMenuItemAlignmentObjectsTest, new Function[] { Function.Start_Process });
            this.toolStripMenuItemAlignmentObjectsTest.Image = Resources.StartProcessingAOOnly;
            this.toolStripMenuItemAlignmentObjectsTest.Name = "toolStripMenuItemAlignmentObjectsTest";
            this.toolStripMenuItemAlignmentObjectsTest.Click += new EventHandler(this.toolStripMenuItemAlignmentObjectsTest_Click);
            //
            // toolStripMenuItemAlignmentObjectsTestLoop
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripMenuItemAlignmentObjectsTestLoop, true);
            resources.ApplyResources(this.toolStripMenuItemAlignmentObjectsTestLoop, "toolStripMenuItemAlignmentObjectsTestLoop");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripMenuItemAlignmentObjectsTestLoop, new Function[] { Function.Start_Process });
            this.toolStripMenuItemAlignmentObjectsTestLoop.Image = Resources.StartProcessingAOOnlyLoop;
            this.toolStripMenuItemAlignmentObjectsTestLoop.Name = "toolStripMenuItemAlignmentObjectsTestLoop";
            this.toolStripMenuItemAlignmentObjectsTestLoop.Click += new EventHandler(this.toolStripMenuItemAlignmentObjectsTestLoop_Click);
            //
            // toolStripSeparator9
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator9, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator9, new Function[1]);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            //
            // scannerToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scannerToolStripMenuItem, true);
            this.scannerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.initializeScannerToolStripMenuItem,
            this.resetFeedbackToolStripMenuItem,
            this.maintenanceScannerToolStripMenuItem,
            this.configureEmulatorToolStripMenuItem,
            this.updateFirmwareToolStripMenuItem,
            this.applyRPMToolStripMenuItem,
            this.monitorScannerWoLockToolStripMenuItem,
            this.toolStripSeparator21,
            this.storedJobsToolStripMenuItem,
            this.jobCommandsToolStripMenuItem,
            this.toolStripSeparator16,
            this.rotaryConfigurationToolStripMenuItem1,
            this.stageMotionToolStripMenuItem1,
            this.toolStripSeparator17,
            this.laserOnMonitorTrainingStatusToolStripMenuItem,
            this.galvoPositionErrorToolStripMenuItem,
            this.toolStripSeparator19});
            this.DaltaNixSecurity1.SetFunctionGroup(this.scannerToolStripMenuItem, new Function[1]);
            this.scannerToolStripMenuItem.Image = Resources.ScannerGraphic;
            resources.ApplyResources(this.scannerToolStripMenuItem, "scannerToolStripMenuItem");
            this.scannerToolStripMenuItem.Name = "scannerToolStripMenuItem";
            //
            // initializeScannerToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.initializeScannerToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.initializeScannerToolStripMenuItem, new Function[] { Function.Scanner_Initialize });
            this.initializeScannerToolStripMenuItem.Name = "initializeScannerToolStripMenuItem";
            resources.ApplyResources(this.initializeScannerToolStripMenuItem, "initializeScannerToolStripMenuItem");
            this.initializeScannerToolStripMenuItem.Click += new EventHandler(this.initializeToolStripMenuItem_Click);
            //
            // resetFeedbackToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.resetFeedbackToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.resetFeedbackToolStripMenuItem, new Function[] { Function.Reset_Scanner_Feedback });
            this.resetFeedbackToolStripMenuItem.Name = "resetFeedbackToolStripMenuItem";
            resources.ApplyResources(this.resetFeedbackToolStripMenuItem, "resetFeedbackToolStripMenuItem");
            this.resetFeedbackToolStripMenuItem.Click += new EventHandler(this.resetFeedbackToolStripMenuItem_Click);
            //
            // maintenanceScannerToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.maintenanceScannerToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.maintenanceScannerToolStripMenuItem, new Function[1]);
            this.maintenanceScannerToolStripMenuItem.Name = "maintenanceScannerToolStripMenuItem";
            resources.ApplyResources(this.maintenanceScannerToolStripMenuItem, "maintenanceScannerToolStripMenuItem");
            this.maintenanceScannerToolStripMenuItem.Click += new EventHandler(this.maintenanceToolStripMenuItem_Click);
            //
            // configureEmulatorToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.configureEmulatorToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.configureEmulatorToolStripMenuItem, new Function[1]);
            this.configureEmulatorToolStripMenuItem.Name = "configureEmulatorToolStripMenuItem";
            resources.ApplyResources(this.configureEmulatorToolStripMenuItem, "configureEmulatorToolStripMenuItem");
            //
            // updateFirmwareToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.updateFirmwareToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.updateFirmwareToolStripMenuItem, new Function[] { Function.Update_Firmware });
            this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
            resources.ApplyResources(this.updateFirmwareToolStripMenuItem, "updateFirmwareToolStripMenuItem");
            this.updateFirmwareToolStripMenuItem.Click += new EventHandler(this.updateFirmwareToolStripMenuItem_Click);
            //
            // applyRPMToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.applyRPMToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.applyRPMToolStripMenuItem, new Function[] { Function.Update_Firmware });
            this.applyRPMToolStripMenuItem.Name = "applyRPMToolStripMenuItem";
            resources.ApplyResources(this.applyRPMToolStripMenuItem, "applyRPMToolStripMenuItem");
            this.applyRPMToolStripMenuItem.Click += new EventHandler(this.applyRPMToolStripMenuItem_Click);
            //
            // monitorScannerWoLockToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.monitorScannerWoLockToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.monitorScannerWoLockToolStripMenuItem, new Function[1]);
            this.monitorScannerWoLockToolStripMenuItem.Name = "monitorScannerWoLockToolStripMenuItem";
            resources.ApplyResources(this.monitorScannerWoLockToolStripMenuItem, "monitorScannerWoLockToolStripMenuItem");
            //
            // toolStripSeparator21
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator21, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator21, new Function[1]);
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            //
            // storedJobsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.storedJobsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.storedJobsToolStripMenuItem, new Function[1]);
            this.storedJobsToolStripMenuItem.Name = "storedJobsToolStripMenuItem";
            resources.ApplyResources(this.storedJobsToolStripMenuItem, "storedJobsToolStripMenuItem");
            this.storedJobsToolStripMenuItem.Click += new EventHandler(this.storedJobsToolStripMenuItem_Click);
            //
            // jobCommandsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.jobCommandsToolStripMenuItem, true);
            this.jobCommandsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.startToolStripMenuItem3,
            this.pauseToolStripMenuItem1,
            this.removeAllStoredJobsToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.jobCommandsToolStripMenuItem, new Function[1]);
            this.jobCommandsToolStripMenuItem.Name = "jobCommandsToolStripMenuItem";
            resources.ApplyResources(this.jobCommandsToolStripMenuItem, "jobCommandsToolStripMenuItem");
            //
            // startToolStripMenuItem3
            //
            this.DaltaNixSecurity1.SetCanEnable(this.startToolStripMenuItem3, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.startToolStripMenuItem3, new Function[] { Function.Start_Saved_Jobs });
            this.startToolStripMenuItem3.Name = "startToolStripMenuItem3";
            resources.ApplyResources(this.startToolStripMenuItem3, "startToolStripMenuItem3");
            this.startToolStripMenuItem3.Click += new EventHandler(this.startToolStripMenuItem3_Click);
            //
            // pauseToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.pauseToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.pauseToolStripMenuItem1, new Function[] { Function.Pause_Saved_Jobs });
            this.pauseToolStripMenuItem1.Name = "pauseToolStripMenuItem1";
            resources.ApplyResources(this.pauseToolStripMenuItem1, "pauseToolStripMenuItem1");
            this.pauseToolStripMenuItem1.Click += new EventHandler(this.pauseToolStripMenuItem1_Click);
            //
            // removeAllStoredJobsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.removeAllStoredJobsToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.removeAllStoredJobsToolStripMenuItem, new Function[] { Function.Stop_Saved_Jobs });
            this.removeAllStoredJobsToolStripMenuItem.Name = "removeAllStoredJobsToolStripMenuItem";
            resources.ApplyResources(this.removeAllStoredJobsToolStripMenuItem, "removeAllStoredJobsToolStripMenuItem");
            this.removeAllStoredJobsToolStripMenuItem.Click += new EventHandler(this.removeAllStoredJobsToolStripMenuItem_Click);
            //
            // toolStripSeparator16
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator16, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator16, new Function[1]);
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            //
            // rotaryConfigurationToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.rotaryConfigurationToolStripMenuItem1, true);
            this.rotaryConfigurationToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.enableRotaryConfToolStripMenuItem,
            this.disableRotaryConfToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.rotaryConfigurationToolStripMenuItem1, new Function[1]);
            this.rotaryConfigurationToolStripMenuItem1.Name = "rotaryConfigurationToolStripMenuItem1";
            resources.ApplyResources(this.rotaryConfigurationToolStripMenuItem1, "rotaryConfigurationToolStripMenuItem1");
            //
            // enableRotaryConfToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.enableRotaryConfToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.enableRotaryConfToolStripMenuItem, new Function[1]);
            this.enableRotaryConfToolStripMenuItem.Name = "enableRotaryConfToolStripMenuItem";
            resources.ApplyResources(this.enableRotaryConfToolStripMenuItem, "enableRotaryConfToolStripMenuItem");
            this.enableRotaryConfToolStripMenuItem.Click += new EventHandler(this.enableRotaryConfToolStripMenuItem_Click);
            //
            // disableRotaryConfToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disableRotaryConfToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disableRotaryConfToolStripMenuItem, new Function[1]);
            this.disableRotaryConfToolStripMenuItem.Name = "disableRotaryConfToolStripMenuItem";
            resources.ApplyResources(this.disableRotaryConfToolStripMenuItem, "disableRotaryConfToolStripMenuItem");
            this.disableRotaryConfToolStripMenuItem.Click += new EventHandler(this.disableRotaryConfToolStripMenuItem_Click);
            //
            // stageMotionToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.stageMotionToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.stageMotionToolStripMenuItem1, new Function[1]);
            this.stageMotionToolStripMenuItem1.Name = "stageMotionToolStripMenuItem1";
            resources.ApplyResources(this.stageMotionToolStripMenuItem1, "stageMotionToolStripMenuItem1");
            this.stageMotionToolStripMenuItem1.Click += new EventHandler(this.stageMotionToolStripMenuItem1_Click);
            //
            // toolStripSeparator17
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator17, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator17, new Function[1]);
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            //
            // laserOnMonitorTrainingStatusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.laserOnMonitorTrainingStatusToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.laserOnMonitorTrainingStatusToolStripMenuItem, new Function[1]);
            this.laserOnMonitorTrainingStatusToolStripMenuItem.Name = "laserOnMonitorTrainingStatusToolStripMenuItem";
            resources.ApplyResources(this.laserOnMonitorTrainingStatusToolStripMenuItem, "laserOnMonitorTrainingStatusToolStripMenuItem");
            this.laserOnMonitorTrainingStatusToolStripMenuItem.Click += new EventHandler(this.laserOnMonitorTrainingStatusToolStripMenuItem_Click);
            //
            // galvoPositionErrorToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.galvoPositionErrorToolStripMenuItem, true);
            this.galvoPositionErrorToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.enableGalvoPositionErrorToolStripMenuItem,
            this.disableGalvoPositionErrorToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.galvoPositionErrorToolStripMenuItem, new Function[1]);
            this.galvoPositionErrorToolStripMenuItem.Name = "galvoPositionErrorToolStripMenuItem";
            resources.ApplyResources(this.galvoPositionErrorToolStripMenuItem, "galvoPositionErrorToolStripMenuItem");
            this.galvoPositionErrorToolStripMenuItem.DropDownOpening += new EventHandler(this.galvoPositionErrorToolStripMenuItem_DropDownOpening);
            //
            // enableGalvoPositionErrorToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.enableGalvoPositionErrorToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.enableGalvoPositionErrorToolStripMenuItem, new Function[1]);
            this.enableGalvoPositionErrorToolStripMenuItem.Name = "enableGalvoPositionErrorToolStripMenuItem";
            resources.ApplyResources(this.enableGalvoPositionErrorToolStripMenuItem, "enableGalvoPositionErrorToolStripMenuItem");
            this.enableGalvoPositionErrorToolStripMenuItem.Click += new EventHandler(this.enableGalvoPositionErrorToolStripMenuItem_Click);
            //
            // disableGalvoPositionErrorToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disableGalvoPositionErrorToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disableGalvoPositionErrorToolStripMenuItem, new Function[1]);
            this.disableGalvoPositionErrorToolStripMenuItem.Name = "disableGalvoPositionErrorToolStripMenuItem";
            resources.ApplyResources(this.disableGalvoPositionErrorToolStripMenuItem, "disableGalvoPositionErrorToolStripMenuItem");
            this.disableGalvoPositionErrorToolStripMenuItem.Click += new EventHandler(this.disableGalvoPositionErrorToolStripMenuItem_Click);
            //
            // toolStripSeparator19
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator19, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator19, new Function[1]);
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            //
            // toolStripSeparator18
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator18, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator18, new Function[1]);
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            //
            // lDDToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.lDDToolStripMenuItem, true);
            this.lDDToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.enableRecordingToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.lDDToolStripMenuItem, new Function[1]);
            this.lDDToolStripMenuItem.Name = "lDDToolStripMenuItem";
            resources.ApplyResources(this.lDDToolStripMenuItem, "lDDToolStripMenuItem");
            //
            // enableRecordingToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.enableRecordingToolStripMenuItem, true);
            this.enableRecordingToolStripMenuItem.CheckOnClick = true;
            this.DaltaNixSecurity1.SetFunctionGroup(this.enableRecordingToolStripMenuItem, new Function[] { Function.Process_Options });
            this.enableRecordingToolStripMenuItem.Name = "enableRecordingToolStripMenuItem";
            resources.ApplyResources(this.enableRecordingToolStripMenuItem, "enableRecordingToolStripMenuItem");
            this.enableRecordingToolStripMenuItem.Click += new EventHandler(this.enableRecordingToolStripMenuItem_Click);
            //
            // getSelectedWeldLengthToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.getSelectedWeldLengthToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.getSelectedWeldLengthToolStripMenuItem, new Function[1]);
            this.getSelectedWeldLengthToolStripMenuItem.Name = "getSelectedWeldLengthToolStripMenuItem";
            resources.ApplyResources(this.getSelectedWeldLengthToolStripMenuItem, "getSelectedWeldLengthToolStripMenuItem");
            this.getSelectedWeldLengthToolStripMenuItem.Click += new EventHandler(this.getSelectedWeldLengthToolStripMenuItem_Click);
            //
            // toolStripSeparator5
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator5, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator5, new Function[1]);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            //
            // windowToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.windowToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.windowToolStripMenuItem, new Function[1]);
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            resources.ApplyResources(this.windowToolStripMenuItem, "windowToolStripMenuItem");
            this.windowToolStripMenuItem.Click += new EventHandler(this.viewWindowToolStripMenuItem_Click);
            //
            // languageToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.languageToolStripMenuItem, true);
            this.languageToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.russianToolStripMenuItem,
            this.chineseToolStripMenuItem,
            this.japaneseToolStripMenuItem,
            this.portugueseToolStripMenuItem,
            this.spanishToolStripMenuItem,
            this.koreanToolStripMenuItem,
            this.germanToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.languageToolStripMenuItem, new Function[] { Function.Edit_Settings });
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            //
            // englishToolStripMenuItem
            //
            this.englishToolStripMenuItem.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.englishToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.englishToolStripMenuItem, new Function[1]);
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new EventHandler(this.englishToolStripMenuItem_Click);
            //
            // russianToolStripMenuItem
            //
            this.russianToolStripMenuItem.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.russianToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.russianToolStripMenuItem, new Function[1]);
            resources.ApplyResources(this.russianToolStripMenuItem, "russianToolStripMenuItem");
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.Click += new EventHandler(this.russianToolStripMenuItem_Click);
            //
            // chineseToolStripMenuItem
            //
            this.chineseToolStripMenuItem.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.chineseToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.chineseToolStripMenuItem, new Function[1]);
            resources.ApplyResources(this.chineseToolStripMenuItem, "chineseToolStripMenuItem");
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            this.chineseToolStripMenuItem.Click += new EventHandler(this.chineseToolStripMenuItem_Click);
            //
            // japaneseToolStripMenuItem
            //
            this.japaneseToolStripMenuItem.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.japaneseToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.japaneseToolStripMenuItem, new Function[1]);
            resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            this.japaneseToolStripMenuItem.Click += new EventHandler(this.japaneseToolStripMenuItem_Click);
            //
            // portugueseToolStripMenuItem
            //
            this.portugueseToolStripMenuItem.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.portugueseToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.portugueseToolStripMenuItem, new Function[1]);
            resources.ApplyResources(this.portugueseToolStripMenuItem, "portugueseToolStripMenuItem");
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            this.portugueseToolStripMenuItem.Click += new EventHandler(this.portugueseToolStripMenuItem_Click);
            //
            // spanishToolStripMenuItem
            //
            this.spanishToolStripMenuItem.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.spanishToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.spanishToolStripMenuItem, new Function[1]);
            resources.ApplyResources(this.spanishToolStripMenuItem, "spanishToolStripMenuItem");
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            this.spanishToolStripMenuItem.Click += new EventHandler(this.spanishToolStripMenuItem_Click);
            //
            // koreanToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.koreanToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.koreanToolStripMenuItem, new Function[1]);
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            resources.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
            this.koreanToolStripMenuItem.Click += new EventHandler(this.koreanToolStripMenuItem_Click);
            //
            // germanToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.germanToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.germanToolStripMenuItem, new Function[1]);
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
            this.germanToolStripMenuItem.Click += new EventHandler(this.germanToolStripMenuItem_Click);
            //
            // helpToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.helpToolStripMenuItem, true);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.reportAProblemToolStripMenuItem,
            this.recoverScannerToolStripMenuItem,
            this.releaseNotesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.helpToolStripMenuItem, new Function[1]);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            //
            // manualToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.manualToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.manualToolStripMenuItem, new Function[1]);
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            resources.ApplyResources(this.manualToolStripMenuItem, "manualToolStripMenuItem");
            this.manualToolStripMenuItem.Click += new EventHandler(this.manualToolStripMenuItem_Click);
            //
            // reportAProblemToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.reportAProblemToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.reportAProblemToolStripMenuItem, new Function[1]);
            this.reportAProblemToolStripMenuItem.Name = "reportAProblemToolStripMenuItem";
            resources.ApplyResources(this.reportAProblemToolStripMenuItem, "reportAProblemToolStripMenuItem");
            this.reportAProblemToolStripMenuItem.Click += new EventHandler(this.reportAProblemToolStripMenuItem_Click);
            //
            // recoverScannerToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.recoverScannerToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.recoverScannerToolStripMenuItem, new Function[1]);
            this.recoverScannerToolStripMenuItem.Name = "recoverScannerToolStripMenuItem";
            resources.ApplyResources(this.recoverScannerToolStripMenuItem, "recoverScannerToolStripMenuItem");
            this.recoverScannerToolStripMenuItem.Click += new EventHandler(this.recoverScannerToolStripMenuItem_Click);
            //
            // releaseNotesToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.releaseNotesToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.releaseNotesToolStripMenuItem, new Function[1]);
            this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
            resources.ApplyResources(this.releaseNotesToolStripMenuItem, "releaseNotesToolStripMenuItem");
            this.releaseNotesToolStripMenuItem.Click += new EventHandler(this.releaseNotesToolStripMenuItem_Click);
            //
            // aboutToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.aboutToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.aboutToolStripMenuItem, new Function[1]);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // toolStripMain
            //
            this.toolStripMain.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripMain, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripMain, new Function[1]);
            this.toolStripMain.ImageScalingSize = new Size(20, 20);
            this.toolStripMain.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonCreateGroup,
            this.toolStripButtonOpen,
            this.toolStripButtonClose,
            this.toolStripButtonSave,
            this.toolStripButtonSaveAs,
            this.toolStripButtonOptions,
            this.toolStripButtonClear,
            this.toolStripSeparator2,
            this.toolStripSeparator4,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste,
            this.toolStripButtonUndo,
            this.toolStripButtonDeleteWeld,
            this.toolStripSeparator1,
            this.toolStripButtonLogin,
            this.toolStripSeparator7,
            this.toolStripButtonLDDEnableRecording,
            this.toolStripSeparator20,
            this.toolStripButtonStartWelding,
            this.toolStripButtonToggleGuide,
            this.toolStripButtonToggleFocusGuide,
            this.toolStripButtonAlignmentObjectsTest,
            this.toolStripButtonAlignmentObjectsTestLoop,
            this.toolStripButtonParkAt,
            this.toolStripDropDownButtonCamera,
            this.toolStripButtonScannerInitialize,
            this.toolStripSeparator6,
            this.toolStripDropDownButtonRobot,
            this.toolStripDropDownButtonPLC,
            this.toolStripSeparator3,
            this.toolStripButtonSelectNone,
            this.toolStripButtonSelectByPick,
            this.toolStripButtonSelectByRectangle,
            this.toolStripButtonResize,
            this.toolStripDropDownButtonWeldShapeDisplayMode,
            this.toolStripButtonShowProjectionVolume,
            this.toolStripButtonWorldView,
            this.toolStripButtonGridSnap,
            this.toolStripButtonShowCurveDirection,
            this.toolStripButtonShowVertices,
            this.toolStripButtonShowFirstAndLastVector,
            this.toolStripButtonShowTriad,
            this.toolStripSeparator13});
            this.toolStripMain.LayoutStyle = ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = ToolStripRenderMode.System;
            //
            // toolStripButtonNew
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonNew, true);
            this.toolStripButtonNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonNew, new Function[] { Function.Add_Job });
            this.toolStripButtonNew.Image = Resources.NewFile;
            resources.ApplyResources(this.toolStripButtonNew, "toolStripButtonNew");
            this.toolStripButtonNew.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Click += new EventHandler(this.toolStripButtonNew_Click);
            //
            // toolStripButtonCreateGroup
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonCreateGroup, true);
            this.toolStripButtonCreateGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonCreateGroup, new Function[] { Function.Edit_Job });
            this.toolStripButtonCreateGroup.Image = Resources.CreateGroup;
            resources.ApplyResources(this.toolStripButtonCreateGroup, "toolStripButtonCreateGroup");
            this.toolStripButtonCreateGroup.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonCreateGroup.Name = "toolStripButtonCreateGroup";
            this.toolStripButtonCreateGroup.Click += new EventHandler(this.toolStripButtonCreateGroup_Click);
            //
            // toolStripButtonOpen
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonOpen, true);
            this.toolStripButtonOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonOpen, new Function[] { Function.Open_Job });
            this.toolStripButtonOpen.Image = Resources.OpenFile;
            resources.ApplyResources(this.toolStripButtonOpen, "toolStripButtonOpen");
            this.toolStripButtonOpen.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Click += new EventHandler(this.toolStripButtonOpen_Click);
            //
            // toolStripButtonClose
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonClose, true);
            this.toolStripButtonClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonClose, new Function[] { Function.Close_Job });
            this.toolStripButtonClose.Image = Resources.Close;
            resources.ApplyResources(this.toolStripButtonClose, "toolStripButtonClose");
            this.toolStripButtonClose.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Click += new EventHandler(this.toolStripButtonClose_Click);
            //
            // toolStripButtonSave
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonSave, true);
            this.toolStripButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonSave, new Function[] { Function.Edit_Job });
            this.toolStripButtonSave.Image = Resources.SaveFile;
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new EventHandler(this.toolStripButtonSave_Click);
            //
            // toolStripButtonSaveAs
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonSaveAs, true);
            this.toolStripButtonSaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonSaveAs, new Function[] { Function.Edit_Job });
            this.toolStripButtonSaveAs.Image = Resources.SaveAs;
            resources.ApplyResources(this.toolStripButtonSaveAs, "toolStripButtonSaveAs");
            this.toolStripButtonSaveAs.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonSaveAs.Name = "toolStripButtonSaveAs";
            this.toolStripButtonSaveAs.Click += new EventHandler(this.toolStripButtonSaveAs_Click);
            this.toolStripButtonSaveAs.DoubleClick += new EventHandler(this.toolStripButtonSaveAs_DoubleClick);
            //
            // toolStripButtonOptions
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonOptions, true);
            this.toolStripButtonOptions.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonOptions, new Function[1]);
            this.toolStripButtonOptions.Image = Resources.Options;
            resources.ApplyResources(this.toolStripButtonOptions, "toolStripButtonOptions");
            this.toolStripButtonOptions.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonOptions.Name = "toolStripButtonOptions";
            this.toolStripButtonOptions.Click += new EventHandler(this.toolStripButtonOptions_Click);
            //
            // toolStripButtonClear
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonClear, true);
            this.toolStripButtonClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonClear, "toolStripButtonClear");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonClear, new Function[] { Function.Edit_Job });
            this.toolStripButtonClear.Image = Resources.Clear;
            this.toolStripButtonClear.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Click += new EventHandler(this.toolStripButtonClear_Click);
            //
            // toolStripSeparator2
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator2, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator2, new Function[1]);
            this.toolStripSeparator2.Margin = new Padding(5, 1, 0, 2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            //
            // toolStripSeparator4
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator4, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator4, new Function[1]);
            this.toolStripSeparator4.Margin = new Padding(5, 1, 0, 2);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            //
            // toolStripButtonCopy
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonCopy, true);
            this.toolStripButtonCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonCopy, new Function[] { Function.Edit_Job });
            this.toolStripButtonCopy.Image = Resources.Copy;
            resources.ApplyResources(this.toolStripButtonCopy, "toolStripButtonCopy");
            this.toolStripButtonCopy.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Click += new EventHandler(this.toolStripButtonCopy_Click);
            //
            // toolStripButtonPaste
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonPaste, true);
            this.toolStripButtonPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonPaste, new Function[] { Function.Edit_Job });
            this.toolStripButtonPaste.Image = Resources.Paste;
            resources.ApplyResources(this.toolStripButtonPaste, "toolStripButtonPaste");
            this.toolStripButtonPaste.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.toolStripButtonPaste.Click += new EventHandler(this.toolStripButtonPaste_Click);
            //
            // toolStripButtonUndo
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonUndo, true);
            this.toolStripButtonUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonUndo, new Function[] { Function.Edit_Job });
            this.toolStripButtonUndo.Image = Resources.Undo;
            resources.ApplyResources(this.toolStripButtonUndo, "toolStripButtonUndo");
            this.toolStripButtonUndo.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Click += new EventHandler(this.toolStripButtonUndo_Click);
            //
            // toolStripButtonDeleteWeld
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonDeleteWeld, true);
            this.toolStripButtonDeleteWeld.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonDeleteWeld, new Function[] { Function.Edit_Job });
            this.toolStripButtonDeleteWeld.Image = Resources.DeleteWeld;
            resources.ApplyResources(this.toolStripButtonDeleteWeld, "toolStripButtonDeleteWeld");
            this.toolStripButtonDeleteWeld.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonDeleteWeld.Name = "toolStripButtonDeleteWeld";
            this.toolStripButtonDeleteWeld.Click += new EventHandler(this.toolStripButtonDeleteWeld_Click);
            //
            // toolStripSeparator1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator1, new Function[1]);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            //
            // toolStripButtonLogin
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonLogin, true);
            this.toolStripButtonLogin.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonLogin, new Function[1]);
            this.toolStripButtonLogin.Image = Resources.Login;
            resources.ApplyResources(this.toolStripButtonLogin, "toolStripButtonLogin");
            this.toolStripButtonLogin.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonLogin.Name = "toolStripButtonLogin";
            this.toolStripButtonLogin.Click += new EventHandler(this.toolStripButtonLogin_Click);
            //
            // toolStripSeparator7
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator7, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator7, new Function[1]);
            this.toolStripSeparator7.Margin = new Padding(5, 1, 0, 2);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            //
            // toolStripButtonLDDEnableRecording
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonLDDEnableRecording, true);
            this.toolStripButtonLDDEnableRecording.CheckOnClick = true;
            this.toolStripButtonLDDEnableRecording.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLDDEnableRecording, "toolStripButtonLDDEnableRecording");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonLDDEnableRecording, new Function[] { Function.Process_Options });
            this.toolStripButtonLDDEnableRecording.Image = Resources.EnableLDDRecording;
            this.toolStripButtonLDDEnableRecording.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonLDDEnableRecording.Name = "toolStripButtonLDDEnableRecording";
            this.toolStripButtonLDDEnableRecording.Click += new EventHandler(this.toolStripButtonLDDEnableRecording_Click);
            //
            // toolStripSeparator20
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator20, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator20, new Function[1]);
            this.toolStripSeparator20.Margin = new Padding(5, 1, 0, 2);
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            //
            // toolStripButtonStartWelding
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonStartWelding, true);
            this.toolStripButtonStartWelding.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonStartWelding, "toolStripButtonStartWelding");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonStartWelding, new Function[] { Function.Start_Process });
            this.toolStripButtonStartWelding.Image = Resources.StartWelding;
            this.toolStripButtonStartWelding.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonStartWelding.Name = "toolStripButtonStartWelding";
            this.toolStripButtonStartWelding.Click += new EventHandler(this.toolStripButtonStartWelding_Click);
            //
            // toolStripButtonToggleGuide
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonToggleGuide, true);
            this.toolStripButtonToggleGuide.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonToggleGuide, "toolStripButtonToggleGuide");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonToggleGuide, new Function[1]);
            this.toolStripButtonToggleGuide.Image = Resources.GuideLaser;
            this.toolStripButtonToggleGuide.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonToggleGuide.Name = "toolStripButtonToggleGuide";
            this.toolStripButtonToggleGuide.Click += new EventHandler(this.toolStripButtonToggleGuide_Click);
            //
            // toolStripButtonToggleFocusGuide
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonToggleFocusGuide, true);
            this.toolStripButtonToggleFocusGuide.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonToggleFocusGuide, "toolStripButtonToggleFocusGuide");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonToggleFocusGuide, new Function[1]);
            this.toolStripButtonToggleFocusGuide.Image = Resources.FocusGuide;
            this.toolStripButtonToggleFocusGuide.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonToggleFocusGuide.Name = "toolStripButtonToggleFocusGuide";
            this.toolStripButtonToggleFocusGuide.Click += new EventHandler(this.toolStripButtonToggleFocusGuide_Click);
            //
            // toolStripButtonAlignmentObjectsTest
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonAlignmentObjectsTest, true);
            this.toolStripButtonAlignmentObjectsTest.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonAlignmentObjectsTest, "toolStripButtonAlignmentObjectsTest");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonAlignmentObjectsTest, new Function[] { Function.Start_Process });
            this.toolStripButtonAlignmentObjectsTest.Image = Resources.StartProcessingAOOnly;
            this.toolStripButtonAlignmentObjectsTest.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonAlignmentObjectsTest.Name = "toolStripButtonAlignmentObjectsTest";
            this.toolStripButtonAlignmentObjectsTest.Click += new EventHandler(this.toolStripButtonAlignmentObjectsTest_Click);
            //
            // toolStripButtonAlignmentObjectsTestLoop
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonAlignmentObjectsTestLoop, true);
            this.toolStripButtonAlignmentObjectsTestLoop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonAlignmentObjectsTestLoop, "toolStripButtonAlignmentObjectsTestLoop");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonAlignmentObjectsTestLoop, new Function[] { Function.Start_Process });
            this.toolStripButtonAlignmentObjectsTestLoop.Image = Resources.StartProcessingAOOnlyLoop;
            this.toolStripButtonAlignmentObjectsTestLoop.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonAlignmentObjectsTestLoop.Name = "toolStripButtonAlignmentObjectsTestLoop";
            this.toolStripButtonAlignmentObjectsTestLoop.Click += new EventHandler(this.toolStripButtonAlignmentObjectsTestLoop_Click);
            //
            // toolStripButtonParkAt
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonParkAt, true);
            this.toolStripButtonParkAt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonParkAt, "toolStripButtonParkAt");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonParkAt, new Function[1]);
            this.toolStripButtonParkAt.Image = Resources.ParkTo;
            this.toolStripButtonParkAt.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonParkAt.Name = "toolStripButtonParkAt";
            this.toolStripButtonParkAt.Click += new EventHandler(this.toolStripButtonParkAt_Click);
            //
            // toolStripDropDownButtonCamera
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripDropDownButtonCamera, true);
            this.toolStripDropDownButtonCamera.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonCamera.DropDownItems.AddRange(new ToolStripItem[] {
            this.setupToolStripMenuItem1,
            this.connectToolStripMenuItem1,
            this.disconnectToolStripMenuItem1,
            this.startToolStripMenuItem1,
            this.stopToolStripMenuItem1,
            this.scanToolStripMenuItem,
            this.scanPartialZoomToolStripMenuItem,
            this.scanPartialToolStripMenuItem,
            this.clearScanToolStripMenuItem,
            this.viewWindowToolStripMenuItem1,
            this.calibrateCameraFOVToolStripMenuItem,
            this.calibrateCrosshairOffsetToolStripMenuItem,
            this.calibrateFindFocusToolStripMenuItem,
            this.focusToolStripMenuItem,
            this.getFocusForShapeToolStripMenuItem,
            this.captureAFrameToolStripMenuItem,
            this.imageDatabaseToolStripMenuItem,
            this.alignmentObjectsToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripDropDownButtonCamera, new Function[] { Function.Process_Options });
            this.toolStripDropDownButtonCamera.Image = Resources.Camera;
            resources.ApplyResources(this.toolStripDropDownButtonCamera, "toolStripDropDownButtonCamera");
            this.toolStripDropDownButtonCamera.Margin = new Padding(5, 1, 0, 2);
            this.toolStripDropDownButtonCamera.Name = "toolStripDropDownButtonCamera";
            //
            // setupToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.setupToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.setupToolStripMenuItem1, new Function[1]);
            this.setupToolStripMenuItem1.Image = Resources.CameraSetup;
            this.setupToolStripMenuItem1.Name = "setupToolStripMenuItem1";
            resources.ApplyResources(this.setupToolStripMenuItem1, "setupToolStripMenuItem1");
            this.setupToolStripMenuItem1.Click += new EventHandler(this.setupToolStripMenuItem1_Click);
            //
            // connectToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.connectToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.connectToolStripMenuItem1, new Function[1]);
            this.connectToolStripMenuItem1.Name = "connectToolStripMenuItem1";
            resources.ApplyResources(this.connectToolStripMenuItem1, "connectToolStripMenuItem1");
            this.connectToolStripMenuItem1.Click += new EventHandler(this.connectToolStripMenuItem1_Click);
            //
            // disconnectToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disconnectToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disconnectToolStripMenuItem1, new Function[1]);
            this.disconnectToolStripMenuItem1.Name = "disconnectToolStripMenuItem1";
            resources.ApplyResources(this.disconnectToolStripMenuItem1, "disconnectToolStripMenuItem1");
            this.disconnectToolStripMenuItem1.Click += new EventHandler(this.disconnectToolStripMenuItem1_Click);
            //
            // startToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.startToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.startToolStripMenuItem1, new Function[1]);
            this.startToolStripMenuItem1.Image = Resources.CameraStart;
            this.startToolStripMenuItem1.Name = "startToolStripMenuItem1";
            resources.ApplyResources(this.startToolStripMenuItem1, "startToolStripMenuItem1");
            this.startToolStripMenuItem1.Click += new EventHandler(this.startToolStripMenuItem1_Click);
            //
            // stopToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.stopToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.stopToolStripMenuItem1, new Function[1]);
            this.stopToolStripMenuItem1.Image = Resources.CameraStop;
            this.stopToolStripMenuItem1.Name = "stopToolStripMenuItem1";
            resources.ApplyResources(this.stopToolStripMenuItem1, "stopToolStripMenuItem1");
            this.stopToolStripMenuItem1.Click += new EventHandler(this.stopToolStripMenuItem1_Click);
            //
            // scanToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scanToolStripMenuItem, true);
            resources.ApplyResources(this.scanToolStripMenuItem, "scanToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.scanToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.scanToolStripMenuItem.Image = Resources.CameraScan;
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            this.scanToolStripMenuItem.Click += new EventHandler(this.scanToolStripMenuItem_Click);
            //
            // scanPartialZoomToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scanPartialZoomToolStripMenuItem, true);
            resources.ApplyResources(this.scanPartialZoomToolStripMenuItem, "scanPartialZoomToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.scanPartialZoomToolStripMenuItem, new Function[1]);
            this.scanPartialZoomToolStripMenuItem.Name = "scanPartialZoomToolStripMenuItem";
            this.scanPartialZoomToolStripMenuItem.Click += new EventHandler(this.scanPartialZoomToolStripMenuItem_Click);
            //
            // scanPartialToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.scanPartialToolStripMenuItem, true);
            resources.ApplyResources(this.scanPartialToolStripMenuItem, "scanPartialToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.scanPartialToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.scanPartialToolStripMenuItem.Image = Resources.CameraScan;
            this.scanPartialToolStripMenuItem.Name = "scanPartialToolStripMenuItem";
            this.scanPartialToolStripMenuItem.Click += new EventHandler(this.scanPartialToolStripMenuItem_Click);
            //
            // clearScanToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.clearScanToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.clearScanToolStripMenuItem, new Function[1]);
            this.clearScanToolStripMenuItem.Name = "clearScanToolStripMenuItem";
            resources.ApplyResources(this.clearScanToolStripMenuItem, "clearScanToolStripMenuItem");
            this.clearScanToolStripMenuItem.Click += new EventHandler(this.clearScanToolStripMenuItem_Click);
            //
            // viewWindowToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.viewWindowToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.viewWindowToolStripMenuItem1, new Function[1]);
            this.viewWindowToolStripMenuItem1.Name = "viewWindowToolStripMenuItem1";
            resources.ApplyResources(this.viewWindowToolStripMenuItem1, "viewWindowToolStripMenuItem1");
            this.viewWindowToolStripMenuItem1.Click += new EventHandler(this.viewWindowToolStripMenuItem1_Click);
            //
            // calibrateCameraFOVToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.calibrateCameraFOVToolStripMenuItem, true);
            resources.ApplyResources(this.calibrateCameraFOVToolStripMenuItem, "calibrateCameraFOVToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.calibrateCameraFOVToolStripMenuItem, new Function[1]);
            this.calibrateCameraFOVToolStripMenuItem.Name = "calibrateCameraFOVToolStripMenuItem";
            this.calibrateCameraFOVToolStripMenuItem.Click += new EventHandler(this.calibrateCameraFOVToolStripMenuItem_Click);
            //
            // calibrateCrosshairOffsetToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.calibrateCrosshairOffsetToolStripMenuItem, true);
            resources.ApplyResources(this.calibrateCrosshairOffsetToolStripMenuItem, "calibrateCrosshairOffsetToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.calibrateCrosshairOffsetToolStripMenuItem, new Function[1]);
            this.calibrateCrosshairOffsetToolStripMenuItem.Name = "calibrateCrosshairOffsetToolStripMenuItem";
            this.calibrateCrosshairOffsetToolStripMenuItem.Click += new EventHandler(this.calibrateCrosshairOffsetToolStripMenuItem_Click);
            //
            // calibrateFindFocusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.calibrateFindFocusToolStripMenuItem, true);
            resources.ApplyResources(this.calibrateFindFocusToolStripMenuItem, "calibrateFindFocusToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.calibrateFindFocusToolStripMenuItem, new Function[1]);
            this.calibrateFindFocusToolStripMenuItem.Name = "calibrateFindFocusToolStripMenuItem";
            this.calibrateFindFocusToolStripMenuItem.Click += new EventHandler(this.calibrateFindFocusToolStripMenuItem_Click);
            //
            // focusToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.focusToolStripMenuItem, true);
            resources.ApplyResources(this.focusToolStripMenuItem, "focusToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.focusToolStripMenuItem, new Function[1]);
            this.focusToolStripMenuItem.Name = "focusToolStripMenuItem";
            this.focusToolStripMenuItem.Click += new EventHandler(this.focusToolStripMenuItem_Click);
            //
            // getFocusForShapeToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.getFocusForShapeToolStripMenuItem, true);
            resources.ApplyResources(this.getFocusForShapeToolStripMenuItem, "getFocusForShapeToolStripMenuItem");
            this.DaltaNixSecurity1.SetFunctionGroup(this.getFocusForShapeToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.getFocusForShapeToolStripMenuItem.Name = "getFocusForShapeToolStripMenuItem";
            this.getFocusForShapeToolStripMenuItem.Click += new EventHandler(this.getFocusForShapeToolStripMenuItem_Click);
            //
            // captureAFrameToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.captureAFrameToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.captureAFrameToolStripMenuItem, new Function[1]);
            this.captureAFrameToolStripMenuItem.Name = "captureAFrameToolStripMenuItem";
            resources.ApplyResources(this.captureAFrameToolStripMenuItem, "captureAFrameToolStripMenuItem");
            this.captureAFrameToolStripMenuItem.Click += new EventHandler(this.captureAFrameToolStripMenuItem_Click);
            //
            // imageDatabaseToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.imageDatabaseToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.imageDatabaseToolStripMenuItem, new Function[1]);
            this.imageDatabaseToolStripMenuItem.Name = "imageDatabaseToolStripMenuItem";
            resources.ApplyResources(this.imageDatabaseToolStripMenuItem, "imageDatabaseToolStripMenuItem");
            this.imageDatabaseToolStripMenuItem.Click += new EventHandler(this.imageDatabaseToolStripMenuItem_Click);
            //
            // alignmentObjectsToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.alignmentObjectsToolStripMenuItem, true);
            this.alignmentObjectsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.initializeAndConnectToolStripMenuItem,
            this.disconnectToolStripMenuItem4});
            this.DaltaNixSecurity1.SetFunctionGroup(this.alignmentObjectsToolStripMenuItem, new Function[1]);
            this.alignmentObjectsToolStripMenuItem.Name = "alignmentObjectsToolStripMenuItem";
            resources.ApplyResources(this.alignmentObjectsToolStripMenuItem, "alignmentObjectsToolStripMenuItem");
            //
            // initializeAndConnectToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.initializeAndConnectToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.initializeAndConnectToolStripMenuItem, new Function[1]);
            this.initializeAndConnectToolStripMenuItem.Name = "initializeAndConnectToolStripMenuItem";
            resources.ApplyResources(this.initializeAndConnectToolStripMenuItem, "initializeAndConnectToolStripMenuItem");
            this.initializeAndConnectToolStripMenuItem.Click += new EventHandler(this.initializeAndConnectToolStripMenuItem_Click);
            //
            // disconnectToolStripMenuItem4
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disconnectToolStripMenuItem4, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disconnectToolStripMenuItem4, new Function[1]);
            this.disconnectToolStripMenuItem4.Name = "disconnectToolStripMenuItem4";
            resources.ApplyResources(this.disconnectToolStripMenuItem4, "disconnectToolStripMenuItem4");
            this.disconnectToolStripMenuItem4.Click += new EventHandler(this.disconnectToolStripMenuItem4_Click);
            //
            // toolStripButtonScannerInitialize
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonScannerInitialize, true);
            this.toolStripButtonScannerInitialize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonScannerInitialize, "toolStripButtonScannerInitialize");
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonScannerInitialize, new Function[] { Function.Scanner_Initialize });
            this.toolStripButtonScannerInitialize.Image = Resources.Initialize;
            this.toolStripButtonScannerInitialize.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonScannerInitialize.Name = "toolStripButtonScannerInitialize";
            this.toolStripButtonScannerInitialize.Click += new EventHandler(this.toolStripButtonScannerInitialize_Click);
            //
            // toolStripSeparator6
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator6, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator6, new Function[1]);
            this.toolStripSeparator6.Margin = new Padding(5, 1, 0, 2);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            //
            // toolStripDropDownButtonRobot
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripDropDownButtonRobot, true);
            this.toolStripDropDownButtonRobot.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonRobot.DropDownItems.AddRange(new ToolStripItem[] {
            this.connectToolStripMenuItem2,
            this.userFrameSetupToolStripMenuItem,
            this.simulatedTrajectoryToolStripMenuItem,
            this.getTrajectoryToolStripMenuItem1,
            this.loadTrajectoryToolStripMenuItem,
            this.clearTrajectoryToolStripMenuItem,
            this.analyzeTrajectoryToolStripMenuItem,
            this.headCoordinateViewToolStripMenuItem,
            this.startRobotTrackingToolStripMenuItem,
            this.robotCalibrationToolStripMenuItem,
            this.disconnectToolStripMenuItem2});
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripDropDownButtonRobot, new Function[] { Function.Process_Options });
            this.toolStripDropDownButtonRobot.Image = Resources.Robot;
            resources.ApplyResources(this.toolStripDropDownButtonRobot, "toolStripDropDownButtonRobot");
            this.toolStripDropDownButtonRobot.Margin = new Padding(5, 1, 0, 2);
            this.toolStripDropDownButtonRobot.Name = "toolStripDropDownButtonRobot";
            //
            // connectToolStripMenuItem2
            //
            this.DaltaNixSecurity1.SetCanEnable(this.connectToolStripMenuItem2, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.connectToolStripMenuItem2, new Function[] { Function.Robot_Connect });
            this.connectToolStripMenuItem2.Name = "connectToolStripMenuItem2";
            resources.ApplyResources(this.connectToolStripMenuItem2, "connectToolStripMenuItem2");
            this.connectToolStripMenuItem2.Click += new EventHandler(this.connectToolStripMenuItem2_Click);
            //
            // userFrameSetupToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.userFrameSetupToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.userFrameSetupToolStripMenuItem, new Function[1]);
            this.userFrameSetupToolStripMenuItem.Name = "userFrameSetupToolStripMenuItem";
            resources.ApplyResources(this.userFrameSetupToolStripMenuItem, "userFrameSetupToolStripMenuItem");
            this.userFrameSetupToolStripMenuItem.Click += new EventHandler(this.userFrameSetupToolStripMenuItem_Click);
            //
            // simulatedTrajectoryToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.simulatedTrajectoryToolStripMenuItem, true);
            this.simulatedTrajectoryToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.editSimulatedTrajectoryToolStripMenuItem1,
            this.saveToRobotFileToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.simulatedTrajectoryToolStripMenuItem, new Function[1]);
            this.simulatedTrajectoryToolStripMenuItem.Name = "simulatedTrajectoryToolStripMenuItem";
            resources.ApplyResources(this.simulatedTrajectoryToolStripMenuItem, "simulatedTrajectoryToolStripMenuItem");
            //
            // editSimulatedTrajectoryToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.editSimulatedTrajectoryToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.editSimulatedTrajectoryToolStripMenuItem1, new Function[1]);
            this.editSimulatedTrajectoryToolStripMenuItem1.Name = "editSimulatedTrajectoryToolStripMenuItem1";
            resources.ApplyResources(this.editSimulatedTrajectoryToolStripMenuItem1, "editSimulatedTrajectoryToolStripMenuItem1");
            this.editSimulatedTrajectoryToolStripMenuItem1.Click += new EventHandler(this.editToolStripMenuItem1_Click);
            //
            // saveToRobotFileToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.saveToRobotFileToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.saveToRobotFileToolStripMenuItem, new Function[] { Function.Simulated_Robot_Trajectory_Modify });
            this.saveToRobotFileToolStripMenuItem.Name = "saveToRobotFileToolStripMenuItem";
            resources.ApplyResources(this.saveToRobotFileToolStripMenuItem, "saveToRobotFileToolStripMenuItem");
            this.saveToRobotFileToolStripMenuItem.Click += new EventHandler(this.saveToRobotFileToolStripMenuItem_Click);
            //
            // getTrajectoryToolStripMenuItem1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.getTrajectoryToolStripMenuItem1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.getTrajectoryToolStripMenuItem1, new Function[] { Function.Edit_Job });
            this.getTrajectoryToolStripMenuItem1.Name = "getTrajectoryToolStripMenuItem1";
            resources.ApplyResources(this.getTrajectoryToolStripMenuItem1, "getTrajectoryToolStripMenuItem1");
            this.getTrajectoryToolStripMenuItem1.Click += new EventHandler(this.getTrajectoryToolStripMenuItem1_Click);
            //
            // loadTrajectoryToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.loadTrajectoryToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.loadTrajectoryToolStripMenuItem, new Function[] { Function.Robot_Trajectory_Load });
            this.loadTrajectoryToolStripMenuItem.Name = "loadTrajectoryToolStripMenuItem";
            resources.ApplyResources(this.loadTrajectoryToolStripMenuItem, "loadTrajectoryToolStripMenuItem");
            this.loadTrajectoryToolStripMenuItem.Click += new EventHandler(this.loadTrajectoryToolStripMenuItem_Click);
            //
            // clearTrajectoryToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.clearTrajectoryToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.clearTrajectoryToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.clearTrajectoryToolStripMenuItem.Name = "clearTrajectoryToolStripMenuItem";
            resources.ApplyResources(this.clearTrajectoryToolStripMenuItem, "clearTrajectoryToolStripMenuItem");
            this.clearTrajectoryToolStripMenuItem.Click += new EventHandler(this.clearTrajectoryToolStripMenuItem_Click);
            //
            // analyzeTrajectoryToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.analyzeTrajectoryToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.analyzeTrajectoryToolStripMenuItem, new Function[1]);
            this.analyzeTrajectoryToolStripMenuItem.Name = "analyzeTrajectoryToolStripMenuItem";
            resources.ApplyResources(this.analyzeTrajectoryToolStripMenuItem, "analyzeTrajectoryToolStripMenuItem");
            this.analyzeTrajectoryToolStripMenuItem.Click += new EventHandler(this.analyzeTrajectoryToolStripMenuItem_Click);
            //
            // headCoordinateViewToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.headCoordinateViewToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.headCoordinateViewToolStripMenuItem, new Function[] { Function.Edit_Job });
            this.headCoordinateViewToolStripMenuItem.Name = "headCoordinateViewToolStripMenuItem";
            resources.ApplyResources(this.headCoordinateViewToolStripMenuItem, "headCoordinateViewToolStripMenuItem");
            this.headCoordinateViewToolStripMenuItem.Click += new EventHandler(this.headCoordinateViewToolStripMenuItem_Click);
            //
            // startRobotTrackingToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.startRobotTrackingToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.startRobotTrackingToolStripMenuItem, new Function[] { Function.Robot_Tracking });
            this.startRobotTrackingToolStripMenuItem.Name = "startRobotTrackingToolStripMenuItem";
            resources.ApplyResources(this.startRobotTrackingToolStripMenuItem, "startRobotTrackingToolStripMenuItem");
            this.startRobotTrackingToolStripMenuItem.Click += new EventHandler(this.startRobotTrackingToolStripMenuItem_Click);
            //
            // robotCalibrationToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.robotCalibrationToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.robotCalibrationToolStripMenuItem, new Function[] { Function.Robot_Calibration });
            this.robotCalibrationToolStripMenuItem.Name = "robotCalibrationToolStripMenuItem";
            resources.ApplyResources(this.robotCalibrationToolStripMenuItem, "robotCalibrationToolStripMenuItem");
            this.robotCalibrationToolStripMenuItem.Click += new EventHandler(this.robotCalibrationToolStripMenuItem_Click);
            //
            // disconnectToolStripMenuItem2
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disconnectToolStripMenuItem2, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disconnectToolStripMenuItem2, new Function[1]);
            this.disconnectToolStripMenuItem2.Name = "disconnectToolStripMenuItem2";
            resources.ApplyResources(this.disconnectToolStripMenuItem2, "disconnectToolStripMenuItem2");
            this.disconnectToolStripMenuItem2.Click += new EventHandler(this.disconnectToolStripMenuItem2_Click);
            //
            // toolStripDropDownButtonPLC
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripDropDownButtonPLC, true);
            this.toolStripDropDownButtonPLC.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonPLC.DropDownItems.AddRange(new ToolStripItem[] {
            this.connectToolStripMenuItemPLCToolBar,
            this.disconnectToolStripMenuItemPLCToolBar});
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripDropDownButtonPLC, new Function[1]);
            this.toolStripDropDownButtonPLC.Image = Resources.PLC;
            resources.ApplyResources(this.toolStripDropDownButtonPLC, "toolStripDropDownButtonPLC");
            this.toolStripDropDownButtonPLC.Name = "toolStripDropDownButtonPLC";
            //
            // connectToolStripMenuItemPLCToolBar
            //
            this.DaltaNixSecurity1.SetCanEnable(this.connectToolStripMenuItemPLCToolBar, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.connectToolStripMenuItemPLCToolBar, new Function[1]);
            this.connectToolStripMenuItemPLCToolBar.Name = "connectToolStripMenuItemPLCToolBar";
            resources.ApplyResources(this.connectToolStripMenuItemPLCToolBar, "connectToolStripMenuItemPLCToolBar");
            this.connectToolStripMenuItemPLCToolBar.Click += new EventHandler(this.connectToolStripMenuItemPLCToolBar_Click);
            //
            // disconnectToolStripMenuItemPLCToolBar
            //
            this.DaltaNixSecurity1.SetCanEnable(this.disconnectToolStripMenuItemPLCToolBar, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.disconnectToolStripMenuItemPLCToolBar, new Function[1]);
            this.disconnectToolStripMenuItemPLCToolBar.Name = "disconnectToolStripMenuItemPLCToolBar";
            resources.ApplyResources(this.disconnectToolStripMenuItemPLCToolBar, "disconnectToolStripMenuItemPLCToolBar");
            this.disconnectToolStripMenuItemPLCToolBar.Click += new EventHandler(this.disconnectToolStripMenuItemPLCToolBar_Click);
            //
            // toolStripSeparator3
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator3, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator3, new Function[1]);
            this.toolStripSeparator3.Margin = new Padding(5, 1, 0, 2);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            //
            // toolStripButtonSelectNone
            //
            this.toolStripButtonSelectNone.BackColor = SystemColors.Control;
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonSelectNone, true);
            this.toolStripButtonSelectNone.Checked = true;
            this.toolStripButtonSelectNone.CheckState = CheckState.Checked;
            this.toolStripButtonSelectNone.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonSelectNone, new Function[1]);
            this.toolStripButtonSelectNone.Image = Resources.SelectNone;
            resources.ApplyResources(this.toolStripButtonSelectNone, "toolStripButtonSelectNone");
            this.toolStripButtonSelectNone.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonSelectNone.Name = "toolStripButtonSelectNone";
            this.toolStripButtonSelectNone.Click += new EventHandler(this.toolStripButtonSelectNone_Click);
            //
            // toolStripButtonSelectByPick
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonSelectByPick, true);
            this.toolStripButtonSelectByPick.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonSelectByPick, new Function[] { Function.Edit_Job });
            this.toolStripButtonSelectByPick.Image = Resources.SelectByPick2;
            resources.ApplyResources(this.toolStripButtonSelectByPick, "toolStripButtonSelectByPick");
            this.toolStripButtonSelectByPick.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonSelectByPick.Name = "toolStripButtonSelectByPick";
            this.toolStripButtonSelectByPick.Click += new EventHandler(this.toolStripButtonSelectByPick_Click);
            //
            // toolStripButtonSelectByRectangle
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonSelectByRectangle, true);
            this.toolStripButtonSelectByRectangle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonSelectByRectangle, new Function[] { Function.Edit_Job });
            this.toolStripButtonSelectByRectangle.Image = Resources.SelectByRect;
            resources.ApplyResources(this.toolStripButtonSelectByRectangle, "toolStripButtonSelectByRectangle");
            this.toolStripButtonSelectByRectangle.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonSelectByRectangle.Name = "toolStripButtonSelectByRectangle";
            this.toolStripButtonSelectByRectangle.Click += new EventHandler(this.toolStripButtonSelectByRectangle_Click);
            //
            // toolStripButtonResize
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonResize, true);
            this.toolStripButtonResize.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonResize, new Function[] { Function.Edit_Job });
            this.toolStripButtonResize.Image = Resources.Resize;
            resources.ApplyResources(this.toolStripButtonResize, "toolStripButtonResize");
            this.toolStripButtonResize.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonResize.Name = "toolStripButtonResize";
            this.toolStripButtonResize.Click += new EventHandler(this.toolStripButtonResize_Click);
            //
            // toolStripDropDownButtonWeldShapeDisplayMode
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripDropDownButtonWeldShapeDisplayMode, true);
            this.toolStripDropDownButtonWeldShapeDisplayMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonWeldShapeDisplayMode.DropDownItems.AddRange(new ToolStripItem[] {
            this.showAllToolStripMenuItem,
            this.showSelectedOnlyToolStripMenuItem,
            this.showOutputToolStripMenuItem,
            this.showRegionToolStripMenuItem,
            this.showImageToolStripMenuItem});
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripDropDownButtonWeldShapeDisplayMode, new Function[1]);
            resources.ApplyResources(this.toolStripDropDownButtonWeldShapeDisplayMode, "toolStripDropDownButtonWeldShapeDisplayMode");
            this.toolStripDropDownButtonWeldShapeDisplayMode.Name = "toolStripDropDownButtonWeldShapeDisplayMode";
            //
            // showAllToolStripMenuItem
            //
            this.showAllToolStripMenuItem.BackColor = Color.Fuchsia;
            this.DaltaNixSecurity1.SetCanEnable(this.showAllToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.showAllToolStripMenuItem, new Function[1]);
            resources.ApplyResources(this.showAllToolStripMenuItem, "showAllToolStripMenuItem");
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Click += new EventHandler(this.showAllToolStripMenuItem_Click);
            //
            // showSelectedOnlyToolStripMenuItem
            //
            this.showSelectedOnlyToolStripMenuItem.BackColor = Color.Fuchsia;
            this.DaltaNixSecurity1.SetCanEnable(this.showSelectedOnlyToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.showSelectedOnlyToolStripMenuItem, new Function[1]);
            this.showSelectedOnlyToolStripMenuItem.Image = Resources.ShowSelectedOnlyWeldShapes;
            this.showSelectedOnlyToolStripMenuItem.Name = "showSelectedOnlyToolStripMenuItem";
            resources.ApplyResources(this.showSelectedOnlyToolStripMenuItem, "showSelectedOnlyToolStripMenuItem");
            this.showSelectedOnlyToolStripMenuItem.Click += new EventHandler(this.showSelectedOnlyToolStripMenuItem_Click);
            //
            // showOutputToolStripMenuItem
            //
            this.showOutputToolStripMenuItem.BackColor = Color.Fuchsia;
            this.DaltaNixSecurity1.SetCanEnable(this.showOutputToolStripMenuItem, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.showOutputToolStripMenuItem, new Function[1]);
            this.showOutputToolStripMenuItem.Image = Resources.ShowLaserOutputWeldShapes;
            this.showOutputToolStripMenuItem.Name = "showOutputToolStripMenuItem";
            resources.ApplyResources(this.showOutputToolStripMenuItem, "showOutputToolStripMenuItem");
            this.showOutputToolStripMenuItem.Click += new EventHandler(this.showOutputToolStripMenuItem_Click);
            //
            // toolStripButtonShowProjectionVolume
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonShowProjectionVolume, true);
            this.toolStripButtonShowProjectionVolume.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowProjectionVolume.DoubleClickEnabled = true;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonShowProjectionVolume, new Function[1]);
            this.toolStripButtonShowProjectionVolume.Image = Resources.ShowHeadView;
            resources.ApplyResources(this.toolStripButtonShowProjectionVolume, "toolStripButtonShowProjectionVolume");
            this.toolStripButtonShowProjectionVolume.Name = "toolStripButtonShowProjectionVolume";
            this.toolStripButtonShowProjectionVolume.Click += new EventHandler(this.toolStripButtonProjectionVolume_Click);
            //
            // toolStripButtonWorldView
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonWorldView, true);
            this.toolStripButtonWorldView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonWorldView, new Function[1]);
            this.toolStripButtonWorldView.Image = Resources.WorldView;
            resources.ApplyResources(this.toolStripButtonWorldView, "toolStripButtonWorldView");
            this.toolStripButtonWorldView.Name = "toolStripButtonWorldView";
            this.toolStripButtonWorldView.Click += new EventHandler(this.toolStripButtonWorldView_Click);
            //
            // toolStripButtonGridSnap
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonGridSnap, true);
            this.toolStripButtonGridSnap.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonGridSnap, new Function[1]);
            this.toolStripButtonGridSnap.Image = Resources.GridSnap;
            resources.ApplyResources(this.toolStripButtonGridSnap, "toolStripButtonGridSnap");
            this.toolStripButtonGridSnap.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonGridSnap.Name = "toolStripButtonGridSnap";
            this.toolStripButtonGridSnap.Click += new EventHandler(this.toolStripButtonGridSnap_Click);
            //
            // toolStripButtonShowCurveDirection
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonShowCurveDirection, true);
            this.toolStripButtonShowCurveDirection.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonShowCurveDirection, new Function[1]);
            this.toolStripButtonShowCurveDirection.Image = Resources.CurveDirection;
            resources.ApplyResources(this.toolStripButtonShowCurveDirection, "toolStripButtonShowCurveDirection");
            this.toolStripButtonShowCurveDirection.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonShowCurveDirection.Name = "toolStripButtonShowCurveDirection";
            this.toolStripButtonShowCurveDirection.Click += new EventHandler(this.toolStripButtonShowCurveDirection_Click);
            //
            // toolStripButtonShowVertices
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonShowVertices, true);
            this.toolStripButtonShowVertices.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonShowVertices, new Function[1]);
            this.toolStripButtonShowVertices.Image = Resources.Vertices;
            resources.ApplyResources(this.toolStripButtonShowVertices, "toolStripButtonShowVertices");
            this.toolStripButtonShowVertices.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonShowVertices.Name = "toolStripButtonShowVertices";
            this.toolStripButtonShowVertices.Click += new EventHandler(this.toolStripButtonShowVertices_Click);
            //
            // toolStripButtonShowFirstAndLastVector
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonShowFirstAndLastVector, true);
            this.toolStripButtonShowFirstAndLastVector.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonShowFirstAndLastVector, new Function[1]);
            this.toolStripButtonShowFirstAndLastVector.Image = Resources.ShowFirstAndLastVector;
            resources.ApplyResources(this.toolStripButtonShowFirstAndLastVector, "toolStripButtonShowFirstAndLastVector");
            this.toolStripButtonShowFirstAndLastVector.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonShowFirstAndLastVector.Name = "toolStripButtonShowFirstAndLastVector";
            this.toolStripButtonShowFirstAndLastVector.Click += new EventHandler(this.toolStripButtonShowFirstAndLastVector_Click);
            //
            // toolStripButtonShowTriad
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonShowTriad, true);
            this.toolStripButtonShowTriad.Checked = true;
            this.toolStripButtonShowTriad.CheckState = CheckState.Checked;
            this.toolStripButtonShowTriad.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripButtonShowTriad, new Function[1]);
            this.toolStripButtonShowTriad.Image = Resources.Triad;
            resources.ApplyResources(this.toolStripButtonShowTriad, "toolStripButtonShowTriad");
            this.toolStripButtonShowTriad.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButtonShowTriad.Name = "toolStripButtonShowTriad";
            this.toolStripButtonShowTriad.Click += new EventHandler(this.toolStripButtonShowTriad_Click);
            //
            // toolStripSeparator13
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripSeparator13, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripSeparator13, new Function[1]);
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            //
            // dockPanel
            //
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.BackColor = SystemColors.AppWorkspace;
            this.DaltaNixSecurity1.SetCanEnable(this.dockPanel, true);
            this.dockPanel.Controls.Add(this.toolStripMain);
            this.dockPanel.Controls.Add(this.menuStripDaltaNix);
            this.dockPanel.DefaultFloatingWindowSize = new Size(300, 300);
            resources.ApplyResources(this.dockPanel, "dockPanel");
            this.dockPanel.DocumentStyle = DocumentStyle.DockingMdi;
            this.DaltaNixSecurity1.SetFunctionGroup(this.dockPanel, new Function[1]);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.ShowDocumentIcon = true;
            this.dockPanel.ShowScrollButtons = false;
            this.dockPanel.ActiveDocumentChanged += new EventHandler(this.dockPanel_ActiveDocumentChanged);
            //
            // statusStrip1
            //
            this.statusStrip1.BackColor = Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.statusStrip1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.statusStrip1, new Function[1]);
            this.statusStrip1.ImageScalingSize = new Size(20, 20);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabelUserLabel,
            this.toolStripStatusLabelUser,
            this.toolStripStatusLabelGroupLabel,
            this.toolStripStatusLabelGroup,
            this.toolStripStatusLabelUnitLabel,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelUnit,
            this.toolStripStatusLabelNonPrimaryInstance,
            this.toolStripStatusLabelFieldbusControlMode,
            this.toolStripStatusLabelStatus,
            this.toolStripStatusLabelVersion});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            //
            // toolStripStatusLabelUserLabel
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelUserLabel, true);
            this.toolStripStatusLabelUserLabel.ForeColor = Color.Gray;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelUserLabel, new Function[1]);
            this.toolStripStatusLabelUserLabel.Name = "toolStripStatusLabelUserLabel";
            resources.ApplyResources(this.toolStripStatusLabelUserLabel, "toolStripStatusLabelUserLabel");
            //
            // toolStripStatusLabelUser
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelUser, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelUser, new Function[1]);
            this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
            resources.ApplyResources(this.toolStripStatusLabelUser, "toolStripStatusLabelUser");
            //
            // toolStripStatusLabelGroupLabel
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelGroupLabel, true);
            this.toolStripStatusLabelGroupLabel.ForeColor = Color.Gray;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelGroupLabel, new Function[1]);
            this.toolStripStatusLabelGroupLabel.Name = "toolStripStatusLabelGroupLabel";
            resources.ApplyResources(this.toolStripStatusLabelGroupLabel, "toolStripStatusLabelGroupLabel");
            //
            // toolStripStatusLabelGroup
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelGroup, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelGroup, new Function[1]);
            this.toolStripStatusLabelGroup.Name = "toolStripStatusLabelGroup";
            resources.ApplyResources(this.toolStripStatusLabelGroup, "toolStripStatusLabelGroup");
            //
            // toolStripStatusLabelUnitLabel
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelUnitLabel, true);
            this.toolStripStatusLabelUnitLabel.ForeColor = Color.Gray;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelUnitLabel, new Function[1]);
            this.toolStripStatusLabelUnitLabel.Name = "toolStripStatusLabelUnitLabel";
            resources.ApplyResources(this.toolStripStatusLabelUnitLabel, "toolStripStatusLabelUnitLabel");
            //
            // toolStripStatusLabel1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabel1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabel1, new Function[1]);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            //
            // toolStripStatusLabelUnit
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelUnit, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelUnit, new Function[1]);
            this.toolStripStatusLabelUnit.Name = "toolStripStatusLabelUnit";
            resources.ApplyResources(this.toolStripStatusLabelUnit, "toolStripStatusLabelUnit");
            //
            // toolStripStatusLabelNonPrimaryInstance
            //
            this.toolStripStatusLabelNonPrimaryInstance.ActiveLinkColor = Color.Red;
            this.toolStripStatusLabelNonPrimaryInstance.BackColor = Color.Orange;
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelNonPrimaryInstance, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelNonPrimaryInstance, new Function[1]);
            this.toolStripStatusLabelNonPrimaryInstance.Margin = new Padding(2, 4, 2, 3);
            this.toolStripStatusLabelNonPrimaryInstance.Name = "toolStripStatusLabelNonPrimaryInstance";
            resources.ApplyResources(this.toolStripStatusLabelNonPrimaryInstance, "toolStripStatusLabelNonPrimaryInstance");
            //
            // toolStripStatusLabelFieldbusControlMode
            //
            this.toolStripStatusLabelFieldbusControlMode.BackColor = Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelFieldbusControlMode, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelFieldbusControlMode, new Function[1]);
            this.toolStripStatusLabelFieldbusControlMode.Margin = new Padding(2, 4, 2, 3);
            this.toolStripStatusLabelFieldbusControlMode.Name = "toolStripStatusLabelFieldbusControlMode";
            resources.ApplyResources(this.toolStripStatusLabelFieldbusControlMode, "toolStripStatusLabelFieldbusControlMode");
            //
            // toolStripStatusLabelStatus
            //
            this.toolStripStatusLabelStatus.BackColor = Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelStatus, true);
            this.toolStripStatusLabelStatus.ForeColor = Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelStatus, new Function[1]);
            this.toolStripStatusLabelStatus.Margin = new Padding(2, 4, 2, 3);
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            resources.ApplyResources(this.toolStripStatusLabelStatus, "toolStripStatusLabelStatus");
            //
            // toolStripStatusLabelVersion
            //
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripStatusLabelVersion, true);
            this.toolStripStatusLabelVersion.ForeColor = Color.LightGray;
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolStripStatusLabelVersion, new Function[1]);
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            resources.ApplyResources(this.toolStripStatusLabelVersion, "toolStripStatusLabelVersion");
            //
            // openFileDlg
            //
            this.DaltaNixSecurity1.SetCanEnable(this.openFileDlg, true);
            this.openFileDlg.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.DaltaNixSecurity1.SetFunctionGroup(this.openFileDlg, new Function[1]);
            //
            // DaltaNixSecurity1
            //
            this.DaltaNixSecurity1.SetCanEnable(this.DaltaNixSecurity1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.DaltaNixSecurity1, new Function[1]);
            //
            // showRegionToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.showRegionToolStripMenuItem, true);
            this.showRegionToolStripMenuItem.Checked = true;
            this.showRegionToolStripMenuItem.CheckOnClick = true;
            this.showRegionToolStripMenuItem.CheckState = CheckState.Checked;
            this.DaltaNixSecurity1.SetFunctionGroup(this.showRegionToolStripMenuItem, new Function[1]);
            this.showRegionToolStripMenuItem.Name = "showRegionToolStripMenuItem";
            resources.ApplyResources(this.showRegionToolStripMenuItem, "showRegionToolStripMenuItem");
            this.showRegionToolStripMenuItem.Click += new EventHandler(this.showRegionToolStripMenuItem_Click);
            //
            // showImageToolStripMenuItem
            //
            this.DaltaNixSecurity1.SetCanEnable(this.showImageToolStripMenuItem, true);
            this.showImageToolStripMenuItem.Checked = true;
            this.showImageToolStripMenuItem.CheckState = CheckState.Checked;
            this.DaltaNixSecurity1.SetFunctionGroup(this.showImageToolStripMenuItem, new Function[1]);
            this.showImageToolStripMenuItem.Name = "showImageToolStripMenuItem";
            resources.ApplyResources(this.showImageToolStripMenuItem, "showImageToolStripMenuItem");
            this.showImageToolStripMenuItem.Click += new EventHandler(this.showImageToolStripMenuItem_Click);
            //
            // MainForm
            //
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DaltaNixSecurity1.SetCanEnable(this, true);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.statusStrip1);
            this.DaltaNixSecurity1.SetFunctionGroup(this, new Function[1]);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripDaltaNix;
            this.Name = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new EventHandler(this.MainForm_Load);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.DragDrop += new DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new DragEventHandler(this.MainForm_DragEnter);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            this.menuStripDaltaNix.ResumeLayout(false);
            this.menuStripDaltaNix.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.dockPanel.ResumeLayout(false);
            this.dockPanel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
