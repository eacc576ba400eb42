/*
 * Draws one trajectory entry as a selectable Eyeshot point at the entry's current X, Y and Z. It
 * starts purple at size 5 and is tagged through EntityData with a prefix and its GUID.
 */
using devDept.Eyeshot.Entities;
using DaltaNix.Factories;
using System;
using System.Drawing;
using Point = devDept.Eyeshot.Entities.Point;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.UI
{
    public class SimulatedTrajectoryPoint : Point
    {
        private const int POINT_NOT_SELECTED_SIZE = 5;
        private const int POINT_SELECTED_SIZE = 8;
        private const string ENTITY_DATA_PREFIX = "STP_";
        private static readonly Color POINT_NOT_SELECTED_COLOR = Color.Purple;
        private static readonly Color POINT_SELECTED_COLOR = Color.MidnightBlue;
        /// <summary>
        /// Selecting the point sets its size to 8 and deselecting sets it back to 5, through
        /// LineWeight; the color is left unchanged.
        /// </summary>
        public override bool Selected
        {
            get => base.Selected; set
            {
                base.Selected = value;
                LineWeight = (value) ? POINT_SELECTED_SIZE : POINT_NOT_SELECTED_SIZE;
            }
        }
        public Guid GUID { get; private set; }

        internal SimulatedTrajectoryPoint(RobotTrajectoryEntry rte, Guid guid) : base(ConvertRobotTrajectoryEntryToPoint3D(rte), POINT_NOT_SELECTED_SIZE)
        {
            // Stores a new Guid built from the given one's bytes, so it is equal in value.
            GUID = new Guid(guid.ToByteArray());
            Color = POINT_NOT_SELECTED_COLOR;
            ColorMethod = colorMethodType.byEntity;
            Selectable = true;
            // Going through the override also sets LineWeight to 5.
            Selected = false;
            // EntityData is "STP_" followed by the GUID in its default hyphenated form.
            EntityData = GenerateEntityData();
        }

        private static devDept.Geometry.Point3D ConvertRobotTrajectoryEntryToPoint3D(RobotTrajectoryEntry rte)
        {
            return new devDept.Geometry.Point3D(rte.CurrentPose.X, rte.CurrentPose.Y, rte.CurrentPose.Z);
        }

        private string GenerateEntityData()
        {
            return ENTITY_DATA_PREFIX + GUID.ToString();
        }
    }
}
