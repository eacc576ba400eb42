using System;
using System.Collections.Generic;
using System.Linq;
using DaltaNix.Factories;
using DaltaNix.Helpers.DataClasses;
using DaltaNix.Shapes;
using ScanPackHelper;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// How far a weld shape lies from the focal plane, along the scanner's Z axis (in the job's
    /// unit, 3 decimals): positive above the plane.
    /// </summary>
    internal static partial class DefocusHelper
    {
        /// <summary>A fixed scanner: the focal plane is the plane Z = 0.</summary>
        internal static double CalculateDefocusAmount(WeldShapesBase shape)
        {
            return Math.Round(MathHelper.GetOverallXform(shape).Dz, 3);
        }

        /// <summary>A scanner carried by the robot at pose (its tool frame): Z in that frame.</summary>
        internal static double CalculateDefocusAmount(WeldShapesBase shape, PoseObj pose)
        {
            return InFrame(shape, KinematicsHelper.GetHomogeneousXform(pose));
        }

        /// <summary>
        /// On the fly: Z in the tool frame of the trajectory sample nearest in time to the shape's
        /// start (the first sample before the shape has run). An empty trajectory has no frame:
        /// ArgumentException.
        /// </summary>
        internal static double CalculateDefocusAmount(WeldShapesBase shape, List<RobotTrajectoryEntry> robotTrajectory)
        {
            if (robotTrajectory.Count == 0)
                throw new ArgumentException("The trajectory has no samples.", nameof(robotTrajectory));
            double start = Math.Max(0, shape.ScanPackStartTime);
            RobotTrajectoryEntry entry = robotTrajectory.OrderBy(e => Math.Abs(e.Time - start)).First();
            return InFrame(shape, entry.Transform);
        }

        private static double InFrame(WeldShapesBase shape, Xform_3d_type frame)
        {
            Xform_3d_type inverse = new Xform_3d_type();
            ScanPackLib.spk_inv_xform(ref frame, ref inverse);
            return Math.Round(MathHelper.MultiplyXform(inverse, MathHelper.GetOverallXform(shape)).Dz, 3);
        }
    }
}
