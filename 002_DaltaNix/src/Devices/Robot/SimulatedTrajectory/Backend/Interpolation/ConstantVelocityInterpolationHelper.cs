using DaltaNix.Helpers.DataClasses;
using System.Collections.Generic;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.Interpolation
{
    internal class ConstantVelocityInterpolationHelper
    {
        /* basic linear interpolation of a point c
        */
        public static PoseObj LinearInterpolation(PoseObj p0, PoseObj p1, double totalElapsedTime, double targetElapsedTime)
        {
            PoseObj targetPose = new PoseObj();

            for(int i=0; i < 6; i++)
            {
                // Dividing per component assumes totalElapsedTime is nonzero; a targetElapsedTime
                // of 0 gives p0 and one equal to the total gives p1.
                double slope = (p1[i] - p0[i])/ totalElapsedTime;

                /* m*t + some constant c (c is the y-intercept, and our pose)
                */
                targetPose[i] = slope * targetElapsedTime + p0[i];
            }

            return targetPose;
        }

        /* to compute midpoints
        */
        public static PoseObj CalculateMidpoint(PoseObj p0, PoseObj p1)
        {
            PoseObj midpoint = new PoseObj();

            for(int i=0;i<6;i++)
            {
                // Averages all six components, including the rotations, with no handling of angle
                // wrap-around.
                midpoint[i] = (p0[i] + p1[i]) / 2;
            }

            return midpoint;
        }

        /* given a start and end point, complete a linear interpolation for the number of points specified.
        */
        public static List<PoseObj> Interpolate(PoseObj from, PoseObj to, double velocity, double timeSegmentS)
        {
            /* the distance between the points is divided by the velocity to derive the ideal elapsed time between those points
             * we then do the number of points given this time and the passed time segment. note we cannot interpolate for points
             * that occur before the start time or after the end time
            */
            double totalTravelTimeS = InterpolationHelper.CalculateElapsedTime(from, to, velocity);

            PoseObj[] interpolationPoints;
            double[] poseDeltas = new double[6];
            PoseObj currentPose = new PoseObj();

            // Starts at one step, so the start pose is never included; the loop emits only the
            // interior points.
            double elapsedTimeCounter = timeSegmentS;

            // A travel time no longer than one step yields no intermediate points; this also
            // catches from == to or a zero time.
            if(totalTravelTimeS <= timeSegmentS)
            {
                // no points interpolated to be added
                return new List<PoseObj>();
            }

            interpolationPoints = new PoseObj[CalculateNumberOfInterpolationPoints(totalTravelTimeS, timeSegmentS)];

            // for each pose, calculate the delta the points change per elapsed unit of time
            for (int i = 0; i < 6; i++)
            {
                poseDeltas[i] = (to[i] - from[i]) / totalTravelTimeS;
            }

            for (int i = 0; i < interpolationPoints.Length; i++)
            {
                currentPose = new PoseObj();

                for (int j = 0; j < 6; j++)
                {
                    // Example: a travel of 1.0 s with a step of 0.3 s gives poses at 0.3, 0.6 and
                    // 0.9 s.
                    currentPose[j] = from[j] + (poseDeltas[j] * elapsedTimeCounter);
                }

                interpolationPoints[i] = new PoseObj(currentPose);
                elapsedTimeCounter += timeSegmentS; 
            }

            return new List<PoseObj>(interpolationPoints);
        }
        
        /* calculate the number of points that need to be interpolated to get an appropriate time segment value
        */
        private static int CalculateNumberOfInterpolationPoints(double totalTravelTimeS, double interpolationStepSizeS)
        {
            // Example: 1.0 / 0.25 = 4 exactly, so this gives 3 points (0.25, 0.5, 0.75) and the
            // end pose is not duplicated; 1.0 / 0.3 gives floor(3.33) = 3.
            double temp = totalTravelTimeS / interpolationStepSizeS;

            // truncated down
            int numInterpolationPoints = (int)System.Math.Floor(temp);

            /* because a time segment of zero (i.e: if they are both the same size) is undefined, we have to subtract one
            */
            if (temp % 1 == 0)
            {
               numInterpolationPoints--;
            }

            return numInterpolationPoints;
        }
    }
}
