using System;
using DaltaNix.Helpers;
using DaltaNix.Helpers.DataClasses;
using ScanPackHelper;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses
{
    /// <summary>
    /// A point of a simulated robot trajectory: its name, pose, the speed (mm/s) used to reach it, and
    /// the job group it belongs to.
    /// </summary>
    [Serializable]
    public class SimulatedRobotTrajectoryEntry
    {
        public static readonly Guid NO_GROUP_GUID = Guid.Empty;

        private Xform_3d_type homogeneousXform;

        public string Name { get; set; }
        public PoseObj Pose { get; set; }
        public double Velocity { get; set; }
        public Guid GUID { get; private set; }
        public Guid GroupGuid { get; private set; }
        public string GroupName { get; private set; }

        public SimulatedRobotTrajectoryEntry() : this(string.Empty, new PoseObj(), 0) { }

        public SimulatedRobotTrajectoryEntry(string name, double velocity) : this(name, new PoseObj(), velocity) { }

        public SimulatedRobotTrajectoryEntry(string name, double velocity, Guid groupGuid, string groupName)
            : this(name, new PoseObj(), velocity, groupGuid, groupName) { }

        public SimulatedRobotTrajectoryEntry(string name, PoseObj pose, double velocity)
            : this(name, pose, velocity, NO_GROUP_GUID, string.Empty) { }

        public SimulatedRobotTrajectoryEntry(string name, PoseObj pose, double velocity, Guid groupGuid, string groupName)
        {
            Name = name;
            Pose = new PoseObj(pose);
            Velocity = velocity;
            GUID = Guid.NewGuid();
            GroupGuid = groupGuid;
            GroupName = groupName;
            UpdateWeldShapePose();
        }

        /// <summary>A copy with a new GUID, in the same group.</summary>
        public SimulatedRobotTrajectoryEntry(SimulatedRobotTrajectoryEntry other)
            : this(other.Name, other.Pose, other.Velocity, other.GroupGuid, other.GroupName) { }

        /// <summary>A copy with a new GUID, in the given group.</summary>
        public SimulatedRobotTrajectoryEntry(SimulatedRobotTrajectoryEntry other, Guid groupGuid, string groupName)
            : this(other.Name, other.Pose, other.Velocity, groupGuid, groupName) { }

        /// <summary>Recomputes the transform of the pose after the pose was edited.</summary>
        public void UpdateWeldShapePose()
        {
            homogeneousXform = KinematicsHelper.GetHomogeneousXform(Pose.WeldShapePoseType);
        }

        public Xform_3d_type GetHomogeneousXform() => homogeneousXform;

        public void UpdateGroupAssociation(Guid groupGuid, string groupName)
        {
            GroupGuid = groupGuid;
            GroupName = groupName;
        }
    }

    /// <summary>Whether a point of the interpolated trajectory is one the user programmed or one in between.</summary>
    public enum InterpolatedPointEnum
    {
        USER_PROGRAMMED,
        INTERPOLATED
    }

    /// <summary>A point of the interpolated simulated trajectory; execution points hold the robot still while a group runs.</summary>
    public class InterpolatedTrajectoryPoint
    {
        public Factories.RobotTrajectoryEntry TrajectoryEntry { get; }
        public InterpolatedPointEnum InterpolatedPointType { get; }
        public bool IsExecutionPoint { get; }

        public InterpolatedTrajectoryPoint(Factories.RobotTrajectoryEntry entry, bool userProgrammed)
            : this(entry, userProgrammed ? InterpolatedPointEnum.USER_PROGRAMMED : InterpolatedPointEnum.INTERPOLATED, false) { }

        public InterpolatedTrajectoryPoint(Factories.RobotTrajectoryEntry entry, InterpolatedPointEnum type, bool isExecutionPoint)
        {
            TrajectoryEntry = entry;
            InterpolatedPointType = type;
            IsExecutionPoint = isExecutionPoint;
        }

        /// <summary>Shifts the point later (or earlier, for a negative amount) by seconds.</summary>
        public void AdjustTime(double seconds)
        {
            TrajectoryEntry.Time += seconds;
        }
    }

    /// <summary>What importing a job changed to balance its groups and simulated points.</summary>
    public enum SimulatedTrajectoryJobImportChange
    {
        None,
        GroupsAdded,
        SimulatedPointsAdded
    }

    /// <summary>What the operator enters to export a simulated trajectory as a robot program.</summary>
    public class RobotExportInformation
    {
        public string Approximation { get; set; }
        public string StartDigitalOutput { get; set; }
        public string ToolFrame { get; set; }
        public string UserFrame { get; set; }
    }
}
