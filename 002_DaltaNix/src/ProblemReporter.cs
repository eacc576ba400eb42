/*
 * Starts an external problem reporting utility in one of two ways, chosen by a capabilities XML
 * file in the utility's install folder. It either launches the utility as a separate process,
 * passing the current Sdh and optional exception text as command-line arguments, or it loads a
 * reporting assembly and calls it through dynamic binding. Before a report is started, logs are
 * saved and the background writers of the alignment object databases in open job windows are
 * flushed and stopped. Those writers are restarted on a worker thread after the spawned process
 * exits, at once if no process came back, or synchronously if getting the report threw.
 * ReportException also raises a fieldbus software-exception status while it runs and disconnects
 * any connected scan controller. problemReportRootPath is only assigned inside the
 * ProblemReportDllPath getter, so the capability check and the spawn path read whatever that
 * getter last stored.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using DaltaNix.ExternalControl.Fieldbus;
using FieldbusStatus = DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;

namespace DaltaNix
{
    internal class ProblemReporter
    {
        /// <summary>
        /// Both file names are appended directly to problemReportRootPath, so the root must end
        /// with a path separator.
        /// </summary>
        const string BRU_CAPABILITIES_FILE_NAME = "BRUCapabilities.xml";
        const string BRU_EXECUTABLE_FILE_NAME = "BugReportingUtility.exe";

        /// <summary>
        /// Set from outside this class; while it is null, CurrentSdh reports 0.
        /// </summary>
        internal static ScanPack scanPack;
        static string problemReportRootPath;
        static string problemReportDllPath;

        /// <summary>
        /// The first argument given to the utility and to the CreateProblemReport and
        /// CreateExceptionReport overloads; it is 0 when no scan pack is set.
        /// </summary>
        static uint CurrentSdh
        {
            get
            {
                if (scanPack == null)
                    return 0;
                else
                    return scanPack.Sdh;
            }
        }

        public static string ProblemReportDllPath
        {
            get
            {
                if (string.IsNullOrEmpty(problemReportDllPath))
                {
                    // The machine-level environment variable wins over the default folder. Its
                    // value is joined without adding a separator, so "D:\BRU" would give
                    // "D:\BRUProblemReport.dll".
                    problemReportRootPath = Environment.GetEnvironmentVariable("EVRARIA_BRU_ROOT", EnvironmentVariableTarget.Machine);
                    if (string.IsNullOrEmpty(problemReportRootPath))
                        problemReportRootPath = @"C:\Program Files\EVRARIA Photonics\Problem Reporting Utility\";

                    problemReportDllPath = problemReportRootPath + "ProblemReport.dll";
                    // Resetting to empty rather than caching a miss means every later read repeats
                    // the lookup until the DLL appears.
                    if (!System.IO.File.Exists(problemReportDllPath))
                        problemReportDllPath = String.Empty;
                }

                return problemReportDllPath;
            }
        }

        static bool IsBRUEXEArgumentCapable
        {
            get
            {
                bool bruExeArgumentCapable = false;
                // Read from disk on every access, so edits to the capabilities file take effect on
                // the next report.
                string bruCapabilitiesPath = problemReportRootPath + BRU_CAPABILITIES_FILE_NAME;
                try
                {
                    if (System.IO.File.Exists(bruCapabilitiesPath))
                    {
                        XPathDocument xDoc = new XPathDocument(bruCapabilitiesPath);
                        // A missing node, like a missing file, leaves the result false.
                        // ValueAsBoolean accepts the XML Schema boolean forms such as "true" and
                        // "1".
                        XPathNavigator exceptionInfoCapable = xDoc.CreateNavigator().SelectSingleNode("/Root/InvocableWithExceptionInformation");
                        bruExeArgumentCapable = exceptionInfoCapable != null ? exceptionInfoCapable.ValueAsBoolean : false;
                    }
                }
                catch (Exception e)
                {

                    // Any read or parse failure, including a node value that is not a valid
                    // boolean, escapes through GetProblemReport, where the callers restart the
                    // database writers before rethrowing.
                    throw new Exception($"The {bruCapabilitiesPath} file is corrupted. Fix, replace or delete it.", e);
                }

                return bruExeArgumentCapable;
            }
        }

        /// <summary>
        /// Quotes one argument so that the Windows command-line parser reads it back unchanged.
        /// Backslashes are counted and only written once the next character is known. Before a
        /// quote they are doubled plus one, before other characters they stay as they are, and at
        /// the end they are doubled so that the closing quote still ends the argument. Example:
        /// a\"b becomes "a\\\"b", and C:\dir\ becomes "C:\dir\\". Null is treated as empty and
        /// gives "".
        /// </summary>
        static string QuoteArgument(string value)
        {
            StringBuilder quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value ?? String.Empty)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (ch == '"')
                    quoted.Append('\\', backslashes * 2 + 1);
                else
                    quoted.Append('\\', backslashes);
                quoted.Append(ch);
                backslashes = 0;
            }
            quoted.Append('\\', backslashes * 2);
            quoted.Append('"');
            return quoted.ToString();
        }

        /// <summary>
        /// Returns null if the process can't be started; GetProblemReport still sets reportSpawned,
        /// so callers show no fallback dialog in that case.
        /// </summary>
        static Process SpawnProblemReport(uint currentSdh, Exception exception)
        {
            try
            {
                string fullPath = problemReportRootPath + BRU_EXECUTABLE_FILE_NAME;
                Process bruProcess = new Process();
                // With an exception, the utility gets three arguments: the Sdh, the message and
                // the full ToString text with the stack trace.
                if (exception == null)
                    bruProcess.StartInfo.Arguments = $"{currentSdh}";
                else
                    bruProcess.StartInfo.Arguments = $"{currentSdh} {QuoteArgument(exception.Message)} {QuoteArgument(exception.ToString())}";
                bruProcess.StartInfo.WorkingDirectory = problemReportRootPath;
                // Without the shell, FileName must be the full executable path, which is built
                // from the root folder.
                bruProcess.StartInfo.UseShellExecute = false;
                bruProcess.StartInfo.FileName = fullPath;
                bruProcess.StartInfo.CreateNoWindow = false;

                bruProcess.Start();
                return bruProcess;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Prefers spawning the executable when the capabilities file allows it. Otherwise it
        /// creates a ProblemReport.ProblemReport instance from the DLL by reflection. The return
        /// value is null when the process path was taken or when neither is available, and the out
        /// values let callers tell these cases apart.
        /// </summary>
        static dynamic GetProblemReport(Exception ex, out bool reportSpawned, out Process bruProcess)
        {
            dynamic problemReport = null;
            reportSpawned = false;
            bruProcess = null;

            if (IsBRUEXEArgumentCapable)
            {
                bruProcess = SpawnProblemReport(CurrentSdh, ex);
                reportSpawned = true;
            }
            else if (!String.IsNullOrEmpty(ProblemReportDllPath))
            {
                Type problemReportType = Assembly.LoadFrom(ProblemReportDllPath).GetType("ProblemReport.ProblemReport");
                problemReport = Activator.CreateInstance(problemReportType);
            }

            return problemReport;
        }

        static void DisplayCouldntStartProblemReporterDialog()
        {
            // When no DLL was found, a resource placeholder stands in for the path in the message.
            string problemReporterMessage = !String.IsNullOrEmpty(ProblemReportDllPath) ? ProblemReportDllPath : Properties.Resources.CouldntStartProblemReporterFormatNullPathReplacement;
            OperatorInputDialog.ShowOperatorInputDialog(
                false,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                String.Format(Properties.Resources.CouldntStartProblemReporterFormat, problemReporterMessage),
                null);
        }

        public static void ReportProblem()
        {
            try
            {
                SaveLogs();
                // Writers are stopped before the report is gathered and are restarted on every
                // path below.
                FlushAndStopAllAODatabases();
                bool reportSpawned;
                Process bruProcess;
                dynamic problemReport;
                try
                {
                    problemReport = GetProblemReport(null, out reportSpawned, out bruProcess);
                }
                catch
                {
                    // The restart runs synchronously here because no process exists to wait for;
                    // the rethrow reaches the outer catch, which shows the exception.
                    RestartAllAODatabaseWriters();
                    throw;
                }
                // Returns at once; with a null process the restart still happens, just without
                // waiting.
                RestartAllAODatabaseWritersAfterProcess(bruProcess);
                if (problemReport != null)
                {
                    try
                    {
                        // With dynamic dispatch, an older DLL that lacks this overload fails at
                        // run time with a binder exception, which triggers the parameterless
                        // retry.
                        problemReport.CreateProblemReport(CurrentSdh);
                    }
                    catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
                    {
                        //If the running BRU version is old, the CreateProblemReport invoked above could throw an exception because the above arguments don't exist. We assume that if this happens, the BRU version can't handle exception info, either.
                        problemReport.CreateProblemReport();
                    }

                    // Lets the WPF report window get keyboard input while it runs modeless inside
                    // this WinForms application.
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(problemReport.ReportWindow);
                }
                else if (!reportSpawned)
                {
                    DisplayCouldntStartProblemReporterDialog();
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <returns>Reference to the problem report object (dynamic)</returns>
        public static dynamic ReportException(Exception ex, bool reportFromDialog = false)
        {
            // Stays null unless the DLL path produced an object, and this value is what the method
            // returns.
            dynamic problemReport = null;
            try
            {
                // Cleared again after both blocks below, because each of them catches its own
                // failures.
                FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(FieldbusStatus.FieldbusStatusCodes.SoftwareException, true);

                MainForm mainForm = GetMainForm();
                // Deactivates the scan pack, disconnects the connected controller and logs an
                // error. Any failure in this step is swallowed so that reporting still goes ahead.
                if (mainForm != null && mainForm.ScanControllerConnected && mainForm.scanControllersWindow?.scanControllers1 != null)
                {
                    string controllerName = mainForm.scanControllersWindow.scanControllers1.ConnectedScannerName;
                    if (!string.IsNullOrEmpty(controllerName))
                    {
                        if (scanPack != null)
                            scanPack.SetActive(false);
                        mainForm.scanControllersWindow.scanControllers1.Disconnect(controllerName, false, false);
                        EventHelper.SyncFire(MainForm.LogEventMessage, Properties.Resources.UnhandledExceptionOccuredUnlockScanController, ThreeDScanning.EventsMsgType.Error);
                    }
                }
            }
            catch (Exception)
            {
            }

            try
            {
                bool errorFromError = false;
                if (!errorFromError || (errorFromError && reportFromDialog))
                {
                    // Reporting, including the executable path, is tried only when the DLL exists;
                    // otherwise the operator just sees the exception message.
                    if (!String.IsNullOrEmpty(ProblemReportDllPath))
                    {
                        SaveLogs();
                        FlushAndStopAllAODatabases();
                        bool reportSpawned;
                        Process bruProcess;
                        try
                        {
                            problemReport = GetProblemReport(ex, out reportSpawned, out bruProcess);
                        }
                        catch
                        {
                            RestartAllAODatabaseWriters();
                            throw;
                        }
                        RestartAllAODatabaseWritersAfterProcess(bruProcess);
                        if (problemReport != null)
                        {
                            // Set before CreateExceptionReport so that the report object has the
                            // exception to work with.
                            problemReport.ClientException = ex;
                            try
                            {
                                problemReport.CreateExceptionReport(CurrentSdh);
                            }
                            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
                            {
                                //If the running BRU version is old, the CreateExceptionReport invoked above could throw an exception because the above argument don't exist. We assume that if this happens, the BRU version can't handle this, either.
                                problemReport.CreateExceptionReport();
                            }
                        }
                        else if (!reportSpawned)
                        {
                            OperatorInputDialog.ShowExceptionMessage(ex);
                        }
                    }
                    else
                    {
                        OperatorInputDialog.ShowExceptionMessage(ex);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while reporting falls back to showing the original exception, not
                // the one raised while reporting.
                OperatorInputDialog.ShowExceptionMessage(ex);
            }

            FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(FieldbusStatus.FieldbusStatusCodes.SoftwareException, false);

            return problemReport;
        }

        public static void SaveLogs()
        {
            // Does nothing when the first open form is not the main form.
            GetMainForm()?.SaveLogs();
        }

        private static void FlushAndStopAllAODatabases()
        {
            try
            {
                // Each shape is handled in its own try, so one failing database doesn't stop the
                // others; the outer catch covers the enumeration itself.
                foreach (Form form in Application.OpenForms)
                {
                    JobWindow jobWindow = form as JobWindow;
                    if (jobWindow != null)
                    {
                        foreach (var weldEntity in jobWindow.WeldObjects)
                        {
                            // Entities whose data is not an alignment shape, or that have no
                            // alignment or database, are skipped.
                            Shapes.AlignmentObjectShape underlyingShape = weldEntity.Value?.EntityData as Shapes.AlignmentObjectShape;
                            if (underlyingShape != null)
                            {
                                try
                                {
                                    underlyingShape.Alignment?.aODatabase?.FlushAndStopBackgroundWriter();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static void RestartAllAODatabaseWriters()
        {
            try
            {
                // Mirrors FlushAndStopAllAODatabases over the same set of job windows and shapes,
                // restarting each background writer.
                foreach (Form form in Application.OpenForms)
                {
                    JobWindow jobWindow = form as JobWindow;
                    if (jobWindow != null)
                    {
                        foreach (var weldEntity in jobWindow.WeldObjects)
                        {
                            Shapes.AlignmentObjectShape underlyingShape = weldEntity.Value?.EntityData as Shapes.AlignmentObjectShape;
                            if (underlyingShape != null)
                            {
                                try
                                {
                                    underlyingShape.Alignment?.aODatabase?.StartBackgroundWriter();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static void RestartAllAODatabaseWritersAfterProcess(Process process)
        {
            // Waiting runs on the thread pool so the UI thread isn't blocked while the utility
            // stays open.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    process?.WaitForExit();
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Disposing in finally releases the process handle even when waiting fails,
                    // and the writers restart afterwards in either case.
                    process?.Dispose();
                }
                RestartAllAODatabaseWriters();
            });
        }

        private static MainForm GetMainForm()
        {
            // Only the first form in OpenForms is checked, and the cast yields null if it is not a
            // MainForm.
            if (Application.OpenForms.Count > 0)
                return Application.OpenForms[0] as MainForm;

            return null;
        }

        /// <summary>
        /// Indicates whether the Problem Reporter is currently running.
        /// </summary>
        internal static bool ProblemReporterRunning()
        {
            // Matches any process with this name, without the .exe extension, including instances
            // not started by this class.
            return Process.GetProcessesByName("BugReportingUtility").Length > 0;
        }
    }
}
