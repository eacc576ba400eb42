/*
 * Lists the quantities an offset can target: object pose center and rotation on three axes each,
 * object scale on three axes, and a set of process values. Each member carries a
 * DescriptionLocalized attribute that names the Resources type and a key for that member's display
 * text.
 */
using DaltaNix.Helpers;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// No member sets an explicit value, so values count up from 0 in declaration order:
    /// Object_Pose_Center_X is 0 and RingPower is 18. Inserting or reordering members shifts every
    /// value after that point.
    /// </summary>
    public enum OFFSET_TO
    {
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Pose_Center_X")]
        Object_Pose_Center_X,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Pose_Center_Y")]
        Object_Pose_Center_Y,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Pose_Center_Z")]
        Object_Pose_Center_Z,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Pose_Rotation_X")]
        Object_Pose_Rotation_X,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Pose_Rotation_Y")]
        Object_Pose_Rotation_Y,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Pose_Rotation_Z")]
        Object_Pose_Rotation_Z,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Scale_X")]
        Object_Scale_X,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Scale_Y")]
        Object_Scale_Y,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Object_Scale_Z")]
        Object_Scale_Z,
        /// <summary>
        /// The nine pose and scale members take values 0 through 8, and Velocity begins the
        /// remaining group at 9.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Velocity")]
        Velocity,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Power")]
        Power,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Pulse_Width")]
        Pulse_Width,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Pulse_Frequency")]
        Pulse_Frrequency,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Keyhole_Time")]
        Keyhole_Time,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Mark_Energy")]
        Mark_Energy,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Mark_Pitch")]
        Mark_Pitch,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Mark_RelSpeed")]
        Mark_RelSpeed,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_Mark_Frequency")]
        Mark_Frequency,
        [DescriptionLocalized(typeof(Resources), "OFFSET_TO_RingPower")]
        RingPower
    }
}
