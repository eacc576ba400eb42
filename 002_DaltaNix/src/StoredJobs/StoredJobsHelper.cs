/*
 * Manages the job definition file (JobDef.xml) that lists stored jobs on a scanner controller,
 * along with the vector dump (vdf) files those jobs refer to. Reading copies the file from the
 * scanner into a local temporary folder through ScanPack, parses it with XmlDocument into a
 * StoredJobsXmlConfiguration header and a list of JobToSend entries, then deletes the local copy.
 * Writing builds a fresh JobDef.xml in the vector dump folder with XmlWriter, ready for upload.
 * Merge helpers combine existing and new job lists by job index, and sizing helpers weigh local
 * file sizes against free scanner space and ask the operator to confirm through dialogs. The
 * static ScanPack and VectorDumpFolder properties are shared state, so SetEnvironment (or
 * GetInterfaceBoard, for ScanPack) must run before any overload that takes no scanner or folder
 * argument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DaltaNix.Helpers;
using DaltaNix.Security;
using ScanPackHelper;
using static DaltaNix.Helpers.ScannerDiskSpaceHelper;

namespace DaltaNix.StoredJobs
{
    /// <summary>
    /// Every member is static, so all callers in the process share one ScanPack and one vector dump
    /// folder through the two properties below.
    /// </summary>
    internal class StoredJobsHelper
    {
        #region job-def constants

        /// <summary>
        /// Used both as the file name on the scanner and as the local file WriteJobDefFile creates;
        /// it is also one of the reserved names.
        /// </summary>
        internal const string JOB_DEF_FILE_NAME = "JobDef.xml";
        /// <summary>
        /// Produces a 15-character timestamp (eight date digits, a literal T, six time digits);
        /// BuildValidVdfFileName adds an underscore, making the prefix 16 characters.
        /// </summary>
        internal const string DATE_TIME_FORMAT = "yyyyMMdd'T'HHmmss";

        private const string VDF_EXTENSION = ".vdf";
        /// <summary>
        /// Limit for the whole file name including the four-character .vdf extension, so at most 75
        /// characters of name can precede the extension.
        /// </summary>
        private const int MAX_SCANNER_VDF_FILE_NAME_LENGTH = 79;

        internal const string INIT_BASE_NAME = "init";
        internal const string RESET_FEEDBACK_BASE_NAME = "ResetFeedback";
        internal const string INVALID_COMMAND_FEEDBACK_BASE_NAME = "InvalidCommandFeedback";

        /// <summary>
        /// Element names of the job section: one DataMap holding a DataEntry per job, each with the
        /// child elements below. ReadVdfConfigurationsFromJobDef and WriteJobDefFile must agree on
        /// these names.
        /// </summary>
        private const string JOB_DEF_JOB_LISTING_PARENT_TAG = "DataMap";
        private const string JOB_DEF_INDV_JOB_PARENT_TAG = "DataEntry";
        private const string JOB_DEF_INDV_JOB_INDEX_TAG = "Index";
        private const string JOB_DEF_INDV_JOB_GROUP_NAME_TAG = "GroupName";
        private const string JOB_DEF_INDV_JOB_JOB_NAME_TAG = "JobName";
        private const string JOB_DEF_INDV_JOB_FILE_NAME_TAG = "FileName";
        private const string JOB_DEF_INDV_JOB_SIGNAL_MONITOR_TAG = "SignalMonitor";

        /// <summary>
        /// Root and header element names; ReadJobDefInformation requires exactly one element with
        /// the root name in the whole document.
        /// </summary>
        private const string JOB_DEF_ROOT_TAG = "JobDef";
        private const string JOB_DEF_INIT_TAG = "Init";

        private const string JOB_DEF_RESET_FEEDBACK_TAG = "ResetFeedback";
        private const string JOB_DEF_INVALID_COMMAND_FEEDBACK_TAG = "InvalidCommandFeedback";
        private const string JOB_DEF_DWS_WARNING_TAG = "DWSWarning";
        private const string JOB_DEF_DWS_ABORT_TAG = "DWSAbort";
        private const string JOB_DEF_SEQUENTIAL_TAG = "Sequential";
        private const string JOB_DEF_SELECTPABITS_TAG = "SelectPABits";
        private const string JOB_DEF_PAGROUPIDMASK_TAG = "PAGroupIDMask";
        private const string JOB_DEF_PAJOBIDMASK_TAG = "PAJobIDMask";
        private const string JOB_DEF_PAPROCCTRLMASK_TAG = "PAProcessControlMask";
        private const string JOB_DEF_INTERFACEBOARD_TAG = "InterfaceBoard";
        private const string JOB_DEF_FIELDBUSMODE_TAG = "FieldbusMode";
        private const string JOB_DEF_STATE_TAG = "State";
        internal const string STOPPED_STATE = "STOPPED";
        internal const string PAUSED_STATE = "PAUSED";
        private const string START_STATE = "START";

        /// <summary>
        /// These constants carry the .vdf extension, while OpenVdf receives names without it and
        /// appends the extension itself.
        /// </summary>
        internal static readonly string INIT_FILE_NAME = INIT_BASE_NAME + VDF_EXTENSION;
        internal static readonly string RESET_FEEDBACK_FILE_NAME = RESET_FEEDBACK_BASE_NAME + VDF_EXTENSION;
        internal static readonly string INVALID_COMMAND_FEEDBACK_FILE_NAME = INVALID_COMMAND_FEEDBACK_BASE_NAME + VDF_EXTENSION;

        /// <summary>
        /// Compared ignoring case, so a job file named jobdef.XML or INIT.vdf is still treated as
        /// reserved.
        /// </summary>
        private static readonly HashSet<string> STORED_JOBS_RESERVED_FILE_NAMES = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
                                                                                                                {
                                                                                                                    JOB_DEF_FILE_NAME,
                                                                                                                    INIT_FILE_NAME,
                                                                                                                    RESET_FEEDBACK_FILE_NAME,
                                                                                                                    INVALID_COMMAND_FEEDBACK_FILE_NAME,
                                                                                                                    "FieldbusStatuses.xml"
                                                                                                                };

        /// <summary>
        /// Evaluates to JobDef/State: a char appended to a string is concatenated as text, not
        /// added as a number.
        /// </summary>
        private static readonly string JOB_DEF_STATE_XPATH = JOB_DEF_ROOT_TAG + '/' + JOB_DEF_STATE_TAG;

        #endregion job-def constants

        #region static members

        /// <summary>
        /// Local folder where vdf files are opened and JobDef.xml is written.
        /// VerifyVectorDumpFolderSet requires it to be non-empty and to exist.
        /// </summary>
        internal static string VectorDumpFolder { get; set; }
        /// <summary>
        /// Connection used by the overloads that take no ScanPack argument; both SetEnvironment and
        /// GetInterfaceBoard replace it.
        /// </summary>
        internal static ScanPack ScanPack { get; set; }

        #endregion static members

        #region public methods

        /// <summary>
        /// Lets callers keep support and configuration files out of job lists, using the
        /// case-insensitive match of the set above.
        /// </summary>
        internal static bool IsStoredJobsReservedFileName(string fileName)
        {
            return STORED_JOBS_RESERVED_FILE_NAMES.Contains(fileName);
        }
        /// <summary>
        /// Stores the given ScanPack in the shared property before reading, so later parameterless
        /// calls also use this scanner. On any read failure the board is reported as None and false
        /// is returned.
        /// </summary>
        internal static bool GetInterfaceBoard(ScanPack scanPack, out InterfaceBoards interfaceBoard)
        {
            ScanPack = scanPack;

            if (ReadJobDefInformation(out StoredJobsXmlConfiguration jobDefInformation))
            {
                interfaceBoard = jobDefInformation.InterfaceBoard;
                return true;
            }
            else
            {
                interfaceBoard = InterfaceBoards.None;
                return false;
            }            
        }

        /// <summary>
        /// Must be called before OpenVdf, which checks both values. The parameterless readers
        /// further down also depend on ScanPack having been set here or by GetInterfaceBoard.
        /// </summary>
        internal static void SetEnvironment(string vectorDumpFolder, ScanPack scanPack)
        {
            VectorDumpFolder = vectorDumpFolder;
            ScanPack = scanPack;
        }

        internal static string GenerateUniqueVdfBaseName()
        {
            // Format N gives 32 hex digits with no hyphens, so even with the 16-character
            // timestamp prefix such a name is 48 characters plus .vdf, under the 79-character
            // limit.
            return Guid.NewGuid().ToString("N");
        }

        internal static string OpenVdf(string fileName, bool includeDateTime, bool runPrepareForProcessingVdf)
        {
            // If the format of the way Vdf names are created is somehow changed, then review the callers since
            // this method may need to be changed. But also, application software will need to change.
            VerifyEnvironment();

            // The environment checks run first, so a missing ScanPack or folder throws
            // InvalidOperationException before any name is built. The name returned here has no
            // extension, may carry a timestamp prefix, and may be cropped.
            string fileNameVerifiedLength = BuildValidVdfFileName(fileName, includeDateTime);

            string openedFileName = Path.Combine(VectorDumpFolder, fileNameVerifiedLength);
            // ScanPack receives the path without an extension, while the returned string has .vdf
            // appended, so the two differ only by the extension.
            ScanPack.OpenVectorDumpFile(openedFileName, runPrepareForProcessingVdf, false);

            openedFileName += VDF_EXTENSION;

            return openedFileName;
        }

        /// <summary>
        /// Format the name of a VDF file to ensure it is less than the maximum allowable file name.
        /// </summary>
        /// <param name="fileName">File name without any extenion.</param>
        private static string BuildValidVdfFileName(string fileName, bool includeDateTime)
        {
            // With the timestamp the prefix is 16 characters (15 from the format plus the
            // underscore); without it the prefix is empty.
            string dateTime = includeDateTime ? DateTime.Now.ToString(DATE_TIME_FORMAT) + "_" : string.Empty;

            string openedFileName = dateTime + fileName;

            // Example: no timestamp and a 70-character name gives 70 + 4 = 74, which fits, so the
            // name is returned unchanged.
            if (openedFileName.Length + (VDF_EXTENSION.Length) <= MAX_SCANNER_VDF_FILE_NAME_LENGTH)
                return openedFileName;

            // Only the caller's part is cropped, never the timestamp. Example with a timestamp: 79
            // - 16 - 4 = 59 characters of name remain, so an 80-character name becomes 16 + 59 =
            // 75 characters, and .vdf brings it to exactly 79.
            int charactersAvailableToCropFileName = MAX_SCANNER_VDF_FILE_NAME_LENGTH - dateTime.Length - VDF_EXTENSION.Length;
            return dateTime + fileName.Substring(0, charactersAvailableToCropFileName);
        }

        private static void VerifyEnvironment()
        {
            // ScanPack is checked before the folder, so when both are missing the ScanPack message
            // is the one thrown.
            VerifyScanPackSet();

            VerifyVectorDumpFolderSet();
        }

        private static void VerifyScanPackSet()
        {
            if (ScanPack == null)
                throw new InvalidOperationException("ScanPack is not set.");
        }

        private static void VerifyVectorDumpFolderSet()
        {
            if (string.IsNullOrEmpty(VectorDumpFolder))
                throw new InvalidOperationException("VectorDumpFolder is not set.");

            // A folder that is set but does not exist also throws, so the directory must be
            // created before OpenVdf is called.
            if (!Directory.Exists(VectorDumpFolder))
                throw new InvalidOperationException("VectorDumpFolder is invalid.");
        }

        /// <summary>
        /// Returns true only when every difference was accepted. The checks run in a fixed order
        /// (fieldbus mode, warning threshold, abort threshold, execution mode, interface board),
        /// and the first No stops the later ones from being asked. When nothing differs, no dialog
        /// appears at all.
        /// </summary>
        internal static bool CompareAndPromptUserStoredJobsConfigurationChanges(StoredJobsXmlConfiguration existingStoredJobsXmlConfiguration, StoredJobsXmlConfiguration storedJobsXmlConfiguration, StoredJobsOperationContext storedJobsOperationContext = null)
        {
            // A null context gives the dialog helper a null owner.
            Form dialogOwner = storedJobsOperationContext != null ? storedJobsOperationContext.DialogOwner : null;

            if (storedJobsXmlConfiguration.FieldbusMode != existingStoredJobsXmlConfiguration.FieldbusMode)
            {
                // The message follows the existing setting: if the scanner currently has fieldbus
                // mode on, the turn-on text is shown; otherwise the turn-off text is shown.
                string mismatchInformationMessage = existingStoredJobsXmlConfiguration.FieldbusMode ? Resources.StoredJobsFieldbusModeMismatchTurnOn : Resources.StoredJobsFieldbusModeMismatchTurnOff;

                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, mismatchInformationMessage, dialogOwner);

                return false;  // Not worth asking if the user wants to continue because definitely want the user to fix the misconfiguration before proceeding            
            }

            // Thresholds are compared with HelperMethods.DoublesEqual rather than !=, so
            // differences it treats as equal do not prompt. The message shows the existing value
            // first and the new value second.
            if (!HelperMethods.DoublesEqual(storedJobsXmlConfiguration.DwsWarning, existingStoredJobsXmlConfiguration.DwsWarning))
            {
                string information = string.Format(Resources.StoredJobsConfigurationChanged, Resources.DwsWarningThreshold, existingStoredJobsXmlConfiguration.DwsWarning.ToString(), storedJobsXmlConfiguration.DwsWarning.ToString());
                DialogResult dialogResult = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, information, dialogOwner);

                if (dialogResult == DialogResult.No)
                    return false;
            }

            if (!HelperMethods.DoublesEqual(storedJobsXmlConfiguration.DwsAbort, existingStoredJobsXmlConfiguration.DwsAbort))
            {
                string information = string.Format(Resources.StoredJobsConfigurationChanged, Resources.DwsAbortThreshold, existingStoredJobsXmlConfiguration.DwsAbort.ToString(), storedJobsXmlConfiguration.DwsAbort.ToString());
                DialogResult dialogResult = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, information, dialogOwner);

                if (dialogResult == DialogResult.No)
                    return false;
            }

            // The comparison uses the enum values; the display strings are built only for the
            // prompt text.
            if (storedJobsXmlConfiguration.SavedJobsType != existingStoredJobsXmlConfiguration.SavedJobsType)
            {
                string currentValue = StoredJobsExecutionModeHelper.ToDisplayString(existingStoredJobsXmlConfiguration.SavedJobsType);
                string newValue = StoredJobsExecutionModeHelper.ToDisplayString(storedJobsXmlConfiguration.SavedJobsType);
                string information = string.Format(Resources.StoredJobsConfigurationChanged, Resources.StoredJobsExecutionMode, currentValue, newValue);

                DialogResult dialogResult = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, information, dialogOwner);

                if (dialogResult == DialogResult.No)
                    return false;
            }

            if (storedJobsXmlConfiguration.InterfaceBoard != existingStoredJobsXmlConfiguration.InterfaceBoard)
            {
                string currentValue = HelperMethods.InterfaceBoardEnumToLocalizedString(existingStoredJobsXmlConfiguration.InterfaceBoard);
                string newValue = HelperMethods.InterfaceBoardEnumToLocalizedString(storedJobsXmlConfiguration.InterfaceBoard);
                string information = string.Format(Resources.StoredJobsConfigurationChanged, Resources.InterfaceBoard, currentValue, newValue);

                DialogResult dialogResult = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, information, dialogOwner);

                if (dialogResult == DialogResult.No)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Removes every entry whose JobName equals the selected name from the scanner's
        /// JobDef.xml, working on a local copy. When jobs remain, it rewrites and uploads the file;
        /// when none remain, it deletes the scanner file. Returns false if the copy or either parse
        /// fails. jobDefDeleted reports which path was taken, and tempJobDef holds the local copy's
        /// path.
        /// </summary>
        internal static bool RemoveJobFromJobDef(string selectectJob, ScanPack scanPack, string vectorDumpFolder, out string tempJobDef, out bool jobDefDeleted)
        {
            jobDefDeleted = false;

            // This method uses the scanPack argument, not the shared static property.
            if (scanPack.CopyFileFromScanner(JOB_DEF_FILE_NAME, out tempJobDef) != SPK_RC.OK)
                return false;

            // A job def with any invalid entry makes this call return false, so in that case
            // nothing is removed.
            if (!ReadVdfConfigurationsFromJobDef(tempJobDef, out List<JobToSend> existingConfiguredVdfFiles))
                return false;

            // Iterate through and remove the selected job in reverse order
            for (int i = existingConfiguredVdfFiles.Count - 1; i >= 0; i--)
            {
                // Equals here is an ordinal, case-sensitive string match. Walking backwards means
                // RemoveAt never shifts an element not yet visited. Example: names A, B, A with A
                // selected removes index 2 and then index 0, leaving B.
                if (existingConfiguredVdfFiles[i].JobName.Equals(selectectJob))
                {
                    existingConfiguredVdfFiles.RemoveAt(i);
                }
            }

            // Check the remaining jobs
            if (existingConfiguredVdfFiles.Count > 0)
            {
                // Update the job def previously sent
                if (!ReadJobDefInformation(tempJobDef, out StoredJobsXmlConfiguration jobDefInfo))
                {
                    return false;
                }
                // The header is reread from the same local copy, so thresholds, masks and modes
                // are kept. WriteJobDefFile writes the state as Paused and places the file in
                // vectorDumpFolder before it is uploaded by name.
                string updatedJobDef = WriteJobDefFile(existingConfiguredVdfFiles, jobDefInfo, vectorDumpFolder);
                // Only the bare file name is passed, together with the folder it was written to.
                scanPack.SaveFileToScanner(Path.GetFileName(updatedJobDef), vectorDumpFolder, "", 0u);
            }
            else
            {
                // If there are no vdf files configured, remove the job def and validity files so that the controller isn't waiting
                scanPack.DeleteFile(JOB_DEF_FILE_NAME);
                // Tells the caller the scanner no longer has a job def, as opposed to an updated
                // one.
                jobDefDeleted = true;
            }

            // Remove local copy
            scanPack.DeleteLocalJobDefDirectory(tempJobDef);

            return true;
        }

        /// <summary>
        /// Uses the shared ScanPack and maps results to the disk-space enum. A failed copy gives
        /// ScanPackError with an empty list; a clean parse gives Pass; any invalid entry gives
        /// Fail, but the valid entries are still returned.
        /// </summary>
        internal static AvailableDiskSpaceInternalProcessReturnEnum ReadVdfConfigurationsFromJobDef(out List<JobToSend> configuredVdfFiles, out SPK_RC spkRc)
        {
            configuredVdfFiles = new List<JobToSend>();
            spkRc = ScanPack.CopyFileFromScanner(JOB_DEF_FILE_NAME, out string tempJobDef);
            if (spkRc != SPK_RC.OK)
                return AvailableDiskSpaceInternalProcessReturnEnum.ScanPackError;
    
            bool success = ReadVdfConfigurationsFromJobDef(tempJobDef, out configuredVdfFiles);

            // The copy lives in its own temporary directory, which is deleted recursively once
            // parsing finishes.
            System.IO.Directory.Delete(Path.GetDirectoryName(tempJobDef), true);

            return success ? AvailableDiskSpaceInternalProcessReturnEnum.Pass : AvailableDiskSpaceInternalProcessReturnEnum.Fail;
        }

        /// <summary>
        /// Collects every DataEntry element anywhere in the document, not only those under DataMap.
        /// Invalid entries (an unparsable hex Index or unrecognised SignalMonitor text) are
        /// skipped, the others are still returned, and the result becomes false. XmlDocument.Load
        /// throws for a missing or malformed file.
        /// </summary>
        internal static bool ReadVdfConfigurationsFromJobDef(string localJobDefXmlPath, out List<JobToSend> configuredVdfFiles)
        {
            bool jobDefValid = true;

            // Outputs
            configuredVdfFiles = new List<JobToSend>();

            XmlDocument jobDefXmlDocument = new XmlDocument();
            jobDefXmlDocument.Load(localJobDefXmlPath);

            XmlNodeList jobsConfigurations = jobDefXmlDocument.GetElementsByTagName(JOB_DEF_INDV_JOB_PARENT_TAG);

            foreach (XmlNode xmlNode in jobsConfigurations)
            {
                // Holds data for a single job configuration
                bool jobIsInvalid = false;
                // Missing child elements leave these defaults: index 0, empty strings, and None
                // for the signal monitor method.
                uint jobIndex = 0;
                string groupName = string.Empty;
                string jobName = string.Empty;
                string fileName = string.Empty;
                SignalMonitorMethod signalMonitorMethod = SignalMonitorMethod.None; // sentinel value if we fail to parse from string

                foreach (XmlNode xmlNodeData in xmlNode.ChildNodes)
                {
                    // Once an entry is marked invalid, its remaining children are ignored,
                    // although the loop still runs to their end.
                    if (jobIsInvalid == false)  // If the job itself is already invalid, continue to the end of the job data
                    {
                        // Unrecognised child names are ignored; if a child name repeats, the last
                        // value wins.
                        switch (xmlNodeData.Name)
                        {
                            case JOB_DEF_INDV_JOB_INDEX_TAG:
                                // The index is read as hexadecimal text through HexStringToUint.
                                if (!StoredJobsControllerFile.HexStringToUint(xmlNodeData.InnerText, out jobIndex))
                                    jobIsInvalid = true;
                                break;
                            case JOB_DEF_INDV_JOB_GROUP_NAME_TAG:
                                groupName = xmlNodeData.InnerText;
                                break;
                            case JOB_DEF_INDV_JOB_JOB_NAME_TAG:
                                jobName = xmlNodeData.InnerText;
                                break;
                            case JOB_DEF_INDV_JOB_FILE_NAME_TAG:
                                fileName = xmlNodeData.InnerText;
                                break;
                            case JOB_DEF_INDV_JOB_SIGNAL_MONITOR_TAG:
                                if (!JobToSend.ParseStrToSignalMonitorMethodEnum(xmlNodeData.InnerText, out signalMonitorMethod))
                                    jobIsInvalid = true;
                                break;
                        }
                    }
                }

                if (!jobIsInvalid)
                {
                    // The final constructor argument is false for every job read from a file.
                    JobToSend jobDescription = new JobToSend(jobIndex, groupName, jobName, fileName, signalMonitorMethod, false);
                    configuredVdfFiles.Add(jobDescription);
                }
                else
                {
                    // One bad entry makes the whole file report invalid, while the outer loop
                    // continues collecting the remaining entries.
                    jobDefValid = false;
                }
            }

            return jobDefValid;
        }
        /// <summary>
        /// Receive a list of files to send with their associated indices and return a list of files that are already on the scanner
        /// that we want to keep. All of the jobs that are passed in already current exist on the scanner but are being replaced with a new file.
        /// You can now end up with jobs with the same index but with different file names. In that case, it's up to the controller to determine what to do.
        /// </summary>
        /// <param name="existingConfiguredVdfFiles">A list of indices and associated file names that currently exist on the scanner.</param>
        /// <param name="jobsToSendDescription">A list of indices and file names that we are planning on sending to the controller.</param>
        /// <returns></returns>
        internal static List<string> CollectFilesToKeepOnScanner(List<JobToSend> existingConfiguredVdfFiles, List<JobToSend> jobsToSendDescription)
        {
            // Collect the list of files that currently exist on the scanner that we want to keep
            List<JobToSend> validFilesToKeep = new List<JobToSend>(existingConfiguredVdfFiles);

            // Each job being sent removes at most one existing entry: the first one with the same
            // index. Example: existing indices 1, 2, 3 and jobs sent with 2 and 5 leave the files
            // of 1 and 3, since 5 matches nothing.
            foreach (JobToSend vdfBeingSent in jobsToSendDescription)
            {
                foreach (JobToSend vdfExisting in existingConfiguredVdfFiles)
                {
                    if (vdfBeingSent.Index == vdfExisting.Index)
                    {
                        // Removal happens on the copy, so the loop over the original list is not
                        // disturbed.
                        validFilesToKeep.Remove(vdfExisting);
                        break;
                    }
                }
            }

            // Returns the names in their job def form, not the JobToSend objects.
            return validFilesToKeep.Select(j => j.FileNameForXml).ToList();
        }

        /// <summary>
        /// New jobs come first in their given order, followed by existing jobs whose index is not
        /// being replaced. Example: new 2, 5 and existing 1, 2, 3 give new 2, new 5, existing 1,
        /// existing 3.
        /// </summary>
        internal static List<JobToSend> CombineJobsToSendLists(List<JobToSend> existingConfiguredVdfFiles, List<JobToSend> newConfiguredVdfFiles)
        {
            // Collect a list of (1) existing vdf files on the scanner that are also being sent to the scanner (jobs to replace)
            //                   (2) all vdf files being sent to the scanner
            List<JobToSend> combinedListOfJobsToSend = new List<JobToSend>(newConfiguredVdfFiles);

            // Collect the list of indices of the files being sent to the scanner
            IEnumerable<uint> indicesOfNewJobs = newConfiguredVdfFiles.Select(j => j.Index);

            // Now iterate the jobs that already existed on the scanner
            foreach (JobToSend existingVdfFile in existingConfiguredVdfFiles)
            {
                // If the existing scanner job exists in the source select job then add the use selected job to the list of jobs to add to the job def
                if (!indicesOfNewJobs.Contains(existingVdfFile.Index))
                    combinedListOfJobsToSend.Add(existingVdfFile);
            }

            // Existing entries that share an index with a new job are dropped rather than merged,
            // so the new job's names and file take their place.
            return combinedListOfJobsToSend;
        }

        /// <summary>
        /// Returns false early, with an empty list and a null configuration, when the path is empty
        /// or the file is absent. Otherwise both parsers run even if the first fails, so the job
        /// list can be filled while the configuration is null; true is returned only when both
        /// succeed.
        /// </summary>
        internal static bool ParseJobDefXml(string localJobDefXmlPath, out List<JobToSend> configuredVdfFiles, out StoredJobsXmlConfiguration storedJobsXmlConfiguration)
        {
            configuredVdfFiles = new List<JobToSend>();
            storedJobsXmlConfiguration = null;

            if (string.IsNullOrEmpty(localJobDefXmlPath))
                return false;

            if (!File.Exists(localJobDefXmlPath))
                return false;

            bool overallSuccess = ReadJobDefInformation(localJobDefXmlPath, out StoredJobsXmlConfiguration _storedJobsXmlConfiguration);
            bool jobParseSuccessful = ReadVdfConfigurationsFromJobDef(localJobDefXmlPath, out List<JobToSend> _configuredVdfFiles);
            overallSuccess &= jobParseSuccessful;

            storedJobsXmlConfiguration = _storedJobsXmlConfiguration;
            configuredVdfFiles = _configuredVdfFiles;

            return overallSuccess;
        }

        /// <summary>
        /// Creates or overwrites JobDef.xml in vectorDumpFolder and returns its full path. Header
        /// elements are written in a fixed order, each followed by a newline, then a DataMap with
        /// one DataEntry per job that has a file name.
        /// </summary>
        internal static string WriteJobDefFile(List<JobToSend> jobsToWriteToXmlFile, StoredJobsXmlConfiguration jobDefInformation, string vectorDumpFolder)
        {
            string jobDefFullFilename = Path.Combine(vectorDumpFolder, JOB_DEF_FILE_NAME);

            using (XmlWriter xmlWriter = XmlWriter.Create(jobDefFullFilename))  // Writer default settings should include CloseOutput = true, so underlying stream utilizer will nicely close after itself
            {
                // list jobs
                // Document begin tag
                string userNameString = AccessControl.CurIdentity != null ? AccessControl.CurIdentity.Name : " - ";
                // Without an identity, both user fields are written as a dash between spaces.
                string userLevelString = AccessControl.CurIdentity != null ? AccessControl.CurRole.ToString() : " - ";

                // Write start element
                xmlWriter.WriteStartDocument();
                // Job Def write begin tag - start element

                xmlWriter.WriteStartElement(JOB_DEF_ROOT_TAG);

                // Add init and reset vdfs
                xmlWriter.WriteWhitespace("\n");

                // Only the file name is kept; any directory part of the configured paths is
                // stripped.
                xmlWriter.WriteElementString(JOB_DEF_INIT_TAG, Path.GetFileName(jobDefInformation.InitFileName));
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_RESET_FEEDBACK_TAG, Path.GetFileName(jobDefInformation.ResetFedbackFileName));
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_INVALID_COMMAND_FEEDBACK_TAG, Path.GetFileName(jobDefInformation.InvalidCommandFeedbackFileName));
                xmlWriter.WriteWhitespace("\n");

                // State is written as Paused on every write, whatever state the scanner file held
                // before.
                xmlWriter.WriteElementString(JOB_DEF_STATE_TAG, StoredJobsStateHelper.ToXmlValue(StoredJobsState.Paused));
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_DWS_WARNING_TAG, jobDefInformation.DwsWarningStr);
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_DWS_ABORT_TAG, jobDefInformation.DwsAbortStr);
                xmlWriter.WriteWhitespace("\n");

                // The execution mode is written as the enum's numeric value cast to uint.
                xmlWriter.WriteElementString(JOB_DEF_SEQUENTIAL_TAG, ((uint)jobDefInformation.SavedJobsType).ToString());
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_SELECTPABITS_TAG, jobDefInformation.SelectPaBitsStr);
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_PAGROUPIDMASK_TAG, jobDefInformation.GroupIdMaskStr);
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_PAJOBIDMASK_TAG, jobDefInformation.JobIdMaskStr);
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_PAPROCCTRLMASK_TAG, jobDefInformation.ProcessControlMaskStr);
                xmlWriter.WriteWhitespace("\n");

                // This element and the audit elements that follow are written, but
                // ReadJobDefInformation skips them through its default case.
                xmlWriter.WriteElementString("UseReadyBit", "1");
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString("DaltaNixUserName", userNameString);
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString("DaltaNixUserLevel", userLevelString);      // Which ever level they are
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString("ComputerName", System.Environment.MachineName);
                xmlWriter.WriteWhitespace("\n");

                // bool.ToString writes True or False.
                xmlWriter.WriteElementString("SecurityBypassed", Utils.IsBypassedSecurity().ToString());
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_INTERFACEBOARD_TAG, jobDefInformation.InterfaceBoardStr);
                xmlWriter.WriteWhitespace("\n");

                xmlWriter.WriteElementString(JOB_DEF_FIELDBUSMODE_TAG, jobDefInformation.FieldbusModeStr);
                xmlWriter.WriteWhitespace("\n");

                // Add indv jobs starting element
                xmlWriter.WriteStartElement(JOB_DEF_JOB_LISTING_PARENT_TAG);
                xmlWriter.WriteWhitespace("\n");

                // Entries with a null or empty FileName are left out, so the file can hold fewer
                // DataEntry elements than the list has jobs.
                jobsToWriteToXmlFile.ForEach(jobToSend =>
                {
                    if (!String.IsNullOrEmpty(jobToSend.FileName)) //Only include if there is a file name - this should be checked before here but just in case
                    {
                        xmlWriter.WriteStartElement(JOB_DEF_INDV_JOB_PARENT_TAG);         // <DataEntry>
                        xmlWriter.WriteWhitespace("\n");

                        // Element names match those ReadVdfConfigurationsFromJobDef reads;
                        // FileNameForXml and the numeric signal monitor value are what go into the
                        // file.
                        xmlWriter.WriteElementString(JOB_DEF_INDV_JOB_INDEX_TAG, jobToSend.IndexStr);
                        xmlWriter.WriteWhitespace("\n");

                        xmlWriter.WriteElementString(JOB_DEF_INDV_JOB_GROUP_NAME_TAG, jobToSend.GroupName);
                        xmlWriter.WriteWhitespace("\n");

                        xmlWriter.WriteElementString(JOB_DEF_INDV_JOB_JOB_NAME_TAG, jobToSend.JobName);
                        xmlWriter.WriteWhitespace("\n");

                        xmlWriter.WriteElementString(JOB_DEF_INDV_JOB_FILE_NAME_TAG, jobToSend.FileNameForXml);
                        xmlWriter.WriteWhitespace("\n");

                        xmlWriter.WriteElementString(JOB_DEF_INDV_JOB_SIGNAL_MONITOR_TAG, jobToSend.SignalMonitorMethodUint.ToString());
                        xmlWriter.WriteWhitespace("\n");

                        xmlWriter.WriteEndElement();                                        // </DataEntry>
                        xmlWriter.WriteWhitespace("\n");
                    }
                });

                xmlWriter.WriteEndElement();                                    // </DataMap>
                xmlWriter.WriteWhitespace("\n");

                // Elements close innermost first. Disposing the writer at the end of the using
                // block flushes and closes the file before the path is returned.
                xmlWriter.WriteEndElement();                                    // </JobDef>           
                xmlWriter.WriteWhitespace("\n");
            }

            return jobDefFullFilename;
        }

        

        /// <summary>
        /// Uses the shared ScanPack, so it must be set first. Returns false with a null
        /// configuration when the copy from the scanner fails.
        /// </summary>
        internal static bool ReadJobDefInformation(out StoredJobsXmlConfiguration jobsXmlConfiguration)
        {
            jobsXmlConfiguration = null;
            if (ScanPack.CopyFileFromScanner(JOB_DEF_FILE_NAME, out string tempJobDef) != SPK_RC.OK)
                return false;

            bool success = ReadJobDefInformation(tempJobDef, out jobsXmlConfiguration);

            // The temporary directory is removed after parsing, whatever the parse result.
            System.IO.Directory.Delete(Path.GetDirectoryName(tempJobDef), true);

            return success;
        }

        /// <summary>
        /// Starts from defaults and overwrites them from the root's direct children. Missing
        /// elements keep their defaults: empty init and reset names, the standard invalid-command
        /// file name, zero thresholds and masks, Sequential, no board, and fieldbus off. The first
        /// unparsable value stops the loop, and the method returns false with a null result.
        /// </summary>
        internal static bool ReadJobDefInformation(string localJobDefXmlPath, out StoredJobsXmlConfiguration jobDefInformation)
        {
            bool success = true;
            string textRead = string.Empty;

            jobDefInformation = null;

            XmlDocument jobDefXmlDocument = new XmlDocument();
            jobDefXmlDocument.Load(localJobDefXmlPath);

            // GetElementsByTagName searches the whole document, so a JobDef element nested
            // anywhere counts toward the total.
            XmlNodeList jobDefNode = jobDefXmlDocument.GetElementsByTagName(JOB_DEF_ROOT_TAG);

            // Checking for hacked job def files where the macro is intentionally changed to execute an arbitrary job def (file)
            // If there is more than one JobDef macro, then fail, otherwise continue with the first JobDef macro (0 index item).
            if (jobDefNode.Count != 1)
            {
                // A document with no JobDef element fails here as well.
                return false;
            }

            string curInitFileName = string.Empty,
                   curResetFeedbackFileName = string.Empty,
                   curInvalidCommandFeedbackFileName = INVALID_COMMAND_FEEDBACK_FILE_NAME;
            float dwsWarningThreshold = 0, dwsAbortThreshold = 0;
            InterfaceBoards interfaceBoard = InterfaceBoards.None;
            bool fieldbusMode = false;

            StoredJobsType savedJobsType = StoredJobsType.Sequential;

            uint selectPaBits = 0,
                 groupIdMask = 0,
                 jobIdMask = 0,
                 processCtrlMask = 0;

            foreach (XmlNode xmlNode in jobDefNode[0].ChildNodes) // By this point we have validated that the count is 1. Use the 0 index item (which is the first).
            {
                // A failure set while reading the previous child stops the loop here, before the
                // next child is read.
                if (!success)
                    break;

                switch (xmlNode.Name)
                {
                    case JOB_DEF_INIT_TAG:
                        curInitFileName = xmlNode.InnerText;
                        break;

                    case JOB_DEF_RESET_FEEDBACK_TAG:
                        curResetFeedbackFileName = xmlNode.InnerText;
                        break;

                    case JOB_DEF_INVALID_COMMAND_FEEDBACK_TAG:
                        textRead = xmlNode.InnerText.Trim();
                        // A blank or whitespace-only value keeps the default instead of clearing
                        // it.
                        if (!string.IsNullOrEmpty(textRead))
                            curInvalidCommandFeedbackFileName = textRead;
                        break;

                    case JOB_DEF_DWS_WARNING_TAG:
                        textRead = xmlNode.InnerText;
                        // float.TryParse without a culture argument uses the current culture, so
                        // the decimal separator must match the machine's settings.
                        if (!float.TryParse(textRead, out dwsWarningThreshold))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_DWS_ABORT_TAG:
                        textRead = xmlNode.InnerText;
                        if (!float.TryParse(textRead, out dwsAbortThreshold))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_SEQUENTIAL_TAG:
                        textRead = xmlNode.InnerText;
                        if (!StoredJobsXmlConfiguration.ParseStrToSavedJobsTypeEnum(textRead, out savedJobsType))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_SELECTPABITS_TAG:
                        textRead = xmlNode.InnerText;
                        // Masks are read as hexadecimal text through HexStringToUint; each of the
                        // four fails the whole read on bad text.
                        if (!StoredJobsControllerFile.HexStringToUint(textRead, out selectPaBits))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_PAGROUPIDMASK_TAG:
                        textRead = xmlNode.InnerText;
                        if (!StoredJobsControllerFile.HexStringToUint(textRead, out groupIdMask))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_PAJOBIDMASK_TAG:
                        textRead = xmlNode.InnerText;
                        if (!StoredJobsControllerFile.HexStringToUint(textRead, out jobIdMask))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_PAPROCCTRLMASK_TAG:
                        textRead = xmlNode.InnerText;
                        if (!StoredJobsControllerFile.HexStringToUint(textRead, out processCtrlMask))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_INTERFACEBOARD_TAG:
                        textRead = xmlNode.InnerText;
                        if (!StoredJobsXmlConfiguration.ParseStrToInterfaceBoardsEnum(textRead, out interfaceBoard))
                        {
                            success = false;
                        }
                        break;

                    case JOB_DEF_FIELDBUSMODE_TAG:
                        // Only the exact text 1, after trimming, turns fieldbus mode on; any other
                        // value leaves it off without failing the read.
                        fieldbusMode = (xmlNode.InnerText.Trim() == "1");
                        break;

                    // Other elements, such as State and the audit fields WriteJobDefFile adds, are
                    // ignored.
                    default:
                        break;
                }
            }

            if (!success)
                return false;

            // The result is built only after every recognised value has parsed.
            jobDefInformation = new StoredJobsXmlConfiguration(curInitFileName, curResetFeedbackFileName, curInvalidCommandFeedbackFileName,
                                                               dwsWarningThreshold, dwsAbortThreshold, interfaceBoard, fieldbusMode, savedJobsType,
                                                               selectPaBits, groupIdMask, jobIdMask, processCtrlMask);

            return true;
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Display the size of the confiugration file size and how much the file size will change.
        /// </summary>
        /// <param name="jobsToSendDescription">Indices and files names that describe which files to send to the controller.</param>
        /// <returns>True if the user decide to continue sending the configuration file to the scanner.</returns>
        internal static bool ShowConfigurationFileSizeMeasurement(List<JobToSend> jobsToSendDescription, StoredJobsOperationContext storedJobsOperationContext)
        {
            // If the caller decides not to measure file size then return true, the caller decides to continue
            if (storedJobsOperationContext == null || storedJobsOperationContext.MeasurementInformation == null)
                return true;

            StoredJobsMeasurementInformation measurementInformation = storedJobsOperationContext.MeasurementInformation;

            Form dialogOwner = storedJobsOperationContext.DialogOwner;
            // Measure all files being sent
            long sizeOfFilesBeingSentBytes = ScannerDiskSpaceHelper.MeasureAllFiles(jobsToSendDescription.Select(j => j.FileName).ToList());

            // Collect all files
            SPK_RC spkRc;
            // Replaced files are those on the scanner whose job index matches a job being sent;
            // their size stays 0 if reading or copying them fails.
            MeasureAllFilesBeingReplaced(jobsToSendDescription, out long sizeOfFilesBeingReplacedBytes, out spkRc);

            // Calculate with in megabytes
            double currentFileSizeMegaBytes = ScannerDiskSpaceHelper.BytesToMegaBytes(sizeOfFilesBeingReplacedBytes);
            // This is the total size of the new files, not a difference, despite the variable
            // name.
            double changeInFileSizeMegaBytes = ScannerDiskSpaceHelper.BytesToMegaBytes(sizeOfFilesBeingSentBytes);

            // Example: 3 MB replaced and 5 MB sent gives +2, so the add-size text shows 2. With 5
            // replaced and 3 sent, the change is -2, shown as the absolute value 2 with the
            // remove-size text. A rounded change of zero selects the no-change text.
            StoredJobsMeasurementInformation.RoundDouble(changeInFileSizeMegaBytes - currentFileSizeMegaBytes, out double fileSizeChanged);
            StoredJobsMeasurementInformation.RoundDouble(Math.Abs(fileSizeChanged), out string fileSizeChangedStr);

            // The configuration size shown to the operator is the total of the files being sent.
            StoredJobsMeasurementInformation.RoundDouble(changeInFileSizeMegaBytes, out double configurationFileSize);
            StoredJobsMeasurementInformation.RoundDouble(Math.Abs(configurationFileSize), out string configurationFileSizeStr);

            // Build the strings to display in the confirmation dialog
            List<string> dialogText = new List<string>
                                      {
                                          String.Format(Resources.StoredJobsSelectedConfigurationSize, configurationFileSizeStr)
                                      };

            if (fileSizeChanged < 0)
                dialogText.Add(String.Format(Resources.StoredJobsRemoveFileSize, fileSizeChangedStr));

            else if (fileSizeChanged > 0)
                dialogText.Add(String.Format(Resources.StoredJobsAddFileSize, fileSizeChangedStr));

            else
                dialogText.Add(Resources.StoredJobsNoFileSizeChange);


            // The empty entry becomes a blank line between the size lines and the question.
            dialogText.Add(String.Empty);
            dialogText.Add(Resources.StoredJobsContinueUploading);

            string textToDisplay = String.Join(Environment.NewLine, dialogText);

            DialogResult dialogResult = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Information, textToDisplay, dialogOwner);

            // Any result other than Yes counts as declining the upload.
            return dialogResult == DialogResult.Yes;
        }

        /// <summary>
        /// Reads the scanner's job def, finds the files whose index matches a job being sent,
        /// copies them locally, measures them and deletes the local copies. Any failing step
        /// returns its status and leaves the size at 0.
        /// </summary>
        private static AvailableDiskSpaceInternalProcessReturnEnum MeasureAllFilesBeingReplaced(List<JobToSend> filesToSend, out long sizeOfFilesBeingReplacedBytes, out SPK_RC spkRc)
        {
            sizeOfFilesBeingReplacedBytes = 0;

            AvailableDiskSpaceInternalProcessReturnEnum status = BuildListOfReplacedControllerFiles(filesToSend, out List<string> filesBeingReplaced, out spkRc);
            if (status != AvailableDiskSpaceInternalProcessReturnEnum.Pass)
                return status;

            status = ScannerDiskSpaceHelper.CopyControllerFilesLocally(filesBeingReplaced, ScanPack, out List<string> localLocations, out spkRc);
            if (status != AvailableDiskSpaceInternalProcessReturnEnum.Pass)
                return status;

            // Compute the size of only the files that are being replaced
            long sizeBytes = ScannerDiskSpaceHelper.MeasureAllFiles(localLocations);

            // Cleanup runs only on the success path, after measuring.
            ScannerDiskSpaceHelper.DeleteAllDirectories(localLocations); // Clean up

            sizeOfFilesBeingReplacedBytes = sizeBytes;
            return AvailableDiskSpaceInternalProcessReturnEnum.Pass;
        }

        /// <summary>
        /// Goes through the shared ScanPack via ReadVdfConfigurationsFromJobDef; a Fail caused by
        /// an invalid entry also stops here, with an empty list.
        /// </summary>
        private static AvailableDiskSpaceInternalProcessReturnEnum BuildListOfReplacedControllerFiles(List<JobToSend> filesToSend, out List<string> filesBeingReplaced, out SPK_RC spkRc)
        {
            spkRc = SPK_RC.OK;

            filesBeingReplaced = new List<string>();

            // Read all the VDF files currently configured on the scanner
            AvailableDiskSpaceInternalProcessReturnEnum status = ReadVdfConfigurationsFromJobDef(out List<JobToSend> existingConfiguredVdfFiles, out spkRc);
            if (status != AvailableDiskSpaceInternalProcessReturnEnum.Pass)
                return status;

            // Collect the list of only the files that we would be overwriting to determine if there is enough room for the xml configuration file.
            foreach (JobToSend jobToSend in filesToSend)
            {
                // Each job to send adds at most one name, from the first existing entry with its
                // index; jobs with new indices add nothing.
                foreach (JobToSend existingJob in existingConfiguredVdfFiles)
                {
                    if (jobToSend.Index == existingJob.Index)
                    {
                        filesBeingReplaced.Add(existingJob.FileNameForXml);
                        break;
                    }
                }
            }

            return AvailableDiskSpaceInternalProcessReturnEnum.Pass;
        }

        /// <summary>
        /// Runs a two-stage check. First the total local size is compared with the scanner's free
        /// space; if that fails, the limit becomes free space plus the scanner size of every file
        /// the upload would overwrite. Comparisons are strict, so a total equal to the limit counts
        /// as not enough. ScanPack failures report ScanPackError, and other measuring failures are
        /// converted by ScannerDiskSpaceHelper.
        /// </summary>
        internal static AvailableDiskSpaceCheckReturnEnum EnoughDiskSpaceAvailableOnScanner(List<string> supportVdfAndXmlFiles, List<JobToSend> generatedVdfFiles, out SPK_RC spkRC)
        {
            AvailableDiskSpaceCheckReturnEnum status;

            // Collect scanner information
            spkRC = ScannerDiskSpaceHelper.GetAvailableDiskSpaceOfScanner(ScanPack, out long availableDiskSpaceBytes, out long _);
            if (spkRC != SPK_RC.OK)
                return AvailableDiskSpaceCheckReturnEnum.ScanPackError;

            // Determine how much space is being taken up by all the support files, which includes vdf, indices, and config file
            long selectedFileTotalSizeBytes = GetTotalFileSize(supportVdfAndXmlFiles, generatedVdfFiles);

            // Determine if total file size is greater than the available disk space on the controller
            if (selectedFileTotalSizeBytes < availableDiskSpaceBytes)
                return AvailableDiskSpaceCheckReturnEnum.EnoughDiskSpace;

            // We are currently oversized, so determine which files are being replaced by the new configuration file and see if including those files changes the results
            if (!ScannerDiskSpaceHelper.ConvertAvailableDiskSpaceInternalProcessReturnEnumFailuresToAvailableDiskSpaceCheckReturn(
                    MeasureAllFilesBeingReplaced(generatedVdfFiles, out long sizeOfFilesBeingReplacedByVdfFilesBytes, out spkRC), out status))
                return status;

            // Determine the size of the already existing files that will be replaced
            if (!ScannerDiskSpaceHelper.ConvertAvailableDiskSpaceInternalProcessReturnEnumFailuresToAvailableDiskSpaceCheckReturn(
                    ScannerDiskSpaceHelper.MeasureAllFilesBeingReplaced(supportVdfAndXmlFiles, ScanPack, out long sizeOfFilesBeingReplacedBytes, out spkRC), out status))
                return status;

            // Example: 100 MB free and 120 MB to send fails the first check. If 30 MB would be
            // overwritten, the limit becomes 130, and 120 < 130 gives EnoughDiskSpace.
            long sizeOfFilesBeingReplacedBytes2 = sizeOfFilesBeingReplacedByVdfFilesBytes + sizeOfFilesBeingReplacedBytes;

            long availableThresholdBytes = availableDiskSpaceBytes + sizeOfFilesBeingReplacedBytes2;

            // Determine if total file size is greater than the forecasted available disk space on the controller
            if (selectedFileTotalSizeBytes < availableThresholdBytes)
                return AvailableDiskSpaceCheckReturnEnum.EnoughDiskSpace;

            // Since total file size is greater than the available disk space, return failure
            return AvailableDiskSpaceCheckReturnEnum.NotEnoughDiskSpace;
        }

        /// <summary>
        /// Sizes are measured from local paths: the support files as given, plus each generated
        /// job's FileName.
        /// </summary>
        private static long GetTotalFileSize(List<string> supportVdfAndXmlFiles, List<JobToSend> generatedVdfFiles)
        {
            // Collect list of all files that exist (for all jobs or for a single job)
            List<string> allFiles = new List<string>();
            allFiles.AddRange(supportVdfAndXmlFiles);
            allFiles.AddRange(generatedVdfFiles.Select(f => f.FileName));

            // Measure required total file measurement using all files
            return ScannerDiskSpaceHelper.MeasureAllFiles(allFiles);
        }
        #endregion private methods
    }
}
