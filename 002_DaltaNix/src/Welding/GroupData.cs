#pragma warning disable CA1303, CS1591 , CA1806
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using devDept.Geometry;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using ScanPackHelper;

namespace DaltaNix.Welding
{
    /// <summary>
    /// data associated with a selected Group
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "GroupData")]
    [System.ComponentModel.TypeConverter(typeof(GroupDataConverter))]
    public class GroupData : System.ICloneable
    {
        /// <summary>
        /// min gid value
        /// </summary>
        public const int MIN_GROUP_ID = 0; // smallest GID

        /// <summary>
        /// max gid value
        /// </summary>
        public const int MAX_GROUP_ID = 255;

        /// <summary>
        /// Excluded from binary and XML serialization, so a clone or a reloaded group starts with a
        /// default-struct transform until UpdateSimulatedPointXform is called; the constructor does
        /// not run on binary deserialization.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        private Xform_3d_type _cacheSimulatedTrajectoryPointXform;

        /// <summary>
        /// Not serialized, so a clone never carries a pending backup; only the instance that made
        /// the backup can restore it.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        private GroupDataBackupInformation groupDataBackupInformation;

        /// <summary>
        /// A number between 0 and 255 uniquely identifying the group within the job.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "GroupIdDescription")]
        [DisplayNameLocalized(typeof(Resources), "GroupId")]
        [CategoryLocalized(typeof(Resources), "GroupId")]
        public int GroupId { get; set; }

        /// <summary>
        /// GUID to prevent overlaps of Group data
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Id { get; set; }

        /// <summary>
        /// A Cartesian pose defined in the coordinate system of your reference part/robot system.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "GroupPoseDescription")]
        [DisplayNameLocalized(typeof(Resources), "GroupPose")]
        public WeldShapePose Pose { get; set; }

        /// <summary>
        /// Scaling factor for the pose.
        /// </summary>
        [System.ComponentModel.Editor(
            typeof(Helpers.UITypeEditors.VectorOrPointEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(Point3DTypeConverter))]
        [DescriptionLocalized(typeof(Resources), "ScaleDescriptionGroup")]
        [DisplayNameLocalized(typeof(Resources), "GroupScale")]
        public Point3D Scale { get; set; }

        /// <summary>
        /// (only a copy, not a separate property in user's Define Groups dialog).
        /// Part world view coordinates; which is the group's position after all transformations and scaling,
        /// but before scanpack's projective transformation.  Scan results are relative to these coordinates.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "GroupWorldViewPoseDescription")]
        [DisplayNameLocalized(typeof(Resources), "GroupWorldViewPose")]
        [System.ComponentModel.Browsable(false)]
        public WeldShapePose WorldViewPose { get; set; }

        /// <summary>
        /// Simulated trajectory
        /// </summary>
        [field: NonSerialized]
        [XmlIgnore]
        [DescriptionLocalized(typeof(Resources), "SimulatedTrajectoryEntryGroupDataDescription")]
        [DisplayNameLocalized(typeof(Resources), "SimulatedTrajectoryEntryGroupDataDisplayName")]
        public SimulatedRobotTrajectoryEntry SimulatedTrajectoryPoint { get; set; }

        /// <summary>
        /// The integral of robot speed over the trajectory, used by SimulatedRobotTrajectory
        /// </summary>
        [field: NonSerialized]
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        internal double CumulativeTravelTime { get; set; }

        /// <summary>
        /// Scanpack execution time of the group (ScanPackEndTime - ScanPackStartTime)
        /// </summary>
        /// <value>
        /// The scan pack execution time of the group in seconds.  In case of error,
        /// returns negative number.
        /// </value>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        internal double ScanPackExecutionTime
        {
            get
            {
                // Both times default to -1, so this is 0 until they are set; if only the start
                // time is set, the result is negative (start 2.5 with end still -1 gives -3.5).
                return ScanPackEndTime - ScanPackStartTime;
            }
        }

        /// <summary>
        /// Gets the cached simulated trajectory position
        /// </summary>
        /// <value>
        /// The simulated trajectory position
        /// </value>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        internal Xform_3d_type CachedSimulatedTrajectoryPointXform => _cacheSimulatedTrajectoryPointXform;

        /// <summary>
        /// Gets or sets the start time of the group after being loaded onto the
        /// scanpack.
        /// </summary>
        /// <value>
        /// The time the group was loaded onto the scanpack in seconds, or a negative number if an error occurred.
        /// </value>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [field: NonSerialized]
        internal double ScanPackStartTime { get; set; } = -1.0;

        /// <summary>
        /// Gets or sets the end time of the group after being removed from the
        /// scanpack.
        /// </summary>
        /// <value>
        /// The time the group was unloaded from the scanpack in seconds, or a negative number if an error occurred.
        /// </value>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        [field: NonSerialized]
        internal double ScanPackEndTime { get; set; } = -1.0;

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public GroupData()
        {
            // Unit scale by default so a new group keeps its pose size; a zero component would
            // collapse the group along that axis.
            Scale = new Point3D(1.0, 1.0, 1.0);

            Pose = new WeldShapePose();
            WorldViewPose = new WeldShapePose();
            // Identity keeps the cached transform neutral until a simulated trajectory point is
            // assigned and UpdateSimulatedPointXform runs.
            _cacheSimulatedTrajectoryPointXform = KinematicsHelper.IDENTITY_XFORM;
            groupDataBackupInformation = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupData"/> class.
        /// and sets the group id.
        /// </summary>
        /// <param name="gid">Group id to set.</param>
        public GroupData(int gid)
            : this()
        {
            GroupId = gid;
        }

        /// <summary>
        /// Inclusive range 0 to 255; for example 255 is accepted and 256 or -1 are rejected.
        /// </summary>
        internal static bool IsGidOutOfRange(int gid)
        {
            return gid < MIN_GROUP_ID || gid > MAX_GROUP_ID;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dipose()
        {
            // Leaves the object unusable: any later use of Scale, Pose or WorldViewPose without a
            // null check throws.
            Id = string.Empty;
            Scale = null;
            Pose = null;
            WorldViewPose = null;
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>object</returns>
        public object Clone()
        {
            // Deep copy through binary serialization, so every member type reached must be
            // serializable. Members marked NonSerialized (trajectory point, travel time, scan
            // times, cached transform, backup) come back as defaults, not the -1 and identity set
            // by the constructor.
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, this);
                ms.Position = 0;
                return (GroupData)bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Updates the cached simulated trajectory position
        /// </summary>
        internal void UpdateSimulatedPointXform()
        {
            // With no trajectory point the cache is reset to identity rather than keeping a stale
            // transform from an earlier point.
            if (SimulatedTrajectoryPoint == null)
            {
                _cacheSimulatedTrajectoryPointXform = KinematicsHelper.IDENTITY_XFORM;
                return;
            }

            _cacheSimulatedTrajectoryPointXform = SimulatedTrajectoryPoint.GetHomogeneousXform();
        }

        internal bool BackupAndChangeGroupIdAndGuid(int newGroupId, string newGuid)
        {
            // Only one level of backup is kept; a second call returns false and leaves the id and
            // GUID unchanged, so the first values are not overwritten.
            if (groupDataBackupInformation != null)
            {
                return false;
            }

            // The old values are saved before the new ones are applied, so RestoreGroupIdAndGuid
            // can bring back the exact previous id and GUID.
            groupDataBackupInformation = new GroupDataBackupInformation(GroupId, Id);
            GroupId = newGroupId;
            Id = newGuid;
            return true;
        }

        internal bool BackupAndChangeGroupIdAndGuid(int newGroupId, System.Guid newGuid)
        {
            return BackupAndChangeGroupIdAndGuid(newGroupId, newGuid.ToString());
        }

        /// <summary>
        /// Returns false when nothing was backed up. On success it clears the backup, so a new
        /// backup and change can follow.
        /// </summary>
        internal bool RestoreGroupIdAndGuid()
        {
            if (groupDataBackupInformation == null)
            {
                return false;
            }

            GroupId = groupDataBackupInformation.GroupId;
            Id = groupDataBackupInformation.GroupGuid.ToString();

            groupDataBackupInformation = null;
            return true;
        }
    }
}
