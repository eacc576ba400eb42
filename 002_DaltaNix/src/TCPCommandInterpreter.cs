/*
 * Turns CRLF-terminated text commands arriving over TCP into calls on the job and scanner control
 * layer, and sends a text reply for each. DataReceived buffers incoming chunks until a line ending
 * arrives and hands every complete line to ParseCommand. ParseCommand normalises case and tries
 * each regex pattern in commandMap until one matches, then calls the mapped handler with the line,
 * the Match and the sender's endpoint. Handlers read their parameters from the match groups and
 * call ExternalControlDriver, or the form's scanPack for stage moves. They turn the returned code
 * into a reply written through the TcpServer singleton. commandHelp is a separate,
 * case-insensitive table of usage text served by the Help commands, and the receive buffer is a
 * single field shared by every sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DaltaNix.Helpers;
using System.Threading;
using DaltaNix.ExternalControl;
using ScanPackHelper;

namespace DaltaNix
{
    /// <summary>
    /// One instance holds the two command tables built in its constructor and the partial-line
    /// buffer. It reads the form's DaltaNixConfig on every receive and dispatch, so the form must
    /// be configured before data arrives.
    /// </summary>
    public class TCPCommandInterpreter
    {
        /// <summary>
        /// Every handler has this signature: argument is the matched line including its trailing
        /// CRLF, rxMatch is the successful match whose groups hold the parameters, and
        /// remoteEndPoint is the sender as given to DataReceived. ParseCommand casts each map value
        /// back to this type, so a delegate of any other type in commandMap would fail at that
        /// cast.
        /// </summary>
        public delegate void VoidMethod(string argument, Match rxMatch, string remoteEndPoint);
        /// <summary>
        /// Keys are regular expressions, not literal names, and each ends with Delimiter so it must
        /// match up to the end of a line. ParseCommand lowercases a key before compiling it. Values
        /// are VoidMethod handlers.
        /// </summary>
        public Dictionary<String, Delegate> commandMap;
        /// <summary>
        /// Usage text keyed by command name. Help lists these keys and 'Help name' prints the
        /// value. Only names entered here are listed, independently of commandMap.
        /// </summary>
        public Dictionary<String, String> commandHelp;
        private MainForm mainForm;
        /// <summary>
        /// Holds text received after the last CRLF until the rest of that line arrives in a later
        /// chunk.
        /// </summary>
        private string receiveString = "";
        /// <summary>
        /// Line terminator used both to split input and to end replies; it is also the tail of
        /// every pattern in commandMap.
        /// </summary>
        private string Delimiter = "\r\n";
        /// <summary>
        /// Substrings, one of which each JobStart option must contain to be accepted.
        /// </summary>
        List<string> validJobStartArgs = new List<string>();
        public TCPCommandInterpreter(MainForm form)
        {
            this.mainForm = form;
            this.commandMap = new Dictionary<string, Delegate>();
            // Bare 'Help' and 'Help name' are separate entries. The CRLF at the end of the first
            // pattern stops it from matching a line that has more text after Help.
            this.commandMap.Add("Help" + Delimiter, (VoidMethod)Help);
            this.commandMap.Add("Help (.*)" + Delimiter, (VoidMethod)HelpSpace);
            // (.*) captures everything up to the line ending, so a job name may contain spaces.
            this.commandMap.Add("JobOpen (.*)" + Delimiter, (VoidMethod)JobOpen);
            this.commandMap.Add("JobOpenInternal (.*)" + Delimiter, (VoidMethod)JobOpenInternal);
            this.commandMap.Add("JobClose (.*)" + Delimiter, (VoidMethod)JobClose);
            // The single group holds the job name followed by all options; JobStart splits it
            // itself.
            this.commandMap.Add("JobStart (.*)" + Delimiter, (VoidMethod)JobStart);
            this.commandMap.Add("JobStop" + Delimiter, (VoidMethod)JobStop);
            this.commandMap.Add("JobAbort" + Delimiter, (VoidMethod)JobAbort);

            this.commandMap.Add("JobList" + Delimiter, (VoidMethod)JobList);
            this.commandMap.Add("JobOpenedList" + Delimiter, (VoidMethod)JobOpenedList);
            // The space required by the second JobGetStatus pattern keeps a bare 'JobGetStatus'
            // line on this first entry, and the CRLF keeps 'JobGetStatus2' off it.
            this.commandMap.Add("JobGetStatus" + Delimiter, (VoidMethod)JobGetStatus);
            this.commandMap.Add("JobGetStatus (.*)" + Delimiter, (VoidMethod)JobGetStatusParams);
            this.commandMap.Add("JobExport" + Delimiter, (VoidMethod)JobExport);
            this.commandMap.Add("ConnectionGetStatus" + Delimiter, (VoidMethod)ConnectionGetStatus);
            this.commandMap.Add("GetEncoding" + Delimiter, (VoidMethod)GetEncoding);
            this.commandMap.Add("ScannerGetStartBit" + Delimiter, (VoidMethod)ScannerGetStartBit);
            this.commandMap.Add("ScannerGetEnableBit" + Delimiter, (VoidMethod)ScannerGetEnableBit);
            this.commandMap.Add("ScannerGetPortA" + Delimiter, (VoidMethod)ScannerGetPortA);
            this.commandMap.Add("ScannerGetStatus" + Delimiter, (VoidMethod)ScannerGetStatus);
            this.commandMap.Add("ScannerLock (.*)" + Delimiter, (VoidMethod)ScannerLock);
            // This pattern has no space before the group. It matches 'ScannerUnlock' alone with an
            // empty group, and 'ScannerUnlock name' with a group that starts with a space, which
            // the handler trims.
            this.commandMap.Add("ScannerUnlock(.*)" + Delimiter, (VoidMethod)ScannerUnlock);
            this.commandMap.Add("ScannerInit" + Delimiter, (VoidMethod)ScannerInit);
            // The three groups are greedy, so extra words end up in the first group:
            // 'ScannerParkAt 1 2 3 4' captures '1 2', '3' and '4'.
            this.commandMap.Add("ScannerParkAt (.*) (.*) (.*)" + Delimiter, (VoidMethod)ScannerParkAt);
            this.commandMap.Add("ScannerGetWorkspacePosition" + Delimiter, (VoidMethod)ScannerGetWorkspacePosition);
            this.commandMap.Add("ScannerGetList" + Delimiter, (VoidMethod)ScannerGetList);
            this.commandMap.Add("ScannerGetStatusList" + Delimiter, (VoidMethod)ScannerGetStatusList);
            this.commandMap.Add("ScannerGetConnectionStatus (.*)" + Delimiter, (VoidMethod)ScannerGetConnectionStatus);
            this.commandMap.Add("ScannerGuideOff" + Delimiter, (VoidMethod)ScannerGuideOff);
            // ([0-9]+) restricts the index to digits; the value is the rest of the line.
            this.commandMap.Add("SystemSetVariable ([0-9]+) (.*)" + Delimiter, (VoidMethod)SystemSetVariable);
            // The index group may begin with a digit or a space and runs to the line end.
            // SystemGetVariable's int parse then decides whether it is a number.
            this.commandMap.Add("SystemGetVariable ([0-9 ].*)" + Delimiter, (VoidMethod)SystemGetVariable);
            this.commandMap.Add("SystemGetTransform ([0-9 ].*)" + Delimiter, (VoidMethod)SystemGetTransform);


            this.commandMap.Add("JobGetStatus2" + Delimiter, (VoidMethod)JobGetStatus2);
            this.commandMap.Add("JobLastRunSuccessful" + Delimiter, (VoidMethod)JobLastRunSuccessful);
            this.commandMap.Add("ScannerGetMessageStatus" + Delimiter, (VoidMethod)ScannerGetMessageStatus);
            this.commandMap.Add("SystemGetVersion" + Delimiter, (VoidMethod)SystemGetVersion);
            this.commandMap.Add("DWSResetRunningMax" + Delimiter, (VoidMethod)DWSResetRunningMax);
            this.commandMap.Add("DWSGetRunningMax" + Delimiter, (VoidMethod)DWSGetRunningMax);
            this.commandMap.Add("DWSGetInstantValue" + Delimiter, (VoidMethod)DWSGetInstantValue);
            this.commandMap.Add("SystemResetAllAlarms" + Delimiter, (VoidMethod)SystemResetAllAlarms);
            this.commandMap.Add("LaserGetStatusCode" + Delimiter, (VoidMethod)LaserGetStatusCode);
            this.commandMap.Add("LaserGetStatusMessage" + Delimiter, (VoidMethod)LaserGetStatusMessage);
            this.commandMap.Add("SelfDestruct" + Delimiter, (VoidMethod)SelfDestruct);
            // The axis must be one or more of the digits 0 to 2, so '12' also matches. The four
            // following groups are parsed in MoveAxis as intensity, frequency, delay and the
            // signal-monitor flag.
            this.commandMap.Add("MoveAxis ([0-2]+) (.*) (.*) (.*) (.*)" + Delimiter, (VoidMethod)MoveAxis);
            // Only digits 0 to 7 may appear between the space and the CRLF.
            this.commandMap.Add("TurnOffStage ([0-7]+)" + Delimiter, (VoidMethod)TurnOffStage);
            this.commandMap.Add("SetStageZeroOffset ([0-2]+) (.*)" + Delimiter, (VoidMethod)SetStageZeroOffset);
            this.commandMap.Add("SystemLDDRecordingOn" + Delimiter, (VoidMethod)SystemLDDRecordingOn);
            this.commandMap.Add("SystemLDDRecordingOnDryRun" + Delimiter, (VoidMethod)SystemLDDRecordingOnDryRun);
            this.commandMap.Add("SystemLDDRecordingOff" + Delimiter, (VoidMethod)SystemLDDRecordingOff);
            #region Help
            // Ignoring case lets HelpSpace find 'JobOpen' from the lowercased 'jobopen' that
            // ParseCommand passes when case is not preserved.
            this.commandHelp = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
            this.commandHelp.Add("JobOpen", "JobOpen [jobName]" + Delimiter + "Opens a job" + Delimiter + "jobName is Job name without extension");
            this.commandHelp.Add("JobClose", "JobClose [jobName]" + Delimiter + "Close a job" + Delimiter + "jobName is Job name without extension");
            // The options shown here are matched by substring in JobStart; a group name is written
            // directly after -group with no space.
            this.commandHelp.Add("JobStart", "JobStart -group[groupName] -guide -dryrun -savefile -signalmonitoroff -signalmonitoron" + Delimiter + "Starts a job");
            this.commandHelp.Add("JobStop", "JobStop" + Delimiter + "Stops currently executing job");
            this.commandHelp.Add("JobAbort", "JobAbort" + Delimiter + "Aborts currently executing job");
            this.commandHelp.Add("JobList", "JobList" + Delimiter + "Lists all available jobs in jobs folder");
            this.commandHelp.Add("JobOpenedList", "JobOpenedList" + Delimiter + "Lists opened jobs");
            this.commandHelp.Add("JobGetStatus", "JobGetStatus [-state] [-objectname] [-groupname] [-jobname]" + Delimiter + "Gets job status. Parameters are optional. No parameter returns job status.");
            this.commandHelp.Add("JobExport", "JobExport" + Delimiter + "Exports currently opened job to xml");
            this.commandHelp.Add("ConnectionGetStatus", "ConnectionGetStatus" + Delimiter + "Gets computer name");
            this.commandHelp.Add("GetEncoding", "GetEncoding" + Delimiter + " Gets Text Encoding set in Options");
            this.commandHelp.Add("ScannerGetStartBit", "ScannerGetStartBit" + Delimiter + "Gets the value of Start bit");
            this.commandHelp.Add("ScannerGetEnableBit", "ScannerGetEnableBit" + Delimiter + "Gets the value of Enable bit");
            this.commandHelp.Add("ScannerGetPortA", "ScannerGetPortA" + Delimiter + "Return value of Part A on Scanner in Hex");
            this.commandHelp.Add("ScannerGetStatus", "ScannerGetStatus" + Delimiter + "Gets currently locked Scanner's name");
            this.commandHelp.Add("ScannerLock", "ScannerLock [scannerName]" + Delimiter + "Locks the scanner");
            this.commandHelp.Add("ScannerUnlock", "ScannerUnlock [scannerName]" + Delimiter + "Unlocks the scanner, scannerName is optional.");
            this.commandHelp.Add("ScannerInit", "ScannerInit" + Delimiter + "Initialize the scanner");
            this.commandHelp.Add("ScannerParkAt", "ScannerParkAt [flaotX] [flaotY] [flaotZ]" + Delimiter + "Send a Park At command to the scanner");
            this.commandHelp.Add("ScannerGetWorkspacePosition", "ScannerGetWorkspacePosition" + Delimiter + "Gets work space position in [flaotX] [flaotY] [flaotZ] format");
            this.commandHelp.Add("ScannerGetList", "ScannerGetList" + Delimiter + "Gets the list of available scanners on network");
            this.commandHelp.Add("ScannerGetStatusList", "ScannerGetStatusList" + Delimiter + "Gets the list of available scanners on network with their connectivity status");
            this.commandHelp.Add("ScannerGetConnectionStatus", "ScannerGetConnectionStatus [scannerName]" + Delimiter + "Gets whether the scanner is available lock or busy");
            this.commandHelp.Add("ScannerGuideOff", "ScannerGuideOff" + Delimiter + "Turns guide beam off");
            this.commandHelp.Add("SystemSetVariable", "SystemSetVariable [registerIndex] [registerValueToSet]" + Delimiter + "Sets the register value");
            this.commandHelp.Add("SystemGetVariable", "SystemGetVariable [registerIndex]" + Delimiter + "Gets the transform value");
            this.commandHelp.Add("SystemGetTransform", "SystemGetTransform [registerIndex]" + Delimiter + "Gets the register value");

            this.commandHelp.Add("JobGetStatus2", "JobGetStatus2" + Delimiter + "Get job running status in 'Group: 'group', Object Name: 'object'' format");
            this.commandHelp.Add("JobLastRunSuccessful", "JobLastRunSuccessful" + Delimiter + "Gets whether the last job got executed successfully or not");
            this.commandHelp.Add("ScannerGetMessageStatus", "ScannerGetMessageStatus" + Delimiter + "Gets current scanner/laser message");
            this.commandHelp.Add("SystemGetVersion", "SystemGetVersion" + Delimiter + "Gets DaltaNix version");
            this.commandHelp.Add("DWSResetRunningMax", "DWSResetRunningMax" + Delimiter + "Resets Dirty Window Sensor's running Max value");
            this.commandHelp.Add("DWSGetRunningMax", "DWSGetRunningMax" + Delimiter + "Gets Dirty Window Sensor's running Max value");
            this.commandHelp.Add("DWSGetInstantValue", "DWSGetInstantValue" + Delimiter + "Gets Dirty Window Sensor's instant value");
            this.commandHelp.Add("SystemResetAllAlarms", "SystemResetAllAlarms" + Delimiter + "Resets all active alarms");
            this.commandHelp.Add("LaserGetStatusCode", "LaserGetStatusCode" + Delimiter + "Gets laser status code");
            this.commandHelp.Add("LaserGetStatusMessage", "LaserGetStatusMessage" + Delimiter + "Gets laser status message");
            this.commandHelp.Add("SystemLDDRecordingOn", "SystemLDDRecordingOn" + Delimiter + "Turns LDD Recording ON");
            this.commandHelp.Add("SystemLDDRecordingOnDryRun", "SystemLDDRecordingOnDryRun" + Delimiter + "Turns LDD Recording ON in dry run mode");
            this.commandHelp.Add("SystemLDDRecordingOf", "SystemLDDRecordingOff" + Delimiter + "Turns LDD Recording OFF");


            #endregion
            // JobStart reads the text after -override as an override file path, in the same way it
            // reads the group name after -group.
            this.validJobStartArgs.AddRange("-group,-guide,-dryrun,-savefile,-signalmonitoroff,-signalmonitoron,-override".Split(','));
        }
        /// <summary>
        /// Appends the chunk to the buffer. Once at least one CRLF is present, it cuts the buffer
        /// at the end of the last CRLF: everything before goes to ParseCommand, and the tail stays
        /// for the next call. Example: a buffer holding 'Job' plus data 'List\r\nHel' gives s =
        /// 'JobList\r\n' and leaves 'Hel'. Several complete lines in one chunk reach ParseCommand
        /// together in a single call.
        /// </summary>
        public void DataReceived(string data, string remoteEndPoint)
        {
            receiveString += data;
            if (receiveString.Contains(Delimiter))
            {
                // Adding Delimiter.Length moves the cut past the two terminator characters, so the
                // CRLF stays with the processed part and the buffer restarts with the next line.
                int lastDelimiterEnd = receiveString.LastIndexOf(Delimiter) + Delimiter.Length;
                string s = receiveString.Substring(0, lastDelimiterEnd);
                receiveString = receiveString.Substring(lastDelimiterEnd);
                // With CasePreservingTCPIPComm off, the whole text including arguments is
                // lowercased here. With it on, ParseCommand lowercases only the command word.
                if (mainForm.DaltaNixConfig.Settings.CasePreservingTCPIPComm)
                {
                    ParseCommand(s, remoteEndPoint);
                }
                else
                {
                    ParseCommand(s.ToLower(), remoteEndPoint);
                }

            }
        }
        /// <summary>
        /// Splits the text into lines and dispatches each one. Empty lines are skipped. Otherwise
        /// every commandMap pattern is tried against the line plus CRLF, and the first that matches
        /// runs its handler. A line that no pattern matches gets 'Error: Command not found.'.
        /// </summary>
        private void ParseCommand(string data, string remoteEndPoint)
        {
            Match rxMatch = null;
            string commandKey = "";
            rxMatch = null;
            // Trim removes the final CRLF and any blanks at both ends of the whole text.
            data = data.Trim();
            // Splits on the separate characters '\r' and '\n', so 'A\r\nB' yields 'A', '', 'B'.
            // The empty pieces are dropped by the check below.
            data.Split(Delimiter.ToArray()).ToList().ForEach(c =>
           {
               
               if (!string.IsNullOrEmpty(c))
               {
                   if (mainForm.DaltaNixConfig.Settings.CasePreservingTCPIPComm)
                   {
                       // In case-preserving mode only the text before the first space, the command
                       // word, is lowercased.
                       int spaceIndex = c.IndexOf(' ');
                       if (spaceIndex != -1)
                       {
                           // The second Substring starts at the space itself, so 'JobOpen MyJob'
                           // becomes 'jobopen MyJob' and the job name keeps its case.
                           c = c.Substring(0, spaceIndex).ToLower() + c.Substring(spaceIndex, c.Length - spaceIndex);
                       }
                       else
                       {
                           c = c.ToLower();
                       }
                   }
                   // The CRLF removed by the split is added back because every pattern ends with
                   // it.
                   string key = c + Delimiter;
                   foreach (var item in commandMap)
                   {
                       // Patterns are lowercased to match the lowercased command word, and one is
                       // compiled on every attempt. A pattern is not anchored at the start, so it
                       // matches wherever it occurs in the key.
                       Regex rx = new Regex(item.Key.ToLower());
                       rxMatch = rx.Match(key);
                       // The first successful match wins and the break stops the search, so only
                       // one handler runs per line. The handler receives the whole key, not only
                       // the captured arguments.
                       if (rxMatch.Success)
                       {
                           commandKey = item.Key;
                           ((VoidMethod)commandMap[commandKey])(key, rxMatch, remoteEndPoint);
                           break;
                       }
                       rx = null;
                   }

                   // commandKey is declared outside the per-line lambda, so it is empty here only
                   // if no line handled so far in this batch has matched.
                   if (commandKey == string.Empty)
                   {
                       // This reply is written directly to the server with its own CRLF rather
                       // than through TcpServerWrite.
                       DaltaNix.Helpers.TcpServer.GetInstance().Write("Error: Command not found." + Delimiter);
                   }
               }
           });
            
        }

        /// <summary>
        /// Opens the job and lets JobOpenFunc raise the remote-mode alert for the sender.
        /// </summary>
        private void JobOpen(string argument, Match rxMatch, string remoteEndPoint)
        {
            JobOpenFunc(argument, rxMatch, remoteEndPoint, true);
        }

        /// <summary>
        /// Same as JobOpen but with no alert; when RemoteModeAlert is on, JobOpenFunc closes the
        /// lock window instead.
        /// </summary>
        private void JobOpenInternal(string argument, Match rxMatch, string remoteEndPoint)
        {
            JobOpenFunc(argument, rxMatch, remoteEndPoint, false);
        }

        /// <summary>
        /// Closes the named job through the driver. Only on Pass is the job also removed from the
        /// remote-mode lock window. Fail and JobInProgress send the same error text, and any other
        /// code sends no reply.
        /// </summary>
        private void JobClose(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                // Group 1 is the rest of the line after 'JobClose ', including any spaces.
                string jobName = rxMatch.Groups[1].Value;
                switch (ExternalControlDriver.Instance.CloseJob(jobName))
                {
                    case ECD_RC.Pass:
                        RemoteModeLockWindow.GetInstance().Remove(jobName);
                        TcpServerWrite("'" + jobName + "' closed.");
                        break;
                    case ECD_RC.Fail:
                        TcpServerWrite("Error: '" + jobName + "' could not be closed.");
                        break;
                    case ECD_RC.JobInProgress:
                        TcpServerWrite("Error: '" + jobName + "' could not be closed.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }

        /// <summary>
        /// Parses 'jobName options' from group 1 and rejects any option that contains none of
        /// validJobStartArgs. It then asks the driver to prepare the start and starts the job only
        /// on Pass. Example: 'JobStart part1 -groupG1 -dryrun' gives jobName 'part1',
        /// groupToDisplay 'g1' because options are lowercased, dryRun true, no guide and monitoring
        /// mode None.
        /// </summary>
        private void JobStart(string argument, Match rxMatch, string remoteEndPoint)
        {
            SignalMonitorController.MonitoringMode monitoringMode = SignalMonitorController.MonitoringMode.None;
            if (rxMatch != null)
            {
                string jobArgs = rxMatch.Groups[1].Value;
                string[] args = jobArgs.Split(' ');
                // The first space-separated word is the job name. args[0] is then blanked so the
                // name is not validated as an option.
                string jobName = args[0].Trim();
                args[0] = "";
                // Options are lowercased in both case modes, so the group name and override path
                // read below come out lowercased.
                args = args.Select(t => t.ToLower()).ToArray();
                string groupToDisplay = "";
                if (args.Any(sa => sa.Contains("-group")))
                {
                    // The group name follows the option directly, so '-groupcut' gives 'cut'. Only
                    // the first option containing '-group' is used.
                    groupToDisplay = args.FirstOrDefault(sa => sa.Contains("-group")).Replace("-group", "");
                }

                string ovrFilePath = "";
                if (args.Any(sa => sa.Contains("-override")))
                {
                    // Likewise '-override' is followed directly by the path. The first matching
                    // option is used and the path is empty when the option is absent.
                    ovrFilePath = args.FirstOrDefault(sa => sa.Contains("-override")).Replace("-override", "");
                }

                // Empty strings from the blanked name or from double spaces are skipped. An option
                // only has to contain a valid substring, so '-dryrunx' passes. The first invalid
                // option ends the command with an error, and nothing is started.
                foreach (var arg in args)
                {
                    if (!string.IsNullOrEmpty(arg))
                    {
                        if (!validJobStartArgs.Any(s => arg.Contains(s)))
                        {
                            TcpServerWrite("Error: Invalid argument." + arg);
                            return;
                        }
                    }
                }

                // These flags are found by substring search over the whole argument text, not per
                // option.
                bool isSaveToFile = jobArgs.Contains("-savefile");
                bool dryRun = jobArgs.Contains("-dryrun");

                // If both monitor options are given, -signalmonitoroff wins because it is tested
                // first. With neither, the mode stays None.
                if (jobArgs.Contains("-signalmonitoroff"))
                {
                    monitoringMode = SignalMonitorController.MonitoringMode.Off;
                }
                else if (jobArgs.Contains("-signalmonitoron"))
                {
                    monitoringMode = SignalMonitorController.MonitoringMode.Monitoring;
                }

                // StartJobPrep checks readiness and returns a code. The 'is starting now' reply is
                // sent before StartJob is called, so the client hears of the start before the job
                // runs.
                switch (ExternalControlDriver.Instance.StartJobPrep(jobName, false, ovrFilePath))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("'" + jobName + "' is starting now...");
                        // The guide flag is read from the argument text here; the override path
                        // from StartJobPrep is passed again.
                        ExternalControlDriver.Instance.StartJob(jobName, jobArgs.Contains("-guide"), isSaveToFile, groupToDisplay, dryRun, false, monitoringMode, ovrFilePath);
                        break;
                    case ECD_RC.Fail:
                    case ECD_RC.FailedToOpen:
                        TcpServerWrite("Error: '" + jobName + "' not opened");
                        break;
                    case ECD_RC.JobInProgress:
                        TcpServerWrite("Error: Processing is in progress. '" + jobName + "' cannot be started right now.");
                        break;
                    case ECD_RC.ScannerNotConnected:
                        TcpServerWrite("Error: ScanController not connected. '" + jobName + "' cannot be started right now.");
                        break;
                    case ECD_RC.JobNotFound:
                        TcpServerWrite("Error:'" + jobName + "' not found");
                        break;
                    case ECD_RC.ScanControllerNotEnabled:
                        TcpServerWrite("Error: Scan Controller is not enabled.");
                        break;
                    case ECD_RC.PreviousErrorNotCleared:
                        TcpServerWrite("Error: Previous Error is not cleared.");
                        break;
                    case ECD_RC.InvalidProcessingParameter:
                        TcpServerWrite("Error: Invalid Processing Parameter.");
                        break;
                    case ECD_RC.GroupIdOutOfRange:
                        // Interpolating the constants {0} and {255} writes the literal range '0 to
                        // 255'.
                        TcpServerWrite($"Error: '{jobName}' has one or more groups with a Group ID outside the valid range of {0} to {255}.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }

        /// <summary>
        /// Runs on the receiving thread and replies only for Pass or NoJobRunning; other codes
        /// produce no reply.
        /// </summary>
        private void JobStop(string argument, Match rxMatch, string remoteEndPoint)
        {
            ECD_RC rc = ExternalControlDriver.Instance.StopJob();
            switch (rc)
            {
                case ECD_RC.Pass:
                    TcpServerWrite("Job Stopped");
                    break;
                case ECD_RC.NoJobRunning:
                    TcpServerWrite("Error: No Running Job found.");
                    break;
                default:
                    // other params not supported for this command.
                    break;
            }
        }
        /// <summary>
        /// AbortJob runs on a new background thread, so this method returns at once. The reply is
        /// written later from that thread and may follow replies to later commands. Being a
        /// background thread, it does not keep the process alive.
        /// </summary>
        private void JobAbort(string argument, Match rxMatch, string remoteEndPoint)
        {
            new Thread(
                 () =>
                 {
                     ECD_RC rc = ExternalControlDriver.Instance.AbortJob();
                     switch (rc)
                     {
                         case ECD_RC.Pass:
                             TcpServerWrite("Job Aborted");
                             break;
                         case ECD_RC.NoJobRunning:
                             TcpServerWrite("Error: No Running Job found.");
                             break;
                         default:
                             // other params not supported for this command.
                             break;
                     }
                 }
                 )
            { IsBackground = true, Name = "AbortJobThread" }.Start();
        }
        /// <summary>
        /// The driver returns the job names already joined with Delimiter. They are sent, followed
        /// by the end marker as a separate line. Nothing at all is sent unless the call returns
        /// Pass.
        /// </summary>
        private void JobList(string argument, Match rxMatch, string remoteEndPoint)
        {
            string jobExtractionResult = string.Empty;
            ECD_RC success = ExternalControlDriver.Instance.GetJobsInDirectory(Delimiter, out jobExtractionResult);
            if (success == ECD_RC.Pass)
            {
                TcpServerWrite(jobExtractionResult);
                TcpServerWrite("End Of Job List");
            }
        }
        /// <summary>
        /// Here the end marker is appended to the same string as the list and sent in one write.
        /// Nothing is sent unless the call returns Pass.
        /// </summary>
        private void JobOpenedList(string argument, Match rxMatch, string remoteEndPoint)
        {
            string jobExtractionResult = string.Empty;
            ECD_RC success = ExternalControlDriver.Instance.GetOpenJobs(Delimiter, out jobExtractionResult);
            jobExtractionResult += "End Of Job List";
            if (success == ECD_RC.Pass)
            {
                TcpServerWrite(jobExtractionResult);
            }
        }
        /// <summary>
        /// The open-jobs text is used only to test whether any job is open; its return code is not
        /// checked. If a job is open, the progress line is sent, then the XML and an end line. If
        /// no job is open, or if ExportJob does not pass, 'No job is opened.' is sent instead; in
        /// the second case it comes after the progress line.
        /// </summary>
        private void JobExport(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                string openJobs;
                ExternalControlDriver.Instance.GetOpenJobs(Delimiter, out openJobs);
                if (!string.IsNullOrEmpty(openJobs))
                {
                    TcpServerWrite("Exporting xml content...");
                    string jobContent;
                    if (ExternalControlDriver.Instance.ExportJob(out jobContent) == ECD_RC.Pass)
                    {
                        TcpServerWrite(jobContent);
                        TcpServerWrite("End of xml content.");
                        return;
                    }
                }
                TcpServerWrite("Error: No job is opened.");
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// Replies with the machine name from the driver; the return code is ignored.
        /// </summary>
        private void ConnectionGetStatus(string argument, Match rxMatch, string remoteEndPoint)
        {
            string machineName;
            ExternalControlDriver.Instance.GetMachineName(out machineName);
            TcpServerWrite(machineName);
        }




        /// <summary>
        /// Replies with the text encoding setting; the return code is ignored.
        /// </summary>
        private void GetEncoding(string argument, Match rxMatch, string remoteEndPoint)
        {
            string GetEncoding;
            ExternalControlDriver.Instance.GetEncoding(out GetEncoding);
            TcpServerWrite(GetEncoding);
        }

        /// <summary>
        /// On Pass the reply is 'True' or 'False' from bool.ToString. A ScanPackError reply carries
        /// the SPK_RC value's name, and other codes send nothing.
        /// </summary>
        private void ScannerGetStartBit(string argument, Match rxMatch, string remoteEndPoint)
        {
            bool startBitValue;
            SPK_RC state;
            switch (ExternalControlDriver.Instance.GetStartInputState(out startBitValue, out state))
            {
                case ECD_RC.Pass:
                    TcpServerWrite(startBitValue.ToString());
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected.");
                    break;
                case ECD_RC.ScanPackError:
                    TcpServerWrite($"Error: {state}");
                    break;
            }
        }
        /// <summary>
        /// Same reply scheme as ScannerGetStartBit, for the enable input.
        /// </summary>
        private void ScannerGetEnableBit(string argument, Match rxMatch, string remoteEndPoint)
        {
            bool value;
            SPK_RC state;
            switch (ExternalControlDriver.Instance.GetEnableInputState(out value, out state))
            {
                case ECD_RC.Pass:
                    TcpServerWrite(value.ToString());
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected.");
                    break;
                case ECD_RC.ScanPackError:
                    TcpServerWrite($"Error: {state}");
                    break;
            }
        }

        /// <summary>
        /// On Pass, port A is sent as eight uppercase hex digits with a 0x prefix, so 255 becomes
        /// '0x000000FF'.
        /// </summary>
        private void ScannerGetPortA(string argument, Match rxMatch, string remoteEndPoint)
        {
            uint portA;
            SPK_RC state;
            switch (ExternalControlDriver.Instance.GetPortA(out portA, out state))
            {
                case ECD_RC.Pass:
                    TcpServerWrite("0x" + portA.ToString("X8"));
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected.");
                    break;
                case ECD_RC.ScanPackError:
                    TcpServerWrite($"Error: {state}");
                    break;
            }
        }

        /// <summary>
        /// If the driver leaves the version null, the reply is 'DaltaNix Version: ' with nothing
        /// after it. The return code is ignored.
        /// </summary>
        private void SystemGetVersion(string argument, Match rxMatch, string remoteEndPoint)
        {
            Version daltaNixVersion;
            ExternalControlDriver.Instance.GetDaltaNixVersion(out daltaNixVersion);
            TcpServerWrite($"DaltaNix Version: {(daltaNixVersion == null?"":daltaNixVersion.ToString())}");
        }

        /// <summary>
        /// Only Pass and ScannerNotConnected give a reply.
        /// </summary>
        private void ScannerGetMessageStatus(string argument, Match rxMatch, string remoteEndPoint)
        {
            string message;
            switch (ExternalControlDriver.Instance.GetScannerMessage(out message))
            {
                case ECD_RC.Pass:
                    TcpServerWrite("Scanner Message: " + message);
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected.");
                    break;
            }
        }

        /// <summary>
        /// Replies with the currently locked scanner's name, or 'Error: Not Connected'; other codes
        /// send nothing.
        /// </summary>
        private void ScannerGetStatus(string argument, Match rxMatch, string remoteEndPoint)
        {
            string scannerName;
            switch (ExternalControlDriver.Instance.GetScannerName(out scannerName))
            {
                case ECD_RC.Pass:
                    TcpServerWrite(scannerName);
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: Not Connected");
                    break;
            }
        }
        /// <summary>
        /// The scanner name is lowercased here in both case modes before it is passed to
        /// LockScanner and echoed back.
        /// </summary>
        private void ScannerLock(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                string scannerName = rxMatch.Groups[1].Value.ToLower();
                switch (ExternalControlDriver.Instance.LockScanner(scannerName))
                {
                    case ECD_RC.ScannerAlreadyLocked:
                        TcpServerWrite("Error: '" + scannerName + "' could not be locked. " + scannerName + " is already locked.");
                        break;
                    case ECD_RC.DifferentScannerLocked:
                        TcpServerWrite("Error: '" + scannerName + "' could not be locked. Other Scanner is already locked.");
                        break;
                    case ECD_RC.Fail:
                        TcpServerWrite("Error: '" + scannerName + "' could not be locked.");
                        break;
                    case ECD_RC.Pass:
                        TcpServerWrite("'" + scannerName + "' is locked.");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// scannerName is passed by ref, so the driver may change it, and every reply below uses
        /// the value it returns. The 'not locked' text is built after the call for the same reason.
        /// </summary>
        private void ScannerUnlock(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                string scannerName = "";
                if (rxMatch.Groups.Count >= 1)
                {
                    // Trim drops the space that the pattern leaves at the start of the group; a
                    // bare 'ScannerUnlock' leaves an empty name for the driver.
                    scannerName = rxMatch.Groups[1].Value.Trim();
                }

                ECD_RC rc = ExternalControlDriver.Instance.UnlockScanner(ref scannerName);
                string error = "Error:  '" + scannerName + "' is not locked.";
                switch (rc)
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("'" + scannerName + "' is unlocked.");
                        break;
                    case ECD_RC.Fail:
                        TcpServerWrite("Error: '" + scannerName + "' could not be unlocked.");
                        break;
                    case ECD_RC.DifferentScannerLocked:
                        // When another scanner is locked, its name is fetched for the reply. If
                        // that query reports not connected, the not-locked error is sent and the
                        // could-not-be-unlocked line is still sent after it.
                        string currentLockedScannerName;
                        rc = ExternalControlDriver.Instance.GetScannerName(out currentLockedScannerName);
                        if (rc == ECD_RC.ScannerNotConnected)
                        {
                            TcpServerWrite(error);
                        }
                        TcpServerWrite("Error: '" + scannerName + "' could not be unlocked. '" + currentLockedScannerName + "' is locked currently.");
                        break;
                    case ECD_RC.ScannerNotConnected:
                        TcpServerWrite(error);
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// Initialises whichever scanner is locked; the command takes no name.
        /// </summary>
        private void ScannerInit(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                switch (ExternalControlDriver.Instance.InitScanner())
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("Currently locked scanner is initialized.");
                        break;
                    case ECD_RC.Fail:
                        TcpServerWrite("Error: Failed initializing currenly locked scanner.");
                        break;
                    case ECD_RC.JobInProgress:
                        TcpServerWrite("Error: Failed initializing currenly locked scanner. Job is running.");
                        break;
                    case ECD_RC.ScannerNotConnected:
                        TcpServerWrite("Error: ' No Scanner is locked.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// All three coordinates must parse as floats, using the current culture's number format,
        /// before ParkAt is called. Because the groups are greedy, 'ScannerParkAt 1 2 3 4' captures
        /// '1 2' first, that parse fails, and the parameter error is sent.
        /// </summary>
        private void ScannerParkAt(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            if (rxMatch != null)
            {
                float x = 0, y = 0, z = 0;
                bool success1 = float.TryParse(rxMatch.Groups[1].Value, out x);
                bool success2 = float.TryParse(rxMatch.Groups[2].Value, out y);
                bool success3 = float.TryParse(rxMatch.Groups[3].Value, out z);
                if (!success1 || !success2 || !success3)
                {
                    TcpServerWrite("Error: ScannerParkAt failed due to wrong parameters.");
                    return;
                }
                // Only Pass and ScannerNotConnected produce a reply; other codes from ParkAt send
                // nothing.
                switch (ExternalControlDriver.Instance.ParkAt(x, y, z))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("ParkAt done.");
                        break;
                    case ECD_RC.ScannerNotConnected:
                        TcpServerWrite("Error: ScanController not connected. ParkAt cannot be performed right now.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// On Pass, x, y and z of the returned position are sent on one line after 'Galvo
        /// Position:'.
        /// </summary>
        private void ScannerGetWorkspacePosition(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            if (rxMatch != null)
            {
                Point_3d_type position;
                switch (ExternalControlDriver.Instance.GetScannerWorkspacePosition(out position))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite($"Galvo Position: {position.x} {position.y} {position.z}");
                        break;
                    case ECD_RC.ScannerNotConnected:
                        TcpServerWrite("Error: ScanController not connected. ScannerGetWorkspacePosition cannot be performed right now.");
                        break;
                }
            }
            else
            {
                WriteMatchError(helper);
            }
        }
        /// <summary>
        /// Builds 'name, status' lines joined by Delimiter, with none after the last, then sends
        /// the end marker as its own line. Example: entries a→x and b→y give 'a, x\r\nb, y\r\n'
        /// then 'End Of Scanner Status List\r\n'. An empty list sends an empty line before the
        /// marker. Names come out in SortedDictionary key order.
        /// </summary>
        private void ScannerGetStatusList(string argument, Match rxMatch, string remoteEndPoint)
        {
            SortedDictionary<string, string> list;
            if (ExternalControlDriver.Instance.GetVisibleScannerStatuses(out list) == ECD_RC.Pass)
            {
                string scannerList = "";
                int i = 0;
                foreach (string name in list.Keys)
                {
                    scannerList += name + ", " + list[name];
                    // i++ compares before incrementing, so the delimiter is left out only after
                    // the last entry.
                    if (i++ != list.Count - 1)
                    {
                        scannerList += Delimiter;
                    }
                }
                TcpServerWrite(scannerList);
                TcpServerWrite("End Of Scanner Status List");
            }
        }
        /// <summary>
        /// Same layout as ScannerGetStatusList with bare names in the driver's list order. Nothing
        /// is sent unless the query passes.
        /// </summary>
        private void ScannerGetList(string argument, Match rxMatch, string remoteEndPoint)
        {
            List<string> list;
            if (ExternalControlDriver.Instance.GetVisibleScanners(out list) == ECD_RC.Pass)
            {
                string scannerList = "";
                for (int i = 0; i < list.Count; i++)
                {
                    scannerList += list[i];
                    if (i != list.Count - 1)
                    {
                        scannerList += Delimiter;
                    }
                }
                TcpServerWrite(scannerList);
                TcpServerWrite("End Of Scanner List");
            }
        }
        /// <summary>
        /// ScanPackError gets the same success text as Pass; only not-connected and in-progress are
        /// reported as errors.
        /// </summary>
        private void ScannerGuideOff(string argument, Match rxMatch, string remoteEndPoint)
        {
            SPK_RC state;
            switch (ExternalControlDriver.Instance.TurnGuideOff(out state))
            {
                case ECD_RC.Pass:
                case ECD_RC.ScanPackError:
                    TcpServerWrite("Turned off Guide beam");
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected. Cannot turn Guide beam off.");
                    break;
                case ECD_RC.JobInProgress:
                    TcpServerWrite("Error: Processing is in progress. Cannot turn Guide beam off.");
                    break;
            }
        }
        /// <summary>
        /// On Pass the reply says Busy or Available from isBusy. Fail means the name was not found,
        /// and other codes send nothing.
        /// </summary>
        private void ScannerGetConnectionStatus(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            if (rxMatch != null)
            {
                // The name is taken as captured, keeping its case only in case-preserving mode.
                string scannerName = rxMatch.Groups[1].Value;
                bool isBusy;
                switch (ExternalControlDriver.Instance.GetScannerStatus(scannerName, out isBusy))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("Scanner '" + scannerName + "' is " + (isBusy ? "Busy" : "Available"));
                        break;
                    case ECD_RC.Fail:
                        TcpServerWrite("Error: " + scannerName + " not found");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// Sends the fixed parameter error through the TcpServer singleton; unlike TcpServerWrite,
        /// it adds no Delimiter.
        /// </summary>
        private void WriteMatchError()
        {
            TcpServer.GetInstance().Write("Error: Wrong command parameters");
        }
        /// <summary>
        /// Same message, written to a server instance the caller already holds.
        /// </summary>
        private void WriteMatchError(TcpServer tcpServer)
        {
            tcpServer.Write("Error: Wrong command parameters");
        }
        /// <summary>
        /// Replies 'True' or 'False' when the driver's connected-status query passes, and sends
        /// nothing otherwise.
        /// </summary>
        private void ScannerIsConnected(string argument, Match rxMatch, string remoteEndPoint)
        {
            bool status;
            if (ExternalControlDriver.Instance.GetScannerConnectedStatus(out status) == ECD_RC.Pass)
            {
                TcpServerWrite($"{status}");
            }
        }

        /// <summary>
        /// A bare JobGetStatus asks the driver for the 'state' parameter. Nothing is sent unless
        /// the query passes.
        /// </summary>
        private void JobGetStatus(string argument, Match rxMatch, string remoteEndPoint)
        {
            string Gets;
            if (ExternalControlDriver.Instance.GetJobStatusParameters("state", out Gets) == ECD_RC.Pass)
            {
                TcpServerWrite(Gets);
            }
        }
        /// <summary>
        /// Uses only the first space-separated word after 'JobGetStatus ' and drops its first
        /// character, so '-jobname' asks the driver for 'jobname'. Later words are ignored. Any
        /// code other than Pass sends nothing; the default 'Parameter not supported' text is never
        /// written.
        /// </summary>
        private void JobGetStatusParams(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            string command = rxMatch.Groups[1].Value.ToLower();
            string[] pair = command.Split(' ');
            string generic = pair[0].Remove(0, 1);
            string value = "Parameter not supported";
            string jsonList;
            if (ExternalControlDriver.Instance.GetJobStatusParameters(generic, out jsonList) == ECD_RC.Pass)
            {
                value = jsonList;
                TcpServerWrite(value);
            }
        }
        /// <summary>
        /// The pattern already limits the index to digits, but int.TryParse still fails for a
        /// number too large for int, such as '99999999999', which gives the invalid-format error.
        /// The value is everything after the index and its space, passed on as text.
        /// </summary>
        private void SystemSetVariable(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                int index = -1;
                if (!int.TryParse(rxMatch.Groups[1].Value, out index))
                {
                    TcpServerWrite("Error: SystemSetVariable failed. Invalid format.");
                    return;
                }
                string value = rxMatch.Groups[2].Value;
                // Only Pass and IndexOutOfRange produce a reply.
                switch (ExternalControlDriver.Instance.SetDaltaNixVariable(index, value))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("SystemSetVariable Done.");
                        break;
                    case ECD_RC.IndexOutOfRange:
                        TcpServerWrite("Error: SystemSetVariable failed. Variable index out of range.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// The group may start with a space and hold any text. int.TryParse accepts surrounding
        /// white space, so 'SystemGetVariable  7' reads 7, while '7 x' fails with the
        /// invalid-format error.
        /// </summary>
        private void SystemGetVariable(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                string value;
                int index = -1;
                if (!int.TryParse(rxMatch.Groups[1].Value, out index))
                {
                    TcpServerWrite("Error: SystemGetVariable failed. Invalid format.");
                    return;
                }
                switch (ExternalControlDriver.Instance.GetDaltaNixVariable(index, out value))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite($"SystemGetVariable 'Variable {index}' value is '{value}'");
                        break;
                    case ECD_RC.IndexOutOfRange:
                        TcpServerWrite("Error: SystemGetVariable failed. Variable index out of range.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// Parses the same way as SystemGetVariable but queries GetDaltaNixTransform; the reply
        /// text still says 'Variable'.
        /// </summary>
        private void SystemGetTransform(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                string value;
                int index = -1;
                if (!int.TryParse(rxMatch.Groups[1].Value, out index))
                {
                    TcpServerWrite("Error: SystemGetTransform failed. Invalid format.");
                    return;
                }
                switch (ExternalControlDriver.Instance.GetDaltaNixTransform(index, out value))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite($"SystemGetTransform 'Variable {index}' value is '{value}'");
                        break;
                    case ECD_RC.IndexOutOfRange:
                        TcpServerWrite("Error: SystemGetTransform failed. Variable index out of range.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }

        /// <summary>
        /// The three LDD commands differ only in the flags passed to SetLDDRecording: (true, false)
        /// here, (true, true) for the dry-run form and (false, false) to switch off. Only Pass and
        /// JobInProgress produce a reply.
        /// </summary>
        private void SystemLDDRecordingOn(string argument, Match rxMatch, string remoteEndPoint)
        {
            switch (ExternalControlDriver.Instance.SetLDDRecording(true, false))
            {
                case ECD_RC.Pass:
                    TcpServerWrite("LDD Recording is ON");
                    break;
                case ECD_RC.JobInProgress:
                    TcpServerWrite("Error: Processing is in progress. SystemLDDRecordingOn failed");
                    break;
            }
        }
        private void SystemLDDRecordingOnDryRun(string argument, Match rxMatch, string remoteEndPoint)
        {
            switch (ExternalControlDriver.Instance.SetLDDRecording(true, true))
            {
                case ECD_RC.Pass:
                    TcpServerWrite("LDD Recording is ON in dry run mode");
                    break;
                case ECD_RC.JobInProgress:
                    TcpServerWrite("Error: Processing is in progress. SystemLDDRecordingOn failed");
                    break;
            }
        }
        /// <summary>
        /// All three LDD handlers use the same JobInProgress error text, which names
        /// SystemLDDRecordingOn.
        /// </summary>
        private void SystemLDDRecordingOff(string argument, Match rxMatch, string remoteEndPoint)
        {
            switch (ExternalControlDriver.Instance.SetLDDRecording(false, false))
            {
                case ECD_RC.Pass:
                    TcpServerWrite("LDD Recording is OFF");
                    break;
                case ECD_RC.JobInProgress:
                    TcpServerWrite("Error: Processing is in progress. SystemLDDRecordingOn failed");
                    break;
            }
        }
        /// <summary>
        /// Clears the driver's alarms. Only Pass and JobInProgress produce a reply.
        /// </summary>
        private void SystemResetAllAlarms(string argument, Match rxMatch, string remoteEndPoint)
        {
            switch (ExternalControlDriver.Instance.ResetAllAlarmMangerAlarms())
            {
                case ECD_RC.Pass:
                    TcpServerWrite("Reset all alarms complete");
                    break;
                case ECD_RC.JobInProgress:
                    TcpServerWrite("Error: Processing is in progress. SystemResetAllAlarms failed");
                    break;
            }
        }
        /// <summary>
        /// The status code is sent as a decimal number; only Pass and ScannerNotConnected produce a
        /// reply.
        /// </summary>
        private void LaserGetStatusCode(string argument, Match rxMatch, string remoteEndPoint)
        {
            uint code;
            switch (ExternalControlDriver.Instance.GetLaserStatusCode(out code))
            {
                case ECD_RC.Pass:
                    TcpServerWrite(code.ToString());
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected. Cannot get laser status code");
                    break;
            }
        }
        /// <summary>
        /// The message is sent as returned by the driver, with no prefix.
        /// </summary>
        private void LaserGetStatusMessage(string argument, Match rxMatch, string remoteEndPoint)
        {
            string message;
            switch (ExternalControlDriver.Instance.GetLaserStatusMessage(out message))
            {
                case ECD_RC.Pass:
                    TcpServerWrite(message);
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected. Cannot get laser status message");
                    break;
            }
        }
        /// <summary>
        /// Both the group name and the object name must be read with Pass, or nothing is sent.
        /// Because of &amp;&amp;, the object-name query is skipped when the group-name query fails.
        /// </summary>
        private void JobGetStatus2(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                string groupName, objectName;
                if (ExternalControlDriver.Instance.GetJobStatusParameters("groupname", out groupName) == ECD_RC.Pass
                     && ExternalControlDriver.Instance.GetJobStatusParameters("objectname", out objectName) == ECD_RC.Pass)
                {
                    TcpServerWrite($"JobGetStatus2 Group: '{groupName}', Object Name: '{objectName}'");
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// Replies 'True' or 'False' for the last run; other codes send nothing.
        /// </summary>
        private void JobLastRunSuccessful(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (rxMatch != null)
            {
                bool status;
                if (ExternalControlDriver.Instance.GetJobLastRunSuccessful(out status) == ECD_RC.Pass)
                {
                    TcpServerWrite($"{status}");
                }
            }
            else
            {
                WriteMatchError();
            }
        }
        /// <summary>
        /// Bypasses ExternalControlDriver and calls the form's scanPack directly after checking
        /// ScanControllerConnected. All five parameters must parse: the axis as uint, intensity and
        /// frequency as float, the delay as int, and the last as 'true' or 'false' in any case.
        /// Example: 'MoveAxis 1 0.5 100 20 true' calls MoveAxis(1, 0.5, 100, 20, true).
        /// </summary>
        private void MoveAxis(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            if (rxMatch != null)
            {
                uint axis = 0;
                float intensity = 0, freq = 0;
                int delay = 0;
                bool signalMonitorOn = false;

                bool success1 = uint.TryParse(rxMatch.Groups[1].Value, out axis);
                bool success2 = float.TryParse(rxMatch.Groups[2].Value, out intensity);
                bool success3 = float.TryParse(rxMatch.Groups[3].Value, out freq);
                bool success5 = int.TryParse(rxMatch.Groups[4].Value, out delay);
                bool success6 = bool.TryParse(rxMatch.Groups[5].Value, out signalMonitorOn);
                if (!success1 || !success2 || !success3 || !success5 || !success6)
                {
                    helper.Write("Error: MoveAxis failed due to wrong parameters." + Delimiter);
                    return;
                }

                if (mainForm.ScanControllerConnected)
                {
                    // Any SPK_RC other than OK is reported by its enum name. Replies in this
                    // method add their own Delimiter because they bypass TcpServerWrite.
                    SPK_RC successMoveAxis = mainForm.scanPack.MoveAxis(axis, intensity, freq, delay, signalMonitorOn);
                    if (successMoveAxis == SPK_RC.OK)
                    {
                        helper.Write("MoveAxis done." + Delimiter);
                    }
                    else
                    {
                        helper.Write("Error: " + successMoveAxis.ToString() + Delimiter);
                    }
                }
                else
                {
                    helper.Write("Error: MoveAxis could not be made, not connected." + Delimiter);
                }
            }
            else
            {
                WriteMatchError(helper);
            }
        }
        /// <summary>
        /// The pattern admits only digits 0 to 7, so the parse fails only for a value beyond uint
        /// range. The stage is switched off through scanPack when the controller is connected.
        /// </summary>
        private void TurnOffStage(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            if (rxMatch != null)
            {
                uint axis = 0;

                bool success1 = uint.TryParse(rxMatch.Groups[1].Value, out axis);
                if (!success1)
                {
                    helper.Write("Error: TurnOffStage failed due to wrong parameters." + Delimiter);
                    return;
                }

                if (mainForm.ScanControllerConnected)
                {
                    SPK_RC successTurnOffStage = mainForm.scanPack.TurnOffStage(axis);
                    if (successTurnOffStage == SPK_RC.OK)
                    {
                        helper.Write("TurnOffStage done." + Delimiter);
                    }
                    else
                    {
                        helper.Write("Error: " + successTurnOffStage.ToString() + Delimiter);
                    }
                }
                else
                {
                    helper.Write("Error: TurnOffStage failed, not connected." + Delimiter);
                }
            }
            else
            {
                WriteMatchError(helper);
            }
        }
        /// <summary>
        /// The axis (digits 0 to 2) and the offset, parsed as a double with the current culture's
        /// number format, go to scanPack only when the scan controller is connected. A non-OK
        /// result is reported by name.
        /// </summary>
        private void SetStageZeroOffset(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            if (rxMatch != null)
            {
                uint axis = 0;
                double zeroOffset = 0;

                bool success1 = uint.TryParse(rxMatch.Groups[1].Value, out axis);
                bool success2 = double.TryParse(rxMatch.Groups[2].Value, out zeroOffset);
                if (!success1 || !success2)
                {
                    helper.Write("Error: SetStageZeroOffset failed due to wrong parameters." + Delimiter);
                    return;
                }

                if (mainForm.ScanControllerConnected)
                {
                    SPK_RC successSetStageZeroOffset = mainForm.scanPack.SetStageZeroOffset(axis, zeroOffset);
                    if (successSetStageZeroOffset == SPK_RC.OK)
                    {
                        helper.Write("SetStageZeroOffset done." + Delimiter);
                    }
                    else
                    {
                        helper.Write("Error: " + successSetStageZeroOffset.ToString() + Delimiter);
                    }
                }
                else
                {
                    helper.Write("Error: SetStageZeroOffset failed, not connected." + Delimiter);
                }
            }
            else
            {
                WriteMatchError(helper);
            }
        }

        /// <summary>
        /// Sends a hint framed by blank lines, then each commandHelp key on its own line in the
        /// dictionary's enumeration order, then an end marker.
        /// </summary>
        private void Help(string argument, Match rxMatch, string remoteEndPoint)
        {
            TcpServer server = DaltaNix.Helpers.TcpServer.GetInstance();
            server.Write(Delimiter + "Send 'Help [commandName]' for command specific help" + Delimiter + Delimiter);
            commandHelp.Keys.ToList().ForEach(command =>
            {
                server.Write(command + Delimiter);
            });
            server.Write("End Of Command List" + Delimiter);
        }

        /// <summary>
        /// Group 1 is the text after 'Help ' and is looked up ignoring case through commandHelp's
        /// comparer. An unknown name gets 'Command not found'.
        /// </summary>
        private void HelpSpace(string argument, Match rxMatch, string remoteEndPoint)
        {
            TcpServer server = DaltaNix.Helpers.TcpServer.GetInstance();
            string key = rxMatch.Groups[1].Value;
            if (commandHelp.Keys.Contains(key))
            {
                server.Write(commandHelp[key] + Delimiter);
            }
            else
            {
                server.Write("Command not found" + Delimiter);
            }
        }

        /// <summary>
        /// Replies only when the running-max reset passes.
        /// </summary>
        private void DWSResetRunningMax(string argument, Match rxMatch, string remoteEndPoint)
        {
            if (ExternalControlDriver.Instance.ResetDwsRunningMax() == ECD_RC.Pass)
            {
                TcpServerWrite("DWSRunningMaxReset");
            }
        }
        /// <summary>
        /// The float is formatted with the current culture; nothing is sent unless the query
        /// passes.
        /// </summary>
        private void DWSGetRunningMax(string argument, Match rxMatch, string remoteEndPoint)
        {
            float output;
            if (ExternalControlDriver.Instance.GetDwsRunningMax(out output) == ECD_RC.Pass)
            {
                TcpServerWrite($"{output}");
            }
        }
        private void DWSGetInstantValue(string argument, Match rxMatch, string remoteEndPoint)
        {
            float output;
            if (ExternalControlDriver.Instance.GetDwsInstantValue(out output) == ECD_RC.Pass)
            {
                TcpServerWrite($"{output}");
            }
        }

        /// <summary>
        /// Shared by JobOpen and JobOpenInternal. When RemoteModeAlert is on and the name is among
        /// the jobs in the directory, the external path records the sender's endpoint and queues
        /// the job in the remote-mode alert dialog. The internal path closes the lock window
        /// instead. OpenJob is then called whether or not the name was found in the list, so a
        /// missing job gets the JobNotFound reply from the driver.
        /// </summary>
        private void JobOpenFunc(string argument, Match rxMatch, string remoteEndPoint, bool showRemoteAlert)
        {
            if (rxMatch != null)
            {
                string jobName = rxMatch.Groups[1].Value;

                List<string> jobs;
                Exception exception;
                ECD_RC rc = ExternalControlDriver.Instance.GetJobsInDirectory(Delimiter, out jobs);
                // List.Contains compares exactly, so the name must match the listed entry's case
                // for the alert branch to run.
                if (rc == ECD_RC.Pass && jobs.Contains(jobName))
                {
                    if (mainForm.DaltaNixConfig.Settings.RemoteModeAlert && showRemoteAlert)
                    {
                        // The endpoint is set on the lock window before the job is added, so the
                        // dialog shows which sender opened it.
                        RemoteModeLockWindow.GetInstance().SetRemoteEndPoint(remoteEndPoint);
                        ExternalControlDriver.Instance.AddJobToRemoteModeAlertDialog(jobName, openFromRemoteApi: true);
                    }
                    else if (mainForm.DaltaNixConfig.Settings.RemoteModeAlert && !showRemoteAlert)
                    {
                        RemoteModeLockWindow.GetInstance().Close();
                    }
                }

                switch (ExternalControlDriver.Instance.OpenJob(jobName, false, out exception))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("'" + jobName + "' opened.");
                        break;
                    case ECD_RC.FailedToOpen:
                        // exception comes from OpenJob's out parameter and is read only in the
                        // FailedToOpen case.
                        TcpServerWrite("Error:'" + jobName + "' could not be opened - " + exception.Message);
                        break;
                    case ECD_RC.JobNotFound:
                        TcpServerWrite("Error: '" + jobName + "' not found");
                        break;
                    case ECD_RC.JobInProgress:
                        TcpServerWrite("Error: Processing is in progress. '" + jobName + "' cannot be opened right now.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }

        /// <summary>
        /// Every reply sent through here ends with Delimiter, so the client can read replies line
        /// by line.
        /// </summary>
        private void TcpServerWrite(string msg)
        {
            TcpServer.GetInstance().Write(msg + Delimiter);
        }
        /// <summary>
        /// Acts only when the form's AllowSelfDestruct is set. It announces the action, blocks the
        /// receiving thread for 3 seconds, then throws from a new foreground thread. An unhandled
        /// exception on any thread ends a .NET process.
        /// </summary>
        private void SelfDestruct(string argument, Match rxMatch, string remoteEndPoint)
        {
            TcpServer tcpServer = DaltaNix.Helpers.TcpServer.GetInstance();
            if (mainForm.AllowSelfDestruct)
            {
                tcpServer.Write("Executing Self-Destruct in 3 seconds..." + Delimiter);
                System.Threading.Thread.Sleep(3000);

                Thread t = new Thread(new ThreadStart(() =>
                {
                    throw new Exception("Self-Destruct!");
                }))
                { IsBackground = false };
                t.Start();
            }
            else
            {
                tcpServer.Write("Self-Destruct not allowed" + Delimiter);
            }
        }

        /// <summary>
        /// Parses group 1 as an int and passes it to the driver. Pass and ScannerNotConnected get
        /// replies, and other codes get none.
        /// </summary>
        private void SetLoopCount(string argument, Match rxMatch, string remoteEndPoint)
        {
            var helper = DaltaNix.Helpers.TcpServer.GetInstance();
            if (rxMatch != null)
            {
                int loopCount = 0;
                if (!int.TryParse(rxMatch.Groups[1].Value, out loopCount))
                {
                    TcpServerWrite("Error: SetLoopCount failed due to incorrect parameters.");
                    return;
                }
                switch (ExternalControlDriver.Instance.SetLoopCount(loopCount))
                {
                    case ECD_RC.Pass:
                        TcpServerWrite("SetLoopCount done.");
                        break;
                    case ECD_RC.ScannerNotConnected:
                        TcpServerWrite("Error: The ScanController is not connected. SetLoopCount can't be performed right now.");
                        break;
                }
            }
            else
            {
                WriteMatchError();
            }
        }

        /// <summary>
        /// Replies 'Loop Count: n' on Pass, or a not-connected error; other codes send nothing.
        /// </summary>
        private void GetLoopCount(string argument, Match rxMatch, string remoteEndPoint)
        {
            int loopCount = 0;
            switch (ExternalControlDriver.Instance.GetLoopCount(out loopCount))
            {
                case ECD_RC.Pass:
                    TcpServerWrite($"Loop Count: {loopCount}");
                    break;
                case ECD_RC.ScannerNotConnected:
                    TcpServerWrite("Error: ScanController not connected. Can't get loop count.");
                    break;
            }
        }
    }
}
