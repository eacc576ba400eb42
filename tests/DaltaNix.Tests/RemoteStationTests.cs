using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using Microsoft.Win32;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>
    /// The station driven from outside as the program starts it: the main window made by its constructor,
    /// its command server on a free port written to the configuration first, and the scan controller stand-in.
    /// </summary>
    [Collection("ScanPackLib")]
    public class RemoteStationTests
    {
        private static void Pump(Func<bool> done, int seconds = 20)
        {
            for (int i = 0; i < seconds * 50 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Writes the command port into the configuration file, then starts the main window as Program does.</summary>
        private static MainForm Start(int port)
        {
            if (!Utils.IsBypassedSecurity())
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZALMETO\" + Application.ProductName, "BypassSecurity", 1);
            string file = Path.Combine(MainForm.GetAccessibleFolder(), MainForm.DaltaNixConfigurationFileName);
            var config = new DaltaNixConfig();
            if (File.Exists(file))
                using (XmlReader reader = XmlReader.Create(file))
                    config.ReadXml(reader);
            config.Settings.Port = port;
            config.Settings.ActionsPort = -1;
            // No scan controller from an earlier run, which would be asked about at the start.
            config.Settings.LastConnectedScanController = string.Empty;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (XmlWriter writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, ConformanceLevel = ConformanceLevel.Fragment, OmitXmlDeclaration = true }))
                config.WriteXml(writer);

            // The program has one main window; the tests make several, so initialization control takes this one.
            typeof(InitializationControl).GetField("mainform", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(InitializationControl.Instance, null);
            Splasher.Show();
            var mainForm = new MainForm("", "bypassconnect", false, false, OperationType.Welding, true, -1, -1, false);
            mainForm.Show();
            Pump(() => false, 1);
            return mainForm;
        }

        /// <summary>What the clients of the current station sent and read, shown when the station does not finish.</summary>
        private static readonly List<string> Transcript = new List<string>();

        /// <summary>One client of the command server. The main window handles commands on its own thread, which the test keeps pumping meanwhile.</summary>
        private sealed class Client : IDisposable
        {
            private readonly TcpClient client = new TcpClient();
            private readonly StreamReader reader;

            public Client(int port)
            {
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = 20000;
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                // The server takes the new client on its accept thread.
                Thread.Sleep(500);
            }

            /// <summary>Sends one command and returns its answer lines up to the first that starts with lastLine.</summary>
            public List<string> Lines(string command, string lastLine)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(command + "\r\n");
                client.GetStream().Write(bytes, 0, bytes.Length);
                var lines = new List<string>();
                string line;
                do
                    lines.Add(line = reader.ReadLine());
                while (line != null && !line.StartsWith(lastLine));
                lock (Transcript) Transcript.Add(DateTime.Now.ToString("HH:mm:ss.fff ") + command + " -> " + string.Join("|", lines));
                return lines;
            }

            public string Ask(string command) => Lines(command, "").Last();

            public void Dispose() => client.Close();
        }

        /// <summary>Runs the outside station's part on a worker while the main window's thread is pumped.</summary>
        private static void Remote(Action script)
        {
            lock (Transcript) Transcript.Clear();
            Task task = Task.Run(script);
            Pump(() => task.IsCompleted, 120);
            Assert.True(task.IsCompleted, "The remote station did not finish: " + string.Join(" ; ", Transcript));
            task.GetAwaiter().GetResult();
        }

        [Fact]
        public void CommandServer_LocksTheScannerAndRunsASavedJobThroughIt()
        {
            int port = RemoteControlTests.FreePort();
            MainForm mainForm = Start(port);
            string scanner = ScanPackLib.ControllerName.ToLower();
            // The enable input is off until the job is to start.
            ScanPackLib.InputEventStatus = 0;
            try
            {
                mainForm.CreateNewFile();
                // A new job is point and shoot, which waits for a cell controller's strobe; this one runs straight through.
                mainForm.SelectedJob.JobType = JobType.Default;
                mainForm.SelectedJob.CreateNewGroup();
                mainForm.SelectedJob.CreateShape(new LineShape());
                mainForm.SelectedJob.SaveFile(Path.Combine(mainForm.JobsFolder, "remotejob.wjb"));
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                DateTime started = DateTime.Now.AddSeconds(-1);

                Remote(() =>
                {
                    using (var client = new Client(port))
                    {
                        Assert.Equal("Error: Not Connected", client.Ask("ScannerGetStatus"));
                        Assert.Equal("Error: ScanController not connected. 'remotejob' cannot be started right now.", client.Ask("JobStart remotejob"));
                        Assert.Equal("'" + scanner + "' is locked.", client.Ask("ScannerLock " + scanner));
                        Assert.Equal(scanner, client.Ask("ScannerGetStatus"));
                        Assert.Equal("'remotejob' opened.", client.Ask("JobOpen remotejob"));
                        Assert.Equal(new[] { "remotejob", "End Of Job List" }, client.Lines("JobOpenedList", "End Of Job List"));
                        Assert.Equal("Error: Scan Controller is not enabled.", client.Ask("JobStart remotejob"));

                        // An error output left on port F by an earlier run is cleared first.
                        mainForm.scanPack.ClearPortF((uint)PortFSignals.Error);
                        ScanPackLib.InputEventStatus = 1u << 3;
                        // The station initializes on the enable's rising edge and turns its feedback off; a cell controller starts a job once it is ready.
                        for (int i = 0; i < 100 && !(InitializationControl.Instance.IsReady && (RemoteControlTests.Port('F') & (uint)PortFSignals.Error) == 0); i++)
                            Thread.Sleep(100);
                        Assert.Equal("'remotejob' is starting now...", client.Ask("JobStart remotejob -savefile"));
                        for (int i = 0; i < 50 && client.Ask("JobGetStatus") != "Idle"; i++)
                            Thread.Sleep(200);
                        Assert.Equal("Idle", client.Ask("JobGetStatus"));
                        Assert.Equal("Error: No Running Job found.", client.Ask("JobStop"));
                        Assert.Equal("Error: No Running Job found.", client.Ask("JobAbort"));

                        Assert.Equal("SystemSetVariable Done.", client.Ask("SystemSetVariable 3 hello"));
                        Assert.Equal("SystemGetVariable 'Variable 3' value is 'hello'", client.Ask("SystemGetVariable 3"));
                        Assert.Equal("'remotejob' closed.", client.Ask("JobClose remotejob"));
                        Assert.Equal("'" + scanner + "' is unlocked.", client.Ask("ScannerUnlock"));
                        Assert.Equal("Error: Not Connected", client.Ask("ScannerGetStatus"));
                    }
                });
                string dump = Directory.GetFiles(mainForm.VectorDumpFolder, "remotejob_*.vdf").SingleOrDefault(f => File.GetLastWriteTime(f) >= started);
                Assert.NotNull(dump);
                Assert.Contains("vector", File.ReadAllText(dump));
                Assert.Empty(mainForm.OpenJobs);
            }
            finally
            {
                ScanPackLib.InputEventStatus = 1u << 3;
                mainForm.CloseAll();
                mainForm.Close();
                Pump(() => false, 1);
            }
        }

        [Fact]
        public void CommandServer_StopsAndAbortsARunningPointAndShootJob()
        {
            int port = RemoteControlTests.FreePort();
            MainForm mainForm = Start(port);
            string scanner = ScanPackLib.ControllerName.ToLower();
            try
            {
                mainForm.CreateNewFile();
                mainForm.SelectedJob.CreateNewGroup();
                mainForm.SelectedJob.CreateShape(new LineShape());
                mainForm.SelectedJob.SaveFile(Path.Combine(mainForm.JobsFolder, "pasjob.wjb"));
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();

                Remote(() =>
                {
                    using (var client = new Client(port))
                    {
                        Assert.Equal("'" + scanner + "' is locked.", client.Ask("ScannerLock " + scanner));
                        mainForm.scanPack.ClearPortF((uint)PortFSignals.Error);
                        Assert.Equal("'pasjob' is starting now...", client.Ask("JobStart pasjob"));
                        // The processing window is up and the job raises the ready output (port F bit 0) while it waits
                        // for the cell controller's strobe.
                        Func<bool> waiting = () => (RemoteControlTests.Port('F') & 1) != 0 &&
                            (bool)mainForm.Invoke(new Func<bool>(() => Application.OpenForms.OfType<WeldingWindow>().Any(w => w.Visible)));
                        for (int i = 0; i < 200 && !waiting(); i++)
                            Thread.Sleep(100);
                        Assert.Equal("Busy", client.Ask("JobGetStatus"));
                        Assert.Equal("Job Stopped", client.Ask("JobStop"));
                        Assert.Equal("Job Aborted", client.Ask("JobAbort"));
                        Assert.Equal("Idle", client.Ask("JobGetStatus"));
                        Assert.Equal("'" + scanner + "' is unlocked.", client.Ask("ScannerUnlock"));
                    }
                });
            }
            finally
            {
                mainForm.CloseAll();
                mainForm.Close();
                Pump(() => false, 1);
            }
        }

        [Fact]
        public void FieldbusJobIdOnPortA_OpensTheMappedJobAndIsEchoedOnPortC()
        {
            // The fieldbus runs only for a scan controller on the network, not one on this computer.
            string controllerName = ScanPackLib.ControllerName;
            ScanPackLib.ControllerName = "cellcontroller";
            MainForm mainForm = Start(RemoteControlTests.FreePort());
            try
            {
                mainForm.CreateNewFile();
                mainForm.SelectedJob.SaveFile(Path.Combine(mainForm.JobsFolder, "fieldbusjob.wjb"));
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                mainForm.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode = true;
                mainForm.DaltaNixConfig.JobIdLookupTable.JidLookup[7] = "fieldbusjob";
                // Job id 7 with the group id that only opens the job; the strobe low, the enable input high.
                uint command = FieldbusHelper.ShiftAndMaskLeft(7, FieldbusHelper.JidBitRange) | FieldbusHelper.ShiftAndMaskLeft(FieldbusHelper.OpenJobCmd, FieldbusHelper.GidBitRange);
                ScanPackLib.SetInputPort('A', command);

                Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect("cellcontroller", true));
                Pump(() => (RemoteControlTests.Port('F') & 0x01) != 0);
                Assert.True((RemoteControlTests.Port('F') & 0x01) != 0, "Ready signal");
                ScanPackLib.SetInputPort('A', command | 1);
                Pump(() => mainForm.OpenJobs.Any(j => j.JobName == "fieldbusjob") && (RemoteControlTests.Port('C') & ~0xFFu) == command);

                Assert.Equal("fieldbusjob", mainForm.SelectedJob?.JobName);
                Assert.Equal(command, RemoteControlTests.Port('C') & ~0xFFu);
                Assert.Equal(0u, RemoteControlTests.Port('F') & 0x04);
            }
            finally
            {
                mainForm.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode = false;
                mainForm.scanControllersWindow.scanControllers1.Disconnect("cellcontroller");
                ScanPackLib.ControllerName = controllerName;
                ScanPackLib.SetInputPort('A', 0);
                mainForm.CloseAll();
                mainForm.Close();
                Pump(() => false, 1);
            }
        }

        [Fact]
        public void EnableInput_InitializesTheScannerAndTheMenuResetsTheFeedbackThatPollingReports()
        {
            MainForm mainForm = Start(RemoteControlTests.FreePort());
            var reported = new List<uint>();
            GenericDelegate<PortIOStatus> onPortF = status => { lock (reported) reported.Add((status.Ready ? 1u : 0) | (status.Active ? 2u : 0) | (status.Error ? 4u : 0)); };
            ScannerPolling.PortFUpdateEvent += onPortF;
            try
            {
                ScanPackLib.InputEventStatus = 0;
                Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
                // Enable low: idle, with ready, active and error on; the polling reports them.
                Pump(() => { lock (reported) return reported.Contains(7u); });
                Assert.Equal(7u, RemoteControlTests.Port('F') & 7);
                Assert.False(InitializationControl.Instance.IsReady);

                // Enable rising: the scanner is initialized and the station is ready, the feedback off.
                ScanPackLib.InputEventStatus = 1u << 3;
                Pump(() => InitializationControl.Instance.IsReady && (RemoteControlTests.Port('F') & 7) == 0);
                Assert.True(InitializationControl.Instance.IsReady, "ready");
                Assert.Equal(0u, RemoteControlTests.Port('F') & 7);

                // An error left on the controller's output is cleared by Reset Feedback.
                mainForm.scanPack.SetPortF(4);
                MainFormTests.Menu(mainForm, "resetFeedbackToolStripMenuItem").PerformClick();
                Pump(() => (RemoteControlTests.Port('F') & 4) == 0 && InitializationControl.Instance.IsReady);
                Assert.Equal(0u, RemoteControlTests.Port('F') & 4);
                Assert.True(InitializationControl.Instance.IsReady, "ready again");
            }
            finally
            {
                ScannerPolling.PortFUpdateEvent -= onPortF;
                mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
                ScanPackLib.InputEventStatus = 1u << 3;
                mainForm.Close();
                Pump(() => false, 1);
            }
        }

        [Fact]
        public void RecoverScanner_WithoutWindowsNetworkManagementSaysSoAndCloses()
        {
            MainForm mainForm = Start(RemoteControlTests.FreePort());
            string message = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                OperatorInputDialog dialog = Application.OpenForms.OfType<OperatorInputDialog>().FirstOrDefault();
                if (dialog == null) return;
                message = dialog.Controls.Find("labelMessage", true).Single().Text;
                ((Button)dialog.AcceptButton).PerformClick();
            };
            try
            {
                timer.Start();
                // Offered while no scanner is connected; it changes the network card through WMI, which only Windows has.
                MainFormTests.Menu(mainForm, "recoverScannerToolStripMenuItem").PerformClick();
                Assert.Contains("WMI", message);
                Assert.Empty(Application.OpenForms.OfType<RecoverScanner>());
            }
            finally
            {
                timer.Dispose();
                mainForm.Close();
                Pump(() => false, 1);
            }
        }
    }
}
