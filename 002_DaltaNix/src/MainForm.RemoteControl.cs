/*
 * Builds and tears down the form's TCP servers: an internal server for the primary instance, a
 * command server and an optional actions server, all configured from the same address and encoding
 * settings. Incoming text from the non-actions servers goes to the command interpreter. Client and
 * fieldbus lock events drive the remote-mode alert dialog. Scanner events reconnect the
 * controller, reset signal monitor bits and queue a check for heartbeat and port C conflicts. Form
 * closing first closes jobs, then detaches handlers, stops devices and servers and saves the
 * layout and configuration. Menu handlers load and clear trajectories and toggle stage and robot
 * tracking.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirmwareUpdateUtilities.Interfaces;
using DaltaNix.AlarmManager;
using DaltaNix.AlignmentObjects;
using DaltaNix.Devices.PLC;
using DaltaNix.Devices.Robot;
using DaltaNix.ExternalControl;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using DaltaNix.Welding.Actions;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using ThreeDScanning;
using Button = System.Windows.Forms.Button;
using ColorDialog = System.Windows.Forms.ColorDialog;
using DateTime = System.DateTime;
using DialogResult = System.Windows.Forms.DialogResult;
using File = System.IO.File;
using FontDialog = System.Windows.Forms.FontDialog;
using ISBM = DaltaNix.Helpers.InterfaceBoards;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using Path = System.IO.Path;
using Point = System.Drawing.Point;
using Process = System.Diagnostics.Process;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

#endregion

namespace DaltaNix
{
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, SCEmuConfig.Interfaces.IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Rebuilds the TCP servers from the current settings. The internal server is rebuilt on
        /// every call when this is the primary instance; the command and actions servers are
        /// rebuilt only when their flag is set. A port counts as busy only when an active listener
        /// has exactly the configured address string and that port. Setup failures are logged
        /// rather than thrown, except non-socket exceptions while creating the internal server,
        /// which reach the caller.
        /// </summary>
        public void TCPServerSetup(bool changeCommandServer = true, bool changeActionsServer = true)
        {
            bool cmdPortInUse = false;
            bool actPortInUse = false;
            // Whether something still listens on the port at the configured address once a server is closed.
            bool IsListening(int port) => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(l => l.Address.ToString() == daltaNixConfig.Settings.IPAddress && l.Port == port);
            // Scans the system's listeners once for both ports, and stops early when every
            // requested port has been found. Example: with only the command server requested and a
            // listener on Port at the configured address, cmdPortInUse becomes true and the loop
            // breaks at once.
            foreach ( IPEndPoint listener in IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners())
            {
                if (changeCommandServer && listener.Address.ToString() == daltaNixConfig.Settings.IPAddress && listener.Port == daltaNixConfig.Settings.Port)
                {
                    cmdPortInUse = true;
                    if (!changeActionsServer || actPortInUse)
                        break;
                }
                if (changeActionsServer && listener.Address.ToString() == daltaNixConfig.Settings.IPAddress && listener.Port == daltaNixConfig.Settings.ActionsPort)
                {
                    actPortInUse = true;
                    if (!changeCommandServer || cmdPortInUse)
                        break;
                }
            }
            if (PrimaryInstance)
            {
                // The previous internal server is closed and its handler detached, so a repeated
                // setup does not deliver each message twice.
                if (tcpServerInternal != null)
                {
                    tcpServerInternal.Close();
                    tcpServerInternal.TcpServerDataReceivedEvent -= TcpServerInternal_DataReceivedEvent;
                }
                tcpServerInternal = TcpServer.GetInstanceInternal();
                tcpServerInternal.ReplyString = "";
                tcpServerInternal.TextEncoding = daltaNixConfig.Settings.GetEncoding();
                tcpServerInternal.TcpServerDataReceivedEvent += TcpServerInternal_DataReceivedEvent;
                try
                {
                    // The internal server uses a fixed port rather than a configured one. A
                    // SocketException here is only logged as a warning, and the rest of the setup
                    // still runs.
                    tcpServerInternal.StartServer(daltaNixConfig.Settings.IPAddress, 12345);
                }
                catch(SocketException exc)
                {
                    LogMsg(String.Format(Properties.Resources.CouldNotConnectToTcpServer, Properties.Resources.InternalTcpServer), EventsMsgType.Warning);
                }
            }
            if (changeCommandServer)
            {
                if (tcpServer != null)
                {
                    tcpServer.Close();
                    tcpServer.TcpServerDataReceivedEvent -= TcpServer_DataReceivedEvent;
                    tcpServer.ClientConnectedEvent -= TcpServer_ClientConnectedEvent;
                    tcpServer.ClientDisconnectedEvent -= TcpServer_ClientDisconnectedEvent;
                    // The scan above also counted a port held by our own old server, so the check
                    // is repeated after closing it. Example: Port 5000 owned by the old server is
                    // marked busy in the scan, the recheck finds no listener and a new server
                    // starts. If another process still listens there, the flag stays true and an
                    // error is logged instead.
                    cmdPortInUse = IsListening(daltaNixConfig.Settings.Port);
                }
                if (!cmdPortInUse)
                {
                    try
                    {
                        // The outer catch covers failures while getting or wiring the instance;
                        // the inner one turns a bind failure into a warning.
                        tcpServer = TcpServer.GetInstance();
                        tcpServer.ReplyString = "";
                        tcpServer.TextEncoding = daltaNixConfig.Settings.GetEncoding();
                        tcpServer.TcpServerDataReceivedEvent += TcpServer_DataReceivedEvent;
                        tcpServer.ClientConnectedEvent += TcpServer_ClientConnectedEvent;
                        tcpServer.ClientDisconnectedEvent += TcpServer_ClientDisconnectedEvent;
                        try
                        {
                            tcpServer.StartServer(daltaNixConfig.Settings.IPAddress, daltaNixConfig.Settings.Port);
                        }
                        catch (SocketException exc)
                        {
                            LogMsg(String.Format(Properties.Resources.CouldNotConnectToTcpServer, Properties.Resources.CommandTcpServer), EventsMsgType.Warning);
                        }
                    }
                    catch (Exception exc)
                    {
                        LogMsg(String.Format(Properties.Resources.TcpServerInitFailed, Properties.Resources.Command, exc.Message), EventsMsgType.Error);
                    }
                }
                else
                {
                    LogMsg(String.Format(Properties.Resources.TcpServerSettingsInUse, DaltaNixConfig.Settings.IPAddress, DaltaNixConfig.Settings.Port.ToString(), Properties.Resources.Command), EventsMsgType.Error);
                }
            }
            if (changeActionsServer)
            {
                // Cleared first so that it reads false while the actions server is down, and
                // becomes true only if StartServer returns without throwing.
                TcpServer.ActionsInstanceAvailable = false;
                if (tcpServerActions != null)
                {
                    tcpServerActions.Close();
                    tcpServerActions.ClientConnectedEvent -= TcpServerActions_ClientConnectedEvent;
                    tcpServerActions.ClientDisconnectedEvent -= TcpServerActions_ClientDisconnectedEvent;
                    tcpServerActions.TcpServerDataReceivedEvent -= TcpServer_DataReceivedEvent;
                    actPortInUse = IsListening(daltaNixConfig.Settings.ActionsPort);
                }
                // An ActionsPort of -1 leaves the actions server off; any existing one has already
                // been closed above.
                if (DaltaNixConfig.Settings.ActionsPort != -1)
                {
                    if (!actPortInUse)
                    {
                        try
                        {
                            tcpServerActions = TcpServer.GetInstanceActions();
                            tcpServerActions.ReplyString = "";
                            tcpServerActions.TextEncoding = daltaNixConfig.Settings.GetEncoding();
                            // The actions server shares TcpServer_DataReceivedEvent, which
                            // forwards data only when the sender's ActionsInstance flag is false.
                            tcpServerActions.TcpServerDataReceivedEvent += TcpServer_DataReceivedEvent;
                            tcpServerActions.ClientConnectedEvent += TcpServerActions_ClientConnectedEvent;
                            tcpServerActions.ClientDisconnectedEvent += TcpServerActions_ClientDisconnectedEvent;
                            try
                            {
                                tcpServerActions.StartServer(daltaNixConfig.Settings.IPAddress, daltaNixConfig.Settings.ActionsPort);
                                TcpServer.ActionsInstanceAvailable = true;
                            }
                            catch (SocketException exc)
                            {
                                LogMsg(String.Format(Properties.Resources.CouldNotConnectToTcpServer, Properties.Resources.ActionsTcpServer), EventsMsgType.Warning);
                            }
                        }
                        catch (Exception exc)
                        {
                            LogMsg(String.Format(Properties.Resources.TcpServerInitFailed, Properties.Resources.Actions, exc.Message), EventsMsgType.Error);
                        }
                    }
                    else
                    {
                        LogMsg(String.Format(Properties.Resources.TcpServerSettingsInUse, DaltaNixConfig.Settings.IPAddress, DaltaNixConfig.Settings.ActionsPort.ToString(), Properties.Resources.Actions), EventsMsgType.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Runs cmd.exe with the given arguments and returns all of its standard output, blocking
        /// until that stream ends. win sets CreateNoWindow. Reading StandardOutput throws
        /// InvalidOperationException unless rso is true and shell is false, so callers must pass
        /// that combination.
        /// </summary>
        private string CommandLineTCPShutdown(string args, bool win, bool shell, bool rso, bool rsi, bool rse )
        {
            Process p = new Process{StartInfo = 
                                    { FileName = "cmd.exe", 
                                    Arguments = args, 
                                    CreateNoWindow = win,
                                    UseShellExecute = shell,
                                    RedirectStandardOutput = rso,
                                    RedirectStandardInput = rsi,
                                    RedirectStandardError = rse  }};
		    p.Start();
		    return p.StandardOutput.ReadToEnd();
        }


        /// <summary>
        /// Update Splash screen status
        /// </summary>
        /// <param name="msg"></param>
        private void UpdateSplashScreen(string msg)
        {
            // Locking on the form serializes status writes from callers that lock on the same
            // object.
            lock (this)
            {
                Splasher.Status = msg;
            }
        }

        #region ~Override Methods and event handling
        
        /// <summary>
        /// TcpServer client disconnected event
        /// </summary>
        /// <param name="u">Client IP address</param>
        private void TcpServer_ClientDisconnectedEvent(string u)
        {
            LogMsg(Properties.Resources.TcpClientDisconnected+" - " + u, EventsMsgType.Warning);
        }

        /// <summary>
        /// TcpServer client connected event
        /// </summary>
        /// <param name="u">Client IP address</param>
        private void TcpServer_ClientConnectedEvent(string u)
        {
            LogMsg(Properties.Resources.TcpClientConnected+ " - " + u, EventsMsgType.Info);
            // With RemoteModeAlert enabled, each new command client opens the remote-mode dialog
            // with an empty job list and true, while the fieldbus lock event passes its job list
            // and false.
            if (DaltaNixConfig.Settings.RemoteModeAlert)
                ExternalControlDriver.Instance.OpenRemoteModeAlertDialog(new List<string>(), true);
        }

        /// <summary>
        /// Fieldbus DaltaNix Command has a UnlockDaltaNix RPC command from Frontier controller
        /// </summary>
        /// <param name="t"></param>
        private void FieldbusDaltaNixCommand_UnlockDaltaNixEvent(bool t)
        {
            // Closes the remote-mode alert, whether a fieldbus lock or a client connection opened
            // it.
            ExternalControlDriver.Instance.CloseRemoteModeAlertDialog(false);
        }

        /// <summary>
        /// Fieldbus DaltaNix Command has a LockDaltaNix RPC command from Frontier controller
        /// </summary>
        /// <param name="openJobs"></param>
        private void FieldbusDaltaNixCommand_LockDaltaNixEvent(List<string> openJobs)
        {
            ExternalControlDriver.Instance.OpenRemoteModeAlertDialog(openJobs, false);
        }

        /// <summary>
        /// Fieldbus DaltaNix Process has a LockDaltaNix Job RPC command from Frontier controller
        /// </summary>
        /// <param name="jobname">Job name</param>
        private void FieldbusProcessController_AddJobToRemoteDialog(string jobname)
        {
            // Adds one job name to the already open remote-mode dialog instead of opening a new
            // one.
            ExternalControlDriver.Instance.AddJobToRemoteModeAlertDialog(jobname, false);
        }

        /// <summary>
        /// Fieldbus DaltaNix Process has a Start LDD Recording RPC command from Frontier controller
        /// </summary>
        /// <param name="t"></param>
        /// <param name="u"></param>
        private void FieldbusProcessController_SetLDDRecordingEvent(bool t, bool u)
        {
            // Passes both flags unchanged to EnableLDDRecording.
            EnableLDDRecording(t, u);
        }

        /// <summary>
        /// DaltaNix has received a string from the Command line
        /// </summary>
        /// <param name="t"></param>
        /// <param name="u"></param>
        /// <param name="s"></param>
        private void TcpServer_DataReceivedEvent(object t, string u, string s)
        {
            try
            {
                // Only a sender whose ActionsInstance is false reaches the interpreter, and
                // nothing is forwarded before the interpreter exists. A throw from the cast or the
                // interpreter is logged as a warning prefixed with the client text and does not
                // return to the server.
                if (!((TcpServer)t).ActionsInstance && tcpCommandInterpreter != null)
                {
                    tcpCommandInterpreter.DataReceived(u,s);
                }
            }
            catch (Exception exc)
            {
                LogMsg(u + "-" + exc.Message, EventsMsgType.Warning);
            }
        }

        /// <summary>
        /// DaltaNix has received a string from the Command line
        /// </summary>
        /// <param name="t"></param>
        /// <param name="u"></param>
        /// <param name="s"></param>
        private void TcpServerInternal_DataReceivedEvent(object t, string u, string s)
        {
            try
            {
                // Uses the same routing as the command handler; the "Internal:" prefix in the log
                // marks failures that came from the internal server.
                if (!((TcpServer)t).ActionsInstance && tcpCommandInterpreter != null)
                {
                    tcpCommandInterpreter.DataReceived(u, s);
                }
            }
            catch (Exception exc)
            {
                LogMsg("Internal:" + u + "-" + exc.Message, EventsMsgType.Warning);
            }
        }

        /// <summary>
        /// TcpServer client disconnected event
        /// </summary>
        /// <param name="u">Client IP address</param>
        private void TcpServerActions_ClientDisconnectedEvent(string u)
        {
            LogMsg(Properties.Resources.TcpClientDisconnected + " - " + u, EventsMsgType.Warning);
        }

        /// <summary>
        /// TcpServer client connected event
        /// </summary>
        /// <param name="u">Client IP address</param>
        private void TcpServerActions_ClientConnectedEvent(string u)
        {
            LogMsg(Properties.Resources.TcpClientConnected + " - " + u, EventsMsgType.Info);
        }


        /// <summary>
        /// RecentFileGotClicked
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="evt"></param>
        private void RecentFileGotClicked(
            object obj,
            EventArgs evt
        )
        {
            // The menu item's text is used as the file path. A missing file stays in the list
            // unless the operator answers Yes, which removes it. An existing file is opened
            // through OpenFile with both flags false.
            string s = ((ToolStripItem) obj).Text;
            if ( !File.Exists(s) ) {
                DialogResult r = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, String.Format(Properties.Resources.RecentFileDoesntExist, s));
                if (r == DialogResult.Yes)
                {
                    mruManager.RemoveRecentFile(s);
                }
            } else {
                OpenFile(s, false, false);
            }
        }

        /// <summary>
        /// RecentFilesGotCleared
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="evt"></param>
        private void RecentFilesGotCleared(
            object obj,
            EventArgs evt
        )
        {
            // Refreshes the job explorer's recent list before the confirmation is shown.
            jobExplorer.UpdateRecent();
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, Properties.Resources.ClearedRecentFiles);
        }

        #endregion

        /// <summary>
        /// Clears on the scanner each signal monitor entry's bit, over all MaxSignal entries.
        /// Entries whose port letter is neither 'C' nor 'S' are skipped.
        /// </summary>
        internal void ResetSignalMonitorSignals()
        {
            for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
            {
                if (DaltaNixConfig.SignalMonitor.Ports[i] == 'C')
                {
                    // Example: Bits[i] = 3 gives mask 8. C# uses only the low five bits of an int
                    // shift count, so a bit of 32 or more wraps around instead of clearing a
                    // higher bit.
                    int mask = 1 << (int)DaltaNixConfig.SignalMonitor.Bits[i];
                    scanPack.ClearPortC((uint)mask);
                }
                else if (DaltaNixConfig.SignalMonitor.Ports[i] == 'S')
                {
                    // Port S bits are first shifted by the fieldbus status offset. Example: offset
                    // 16 and bit 3 give 1 << 19 = 524288.
                    int mask = 1 << (int)(FieldbusStatusController.Instance.StatusBitOffset + DaltaNixConfig.SignalMonitor.Bits[i]);
                    scanPack.ClearPortS((uint)mask);
                }
            }
        }

        /// <summary>
        /// ScanPack ReconnectEvent - The network connection was broken and the connection has been restored
        /// </summary>
        private void ScanPack_ScannerReconnectEvent(object source, EventArgs e)
        {
            // The address is read once, so Disconnect and Connect target the same controller.
            string lastConnectedIP = daltaNixConfig.Settings.LastConnectedScanController;
            try
            {
                scanControllersWindow.scanControllers1.Disconnect(lastConnectedIP, false, false);
            }
            finally
            {
                // Connect runs in finally, so reconnection is tried even when Disconnect throws;
                // that exception still propagates after Connect returns.
                scanControllersWindow.scanControllers1.Connect(lastConnectedIP, false, true, true);
            }
        }

        /// <summary>
        /// ScanPack LogEvent - generated internally by the ScanPack library
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void ScanPack_LogEvent(object source, LogEventArgs e)
        {
            LogMsg(e.GetLogText(), e.GetMessageType());
        }

        /// <summary>
        /// LoadRegisterAction LogEvent - generated internally by the LoadRegisterAction class
        /// </summary>
        private void LoadRegisterAction_LogEvent(object source, LogEventArgs e)
        {
            LogMsg(e.GetLogText(), e.GetMessageType());
        }

        /// <summary>
        /// Event from ScannerPolling
        /// stores the head type
        /// </summary>
        /// <param name="t"></param>
        /// <param name="u"></param>
        private void ScannerPolling_UpdateHeadType(string t, uint u)
        {
            // Only the numeric head type is stored; the string argument is not used.
            Globals.HeadType = u;
        }

        /// <summary>
        /// Event from ScannerPolling
        /// sets stage info visibility
        /// </summary>
        /// <param name="interfaceBoard"></param>
        private void ScannerPolling_InterfaceBoardUpdateEvent(InterfaceBoards interfaceBoard)
        {
            // The three stage menus are visible only for the Motion board, and stage positions are
            // hidden for any other board.
            stageMotionToolStripMenuItem1.Visible = interfaceBoard == ISBM.Motion;
            stagePositionsToolStripMenuItem.Visible = interfaceBoard == ISBM.Motion;
            stageToolStripMenuItem.Visible = interfaceBoard == ISBM.Motion;
            if (interfaceBoard != ISBM.Motion)
                systemStatusWindow.HideStagePositions();
            // The conflict check is queued with BeginInvoke to run later on the UI thread. It is
            // skipped once the form is disposed or before its handle exists, because BeginInvoke
            // needs a handle.
            if (!IsDisposed && IsHandleCreated)
                BeginInvoke(new MethodInvoker(CheckForHeartbeatSignalMonitorConflict));
        }

        /// <summary>
        /// Builds the operator text for heartbeat and port C conflicts. It returns null when the
        /// scanner is missing or disconnected, when the monitor is disabled or unconfigured, or
        /// when no message applies.
        /// </summary>
        private string GetHeartbeatSignalMonitorConflictMessage()
        {
            if (scanPack == null || !scanPack.IsConnected())
                return null;

            bool monitorEnabled = DaltaNixConfig.Settings.MonitorEnable;
            DaltaNixConfig.SignalMonitorConfig signalMonitor = DaltaNixConfig.SignalMonitor;
            if (!monitorEnabled || signalMonitor == null)
                return null;

            HeartbeatConfigInformation heartbeatConfig = scanPack.GetHeartbeatConfigInformation();
            InterfaceBoards boardType = DaltaNixConfig.Settings.InterfaceBoard;
            var conflicts = HelperMethods.GetHeartbeatSignalMonitorConflicts(heartbeatConfig, signalMonitor, monitorEnabled);
            var invalidBits = HelperMethods.GetBoardInvalidSignalMonitorPortCBits(signalMonitor, monitorEnabled, boardType);
            var messages = new List<string>();

            uint? heartbeatConfiguredPortCBit = HelperMethods.GetHeartbeatReservedPortCBit(heartbeatConfig);
            // The heartbeat conflict is reported only when the reserved port C bit is known,
            // because the message names that bit.
            if (conflicts.Count > 0 && heartbeatConfiguredPortCBit.HasValue)
                messages.Add(string.Format(Properties.Resources.HeartbeatSignalMonitorConflict, heartbeatConfiguredPortCBit.Value));

            if (invalidBits.Count > 0)
            {
                // invalidBits holds entry indexes, which are mapped here to bit numbers with
                // duplicates removed. Example: indexes 0 and 2 both set to bit 5, plus index 4 set
                // to bit 7, give "5, 7".
                string bitList = string.Join(", ", invalidBits.Select(i => signalMonitor.Bits[i]).Distinct());
                messages.Add(string.Format(Properties.Resources.SignalMonitorPortCBitInvalidForBoard, bitList));
            }

            if (messages.Count == 0)
                return null;

            // When both messages apply, a blank line separates them.
            return string.Join(Environment.NewLine + Environment.NewLine, messages);
        }

        /// <summary>
        /// Shows the conflict text with a Yes/No prompt. On Yes it opens the options dialog so the
        /// operator can change the conflicting settings.
        /// </summary>
        private void CheckForHeartbeatSignalMonitorConflict()
        {
            // Guards against re-entry. While the modal prompt is open, another queued check can
            // run on the same thread; it returns here instead of opening a second dialog. The
            // finally block always clears the flag.
            if (checkingHeartbeatSignalMonitorConflict)
                return;

            try
            {
                checkingHeartbeatSignalMonitorConflict = true;
                string conflictMessage = GetHeartbeatSignalMonitorConflictMessage();
                if (string.IsNullOrEmpty(conflictMessage))
                    return;

                string dialogMessage = conflictMessage + Environment.NewLine + Environment.NewLine +
                                       Properties.Resources.OpenOptionsToResolveConflictPrompt;
                DialogResult result = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Warning, dialogMessage, Properties.Resources.PortCBitConflictTitle, this);
                if (result == DialogResult.Yes)
                {
                    OptionsWindow optWindow = new OptionsWindow(this);
                    optWindow.ShowDialog();
                    // After the options dialog closes, user-dependent state is refreshed, and the
                    // window's system Close item is enabled (0) or greyed (1) to match the Exit
                    // menu item.
                    DaltaNixSecurity.NotifyUserChanged();
                    DLLImports.EnableMenuItem(DLLImports.GetSystemMenu(Handle, false), SC_CLOSE, (uint)(exitToolStripMenuItem.Enabled ? 0 : 1));
                }
            }
            catch(Exception)
            {
                // Any exception from the check or the dialogs is shown to the operator as a
                // warning and is not rethrown into the message loop.
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, Properties.Resources.LiveCameraStartFailed);
            }
            finally
            {
                checkingHeartbeatSignalMonitorConflict = false;
            }
        }

        private void WeldingSequence_LogEvent(LogEventArgs e)
        {
            LogMsg(e.GetLogText(), e.GetMessageType());
        }

        /// <summary>
        /// Main Form Closing Event
        /// disconnects the connection to the DaltaNix and cleans up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {


            // The steps run in a fixed order: jobs, then event handlers, then devices, then
            // servers, then saving, then the remaining jobs and resources. An exception is shown
            // at the end without touching Cancel.
            try
            {
                // The open jobs are closed first: one that refuses (for example Cancel on its save
                // question) cancels closing before any handler, device or server below is stopped.
                foreach (JobWindow job in OpenJobs.ToList())
                {
                    // A job that is still created after Close means its owner kept it open.
                    job.Close();
                    if (job.Created) { e.Cancel = true; return; }
                    job.Dispose();
                }

                // Static and singleton events are unsubscribed next so they do not keep calling
                // into a closing form.
                LogEventMessageHandler  -= MainForm_LogEventMessageHandler;
                WeldShapesBase.WeldShapeMessage -= WeldShapesBase_WeldShapeMessage;
                WeldAction.WeldActionMessage -= WeldAction_WeldActionMessage;
                AlarmManager.AlarmManager.AlarmSetEvent -= AlarmManager_AlarmSetEvent;
                AlarmManager.AlarmManager.AlarmResetEvent -= AlarmManager_AlarmResetEvent;
                AlarmManager.AlarmManager.AlarmManagerExceptionEvent -= AlarmManager_AlarmManagerExceptionEvent;
                scanPack.LDDRecordingAbortedEvent -= ScanPack_LDDRecordingAbortedEvent;
                scanPack.LogEvent -= ScanPack_LogEvent; //Unsubscribe from the event of the ScanPack message
                scanPack.ScannerReconnectEvent -= ScanPack_ScannerReconnectEvent;
                LoadRegisterFromFindFocus.FindFocusEvent -= LoadRegisterFromFindFocus_FindFocusEvent; //Unsubscribe from the event
                EVRARIAEvents.LoadRegisterFromVisionEvent -= LoadRegisterFromVision_LoadRegisterFromVisionEvent;
                ShowCalibrationResultsEvent -= MainForm_ShowCalibrationResultsEvent;
                LDDAction.LDDStartRecordingEvent -= LDDAction_LDDStartRecordingEvent;
                LDDAction.LDDStopRecordingEvent -= LDDAction_LDDStopRecordingEvent;
                ImageDatabaseWindow.UpdateCameraSettingsFromImageMessageHandler -= ImageDatabaseWindow_UpdateCameraSettingsFromImageMessageHandler;
                AlignmentObject.LogWarningMessageEvent -= AlignmentObject_LogWarningMessageEvent;
                // Handlers are detached by index from every registered transform.
                for (int i = 0; i < BindableTransform.Transforms.Count(); ++i)
                {
                    BindableTransform.Transforms[i].PropertyChanged -= MainForm_Transform_PropertyChanged;
                }

                // Null entries in PLCs are skipped.
                foreach (var plc in PLCs)
                {
                    if (plc != null)
                    {
                        plc.Connected -= Plc_Connected;
                        plc.Disconnected -= Plc_Disconnected;
                    }
                }

                // Live capture is stopped only in the primary instance, and only when a camera is
                // configured.
                if (daltaNixConfig.CameraSettings.Camera != Factories.CameraType.None && PrimaryInstance)
                {
                    if(DataCaptureController.Instance.IsLive)
                        cameraWindow.StopLiveCamera();
                }

                // Robot events are detached before the disconnect, so Disconnect does not call
                // Robot_Disconnected on this form.
                if (daltaNixConfig.RobotSettings.Robot != RobotType.None && PrimaryInstance && Robot != null)
                {
                    Robot.Connected -= Robot_Connected;
                    Robot.Disconnected -= Robot_Disconnected;
                    Robot.DataExchangeStarted -= Robot_DataExchangeStarted;
                    Robot.DataExchangeStopped -= Robot_DataExchangeStopped;
                    if (Robot.IsConnected)
                        Robot.Disconnect();
                }

                // Setting the flag asks the signal monitor's listening thread to stop; the shown
                // code does not wait for it.
                signalMonitorController.StopListeningThread = true; //Stops the Signal Monitor
                InitializationControl.Instance.Stop();

                // If Cancel is already true here, the servers, saving and job cleanup below are
                // skipped, while the steps above have already run.
                if (e.Cancel)
                    return;

                weldingSequence.LogEvent -= WeldingSequence_LogEvent;

                // Each server's handlers are detached before it is closed.
                if (tcpServer != null)
                {
                    tcpServer.TcpServerDataReceivedEvent -= TcpServer_DataReceivedEvent;
                    tcpServer.ClientConnectedEvent -= TcpServer_ClientConnectedEvent;
                    tcpServer.ClientDisconnectedEvent -= TcpServer_ClientDisconnectedEvent;
                    tcpServer.Close();
                }
                if (tcpServerInternal != null)
                {
                    tcpServerInternal.TcpServerDataReceivedEvent -= TcpServerInternal_DataReceivedEvent;
                    tcpServerInternal.Close();
                }
                if (tcpServerActions != null)
                {
                    tcpServerActions.TcpServerDataReceivedEvent -= TcpServer_DataReceivedEvent;
                    tcpServerActions.ClientConnectedEvent -= TcpServerActions_ClientConnectedEvent;
                    tcpServerActions.ClientDisconnectedEvent -= TcpServerActions_ClientDisconnectedEvent;
                    tcpServerActions.Close();
                }
                // Layout and configuration are saved before the jobs below are closed, so they are
                // kept even if a job opened since the first loop cancels the close.
                SaveDockPanelLayout();
                SaveConfiguration();


                // The count is taken once and job 0 is read on each pass, which relies on each
                // Close removing that job from OpenJobs. The undo list is cleared before Close,
                // and a job that stays open cancels the close.
                int count = OpenJobs.Count;
                for (int i = 0; i < count; i++)
                {
                    JobWindow job = OpenJobs.ElementAt(0);
                    job.ClearUndoList();
                    job.Close();
                    if (job.Created)
                    {
                        e.Cancel = true;
                        return;
                    }
                    job.Dispose();
                }
                
                // The pen and the camera data interface are released only after every job has
                // closed.
                limePen3.Dispose();
                if (daltaNixConfig.CameraSettings.Camera != Factories.CameraType.None && PrimaryInstance)
                {
                    AlignmentObjectsDataInterface.Instance.Disconnect();
                }
                // The process-wide exception handler and the camera events are removed last, so
                // they stay active during the steps above.
                AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
                DataCaptureController.Instance.CameraConnectionStatusEvent -= DataCaptureController_CameraConnectionStatusEvent;
                DataCaptureController.Instance.ImageCapturedEvent -= DataCaptureController_ImageCapturedEvent;
            }
            catch (Exception exc)
            {
                OperatorInputDialog.ShowExceptionMessage(exc);
            }
        }

        /// <summary>
        /// Loads Trajectory and adds it to the viewport
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadTrajectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing without a selected job. The Trajectories folder under the accessible
            // folder is created if it is absent (CreateDirectory does nothing when it exists), and
            // the chosen CSV is loaded into the selected job.
            try
            {
                if (SelectedJob != null)
                {
                    var initialDirectory = Path.Combine(GetAccessibleFolder(), "Trajectories");
                    Directory.CreateDirectory(initialDirectory);
                    openFileDlg.Filter = "Trajectory file (*.csv)|*.csv";
                    openFileDlg.FilterIndex = 1;
                    openFileDlg.InitialDirectory = initialDirectory;
                    openFileDlg.FileName = "*.csv";
                    if (openFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        SelectedJob.LoadRobotTrajectory(openFileDlg.FileName);
                    }
                }
            }
            catch (Exception exc)
            {
                OperatorInputDialog.ShowExceptionMessage(exc);
            }
        }

        /// <summary>
        /// A second menu entry for the same command.
        /// </summary>
        private void loadTrajectoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            loadTrajectoryToolStripMenuItem_Click(sender, e);
        }

        private void clearTrajectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SelectedJob != null)
                {
                    // Clears the selected job's robot trajectory with the arguments false and
                    // true.
                    SelectedJob.ClearRobotTrajectory(false, true);
                }
            }
            catch (Exception exc)
            {
                OperatorInputDialog.ShowExceptionMessage(exc);
            }
        }

        private void clearTrajectoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            clearTrajectoryToolStripMenuItem_Click(sender, e);
        }

        private void startStageTrackingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleStageTracking();
        }
        
        /// <summary>
        /// Flips bStageTracking, sets the menu text to the next action (Stop while tracking is on),
        /// then passes the new state to the selected job. Does nothing without a selected job.
        /// </summary>
        public void ToggleStageTracking()
        {
            try
            {
                if (SelectedJob != null)
                {
                    bStageTracking = !bStageTracking;
                    if (bStageTracking)
                    {
                        startStageTrackingToolStripMenuItem.Text = Properties.Resources.StopStageTracking;
                    }
                    else
                    {
                        startStageTrackingToolStripMenuItem.Text = Properties.Resources.StartStageTracking;
                    }

                    SelectedJob.StageTracking(bStageTracking);
                }
            }
            catch (Exception exc)
            {
                // On failure the menu reverts to Start and tracking is switched off on the job
                // before the exception is shown.
                startStageTrackingToolStripMenuItem.Text = Properties.Resources.StartStageTracking;
                SelectedJob.StageTracking(false);
                OperatorInputDialog.ShowExceptionMessage(exc);
            }
        }

        /// <summary>
        /// Both robot tracking menu entries end in ToggleRobotTracking.
        /// </summary>
        private void startRobotTrackingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            startRobotTrackingToolStripMenuItem_Click(sender, e);
        }

        private void startRobotTrackingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToggleRobotTracking();
        }
    }
}
