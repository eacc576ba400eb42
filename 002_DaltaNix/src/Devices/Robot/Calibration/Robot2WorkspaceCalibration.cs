/*
 * Builds the pose transform between robot and workspace from taught points: an origin, a point
 * along x, a point along y and an optional point along z. SetVector stores each point, then
 * CreateXform validates them, turns them into directions from the origin, flips each according to
 * its polarity, normalizes them and, when requested, snaps each to its nearest principal axis. The
 * taught z only serves for duplicate and handedness checks; the z used in the result is always x
 * cross y. CreateXform changes the stored fields in place, so each call needs freshly set points
 * or the origin is subtracted again.
 */
using DaltaNix.Properties;
using ScanPackHelper;
using System;
using System.Windows.Forms;

namespace DaltaNix.Devices.Robot.Calibration
{
    internal class Robot2WorkspaceCalibration
    {
        private Vector3D originVector;
        private Vector3D xVector;
        private Vector3D yVector;
        private Vector3D zVector;
        /// <summary>
        /// When true, each axis is replaced by its nearest signed principal axis after
        /// normalization.
        /// </summary>
        private bool orthogonal;

        public Robot2WorkspaceCalibration(bool check)
        {
            orthogonal = check;
        }

        /// <summary>
        /// A later call for the same slot overwrites the earlier point; enum values other than the
        /// four handled are ignored.
        /// </summary>
        public void SetVector(Vector vector, devDept.Geometry.Point3D point)
        {
            switch (vector)
            {
                case Vector.o:
                    originVector = new Vector3D(point);
                    break;
                case Vector.x:
                    xVector = new Vector3D(point);
                    break;
                case Vector.y:
                    yVector = new Vector3D(point);
                    break;
                case Vector.z:
                    zVector = new Vector3D(point);
                    break;
            }
        }

        /// <summary>
        /// On any failed check, returns false with leftHandCoord false and a default-constructed
        /// transform.
        /// </summary>
        public bool CreateXform(DirectionPolarity[] directionPolarity, out Xform_3d_type resultTransformation, out bool leftHandCoord)
        {
            if (!CalibrationDataCheck(directionPolarity))
            {
                leftHandCoord = false;
                resultTransformation = new Xform_3d_type();
                return false;
            }

            // Points become directions from the origin. Example: origin (100,50,0) and x point
            // (300,50,0) give (200,0,0), which normalizes to (1,0,0).
            xVector -= originVector;
            yVector -= originVector;
            if (zVector != null)
            {
                zVector -= originVector;
            }
            // Polarity is applied before normalizing, so a negative axis is taught by moving the
            // opposite way.
            AdjustAllVectorsToPositive(directionPolarity);
            xVector = xVector.Normalize();
            yVector = yVector.Normalize();
            // zVector stays null when no z point was taught.
            zVector = zVector?.Normalize();
            if (orthogonal)
            {
                xVector = xVector.MakeOrthogonal();
                yVector = yVector.MakeOrthogonal();
                zVector = zVector?.MakeOrthogonal();
            }
            // This must run before zVector is overwritten below, since it compares the taught z
            // with x cross y.
            leftHandCoord = LeftHandCoordinateSystemCheck();
            if (leftHandCoord)
            {
                // Only warns; the transform is still built and true returned.
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Exclamation, Resources.LeftHandCoordinateSystem, null);
            }
            // Cross normalizes its inputs, so z has unit length only when x and y are
            // perpendicular, which the orthogonal option guarantees.
            zVector = Vector3D.Cross(xVector, yVector);
            Xform_3d_type xform;
            xform = new Xform_3d_type();
            Xform_3d_type inverse;
            inverse = new Xform_3d_type();
            xform = Vector3D.CreateXform(xVector, yVector, zVector);

            // The rotation is built with zero translation and passed to spk_inv_xform; the origin
            // is then written into the result's translation, and that transform passes through
            // spk_inv_xform again to give the returned pose.
            ScanPackLib.spk_inv_xform(ref xform, ref inverse);
            inverse.Dx = originVector.x;
            inverse.Dy = originVector.y;
            inverse.Dz = originVector.z;
            //Store Pose INV
            Xform_3d_type poseInverse;
            poseInverse = new Xform_3d_type();
            ScanPackLib.spk_inv_xform(ref inverse, ref poseInverse);
            resultTransformation = poseInverse;

            return true;
        }

        private bool LeftHandCoordinateSystemCheck()
        {
            // With no taught z there is nothing to compare, so the frame counts as right-handed;
            // otherwise the tolerance-based Equals compares unit vectors.
            return zVector != null && !Vector3D.Cross(xVector, yVector).Equals(zVector);
        }

        private void AdjustAllVectorsToPositive(DirectionPolarity[] directionPolarity)
        {
            // The enum value converted to int is the array index, so the array must reach the z
            // index even without a taught z.
            if (directionPolarity[Convert.ToInt32(Vector.x)] == DirectionPolarity.negative)
            {
                xVector = xVector.Negate();
            }

            if (directionPolarity[Convert.ToInt32(Vector.y)] == DirectionPolarity.negative)
            {
                yVector = yVector.Negate();
            }

            if (zVector != null && directionPolarity[Convert.ToInt32(Vector.z)] == DirectionPolarity.negative)
            {
                zVector = zVector.Negate();
            }
        }

        /// <summary>
        /// Checks run in order: polarities, x and y presence, origin, then duplicates. Duplicate
        /// tests use the 0.005 per-component tolerance on the raw taught positions.
        /// </summary>
        private bool CalibrationDataCheck(DirectionPolarity[] directionPolarity)
        {
            if (DirectionsNotSet(directionPolarity))
            {
                CalibrationUtility.ShowWarning(Resources.RobotCalibrationDirectionPolarityNotSet);
                return false;
            }

            if (xVector == null || yVector == null)
            {
                CalibrationUtility.ShowWarning(Resources.nullCalibrationDataExceptionMessage);
                return false;
            }

            if (originVector == null)
            {
                CalibrationUtility.ShowWarning(Resources.calibrationOriginNotSetExceptionMessage);
                return false;
            }

            if (xVector.Equals(yVector) || xVector.Equals(originVector) || yVector.Equals(originVector))
            {
                CalibrationUtility.ShowWarning(Resources.duplicateCalibrationDataExceptionMessage);
                return false;
            }

            if (zVector != null)
            {
                if (zVector.Equals(xVector) || zVector.Equals(yVector) || zVector.Equals(originVector))
                {
                    CalibrationUtility.ShowWarning(Resources.duplicateCalibrationDataExceptionMessage);
                    return false;
                }
            }

            return true;
        }

        private bool DirectionsNotSet(DirectionPolarity[] directions)
        {
            // All three polarities must be set even when no z point is taught.
            if (directions[Convert.ToInt32(Vector.x)] == DirectionPolarity.notset)
            {
                return true;
            }

            if (directions[Convert.ToInt32(Vector.y)] == DirectionPolarity.notset)
            {
                return true;
            }

            if (directions[Convert.ToInt32(Vector.z)] == DirectionPolarity.notset)
            {
                return true;
            }

            return false;
        }
    }
}
