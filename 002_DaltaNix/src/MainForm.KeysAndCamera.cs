/*
 * Connects the main form to the camera and the alignment-object data interface, and turns keyboard
 * shortcuts into the menu and toolbar actions they stand for. The menu path and the
 * after-scanner-lock path follow the same order: they check the camera type and IP address, stop
 * the camera window, disconnect when calibration mode is on, initialize the
 * AlignmentObjectsDataInterface singleton, then compare the camera firmware with the controller's
 * minimum. The settings-disconnect and auto-connect paths first take a reservation from
 * DataCaptureController and give up if it is refused, disposing the reservation when done. Keys
 * pass through ProcessKeyPreview and MainForm_KeyDown into NotifyKeyPress, which dispatches on the
 * modifier keys through KeyClick. The remaining handlers swap toolbar images, fire display events
 * or send a command to the connected scanner.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using FirmwareUpdateUtilities.Interfaces;
using SCEmuConfig.Interfaces;
using ScanPackHelper;
using ThreeDScanning;
using DaltaNix.StoredJobs;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Factories;
using DaltaNix.AlignmentObjects;
using DaltaNix.Properties;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using AlignmentObjectShape = DaltaNix.Shapes.AlignmentObjectShape;

namespace DaltaNix
{
    /// <summary>
    /// The main form.
    /// </summary>
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Initializes the singleton data interface with the caller's data-only flag and job unit,
        /// plus the configuration, scan pack handle and transforms. The result of Initialize is
        /// discarded here, whereas InitializeHardwareForAO returns it.
        /// </summary>
        public void InitializeDataInterface(bool bInitDataOnly, UserUnits jobUnit)
        {
            AlignmentObjectsDataInterface.Instance.Initialize(bInitDataOnly, DaltaNixConfig, scanPack.Sdh, jobUnit, BindableTransform.Transforms,
                Application.CompanyName, Application.ProductName);
        }

        /// <summary>
        /// Restarts the camera after a setting has changed. It does nothing unless the controller
        /// reports the camera as initialized. Both a false result and an exception leave the same
        /// failed status and error log, and an exception is also passed to the problem reporter.
        /// </summary>
        public async Task ReconnectCameraForSettingChangeAsync()
        {
            if (!DataCaptureController.Instance.CameraInitialized)
            {
                return;
            }

            // Shown before the await, so the status bar shows the reconnect while reinitialization
            // runs.
            UpdateStatusBarStatus(Resources.CameraReconnecting);

            try
            {
                // Reinitialization always uses millimetres, whatever unit the current job uses.
                var reinitialized = await ReinitializeCameraAsync(UserUnits.mm);
                if (reinitialized)
                {
                    UpdateStatusBarStatus(Resources.Idle);
                }
                else
                {
                    UpdateStatusBarStatus(Resources.CameraReconnectFailed);
                    LogMsg(Resources.CameraReconnectFailed, EventsMsgType.Error);
                }
            }
            catch (Exception ex)
            {
                UpdateStatusBarStatus(Resources.CameraReconnectFailed);
                LogMsg(Resources.CameraReconnectFailed, EventsMsgType.Error);
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Takes the camera down before a setting changes, as the counterpart of
        /// ReconnectCameraForSettingChangeAsync. It returns without doing anything when the camera
        /// is not initialized or when the controller refuses a SettingsDisconnect reservation.
        /// </summary>
        public void DisconnectCameraForSettingChange()
        {
            if (!DataCaptureController.Instance.CameraInitialized)
            {
                return;
            }
            if (!DataCaptureController.Instance.TryReserveCameraOperation(
                    CameraOperationKind.SettingsDisconnect,
                    out var reservation))
            {
                return;
            }

            // The reservation is held across both the stop and the disconnect, and it is released
            // when the using block ends, even if either call throws.
            using (reservation)
            {
                // Stop is given the reservation, and it is called only while a live capture is
                // running.
                if (DataCaptureController.Instance.IsLive)
                    DataCaptureController.Instance.Stop(reservation);
                AlignmentObjectsDataInterface.Instance.Disconnect();
            }
        }

        /// <summary>
        /// Writes the scanner handle into the current configuration's scanner properties. Nothing
        /// is written when there is no configuration or no scanner properties.
        /// </summary>
        private void UpdateAlignmentObjectsScannerHandle(uint handle)
        {
            var config = DataInterface.Instance.Configuration;
            if (config?.ScannerProperties != null)
            {
                config.ScannerProperties.ScannerHandle = handle;
            }
        }

        private void initializeAndConnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InitializeHardwareForAO();
        }

        /// <summary>
        /// Connects the alignment-object interface to the configured camera and returns whether
        /// that worked. It returns false when the camera type is None, which also clears the camera
        /// properties of any loaded configuration. It also returns false when no IP address is set
        /// even after the setup dialog has run, or when Initialize fails.
        /// </summary>
        public bool InitializeHardwareForAO()
        {
            var initialized = false;

            if (DaltaNixConfig.CameraSettings.Camera == CameraType.None)
            {
                var config = DataInterface.Instance.Configuration;
                if (config != null)
                    config.CameraProperties = null;
            }
            else
            {
                if (string.IsNullOrEmpty(DaltaNixConfig.CameraSettings.IPAddress))
                {
                    // Select camera before asking AO to interface with it.
                    cameraWindow.Setup(false);
                }

                // The camera window is stopped before the interface takes the camera over.
                cameraWindow.Stop();

                // This is checked again because Setup may close without a camera being chosen. In
                // that case nothing is initialized and the method returns false.
                if (!string.IsNullOrEmpty(DaltaNixConfig.CameraSettings.IPAddress))
                {
                    // A configuration in calibration mode is disconnected first, so Initialize
                    // starts from a disconnected interface. A missing configuration or missing
                    // camera properties count as not in calibration mode.
                    if (DataInterface.Instance.Configuration?.CameraProperties?.CalibrationMode ?? false)
                    {
                        AlignmentObjectsDataInterface.Instance.Disconnect();
                    }

                    // Unlike InitializeDataInterface, this always does a full hardware
                    // initialization (data-only is false) in millimetres.
                    initialized = AlignmentObjectsDataInterface.Instance.Initialize(false, DaltaNixConfig, scanPack.Sdh, UserUnits.mm, BindableTransform.Transforms,
                        Application.CompanyName, Application.ProductName);

                    if (initialized)
                    {
                        // The firmware check runs only after a successful initialize, because the
                        // version is read from the connected camera.
                        var firmware_version = DataCaptureController.Instance.GetCameraFirmwareVersion();
                        LogCameraFirmwareWarnings(firmware_version);
                    }
                }
            }
            return initialized;
        }

        /// <summary>
        /// With KeyPreview the keys pressed in the main window and its docked windows come here
        /// first, except a key typed into a text box (a grid's edit box too) or a rename.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // The checks short-circuit, so base.ProcessKeyPreview, which lets the form see the
            // key, runs only when no rename is active and the key's window is not a TextBoxBase.
            // Returning false in the other cases leaves the key to the control that has focus.
            return !RenameFlag && !(FromHandle(m.HWnd) is TextBoxBase) && base.ProcessKeyPreview(ref m);
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+letter is the shortcut of a Tools menu item, which acts on it itself while
            // the user may create shapes.
            if (!(e.Control && e.Alt))
                NotifyKeyPress(e);
        }

        /// <summary>
        /// A key does what its menu item or button does, and nothing while that item is disabled
        /// (the user's rights, a secondary instance, the station's state).
        /// </summary>
        private void KeyClick(ToolStripItem item, EventHandler click)
        {
            // The handler is called with the form as sender and empty event arguments, so it
            // cannot tell a key press from a click.
            if (item.Enabled)
                click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Dispatches on the modifiers, checked in this order: Ctrl+Alt, then Alt alone, then Ctrl
        /// (with or without Shift), then no Ctrl or Alt. A key combination with no case in its
        /// branch, or whose case only breaks, does nothing. Only Delete sets e.Handled.
        /// </summary>
        public void NotifyKeyPress(KeyEventArgs e)
        {
            // Handle Ctrl+Alt+Key.
            if (e.Alt && e.Control)
            {
                // Each case creates a new shape of the matching kind and passes it to
                // ToolStripMenuShortcutTrigger, but only when ShapesEnabler allows that kind. For
                // example, Ctrl+Alt+R creates a RectangleShape only while RectangleShape is
                // enabled. Otherwise break leaves the switch and nothing else runs, because the
                // other branches are else-ifs.
                switch (e.KeyCode)
                {
                    case Keys.A:
                        if (!daltaNixConfig.ShapesEnabler.PointArray) break;
                        ToolStripMenuShortcutTrigger(new PointArray());
                        return;

                    case Keys.B:
                        if (!daltaNixConfig.ShapesEnabler.BarcodeShape) break;
                        ToolStripMenuShortcutTrigger(new BarcodeShape());
                        return;

                    case Keys.C:
                        if (!daltaNixConfig.ShapesEnabler.CircleShape) break;
                        ToolStripMenuShortcutTrigger(new CircleShape());
                        return;

                    case Keys.D:
                        if (!daltaNixConfig.ShapesEnabler.DXFShape) break;
                        ToolStripMenuShortcutTrigger(new DXFShape());
                        return;

                    case Keys.E:
                        if (!daltaNixConfig.ShapesEnabler.CShape) break;
                        ToolStripMenuShortcutTrigger(new CShape());
                        return;

                    // F, J, K, Q and U have no shape in this branch and do nothing.
                    case Keys.F:
                        break;

                    case Keys.G:
                        if (!daltaNixConfig.ShapesEnabler.STEPShape) break;
                        ToolStripMenuShortcutTrigger(new STEPShape());
                        return;

                    case Keys.H:
                        if (!daltaNixConfig.ShapesEnabler.HersheyTextShape) break;
                        ToolStripMenuShortcutTrigger(new HersheyTextShape());
                        return;

                    case Keys.I:
                        if (!daltaNixConfig.ShapesEnabler.ImageShape) break;
                        ToolStripMenuShortcutTrigger(new ImageShape());
                        return;

                    case Keys.J:
                        break;

                    case Keys.K:
                        break;

                    case Keys.L:
                        if (!daltaNixConfig.ShapesEnabler.LineShape) break;
                        ToolStripMenuShortcutTrigger(new LineShape());
                        return;

                    case Keys.M:
                        if (!daltaNixConfig.ShapesEnabler.MultiShape) break;
                        ToolStripMenuShortcutTrigger(new MultiShape());
                        return;

                    case Keys.N:
                        if (!daltaNixConfig.ShapesEnabler.ActionControl) break;
                        ToolStripMenuShortcutTrigger(new ActionControl());
                        return;

                    case Keys.O:
                        if (!daltaNixConfig.ShapesEnabler.Points) break;
                        ToolStripMenuShortcutTrigger(new Points());
                        return;

                    case Keys.P:
                        if (!daltaNixConfig.ShapesEnabler.PointShape) break;
                        ToolStripMenuShortcutTrigger(new PointShape());
                        return;

                    case Keys.Q:
                        break;

                    case Keys.R:
                        if (!daltaNixConfig.ShapesEnabler.RectangleShape) break;
                        ToolStripMenuShortcutTrigger(new RectangleShape());
                        return;

                    case Keys.S:
                        if (!daltaNixConfig.ShapesEnabler.SpiralShape) break;
                        ToolStripMenuShortcutTrigger(new SpiralShape());
                        return;

                    case Keys.T:
                        if (!daltaNixConfig.ShapesEnabler.TextShape) break;
                        ToolStripMenuShortcutTrigger(new TextShape());
                        return;

                    case Keys.U:
                        break;

                    case Keys.V:
                        if (!daltaNixConfig.ShapesEnabler.SVGShape) break;
                        ToolStripMenuShortcutTrigger(new SVGShape());
                        return;

                    case Keys.W:
                        if (!daltaNixConfig.ShapesEnabler.SineWaveShape) break;
                        ToolStripMenuShortcutTrigger(new SineWaveShape());
                        return;

                    case Keys.X:
                        if (!daltaNixConfig.ShapesEnabler.SShape) break;
                        ToolStripMenuShortcutTrigger(new SShape());
                        return;

                    case Keys.Y:
                        if (!daltaNixConfig.ShapesEnabler.STLShape) break;
                        ToolStripMenuShortcutTrigger(new STLShape());
                        return;

                    case Keys.Z:
                        if (!daltaNixConfig.ShapesEnabler.ZigZagShape) break;
                        ToolStripMenuShortcutTrigger(new ZigZagShape());
                        return;
                }
            }
            else if (e.Alt)
            {
                // Alt+O opens the options and Alt+F4 runs the exit item. Both go through KeyClick,
                // so a disabled item ignores the key.
                if (e.KeyCode == Keys.O)
                {
                    KeyClick(optionsToolStripMenuItem, optionsToolStripMenuItem_Click);
                }
                else if (e.KeyCode == Keys.F4)
                {
                    KeyClick(exitToolStripMenuItem, exitToolStripMenuItem_Click);
                }
            }
            else if (e.Control)
            {
                // Ctrl shortcuts map to file and edit items: C copy, G new part, N new, O open, P
                // print, S save, V paste, Z undo. F4 closes, F10 captures a frame and F12 runs a
                // partial scan. The other letters do nothing.
                switch (e.KeyCode)
                {
                    case Keys.A:
                        break;

                    case Keys.B:
                        break;

                    case Keys.C:
                        KeyClick(copyToolStripMenuItem, copyToolStripMenuItem_Click);
                        break;

                    case Keys.D:
                        break;

                    case Keys.E:
                        break;

                    case Keys.F:
                        break;

                    case Keys.G:
                        KeyClick(newPartToolStripMenuItem, newPartToolStripMenuItem_Click);
                        break;

                    case Keys.H:
                        break;

                    case Keys.I:
                        break;

                    case Keys.J:
                        break;

                    case Keys.K:
                        break;

                    case Keys.L:
                        break;

                    case Keys.M:
                        break;

                    case Keys.N:
                        KeyClick(newToolStripMenuItem, newToolStripMenuItem_Click);
                        break;

                    case Keys.O:
                        KeyClick(openToolStripMenuItem, openToolStripMenuItem_Click);
                        break;

                    case Keys.P:
                        KeyClick(printToolStripMenuItem, printToolStripMenuItem_Click);
                        break;

                    case Keys.Q:
                        break;

                    case Keys.R:
                        break;

                    case Keys.S:
                        // Ctrl+Shift+S runs Save As through the toolbar button's handler, and
                        // plain Ctrl+S runs the Save menu item.
                        if (e.Shift)
                        {
                            KeyClick(toolStripButtonSaveAs, toolStripButtonSaveAs_Click);
                        }
                        else
                        {
                            KeyClick(saveToolStripMenuItem, saveToolStripMenuItem_Click);
                        }
                        break;

                    case Keys.T:
                        break;

                    case Keys.U:
                        break;

                    case Keys.V:
                        KeyClick(PasteToolStripMenuItem, PasteToolStripMenuItem_Click);
                        break;

                    case Keys.W:
                        break;

                    case Keys.X:
                        break;

                    case Keys.Y:
                        break;

                    case Keys.Z:
                        KeyClick(undoToolStripMenuItem, undoToolStripMenuItem_Click);
                        break;

                    case Keys.F4:
                        KeyClick(closeToolStripMenuItem, closeToolStripMenuItem_Click);
                        break;

                    case Keys.F10:
                        KeyClick(captureAFrameToolStripMenuItem, captureAFrameToolStripMenuItem_Click);
                        break;

                    case Keys.F12:
                        KeyClick(scanPartialToolStripMenuItem1, scanPartialToolStripMenuItem1_Click);
                        break;
                }
            }
            else
            {
                // This branch is for keys pressed without Ctrl or Alt, and Shift only matters for
                // F12.
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        // Handled: the job window's own Delete handlers do not delete again.
                        SelectedJob?.DeleteToolStripMenuItem_Click();
                        e.Handled = true;
                        break;

                    case Keys.F1:
                        KeyClick(aboutToolStripMenuItem, aboutToolStripMenuItem_Click);
                        break;

                    case Keys.F2:
                        // F2 starts a rename on the selected job without a KeyClick check. While
                        // RenameFlag is set, ProcessKeyPreview stops further keys from reaching
                        // this handler.
                        SelectedJob?.RenameToolStripMenuItem();
                        break;

                    case Keys.F3:
                        break;

                    case Keys.F4:
                        break;

                    case Keys.F5:
                        KeyClick(startWeldingToolStripMenuItem, startWeldingToolStripMenuItem_Click);
                        break;
                    
                    case Keys.F6:
                        KeyClick(toggleGuideLaserToolStripMenuItem, toggleGuideLaserToolStripMenuItem_Click);
                        break;
                    
                    case Keys.F7:
                        KeyClick(toggleFocusGuideLaserToolStripMenuItem, toggleFocusGuideLaserToolStripMenuItem_Click);
                        break;

                    case Keys.F8:
                        break;

                    case Keys.F9:
                        break;

                    case Keys.F10:
                        break;

                    case Keys.F11:
                        KeyClick(startToolStripMenuItem1, startToolStripMenuItem1_Click);
                        break;

                    case Keys.F12:
                        // Shift+F12 runs the zoomed partial scan, and F12 alone runs the full
                        // scan. The partial scan without zoom is on Ctrl+F12.
                        if (e.Shift)
                        {
                            KeyClick(scanPartialZoomToolStripMenuItem, scanPartialZoomToolStripMenuItem_Click);
                        }
                        else
                        {
                            KeyClick(scanToolStripMenuItem, scanToolStripMenuItem_Click);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the controller's connection status. It attaches the camera window to the
        /// alignment-object interface, or detaches it, and sets both the toolbar drop-down and the
        /// menu item to the matching camera image.
        /// </summary>
        private void DataCaptureController_CameraConnectionStatusEvent(bool bConnectionStatus)
        {
            if (bConnectionStatus)
            {
                cameraWindow.ConnectAO();
                toolStripDropDownButtonCamera.Image = Resources.CameraConnected;
                cameraToolStripMenuItem.Image = Resources.CameraConnected;
            }
            else
            {
                cameraWindow.DisconnectAO();
                toolStripDropDownButtonCamera.Image = Resources.Camera;
                cameraToolStripMenuItem.Image = Resources.Camera;
            }
        }

        /// <summary>
        /// Disconnects only when the controller reports the camera as initialized. Unlike
        /// DisconnectCameraForSettingChange, it takes no reservation and does not stop a live
        /// capture first.
        /// </summary>
        private void disconnectToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            if (DataCaptureController.Instance.CameraInitialized)
            {
                AlignmentObjectsDataInterface.Instance.Disconnect();
            }
        }

        /// <summary>
        /// Each display-mode item first sets the drop-down's image to match the chosen mode, then
        /// fires the mode-changed event synchronously with the new WeldShapeDisplayMode.
        /// </summary>
        private void showAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripDropDownButtonWeldShapeDisplayMode.Image = Resources.ShowAllWeldShapes;
            EventHelper.SyncFire(weldShapeDisplayModeChangedEvent, WeldShapeDisplayMode.ShowAll);
        }

        private void showSelectedOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripDropDownButtonWeldShapeDisplayMode.Image = Resources.ShowSelectedOnlyWeldShapes;
            EventHelper.SyncFire(weldShapeDisplayModeChangedEvent, WeldShapeDisplayMode.SelectedOnly);
        }

        private void showOutputToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripDropDownButtonWeldShapeDisplayMode.Image = Resources.ShowLaserOutputWeldShapes;
            EventHelper.SyncFire(weldShapeDisplayModeChangedEvent, WeldShapeDisplayMode.ShowOutput);
        }

        private void showRegionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The static flag is set before the event fires, so handlers that read
            // AlignmentObjectShape.ShowCameraRegion already see the item's checked state.
            AlignmentObjectShape.ShowCameraRegion = showRegionToolStripMenuItem.Checked;
            EventHelper.SyncFire(showCameraRegionChangedEvent, showRegionToolStripMenuItem.Checked);
        }

        private void showImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with the region, the static image flag is updated before listeners are notified.
            AlignmentObjectShape.ShowCameraImage = showImageToolStripMenuItem.Checked;
            EventHelper.SyncFire(showCameraImageChangedEvent, showImageToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Sends the configured gain and exposure to the controller. The settings object is passed
        /// by ref, and its Gain and ExposureTime after the call are written back into the
        /// configuration. The stored settings therefore match whatever the controller left in it.
        /// </summary>
        public void UpdateCameraSettings()
        {
            var imageCaptureSettings = new ImageCaptureSettings
            {
                Gain = DaltaNixConfig.CameraSettings.DigitalGain,
                ExposureTime = DaltaNixConfig.CameraSettings.ExposureTime
            };
            DataCaptureController.Instance.SetImageCaptureSettings(ref imageCaptureSettings);
            DaltaNixConfig.CameraSettings.DigitalGain = imageCaptureSettings.Gain;
            DaltaNixConfig.CameraSettings.ExposureTime = imageCaptureSettings.ExposureTime;
        }

        /// <summary>
        /// Turns the result of CheckCameraFirmwareVersion into warnings. TooLow logs three
        /// warnings: the found and minimum versions, the download text, and the install text with
        /// the camera IP address. Invalid logs one warning with the unparsed string, and Ok logs
        /// nothing. Any other enum value throws InvalidOperationException.
        /// </summary>
        private void LogCameraFirmwareWarnings(string firmwareVersion)
        {
            var firmwareCheckResult = CheckCameraFirmwareVersion(firmwareVersion);
            switch (firmwareCheckResult)
            {
                case CameraFirmwareCheckResult.TooLow:
                {
                    LogMsg(
                            string.Format(
                                    Resources.UpdateCameraFirmwareVersion,
                                    firmwareVersion,
                                    DataCaptureController.Instance.MinimumCameraFirmwareVersion.ToString()),
                            EventsMsgType.Warning
                    );
                    LogMsg(Resources.UpdateCameraFirmwareVersionDownload, EventsMsgType.Warning);
                    LogMsg(
                            string.Format(Resources.UpdateCameraFirmwareVersionInstall, DaltaNixConfig.CameraSettings.IPAddress),
                            EventsMsgType.Warning
                    );
                    break;
                }
                case CameraFirmwareCheckResult.Invalid:
                {
                    LogMsg(
                            string.Format(Resources.InvalidCameraFirmwareVersion, firmwareVersion),
                            EventsMsgType.Warning
                    );
                    break;
                }
                case CameraFirmwareCheckResult.Ok: break;
                default: throw new InvalidOperationException($"{Resources.Unhandled} firmwareCheckResult {Resources.Value}: {firmwareCheckResult}");
            }
        }

        /// <summary>
        /// Parses the reported version with Version.TryParse. An unparsable string, or null, gives
        /// Invalid. Otherwise the parsed version is compared with the controller's minimum. For
        /// example, "3.1.2" against a minimum of 3.2 gives TooLow, and "3.2.0" gives Ok. Missing
        /// parts count as lower than zero, so "3.2" is below a minimum of 3.2.0.
        /// </summary>
        private CameraFirmwareCheckResult CheckCameraFirmwareVersion(string currentFirmwareVersionStr)
        {
            if (!Version.TryParse(currentFirmwareVersionStr, out var currentFirmwareVersion))
            {
                return CameraFirmwareCheckResult.Invalid;
            }

            var minimumFirmwareVersion = DataCaptureController.Instance.MinimumCameraFirmwareVersion;

            if (currentFirmwareVersion >= minimumFirmwareVersion)
            {
                return CameraFirmwareCheckResult.Ok;
            }
            else
            {
                return CameraFirmwareCheckResult.TooLow;
            }
        }

        /// <summary>
        /// Tries to connect the camera in the background once the scanner is locked, and logs a
        /// warning instead of throwing when that fails. The flag checked here is set at the start
        /// of the try and cleared in the finally. So a second call while one is running, while a
        /// scan camera view is in progress, or while the camera is already connected returns at
        /// once.
        /// </summary>
        private async void AutoConnectCameraAfterScannerLock()
        {
            string firmware_version = null;

            if (_autoConnectingCameraAfterScannerLock ||
                Globals.ScanCameraViewInProgress ||
                DataCaptureController.Instance.IsCameraConnected())
            {
                return;
            }

            // This starts as null so that the finally block can dispose it whether or not a
            // reservation was ever taken.
            CameraOperationReservation reservation = null;

            try
            {
                _autoConnectingCameraAfterScannerLock = true;
                // A return from inside the try still runs the finally block, which clears the
                // in-progress flag.
                if (DaltaNixConfig.CameraSettings.Camera == CameraType.None)
                {
                    var config = DataInterface.Instance.Configuration;
                    if (config != null)
                        config.CameraProperties = null;
                    return;
                }

                if (string.IsNullOrEmpty(DaltaNixConfig.CameraSettings.IPAddress))
                {
                    // Select camera before asking AO to interface with it.
                    cameraWindow.Setup(false);
                }

                // Setup may have closed without a camera being chosen, and with no IP address
                // there is nothing to connect to.
                if (string.IsNullOrEmpty(DaltaNixConfig.CameraSettings.IPAddress))
                {
                    return;
                }

                cameraWindow.Stop();

                // When the controller refuses an AutoConnect reservation, this attempt is
                // abandoned silently. The finally block then clears the flag, so a later call can
                // try again.
                if (!DataCaptureController.Instance.TryReserveCameraOperation(CameraOperationKind.AutoConnect, out reservation))
                {
                    return;
                }

                // The calibration-mode disconnect, the initialize and the firmware read run on a
                // thread-pool thread. The firmware string is captured into the outer local and
                // read after the await, and it is set only when initialization succeeded.
                if (!await Task.Run(() =>
                    {
                        if (DataInterface.Instance.Configuration?.CameraProperties?.CalibrationMode ?? false)
                        {
                            AlignmentObjectsDataInterface.Instance.Disconnect();
                        }

                        var initialized = AlignmentObjectsDataInterface.Instance.Initialize(false, DaltaNixConfig, scanPack.Sdh, UserUnits.mm, BindableTransform.Transforms,
                            Application.CompanyName, Application.ProductName);
                        if (initialized)
                        {
                            firmware_version = DataCaptureController.Instance.GetCameraFirmwareVersion();
                        }

                        return initialized;
                    }))
                {
                    LogMsg(Resources.CameraCouldNotBeConnectedError, EventsMsgType.Warning);
                    return;
                }

                LogCameraFirmwareWarnings(firmware_version);
            }
            catch (Exception ex)
            {
                // This is an async void method, so an exception is caught here and reported rather
                // than passed to a caller.
                LogMsg(Resources.CameraCouldNotBeConnectedError, EventsMsgType.Warning);
                ProblemReporter.ReportException(ex, false);
            }
            finally
            {
                reservation?.Dispose();
                _autoConnectingCameraAfterScannerLock = false;
            }
        }

        /// <summary>
        /// The start, pause and stop items each pass one scanner command to
        /// SendCommandToConnectedScanner.
        /// </summary>
        private void startToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            SendCommandToConnectedScanner(ScannerCommand.Start);
        }

        private void pauseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SendCommandToConnectedScanner(ScannerCommand.Pause);
        }

        private void removeAllStoredJobsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendCommandToConnectedScanner(ScannerCommand.Stop);
        }

        /// <summary>
        /// Sends a command to the scanner that the scan controllers window shows as connected. It
        /// does nothing when there is no scan pack or it is not connected. Any exception, including
        /// one from SendCommandToScanner, goes to the problem reporter and is not rethrown.
        /// </summary>
        private void SendCommandToConnectedScanner(ScannerCommand command)
        {
            try
            {
                if (scanPack == null || !scanPack.IsConnected())
                {
                    return;
                }

                var name = this.scanControllersWindow.scanControllers1.ConnectedScannerName;

                SendCommandToScanner(name, command);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// The usual form disposal: the designer's components container is disposed only on an
        /// explicit dispose, and then the base Form disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
