/*
 * Holds the device side of the main window: calibrating the focus-to-guide beam offset with the
 * camera, reading the robot pose and matching it to a trajectory entry, and setting up PLCs, robot
 * and camera menus. It also raises dirty-window and signal alarms, sends scanner commands, and
 * hands find-focus and vision requests to thread-pool workers that report back through completion
 * events. Calibration runs in a fixed order. CalibrateFindFocus sets up BeamHelper and the camera
 * on the UI thread, parks the scanner at two Z heights, and at each height calls
 * FindDistanceBetweenGuideFocus, which takes focus and guide statistics through GetBeamStatistics.
 * SetupCameraForBeamHelper(true) must be paired with SetupCameraForBeamHelper(false) on every exit
 * path so the configured exposure, gain and property-change handling come back.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DaltaNix.AlarmManager;
using DaltaNix.Base;
using DaltaNix.Devices.PLC;
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Camera;
using DaltaNix.Properties;
using DaltaNix.Shapes;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Security;
using ScanPackHelper;
using static ScanPackHelper.ScanPackLib;
using ThreeDScanning;
using ThreeDScanning.Protos.ControlCommunication;
using System.Management;
using System.Runtime.CompilerServices;
using FirmwareUpdate.ViewModels;
using static DaltaNix.AlarmManager.AlarmManager;
using static DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController;
using DaltaNix.Devices.Camera.BeamHelpers;
using DaltaNix.Helpers.UIControls;
using System.Xml.Schema;
using Point3D = devDept.Geometry.Point3D;
using Point2D = devDept.Geometry.Point2D;
using FirmwareUpdateUtilities.Interfaces;
using DaltaNix.StoredJobs;
using DaltaNix.Welding;
using System.CodeDom.Compiler;
using SCEmuConfig.Interfaces;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;

namespace DaltaNix
{
    /// <summary>
    /// Main window
    /// </summary>
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Measures how far the focus beam centre is from the guide beam centre at Z = -5 mm and at
        /// Z = +5 mm. It turns the change between the two into a magnitude and an angle, stores
        /// them in CameraSettings and saves them. The object parameter gives it the signature of a
        /// thread-pool work item, and camera and BeamHelper setup is marshalled through Invoke.
        /// Each failure path restores the camera, turns the laser off, reports the accumulated
        /// errors and sets the status back to Idle.
        /// </summary>
        private void CalibrateFindFocus(object aParameters)
        {
            UpdateStatusBarStatus(Resources.CalibrattingFindFocus);
            string errorMessages = "";
            // The two samples are taken at -dist and +dist, so the Z travel between them is 2 *
            // dist = 10 mm.
            float dist = 5f; //+/- mm
            double distX1, distY1, distX2, distY2;
            distX1 = distY1 = distX2 = distY2 = 0;

            //Camera Settings
            Invoke((MethodInvoker)delegate()
            {
                // The return here leaves only the delegate, not the method, so the connection
                // check after this Invoke is what actually stops the calibration.
                if (!cameraWindow.Camera.IsConnected)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.CameraCouldNotBeConnectedError);
                    UpdateStatusBarStatus(Resources.Idle);
                    return;
                }
                // BeamHelper settings are static and must be set before any GetBeamStatistics
                // call, because CalculateBeamShapeStatistics reads them.
                DaltaNix.Devices.Camera.BeamHelpers.BeamHelper.Dimensions = 2;
                BeamHelper.ExpectedBeamSpotRadInUm = daltaNixConfig.CameraSettings.ExpectedBeamSize;
                BeamHelper.FOVSize = cameraWindow.Camera.FOVSize;
                BeamHelper.PixelSize = cameraWindow.Camera.PixelSize;
                // Passing false for changeCameraSettings turns off property-change handling but
                // leaves exposure and gain as configured. The later SetupCameraForBeamHelper(true)
                // call is the one that writes them.
                SetupCameraForBeamHelper(true, false);
            });

            if (!cameraWindow.Camera.IsConnected)
            {
                Invoke((MethodInvoker)delegate ()
                {
                    // Restores the configured exposure and gain and turns property-change handling
                    // back on before the error is shown.
                    SetupCameraForBeamHelper(false);   
                });
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.CameraCouldNotBeConnectedError);
                UpdateStatusBarStatus(Resources.Idle);
                return;
            }

            Invoke((MethodInvoker)delegate ()
            {
                // Writes exposure time and digital gain as 0 for the beam captures. Every later
                // exit path calls SetupCameraForBeamHelper(false) to undo this.
                SetupCameraForBeamHelper(true);
            });

            //Find Distance Between Guide and Focus at Z = -5mm
            ScannerParkAt(new Point3D(0, 0, -dist));
            // The result is {focus X - guide X, focus Y - guide Y} at Z = -5 mm. Null means a beam
            // was not found or its SNR failed, and the reason has been appended to errorMessages.
            float[] distDiff1 = FindDistanceBetweenGuideFocus(ref errorMessages);
            if (distDiff1 == null) {
                // After the first sample fails, the scanner is parked back at Z = 0 before the
                // laser is switched off and the error is shown.
                ScannerParkAt(new Point3D(0, 0, 0));
                scanPack.TurnOffLaser();
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, errorMessages);
                UpdateStatusBarStatus(Resources.Idle);
                Invoke((MethodInvoker)delegate ()
                {
                    SetupCameraForBeamHelper(false);
                });
                return;
            }
            Trace.WriteLine("First Results: "+distDiff1[0]+", "+distDiff1[1]);
            distX1 = distDiff1[0];
            distY1 = distDiff1[1];

            //Find Distance Between Guide and Focus at Z = 5mm
            ScannerParkAt(new Point3D(0, 0, dist));
            // The same array variable is reused for the +5 mm sample. The first sample's values
            // are already copied into distX1 and distY1.
            distDiff1 = FindDistanceBetweenGuideFocus(ref errorMessages);
            // Parking back at Z = 0 happens before the null check, so the scanner is returned to
            // the origin whether or not the second sample succeeded.
            ScannerParkAt(new Point3D(0, 0, 0));
            if (distDiff1 == null)
            {
                scanPack.TurnOffLaser();
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, errorMessages);
                UpdateStatusBarStatus(Resources.Idle);
                Invoke((MethodInvoker)delegate ()
                {
                    SetupCameraForBeamHelper(false);
                });
                return;
            }
            distX2 = distDiff1[0];
            distY2 = distDiff1[1];
            Trace.WriteLine("Second Results: " + distDiff1[0] + ", " + distDiff1[1]);

            Invoke((MethodInvoker)delegate ()
            {
                SetupCameraForBeamHelper(false);
            });
            //Turn off the laser
            scanPack.TurnOffLaser();
            //Find focus to guide offset
            double xDif = distX2 - distX1;
            // xDif and yDif are how far the focus-to-guide offset moved over the 10 mm Z travel.
            // For example, offsets of (-3, -4) at -5 mm and (3, 4) at +5 mm give xDif = 6 and yDif
            // = 8.
            double yDif = distY2 - distY1;
                
            //Okay, lets calc the magnitude
            float expectedDiff = dist - (-dist);
            // Magnitude is Z travel per unit of offset shift: with xDif = 6 and yDif = 8 the shift
            // length is 10, so magnitude = 10 / 10 = 1.0. If both samples give the same offset the
            // divisor is 0 and the double division gives infinity. The angle below is atan2 of the
            // shift plus 180°, in degrees; for (6, 8) that is 53.13° + 180° = 233.13°, and for (1,
            // 0) it is 180°.
            double magnitude = expectedDiff / Math.Sqrt(xDif * xDif + yDif * yDif);
            daltaNixConfig.CameraSettings.MagnitudeForZFocus = magnitude;

            //Get the Angle
            daltaNixConfig.CameraSettings.AngleForZFocus = (Math.PI + Math.Atan2(yDif, xDif)) * 180f / Math.PI;
            // Persists the new MagnitudeForZFocus and AngleForZFocus together with the other app
            // options.
            SaveAppOptions();
            
            UpdateStatusBarStatus(Resources.Idle);
        }

        //OK, this was refactored into the RobotClass. 
        //The returned value may be null if the data was unavailable.
        public void GetRobotLocation(ref Point3D robotLocation, ref Point3D robotLocationRoll)
        {
            // Fills both ref points from the robot, then overwrites them in place with the
            // CurrentPose of the entry that RobotCSVReader.GetTrajAndPose returns for that pose.
            // Any exception from the robot, or an InvalidOperationException from the lookup,
            // leaves both outputs null. Any other exception from the lookup propagates to the
            // caller.
            try
            {
                robotLocation = Robot.GetCurrentLocation(ref robotLocationRoll);
            }
            catch
            {
                robotLocation = null;
                robotLocationRoll = null;
            }
            
            //Nothing more to do. We weren't able to get the robot Values.
            if (robotLocation == null || robotLocationRoll == null) return;

            //Let's construct a RobotPose
            RobotPose inputPose = new RobotPose();
            // Position goes into X/Y/Z and the roll vector's X/Y/Z into RX/RY/RZ. The same mapping
            // is used in reverse when copying the result back.
            inputPose.X = robotLocation.X;
            inputPose.Y = robotLocation.Y;
            inputPose.Z = robotLocation.Z;
            inputPose.RX = robotLocationRoll.X;
            inputPose.RY = robotLocationRoll.Y;
            inputPose.RZ = robotLocationRoll.Z;

            //What we really want is the traj closest to it
            RobotTrajectoryEntry ret = new RobotTrajectoryEntry();
            // ret starts as an empty entry, but it is only read after GetTrajAndPose has returned
            // successfully.
            try { ret = RobotCSVReader.GetTrajAndPose(inputPose); }
            catch (InvalidOperationException exc)
            {
                OperatorInputDialog.ShowExceptionMessage(exc);
                robotLocation = null;
                robotLocationRoll = null;
                return;
            }
            // The Point3D objects returned by the robot are edited in place rather than replaced,
            // so callers see the trajectory pose in the same instances.
            robotLocation.X = ret.CurrentPose.X;
            robotLocation.Y = ret.CurrentPose.Y;
            robotLocation.Z = ret.CurrentPose.Z;

            robotLocationRoll.X = ret.CurrentPose.RX;
            robotLocationRoll.Y = ret.CurrentPose.RY;
            robotLocationRoll.Z = ret.CurrentPose.RZ;
        }

        /// <summary>
        /// Returns {dx, dy}, the focus beam centre minus the guide beam centre, or null when either
        /// measurement fails. The focus beam is measured first, and the guide beam is not measured
        /// at all if the focus beam fails. Failure reasons are appended with CRLF, so messages from
        /// both calibration samples can build up in the same string.
        /// </summary>
        private float[] FindDistanceBetweenGuideFocus(ref string errorMessages)
        {
            //Now find diff
            BeamShapeStatistics stats = GetBeamStatistics(LASER_SELECT.FOCUS_LASER);
            if (stats == null)
            {
                errorMessages += Resources.CouldNotDetectFocusBeam + "\r\n";
                return null;
            }

            // A sample fails when its SNR is below the configured SignalToNoiseRatio. -1 is also
            // rejected explicitly, which covers a threshold set at or below -1.
            if (stats.SNR < daltaNixConfig.CameraSettings.SignalToNoiseRatio || stats.SNR == -1)
            {
                errorMessages += Resources.InvalidSNR + stats.SNR + "\r\n";
                return null;
            }

            Trace.WriteLine("GetBeamStatistics (Focus) : "+stats.SNR);
            BeamShapeStatistics stats2 = GetBeamStatistics(LASER_SELECT.GUIDE_LASER);
            if (stats2 == null)
            {
                errorMessages += Resources.CouldNotDetectGuideBeam + "\r\n";
                return null;
            }

            if (stats2.SNR < daltaNixConfig.CameraSettings.SignalToNoiseRatio || stats2.SNR == -1)
            {
                errorMessages += Resources.InvalidSNR + stats2.SNR + "\r\n";
                return null;
            }

            Trace.WriteLine("GetBeamStatistics (Guide) : " + stats2.SNR );
            
            // The order of subtraction (focus minus guide) sets the sign of every offset, and so
            // the direction of the stored angle.
            return new float[] {
                stats.BeamShapeCenterPoint.X - stats2.BeamShapeCenterPoint.X,
              stats.BeamShapeCenterPoint.Y - stats2.BeamShapeCenterPoint.Y};
        }

        /// <summary>
        /// Selects the laser for BeamHelper, switches that laser on and captures one camera frame.
        /// It then computes beam statistics on a clone of the frame and marks the found centre on
        /// the camera UI. Returns null if the capture fails or no statistics are found. The laser
        /// is left on; switching it off is up to the caller.
        /// </summary>
        private BeamShapeStatistics GetBeamStatistics(LASER_SELECT laser)
        {
            switch (laser)
            {
                case LASER_SELECT.FOCUS_LASER:
                    BeamHelper.CurrLaser = ScanPackHelper.Laser.FOCUS;
                    break;
                case LASER_SELECT.GUIDE_LASER:
                    BeamHelper.CurrLaser = ScanPackHelper.Laser.GUIDE;
                    break;
                // Any other LASER_SELECT value leaves BeamHelper.CurrLaser at whatever the
                // previous call set.
                default:
                    break;
            }
            
            scanPack.TurnOnLaser(laser);
            // Waiting for the scanner FIFO to drain means the laser-on command has run before the
            // frame is triggered and captured.
            scanPack.WaitForFIFOToBeEmpty();
            BeamShapeStatistics stats = null;
            Bitmap img = null;
            if (daltaNixConfig.CameraSettings.HardwareTrigger)
            {
                // The configured exposure time is scaled by 0.000001 before it is passed on. For
                // example, 500 becomes 0.0005.
                scanPack.TriggerCamera((Single)(daltaNixConfig.CameraSettings.ExposureTime * 0.000001f));
            }
            img = cameraWindow.Camera.CaptureFrame(true);
            if (img == null)
            {
                LogMsg(Resources.CameraImageCaptureFailed, EventsMsgType.Error);
                Trace.WriteLine("CaptureFrame failed....");
                return null;
            }
            // The statistics are computed on a clone, and only the clone is disposed at the end of
            // this method.
            img = (Bitmap)img.Clone();
            
            //Process the beam shape
            stats = BeamHelper.CalculateBeamShapeStatistics(BeamHelper.GetFrameData(img));
            
            if (stats != null)
            {
                // The marker colour identifies the beam on the camera view: red for focus, lime
                // green for guide. Red is also kept for any other value.
                Brush brush = Brushes.Red;
                switch (laser)
                {
                    case LASER_SELECT.FOCUS_LASER:
                        brush = Brushes.Red;
                        break;
                    case LASER_SELECT.GUIDE_LASER:
                        brush = Brushes.LimeGreen;
                        break;
                    default:
                        break;
                }
                cameraWindow.Camera.AddPointOnUI(stats.BeamShapeCenterPoint, 10, brush);
            }
            img.Dispose();
            return stats;
        }

        /// <summary>
        /// Menu alias that forwards to the focus menu handler with null sender and event args.
        /// </summary>
        private void getFocusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            focusToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Second menu entry for trajectory analysis; it forwards to the main handler.
        /// </summary>
        private void analyzeTrajectoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            analyzeTrajectoryToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Any exception thrown during analysis goes to ProblemReporter instead of escaping the
        /// click handler. With no selected job the click does nothing.
        /// </summary>
        private void analyzeTrajectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null) 
                { 
                    SelectedJob.AnalyzeTrajectory(); 
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex);
            }
        }

        //Determine if a trajectory is present
        public void CheckForAnyTrajectory()
        {
            // Only a Recorded trajectory counts. Any other TrajectoryTypes value, or no selected
            // job, sets hasTraj to false. The result drives four menu items through
            // DaltaNixSecurity1, so actual enabling still follows the security rules.
            if (selectedJob == null) hasTraj = false;
            else
            {
                if (selectedJob.CheckForTrajectory() == TrajectoryTypes.Recorded)
                {
                    hasTraj = true;
                }
                else
                {
                    hasTraj = false;
                }
            }
            DaltaNixSecurity1.SetCanEnable(clearTrajectoryToolStripMenuItem, hasTraj);
            DaltaNixSecurity1.SetCanEnable(clearTrajectoryToolStripMenuItem1, hasTraj);
            DaltaNixSecurity1.SetCanEnable(analyzeTrajectoryToolStripMenuItem, hasTraj);
            DaltaNixSecurity1.SetCanEnable(analyzeTrajectoryToolStripMenuItem1, hasTraj);
        }

        /// <summary>
        /// Logs the option's type name and its current value in the AppOptionsUpdatedScannerConnect
        /// format.
        /// </summary>
        private void PublishAppOptionsChange(object o)
        {
            string msg = string.Format(Resources.AppOptionsUpdatedScannerConnect, o.GetType().Name, o.ToString());
            LogMsg(msg, EventsMsgType.Info);
        }

        /// <summary>
        /// This method update the GUI and save the params to the config files
        /// The appOptions info is from the GUI appoptions dialog
        /// </summary>
        /// <param name="appOptions"></param>
        public void UpdateAppOptions(AppOptions appOptions)
        {
            //now log a message if these have changed
            if (daltaNixConfig.RobotSettings.Robot != appOptions.Robot) PublishAppOptionsChange(appOptions.Robot);
            // Copies the options dialog values into daltaNixConfig. The robot and camera types are
            // compared before being overwritten, so a change is logged with the new value only
            // when it actually differs. The AngleForZFocus and MagnitudeForZFocus values from the
            // dialog replace any calibration result. OnInterfaceBoardUpdate runs last, after the
            // config already holds the new board.
            if (daltaNixConfig.CameraSettings.Camera != appOptions.Camera) PublishAppOptionsChange(appOptions.Camera);

            //Robot Options
            daltaNixConfig.RobotSettings.Robot = appOptions.Robot;
            daltaNixConfig.RobotSettings.IPAddress = appOptions.RobotIPAddress;
            daltaNixConfig.RobotSettings.DigitalIOStart = appOptions.RobotDigitalIOStart;
            daltaNixConfig.RobotSettings.NextButtonClickBit = appOptions.RobotNextButtonClickBit;
            daltaNixConfig.RobotSettings.PrevButtonClickBit = appOptions.RobotPrevButtonClickBit;
            daltaNixConfig.RobotSettings.StartStopButtonClickBit = appOptions.RobotStartStopButtonClickBit;
            daltaNixConfig.RobotSettings.SaveButtonClickBit = appOptions.RobotSaveButtonClickBit;
            //Camera Options
            daltaNixConfig.CameraSettings.Camera = appOptions.Camera;
            daltaNixConfig.CameraSettings.CameraFOVWidth = appOptions.CameraFOVWidth;
            daltaNixConfig.CameraSettings.CameraFOVHeight = appOptions.CameraFOVHeight;
            daltaNixConfig.CameraSettings.CameraRotation = appOptions.CameraRotation;
            daltaNixConfig.CameraSettings.DigitalGain = appOptions.CameraDigitalGain;
            daltaNixConfig.CameraSettings.ExposureTime = appOptions.CameraExposureTime;
            daltaNixConfig.CameraSettings.FlipVertical = appOptions.CameraFlipVertical;
            daltaNixConfig.CameraSettings.FlipHorizontal = appOptions.CameraFlipHorizontal;
            daltaNixConfig.CameraSettings.XOffset = appOptions.CameraXOffset;
            daltaNixConfig.CameraSettings.YOffset = appOptions.CameraYOffset;
            daltaNixConfig.CameraSettings.MACAddress = appOptions.CameraMACAddress;
            daltaNixConfig.CameraSettings.AngleForZFocus = appOptions.AngleForZFocus;
            daltaNixConfig.CameraSettings.MagnitudeForZFocus = appOptions.MagnitudeForZFocus;
            //Monitoring Options
            MonitoringOptions = appOptions.MonitoringOptions;
            daltaNixConfig.Settings.InterfaceBoard = appOptions.InterfaceBoard;
            OnInterfaceBoardUpdate(appOptions.InterfaceBoard);
        }

        /// <summary>
        /// While RenameFlag is set, Ctrl+C, Ctrl+V and Delete return false without reaching the
        /// base class. This keeps form-level shortcuts from catching them, so they go on to the
        /// focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.C) && RenameFlag)
            {
                return false;
            }
            else if (keyData == (Keys.Control | Keys.V) && RenameFlag)
            {
                return false;
            }
            else if (keyData == (Keys.Delete) && RenameFlag)
            {
                return false;
            }
            if ((Keys.Control | Keys.Shift | Keys.I) == keyData)
            {
                FirmwareUpgradeManager.Instance.ProcessHotkey();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handler for the connectToolStripMenuItemPLCToolBar_Click Button
        /// Connects to the PLCs.
        /// </summary>
        private void connectToolStripMenuItemPLCToolBar_Click(object sender, EventArgs e)
        {
            // Connects each configured PLC in list order, skipping empty slots. An exception from
            // one PLC stops the loop, so later PLCs are not tried. The status bar goes back to
            // Idle on both the success and the failure path.
            try
            {
                UpdateStatusBarStatus(Resources.PLCConnecting);
                foreach (var plc in PLCs)
                {
                    if (plc != null) plc.Connect();
                }
                UpdateStatusBarStatus(Resources.Idle);
            }
            catch (Exception exception)
            {
                UpdateStatusBarStatus(Resources.Idle);
                OperatorInputDialog.ShowExceptionMessage(exception);
            }
        }

        /// <summary>
        /// Handler for the disconnectToolStripMenuItemPLCToolBar_Click Button
        /// Disconnects from the PLCs.
        /// </summary>
        private void disconnectToolStripMenuItemPLCToolBar_Click(object sender, EventArgs e)
        {
            // Disconnects the PLCs in order. As with connect, the first exception ends the loop
            // and is shown to the operator.
            try
            {
                foreach (var plc in PLCs)
                {
                    if (plc != null) plc.Disconnect();
                }
            }
            catch (Exception exception)
            {
                OperatorInputDialog.ShowExceptionMessage(exception);
            }
        }

        private void connectToolStripMenuItemPLCView_Click(object sender, EventArgs e)
        {
            // Forwards the PLC view menu to the toolbar handler so both menus run the same code.
            connectToolStripMenuItemPLCToolBar_Click(null, null);
        }

        private void disconnectToolStripMenuItemPLCView_Click(object sender, EventArgs e)
        {
            disconnectToolStripMenuItemPLCToolBar_Click(null, null);
        }

        private void CloseAllNonModalWindows()
        {
            // Each toggle's click handler is called only when its checked state differs from idle:
            // park-at, focus/guide and guide when checked, select-none when not checked.
            if (toolStripButtonParkAt.Checked) toolStripButtonParkAt_Click(null, null);
            if (toolStripButtonToggleFocusGuide.Checked) toolStripButtonToggleFocusGuide_Click(null, null);
            if (toolStripButtonToggleGuide.Checked) toolStripButtonToggleGuide_Click(null, null);
            if (!toolStripButtonSelectNone.Checked) toolStripButtonSelectNone_Click(null, null);
        }

        private void InitializeCameraMenus()
        {
            // The camera menus are shown only when a camera type is configured and this is the
            // primary instance. The hardware-trigger global needs a configured camera as well as
            // the HardwareTrigger setting.
            bool hasCamera = daltaNixConfig.CameraSettings.Camera != CameraType.None;
            bool showMenu = hasCamera && PrimaryInstance;
            toolStripDropDownButtonCamera.Visible = showMenu;
            cameraToolStripMenuItem.Visible = showMenu;
            DaltaNix.Helpers.Globals.HardwareTriggerEnabled = hasCamera && daltaNixConfig.CameraSettings.HardwareTrigger;

            // Let's make a new menu for setting the camera FOV
            setCameraFOVToolStripMenuItem = new ToolStripMenuItem();
            // Builds a Set Camera Field of View item in code and places it after the calibrate
            // item. IndexOf returns -1 if the calibrate item is missing, and then the insert lands
            // at position 0.
            setCameraFOVToolStripMenuItem.Name = "setCameraFOVToolStripMenuItem";
            setCameraFOVToolStripMenuItem.Text = "Set Camera Field of View";
            setCameraFOVToolStripMenuItem.Click += setCameraFOVToolStripMenuItem_Click;
            DaltaNixSecurity1.SetCanEnable(setCameraFOVToolStripMenuItem, true);
            // The function group is a one-element array that holds the default Function value.
            DaltaNixSecurity1.SetFunctionGroup(setCameraFOVToolStripMenuItem, new Function[1]);
            // Insert it right after the calibrateCameraFOVToolStripMenuItem option
            int idxToInsert = toolStripDropDownButtonCamera.DropDownItems.IndexOf(calibrateCameraFOVToolStripMenuItem);
            toolStripDropDownButtonCamera.DropDownItems.Insert(idxToInsert + 1, setCameraFOVToolStripMenuItem);

            // A second, separate item is built for the camera menu, because a ToolStripItem can
            // belong to only one drop-down at a time. Both items share the same click handler.
            setCameraFOVToolStripMenuItem1 = new ToolStripMenuItem();
            setCameraFOVToolStripMenuItem1.Name = "setCameraFOVToolStripMenuItem1";
            setCameraFOVToolStripMenuItem1.Text = "Set Camera Field of View";
            setCameraFOVToolStripMenuItem1.Click += setCameraFOVToolStripMenuItem_Click;
            DaltaNixSecurity1.SetCanEnable(setCameraFOVToolStripMenuItem1, true);
            DaltaNixSecurity1.SetFunctionGroup(setCameraFOVToolStripMenuItem1, new Function[1]);
            // Insert it right after the calibrateCameraFOVToolStripMenuItem option
            int idxToInsert2 = cameraToolStripMenuItem.DropDownItems.IndexOf(calibrateCameraFOVToolStripMenuItem1);
            cameraToolStripMenuItem.DropDownItems.Insert(idxToInsert2 + 1, setCameraFOVToolStripMenuItem1);
        }

        public void InitializePLC()
        {
            //Setup PLC Config
            PLCs = new List<PLC>();
            // All five PLC slots are added even when null, so list positions always match PLC1 to
            // PLC5. Every loop over PLCs therefore has to skip nulls.
            PLCs.Add(daltaNixConfig.PLCSettings.PLC1);
            PLCs.Add(daltaNixConfig.PLCSettings.PLC2);
            PLCs.Add(daltaNixConfig.PLCSettings.PLC3);
            PLCs.Add(daltaNixConfig.PLCSettings.PLC4);
            PLCs.Add(daltaNixConfig.PLCSettings.PLC5);
            bool noPLCConnected = true;

            //register for events from those PLCs
            foreach (var plc in PLCs)
            {
                if (plc != null)
                {
                    // Off first, so a PLC kept through another OK of the options is not registered twice.
                    plc.Connected -= Plc_Connected;
                    plc.Disconnected -= Plc_Disconnected;
                    plc.Connected += Plc_Connected;
                    plc.Disconnected += Plc_Disconnected;
                    // noPLCConnected really records whether any PLC slot is filled, not whether a
                    // PLC is connected.
                    noPLCConnected = false;
                }
            }

            // The PLC menus are shown only when at least one slot is filled and this is the
            // primary instance.
            bool showPLC = !(noPLCConnected || !PrimaryInstance);
            toolStripDropDownButtonPLC.Visible = showPLC;
            pLCToolStripMenuItem.Visible = showPLC;
        }

        /// <summary>
        /// Initialize the Robot 
        /// </summary>
        public void InitializeRobot()
        {
            // Tears down any previous robot first: it disconnects, unhooks all four events,
            // disposes it and clears the field, so re-initialising does not leave old handlers
            // attached. A new robot is then built from the configured type, but only in the
            // primary instance, while WeldShapesBase.RobotPresent follows the configuration in
            // every instance.
            if (Robot != null)
            {
                if (Robot.IsConnected) Robot.Disconnect();
                Robot.Connected -= Robot_Connected;
                Robot.Disconnected -= Robot_Disconnected;
                Robot.DataExchangeStarted -= Robot_DataExchangeStarted;
                Robot.DataExchangeStopped -= Robot_DataExchangeStopped;
                Robot.Dispose();
                Robot = null;
            }
            WeldShapesBase.RobotPresent = daltaNixConfig.RobotSettings.Robot != RobotType.None;
            if (daltaNixConfig.RobotSettings.Robot != RobotType.None && PrimaryInstance)
            {
                // The factory result is cast to IIPGRobot and receives the shared scanPack and
                // config before its events are hooked.
                Robot = (IIPGRobot)Factory.Construct(daltaNixConfig.RobotSettings.Robot);
                Robot.ScanPack = scanPack;
                Robot.DaltaNixConfig = daltaNixConfig;
                Robot.Connected += Robot_Connected;
                Robot.Disconnected += Robot_Disconnected;
                Robot.DataExchangeStarted += Robot_DataExchangeStarted;
                Robot.DataExchangeStopped += Robot_DataExchangeStopped;
            }
            SetRobotMenuItemsState();
        }

        /// <summary>
        /// Load Register From Find Focus
        /// This is a publish/subscibe event handler.
        /// FindFocusUserControl_FindFocusEvent is called from the Find Focus user control.
        /// Therefore this method executes on a seperate thread.
        /// </summary>
        private void LoadRegisterFromFindFocus_FindFocusEvent(Point2D t)
        {
            // Queues the work so the event handler returns at once. The point is wrapped in an
            // object[] that the worker unpacks at index 0.
            System.Threading.ThreadPool.QueueUserWorkItem(loadRegisterFindFocusWorker, new object[] { t });
        }

        /// <summary>
        /// Worker thread used to load register from Vision
        /// </summary>
        /// <param name="aParameters"></param>
        private void loadRegisterFindFocusWorker(object aParameters)
        {
            // Runs FindFocus from the given X/Y at Z = 0 on a pool thread. Any error text is
            // logged whether or not the call succeeded. findFocusCompletedEvent then carries the
            // success flag and the found Z; the 3D point result is not used.
            double zFocus = 0;
            string errorMessages = "";
            var args = ((object[]) aParameters);
            var loc = (Point2D) args[0];

            ScanPackHelper.Point_3d_type aPoint = new ScanPackHelper.Point_3d_type();

            bool success = FindFocus(false, out zFocus, out aPoint, out errorMessages, new Point3D(loc.X, loc.Y, 0));

            Trace.WriteLine("zFocus: "+zFocus);

            if (!string.IsNullOrEmpty(errorMessages))
            {
                LogMsg(errorMessages, EventsMsgType.Error);
            }

            findFocusCompletedEvent.SyncFire<bool, double>(success, zFocus);
        }

        /// <summary>
        /// Load Register From Vision
        /// This is a publish/subscibe event handler.
        /// SmallJobEditorFixedDistWindow raises an event when the "Use Vision Obtained Values" button is pressed.
        /// MainForm created a worker thread to do the work and then raises another event with the event parameters.
        /// </summary>
        /// <param name="args"></param>
        private void LoadRegisterFromVision_LoadRegisterFromVisionEvent(List<object> args)
        {
            // The whole argument list is wrapped in an object[], so the worker reaches the
            // detection params at index 0 of the list inside index 0 of the array.
            System.Threading.ThreadPool.QueueUserWorkItem(loadRegisterFromVisionWorker, new object[] { args });
        }

        /// <summary>
        /// Load Register From Vision worker thread
        /// </summary>
        /// <param name="aParameters"></param>
        private void loadRegisterFromVisionWorker(object aParameters)
        {
            // Runs vision detection on a pool thread with Test cleared, then fires
            // loadRegisterFromVisionCompletedEvent. Only success and the joint and gap X/Y
            // distances are forwarded; joint angle, z focus and reach-focus time are computed but
            // not passed on.
            float joint_distance_x = 0f;
            float joint_distance_y = 0f;
            float gap_distance_x = 0f;
            float gap_distance_y = 0f;
            float joint_angle = 0;
            float z_focus = 0;
            float reachFocusTime = 0;
            
            VisionDetectionParams aVisionParamsType = (VisionDetectionParams)((List<object>)((object[])aParameters)[0])[0];
            aVisionParamsType.Test = false;
            
            var success = ExecuteVisionDetection(aVisionParamsType, ref joint_distance_x, ref joint_distance_y, ref gap_distance_x, ref gap_distance_y, ref joint_angle, ref z_focus, ref reachFocusTime);
            
            loadRegisterFromVisionCompletedEvent.SyncFire<bool, float, float, float, float>(success, joint_distance_x, joint_distance_y, gap_distance_x, gap_distance_y);
        }
        /// <summary>
        /// Prepares the camera for beam processing or restores its configured settings.
        /// </summary>
        /// <param name="processingBeam">Set to true to start beam processing. False to restore normal camera behavior.</param>
        /// <param name="changeCameraSettings">Set to true to change the exposure time and digital gain.</param>
        private void SetupCameraForBeamHelper(bool processingBeam = false, bool changeCameraSettings = true)
        {
            // In processing mode, property-change handling is switched off before exposure and
            // gain are written. In restore mode it is switched on only after the configured values
            // are written back. Either way, the window's property handling is off for both sets of
            // writes.
            if (processingBeam)
            {
                cameraWindow.IgnorePropertyChangeEvents = true;
                if (changeCameraSettings)
                {
                    cameraWindow.Camera.ExposureTime = 0;
                    cameraWindow.Camera.DigitalGain = 0;
                }
            }
            else
            {
                if (changeCameraSettings)
                {
                    cameraWindow.Camera.ExposureTime = daltaNixConfig.CameraSettings.ExposureTime;
                    cameraWindow.Camera.DigitalGain = daltaNixConfig.CameraSettings.DigitalGain;
                }
                cameraWindow.IgnorePropertyChangeEvents = false;
            }
        }

        /// <summary>
        /// The zero-based index is compared after adding one, so index 0 matches whichever Signal
        /// member equals 1. When the alarm's StopJob flag is false the running job is aborted here,
        /// before the alarm is raised.
        /// </summary>
        public void SetSignalMonitorErrorAlarm(int index)
        {
            string alarmName = ""; 

            switch(index + 1)
            {
                case (int)Signal.One:
                    alarmName = "Signal 1 Error";
                    break;
                case (int)Signal.Two:
                    alarmName = "Signal 2 Error";
                    break;
                case (int)Signal.Three:
                    alarmName = "Signal 3 Error";
                    break;
                case (int)Signal.Four:
                    alarmName = "Signal 4 Error";
                    break;
            }

            //if alarm is not configured to be global we call abort. Otherwise user defined alarm triggers a global action
            if (!DaltaNix.AlarmManager.AlarmManager.GetInstance().Alarms[alarmName].StopJob)
            {
                AbortRunningJob(false);
            }

            DaltaNix.AlarmManager.AlarmManager.GetInstance().SetAlarm(alarmName, "");
        }

        /// <summary>
        /// This method handles a dirty window alarm on the core app side
        /// </summary>
        /// <param name="val"></param>
        /// <param name="isWarning"></param>
        private void SetDirtyWindowSensorAlarm(float val, bool isWarning)
        {
            // Does nothing while the alarm is already active, so repeated high readings neither
            // log again nor add more alerts. The alert window is updated through Invoke because
            // sensor updates can come from another thread. Warnings log at Error level and
            // abort-level triggers at Fatal.
            if (!DaltaNix.AlarmManager.AlarmManager.GetInstance().Alarms["Dirty Window Sensor Triggered"].Active)
            {
                DaltaNix.AlarmManager.AlarmManager.GetInstance().SetAlarm("Dirty Window Sensor Triggered", "");
                Invoke((MethodInvoker)delegate()
                {
                    if (daltaNixConfig.Settings.DirtyWindowSensorWarningAlert)
                    {
                        MonitoringAlertWndow.GetInstance().AddAlert(Resources.DirtyWindowSensor + " (" + val.ToString() + ")");
                    }
                });
                if (isWarning)
                {
                    LogEvent(new LogEventArgs(Resources.DirtyWindowSensorWarningTriggeredMessage, EventsMsgType.Error));
                }
                else
                {
                    LogEvent(new LogEventArgs(Resources.DirtyWindowSensorMaxedOutAborting, EventsMsgType.Fatal));
                }
            }
        }
        /// <summary>
        /// This method update the system monitoring UI with the DirtySensor value
        /// </summary>
        /// <param name="val">Intensity value</param>
        public void UpdateDirtySensor(float val)
        {
            // Both thresholds are strict: with a warning level of 50 and an abort level of 80, a
            // reading of 60 raises only the warning, and 90 raises both. Fieldbus status codes are
            // only set true here, never cleared.
            bool isWarning = (val > daltaNixConfig.Settings.DirtyWindowSensorWarningThreashold) ? true : false;
            bool isAbort = (val > daltaNixConfig.Settings.DirtyWindowSensorAbortThreashold) ? true : false;
            
            //update the dirty windows status code
            if (daltaNixConfig.Settings.DirtyWindowSensorWarningEnable & isWarning)
            {
                Instance.SetStatusState(FieldbusStatusCodes.DwsWarningThresholdExceeded, isWarning);
            }
            if (daltaNixConfig.Settings.DirtyWindowSensorAbortEnable & isAbort)
            {
                Instance.SetStatusState(FieldbusStatusCodes.DwsAbortThresholdExceeded, isAbort);
            }

            if (daltaNixConfig.Settings.DirtyWindowSensorWarningEnable && val > daltaNixConfig.Settings.DirtyWindowSensorWarningThreashold)
            {
                SetDirtyWindowSensorAlarm(val, true);
            }

            // When the warning call above has already raised the alarm, this call logs and alerts
            // nothing new, but ExitOutput and AbortOperation = true still run.
            if (val > daltaNixConfig.Settings.DirtyWindowSensorAbortThreashold && 
                daltaNixConfig.Settings.DirtyWindowSensorAbortEnable)
            {
                SetDirtyWindowSensorAlarm(val, false);
                scanPack.ExitOutput();
                scanPack.AbortOperation = true;
            }
        }

        /// <summary>
        /// Returns an list of all the scanners in the system configuration
        /// </summary>
        public SortedDictionary<string, string> GetScannersList()
        {
            // Returns the ScannersList object held by the scan controllers control.
            return scanControllersWindow.scanControllers1.ScannersList;
        }

        private void SendCommandToScanner(string scannerName, string command)
        {
            // Checks the scanner name and the command string, parses the string into a
            // ScannerCommand and hands it to the typed overload.
            if (string.IsNullOrEmpty(scannerName))
            {
                LogMsg("Cannot send " + command + ", scanner name is null.", EventsMsgType.Error);
                return;
            }

            if (string.IsNullOrEmpty(command))
            {
                LogMsg("Cannot send " + command + ", command is null.", EventsMsgType.Error);
                return;
            }

            ScannerCommand scanCmd = ScannerCommandHelper.FromCommandString(command);
            SendCommandToScanner(scannerName, scanCmd);
        }

        private void SendCommandToScanner(string scannerName, ScannerCommand command)
        {
            // Unknown commands and empty scanner names are rejected with an error log. Each call
            // builds a new ScannerCommandProcessor over scanPack and the scan controllers, and any
            // result message is logged at the type the result reports.
            string commandString = ScannerCommandHelper.ToCommandString(command);
            if (command == ScannerCommand.Unknown)
            {
                LogMsg(string.Format("Cannot send {0}, command is unknown.", command), EventsMsgType.Error);
                return;
            }

            if (string.IsNullOrEmpty(scannerName))
            {
                LogMsg("Cannot send " + commandString + ", scanner name is null.", EventsMsgType.Error);
                return;
            }

            ScannerCommandProcessor processor = new ScannerCommandProcessor(scanPack, scanControllersWindow.scanControllers1);
            ScannerCommandResult result = processor.Execute(scannerName, command);
            if (!string.IsNullOrEmpty(result.Message))
            {
                LogMsg(result.Message, result.MessageType);
            }
        }

        /// <summary>
        /// Writes the text to Logs under the accessible folder, as windowName_ticks.log, and
        /// returns the path. The tick count keeps names apart between calls. The Logs folder must
        /// already exist, because File.WriteAllText does not create directories.
        /// </summary>
        public static string SaveLogsToDisk(string windowName, string writeToFile)
        {
            DateTime now = DateTime.Now;
            string filePath = Path.Combine(GetAccessibleFolder(),"Logs", windowName + "_" + now.Ticks + ".log");
            File.WriteAllText(filePath, writeToFile);
            return filePath;
        }

        public List<string> GetRecentJobs() 
        { 
            // Returns the recent-files list from the MRU manager.
            return mruManager.GetRecentFiles();
        }

        private void loopGroupActionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the loop-group action editor, which allows editing only for users authorized
            // for Change_Point_And_Shoot_Defaults. Only OK replaces DefaultLoopGroupActions and
            // serializes it to DefaultLoopGroupActions.bin; Cancel leaves the field and the file
            // unchanged.
            string filePath = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultLoopGroupActions.bin");
            ActionCollectionEditorWindow actionEditor = new ActionCollectionEditorWindow(Resources.JobLoopGroupActions, DaltaNixSecurity.IsFunctionAuthorized(Function.Change_Point_And_Shoot_Defaults));
            actionEditor.ActionList = DefaultLoopGroupActions;
            if (actionEditor.ShowDialog() == DialogResult.OK)
            {
                DefaultLoopGroupActions = actionEditor.ActionList;
                HelperMethods.SerializeActions(filePath, DefaultLoopGroupActions);
            }
        }
        
    }
}
