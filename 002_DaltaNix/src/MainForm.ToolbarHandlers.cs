/*
 * Turns menu and toolbar clicks on the main form into actions. These include the per-scanner
 * Start, Pause, Stop and Monitor submenus, galvo position error and rotary settings on scanPack,
 * single or looped alignment objects tests, weld start, view and selection toggles, shutdown and
 * the version label in the status bar. Most handlers work on SelectedJob and do nothing when it is
 * null. Many catch exceptions and pass them to ProblemReporter, so a failing action does not leave
 * the click handler. The test loop shares scanLoopInProgress, _aoStopAlignmentObjectsTestBtn and
 * the job's test flags between the UI thread and a background task. Starting the loop inserts a
 * Stop button and hides the start entries, and CleanupAfterAoTestLoop must later undo both.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;

using Google.ProtocolBuffers;

using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Security;
using DaltaNix.StoredJobs;

using devDept.Eyeshot;
using devDept.Eyeshot.Translators;
using Path = System.IO.Path;


using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;


using FirmwareUpdateUtilities.Interfaces;


using ThreeDScanning;

using System.Threading.Tasks;
using System.ServiceProcess; // Service
using System.Threading;
using System.Diagnostics.Eventing.Reader;
using Application = System.Windows.Forms.Application;
using DataFormats = System.Windows.Forms.DataFormats;

using System.Collections.Concurrent;
using Microsoft.Win32;

using System.Xml.Linq;


using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using System.Data.Common;
using System.Drawing.Printing;

namespace DaltaNix
{
    // Main GUI Form
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, SCEmuConfig.Interfaces.IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Rebuilds the scanner submenus every time the Tools menu opens, so they list exactly the
        /// scanners GetScannersList returns at that moment. The stored jobs entry is shown or
        /// hidden from the current setting on each opening.
        /// </summary>
        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            //update menu item visibility based on Settings.EnableStoredJobs. This must be done each time because the user can change the setting.
            storedJobsToolStripMenuItem.Visible = (daltaNixConfig.Settings.EnableStoredJobs);

            // All four submenus are emptied first. Without this, every opening would append
            // another copy of each scanner entry.
            startToolStripMenuItem3.DropDownItems.Clear();
            pauseToolStripMenuItem1.DropDownItems.Clear();
            removeAllStoredJobsToolStripMenuItem.DropDownItems.Clear();
            monitorScannerWoLockToolStripMenuItem.DropDownItems.Clear();

            // The keys are copied to a list so ForEach can run over them. Each key is the
            // untranslated scanner name, while menuItemText may be the emulator name when the
            // controller runs locally.
            GetScannersList().Keys.ToList().ForEach(s =>
            {
                var menuItemText = ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(s);

                // Each scanner gets one item in each of the four submenus, and each submenu wires
                // its own click handler.
                startToolStripMenuItem3.DropDownItems.Add(menuItemText, null, SendStartCommandClicked);
                // AttachTagToLastDropDownItemAsSystemName works on the last item of the
                // collection, so it must come right after the matching Add. The tag keeps the
                // untranslated name that the click handlers send to the scanner.
                AttachTagToLastDropDownItemAsSystemName(startToolStripMenuItem3.DropDownItems, s);

                pauseToolStripMenuItem1.DropDownItems.Add(menuItemText, null, SendPauseCommandClicked);
                AttachTagToLastDropDownItemAsSystemName(pauseToolStripMenuItem1.DropDownItems, s);

                // Items in the submenu of removeAllStoredJobsToolStripMenuItem are wired to
                // SendStopCommandClicked, so they send ScannerCommand.Stop.
                removeAllStoredJobsToolStripMenuItem.DropDownItems.Add(menuItemText, null, SendStopCommandClicked);
                AttachTagToLastDropDownItemAsSystemName(removeAllStoredJobsToolStripMenuItem.DropDownItems, s);

                monitorScannerWoLockToolStripMenuItem.DropDownItems.Add(menuItemText, null, MonitorScannerWithoutLockClicked);
                AttachTagToLastDropDownItemAsSystemName(monitorScannerWoLockToolStripMenuItem.DropDownItems, s);
            });

            DaltaNixSecurity1.SetCanEnable(jobCommandsToolStripMenuItem, daltaNixConfig.Settings.EnableStoredJobs);
        }

        private void monitorScannerWoLockToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resolves which scanner a submenu item refers to. It prefers the string in Tag, which
        /// holds the untranslated name, and falls back to the visible Text when Tag is null or
        /// empty. For example, an item showing a translated emulator name with Tag "Scanner1"
        /// yields "Scanner1".
        /// </summary>
        private string FetchTagAsUntranslatedName(object sender)
        {
            ToolStripDropDownItem dropDown = sender as ToolStripDropDownItem;

            if (dropDown == null || string.IsNullOrEmpty(dropDown.Tag as string))
                return dropDown.Text;

            return dropDown.Tag as string;
        }

        /// <summary>
        /// The Start, Pause and Stop handlers differ only in the ScannerCommand they send. A
        /// failure in SendCommandToScanner is reported through ProblemReporter instead of escaping
        /// the menu click.
        /// </summary>
        private void SendStartCommandClicked(object sender, EventArgs e)
        {
            try
            {
                SendCommandToScanner(FetchTagAsUntranslatedName(sender), ScannerCommand.Start);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void SendPauseCommandClicked(object sender, EventArgs e)
        {
            try
            {
                SendCommandToScanner(FetchTagAsUntranslatedName(sender), ScannerCommand.Pause);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void SendStopCommandClicked(object sender, EventArgs e)
        {
            try
            {
                SendCommandToScanner(FetchTagAsUntranslatedName(sender), ScannerCommand.Stop);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Starts monitoring of the scanner named by the item's tag, without taking the lock that
        /// the other scanner commands may use.
        /// </summary>
        private void MonitorScannerWithoutLockClicked(object sender, EventArgs e)
        {
            StartMonitorScannerWithoutLock(FetchTagAsUntranslatedName(sender));
        }

        /// <summary>
        /// The checks are refreshed from scanPack each time the submenu opens, so exactly one of
        /// Enable and Disable is checked. A threshold of 0.5 checks Enable; a threshold of 0 or any
        /// negative value checks Disable.
        /// </summary>
        private void galvoPositionErrorToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            double val = scanPack.GetGalvoPositionErrorThreshold();
            enableGalvoPositionErrorToolStripMenuItem.Checked = val > 0;
            disableGalvoPositionErrorToolStripMenuItem.Checked = val <= 0;
        }

        /// <summary>
        /// The status bar shows the updating message while UpdateGalvoPositionError runs and
        /// returns to Idle once the call comes back.
        /// </summary>
        private void enableGalvoPositionErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateStatusBarStatus(Properties.Resources.UpdatingGalvoPositionError);

            UpdateGalvoPositionError(true);

            UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        private void disableGalvoPositionErrorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateStatusBarStatus(Properties.Resources.UpdatingGalvoPositionError);

            UpdateGalvoPositionError(false);

            UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        /// <summary>
        /// Reads the current rotary configuration first, so the dialog opens with the present
        /// radius and width and any other fields keep their values when the struct is written back.
        /// Cancelling the dialog leaves the scanner configuration untouched.
        /// </summary>
        private void enableRotaryConfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateStatusBarStatus(Properties.Resources.UpdatingRotaryConfiguration);

            RotaryConfigurationWindow rotaryConfWindow = new RotaryConfigurationWindow(this);
            ScanPackHelper.Rotary_Config_type rotaryConfiguration = new ScanPackHelper.Rotary_Config_type();
            scanPack.GetRotaryConfig(ref rotaryConfiguration);
            rotaryConfWindow.RotaryRadius = rotaryConfiguration.Radius;
            rotaryConfWindow.RotaryWidth = rotaryConfiguration.Width;

            if (rotaryConfWindow.ShowDialog() == DialogResult.OK)
            {
                // On OK the rotary mode is switched on and the entered radius and width are
                // written in a single SetRotaryConfig call. GetCanvasSize runs afterwards, so it
                // works from the new configuration.
                rotaryConfiguration.Enable = 1;
                rotaryConfiguration.Radius = rotaryConfWindow.RotaryRadius;
                rotaryConfiguration.Width = rotaryConfWindow.RotaryWidth;

                scanPack.SetRotaryConfig(ref rotaryConfiguration);
                GetCanvasSize();
            }

            UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        /// <summary>
        /// Uses read-modify-write so radius and width stay as they were and only Enable changes to
        /// 0. The canvas size is then read again.
        /// </summary>
        private void disableRotaryConfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateStatusBarStatus(Properties.Resources.UpdatingRotaryConfiguration);

            ScanPackHelper.Rotary_Config_type rotaryConfiguration = new ScanPackHelper.Rotary_Config_type();
            scanPack.GetRotaryConfig(ref rotaryConfiguration);
            rotaryConfiguration.Enable = 0;
            scanPack.SetRotaryConfig(ref rotaryConfiguration);
            GetCanvasSize();

            UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        /// <summary>
        /// Starts the repeating alignment objects test. It returns at once when no job is selected
        /// or a loop is already running. Otherwise it swaps the start entries for a Stop button and
        /// runs a background task. The task starts one test at a time on the UI thread, waits for
        /// it to finish, and pauses for the configured delay before the next run.
        /// </summary>
        private void toolStripMenuItemAlignmentObjectsTestLoop_Click(object sender, EventArgs e)
        {
            if (SelectedJob == null)
                return;

            if (scanLoopInProgress)
                return;

            // Set before anything else, so a second click while the loop runs is rejected. Only
            // CleanupAfterAoTestLoop clears it again.
            scanLoopInProgress = true;
            // Marks the job's runs as part of a loop and clears any abort request left over from
            // an earlier stop.
            SelectedJob.alignmentObjectsTestInProgressInLoop = true;
            SelectedJob.abortAlignmentObjectsTest = false;
            // Create a "Stop Loop" button next to the test button.
            _aoStopAlignmentObjectsTestBtn = new ToolStripButton
            {
                ToolTipText = Properties.Resources.StopAlignmentObjectsTest,
                Image = Resources.StopProcessingAOOnly
            };
            _aoStopAlignmentObjectsTestBtn.Click += OnStopAlignmentObjectsTestClick;

            // The Stop button goes directly after the single-test button, in whichever tool strip
            // currently owns that button.
            ToolStripItemCollection items = toolStripButtonAlignmentObjectsTest.Owner.Items;
            int insertIndex = items.IndexOf(toolStripButtonAlignmentObjectsTest);
            items.Insert(insertIndex + 1, _aoStopAlignmentObjectsTestBtn);

            // Hide start buttons during the loop.
            toolStripButtonAlignmentObjectsTestLoop.Visible = false;
            toolStripMenuItemAlignmentObjectsTestLoop.Visible = false;
            toolStripButtonAlignmentObjectsTest.Visible = false;
            toolStripMenuItemAlignmentObjectsTest.Visible = false;

            LogEvent(new LogEventArgs(Properties.Resources.AlignmentObjectsTestLoopStarted, EventsMsgType.Info));

            _aoTestLoopTask = Task.Run(async () =>
            {
                try
                {
                    while (!SelectedJob.abortAlignmentObjectsTest)
                    {
                        // Invoke blocks until the UI thread has run DoAlignmentObjectsTest, so the
                        // in-progress flag it sets is visible before the polling below starts. The
                        // guard inside DoAlignmentObjectsTest keeps a call from starting a second
                        // test while one is still in progress.
                        this.Invoke((MethodInvoker)DoAlignmentObjectsTest);

                        // Wait until the current AO test finishes (or user presses Stop)
                        while (SelectedJob.alignmentObjectsTestInProgress && !SelectedJob.abortAlignmentObjectsTest)
                            await Task.Delay(50);

                        // A stop pressed during the test ends the loop here, before any delay is
                        // waited.
                        if (SelectedJob.abortAlignmentObjectsTest)
                            break;

                        // --- Delay between iterations (cancellable) ---
                        // Settings are in seconds.
                        float seconds = DaltaNixConfig.CameraSettings.TestLoopDelay;
                        // The delay is converted to milliseconds and negative values are clamped
                        // to 0. For example, 1.6 s gives 1600 ms, and -2 s gives 0, which skips
                        // the delay entirely.
                        int totalMs = (int)Math.Max(0f, seconds * 1000f);

                        if (totalMs > 0)
                        {
                            int elapsed = 0;

                            // Wait in small increments until time is up
                            while (elapsed < totalMs && !SelectedJob.abortAlignmentObjectsTest)
                            {
                                // Waits in slices of at most 250 ms, so Stop takes effect within
                                // about a quarter second. For 1600 ms this waits six slices of 250
                                // ms and then one of 100 ms.
                                int wait = Math.Min(250, totalMs - elapsed);
                                await Task.Delay(wait);
                                elapsed += wait;
                            }
                            // If cancelled, exit before next iteration
                            if (SelectedJob.abortAlignmentObjectsTest)
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProblemReporter.ReportException(ex, false);
                }
                finally
                {
                    // BeginInvoke posts the cleanup to the UI thread without blocking the worker.
                    // It is skipped when the form's window handle no longer exists, because
                    // marshaling to the UI thread needs that handle.
                    if (this.IsHandleCreated)
                        this.BeginInvoke((MethodInvoker)CleanupAfterAoTestLoop);
                }
            });


            DoAlignmentObjectsTest();
        }

        /// <summary>
        /// Only requests the stop by setting the abort flag. The loop and the running test check
        /// that flag, and the Stop button is removed later by CleanupAfterAoTestLoop.
        /// </summary>
        private void OnStopAlignmentObjectsTestClick(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    LogEvent(new LogEventArgs(Properties.Resources.AlignmentObjectsTestLoopStopped, EventsMsgType.Info));
                    SelectedJob.abortAlignmentObjectsTest = true;
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }


        // AO part can be heavy when retrying. We'll allow for some smooth cleanup before reenabling the Buttons. 
        private async void CleanupAfterAoTestLoop()
        {
            // Waits in 50 ms steps for a running test to clear its in-progress flag, for at most
            // 30000 ms (600 steps). After that the buttons are restored even if the flag is still
            // set. Because the method is async and started on the UI thread, the UI stays
            // responsive while it waits.
            int safetyMs = 0;
            while (SelectedJob != null && SelectedJob.alignmentObjectsTestInProgress && safetyMs < 30000)
            {
                await Task.Delay(50);
                safetyMs += 50;
            }

            // Remove the STOP button properly
            if (_aoStopAlignmentObjectsTestBtn != null)
            {
                // The handler is detached before the button is dropped, so the discarded button
                // keeps no reference to the form's handler.
                _aoStopAlignmentObjectsTestBtn.Click -= OnStopAlignmentObjectsTestClick;

                // Remove from its CURRENT Owner (the toolbar hosting it after insert)
                if (_aoStopAlignmentObjectsTestBtn.Owner != null)
                    _aoStopAlignmentObjectsTestBtn.Owner.Items.Remove(_aoStopAlignmentObjectsTestBtn);

                // Cleared so the next loop creates a fresh button, and so a second cleanup finds
                // nothing to remove.
                _aoStopAlignmentObjectsTestBtn = null;
            }

            // Show Start buttons again
            toolStripButtonAlignmentObjectsTestLoop.Visible = true;
            toolStripMenuItemAlignmentObjectsTestLoop.Visible = true;
            toolStripButtonAlignmentObjectsTest.Visible = true;
            toolStripMenuItemAlignmentObjectsTest.Visible = true;

            // Cleared only after the start entries are visible again, so a new loop can begin only
            // once the UI is back in its normal state.
            scanLoopInProgress = false;
            AllowUserAccess(true);
        }

        /// <summary>
        /// Runs a single test and marks it as not belonging to a loop. It does nothing when no job
        /// is selected.
        /// </summary>
        private void toolStripMenuItemAlignmentObjectsTest_Click(object sender, EventArgs e)
        {
            if (SelectedJob == null)
                return;

            SelectedJob.alignmentObjectsTestInProgressInLoop = false;
            DoAlignmentObjectsTest();
        }

        /// <summary>
        /// Starts a test only in the CameraView, DevicesCameraReady or DevicesCameraFailed camera
        /// states. It also needs no scan camera view and no test to be in progress; otherwise it
        /// returns silently. Callers must make sure SelectedJob is not null. The loop and the
        /// cleanup wait for the in-progress flag set here to become false again.
        /// </summary>
        private void DoAlignmentObjectsTest()
        {
            var cameraType = Singleton<DataCaptureController>.Instance.CurrentCameraOperation;
            switch (cameraType)
            {
                case CameraOperationKind.CameraView:
                case CameraOperationKind.DevicesCameraReady:
                case CameraOperationKind.DevicesCameraFailed:
                    if (DaltaNix.Helpers.Globals.ScanCameraViewInProgress == false &&
                        SelectedJob.alignmentObjectsTestInProgress == false)
                    {
                        // We can do the Alignment Objects Test
                        SelectedJob.alignmentObjectsTestInProgress = true;
                        SelectedJob.abortAlignmentObjectsTest = false;
                        SelectedJob.DoAlignmentObjectsTest();
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts processing of the selected job. It refuses while an alignment objects test runs.
        /// It also stops when the camera is busy with another operation and the job has alignment
        /// objects. Holding Ctrl alone connects the robot and runs alignment welding; without it,
        /// group ids are checked and normal welding starts. With no job selected it only asks the
        /// operator to select one.
        /// </summary>
        private void startWeldingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool alignOnly = (Control.ModifierKeys == Keys.Shift);
                // canConnect is true whenever Ctrl is among the held keys, but the branch below
                // needs Ctrl alone. With Ctrl+Shift held, canConnect is true yet the normal
                // welding path runs. canConnect only picks the wording of the select-a-job
                // message.
                bool canConnect = ((ModifierKeys & Keys.Control) != 0);
                if (SelectedJob != null)
                {
                    if (SelectedJob.alignmentObjectsTestInProgress)
                    {
                        LogEvent(new LogEventArgs(Properties.Resources.AlignmentObjectsTestIsInProgress, EventsMsgType.Warning));
                        return;
                    }

                    var alignmentObjectShapes = SelectedJob.GetAlignmentObjects();
                    var cameraType = Singleton<DataCaptureController>.Instance.CurrentCameraOperation;
                    switch (cameraType)
                    {
                        case CameraOperationKind.CameraView:
                        case CameraOperationKind.DevicesCameraReady:
                        case CameraOperationKind.DevicesCameraFailed:
                            break;
                        default:
                            // A job with no alignment objects may start even while the camera is
                            // busy, because it does not need the camera.
                            if (alignmentObjectShapes.Count > 0)
                            {
                                UpdateStatusBarStatus(string.Format(Properties.Resources.CameraBusyWithOperation, cameraType));
                                return;
                            }
                            break;
                    }
                    CloseAllNonModalWindows();

                    if (!Globals.ScanCameraViewInProgress)
                    {
                        SelectedJob.TheSignalMonitor = signalMonitorController;

                        // The robot path calls the connect handler first. Nothing is welded when
                        // Robot is null or is not connected afterwards.
                        if (ModifierKeys == Keys.Control)
                        {
                            connectToolStripMenuItem3_Click(sender, e);
                            if (null == Robot)
                                return;
                            if (Robot.IsConnected)
                            {
                                if (null != SelectedJob.TheSignalMonitor)
                                {
                                    // Signal monitoring is switched off before alignment welding
                                    // starts.
                                    SelectedJob.TheSignalMonitor.TheMonitoringMode = SignalMonitorController.MonitoringMode.Off;
                                }
                                // Actual Weld Start Sequence
                                SelectedJob.DoAlignmentWelding(scanPack);
                            }
                        }
                        else
                        {

                            // Processing is NOT allowed when any GroupId(s) are set greater than 255                          
                            if (SelectedJob.HasOutOfRangeGroupIds(out var offendingGroupIds))
                            {
                                // The message is built with the allowed range of 0 to 255 and the
                                // offending ids. The fieldbus GroupIdOutOfRange status is set and
                                // a dialog is shown, and the method then returns without calling
                                // DoWelding.
                                var outOfRangeMessage = string.Format(Properties.Resources.GroupIdOutOfRangeProcessingBlocked,
                                                                0, 255, offendingGroupIds);
                                LogMsg(outOfRangeMessage, EventsMsgType.Error);

                                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.GroupIdOutOfRange, true);
                                OperatorInputDialog.ShowOperatorInputDialog(
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    outOfRangeMessage);

                                return;
                            }

                            // Actual Weld Start Sequence
                            SelectedJob.DoWelding();
                        }
                    }

                }
                else
                {
                    // Ctrl held picks the aligning wording; otherwise the processing wording is
                    // used in the select-a-job message.
                    string reasonToSelectAJob = (canConnect ? Properties.Resources.MainFormReasonToSelectAJobAligning : Properties.Resources.MainFormReasonToSelectAJobProcessing);
                    string JobSelectionMsg = string.Format(Properties.Resources.MainFormPleaseSelectAJobFirstFormat, reasonToSelectAJob);
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, JobSelectionMsg);
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonScannerInitialize_Click(object sender, EventArgs e)
        {
            // Passes the form as sender and null as event args rather than forwarding the
            // toolbar's own sender and args.
            initializeToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// The toolbar buttons from here on share their logic with the matching menu item handlers.
        /// </summary>
        private void toolStripButtonStartWelding_Click(object sender, EventArgs e)
        {
            startWeldingToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButtonAlignmentObjectsTest_Click(object sender, EventArgs e)
        {
            toolStripMenuItemAlignmentObjectsTest_Click(sender, e);
        }

        private void toolStripButtonAlignmentObjectsTestLoop_Click(object sender, EventArgs e)
        {
            toolStripMenuItemAlignmentObjectsTestLoop_Click(sender, e);
        }

        /// <summary>
        /// The menu item and the toolbar button both ask for logout confirmation before showing the
        /// login dialog. Answering No keeps the current session.
        /// </summary>
        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Properties.Resources.AreYouSureLogout) == DialogResult.Yes)
            {
                ShowLoginDialog(false);
            }
        }

        private void toolStripButtonLogin_Click(object sender, EventArgs e)
        {
            if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Properties.Resources.AreYouSureLogout) == DialogResult.Yes)
            {
                ShowLoginDialog(false);
            }
        }

        /// <summary>
        /// Delete, copy and paste of welds act only on the selected job, and do nothing when no job
        /// is selected.
        /// </summary>
        private void toolStripButtonDeleteWeld_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                    SelectedJob.DeleteWeld();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                    SelectedJob.CopyWeld();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                    SelectedJob.PasteWeld();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Both windows are opened modally and receive the form as their owner argument.
        /// </summary>
        private void alarmManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AlarmManagerWindow tmpWin = new AlarmManagerWindow(this);
            tmpWin.ShowDialog();
        }

        private void weldParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WeldParametersWindow tmpWin = new WeldParametersWindow(this);
            tmpWin.ShowDialog();
        }

        private void toolStripButtonShowTriad_Click(object sender, EventArgs e)
        {
            // The button is toggled first and the event then fires with the new state, so
            // subscribers see the same value the button shows.
            toolStripButtonShowTriad.Checked = !toolStripButtonShowTriad.Checked;
            showTriadChangedEvent.SyncFire(toolStripButtonShowTriad.Checked);
        }

        private void toolStripButtonWorldView_Click(object sender, EventArgs e)
        {
            toolStripButtonWorldView.Checked = !toolStripButtonWorldView.Checked;
            worldViewChangedEvent.SyncFire(toolStripButtonWorldView.Checked);
        }

        private void toolStripButtonProjectionVolume_Click(object sender, EventArgs e)
        {
            toolStripButtonShowProjectionVolume.Checked = !toolStripButtonShowProjectionVolume.Checked;
            showProjectionVolumeEvent.SyncFire(toolStripButtonShowProjectionVolume.Checked);
        }

        /// <summary>
        /// The four selection buttons behave like a radio group: each handler checks exactly one of
        /// them. It also sends the matching pick mode and clears ResizingShape, except in resize
        /// mode.
        /// </summary>
        public void ChangeToSelectNone()
        {
            allowPickChangedEvent.SyncFire(actionType.None);
            toolStripButtonSelectNone.Checked = true;
            toolStripButtonSelectByPick.Checked = false;
            toolStripButtonSelectByRectangle.Checked = false;
            toolStripButtonResize.Checked = false;
            ResizingShape = false;
        }

        private void toolStripButtonResize_Click(object sender, EventArgs e)
        {
            // Resize uses the same SelectByPick pick mode as plain picking and is told apart only
            // by ResizingShape being true.
            allowPickChangedEvent.SyncFire(actionType.SelectByPick);
            toolStripButtonSelectNone.Checked = false;
            toolStripButtonSelectByPick.Checked = false;
            toolStripButtonSelectByRectangle.Checked = false;
            toolStripButtonResize.Checked = true;
            ResizingShape = true;
        }

        private void toolStripButtonSelectNone_Click(object sender, EventArgs e)
        {
            ChangeToSelectNone();
        }

        private void toolStripButtonSelectByPick_Click(object sender, EventArgs e)
        {
            allowPickChangedEvent.SyncFire(actionType.SelectByPick);
            toolStripButtonSelectNone.Checked = false;
            toolStripButtonSelectByPick.Checked = true;
            toolStripButtonSelectByRectangle.Checked = false;
            toolStripButtonResize.Checked = false;
            ResizingShape = false;
        }

        private void toolStripButtonSelectByRectangle_Click(object sender, EventArgs e)
        {
            allowPickChangedEvent.SyncFire(actionType.SelectVisibleByPickDynamic);
            toolStripButtonSelectNone.Checked = false;
            toolStripButtonSelectByPick.Checked = false;
            toolStripButtonSelectByRectangle.Checked = true;
            toolStripButtonResize.Checked = false;
            ResizingShape = false;
        }

        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                    SelectedJob.UndoAction();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Keeps SelectedJob in step with the docked document that is active. When no job is
        /// selected yet, only the window title is reset. Otherwise the old job's triad is hidden
        /// before a newly active JobWindow becomes SelectedJob. A non-job document leaves
        /// SelectedJob unchanged.
        /// </summary>
        private void dockPanel_ActiveDocumentChanged(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob == null)
                {
                    Text = Application.ProductName;
                    return;
                }
                if (SelectedJob != null)
                    SelectedJob.ShowTriad(false);

                if (dockPanel.ActiveDocument != null && dockPanel.ActiveDocument is JobWindow)
                {
                    SelectedJob = (JobWindow)(dockPanel.ActiveDocument);
                }
                else if (dockPanel.ActiveDocument == null)
                {
                    Text = Application.ProductName;
                    dataWindow.SetData();
                }
                // The job's close button is shown only when the user is authorized to close jobs
                // and world view is off. It is skipped for jobs with empty text.
                if (SelectedJob.Text != string.Empty)
                {
                    SelectedJob.CloseButton = DaltaNixSecurity.IsFunctionAuthorized(Function.Close_Job) && !toolStripButtonWorldView.Checked;
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonGridSnap_Click(object sender, EventArgs e)
        {
            // The job receives the state the button is about to take, so the two hold the same
            // value afterwards.
            if (SelectedJob != null)
                SelectedJob.viewportLayout.gridSnapEnabled = !toolStripButtonGridSnap.Checked;

            toolStripButtonGridSnap.Checked = !toolStripButtonGridSnap.Checked;
        }

        private void toolStripButtonShowCurveDirection_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike grid snap, this setting is applied to every open job and each viewport is
                // refreshed, so all views agree with the button.
                toolStripButtonShowCurveDirection.Checked = !toolStripButtonShowCurveDirection.Checked;
                OpenJobs.ForEach(jobwindow =>
                {
                    jobwindow.viewportLayout.ShowCurveDirection = toolStripButtonShowCurveDirection.Checked;
                    jobwindow.viewportLayout.Refresh();
                });
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonShowFirstAndLastVector_Click(object sender, EventArgs e)
        {
            try
            {
                // Applied to every open job, each of which is refreshed so the vectors appear or
                // disappear at once.
                toolStripButtonShowFirstAndLastVector.Checked = !toolStripButtonShowFirstAndLastVector.Checked;
                OpenJobs.ForEach(jobwindow =>
                {
                    jobwindow.ShowFirstAndLastVector(toolStripButtonShowFirstAndLastVector.Checked);
                    jobwindow.viewportLayout.Refresh();
                });
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void toolStripButtonShowVertices_Click(object sender, EventArgs e)
        {
            // The button is toggled before the try block, but only the selected job's viewport
            // receives the new value. Other open jobs keep their earlier setting until they are
            // changed themselves.
            toolStripButtonShowVertices.Checked = !toolStripButtonShowVertices.Checked;
            try
            {
                if (SelectedJob != null)
                {
                    SelectedJob.viewportLayout.ShowVertices = toolStripButtonShowVertices.Checked;
                    SelectedJob.viewportLayout.Invalidate();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        #region -- Scan BarButton Event --

        /// <summary>
        /// These scan bar entries forward to the matching main menu handlers with the same sender
        /// and event args, so both places behave alike.
        /// </summary>
        private void setupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setupToolStripMenuItem_Click(sender, e);
        }

        private void connectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            connectToolStripMenuItem_Click(sender, e);
        }

        private void disconnectToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            disconnectToolStripMenuItem_Click(sender, e);
        }

        private void startToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            startToolStripMenuItem_Click(sender, e);
        }

        private void stopToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            stopToolStripMenuItem_Click(sender, e);
        }

        #endregion -- Scan BarButton Event --


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog receives scanPack and Robot, so it can show details from the current
            // scanner and robot objects.
            AboutBox box = new AboutBox(this, scanPack, Robot);
            box.ShowDialog();
        }

        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReleaseNotesInfo.ReleaseNotesManager.Show(this);
        }

        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A language setting of exactly "ja" opens the Japanese guide; any other value opens
            // the English one. Process.Start with a web address hands it to the system's default
            // handler.
            if (daltaNixConfig.Settings.Language == "ja")
                Process.Start("https://downloads.example/software/docs/ScanUserGuideJa.pdf");
            else
                Process.Start("https://downloads.example/software/docs/ScanUserGuide.pdf");
        }

        /// <summary>
        /// Sets up a partial camera scan. The flags are set before ScanCameraView, which reads
        /// them, and the operator is told the scan is starting. Afterwards the viewport is left in
        /// SelectByBox mode. Exceptions here are shown to the operator directly instead of going to
        /// ProblemReporter.
        /// </summary>
        private void scanPartialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    SelectedJob.CameraScanViewPartial = true;
                    SelectedJob.CameraScanViewPartialZoom = false;
                    SelectedJob.StartScanCameraViewNow = false;

                    // Operator Dialog
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, Properties.Resources.ScanCameraViewPartialStarts);

                    // scanning the future area
                    ScanCameraView();

                    SelectedJob.viewportLayout.ActionMode = actionType.SelectByBox;
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void scanPartialZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                    ScanCameraPartialZoom();
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void scanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    // StartScanCameraViewNow set to true makes ScanCameraView cover the whole scan
                    // area rather than a partial one.
                    SelectedJob.StartScanCameraViewNow = true;

                    // scanning the entire scanning area of the canvas
                    ScanCameraView();
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        #region "Terminate with extreme prejudice"

        /// <summary>
        /// Shuts the application down, stopping the initialization state machine first if it was
        /// started. It polls in Thread.Sleep(MAX_CONSTRUCT_HANDLES) steps until the machine reports
        /// stopped or the counter passes sleepInterationsMax. Because of the post-increment
        /// compare, a limit of 3 allows up to 4 sleeps. This blocks the calling thread while it
        /// waits.
        /// </summary>
        public void TerminateWithExtremePrejudice(object sender, EventArgs e)
        {
            try
            {
                isTerminateingWithExtremePrejudice = true;

                if (InitializationControl.Instance.IsStateMachineStarted)
                {
                    InitializationControl.Instance.Stop();

                    int sleepIterations = 0;
                    while (!InitializationControl.Instance.IsStateMachineStopped && sleepIterations++ <= sleepInterationsMax)
                    {
                        Thread.Sleep(MAX_CONSTRUCT_HANDLES);
                    }
                }

                // After the state machine is stopped, the logger is closed, the translator library
                // is told the application is exiting, and the message loop and application are
                // ended.
                Logger.Close();

                devDept.Eyeshot.Translators.ReadAutodesk.OnApplicationExit(sender, e);
                Application.ExitThread();
                Application.Exit();
            }
            catch
            {
                // Any exception during the orderly shutdown falls back to an immediate process
                // exit with code 0.
                System.Environment.Exit(0);
            }
        }
        #endregion

        /// <summary>
        /// Offers to open the local users and groups console when no users are defined. The
        /// application then terminates whatever the answer is.
        /// </summary>
        private void ShowUsersUndefinedDialogAndExit()
        {
            if (MessageBox.Show(this, Properties.Resources.UsersHaveNotBeenDefinedText,
                Properties.Resources.UsersHaveNotBeenDefinedTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Process.Start("lusrmgr.msc");
            }

            TerminateWithExtremePrejudice(null, null);
        }

        private void SetStatusAreaVersion()
        {
            // Git branch name is embedded like this: "1.6.0.3..0-ContinuousIntegration-LiveTesting"
            string gitBranchName = null;
            // Only the first AssemblyVersionDecorator attribute is used, and a null or empty Name
            // adds nothing.
            var arr = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyVersionDecorator), false);
            if (arr.Any())
            {
                AssemblyVersionDecorator version = (AssemblyVersionDecorator)arr[0];
                if (!string.IsNullOrEmpty(version?.Name))
                    gitBranchName = version.Name;
            }

            // The label text is read from the form's resources for the UI culture; if no string is
            // found there, resMgr is null.
            var resMgr = new System.ComponentModel.ComponentResourceManager(typeof(MainForm)).GetObject("toolStripStatusLabelVersion.Text", AppCulture.UICulture) as string;
            var versionString = Assembly.GetExecutingAssembly().GetName().Version.ToString() + (string.IsNullOrEmpty(gitBranchName) ? string.Empty : gitBranchName);
            var format = Properties.Resources.FormatToolStripStatusLabelVersion;
            // An empty or missing format resource falls back to placing the label text and the
            // version side by side with a space between.
            if (string.IsNullOrEmpty(format))
                format = "{0} {1}";
            toolStripStatusLabelVersion.Text = string.Format(format, resMgr, versionString);
        }
    }
}
