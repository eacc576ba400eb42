using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    public class ScannerTests
    {
        private static Xform_3d_type Pose(float rz, float ry, float rx, float dx, float dy, float dz)
        {
            var x = new Xform_3d_type();
            ScanPackLib.spk_eul_2_xform_zyx(rz, ry, rx, ref x);
            x.Dx = dx; x.Dy = dy; x.Dz = dz;
            return x;
        }

        [Fact]
        public void TransformTimesItsInverseIsTheIdentity()
        {
            var a = Pose(0.3f, -0.2f, 0.7f, 10, -4, 2);
            var scale = new Xform_3d_type();
            ScanPackLib.spk_gen_scale_xform(2, 3, 0.5f, ref scale);
            ScanPackLib.spk_mult_xform(ref a, ref scale, ref a);
            var inv = new Xform_3d_type();
            Assert.Equal(0u, ScanPackLib.spk_inv_xform(ref a, ref inv));
            var r = new Xform_3d_type();
            ScanPackLib.spk_mult_xform(ref a, ref inv, ref r);
            float[] got = { r.Xx, r.Xy, r.Xz, r.Yx, r.Yy, r.Yz, r.Zx, r.Zy, r.Zz, r.Dx, r.Dy, r.Dz };
            float[] want = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };
            for (int i = 0; i < got.Length; i++)
                Assert.Equal(want[i], got[i], 4);
        }

        [Fact]
        public void EulerAnglesSurviveTheRoundTripThroughATransform()
        {
            var x = Pose(1.1f, -0.4f, 2.5f, 0, 0, 0);
            float rz = 0, ry = 0, rx = 0;
            ScanPackLib.spk_xform_2_eul_zyx(ref rz, ref ry, ref rx, ref x);
            Assert.Equal(1.1f, rz, 4);
            Assert.Equal(-0.4f, ry, 4);
            Assert.Equal(2.5f, rx, 4);
            // Z then Y then X: the X axis of Rz(90°) is the world Y axis.
            var z90 = Pose((float)System.Math.PI / 2, 0, 0, 0, 0, 0);
            Assert.Equal(1f, z90.Xy, 5);
        }

        [Fact]
        public void MeasurementsGiveTheBestFitCorrection()
        {
            // Three points measured in world-aligned frames, shifted by (0.5, -0.2) and turned 0.01 rad about Z.
            const float turn = 0.01f;
            var frames = new[] { Pose(0, 0, 0, 10, 0, 0), Pose(0, 0, 0, 0, 10, 0), Pose(0, 0, 0, -10, -10, 0) };
            var weight = new Point_3d_type { x = 1, y = 1 };
            var data = new Point_3d_type[3];
            for (int i = 0; i < 3; i++)
                data[i] = new Point_3d_type { x = 0.5f - turn * frames[i].Dy, y = -0.2f + turn * frames[i].Dx };
            uint status = 9;
            var result = new Xform_3d_type();
            var error = new Point_3d_type();
            ScanPackLib.spk_meas_2_xform(ref status, 3, frames, new[] { weight, weight, weight }, data,
                new Point_3d_type[3], new Point_3d_type[3], ref result, ref error);
            Assert.Equal(0u, status);
            Assert.Equal(0.5f, result.Dx, 4);
            Assert.Equal(-0.2f, result.Dy, 4);
            float rz = 0, ry = 0, rx = 0;
            ScanPackLib.spk_xform_2_eul_zyx(ref rz, ref ry, ref rx, ref result);
            Assert.Equal(turn, rz, 4);
            Assert.Equal(0f, error.x, 4);
        }
    }
}
