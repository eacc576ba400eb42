/*
 * Handles the main window's menu and toolbar clicks by forwarding each command to the job, robot,
 * camera, scanner or dock-window object that does the work. Duplicate entries, such as a toolbar
 * button and its menu twin or an item in a second menu, call one shared handler, so each command
 * has a single implementation and error path. The robot actions all go through one connect handler
 * and then check IsConnected before they go on. The camera actions are gated by
 * Globals.ScanCameraViewInProgress and, for disconnect, by a camera-operation reservation. Most
 * handlers catch their own exceptions and pass them to OperatorInputDialog.ShowExceptionMessage or
 * ProblemReporter.ReportException. State kept across clicks includes bRobotTracking, bParkAt,
 * parkAtWindow, m_bSaveLayout and the frame-timing fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Threading;
using System.Diagnostics;
using System.Security;


using devDept.Eyeshot;
using devDept.Geometry;

using DaltaNix.Helpers;
using DaltaNix.Security;
using DaltaNix.AlignmentObjects;

using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;

using System.Net.Sockets;

using DaltaNix.Properties;

using ScanPackHelper;
using System.Linq;
using System.Security.Principal;
using DaltaNix.Devices.Robot;
using DaltaNix.Helpers.UIControls;
using devDept.Eyeshot.Entities;
using System.Management;
using System.Net.NetworkInformation;
using FirmwareUpdateUtilities.Interfaces;
using System.Security.AccessControl;
using SCEmuConfig.Interfaces;
using Google.ProtocolBuffers;
using Microsoft.Win32;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;

namespace DaltaNix
{
    public partial class MainForm : System.Windows.Forms.Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Toggles tracking on the selected job only when a robot exists and a connection can be
        /// made. Turning it on affects only the selected job, while turning it off stops tracking
        /// on every open job. The robot menu items below are updated even when no job is selected.
        /// </summary>
        public void ToggleRobotTracking()
        {
            // The catch below puts the menu text and every open job back to the not-tracking
            // state, whichever step threw.
            try
            {
                if (SelectedJob != null) // have to have a job
                {
                    // Returning here also skips the menu refresh at the end, so with no robot the
                    // enable states stay as they were.
                    if (Robot == null)
                        return;

                    // The connect handler catches and reports its own exceptions, so the
                    // IsConnected check below is the only way to tell here whether the connection
                    // failed.
                    connectToolStripMenuItem3_Click(null, null); // try to connect

                    if (!Robot.IsConnected)
                    {
                        // Returning after the error leaves both bRobotTracking and the menu text
                        // as they were before the click.
                        OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.RobotConnectionFailed, null);
                        return;
                    }
                    // The flag flips only after a successful connection, so a failed connect
                    // leaves the tracking state unchanged.
                    bRobotTracking = !bRobotTracking;
                    // Starting passes true only to the job selected now.
                    if (bRobotTracking)
                    {
                        // The two start/stop items get the same text, so both menus always show
                        // the same action.
                        startRobotTrackingToolStripMenuItem.Text = Resources.StopRobotTracking;
                        startRobotTrackingToolStripMenuItem1.Text = Resources.StopRobotTracking;
                        SelectedJob.RobotTracking(bRobotTracking);
                    }
                    else
                    {
                        startRobotTrackingToolStripMenuItem.Text = Resources.StartRobotTracking;
                        startRobotTrackingToolStripMenuItem1.Text = Resources.StartRobotTracking;
                        // Stopping passes false to each job in OpenJobs, so a job that started
                        // tracking while it was selected is stopped even if another job is
                        // selected now.
                        OpenJobs.ForEach(job => { job.RobotTracking(bRobotTracking); });
                    }
                }
                // deactivate robot menu items
                DaltaNixSecurity1.SetCanEnable(getTrajectoryToolStripMenuItem1, !bRobotTracking);
                // SetCanEnable receives !bRobotTracking, so these items may be enabled only while
                // tracking is off.
                DaltaNixSecurity1.SetCanEnable(getTrajectoryToolStripMenuItem, !bRobotTracking);

                // Disconnect is blocked in the same way, so the robot cannot be dropped from the
                // menus while tracking is on.
                DaltaNixSecurity1.SetCanEnable(disconnectToolStripMenuItem2, !bRobotTracking);
                DaltaNixSecurity1.SetCanEnable(disconnectToolStripMenuItem3, !bRobotTracking);
            }
            catch (Exception ex)
            {

                // On any failure, the menu text returns to "start" and tracking is switched off on
                // every open job.
                startRobotTrackingToolStripMenuItem.Text = Resources.StartRobotTracking;
                startRobotTrackingToolStripMenuItem1.Text = Resources.StartRobotTracking;
                OpenJobs.ForEach(job => { job.RobotTracking(false); });
                // The exception is shown only after the state has been reset.
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }
        /// <summary>
        /// Shared connect path, used by both connect menu items and by the tracking, calibration
        /// and trajectory actions. The status bar shows the connecting text while Robot.Connect
        /// runs and then goes back to idle. With no robot, the null-conditional call is skipped and
        /// the bar simply ends on idle with no error.
        /// </summary>
        private void connectToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateStatusBarStatus(Resources.RobotConnecting);

                Robot?.Connect();

                UpdateStatusBarStatus(Resources.Idle);

            }
            catch (Exception ex)
            {
                // Idle is restored in the catch as well, so a connect that throws never leaves the
                // connecting text on the status bar.
                UpdateStatusBarStatus(Resources.Idle);
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Forwards to the shared connect handler, so both connect items behave the same way.
        /// </summary>
        private void connectToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            connectToolStripMenuItem3_Click(sender, e);
        }

        /// <summary>
        /// Forwards to the other disconnect handler, so both menus share one null check and one
        /// error path.
        /// </summary>
        private void disconnectToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            disconnectToolStripMenuItem2_Click(sender, e);
        }

        /// <summary>
        /// Does nothing when no robot is configured. Any error from the disconnect is shown to the
        /// operator.
        /// </summary>
        private void disconnectToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                if (Robot == null)
                    return;

                Robot?.Disconnect();
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Forwards to the main calibration handler.
        /// </summary>
        private void robotCalibrationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            robotCalibrationToolStripMenuItem_Click(sender, e);
        }
        private void robotCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Robot == null)
                    return;

                // Tries to connect first; a failed connection is reported here and calibration
                // does not start.
                connectToolStripMenuItem3_Click(sender, e);

                if (!Robot.IsConnected)
                { 
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.RobotConnectionFailed, null);
                    return;
                }
                    // Errors thrown by Calibration itself go to the catch below and are shown as
                    // an exception dialog, not as the connection-failed message.
                    Robot.Calibration();
                
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void userFrameSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, "Fix Dependancy on IRobot.UserFrameSetup()", null);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Forwards to the other user-frame handler, so both menu entries give the same result.
        /// </summary>
        private void userFrameSetupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            userFrameSetupToolStripMenuItem_Click(sender, e);
        }

        private void getTrajectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Robot == null)
                    return;

                // This is the same sequence as calibration. The connect handler reports its own
                // errors, and IsConnected decides whether the trajectory is requested.
                connectToolStripMenuItem3_Click(sender, e);

                if (!Robot.IsConnected)
                { 
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.RobotConnectionFailed, null);
                    return;
                }

                // Trajectories are written to a "Trajectories" subfolder of the accessible folder.
                string str = Path.Combine(GetAccessibleFolder(), "Trajectories");
                Robot.GetTrajectory(str);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }
        /// <summary>
        /// Forwards to the main trajectory handler.
        /// </summary>
        private void getTrajectoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            getTrajectoryToolStripMenuItem_Click(sender, e);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close goes through the form's normal closing events, so any FormClosing handling
            // runs, and does not end the process directly.
            this.Close();
        }

        #region Toolstrip button onclicks
        /// <summary>
        /// The toolbar options button and the options menu item share one handler.
        /// </summary>
        private void toolStripButtonOptions_Click(object sender, EventArgs e)
        {
            optionsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Creates a new file, adds a group to SelectedJob and then selects the job's node in the
        /// tree. Any exception goes to ProblemReporter.ReportException with false, as in the other
        /// toolbar handlers.
        /// </summary>
        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            try
            {
                CreateNewFile();
                SelectedJob.CreateNewGroup(false, -1, true);
                if (SelectedJob != null)
                {
                    SelectedJob.SelectJobNode();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Each toolbar handler in this region wraps one call and routes any exception to
        /// ProblemReporter, so a failing command never leaves the click event as an exception.
        /// </summary>
        private void toolStripButtonCreateGroup_Click(object sender, EventArgs e)
        {
            try
            {
                CreateNewGroup();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // The open logic is all in OpenFile. This handler only adds the error reporting.
                OpenFile(false);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                CloseFile();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFile();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Nulls are passed because the save handler never reads its sender or arguments.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonSave_Click(null, null);
        }

        private void toolStripButtonSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAsFile();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// This handler is intentionally left empty.
        /// </summary>
        private void toolStripButtonSaveAs_DoubleClick(object sender, EventArgs e)
        {
            // preventing double-clicking on Save-As button from opening/closing the Save-As dialog
        }

        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    // The job is cleared and then a new group is created, so the job always ends
                    // up with one group.
                    SelectedJob.ClearJob(true);
                    // The arguments are passed as they are. Only the order, clear first and then
                    // create, matters here.
                    SelectedJob.CreateNewGroup(true, -1, true);
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        #endregion

        #region File menu onclicks

        /// <summary>
        /// File menu items forward to the matching toolbar handlers, passing nulls that those
        /// handlers ignore, so each command is carried out and reported in one place.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonNew_Click(null, null);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonOpen_Click(null, null);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonClose_Click(null, null);
        }

        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Close-all has no toolbar twin, so it carries its own try/catch.
                this.CloseAll();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonSaveAs_Click(null, null);
        }

        private void newPartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new-part menu item maps to the create-group toolbar command.
            toolStripButtonCreateGroup_Click(null, null);
        }

        /// <summary>
        /// Runs when the print menu opens. Its drop-down items are enabled only while a job is
        /// selected and activated, matching the checks in the print handlers below.
        /// </summary>
        private void printToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // This reads the selectedJob field directly, as the three print handlers below
                // also do.
                if (selectedJob != null && selectedJob.IsActivated)
                {
                    // Each entry is cast to ToolStripItem, the base type of every item a drop-down
                    // collection can hold, separators included.
                    foreach (var item in printToolStripMenuItem1.DropDownItems)
                    {
                        ((ToolStripItem)item).Enabled = true;
                    }
                }
                else
                {
                    foreach (var item in printToolStripMenuItem1.DropDownItems)
                    {
                        ((ToolStripItem)item).Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The check is repeated here even though the items are disabled when the menu
                // opens, so a call by any other route with no activated job does nothing.
                if (selectedJob != null && selectedJob.IsActivated)
                {
                    selectedJob.Print();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (selectedJob != null && selectedJob.IsActivated)
                {
                    // Print preview uses the same selected-and-activated guard as printing.
                    selectedJob.PrintPreview();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (selectedJob != null && selectedJob.IsActivated)
                {
                    // Page setup goes to the job's viewport layout rather than to the job itself.
                    selectedJob.viewportLayout.PageSetup(false);
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButtonClear_Click(null, null);
        }

        private void logsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // logsWindow is a field and is not created here, so every click shows the same
                // window instance in the dock panel.
                logsWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void tCPLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The TCP log window is also a single field instance, docked in the same dock
                // panel.
                tcplogsWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }
        #endregion


        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Camera setup, connect, disconnect, start and stop are all ignored while a scan
            // camera view is in progress.
            if (Globals.ScanCameraViewInProgress) return;

            try
            {
                // The camera window does the setup itself. This handler only adds the progress
                // gate and the error dialog.
                cameraWindow.Setup(false);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }

        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.ScanCameraViewInProgress) return;

            try
            {
                // Initialisation failures that do not throw are reported through the false return
                // value.
                if (!InitializeHardwareForAO())
                {
                    // This message covers only a false return. A thrown exception goes to the
                    // generic exception dialog below.
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.CameraCouldNotBeConnectedError, null);
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.ScanCameraViewInProgress) return;

            // The reservation is declared before the using block so that TryReserveCameraOperation
            // can fill it through its out parameter.
            CameraOperationReservation reservation;
            // Camera operations are serialised through a reservation. If another operation holds
            // it, the disconnect is silently dropped.
            if (!Singleton<DataCaptureController>.Instance.TryReserveCameraOperation(CameraOperationKind.Disconnect, out reservation))
                return;

            // Disposing the reservation releases it even when stopping or disconnecting throws.
            using (reservation)
            {
                try
                {
                    // If the camera was never initialised, nothing is done.
                    if (Singleton<DataCaptureController>.Instance.CameraInitialized)
                    {
                        // Live capture is stopped under the same reservation before the
                        // disconnect, so a live stream is never left running against a
                        // disconnected camera.
                        if (Singleton<DataCaptureController>.Instance.IsLive)
                        {
                            Singleton<DataCaptureController>.Instance.Stop(reservation);
                        }

                        // The disconnect itself goes through the alignment-objects data interface,
                        // not the capture controller.
                        Singleton<AlignmentObjectsDataInterface>.Instance.Disconnect();
                    }
                }
                catch (Exception ex)
                {
                    OperatorInputDialog.ShowExceptionMessage(ex);
                }
            }
        }

        /// <summary>
        /// Smooths the displayed frame rate with an exponential moving average of the time between
        /// displayed frames. For example, with Stopwatch.Frequency at 10,000,000 ticks/s, a seeded
        /// period of 333,333 ticks is about 30 fps. With an alpha of 0.1, a next gap of 500,000
        /// ticks gives 333,333 + 0.1 × 166,667 = 350,000 ticks, which is about 28.6 fps.
        /// </summary>
        private void DataCaptureController_ImageCapturedEvent(BitmapInfo frame)
        {
            // A null frame is dropped before the timestamp is touched, so it neither counts as a
            // displayed frame nor reaches the camera window.
            if (frame is null) return;

            // Stopwatch.GetTimestamp returns raw counts in Stopwatch.Frequency units, not DateTime
            // ticks, which is why Frequency is the divisor below.
            long now = Stopwatch.GetTimestamp();
            // Interlocked.Exchange stores the new timestamp and returns the previous one in a
            // single atomic step, so overlapping callbacks each get a distinct previous value. A
            // value of 0 means no frame has been shown yet, so the rate is first computed on the
            // second frame.
            long last = Interlocked.Exchange(ref _lastDisplayedTs, now);

            // On the first frame, last is 0, so the average is left alone and the frame is shown
            // with the previous fps value.
            if (last != 0)
            {
                long dt = now - last;                       // ticks between two displayed frames
                // A zero or negative gap is skipped, so the average is never fed a non-positive
                // period and the division below never uses one.
                if (dt > 0)
                {
                    // Feed the EMA
                    if (_emaPeriodTicks <= 0)
                        _emaPeriodTicks = dt;               // seed
                    else
                        _emaPeriodTicks += FpsAlpha * (dt - _emaPeriodTicks);

                    // Dividing the frequency by the average period gives frames per second.
                    // Because the first gap seeds the average, the first computed rate is simply
                    // that one interval inverted.
                    _smoothedDisplayedFps = Stopwatch.Frequency / _emaPeriodTicks;
                }
            }


            // The image is passed on for every non-null frame, including ones whose gap was
            // skipped. Those frames carry the last computed rate.
            cameraWindow.UpdateAOImage(frame,_smoothedDisplayedFps);
        }

        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the other camera items, start is ignored while a scan camera view runs.
            if (Globals.ScanCameraViewInProgress) return;

            try
            {
                // Starting is skipped if the camera is already live, so a second start is never
                // issued.
                if (Singleton<DataCaptureController>.Instance.IsLive)
                    return;

                // The camera window starts live capture. The IsLive check above covers only the
                // capture controller's view of the state.
                cameraWindow.StartLiveCamera();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.ScanCameraViewInProgress) return;

            try
            {
                // Stop has no IsLive check, so the request goes to the camera window whether or
                // not capture is running.
                cameraWindow.StopLiveCamera();
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);

            }
        }

        private void captureAFrameToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void scanToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The scan items in this second menu forward to the main scan handlers inside
                // their own try, so anything those handlers let through is shown as an exception
                // dialog.
                scanToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void scanPartialToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                scanPartialToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void scanPartialZoomToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                scanPartialZoomToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void clearScanToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Forwards to the main clear-scan handler, passing nulls it does not read.
            clearScanToolStripMenuItem_Click(null, null);
        }

        private void clearScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedJob != null)
            {
                // Sensor images are cleared before the scan itself. Nothing happens when no job is
                // selected.
                SelectedJob.ClearAlignmentSensorImages();

                SelectedJob.ClearScan(true);
            }
        }

        private void cameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The camera menu item and the view-window item both show the same cameraWindow
                // instance in the dock panel.
                cameraWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void viewWindowToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                cameraWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }
        private void viewWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // used as submenu
        }

        private void dataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The data window is a single field instance, docked like the other tool windows.
                dataWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void clipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A new clipboard viewer is made on every click and given this form. ShowDialog is
                // modal, so the handler waits until the viewer closes.
                ViewClipboard viewClipboard = new ViewClipboard(this);
                viewClipboard.ShowDialog();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The monitor window is shown in the dock panel like the other tool windows.
                monitorWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void jobsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The job explorer is a dockable window too, shown in the same panel.
                jobExplorer.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void resetLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an explicit Yes resets the layout. No and Cancel both leave it as it is.
                if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNoCancel
                                                                , MessageBoxIcon.Question
                                                                , Resources.AreYouSureResetLayout
                                                                , null) == DialogResult.Yes)
                {
                    // Clearing this flag stops the current layout from being saved, so the default
                    // layout appears on the next start. Nothing changes in the running session.
                    m_bSaveLayout = false;

                    // This second message is informational only, and its OK result is not checked.
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK
                                                                , MessageBoxIcon.Information
                                                                , Resources.LayoutResetOnRestart
                                                                , null);
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Undo, copy and paste act only on the selected job. With none selected, the click does
        /// nothing.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    SelectedJob.UndoAction();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    // Copy and paste are both handled by the job. This form only checks that a job
                    // is selected.
                    SelectedJob.CopyWeld();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    SelectedJob.PasteWeld();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void usersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Launches the Windows Local Users and Groups console by its .msc file name. A
                // failure to start it is reported like any other error.
                Process.Start("lusrmgr.msc");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        #region system status windows for debugging
        private void laserStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the laser status window in the dock panel.
                laserStatusWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void systemStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the shared system status window, which the items below also use.
                systemStatusWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void eventStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                // The items from here on do not open windows of their own. Each asks
                // systemStatusWindow to switch to one view, so all of them share one window
                // instance.
                systemStatusWindow.ShowEventStatus();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void statusBytesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowStatusBytes();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void registersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowRegisters();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void transformsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowTransforms();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void overviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowOverview();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void dirtySensorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowDirtySensor();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void stagePositionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowStagePositions();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void iOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowIO();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void waitEventStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowWaitEventStatus();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }
        private void warningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                systemStatusWindow.ShowWarning();
            }

            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void definitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The fieldbus definition view is one more view of the same system status window.
                systemStatusWindow.ShowFieldbusDefinition();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }
        #endregion

        #region Scanner controls stuff

        private void scanlControllersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The scan controllers window is docked like the other tool windows.
                scanControllersWindow.Show(dockPanel);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }
        #endregion

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The options window is created on each click and shown modally, so the lines
                // after it run only once it has closed.
                OptionsWindow optionsWindow = new OptionsWindow(this);
                optionsWindow.ShowDialog();

                // The user may have changed inside the options dialog, so permissions are
                // re-evaluated once it closes.
                DaltaNixSecurity.NotifyUserChanged();

                // The window's system-menu Close entry is kept in step with the Exit menu item
                // after the options dialog may have changed the user. Passing 0 enables it, and 1
                // greys it out.
                DLLImports.EnableMenuItem(DLLImports.GetSystemMenu(Handle, false), SC_CLOSE, (uint)(exitToolStripMenuItem.Enabled ? 0 : 1));
            }
            catch (Exception ex)
            {
                // Errors from the dialog, the security refresh or the system-menu call all end up
                // here.
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void imageDatabaseViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The viewer is disposed as soon as its modal dialog closes.
                using (ImageDatabaseViewer imageDatabaseViewer = new ImageDatabaseViewer())
                {
                    imageDatabaseViewer.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        #region Language controls

        /// <summary>
        /// Each language item passes a culture name to SetCulture; any failure is reported rather
        /// than thrown.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // SetCulture receives a .NET culture name. This is the only item that passes a
                // region-specific name, and the others pass neutral language names.
                SetCulture("en-US");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void russianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The remaining language items differ only in the culture name they pass.
                SetCulture("ru");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetCulture("zh");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetCulture("ja");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void portugueseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetCulture("pt");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void spanishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetCulture("es");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void koreanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetCulture("ko");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void germanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetCulture("de");
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }
        #endregion

        private void stageMotionToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A new dialog is built on each click from the shared scanPack. It is shown
            // modelessly, so several can be open at once.
            StageMotionDialog motionDialog = new StageMotionDialog(scanPack);

            // Calculate the location for the dialog to ensure it appears in the center of this form
            motionDialog.StartPosition = FormStartPosition.Manual;

            // The dialog is centred over this form. For example, a form 1000 px wide at x = 100
            // and a dialog 400 px wide give x = 100 + (1000 − 400) / 2 = 400. Vertical placement
            // works the same way.
            motionDialog.Location = new System.Drawing.Point(this.Location.X + (this.Width - motionDialog.Width) / 2, this.Location.Y + (this.Height - motionDialog.Height) / 2);

            // Show with an owner keeps the dialog above this form and returns at once, unlike
            // ShowDialog.
            motionDialog.Show(this);
        }

        private void toolStripButtonParkAt_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's checked state always mirrors the park-at flag.
                bParkAt = !bParkAt;
                // Setting Checked directly keeps the button's pressed look in step with the flag
                // after each toggle.
                toolStripButtonParkAt.Checked = bParkAt;

                // Turning park-at off parks at the origin, removes the park mesh from every open
                // job and disposes of the floating window. The window reference is cleared so the
                // next toggle creates a fresh one.
                if (!bParkAt)
                {
                    // turn it off
                    scanPack.ParkAt(new Point3D(0, 0), true);
                    // Each open job drops its park mesh, not just the selected one.
                    OpenJobs.ForEach(job => { job.RemoveParkAtMesh(); });

                    if (parkAtWindow != null)
                        parkAtWindow.Close();
                    parkAtWindow = null;
                }
                else if (parkAtWindow == null)

                {
                    // A window is created only when none exists. If park-at turns on while an old
                    // window is still referenced, that window is kept and no second one is made.
                    parkAtWindow = new ParkAtWindow(this);

                    // The window opens just below the toolbar button, converted from toolbar
                    // coordinates to screen coordinates.
                    parkAtWindow.Location = toolStripMain.PointToScreen(new System.Drawing.Point(toolStripButtonParkAt.Bounds.Left, toolStripButtonParkAt.Bounds.Bottom));
                    parkAtWindow.Show(this);

                    // Show activates the new window, so focus is moved back to the main form's
                    // menu strip.
                    this.menuStripDaltaNix.Focus();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }

        }

        private void toolStripButtonToggleFocusGuide_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggling the focus-guide laser is left to ToggleFocusGuideLaserStatus. The menu
                // item below forwards here, so both share this error path.
                ToggleFocusGuideLaserStatus();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toggleFocusGuideLaserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to the toolbar focus-guide handler.
            toolStripButtonToggleFocusGuide_Click(sender, e);
        }

        private void toolStripButtonToggleGuide_Click(object sender, EventArgs e)
        {
            try
            {
                // The guide-laser button follows the same pattern as the focus-guide button.
                ToggleGuideLaserStatus();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toggleGuideLaserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to the toolbar guide-laser handler.
            toolStripButtonToggleGuide_Click(sender, e);
        }

        private void initializeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Alignment status in the job tree is reset before re-initialising, so old results are
            // not shown during the new initialisation.
            if (SelectedJob != null)
                SelectedJob.ResetAOStatusInJobTree();

            // Initialisation runs through the shared InitializationControl instance whether or not
            // a job is selected.
            InitializationControl.Instance.Initialize();
        }

        private void maintenanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The maintenance dialog is created on each click, given this form and shown modally.
            ScannerMaintenance sm = new ScannerMaintenance(this);
            sm.ShowDialog();
        }

        private void recoverScannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The recovery dialog follows the same pattern: a new instance each time, given this
            // form and shown modally.
            RecoverScanner recoverScanner = new RecoverScanner(this);
            recoverScanner.ShowDialog();
        }


        private void AttachTagToLastDropDownItemAsSystemName(ToolStripItemCollection dropDownItems, string systemName)
        {
            // An empty collection is left untouched. Otherwise only the last item gets the system
            // name as its tag.
            int lastindex = dropDownItems.Count;
            // For example, with three items lastindex is 3 and the item at index 2 is tagged. With
            // none, the guard prevents an index of −1.
            if (lastindex > 0)
                dropDownItems[lastindex - 1].Tag = systemName;
        }

    }
}
