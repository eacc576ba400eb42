/*
 * Produces poses between two poses. Interpolate spaces fractions by the travel time from
 * InterpolationHelper.CalculateElapsedTime. Blend turns each fraction into a pose by converting
 * both orientations to quaternions, interpolating them and converting back to angles.
 * CalculateMidpoint is Blend at one half and ignores its velocity.
 */
using System;
using System.Collections.Generic;
using DaltaNix.Helpers.DataClasses;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.Interpolation
{
    /// <summary>
    /// Interpolation that moves the position on a straight line and turns the orientation along the
    /// shortest rotation (spherical linear interpolation of the orientation quaternions). Angles are
    /// in degrees, applied X, then Y, then Z about fixed axes.
    /// </summary>
    internal partial class SlerpInterpolationHelper
    {
        public static PoseObj CalculateMidpoint(PoseObj p0, PoseObj p1, double velocity)
        {
            return Blend(p0, p1, 0.5);
        }

        /// <summary>The poses every timeSegmentS seconds between from and to, both excluded.</summary>
        public static List<PoseObj> Interpolate(PoseObj from, PoseObj to, double velocity, double timeSegmentS)
        {
            double totalTravelTimeS = InterpolationHelper.CalculateElapsedTime(from, to, velocity);
            List<PoseObj> points = new List<PoseObj>();
            // Stops before the end pose: a travel of 0.010 at 0.004 steps gives fractions 0.4 and
            // 0.8. A zero travel time yields no poses.
            for (int step = 1; step * timeSegmentS < totalTravelTimeS; step++)
            {
                points.Add(Blend(from, to, step * timeSegmentS / totalTravelTimeS));
            }
            return points;
        }

        private static PoseObj Blend(PoseObj p0, PoseObj p1, double t)
        {
            double[] q0 = ToQuaternion(p0), q1 = ToQuaternion(p1);
            double dot = q0[0] * q1[0] + q0[1] * q1[1] + q0[2] * q1[2] + q0[3] * q1[3];
            // q and -q are the same rotation, so flipping keeps the blend on the shorter arc.
            if (dot < 0)
            {
                dot = -dot;
                for (int i = 0; i < 4; i++) q1[i] = -q1[i];
            }
            double w0 = 1 - t, w1 = t;
            // Nearly equal orientations make sin(angle) close to zero, so the plain linear weights
            // are kept and the result is normalized afterward.
            if (dot < 0.9995)
            {
                double angle = Math.Acos(dot);
                w0 = Math.Sin((1 - t) * angle) / Math.Sin(angle);
                w1 = Math.Sin(t * angle) / Math.Sin(angle);
            }
            double[] q = new double[4];
            for (int i = 0; i < 4; i++) q[i] = w0 * q0[i] + w1 * q1[i];
            double norm = Math.Sqrt(q[0] * q[0] + q[1] * q[1] + q[2] * q[2] + q[3] * q[3]);
            double w = q[0] / norm, x = q[1] / norm, y = q[2] / norm, z = q[3] / norm;
            const double deg = 180.0 / Math.PI;
            // Position moves linearly in t. Angles come back from the unit quaternion, with the
            // pitch argument clamped to [-1, 1] so that rounding cannot push Asin out of range.
            return new PoseObj(
                p0.X + (p1.X - p0.X) * t,
                p0.Y + (p1.Y - p0.Y) * t,
                p0.Z + (p1.Z - p0.Z) * t,
                Math.Atan2(2 * (w * x + y * z), 1 - 2 * (x * x + y * y)) * deg,
                Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * y - z * x)))) * deg,
                Math.Atan2(2 * (w * z + x * y), 1 - 2 * (y * y + z * z)) * deg);
        }

        /// <summary>w, x, y, z of Rz * Ry * Rx.</summary>
        private static double[] ToQuaternion(PoseObj pose)
        {
            // Degrees times pi/360 gives the half angle in radians that each quaternion factor
            // needs.
            double rad = Math.PI / 360.0;
            double cx = Math.Cos(pose.RX * rad), sx = Math.Sin(pose.RX * rad);
            double cy = Math.Cos(pose.RY * rad), sy = Math.Sin(pose.RY * rad);
            double cz = Math.Cos(pose.RZ * rad), sz = Math.Sin(pose.RZ * rad);
            return new[]
            {
                cz * cy * cx + sz * sy * sx,
                cz * cy * sx - sz * sy * cx,
                cz * sy * cx + sz * cy * sx,
                sz * cy * cx - cz * sy * sx
            };
        }
    }
}
