/*
 * Converts between robot poses in degrees (X, Y, Z, RX, RY, RZ), weld shape poses, devDept
 * Transformation matrices and ScanPackLib 4x4 transforms, and composes them to move poses between
 * coordinate frames. Most paths turn a pose into a homogeneous transform with GetHomogeneousXform,
 * multiply or invert it through ScanPackLib, then read a pose back with GetAdjustedPoseFromXform.
 * The class holds no state besides IDENTITY_XFORM, which BuildVector starts from so that plain 3D
 * vectors live in the translation fields, and the vector helpers only read Dx, Dy and Dz. The
 * operand order of each multiplication decides whether a transform acts in the outer frame or in
 * the object's own frame.
 */
using devDept.Geometry;
using DaltaNix.Factories;
using DaltaNix.Helpers.DataClasses;
using DaltaNix.Shapes;
using ScanPackHelper;
using System;

namespace DaltaNix.Helpers
{
    public class KinematicsHelper
    {
        /// <summary>
        /// Sets only the rotation diagonal to 1, so it is the identity transform with no
        /// translation; BuildVector starts from it and overwrites only the translation fields.
        /// </summary>
        public static readonly Xform_3d_type IDENTITY_XFORM = new Xform_3d_type()
        {
            Xx = 1, Yy = 1, Zz = 1
        };
             
        /// <summary>
        /// Reads the WeldShapePoseType view of the pose, while GetHomogeneousXform(PoseObj) reads
        /// the RobotPoseType view.
        /// </summary>
        public static Xform_3d_type GetXform(PoseObj pose) => GetXform(pose.WeldShapePoseType);
        public static Xform_3d_type GetXform(WeldShapePose pose) => GetXform(pose.Center.X, pose.Center.Y, pose.Center.Z, pose.Rotation.X, pose.Rotation.Y, pose.Rotation.Z);

        /// <summary>
        /// Angles rx, ry, rz are in degrees; they are packed into a RobotPose so the conversion is
        /// the same as GetHomogeneousXform.
        /// </summary>
        public static Xform_3d_type GetXform(double tx, double ty, double tz, double rx, double ry, double rz)
        {
            RobotPose _pose = new RobotPose
            {
                X = tx,
                Y = ty,
                Z = tz,
                RX = rx,
                RY = ry,
                RZ = rz
            };

            return GetHomogeneousXform(_pose); 
        }
                

        /// <summary>
        /// Only X, Y and Z are used, so any rotation on the pose is ignored; values are narrowed to
        /// float for the library call.
        /// </summary>
        public static Xform_3d_type GetTranslationXform(RobotPose _pose)
        {
            Xform_3d_type xform = new Xform_3d_type();
            ScanPackLib.spk_gen_translate_xform((float)_pose.X, (float)_pose.Y, (float)_pose.Z, ref xform);
            return xform;
        }
               
        /// <summary>
        /// The WeldShapePose overload below first converts through ConvertPoseType, so both
        /// overloads reach the same RobotPose path.
        /// </summary>
        public static Xform_3d_type GetHomogeneousXform(PoseObj pose) => GetHomogeneousXform(pose.RobotPoseType);
        public static Xform_3d_type GetHomogeneousXform(WeldShapePose pose) => GetHomogeneousXform(ConvertPoseType(pose));
        /// <summary>
        /// Builds a rigid transform whose 3x3 part is the Z-Y-X Euler rotation of the pose and
        /// whose translation column is the pose position, so a point is rotated first and then
        /// shifted by X, Y, Z. Angles arrive in degrees, e.g. RX = 90 becomes gamma ≈ 1.5708 rad.
        /// </summary>
        public static Xform_3d_type GetHomogeneousXform(RobotPose _pose)
        {
            #region Orientation
            Xform_3d_type rotationXform = new Xform_3d_type();

            float gamma = (float)(_pose.RX * Math.PI / 180);  //  NOTE: fanuc uses X, Y, Z as the Yaw, Pitch, and Roll euler rotation order as well
            float beta = (float)(_pose.RY * Math.PI / 180);
            float alpha = (float)(_pose.RZ * Math.PI / 180);

            // RZ goes in as the first angle and RX as the last; swapping them changes the result
            // for any pose with more than one nonzero angle, because rotations about different
            // axes do not commute.
            ScanPackLib.spk_eul_2_xform_zyx(alpha, beta, gamma, ref rotationXform);
            #endregion

            #region Translation
            Xform_3d_type trans = GetTranslationXform(_pose);
            #endregion

            // Rotation comes from rotationXform and only the D column from the translation
            // transform, combining the two without a matrix multiply.
            Xform_3d_type ret = new Xform_3d_type()
            {
                Xx = rotationXform.Xx,
                Xy = rotationXform.Xy,
                Xz = rotationXform.Xz,

                Yx = rotationXform.Yx,
                Yy = rotationXform.Yy,
                Yz = rotationXform.Yz,

                Zx = rotationXform.Zx,
                Zy = rotationXform.Zy,
                Zz = rotationXform.Zz,

                Dx = trans.Dx,
                Dy = trans.Dy,
                Dz = trans.Dz
            };

            return ret;
        }

        /// <summary>
        /// Reverses GetHomogeneousXform: position is read straight from the D column and the angles
        /// are extracted in the same Z-Y-X order, then turned back to degrees, e.g. 1.5708 rad
        /// gives about 90.0. Angles pass through float, so the result has single precision.
        /// </summary>
        public static RobotPose GetAdjustedPoseFromXform(Xform_3d_type xform)
        {
            RobotPose adjPose = new RobotPose();

            adjPose.X = xform.Dx;
            adjPose.Y = xform.Dy;
            adjPose.Z = xform.Dz;

            float RX_rad = 0;
            float RY_rad = 0;
            float RZ_rad = 0;
            // The library writes the angles back through the refs in Z, Y, X order, matching the
            // argument order used when the rotation is built.
            ScanPackLib.spk_xform_2_eul_zyx(ref RZ_rad, ref RY_rad, ref RX_rad, ref xform);
            adjPose.RX = RX_rad * 180 / Math.PI;
            adjPose.RY = RY_rad * 180 / Math.PI;
            adjPose.RZ = RZ_rad * 180 / Math.PI;
            
            return adjPose;
        }

        /// <summary>
        /// How to use this:<br></br>
        /// - Your overall transformation matrix is stored in worldToObjectXform: 
        ///   this transform yields the location of your object relative to the world coordinate frame. <br></br>
        /// - Your bead's local coordinates are relative to your object's local coordinates: 
        ///   that means your shape's xform is stored in objectToBeadXform.<br></br>
        /// - If you want the bead's local coordinates to become world coordinates (it already has the object's local coordinates as a reference frame), use this transformation matrix: <br></br>
        ///   spk_mult_xform(&beadVectorLocalToObject, &world2ObjXform, &beadVectorWorld)<br></br>
        /// - In this case, the starting vector is going be beadVectorLocalToObject and the target is world2ObjXform, 
        ///   which is stored in worldToObjectXform.<br></br>
        /// - If you want the vector's local coordinates to be relative to the object, you will take the inverse of the objectToBeadXform 
        ///   (and subsequently, swap which xform you give as the starting vector and as the target xform). 
        ///   Here's that transformation matrix: <br></br>
        ///   spk_inv_xform(&object2BeadXform, &worldObjXform)<br></br>
        ///   spk_mult_xform(&beadVectorWorld, &worldObjXform, &beadVectorLocalToObject)<br></br>
        /// </summary>
        /// <param name="nonZeroBasis"></param>
        /// <param name="goToWorldFrame"></param>
        /// <returns></returns>
        public static Xform_3d_type TransformationMatrixForBasisChange(WeldShapePose nonZeroBasis, bool goToWorldFrame)
        {
            #region Transform math path
            // The differences below subtract this default pose from the basis pose, so the
            // position and angles used are measured against it.
            WeldShapePose zeroBasis = new WeldShapePose(); // world origin

            // translation
            float dx = (float)(nonZeroBasis.Center.X - zeroBasis.Center.X);
            float dy = (float)(nonZeroBasis.Center.Y - zeroBasis.Center.Y);
            float dz = (float)(nonZeroBasis.Center.Z - zeroBasis.Center.Z);

            // rotation
            float rx = (float)(nonZeroBasis.Rotation.X - zeroBasis.Rotation.X);
            float ry = (float)(nonZeroBasis.Rotation.Y - zeroBasis.Rotation.Y);
            float rz = (float)(nonZeroBasis.Rotation.Z - zeroBasis.Rotation.Z);

            #region TransformConvetion from Euler rotation to transform

            rx = (float)(rx * Math.PI / 180);
            ry = (float)(ry * Math.PI / 180);
            rz = (float)(rz * Math.PI / 180);

            Xform_3d_type rotationXform = new Xform_3d_type();
            // output transform ends up being equivalent to: rotateZ(alpha) * rotateY(beta) * rotateX(gamma)
            ScanPackLib.spk_eul_2_xform_zyx(rz, ry, rx, ref rotationXform);

            #endregion TransformConvetion from Euler rotation to transform

            Xform_3d_type translationXform = new Xform_3d_type();
            ScanPackLib.spk_gen_translate_xform(dx, dy, dz, ref translationXform);

            Xform_3d_type xform = new Xform_3d_type();
            // Translation is the first operand and rotation the second, so the result rotates
            // about the basis origin and then moves to the basis center. Inversion for the other
            // direction is done in BasisChange, not here.
            ScanPackLib.spk_mult_xform(ref translationXform, ref rotationXform, ref xform);

            return xform;
            #endregion Transform math path
        }

        /// <summary>
        /// Computes the transformation of a weldshapepose (target) based on the transformation that was required to move
        /// a shape from one starting position to an ending position is used to transform the target pose's location
        /// </summary>
        /// <param name="start">the starting position of the object</param>
        /// <param name="end">the final position of the object</param>
        /// <param name="target">the parameter (weld shape pose or bead positon locatin) you want to adjust</param>
        /// <returns></returns>
        public static WeldShapePose FrameTransformation(WeldShapePose start, WeldShapePose end, WeldShapePose target)
        {
            // The first call multiplies start's transform by the target pose; the second
            // multiplies the inverse of end's transform by that result, so the returned pose is
            // end⁻¹ · start · target, read back as Z-Y-X angles in degrees.
            WeldShapePose changedBasis = BasisChange(start, target, true);
            return BasisChange(end, changedBasis, false);
        }

        /// <summary>
        /// Left-multiplies the target pose's transform by the basis transform, or by its inverse
        /// when goToWorldFrame is false, and reads the product back as a WeldShapePose.
        /// </summary>
        private static WeldShapePose BasisChange(WeldShapePose basis, WeldShapePose target, bool goToWorldFrame)
        {
            Xform_3d_type transform = TransformationMatrixForBasisChange(basis, goToWorldFrame);
            #region Overload for inverse transform (for now this just adds a call to a function that has already been made)
            if (!goToWorldFrame)
            {
                transform = TransformationMatrixForBasisChange(basis, goToWorldFrame);
                Xform_3d_type inv = new Xform_3d_type();
                // The inverse replaces the forward matrix, so the multiply below expresses the
                // target relative to the basis instead of carrying it out of the basis frame.
                ScanPackLib.spk_inv_xform(ref transform, ref inv);
                transform = inv;
            }
            #endregion Overload for inverse transform

            Xform_3d_type src = GetHomogeneousXform(ConvertPoseType(target));
            Xform_3d_type dest = new Xform_3d_type();
            
            // The transform is the first operand, so it acts on the target from the outer frame
            // rather than inside the target's own frame.
            ScanPackLib.spk_mult_xform(ref transform, ref src, ref dest);
            return ConvertPoseType(GetAdjustedPoseFromXform(dest));
        }

        public static PoseObj BasisChange2(Transformation basis, PoseObj target) => BasisChange2(ConvertTransform(basis), target);
        /// <summary>
        /// The target is read through its WeldShapePoseType view, expressed in the basis frame by
        /// the Xform overload, and wrapped in a new PoseObj.
        /// </summary>
        public static PoseObj BasisChange2(Xform_3d_type basis, PoseObj target)
        {
            Xform_3d_type transformToAlign = GetXform(target);
            return new PoseObj(GetAdjustedPoseFromXform(BasisChange2(basis, transformToAlign)));
        }

        /// <summary>
        /// Converts the devDept transform first, so the same basis⁻¹ · target product is used.
        /// </summary>
        internal static Xform_3d_type BasisChange2(Transformation stlTransform, Xform_3d_type transformToAlign)
        {
            return BasisChange2(ConvertTransform(stlTransform), transformToAlign);
        }

        /// <summary>
        /// Computes basis⁻¹ · target, which is the target as seen from the basis frame; an identity
        /// basis returns the target unchanged.
        /// </summary>
        public static Xform_3d_type BasisChange2(Xform_3d_type basis, Xform_3d_type target)
        {
            Xform_3d_type inv = new Xform_3d_type();
            Xform_3d_type result = new Xform_3d_type();

            ScanPackLib.spk_inv_xform(ref basis, ref inv);
            ScanPackLib.spk_mult_xform(ref inv, ref target, ref result);
            return result;
        }

        

        /// <summary>
        /// Builds a translation-only transform and a rotation-only transform from the same pose and
        /// multiplies them with rotation first, so the translation column becomes the center
        /// rotated by the pose angles instead of the center itself as in GetHomogeneousXform. With
        /// all angles at 0, both methods give the same matrix.
        /// </summary>
        public static Xform_3d_type ToTransformHelper(WeldShapePose _pose)
        {
            RobotPose normalPose = new RobotPose();
            normalPose.X = _pose.Center.X;
            normalPose.Y = _pose.Center.Y;
            normalPose.Z = _pose.Center.Z;

            RobotPose orientationPose = new RobotPose();
            orientationPose.RX = _pose.Rotation.X;
            orientationPose.RY = _pose.Rotation.Y;
            orientationPose.RZ = _pose.Rotation.Z;

            Xform_3d_type convertedCenter = GetHomogeneousXform(normalPose);
            Xform_3d_type convertedRotation = GetHomogeneousXform(orientationPose);
            Xform_3d_type result = new Xform_3d_type();
            ScanPackLib.spk_mult_xform(ref convertedRotation, ref convertedCenter, ref result);
            return result;
        }

        /// <summary>
        /// Copies field by field with no change of units; in this class both types hold rotations
        /// in degrees.
        /// </summary>
        public static WeldShapePose ConvertPoseType(RobotPose target)
        {
            WeldShapePose returnVal = new WeldShapePose();
            returnVal.Center.X = target.X;
            returnVal.Center.Y = target.Y;
            returnVal.Center.Z = target.Z;

            returnVal.Rotation.X = target.RX;
            returnVal.Rotation.Y = target.RY;
            returnVal.Rotation.Z = target.RZ;
            return returnVal;
        }

        public static RobotPose ConvertPoseType(WeldShapePose target)
        {
            return new RobotPose()
            {
                X = target.Center.X,
                Y = target.Center.Y,
                Z = target.Center.Z,

                RX = target.Rotation.X,
                RY = target.Rotation.Y,
                RZ = target.Rotation.Z
            };
        }

        /// <summary>
        /// Right-multiplies the object's transform by the offset, so the offset applies in the
        /// object's own frame: an offset of Z = 10 moves the object 10 units along its own rotated
        /// Z axis, not along world Z. The result overwrites Center and Rotation of objectPose.
        /// </summary>
        public static void ObjectFrameTranslation(ref WeldShapePose objectPose, WeldShapePose transformation)
        {
            Xform_3d_type center = GetXform(objectPose);
            Xform_3d_type transform = GetXform(transformation);
            Xform_3d_type resultingXform = new Xform_3d_type();


            ScanPackLib.spk_mult_xform(ref center, ref transform, ref resultingXform);
            var val = ConvertPoseType(GetAdjustedPoseFromXform(resultingXform));

            objectPose.Center = val.Center;
            objectPose.Rotation = val.Rotation;
        }

        /// <summary>
        /// Works on the WeldShapePoseType views and returns the moved pose wrapped in a new
        /// PoseObj.
        /// </summary>
        public static PoseObj ObjectFrameTranslation(PoseObj currentPose, PoseObj offset)
        {
            WeldShapePose val = currentPose.WeldShapePoseType;
            WeldShapePose offsetVal = offset.WeldShapePoseType;
            ObjectFrameTranslation(ref val, offsetVal);

            return new PoseObj(val);
        }

        public static PoseObj TransformPose(PoseObj poseToTransform, Xform_3d_type transformationMatrix) => new PoseObj(TransformPose(poseToTransform.RobotPoseType, transformationMatrix));
        /// <summary>
        /// Left-multiplies the pose transform by transformationMatrix, so the matrix acts in the
        /// outer frame, unlike ObjectFrameTranslation, which applies its offset in the object's
        /// frame.
        /// </summary>
        public static RobotPose TransformPose(RobotPose poseToTransform, Xform_3d_type transformationMatrix)
        {
            var tempTransform = GetHomogeneousXform(poseToTransform);
            Xform_3d_type result = new Xform_3d_type();
            uint newRC = ScanPackLib.spk_mult_xform(ref transformationMatrix, ref tempTransform, ref result);

            RobotPose returnVal = new RobotPose();
            // A nonzero return code from the multiply yields a default RobotPose rather than
            // throwing, so callers cannot tell a failure apart from a real default pose.
            if (newRC == 0)
            {
                returnVal = GetAdjustedPoseFromXform(result);
            }
            return returnVal;
        }

        /// <summary>
        /// Round-trips through RobotPose, so a failed multiply also yields a default pose here.
        /// </summary>
        public static WeldShapePose TransformPose(WeldShapePose poseToTransform, Xform_3d_type transformationMatrix) => ConvertPoseType(TransformPose(ConvertPoseType(poseToTransform), transformationMatrix));

        /// <summary>
        /// Straight-line distance over position only, ignoring rotations, e.g. (0,0,0) to (3,4,0)
        /// gives sqrt(9 + 16) = 5.
        /// </summary>
        public static double LinearDistanceBetweenPoses(PoseObj pose0, PoseObj pose1)
        {
            return Math.Sqrt(Math.Pow(pose0.X - pose1.X, 2) + Math.Pow(pose0.Y - pose1.Y, 2) + Math.Pow(pose0.Z - pose1.Z, 2));
        }

        /// <summary>
        /// Returns mult · inverse⁻¹: the argument named inverse is the one inverted, and it sits on
        /// the right, the reverse operand order of BasisChange2.
        /// </summary>
        public static Xform_3d_type InverseAndMultiply(Xform_3d_type inverse, Xform_3d_type mult)
        {
            Xform_3d_type inv = new Xform_3d_type();
            ScanPackLib.spk_inv_xform(ref inverse, ref inv);
            Xform_3d_type result = new Xform_3d_type();
            ScanPackLib.spk_mult_xform(ref mult, ref inv, ref result);
            return result;
        }

        /// <summary>
        /// Converts a devDept Transformation to a ScanPackHelper Xform
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static Xform_3d_type ConvertTransform(Transformation input)
        {
            // A devDept row maps to the component letter and a column to the axis letter, so row 0
            // fills Xx, Yx, Zx, Dx. The fourth row is not read and all values are narrowed to
            // float.
            Xform_3d_type creation = new Xform_3d_type();
            var matrix = (double[,])input.Matrix;
            creation.Xx = (float)matrix[0, 0];
            creation.Yx = (float)matrix[0, 1];
            creation.Zx = (float)matrix[0, 2];
            creation.Dx = (float)matrix[0, 3];

            creation.Xy = (float)matrix[1, 0];
            creation.Yy = (float)matrix[1, 1];
            creation.Zy = (float)matrix[1, 2];
            creation.Dy = (float)matrix[1, 3];

            creation.Xz = (float)matrix[2, 0];
            creation.Yz = (float)matrix[2, 1];
            creation.Zz = (float)matrix[2, 2];
            creation.Dz = (float)matrix[2, 3];

            return creation;
        }

        /// <summary>
        /// Rebuilds the same layout as the other overload with a fixed 0, 0, 0, 1 last row; a round
        /// trip keeps only float precision.
        /// </summary>
        public static Transformation ConvertTransform(Xform_3d_type input)
        {
            double[,] matrix = new double[,] {
                { input.Xx, input.Yx, input.Zx, input.Dx },
                { input.Xy, input.Yy, input.Zy, input.Dy },
                { input.Xz, input.Yz, input.Zz, input.Dz },
                { 0, 0, 0, 1 }
            };
            return new Transformation(matrix);
        }

        /// <summary>
        /// rotation carries RX, RY, RZ in degrees, and the matrix is built exactly as for any
        /// RobotPose.
        /// </summary>
        public static Xform_3d_type CombineTranslationAndRotation(Point3D translation, Point3D rotation)
        {
            RobotPose robotPose = new RobotPose() { X = translation.X, Y = translation.Y, Z = translation.Z, RX = rotation.X, RY = rotation.Y, RZ = rotation.Z };
            return GetHomogeneousXform(robotPose);
        }

        /// <summary>
        /// Works with the minimum number of multiplications necessary to get a WeldShapePose's
        /// location described by a Xform_3d_type.
        /// \n
        /// ObjectBase = WorldBase x GlobalPose(where global in this case is actually "local to world") x ObjectPose<br></br>
        /// WorldPoint = ObjectBase x BeadLocalCoordinates<br></br>
        /// Therefore<br></br>
        /// WorldPoint = WorldBase x GlobalPose(where global in this case is actually "local to world"n) x ObjectPose x BeadLocalCoordinates<br></br>
        /// </summary>
        /// <param name="wsb"></param>
        /// <returns>project coordinates position of the weldshapebase described by a pose</returns>
        internal static Xform_3d_type GetCombinedWeldShapeBaseXform(WeldShapesBase wsb)
        {
            Xform_3d_type temp = new Xform_3d_type();
            Xform_3d_type result = new Xform_3d_type();

            Xform_3d_type worldBase = GetHomogeneousXform(ConvertPoseType(wsb.GlobalPose));
            Xform_3d_type localToWorld = GetHomogeneousXform(ConvertPoseType(wsb.GroupData.Pose));
            Xform_3d_type objectPose = GetHomogeneousXform(ConvertPoseType(wsb.ObjectPose));

            // Products are taken left to right in the order GlobalPose, GroupData.Pose,
            // ObjectPose; changing the order changes which frame each pose is measured in.
            ScanPackLib.spk_mult_xform(ref worldBase, ref localToWorld, ref temp);
            ScanPackLib.spk_mult_xform(ref temp, ref objectPose, ref result);

            return result;
        }

        internal static Xform_3d_type BuildVector(int z) => BuildVector((float)z);
        /// <summary>
        /// Stores a vector as a transform with identity rotation and the value in the translation
        /// column; only Dz is set, and Dx and Dy come from IDENTITY_XFORM.
        /// </summary>
        internal static Xform_3d_type BuildVector(float z)
        {
            Xform_3d_type temp = IDENTITY_XFORM;
            temp.Dz = z;
            return temp;
        }
        internal static Xform_3d_type BuildVector(double x, double y, double z) => BuildVector((float)x, (float)y, (float)z);
        internal static Xform_3d_type BuildVector(float x, float y, float z)
        {
            Xform_3d_type temp = IDENTITY_XFORM;
            temp.Dx = x;
            temp.Dy = y;
            temp.Dz = z;
            return temp;
        }

        /// <summary>
        /// Length of the D column only; the rotation part is ignored.
        /// </summary>
        internal static double Magnitude(Xform_3d_type startingVector)
        {
            return Math.Sqrt(Math.Pow(startingVector.Dx, 2) + Math.Pow(startingVector.Dy, 2) + Math.Pow(startingVector.Dz, 2));
        }

        /// <summary>
        /// Uses only Dx, Dy, Dz, matching vectors made by BuildVector or CreateVector.
        /// </summary>
        internal static double DotProduct(Xform_3d_type startingVector, Xform_3d_type projectionTarget)
        {
            return (startingVector.Dx * projectionTarget.Dx) + (startingVector.Dy * projectionTarget.Dy) + (startingVector.Dz * projectionTarget.Dz);
        }

        /// <summary>
        /// Projects startingVector onto projectionTarget as (a·b / |b|²) · b, where magSquared
        /// holds |b| and is squared at the division. E.g. a = (2,3,0) and b = (4,0,0) give dot 8,
        /// |b|² 16, scalar 0.5, result (2,0,0).
        /// </summary>
        internal static Xform_3d_type VectorProjection(Xform_3d_type startingVector, Xform_3d_type projectionTarget)
        {
            double dotProduct;
            double scalar = 0;
            double magSquared = Magnitude(projectionTarget);

            dotProduct = DotProduct(startingVector, projectionTarget);
            // A zero dot product leaves the scalar at 0 and skips the division; this covers a
            // zero-length target too, whose dot product is always 0, so no division by zero
            // occurs.
            if (dotProduct != 0)
            {
                scalar = dotProduct / Math.Pow(magSquared, 2);
            }

            return BuildVector(scalar * projectionTarget.Dx, scalar * projectionTarget.Dy, scalar * projectionTarget.Dz);
        }

        /// <summary>
        /// Vector from shapeCenterPoint to trajectoryXform (first point minus second), e.g. (5,2,0)
        /// minus (1,2,0) gives (4,0,0).
        /// </summary>
        internal static Xform_3d_type CreateVector(Point3D trajectoryXform, Point3D shapeCenterPoint)
        {
            double dx, dy, dz;

            dx = trajectoryXform.X - shapeCenterPoint.X;
            dy = trajectoryXform.Y - shapeCenterPoint.Y;
            dz = trajectoryXform.Z - shapeCenterPoint.Z;

            return BuildVector(dx, dy, dz);
        }

    }
}
