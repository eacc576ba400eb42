/*
 * Provides the main window's menu handlers and its side of the logging, scan-controller,
 * emulator-logging and scanner-maintenance interfaces that other components call back into. Menu
 * clicks open editors or dialogs, and accepted edits are written back to files. Log calls are
 * routed to the logs window once it exists. Scanner maintenance follows a fixed order on the
 * ScanPack library: get a sync domain handle, read its information, lock it, run the restore or
 * backup, then unlock and notify the scan controllers view. The shared state includes scanPack,
 * logsWindow, tcplogsWindow, scanControllersWindow, signalMonitorController and the default action
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Properties;
using DaltaNix.Security;
using DaltaNix.StoredJobs;
using FirmwareUpdate.ViewModels;
using SCEmuConfig.UIControls;
                  
namespace DaltaNix
{
    public partial class MainForm : Form,
                                    FirmwareUpdateUtilities.Interfaces.ILoggingWindow,
                                    FirmwareUpdateUtilities.Interfaces.IScanControllers,
                                    FirmwareUpdateUtilities.Interfaces.ILoggingWindowsConfigurationSet,
                                    SCEmuConfig.Interfaces.IEmulatorConfigurationLogger,
                                    FirmwareUpdateUtilities.Interfaces.IScannerMaintenance
    {
        #region UI Events
        /// <summary>
        /// Opens the action editor on the current default pre-process actions. Editing is allowed
        /// only when the user is authorized for Change_Point_And_Shoot_Defaults. On OK the
        /// in-memory list is replaced first and then serialized, so the file under
        /// PointAndShootDefaults matches what is in memory. On cancel neither the list nor the file
        /// is touched.
        /// </summary>
        private void preProcessActionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
			string filename = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultPreProcessActions.bin");
            var editActions = new ActionCollectionEditorWindow(Resources.JobPreProcessActions, DaltaNixSecurity.IsFunctionAuthorized(Function.Change_Point_And_Shoot_Defaults));
            editActions.ActionList = DefaultPreProcessActions;
            if (editActions.ShowDialog() == DialogResult.OK)
            {
                this.DefaultPreProcessActions = editActions.ActionList;
                HelperMethods.SerializeActions(filename, DefaultPreProcessActions);
            }
        }

        /// <summary>
        /// Follows the same edit-then-persist pattern as the pre-process handler, but for the
        /// default post-process actions and their own file.
        /// </summary>
        private void postProcessActionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
			string filename = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultPostProcessActions.bin");
            var editActions = new ActionCollectionEditorWindow(Resources.JobPostProcessActions, DaltaNixSecurity.IsFunctionAuthorized(Function.Change_Point_And_Shoot_Defaults));
            editActions.ActionList = DefaultPostProcessActions;
            if (editActions.ShowDialog() == DialogResult.OK)
            {
                this.DefaultPostProcessActions = editActions.ActionList;
                HelperMethods.SerializeActions(filename, DefaultPostProcessActions);
            }
        }

        /// <summary>
        /// Follows the same edit-then-persist pattern for the default point-and-shoot init actions
        /// and their own file.
        /// </summary>
        private void initActionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
			string filename = Path.Combine(GetAccessibleFolder(), "PointAndShootDefaults", "DefaultInitPointAndShootActions.bin");
            var editActions = new ActionCollectionEditorWindow(Resources.JobInitPointAndShootActions, DaltaNixSecurity.IsFunctionAuthorized(Function.Change_Point_And_Shoot_Defaults));
            editActions.ActionList = DefaultInitPointAndShootActions;
            if (editActions.ShowDialog() == DialogResult.OK)
            {
                this.DefaultInitPointAndShootActions = editActions.ActionList;
                HelperMethods.SerializeActions(filename, DefaultInitPointAndShootActions);
            }
        }

        /// <summary>
        /// Notifies openJobsChanged subscribers with the current OpenJobs, then re-evaluates the
        /// park button. The button is enabled only when a scan controller is connected and at least
        /// one job is open; for example, connected with zero open jobs leaves it disabled. Call
        /// this after any change to OpenJobs.
        /// </summary>
        private void BroadcastOpenJobsChangedEvent()
        {
            openJobsChanged.SyncFire(OpenJobs);

            DaltaNixSecurity1.SetCanEnable(toolStripButtonParkAt, (this.ScanControllerConnected && OpenJobs.Count > 0));
        }

        private void getSelectedWeldLengthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The null-conditional makes the click a no-op when no job is selected.
            SelectedJob?.GetSelectedWeldLength();
        }

        #region RSI
        private void editToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SelectedJob?.ShowSimulatedTrajectoryDataGrid();
        }

        /// <summary>
        /// Exports the selected job's Srtm through the exporter held by Robot.RobotExporterObj.
        /// Only NotImplementedException is caught and turned into an operator error dialog; any
        /// other exception leaves this handler.
        /// </summary>
        private void saveToRobotFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedJob != null)
            {
                try
                {
                    DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter.RobotExporter exporter = Robot.RobotExporterObj;
                    SelectedJob.Srtm.ExportToRobotProgram(exporter);
                }
                catch (NotImplementedException)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.ExporterNotImplemented, null);
                }
            }
        }
        #endregion

        private void reportAProblemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProblemReporter.ReportProblem();
        }
        #endregion

        #region methods

        /// <summary>
        /// Writes the main log plus the TCP, serial and fieldbus logs. From a non-UI thread the
        /// work is marshalled with Invoke, which blocks until it finishes. If the form handle does
        /// not exist yet, that path saves nothing. Both branches make the same four calls and must
        /// be kept in step.
        /// </summary>
        public void SaveLogs()
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                {
                    Invoke((MethodInvoker)(() =>
                        {
                            logsWindow.SaveToFile();
                            tcplogsWindow.SaveTcpLogsToFile();
                            tcplogsWindow.SaveSerialLogsToFile();
                            tcplogsWindow.SaveFieldbusLogsToFile();
                        }
                    ));
                }
            }
            else
            {
                logsWindow.SaveToFile();
                tcplogsWindow.SaveTcpLogsToFile();
                tcplogsWindow.SaveSerialLogsToFile();
                tcplogsWindow.SaveFieldbusLogsToFile();
            }
        }

        public void SetSignalMonitorToTrain()
        {
            signalMonitorController.SetTrainingMode();
        }

        public void SetSignalMonitorToMonitor()
        {
            signalMonitorController.SetMonitoringMode();
        }

        public void TurnOffSignalMonitor()
        {
            // Off is sent only when the MonitorEnable setting is on. Any exception is shown to the
            // operator instead of propagating to the caller.
            try
            {
                if (DaltaNixConfig.Settings.MonitorEnable)
                {
                    signalMonitorController.Off();
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// The reset goes to the system status window, while the two getters below only return the
        /// DirtySensorMax and DirtySensorInstant fields without querying anything.
        /// </summary>
        public void DWSResetRunningMax()
        {
            systemStatusWindow.ResetDirtyWindowSensorRunningMax();
        }

        public float DWSGetRunningMax()
        {
            return DirtySensorMax;
        }

        public float DWSGetInstantValue()
        {
            return DirtySensorInstant;
        }

        /// <summary>
        /// Reports the unhandled exception through ProblemReporter. If a result object comes back,
        /// the handler polls its BruSemaphore every MAX_CONSTRUCT_HANDLES milliseconds until it
        /// becomes null, so it does not return while that report is still pending. If
        /// ExceptionObject is not an Exception, the cast throws and a replacement exception
        /// describing that is reported instead.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                dynamic reportResult = ProblemReporter.ReportException((Exception)e.ExceptionObject, false);

                if (reportResult != null)
                {
                    while (reportResult.BruSemaphore != null)
                    {
                        System.Threading.Thread.Sleep(MAX_CONSTRUCT_HANDLES);
                    }
                }
            }
            catch (InvalidCastException)
            {
                ProblemReporter.ReportException(new Exception("ExceptionObject could not be cast to an Exception."), false);
            }
        }

        /// <summary>
        /// Returns false when no signal monitor controller exists. This and
        /// IsLaserMonitorMonitoring can both be false, since the mode may be neither Training nor
        /// Monitoring.
        /// </summary>
        public bool IsLaserMonitorTraining()
        {
            bool retVal = false;
            if (this.signalMonitorController != null)
            {
                retVal = (this.signalMonitorController.TheMonitoringMode == SignalMonitorController.MonitoringMode.Training);
            }
            return retVal;
        }

        public bool IsLaserMonitorMonitoring()
        {
            bool retVal = false;
            if (this.signalMonitorController != null)
            {
                retVal = (this.signalMonitorController.TheMonitoringMode == SignalMonitorController.MonitoringMode.Monitoring);
            }
            return retVal;
        }

        #endregion

        private void laserOnMonitorTrainingStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The training status dialog is opened modally, owned by this form, and only when a
            // job is selected.
            if (SelectedJob != null)
            {
                JobMonitorTrainingStatus window = new JobMonitorTrainingStatus(this);
                window.ShowDialog(this);
            }
        }

        /// <summary>
        /// With bEnable false a threshold of 0 is sent. With it true, the threshold is derived from
        /// the fourth calibration value as 819187.5 / accYP; for example, accYP = 2.5 gives 327675.
        /// In both cases ServoParams.xml is then sent from the scanner data folder, and a success
        /// message or a warning is logged depending on the result.
        /// </summary>
        public void UpdateGalvoPositionError(bool bEnable)
        {
            double dGalvoPositionError = 0;
            if (bEnable)
            {
                float accXM;
                float accYM;
                float accXP;
                float accYP;
                scanPack.GetScannerCalibration(out accXM, out accYM, out accXP, out accYP);

                dGalvoPositionError = 819187.5 / accYP;
            }
            scanPack.SetGalvoPositionErrorThreshold(dGalvoPositionError);

            List<string> fileList = new List<string>();
            fileList.Add("ServoParams.xml");
            bool result = scanPack.SaveFilesToScanner(fileList, scanPack.GetScannerDataFolder(), "", 1u);
            if (result == true)
            {
                LogMsg(Resources.SendGalvoPositionErrorSuccess, ThreeDScanning.EventsMsgType.Info);
            }
            else
            {
                LogMsg(Resources.SendGalvoPositionErrorFailed, ThreeDScanning.EventsMsgType.Warning);
            }
        }

        #region ILoggingWindow

        /// <summary>
        /// Shows a modal error box owned by this form, so the caller blocks until the operator
        /// dismisses it.
        /// </summary>
        public void Error(string message)
        {
            MessageBox.Show(this, message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// An exceptional message is logged as Error, and any other message as Detail.
        /// </summary>
        public void LogMsgEmulatorConfiguration(string msg, bool isMessageExceptional)
        {
            ThreeDScanning.EventsMsgType eventType = isMessageExceptional ? ThreeDScanning.EventsMsgType.Error : ThreeDScanning.EventsMsgType.Detail;
            LogMsg(msg, eventType);
        }

        public void LogMsg(string msg, ThreeDScanning.EventsMsgType msgType = ThreeDScanning.EventsMsgType.Info)
        {
            // Messages are silently dropped while the logs window is null or not yet Created, so
            // anything logged before it is created is lost.
            if (this.logsWindow == null)
            {
                return;
            }

            if (this.logsWindow.Created == false)
            {
                return;
            }

            this.logsWindow.LogEvent(msg, msgType);
        }



        public void LogEvent(ThreeDScanning.LogEventArgs e)
        {
            // Forwards the event args as they are; unlike LogMsg there is no Created check, only a
            // null check.
            this.logsWindow?.LogEvent(e);
        }

        #endregion

        #region IScanConrollers

        public string ScanPackFailedMessage(ScanPackHelper.SPK_RC rc)
        {
            return scanPack.ScanPackFailedMessage(rc);
        }

        public void StartStopEvrariaLaserDiscoveryMonitor(bool start)
        {
            // The null-conditional chain makes this a no-op when the scan controllers window or
            // its control is absent.
            scanControllersWindow?.scanControllers1?.StartStopEvrariaLasersDiscoveryMonitor(start);
        }

        public void DisconnectAndClose(string name)
        {
        }

        public void ScannerHasBeenUnlocked()
        {
            this.scanControllersWindow?.scanControllers1?.ScannerHasBeenUnlocked();
        }

        public ThreeDScanning.CurrentConnectionInformation FetchCurrentConnectionInformation()
        {
            // Returns null when the scan controllers window or its control is absent.
            return scanControllersWindow?.scanControllers1?.FetchCurrentConnectionInformation();
        }

        public void InformUpgradableVersionNumber(FirmwareUpdateUtilities.CanonicalVersionNumber versionNumberCurrent, FirmwareUpdateUtilities.CanonicalVersionNumber versionNumberMaximumAvailable, string scannerName)
        {
            this.scanControllersWindow?.scanControllers1?.InformUpgradableVersionNumber(versionNumberCurrent, versionNumberMaximumAvailable, scannerName);
        }

        /// <summary>
        /// LockScanner runs the get, info and lock sequence with retries before the restore is
        /// called with the resulting handle and information. The return value reports only whether
        /// the lock was obtained; it does not reflect how the restore went.
        /// </summary>
        public bool RestoreAllScannerFiles(string name, FirmwareUpdateUtilities.Interfaces.ILoggingWindow loggingWindow)
        {
            bool bResult = false;
            uint handle = 0;
            ScanPackHelper.ScanPackLib.SyncDomainInformation scannerInfo = new ScanPackHelper.ScanPackLib.SyncDomainInformation();

            if (LockScanner(name, out handle, out scannerInfo, loggingWindow))
            {
                ScannerMaintenance.RestoreAllFiles(this, name, handle, scannerInfo, true, true);
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// Keeps retrying the get, info and lock sequence until POST_UPDATE_RECONNECT_TIMEOUT_MS
        /// has elapsed on the stopwatch, since the scanner may still be reconnecting after an
        /// update. The cancellation token is checked at the top of every attempt. Returns true only
        /// after a restore has run.
        /// </summary>
        public bool RestoreAllScannerFilesAfterFirmwareUpdate(string name, FirmwareUpdateUtilities.Interfaces.ILoggingWindow loggingWindow, CancellationToken cancellationToken)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            int attempt = 0;

            while (sw.ElapsedMilliseconds < POST_UPDATE_RECONNECT_TIMEOUT_MS)
            {
                cancellationToken.ThrowIfCancellationRequested();

                ++attempt;
                // The handle and information are reset on every attempt, so no state from a failed
                // attempt carries over.
                uint handle = 0;
                var scannerInfo = new ScanPackHelper.ScanPackLib.SyncDomainInformation();

                // stepName tracks the last step tried, so the log and any error name the exact
                // call that produced rc.
                string stepName = "spk_get_sync_domain";
                var rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain(name, ref handle);
				
                if (rc == ScanPackHelper.SPK_RC.OK)
                {
                    stepName = "spk_get_sync_domain_info";
                    rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain_info(handle, ref scannerInfo);
                }

                if (rc == ScanPackHelper.SPK_RC.OK)
                {
					stepName = "spk_lock_sync_domain";
					rc = (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_lock_sync_domain(handle);
                }

				// Every attempt is logged with its count, elapsed seconds, handle, step and return
				// code both as enum and as uint: Info when all three steps succeeded, Warning
				// otherwise.
				loggingWindow.LogMsg(
					string.Format(
						Resources.FormatPostUpdateRestoreAcquisition,
						name,
						attempt,
						sw.Elapsed.TotalSeconds,
						handle,
						stepName,
						rc,
						unchecked((uint)rc)),
					rc == ScanPackHelper.SPK_RC.OK ? ThreeDScanning.EventsMsgType.Info : ThreeDScanning.EventsMsgType.Warning);

				if (rc == ScanPackHelper.SPK_RC.OK)
				{
					// Cancellation is checked again just before the restore, after the lock is
					// held. The finally block unlocks the domain and notifies the scan controllers
					// even if the restore or the cancellation check throws.
					try
					{
						cancellationToken.ThrowIfCancellationRequested();
						ScannerMaintenance.RestoreAllFiles(this, name, handle, scannerInfo, true, false);
						return true;
					}
					finally
					{
						ScanPackHelper.ScanPackLib.spk_unlock_sync_domain(handle);
						this.ScannerHasBeenUnlocked();
					}
				}

                // On a failed attempt the handle is closed if one was obtained, so the next
                // attempt starts from a fresh get.
                if (handle != 0)
                {
                    ScanPackHelper.ScanPackLib.spk_close_sync_domain(handle);
                }

                // Only the three codes accepted by IsPostUpdateReconnectResult are retried. Any
                // other failure is logged as an error and ends the method at once with false.
                if (!IsPostUpdateReconnectResult(rc))
                {
					loggingWindow.LogMsg(
						string.Format(
							Resources.FormatFirmwarePayloadInstallationCompletedRestoreAcquisitionFailed,
							name,
							stepName,
							rc,
							unchecked((uint)rc)),
						ThreeDScanning.EventsMsgType.Error);
                    this.ScannerHasBeenUnlocked();
                    return false;
                }

                // The wait is capped by the time left; for example, if 1500 ms remain and the
                // delay constant is larger, the wait is 1500 ms. Nothing remaining ends the loop.
                int remainingMs = POST_UPDATE_RECONNECT_TIMEOUT_MS - checked((int)sw.ElapsedMilliseconds);
                if (remainingMs <= 0)
                {
                    break;
                }

                // WaitOne returns true only when the token is cancelled, which is turned into an
                // OperationCanceledException. After a plain timeout the loop tries again.
                if (cancellationToken.WaitHandle.WaitOne(Math.Min(POST_UPDATE_RECONNECT_DELAY_MS, remainingMs)))
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }

			// Reached only when the time budget runs out while failures stay in the retryable set.
			loggingWindow.LogMsg(
				string.Format(
					Resources.FormatFirmwarePayloadInstallationCompletedRestoreTimedOut,
					sw.Elapsed.TotalSeconds,
					name),
				ThreeDScanning.EventsMsgType.Error);
			this.ScannerHasBeenUnlocked();
			return false;
        }

        /// <summary>
        /// Treats the three named SDK codes, connection lost, response timeout and sync domain
        /// comms error, as signs that the scanner is still coming back, and so worth retrying.
        /// </summary>
        private static bool IsPostUpdateReconnectResult(ScanPackHelper.SPK_RC rc)
        {
			const ScanPackHelper.SPK_RC SPK_SDK_RC_CONNECTION_LOST = (ScanPackHelper.SPK_RC)1032;
			const ScanPackHelper.SPK_RC SPK_SDK_RC_RESPONSE_TIMEOUT = (ScanPackHelper.SPK_RC)1033;
			const ScanPackHelper.SPK_RC SPK_SDK_RC_SYNC_DOMAIN_COMMS_ERROR = (ScanPackHelper.SPK_RC)115;

			return rc == SPK_SDK_RC_CONNECTION_LOST ||
				rc == SPK_SDK_RC_RESPONSE_TIMEOUT ||
				rc == SPK_SDK_RC_SYNC_DOMAIN_COMMS_ERROR;
        }

        /// <summary>
        /// Mirrors RestoreAllScannerFiles: the lock comes from LockScanner, and true means the lock
        /// was obtained and the backup was called.
        /// </summary>
        public bool BackupAllScannerFiles(string name, FirmwareUpdateUtilities.Interfaces.ILoggingWindow loggingWindow)
        {
            bool bResult = false;
            uint handle = 0;
            ScanPackHelper.ScanPackLib.SyncDomainInformation scannerInfo = new ScanPackHelper.ScanPackLib.SyncDomainInformation();

            if (LockScanner(name, out handle, out scannerInfo, loggingWindow))
            {
                ScannerMaintenance.BackupAllFiles(this, name, handle, scannerInfo, true, loggingWindow, true);
                bResult = true;
            }
            return bResult;
        }

        /// <summary> It can take a long time(even as long as 4-5 minutes) to lock a syncdomain, especially when a firmware update is in process,
        /// which includes replacements of firmware files. The file would only have been locked for very short peroids of time. If, however, the
        /// spk_lock_sync_domain fails, we are unable to do anything about it, but retry the lock and hope it locks at the time of retry.
        /// This retry logic is added to reduce the occurence of spk_lock_sync_domain error when the file lock will be freed up in a few seconds.
        ///</summary>
        ///<param name = "scanner_name" > Name of the scanner, e.g.. "EVRARIA1"</param >
        ///<param name = "syncDomainHandle" > Scanpack-generated Sync Domain Handle</param >
        ///<param name = "syncDomainInfo" > Scanpack-generated sync domain information.</param >
        private bool LockScanner(string scanner_name, out uint syncDomainHandle, out ScanPackHelper.ScanPackLib.SyncDomainInformation syncDomainInfo, FirmwareUpdateUtilities.Interfaces.ILoggingWindow loggingWindow)
        {
            // Both out parameters are set before any step, so every return path leaves them
            // assigned. Each of the three steps goes through RetryScanPack: get uses
            // GET_SYNC_DOMAIN_RETRIES and GET_SYNC_DOMAIN_DELAY, while info and lock pass 10 and
            // 5000.
            uint handle = 0;
            syncDomainInfo = new ScanPackHelper.ScanPackLib.SyncDomainInformation();
            syncDomainHandle = 0;

            int retryCt = 0;
            bool isDebugging = false;

            if (ScanPackHelper.ScanPackUtilities.RetryScanPack(() =>
            {
                // retryCt counts invocations, so logging starts on the second call and, after the
                // increment, prints "Retry 1" there. Logging also requires isDebugging.
                if (retryCt++ > 0 && isDebugging)
                {
                    loggingWindow.LogMsg($"Retry {retryCt - 1} spk_get_sync_domain for controller {scanner_name}", ThreeDScanning.EventsMsgType.Info);
                }
                return (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain(scanner_name, ref handle);
            }, GET_SYNC_DOMAIN_RETRIES, GET_SYNC_DOMAIN_DELAY) != ScanPackHelper.SPK_RC.OK)
            {
                // If no handle is obtained, the method logs, notifies the scan controllers and
                // returns false with syncDomainHandle still 0.
                loggingWindow.LogMsg(string.Format(Resources.SyncDomainError, scanner_name), ThreeDScanning.EventsMsgType.Error);
                ScannerHasBeenUnlocked();
                return false;
            }

            // The handle is published before the info step, so callers see it even when a later
            // step fails.
            syncDomainHandle = handle;

            ScanPackHelper.ScanPackLib.SyncDomainInformation scannerInfo = new ScanPackHelper.ScanPackLib.SyncDomainInformation();

            retryCt = 0;
            if (ScanPackHelper.ScanPackUtilities.RetryScanPack(() =>
            {
                if (retryCt++ > 0 && isDebugging)
                {
                    loggingWindow.LogMsg($"Retry {retryCt - 1} spk_get_sync_domain_info for controller {scanner_name}", ThreeDScanning.EventsMsgType.Info);
                }
                return (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain_info(handle, ref scannerInfo);
            }, 10, 5000) != ScanPackHelper.SPK_RC.OK)
            {
                loggingWindow.LogMsg(string.Format(Resources.ScannerInfoError, scanner_name), ThreeDScanning.EventsMsgType.Error);
                return false;
            }
            syncDomainInfo = scannerInfo;

            retryCt = 0;
            if (ScanPackHelper.ScanPackUtilities.RetryScanPack(() =>
            {
                if (retryCt++ > 0 && isDebugging)
                {
                    loggingWindow.LogMsg($"Retry {retryCt - 1} spk_lock_sync_domain for controller {scanner_name}", ThreeDScanning.EventsMsgType.Info);
                }
                return (ScanPackHelper.SPK_RC)ScanPackHelper.ScanPackLib.spk_lock_sync_domain(handle);
            }, 10, 5000) != ScanPackHelper.SPK_RC.OK)
            {
                // A lock failure closes the handle and notifies the scan controllers before
                // returning false.
                loggingWindow.LogMsg(string.Format(Resources.SyncDomainLockError, scanner_name), ThreeDScanning.EventsMsgType.Error);
                ScanPackHelper.ScanPackLib.spk_close_sync_domain(handle);
                ScannerHasBeenUnlocked();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps each known role to its localized name. Any value not listed falls back to the
        /// unknown-role text.
        /// </summary>
        private string TranslateUserRoleToText(UserRole userRole)
        {
            string retVal = Resources.TranslatedUserRoleUnknown;
            switch (userRole)
            {
                case UserRole.None:
                    retVal = Resources.TranslatedUserRoleNone;
                    break;
                case UserRole.Operator:
                    retVal = Resources.TranslatedUserRoleOperator;
                    break;
                case UserRole.Technician:
                    retVal = Resources.TranslatedUserRoleTechnician;
                    break;
                case UserRole.Supervisor:
                    retVal = Resources.TranslatedUserRoleSupervisor;
                    break;
                case UserRole.Engineer:
                    retVal = Resources.TranslatedUserRoleEngineer;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// The role text is computed for Engineer before TryGetValue, because TryGetValue
        /// overwrites updateFirmwarePermission with a default when Update_Firmware has no entry.
        /// Without an entry the user counts as unauthorized and sees an OK-only notice naming
        /// Engineer. With an entry, authorization is checked against the configured role:
        /// authorized users get a Yes/No prompt, and others get the text naming the required role.
        /// dontDisplayAgain comes from the dialog.
        /// </summary>
        public DialogResult DisplayUpgradeAvailableDialog(Form owner, string scannerName, string currentVersion, string maximumUpgradableVersion, out bool dontDisplayAgain)
        {
            dontDisplayAgain = false;
            UserRole updateFirmwarePermission = UserRole.Engineer;
            string userRoleText = TranslateUserRoleToText(updateFirmwarePermission);
            bool isUpdateFirmwareAuthorised = false;
            if (DaltaNixSecurity.Configuration.TryGetValue(Function.Update_Firmware, out updateFirmwarePermission))
            {
                isUpdateFirmwareAuthorised = AccessControl.HasAuthorizationLevel(updateFirmwarePermission);
                if (!isUpdateFirmwareAuthorised)
                {
                    userRoleText = TranslateUserRoleToText(updateFirmwarePermission);
                }
            }

            MessageBoxButtons buttons = isUpdateFirmwareAuthorised ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            string message = string.Format(isUpdateFirmwareAuthorised ? Resources.FormatOperatorInputDialogUpgradeFirmwareToLatestVersionEngineering : Resources.FormatOperatorInputDialogUpgradeFirmwareToLatestVersionNonEngineering, scannerName, currentVersion, maximumUpgradableVersion, userRoleText);
            return OperatorInputDialog.ShowOperatorInputDialog(true, buttons, MessageBoxIcon.Warning, message, out dontDisplayAgain, owner, true);
        }

        #endregion

        #region ILoggingWindowsConfigurationSet

        private void updateFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes this form to the firmware manager singleton, which is how the manager reaches
            // the logging and maintenance interfaces implemented here.
            FirmwareUpgradeManager.Instance.ShowDialogUpgradeScannerFirmware(this);
        }

        private void applyRPMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FirmwareUpgradeManager.Instance.ShowDialogApplyRPM(this);
        }

        public FirmwareUpdateUtilities.LoggingWindowsConfigurationSet LoggingWindowsConfigurationSet
        {
            get
            {
                return this.loggingWindowsConfigurationSet;
            }
        }

        #endregion

        private void UpdateDirtySensorFromConfig()
        {
            // Pushes the warning, abort and max-clean thresholds from settings into the status
            // window; it needs calling again whenever those settings change.
            systemStatusWindow.SetDirtyWindowSensorWarningThreashold(DaltaNixConfig.Settings.DirtyWindowSensorWarningThreashold);
            systemStatusWindow.SetDirtyWindowSensorAbortThreashold(DaltaNixConfig.Settings.DirtyWindowSensorAbortThreashold);
            systemStatusWindow.SetDirtyWindowSensorMaxClean(DaltaNixConfig.Settings.DirtyWindowSensorMaxClean);
        }

        private void fieldbusDiagnosticWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A diagnostic window that exists but is hidden is discarded, and a new one is built
            // with the fieldbus definition id and scanPack. A visible one is reused, so only one
            // is shown at a time.
            if (fieldbusDiagnosticWindow != null && !fieldbusDiagnosticWindow.Visible)
            {
                fieldbusDiagnosticWindow = null;
            }
            if (fieldbusDiagnosticWindow == null)
            {
                fieldbusDiagnosticWindow = new FieldbusDiagnosticWindow(DaltaNixConfig.FieldbusControlOptions.DefinitionId, scanPack);
            }
            if (!fieldbusDiagnosticWindow.Visible)
            {
                fieldbusDiagnosticWindow.Show();
            }
        }

        private void resetFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reset runs only when a controller is connected and no welding is in progress;
            // otherwise the click is ignored silently.
            if (this.ScanControllerConnected && !Globals.WeldingInProgress)
            {
                InitializationControl.Instance.ResetFeedback();
            }
        }

        private void configureEmulatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Editing in the emulator dialog is allowed only when the user is authorized for
            // Configure_Emulator.
            var configEmuDlg = new DialogConfigureEmulator(this, scanControllersWindow.scanControllers1, DaltaNixSecurity.IsFunctionAuthorized(Function.Configure_Emulator));
            configEmuDlg.ShowDialog();
        }
                
        private void storedJobsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StoredJobsManager window = new StoredJobsManager(this);
            window.ShowDialog(this);
        }

        private void exportToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Export failures are reported through ProblemReporter instead of escaping the click
            // handler; with no selected job nothing happens.
            try
            {
                if (this.SelectedJob != null)
                {
                    SelectedJob.ExportJobToCSV();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }
        
        private void exportToXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SelectedJob != null)
                {
                    SelectedJob.ExportJobToXML();
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Each time the File menu opens, the LDD menu item and the toolbar button visibility are
        /// refreshed from Globals.LDDEnable.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.lDDToolStripMenuItem.Visible = Globals.LDDEnable;
            SetToolStripButtonLDDEnableRecordingVisibility(Globals.LDDEnable);
        }

        private void enableRecordingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Holding Ctrl while clicking selects a dry run; the item's Checked state decides
            // whether recording is turned on or off.
            bool dryRun = (ModifierKeys & Keys.Control) != 0;
            EnableLDDRecording(this.enableRecordingToolStripMenuItem.Checked, dryRun);
        }

        private void toolStripButtonLDDEnableRecording_Click(object sender, EventArgs e)
        {
            bool dryRun = (ModifierKeys & Keys.Control) != 0;
            EnableLDDRecording(this.toolStripButtonLDDEnableRecording.Checked, dryRun);
            // The dry-run icon is shown only while the button is checked and the click was made
            // with Ctrl held; otherwise the normal icon is restored.
            this.toolStripButtonLDDEnableRecording.Image = this.toolStripButtonLDDEnableRecording.Checked && dryRun ? Resources.EnableLDDRecordingDryrun : Resources.EnableLDDRecording;
        }

        private void LDDAction_LDDStopRecordingEvent()
        {
            // The sequence is stopped only while LDD recording is enabled; otherwise the event is
            // ignored.
            if (Globals.SequenceData.LDDRecordingEnabled)
            {
                Globals.SequenceData.StopSequence();
            }
        }
    }
}
