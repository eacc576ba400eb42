/*
 * Tests how alignment results reach the transforms that welds wait on. A measured transform should
 * wake a waiting weld and hand it the value, while a failed or idle alignment should leave the
 * transform unset. A points alignment reads one distance sample from a fake sensor served over two
 * loopback TCP connections, and the points-alignment window should raise the static edit event
 * when it closes. Several tests replace shared static state (the data interface singleton,
 * BindableTransform.Transforms, MainForm.Variables), so each one sets up its own before acting.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DaltaNix.AlignmentObjects;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    public class AlignmentTests
    {
        /// <summary>
        /// Makes two transforms with indexes 1 and 2 and registers them with the data interface
        /// singleton; the first test then expects transforms[0] to follow
        /// Configuration.Transforms[0]. Initialize must return true, or every test that uses this
        /// helper fails here.
        /// </summary>
        private static BindableTransform[] LinkTransforms()
        {
            var transforms = new[] { new BindableTransform { Index = 1, Name = "1" }, new BindableTransform { Index = 2, Name = "2" } };
            Assert.True(AlignmentObjectsDataInterface.Instance.Initialize(true, new DaltaNixConfig(), 0, UserUnits.mm, transforms, "", ""));
            return transforms;
        }

        [Fact]
        public void WeldWaitsForItsAlignmentObject_ThenGetsTheMeasuredTransform()
        {
            BindableTransform[] transforms = LinkTransforms();
            var measured = DataInterface.Instance.Configuration.Transforms[0];
            measured.BeginExecution();
            var xf = new Xform_3d_type();
            // The wait has no timeout, so it runs on its own task; the 200 ms check below proves
            // it is still blocked while the measurement is executing.
            Task<bool> weld = Task.Run(() => transforms[0].TryWaitAndGetValue(ref xf, Timeout.Infinite));
            Assert.False(weld.Wait(200));

            measured.Value = new Xform_3d_type { Xx = 1, Yy = 1, Zz = 1, Dx = 2.5f };
            // Only ending the execution with success should wake the waiter: the Dx of 2.5 should
            // arrive in the copied Xform and as the translation at row 0, column 3 of the matrix,
            // with 1500 passed on as the parent execution time.
            measured.EndExecution(true, 1500);
            Assert.True(weld.Wait(5000) && weld.Result);
            Assert.Equal(2.5f, xf.Dx);
            Assert.Equal(TransformStates.Active, transforms[0].State);
            Assert.Equal(1500, transforms[0].ParentExecutionTime);
            Assert.Equal(2.5, transforms[0].ToTransformation().Matrix[0, 3], 5);
        }

        [Fact]
        public void FailedAlignmentObject_WithholdsItsTransform()
        {
            BindableTransform[] transforms = LinkTransforms();
            // A camera sensor with nothing behind it makes the execution fail, which should leave
            // the destination transform in state Nothing, so a 1000 ms wait returns false.
            var alignment = new AlignmentObject("AO", System.Guid.NewGuid()) { DestinationTransform = 1 };
            alignment.AddComponent(new SensorCamera("Camera"));

            Assert.False(alignment.ExecutePrimaryAsync(false).Result);
            var xf = new Xform_3d_type();
            Assert.False(transforms[1].TryWaitAndGetValue(ref xf, 1000));
            Assert.Equal(TransformStates.Nothing, transforms[1].State);
        }

        private static AlignmentWeldingObjectObsolete PointsAlignment(ScanPack scanPack, PointAlignmentObject point)
        {
            // Replaces the static transform table with one fresh transform, so state left by
            // another test can't leak in.
            BindableTransform.Transforms = new[] { new BindableTransform { Index = 1, Name = "1" } };
            var shape = new PointsAlignmentShape();
            shape.Alignment.AlignmentPoints.Add(point);
            return new AlignmentWeldingObjectObsolete(scanPack, shape, "PA", "Group", false) { WeldingData = new WeldingData() };
        }

        [Fact]
        public void PointsAlignmentThatMeasuredNothing_LeavesItsTransformUnset()
        {
            // With Execute false the point measures nothing; Execute still reports success, but
            // the transform must stay unset.
            Assert.True(PointsAlignment(new ScanPack(), new PointAlignmentObject { Execute = false }).Execute());
            Assert.Equal(TransformStates.Nothing, BindableTransform.Transforms[0].State);
        }

        [Fact]
        public void PointsAlignmentLddPoint_MovesItsTransformToTheMeasuredHeight()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint below
            // for the config and the alignment.
            var command = new TcpListener(IPAddress.Loopback, 0);
            var data = new TcpListener(IPAddress.Loopback, 0);
            command.Start();
            data.Start();
            uint sdh = 0;
            // The sync domain handle goes into the scan pack and is closed in the finally block
            // whatever the outcome.
            ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh);
            var config = new DaltaNixConfig();
            config.LDD.LDDIPAddress = "127.0.0.1";
            config.LDD.LDDCommandPort = ((IPEndPoint)command.LocalEndpoint).Port;
            // With a zero offset, the expected Dz of 2.5 is the 2500 µm sample divided by 1000.
            config.LDD.Offset = 0;
            MainForm.Variables = new[] { new BindableString { Index = 0, Name = "1" } };
            var alignment = PointsAlignment(new ScanPack { Sdh = sdh, DaltaNixConfig = config }, new PointAlignmentObject { HardwareSensor = HardwareSensors.LDD });
            alignment.IPAddress = "127.0.0.1";
            alignment.Port = ((IPEndPoint)data.LocalEndpoint).Port.ToString();
            // The sensor answers the start command, then streams one frame (a count of 1, the skipped block, a
            // sample of 2500 µm, all big-endian) between START and END, the frame's line split across two bursts.
            var frame = new byte[20];
            // Bytes 0 to 3 hold the count big-endian, so setting only the last one gives 1; bytes
            // 12 to 19 take the double, reversed from BitConverter's host order to big-endian on a
            // little-endian machine.
            frame[3] = 1;
            BitConverter.GetBytes(2500.0).Reverse().ToArray().CopyTo(frame, 12);
            // Each part becomes Base64 on its own CRLF-ended line; the trailing empty element
            // gives END its line ending.
            string lines = string.Join("\r\n", Convert.ToBase64String(Encoding.ASCII.GetBytes("START")), Convert.ToBase64String(frame), Convert.ToBase64String(Encoding.ASCII.GetBytes("END")), "");
            Task sensor = Task.Run(() =>
            {
                // The accept order doesn't matter: a connection made before its Accept waits in
                // the listener's queue.
                using (TcpClient stream = data.AcceptTcpClient())
                using (TcpClient start = command.AcceptTcpClient())
                {
                    // Reads up to 64 bytes of the start command, then answers 1 with CRLF, three
                    // bytes in all.
                    start.GetStream().Read(new byte[64], 0, 64);
                    start.GetStream().Write(Encoding.ASCII.GetBytes("1\r\n"), 0, 3);
                    // The first 23 bytes are START's 8 Base64 characters, the CRLF and 13 of the
                    // frame's 28 characters, so the reader must join a line split across reads;
                    // the 500 ms pause keeps the two bursts apart.
                    stream.GetStream().Write(Encoding.ASCII.GetBytes(lines), 0, 23);
                    Thread.Sleep(500);
                    stream.GetStream().Write(Encoding.ASCII.GetBytes(lines), 23, lines.Length - 23);
                    // Holds both connections open for a further second before the using blocks
                    // close them.
                    Thread.Sleep(1000);
                }
            });
            try
            {
                // Execute runs on a task with a 10 s limit; on timeout, AbortOperation stops it so
                // the test fails instead of hanging.
                Task<bool> run = Task.Run(() => alignment.Execute());
                bool ended = run.Wait(10000);
                if (!ended)
                    alignment.AbortOperation();
                Assert.True(ended && run.Result);
                Assert.Equal(TransformStates.Valid, BindableTransform.Transforms[0].State);
                Assert.Equal(2.5, BindableTransform.Transforms[0].Value.Dz, 3);
            }
            finally
            {
                command.Stop();
                data.Stop();
                ScanPackLib.spk_close_sync_domain(sdh);
            }
        }

        [Fact]
        public void PointsAlignmentWindow_ClosedAfterAnLddSettingChange_ReportsTheEdit()
        {
            var alignment = new AlignmentObjectObsolete { JobName = "Job" };
            alignment.AddPoint(new devDept.Geometry.Point3D(1, 2, 0));
            alignment.AlignmentPoints[0].HardwareSensor = HardwareSensors.LDD;
            string edited = null;
            GenericDelegate<string> onEdited = job => edited = job;
            // The edit event is static, so the handler is removed in finally, or it would outlive
            // this test and catch other tests' edits.
            WeldShapesBase.weldShapeAlignmentPointEdited += onEdited;
            try
            {
                using (var window = new PointsAlignmentConfigurationWindow { AlignmentObject = alignment, AlignmentPoints = alignment.AlignmentPoints })
                {
                    window.Show();
                    // Lets the shown window process its pending messages before its controls are
                    // searched.
                    Application.DoEvents();
                    // Find searches child controls recursively, and Single requires exactly one
                    // match; the LDD detection change and the Close click should then report the
                    // job name.
                    var grid = (PropertyGrid)window.Controls.Find("PropertyGridPointProperties", true).Single();
                    ((AlignmentUsingLDD)grid.SelectedObject).LDDDetectionType = LDDDetectionType.Edge;
                    ((Button)window.Controls.Find("buttonClose", true).Single()).PerformClick();
                }
            }
            finally
            {
                WeldShapesBase.weldShapeAlignmentPointEdited -= onEdited;
            }
            Assert.Equal("Job", edited);
        }
    }
}
