/*
 * Manages the main form's job documents and its link to the scan controller. It opens, creates,
 * saves, selects and closes JobWindow documents kept in OpenJobs, and starts, stops or aborts jobs
 * for the remote API. Each JobWindow made here gets Activated and FormClosed handlers: Activated
 * makes it SelectedJob, and FormClosed removes it from OpenJobs, so most menu actions work on
 * SelectedJob. A job's StoredJobsConfiguration is cached by full path when the job closes and
 * handed back once if that path is reopened. When the controller connects, the scan pack is
 * initialized, a coordination params file is copied over if it is missing, and welding data is
 * checked against the controller, with the result sent as a fieldbus status.
 */
using DigitalRune.Windows.Docking;
using FirmwareUpdateUtilities.Interfaces;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Properties;
using DaltaNix.Security;
using DaltaNix.Welding.Actions;
using PvDotNet;
using PvGUIDotNet;
using ScanPackHelper;
using SCEmuConfig.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using uEye;


using DaltaNix.Shapes;
using uEye.Types;
using System.Timers;
using System.Management;
using DaltaNix.StoredJobs;
using DaltaNix.ExternalControl.Fieldbus;
using S7.Net;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using static ThreeDScanning.ScanControllers;

namespace DaltaNix
{
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Runs an open job for the remote API. jobName must include the ".wjb" extension, because
        /// GetJob matches on JobName plus ".wjb". Returns false if no open job matches, or if
        /// monitoring was asked for on a job with no SignalMonitorData. Otherwise it returns
        /// DoWelding's result.
        /// </summary>
        public bool StartJobViaRemoteAPI(String jobName, bool runGuide, bool saveFile, String groupName, bool dryRun, SignalMonitorController.MonitoringMode signalMonitorMode, bool useFieldbusActions, string overrideProcessingParameter)
        {
            bool retVal = true;

            JobWindow openJob = GetJob(jobName);
            if (openJob != null)
            {
                // While a scan camera view runs, the call returns true without starting the job. A
                // remote caller therefore cannot tell this case apart from a successful start.
                if (Globals.ScanCameraViewInProgress)
                {
                    return retVal;
                }

                // The form's shared signal monitor controller is attached to the job, and its mode
                // is set before the job runs. Every remote start reuses the same controller
                // instance.
                openJob.TheSignalMonitor = signalMonitorController;
                openJob.TheSignalMonitor.TheMonitoringMode = signalMonitorMode;
                if (signalMonitorMode == SignalMonitorController.MonitoringMode.Monitoring && openJob.SignalMonitorData == null)
                {
                    this.LogMsg(Resources.JobNotSetupForMonitoring, ThreeDScanning.EventsMsgType.Error);

                    // Sets a fieldbus status bit, so a fieldbus master can see why the remote
                    // start was refused, in addition to the log entry.
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SelectedProcessingObjectsNotTrained, true);

                    retVal = false;
                    return retVal;
                }

                else
                {
                    // AutoStart is true only while DoWelding runs. DoWelding gets the remote
                    // opacity setting, not the local one, and is passed the remote-specific flags.
                    openJob.AutoStart = true;
                    retVal = openJob.DoWelding(true, runGuide, saveFile, true, groupName,
                            this.DaltaNixConfig.Settings.ProcessingWindowOpacityRemote, false, dryRun, useFieldbusActions,
                            overrideProcessingParameter: overrideProcessingParameter);
                    openJob.AutoStart = false;
                }                    
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Only raises stopRunningJobEvent, synchronously, and only when a job is selected. With no
        /// selected job the call does nothing.
        /// </summary>
        public void StopRunningJob()
        {
            if (SelectedJob != null)
            {

                EventHelper.SyncFire(this.stopRunningJobEvent);
            }
        }

        /// <summary>
        /// Like StopRunningJob, but raises abortRunningJobEvent and passes autoClose, which may be
        /// null, as the event argument.
        /// </summary>
        public void AbortRunningJob(bool? autoClose = null)
        {
            if (SelectedJob != null)
            {

                EventHelper.SyncFire(this.abortRunningJobEvent, autoClose);
            }
        }
        /// <summary>
        /// Looks up an open job by file name plus extension. The comparison is exact and
        /// case-sensitive, so "Part.wjb" does not match "part.wjb". If several jobs match, the last
        /// one in OpenJobs wins. Returns null if none match.
        /// </summary>
        private JobWindow GetJob(String jobName)
        {
            JobWindow retVal = null;
            this.OpenJobs.ForEach(job =>
            {
                if (job.JobName + ".wjb" == jobName)
                {
                    retVal = job;
                }
            });
            return retVal;
        }

        /// <summary>
        /// Closes an open job on behalf of a caller. Returns false only when no open job has that
        /// name; a close refused during a scan camera view still returns true.
        /// </summary>
        public bool CloseFile(String jobName, bool forceNoSave = false)
        {
            bool retVal = true;
            JobWindow job = GetJob(jobName);
            if (job != null)
            {
                if (forceNoSave)
                {
                    // forceNoSave clears the dirty flag before Close, so closing does not treat
                    // the job as having unsaved changes.
                    job.JobIsDirty = false;
                }
                if (Globals.ScanCameraViewInProgress)
                {
                    //Dont allow close while we are doing a scan camera view.
                    return retVal;
                }

                // The lock is reset before Close, and the last step waits on it. The call
                // therefore blocks until tcpCloseCommandLock is set again, and not just until
                // Close returns.
                tcpCloseCommandLock.Reset();
                // The configuration is cached before Close so that it is still readable;
                // RecallCachedStoredJobsConfiguration restores it if the same path is opened
                // again.
                this.CacheStoredJobsConfiguration(job);
                job.Close();
                BroadcastOpenJobsChangedEvent();
                this.tcpCloseCommandLock.WaitOne();
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        public void CloseAll()
        {
            // A copy is walked because NewJob_FormClosed removes each closed job from OpenJobs;
            // a job that refuses to close stays open and in OpenJobs.
            foreach (JobWindow job in this.OpenJobs.ToList())
            {
                // Each job's stored-jobs configuration is cached and its undo list cleared before
                // it closes, as CloseFile does for a single job.
                this.CacheStoredJobsConfiguration(job);
                job.ClearUndoList();
                job.Close();
            }
        }

        /// <summary>
        /// Keeps one cached configuration per full job path; any earlier entry for that path is
        /// replaced. A remove is done before the add because Dictionary.Add throws on a duplicate
        /// key.
        /// </summary>
        private void CacheStoredJobsConfiguration(JobWindow jobWindow)
        {
            if (this.storedJobsConfigurations.ContainsKey(jobWindow.JobNameWithPath))
            {
                this.storedJobsConfigurations.Remove(jobWindow.JobNameWithPath);
            }
            this.storedJobsConfigurations.Add(jobWindow.JobNameWithPath, jobWindow.StoredJobsConfiguration);
        }

        /// <summary>
        /// Saves the selected job. If the save fails with UnauthorizedAccessException, the operator
        /// is asked whether to save under another name, and Yes opens SaveAsFile. Any other
        /// exception is passed to the caller.
        /// </summary>
        public void SaveFile()
        {
            if (SelectedJob != null)
            {
                try
                {
                    SelectedJob.SaveFile();
                    UpdateRecentFiles();
                }
                catch(UnauthorizedAccessException)
                {
                    DialogResult result = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Resources.FileCouldNotBeSaved, null);
                    if (result == DialogResult.Yes)
                    {
                        SaveAsFile();
                    }
                }
            }
        }

        public void SaveAsFile()
        {
            if (SelectedJob != null)
            {
                // After Save As, the recent-file list, window caption and open-jobs broadcast are
                // all refreshed, since the job's name and path may have changed.
                SelectedJob.SaveAsFile();

                UpdateRecentFiles();

                SetWindowCaption(SelectedJob.JobName);

                BroadcastOpenJobsChangedEvent();
            }
        }

        /// <summary>
        /// Adds the selected job's path to the most-recently-used list. An empty path means the job
        /// has never been saved; it is skipped so that no blank entry is added.
        /// </summary>
        private void UpdateRecentFiles()
        {
            if (false == String.IsNullOrEmpty(SelectedJob.JobNameWithPath))
            {
                mruManager.AddRecentFile(SelectedJob.JobNameWithPath);
                jobExplorer.UpdateRecent();
            }
        }

        /// <summary>
        /// Creates an empty job document. The handlers are wired before Show, so the activation
        /// caused by showing it already updates SelectedJob and the static shape settings.
        /// </summary>
        public void CreateNewFile()
        {
            JobWindow newJob = new JobWindow(this);
            newJob.FormClosed += NewJob_FormClosed;
            newJob.Activated += NewJob_Activated;
            newJob.Show(dockPanel, DockState.Document);
            newJob.CreateNewFile();
            SelectedJob = newJob;
            OpenJobs.Add(SelectedJob);
            BroadcastOpenJobsChangedEvent();
        }

        /// <summary>
        /// Runs whenever a job window gains focus. It makes that window SelectedJob and copies its
        /// job type, unit and operation into the static WeldShapesBase fields, so the shape code
        /// uses the active job's settings.
        /// </summary>
        private void NewJob_Activated(Object sender, EventArgs e)
        {
            SelectedJob = (JobWindow)sender;
            WeldShapesBase.JobType = SelectedJob.JobType;
            WeldShapesBase.JobUnit = SelectedJob.JobUnit;
            WeldShapesBase.JobOperation = SelectedJob.JobOperation;
            SelectedJob.UpdateHysteresis();
        }

        /// <summary>
        /// Detaches both handlers so the form no longer refers to the closed window. It then
        /// removes the window from OpenJobs and tells listeners the list changed.
        /// </summary>
        private void NewJob_FormClosed(Object sender, FormClosedEventArgs e)
        {
            JobWindow closingJob = ((JobWindow)sender);
            closingJob.FormClosed -= NewJob_FormClosed;
            closingJob.Activated -= NewJob_Activated;
            this.OpenJobs.Remove(closingJob);
            BroadcastOpenJobsChangedEvent();
        }

 
        /// <summary>
        /// Shows the open dialog for .wjb files in JobsFolder. openFileDialogInProgress stops a
        /// second dialog opening while one is already shown, and the finally block clears the flag
        /// even if opening throws.
        /// </summary>
        public void OpenFile(bool autoStart = false)
        {
            if (openFileDialogInProgress)
            {
                return;
            }

            openFileDlg.Filter = "WJB file (*.wjb)|*.wjb";
            openFileDlg.FilterIndex = 1;
            openFileDlg.InitialDirectory = JobsFolder;
            openFileDlg.FileName = "*.wjb";
            try
            {
                openFileDialogInProgress = true;
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    OpenFile(openFileDlg.FileName, autoStart, false);
                }
            }
            finally
            {
                openFileDialogInProgress = false;
            }
        }

        // Opens an existing WJB file, or brings it to the front if it is already open.
        public bool OpenFile(string fileName, bool autoStart = false, bool remoteOpen = false)
        {
            // Application.DoEvents lets the status bar repaint with the "opening" text before the
            // slow load begins.
            UpdateStatusBarStatus(String.Format(Resources.OpeningJob, Path.GetFileNameWithoutExtension(fileName)));
            Application.DoEvents();

            bool IsFileOpened = true;
            JobWindow jobAlreadyOpen = null;
            // IsFileOpenedFullPath matches on the full path and fills jobAlreadyOpen. If the file
            // is already open, that window is brought to the front and true is returned without
            // reloading.
            if (IsFileOpenedFullPath(fileName, ref jobAlreadyOpen) == false)
            {
                // The window is shown, started empty and added to OpenJobs before the file is
                // loaded. The value returned at the end is the success flag from newJob.OpenFile.
                JobWindow newJob = new JobWindow(this, autoStart);
                newJob.FormClosed += NewJob_FormClosed;
                newJob.Activated += NewJob_Activated;
                newJob.Show(dockPanel, DockState.Document);
                newJob.CreateNewFile();
                SelectedJob = newJob;
                this.OpenJobs.Add(newJob);
                IsFileOpened = newJob.OpenFile(fileName, false, remoteOpen);
                SelectedJob = newJob;

                // Set the window menu item to match the job name
                string s = windowToolStripMenuItem.DropDownItems[windowToolStripMenuItem.DropDownItems.Count - 1].Text;
                // The last Window menu entry belongs to the new document. Its text keeps its first
                // three characters and the rest is replaced by the job's title; for example "1.
                // Untitled" becomes "1. " followed by newJob.Text. Text shorter than three
                // characters would make Remove throw.
                s = s.Remove(3);
                s = s.Insert(3, newJob.Text);
                windowToolStripMenuItem.DropDownItems[windowToolStripMenuItem.DropDownItems.Count - 1].Text = s;

                SetWindowCaption(SelectedJob.JobName);

                mruManager.AddRecentFile(SelectedJob.JobNameWithPath);
                jobExplorer.UpdateRecent();

                BroadcastOpenJobsChangedEvent();
                // Restores the configuration cached under this path when the job was last closed
                // in this session. This runs after the load, so the cached value replaces the one
                // read from the file.
                this.RecallCachedStoredJobsConfiguration(this.SelectedJob);
            }
            else
            {
                jobAlreadyOpen.BringToFront();
                SelectedJob = jobAlreadyOpen;
            }

            UpdateStatusBarStatus(Resources.Idle);

            return IsFileOpened;
        }

        /// <summary>
        /// Hands back a cached StoredJobsConfiguration and then deletes it from the cache, so each
        /// cached value is used at most once. A job whose path was never cached keeps its own
        /// configuration.
        /// </summary>
        private void RecallCachedStoredJobsConfiguration(JobWindow selectedJob)
        {
            if (selectedJob == null) 
            {
                return;
            }

            if (this.storedJobsConfigurations.ContainsKey(selectedJob.JobNameWithPath))
            {
                selectedJob.StoredJobsConfiguration = this.storedJobsConfigurations[selectedJob.JobNameWithPath];
                this.storedJobsConfigurations.Remove(selectedJob.JobNameWithPath);
            }
        }

        /// <summary>
        /// Takes a job name without its extension and compares it case-insensitively. Every match
        /// is brought to the front, and the last match becomes SelectedJob.
        /// </summary>
        public void SelectOpenedJob(String jobNamewoExt)
        {
            this.OpenJobs.ForEach(job =>
            {
                if (job.JobName.ToLower() == jobNamewoExt.ToLower())
                {
                    job.BringToFront();
                    SelectedJob = job;
                }
            });
        }

        public void CreateNewGroup()
        {
            if (SelectedJob != null)
            {
                SelectedJob.CreateNewGroup();
            }
        }

        // do not allow the task switcher to skip out on us. 
        protected override void WndProc(ref Message m)
        {
            // When message 0x0210 arrives while the form lacks focus, the form activates itself
            // before normal handling continues.
            if (m.Msg == 0x0210 && !this.Focused)
            {
                Activate();

            }

            // Message 0x0010 is swallowed when the current user is not authorized for
            // Software_Exit. Every other message, and 0x0010 for an authorized user, goes to the
            // base handler.
            if (m.Msg == 0x0010 && DaltaNixSecurity.IsFunctionAuthorized(Function.Software_Exit) == false)
            {

            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// The scan controllers window and the scanner commands control both send scanner commands
        /// and lock-free monitoring requests. Both are sent to the same SendCommandToScanner and
        /// StartMonitorScannerWithoutLock methods.
        /// </summary>
        private void ScanControllers1_JobCommandSend(object source, ThreeDScanning.DaltaNixnerJobCommandEventArgs e)
        {
            SendCommandToScanner(e.ScannerName, e.Command);
        }

        private void ScanControllers1_StartMonitoringWOLock(object source, ThreeDScanning.DaltaNixnerMonitorWOLockEventArgs e)
        {
            StartMonitorScannerWithoutLock(e.ScannerName);
        }

        private void ScannerCommandsControl_JobCommandSend(object source, ThreeDScanning.DaltaNixnerJobCommandEventArgs e)
        {
            SendCommandToScanner(e.ScannerName, e.Command);
        }

        private void ScannerCommandsControl_StartMonitoringWOLock(object source, ThreeDScanning.DaltaNixnerMonitorWOLockEventArgs e)
        {
            StartMonitorScannerWithoutLock(e.ScannerName);
        }

        private void ScanControllers1_ScanControllerInfo(object source, ThreeDScanning.ScanControllerInfoArgs e)
        {

            ThreeDScanning.ScanControllerInfo s = e.GetScanControllerInfo();

            // Passes the controller information straight to the data window for display.
            dataWindow.SetData(s);
        }

        private void ScanControllers1_OfflineScannerDetected(object source, ThreeDScanning.OfflineScannerDetectedArgs e)
        {
            // When a scanner goes offline it is removed from InitializedScanners, so it must be
            // initialized again when it returns.
            string scannerName = e.GetName();
            if (this.scanPack.InitializedScanners.Contains(scannerName))
            {
                this.scanPack.InitializedScanners.Remove(scannerName);
            }
        }

        /// <summary>
        /// Handles both connecting and disconnecting. If the form's handle does not exist yet, the
        /// event is stored in pendingConnectionStatusChange and nothing else happens, since the
        /// later Invoke calls need a created form.
        /// </summary>
        private void ScanControllers1_ConnectionStatusChanged(object source, ThreeDScanning.ConnectionStatusChangedArgs e)
        {
            if (!this.Created)
            {
                pendingConnectionStatusChange = e;
                return;
            }

            bool bConnected = e.GetConnected();
            // The name of the last connected controller is saved to settings on connect and
            // cleared on disconnect. SaveConfiguration near the end writes it to disk.
            this.DaltaNixConfig.Settings.LastConnectedScanController = bConnected
                    ? e.GetLastConnected()
                    : string.Empty;

            if (bConnected)
            {
                // The scanner handle from the scan controllers window is copied into scanPack
                // before InitializeScanPack, and the new handle is then sent to the alignment
                // objects.
                scanPack.Sdh = this.scanControllersWindow.scanControllers1.ScannerHandle;
                scanPack.DoInitScannerOnStartup = true;
                scanPack.InitializeScanPack(e.GetLastConnected());
                scanPack.Wait(0);
                this.UpdateAlignmentObjectsScannerHandle(scanPack.Sdh);
                // A background thread polls the sync domain status. It stops when the query fails,
                // when OutByteCount reaches zero, or when the scanner disconnects. It then records
                // one EventStatus bit as LastEnableSignalState and starts InitializationControl,
                // unless the form is being torn down.
                new Thread(() =>
                {
                    ScanPackLib.Bridge_status_t Sync_status = new ScanPackLib.Bridge_status_t();
                    do
                    {
                        Sync_status = new ScanPackLib.Bridge_status_t();
                    }
                    while (scanPack.GetSyncDomainStatus(ref Sync_status) == SPK_RC.OK &&
                         (Sync_status.OutByteCount != 0 && scanPack.IsConnected()));

                    scanPack.LastEnableSignalState = (Sync_status.EventStatus & 0x00000008) > 0;

                    if (this.isTerminateingWithExtremePrejudice == false)
                    {
                        InitializationControl.Instance.Start(this);
                    }
                })

                { Name = "Watch ScanPack Initialization Thread", IsBackground = true }.Start();

                // Places a coordination params file on the controller if none is there yet; see
                // AddCoordinationParamsFile.
                AddCoordinationParamsFile();

                if (!this.IsDisposed)
                {
                    // The adapter transform, canvas size and fast-mode weld parameter check run on
                    // the UI thread through Invoke. The disposed check keeps this from running on
                    // a form that is already gone.
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        GetAdapterXform();
                        GetCanvasSize();

                        ValidateWeldingData(Globals.WeldParameters[FastModeString]);
                    });
                }

                // This should really only be done when the Options window is cancelled, but it doesn't hurt to also do it here.
                AppOptions appOptions = scanPack.LoadAppOptionsFromFile();
                // If app options can be read from the controller they are applied. Otherwise only
                // the interface board from local settings is applied.
                if (appOptions != null)
                {
                    UpdateAppOptions(appOptions);
                }
                else
                {
                    this.OnInterfaceBoardUpdate(this.DaltaNixConfig.Settings.InterfaceBoard);
                }

                try
                {
                    // A failure to read the scanner model name is logged and shown to the
                    // operator, and the connect continues. Open jobs get the model name only when
                    // one was read.
                    scannerModelName = scanPack.GetScannerModelFileName();
                }
                catch (Exception ex)
                {
                    var logMessage = string.Format(Resources.FormatErrorReadingCalibration_1FileWhenTryingToLoadTheScannerModelName, ex);
                    this.LogMsg(logMessage, ThreeDScanning.EventsMsgType.Error);
                    OperatorInputDialog.ShowExceptionMessage(ex);
                }

                if (!String.IsNullOrEmpty(this.scannerModelName))
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        this.OpenJobs.ForEach(job => job.SetScannerModel(this.scannerModelName));
                    });
                }

                // Names longer than 25 characters produce only a warning; the connection is not
                // refused.
                if (e.GetLastConnected().Length > 25)
                {
                    this.LogMsg(Resources.ScannerNameLimitedTo25Characters, ThreeDScanning.EventsMsgType.Warning);
                }

                //Try to backup the probe def file from the sc to the hard drive
                SPK_RC status = scanPack.BackupProbeDefFromScanner();
                if (status != SPK_RC.OK) 
                {
                    scanPack.CreateDefaultProbeDefOnScanner();
                }

                if (this.DaltaNixConfig.Settings.MonitorEnable)
                {
                    String sVersion = scanPack.GetScannerVersion();
                    int iVersion = -1;
                    // Monitoring stays enabled if the version string is empty, or if its last five
                    // characters do not parse as a number, or if they parse to 16960 or more. For
                    // example, a version ending in "16959" turns MonitorEnable off, saves it, and
                    // logs a warning.
                    if ((false == (sVersion.Length > 0)) || (false == int.TryParse(sVersion.Substring(sVersion.Length - 5, 5), out iVersion)) || (iVersion >= 16960))
                    {
                        // Scanner controller is new enough
                    }
                    else
                    {
                        this.DaltaNixConfig.Settings.MonitorEnable = false;
                        this.Invoke((MethodInvoker)delegate ()
                        {
                            SaveConfiguration();
                        });

                        this.LogMsg(Resources.ScannerTooOldMonitorEnableNotAllowed, ThreeDScanning.EventsMsgType.Warning);
                    }
                }
                Logger.TraceInformation(this, string.Empty, string.Format("Connected to the scan controller - {0}", e.GetDisplayLastConnected()));
            }
            else
            {
                // On disconnect the handle is set to zero everywhere, and initialization is
                // stopped. ValidateWeldingData skips controller checks while Sdh is zero.
                scanPack.Sdh = 0;
                this.UpdateAlignmentObjectsScannerHandle(0);
                Logger.TraceInformation(this, "", "Disconnected from the scan controller");
                InitializationControl.Instance.Stop();
            }
            // The configuration save and the connection-status UI update run on the UI thread for
            // both connect and disconnect. Camera auto-connect is tried only after a connect.
            this.Invoke((MethodInvoker)delegate ()
            {
                SaveConfiguration();

                this.ScanControllerConnectionUpdate(e);

                if (bConnected)
                {
                    AutoConnectCameraAfterScannerLock();
                }
            });

            if (bConnected)
            {
                // Fieldbus support starts only for a controller that is not on the local computer,
                // and it stops on any disconnect.
                if (!ThreeDScanning.ScanControllers.IsLocalComputer(e.GetLastConnected()))
                {
                    FieldbusHelper.Init(this);
                }
            }
            else
            {
                FieldbusHelper.Stop();
            }
        }

        /// <summary>
        /// Copies a default coordination params file to the controller only when connected and only
        /// if the controller does not already have one. The in-view size in that file is set to two
        /// thirds of the field of view. The scanner is reinitialized only when the copy, the resize
        /// and the transfer to the scanner all succeed. Any failed step logs a single warning.
        /// </summary>
        private void AddCoordinationParamsFile()
        {
            double PERCENT_OF_FULL_SIZE_TO_USE_FOR_IN_VIEW = 0.6666666666666666;
            if (false == scanPack.IsConnected())
            {
                return;
            }

            if (CoordinationParamsFileExists())
            {
                return;
            }

            var pathToCoordinationFile = GetDefaultCoordinationParamsFilePath();

            bool bSettingFovSize = false;
            // The && chain stops at the first step that fails, so later steps never run on a
            // partly prepared file.
            if (CopyFileToScanControllerDataDirectory(pathToCoordinationFile) &&
                SetInViewSizeBasedOnFovSize(PERCENT_OF_FULL_SIZE_TO_USE_FOR_IN_VIEW) &&
                scanPack.CopyCoordinationParamsToScanner(true))
            {
                scanPack.InitScanner();
                bSettingFovSize = true;
            }

            if (false == bSettingFovSize)
            {
                this.LogMsg(Resources.FailedToConfigureFov, ThreeDScanning.EventsMsgType.Warning);
            }
            
        }

        /// <summary>
        /// Returns false when disconnected, so AddCoordinationParamsFile may go on to copy the
        /// file; that copy also checks the connection and fails.
        /// </summary>
        private bool CoordinationParamsFileExists()
        {
            if (false == scanPack.IsConnected())
            {
                return false;
            }

            string pathToCoordinationFile = Path.Combine(scanPack.GetScannerDataFolder(), MainForm.COORDINATION_PARAMS_FILE_NAME);
            return File.Exists(pathToCoordinationFile);
        }

        /// <summary>
        /// Looks for the coordination params file under the scan pack data directory's
        /// Default\Lenses folders. Lens folders whose names contain "HP" (case-sensitive) are
        /// searched before all others. Returns an empty string if the data directory is unknown or
        /// no folder has the file.
        /// </summary>
        private string GetDefaultCoordinationParamsFilePath()
        {
            string defaultLensDirectory = Path.Combine("Default", "Lenses");
            string pathToCoordinationFile = string.Empty;
            if (false == scanPack.GetScanPackDataDirectory(out string scanPackDataDirectory))
            {
                return pathToCoordinationFile;
            }

            string[] lensDirectories = Directory.GetDirectories(Path.Combine(scanPackDataDirectory, defaultLensDirectory));
            var directoriesWithHPInName = new List<string>();
            var directoriesWithoutHPInName = new List<string>();

            foreach (string lensDirectory in lensDirectories)
            {
                if (Path.GetFileName(lensDirectory).Contains("HP"))
                {
                    directoriesWithHPInName.Add(lensDirectory);
                }
                else
                {
                    directoriesWithoutHPInName.Add(lensDirectory);
                }
            }
            
            var result = SearchDirectoriesForFile(directoriesWithHPInName, MainForm.COORDINATION_PARAMS_FILE_NAME);
            if (string.IsNullOrEmpty(result))
            {
                result = SearchDirectoriesForFile(directoriesWithoutHPInName, MainForm.COORDINATION_PARAMS_FILE_NAME);
            }

            if (string.IsNullOrEmpty(result))
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Returns the first file whose name matches exactly and case-sensitively, in the order the
        /// directories and files are listed. Returns an empty string if none match. Subfolders are
        /// not searched.
        /// </summary>
        private string SearchDirectoriesForFile(List<string> directories, string targetFileName)
        {
            foreach (string directory in directories)
            {
                string[] files = Directory.GetFiles(directory);
                foreach (string file in files)
                {
                    if (targetFileName.Equals(Path.GetFileName(file)))
                    {
                        return file;
                    }
                }
            }
            return string.Empty;
        }
    

        /// <summary>
        /// Copies the chosen file into the controller's data folder under the standard coordination
        /// file name. File.Copy does not overwrite, so an existing destination file, like any other
        /// copy error, gives false. An empty source path fails the File.Exists check.
        /// </summary>
        private bool CopyFileToScanControllerDataDirectory(string sourceFilePath)
        {
            if (false == scanPack.IsConnected())
            {
                return false;
            }

            if (false == File.Exists(sourceFilePath))
            {
                return false;
            }
            string destinationFilePath = Path.Combine(scanPack.GetScannerDataFolder(), MainForm.COORDINATION_PARAMS_FILE_NAME);
            try
            {
                File.Copy(sourceFilePath, destinationFilePath);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // Set the InView window size based on percentage of current fov size
        private bool SetInViewSizeBasedOnFovSize(double percentOfFullFov)
        {
            // Only the start and end of c are used to compute the in-view box. Each of the six
            // coordinates is scaled separately before SetInViewSizeInFile writes them. Returns
            // false when disconnected, when the canvas size cannot be read, or when the write
            // fails.
            if (scanPack.IsConnected()) 
            {
                    
                    Linesegment_type c;

                    c = new Linesegment_type();
                    Linesegment_type d;

                    d = new Linesegment_type();
                    if (scanPack.GetCanvasSize(ref c, ref d))
                    {
                    float startX = CalculateInViewDimensionFromFovDimension(c.Start.x, percentOfFullFov);
                    float startY = CalculateInViewDimensionFromFovDimension(c.Start.y, percentOfFullFov);
                    float startZ = CalculateInViewDimensionFromFovDimension(c.Start.z, percentOfFullFov);
                    float endX = CalculateInViewDimensionFromFovDimension(c.End.x, percentOfFullFov);
                    float endY = CalculateInViewDimensionFromFovDimension(c.End.y, percentOfFullFov);
                    float endZ = CalculateInViewDimensionFromFovDimension(c.End.z, percentOfFullFov);

                    if (SetInViewSizeInFile(startX, endX, startY, endY, startZ, endZ))
                        {
                            return true;
                        }
                    
                }
            }
            return false;
        }

        /// <summary>
        /// Scales a field-of-view coordinate, rounds it to three decimals, then divides by 1000.
        /// For example, 150 × 0.6666666666666666 = 99.99999999999999, which rounds to 100.0 and
        /// gives 0.1.
        /// </summary>
        private float CalculateInViewDimensionFromFovDimension(float fovDimension, double percentOfFov)
        {
            int calculatedDimensionRoundedToThreeDecimals = 3;
            return (float)(Math.Round(fovDimension * percentOfFov, calculatedDimensionRoundedToThreeDecimals) / 1000.0);
        }

        /// <summary>
        /// Log events are dropped until the form's handle exists. After that they go to the UI
        /// thread through Invoke.
        /// </summary>
        private void ScanControllers1_LogEvent(object source, ThreeDScanning.LogEventArgs e)
        {
            if (!this.Created)
            {
                return;
            }

            this.Invoke((MethodInvoker)delegate ()
            {
                this.LogEvent(e);
            });
        }

        /// <summary>
        /// The Clear button is enabled only for a job node. Delete, the copy menu item and the copy
        /// button are enabled only for a weld node. Each case still goes through the security
        /// component's SetCanEnable.
        /// </summary>
        public void SetSelectedNodeType(NodeType nodeType)
        {
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonClear, nodeType == Helpers.NodeType.JobNode);
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonDeleteWeld, nodeType == Helpers.NodeType.WeldNode);
            this.DaltaNixSecurity1.SetCanEnable(this.copyToolStripMenuItem, nodeType == Helpers.NodeType.WeldNode);
            this.DaltaNixSecurity1.SetCanEnable(this.toolStripButtonCopy, nodeType == Helpers.NodeType.WeldNode);
        }

        /// <summary>
        /// Runs the Park At click handler with null arguments, then forces the park state and
        /// button to off, whatever the handler left them as.
        /// </summary>
        public void ParkAtWindowClosed()
        {
            toolStripButtonParkAt_Click(null, null);
            this.bParkAt = false;
            this.toolStripButtonParkAt.Checked = false;
        }

        /// <summary>
        /// Checks the welding data only for shapes that are not actions, imported models or
        /// drawings, or alignment shapes. Reflow is read and the value discarded, so only the
        /// effect of its getter matters here.
        /// </summary>
        public void ValidateWeldingData(WeldShapesBase shape)
        {
            if (!(shape is ActionControl) &&
                !(shape is STLShape) &&
                !(shape is STEPShape) &&
                !(shape is SVGShape) &&
                !(shape is PointsAlignmentShape) &&
                !(shape is LinesAlignmentShape) &&
                !(shape is AlignmentObjectShape))
            {
                ValidateWeldingData(shape.WeldingData, shape);
                _ = shape.Reflow;
            }
        }

        /// <summary>
        /// Sends the welding data to the controller's validator for its operating mode. Returns
        /// true when the controller rejects it, and false for alignment shapes or when no scanner
        /// handle is present. The same flag is written to the fieldbus InvalidProcessingData
        /// status, except in the alignment-shape case, which returns first.
        /// </summary>
        public bool ValidateWeldingData(WeldingData weldingData, WeldShapesBase shape = null, bool bLog = true)
        {
            if (shape != null && shape is AlignmentObjectShape)
            {
                return false;
            }
            
            bool bWarning = false;
            List<String> excludedDataItems = null;
            SPK_RC status = SPK_RC.OK;
            if (scanPack.Sdh > 0)
            {
                // In every mode the data is converted to the controller structure and validated by
                // reference. On failure, the corrected structure is read back into weldingData,
                // and the names of items changed or excluded are collected for logging.
                if (weldingData.OperatingMode == OperatingMode.Vectors)
                {
                    ScanPackLib.Weld_Config_Data tempData = weldingData.ToWeld_Config_Data();
                    status = scanPack.Validate_Weld_Config_Data(ref tempData);
                    if (status != SPK_RC.OK)
                    {
                        excludedDataItems = weldingData.FromWeld_Config_Data(tempData, this.daltaNixConfig.Settings.EnableAMBLaser);
                        bWarning = true;
                    }
                }
                else if (weldingData.OperatingMode == OperatingMode.Points)
                {
                    ScanPackHelper.ScanPackLib.Weld_Point_Config_Data tempData = weldingData.ToWeld_Point_Config_Data();
                    // Point data with a laser is validated as weld data; point data with
                    // Laser.NoWeld is validated as measurement data.
                    if (weldingData.Laser != Laser.NoWeld)
                    {
                        status = scanPack.Validate_Weld_Point_Config_Data(ref tempData);
                    }
                    else
                    {
                        status = scanPack.Validate_Measurement_Point_Config_Data(ref tempData);
                    }

                    if (status != SPK_RC.OK)
                    {
                        excludedDataItems = weldingData.FromWeld_Point_Config_Data(tempData, this.daltaNixConfig.Settings.EnableAMBLaser);
                        bWarning = true;
                    }
                }
                else if (weldingData.OperatingMode == OperatingMode.VectorsClean)
                {
                    ScanPackLib.Scan_Vectors_Config_Data tempData = weldingData.ToWeld_Clean_Config_Data();
                    status = scanPack.Validate_Clean_Config_Data(ref tempData, weldingData.VectorsCleaning.VectorsCleaning.LaserTable);
                    if (status != SPK_RC.OK)
                    {
                        excludedDataItems = weldingData.FromWeld_Clean_Config_Data(tempData);
                        bWarning = true;
                    }
                }
                else if (weldingData.OperatingMode == OperatingMode.PointsMark)
                {
                    ScanPackLib.Marker_Config tempData = weldingData.ToMarker_Config();
                    status = scanPack.Validate_Marker_Points_Config_Data(ref tempData);
                    if (status != SPK_RC.OK)
                    {
                        excludedDataItems = weldingData.FromMarker_Config(tempData);
                        bWarning = true;
                    }
                }
                else if (weldingData.OperatingMode == OperatingMode.PointsClean)
                {
                    ScanPackLib.Scan_Points_Config_Data tempData = weldingData.ToScan_Points_Config_Data();
                    status = scanPack.Validate_Clean_Points_Config_Data(ref tempData);
                    if (status != SPK_RC.OK)
                    {
                        excludedDataItems = weldingData.FromScan_Points_Config_Data(tempData);
                        bWarning = true;
                    }
                }
                else if (weldingData.OperatingMode == OperatingMode.VectorsMark)
                {
                    ScanPackLib.Marker_Config tempData = weldingData.ToMarker_Config();
                    status = scanPack.Validate_Marker_Vectors_Config_Data(ref tempData);
                    if (status != SPK_RC.OK)
                    {
                        excludedDataItems = weldingData.FromMarker_Config(tempData);
                        bWarning = true;
                    }
                    // When peak values are shown, the peak figures are derived from the
                    // controller's mid velocity. For example, MidVelocity 2 and Pitch 0.01 give
                    // peakPower 200, and with Energy 0.5 peakEnergy is 100.
                    if (bLog && this.DaltaNixConfig.Settings.DisplayPeakValues)
                    {
                        Vector_params_type pVP = new Vector_params_type();
                        if (SPK_RC.OK == scanPack.GetVectorParameters(ref pVP))
                        {
                            var midVelocityInMetersPerSecond = pVP.MidVelocity;
                            var peakPower = pVP.MidVelocity / tempData.Pitch;
                            var peakEnergy = pVP.MidVelocity / tempData.Pitch * tempData.Energy;

                            LogMsg(String.Format(global::DaltaNix.Properties.Resources.ValidatingMarkingProcessingData, new object[] { tempData.Energy, tempData.Pitch, tempData.RelSpeed, peakPower, peakEnergy, midVelocityInMetersPerSecond }),
                                ThreeDScanning.EventsMsgType.Info);
                        }
                    }
                }

                // bLog controls only the log messages. The return value and the fieldbus status
                // are the same either way.
                if (bLog)
                {
                    if (status != SPK_RC.OK)
                    {
                        this.LogMsg(string.Format(Resources.PropertyValueNotValid, weldingData.WeldName, Enum.GetName(typeof(SPK_RC), status)), ThreeDScanning.EventsMsgType.Warning);
                    }

                    if (null != excludedDataItems)
                    {
                        excludedDataItems.ForEach(val => this.LogMsg(val, ThreeDScanning.EventsMsgType.Warning));
                    }
                }
            }

            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidProcessingData, bWarning);

            return bWarning;
        }

        /// <summary>
        /// Pulse shaping needs the controller's laser type to equal Laser.LaserType_QSwitch. Any
        /// other type logs a warning and returns false.
        /// </summary>
        public bool CheckLaserCompatibleForPulsing()
        {
            int laserType = ScanPackLib.GetLaserType(scanPack.Sdh);
            if (laserType != (int)Laser.LaserType_QSwitch)
            {
                this.LogMsg(Resources.LaserTypeForPulseShapingWarningAlertDescription, ThreeDScanning.EventsMsgType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only load-register actions are affected. The Fix routine called depends on the load
        /// method: serial port, Ethernet or port A. Other actions and other methods are left as
        /// they are.
        /// </summary>
        public void ValidateActionControl(ref ActionControl ac)
        {
            LoadRegisterAction lra = null;

            if (ac.Action is LoadRegisterAction)
            {
                lra = (LoadRegisterAction)ac.Action;
                if (lra.LoadRegisterMethod is LoadRegisterFromSerialPort)
                {
                    ((LoadRegisterFromSerialPort)lra.LoadRegisterMethod).FixBackwardsCompatibilityV5038();
                }
                else if (lra.LoadRegisterMethod is LoadRegisterFromEthernet)
                {
                    ((LoadRegisterFromEthernet)lra.LoadRegisterMethod).FixBackwardsCompatibilityV5038();
                }
                else if (lra.LoadRegisterMethod is LoadRegisterFromPortA)
                {
                    ((LoadRegisterFromPortA)lra.LoadRegisterMethod).FixBackwardsCompatibilityMaskAsWidth();
                }
            }
        }

        public void ScanCameraPartialZoom()
        {
            // Chooses the partial-zoom variant and asks for the scan to start immediately, then
            // runs the shared scan camera view path.
            SelectedJob.CameraScanViewPartial = false;
            SelectedJob.CameraScanViewPartialZoom = true;

            SelectedJob.StartScanCameraViewNow = true;
            ScanCameraView();
        }

        /**
         * Starts a scan of the camera view for the selected job.
         */
        private void ScanCameraView()
        {
            // Calls from other threads are re-sent to the UI thread through Invoke. A second
            // request while a scan camera view is already running is ignored.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ScanCameraView));
                return;
            }

            if (Globals.ScanCameraViewInProgress)
            {
                return;
            }
            try
            {
                if (SelectedJob != null)
                {
                    // The static JobWindow events are subscribed on each start. The red cancel
                    // button is added to the status strip before SelectedJob.ScanCameraView
                    // starts. Exceptions are shown to the operator instead of being passed to the
                    // caller.
                    JobWindow.ScanCameraViewCompleteEvent += JobWindow_ScanCameraViewCompleteEvent;
                    JobWindow.ScanCameraViewUpdateEvent += JobWindow_ScanCameraViewUpdateEvent;
                    CameraScanCancelButton.BackColor = Color.Red;
                    CameraScanCancelButton.ForeColor = Color.White;
                    SelectedJob.StopScanCameraView = false;
                    CameraScanCancelButton.Click += CameraScanCancelButton_Click;
                    statusStrip1.Items.Add(CameraScanCancelButton);
                    UpdateStatusBarStatus(Resources.ScanCameraViewIsInProgress);
                    Application.DoEvents();
                    SelectedJob.ScanCameraView();
                }
            }
            catch (Exception e)
            {
                OperatorInputDialog.ShowExceptionMessage(e);
            }
        }

        /// <summary>
        /// Shows progress in the status bar, for example "… - 3 of 10" when t is 3 and u is 10.
        /// </summary>
        private void JobWindow_ScanCameraViewUpdateEvent(int t, int u)
        {
            UpdateStatusBarStatus(Resources.ScanCameraViewIsInProgress + " - " + t.ToString() + " of "+ u.ToString());
        }

        /// <summary>
        /// Passes completion to ScanCameraViewDone, which handles the end of the scan.
        /// </summary>
        private void JobWindow_ScanCameraViewCompleteEvent()
        {
            ScanCameraViewDone();
        }
    }
}
