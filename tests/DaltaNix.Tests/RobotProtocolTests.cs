/*
 * Drives each robot class through its network protocol against a fake peer on the loopback
 * address. FanucKarelRobot talks to a TCP server speaking '%'-terminated text, and MotomanRobot
 * talks to a UDP responder. KUKARobot receives XML pose packets over UDP, and ABBRobot receives
 * binary ones. MakeRobot builds every robot through RobotFactory with a fresh config that points
 * at the peer's port. KarelPeer runs the server on a background thread and records each request in
 * a shared list, which is locked wherever the test thread polls it. Two tests drive WinForms: one
 * clicks a trajectory panel's buttons directly, and the other starts the main window and answers
 * its modal dialogs from a timer. Global state a test changes (registry value, culture,
 * calibration files) is put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using devDept.Geometry;
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Robot.ABBRobot;
using DaltaNix.Devices.Robot.FANUC_KAREL;
using DaltaNix.Devices.Robot.KUKA;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using Microsoft.Win32;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>Each robot kind as RobotFactory builds it, talking to a peer on 127.0.0.1; a KAREL trajectory taken through the main window.</summary>
    public class RobotProtocolTests
    {
        /// <summary>
        /// The factory takes a string, so the enum member's name is passed; the cast throws if
        /// another robot class comes back. Each call gets its own DaltaNixConfig, so tests never
        /// share settings.
        /// </summary>
        static T MakeRobot<T>(RobotType type, int port) where T : Robot
        {
            var robot = (T)RobotFactory.GetInstance().Construct(type.ToString());
            robot.DaltaNixConfig = new DaltaNixConfig();
            robot.DaltaNixConfig.RobotSettings.IPAddress = "127.0.0.1";
            robot.DaltaNixConfig.RobotSettings.Port = port;
            return robot;
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free port. The probe is disposed on return, which
        /// releases the port so the robot under test can bind it.
        /// </summary>
        static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        /// <summary>A KAREL server: each request (text up to '%') is logged and answered; "6" (close) ends it.</summary>
        static Thread KarelPeer(TcpListener listener, Func<string, string> answer, List<string> requests)
        {
            // Serves one client only. AcceptTcpClient blocks until the robot connects, then
            // reading goes on until the client closes, the read times out, or request "6" arrives.
            // The thread is a background one, so a peer still blocked in Accept or Read does not
            // keep the test process alive.
            var thread = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    // The 15 second read timeout stops a stalled exchange from blocking the thread
                    // forever; the IOException it raises is swallowed below.
                    stream.ReadTimeout = 15000;
                    // TCP may split or merge writes, so text is accumulated here and cut at each
                    // '%'. For example, reading "3%6" and then "%" yields the requests "3" and
                    // "6".
                    string pending = "";
                    var buffer = new byte[256];
                    try
                    {
                        for (int n; (n = stream.Read(buffer, 0, buffer.Length)) > 0;)
                        {
                            pending += Encoding.ASCII.GetString(buffer, 0, n);
                            for (int end; (end = pending.IndexOf('%')) >= 0;)
                            {
                                string request = pending.Substring(0, end);
                                pending = pending.Substring(end + 1);
                                // Locked because tests poll this list from their own thread while
                                // the server adds to it.
                                lock (requests) requests.Add(request);
                                string reply = answer(request);
                                // A null answer sends nothing back, which is how a test makes the
                                // server stay silent for a given request.
                                if (reply != null)
                                {
                                    byte[] bytes = Encoding.ASCII.GetBytes(reply + "%");
                                    stream.Write(bytes, 0, bytes.Length);
                                }
                                // Returning disposes the client, so the connection closes right
                                // after the close request has been answered.
                                if (request == "6") return;
                            }
                        }
                    }
                    catch (IOException) { }
                }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        static FanucKarelRobot KarelRobotWithPeer(Func<string, string> answer, List<string> requests, out TcpListener listener)
        {
            // The listener is started before the robot is built, so the port the OS chose can be
            // read from LocalEndpoint and put into the settings.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            KarelPeer(listener, answer, requests);
            return MakeRobot<FanucKarelRobot>(RobotType.FANUC_KAREL, ((IPEndPoint)listener.LocalEndpoint).Port);
        }

        [Fact]
        public void KarelTcpRobot_ReadsThePoseFromTheRobotServer()
        {
            var requests = new List<string>();
            // Only "3" (a pose line) and "6" ("10") get answers. In the pose reply, fields two to
            // four become the position and five to seven the roll, as the asserts below show:
            // (10.5, 20.25, 30) and (1, 2, 3).
            var robot = KarelRobotWithPeer(r => r == "3" ? "1000;10.5;20.25;30;1;2;3;1" : r == "6" ? "10" : null, requests, out TcpListener listener);

            Point3D roll = new Point3D();
            // There is no explicit Connect here, and the expected requests are only "3" and "6",
            // so reading the pose opens the connection by itself.
            Point3D position = robot.GetCurrentLocation(ref roll);
            bool connected = robot.IsConnected;
            robot.Disconnect();
            listener.Stop();

            Assert.True(connected);
            Assert.Equal(new[] { "3", "6" }, requests);
            Assert.Equal(new[] { 10.5, 20.25, 30 }, new[] { position.X, position.Y, position.Z });
            Assert.Equal(new[] { 1.0, 2, 3 }, new[] { roll.X, roll.Y, roll.Z });
            Assert.False(robot.IsConnected);
        }

        [Fact]
        public void KarelTcpRobot_SendsTheFlagsOnceTheRobotIsReady()
        {
            var requests = new List<string>();
            // The peer answers "10" to every request, and SetupFlags then goes on to send the
            // flags.
            var robot = KarelRobotWithPeer(r => "10", requests, out TcpListener listener);
            robot.DaltaNixConfig.RobotSettings.RobotFlags = new List<int> { 3, 5 };

            Assert.True(robot.Connect());
            bool sent = robot.SetupFlags();
            robot.Disconnect();
            listener.Stop();

            Assert.True(sent);
            // The exchange is a readiness query "11", then "11" with the two configured flags
            // padded with -1 to five slots, each field followed by ';', then close "6".
            Assert.Equal(new[] { "11", "11;3;5;-1;-1;-1;", "6" }, requests);
        }

        [Fact]
        public void KarelTcpRobot_WhenTheRobotRefusesTheFlags_Throws()
        {
            var requests = new List<string>();
            // Every request except close gets "8", so the first readiness query already fails.
            var robot = KarelRobotWithPeer(r => r == "6" ? "10" : "8", requests, out TcpListener listener);

            Assert.True(robot.Connect());
            var e = Assert.Throws<Exception>(() => robot.SetupFlags());
            robot.Disconnect();
            listener.Stop();

            Assert.Contains("Received: 8", e.Message);
            // No flag list follows the refusal: only the query and the close reach the peer.
            Assert.Equal(new[] { "11", "6" }, requests);
        }

        [Fact]
        public void KarelTcpRobot_WhenTheServerStaysSilent_TimesOut()
        {
            var requests = new List<string>();
            // The pose request "3" gets no reply, so the read can only end through the robot's own
            // timeout.
            var robot = KarelRobotWithPeer(r => r == "6" ? "10" : null, requests, out TcpListener listener);

            Point3D roll = new Point3D();
            var e = Assert.Throws<Exception>(() => robot.GetCurrentLocation(ref roll));
            robot.Disconnect();
            listener.Stop();

            // The TimeoutException arrives wrapped in a plain Exception, so the test checks the
            // inner exception's type.
            Assert.IsType<TimeoutException>(e.InnerException);
        }

        [Fact]
        public void KarelTcpRobot_WithNoServerListening_FailsToConnect()
        {
            // Starting and stopping a listener yields a port that was free a moment ago and now
            // has nobody listening, so the connection attempt is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var robot = MakeRobot<FanucKarelRobot>(RobotType.FANUC_KAREL, port);

            // The refusal surfaces as the SocketException itself rather than as a false return.
            Assert.Throws<SocketException>(() => robot.Connect());
            Assert.False(robot.IsConnected);
        }

        /// <summary>The KAREL trajectory panel: after Abort, Prepare (and so Start) waits until the aborted run's worker has ended.</summary>
        [Fact]
        public void KarelTrajectoryPanel_AfterAbort_OffersPrepareOnlyOnceTheRunHasEnded()
        {
            var requests = new List<string>();
            // Request "5" gets no reply, so the run started with buttonStart stays in progress
            // until it is aborted. "9" is answered with "7" and every other request with "10".
            var robot = KarelRobotWithPeer(r => r == "9" ? "7" : r == "5" ? null : "10", requests, out TcpListener listener);
            robot.ScanPack = new ScanPack();
            Assert.True(robot.Connect());
            using (var form = new Form())
            {
                var panel = new FanucKarelGetTrajectoryControl(robot, Path.GetTempPath(), robot.DaltaNixConfig);
                form.Controls.Add(panel);
                form.Show();
                // Searches nested controls too; Single fails the test if a name matches no control
                // or several.
                Button Find(string name) => (Button)panel.Controls.Find(name, true).Single();
                Find("buttonPrepare").PerformClick();
                Find("buttonStart").PerformClick();
                // Waits up to 10 seconds for request "5" to reach the peer, so that Abort hits a
                // run that has really started.
                Assert.True(SpinWait.SpinUntil(() => { lock (requests) return requests.Contains("5"); }, 10000));
                Find("buttonAbort").PerformClick();
                // Read right after Abort, while the aborted run's worker may still be going; the
                // test expects the button to be disabled at this point.
                bool prepareWhileRunning = Find("buttonPrepare").Enabled;
                // Polls up to 2000 times at 10 ms (about 20 s). Each pass pumps messages, so
                // updates posted to the UI thread when the worker ends can run and enable the
                // button.
                for (int i = 0; i < 2000 && !Find("buttonPrepare").Enabled; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.False(prepareWhileRunning);
                Assert.True(Find("buttonPrepare").Enabled);
            }
            robot.Disconnect();
            listener.Stop();
        }

        /// <summary>Robot > Get Trajectory and Load Trajectory from the main window started as Program.Main starts it.</summary>
        [Fact]
        public void GetTrajectory_FromTheMainWindow_WritesTheStreamedRowsAndLoadsThemIntoTheJob()
        {
            // The bypass value is written only if it was not already set, and the finally block
            // removes it only in that case, so an existing setting is left as found. Writing under
            // HKEY_LOCAL_MACHINE needs elevated rights.
            string bypassKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZALMETO\" + Application.ProductName;
            bool bypassSetHere = !Utils.IsBypassedSecurity();
            if (bypassSetHere)
                Registry.SetValue(bypassKey, "BypassSecurity", 1);
            // Two rows with the start output on, then its falling edge, which ends the recording.
            string rows = "1000;10;20;30;0;0;90;1%1100;11;20;30;0;0;90;1%1200;12;20;30;0;0;90;0";
            var requests = new List<string>();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // "5" is answered with all three rows in one reply, joined by '%' and closed by the
            // peer's own '%'. "9" is answered with "7" and anything else with "10".
            KarelPeer(listener, r => r == "5" ? rows : r == "9" ? "7" : "10", requests);
            // The dialogs are modal: a timer on this thread answers them as the operator would.
            string load = null;
            var told = new List<string>();
            // A Forms timer ticks on this thread whenever messages are pumped, so it can act on
            // dialogs while the menu click below is blocked in a modal loop.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // File dialogs are recognised by their form type being nested inside CommonDialog.
                Form files = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(CommonDialog));
                // When several operator dialogs are open, the last one in OpenForms is the one
                // handled.
                OperatorInputDialog dialog = Application.OpenForms.OfType<OperatorInputDialog>().LastOrDefault();
                Control Find(string name) => dialog.Controls.Find(name, true).SingleOrDefault();
                if (files != null)
                {
                    // Mono's file dialog: the file name box holds the suggested name (save) or "*.csv" (open).
                    if (load != null)
                        MainFormTests.Controls(files).OfType<ComboBox>().Single(c => c.Text == "*.csv").Text = load;
                    ((Button)files.AcceptButton).PerformClick();
                }
                else if (dialog == null)
                    return;
                else if (Find("buttonPrepare") == null)
                {
                    // A dialog without buttonPrepare is a message: its text is kept for the
                    // failure report and it is closed. After any message, later dialogs are only
                    // closed. Otherwise Start is clicked when it is visible and enabled, else
                    // Prepare, so Prepare runs on one tick and Start on a later one.
                    told.Add(Find("labelMessage").Text);
                    dialog.Close();
                }
                else if (told.Count > 0)
                    dialog.Close();
                else if (Find("buttonStart").Visible && Find("buttonStart").Enabled)
                    ((Button)Find("buttonStart")).PerformClick();
                else if (Find("buttonPrepare").Enabled)
                    ((Button)Find("buttonPrepare")).PerformClick();
            };
            MainForm mainForm = MainFormTests.Start();
            string folder = Path.Combine(MainForm.GetAccessibleFolder(), "Trajectories");
            string[] calibration = { "RobotTransformR2WS", "RobotTransformTCP2WR" };
            // Files already present are remembered, so the new trajectory can be picked out as the
            // one added file.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            try
            {
                mainForm.DaltaNixConfig.RobotSettings.Robot = RobotType.FANUC_KAREL;
                mainForm.DaltaNixConfig.RobotSettings.IPAddress = "127.0.0.1";
                mainForm.DaltaNixConfig.RobotSettings.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // Rebuilds the window's robot after the settings change, so it uses the KAREL type
                // and the local peer's port.
                mainForm.InitializeRobot();
                // The scan controller is connected only if the window has not done so already; a
                // failed connect fails the test here.
                if (!mainForm.scanPack.IsConnected())
                    Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
                // The robot is calibrated (identity), as the calibration wizard saves it.
                foreach (string name in calibration)
                    mainForm.scanPack.SaveXformToFile(KinematicsHelper.IDENTITY_XFORM, name + ".xml", name);
                // The trajectory is loaded into this new job, and its CurrentTrajectory is checked
                // at the end.
                mainForm.CreateNewFile();
                mainForm.SelectedJob.JobType = JobType.OnTheFly;
                // The timer starts only now, just before the click that opens the modal dialogs.
                timer.Start();
                // PerformClick returns only after the timer has closed the dialogs this command
                // opened.
                MainFormTests.Menu(mainForm, "getTrajectoryToolStripMenuItem").PerformClick();

                // SingleOrDefault gives null when no file or more than one was added; the assert
                // then reports the collected messages and requests.
                load = Directory.GetFiles(folder).Except(before).SingleOrDefault();
                Assert.True(load != null, "no trajectory file; told: " + string.Join(" | ", told) + "; requests: " + string.Join(" ", requests));
                // Lines starting with '#' are skipped. Only the two rows with the start output on
                // remain, with timestamps 1000 and 1100 written as 0 and 0.1. The last field is
                // written as 0 although the peer sent 1.
                Assert.Equal(new[] { "0,10,20,30,0,0,90,0", "0.1,11,20,30,0,0,90,0" }, File.ReadAllLines(load).Where(l => !l.StartsWith("#")));
                // With load now set, the timer types this path into the open dialog's file name
                // box.
                MainFormTests.Menu(mainForm, "loadTrajectoryToolStripMenuItem1").PerformClick();
                // Rounded to 4 places so floating-point error in the loaded poses does not fail
                // the comparison.
                Assert.Equal(new[] { 10.0, 11 }, mainForm.SelectedJob.CurrentTrajectory.Select(p => Math.Round(p.CurrentPose.X, 4)));
            }
            finally
            {
                // The timer is stopped first so it no longer acts on dialogs. Then the robot is
                // detached, the calibration files are removed and the controller is disconnected.
                // The dirty flag is cleared so closing does not treat the job as unsaved.
                timer.Stop();
                mainForm.DaltaNixConfig.RobotSettings.Robot = RobotType.None;
                mainForm.InitializeRobot();
                foreach (string name in calibration)
                    File.Delete(Path.Combine(mainForm.scanPack.GetScannerDataFolder(), name + ".xml"));
                mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                mainForm.Close();
                // Pumps pending messages so the window's close is processed before the listener
                // stops.
                Application.DoEvents();
                listener.Stop();
                if (load != null)
                    File.Delete(load);
                // Substring(19) drops "HKEY_LOCAL_MACHINE\" (18 letters plus the backslash),
                // because OpenSubKey on Registry.LocalMachine takes a relative path.
                if (bypassSetHere)
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(bypassKey.Substring(19), true))
                        key?.DeleteValue("BypassSecurity", false);
            }
        }

        /// <summary>A Motoman state message (header, one group, IO words) with the feedback pose set.</summary>
        static byte[] MotomanState(float x, float y, float z, float rx, float ry, float rz)
        {
            // A 252-byte buffer that starts with its own length, 252, followed by the header ints
            // 1234 and 1 at offsets 4 and 8. BitConverter writes in machine byte order.
            var message = new byte[252];
            BitConverter.GetBytes(252).CopyTo(message, 0);
            BitConverter.GetBytes(1234).CopyTo(message, 4);
            BitConverter.GetBytes(1).CopyTo(message, 8);
            // group id at 12, then command pulses, feedback pulses and command XYZ (7 values each)
            int feedbackXyz = 16 + 3 * 28;
            float[] pose = { x, y, z, rx, ry, rz };
            for (int i = 0; i < pose.Length; i++)
                BitConverter.GetBytes(pose[i]).CopyTo(message, feedbackXyz + 4 * i);
            return message;
        }

        [Fact]
        public void Motoman_ReadsTheVersionAndThePoseOverUdp()
        {
            // The robot's state port is fixed by the controller; only its address comes from the settings.
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 50245)))
            {
                // Filled on the server thread and read only after Join.
                var commands = new List<int>();
                var server = new Thread(() =>
                {
                    // The 15 second timeout ends the thread through the caught SocketException if
                    // the robot stops sending.
                    peer.Client.ReceiveTimeout = 15000;
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    try
                    {
                        while (true)
                        {
                            // Each command arrives as a 4-byte big-endian int and is converted to
                            // host order.
                            int command = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(peer.Receive(ref from), 0));
                            commands.Add(command);
                            // 9 is answered with the version text "42", 7 with "OK" followed by a
                            // state message, and 2 ends the server.
                            if (command == 9)
                                peer.Send(Encoding.ASCII.GetBytes("42"), 2, from);
                            if (command == 7)
                            {
                                peer.Send(Encoding.ASCII.GetBytes("OK"), 2, from);
                                byte[] state = MotomanState(10.5f, 20.25f, 30, 1, 2, 3);
                                peer.Send(state, state.Length, from);
                            }
                            if (command == 2) return;
                        }
                    }
                    catch (SocketException) { }
                }) { IsBackground = true };
                server.Start();
                // The configured port 10000 is not where the peer listens; the exchange still goes
                // through port 50245.
                var robot = MakeRobot<MotomanRobot>(RobotType.Yasakawa_Motoman, 10000);

                Assert.True(robot.Connect());
                Point3D roll = new Point3D();
                Point3D position = robot.GetCurrentLocation(ref roll);
                robot.Disconnect();
                // Join bounds the wait; the thread ends once command 2 has arrived.
                server.Join(5000);

                // The ASCII reply "42" must come back as the number 42.
                Assert.Equal(42, robot.VersionNumber);
                Assert.Equal(new[] { 9, 7, 2 }, commands);
                Assert.Equal(new[] { 10.5, 20.25, 30 }, new[] { position.X, position.Y, position.Z });
                Assert.Equal(new[] { 1.0, 2, 3 }, new[] { roll.X, roll.Y, roll.Z });
            }
        }

        [Fact]
        public void Kuka_TakesThePoseFromAnRsiPacket()
        {
            int port = FreeUdpPort();
            var robot = MakeRobot<KUKARobot>(RobotType.KUKA, port);
            // Set from the DataExchangeStarted handler, which may run on another thread, hence a
            // wait handle.
            var started = new ManualResetEventSlim();
            robot.DataExchangeStarted += (s, e) => started.Set();
            Assert.True(robot.Connect());
            try
            {
                using (var sender = new UdpClient())
                {
                    // The asserts show how RIst maps: X, Y, Z give the position, and A, B, C give
                    // roll Z, Y, X. So 30, 20, 10 become roll (10, 20, 30).
                    byte[] packet = Encoding.ASCII.GetBytes("<Rob><RIst X=\"1\" Y=\"2\" Z=\"3\" A=\"30\" B=\"20\" C=\"10\"/><START>1</START><IPOC>123</IPOC></Rob>");
                    sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
                    Assert.True(started.Wait(5000));
                }
                // The packet is parsed on the robot's formatting thread, after the exchange started.
                Point3D roll = new Point3D();
                Point3D position = robot.GetCurrentLocation(ref roll);
                // Polls up to 50 times, sleeping 100 ms after each retry, until X is non-zero,
                // meaning the packet has been parsed.
                for (int i = 0; i < 50 && position.X == 0; i++, Thread.Sleep(100))
                    position = robot.GetCurrentLocation(ref roll);

                Assert.Equal(new[] { 1.0, 2, 3 }, new[] { position.X, position.Y, position.Z });
                Assert.Equal(new[] { 10.0, 20, 30 }, new[] { roll.X, roll.Y, roll.Z });
            }
            finally
            {
                robot.Disconnect();
            }
            Assert.False(robot.IsConnected);
        }

        [Fact]
        public void Kuka_OnAStationWithCommaDecimals_ReadsTheRsiPoseWithItsDots()
        {
            CultureInfo stationCulture = CultureInfo.DefaultThreadCurrentCulture;
            // DefaultThreadCurrentCulture applies to threads created after this point, so the
            // robot's own threads run under de-DE, where ',' is the decimal separator. The
            // station's value is restored in finally.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            int port = FreeUdpPort();
            var robot = MakeRobot<KUKARobot>(RobotType.KUKA, port);
            try
            {
                Assert.True(robot.Connect());
                using (var sender = new UdpClient())
                {
                    byte[] packet = Encoding.ASCII.GetBytes("<Rob><RIst X=\"1.5\" Y=\"2.25\" Z=\"3\" A=\"30\" B=\"20\" C=\"10\"/><START>1</START><IPOC>123</IPOC></Rob>");
                    sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
                }
                Point3D roll = new Point3D();
                Point3D position = robot.GetCurrentLocation(ref roll);
                for (int i = 0; i < 50 && position.X == 0; i++, Thread.Sleep(100))
                    position = robot.GetCurrentLocation(ref roll);

                // 1.5 and 2.25 must come back exactly, not misread under the comma culture.
                Assert.Equal(new[] { 1.5, 2.25, 3 }, new[] { position.X, position.Y, position.Z });
            }
            finally
            {
                robot.Disconnect();
                CultureInfo.DefaultThreadCurrentCulture = stationCulture;
            }
        }

        [Fact]
        public void Abb_RecordsEgmPacketsAsTimedPoses()
        {
            int port = FreeUdpPort();
            var robot = MakeRobot<ABBRobot>(RobotType.ABB, port);
            // Recording is prepared and started before any packet is sent.
            robot.PrepareForRecording();
            robot.DoRecordTrajectory();
            using (var sender = new UdpClient())
            {
                // Two pose packets with a two-byte packet between them. Only two rows are
                // expected, so the short packet must not add a row.
                foreach (byte[] packet in new[]
                {
                    EgmMessageTests.EgmRobotPacket(100, 0, 1, 2, 3, 4, 5, 6),
                    new byte[] { 0x0A, 0x00 },
                    EgmMessageTests.EgmRobotPacket(102, 345678, 7, 8, 9, 10, 11, 12),
                })
                {
                    sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
                    // The pauses let the receiver take each packet before the next one arrives.
                    Thread.Sleep(100);
                }
            }
            Thread.Sleep(200);
            robot.EndRecordTrajectory();

            List<CSVutil.csvReadData> rows = robot.GetTrajectoryData();
            Assert.Equal(2, rows.Count);
            // The first row's time is 0, so times are counted from the first recorded packet.
            Assert.Equal(new[] { 0u, 2345u }, new[] { rows[0].time, rows[1].time });
            Assert.Equal(new[] { 7.0, 8, 9, 10, 11, 12 }, new[] { rows[1].pose.X, rows[1].pose.Y, rows[1].pose.Z, rows[1].pose.RX, rows[1].pose.RY, rows[1].pose.RZ });
        }

        [Fact]
        public void SdkRobots_WithNoControllerOnTheNetwork_AnswerNotConnected()
        {
            var fanuc = MakeRobot<FanucRobot>(RobotType.FANUC, 10000);
            var abb = MakeRobot<ABBRobot>(RobotType.ABB, 10000);

            Assert.False(fanuc.Connect());
            // The ABB connect can open operator dialogs, so it runs under CloseDialogsWhile to
            // keep the test from blocking.
            Assert.False(CloseDialogsWhile(() => abb.Connect()));

            Assert.False(fanuc.IsConnected);
            Assert.False(abb.IsConnected);
        }

        /// <summary>Runs the call while a timer on this thread closes each operator dialog it opens.</summary>
        static T CloseDialogsWhile<T>(Func<T> call)
        {
            // The timer is disposed when the call returns, which ends further ticks.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matching forms first, because closing a form changes
                    // OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is OperatorInputDialog).ToList())
                        form.Close();
                };
                timer.Start();
                // Ticks run only while the call pumps messages, for example inside a modal
                // dialog's loop.
                return call();
            }
        }
    }
}
