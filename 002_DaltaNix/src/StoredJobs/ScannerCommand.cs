/*
 * Turns text commands into scanner actions. ScannerCommandHelper maps START, PAUSE and STOP
 * strings to ScannerCommand values and back. ScannerCommandProcessor.Execute sends each value to
 * its own sequence of ScanPack and ScanControllers calls, and results come back as a
 * ScannerCommandResult holding a success flag, a message and an Info or Error type. Start and Stop
 * hold the scanner lock while they rewrite the State element of JobDef.xml on the scanner, then
 * release it. Pause and Stop first check the reported owner, then exit output and pause the
 * scanner; Stop also waits for the FIFO to drain before recording STOPPED. Each sequence returns
 * at its first failing step, so later steps do not run after an error.
 */
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using ThreeDScanning;

namespace DaltaNix.StoredJobs
{
    internal static class ScannerCommandHelper
    {
        /// <summary>
        /// Canonical upper-case command names: FromCommandString matches them without regard to
        /// case, and ToCommandString returns them exactly as written here.
        /// </summary>
        internal const string StartCommand = "START";
        internal const string PauseCommand = "PAUSE";
        internal const string StopCommand = "STOP";

        /// <summary>
        /// Trims the input and compares it ordinally, ignoring case, with the three constants, so "
        /// pause " gives Pause; null, empty, whitespace-only or any other text gives Unknown.
        /// </summary>
        internal static ScannerCommand FromCommandString(string command)
        {
            if (string.IsNullOrEmpty(command))
            {
                return ScannerCommand.Unknown;
            }

            string normalizedCommand = command.Trim();
            if (string.Equals(normalizedCommand, StartCommand, StringComparison.OrdinalIgnoreCase))
            {
                return ScannerCommand.Start;
            }

            if (string.Equals(normalizedCommand, PauseCommand, StringComparison.OrdinalIgnoreCase))
            {
                return ScannerCommand.Pause;
            }

            if (string.Equals(normalizedCommand, StopCommand, StringComparison.OrdinalIgnoreCase))
            {
                return ScannerCommand.Stop;
            }

            return ScannerCommand.Unknown;
        }

        /// <summary>
        /// Reverse of FromCommandString, always giving the upper-case constant; Unknown and any
        /// other value give an empty string. The processor calls this to get the command name it
        /// inserts into its result messages.
        /// </summary>
        internal static string ToCommandString(ScannerCommand command)
        {
            switch (command)
            {
                case ScannerCommand.Start:
                    return StartCommand;
                case ScannerCommand.Pause:
                    return PauseCommand;
                case ScannerCommand.Stop:
                    return StopCommand;
                default:
                    return string.Empty;
            }
        }
    }

    internal class ScannerCommandProcessor
    {
        #region Constants
        /// <summary>
        /// Owner texts as reported by GetScannerOwner; they are compared with ordinal,
        /// case-sensitive Equals, so the reported text must match exactly.
        /// </summary>
        internal const string InternalUseOwner = "internal use";
        internal const string NotLockedOwner = "System Not Locked";
        /// <summary>
        /// Used by WaitForFifoToEmpty as the longest time, in milliseconds, that the FIFO byte
        /// count may stay unchanged before Stop fails.
        /// </summary>
        private const uint UnlockTimeoutMs = 15000;
        private const string JobDefRootTag = "JobDef";
        private const string JobDefStateTag = "State";
        private const string JobDefFileName = "JobDef.xml";
        /// <summary>
        /// Evaluates to "JobDef/State", which selects the State child of the JobDef document
        /// element.
        /// </summary>
        private static readonly string JobDefStateXPath = JobDefRootTag + "/" + JobDefStateTag;
        #endregion Constants

        #region Fields
        /// <summary>
        /// Shared by all commands: scanPack carries the scanner operations and file transfers,
        /// while scanControllers is queried and changed for the lock through IsDeviceLockedByMe,
        /// ConnectedScannerName, Connect and Disconnect.
        /// </summary>
        private readonly ScanPack scanPack;
        private readonly ScanControllers scanControllers;
        #endregion Fields

        #region Constructors
        internal ScannerCommandProcessor(ScanPack scanPack, ScanControllers scanControllers)
        {
            this.scanPack = scanPack;
            this.scanControllers = scanControllers;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Unknown, or any value other than the three handled ones, fails with a resource message
        /// without touching the scanner.
        /// </summary>
        internal ScannerCommandResult Execute(string scannerName, ScannerCommand command)
        {
            switch (command)
            {
                case ScannerCommand.Start:
                    return ExecuteStart(scannerName);
                case ScannerCommand.Pause:
                    return ExecutePause(scannerName);
                case ScannerCommand.Stop:
                    return ExecuteStop(scannerName);
                default:
                    return ScannerCommandResult.Failure(Resources.StoredJobsCommandUnknown);
            }
        }

        private ScannerCommandResult ExecuteStart(string scannerName)
        {
            string command = ScannerCommandHelper.ToCommandString(ScannerCommand.Start);
            
            // Only lock if this process does not already own the device, then switch the stored job
            // state to PAUSED before enabling output.
            if (!scanControllers.IsDeviceLockedByMe(scannerName))
            {
                // When this process already holds the lock this step is skipped, but the
                // Disconnect below still runs, so a successful Start leaves the lock released even
                // if it was held before the call.
                ScannerCommandResult lockResult = LockScannerForStart(scannerName, command);
                if (!lockResult.Succeeded)
                {
                    return lockResult;
                }
            }

            ScanPackHelper.SPK_RC setJobDefRc = SetJobDefState(StoredJobsState.Paused);
            if (setJobDefRc != ScanPackHelper.SPK_RC.OK)
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandUpdateJobDefFailed, command, setJobDefRc));
            }

            // The lock is released before scanPack.Start is sent; if the release fails, JobDef.xml
            // already says PAUSED but Start is never sent.
            if (!scanControllers.Disconnect(scannerName, false, false))
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandUnlockFailed, command));
            }

            ScanPackHelper.SPK_RC startRc = scanPack.Start(scannerName);
            return CreateScanPackCommandResult(command, startRc);
        }

        /// <summary>
        /// Succeeds only when this process has no scanner connected, the owner query works, the
        /// owner is exactly NotLockedOwner and Connect succeeds. The success result carries an
        /// empty message because ExecuteStart only reads Succeeded.
        /// </summary>
        private ScannerCommandResult LockScannerForStart(string scannerName, string command)
        {
            // Do not steal a lock for a different scanner while the process controls another one.
            if (!string.IsNullOrEmpty(scanControllers.ConnectedScannerName))
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandDifferentScannerLocked, command));
            }

            ScanPackHelper.SPK_RC ownerRc;
            string owner;
            ownerRc = scanPack.GetScannerOwner(scannerName, out owner);
            if (ownerRc != ScanPackHelper.SPK_RC.OK)
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandCheckOwnerFailed, command, ownerRc));
            }

            // Any other owner, InternalUseOwner included, blocks Start here, even though Pause and
            // Stop accept it.
            if (!NotLockedOwner.Equals(owner))
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandLockedByAnotherComputer, command));
            }

            if (!scanControllers.Connect(scannerName, false, true, true))
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandLockFailed, command));
            }

            return ScannerCommandResult.Success(string.Empty);
        }

        /// <summary>
        /// Unlike Start, Pause takes no lock: it only needs the owner to be InternalUseOwner or
        /// NotLockedOwner, then it exits output and pauses.
        /// </summary>
        private ScannerCommandResult ExecutePause(string scannerName)
        {
            string command = ScannerCommandHelper.ToCommandString(ScannerCommand.Pause);
            
            ScannerCommandResult availableResult = VerifyScannerIsAvailableForStoredJobsCommand(scannerName, command);
            if (!availableResult.Succeeded)
            {
                return availableResult;
            }

            ScanPackHelper.SPK_RC exitOutputRc = ExitOutput(scannerName, command);
            if (exitOutputRc != ScanPackHelper.SPK_RC.OK)
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandAbortFailed, command, exitOutputRc));
            }

            // The pause outcome becomes the final result directly, whereas Stop carries on after a
            // successful pause.
            ScanPackHelper.SPK_RC pauseRc = scanPack.Pause(scannerName);
            return CreateScanPackCommandResult(command, pauseRc);
        }

        /// <summary>
        /// The order is fixed: exit output, pause, wait until the FIFO is empty, and only then take
        /// the lock, write STOPPED into JobDef.xml and release the lock.
        /// </summary>
        private ScannerCommandResult ExecuteStop(string scannerName)
        {
            string command = ScannerCommandHelper.ToCommandString(ScannerCommand.Stop);

            ScannerCommandResult availableResult = VerifyScannerIsAvailableForStoredJobsCommand(scannerName, command);
            if (!availableResult.Succeeded)
            {
                return availableResult;
            }

            ScanPackHelper.SPK_RC exitOutputRc = ExitOutput(scannerName, command);
            if (exitOutputRc != ScanPackHelper.SPK_RC.OK)
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandAbortFailed, command, exitOutputRc));
            }

            ScanPackHelper.SPK_RC pauseRc = scanPack.Pause(scannerName);
            if (pauseRc != ScanPackHelper.SPK_RC.OK)
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandFailed, command, pauseRc));
            }

            // No lock is taken until this wait reports zero bytes.
            ScannerCommandResult fifoResult = WaitForFifoToEmpty(scannerName, command);
            if (!fifoResult.Succeeded)
            {
                return fifoResult;
            }

            // Stop connects directly, without the ConnectedScannerName check that Start makes
            // before its Connect.
            if (!scanControllers.Connect(scannerName, false, true, true))
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandLockFailed, command));
            }

            ScanPackHelper.SPK_RC setJobDefRc = SetJobDefState(StoredJobsState.Stopped);
            if (setJobDefRc != ScanPackHelper.SPK_RC.OK)
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandUpdateJobDefFailed, command, setJobDefRc));
            }

            if (!scanControllers.Disconnect(scannerName, false, false))
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandUnlockFailed, command));
            }

            return ScannerCommandResult.Success(string.Format(Resources.StoredJobsCommandSucceeded, command));
        }

        /// <summary>
        /// Accepts only InternalUseOwner or NotLockedOwner. Any other owner text, including null,
        /// fails as locked by another user.
        /// </summary>
        private ScannerCommandResult VerifyScannerIsAvailableForStoredJobsCommand(string scannerName, string command)
        {
            ScanPackHelper.SPK_RC ownerRc;
            string owner;
            ownerRc = scanPack.GetScannerOwner(scannerName, out owner);
            if (ownerRc != ScanPackHelper.SPK_RC.OK)
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandCheckOwnerFailed, command, ownerRc));
            }

            if (!InternalUseOwner.Equals(owner) && !NotLockedOwner.Equals(owner))
            {
                return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandLockedByAnotherUser, command));
            }

            return ScannerCommandResult.Success(string.Empty);
        }

        private ScanPackHelper.SPK_RC ExitOutput(string scannerName, string command)
        {
            return scanPack.ExitOutputWithScannerName(scannerName);
        }

        /// <summary>
        /// Validates the state value, returns OK without changes when the scanner has no
        /// JobDef.xml, copies the file to a local path, rewrites State, uploads only if the rewrite
        /// worked, then deletes the local copy's directory. A failed copy returns before the
        /// delete.
        /// </summary>
        private ScanPackHelper.SPK_RC SetJobDefState(StoredJobsState state)
        {
            string newXmlValue;
            ScanPackHelper.SPK_RC rc = TryGetJobDefStateXmlValue(state, out newXmlValue);
            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                return rc;
            }

            // A missing JobDef.xml counts as success, so Start and Stop carry on without a stored
            // state.
            if (!JobDefExistsOnScanner())
            {
                return ScanPackHelper.SPK_RC.OK;
            }

            string localJobDef;

            rc = CopyJobDefFromScanner(out localJobDef);
            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                return rc;
            }

            rc = UpdateLocalJobDefState(localJobDef, newXmlValue);
            if (rc == ScanPackHelper.SPK_RC.OK)
            {
                rc = SaveJobDefToScanner(localJobDef);
            }

            // Runs whether or not the update and upload succeeded, so rc is the code of the first
            // step that failed, or OK.
            DeleteLocalJobDefDirectory(localJobDef);
            return rc;
        }

        /// <summary>
        /// Unknown maps to an empty string and so to ERROR, before any file is touched.
        /// </summary>
        private ScanPackHelper.SPK_RC TryGetJobDefStateXmlValue(StoredJobsState state, out string stateValue)
        {
            stateValue = StoredJobsStateHelper.ToXmlValue(state);
            return string.IsNullOrEmpty(stateValue) ? ScanPackHelper.SPK_RC.ERROR : ScanPackHelper.SPK_RC.OK;
        }

        private bool JobDefExistsOnScanner()
        {
            return scanPack.IsFileExistsOnScanner(JobDefFileName);
        }

        private ScanPackHelper.SPK_RC CopyJobDefFromScanner(out string localJobDef)
        {
            return scanPack.CopyFileFromScanner(JobDefFileName, out localJobDef);
        }

        /// <summary>
        /// Only XmlException becomes err_cant_parse_output_file; I/O errors from Load or Save reach
        /// the caller. Only the first node matching JobDef/State is rewritten, and a document
        /// without one returns ERROR without saving.
        /// </summary>
        private ScanPackHelper.SPK_RC UpdateLocalJobDefState(string localJobDef, string stateValue)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(localJobDef);
            }
            catch (XmlException)
            {
                return ScanPackHelper.SPK_RC.err_cant_parse_output_file;
            }

            XmlNode stateNode = doc.SelectSingleNode(JobDefStateXPath);
            if (stateNode == null)
            {
                return ScanPackHelper.SPK_RC.ERROR;
            }

            stateNode.InnerText = stateValue;
            doc.Save(localJobDef);

            return ScanPackHelper.SPK_RC.OK;
        }

        private ScanPackHelper.SPK_RC SaveJobDefToScanner(string localJobDef)
        {
            // The upload receives the directory holding the local copy together with the
            // JobDef.xml name, not the full local path.
            string sourceDir = Path.GetDirectoryName(localJobDef);
            bool saveOk = scanPack.SaveFileToScanner(JobDefFileName, sourceDir, "", 1);
            return saveOk ? ScanPackHelper.SPK_RC.OK : ScanPackHelper.SPK_RC.ERROR;
        }

        private void DeleteLocalJobDefDirectory(string localJobDef)
        {
            // Recursively deletes the whole directory that contains the local copy, not just the
            // file.
            Directory.Delete(Path.GetDirectoryName(localJobDef), true);
        }

        /// <summary>
        /// Reads GetBytesInFifo in a loop with no delay between reads. The stopwatch restarts
        /// whenever the count changes, so the timeout measures lack of progress rather than total
        /// time. For readings 900, 900, 400, the timer restarts at 900 and again at 400, and
        /// failure comes only when one count repeats for more than UnlockTimeoutMs. A read error
        /// fails at once; zero succeeds.
        /// </summary>
        private ScannerCommandResult WaitForFifoToEmpty(string scannerName, string command)
        {
            // Starting from uint.MaxValue makes the first real reading count as a change, and that
            // change starts the stopwatch.
            uint lastBytesInFifo = uint.MaxValue;
            uint bytesInFifo = uint.MaxValue;
            Stopwatch stopwatch = new Stopwatch();

            while (true)
            {
                ScanPackHelper.SPK_RC rc = scanPack.GetBytesInFifo(scannerName, out bytesInFifo);
                if (rc != ScanPackHelper.SPK_RC.OK)
                {
                    stopwatch.Stop();
                    return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandFifoCheckFailed, command, rc));
                }

                if (bytesInFifo == 0)
                {
                    stopwatch.Stop();
                    return ScannerCommandResult.Success(string.Empty);
                }

                if (bytesInFifo != lastBytesInFifo)
                {
                    lastBytesInFifo = bytesInFifo;
                    stopwatch.Restart();
                }
                else if (stopwatch.ElapsedMilliseconds > UnlockTimeoutMs)
                {
                    break;
                }
            }

            stopwatch.Stop();
            return ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandFifoEmptyTimeout, command));
        }

        /// <summary>
        /// Maps OK to a success message, and any other code to a failure message that includes the
        /// code.
        /// </summary>
        private ScannerCommandResult CreateScanPackCommandResult(string command, ScanPackHelper.SPK_RC rc)
        {
            return rc == ScanPackHelper.SPK_RC.OK
                ? ScannerCommandResult.Success(string.Format(Resources.StoredJobsCommandSucceeded, command))
                : ScannerCommandResult.Failure(string.Format(Resources.StoredJobsCommandFailed, command, rc));
        }
        #endregion Methods
    }

    /// <summary>
    /// Immutable outcome: the constructor is private, so instances come only from Success, with
    /// Info type, or Failure, with Error type.
    /// </summary>
    internal class ScannerCommandResult
    {
        private ScannerCommandResult(bool succeeded, string message, EventsMsgType messageType)
        {
            Succeeded = succeeded;
            Message = message;
            MessageType = messageType;
        }

        internal static ScannerCommandResult Success(string message)
        {
            return new ScannerCommandResult(true, message, EventsMsgType.Info);
        }

        internal static ScannerCommandResult Failure(string message)
        {
            return new ScannerCommandResult(false, message, EventsMsgType.Error);
        }

        internal bool Succeeded { get; private set; }
        internal string Message { get; private set; }
        internal EventsMsgType MessageType { get; private set; }
    }
}
