/*
 * Runs LDD recording for the main form. Starting a recording opens a point dump file and resets
 * the sequence counters. Stopping it writes the collected sequence as XML and CSV, zips them into
 * a .gpi package, and then either keeps the package on disk or sends it over TCP/IP. A
 * timer-driven resource check and scan pack abort events both lead to AbortLDDRecording, which
 * resets the toolbar, menu, pop-up, global flags and timer together. The remaining methods build
 * bit masks and shifts for group ID, job ID and process control, pack them into indices, keep a
 * loop counter, and turn a millimetre area of interest into a centred pixel rectangle.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Concurrent;
using System.Drawing;
using DaltaNix.Helpers;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Security;
using System.IO.Ports;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using ThreeDScanning;
using System.Timers;
using System.Management;
using System.DirectoryServices.AccountManagement;
using FirmwareUpdateUtilities.Interfaces;
using SCEmuConfig.Interfaces;
using DaltaNix.SystemStatus;
using System.Linq;
using System.Drawing.Imaging;
using System.Media;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using DaltaNix.ExternalControl;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.LDD;

namespace DaltaNix
{
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Starts a new sequence for a group, but only while recording is enabled, so groups run
        /// outside a recording leave the sequence data untouched.
        /// </summary>
        private void LDDAction_LDDStartRecordingEvent(string t, int id, string groupName, int groupId, string sequenceGuid)
        {
            if (Globals.SequenceData.LDDRecordingEnabled == true)
            {
                Globals.SequenceData.WorkspaceName = selectedJob.JobName;
                // The sequence name is the workspace name, a dash, then the job ID, group ID and
                // sequence GUID joined with no separator. For example, workspace "Weld", job 4,
                // group 12 and GUID g give "Weld-412g". The job ID is also passed on its own as
                // the last argument.
                Globals.SequenceData.StartNewSequence(t, id, (Globals.SequenceData.WorkspaceName + '-' + selectedJob.jobStore.GetJobId().ToString() + selectedJob.jobStore.GetGroupId(groupName).ToString() + sequenceGuid), sequenceGuid, selectedJob.jobStore.GetJobId().ToString());
            }
        }

        /// <summary>
        /// Periodic resource check while recording. A shortage of RAM or disk logs a message and
        /// aborts; any other result does nothing.
        /// </summary>
        private void ResourceTimerEventProcessor(Object source, ElapsedEventArgs e)
        {
            LDDTeachResourceMonitoring.LDDTeachErrorCode errorCode = LDDTeachResourceMonitoring.CheckAvailableResources();

            if (errorCode == LDDTeachResourceMonitoring.LDDTeachErrorCode.NotEnoughRAM)
            {
                LogMsg(Properties.Resources.LDDTeachNotEnoughRamLogMessage);
                // ElapsedEventArgs come from System.Timers, whose Elapsed events normally arrive
                // on a pool thread, so the control updates in AbortLDDRecording are posted to the
                // form's thread.
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    AbortLDDRecording();
                }));
            }
            else if (errorCode == LDDTeachResourceMonitoring.LDDTeachErrorCode.NotEnoughDiskSpace)
            {
                LogMsg(Properties.Resources.LDDTeachNotEnoughStorageLogMessage);
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    AbortLDDRecording();
                }));
            }
        }

        /// <summary>
        /// Undoes a failed save. It aborts the recording, clears the GeneratingGPIs activity set
        /// when saving began, and removes whatever partial output the caller names. A null file
        /// name skips that delete.
        /// </summary>
        private void AbortDuringSavingCleanUp(string logMessage, string xmlFileName, string csvFileName, string directoryName)
        {
            LogMsg(logMessage);
            AbortLDDRecording();
            DaltaNix.ExternalControl.SystemStateManager.GetInstance().ClearActivity(SystemActivities.GeneratingGPIs);
            this.UpdateStatusBarStatus(Properties.Resources.Idle);
            if (xmlFileName != null)
                File.Delete(xmlFileName);
            if (csvFileName != null)
                File.Delete(csvFileName);
            // A null or missing directory is skipped. An existing one is removed recursively
            // together with any files still inside it.
            if (Directory.Exists(directoryName))
                Directory.Delete(directoryName, true);
        }

        /// <summary>
        /// Common teardown for every abort path. It resets the toolbar button, menu item and button
        /// image, both global recording flags, the pop-up and the resource timer together, so the
        /// UI never shows recording after the flags are off.
        /// </summary>
        public void AbortLDDRecording()
        {
            lddTeachStatus = false;
            toolStripButtonLDDEnableRecording.Checked = false;
            enableRecordingToolStripMenuItem.Checked = false;
            toolStripButtonLDDEnableRecording.Image = Resources.EnableLDDRecording;
            Globals.SequenceData.LDDRecordingEnabled = false;
            Globals.SequenceData.LDDRecordingDryRunEnabled = false;
            LogMsg(Properties.Resources.LDDRecordingAborted);
            CloseLddPopUp();
            resourceTimer.Enabled = false;
        }

        public void OpenLddPopUp()
        {
            // Centres the pop-up before showing it, so it does not reappear wherever it was last
            // placed.
            LDDTeachPopUp.MoveToCenter();
            LDDTeachPopUp.Show();
        }

        public void CloseLddPopUp()
        {
            LDDTeachPopUp.Hide();
        }

        public void SetLDDRecordButtonImage(bool isDryRun)
        {
            // The dry-run image appears only when the button is checked and the mode is dry run;
            // every other combination uses the normal image.
            toolStripButtonLDDEnableRecording.Image = toolStripButtonLDDEnableRecording.Checked && isDryRun ? Resources.EnableLDDRecordingDryrun : Resources.EnableLDDRecording;
        }

        /// <summary>
        /// Toggles recording. Enabling prepares a new point dump and counters; disabling turns the
        /// recorded sequence into a .gpi package. A call that repeats the current state only
        /// updates the timer and pop-up.
        /// </summary>
        public void EnableLDDRecording(bool bEnable, bool dryRun = false)
        {
            // The resource timer follows the requested state even when the early return below is
            // taken.
            resourceTimer.Enabled = bEnable;
            // Uses the state from before this call: the pop-up opens when recording was off and no
            // process window is open, and is hidden otherwise.
            if (Globals.SequenceData.LDDRecordingEnabled == false && this.processWindowOpen == false)
                OpenLddPopUp();
            else
                CloseLddPopUp();

            // Nothing more happens when the state is unchanged, so a repeated enable does not
            // reopen the dump file and a repeated disable does not save twice.
            if (Globals.SequenceData.LDDRecordingEnabled == bEnable) return;
            lddTeachStatus = bEnable;
            toolStripButtonLDDEnableRecording.Checked = bEnable;
            enableRecordingToolStripMenuItem.Checked = bEnable;
            toolStripButtonLDDEnableRecording.Image = toolStripButtonLDDEnableRecording.Checked && dryRun ? Resources.EnableLDDRecordingDryrun : Resources.EnableLDDRecording;

            if (bEnable == false)
            {
                DaltaNix.ExternalControl.SystemStateManager.GetInstance().SetActivity(SystemActivities.GeneratingGPIs);
                LogMsg(Properties.Resources.LDDRecordingInProgress);

                UpdateStatusBarStatus(Properties.Resources.LDDRecordingInProgress);
                // Saving runs on the UI thread, so pending messages are pumped here to let the
                // status bar show the in-progress text before the long file work starts.
                Application.DoEvents();

                // Finalize the file
                ScanPackHelper.LaserDescription laserDesc = new ScanPackHelper.LaserDescription();
                scanPack.GetLaserDescription(out laserDesc);
                float maxMarkSpeed = 0;
                float maxJumpSpeed = 0;
                float maxAngularSpeed = 0;
                float scanFieldSize = 0;
                scanPack.GetScannerCalibration(out maxMarkSpeed, out maxJumpSpeed, out maxAngularSpeed, out scanFieldSize);
                // The welding surface extents are sums of absolute coordinates. For example,
                // XStart -50 and XEnd 50 give a width of 100.
                Globals.SequenceData.SetScannerProperties(laserDesc.SN, laserDesc.Model, scanFieldSize, Math.Abs(this.daltaNixConfig.WeldingSurface.XEnd) + Math.Abs(this.daltaNixConfig.WeldingSurface.XStart), Math.Abs(this.daltaNixConfig.WeldingSurface.YEnd) + Math.Abs(this.daltaNixConfig.WeldingSurface.YStart));

                // Closes the point dump opened when recording was enabled, before the sequence
                // files are written.
                scanPack.ClosePointDumpFile();

                // A single timestamp names the temporary XML, the sub folder and the .gpi file, so
                // all outputs of one save can be matched to each other.
                string dateString = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                string outputXmlFile = Path.Combine(LDDFolder, selectedJob.JobName + "_" + dateString) + ".xml";
                // WriteXML reports resource shortages as error codes rather than throwing. Each
                // code other than the two shortages counts as success.
                LDDTeachResourceMonitoring.LDDTeachErrorCode errorCode = Globals.SequenceData.WriteXML(outputXmlFile);
                if (errorCode == LDDTeachResourceMonitoring.LDDTeachErrorCode.NotEnoughRAM)
                {
                    // Only the partial XML exists at this point, so no CSV or folder is passed for
                    // cleanup.
                    AbortDuringSavingCleanUp(Properties.Resources.LDDTeachNotEnoughRamLogMessage, outputXmlFile, null, null);
                }
                else if (errorCode == LDDTeachResourceMonitoring.LDDTeachErrorCode.NotEnoughDiskSpace)
                {
                    AbortDuringSavingCleanUp(Properties.Resources.LDDTeachNotEnoughStorageLogMessage, outputXmlFile, null, null);
                }
                else
                {
                    string gpiFolder = @"C:\ProgramData\BelbeRio\Scanner Sync";
                    string gpiSubFolder = Path.Combine(gpiFolder, dateString);

                    // Fix up the rosetta stone so it sits in the same directory as the csv file
                    Directory.CreateDirectory(gpiFolder);
                    Directory.CreateDirectory(gpiSubFolder);
                    string destXmlLocation = Path.Combine(gpiSubFolder, selectedJob.JobName + ".xml");
                    // Copy followed by delete moves the XML out of the LDD folder, so only the
                    // packaged copy remains.
                    File.Copy(outputXmlFile, destXmlLocation);
                    File.Delete(outputXmlFile);

                    string outputCsvFile = Path.Combine(gpiSubFolder, selectedJob.JobName + ".csv");
                    float timePeriod = scanPack.GetTimePeriod();
                    // The CSV is written with the scan pack's time period. If it fails, the sub
                    // folder holding the moved XML is deleted as well.
                    errorCode = Globals.SequenceData.WriteCSV(outputCsvFile, timePeriod);
                    if (errorCode == LDDTeachResourceMonitoring.LDDTeachErrorCode.NotEnoughRAM)
                    {
                        AbortDuringSavingCleanUp(Properties.Resources.LDDTeachNotEnoughRamLogMessage, null, outputCsvFile, gpiSubFolder);
                    }
                    else if (errorCode == LDDTeachResourceMonitoring.LDDTeachErrorCode.NotEnoughDiskSpace)
                    {
                        AbortDuringSavingCleanUp(Properties.Resources.LDDTeachNotEnoughStorageLogMessage, null, outputCsvFile, gpiSubFolder);
                    }
                    else
                    {
                        // With SaveFile the package stays in the sync folder next to the
                        // timestamped sub folders; with TCP/IP it goes to a Temp folder under the
                        // accessible folder, because it is removed after sending.
                        string outputGpiFile = Path.Combine(gpiFolder, selectedJob.JobName + "_" + dateString + ".gpi");
                        if (daltaNixConfig.LDD.LDDGPITransmissionMethod == LDDGPITransmissionMethods.TCPIP)
                            outputGpiFile = Path.Combine(Path.Combine(GetAccessibleFolder(), "Temp\\"), selectedJob.JobName + "_" + dateString + ".gpi");

                        // The whole sub folder, holding the XML and CSV under the job name,
                        // becomes the .gpi archive.
                        System.IO.Compression.ZipFile.CreateFromDirectory(gpiSubFolder, outputGpiFile);

                        // After zipping, the loose XML and CSV are removed, leaving only the .gpi
                        // file.
                        Directory.Delete(gpiSubFolder, true);
                        switch (daltaNixConfig.LDD.LDDGPITransmissionMethod)
                        {
                            case LDDGPITransmissionMethods.SaveFile:
                                LogMsg(string.Format(Properties.Resources.LDDRecordingComplete, outputGpiFile));
                                break;
                            case LDDGPITransmissionMethods.TCPIP:
                                {
                                    // The temporary package is deleted right after the send
                                    // attempt, whether it succeeded or not. On failure only the
                                    // response text is kept, in the log.
                                    bool success = LDDCommManager.GetInstance().SendGPIFile(outputGpiFile, out string response);
                                    File.Delete(outputGpiFile);

                                    if (success)
                                    {
                                        // A successful send clears a previous LDD communication
                                        // error on the fieldbus status; a failure sets it.
                                        FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.LDDCommError, false);
                                        LogMsg(Properties.Resources.LDDGPIFileSentSuccessfully);
                                    }
                                    else
                                    {
                                        FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.LDDCommError, true);
                                        LogMsg(Properties.Resources.LDDGPIFileSendFailed + " - " + response, EventsMsgType.Error);
                                    }
                                }
                                break;
                        }


                        // The generating-GPIs activity and the idle status are restored here on
                        // success. Save aborts restore them in AbortDuringSavingCleanUp.
                        DaltaNix.ExternalControl.SystemStateManager.GetInstance().ClearActivity(SystemActivities.GeneratingGPIs);
                        this.UpdateStatusBarStatus(Properties.Resources.Idle);
                    }
                }
            }
            else
            {
                // Enabling resets the sequence, the scan pack weld ID and the coordinate counter,
                // so a new recording does not continue old numbering.
                Globals.SequenceData.StopSequence();
                scanPack.SetLDDWeldID(0);
                Globals.SequenceCoordinateId = 1;

                string fileName = DateTime.Now.ToString("yyyyMMdd_HHmmss");
                string filePath = Path.Combine(LDDFolder, selectedJob.JobName + "_" + fileName);
                // The dump file path is given without an extension. The sequence data records the
                // same path with ".xyz" appended.
                scanPack.OpenPointDumpFile(filePath);
                Globals.SequenceData.PointDumpFileName = filePath + ".xyz";
                Globals.SequenceData.FileVersion = "1.0";

                Globals.SequenceData.FileType = "Path Metadata";
                LogMsg(dryRun ? Properties.Resources.LDDRecordingStartedDryRunMode : Properties.Resources.LDDRecordingStarted);
            }
            // Runs in both directions. After a save, including an aborted save, it empties the
            // recorded data; after enabling, it starts the new recording empty.
            Globals.SequenceData.Clear();
            // The recording status on the fieldbus and the global flags are set last, so they
            // change only once the save or setup above has finished.
            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.LDDRecording, bEnable);
            Globals.SequenceData.LDDRecordingEnabled = bEnable;
            // The dry-run flag can be true only while recording is enabled.
            Globals.SequenceData.LDDRecordingDryRunEnabled = dryRun && bEnable;
        }

        // typically indicates an error forced abort
        private void ScanPack_LDDRecordingAbortedEvent(bool t)
        {
            // Uses the same teardown as a resource shortage, including stopping the resource
            // timer.
            AbortLDDRecording();
        }

        private void StartMonitorScannerWithoutLock(string scannerName)
        {
            // Opens the window without an owner and without blocking the caller.
            MonitorScannerWithoutLock m = new MonitorScannerWithoutLock(this, scannerName);

            m.StartPosition = FormStartPosition.Manual;
            // Centres the window over the main form. For example, a form at X 100 with width 800
            // and a window of width 400 gives X 300.
            m.Location = new Point(this.Location.X + (this.Width - m.Width) /2, this.Location.Y + (this.Height - m.Height)/2);
            m.Show();
            m.BringToFront();
            // TopMost is set after the window is shown and brought to the front, so it stays above
            // the main form.
            m.TopMost = true;
        }

        /// <summary>
        /// Flattens the BitMaskShift results into separate uint masks and shifts for callers that
        /// do not use BitMaskShift. The integer shifts are cast to uint.
        /// </summary>
        public void GetScannerMasksAndShifts(out uint groupIdMask, out uint groupIdShift,
                                             out uint jobIdMask, out uint jobIdShift,
                                             out uint processControlMask, out uint processControlShift)
        {
            this.GetScannerMasksAndShifts(out BitMaskShift groupID, out BitMaskShift jobID, out BitMaskShift processControl);

            groupIdMask = groupID.Mask;
            groupIdShift = (uint)groupID.Shift;
            jobIdMask = jobID.Mask;
            jobIdShift = (uint)jobID.Shift;
            processControlMask = processControl.Mask;
            processControlShift = (uint)processControl.Shift;
        }

        
        /// <summary>
        /// Chooses the layout by interface board: Fieldbus gets the full group, job and process
        /// control layout, and every other board gets the group-only layout.
        /// </summary>
        internal void GetScannerMasksAndShifts(InterfaceBoards interfaceBoard, out BitMaskShift groupId, out BitMaskShift jobId, out BitMaskShift processControl)
        {
            if (interfaceBoard == InterfaceBoards.Fieldbus)
            {
                this.GetScannerMasksAndShiftsFullGidJidProcCtrl(out groupId, out jobId, out processControl);
            }
            else
            {
                this.GetScannerMasksAndShiftsFullGidJidProcCtrlOnlyGid(out groupId, out jobId, out processControl);
            }
        }

        private void GetScannerMasksAndShiftsFullGidJidProcCtrl(out BitMaskShift groupId, out BitMaskShift jobId, out BitMaskShift processControl)
        {
            // Group and job fields take their masks and start bits from the Fieldbus helper's bit
            // ranges.
            groupId = new BitMaskShift((uint)FieldbusHelper.GidBitRange.Mask, FieldbusHelper.GidBitRange.Start);

            jobId = new BitMaskShift((uint)FieldbusHelper.JidBitRange.Mask, FieldbusHelper.JidBitRange.Start);

            // Process control uses the signal-monitor range, so the fieldbus layout and the signal
            // monitor share one definition.
            processControl = GetProcessControlMaskShiftForSignalMonitor();
        }

        private void GetScannerMasksAndShiftsFullGidJidProcCtrlOnlyGid(out BitMaskShift groupId, out BitMaskShift jobId, out BitMaskShift processControl)
        {
            // A fixed group mask paired with the Fieldbus group start bit. Job ID and process
            // control get zero masks and shifts, so packing places nothing for them.
            groupId = new BitMaskShift((uint)0b_00000001_11111111_00000000_00000000, FieldbusHelper.GidBitRange.Start);

            jobId = new BitMaskShift((uint)0, 0);

            processControl = new BitMaskShift((uint)0, 0);
        }

        internal void GetScannerMasksAndShifts(out BitMaskShift groupId, out BitMaskShift jobId, out BitMaskShift processControl)
        {
            // The full layout applies when fieldbus mode is on or when the selected job has a
            // configured signal monitor. A null job or null monitor data falls back to the
            // group-only layout.
            if ((this.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode) || (this.SelectedJob != null && this.SelectedJob.SignalMonitorData != null && this.SelectedJob.SignalMonitorData.Configured()))
            {
                this.GetScannerMasksAndShiftsFullGidJidProcCtrl(out groupId, out jobId, out processControl);
            }
            else
            {
                this.GetScannerMasksAndShiftsFullGidJidProcCtrlOnlyGid(out groupId, out jobId, out processControl);
            }

            return;
        }

        /// <summary>
        /// The process control for signal monitor is required a bit outside the Fieldbus GID/JID/ProcCtrl bits range
        /// </summary>
        /// <returns></returns>
        internal static BitMaskShift GetProcessControlMaskShiftForSignalMonitor()
        {
            return new BitMaskShift((uint)FieldbusHelper.ProcCtrlBitRange.Mask, FieldbusHelper.ProcCtrlBitRange.Start);
        }

        public bool GetJID(bool logMessageWhenJidNotFound, out uint jID)
        {
            // SelectedJob must be non-null, because its name is read before the lookup runs.
            bool jidSuccess = JobIdLookupTableHelper.Instance.GetJID(this.SelectedJob.JobName, out jID);
            // A missing entry is logged only when the caller asks for it; the return value reports
            // the result either way.
            if (!jidSuccess && logMessageWhenJidNotFound)
                EventHelper.SyncFire(LogEventMessage, string.Format(Properties.Resources.JobNotFoundInJobLookupTable, this.SelectedJob.JobName.ToString()), EventsMsgType.Error);
            return jidSuccess;
        }

        /// <summary>
        /// Adds process control to an already packed group and job value. For example, with value
        /// 5, shift 8 and process control 2 and a non-zero mask, the result is 5 + (2 &lt;&lt; 8) =
        /// 517. With a zero mask it adds the shift itself, giving 5 + 8 = 13.
        /// </summary>
        public static uint GetIndexWithProcessControl(uint groupIdJobId, uint processControlMask, uint processControlShift, int processControl)
        {
            uint index = 0;
            if (processControlMask == 0)
            {
                index = groupIdJobId + processControlShift;
            }
            else
            {
                index = groupIdJobId + (uint)(processControl << (int)processControlShift);
            }

            return index;
        }

        internal static uint GetFinishdGroupId(uint groupId, uint jobId, ProcessControl.ProcessControlModifiers processControl, BitMaskShift groupIdMaskShift, BitMaskShift jobIdMaskShift, BitMaskShift processControlMaskShift)
        {
            return GetFinishdGroupId(groupId, jobId, (uint)processControl, groupIdMaskShift, jobIdMaskShift, processControlMaskShift);
        }

        /// <summary>
        /// Builds the full value with every field in place. It also ORs in the raw group ID masked
        /// to the group field's width at bit 0.
        /// </summary>
        internal static uint GetFinishdGroupId(uint groupId, uint jobId, uint processControl, BitMaskShift groupIdMaskShift, BitMaskShift jobIdMaskShift, BitMaskShift processControlMaskShift)
        {
            // mask the groupId (input) with the groupIdMask shifted down
            uint groupIdOnlyShifted = groupId & (groupIdMaskShift.Mask >> groupIdMaskShift.Shift);
            // For example, with a group mask of 0xFF0000 and shift 16, the width mask above is
            // 0xFF, so group 3 adds 3 at the low bits besides the copy placed by
            // ApplyShiftThenMask.
            uint groupNewIdMasked = groupIdMaskShift.ApplyShiftThenMask(groupId, true);

            // mask and shift the jobId (input) into positions based on jobIdMask
            uint jobNewIdMasked = jobIdMaskShift.ApplyShiftThenMask(jobId, true);

            // mask and shift the processControl into positions
            uint processControlMasked = processControlMaskShift.ApplyShiftThenMask(processControl, true);

            // Combine the components of process Control, GTG and JTG
            uint finalGTG = processControlMasked | jobNewIdMasked | groupNewIdMasked | groupIdOnlyShifted;

            return finalGTG;
        }

        internal static uint GetSignalMonitorIndex(uint groupId, uint jobId, BitMaskShift groupIdMaskShift, BitMaskShift jobIdMaskShift, BitMaskShift processControlMaskShift)
        {
            // A signal-monitor index always uses the monitoring-mode modifier as its process
            // control value.
            uint processControl = (uint)ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode;

            return GetFinishdGroupId(groupId, jobId, processControl, groupIdMaskShift, jobIdMaskShift, processControlMaskShift);
        }

        /// <summary>
        /// Packs group, job and process control the same way as GetFinishdGroupId but without the
        /// raw low-bit group copy. It then shifts the result right by the group shift, so indices
        /// count from the group field's start.
        /// </summary>
        internal static uint GetStoredJobsIndex(uint groupId, uint jobId, uint processControl, BitMaskShift groupIdMaskShift, BitMaskShift jobIdMaskShift, BitMaskShift processControlMaskShift)
        {
            // mask and shift the groupId (input) into positions based on groupIdMask
            uint groupNewIdMasked = groupIdMaskShift.ApplyShiftThenMask(groupId, true);

            // mask and shift the jobId (input) into positions based on jobIdMask
            uint jobNewIdMasked = jobIdMaskShift.ApplyShiftThenMask(jobId, true);

            // mask and shift the processControl into positions
            uint processControlMasked = processControlMaskShift.ApplyShiftThenMask(processControl, true);

            // Combine the components of process Control, GTG and JTG
            uint FinalCTGJ = processControlMasked | jobNewIdMasked | groupNewIdMasked;

            // Take the combined components and shift back so that the GIDs start from 0
            uint FinalShifted = FinalCTGJ >> groupIdMaskShift.Shift;

            return FinalShifted;
        }
        internal static uint GetStoredJobsIndex(uint groupId, uint jobId, ProcessControl.ProcessControlModifiers processControl, BitMaskShift groupIdMaskShift, BitMaskShift jobIdMaskShift, BitMaskShift processControlMaskShift)
        {
            return GetStoredJobsIndex(groupId, jobId, (uint)processControl, groupIdMaskShift, jobIdMaskShift, processControlMaskShift);
        }

        #region LoopTesting
        /// <summary>
        /// Plain read and write of the loop counter. Increments use Interlocked, so counts from
        /// several threads are not lost.
        /// </summary>
        public int GetLoopCount()
        {
            return loopCount;
        }

        public void SetLoopCount(int loopCount)
        {
            this.loopCount = loopCount;
        }

        public void IncrementLoopCount()
        {
            Interlocked.Increment(ref loopCount);
        }

        #region Ui Actions

        private void SetWindowCaption(string caption)
        {
            // The caption is always prefixed with the application product name and a dash.
            this.Text = System.Windows.Forms.Application.ProductName + " - " + caption;
        }

        private void editSimulatedTrajectoryToolStripMenuItemViewMenu_Click(object sender, EventArgs e)
        {
            // Does nothing when no job is selected.
            SelectedJob?.ShowSimulatedTrajectoryDataGrid();
        }

        private void saveToRobotFileToolStripMenuItemViewMenu_Click(object sender, EventArgs e)
        {
            this.saveToRobotFileToolStripMenuItem_Click(sender, e);
        }

        private void imageDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the image database modally, owned by this form, using the configured camera
            // image format.
            ImageDatabaseWindow imageDatabaseWindow = new ImageDatabaseWindow(daltaNixConfig.CameraSettings.ImageFormat);
            imageDatabaseWindow.ShowDialog(this);
        }

        #endregion

#endregion

        #region Convert Camera mm to Pixels
        /// <summary>
        /// Converts a millimetre area into pixels through the ratio of the camera's pixel size to
        /// the configured field of view, then centres it. For example, 10 mm on a 2000 px, 40 mm
        /// wide view gives 500 px, colStart 1000 - 250 = 750 and colEnd 1250.
        /// </summary>
        public void GetAOIInCameraPixels(float aoiWidth, float aoiHeight, ref int aoiWidthPx, ref int aoiHeightPx, ref int colStart, ref int colEnd, ref int rowStart, ref int rowEnd)
        {
            //Convert from mm to pixels
            aoiWidthPx = (int)(aoiWidth * cameraWindow.Camera.FOVSize.Width / DaltaNixConfig.CameraSettings.CameraFOVWidth);
            aoiHeightPx = (int)(aoiHeight * cameraWindow.Camera.FOVSize.Height / DaltaNixConfig.CameraSettings.CameraFOVHeight);

            // A negative result falls back to the full view size, and the clamp below then reduces
            // it by one pixel.
            if (aoiWidthPx < 0)
                aoiWidthPx = cameraWindow.Camera.FOVSize.Width;
            if (aoiHeightPx < 0)
                aoiHeightPx = cameraWindow.Camera.FOVSize.Height;

            // Sizes are held below the view size, so the centred rectangle never reaches the last
            // row or column.
            if (aoiWidthPx >= cameraWindow.Camera.FOVSize.Width)
                aoiWidthPx = cameraWindow.Camera.FOVSize.Width - 1;
            if (aoiHeightPx >= cameraWindow.Camera.FOVSize.Height)
                aoiHeightPx = cameraWindow.Camera.FOVSize.Height - 1;

            //Locate the center of the image
            colStart = (cameraWindow.Camera.FOVSize.Width / 2) - (aoiWidthPx / 2);
            colEnd = colStart + aoiWidthPx;

            //Locate the center of the image
            rowStart = (cameraWindow.Camera.FOVSize.Height / 2) - (aoiHeightPx / 2);
            rowEnd = rowStart + aoiHeightPx;
        }
        #endregion
    }
}
