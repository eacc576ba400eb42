/*
 * Turns a list of programmed robot poses, each with a velocity, into a time-stamped trajectory
 * sampled every INTERPOLATION_INTERVAL_S seconds. The list overload of Interpolate walks
 * consecutive pairs: it emits each programmed pose, asks the pair overload for the samples between
 * them, and keeps a running clock from the last emitted time. CalculateElapsedTime bridges the gap
 * from the last sample to the next programmed pose. USE_SLERP_INTERPOLATION picks
 * SlerpInterpolationHelper or ConstantVelocityInterpolationHelper for the in-between poses, and a
 * separate overload repeats one pose to fill a wait.
 */
using System.Collections.Generic;
using System.Linq;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Helpers.DataClasses;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.Interpolation
{
    internal class InterpolationHelper
    {
        /// <summary>
        /// Step in seconds between samples while moving; the sample with index n lies n times this
        /// after its segment start.
        /// </summary>
        internal const double INTERPOLATION_INTERVAL_S = 0.004;

        /// <summary>
        /// Coarser step, used only by the overload that repeats one unchanged pose.
        /// </summary>
        private static readonly double INTERPOLATION_INTERVAL_NO_MOVEMENT_S = 0.040;

        /// <summary>
        /// Being false, both CalculateMidpoint and the pair overload of Interpolate take the
        /// constant velocity helper.
        /// </summary>
        private static readonly bool USE_SLERP_INTERPOLATION = false;

        public static PoseObj CalculateMidpoint(SimulatedRobotTrajectoryEntry srte0, SimulatedRobotTrajectoryEntry srte1)
        {
            return USE_SLERP_INTERPOLATION ? SlerpInterpolationHelper.CalculateMidpoint(srte0.Pose, srte1.Pose, srte0.Velocity) : ConstantVelocityInterpolationHelper.CalculateMidpoint(srte0.Pose, srte1.Pose);
        }


        /// <summary>
        /// Returns the sampled trajectory and, through programmedPointIndices, the position in it
        /// of each input point. For example, if the first segment yields two samples, the indices
        /// start 0, 3.
        /// </summary>
        public static List<RobotTrajectoryEntry> Interpolate(SimulatedRobotTrajectoryList motionPoints, out List<int> programmedPointIndices)
        {
            double startTime = 0;

            List<RobotTrajectoryEntry> interpolatedPoints = new List<RobotTrajectoryEntry>();
            programmedPointIndices = new List<int>();

            // Pre-sizes the result; a negative sum means the int count wrapped around.
            int expectedInterpolations = CalculatedNumberOfInterpolatedPoints(motionPoints);
            if (expectedInterpolations < 0)
            {
                throw new System.OutOfMemoryException("Number of interpolation points greater than the maximum value of an integer.");
            }
            interpolatedPoints = new List<RobotTrajectoryEntry>(expectedInterpolations);

            if (motionPoints.Count == 0)
            {
                return interpolatedPoints;
            }

            if (motionPoints.Count == 1)
            {
                interpolatedPoints.Add(ConvertPoseToTrajectoryEntry(motionPoints[0].Pose, startTime));
                programmedPointIndices.Add(0);
                return interpolatedPoints;
            }

            for (int i = 0; i < motionPoints.Count - 1; i++)
            {
                programmedPointIndices.Add(interpolatedPoints.Count);
                // The first point stays at time zero. Each later point is placed after the last
                // emitted entry by the travel time from that entry's pose, since the sample grid
                // rarely ends exactly on the programmed pose.
                if (i != 0)
                {
                    double elapsedTime = CalculateElapsedTime(new PoseObj(interpolatedPoints.Last().CurrentPose), motionPoints[i].Pose, motionPoints[i].Velocity);
                    startTime += elapsedTime;
                }
                interpolatedPoints.Add(ConvertPoseToTrajectoryEntry(motionPoints[i].Pose, startTime));
                // Samples between point i and i+1 use the velocity of point i+1 and are timed at
                // multiples of the interval from startTime.
                List<RobotTrajectoryEntry> localInterpolatedPoints = Interpolate(motionPoints[i], motionPoints[i + 1], startTime);
                interpolatedPoints.AddRange(localInterpolatedPoints);
                // The clock follows the last sample, or the programmed point itself when the
                // segment produced none.
                startTime = interpolatedPoints.Last().Time;
            }

            // The final point is bridged the same way, but no segment follows it, so it is added
            // after the loop.
            double lastElapsedTime = CalculateElapsedTime(
                new PoseObj(interpolatedPoints.Last().CurrentPose),
                motionPoints.Trajectory.Last().Pose,
                motionPoints.Trajectory.Last().Velocity);

            programmedPointIndices.Add(interpolatedPoints.Count);
            PoseObj lastPose = motionPoints.Trajectory.Last().Pose;
            double lastTime = startTime + lastElapsedTime;
            RobotTrajectoryEntry lastEntry = ConvertPoseToTrajectoryEntry(lastPose, lastTime);
            interpolatedPoints.Add(lastEntry);

            return interpolatedPoints;

        }

        private static int CalculatedNumberOfInterpolatedPoints(SimulatedRobotTrajectoryList motionPoints)
        {
            int ret = 0;
            for (int i = 0; i < motionPoints.Count - 1; i++)
            {
                ret += CalculatedNumberOfInterpolatedPoints(motionPoints[i], motionPoints[i + 1]);
            }
            ret += motionPoints.Count;
            return ret;
        }

        private static int CalculatedNumberOfInterpolatedPoints(SimulatedRobotTrajectoryEntry startingPoint, SimulatedRobotTrajectoryEntry endingPoint)
        {
            // A zero velocity on the target point means no samples, matching the zero result of
            // CalculateElapsedTime.
            if (HelperMethods.DoublesEqual(endingPoint.Velocity, 0.0))
            {
                return 0;
            }
            // Travel time divided by the interval, rounded up: distance 1 at velocity 100 takes
            // 0.01, and 0.01 / 0.004 = 2.5, so 3.
            return (int)System.Math.Ceiling(KinematicsHelper.LinearDistanceBetweenPoses(startingPoint.Pose, endingPoint.Pose) / endingPoint.Velocity / INTERPOLATION_INTERVAL_S);
        }

        public static List<RobotTrajectoryEntry> Interpolate(SimulatedRobotTrajectoryEntry from, SimulatedRobotTrajectoryEntry to, double startTime)
        {
            List<PoseObj> interpolatedPoints = new List<PoseObj>();
            List<RobotTrajectoryEntry> interpolatedTrajectory = new List<RobotTrajectoryEntry>();

            if (USE_SLERP_INTERPOLATION)
            {
                interpolatedPoints.AddRange(SlerpInterpolationHelper.Interpolate(from.Pose, to.Pose, to.Velocity, INTERPOLATION_INTERVAL_S));
            }
            else
            {
                interpolatedPoints.AddRange(ConstantVelocityInterpolationHelper.Interpolate(from.Pose, to.Pose, to.Velocity, INTERPOLATION_INTERVAL_S));
            }

            for (int i = 0; i < interpolatedPoints.Count; i++)
            {
                // Indices start at 1, so the first sample lies one interval after startTime, which
                // belongs to the from pose. With startTime 1.0, the third sample falls at 1.012.
                interpolatedTrajectory.Add(ConvertPoseToTrajectoryEntry(interpolatedPoints[i], startTime, i + 1));
            }

            return interpolatedTrajectory;
        }

        /// <summary>
        /// Holds one pose for time seconds after startingTime, one entry every 0.040 plus a final
        /// entry at the exact end. With time 0.1 and start 2, entries fall at 2.04, 2.08 and 2.1.
        /// With time under 0.040 the list is empty.
        /// </summary>
        public static List<RobotTrajectoryEntry> Interpolate(PoseObj pose, double time, double startingTime)
        {
            List<RobotTrajectoryEntry> interpolatedTrajectory = new List<RobotTrajectoryEntry>();

            int steps = (int)System.Math.Floor(time / INTERPOLATION_INTERVAL_NO_MOVEMENT_S);
            if (steps > 0)
            {
                for (int i = 1; i <= steps; i++)
                {
                    interpolatedTrajectory.Add(ConvertPoseToTrajectoryEntry(pose, startingTime + (INTERPOLATION_INTERVAL_NO_MOVEMENT_S * i)));
                }
                if (time + startingTime - interpolatedTrajectory.Last().Time > 0)
                {
                    interpolatedTrajectory.Add(ConvertPoseToTrajectoryEntry(pose, startingTime + time));
                }
            }

            return interpolatedTrajectory;
        }

        /// <summary>
        /// CurrentPose and RobotWorkspace both take RobotPoseType, Transform comes from
        /// WeldShapePoseType, and Flags are always zero.
        /// </summary>
        private static RobotTrajectoryEntry ConvertPoseToTrajectoryEntry(PoseObj current, double time)
        {
            return new RobotTrajectoryEntry()
            {
                CurrentPose = current.RobotPoseType,
                RobotWorkspace = current.RobotPoseType,
                Transform = KinematicsHelper.GetXform(current.WeldShapePoseType),
                Flags = 0,
                Time = time,
            };
        }

        private static RobotTrajectoryEntry ConvertPoseToTrajectoryEntry(PoseObj current, double startTime, int entryIndex)
        {
            double timeDelta = entryIndex * INTERPOLATION_INTERVAL_S;
            double time = (startTime + timeDelta);
            return ConvertPoseToTrajectoryEntry(current, time);
        }

        public static double CalculateElapsedTime(PoseObj p0, PoseObj p1, double velocity)
        {
            if (HelperMethods.DoublesEqual(velocity, 0.0))
            {
                return 0;
            }
            // Distance over velocity, rounded to six decimals; a zero velocity gives zero instead
            // of dividing by it.
            return System.Math.Round(KinematicsHelper.LinearDistanceBetweenPoses(p0, p1) / velocity, 6);
        }
    }
}
