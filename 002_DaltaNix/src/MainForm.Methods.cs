/*
 * Part of the main form that handles the point-and-shoot action lists, saves the application
 * options and the XML configuration, follows login and identity changes, and reacts to scan
 * controller connection changes by enabling or disabling many menu items and buttons.
 * GetAccessibleFolder is the root of every file path used here. It holds the action defaults, the
 * configuration file, the signal data, the camera images and the initialization marker folder. The
 * guide laser toggle and the focus guide laser toggle share state: turning either one on marks the
 * other off. Job list helpers read ".wjb" files from JobsFolder and compare names against
 * OpenJobs.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Xml;


using devDept.Eyeshot;
using devDept.Geometry;

using DigitalRune.Windows.Docking;

using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Devices;
using DaltaNix.Devices.Robot;
using DaltaNix.Security;
using Log = DaltaNix.Helpers.Log;
using DaltaNix.Welding.Actions;

using ThreeDScanning;
using ScanPackHelper;
using static DaltaNix.Helpers.DLLImports;
using DaltaNix.Welding;

using FirmwareUpdate.ViewModels;
using FirmwareUpdateUtilities.Interfaces;

namespace DaltaNix
{
public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, SCEmuConfig.Interfaces.IEmulatorConfigurationLogger, FirmwareUpdateUtilities.Interfaces.IScannerMaintenance
{
#region TOOLS
/// <summary>
/// Loads four action lists from ".bin" files. Any list that comes back null is built in code and
/// written back to its file, so later runs load it from disk. A list that loads as non-null, even
/// if empty, is kept unchanged.
/// </summary>
private void LoadPointAndShootDefaults()
{
// All four files live in the "PointAndShootDefaults" subfolder, and GetAccessibleFolder is
// evaluated again for each path.
string loopGroupActionsPath = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultLoopGroupActions.bin");
string preProcessActionsPath = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultPreProcessActions.bin");
string postProcessActionsPath = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultPostProcessActions.bin");
string initPointAndShootActionsPath = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultInitPointAndShootActions.bin");
   
DefaultLoopGroupActions = HelperMethods.DeserializeActions(loopGroupActionsPath);
DefaultPreProcessActions = HelperMethods.DeserializeActions(preProcessActionsPath);
DefaultPostProcessActions = HelperMethods.DeserializeActions(postProcessActionsPath);
DefaultInitPointAndShootActions = HelperMethods.DeserializeActions(initPointAndShootActionsPath);            

#region SetUp default 
// The default loop group waits for done, then waits for strobe, then loads register 1 from port A,
// then goes to the group held in register 1. The jump reads the register that the step before it
// writes, so the order of these four actions matters.
if (DefaultLoopGroupActions == null)
{
DefaultLoopGroupActions = new List<ActionCollectionBase>();

ActionCollectionBase waitAction = new ActionCollectionBase();
waitAction.ActionType = WeldActionType.WaitAction;
((WaitAction)waitAction.Action).WaitForMethodTypes = WaitForMethodTypes.WaitForDone;
DefaultLoopGroupActions.Add(waitAction);

ActionCollectionBase WaitOnStrobeAction = new ActionCollectionBase();
WaitOnStrobeAction.ActionType = WeldActionType.WaitAction;
((WaitAction)WaitOnStrobeAction.Action).WaitForMethodTypes = WaitForMethodTypes.WaitForStrobe;
DefaultLoopGroupActions.Add(WaitOnStrobeAction);

ActionCollectionBase LoadGroupCountFromPort = new ActionCollectionBase();
LoadGroupCountFromPort.ActionType = WeldActionType.LoadRegisterAction;
((LoadRegisterAction)LoadGroupCountFromPort.Action).LoadRegisterUsingType = LoadRegisterFromTypes.PortA;
((LoadRegisterFromPortA)((LoadRegisterAction)LoadGroupCountFromPort.Action).LoadRegisterMethod).Shift = 16;
((LoadRegisterFromPortA)((LoadRegisterAction)LoadGroupCountFromPort.Action).LoadRegisterMethod).Width = 9;
((LoadRegisterAction)LoadGroupCountFromPort.Action).LoadRegisterMethod.DestinationRegisterRegVar = 1;
DefaultLoopGroupActions.Add(LoadGroupCountFromPort);

ActionCollectionBase GoToGroup = new ActionCollectionBase();
GoToGroup.ActionType = WeldActionType.GoToGroupAction;
((GoToGroupAction)GoToGroup.Action).GoToGroupMethodType = GoToGroupMethodTypes.Register;
((GoToGroupRegister)((GoToGroupAction)GoToGroup.Action).GoToGroupMethod).GoToRegVar = 1;
DefaultLoopGroupActions.Add(GoToGroup);

// Written back at once, so a later edit to this file takes precedence over these hard-coded
// defaults.
HelperMethods.SerializeActions(loopGroupActionsPath, DefaultLoopGroupActions);
}

// The pre-process defaults are three steps: SetPortF with mask 2, a relative SpkWait delay of 0,
// then SetWaitOnEvent armed on the Start event.
if (DefaultPreProcessActions == null)
{
DefaultPreProcessActions = new List<ActionCollectionBase>();

ActionCollectionBase setPortF1 = new ActionCollectionBase();
setPortF1.ActionType = WeldActionType.ScanPackAction;
((ScanPackAction)setPortF1.Action).FunctionCall = ScanPackActionMethods.SetPortF;
((ScanPackAction.PortFParameter)((ScanPackAction)setPortF1.Action).FunctionParameter).Mask = 2;
DefaultPreProcessActions.Add(setPortF1);

ActionCollectionBase dealy = new ActionCollectionBase();
dealy.ActionType = WeldActionType.DelayAction;
((DelayAction)dealy.Action).Absoulute = false;
((DelayAction)dealy.Action).Delay = 0;
((DelayAction)dealy.Action).DelayType = DelayAction.DelayTypeEnum.SpkWait;
DefaultPreProcessActions.Add(dealy);

ActionCollectionBase setPortF2 = new ActionCollectionBase();
setPortF2.ActionType = WeldActionType.ScanPackAction;
((ScanPackAction)setPortF2.Action).FunctionCall = ScanPackActionMethods.SetWaitOnEvent;
((ScanPackAction.SetWaitOnEventParameter)((ScanPackAction)setPortF2.Action).FunctionParameter).Event = WaitEvents.Start;
DefaultPreProcessActions.Add(setPortF2);

HelperMethods.SerializeActions(preProcessActionsPath, DefaultPreProcessActions);
}

// The post-process list mirrors the pre-process one: ClearPortF with the same mask 2 clears what
// SetPortF set, followed by the same SpkWait delay.
if (DefaultPostProcessActions == null)
{
DefaultPostProcessActions = new List<ActionCollectionBase>();

ActionCollectionBase clearPortF = new ActionCollectionBase();
clearPortF.ActionType = WeldActionType.ScanPackAction;
((ScanPackAction)clearPortF.Action).FunctionCall = ScanPackActionMethods.ClearPortF;
((ScanPackAction.PortFParameter)((ScanPackAction)clearPortF.Action).FunctionParameter).Mask = 2;
DefaultPostProcessActions.Add(clearPortF);

ActionCollectionBase dealy = new ActionCollectionBase();
dealy.ActionType = WeldActionType.DelayAction;
((DelayAction)dealy.Action).Absoulute = false;
((DelayAction)dealy.Action).Delay = 0;
((DelayAction)dealy.Action).DelayType = DelayAction.DelayTypeEnum.SpkWait;
DefaultPostProcessActions.Add(dealy);

HelperMethods.SerializeActions(postProcessActionsPath, DefaultPostProcessActions);
}

// The init list defaults to empty, but it is still serialized so that its file exists afterwards.
if (DefaultInitPointAndShootActions == null)
{
DefaultInitPointAndShootActions = new List<ActionCollectionBase>();
HelperMethods.SerializeActions(initPointAndShootActionsPath, DefaultInitPointAndShootActions);
}
#endregion
}

/// <summary>
/// Replaces, rather than appends to, the fieldbus loop list with two actions: wait for done, then
/// go to group through the Fieldbus method. Unlike the default loop group, no register load comes
/// before the jump, because the method is Fieldbus rather than Register.
/// </summary>
private void BuildFieldbusPointAndShootActions()
{
daltaNixConfig.FieldbusControlOptions.FieldbusLoopGroupActions = new List<ActionCollectionBase>();

ActionCollectionBase waitAction = new ActionCollectionBase();
waitAction.ActionType = WeldActionType.WaitAction;
((WaitAction)waitAction.Action).WaitForMethodTypes = WaitForMethodTypes.WaitForDone;
daltaNixConfig.FieldbusControlOptions.FieldbusLoopGroupActions.Add(waitAction);

ActionCollectionBase GoToGroup = new ActionCollectionBase();
GoToGroup.ActionType = WeldActionType.GoToGroupAction;
((GoToGroupAction)GoToGroup.Action).GoToGroupMethodType = GoToGroupMethodTypes.Fieldbus;

daltaNixConfig.FieldbusControlOptions.FieldbusLoopGroupActions.Add(GoToGroup);
}

/// <summary>
/// Copies the robot, camera, interface board and database-size settings from DaltaNixConfig into a
/// new AppOptions. MonitoringOptions comes from the form's own property instead.
/// </summary>
public void SaveAppOptions()
{
    AppOptions appOptions = new AppOptions();
    appOptions.Robot = DaltaNixConfig.RobotSettings.Robot;
    appOptions.RobotIPAddress = DaltaNixConfig.RobotSettings.IPAddress;
    appOptions.RobotDigitalIOStart = DaltaNixConfig.RobotSettings.DigitalIOStart;
    appOptions.RobotNextButtonClickBit = DaltaNixConfig.RobotSettings.NextButtonClickBit;
    appOptions.RobotPrevButtonClickBit = DaltaNixConfig.RobotSettings.PrevButtonClickBit;
    appOptions.RobotStartStopButtonClickBit = DaltaNixConfig.RobotSettings.StartStopButtonClickBit;
    appOptions.RobotSaveButtonClickBit = DaltaNixConfig.RobotSettings.SaveButtonClickBit;
    appOptions.Camera = DaltaNixConfig.CameraSettings.Camera;
    appOptions.CameraFOVWidth = DaltaNixConfig.CameraSettings.CameraFOVWidth;
    appOptions.CameraFOVHeight = DaltaNixConfig.CameraSettings.CameraFOVHeight;
    appOptions.CameraRotation = DaltaNixConfig.CameraSettings.CameraRotation;
    appOptions.CameraDigitalGain = DaltaNixConfig.CameraSettings.DigitalGain;
    appOptions.CameraExposureTime = DaltaNixConfig.CameraSettings.ExposureTime;
    appOptions.CameraFlipVertical = DaltaNixConfig.CameraSettings.FlipVertical;
    appOptions.CameraFlipHorizontal = DaltaNixConfig.CameraSettings.FlipHorizontal;
    appOptions.CameraXOffset = DaltaNixConfig.CameraSettings.XOffset;
    appOptions.CameraYOffset = DaltaNixConfig.CameraSettings.YOffset;
    appOptions.CameraMACAddress = DaltaNixConfig.CameraSettings.MACAddress;
    appOptions.AngleForZFocus = DaltaNixConfig.CameraSettings.AngleForZFocus;
    appOptions.MagnitudeForZFocus = DaltaNixConfig.CameraSettings.MagnitudeForZFocus;
    appOptions.ExpectedBeamSize = DaltaNixConfig.CameraSettings.ExpectedBeamSize;
    appOptions.SignalToNoiseRatio = DaltaNixConfig.CameraSettings.SignalToNoiseRatio;
    appOptions.MonitoringOptions = MonitoringOptions;
    appOptions.InterfaceBoard = DaltaNixConfig.Settings.InterfaceBoard;
    appOptions.MaxDBSizeGB = DaltaNixConfig.CameraSettings.MaxDBSizeGB;

    // The interface board update event fires before the options are written through scanPack.
    OnInterfaceBoardUpdate(appOptions.InterfaceBoard);

    scanPack.SaveAppOptionsToFile(appOptions);

    // The LDD recording button's visibility is refreshed from Globals.LDDEnable after the options
    // are saved.
    SetToolStripButtonLDDEnableRecordingVisibility(Globals.LDDEnable);
}

public void OnInterfaceBoardUpdate(InterfaceBoards interfaceBoard)
    {
        // Passes the board value to whatever is subscribed to
        // ScannerPolling.interfaceBoardUpdateEvent.
        EventHelper.SyncFire<InterfaceBoards>(ScannerPolling.interfaceBoardUpdateEvent, interfaceBoard);
    }

/// <summary>
/// Returns false only when an exception is thrown; the exception is reported and not rethrown. A
/// non-primary instance writes no file, but it still updates the firmware manager and returns true.
/// </summary>
public bool SaveConfiguration()
{
bool retVal = false;
try
{
if (PrimaryInstance)
{
// CreateDirectory does nothing when the folder already exists, so calling it on every save is
// harmless.
Directory.CreateDirectory(GetAccessibleFolder());
// Fragment conformance with no XML declaration lets WriteXml write its element as-is. CloseOutput
// makes disposing the writer close the underlying file.
XmlWriterSettings xmlSettings = new XmlWriterSettings() { Indent = true, ConformanceLevel = ConformanceLevel.Fragment, OmitXmlDeclaration = true, CloseOutput = true };
using (XmlWriter writer = XmlWriter.Create(Path.Combine(GetAccessibleFolder(), DaltaNixConfigurationFileName), xmlSettings))
daltaNixConfig.WriteXml(writer);
}
// Runs for every instance, primary or not, so the ignored controller-upgrade version always
// follows the current setting.
FirmwareUpgradeManager.Instance.SetIgnoreControllerUpgradeRequestsVersionNumber(daltaNixConfig.Settings.DontShowControllerVersionUpgradeAvailableDialogVersionNumber);
retVal = true;
}
catch (Exception exc)
{
ProblemReporter.ReportException(exc, false);
}
return retVal;
}

/// <summary>
/// this method will show the login dialog
/// </summary>
private void ShowLoginDialog(bool isStartup = false)
{
if (SelectedJob != null)
SelectedJob.viewportLayout.Refresh();

// The dialog is given the stored previous users. UpdateIdentity runs both before and after the
// modal ShowDialog, so the status bar shows the state on each side of the login.
LogInDialog logInDialog = new LogInDialog(this, daltaNixConfig.PrevUsersCollection, isStartup);
UpdateIdentity();
logInDialog.ShowDialog();
// Remembers the user name only when it is non-empty and is not "Super" in any letter case, so the
// super user is never stored as LastConnectedUser. The configuration is saved only in that case.
if (!String.IsNullOrEmpty(logInDialog.lastUsr) && String.Compare(logInDialog.lastUsr, "Super", StringComparison.OrdinalIgnoreCase) != 0)
{
daltaNixConfig.Settings.LastConnectedUser = logInDialog.lastUsr;
SaveConfiguration();
}
UpdateIdentity();


}

/// <summary>
/// this method updates the scan controller permissions
/// </summary>
public void UpdateScanControllerPermissions()
{
// Builds the permission object from four separate checks against the current role and hands it to
// the scan controllers window.
scanControllersWindow.scanControllers1.SetSavedJobsPermissions(
new SecurityAtCurrentRole(
DaltaNixSecurity.IsFunctionAuthorized(Function.Start_Saved_Jobs),
DaltaNixSecurity.IsFunctionAuthorized(Function.Pause_Saved_Jobs),
DaltaNixSecurity.IsFunctionAuthorized(Function.Stop_Saved_Jobs),
DaltaNixSecurity.IsFunctionAuthorized(Function.Lock_Unlock_Scanner)));
}

/// <summary>
/// this method updates GUI according to new identity
/// </summary>
public void UpdateIdentity()
{
// The user label falls back in this order: the super user name resource, the identity's name, then
// " - " when no one is logged in.
toolStripStatusLabelUser.Text =
AccessControl.IsSuperUserLoggedIn ? Properties.Resources.SuperUserName :
AccessControl.CurIdentity != null ?
AccessControl.CurIdentity.Name : " - ";
// The role is read from CurRole but only when CurIdentity is non-null; the super user gets its own
// resource string.
toolStripStatusLabelGroup.Text =
AccessControl.IsSuperUserLoggedIn ? Properties.Resources.SuperUserRole :
AccessControl.CurIdentity != null ?
AccessControl.CurRole.ToString() : " - ";
// The log entry is tagged "ShowLoginDialog" whichever caller reached this method.
Log.Logger.TraceInformation(this, "ShowLoginDialog", "User " + toolStripStatusLabelUser.Text + " logged in with " + toolStripStatusLabelGroup.Text + " role");

//Update each open job's UI according to new identity.
OpenJobs.ForEach(job => job.UpdateIdentity());

// Errors from the permission update or the system menu call are swallowed. EnableMenuItem with 1
// greys out the window's close box whenever the Exit menu item is disabled, and with 0 enables it.
try
{
UpdateScanControllerPermissions();
var hMenu = GetSystemMenu(this.Handle, false);
EnableMenuItem(hMenu, SC_CLOSE, (uint)(exitToolStripMenuItem.Enabled ? 0 : 1));
}
catch
{
//do nothing
}

}

/// <summary>
/// Stores the latest arguments and derives one connected flag from them. Nearly every control below
/// is gated on that flag, and the camera-specific items also need the Lucid_Vision camera.
/// </summary>
public void ScanControllerConnectionUpdate(ConnectionStatusChangedArgs cscArgs)
{
MostRecentConnectionStatusChangedArgs = cscArgs;
bool isConnected = cscArgs.GetConnected();

// On disconnect, clicks the robot tracking menu item while tracking is on, so that its handler
// runs.
if (!isConnected)
{
if (bRobotTracking)
startRobotTrackingToolStripMenuItem.PerformClick();
}

// Set before the controls below are updated, so CheckEnableParkAt and the park-at handler read the
// new state.
ScanControllerConnected = isConnected;

// Only a Lucid_Vision camera counts as the EVRARIA camera for the scan, focus and calibration
// commands below.
bool isEVRARIACamera = daltaNixConfig.CameraSettings.Camera == CameraType.Lucid_Vision;

DaltaNixSecurity1.SetCanEnable(toolStripButtonStartWelding, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonToggleGuide, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonToggleFocusGuide, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonParkAt, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonScannerInitialize, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonShowProjectionVolume, isConnected);
DaltaNixSecurity1.SetCanEnable(storedJobsToolStripMenuItem, isConnected);

DaltaNixSecurity1.SetCanEnable(stageMotionToolStripMenuItem1, isConnected);

DaltaNixSecurity1.SetCanEnable(startWeldingToolStripMenuItem, isConnected);

DaltaNixSecurity1.SetCanEnable(toolStripButtonAlignmentObjectsTest, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripMenuItemAlignmentObjectsTest, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripMenuItemAlignmentObjectsTestLoop, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonAlignmentObjectsTest, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonAlignmentObjectsTestLoop, isConnected);

DaltaNixSecurity1.SetCanEnable(toggleGuideLaserToolStripMenuItem, isConnected);
DaltaNixSecurity1.SetCanEnable(toggleFocusGuideLaserToolStripMenuItem, isConnected);

DaltaNixSecurity1.SetCanEnable(lDDToolStripMenuItem, isConnected);
DaltaNixSecurity1.SetCanEnable(toolStripButtonLDDEnableRecording, isConnected);
// LDD visibility follows Globals.LDDEnable on every connection change, separately from the enabled
// state set just above.
SetToolStripButtonLDDEnableRecordingVisibility(Globals.LDDEnable);
lDDToolStripMenuItem.Visible = Globals.LDDEnable;

DaltaNixSecurity1.SetCanEnable(initializeScannerToolStripMenuItem, isConnected);
DaltaNixSecurity1.SetCanEnable(maintenanceScannerToolStripMenuItem, isConnected);
DaltaNixSecurity1.SetCanEnable(rotaryConfigurationToolStripMenuItem1, isConnected);
DaltaNixSecurity1.SetCanEnable(laserOnMonitorTrainingStatusToolStripMenuItem, isConnected);

SetRobotMenuItemsState();
//Controls that require the EVRARIA camera
    DaltaNixSecurity1.SetCanEnable(scanToolStripMenuItem, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(scanPartialToolStripMenuItem, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(scanPartialZoomToolStripMenuItem, isConnected && isEVRARIACamera);
    
    DaltaNixSecurity1.SetCanEnable(scanToolStripMenuItem1, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(scanPartialToolStripMenuItem1, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(scanPartialZoomToolStripMenuItem1, isConnected && isEVRARIACamera);
    
    DaltaNixSecurity1.SetCanEnable(focusToolStripMenuItem, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(getFocusForShapeToolStripMenuItem, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(getFocusToolStripMenuItem, isConnected && isEVRARIACamera);
    
    DaltaNixSecurity1.SetCanEnable(calibrateFindFocusToolStripMenuItem, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(calibrateFindFocusToolStripMenuItem1, isConnected && isEVRARIACamera);

    DaltaNixSecurity1.SetCanEnable(calibrateCameraFOVToolStripMenuItem, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(calibrateCameraFOVToolStripMenuItem1, isConnected && isEVRARIACamera);


// These two set-FOV items are checked for null before use; the other items are used directly.
if (!(setCameraFOVToolStripMenuItem == null))
{
    DaltaNixSecurity1.SetCanEnable(setCameraFOVToolStripMenuItem, isConnected && isEVRARIACamera);
}

if (!(setCameraFOVToolStripMenuItem1 == null))
{
    DaltaNixSecurity1.SetCanEnable(setCameraFOVToolStripMenuItem1, isConnected && isEVRARIACamera);
}

    DaltaNixSecurity1.SetCanEnable(calibrateCrosshairOffsetToolStripMenuItem, isConnected && isEVRARIACamera);
    DaltaNixSecurity1.SetCanEnable(galvoPositionErrorToolStripMenuItem, isConnected);


// The emulator configuration needs an emulator that is connected, while scanner recovery is
// enabled only when disconnected, the opposite of most controls.
DaltaNixSecurity1.SetCanEnable(configureEmulatorToolStripMenuItem, cscArgs.IsEmulatorAndIsConnected);
DaltaNixSecurity1.SetCanEnable(recoverScannerToolStripMenuItem, !isConnected);


// On disconnect, the guide laser check marks are cleared. The park-at click handler is called with
// null sender and arguments when its button is still checked, and the dirty sensor state is
// reloaded from the configuration.
if (!isConnected)
{
toolStripButtonToggleGuide.Checked = false;
toolStripButtonToggleFocusGuide.Checked = false;
toggleGuideLaserToolStripMenuItem.Checked = false;
toggleFocusGuideLaserToolStripMenuItem.Checked = false;
if (toolStripButtonParkAt.Checked == true)
toolStripButtonParkAt_Click(null, null);
UpdateDirtySensorFromConfig();
}
else
{
// On connect, the current scanPack is handed to RobotCSVReader.
RobotCSVReader.SetScanPack(scanPack);
}


//forward this request to the Laser Status sub window
laserStatusWindow.ScanControllerConnectionUpdate(isConnected);
// The laser status and system status windows receive the same flag.
systemStatusWindow.Connected = isConnected;

// The signal monitor is started or stopped on a background task that is not awaited, so this
// method returns before that work finishes. It runs only when MonitorEnable is set.
if (this.DaltaNixConfig.Settings.MonitorEnable)
Task.Run(() =>
{
//start / stop signal monitor collection
signalMonitorController.ScanControllerConnectionUpdate(isConnected);
});
}

/// <summary>
/// this method is getting called when the guide laser status has changed.
/// </summary>
/// <param name="targetState">the new state</param>
internal void SetGuideLaserStatus(bool targetState)
{
// Toggles only when the current state differs from the target. For example, target true with the
// status Off toggles it to On, while target true with the status already On does nothing.
if ((targetState && guideLaserStatus != GuideLaserStatus.On) ||
(!targetState && guideLaserStatus != GuideLaserStatus.Off))
ToggleGuideLaserStatus();
}

internal void ParkAtCenter()
{
// Parks at the origin, then removes the park-at marker mesh from the selected job, if there is
// one.
scanPack.ParkAt(Point3D.Origin, true); // note Point3D.Origin is 0,0,0      
if (selectedJob != null)
{
selectedJob.RemoveParkAtMesh();
}
}

/// <summary>
/// this method will toggle the guide laser
/// </summary>
internal void ToggleGuideLaserStatus()
{
//can not enter this mode while camera is active, which means scan view mode active, can cause inconsistent order
//of calls to laser off and lamp on and the scanner will hang. Not needed anyway, use main camera image instaed.
if (Globals.ScanCameraViewInProgress)
return;
// Both branches turn the laser off and park at the center first. Turning the guide laser on also
// marks the focus guide laser Off and clears its check marks, keeping the two states exclusive.
switch (guideLaserStatus)
{
case GuideLaserStatus.On:
scanPack.TurnOffLaser();
ParkAtCenter();
guideLaserStatus = GuideLaserStatus.Off;
toolStripButtonToggleGuide.Checked = false;
toggleGuideLaserToolStripMenuItem.Checked = false;
break;

case GuideLaserStatus.Off:
scanPack.TurnOffLaser();
ParkAtCenter();
scanPack.TurnOnLaser(ScanPackHelper.ScanPackLib.LASER_SELECT.GUIDE_LASER);
guideLaserStatus = GuideLaserStatus.On;
toolStripButtonToggleGuide.Checked = true;
toggleGuideLaserToolStripMenuItem.Checked = true;

focusGuideLaserStatus = GuideLaserStatus.Off;
toolStripButtonToggleFocusGuide.Checked = false;
toggleFocusGuideLaserToolStripMenuItem.Checked = false;
break;
}
// Runs after either branch, so the park-at button is re-evaluated after every toggle.
CheckEnableParkAt();
}

/// <summary>
/// this method is getting called when the focus guide laser status has changed.
/// </summary>
/// <param name="targetState">the new state</param>
internal void SetFocusGuideLaserStatus(bool targetState)
{
if ((targetState && focusGuideLaserStatus != GuideLaserStatus.On) ||
(!targetState && focusGuideLaserStatus != GuideLaserStatus.Off))
ToggleFocusGuideLaserStatus();
}

/// <summary>
/// this method will toggle the focus guide laser
/// </summary>
internal void ToggleFocusGuideLaserStatus()
{
//can not enter this mode while camera is active, which means scan view mode active, can cause inconsistent order
//of calls to laser off and lamp on and the scanner will hang. Not needed anyway, use main camera image instaed.
if (Globals.ScanCameraViewInProgress)
return;
// Unlike the guide laser toggle, this does not park at the center. Turning the focus guide off
// also unchecks the park-at button, and turning it on marks the guide laser Off.
switch (focusGuideLaserStatus)
{
case GuideLaserStatus.On:
scanPack.TurnOffLaser();
focusGuideLaserStatus = GuideLaserStatus.Off;
toolStripButtonToggleFocusGuide.Checked = false;
toggleFocusGuideLaserToolStripMenuItem.Checked = false;
toolStripButtonParkAt.Checked = false;
break;

case GuideLaserStatus.Off:
scanPack.TurnOffLaser();
scanPack.TurnOnLaser(ScanPackHelper.ScanPackLib.LASER_SELECT.FOCUS_LASER);
focusGuideLaserStatus = GuideLaserStatus.On;
toolStripButtonToggleFocusGuide.Checked = true;
toggleFocusGuideLaserToolStripMenuItem.Checked = true;

guideLaserStatus = GuideLaserStatus.Off;
toolStripButtonToggleGuide.Checked = false;
toggleGuideLaserToolStripMenuItem.Checked = false;
break;
}
CheckEnableParkAt();
}

/// <summary>
/// check if the park at button can be enables according to the conditions
/// </summary>
private void CheckEnableParkAt()
{
// Enablement depends only on ScanControllerConnected, not on either laser's state.
this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonParkAt, ScanControllerConnected);
}

/// <summary>
/// Maps a full type name, as saved in a dock layout, to the matching existing window instance. The
/// comparison is an exact, case-sensitive string match, and any unknown string returns null.
/// </summary>
private IDockableForm GetContentFromPersistString(string persistString)
{
if (persistString == typeof(DataWindow).ToString())
return dataWindow;

if (persistString == typeof(CameraWindow).ToString())
return cameraWindow;

if (persistString == typeof(LogsWindow).ToString())
return logsWindow;

if (persistString == typeof(ScanControllersWindow).ToString())
return scanControllersWindow;

if (persistString == typeof(JobExplorer).ToString())
return jobExplorer;

if (persistString == typeof(LaserStatusWindow).ToString())
return laserStatusWindow;

if (persistString == typeof(SystemStatusWindow).ToString())
return systemStatusWindow;

if (persistString == typeof(TCPLogsWindow).ToString())
return tcplogsWindow;

if (persistString == typeof(MonitorWindow).ToString())
return monitorWindow;

return null;
}

private void ErrorMessage(string errorMessage)
{
// Shows a modal operator dialog with an OK button and an error icon.
OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, errorMessage);
}
#endregion

/// <summary>
/// this method return a string with concatenated names of all open jobs
/// </summary>
/// <param name="Delimiter"></param>
/// <returns></returns>
public string GetOpenedJobList(string Delimiter)
{
// Every name is followed by the delimiter, including the last. For example, jobs A and B with ";"
// give "A;B;". An empty string is returned when no jobs are open.
string JobList = "";
foreach (JobWindow job in OpenJobs)
{
JobList = JobList + job.JobName + Delimiter;
}
return JobList;
}

/// <summary>
/// this method returns the saved job list
/// </summary>
/// <returns></returns>
public List<string> GetJobList(bool enforceCasePreservation = false)
{
List<string> jobList = new List<string>();
if (Directory.Exists(JobsFolder))
{
// Every file is listed, then only names ending in ".wjb" are kept. EndsWith is case-sensitive
// here, so a file ending in ".WJB" is not listed.
IEnumerable<string> fileEntries = Directory.GetFiles(JobsFolder, "*.*");
List<string> jobNames = fileEntries.Where(s => s.EndsWith(".wjb")).ToList();
jobNames.ForEach(fileName => jobList.Add(Path.GetFileNameWithoutExtension(fileName)));
}
// Lowercasing is skipped when either the argument or CasePreservingTCPIPComm asks for case
// preservation. Otherwise "Part1.wjb" comes back as "part1".
if (!enforceCasePreservation && !(daltaNixConfig.Settings.CasePreservingTCPIPComm))
{
//job names are supposed to be case-preserved. But if no one has ever set this settings option
//to be true, for some reason, then we need to convert all job names to lowercase to not break
//anything with the legacy code that converted all job names to lowercase.
jobList = jobList.Select(x => x.ToLower()).ToList()
.Select(x => x.ToLower()).ToList();
}
return jobList;
}

/// <summary>
/// Uses the same ".wjb" filter as GetJobList but never lowercases the names. It adds a delimiter
/// after each name and returns an empty string when the folder is missing.
/// </summary>
public string GetJobNames(string Delimiter)
{
string JobList = "";

if (Directory.Exists(JobsFolder))
{
IEnumerable<string> fileEntries = Directory.GetFiles(JobsFolder, "*.*");
List<string> jobNames = fileEntries.Where(s => s.EndsWith(".wjb")).ToList();
jobNames.ForEach(fileName => JobList += Path.GetFileNameWithoutExtension(fileName) + Delimiter);
}

return JobList;
}

/// <summary>
/// this method comapres a given name to the open job names
/// </summary>
/// <param name="fileName"></param>
/// <returns></returns>
public bool IsFileOpenedJobName(string fileName, ref JobWindow job)
{
// Matches JobName exactly, case included. A match also selects that window and makes it
// SelectedJob. When nothing matches, job is left as the caller passed it.
foreach (JobWindow jobw in OpenJobs)
{
if (jobw.JobName == fileName)
{
job = jobw;
job.Select();
SelectedJob = job;
return true;
}
}

return false;
}

/// <summary>
/// this method comapres a given filename to the open jobs full path
/// </summary>
/// <param name="fileName"></param>
/// <returns></returns>
public bool IsFileOpenedFullPath(string fileName, ref JobWindow job)
{
foreach (JobWindow jobw in OpenJobs)
{
// Compares full paths ignoring case by lowercasing both sides. Unlike IsFileOpenedJobName, it does
// not select the window it finds.
if (jobw.JobNameWithPath.ToLower() == fileName.ToLower())
{
job = jobw;
return true;
}
}

return false;
}

public static string GetSignalDataFolder()
{
return Path.Combine(GetAccessibleFolder(), "SignalData");
}

public static string GetImageDatabaseFolder()
{
// The returned path keeps a trailing backslash.
return Path.Combine(GetAccessibleFolder(), "CameraImages\\");
}

public static string GetAccessibleFolder()
{
// The path is built from the root of the system drive plus the company and product names. For
// example, with Windows on C: this gives C:\<company>\<product>. Where there is no system folder
// (Mono on Linux) the user's local application data folder takes the drive root's place.
string systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
// Path.GetPathRoot reduces a system folder such as "C:\Windows\system32" to "C:\".
string root = string.IsNullOrEmpty(systemFolder) ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) : Path.GetPathRoot(systemFolder);
// Application.CompanyName and Application.ProductName are read from the running assembly's
// attributes.
return Path.Combine(root, Application.CompanyName, Application.ProductName);
}

private static string GetConfigurationInitializationMarkerFolderPath()
{
return Path.Combine(GetAccessibleFolder(), ConfigurationInitializationMarkerFolderName);
}

private void EnsureConfigurationInitializationMarkerFolder()
{
// Only the primary instance creates the marker folder; the call does nothing if the folder already
// exists.
if (!PrimaryInstance)
return;

var markerFolderPath = GetConfigurationInitializationMarkerFolderPath();
Directory.CreateDirectory(markerFolderPath);
}

/// <summary>
/// calls the close method on the selected job
/// </summary>
public void CloseFile()
{
// Does nothing while a scan camera view is in progress. Otherwise it caches the stored jobs
// configuration before closing the window, then announces the change to the open jobs list.
if ((SelectedJob != null) && (!Globals.ScanCameraViewInProgress))
{
CacheStoredJobsConfiguration(SelectedJob);
SelectedJob.Close();
BroadcastOpenJobsChangedEvent();
}
}
}
}
