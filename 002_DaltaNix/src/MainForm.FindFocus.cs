/*
 * Handles camera scan and focus-finding runs, shows the form as busy or idle, and keeps the
 * scanner's geometry settings in step with daltaNixConfig. Menu handlers send long work to
 * thread-pool threads. That work marshals UI changes back with Invoke or BeginInvoke, and the Done
 * methods undo what the start added: they unsubscribe handlers, remove the red cancel buttons from
 * the status strip and give user access back. FindFocus parks the scanner, measures the
 * guide/focus distance twice through FindDistanceBetweenGuideFocus, turns both readings into one Z
 * value and maps that through the Work2World transform. The adapter transform, in-view box and
 * canvas size are copied between daltaNixConfig, the coordination XML file and scanPack.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using devDept.Eyeshot;
using devDept.Geometry;


using FirmwareUpdateUtilities.Interfaces;



using DaltaNix.AlignmentObjects;
using DaltaNix.Devices.Camera;
using DaltaNix.Devices.Camera.BeamHelpers;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Properties;
using DaltaNix.Shapes;
using DaltaNix.Welding;

using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using HelperMethods = DaltaNix.Helpers.HelperMethods;

using Microsoft.Win32;


using SCEmuConfig.Interfaces;

using ScanPackHelper;


using ThreeDScanning;


namespace DaltaNix
{
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Ends a camera scan view. It unsubscribes the JobWindow events so later updates no longer
        /// reach this form, clears the global and job flags, tells the job to stop, removes the
        /// cancel button and returns the viewport to no action before access is restored.
        /// </summary>
        private void ScanCameraViewDone()
        {
            JobWindow.ScanCameraViewCompleteEvent -= JobWindow_ScanCameraViewCompleteEvent;
            JobWindow.ScanCameraViewUpdateEvent -= JobWindow_ScanCameraViewUpdateEvent;
            Globals.ScanCameraViewInProgress = false;
            SelectedJob.CameraScanViewPartial = false;
            SelectedJob.CameraScanViewPartialZoom = false;
            SelectedJob.StopScanCameraView = true;
            SelectedJob.ScanCameraViewDone();
            CameraScanCancelButton.Click -= CameraScanCancelButton_Click;
            statusStrip1.Items.Remove(CameraScanCancelButton);
            UpdateStatusBarStatus(Resources.Idle);
            SelectedJob.viewportLayout.ActionMode = actionType.None;
            // The event is set only after every flag and job setting has been reset, so any thread
            // waiting on it resumes with the scan already marked finished.
            SelectedJob.scanCompletedEvent.Set();
            AllowUserAccess(true);
        }

        /// <summary>
        /// Status strip items may only be changed on the UI thread, so a call from a worker
        /// re-enters through Invoke. The return stops the body from also running on the worker.
        /// </summary>
        private void FindingFocusForPointsDone()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(FindingFocusForPointsDone));
                return;
            }

            // The job reads this flag to stop its point loop; a cancel click and a normal finish
            // both end up here.
            SelectedJob.StopFindingFocusForPoints = true;

            // FindFocusForPointsFromWorker subscribes this handler again on every run, so removing
            // it here keeps a later run from firing the cancel handler twice.
            FindingFocusForPointsCancelButton.Click -= FindingFocusForPointsCancelButton_Click;
            statusStrip1.Items.Remove(FindingFocusForPointsCancelButton);
            UpdateStatusBarStatus(Resources.Idle);
            AllowUserAccess(true);
        }

        /// <summary>
        /// BeginInvoke queues the update without blocking, so any thread can call this. It is
        /// skipped while the strip is disposed or has no handle yet, because BeginInvoke needs a
        /// live handle. The text is captured in the closure when the call is made.
        /// </summary>
        public void UpdateStatusBarStatus(string t)
        {
            if (!statusStrip1.IsDisposed && statusStrip1.Created)
            {
                statusStrip1.BeginInvoke((MethodInvoker)(() =>
                {
                    this.toolStripStatusLabelStatus.Text = t;
                }));
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread. While scanLoopInProgress is set, the enable
        /// argument is ignored: the main menu is disabled and the toolbar stays enabled with only
        /// its stop button usable. Otherwise the toolbar, the menu and every toolbar item follow
        /// enable.
        /// </summary>
        public void AllowUserAccess(bool enable)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                if (scanLoopInProgress)
                {
                    toolStripMain.Enabled = true;
                    menuStripDaltaNix.Enabled = false;

                    // find the stop button for the scan in the toolbar.
                    ToolStripItem stopButton = null;
                    // The stop button is found by comparing tooltip text with the resource string,
                    // and the first match wins.
                    foreach (ToolStripItem t in this.toolStripMain.Items)
                    {
                        if (t is ToolStripButton b && b.ToolTipText == Resources.StopAlignmentObjectsTest)
                        {
                            stopButton = t;
                            break;
                        }
                    }

                    foreach (ToolStripItem t in this.toolStripMain.Items)
                    {
                        // If no button matched, stopButton stays null and every item is disabled,
                        // leaving no way to stop from the toolbar.
                        t.Enabled = (t == stopButton);
                    }
                    return;
                }

                this.toolStripMain.Enabled = enable;
                menuStripDaltaNix.Enabled = enable;
                foreach (ToolStripItem t in this.toolStripMain.Items)
                {
                    t.Enabled = enable;
                }
            }));
        }

        /// <summary>
        /// Only the two containers are switched and the items keep their own Enabled state. The
        /// status returns to Idle only when the welding window is hidden.
        /// </summary>
        public void WeldingWindowUpdate(bool bShown)
        {
            this.toolStripMain.Enabled = !bShown;
            menuStripDaltaNix.Enabled = !bShown;
            if (!bShown) UpdateStatusBarStatus(Resources.Idle);
        }

        /// <summary>
        /// Flips the flag once and pushes it to every open job, then sets both menu entries to it
        /// so the two checkmarks never disagree.
        /// </summary>
        private void headCoordinateViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bHeadCoordinateView = !bHeadCoordinateView;

            // Update the settings of the job windows
            OpenJobs.ForEach(job => { job.SetHeadCoordinateView(bHeadCoordinateView); });

            // Update the menu options for the main window
            headCoordinateViewToolStripMenuItem.Checked = bHeadCoordinateView;
            headCoordinateViewToolStripMenuItem1.Checked = bHeadCoordinateView;
        }

        /// <summary>
        /// The second menu entry reuses the first handler; that handler ignores sender and
        /// arguments, so passing null is harmless.
        /// </summary>
        private void headCoordinateViewToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            headCoordinateViewToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// The scanner reports the rotation in radians and the config keeps it in degrees. The
        /// config is overwritten only when rc shows success, so the -1 starting values are never
        /// stored.
        /// </summary>
        public void GetAdapterXform()
        {
            ScanPackHelper.SPK_RC rc = ScanPackHelper.SPK_RC.OK;
            float xOffset = -1;
            float yOffset = -1;
            float xScale = -1;
            float yScale = -1;
            float angle = -1;
            // The five values are filled by reference from the scanner, and rc alone decides
            // whether they are used.
            rc = scanPack.GetAdapter2D(ref xOffset, ref yOffset, ref xScale, ref yScale, ref angle);

            if (rc == ScanPackHelper.SPK_RC.OK)
            {
                daltaNixConfig.AdapterTransform = new DaltaNixConfig.AdapterTransformClass()
                {
                    Offset = new Point2D(xOffset, yOffset),
                    Scale = new Point2D(xScale, yScale),
                    Rotation = (float)Helpers.HelperMethods.RadiansToDegrees(angle),
                };
            }

            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                LogMsg(scanPack.ScanPackFailedMessage(rc), ThreeDScanning.EventsMsgType.Error);
            }
        }

        /// <summary>
        /// Reverse of GetAdapterXform. It narrows the config's doubles to float and turns degrees
        /// into radians, so a Rotation of 90 is sent as about 1.5708. The initialize handler runs
        /// only after the scanner accepts the values; on failure the error is logged and nothing
        /// else happens.
        /// </summary>
        public void SetAdapterXformToScanner()
        {
            ScanPackHelper.SPK_RC rc = ScanPackHelper.SPK_RC.OK;
            float xOffset = (float)daltaNixConfig.AdapterTransform.Offset.X;
            float yOffset = (float)daltaNixConfig.AdapterTransform.Offset.Y;
            float xScale = (float)daltaNixConfig.AdapterTransform.Scale.X;
            float yScale = (float)daltaNixConfig.AdapterTransform.Scale.Y;
            float angle = (float)Helpers.HelperMethods.DegreesToRadians(daltaNixConfig.AdapterTransform.Rotation);
            rc = scanPack.SetAdapter2D(xOffset, yOffset, xScale, yScale, angle);
            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                LogMsg(scanPack.ScanPackFailedMessage(rc), ThreeDScanning.EventsMsgType.Error);
            }
            else
            {
                initializeToolStripMenuItem_Click(null, null);
            }
        }

        public void SetZFOVToScanner()
        {
            try
            {
                // The dialog is modal, so this call returns only once it closes. Any exception
                // goes to ProblemReporter instead of the caller.
                SetZFOVWindow window = new SetZFOVWindow(scanPack);
                window.ShowDialog();
            }
            catch (Exception e)
            {
                ProblemReporter.ReportException(e);
            }
        }

        public void SetInviewSizeToScanner()
        {
            // in the UI, the values are in mm; in the xml file, they are in meters
            float xStart = daltaNixConfig.WeldingSurface.InViewXStart/1000;
            // With this conversion an InViewXEnd of 250 mm is written as 0.25.
            float xEnd = daltaNixConfig.WeldingSurface.InViewXEnd/1000;
            float yStart = daltaNixConfig.WeldingSurface.InViewYStart/1000;
            float yEnd = daltaNixConfig.WeldingSurface.InViewYEnd/1000;
            float zStart = daltaNixConfig.WeldingSurface.InViewZStart/1000;
            float zEnd = daltaNixConfig.WeldingSurface.InViewZEnd/1000;

            // The scanner is re-initialised only after the file was updated. If the update fails,
            // only a warning is logged and the scanner keeps its current settings.
            if (SetInViewSizeInFile(xStart, xEnd, yStart, yEnd, zStart, zEnd))
            {
                scanPack.CopyCoordinationParamsToScanner(false);
                scanPack.InitScanner();
            }
            else
            {
                LogMsg(Resources.SetInViewFailed, EventsMsgType.Warning);
            }
        }
        /// <summary>
        /// Returns false when there is no scanner data folder or no coordination file; no new file
        /// is created. The values are written with invariant-culture ToString.
        /// </summary>
        public bool SetInViewSizeInFile(float xStart, float xEnd, float yStart, float yEnd, float zStart, float zEnd)
        {
            string folderPath = scanPack.GetScannerDataFolder();
            if (!String.IsNullOrEmpty(folderPath))
            {
                string xmlFilePath = Path.Combine(folderPath, COORDINATION_PARAMS_FILE_NAME);
                XmlDocument xmlDocument = new XmlDocument();
                if (File.Exists(xmlFilePath))
                {
                    xmlDocument.Load(xmlFilePath);
                    XmlElement root = xmlDocument.DocumentElement;
                    // Node paths are relative to the root element. If one of the six nodes is
                    // missing, SelectSingleNode returns null and the assignment throws, so the
                    // file is not saved and the exception reaches the caller; Load also throws on
                    // malformed XML.
                    root.SelectSingleNode("InView/Start/x").InnerText = xStart.ToString(CultureInfo.InvariantCulture);
                    root.SelectSingleNode("InView/Start/y").InnerText = yStart.ToString(CultureInfo.InvariantCulture);
                    root.SelectSingleNode("InView/Start/z").InnerText = zStart.ToString(CultureInfo.InvariantCulture);
                    root.SelectSingleNode("InView/End/x").InnerText = xEnd.ToString(CultureInfo.InvariantCulture);
                    root.SelectSingleNode("InView/End/y").InnerText = yEnd.ToString(CultureInfo.InvariantCulture);
                    root.SelectSingleNode("InView/End/z").InnerText = zEnd.ToString(CultureInfo.InvariantCulture);

                    xmlDocument.Save(xmlFilePath);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Makes sure no axis of either segment has zero extent by adding 1 to End on that axis.
        /// For example Start.x = End.x = 0 becomes End.x = 1. Only an extent of exactly zero is
        /// changed, and a reversed one stays as it is. Returns true if any axis of either segment
        /// was changed, and both arguments are modified in place.
        /// </summary>
        public static bool ValidateAndFixInViewAndCanvasSize(ref Linesegment_type canvasSize, ref Linesegment_type inViewSize)
        {
            bool invalidInView = false;
            if (canvasSize.End.x - canvasSize.Start.x == 0) { invalidInView = true; canvasSize.End.x = canvasSize.End.x + 1; }
            if (canvasSize.End.y - canvasSize.Start.y == 0) { invalidInView = true; canvasSize.End.y = canvasSize.End.y + 1; }
            if (canvasSize.End.z - canvasSize.Start.z == 0) { invalidInView = true; canvasSize.End.z = canvasSize.End.z + 1; }
            if (inViewSize.End.x - inViewSize.Start.x == 0) { invalidInView = true; inViewSize.End.x = inViewSize.End.x + 1; }
            if (inViewSize.End.y - inViewSize.Start.y == 0) { invalidInView = true; inViewSize.End.y = inViewSize.End.y + 1; }
            if (inViewSize.End.z - inViewSize.Start.z == 0) { invalidInView = true; inViewSize.End.z = inViewSize.End.z + 1; }

            return invalidInView;
        }
        /// <summary>
        /// Reads canvas and in-view boxes from the scanner, repairs zero extents and stores them in
        /// the config. The alignment-object singleton then updates its canvas bounds from that
        /// config. The repair result is ignored, so adjusted values are used without notice.
        /// </summary>
        public void GetCanvasSize()
        {
            Linesegment_type canvasSize = new Linesegment_type();
            Linesegment_type inViewSize = new Linesegment_type();

            if (scanPack.GetCanvasSize(ref canvasSize, ref inViewSize))
            {
                ValidateAndFixInViewAndCanvasSize(ref canvasSize, ref inViewSize);

                daltaNixConfig.IngestInViewAndCanvasSize(ref canvasSize, ref inViewSize);

                // Call the config to table object updater
                Singleton<AlignmentObjectsDataInterface>.Instance.UpdateCanvasBoundsFromConfig(daltaNixConfig);
            }
            else
            {
                // On failure only the error dialog is shown and the config keeps its old values.
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.GetCanvasSizeFailed, null);
            }

            // Runs after success and after failure alike, so every open job refreshes its canvas
            // from whatever the config now holds.
            OpenJobs.ForEach(job => job.UpdateCanvasSize());
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Drags that carry no file list leave Effect unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // handle drop file into MainForm
                string[] dragFiles = (string[]) e.Data.GetData(DataFormats.FileDrop);
                if (dragFiles == null)
                    return;

                bool allowDrop = true;
                foreach (string file in dragFiles)
                {
                    // The extension check ignores case, and a single file with any other extension
                    // rejects the whole drop.
                    if (Path.GetExtension(file).ToLower() != ".wjb")
                    {
                        allowDrop = false;
                        break;
                    }
                }
                e.Effect = allowDrop ? DragDropEffects.Copy : DragDropEffects.None;
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // WinForms raises DragDrop only when DragEnter set an effect other than None, so this
            // list holds only .wjb files. They are opened one after another in drop order.
            string[] dragFiles = (string[]) e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in dragFiles)
            {
                OpenFile(file);
            }
        }

        private void calibrateCameraFOVToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            calibrateCameraFOVToolStripMenuItem_Click(null, null);
        }

        private void setCameraFOVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Manual FOV setting and calibration use different operation kinds, so the reservation
            // can tell them apart.
            QueueReservedCameraWork(SetCameraFOVBackground, CameraOperationKind.ManualFOV);
        }

        private void calibrateCameraFOVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QueueReservedCameraWork(CalibrateAsync, CameraOperationKind.FOVCalibration);
        }

        /// <summary>
        /// The camera is reserved through DataCaptureController first. If that is refused, the
        /// method returns without any message and nothing is queued. The reservation is passed as
        /// the work item's state, and this method disposes it only when queueing throws, so a
        /// failed queue does not leave the camera held.
        /// </summary>
        private void QueueReservedCameraWork(WaitCallback action, CameraOperationKind operationKind)
        {
            if (!Singleton<DataCaptureController>.Instance.TryReserveCameraOperation(operationKind, out CameraOperationReservation reservation))
            {
                return;
            }

            try
            {
                ThreadPool.QueueUserWorkItem(action, reservation);
            }
            catch (Exception ex)
            {
                reservation.Dispose();
                ProblemReporter.ReportException(ex);
            }
        }

        private void calibrateCrosshairOffsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Crosshair calibration reserves the camera under the same kind as FOV calibration.
            QueueReservedCameraWork(CalibrateCameraCrosshairMethod, CameraOperationKind.FOVCalibration);
        }

        private void calibrateFindFocusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the FOV actions, this work is queued without a camera reservation, and
                // its state is an array holding this form.
                ThreadPool.QueueUserWorkItem(CalibrateFindFocus, new object[] { this });
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex);
            }
        }

        private void calibrateFindFocusToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            calibrateFindFocusToolStripMenuItem_Click(null, null);
        }

        private void focusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ThreadPool.QueueUserWorkItem(FindFocusFromWorker, new object[] { this });
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex);
            }
        }

        private void getFocusForShapeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ThreadPool.QueueUserWorkItem(FindFocusForPointsFromWorker, new object[] { this });
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex);
            }
        }

        /// <summary>
        /// Worker-thread entry for the focus menu item; the state argument is not used. It calls
        /// FindFocus with results display on, parking over the origin, and writes the raw results
        /// to the trace. Any error text is shown on the UI thread afterwards.
        /// </summary>
        private void FindFocusFromWorker(object state)
        {
            double zfocus = 0.0f;
            string errorMessages = "";
            UpdateStatusBarStatus(Resources.WeldingalignmentFindingFocus);
            Point_3d_type WorkspacePoint = new Point_3d_type();
            FindFocus(true, out zfocus, out WorkspacePoint, out errorMessages, Point3D.Origin);
            UpdateStatusBarStatus(Resources.Idle);

            Trace.WriteLine("zFocus: " + zfocus.ToString());
            Trace.WriteLine("WorkSpace Point: " + WorkspacePoint.x.ToString() + ", " + WorkspacePoint.y.ToString() + ", " + WorkspacePoint.z.ToString());

            this.Invoke((MethodInvoker)(() =>
            {
                if (!String.IsNullOrEmpty(errorMessages))
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, errorMessages, null);
                }
            }));
        }

        private void FindFocusForPointsFromWorker(object state)
        {
            this.Invoke((MethodInvoker)(() =>
            {

                // The status text starts with zero in both progress slots.
                UpdateStatusBarStatus(String.Format(Resources.FindingFocusForPoints, 0, 0));

                // The cancel button is styled, wired and shown before the job starts, so the
                // operator can stop the run from its first point.
                FindingFocusForPointsCancelButton.BackColor = Color.Red;
                FindingFocusForPointsCancelButton.ForeColor = Color.White;
                FindingFocusForPointsCancelButton.Click += FindingFocusForPointsCancelButton_Click;
                statusStrip1.Items.Add(FindingFocusForPointsCancelButton);
            }));

            if (SelectedJob != null)
            {
                SelectedJob.StopScanCameraView = false;

                string errroMessage = "";
                // The job runs synchronously on this worker thread, and the error dialog is
                // marshalled to the UI thread.
                if (!SelectedJob.FindFocusForPoints(out errroMessage))
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, String.Format(Resources.FindFocusForPointsFailed, errroMessage), null);
                    }));
                }

            }

            // Runs whether or not a job was selected or the run succeeded, so the cancel button is
            // always removed and access restored.
            FindingFocusForPointsDone();
            UpdateStatusBarStatus(Resources.Idle);


        }

        /// <summary>
        /// Checks its preconditions in order (camera configured, non-zero FOV, non-zero angle and
        /// multiplier), then sets up the BeamHelper and checks the camera connection. It then
        /// measures at Z 0, estimates z, measures again at that z and adds the correction. A z
        /// above the welding surface height is rejected, and z is mapped to a workspace point. Each
        /// failure appends to errorMessages and returns false with zfocus 0. Paths after the camera
        /// setup also call SetupCameraForBeamHelper(false).
        /// </summary>
        public bool FindFocus(bool displayResults, out double zfocus, out Point_3d_type WorkspacePoint, out string errorMessages, Point3D parkAtPoint)
        {
            bool bRet = true;
            errorMessages = "";
            double z = 0.0f;
            zfocus = 0.0f;
            WorkspacePoint = new ScanPackHelper.Point_3d_type();

            // find focus will have issues without the camera, so just stop it here
            if (daltaNixConfig.CameraSettings.Camera == Factories.CameraType.None)
            {
                errorMessages += Resources.CameraIsNotSetup;
                return false;
            }

            try
            {
                if (daltaNixConfig.CameraSettings.CameraFOVWidth == 0 || daltaNixConfig.CameraSettings.CameraFOVHeight == 0)
                {
                    errorMessages += Resources.InvalidCameraFOV + " is invalid.\r\n";
                    return false;
                }

                double angle = daltaNixConfig.CameraSettings.AngleForZFocus;
                double adjustMultiplier = daltaNixConfig.CameraSettings.MagnitudeForZFocus;
                if (angle == 0 || adjustMultiplier == 0)
                {
                    errorMessages += Resources.AngleForZFocus + " or " + Resources.MagnitudeForZFocus + " is invalid.\r\n";
                    return false;
                }

                // Preserve the settings to the beam helper so any changes by the beamHelper in this method isn't annoying.
                this.Invoke((MethodInvoker)(() =>
                {
                    // Make sure cameraWindown is ready before reading the values
                    if (!cameraWindow.Camera.IsConnected) return;
                    // When the camera is not connected the lambda returns before touching
                    // BeamHelper, and the check after this Invoke reports the error.
                    BeamHelper.Dimensions = 2;
                    BeamHelper.ExpectedBeamSpotRadInUm = this.DaltaNixConfig.CameraSettings.ExpectedBeamSize;
                    BeamHelper.FOVSize = cameraWindow.Camera.FOVSize;
                    BeamHelper.PixelSize = cameraWindow.Camera.PixelSize;
                    SetupCameraForBeamHelper(true);
                }));

                // Verify the camera is connected.
                if (!cameraWindow.Camera.IsConnected)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SetupCameraForBeamHelper(false);
                    }));
                    errorMessages += Resources.CameraNotConnectedError;
                    return false;
                }

                // The first reading is taken at Z 0 over the requested XY point.
                ScannerParkAt(new Point3D(parkAtPoint.X, parkAtPoint.Y, 0));

                float[] results = FindDistanceBetweenGuideFocus(ref errorMessages);
                if (results == null)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SetupCameraForBeamHelper(false);
                    }));
                    errorMessages += String.Format(Resources.GetFocusFailed, "FindDistanceBetweenGuideFocus.\r\n");
                    return false;
                }
                // Projects the two readings onto the focus axis: z = m·(r0·cos a + r1·sin a), with
                // a in degrees. With m 2 and readings {0.5, 0.3}, an angle of 0° gives z 1.0 and
                // 90° gives about 0.6.
                z = (double)(results[0] * adjustMultiplier) * Math.Cos(angle * Math.PI / 180.0);
                z += (double)(results[1] * adjustMultiplier) * Math.Sin(angle * Math.PI / 180.0);
                Trace.WriteLine("Old Z: " + z.ToString());
                Trace.WriteLine("Old Results: " + results[0].ToString() + ", " + results[1].ToString());

                // The second reading at the estimated z is treated as a residual and added to z
                // instead of replacing it.
                ScannerParkAt(new Point3D(parkAtPoint.X, parkAtPoint.Y, z));

                float[] results2 = FindDistanceBetweenGuideFocus(ref errorMessages);
                // The scanner goes back to the origin before results2 is checked, so it is parked
                // at the origin whether or not the second measurement succeeded.
                ScannerParkAt(new Point3D(0, 0, 0));
                if (results2 == null)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SetupCameraForBeamHelper(false);
                    }));
                    errorMessages += String.Format(Resources.GetFocusFailed, "FindDistanceBetweenGuideFocus..\r\n");
                    return false;
                }
                z += (double)(results2[0] * adjustMultiplier) * Math.Cos(angle * Math.PI / 180.0);
                z += (double)(results2[1] * adjustMultiplier) * Math.Sin(angle * Math.PI / 180.0);
                Trace.WriteLine("New Z: " + z.ToString());
                Trace.WriteLine("New Results: " + results2[0].ToString() + ", " + results2[1].ToString());

                // Only an upper bound is checked: z may not exceed the welding surface height.
                if (z > daltaNixConfig.WeldingSurface.Height())
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        SetupCameraForBeamHelper(false);
                    }));
                    errorMessages += String.Format(Resources.GetFocusFailed, "FindDistanceBetweenGuideFocus cause New Z invalid..\r\n");
                    return false;
                }

                DaltaNix.Devices.Robot.RobotCSVReader.SetScanPack(this.scanPack);
                ScanPackHelper.Xform_3d_type XForm = new ScanPackHelper.Xform_3d_type();

                bool unableToGetWorkSpacePoint = false;
                // Get the robot location
                if (WeldShapesBase.RobotPresent)
                {
                    // default to the origin
                    Point3D robot_location = new Point3D();
                    Point3D robot_orientationQuat = new Point3D();
                    // The pose is built from the location and the X, Y and Z components of the
                    // orientation value.
                    GetRobotLocation(ref robot_location, ref robot_orientationQuat);
                    // Either one being null makes the pose unavailable. If the robot
                    // path is skipped, whatever Work2World transform the scanner already holds is
                    // used.
                    if (robot_location == null || robot_orientationQuat == null)
                    {
                        unableToGetWorkSpacePoint = true;
                    }
                    else
                    {
                        // Calculate and set the Xform.
                        XForm = KinematicsHelper.GetXform(robot_location.X, robot_location.Y, robot_location.Z, robot_orientationQuat.X, robot_orientationQuat.Y, robot_orientationQuat.Z);
                        scanPack.SetWork2WorldXform(ref XForm);
                    }
                }
                // Read back in every case, so XForm always holds the scanner's current transform.
                // Without a robot that is whatever transform the scanner already had.
                scanPack.GetWork2WorldXform(ref XForm);

                // The focus point is taken as (0, 0, z) in the work frame; an identity transform
                // would turn it into the workspace point (0, 0, z).
                Point_3d_type size = new Point_3d_type();
                size.x = 0;
                size.y = 0;
                size.z = (float)z;

                Point_3d_type newPoint = Utils.XformPoint(XForm, size);
                WorkspacePoint = newPoint;
                zfocus = z;

                // -1 in all three coordinates marks the workspace point as unavailable. zfocus
                // still holds z and the method still returns true.
                if (unableToGetWorkSpacePoint)
                {
                    WorkspacePoint.x = -1;
                    WorkspacePoint.y = -1;
                    WorkspacePoint.z = -1;
                }

                if (displayResults)
                {
                    // Clipboard needs the STA UI thread, hence the Invoke. On success, the
                    // SetupCameraForBeamHelper(false) restore happens only inside this block.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        copiedPose.Clear();
                        copiedPose.Add(new devDept.Geometry.Point3D(newPoint.x, newPoint.y, newPoint.z));
                        Clipboard.SetText(z.ToString());
                        SetupCameraForBeamHelper(false);
                    }));
                }

                if (displayResults)
                {
                    // Shows z and the workspace point, which reads -1, -1, -1 when the robot pose
                    // could not be read.
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, String.Format(Resources.AutoZFocurResultDisplay,
                        z.ToString(), WorkspacePoint.x.ToString(), WorkspacePoint.y.ToString(), WorkspacePoint.z.ToString()), null);
                }
                return bRet;
            }
            catch (Exception e)
            {
                // Any exception restores the camera setup and replaces, rather than appends to,
                // the messages collected so far.
                this.Invoke((MethodInvoker)(() =>
                {
                    SetupCameraForBeamHelper(false);
                }));
                errorMessages = e.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// With 3D focus the scanner parks directly at the full point. Otherwise it parks in XY at
        /// Z 0 and, if a Z stage exists, moves the stage to the requested Z and waits for it. With
        /// neither, the requested Z is ignored.
        /// </summary>
        private void ScannerParkAt(Point3D parkAtPoint)
        {
            Trace.WriteLine("ParkAt: " + parkAtPoint.X.ToString() + ", " + parkAtPoint.Y.ToString() + ", " + parkAtPoint.Z.ToString());
            if (scanPack.IsThreeDFocusAvaiable())
            {
                scanPack.ParkAt(new Point3D(parkAtPoint.X, parkAtPoint.Y, parkAtPoint.Z), true);
                return;
            }

            scanPack.ParkAt(new Point3D(parkAtPoint.X, parkAtPoint.Y, 0), true);
            if (scanPack.IsZstageAvaiable())
            {
                Point_3d_type size = new Point_3d_type();
                size.x = 0;
                size.y = 0;
                size.z = (float)parkAtPoint.Z;
                scanPack.MoveStage(0, 0, ref size);
                scanPack.WaitStageDone();
            }
        }

        private void SaveVisionResults(Bitmap capturedFrame, VisionDetectionParams visionDetectionParams, int RowStart, int RowEnd, int ColStart, int ColEnd,
            VISION_RC vision_rc, float p1, float q1, float p2, float q2, float distanceX, float distanceY, int radius, int innerRadius, int outerRadius, float expectedWidthPX, float expectedHeightPY)
        {
            // Runs later on the UI thread. A zero vision_rc counts as success, and the SaveImage
            // option decides the outcome. A successful result is saved only with SaveAlways, and a
            // failed one unless the option is SaveNever.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                bool results = (vision_rc == 0);
                if (results)
                {
                    if (visionDetectionParams.PointAlignmentObject.AlignUsingVision.SaveImage != SaveImageOptions.SaveAlways)
                        return;
                }
                else
                {
                    if (visionDetectionParams.PointAlignmentObject.AlignUsingVision.SaveImage == SaveImageOptions.SaveNever)
                        return;
                }

                string threshold = $"(RS={RowStart}) (RE={RowEnd}) (CS={ColStart}) (CE={ColEnd}) (RC={(vision_rc)}) (TH={visionDetectionParams.PointAlignmentObject.AlignUsingVision.Threshold})";
                int ScanType = 1;
                // The list is serialized by position, so the order of these additions sets the
                // layout of the stored metadata: scan type first, camera settings last.
                List<object> data = new List<object>();
                data.Add(ScanType);
                data.Add(visionDetectionParams.PointAlignmentObject.AlignUsingVision.DetectionType);
                data.Add(threshold);
                data.Add(RowStart);
                data.Add(RowEnd);
                data.Add(ColStart);
                data.Add(ColEnd);
                data.Add(new PointF(p1, q1));
                data.Add(new PointF(p2, q2));
                data.Add(distanceX);
                data.Add(distanceY);
                data.Add(radius);
                data.Add(innerRadius);
                data.Add(outerRadius);
                data.Add(expectedWidthPX);
                data.Add(expectedHeightPY);
                data.Add(vision_rc);
                data.Add(daltaNixConfig.CameraSettings);
                capturedFrame.Tag = data;
                // The name joins job, weld, detection type, object name and the current tick
                // count, so successive saves normally get different file names.
                HelperMethods.SaveImageWithMetadata(capturedFrame,
                    Path.Combine(GetImageDatabaseFolder(), selectedJob.JobName + "_" + visionDetectionParams.PointsAlignmentShape.WeldingData.WeldName + "_" +
                    visionDetectionParams.PointAlignmentObject.AlignUsingVision.DetectionType + "_" + visionDetectionParams.PointAlignmentObject.Name + "_" +
                      DateTime.Now.Ticks.ToString()), "VisionDetails", HelperMethods.ObjectToByteArray(data), this.DaltaNixConfig.CameraSettings.ImageFormat);
            }));
        }
    }
}
