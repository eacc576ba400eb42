using System;
using ScanPackHelper;

namespace DaltaNix.Factories
{
    /// <summary>
    /// One sample of a robot trajectory: the time in seconds, the recorded robot pose, the tool pose
    /// in the workspace with its transform, the flags word and which axes passed the acceleration check.
    /// </summary>
    [Serializable]
    public class RobotTrajectoryEntry
    {
        public double Time;
        public uint Flags;
        public RobotPose RobotWorkspace;
        public RobotPose CurrentPose;
        public Xform_3d_type Transform;
        public AxisAccel AboveLimit;
    }

    /// <summary>Per-axis result of the acceleration check of a trajectory sample.</summary>
    [Serializable]
    public struct AxisAccel
    {
        public bool x;
        public bool y;
        public bool z;
    }

    /// <summary>Time and position of one sample kept for the acceleration check.</summary>
    public struct AccelData
    {
        public double time;
        public double x;
        public double y;
        public double z;
    }

    /// <summary>A named time mark the operator sets on a recorded robot trajectory.</summary>
    [Serializable]
    public struct RobotReferenceMark
    {
        public int Index;
        public string Name;
        public double Time;
    }
}
