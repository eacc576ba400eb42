// Stand-in for the scanner controller library: the transform functions. These are pure math and
// are computed for real (affine 3D transforms, Z-Y-X Euler angles, weighted best fit).
using System;

namespace ScanPackHelper
{
    public static partial class ScanPackLib
    {
        private static Xform_3d_type Identity() => new Xform_3d_type { Xx = 1, Yy = 1, Zz = 1 };

        private static double[,] ToMatrix(Xform_3d_type t) => new double[,]
        {
            { t.Xx, t.Yx, t.Zx, t.Dx },
            { t.Xy, t.Yy, t.Zy, t.Dy },
            { t.Xz, t.Yz, t.Zz, t.Dz },
        };

        private static Xform_3d_type FromMatrix(double[,] m) => new Xform_3d_type
        {
            Xx = (float)m[0, 0], Yx = (float)m[0, 1], Zx = (float)m[0, 2], Dx = (float)m[0, 3],
            Xy = (float)m[1, 0], Yy = (float)m[1, 1], Zy = (float)m[1, 2], Dy = (float)m[1, 3],
            Xz = (float)m[2, 0], Yz = (float)m[2, 1], Zz = (float)m[2, 2], Dz = (float)m[2, 3],
        };

        /// <summary>result = a * b (b is applied first). result may be the same variable as a or b.</summary>
        public static uint spk_mult_xform(ref Xform_3d_type a, ref Xform_3d_type b, ref Xform_3d_type result)
        {
            double[,] ma = ToMatrix(a), mb = ToMatrix(b), r = new double[3, 4];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = j == 3 ? ma[i, 3] : 0;
                    for (int k = 0; k < 3; k++) s += ma[i, k] * mb[k, j];
                    r[i, j] = s;
                }
            result = FromMatrix(r);
            return (uint)SPK_RC.OK;
        }

        /// <summary>inverse = xform^-1; fails when the linear part is singular.</summary>
        public static uint spk_inv_xform(ref Xform_3d_type xform, ref Xform_3d_type inverse)
        {
            double[,] m = ToMatrix(xform);
            double det = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                       - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                       + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
            if (Math.Abs(det) < 1e-20) return (uint)SPK_RC.ERROR;
            var r = new double[3, 4];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                {
                    int r1 = (j + 1) % 3, r2 = (j + 2) % 3, c1 = (i + 1) % 3, c2 = (i + 2) % 3;
                    r[i, j] = (m[r1, c1] * m[r2, c2] - m[r1, c2] * m[r2, c1]) / det;
                }
            for (int i = 0; i < 3; i++)
                r[i, 3] = -(r[i, 0] * m[0, 3] + r[i, 1] * m[1, 3] + r[i, 2] * m[2, 3]);
            inverse = FromMatrix(r);
            return (uint)SPK_RC.OK;
        }

        /// <summary>Rotation Rz(rz) * Ry(ry) * Rx(rx), angles in radians, no translation.</summary>
        public static uint spk_eul_2_xform_zyx(float rz, float ry, float rx, ref Xform_3d_type xform)
        {
            double cz = Math.Cos(rz), sz = Math.Sin(rz), cy = Math.Cos(ry), sy = Math.Sin(ry), cx = Math.Cos(rx), sx = Math.Sin(rx);
            xform = FromMatrix(new double[,]
            {
                { cz * cy, cz * sy * sx - sz * cx, cz * sy * cx + sz * sx, 0 },
                { sz * cy, sz * sy * sx + cz * cx, sz * sy * cx - cz * sx, 0 },
                { -sy, cy * sx, cy * cx, 0 },
            });
            return (uint)SPK_RC.OK;
        }

        /// <summary>The Z-Y-X angles (radians) of the rotation part of xform.</summary>
        public static uint spk_xform_2_eul_zyx(ref float rz, ref float ry, ref float rx, ref Xform_3d_type xform)
        {
            ry = (float)Math.Atan2(-xform.Xz, Math.Sqrt(xform.Xx * xform.Xx + xform.Xy * xform.Xy));
            if (Math.Abs(Math.Cos(ry)) > 1e-6)
            {
                rz = (float)Math.Atan2(xform.Xy, xform.Xx);
                rx = (float)Math.Atan2(xform.Yz, xform.Zz);
            }
            else
            {
                // Gimbal lock: only rz - rx (or rz + rx) is defined; rx is taken as zero.
                rz = (float)Math.Atan2(-xform.Yx, xform.Yy);
                rx = 0;
            }
            return (uint)SPK_RC.OK;
        }

        public static uint spk_gen_translate_xform(float dx, float dy, float dz, ref Xform_3d_type xform)
        {
            xform = Identity();
            xform.Dx = dx; xform.Dy = dy; xform.Dz = dz;
            return (uint)SPK_RC.OK;
        }

        public static uint spk_gen_scale_xform(float sx, float sy, float sz, ref Xform_3d_type xform)
        {
            xform = new Xform_3d_type { Xx = sx, Yy = sy, Zz = sz };
            return (uint)SPK_RC.OK;
        }

        public static uint spk_gen_rotate_xform_y(float angle, ref Xform_3d_type xform) => spk_eul_2_xform_zyx(0, angle, 0, ref xform);

        public static uint spk_gen_rotate_xform_z(float angle, ref Xform_3d_type xform) => spk_eul_2_xform_zyx(angle, 0, 0, ref xform);

        /// <summary>
        /// Weighted least-squares fit of a small rigid correction (translation t, rotation w) to
        /// measurements taken in local frames. For instance i with frame R (axes = columns of
        /// orientation) and nominal point p (its translation), position datum k is the measured
        /// shift along axis k: R_k . (t + w x p), weighted by posWeight_k; rotation datum k is the
        /// measured turn about axis k: R_k . w, weighted by rotWeight_k. The result is the
        /// correction transform; error holds the weighted RMS position residual per local axis.
        /// errorStatus is 0 on success and 1 when nothing was measured.
        /// </summary>
        public static uint spk_meas_2_xform(ref uint errorStatus, uint count, Xform_3d_type[] orientation,
            Point_3d_type[] posWeight, Point_3d_type[] posData, Point_3d_type[] rotWeight, Point_3d_type[] rotData,
            ref Xform_3d_type xform, ref Point_3d_type error)
        {
            var n = new double[6, 6];
            var rhs = new double[6];
            double totalWeight = 0;
            Action<double[], double, double> add = (row, w, b) =>
            {
                if (w == 0) return;
                totalWeight += w;
                for (int r = 0; r < 6; r++)
                {
                    rhs[r] += w * row[r] * b;
                    for (int c = 0; c < 6; c++) n[r, c] += w * row[r] * row[c];
                }
            };
            Func<Xform_3d_type, int, double[]> axis = (o, k) => k == 0 ? new double[] { o.Xx, o.Xy, o.Xz } : k == 1 ? new double[] { o.Yx, o.Yy, o.Yz } : new double[] { o.Zx, o.Zy, o.Zz };
            Func<Point_3d_type, int, double> comp = (p, k) => k == 0 ? p.x : k == 1 ? p.y : p.z;

            for (int i = 0; i < count; i++)
            {
                var o = orientation[i];
                double px = o.Dx, py = o.Dy, pz = o.Dz;
                for (int k = 0; k < 3; k++)
                {
                    double[] a = axis(o, k);
                    // p x a
                    double[] pxa = { py * a[2] - pz * a[1], pz * a[0] - px * a[2], px * a[1] - py * a[0] };
                    add(new[] { a[0], a[1], a[2], pxa[0], pxa[1], pxa[2] }, comp(posWeight[i], k), comp(posData[i], k));
                    add(new[] { 0, 0, 0, a[0], a[1], a[2] }, comp(rotWeight[i], k), comp(rotData[i], k));
                }
            }

            if (count == 0 || totalWeight <= 0)
            {
                errorStatus = 1;
                xform = Identity();
                error = new Point_3d_type();
                return (uint)SPK_RC.ERROR;
            }

            // A small ridge keeps the degrees of freedom that nothing measured at zero.
            double trace = 0;
            for (int r = 0; r < 6; r++) trace += n[r, r];
            for (int r = 0; r < 6; r++) n[r, r] += 1e-9 * trace + 1e-12;
            double[] u = Solve(n, rhs);

            spk_eul_2_xform_zyx((float)u[5], (float)u[4], (float)u[3], ref xform);
            xform.Dx = (float)u[0]; xform.Dy = (float)u[1]; xform.Dz = (float)u[2];

            var sumSq = new double[3];
            var sumW = new double[3];
            for (int i = 0; i < count; i++)
            {
                var o = orientation[i];
                double[] d = { u[0] + u[4] * o.Dz - u[5] * o.Dy, u[1] + u[5] * o.Dx - u[3] * o.Dz, u[2] + u[3] * o.Dy - u[4] * o.Dx };
                for (int k = 0; k < 3; k++)
                {
                    double[] a = axis(o, k);
                    double w = comp(posWeight[i], k);
                    double res = a[0] * d[0] + a[1] * d[1] + a[2] * d[2] - comp(posData[i], k);
                    sumSq[k] += w * res * res;
                    sumW[k] += w;
                }
            }
            error = new Point_3d_type
            {
                x = sumW[0] > 0 ? (float)Math.Sqrt(sumSq[0] / sumW[0]) : 0,
                y = sumW[1] > 0 ? (float)Math.Sqrt(sumSq[1] / sumW[1]) : 0,
                z = sumW[2] > 0 ? (float)Math.Sqrt(sumSq[2] / sumW[2]) : 0,
            };
            errorStatus = 0;
            return (uint)SPK_RC.OK;
        }

        /// <summary>Gaussian elimination with partial pivoting.</summary>
        private static double[] Solve(double[,] a, double[] b)
        {
            int n = b.Length;
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                for (int c = 0; c < n; c++) { double t = a[col, c]; a[col, c] = a[pivot, c]; a[pivot, c] = t; }
                { double t = b[col]; b[col] = b[pivot]; b[pivot] = t; }
                for (int r = col + 1; r < n; r++)
                {
                    double f = a[r, col] / a[col, col];
                    for (int c = col; c < n; c++) a[r, c] -= f * a[col, c];
                    b[r] -= f * b[col];
                }
            }
            var x = new double[n];
            for (int r = n - 1; r >= 0; r--)
            {
                double s = b[r];
                for (int c = r + 1; c < n; c++) s -= a[r, c] * x[c];
                x[r] = s / a[r, r];
            }
            return x;
        }
    }
}
