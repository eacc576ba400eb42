using System.IO;
using Google.Protobuf;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.CognexHelpers.Infrastructure;
using Xunit;

namespace DaltaNix.Tests
{
    public class EgmMessageTests
    {
        /// <summary>An EgmRobot feedback as the controller sends it: header, joints, pose, clock.</summary>
        internal static byte[] EgmRobotPacket(ulong sec, ulong usec, double x, double y, double z, double ex, double ey, double ez)
        {
            byte[] Message(System.Action<CodedOutputStream> write)
            {
                var buffer = new MemoryStream();
                var output = new CodedOutputStream(buffer);
                write(output);
                output.Flush();
                return buffer.ToArray();
            }
            byte[] Xyz(double a, double b, double c) => Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.Fixed64); o.WriteDouble(a);
                o.WriteTag(2, WireFormat.WireType.Fixed64); o.WriteDouble(b);
                o.WriteTag(3, WireFormat.WireType.Fixed64); o.WriteDouble(c);
            });
            byte[] pose = Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(Xyz(x, y, z)));
                o.WriteTag(3, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(Xyz(ex, ey, ez)));
            });
            byte[] clock = Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.Varint); o.WriteUInt64(sec);
                o.WriteTag(2, WireFormat.WireType.Varint); o.WriteUInt64(usec);
            });
            byte[] joints = Message(o => { o.WriteTag(1, WireFormat.WireType.Fixed64); o.WriteDouble(12.5); });
            byte[] feedBack = Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(joints));
                o.WriteTag(2, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(pose));
                o.WriteTag(4, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(clock));
            });
            byte[] header = Message(o => { o.WriteTag(1, WireFormat.WireType.Varint); o.WriteUInt32(7); });
            return Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(header));
                o.WriteTag(2, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(feedBack));
                o.WriteTag(6, WireFormat.WireType.Varint); o.WriteBool(true);
            });
        }

        [Fact]
        public void EgmRobot_DecodesPositionEulerAndClock_SkippingOtherFields()
        {
            byte[] packet = EgmRobotPacket(102, 345678, 1.5, -2.25, 800, 10, -20, 179.5);

            abb.egm.EgmRobot robot = abb.egm.EgmRobot.CreateBuilder().MergeFrom(packet).Build();

            Assert.True(robot.HasFeedBack);
            Assert.True(robot.FeedBack.HasTime && robot.FeedBack.Time.HasSec && robot.FeedBack.Time.HasUsec);
            Assert.Equal(102UL, robot.FeedBack.Time.Sec);
            Assert.Equal(345678UL, robot.FeedBack.Time.Usec);
            var pos = robot.FeedBack.Cartesian.Pos;
            var euler = robot.FeedBack.Cartesian.Euler;
            Assert.Equal(new[] { 1.5, -2.25, 800 }, new[] { pos.X, pos.Y, pos.Z });
            Assert.Equal(new[] { 10.0, -20, 179.5 }, new[] { euler.X, euler.Y, euler.Z });
        }

        [Fact]
        public void EgmRobot_WithoutFeedBack_ReportsEveryPartMissing()
        {
            abb.egm.EgmRobot robot = abb.egm.EgmRobot.CreateBuilder().MergeFrom(new byte[0]).Build();

            Assert.False(robot.HasFeedBack);
            Assert.False(robot.FeedBack.Cartesian.HasPos);
            Assert.False(robot.FeedBack.Cartesian.Pos.HasX);
        }
    }

    public class PlcConversionTests
    {
        [Fact]
        public void Conversions_ReinterpretTheRegisterBits()
        {
            Assert.Equal((short)-1, S7.Net.Conversion.ConvertToShort((ushort)0xFFFF));
            Assert.Equal(int.MinValue, S7.Net.Conversion.ConvertToInt(0x80000000u));
            Assert.Equal(1.5f, S7.Net.Conversion.ConvertToFloat(0x3FC00000u));
            Assert.Equal(new byte[] { (byte)'A', (byte)'B', 0 }, S7.Net.Types.String.ToByteArray("AB", 3));
        }

        [Fact]
        public void Plc_OpenOnThisNetwork_SaysNoPlcAnswers()
        {
            var plc = new S7.Net.Plc(S7.Net.CpuType.S71200, "127.0.0.1", 0, 1);
            var e = Assert.Throws<S7.Net.PlcException>(() => plc.Open());
            Assert.Contains("127.0.0.1", e.Message);
        }
    }

    public class CognexLicenceTests
    {
        [Fact]
        public void FullyLicensed_AlwaysRefusesWithItsReason()
        {
            string error = null;
            Assert.False(CognexLicenseHelper.FullyLicensed(ref error));
            Assert.False(string.IsNullOrEmpty(error));
        }
    }
}

// The tests below go through device classes that are still in the NotYetInTheBuild list of
// 002_DaltaNix (Robot, RobotFactory, DaltaNixConfig, ...). Define DEVICES_IN_BUILD (or drop this
// #if) once those files compile in the default build.
#if DEVICES_IN_BUILD
namespace DaltaNix.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using devDept.Geometry;
    using DaltaNix.Devices.Camera;
    using DaltaNix.Devices.PLC;
    using DaltaNix.Devices.Robot;
    using DaltaNix.Devices.Robot.ABBRobot;
    using DaltaNix.Devices.Robot.Calibration;
    using DaltaNix.Devices.Robot.FANUC_KAREL;
    using DaltaNix.Devices.Robot.KUKA;
    using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
    using DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter;
    using DaltaNix.Factories;
    using DaltaNix.Helpers.DataClasses;
    using Xunit;

    public class RobotDeviceTests
    {
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static T MakeRobot<T>(RobotType type, int port) where T : Robot
        {
            var robot = (T)RobotFactory.GetInstance().Construct(type.ToString());
            robot.DaltaNixConfig = new DaltaNixConfig();
            robot.DaltaNixConfig.RobotSettings.IPAddress = "127.0.0.1";
            robot.DaltaNixConfig.RobotSettings.Port = port;
            return robot;
        }

        [Fact]
        public void KarelTcpRobot_ReadsThePoseFromTheRobotServer()
        {
            var peer = new TcpListener(IPAddress.Loopback, 0);
            peer.Start();
            var robot = MakeRobot<FanucKarelRobot>(RobotType.FANUC_KAREL, ((IPEndPoint)peer.LocalEndpoint).Port);
            string request = null;
            var server = new Thread(() =>
            {
                using (TcpClient client = peer.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var buffer = new byte[64];
                    request = Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                    byte[] reply = Encoding.ASCII.GetBytes("1000;10.5;20.25;30;1;2;3;1%");
                    stream.Write(reply, 0, reply.Length);
                    Thread.Sleep(500);
                }
            });
            server.Start();

            Point3D roll = new Point3D();
            Point3D position = robot.GetCurrentLocation(ref roll);

            server.Join();
            peer.Stop();
            robot.Disconnect();
            Assert.Equal("3%", request);
            Assert.Equal(new[] { 10.5, 20.25, 30 }, new[] { position.X, position.Y, position.Z });
            Assert.Equal(new[] { 1.0, 2, 3 }, new[] { roll.X, roll.Y, roll.Z });
        }

        [Fact]
        public void KarelTcpRobot_WithNoServerListening_FailsToConnect()
        {
            var robot = MakeRobot<FanucKarelRobot>(RobotType.FANUC_KAREL, FreePort());
            Assert.Throws<SocketException>(() => robot.Connect());
            Assert.False(robot.IsConnected);
        }

        [Fact]
        public void Motoman_ConnectsOverUdpAndReadsTheVersion()
        {
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 50245)))
            {
                var robot = MakeRobot<MotomanRobot>(RobotType.Yasakawa_Motoman, 10000);
                var server = new Thread(() =>
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] command = peer.Receive(ref from);
                    if (IPAddress.NetworkToHostOrder(BitConverter.ToInt32(command, 0)) == 9)
                        peer.Send(Encoding.ASCII.GetBytes("42"), 2, from);
                });
                server.Start();

                Assert.True(robot.Connect());
                server.Join();
                Assert.Equal(42, robot.VersionNumber);
                robot.Disconnect();
            }
        }

        [Fact]
        public void Kuka_TakesThePoseFromAnRsiPacket()
        {
            int port = FreePort();
            var robot = MakeRobot<KUKARobot>(RobotType.KUKA, port);
            var started = new ManualResetEventSlim();
            robot.DataExchangeStarted += (s, e) => started.Set();
            Assert.True(robot.Connect());
            using (var sender = new UdpClient())
            {
                byte[] packet = Encoding.ASCII.GetBytes("<Rob><RIst X=\"1\" Y=\"2\" Z=\"3\" A=\"30\" B=\"20\" C=\"10\"/><START>1</START><IPOC>123</IPOC></Rob>");
                sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
                Assert.True(started.Wait(5000));
            }
            Thread.Sleep(50);

            Point3D roll = new Point3D();
            Point3D position = robot.GetCurrentLocation(ref roll);
            robot.Disconnect();

            Assert.Equal(new[] { 1.0, 2, 3 }, new[] { position.X, position.Y, position.Z });
            Assert.Equal(new[] { 10.0, 20, 30 }, new[] { roll.X, roll.Y, roll.Z });
        }

        [Fact]
        public void Abb_RecordsEgmPacketsAsTimedPoses()
        {
            int port = FreePort();
            var robot = MakeRobot<ABBRobot>(RobotType.ABB, port);
            robot.PrepareForRecording();
            robot.DoRecordTrajectory();
            using (var sender = new UdpClient())
            {
                foreach (byte[] packet in new[]
                {
                    EgmMessageTests.EgmRobotPacket(100, 0, 1, 2, 3, 4, 5, 6),
                    EgmMessageTests.EgmRobotPacket(102, 345678, 7, 8, 9, 10, 11, 12),
                })
                {
                    sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
                    Thread.Sleep(100);
                }
            }
            Thread.Sleep(200);
            robot.EndRecordTrajectory();

            List<CSVutil.csvReadData> rows = robot.GetTrajectoryData();
            Assert.Equal(2, rows.Count);
            Assert.Equal(0u, rows[0].time);
            Assert.Equal(2345u, rows[1].time);
            Assert.Equal(new[] { 7.0, 8, 9, 10, 11, 12 }, new[] { rows[1].pose.X, rows[1].pose.Y, rows[1].pose.Z, rows[1].pose.RX, rows[1].pose.RY, rows[1].pose.RZ });
        }

        [Fact]
        public void FanucSdkRobot_AnswersNotConnected()
        {
            var robot = MakeRobot<FanucRobot>(RobotType.FANUC, 10000);
            Assert.False(robot.Connect());
            Assert.False(robot.IsConnected);
        }

        [Fact]
        public void RobotCsv_WithATextNumber_IsRejected()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "#2024-01-01,FanucKarelRobot\n0,abc,0,0,0,0,0,0\n");
            Assert.Throws<FormatException>(() => RobotCSVReader.ReadCSV(file, RobotType.FANUC_KAREL));
            File.Delete(file);
        }

        class FanucProgram : FanucExporter
        {
            public string Build(SimulatedRobotTrajectoryList trajectory, RobotExportInformation info, string name) => BuildProgram(trajectory, info, name);
        }

        [Fact]
        public void FanucExporter_WritesAMotionLinePerPointWithTheStartOutputAroundThem()
        {
            var trajectory = new SimulatedRobotTrajectoryList(new List<SimulatedRobotTrajectoryEntry>
            {
                new SimulatedRobotTrajectoryEntry("P_01", new PoseObj(0, 0, 0), 100),
                new SimulatedRobotTrajectoryEntry("P_02", new PoseObj(10, 0, 0), 50),
                new SimulatedRobotTrajectoryEntry("P_03", new PoseObj(10, 10, 0), 25.5),
            });
            var info = new RobotExportInformation { Approximation = "50", StartDigitalOutput = "11", ToolFrame = "1", UserFrame = "2" };

            string program = new FanucProgram().Build(trajectory, info, "JOB1");

            Assert.StartsWith("/PROG  JOB1", program);
            Assert.Contains("   9:L P[1] 100mm/sec CNT50 DO[11]=ON ;", program);
            Assert.Contains("  10:L P[2] 50mm/sec CNT50 ;", program);
            Assert.Contains("  11:L P[3] 25.5mm/sec CNT50 DO[11]=OFF ;", program);
            Assert.Contains("UTOOL_NUM=1", program);
            Assert.EndsWith("/END\r\n", program);
        }
    }

    public class RobotCalibrationTests
    {
        class PointRobot : IIPGRobot
        {
            public Queue<Point3D> Points = new Queue<Point3D>();
            public Point3D GetCurrentLocation() => Points.Dequeue();
            public Point3D GetCurrentLocation(ref Point3D roll) => Points.Dequeue();
            public bool IsConnected => true;
            public event EventHandler Connected { add { } remove { } }
            public event EventHandler Disconnected { add { } remove { } }
            public event EventHandler DataExchangeStarted { add { } remove { } }
            public event EventHandler DataExchangeStopped { add { } remove { } }
            public ScanPack ScanPack { get; set; }
            public DaltaNixConfig DaltaNixConfig { get; set; }
            public RobotExporter RobotExporterObj => null;
            public bool Connect() => true;
            public bool Disconnect() => true;
            public void Calibration() { }
            public void GetTrajectory(string fileName) { }
            public double TimeAdjustment(uint truncatedTime, RobotPose pose) => 0;
            public void Dispose() { }
        }

        [Fact]
        public void Calibration_OfAxisAlignedMoves_GivesTheOriginShiftAndIdentityRotations()
        {
            var robot = new PointRobot();
            foreach (var p in new[] { new Point3D(5, 6, 7), new Point3D(15, 6, 7), new Point3D(5, 16, 7), new Point3D(5, 6, 17) })
                robot.Points.Enqueue(p);
            var calibration = new CalibrationUtility(robot);
            calibration.SetOriginPoint();
            calibration.SetXPoint();
            calibration.SetYPoint();
            calibration.SetZPoint();
            calibration.SetOrigin(WristDirection.None, ScannerDirectionDescriptive.None);
            var r = Properties.Resources.ResourceManager;
            calibration.SetUserVector(r.GetString("RobotCalibrationDirectionXP"), r.GetString("RobotCalibrationDirectionXP"), r.GetString("RobotCalibrationLogoDirectionRight"), Vector.x);
            calibration.SetUserVector(r.GetString("RobotCalibrationDirectionYP"), r.GetString("RobotCalibrationDirectionYP"), r.GetString("RobotCalibrationLogoDirectionBack"), Vector.y);
            calibration.SetUserVector(r.GetString("RobotCalibrationDirectionZP"), r.GetString("RobotCalibrationDirectionZP"), r.GetString("RobotCalibrationLogoDirectionUp"), Vector.z);

            Assert.True(calibration.CreateXforms(false, out xFormReturn result));

            Assert.Equal(new[] { -5f, -6f, -7f }, new[] { result.R2WS.Dx, result.R2WS.Dy, result.R2WS.Dz });
            Assert.Equal(new[] { 1f, 1f, 1f }, new[] { result.R2WS.Xx, result.R2WS.Yy, result.R2WS.Zz });
            Assert.Equal(new[] { 1f, 1f, 1f }, new[] { result.TCP2W.Xx, result.TCP2W.Yy, result.TCP2W.Zz });
        }
    }

    public class PlcAndCameraDeviceTests
    {
        [Fact]
        public void SiemensPlc_ConnectReportsThatNoPlcAnswers()
        {
            var plc = (SiemensPLC)PLCFactory.GetInstance().Construct("Siemens");
            Assert.Equal("127.0.0.1", plc.IPAddress);
            Assert.Throws<S7.Net.PlcException>(() => plc.Connect());
            Assert.False(plc.IsConnected);
        }

        [Fact]
        public void StaticImageCamera_LoadsThePictureNamedInTheSettings()
        {
            string file = Path.Combine(Path.GetTempPath(), "hdev_static.bmp");
            using (var bitmap = new Bitmap(4, 3)) bitmap.Save(file);
            var config = new DaltaNixConfig();
            config.CameraSettings.ExposureTime = 0;
            config.CameraSettings.DigitalGain = 0;
            config.CameraSettings.CameraFOVWidth = 8;
            config.CameraSettings.CameraFOVHeight = 6;
            config.CameraSettings.MACAddress = file;
            var camera = (StaticImageCamera)CameraFactory.GetInstance().Construct("StaticImage");
            camera.DaltaNixConfig = config;

            Assert.True(camera.Setup());
            Assert.Equal(new Size(4, 3), camera.FOVSize);
            Assert.Equal(new SizeF(2, 2), camera.PixelSize);
        }
    }
}
#endif
