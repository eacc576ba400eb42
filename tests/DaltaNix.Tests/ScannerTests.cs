/*
 * Tests the transform helpers in KinematicsHelper and two ScanPack operations that go through
 * ScanPackLib. GetXform builds a transform from a position and three rotations in degrees. A round
 * trip through GetAdjustedPoseFromXform must give the same values back, and InverseAndMultiply of
 * a transform with itself must give the identity. Tests that open a sync domain close it in
 * finally; the options test also sets Sdh to 0 before closing the handle.
 */
using System.Collections.Generic;
using System.IO;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using devDept.Geometry;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>The transform math the program's kinematics rest on, and what a shape sends to the controller.</summary>
    public class ScannerTests
    {
        [Fact]
        public void PoseBecomesATransformAndComesBack()
        {
            // Positions are compared to 3 places and angles to 2, allowing for float precision in
            // the matrix.
            Xform_3d_type x = KinematicsHelper.GetXform(10, -4, 2, 30, -20, 45);
            var pose = KinematicsHelper.GetAdjustedPoseFromXform(x);
            Assert.Equal(10, pose.X, 3);
            Assert.Equal(-4, pose.Y, 3);
            Assert.Equal(2, pose.Z, 3);
            Assert.Equal(30, pose.RX, 2);
            Assert.Equal(-20, pose.RY, 2);
            Assert.Equal(45, pose.RZ, 2);
            // Z then Y then X: the X axis of a 90 degree turn about Z is the world Y axis.
            Assert.Equal(1f, KinematicsHelper.GetXform(0, 0, 0, 0, 0, 90).Xy, 5);
        }

        [Fact]
        public void TransformTimesItsInverseIsTheIdentity()
        {
            Xform_3d_type a = KinematicsHelper.GetXform(10, -4, 2, 30, -20, 45);
            // Both arguments are the same transform, so whichever one is inverted the product must
            // be the identity, with zero translation.
            Xform_3d_type r = KinematicsHelper.InverseAndMultiply(a, a);
            float[] got = { r.Xx, r.Xy, r.Xz, r.Yx, r.Yy, r.Yz, r.Zx, r.Zy, r.Zz, r.Dx, r.Dy, r.Dz };
            float[] want = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };
            // Compared to 4 decimal places to allow for float rounding.
            for (int i = 0; i < got.Length; i++)
                Assert.Equal(want[i], got[i], 4);
        }
    
        [Fact]
        public void FillPointsAreTheFillSegmentsMovedToEachShapePoint()
        {
            uint sdh = 0;
            // A sync domain handle for the controller name is taken from the library and handed to
            // the ScanPack.
            ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh);
            var scanPack = new ScanPack { Sdh = sdh };
            var shape = new LineShape { Points = new List<Point3D> { new Point3D(10, 20, 0) } };
            var fill = new FillData { OperatingMode = OperatingMode.PointsMark };
            // One fill segment at (1, 2, 0). The test expects it moved to the shape point (10, 20,
            // 0), giving "point 11 22 0" in the dump.
            fill.WeldingData.WeldingLineSegments = new List<LineSegment> { new LineSegment(1, 2, 0, 1, 2, 0) };
            shape.FillData = new List<FillData> { fill };
            // The welding data passed in has no segments of its own, so only the fill points can
            // produce that dump line.
            var weldingData = new WeldingData { OperatingMode = OperatingMode.VectorsMark, WeldingLineSegments = new List<LineSegment>() };
            string dump = Path.Combine(Path.GetTempPath(), "fillpoints");
            try
            {
                // The dump file is read and deleted with ".vdf" added to the name given here.
                scanPack.OpenVectorDumpFile(dump, false);
                scanPack.ExecuteWeldObject(weldingData, shape);
                scanPack.CloseVectorDumpFile();
                Assert.Contains("point 11 22 0", File.ReadAllLines(dump + ".vdf"));
            }
            finally
            {
                ScanPackLib.spk_close_sync_domain(sdh);
                File.Delete(dump + ".vdf");
            }
        }

        /// <summary>
        /// Without a controller, the operation is expected to return false rather than throw.
        /// </summary>
        [Fact]
        public void ClearingVectorDumpFilesFailsWhenTheControllerCannotListThem()
        {
            // No controller connected: the file listing returns an error code.
            Assert.False(new ScanPack().ClearVectorDumpFilesExcept(new List<string> { "keep.vdf" }));
        }

        [Fact]
        public void OptionsFileThatCannotBeWrittenIsReportedAsAnError()
        {
            uint sdh = 0;
            ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh);
            var scanPack = new ScanPack { Sdh = sdh };
            var errors = new List<string>();
            // Only error-type events are collected.
            scanPack.LogEvent += (s, e) => { if (e.GetMessageType() == ThreeDScanning.EventsMsgType.Error) errors.Add(e.GetLogText()); };
            scanPack.InitializeScanPack(ScanPackLib.ControllerName);
            // A folder stands where the options file is written.
            string file = Path.Combine(scanPack.GetScannerDataFolder(), "AppOptions.xml");
            // A directory at the file's path makes the write fail every time.
            Directory.CreateDirectory(file);
            try
            {
                scanPack.SaveAppOptionsToFile(new AppOptions());
                // Exactly one error event is expected: the failure is logged once, not thrown.
                Assert.Single(errors);
            }
            finally
            {
                Directory.Delete(file);
                // Sdh is set to 0 before the handle is closed, so the ScanPack no longer holds it.
                scanPack.Sdh = 0;
                ScanPackLib.spk_close_sync_domain(sdh);
            }
        }
}
}
