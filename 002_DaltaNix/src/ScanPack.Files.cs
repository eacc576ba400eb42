/*
 * Keeps the scanner's local XML files (affine transforms, the servo error threshold, calibration
 * values and application options) in the scanner data folder, and moves files between this
 * computer and the scanner controller through ScanPackLib calls that take the shared handle Sdh.
 * File transfers to the controller mostly go through CopyAndVerifyFilesOnScanner, which sends each
 * file by bare name from one source folder and then confirms it is present on the controller.
 * SendStoredJobToScanner runs the longest sequence: it reads any existing JobDef.xml from the
 * controller, merges its jobs with the new ones, asks the user about configuration, disk-space and
 * size concerns, deletes old dump files, copies the new set and finally calls Start. Reads of
 * files from the controller usually land in a temporary local folder that is deleted afterwards.
 * LoadAppOptionsFromFile and SaveAppOptionsToFile lock the same optionsLock, so the two never run
 * at the same time on this object.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;
using ThreeDScanning;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.ExternalControl;
using ScanPackHelper;
using System.Linq;

namespace DaltaNix
{
    /// <summary>
    /// Base class for the ScanPack lib.
    /// Most of the functions wrap the ScanPack lib.
    /// </summary>
    public partial class ScanPack
    {
        #region Public Methods

        /// <summary>
        /// Saves xform (affine matrix) to local XML file.
        /// </summary>
        /// <param name="xform">data</param>
        /// <param name="fileName">XML file name (without path)</param>
        /// <param name="header">XML file header - helps identifying the matrix</param>
        public void SaveXformToFile(ScanPackHelper.Xform_3d_type xform, string fileName, string header)
        {
            try
            {
                // Only the bare file name is expected; the file goes into the scanner data folder,
                // where GetXformFromFile looks for it later.
                string fName = Path.Combine(this.GetScannerDataFolder(), fileName);

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = ("  ");
                settings.NewLineChars = Environment.NewLine;
                settings.NewLineHandling = NewLineHandling.Replace;

                // XmlWriter.Create replaces any existing file of this name, so an earlier
                // transform saved under the same name is lost.
                using (XmlWriter writer = XmlWriter.Create(fName, settings))
                {
                    writer.WriteStartDocument();
                    // The root element carries the header as its name attribute, and each of the
                    // twelve matrix entries becomes a child element named after its field;
                    // GetXformFromFile finds them by tag name, so their order does not matter when
                    // reading.
                    writer.WriteStartElement("transform");
                    writer.WriteAttributeString("name", header);
                    // ToString uses the current culture, and GetXformFromFile reads with
                    // float.Parse, which also uses it, so a file written and read on the same
                    // culture gives back the same numbers.
                    writer.WriteElementString("Xx", xform.Xx.ToString());
                    writer.WriteElementString("Yx", xform.Yx.ToString());
                    writer.WriteElementString("Zx", xform.Zx.ToString());
                    writer.WriteElementString("Dx", xform.Dx.ToString());
                    writer.WriteElementString("Xy", xform.Xy.ToString());
                    writer.WriteElementString("Yy", xform.Yy.ToString());
                    writer.WriteElementString("Zy", xform.Zy.ToString());
                    writer.WriteElementString("Dy", xform.Dy.ToString());
                    writer.WriteElementString("Xz", xform.Xz.ToString());
                    writer.WriteElementString("Yz", xform.Yz.ToString());
                    writer.WriteElementString("Zz", xform.Zz.ToString());
                    writer.WriteElementString("Dz", xform.Dz.ToString());
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Changes the ResvD value in ServoParams.xml and saves the file back. When the file does
        /// not exist, nothing is written and no error is raised.
        /// </summary>
        public void SetGalvoPositionErrorThreshold(Double resvD)
        {
            //Read ServoParams.xml
            string fileName = Path.Combine(this.GetScannerDataFolder(), "ServoParams.xml");
            if (File.Exists(fileName))
            {
                var xDoc = System.Xml.Linq.XDocument.Load(fileName);

                try
                {
                    // Takes the first ResvD element found anywhere under the root. If there is
                    // none, FirstOrDefault gives null, setting Value throws
                    // NullReferenceException, and the catch below turns that into
                    // InvalidOperationException with the calibration-incomplete message.
                    var servoNode = xDoc.Root.Descendants("ResvD").FirstOrDefault();
                    servoNode.Value = resvD.ToString();
                    xDoc.Save(fileName);
                }
                catch (NullReferenceException)
                {
                    throw new InvalidOperationException(Properties.Resources.DaltaNixCalIncomplete);
                }
            }

            return;
        }

        /// <summary>
        /// Reads the ResvD value from ServoParams.xml. When the file is missing the method returns
        /// 0 and does not throw.
        /// </summary>
        public double GetGalvoPositionErrorThreshold()
        {
            double Resvd = 0;

            //Read ServoParams.xml
            string fileName = Path.Combine(this.GetScannerDataFolder(), "ServoParams.xml");
            if (File.Exists(fileName))
            {
                XmlDocument localDoc = new XmlDocument();
                localDoc.Load(fileName);

                try
                {
                    // On an XmlNodeList the indexer gives null when there is no ResvD element, so
                    // InnerText throws NullReferenceException, which becomes
                    // InvalidOperationException. Text that is not a number throws FormatException,
                    // which this catch does not handle.
                    Resvd = Double.Parse(localDoc.GetElementsByTagName("ResvD")[0].InnerText);
                }
                catch (NullReferenceException)
                {
                    throw new InvalidOperationException(Properties.Resources.DaltaNixCalIncomplete);
                }
            }

            return Resvd;
        }
        /// <summary>
        /// Retrieves xform (affine matrix) from local XML file.
        /// </summary>
        /// <param name="xformFile">file name (without path)</param>
        /// <returns>xform</returns>
        public ScanPackHelper.Xform_3d_type GetXformFromFile(string xformFile)
        {
            // init with identity matrix
            ScanPackHelper.Xform_3d_type currentXform = KinematicsHelper.IDENTITY_XFORM;

            // Unlike the galvo threshold methods, a missing file here is an error (see the else
            // branch). The identity matrix it starts from is only visible if the file holds no
            // elements at all, because any missing element throws.
            xformFile = Path.Combine(this.GetScannerDataFolder(), xformFile);
            if (File.Exists(xformFile))
            {
                XmlDocument localDoc = new XmlDocument();
                localDoc.Load(xformFile);

                try
                {
                    // Each entry is the first element with that tag anywhere in the document. A
                    // missing tag gives a null node and ends up as InvalidOperationException; a
                    // value that cannot be parsed throws FormatException and leaves the method.
                    currentXform.Xx = float.Parse(localDoc.GetElementsByTagName("Xx")[0].InnerText);
                    currentXform.Yx = float.Parse(localDoc.GetElementsByTagName("Yx")[0].InnerText);
                    currentXform.Zx = float.Parse(localDoc.GetElementsByTagName("Zx")[0].InnerText);
                    currentXform.Dx = float.Parse(localDoc.GetElementsByTagName("Dx")[0].InnerText);
                    currentXform.Xy = float.Parse(localDoc.GetElementsByTagName("Xy")[0].InnerText);
                    currentXform.Yy = float.Parse(localDoc.GetElementsByTagName("Yy")[0].InnerText);
                    currentXform.Zy = float.Parse(localDoc.GetElementsByTagName("Zy")[0].InnerText);
                    currentXform.Dy = float.Parse(localDoc.GetElementsByTagName("Dy")[0].InnerText);
                    currentXform.Xz = float.Parse(localDoc.GetElementsByTagName("Xz")[0].InnerText);
                    currentXform.Yz = float.Parse(localDoc.GetElementsByTagName("Yz")[0].InnerText);
                    currentXform.Zz = float.Parse(localDoc.GetElementsByTagName("Zz")[0].InnerText);
                    currentXform.Dz = float.Parse(localDoc.GetElementsByTagName("Dz")[0].InnerText);
                }
                catch (NullReferenceException)
                {
                    throw new InvalidOperationException(Properties.Resources.DaltaNixCalIncomplete);
                }
            }
            else
            {
                // The caller gets an exception rather than the identity matrix when the file is
                // absent.
                throw new InvalidOperationException(Properties.Resources.DaltaNixCalFilesDoNotExist);
            }
            return currentXform;
        }

        /// <summary>
        /// Returns null when there is no scanner data folder or no AppOptions.xml in it, so callers
        /// must handle null. Any failure while reading or deserializing is logged, and a default
        /// AppOptions is returned instead.
        /// </summary>
        public AppOptions LoadAppOptionsFromFile()
        {
            AppOptions appOptions = null;
            try
            {
                // Taking optionsLock keeps this read from overlapping SaveAppOptionsToFile on the
                // same object. The early returns inside release the lock when they leave the
                // block.
                lock (optionsLock)
                {
                    String dataFolder = GetScannerDataFolder();
                    if (string.IsNullOrEmpty(dataFolder))
                    {
                        return null;
                    }

                    String filename = Path.Combine(dataFolder, "AppOptions.xml");
                    if (!File.Exists(filename))
                    {
                        return null;
                    }

                    var xml = new XmlSerializer(typeof(AppOptions));
                    using (StreamReader reader = new StreamReader(filename))
                    {
                        appOptions = (AppOptions)xml.Deserialize(reader);
                    }
                }
            }
            catch
            {
                appOptions = new AppOptions();
                OnLogEvent(this, new LogEventArgs(Properties.Resources.AppOptionsCouldNotBeLoaded, EventsMsgType.Error));
            }

            return appOptions;
        }

        /// <summary>
        /// Copies each file to the controller's home path, reading it by bare name from
        /// sourceFolder, and returns true only if every copy is confirmed. failedFiles is never
        /// null: for a null list it is empty and the result is true. Example: with three files
        /// where the second copy returns an error, the result is false and failedFiles holds only
        /// the second file's name.
        /// </summary>
        private bool CopyAndVerifyFilesOnScanner(List<string> fileNames, string sourceFolder, uint signatureUpdate, out List<string> failedFiles)
        {
            failedFiles = new List<string>();
            if (fileNames == null)
            {
                return true;
            }
            string remotePath = GetScannerInfoAugmented().m_LaserPathHome;

            foreach (var file in fileNames)
            {
                // The folder part of each entry is dropped, so every file has to be in
                // sourceFolder under its own name.
                string localFileName = System.IO.Path.GetFileName(file);
                // DeleteFile is called with the bare name before the copy, and again after a
                // failed check, so a leftover file of that name on the controller cannot pass as a
                // successful copy.
                DeleteFile(localFileName);
                var rc = (SPK_RC)ScanPackLib.spk_copy_file_signature_update(Sdh, localFileName, sourceFolder, remotePath, CopyDirection.PUT, signatureUpdate);
                // A copy counts as done only when the library reports OK and a follow-up check
                // finds the file on the controller. Both conditions must hold.
                var copyVerification = rc == SPK_RC.OK && IsFileExistsOnScanner(localFileName);
                if (!copyVerification)
                {
                    DeleteFile(localFileName);
                    Logger.TraceError(this, nameof(CopyAndVerifyFilesOnScanner), Logger.EventID.ActionFailed, $"File '{localFileName}' is not present on the scan controller after copy, {ScanPackFailedMessage(rc)}");
                    failedFiles.Add(localFileName);
                }
            }

            return failedFiles.Count == 0;
        }

        /// <summary>
        /// Reports all failed file names in one user-visible error event, one name per line. A null
        /// or empty list produces no event.
        /// </summary>
        private void LogFilesFailedToReachScanner(List<string> failedFiles)
        {
            if (failedFiles == null || failedFiles.Count == 0)
            {
                return;
            }
            var failedFilesList = string.Join(Environment.NewLine, failedFiles);
            var failedFilesMessage = string.Format(Properties.Resources.FilesFailedToReachScanner, failedFilesList);
            OnLogEvent(this, new LogEventArgs(failedFilesMessage, EventsMsgType.Error));
        }

        /// <summary>
        /// Sends limit files from the Temp subfolder of the accessible folder and then updates the
        /// monitor definition if one is given. The returned list holds the names that failed in
        /// both steps.
        /// </summary>
        public List<string> SendJobLimitFilesToController(List<string> toBeSentToTheController, string jobName, MonitorDef.MonitorDefJob monitorDefJob)
        {
            // We can send job monitoring file to controller too
            // Copy files to signal data path
            string limitFilesFolder = Path.Combine(MainForm.GetAccessibleFolder(), "Temp\\");

            // Names with no local file in the Temp folder are skipped without a trace, so they
            // never appear in the returned failure list.
            var filesToCopyToStorage = toBeSentToTheController.Where(f => File.Exists(Path.Combine(limitFilesFolder, f))).ToList();

            var allFilesOk = CopyAndVerifyFilesOnScanner(filesToCopyToStorage, limitFilesFolder, 0, out var failedFiles);

            // The local copies are deleted whether or not their transfer succeeded, so failed
            // files have to be generated again before another attempt.
            foreach (var file in filesToCopyToStorage)
            {
                File.Delete(Path.Combine(limitFilesFolder, file));
            }
            if (!allFilesOk)
            {
                LogFilesFailedToReachScanner(failedFiles);
            }

            if (monitorDefJob != null)
            {
                // Validation uses the signal data folder. Its result is not used here, and any
                // failures from the monitor definition update are added after the limit-file
                // failures.
                monitorDefJob.Validate(MainForm.GetSignalDataFolder());
                failedFiles.AddRange(UpdateJobMonitorDefFileOnController(monitorDefJob));
            }

            return failedFiles;
        }

        /// <summary>
        /// Fetches the controller's MonitorDef.xml into a fresh temporary folder, merges the new
        /// job settings into it, writes it back locally and copies it to the controller. Exceptions
        /// are logged, not thrown, and the list of failed names is returned.
        /// </summary>
        public List<string> UpdateJobMonitorDefFileOnController(MonitorDef.MonitorDefJob monitorDefJoNew)
        {
            var failedFiles = new List<string>();
            try
            {
                var monitorDefFileName = "MonitorDef.xml";
                string folder = CreateTemporaryFolder();
                // The folder and file name are joined by plain concatenation, so this relies on
                // the path from CreateTemporaryFolder ending with a separator.
                var monitorDefPathLocalScanner = folder + monitorDefFileName;

                // If the controller has no readable MonitorDef.xml, the flag tells the merge not
                // to read a local copy, and the result is built from the new job definition alone.
                var screMonitorDefExists = CopyFileFromScanner(monitorDefFileName, folder) == SPK_RC.OK;
                var monitorDef = MonitorDefXmlSerializer.BuildMergedMonitorDef(monitorDefPathLocalScanner, screMonitorDefExists, monitorDefJoNew);
                MonitorDefXmlSerializer.WriteMonitorDefFile(monitorDef, monitorDefPathLocalScanner);

                // failedFiles is replaced by the list from the copy. If an exception occurs before
                // this line, the empty list created at the top is returned.
                var monitorDefCopiedSuccessfully = CopyAndVerifyFilesOnScanner(new List<string> { monitorDefFileName }, folder, 0, out failedFiles);
                if (!monitorDefCopiedSuccessfully)
                {
                    OnLogEvent(this, new LogEventArgs(Properties.Resources.SendLaserMonitorConfigurationToScannerFailed, EventsMsgType.Error));
                    LogFilesFailedToReachScanner(failedFiles);
                }

                // The temporary folder is removed recursively, together with the merged file
                // written into it.
                Directory.Delete(folder, true);

            }
            catch (Exception exc)
            {
                OnLogEvent(this, new LogEventArgs(exc.Message, EventsMsgType.Error));
            }
            return failedFiles;
        }

        /// <summary>
        /// Sends a stored-job set to the controller: it merges with any job definition already
        /// there, gets user consent, clears old dump files, copies the new files and calls Start.
        /// It returns false without copying anything if the user cancels a prompt, and otherwise
        /// returns whether every copy was confirmed, with failedFiles naming the failed files.
        /// </summary>
        internal bool SendStoredJobToScanner(List<JobToSend> jobsToSendDescription,
            StoredJobs.StoredJobsXmlConfiguration storedJobsXmlConfiguration, string vectorDumpFolder,
            StoredJobs.StoredJobsOperationContext storedJobsOperationContext, out List<string> failedFiles)
        {
            failedFiles = new List<string>();
            var jobDefExist = false;
            var jobsToSend = new List<JobToSend>();
            var oldExistingVdfFilesConfiguration = new List<JobToSend>();
            StoredJobs.StoredJobsXmlConfiguration oldStoredJobsXmlConfiguration = null;

            var jobDefFileOnScanner = IsFileExistsOnScanner("JobDef.xml");
            if (jobDefFileOnScanner)
            {
                // A JobDef.xml that exists but cannot be copied or parsed counts as absent, and
                // its old file list and configuration stay empty and null.
                jobDefExist = GetInformationFromJobDef(out oldExistingVdfFilesConfiguration, out oldStoredJobsXmlConfiguration);
                if (jobDefExist)
                {
                    // When the old definition is readable, the jobs already on the controller and
                    // the new ones are combined into the list that goes into the new JobDef.xml.
                    jobsToSend = StoredJobs.StoredJobsHelper.CombineJobsToSendLists(oldExistingVdfFilesConfiguration, jobsToSendDescription);
                }
            }

            // Taken whenever no usable old definition was read, so the new job list is then
            // written alone.
            if (!jobDefFileOnScanner || (jobDefFileOnScanner && !jobDefExist))
            {
                jobsToSend = jobsToSendDescription;
            }

            // The configuration comparison and prompt run only when an old definition was read; a
            // negative answer ends the method before anything on the controller changes.
            if (jobDefExist && !StoredJobs.StoredJobsHelper.CompareAndPromptUserStoredJobsConfigurationChanges(oldStoredJobsXmlConfiguration, storedJobsXmlConfiguration, storedJobsOperationContext))
            {
                return false;
            }


            // index property defines a job pick order. Changed index property order does not change jobs config files. However,
            // file at the top of the vdf file list is automatically sent at position 1.
            jobsToSend = jobsToSend.OrderBy(j => j.Index).ToList();

            // Writes jobdef.xml locally
            string localJobDefFile = StoredJobs.StoredJobsHelper.WriteJobDefFile(jobsToSend, storedJobsXmlConfiguration, vectorDumpFolder);

            List<string> toSendToScannerStorage = new List<string>();
            toSendToScannerStorage.Add(localJobDefFile);
            // These configuration files, together with the JobDef.xml just written, are copied
            // from vectorDumpFolder by bare name, so they must all be there.
            toSendToScannerStorage.Add(storedJobsXmlConfiguration.InitFileName);
            toSendToScannerStorage.Add(storedJobsXmlConfiguration.ResetFedbackFileName);
            toSendToScannerStorage.Add(storedJobsXmlConfiguration.InvalidCommandFeedbackFileName);

            // check enum file if it should be sent as well -OTF fstp non-vector fb
            string enumFile = FieldbusFileIO.FIELDBUS_STATUSES_FILE_PATH;
            // The fieldbus status file is added only when its path is set.
            if (!string.IsNullOrEmpty(enumFile))
            {
                toSendToScannerStorage.Add(enumFile);
            }

            // The disk-space check covers the configuration files listed so far and the new jobs.
            // The out rc is passed to the prompt so it can report a library error when the check
            // itself failed.
            var diskSpaceCheckResult = StoredJobs.StoredJobsHelper.EnoughDiskSpaceAvailableOnScanner(toSendToScannerStorage, jobsToSendDescription, out var rc);
            if (!ScannerDiskSpaceHelper.PromptUserToProceedWithDiskSpaceCheckResult(diskSpaceCheckResult, rc, Properties.Resources.StoredJobsNotEnoughDiskSpace, Properties.Resources.StoredJobsUnableToCheckDiskSpace, Properties.Resources.StoredJobsUnableToCheckDiskSpaceSpkError, storedJobsOperationContext?.DialogOwner))
            {
                return false;
            }

            if (!StoredJobs.StoredJobsHelper.ShowConfigurationFileSizeMeasurement(jobsToSendDescription, storedJobsOperationContext))
            {
                return false;
            }

            // Built from the dump files of the old definition and the new jobs. Everything on the
            // controller with a .vdf or .xyz extension, or named jobdef.xml, that is not in this
            // list is deleted before the copy starts.
            var filesToKeep = StoredJobs.StoredJobsHelper.CollectFilesToKeepOnScanner(oldExistingVdfFilesConfiguration, jobsToSendDescription);

            ClearVectorDumpFilesExcept(filesToKeep);

            // Only the new jobs' dump files are added. Files already on the controller that are
            // kept are not sent again.
            toSendToScannerStorage.AddRange(jobsToSendDescription.Select(jobToSend => jobToSend.FileName));

            // sends one file at the time
            var allFilesOk = CopyAndVerifyFilesOnScanner(toSendToScannerStorage, vectorDumpFolder, 0, out failedFiles);
            if (!allFilesOk)
            {
                LogFilesFailedToReachScanner(failedFiles);
            }

            // Start is called after the copy attempt even when some files failed.
            Start();

            return allFilesOk;
        }

        /// <param name="configuredVdfFiles">empty list if this method return false</param>
        /// <param name="storedJobsXmlConfiguration">null if this method return false</param>
        /// <returns>returns false if the job def file does not exist, is corrupt or the reading of serialized content fails</returns>
        private bool GetInformationFromJobDef(out List<JobToSend> configuredVdfFiles, out StoredJobs.StoredJobsXmlConfiguration storedJobsXmlConfiguration)
        {
            // The outputs are set first, so callers get an empty list and null whenever the method
            // returns false.
            configuredVdfFiles = new List<JobToSend>();
            storedJobsXmlConfiguration = null;

            var jobDefExist = false;

            // On success remoteFileName is the local path of the copied JobDef.xml inside its own
            // temporary folder. On failure it is empty and the folder has already been removed.
            var rc = CopyFileFromScanner("JobDef.xml", out string remoteFileName);
            jobDefExist = rc == SPK_RC.OK;

            // parse jobdef.xml file if successfully copied
            if (jobDefExist)
            {
                if (StoredJobs.StoredJobsHelper.ParseJobDefXml(remoteFileName, out configuredVdfFiles, out storedJobsXmlConfiguration))
                {
                    jobDefExist = true;
                }
                else
                {
                    jobDefExist = false;
                }
            }

            // delete temp folder, with file and folder, no matter what was the outcome
            DeleteLocalJobDefDirectory(remoteFileName);

            return jobDefExist;
        }

        /// <summary>
        /// Deletes the whole folder that contains the given file, recursively, so it may only be
        /// given a file that sits in a folder created just for it. A null or empty path does
        /// nothing.
        /// </summary>
        internal void DeleteLocalJobDefDirectory(string localJobDef)
        {
            if (string.IsNullOrEmpty(localJobDef))
            {
                return;
            }

            var localJobDefFolder = Path.GetDirectoryName(localJobDef);
            if (Directory.Exists(localJobDefFolder))
            {
                Directory.Delete(localJobDefFolder, true);
            }
        }

        /// <summary>
        /// Copies a controller file into a new temporary folder and returns its local path through
        /// the out parameter. On success the caller owns the folder and must delete it; on failure
        /// the folder is deleted here and the path is empty.
        /// </summary>
        internal SPK_RC CopyFileFromScanner(string fileName, out string localFilePath)
        {
            string temporaryFolder = CreateTemporaryFolder();

            // Concatenated without a separator, which relies on the temporary folder path ending
            // with one, as the two-argument overload is also given the same folder.
            var localFileName = temporaryFolder + fileName;
            var rc = CopyFileFromScanner(fileName, temporaryFolder);
            if (rc != SPK_RC.OK)
            {
                Directory.Delete(temporaryFolder);
                localFilePath = string.Empty;
                return rc;
            }
            localFilePath = localFileName;
            return rc;
        }

        /// <summary>
        /// The reasoning is that the Point And Shoot NON-Vector and OTF processing is handled by the ISM and does not
        /// require the SRE. In these cases we don't need to split jobs into PRC and SRE jobs.
        /// </summary>
        /// <param name="groupName">Name of group to check.</param>
        /// <param name="jobType">Job type (e.g. OTF, default...)</param>
        /// <param name="sequential">Unused parameter. OTF script can define sequential job. However ISM does not generate
        /// state machine and thus Guide_On, Guide_Off options are expected to be provided at start/end of a script
        /// In this particular case jobType is OTF and sequential is True.</param>
        private bool ShouldGenerateGuideAndSM(string groupName, JobType jobType, bool sequential)
        {
            // Returns false for the guide and focus groups with every job type. FULL_JOB is also
            // excluded for PointAndShoot and for any other type, but not for OnTheFly. Example:
            // groupName FULL_JOB gives true for OnTheFly and false for PointAndShoot. The
            // sequential argument has no effect on the result.
            switch (jobType)
            {
                case JobType.OnTheFly:
                    {
                        return groupName != GUIDE_ON
                               && groupName != GUIDE_OFF
                               && groupName != FOCUS_ON
                               && groupName != FOCUS_OFF;
                    }
                case JobType.PointAndShoot:
                    {
                        return groupName != GUIDE_ON
                               && groupName != GUIDE_OFF
                               && groupName != FOCUS_ON
                               && groupName != FOCUS_OFF
                               && groupName != FULL_JOB;
                    }
                default:
                    {
                        return groupName != GUIDE_ON
                               && groupName != GUIDE_OFF
                               && groupName != FOCUS_ON
                               && groupName != FOCUS_OFF
                               && groupName != FULL_JOB;
                    }
            }
        }

        /// <summary>
        /// Loads the jobs definition XML file (JobDef.xml) from the scanner.
        /// </summary>
        public void LoadJobDef(ref Dictionary<int, JobDefDataEntry> dataEntries, ref List<string> jobDefInfo)
        {
            // Fills jobDefInfo and dataEntries from the controller's JobDef.xml. When the file is
            // not on the controller, both collections stay as they were.
            String jobDefFileName = "JobDef.xml";
            if (IsFileExistsOnScanner(jobDefFileName) == false)
            {
                return;
            }

            string temporaryFolder = Path.Combine(MainForm.GetAccessibleFolder(), "Temp");
            // The return code of the copy is ignored. If the copy fails, loading the missing file
            // throws inside the try and is logged.
            CopyFileFromScanner(jobDefFileName, temporaryFolder);
            // From here the variable holds the path of the copied file, not the folder. It is the
            // path deleted at the end.
            temporaryFolder = Path.Combine(temporaryFolder, jobDefFileName);

            // Load the JobDef and check OK.
            try
            {
                XmlDocument jobDef = new XmlDocument();
                jobDef.Load(temporaryFolder);

                XmlNodeList UserName = jobDef.GetElementsByTagName("DaltaNixUserName");
                XmlNodeList UserLevel = jobDef.GetElementsByTagName("DaltaNixUserLevel");
                XmlNodeList CompName = jobDef.GetElementsByTagName("ComputerName");
                XmlNodeList BypassSecStatus = jobDef.GetElementsByTagName("SecurityBypassed");

                XmlNodeList ExecModeXnl = jobDef.GetElementsByTagName("Sequential");
                XmlNodeList StateXnl = jobDef.GetElementsByTagName("State");

                // jobDefInfo is added to, not cleared. The first four elements are required: a
                // missing one gives a null node, the NullReferenceException is caught and logged,
                // and the entries already added remain.
                jobDefInfo.Add(UserName[0].InnerText);
                jobDefInfo.Add(UserLevel[0].InnerText);
                jobDefInfo.Add(CompName[0].InnerText);
                jobDefInfo.Add(BypassSecStatus[0].InnerText);

                var strSavedJobsType = string.Empty;
                // Execution mode and state are optional. Each adds an empty string when missing or
                // when the value cannot be parsed, so jobDefInfo always gets six entries once the
                // four required ones are read.
                if (ExecModeXnl.Count > 0 &&
                    StoredJobs.StoredJobsXmlConfiguration.ParseStrToSavedJobsTypeEnum(ExecModeXnl[0].InnerText, out StoredJobsType storedJobsType))
                {
                    strSavedJobsType = StoredJobs.StoredJobsExecutionModeHelper.ToDisplayString(StoredJobs.StoredJobsExecutionModeHelper.FromStoredJobsType(storedJobsType));
                }
                jobDefInfo.Add(strSavedJobsType);

                var strState = string.Empty;
                if (StateXnl.Count > 0)
                {
                    strState = StoredJobs.StoredJobsStateHelper.ToDisplayString(StateXnl[0].InnerText);
                }
                jobDefInfo.Add(strState);

                // GET DATA ENTRIES
                XmlNodeList dataEntriesXnl = jobDef.GetElementsByTagName("DataEntry");
                // dataEntries is cleared only after the header fields have been read, so a failure
                // in the header leaves the caller's earlier entries in place.
                dataEntries.Clear();
                foreach (XmlElement dataEntry in dataEntriesXnl)
                {
                    // Index and SignalMonitor are stored as hexadecimal text. Example: Index "0A"
                    // becomes key 10, and SignalMonitor "1F" is stored as the decimal string "31".
                    int index = Convert.ToInt32(dataEntry.GetElementsByTagName("Index")[0].InnerText, 16);
                    string groupName = dataEntry.GetElementsByTagName("GroupName")[0].InnerText;
                    string jobName = dataEntry.GetElementsByTagName("JobName")[0].InnerText;
                    string vdfFileName = dataEntry.GetElementsByTagName("FileName")[0].InnerText;
                    int signalMonitor = Convert.ToInt32(dataEntry.GetElementsByTagName("SignalMonitor")[0].InnerText, 16);

                    JobDefDataEntry jdde = new JobDefDataEntry();
                    jdde.GroupName = groupName;
                    jdde.JobName = jobName;
                    jdde.FileName = vdfFileName;
                    jdde.SignalMonitor = signalMonitor.ToString();
                    // A repeated index makes Dictionary.Add throw. The catch logs it, and the
                    // entries added before it remain.
                    dataEntries.Add(index, jdde);    // add the job file definition to the list
                }
                // END GET DATA ENTRIES
            }
            catch (Exception exc)
            {
                OnLogEvent(this, new LogEventArgs(exc.Message, EventsMsgType.Error));
            }
            // The copied file is deleted after parsing whether or not parsing succeeded.
            File.Delete(temporaryFolder);
        }


        /// <summary>
        /// Saves AppOptions as local XML file.
        /// </summary>
        /// <param name="appOptions"></param>
        public void SaveAppOptionsToFile(AppOptions appOptions)
        {
            // Serializes the options to AppOptions.xml in the scanner data folder under
            // optionsLock, indented and with no XML declaration. If the folder is unknown, nothing
            // is written. Errors, including a null appOptions, are logged and not thrown.
            try
            {
                lock (optionsLock)
                {
                    String dataFolder = GetScannerDataFolder();
                    if (string.IsNullOrEmpty(dataFolder))
                    {
                        return;
                    }
                    String filename = Path.Combine(dataFolder, "AppOptions.xml");
                    // The serializer is built from the runtime type, so a subclass of AppOptions
                    // is written with its own members.
                    var xml = new XmlSerializer(appOptions.GetType());
                    XmlWriterSettings settings = new XmlWriterSettings
                    {
                        Indent = true,
                        ConformanceLevel = ConformanceLevel.Auto,
                        OmitXmlDeclaration = true
                    };
                    using (XmlWriter writer = XmlWriter.Create(filename, settings))
                    {
                        xml.Serialize(writer, appOptions);
                    }
                }
            }
            catch (Exception exc)
            {
                OnLogEvent(this, new LogEventArgs(exc.Message, EventsMsgType.Error));
            }
        }



        /// <summary>
        /// Retrieves the heartbeat configuration from the scanner and
        /// parses it into an object.
        /// </summary>
        /// <returns>heartbeat configuration</returns>
        public HeartbeatConfigInformation GetHeartbeatConfigInformation()
        {
            // Without ScannerInfoAtInit there is no remote path and the result is null. If the
            // file cannot be copied, the defaults here (disabled, 1000, bit 16) are returned.
            bool enabled = false;
            int period = 1000;
            int outputBit = 16;

            if (ScannerInfoAtInit == null)
                return null;
            String remote_path = ScannerInfoAtInit.m_LaserPathHome;
            String local_path = Path.GetTempPath();

            if (CopyFile("heartbeatConfig.xml", local_path, remote_path, CopyDirection.GET) != SPK_RC.OK)
            {
                return new HeartbeatConfigInformation(enabled, period, outputBit);
            }

            // Path.GetTempPath returns a path ending with a separator, so simple concatenation
            // gives the full path of the copied file.
            string fileName = local_path + "heartbeatConfig.xml";
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            XmlReader xmlReader = XmlReader.Create(fileName, settings);

            // ReadStartElement consumes the opening HeartbeatConfig tag. The loop then reads the
            // child elements by name until it meets the closing tag or any node with another name,
            // and values not reached keep their defaults.
            xmlReader.ReadStartElement("HeartbeatConfig");

            bool finishedReading = false;
            while (!finishedReading)
            {
                xmlReader.Read();

                switch (xmlReader.Name)
                {
                    case "HeartbeatConfig":
                        if (xmlReader.NodeType == XmlNodeType.EndElement)
                            finishedReading = true;
                        break;
                    case "Enabled":
                        // The value is read as an integer and then turned into a bool, so "0"
                        // gives false and any other whole number, such as "1", gives true.
                        enabled = Convert.ToBoolean(Convert.ToInt32(xmlReader.ReadElementContentAsString()));
                        break;
                    case "Period":
                        period = Convert.ToInt32(xmlReader.ReadElementContentAsString());
                        break;
                    case "OutputBit":
                        outputBit = Convert.ToInt32(xmlReader.ReadElementContentAsString());
                        break;
                    default:
                        finishedReading = true;
                        break;
                }

            }

            xmlReader.Close();
            // The local copy is deleted only after a full read. An exception while parsing leaves
            // the method before this line.
            File.Delete(fileName);

            return new HeartbeatConfigInformation(enabled, period, outputBit);
        }

        /// <summary>
        /// Checks if heartbeat is enabled on the scanner.
        /// </summary>
        /// <returns>True if enabled</returns>
        public bool GetHeartBeatEnabled()
        {
            // A null configuration, which happens when the scanner was not initialized, counts as
            // disabled.
            return GetHeartbeatConfigInformation()?.Enabled ?? false;
        }

        /// <summary>
        /// Retrieves the scanner model file name from the calibration file.
        /// </summary>
        /// <returns>model file nem or empty string</returns>
        public string GetScannerModelFileName()
        {
            // Returns an empty string when Calibration_1.xml is missing or cannot be read, and
            // null when the file has no CadFileName element. If the element appears more than
            // once, the last one wins.
            string fileName = Path.Combine(this.GetScannerDataFolder(), "Calibration_1.xml");
            if (!File.Exists(fileName))
            {
                return "";
            }

            String modelFileName = null;

            try
            {
                using (XmlReader reader = XmlReader.Create(fileName))
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == "CadFileName")
                        {
                            // Moves from the element to its content node, whose Value is the file
                            // name text.
                            reader.Read();
                            modelFileName = reader.Value;
                        }
                    }
                }
            }
            catch (Exception ex) when ((ex is XmlException) || (ex is IOException))
            {
                OnLogEvent(this, new LogEventArgs(ex.Message, EventsMsgType.Error));
                return "";
            }

            return modelFileName;
        }

        /// <summary>
        /// Retrieves calibration data from calibration file
        /// </summary>
        public void GetScannerCalibration(out float FocalPlane2Lens,
                                          out float Lens2Pupil,
                                          out float ApertureDiameter,
                                          out float FocalLength)
        {
            // The out values start as sentinels, -1 for the three distances and 0 for the focal
            // length. Any element absent from Calibration_1.xml, or a missing file, leaves its
            // sentinel for the caller to detect.
            String fileCal = Path.Combine(GetScannerDataFolder(), "Calibration_1.xml");

            FocalPlane2Lens = -1.0f;
            Lens2Pupil = -1.0f;
            ApertureDiameter = -1.0f;
            FocalLength = 0.0f;

            if (!File.Exists(fileCal))
            {
                return;
            }
            using (XmlReader calReader = XmlReader.Create(fileCal))
            {
                while (calReader.Read())
                {
                    if (calReader.NodeType == XmlNodeType.Element)
                    {
                        // Each matching element's next node is parsed as a float. A later
                        // duplicate overwrites an earlier value, and text that is not a number
                        // throws FormatException to the caller.
                        if (calReader.Name == "FocalPlane2Lens")
                        {
                            calReader.Read();
                            FocalPlane2Lens = float.Parse(calReader.Value);
                        }
                        else if (calReader.Name == "Lens2Pupil")
                        {
                            calReader.Read();
                            Lens2Pupil = float.Parse(calReader.Value);
                        }
                        else if (calReader.Name == "ApertureDiameter-mm")
                        {
                            calReader.Read();
                            ApertureDiameter = float.Parse(calReader.Value);
                        }
                        else if (calReader.Name == "LensFocalLength-mm")
                        {
                            calReader.Read();
                            FocalLength = float.Parse(calReader.Value);
                        }
                    }
                } //  while
            }
        }

        /// <summary>
        /// Create a local vector dump file (VDF) so that users can send it to the scanner
        /// </summary>
        public void OpenVectorDumpFile(string fileName, bool runPrepareForProcessingVdfOutput, bool includeXYZ = false)
        {
            // The .vdf extension is added here, so callers pass the name without an extension. It
            // is closed with CloseVectorDumpFile, which needs the same includeXYZ value so the
            // point file is closed too.
            ScanPackLib.spk_open_vector_dump_file(Sdh, fileName + ".vdf");

            if (includeXYZ)
            {
                ScanPackLib.spk_open_point_dump_file(Sdh, fileName + ".xyz");
            }

            if (runPrepareForProcessingVdfOutput)
            {
                // Runs after the dump files are opened.
                this.PrepareForProcessingVdf();
            }
        }

        public bool PrepareForProcessingVdf()
        {
            // Calls ParkAt with the origin point and false, returning its result.
            return this.ParkAt(devDept.Geometry.Point3D.Origin, false);
        }

        /// <summary>
        /// Closes local vector dump file opened with OpenVectorDumpFile
        /// </summary>
        public void CloseVectorDumpFile(bool includeXYZ = false)
        {
            // The point dump file is closed before the vector dump file, the reverse of the order
            // in OpenVectorDumpFile.
            if (includeXYZ)
            {
                ScanPackLib.spk_close_point_dump_file(Sdh);
            }
            ScanPackLib.spk_close_vector_dump_file(Sdh);
        }
        public void OpenPointDumpFile(string fileName)
        {
            // Uses the binary point-dump call with the .xyz extension added. It is paired with
            // ClosePointDumpFile, not with the non-binary close in CloseVectorDumpFile.
            ScanPackLib.spk_open_point_dump_file_bin(Sdh, fileName + ".xyz");
        }

        public void ClosePointDumpFile()
        {
            ScanPackLib.spk_close_point_dump_file_bin(Sdh);
        }
        /// <summary>
        /// Initializes the scanner.
        /// Runs in a separate thread.
        /// </summary>
        public SPK_RC InitScanner()
        {
            // ScannerInitializing is true from here until the background thread has waited for the
            // FIFO to empty. The library result is returned at once without waiting.
            ScannerInitializing = true;
            var result = (SPK_RC)ScanPackLib.InitScanner(Sdh);
            if (result != SPK_RC.OK)
            {
                // A failed init is only logged. The wait thread still starts and clears
                // ScannerInitializing when its wait returns.
                Logger.TraceError(this, nameof(InitScanner), Logger.EventID.ActionFailed, "InitScanner Failed, " + ScanPackFailedMessage(result));
            }

            Thread initScannerThread = new Thread(new ThreadStart(delegate
            {
                this.WaitForFIFOToBeEmpty(true);
                ScannerInitializing = false;
                return;
            }));
            initScannerThread.Name = "Wait for Scanner Initialization To Finish";
            // As a background thread, the wait does not keep the process alive on exit.
            initScannerThread.IsBackground = true;
            initScannerThread.Start();
            return result;
        }

        /// <summary>
        /// Deletes Hcube and Mono files associated with a given training.
        /// </summary>
        /// <param name="tobeCleared">training Ids to be cleared</param>
        public void ClearTraining(List<string> tobeCleared)
        {
            // For each non-empty name, removes the file of that name on the controller and the
            // local file of the same name in the signal data folder. The controller's return code
            // is not checked, and null or empty names are skipped.
            tobeCleared.ForEach(s =>
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        ScanPackLib.spk_scanner_file_remove(Sdh, s);
                        string filePath = Path.Combine(MainForm.GetSignalDataFolder(), s);
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Deletes vdf files on remote scanner controller
        /// </summary>
        /// <returns>True if succeeded</returns>
        public bool ClearVectorDumpFiles()
        {
            // With an empty keep list, every .vdf, .xyz and jobdef.xml file on the controller is
            // deleted.
            return ClearVectorDumpFilesExcept(new List<string>());
        }

        /// <summary>
        /// Deletes vdf files on remote scanner controller except the ones in the vdfFilesToKeep
        /// </summary>
        /// <param name="namesOfFilesToKeep">Names of the file to keep on remote scanner controller</param>
        /// <returns>True if succeeded</returns>
        public bool ClearVectorDumpFilesExcept(List<string> namesOfFilesToKeep)
        {
            // A null keep list is treated as empty, so everything that matches is deleted.
            if (namesOfFilesToKeep == null)
            {
                namesOfFilesToKeep = new List<string>();
            }
            bool keepSome = namesOfFilesToKeep.Count > 0;
            bool success = true;
            string fileName;

            ScanPackLib.ScannerFileBag fileBag = new ScanPackLib.ScannerFileBag();
            // Passed unchanged as the size argument of the file-list call; cntFiles receives how
            // many entries were filled.
            uint cbFileBag = 100;
            uint cntFiles = 0;

            var rc = (SPK_RC)ScanPackLib.spk_scanner_file_list(Sdh, ref fileBag, cbFileBag, ref cntFiles);
            if (rc != SPK_RC.OK)
            {
                Logger.TraceError(this, nameof(ClearVectorDumpFilesExcept), Logger.EventID.ActionFailed, "ClearVectorDumpFilesExcept Failed, " + ScanPackFailedMessage(rc));
                success = false;
            }
            else
            {
                for (int i = 0; i < cntFiles; i++)
                {
                    fileName = fileBag.scanner_file[i].name;

                    // The extension and name test ignores case, but the keep-list check is an
                    // exact, case-sensitive string match. Example: "Part.VDF" on the controller
                    // matches the test and is deleted even if the keep list has "part.vdf".
                    if (fileName.ToLower().EndsWith(".xyz") || fileName.ToLower().EndsWith(".vdf") || fileName.ToLower() == "jobdef.xml")
                    {
                        if (!keepSome || !namesOfFilesToKeep.Contains(fileName))
                        {
                            Logger.TraceError(this, nameof(ClearVectorDumpFilesExcept), Logger.EventID.Information, "Deleting " + fileName);

                            rc = (SPK_RC)ScanPackLib.spk_scanner_file_remove(Sdh, fileName);
                            if (rc != SPK_RC.OK)
                            {
                                Logger.TraceError(this, nameof(ClearVectorDumpFilesExcept), Logger.EventID.ActionFailed, "ClearVectorDumpFilesExcept Failed, " + ScanPackFailedMessage(rc));
                                // A failed delete marks the result false, but the loop goes on
                                // with the remaining files.
                                success = false;
                            }
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Wraps a single file for SaveFilesToScanner with the same defaults, including
        /// signatureUpdate 1.
        /// </summary>
        internal bool SaveFileToScanner(string file, string path, string remotePath = "", uint signatureUpdate = 1)
        {
            var files = new List<string>
            {
                file
            };
            return SaveFilesToScanner(files, path, remotePath, signatureUpdate);
        }

        /// <summary>
        /// Saves local files to the scanner controller.
        /// </summary>
        /// <param name="filePaths">File paths.</param>
        /// <param name="path">Root path of the given files.</param>
        /// <param name="remotePath">Path to the remote scanner controller.  If not
        ///                          specified then home path is used.</param>
        /// <param name="signatureUpdate">value to be used for signatureUpdate in the copy.</param>
        /// <returns>True if succeeded</returns>
        public bool SaveFilesToScanner(List<string> filePaths, string path, string remotePath = "", uint signatureUpdate = 1)
        {
            // Copies each file to the controller by bare name from the local folder path and
            // returns false if any copy fails. Unlike CopyAndVerifyFilesOnScanner, it does not
            // check that the file is present afterwards or delete earlier copies first.
            bool success = true;
            // An empty remotePath means the controller's home path, and the literal "config" means
            // its configuration path. Any other value is used as given.
            if (String.IsNullOrEmpty(remotePath)) { remotePath = ScannerInfoAtInit.m_LaserPathHome; }
            else if (remotePath == "config") { remotePath = ScannerInfoAtInit.m_LaserPathConfiguration; }

            foreach (var filePath in filePaths)
            {
                String filename = Path.GetFileName(filePath);
                var rc = (SPK_RC)ScanPackLib.spk_copy_file_signature_update(Sdh, filename, path, remotePath, CopyDirection.PUT, signatureUpdate);
                if (rc != SPK_RC.OK)
                {
                    Logger.TraceError(this, nameof(SaveFilesToScanner), Logger.EventID.ActionFailed, $"spk_copy_file Failed, {ScanPackFailedMessage(rc)}");
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Creates a reboot file in temporary folder, sends it to SPC and removes it then.
        /// </summary>
        public void Reboot()
        {
            // Writes a small file named reboot, sends it to the controller's configuration path
            // and then deletes it locally. Exceptions are logged and not thrown.
            try
            {
                string fileNameReboot = @"reboot";
                string text = @"reboot";

                // The local folder is built from the machine-level SPK_DATA_DIR environment
                // variable.
                string path = Environment.GetEnvironmentVariable("SPK_DATA_DIR", EnvironmentVariableTarget.Machine) + ".\\";
                if (File.Exists(path + fileNameReboot))
                {
                    File.Delete(path + fileNameReboot);
                }
                using (FileStream fs = File.Create(path + fileNameReboot))
                {
                    fs.Write(Encoding.UTF8.GetBytes(text), 0, Encoding.UTF8.GetByteCount(text));
                    // The stream is closed before the send, so the file is complete on disk when
                    // it is copied. Disposing it again at the end of the using block has no
                    // further effect.
                    fs.Close();

                    List<string> filePaths = new List<string>();
                    filePaths.Add(fileNameReboot);

                    SaveFilesToScanner(filePaths, path, "config");

                    // The local file is removed after the send whatever the send returned.
                    if (File.Exists(path + fileNameReboot))
                    {
                        File.Delete(path + fileNameReboot);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.TraceError(this, nameof(Reboot), Logger.EventID.ActionFailed, "Reboot Failed, " + exc.Message);
            }
        }
        #endregion
    }
}
