/*
 * Holds one calibration reading: a robot position paired with the wrist axis and the scanner axis
 * the operator gave for it. The descriptive constructor turns a logo orientation into a signed
 * scanner axis through ScannerRelativeToAbsolute, so the stored scanner direction is always an
 * axis value. Readings are compared with EqualPoints, which allows the precision tolerance through
 * Point3D.AreEqual, and with EqualDirections, which compares scanner axes exactly.
 * ReverseDirection changes the reading in place, flipping the sign of both stored axes.
 */
using System;
using devDept.Geometry;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.Calibration
{
    internal class CalibrationDatum
    {
        /// <summary>
        /// Leaves both directions at their enum defaults and the point null. There are no setters,
        /// so the getters return those values for the life of the object.
        /// </summary>
        public CalibrationDatum()
        {
        }

        /// <summary>
        /// Stores the scanner axis as given, with no translation.
        /// </summary>
        public CalibrationDatum(WristDirection w, ScannerDirection d, Point3D p)
        {
            scannerDirection = d;
            recordedPoint = p;
            wristDirection = w;
        }

        /// <summary>
        /// The logo orientation is translated first, so an unlisted value throws ArgumentException
        /// from ScannerRelativeToAbsolute before any field is set.
        /// </summary>
        public CalibrationDatum(WristDirection w, ScannerDirectionDescriptive d, Point3D p)
        {
            scannerDirection = ScannerRelativeToAbsolute(d);
            recordedPoint = p;
            wristDirection = w;
        }

        /// <summary>
        /// Maps each logo orientation to the scanner axis it implies. For example, logoForwards
        /// gives y_n and logoUp gives z_p, while noMovement maps to o and None stays None.
        /// </summary>
        public ScannerDirection ScannerRelativeToAbsolute(ScannerDirectionDescriptive input)
        {
            switch (input)
            {
                case ScannerDirectionDescriptive.logoBackwards:
                    return ScannerDirection.y_p;
                case ScannerDirectionDescriptive.logoDown:
                    return ScannerDirection.z_n;
                case ScannerDirectionDescriptive.logoForwards:
                    return ScannerDirection.y_n;
                case ScannerDirectionDescriptive.logoLeft:
                    return ScannerDirection.x_n;
                case ScannerDirectionDescriptive.logoRight:
                    return ScannerDirection.x_p;
                case ScannerDirectionDescriptive.logoUp:
                    return ScannerDirection.z_p;
                case ScannerDirectionDescriptive.noMovement:
                    return ScannerDirection.o;
                case ScannerDirectionDescriptive.None:
                    return ScannerDirection.None;
                default:
                    // Any value not listed above ends here, such as an integer cast to the enum.
                    throw new ArgumentException(Resources.enumExceptionMessage);
            }
        }

        public bool EqualPoints(CalibrationDatum other)
        {
            // Points match when Point3D.AreEqual accepts them within the 0.001 tolerance, so
            // readings that close together count as the same point.
            return Point3D.AreEqual(recordedPoint, other.recordedPoint, precision);
        }

        public bool EqualPoints(Point3D other)
        {
            return Point3D.AreEqual(recordedPoint, other, precision);
        }

        public bool EqualDirections(CalibrationDatum other)
        {
            // Only the scanner axis is compared; the wrist axis and the point are ignored.
            return this.scannerDirection == other.scannerDirection;
        }

        public ScannerDirection GetScannerDirection()
        {
            return scannerDirection;
        }

        public WristDirection GetWristDirection()
        {
            return wristDirection;
        }

        public Point3D GetPoint()
        {
            return recordedPoint;
        }

        /// <summary>
        /// Tolerance shared by both EqualPoints overloads.
        /// </summary>
        static readonly double precision = 0.001;

        public static bool PositiveDirection(ScannerDirection dir)
        {
            // True only for the three positive axes; o, None and every negative axis give false.
            return (dir == ScannerDirection.x_p || dir == ScannerDirection.y_p || dir == ScannerDirection.z_p);
        }

        private WristDirection wristDirection;
        private ScannerDirection scannerDirection;
        private Point3D recordedPoint;

        /// <summary>
        /// Each signed axis becomes its opposite, for example y_n to y_p. Values outside the six
        /// axes, such as o or None, match no case in either switch and stay unchanged.
        /// </summary>
        internal void ReverseDirection()
        {
            switch (scannerDirection)
            {
                case ScannerDirection.x_n:
                    scannerDirection = ScannerDirection.x_p;
                    break;

                case ScannerDirection.x_p:
                    scannerDirection = ScannerDirection.x_n;
                    break;

                case ScannerDirection.y_n:
                    scannerDirection = ScannerDirection.y_p;
                    break;

                case ScannerDirection.y_p:
                    scannerDirection = ScannerDirection.y_n;
                    break;

                case ScannerDirection.z_n:
                    scannerDirection = ScannerDirection.z_p;
                    break;

                case ScannerDirection.z_p:
                    scannerDirection = ScannerDirection.z_n;
                    break;
            }

            switch(wristDirection)
            {
                case WristDirection.x_n:
                    wristDirection = WristDirection.x_p;
                    break;

                case WristDirection.x_p:
                    wristDirection = WristDirection.x_n;
                    break;

                case WristDirection.y_n:
                    wristDirection = WristDirection.y_p;
                    break;

                case WristDirection.y_p:
                    wristDirection = WristDirection.y_n;
                    break;

                case WristDirection.z_n:
                    wristDirection = WristDirection.z_p;
                    break;

                case WristDirection.z_p:
                    wristDirection = WristDirection.z_n;
                    break;
            }
        }
    }
}
