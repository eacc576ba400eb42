using DaltaNix.Shapes;
using devDept.Geometry;
using ScanPackHelper;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Products of scanner transforms.
    /// </summary>
    public static class MathHelper
    {
        /// <summary>
        /// The product of the transforms in the order given: the last one is applied to a point
        /// first, the first one last.
        /// </summary>
        public static Xform_3d_type MultiplyXform(params Xform_3d_type[] xforms)
        {
            Xform_3d_type result = KinematicsHelper.IDENTITY_XFORM;
            for (int i = xforms.Length - 1; i >= 0; i--)
                ScanPackLib.spk_mult_xform(ref xforms[i], ref result, ref result);
            return result;
        }

        /// <summary>
        /// The transform that places the shape's geometry: its scale, rotation and position in its
        /// group, then the group's scale, rotation and position, and for an on-the-fly job the
        /// shape's global pose outside all of them (the chain ScanPack.ApplyXForm builds).
        /// </summary>
        public static Xform_3d_type GetOverallXform(WeldShapesBase shape)
        {
            Xform_3d_type xform = MultiplyXform(
                Translation(shape.GroupData.Pose.Center), Rotation(shape.GroupData.Pose.Rotation), Scale(shape.GroupData.Scale),
                Translation(shape.ObjectPose.Center), Rotation(shape.ObjectPose.Rotation), Scale(shape.Scale));
            if (WeldShapesBase.JobType == JobType.OnTheFly)
                xform = MultiplyXform(Translation(shape.GlobalPose.Center), Rotation(shape.GlobalPose.Rotation), xform);
            return xform;
        }

        private static Xform_3d_type Translation(Point3D center)
        {
            Xform_3d_type xform = new Xform_3d_type();
            ScanPackLib.spk_gen_translate_xform((float)center.X, (float)center.Y, (float)center.Z, ref xform);
            return xform;
        }

        /// <summary>The rotation of Euler angles in degrees, applied Z, Y, X.</summary>
        private static Xform_3d_type Rotation(Point3D rotationDegrees)
        {
            Point3D radians = rotationDegrees.DegreesToRadians();
            Xform_3d_type xform = new Xform_3d_type();
            ScanPackLib.spk_eul_2_xform_zyx((float)radians.Z, (float)radians.Y, (float)radians.X, ref xform);
            return xform;
        }

        private static Xform_3d_type Scale(Point3D scale)
        {
            Xform_3d_type xform = new Xform_3d_type();
            ScanPackLib.spk_gen_scale_xform((float)scale.X, (float)scale.Y, (float)scale.Z, ref xform);
            return xform;
        }
    }
}
