/*
 * Builds the rotation between scanner axes and wrist axes from a set of axis pairings. Each
 * CalibrationDatum names a scanner direction and a wrist direction; SetVector stores a unit vector
 * along the scanner direction in the wrist axis's slot, negated when the wrist side is negative.
 * CreateXform writes the three stored vectors into a transform with zero translation, so a datum
 * for each wrist axis x, y and z must have been set first. Pairings marked o on either side are
 * skipped.
 */
using DaltaNix.Properties;
using ScanPackHelper;
using System;

namespace DaltaNix.Devices.Robot.Calibration
{
    internal class TCP2WristCalibration
    {
        private Vector3D xVector;
        private Vector3D yVector;
        private Vector3D zVector;

        /// <summary>
        /// Shared unit vectors; they are never modified because Negate returns a new instance.
        /// </summary>
        private static Vector3D scannerXPVector = new Vector3D(1, 0, 0);
        private static Vector3D scannerXNVector = new Vector3D(-1, 0, 0);
        private static Vector3D scannerYPVector = new Vector3D(0, 1, 0);
        private static Vector3D scannerYNVector = new Vector3D(0, -1, 0);
        private static Vector3D scannerZPVector = new Vector3D(0, 0, 1);
        private static Vector3D scannerZNVector = new Vector3D(0, 0, -1);

        public TCP2WristCalibration()
        {
        }

        public void SetVector(CalibrationDatum cal)
        {
            // The o case is rejected here, so the o branch in the switch below is never reached.
            if (cal.GetScannerDirection() == ScannerDirection.o || cal.GetWristDirection() == WristDirection.o)
            {
                return;
            }
            switch (cal.GetWristDirection())
            {
                case WristDirection.o:
                    break;
                case WristDirection.x_p:
                    xVector = GetUnitVector(cal.GetScannerDirection(), true);
                    break;
                case WristDirection.x_n:
                    xVector = GetUnitVector(cal.GetScannerDirection(), false);
                    break;
                case WristDirection.y_p:
                    yVector = GetUnitVector(cal.GetScannerDirection(), true);
                    break;
                case WristDirection.y_n:
                    yVector = GetUnitVector(cal.GetScannerDirection(), false);
                    break;
                case WristDirection.z_p:
                    zVector = GetUnitVector(cal.GetScannerDirection(), true);
                    break;
                case WristDirection.z_n:
                    zVector = GetUnitVector(cal.GetScannerDirection(), false);
                    break;
                default:
                    // Any wrist value outside the seven listed throws.
                    throw new ArgumentException(Resources.enumExceptionMessage);
            }
        }

        /// <summary>
        /// Example: scanner y_n with positive false returns (0,-1,0) negated, i.e. (0,1,0), a new
        /// instance equal in value to scannerYPVector.
        /// </summary>
        private Vector3D GetUnitVector(ScannerDirection scannerDirection, bool positive)
        {
            switch (scannerDirection)
            {
                case ScannerDirection.x_p:
                    if (positive)
                    {
                        return scannerXPVector;
                    }
                    return scannerXPVector.Negate();
                case ScannerDirection.x_n:
                    if (positive)
                    {
                        return scannerXNVector;
                    }
                    return scannerXNVector.Negate();
                case ScannerDirection.y_p:
                    if (positive)
                    {
                        return scannerYPVector;
                    }
                    return scannerYPVector.Negate();
                case ScannerDirection.y_n:
                    if (positive)
                    {
                        return scannerYNVector;
                    }
                    return scannerYNVector.Negate();
                case ScannerDirection.z_p:
                    if (positive)
                    {
                        return scannerZPVector;
                    }
                    return scannerZPVector.Negate();
                case ScannerDirection.z_n:
                    if (positive)
                    {
                        return scannerZNVector;
                    }
                    return scannerZNVector.Negate();
                default:
                    throw new ArgumentException(Resources.enumExceptionMessage);
            }
        }

        /// <summary>
        /// A later datum for the same wrist axis overwrites the earlier vector.
        /// </summary>
        public Xform_3d_type CreateXform()
        {
            return Vector3D.CreateXform(xVector, yVector, zVector);
        }
    }
}
