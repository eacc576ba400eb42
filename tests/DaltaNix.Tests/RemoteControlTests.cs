/*
 * These tests drive the station's remote-control code through ScanPackLib and through peers on
 * 127.0.0.1. Station builds a bare main window, and LockedScanner locks the controller's sync
 * domain. Server starts the process-wide TcpServer lazily, once, and AskInPackets subscribes the
 * interpreter's handler only for the length of one exchange. The fieldbus test sets input port A
 * and polls output ports C and F through Port and WaitFor. The stored-job tests swap
 * ScanPackLib.ControllerFolder and restore it afterwards, and the LDD tests aim the LDD settings
 * at LddPeer listening on an OS-chosen port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DaltaNix.ExternalControl;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.Helpers;
using DaltaNix.LDD;
using DaltaNix.StoredJobs;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>
    /// Remote control of the station: TCP commands, a fieldbus job id, a stored job and the LDD upload,
    /// against the scan controller stand-in or a peer on 127.0.0.1. The main window is made without its
    /// constructor (which opens the configuration folder, devices and windows): it carries only the
    /// configuration, jobs folder and scanner these parts read from it.
    /// </summary>
    [Collection("ScanPackLib")]
    public class RemoteControlTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each call returns a new, empty
        /// folder under the temp path; the tests never delete it.
        /// </summary>
        private static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dn-remote-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port. The listener is stopped before
        /// the caller binds, so the port is known to be free only as of this call.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static MainForm Station(string jobsFolder)
        {
            // GetUninitializedObject runs no constructor and no field initializer, so every field
            // not set below keeps its default (null or zero). SuppressFinalize keeps the finalizer
            // off this half-built form.
            var station = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(station);
            station.DaltaNixConfig = new DaltaNixConfig();
            station.JobsFolder = jobsFolder;
            // HelperMethods.JobsFolder is static, so the most recent Station call decides the
            // folder for code that reads it there.
            HelperMethods.JobsFolder = jobsFolder;
            // OpenJobs gets an empty list, so code that walks the open jobs sees none instead of
            // null.
            typeof(MainForm).GetProperty(nameof(MainForm.OpenJobs)).SetValue(station, new List<JobWindow>());
            return station;
        }

        private static ScanPack LockedScanner()
        {
            // The sync domain is looked up by controller name and locked, and any return code
            // other than OK fails the test. The handle goes into the returned ScanPack, and
            // callers release the lock with spk_close.
            uint sdh = 0;
            Assert.Equal(SPK_RC.OK, (SPK_RC)ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh));
            Assert.Equal(SPK_RC.OK, (SPK_RC)ScanPackLib.spk_lock_sync_domain(sdh));
            // Ports A, C, F and S are zeroed, so no input signal from an earlier test is still
            // raised.
            foreach (char port in "ACFS")
                ScanPackLib.SetInputPort(port, 0);
            return new ScanPack { Sdh = sdh };
        }

        internal static uint Port(char port)
        {
            uint value = 0;
            // 'C' reads output port C, and any other letter reads port F. The value stays 0 if the
            // call does not write it.
            if (port == 'C')
                ScanPackLib.spk_get_port_c(ScanPackLib.ControllerHandle, 0, ref value);
            else
                ScanPackLib.spk_get_port_f(ScanPackLib.ControllerHandle, 0, ref value);
            return value;
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 200 times, 50 ms apart, which is about 10 seconds. The condition is
            // checked once more after the loop, so a condition that becomes true during the last
            // sleep still passes.
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }

        #region TCP command server

        /// <summary>
        /// Holds the shared server's window and port, plus one handler instance, so the same
        /// delegate can be added to and removed from the server's event.
        /// </summary>
        private sealed class CommandServer
        {
            public MainForm Station;
            public int Port;
            public GenericDelegate<object, string, string> Handler;
        }

        /// <summary>The command server as the main window sets it up: on the configured address and port, handing what it receives to the interpreter.</summary>
        private static readonly Lazy<CommandServer> Server = new Lazy<CommandServer>(() =>
        {
            string jobs = TempFolder();
            // The two empty job files give JobList something to list; the test expects them by
            // name, without the .wjb extension.
            File.WriteAllText(Path.Combine(jobs, "Housing.wjb"), string.Empty);
            File.WriteAllText(Path.Combine(jobs, "Bracket.wjb"), string.Empty);
            MainForm station = Station(jobs);
            DaltaNixConfig.SettingsClass settings = station.DaltaNixConfig.Settings;
            settings.IPAddress = "127.0.0.1";
            // The port is chosen before StartServer binds it, and it is stored in the settings the
            // server is started with.
            settings.Port = FreePort();

            var interpreter = new TCPCommandInterpreter(station);
            TcpServer server = TcpServer.GetInstance();
            // The server decodes incoming bytes with the encoding the configuration names.
            server.TextEncoding = settings.GetEncoding();
            server.StartServer(settings.IPAddress, settings.Port);
            // The handler drops the source argument and passes the text and the remote endpoint on
            // to the interpreter.
            return new CommandServer { Station = station, Port = settings.Port, Handler = (source, data, remoteEndPoint) => interpreter.DataReceived(data, remoteEndPoint) };
        });

        /// <summary>Sends one command line and reads the answer lines up to the first that starts with lastLine.</summary>
        private static List<string> Ask(string command, string lastLine) => AskInPackets(lastLine, command + "\r\n");

        /// <summary>Sends the packets a moment apart and reads the answer lines up to the first that starts with lastLine.</summary>
        private static List<string> AskInPackets(string lastLine, params string[] packets)
        {
            // Init runs on every exchange, so the driver works against the shared server's window
            // whichever window another test gave it last.
            ExternalControlDriver.Instance.Init(Server.Value.Station);
            // The server is shared with the main windows of other tests; its interpreter listens only meanwhile.
            TcpServer.GetInstance().TcpServerDataReceivedEvent += Server.Value.Handler;
            // The using has no braces and wraps the whole try/finally, so the handler is
            // unsubscribed before the client is disposed.
            using (var client = new TcpClient())
            try
            {
                client.Connect(IPAddress.Loopback, Server.Value.Port);
                // The server takes the new client on its accept thread.
                Thread.Sleep(300);
                NetworkStream stream = client.GetStream();
                // With a 15 s read timeout, a missing answer makes ReadLine throw instead of
                // blocking the test forever.
                stream.ReadTimeout = 15000;
                for (int i = 0; i < packets.Length; i++)
                {
                    // Packets after the first are sent 300 ms apart so they arrive as separate
                    // reads. For example, "SystemGetVersion\r\nJobLi" followed by "st\r\n" makes
                    // the server join the two halves of JobList.
                    if (i > 0)
                        Thread.Sleep(300);
                    byte[] bytes = Encoding.UTF8.GetBytes(packets[i]);
                    stream.Write(bytes, 0, bytes.Length);
                }
                var reader = new StreamReader(stream, Encoding.UTF8);
                var lines = new List<string>();
                string line;
                // Every line, the stop line included, is kept. A null at end of stream is added
                // too and ends the loop, so a closed connection returns a list ending in null.
                do
                {
                    line = reader.ReadLine();
                    lines.Add(line);
                }
                while (line != null && !line.StartsWith(lastLine));
                return lines;
            }
            finally
            {
                TcpServer.GetInstance().TcpServerDataReceivedEvent -= Server.Value.Handler;
            }
        }

        [Fact]
        public void CommandServerListsTheJobsTellsItsVersionAndItsCommands()
        {
            List<string> jobs = Ask("JobList", "End Of Job List");
            Assert.Contains("Housing", jobs);
            Assert.Contains("Bracket", jobs);

            // Ask stops at the first line starting with the version prefix, so Last() is exactly
            // that line.
            Assert.Equal("DaltaNix Version: " + typeof(MainForm).Assembly.GetName().Version, Ask("SystemGetVersion", "DaltaNix Version").Last());

            List<string> help = Ask("Help", "End Of Command List");
            Assert.Contains("JobList", help);
            Assert.Contains("ScannerParkAt", help);
        }

        [Fact]
        public void CommandSplitAcrossTwoPacketsIsAnsweredWhole()
        {
            // The first packet holds a whole command plus the start of another. Reading up to End
            // Of Job List without "Command not found" shows that the split JobList was joined
            // rather than treated as two commands.
            List<string> lines = AskInPackets("End Of Job List", "SystemGetVersion\r\nJobLi", "st\r\n");
            Assert.Contains("Housing", lines);
            Assert.DoesNotContain("Error: Command not found.", lines);
        }

        [Fact]
        public void UnknownCommandIsAnsweredWithAnError()
        {
            Assert.Equal("Error: Command not found.", Ask("JobTeleport Housing", "Error").Last());
        }

        [Fact]
        public void CommandsWithBadArgumentsAreRefused()
        {
            // Three separate parse failures: a non-numeric parameter, variable index 0 rejected as
            // out of range, and an extra argument rejected as bad format.
            Assert.Equal("Error: ScannerParkAt failed due to wrong parameters.", Ask("ScannerParkAt 1 two 3", "Error").Last());
            Assert.Equal("Error: SystemGetVariable failed. Variable index out of range.", Ask("SystemGetVariable 0", "Error").Last());
            Assert.Equal("Error: SystemGetVariable failed. Invalid format.", Ask("SystemGetVariable 1 2", "Error").Last());
        }

        #endregion

        [Fact]
        public void FieldbusJobIdWhoseJobFileIsMissingIsRefusedThroughTheFeedback()
        {
            MainForm station = Station(TempFolder());
            // Job id 5 maps to Housing, but the jobs folder is new and empty, so Housing.wjb does
            // not exist.
            station.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode = true;
            station.DaltaNixConfig.JobIdLookupTable.JidLookup[5] = "Housing";
            station.scanPack = LockedScanner();
            var errors = new List<string>();
            EventHandler<string> onError = (sender, error) => { lock (errors) errors.Add(error); };
            // Job id 5 with the strobe low; the enable input is high, so the station is ready at once.
            ScanPackLib.SetInputPort('A', 5u << FieldbusHelper.JidBitRange.Start);
            ExternalControlDriver.Instance.Init(station);
            // Initialization control keeps the first main window it is given; main windows of other tests may have come first.
            typeof(InitializationControl).GetField("mainform", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(InitializationControl.Instance, null);
            InitializationControl.Instance.Start(station);
            FieldbusProcessController.Instance.ErrorOccurred += onError;
            try
            {
                FieldbusHelper.Init(station);
                // The strobe is raised only after port F bit 0 (ready) is set, so the job id is
                // read on a rising strobe.
                Assert.True(WaitFor(() => (Port('F') & 0x01) != 0), "Ready signal");
                ScanPackLib.SetInputPort('A', (5u << FieldbusHelper.JidBitRange.Start) | 1);

                string expected = string.Format(DaltaNix.Properties.Resources.FieldbusJidFileDoesNotExist, 5, "Housing");
                // The error handler may run on another thread, so the list is locked on both the
                // writing and the reading side.
                Assert.True(WaitFor(() => { lock (errors) return errors.Contains(expected); }), string.Join("; ", errors));
                // The error is told before the feedback is written.
                Assert.True(WaitFor(() => FieldbusHelper.ShiftAndMaskRight(Port('C'), FieldbusHelper.JidBitRange) == 0xFFu), "Invalid job id feedback");
                Assert.True(WaitFor(() => (Port('F') & 0x04) != 0), "Error signal");
            }
            finally
            {
                // Teardown unsubscribes, stops the fieldbus and initialization control, drops port
                // A to 0 and closes the controller, which also releases the lock LockedScanner
                // took.
                FieldbusProcessController.Instance.ErrorOccurred -= onError;
                FieldbusHelper.Stop();
                InitializationControl.Instance.Stop();
                ScanPackLib.SetInputPort('A', 0);
                ScanPackLib.spk_close();
            }
        }

        [Fact]
        public void StoredJobGoesToTheControllerWithItsJobDefinition()
        {
            // A controller without an earlier job definition, so no configuration change is asked about.
            string controllerFolder = ScanPackLib.ControllerFolder;
            // A fresh controller folder is used, and the finally block puts the old folder back
            // for later tests.
            ScanPackLib.ControllerFolder = TempFolder();
            ScanPack scanPack = LockedScanner();
            try
            {
                string dump = TempFolder();
                // The vector files only need to exist so they can be copied; their content is not
                // checked.
                foreach (string file in new[] { "init.vdf", "ResetFeedback.vdf", "InvalidCommandFeedback.vdf", "Housing_Full_Job.vdf" })
                    File.WriteAllText(Path.Combine(dump, file), "vectors");
                // The fieldbus statuses file travels with the stored jobs, from the same folder.
                File.WriteAllText(Path.Combine(dump, Path.GetFileName(FieldbusFileIO.FIELDBUS_STATUSES_FILE_PATH)), "<FieldbusStatuses />");
                StoredJobsHelper.SetEnvironment(dump, scanPack);
                var configuration = new StoredJobsXmlConfiguration(Path.Combine(dump, "init.vdf"), Path.Combine(dump, "ResetFeedback.vdf"),
                    Path.Combine(dump, "InvalidCommandFeedback.vdf"), 0f, 0f, InterfaceBoards.Fieldbus, true, StoredJobsType.Selectable, 0, 0x01FF0000, 0x0000FF00, 0x06000000);
                // The single job is sent at index 0x10, and the test reads that index back from
                // the job definition.
                var jobs = new List<JobToSend> { new JobToSend(0x10, "Entire job", "Housing", Path.Combine(dump, "Housing_Full_Job.vdf"), SignalMonitorMethod.None) };

                // The names of any files that failed to send become the assertion's failure
                // message.
                Assert.True(scanPack.SendStoredJobToScanner(jobs, configuration, dump, null, out List<string> failedFiles), string.Join(", ", failedFiles));

                // Sent files land in the controller folder's home subfolder. The job definition
                // XML there is parsed back to check the index, the bare file name and
                // FieldbusMode.
                string home = Path.Combine(ScanPackLib.ControllerFolder, "home");
                Assert.True(File.Exists(Path.Combine(home, "Housing_Full_Job.vdf")));
                Assert.True(StoredJobsHelper.ParseJobDefXml(Path.Combine(home, StoredJobsHelper.JOB_DEF_FILE_NAME), out List<JobToSend> entries, out StoredJobsXmlConfiguration readBack));
                Assert.Equal(0x10u, entries.Single().Index);
                Assert.Equal("Housing_Full_Job.vdf", entries.Single().FileNameForXml);
                Assert.True(readBack.FieldbusMode);
            }
            finally
            {
                ScanPackLib.spk_close();
                ScanPackLib.ControllerFolder = controllerFolder;
            }
        }

        [Fact]
        public void MonitorDefinitionWithNoJobsOnTheController_GetsTheSentJob()
        {
            string controllerFolder = ScanPackLib.ControllerFolder;
            ScanPackLib.ControllerFolder = TempFolder();
            ScanPack scanPack = LockedScanner();
            try
            {
                string home = Path.Combine(ScanPackLib.ControllerFolder, "home");
                Directory.CreateDirectory(home);
                // The monitor definition starts with no jobs, and the update must add the sent
                // job's name to it.
                File.WriteAllText(Path.Combine(home, "MonitorDef.xml"), "<Jobs />");

                scanPack.UpdateJobMonitorDefFileOnController(new MonitorDef.MonitorDefJob { JobName = "Housing", MonitorDefJobDataEntry = new Dictionary<uint, MonitorDef.MonitorDefDataEntry>() });

                Assert.Contains("<JobName>Housing</JobName>", File.ReadAllText(Path.Combine(home, "MonitorDef.xml")));
            }
            finally
            {
                ScanPackLib.spk_close();
                ScanPackLib.ControllerFolder = controllerFolder;
            }
        }

        #region LDD

        /// <summary>
        /// The LDD's side of an upload: one "ldd_sync -c checksum -d data" line, answered with the
        /// given first reply and, after ACK, with ok_sync when the checksum matches the data.
        /// </summary>
        private static Task<byte[]> LddPeer(TcpListener listener, string firstReply)
        {
            // Accepts one client and reads one line. Split on spaces, the line is ldd_sync, -c,
            // checksum, -d, data, so parts[2] is the checksum and parts[4] the data.
            return Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string line = new StreamReader(stream, Encoding.ASCII).ReadLine();
                    string[] parts = line.Split(' ');
                    Assert.Equal(new[] { "ldd_sync", "-c", "-d" }, new[] { parts[0], parts[1], parts[3] });
                    string checksum;
                    using (SHA256 sha = SHA256.Create())
                        checksum = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(parts[4])).Select(b => b.ToString("x2")));

                    Action<string> reply = text => { byte[] b = Encoding.ASCII.GetBytes(text + "\r\n"); stream.Write(b, 0, b.Length); };
                    reply(firstReply);
                    // Only a first reply of exactly "ACK" gets a second reply, 100 ms later. A
                    // first reply of "ACK\r\nok_sync" sends both lines in one write, and nothing
                    // follows it.
                    if (firstReply == "ACK")
                    {
                        Thread.Sleep(100);
                        reply(checksum == parts[2] ? "ok_sync" : "nok_checksum");
                    }
                    // Keeps the connection open 200 ms after the last reply before the using
                    // closes it.
                    Thread.Sleep(200);
                    // The data is Base64; the decoded bytes are returned for comparison with the
                    // file.
                    return Convert.FromBase64String(parts[4]);
                }
            });
        }

        private static bool SendToLdd(string firstReply, byte[] content, out string error, out byte[] received)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // The listener starts before the peer task and the upload, so an early connection
            // waits in the backlog until AcceptTcpClient runs.
            listener.Start();
            try
            {
                MainForm station = Station(TempFolder());
                station.DaltaNixConfig.LDD.LDDIPAddress = "127.0.0.1";
                station.DaltaNixConfig.LDD.LDDCommandPort = ((IPEndPoint)listener.LocalEndpoint).Port;
                station.DaltaNixConfig.LDD.LDDGPITransmissionTimeout = 15;
                string gpiFile = Path.Combine(TempFolder(), "weld.gpi");
                File.WriteAllBytes(gpiFile, content);
                Task<byte[]> peer = LddPeer(listener, firstReply);

                // The singleton is initialized with this station, so it reads the LDD address and
                // port that were just set.
                LDDCommManager.GetInstance().Initialize(station);
                bool sent = LDDCommManager.GetInstance().SendGPIFile(gpiFile, out error);
                // Result waits for the peer, and an assertion that fails inside the peer surfaces
                // here as an AggregateException.
                received = peer.Result;
                return sent;
            }
            finally
            {
                // The listener is stopped even if the upload or the peer throws.
                listener.Stop();
            }
        }

        [Fact]
        public void LddFileIsSentToTheLddWhichAcknowledgesIt()
        {
            // i*7 wraps modulo 256; for example i=40 gives 280, which becomes 24. Because 7 and
            // 256 share no factor, the first 256 bytes take every byte value.
            byte[] content = Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray();
            Assert.True(SendToLdd("ACK", content, out string error, out byte[] received), error);
            // The bytes the peer decoded must equal the file, so the Base64 round trip is exact.
            Assert.Equal(content, received);
        }

        [Fact]
        public void LddUploadRefusedByTheLddFailsWithItsAnswer()
        {
            // A NAK gets no second reply, and the upload's error text is the peer's answer itself.
            Assert.False(SendToLdd("NAK", new byte[] { 1, 2, 3 }, out string error, out _));
            Assert.Equal("NAK", error);
        }

        [Fact]
        public void LddAnswerArrivingWithTheAcknowledgementIsTaken()
        {
            // The acknowledgement and ok_sync arrive in one packet; the upload must still pick up
            // the answer.
            Assert.True(SendToLdd("ACK\r\nok_sync", new byte[] { 1, 2, 3 }, out string error, out _), error);
        }

        #endregion
    }
}
