/*
 * Wraps native ScanPackLib calls on the scanner handle Sdh as members of the partial ScanPack
 * class: file transfer, head and rotary configuration, job control, adapter corrections, the pulse
 * table, hardware ports, and timing of shapes and weld actions. Most wrappers either cast the
 * native return to SPK_RC or map 0 to true. Probe definitions are written as small XML files under
 * the accessible folder's Temp area, uploaded with CopyFileNoSigUpdate, and then followed by
 * FakeProbeConnect, a brief TCP connect to port 3333 with a 500 ms pause. ScanPackFailedMessage
 * turns a return code into text, but it also sets fieldbus status flags, raises an alarm and may
 * fire the LDD-abort event, so every caller that logs through it triggers those side effects. Two
 * polling threads read bridge status every 50 ms, and the timing helpers count frames since
 * jobStartFrameNumber, which GetJobStartTime must set first.
 */
using HelperClasses.FunctionalClasses;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using static DaltaNix.Helpers.Log.Logger;

namespace DaltaNix
{
    public partial class ScanPack
    {
        #region Copy Files

        /// <summary>
        /// Attempts to copy RobotTransformR2WS.xml to the scanner, overwriting an existing file if it
        /// exists.
        /// </summary>
        /// <returns>
        /// True if the copy completes successfully; false otherwise.
        /// </returns>
        /// <remarks>
        /// Robot to Scanner R2WS
        /// </remarks>
        public bool CopyRobot2WorkspaceXformToScanner()
        {
            // Pushes the transform file from the local scanner data folder to the laser home path
            // taken from ScannerInfoAtInit, so the path used is the one read at initialization,
            // not one queried again now.
            SPK_RC rc = (SPK_RC)ScanPackLib.spk_copy_file(
                Sdh, "RobotTransformR2WS.xml",
                GetScannerDataFolder(),
                ScannerInfoAtInit.m_LaserPathHome,
                CopyDirection.PUT);

            // On failure the code is logged through ScanPackFailedMessage, which also raises an
            // alarm and may set a fieldbus status flag, so a failed copy is never silent.
            if (rc != SPK_RC.OK)
            {
                Logger.TraceError(this, "CopyFile", EventID.ActionFailed, "spk_copy_file Failed, " + ScanPackFailedMessage(rc));
            }

            return (rc == SPK_RC.OK);
        }
        /// <summary>
        /// Same PUT copy as the robot-to-workspace transform, for RobotTransformTCP2WR.xml; the
        /// result is true only for SPK_RC.OK, and any other code is logged with the same alarm side
        /// effects.
        /// </summary>
        public bool CopyTCP2WristXformToScanner()
        {
            SPK_RC rc = (SPK_RC)ScanPackLib.spk_copy_file(
                Sdh, "RobotTransformTCP2WR.xml",
                GetScannerDataFolder(),
                ScannerInfoAtInit.m_LaserPathHome,
                CopyDirection.PUT);

            if (rc != SPK_RC.OK)
            {
                Logger.TraceError(this, "CopyFile", EventID.ActionFailed, "spk_copy_file Failed, " + ScanPackFailedMessage(rc));
            }

            return (rc == SPK_RC.OK);
        }

        #endregion Copy Files

        #region General

        /// <summary>
        /// Fills a fresh Point_3d_type through GetFocusCheckPosition; the native return code is not
        /// looked at, so a failed call yields the default-constructed point with no indication.
        /// </summary>
        public Point_3d_type GetFocusPosition()
        {
            Point_3d_type location = new Point_3d_type();
            ScanPackLib.GetFocusCheckPosition(Sdh, ref location);
            return location;
        }

        /// <summary>
        /// Reads the head configuration into a new Head_Config_type without checking the native
        /// return; both capability checks below call this again each time they run.
        /// </summary>
        public Head_Config_type GetHeadFocusType()
        {
            Head_Config_type holder = new Head_Config_type();
            ScanPackLib.GetHeadConfig(Sdh, ref holder);
            return holder;
        }

        public bool IsThreeDFocusAvaiable()
        {
            // True only when FocusType is exactly 2; any other value, including a
            // default-initialized one, gives false.
            return (GetHeadFocusType().FocusType == 2u);
        }

        public bool IsZstageAvaiable()
        {
            // Tests a single bit, value 4, of the Stages mask, so other bits do not matter: Stages
            // = 6 gives 6 & 4 = 4, true; Stages = 3 gives 3 & 4 = 0, false.
            return ((GetHeadFocusType().Stages & 4u) != 0);
        }


        public SyncDomainInformationAugmented GetScannerInfoAugmented()
        {
            ScanPackLib.SyncDomainInformation info = new ScanPackLib.SyncDomainInformation();
            // The sync domain info is read once without checking its return code; only the
            // outgoing interface address query goes through RetryScanPack, which is passed 5 and
            // scanPackRetryDelayMs.
            ScanPackLib.spk_get_sync_domain_info(Sdh, ref info);

            uint outgoingAddress = 0;
            SPK_RC result = ScanPackUtilities.RetryScanPack(() => (SPK_RC)ScanPackLib.spk_get_outgoing_interface_address(Sdh, ref outgoingAddress), 5, scanPackRetryDelayMs);

            // If the address query still does not return OK, the augmented info carries a null
            // outgoing address. A null address is the case FetchConnectedTcpClient handles by not
            // binding a local endpoint.
            IPAddress outgoingIPAddress = result != SPK_RC.OK
                ? null
                : new IPAddress(outgoingAddress.ToByteArray());

            return new SyncDomainInformationAugmented(info, outgoingIPAddress);
        }

        /// <summary>
        /// Thin pass-through to spk_copy_file with the current handle. The caller chooses both the
        /// local folder and the remote path, and dir decides which side is the source.
        /// </summary>
        public SPK_RC CopyFile(string fileName, string path, string remotePath, CopyDirection dir)
        {
            return (SPK_RC)ScanPackLib.spk_copy_file(Sdh, fileName, path, remotePath, dir);
        }

        /// <summary>
        /// Same transfer through spk_copy_file_signature_update, with the last argument fixed at 0.
        /// Every probe-definition copy in this class goes through this method rather than CopyFile.
        /// </summary>
        public SPK_RC CopyFileNoSigUpdate(string fileName, string path, string remotePath, CopyDirection dir)
        {
            return (SPK_RC)ScanPackLib.spk_copy_file_signature_update(Sdh, fileName, path, remotePath, dir, 0);
        }

        public SPK_RC DeleteFile(string fileName)
        {
            return (SPK_RC)ScanPackLib.spk_scanner_file_remove(Sdh, fileName);
        }

        /// <summary>
        /// The caller supplies the file bag and its capacity in files_length; the native call
        /// reports the count it found through p_num_files.
        /// </summary>
        public SPK_RC ScannerFileList(ref ScanPackLib.ScannerFileBag files, uint files_length, ref uint p_num_files)
        {
            return (SPK_RC)ScanPackLib.spk_scanner_file_list(Sdh, ref files, files_length, ref p_num_files);
        }

        public bool IsFileExistsOnScanner(string fileName)
        {
            // Starts at 0 and the native return code is ignored, so a failed query reads as file
            // absent. Any positive value counts as present.
            int fileExists = 0;
            ScanPackLib.spk_scanner_file_exists(Sdh, fileName, ref fileExists);
            return (fileExists > 0);
        }

        public SPK_RC GetScannerFileList(out List<string> fileList)
        {
            fileList = new List<string>();
            ScanPackLib.ScannerFileBag files = new ScanPackLib.ScannerFileBag();
            // 100 is passed as the capacity of the file bag, and only the first ActualSize entries
            // reported by the call are copied into fileList.
            uint MAX_FILES = 100;
            uint ActualSize = 0;

            SPK_RC rc = (SPK_RC)ScanPackLib.spk_scanner_file_list(Sdh, ref files, MAX_FILES, ref ActualSize);

            // On a non-OK code fileList stays empty but is still non-null, so callers can iterate
            // it without checking rc first.
            if (rc == SPK_RC.OK)
            {
                for (int i = 0; i < ActualSize; ++i)
                {
                    fileList.Add(files.scanner_file[i].name);
                }
            }

            return rc;
        }

        public string GetScannerIPAddress(out IPAddress outgoingInterfaceAddress)
        {
            // Both values come from the ScannerInfoAtInit snapshot, so no scanner call is made
            // here. The outgoing address may be null.
            outgoingInterfaceAddress = ScannerInfoAtInit.OutgoingIPAddress;
            return ScannerInfoAtInit.m_LaserIpaddress;
        }

        public string GetLockOwner()
        {
            ScanPackLib.MessageBag messageBag = new ScanPackLib.MessageBag();
            // 1024 is passed as the buffer size for the owner text. The return code is not
            // checked, so the method returns whatever Message holds after the call.
            uint bufferSize = 1024;
            ScanPackLib.spk_get_lock_owner(Sdh, ref messageBag, bufferSize);
            return messageBag.Message;
        }

        public Point_3d_type GetParkAtPosition()
        {
            Point_3d_type location = new Point_3d_type();
            // Returns the point from spk_get_workspace_position; as with GetFocusPosition, a
            // failed call yields the default point.
            ScanPackLib.spk_get_workspace_position(Sdh, ref location);
            return location;
        }

        #endregion General

        /// <summary>
        /// Gets the Rotary Stage configuration and returns true if it was successful, otherwise it
        /// returns false.
        /// </summary>
        /// <param name="config">It uses the ScainPackHelper Rotary_Config_type class as a parameter.
        /// This can be found in Head Manager "evo_head_configuration.cs."</param>
        /// <returns>True if the settings were read successfully; otherwise, false.</returns>
        public bool GetRotaryConfig(ref Rotary_Config_type config)
        {
            // The native call returns 0 on success; any nonzero code becomes false and the
            // specific code is lost.
            return ScanPackLib.GetRotaryConfig(Sdh, ref config) == 0 ? true : false;
        }

        public bool SetRotaryConfig(ref Rotary_Config_type config)
        {
            // Writes the rotary configuration by reference; 0 from the native call is success, and
            // every other code maps to false without logging.
            return ScanPackLib.SetRotaryConfig(Sdh, ref config) == 0 ? true : false;
        }

        #region Monitor Status

        public string GetMonitorErrorInfo()
        {
            ScanPackLib.Monitor_Error_Info monitorErrorInfo = new ScanPackLib.Monitor_Error_Info();

            // The return code is not checked, so the string is whatever errorString holds after
            // the call.
            ScanPackLib.spk_get_monitor_error_info(Sdh, ref monitorErrorInfo);

            return monitorErrorInfo.errorString;
        }

        #endregion Monitor Status

        #region Jobs

        public bool Start()
        {
            // The handle-based job controls map a native 0 to true. The overloads below that take
            // a scanner name send the same verbs as text commands through
            // SendCommandDirectlyToScanner and return its SPK_RC unchanged.
            return ScanPackLib.spk_jobdef_start(Sdh) == 0 ? true : false;
        }

        public bool Pause()
        {
            return ScanPackLib.spk_jobdef_pause(Sdh) == 0 ? true : false;
        }

        public bool Stop()
        {
            return ScanPackLib.spk_jobdef_stop(Sdh) == 0 ? true : false;
        }

        public SPK_RC Start(string scannerName)
        {
            // Sends the literal "start" to the named scanner instead of going through Sdh.
            return SendCommandDirectlyToScanner(scannerName, "start");
        }

        public SPK_RC Pause(string scannerName)
        {
            return SendCommandDirectlyToScanner(scannerName, "pause");
        }

        public SPK_RC Stop(string scannerName)
        {
            return SendCommandDirectlyToScanner(scannerName, "stop");
        }

        public bool FinishVectors()
        {
            // 0 from spk_finish_vectors means success; any other code becomes false.
            return ScanPackLib.spk_finish_vectors(Sdh) == 0 ? true : false;
        }

        #endregion Jobs

        #region Probe
        /// <summary>
        /// Set the trigger type on the scanner where the Tiger type corresponds to <see cref="ProbeTriggerType"/>
        /// </summary>
        /// <param name="triggerType">Enabled Probing or Disabled Probing</param>
        /// <returns></returns>
        public bool SetProbeTrigger(ProbeTriggerType triggerType)
        {
            // The enum value is cast straight to uint, so the numeric values of ProbeTriggerType
            // go to spk_set_trigger as they are. 0 back means success.
            return ScanPackLib.spk_set_trigger(Sdh, (uint)triggerType) == 0 ? true : false;
        }

        #endregion Probe

        /// <summary>
        /// Converts an SPK_RC to a human appropriate string.
        /// </summary>
        /// <param name="rc"></param>
        /// <returns></returns>
        public string ScanPackFailedMessage(SPK_RC rc)
        {
            // Five specific return codes each set their matching fieldbus status flag to true;
            // every other code leaves the fieldbus untouched. This method only sets those flags
            // and never clears them.
            switch (rc)
            {
                case SPK_RC.SPK_INVALID_POSITION:
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SPK_INVALID_POSITION, true);
                    break;
                case SPK_RC.SPK_ROBOT_TIMEOUT:
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SPK_ROBOT_TIMEOUT, true);
                    break;
                case SPK_RC.SPK_INVALID_INVIEW:
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SPK_INVALID_INVIEW, true);
                    break;
                case SPK_RC.SPK_ROBOT_MISSING_TRAJ:
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SPK_ROBOT_MISSING_TRAJ, true);
                    break;
                case SPK_RC.SPK_SOFTWARE_ABORT:
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SPK_SOFTWARE_ABORT, true);
                    break;
                default:
                    break;
            }
            // The text is built from the enum name by removing every "SPK_" and turning
            // underscores into spaces, so SPK_ROBOT_TIMEOUT becomes "ROBOT TIMEOUT". A value with
            // no enum name prints as its number.
            string error = rc.ToString();
            error = error.Replace("SPK_", "");
            error = error.Replace("_", " ");

            DaltaNix.AlarmManager.AlarmManager alarmManager = DaltaNix.AlarmManager.AlarmManager.GetInstance();

            // A caller-requested stop raises a "Hardware Stop" alarm with empty text. All other
            // codes, including OK if passed in, raise a "ScanPack Error" alarm with the same
            // formatted message that is returned below.
            if (rc == SPK_RC.SPK_STOPPED_CALLER_REQUEST)
            {
                alarmManager.SetAlarm("Hardware Stop", "");
            }
            else
            {
                alarmManager.SetAlarm("ScanPack Error", string.Format(Resources.ScanPackFailedWithErrorCode, error));
            }

            // When LDD recording is enabled, every code reported through here also fires
            // lddRecordingAbortedEvent through EventHelper.SyncFire before the message is
            // returned.
            if (Globals.SequenceData.LDDRecordingEnabled)
            {
                EventHelper.SyncFire(lddRecordingAbortedEvent, true);
            }

            return string.Format(Resources.ScanPackFailedWithErrorCode, error);
        }

        //Adapter Corrections
        public SPK_RC GetAdapter2D(ref float xoff, ref float yoff, ref float xscale, ref float yscale, ref float angle)
        {
            // Offsets, scales and angle come back through the ref parameters; the native code is
            // cast to SPK_RC unchanged.
            return (SPK_RC)ScanPackLib.GetAdapter2D(Sdh, ref xoff, ref yoff, ref xscale, ref yscale, ref angle);
        }

        public SPK_RC SetAdapter2D(float xoff, float yoff, float xscale, float yscale, float angle)
        {
            // The values arrive by value and are passed by reference only to match the native
            // signature, so the caller's variables are never changed.
            return (SPK_RC)ScanPackLib.SetAdapter2D(Sdh, ref xoff, ref yoff, ref xscale, ref yscale, ref angle);
        }

        public SPK_RC GetAdapterMatrix(ref Xform_3d_type xform)
        {
            return (SPK_RC)ScanPackLib.GetAdapterMatrix(Sdh, ref xform);
        }

        public SPK_RC SetAdapterMatrix(Xform_3d_type xform)
        {
            // The public method takes xform by value and passes it by ref only to satisfy the
            // native signature.
            return (SPK_RC)ScanPackLib.SetAdapterMatrix(Sdh, ref xform);
        }

        //Pulse Laser
        public SPK_RC ClearPulseTable()
        {
            // Empties the pulse laser table; AddPulseTableEntry then builds it up one entry at a
            // time.
            return (SPK_RC)ScanPackLib.spk_clear_pulse_table(Sdh);
        }

        public SPK_RC AddPulseTableEntry(Pulse_laser_entry_type entry)
        {
            return (SPK_RC)ScanPackLib.spk_add_pulse_table_entry(Sdh, ref entry);
        }

        public bool CalculateDefocus(double defocusAmount)
        {
            // Both calibration files are recalculated in the local scanner data folder first.
            // Because of &&, Calibration_2.xml is not processed if Calibration_1.xml fails, and
            // nothing is sent to the scanner unless both succeed.
            if (DefocusHelper.CalculateSingleCalibration(Path.Combine(GetScannerDataFolder(), "Calibration_1.xml"), defocusAmount) &&
                DefocusHelper.CalculateSingleCalibration(Path.Combine(GetScannerDataFolder(), "Calibration_2.xml"), defocusAmount))
            {
                List<String> fileNames = new List<String>();
                fileNames.Add("Calibration_1.xml");
                fileNames.Add("Calibration_2.xml");
                // Both files are pushed together with an empty remote path and 1 as the last
                // argument. The save result is not checked, so true only means the local
                // calculation succeeded.
                SaveFilesToScanner(fileNames, GetScannerDataFolder(), "", 1);
                return true;
            }
            else
            {
                return false;
            }
        }

        public void RestoreToDefaultFromDefocus()
        {
            // Only Calibration_1.xml decides whether the head counts as defocused, yet both files
            // are restored and re-sent when it does.
            if (IsDefocused())
            {
                DefocusHelper.RestoreToDefault(Path.Combine(GetScannerDataFolder(), "Calibration_1.xml"));
                DefocusHelper.RestoreToDefault(Path.Combine(GetScannerDataFolder(), "Calibration_2.xml"));
                List<String> fileNames = new List<String>();
                fileNames.Add("Calibration_1.xml");
                fileNames.Add("Calibration_2.xml");
                SaveFilesToScanner(fileNames, GetScannerDataFolder(), "", 1);
            }
        }

        public bool IsDefocused()
        {
            // Defocus state is read from the local copy of Calibration_1.xml only, not from the
            // scanner.
            return DefocusHelper.IsDefocused(Path.Combine(GetScannerDataFolder(), "Calibration_1.xml"));
        }

        /// <summary>
        /// Attempt to connect a tcp-client to the probe port of the scanner with randomized local port.
        /// </summary>
        /// <param name="port">The port on the scanner on which "scanpack-probe" is listening</param>
        /// <returns>An open TcpClient to the scanner's probe port.</returns>
        /// <remarks>
        /// The ephemeral local port will change on every invocation. Here we want the default behavior
        /// of the TCP stack to take care of the port assignment, rather than binding the local port
        /// explicitly.
        /// </remarks>
        public TcpClient FetchConnectedTcpClient(int port)
        {
            IPAddress outgoingAddress;
            string laserIpaddress = GetScannerIPAddress(out outgoingAddress);
            // When an outgoing interface address is known, the client binds to it with port 0, so
            // the OS assigns an ephemeral local port on that interface. Otherwise the routing
            // table also chooses the interface.
            TcpClient localClient = outgoingAddress != null
                ? new TcpClient(new IPEndPoint(outgoingAddress, 0))
                : new TcpClient();
            // TcpClient.Connect throws SocketException on failure, so callers get either a
            // connected client or an exception. The caller owns the client and must dispose it.
            localClient.Connect(laserIpaddress, port);
            return localClient;
        }

        /// <summary>
        /// Invoked when scanpack scanner files should be updated, but an open connection to the
        /// scanner is not needed afterwards (e.g. when loading an existing probe definition from file
        /// and writing it to scanner) Always follow closed connections with a sleep of 500ms. This is
        /// needed for the scanner to switch from reader to writer.
        /// </summary>
        public void FakeProbeConnect()
        {
            // Every fake connection here uses port 3333. The 500 ms sleep runs inside the using
            // block, while the socket is still open, and the socket closes when the block ends.
            using (TcpClient probeAttempt = FetchConnectedTcpClient(3333))
            {
                if (probeAttempt.Connected)
                {
                    Thread.Sleep(500);
                }
            }
        }

        #region ProbeDefinition

        public SPK_RC CopyFileFromScanner(string filaName, string destPath)
        {
            // The home path is queried live through GetScannerInfoAugmented on each call, which
            // also repeats the outgoing-address lookup, rather than taken from ScannerInfoAtInit.
            string scannerPath = GetScannerInfoAugmented().m_LaserPathHome;

            // The destination folder is created on demand so that a GET into a new folder works.
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }
            return CopyFileNoSigUpdate(filaName, destPath, scannerPath, CopyDirection.GET);
        }

        public SPK_RC CopyFileToScanner(string fileName, string sourcePath)
        {
            // Uploads without a signature update; sourcePath is the local folder and fileName the
            // file within it.
            string scannerPath = GetScannerInfoAugmented().m_LaserPathHome;

            return CopyFileNoSigUpdate(fileName, sourcePath, scannerPath, CopyDirection.PUT);
        }

        /// <summary>
        /// Created a default probe definition on the scanner. This should be used for setting the scanpack default
        /// config (e.g. in muximalAssembly.cs)
        /// </summary>
        /// <remarks>
        /// Connecting to the scanners probing port after the config is put there is required (but fake). 
        /// Otherwise the config file might not be rereadable by scanpack.
        /// </remarks>
        /// <returns>The SPK_RC of writing the default to the scanner.</returns>
        public SPK_RC CreateDefaultProbeDefOnScanner()
        {
            // Builds the default ProbeDef.xml in the Temp subfolder of the accessible folder.
            // Unlike the overhead and backup variants, this method does not create that folder, so
            // it must already exist or File.WriteAllText throws.
            SyncDomainInformationAugmented scannerInfo = GetScannerInfoAugmented();

            string probeDefFileName = @"ProbeDef.xml";
            string scannerPath = scannerInfo.m_LaserPathHome;
            string tmpDataFolder = Path.Combine(MainForm.GetAccessibleFolder(), @"Temp\");
            string tmpFileNamePathFull = tmpDataFolder + probeDefFileName;

            // create default file
            File.WriteAllText(tmpFileNamePathFull, "<ProbeDefaults>\n");
            // SamplePeriod is treated as nanoseconds: it is scaled to seconds and back, so
            // SamplingPeriodNs equals SamplePeriod up to rounding, and SampleCount covers 10
            // seconds. For example, a period of 100000 gives 1e-4 s and 10 / 1e-4 = 100000
            // samples.
            double samplePeriodinS = SignalMonitorController.SamplePeriod * 1e-9;
            double samplePeriodInNS = samplePeriodinS * 1e+9;
            File.AppendAllText(tmpFileNamePathFull, string.Format("<SampleCount>{0}</SampleCount>\n", (10.0 / (samplePeriodinS)).ToString("0")));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<SamplingPeriodNs>{0}</SamplingPeriodNs>\n", samplePeriodInNS.ToString()));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<CoalescePeriodNs>{0}</CoalescePeriodNs>\n", "0"));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<TriggerType>{0}</TriggerType>\n", "TimingIRQ"));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<RearmDelaySec>{0}</RearmDelaySec>\n", "0"));
            File.AppendAllText(tmpFileNamePathFull, "</ProbeDefaults>\n");

            // The upload result is kept, but FakeProbeConnect runs regardless. If that connection
            // fails it throws, and rc is never returned.
            SPK_RC rc = CopyFileNoSigUpdate(probeDefFileName, tmpDataFolder, scannerPath, CopyDirection.PUT);

            FakeProbeConnect();

            return rc;
        }

        public SPK_RC BackupProbeDefFromScanner()
        {
            // Backup and restore form a pair by sharing the relative folder Temp\ProbeBackup\.
            return BackupProbeDefToPath(@"Temp\ProbeBackup\");
        }

        public SPK_RC RestoreOriginalProbeDefToScanner()
        {
            return RestoreProbeDefFromPath(@"Temp\ProbeBackup\");
        }

        /// <summary>
        /// Copies the current probe definition from the scanner into the "ProbeOverhead" backup
        /// subfolder for later restore.
        /// </summary>
        /// <remarks>
        /// Don't forget to call <see cref="RestoreProbeDefAfterOverheadMeasurement"/> after your
        /// measurements are complete.
        /// </remarks>
        /// <returns></returns>
        public SPK_RC BackupProbeDefForOverheadMeasurement()
        {
            // Uses its own folder, separate from ProbeBackup, so a general backup and an overhead
            // backup do not share a file.
            return BackupProbeDefToPath(@"Temp\ProbeOverhead\Backup\");
        }

        public SPK_RC RestoreProbeDefAfterOverheadMeasurement()
        {
            return RestoreProbeDefFromPath(@"Temp\ProbeOverhead\Backup\");
        }

        private SPK_RC BackupProbeDefToPath(string relPath)
        {
            SyncDomainInformationAugmented scannerInfo = GetScannerInfoAugmented();

            string probeDefFileName = @"ProbeDef.xml";
            string scannerPath = scannerInfo.m_LaserPathHome;
            string tmpDataFolder = Path.Combine(MainForm.GetAccessibleFolder(), relPath);
            // The folder is created before the GET so the download has somewhere to land. Unlike
            // the restore path, no FakeProbeConnect follows a backup.
            Directory.CreateDirectory(tmpDataFolder);
            return CopyFileNoSigUpdate(probeDefFileName, tmpDataFolder, scannerPath, CopyDirection.GET);
        }

        private SPK_RC RestoreProbeDefFromPath(string relPath)
        {
            SyncDomainInformationAugmented scannerInfo = GetScannerInfoAugmented();
            string probeDefFileName = @"ProbeDef.xml";
            string scannerPath = scannerInfo.m_LaserPathHome;

            string relativeFilePath = Path.Combine(MainForm.GetAccessibleFolder(), relPath);

            // This is plain string concatenation, so relPath must end with a backslash; both
            // callers pass paths such as Temp\ProbeBackup\ that do.
            string tmpFileNamePathFull = relativeFilePath + probeDefFileName;

            SPK_RC rc = SPK_RC.OK;
            // With no backup file present, nothing is uploaded and rc stays OK, so a missing
            // backup returns the same code as a successful restore. The fake probe connect runs
            // either way.
            if (File.Exists(tmpFileNamePathFull))
            {
                rc = CopyFileNoSigUpdate(probeDefFileName, relativeFilePath, scannerPath, CopyDirection.PUT);
            }

            FakeProbeConnect();
            return rc;
        }

        /// <summary>
        /// Create a special probe definition for the debug tool flow rate measurement on the scanner.
        /// </summary>
        /// <remarks>
        /// This probe definition is used until the scanner is restarted or another probe definition
        /// is loaded.
        /// </remarks>
        public SPK_RC ConfigureProbeForOverheadCalculation()
        {
            SyncDomainInformationAugmented scannerInfo = GetScannerInfoAugmented();

            string probeDefFileName = @"ProbeDef.xml";
            string scannerPath = scannerInfo.m_LaserPathHome;
            // Writes a continuous-trigger definition with three flow probes into
            // Temp\ProbeOverhead\FlowActive\, creating the folder first, then uploads it and
            // performs the fake probe connect.
            string tmpDataFolder = Path.Combine(MainForm.GetAccessibleFolder(), @"Temp\ProbeOverhead\FlowActive\");
            string tmpFileNamePathFull = tmpDataFolder + probeDefFileName;

            // create default file
            Directory.CreateDirectory(tmpDataFolder);
            File.WriteAllText(tmpFileNamePathFull, "<ProbeDefaults>\n");

            // 20000 samples at the 200000 ns period below record 4 seconds (20000 × 200000 ns =
            // 4e9 ns).
            File.AppendAllText(tmpFileNamePathFull, string.Format("<SampleCount>{0}</SampleCount>\n", "20000"));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<SamplingPeriodNs>{0}</SamplingPeriodNs>\n", "200000")); //5 kHz
            File.AppendAllText(tmpFileNamePathFull, string.Format("<CoalescePeriodNs>{0}</CoalescePeriodNs>\n", "0"));

            File.AppendAllText(tmpFileNamePathFull, string.Format("<ProbeName>{0}</ProbeName>\n", "flow.ready"));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<ProbeName>{0}</ProbeName>\n", "flow.active"));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<ProbeName>{0}</ProbeName>\n", "flow.id.jobid"));

            // Continuous replaces the TimingIRQ trigger used by the default and signal-monitoring
            // definitions.
            File.AppendAllText(tmpFileNamePathFull, string.Format("<TriggerType>{0}</TriggerType>\n", "Continuous"));

            File.AppendAllText(tmpFileNamePathFull, string.Format("<RearmDelaySec>{0}</RearmDelaySec>\n", "0"));
            File.AppendAllText(tmpFileNamePathFull, "</ProbeDefaults>\n");

            SPK_RC rc = CopyFileNoSigUpdate(probeDefFileName, tmpDataFolder, scannerPath, CopyDirection.PUT);

            FakeProbeConnect();
            return rc;
        }


        /// <summary>
        /// Writes a probe definiton file to the scanner, based in parameters in the settings window.
        /// </summary>
        /// <param name="jobexecutiontime"></param>
        /// <param name="signalMonitor"></param>
        /// <returns>SPK_RC result of call to CopyFileNoSigUpdate method.</returns>
        public SPK_RC PrepareAndWriteSignalMonitoringProbeDefToScanner(double jobexecutiontime, SignalMonitorJobData signalMonitor)
        {
            SyncDomainInformationAugmented scannerInfo = GetScannerInfoAugmented();

            string probeDefFileName = @"ProbeDef.xml";
            string scannerPath = scannerInfo.m_LaserPathHome;
            string tmpDataFolder = Path.Combine(MainForm.GetAccessibleFolder(), @"Temp\");
            string tmpFileNamePathFull = tmpDataFolder + probeDefFileName;

            // create default file
            File.WriteAllText(tmpFileNamePathFull, "<ProbeDefaults>\n");

            // Same nanosecond-to-second conversion as the default definition, but sampling runs
            // one second past the job time. For a 2.5 s job and a period of 100000, SampleCount is
            // 3.5 / 1e-4 = 35000, rounded to a whole number by ToString("0").
            double samplePeriodInS = SignalMonitorController.SamplePeriod * 1e-9;
            double samplePeriodInNS = samplePeriodInS * 1e+9;
            double totaltimeofsampling = jobexecutiontime + 1.0;
            double totalSampleCount = totaltimeofsampling / samplePeriodInS;

            File.AppendAllText(tmpFileNamePathFull, string.Format("<SampleCount>{0}</SampleCount>\n", totalSampleCount.ToString("0")));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<SamplingPeriodNs>{0}</SamplingPeriodNs>\n", samplePeriodInNS.ToString()));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<CoalescePeriodNs>{0}</CoalescePeriodNs>\n", "0"));

            // Adding Probes to the probeDef file
            if (signalMonitor != null)
            {
                signalMonitor.Signals.ForEach((signal) =>
                {
                    if (!string.IsNullOrEmpty(signal.ProbeName)) // providing a probe name shortcut here as a convenience
                    {
                        File.AppendAllText(tmpFileNamePathFull, string.Format("<ProbeName>{0}</ProbeName>\n", signal.ProbeName.Trim()));
                    }
                });
            }

            File.AppendAllText(tmpFileNamePathFull, string.Format("<TriggerType>{0}</TriggerType>\n", "TimingIRQ"));
            File.AppendAllText(tmpFileNamePathFull, string.Format("<RearmDelaySec>{0}</RearmDelaySec>\n", "0"));
            File.AppendAllText(tmpFileNamePathFull, "</ProbeDefaults>\n");

            // As in the default path, FakeProbeConnect follows the upload whatever rc is.
            var rc = CopyFileNoSigUpdate(probeDefFileName, tmpDataFolder, scannerPath, CopyDirection.PUT);
            FakeProbeConnect();
            return rc;
        }

        #endregion ProbeDefinition

        //Hardware IO Ports
        public SPK_RC ClearPortSMsg(uint mask)
        {
            // The port wrappers forward the mask or location straight to ScanPackLib and cast the
            // result; no bits are interpreted here.
            return (SPK_RC)ScanPackLib.spk_clear_port_s_msg(Sdh, mask);
        }

        public SPK_RC ClearPortS(uint mask)
        {
            return (SPK_RC)ScanPackLib.spk_clear_port_s(Sdh, mask);
        }

        public SPK_RC SetPortSMsg(uint mask)
        {
            return (SPK_RC)ScanPackLib.spk_set_port_s_msg(Sdh, mask);
        }

        public SPK_RC GetPortS(uint Location, ref uint pvalue)
        {
            return (SPK_RC)ScanPackLib.spk_get_port_s(Sdh, Location, ref pvalue);
        }

        public SPK_RC GetPortH(uint Location, ref uint pvalue)
        {
            return (SPK_RC)ScanPackLib.spk_get_port_h(Sdh, Location, ref pvalue);
        }

        public SPK_RC GetPortX(uint Location, ref uint pvalue)
        {
            return (SPK_RC)ScanPackLib.spk_get_port_x(Sdh, Location, ref pvalue);
        }

        public SPK_RC GetXOffset(out int xOffset)
        {
            // The X, Y and rotation offsets all read location 0 of their port through GetOffset.
            return GetOffset(out xOffset, GetPortX);
        }

        public SPK_RC GetYOffset(out int yOffset)
        {
            return GetOffset(out yOffset, GetPortY);
        }

        public SPK_RC GetRotationOffset(out int rotationOffset)
        {
            return GetOffset(out rotationOffset, this.GetPortR);
        }

        private SPK_RC GetOffset(out int offset, GetPortDelegate getPort)
        {
            // offset is preset to 0, so a failed read returns 0 together with the error code. Only
            // on OK is the raw port value decoded through DecodeFromTwosComplement.
            uint portValue = 0;
            offset = 0;
            SPK_RC returnValue = getPort(0, ref portValue);

            if (returnValue == SPK_RC.OK)
            {
                offset = TwosComplementEncoding.DecodeFromTwosComplement(portValue);
            }

            return returnValue;
        }

        /// <summary>
        /// GetPortX, GetPortY and GetPortR share the (location, ref value) shape of
        /// GetPortDelegate, so GetOffset can take any of them.
        /// </summary>
        public SPK_RC GetPortY(uint Location, ref uint pvalue)
        {
            return (SPK_RC)ScanPackLib.spk_get_port_y(Sdh, Location, ref pvalue);
        }

        public SPK_RC GetPortR(uint Location, ref uint pvalue)
        {
            return (SPK_RC)ScanPackLib.spk_get_port_r(Sdh, Location, ref pvalue);
        }

        public SPK_RC SetActive(bool bSet)
        {
            // Only bit 0x0002 is touched on port F; bSet chooses whether it is set or cleared.
            uint BIT_ACTIVE = 0x0002;
            SPK_RC result = SPK_RC.OK;
            if (bSet)
                result = SetPortF(BIT_ACTIVE);
            else
                result = ClearPortF(BIT_ACTIVE);

            // Wait(0) runs only after the port write returned OK, and its code becomes the result,
            // so a Wait failure is reported even though the bit has already changed.
            if (result == SPK_RC.OK)
                result = Wait(0);

            return result;
        }

        public void UpdatePointDataForGalvoTimeCalc()
        {
            float fBandWidth = 0.0F;
            ScanPackLib.spk_get_xy_3db_bandwidth(Sdh, ref fBandWidth);
            Point_params_type pointParams = new Point_params_type();
            ScanPackLib.spk_get_point_parameters(Sdh, ref pointParams);
            // The settle time is LinkSettleTc / (2π · bandwidth). With LinkSettleTc 3 and
            // bandwidth 1000, that is 3 / 6283.19 ≈ 4.77e-4. A bandwidth still at 0 makes the
            // float division infinite or NaN.
            SettleTime = (float)(pointParams.LinkSettleTc / (2 * Math.PI * fBandWidth));
            LinkRate = pointParams.LinkRate;
            // MaxXYAccel is filled in place through ref; none of the native return codes in this
            // method are checked.
            ScanPackLib.spk_get_work_max_xy_accel(Sdh, ref MaxXYAccel);
        }

        private void BridgeStatusThread(object o)
        {
            EventWaitHandle hookMonitor = (EventWaitHandle)o;

            while (true)
            {
                // Polls sync domain status every 50 ms until IsConnected reports false, which is
                // the only way out of the loop.
                if (!IsConnected())
                {
                    break;
                }

                try
                {
                    // An exception during a poll raises the reconnect event and the loop
                    // continues, so a lasting failure raises that event every 50 ms until
                    // IsConnected turns false.
                    GetSyncDomainStatusEvent();
                }
                catch (Exception)
                {
                    OnScannerReconnectEvent(this, new EventArgs());
                }
                Thread.Sleep(50);
            }
            GC.SuppressFinalize(hookMonitor.SafeWaitHandle);
            // bridgeStatusRunning is cleared last, after the loop has ended and the wait handle's
            // finalizer has been suppressed.
            bridgeStatusRunning = false;
        }

        private void BridgeStatusMonitorThread(object o)
        {
            // Works on the monitor's own handle, SdhMonitor, not Sdh, and passes the monitor along
            // to OnBridgeStatusMonitorEvent.
            DaltaNix.SystemStatus.MonitorScannerWithoutLock hookMonitor = (DaltaNix.SystemStatus.MonitorScannerWithoutLock)o;

            EventWaitHandle hookMonitorHandle = (EventWaitHandle)hookMonitor.hookMonitor;

            if (hookMonitorHandle != null)
            {
                // The loop runs until the window sets the stop flag; the flags are reset once it ends.
                while (!hookMonitor.stopBridgeStatusMonitorThread)
                {
                    try
                    {
                        ScanPackLib.Bridge_status_t bridgeStatus = new ScanPackLib.Bridge_status_t();
                        uint result1 = ScanPackLib.spk_get_sync_domain_status(hookMonitor.SdhMonitor, ref bridgeStatus);

                        uint Spval = 0;
                        SPK_RC existsSP = (SPK_RC)ScanPackLib.spk_get_port_s(hookMonitor.SdhMonitor, 0, ref Spval);
                        uint Hpval = 0;
                        SPK_RC existsHP = (SPK_RC)ScanPackLib.spk_get_port_h(hookMonitor.SdhMonitor, 0, ref Hpval);
                        uint pval = 0;
                        SPK_RC existsBP = (SPK_RC)ScanPackLib.spk_get_port_b(hookMonitor.SdhMonitor, 0, ref pval);
                        uint Cpval = 0;
                        ScanPackLib.spk_get_port_c(hookMonitor.SdhMonitor, 0, ref Cpval);

                        // An event is raised only when the status read and ports S, H and B all
                        // succeed. Port C's result is not checked, so Cpval may still be 0 in a
                        // raised event.
                        if (result1 == 0 && existsSP == SPK_RC.OK && existsHP == SPK_RC.OK && existsBP == SPK_RC.OK)
                        {
                            OnBridgeStatusMonitorEvent(this, new BridgeStatusMonitorEventArgs(bridgeStatus, Spval, Hpval, pval, Cpval), hookMonitor);
                        }
                    }
                    catch
                    {
                    }
                    // An exception from any poll is discarded in the empty catch, and the next
                    // poll follows after the same 50 ms sleep.
                    Thread.Sleep(50);
                }
                GC.SuppressFinalize(hookMonitorHandle.SafeWaitHandle);
            }
            // Both flags are reset even when the handle was null and the loop never ran.
            hookMonitor.stopBridgeStatusMonitorThread = false;
            hookMonitor.bridgeStatusMonitorRunning = false;
        }

        private void GetSyncDomainStatusEvent()
        {
            ScanPackLib.Bridge_status_t b = new ScanPackLib.Bridge_status_t();
            // Raises OnBridgeStatusEvent only for an OK status read. A non-OK code is dropped,
            // while exceptions propagate to BridgeStatusThread.
            if (GetSyncDomainStatus(ref b) == SPK_RC.OK)
            {
                OnBridgeStatusEvent(this, new BridgeStatusEventArgs(b));
            }
        }

        private void GetJobStartTime()
        {
            // Stores the current frame as the job's zero point. Every start and end time below is
            // measured from it, so this must run before them at job start.
            jobStartFrameNumber = GetFrameNumber();
        }

        internal void GetShapeStartTime(WeldShapesBase shape)
        {
            // -1 marks a shape whose start time is not yet recorded; once the time is set, later
            // calls leave it unchanged.
            if (shape.ScanPackStartTime != -1)
            {
                return;
            }

            shapeStartFrameNumber = GetFrameNumber() - jobStartFrameNumber;
            // Time is frames elapsed times GetTimePeriod(). For frame 1500, job start 1000 and a
            // period of 1e-5, this gives 500 × 1e-5 = 0.005.
            shape.ScanPackStartTime = shapeStartFrameNumber * GetTimePeriod();

            if (WeldShapesBase.JobType == JobType.PointAndShoot)
            {
                // For PointAndShoot jobs the group's cumulative travel time is added on top, so
                // GroupData must be set for such shapes.
                shape.ScanPackStartTime += shape.GroupData.CumulativeTravelTime;
            }
        }

        internal double GetShapeStartTime(uint frame)
        {
            // Uses the current frame rather than the frame argument, and overwrites the shared
            // shapeStartFrameNumber field.
            shapeStartFrameNumber = GetFrameNumber() - jobStartFrameNumber;
            return shapeStartFrameNumber * GetTimePeriod();
        }

        internal void GetWeldActionControlStartTime(WeldAction weldAction)
        {
            // Start and end times of a weld action use the same calculation, taken at the moment
            // each method is called.
            weldAction.ScanPackStartTime = GetWeldActionTime(weldAction);
        }

        internal void GetWeldActionControlEndTime(WeldAction weldAction)
        {
            weldAction.ScanPackEndTime = GetWeldActionTime(weldAction);
        }

        private double GetWeldActionTime(WeldAction weldAction)
        {
            double time = GetCurrentScanPackTime();

            // Travel time is added only for PointAndShoot jobs, and only when GroupData is set.
            if (WeldShapesBase.JobType == JobType.PointAndShoot && weldAction.GroupData != null)
            {
                time += weldAction.GroupData.CumulativeTravelTime;
            }

            return time;
        }

        private double GetCurrentScanPackTime()
        {
            // Same frames-since-job-start formula as the shape start time, but without the -1
            // guard and without updating shapeStartFrameNumber.
            return (GetFrameNumber() - jobStartFrameNumber) * GetTimePeriod();
        }
    }
}
