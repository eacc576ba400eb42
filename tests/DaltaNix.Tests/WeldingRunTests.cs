/*
 * Runs a welding job end to end through the main window, and tests the welding steps that talk to
 * a TCP peer, a serial port, the operator and the scanner's recording. The Start-menu test builds
 * a MainForm and connects the controller, then clicks Start twice. A WinForms timer drives the
 * processing window, and the two status texts and the vector dump are checked afterwards. The
 * Ethernet tests run the step on a pool thread while a loopback TcpClient plays the other side of
 * the shared TcpServer. Several tests register on static events or change global settings, and
 * they undo this in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using DaltaNix.Welding.Actions;
using Microsoft.Win32;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>A job run from the job window as the Start menu runs it, and the welding steps that talk to the outside.</summary>
    public class WeldingRunTests
    {
        /// <summary>
        /// Keeps the UI responsive while a test waits, by handling pending messages every 20 ms.
        /// Pump(300) runs 15 rounds; anything under 20 runs none.
        /// </summary>
        private static void Pump(int milliseconds = 300)
        {
            for (int i = 0; i < milliseconds / 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The fixed root name "HKEY_LOCAL_MACHINE\" is 19 characters, so Substring(19) gives the
        /// subkey used with Registry.LocalMachine during cleanup.
        /// </summary>
        private static readonly string BypassKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZALMETO\" + Application.ProductName;

        /// <summary>
        /// Searches all nested controls. Single throws unless exactly one control has the name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void StartMenu_RunsTheJobThroughTheProcessingWindowToTheScanner()
        {
            // As MainFormTests: the program's own sign-in bypass setting, for the test host's product.
            bool bypassSetHere = !Utils.IsBypassedSecurity();
            if (bypassSetHere)
                Registry.SetValue(BypassKey, "BypassSecurity", 1);
            string status = null, firstStatus = null, dump = null;
            var log = new System.Collections.Generic.List<string>();
            // The list is read in the first assertion's message to show what happened during the
            // run.
            DaltaNix.Helpers.GenericDelegate<string, ThreeDScanning.EventsMsgType> logger = (m, t) => { lock (log) log.Add(t + ": " + m); };
            MainForm.LogEventMessage += logger;
            // The processing window is modal: it is driven from a timer as the operator would.
            int step = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A question at start (connect the last controller?) is answered no.
                Application.OpenForms.OfType<OperatorInputDialog>().ToList().ForEach(d => d.Close());
                // The last visible processing window is the one being driven. Ticks do nothing
                // until it appears.
                WeldingWindow window = Application.OpenForms.OfType<WeldingWindow>().LastOrDefault(w => w.Visible);
                if (window == null) return;
                if (step == 0)
                {
                    Find<CheckBox>(window, "checkBoxSaveVectorDumpFile").Checked = true;
                    Find<Button>(window, "buttonAction").PerformClick();
                    step = 1;
                }
                else if (Find<Label>(window, "labelLastCycleStatus").Text != "" && Find<Button>(window, "buttonClose").Enabled)
                {
                    status = Find<Label>(window, "labelLastCycleStatus").Text;
                    Find<Button>(window, "buttonClose").PerformClick();
                }
            };
            timer.Start();
            // The program has one main window; the tests make several, so initialization control takes this one.
            typeof(InitializationControl).GetField("mainform", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(InitializationControl.Instance, null);
            Splasher.Show();
            var mainForm = new MainForm("", "bypassconnect", false, false, OperationType.Welding, true, -1, -1, false);
            mainForm.Show();
            Pump();
            ToolStripMenuItem start = MainFormTests.Menu(mainForm, "startWeldingToolStripMenuItem");
            try
            {
                // The enable input is on; the operator connects the controller from the scan controllers window,
                // which initializes it and turns the feedback outputs (ready, active, error) off.
                if (!mainForm.scanPack.IsConnected())
                    Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
                Pump(1000);
                // Waits up to 100 rounds of about 100 ms each for initialization to report ready.
                for (int i = 0; i < 100 && !InitializationControl.Instance.IsReady; i++)
                    Pump(100);
                Assert.True(InitializationControl.Instance.IsReady, "ready");
                Assert.True(start.Enabled);
                mainForm.CreateNewFile();
                // Without a robot a new job is point-and-shoot; the operator picks the single run.
                mainForm.SelectedJob.JobType = JobType.Default;
                mainForm.SelectedJob.CreateNewGroup();
                mainForm.SelectedJob.CreateShape(new LineShape());
                mainForm.SelectedJob.CreateShape(new CircleShape());
                mainForm.SelectedJob.SelectJobNode();

                // An error output left on port F by an earlier run is cleared.
                mainForm.scanPack.ClearPortF((uint)PortFSignals.Error);
                // Because the processing window is modal, this call returns only after the timer
                // has closed it, so status already holds the first run's result.
                start.PerformClick();
                // The newest vector dump for this job, by write time, or null if none was written.
                dump = Directory.GetFiles(mainForm.VectorDumpFolder, mainForm.SelectedJob.JobName + "_*.vdf").OrderBy(File.GetLastWriteTime).LastOrDefault();
                firstStatus = status;

                // A jump to a group that is not in the job ends the next run as failed, instead of running its group again and again.
                mainForm.SelectedJob.CreateShape(new ActionControl());
                // The newly created action is the selected tree node, and it is fetched through
                // that node's name.
                var jump = (ActionControl)mainForm.SelectedJob.GetEntityFromTreeNode(mainForm.SelectedJob.JobTreeView.SelectedNode.Name).EntityData;
                jump.ActionType = WeldActionType.GoToGroupAction;
                ((GoToGroupAction)jump.Action).GoToGroupMethodType = GoToGroupMethodTypes.Constant;
                ((GoToGroupConstant)((GoToGroupAction)jump.Action).GoToGroupMethod).GoTo = 99;
                // The changed action is handed back to the job before the run.
                mainForm.SelectedJob.UpdateWeldShapes(new System.Collections.Generic.List<WeldShapesBase> { jump });
                mainForm.SelectedJob.SelectJobNode();
                // Resetting step and status makes the timer drive the second run from the action
                // button again.
                step = 0;
                status = null;
                start.PerformClick();
                timer.Stop();
            }
            finally
            {
                // Port F's error output and the controller connection are reset even when the run
                // fails, before the windows close.
                mainForm.scanPack.ClearPortF((uint)PortFSignals.Error);
                mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                mainForm.Close();
                Pump();
                if (bypassSetHere)
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BypassKey.Substring(19), true))
                        key?.DeleteValue("BypassSecurity", false);
            }
            // The logger is removed before the assertions, so a failure does not leave it attached
            // to the static event.
            MainForm.LogEventMessage -= logger;
            Assert.True(firstStatus == DaltaNix.Properties.Resources.LastSequenceStatusOK, "Status " + firstStatus + "; log: " + string.Join(" | ", log));
            Assert.Equal(DaltaNix.Properties.Resources.LastSequenceStatusFailed, status);
            Assert.NotNull(dump);
            // One vector for the line, fifty for the circle.
            Assert.Equal(51, File.ReadAllLines(dump).Count(l => l.StartsWith("vector ")));
        }

        /// <summary>
        /// Gives the step the controller's sync-domain handle and returns the same step, so it can
        /// be used inline.
        /// </summary>
        private static WeldAction Connected(WeldAction action)
        {
            uint sdh = 0;
            ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh);
            action.SetScanPack(new ScanPack { Sdh = sdh });
            return action;
        }

        [Fact]
        public void EthernetStep_SendsWaitsForTheAnswerAndReplies()
        {
            WithPeer(peer =>
            {
                var step = new EthernetAction { Command = "READY?", ReceiveString = "PART OK", ReturnCommand = "THANKS" };
                // Execute blocks, so it runs on a pool thread while the peer plays the other side.
                Task<bool> run = Task.Run(() => step.Execute());
                Assert.Contains("READY?", ReadUntil(peer, "READY?"));
                Assert.False(run.Wait(300));
                WriteTo(peer, "PART NOT");
                // A reply other than "PART OK" does not end the wait.
                Assert.False(run.Wait(300));
                WriteTo(peer, "PART OK");
                Assert.True(run.Wait(10000) && run.Result);
                Assert.Contains("THANKS", ReadUntil(peer, "THANKS"));
            });
        }

        [Fact]
        public void EthernetStep_AbortEndsTheWaitWithoutTheReply_AndTheNextRunRepliesAgain()
        {
            WithPeer(peer =>
            {
                var step = new EthernetAction { ReceiveString = "PART OK", ReturnCommand = "THANKS" };
                Task<bool> run = Task.Run(() => step.Execute());
                // The step is still waiting for "PART OK" when it is aborted.
                Assert.False(run.Wait(300));
                step.AbortOperation();
                Assert.True(run.Wait(10000));
                // The pause gives any reply time to arrive before the available bytes are drained.
                Thread.Sleep(300);
                // Only the reply is looked for: the shared server may pass on others' traffic.
                string received = "";
                var buffer = new byte[256];
                while (peer.Available > 0)
                    received += Encoding.ASCII.GetString(buffer, 0, peer.GetStream().Read(buffer, 0, buffer.Length));
                Assert.DoesNotContain("THANKS", received);

                // The same step instance is run again to show that the abort did not stop later
                // replies.
                run = Task.Run(() => step.Execute());
                Thread.Sleep(300);
                WriteTo(peer, "PART OK");
                Assert.True(run.Wait(10000));
                Assert.Contains("THANKS", ReadUntil(peer, "THANKS"));
            });
        }

        [Fact]
        public void EthernetStep_WithNoReceiveStringEndsOnAnyMessage()
        {
            WithPeer(peer =>
            {
                var step = new EthernetAction();
                Task<bool> run = Task.Run(() => step.Execute());
                Thread.Sleep(300);
                WriteTo(peer, "PART OK");
                bool ended = run.Wait(10000);
                // Aborting after the wait frees the step in case no message ended it.
                step.AbortOperation();
                Assert.True(ended);
            });
        }

        /// <summary>The command server started on a free port of this machine, with one connected peer.</summary>
        private static void WithPeer(Action<TcpClient> script)
        {
            // TcpServer is a single shared instance. It is started on a free loopback port and
            // closed in finally even if the script throws.
            int port = RemoteControlTests.FreePort();
            TcpServer server = TcpServer.GetInstance();
            server.TextEncoding = Encoding.ASCII;
            server.StartServer("127.0.0.1", port);
            try
            {
                using (var peer = new TcpClient("127.0.0.1", port))
                {
                    // The pause gives the server time to accept the peer before the script runs.
                    Thread.Sleep(300);
                    script(peer);
                }
            }
            finally
            {
                server.Close();
            }
        }

        private static void WriteTo(TcpClient peer, string text) => peer.GetStream().Write(Encoding.ASCII.GetBytes(text), 0, text.Length);

        /// <summary>
        /// Keeps reading until the text appears, joining chunks that may split it. With
        /// ReceiveTimeout set, a read that gets nothing for 10 seconds throws an IOException.
        /// </summary>
        private static string ReadUntil(TcpClient peer, string text)
        {
            string read = "";
            peer.ReceiveTimeout = 10000;
            var buffer = new byte[256];
            while (!read.Contains(text))
                read += Encoding.ASCII.GetString(buffer, 0, peer.GetStream().Read(buffer, 0, buffer.Length));
            return read;
        }

        [Fact]
        public void SerialStep_FailsWhenThePortCannotBeOpened()
        {
            // No COM1 exists here; opening it throws and the run's failure path takes over.
            var step = new SerialPortAction { Command = "GO", ReceiveString = "OK" };
            Assert.ThrowsAny<IOException>(() => step.Execute());
        }

        [Fact]
        public void UserStep_WaitsForTheOperatorsOk()
        {
            string prompt = null;
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            // Every 300 ms the tick looks for an open prompt. It records the prompt text and
            // presses the prompt's accept button.
            timer.Tick += (s, e) =>
            {
                UserActionForm form = Application.OpenForms.OfType<UserActionForm>().FirstOrDefault();
                if (form == null) return;
                prompt = form.Prompt;
                form.AcceptButton.PerformClick();
            };
            timer.Start();
            // Execute returns only after the prompt is accepted.
            Assert.True(new UserAction { Prompt = "Load the part" }.Execute());
            timer.Stop();
            Assert.Equal("Load the part", prompt);
        }

        [Fact]
        public void UserStep_ClosesThePromptWhenItsTimeRunsOut()
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // A timeout of 0.5 s: Execute still returns true, takes between 400 and 5000 ms, and
            // leaves no prompt open.
            var step = new UserAction { Prompt = "Load the part", ActionTimeOut = 0.5f };
            Assert.True(step.Execute());
            Assert.InRange(watch.ElapsedMilliseconds, 400, 5000);
            Assert.Empty(Application.OpenForms.OfType<UserActionForm>());
        }

        [Fact]
        public void LddSteps_TagTheScannerDataAndAnnounceTheSequence()
        {
            // Starting a recording gives the controller this global sequence id, so it reads 7
            // back. Stopping sets it to 0.
            Globals.SequenceCoordinateId = 7;
            var start = (LDDAction)Connected(new LDDAction { GroupName = "G1", GroupId = 3, SequenceGuid = "guid" });
            var stop = (LDDAction)Connected(new LDDAction { LDDMethodsTypes = LDDMethodTypes.StopRecordingSequence });
            string started = null;
            bool stopped = false;
            // The start handler ignores the first parameter and records the sequence id, group
            // name, group id and GUID in one string.
            GenericDelegate<string, int, string, int, string> onStart = (name, id, group, groupId, guid) => started = $"{id} {group} {groupId} {guid}";
            GenericDelegate onStop = () => stopped = true;
            LDDAction.LDDStartRecordingEvent += onStart;
            LDDAction.LDDStopRecordingEvent += onStop;
            try
            {
                uint id = 0;
                Assert.True(start.Execute());
                ScanPackLib.spk_get_sequence_id(ScanPackLib.ControllerHandle, ref id);
                Assert.Equal(7u, id);
                Assert.Equal($"{((StartRecordingSequence)start.LDDMethod).SequenceId} G1 3 guid", started);

                Assert.True(stop.Execute());
                ScanPackLib.spk_get_sequence_id(ScanPackLib.ControllerHandle, ref id);
                Assert.Equal(0u, id);
                Assert.True(stopped);
            }
            finally
            {
                // Both events are static, so their handlers are removed even when an assertion
                // fails.
                LDDAction.LDDStartRecordingEvent -= onStart;
                LDDAction.LDDStopRecordingEvent -= onStop;
            }
        }
    }
}
