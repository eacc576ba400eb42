/*
 * Collects the points and operator answers for a robot calibration and turns them into two
 * transforms. The Set...Point methods record the robot's current position. Each must run before
 * the matching SetOrigin or SetUser call, because those wrap whichever point is stored at that
 * moment in a CalibrationDatum. SetUserVector converts the operator's text choices to enum values
 * and also records the polarity for the axis named in m. CreateXforms then checks the readings,
 * builds the robot-to-workspace transform from the four points, and builds the tool-to-wrist
 * transform from the three axis readings.
 */
using System;
using System.Windows.Forms;
using devDept.Geometry;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.Calibration
{
    internal class CalibrationUtility
    {
        /// <summary>
        /// The robot supplies every recorded position. orthogonal starts false and is replaced on
        /// each CreateXforms call.
        /// </summary>
        public CalibrationUtility(IIPGRobot r)
        {
            robot = r;
            orthogonal = false;
        }

        public void SetOriginPoint()
        {
            this.originPoint = GetRobotLocation();
        }

        public void SetXPoint()
        {
            this.xPoint = GetRobotLocation();
        }

        public void SetYPoint()
        {
            this.yPoint = GetRobotLocation();
        }

        public void SetZPoint()
        {
            this.zPoint = GetRobotLocation();
        }

        /// <summary>
        /// When the robot throws, the error is shown to the operator and null is returned. That
        /// null becomes the stored point, and CreateXforms rejects it later through AllPointsSet.
        /// </summary>
        private Point3D GetRobotLocation()
        {
            try
            {
                return robot.GetCurrentLocation();
            }
            catch (Exception e)
            {
                OperatorInputDialog.ShowExceptionMessage(e);
                return null;
            }
        }

        /// <summary>
        /// Uses originPoint as it stands now; a later SetOriginPoint does not update this datum.
        /// </summary>
        public void SetOrigin(WristDirection w, ScannerDirectionDescriptive d)
        {
            origin = new CalibrationDatum(w, d, originPoint);
        }

        /// <summary>
        /// m, w and d are compared with resource strings. A w or d with no match becomes None,
        /// which AnyDataNotSet reports later, while an m with no match leaves every polarity slot
        /// untouched. v chooses which datum is built; any other Vector value, such as o, builds
        /// none, though a polarity may still have been written.
        /// </summary>
        public void SetUserVector(String m, String w, String d, Vector v)
        {
            WristDirection wd = WristDirection.None;
            ScannerDirectionDescriptive sdd = ScannerDirectionDescriptive.None;

            if (w.Equals(Resources.RobotCalibrationDirectionXP))
            {
                wd = WristDirection.x_p;
            }
            else if (w.Equals(Resources.RobotCalibrationDirectionXN))
            {
                wd = WristDirection.x_n;
            }
            else if (w.Equals(Resources.RobotCalibrationDirectionYP))
            {
                wd = WristDirection.y_p;
            }
            else if (w.Equals(Resources.RobotCalibrationDirectionYN))
            {
                wd = WristDirection.y_n;
            }
            else if (w.Equals(Resources.RobotCalibrationDirectionZP))
            {
                wd = WristDirection.z_p;
            }
            else if (w.Equals(Resources.RobotCalibrationDirectionZN))
            {
                wd = WristDirection.z_n;
            }
            else
            {
                wd = WristDirection.None;
            }

            if (m.Equals(Resources.RobotCalibrationDirectionXP))
            {
                // The slot set is chosen by m alone, not by v. A call that builds the y datum can
                // therefore still change the x slot.
                directionPolarity[Convert.ToInt32(Vector.x)] = DirectionPolarity.positive;
            }
            else if (m.Equals(Resources.RobotCalibrationDirectionXN))
            {
                directionPolarity[Convert.ToInt32(Vector.x)] = DirectionPolarity.negative;
            }
            else if (m.Equals(Resources.RobotCalibrationDirectionYP))
            {
                directionPolarity[Convert.ToInt32(Vector.y)] = DirectionPolarity.positive;
            }
            else if (m.Equals(Resources.RobotCalibrationDirectionYN))
            {
                directionPolarity[Convert.ToInt32(Vector.y)] = DirectionPolarity.negative;
            }
            else if (m.Equals(Resources.RobotCalibrationDirectionZP))
            {
                directionPolarity[Convert.ToInt32(Vector.z)] = DirectionPolarity.positive;
            }
            else if (m.Equals(Resources.RobotCalibrationDirectionZN))
            {
                directionPolarity[Convert.ToInt32(Vector.z)] = DirectionPolarity.negative;
            }

            if (d.Equals(Resources.RobotCalibrationLogoDirectionUp))
            {
                sdd = ScannerDirectionDescriptive.logoUp;
            }
            else if (d.Equals(Resources.RobotCalibrationLogoDirectionDown))
            {
                sdd = ScannerDirectionDescriptive.logoDown;
            }
            else if (d.Equals(Resources.RobotCalibrationLogoDirectionLeft))
            {
                sdd = ScannerDirectionDescriptive.logoLeft;
            }
            else if (d.Equals(Resources.RobotCalibrationLogoDirectionRight))
            {
                sdd = ScannerDirectionDescriptive.logoRight;
            }
            else if (d.Equals(Resources.RobotCalibrationLogoDirectionFront))
            {
                sdd = ScannerDirectionDescriptive.logoForwards;
            }
            else if (d.Equals(Resources.RobotCalibrationLogoDirectionBack))
            {
                sdd = ScannerDirectionDescriptive.logoBackwards;
            }
            else
            {
                sdd = ScannerDirectionDescriptive.None;
            }

            if (v == Vector.x)
            {
                SetUserX(wd, sdd);
            }
            else if (v == Vector.y)
            {
                SetUserY(wd, sdd);
            }
            else if (v == Vector.z)
            {
                SetUserZ(wd, sdd);
            }
        }

        /// <summary>
        /// Pairs the directions with xPoint as currently stored, so SetXPoint must come first;
        /// SetUserY and SetUserZ depend on yPoint and zPoint the same way.
        /// </summary>
        public void SetUserX(WristDirection w, ScannerDirectionDescriptive d)
        {
            userX = new CalibrationDatum(w, d, xPoint);
        }

        public void SetUserY(WristDirection w, ScannerDirectionDescriptive d)
        {
            userY = new CalibrationDatum(w, d, yPoint);
        }

        public void SetUserZ(WristDirection w, ScannerDirectionDescriptive d)
        {
            userZ = new CalibrationDatum(w, d, zPoint);
        }

        internal static void ShowWarning(String message)
        {
            // Shows the message with only an OK button and a warning icon.
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, message, null);
        }

        /// <summary>
        /// Returns false after a warning for the first failed check, or false with no warning when
        /// the workspace transform cannot be built. xFormReturn is a new instance on every path,
        /// but R2WS and TCP2W are both filled only when true is returned.
        /// </summary>
        public bool CreateXforms(bool orthogonal, out xFormReturn xFormReturn)
        {
            this.orthogonal = orthogonal;
            xFormReturn = new xFormReturn();
            // AllPointsSet(true) returns true when any of the four points is null, so true here
            // means a point is missing.
            if (this.AllPointsSet(true))
            {
                CalibrationUtility.ShowWarning(Resources.RobotCalibrationAllPointsNotSet);
                return false;
            }
            else if (this.AnyDataNotSet())
            {
                CalibrationUtility.ShowWarning(Resources.RobotCalibrationAllDataNotSet);
                return false;
            }
            else if (this.AnyDataEqual())
            {
                CalibrationUtility.ShowWarning(Resources.duplicateCalibrationDataExceptionMessage);
                return false;
            }

            bool swapZPolarity = false;
            TCP2WristCalibration TCP2Wrist = new TCP2WristCalibration();
            Robot2WorkspaceCalibration Robot2Workspace = new Robot2WorkspaceCalibration(orthogonal);

            Robot2Workspace.SetVector(Vector.x, userX.GetPoint());
            Robot2Workspace.SetVector(Vector.y, userY.GetPoint());
            Robot2Workspace.SetVector(Vector.z, userZ.GetPoint());
            Robot2Workspace.SetVector(Vector.o, origin.GetPoint());
            // CreateXform receives the operator polarities and reports through swapZPolarity
            // whether the z reading's directions are to be flipped.
            if (Robot2Workspace.CreateXform(directionPolarity, out ScanPackHelper.Xform_3d_type XformR2WS, out swapZPolarity))
            {
                xFormReturn.R2WS = XformR2WS;
            }
            else
            {
                return false;
            }

            if (swapZPolarity)
            {
                // The flip changes the stored userZ in place before TCP2Wrist reads it, and userZ
                // stays flipped after this method returns.
                userZ.ReverseDirection();
            }

            // The three readings reach TCP2Wrist only after any z flip, so it sees the updated z
            // directions.
            TCP2Wrist.SetVector(userX);
            TCP2Wrist.SetVector(userY);
            TCP2Wrist.SetVector(userZ);
            xFormReturn.TCP2W = TCP2Wrist.CreateXform();

            return true;
        }

        /// <summary>
        /// True if any of the three axis readings has None as its scanner or wrist direction;
        /// origin's directions are not checked.
        /// </summary>
        private bool AnyDataNotSet()
        {
            if (userX.GetScannerDirection() == ScannerDirection.None || userX.GetWristDirection() == WristDirection.None)
            {
                return true;
            }
            else if (userY.GetScannerDirection() == ScannerDirection.None || userY.GetWristDirection() == WristDirection.None)
            {
                return true;
            }
            else if (userZ.GetScannerDirection() == ScannerDirection.None || userZ.GetWristDirection() == WristDirection.None)
            {
                return true;
            }
            else
            {
              return false;
            }
        }

        /// <summary>
        /// Returns true when any tested point is null. With checkZ it tests origin, x, y and z;
        /// otherwise it tests only origin, x and y.
        /// </summary>
        private bool AllPointsSet(bool checkZ = false)
        {
            if (checkZ)
            {
                return (origin.GetPoint() == null || userX.GetPoint() == null || userY.GetPoint() == null || userZ.GetPoint() == null);
            }
            else
            {
                return (origin.GetPoint() == null ||userX.GetPoint() == null || userY.GetPoint() == null);
            }
        }

        /// <summary>
        /// CreateXforms calls this with the default false. The branch then compares the points of
        /// x, y and origin and the scanner axes of x and y. The checks after the branches compare
        /// the scanner and wrist axes of every pair among x, y and z, whatever the flag. The first
        /// equal pair returns true.
        /// </summary>
        private bool AnyDataEqual(bool checkZPoint = false)
        {
            if (checkZPoint)
            {
                if (userX.EqualPoints(origin))
                {
                    return true;
                }
                else if (userX.EqualPoints(userY))
                {
                    return true;
                }
                else if (userX.EqualPoints(userZ))
                {
                    return true;
                }
                else if (userY.EqualPoints(origin))
                {
                    return true;
                }
                else if (userY.EqualPoints(userZ))
                {
                    return true;
                }
                else if (userZ.EqualPoints(origin))
                {
                    return true;
                }
                else if (userX.EqualDirections(userY))
                {
                    return true;
                }
                else if (userX.EqualDirections(userZ))
                {
                    return true;
                }
                else if (userY.EqualDirections(userZ))
                {
                    return true;
                }
            }
            else
            {
                if (userX.EqualPoints(origin))
                {
                    return true;
                }
                else if (userX.EqualPoints(userY))
                {
                    return true;
                }
                else if (userY.EqualPoints(origin))
                {
                    return true;
                }
                else if (userX.EqualDirections(userY))
                {
                    return true;
                }
            }

            // Scanner axes are compared as absolute values. For example, an x reading and a z
            // reading both given as logoLeft map to x_n and match here.
            if (userX.GetScannerDirection() == userY.GetScannerDirection())
            {
                return true;
            }
            else if (userX.GetScannerDirection() == userZ.GetScannerDirection())
            {
                return true;
            }
            else if (userY.GetScannerDirection() == userZ.GetScannerDirection())
            {
                return true;
            }
            else if (userX.GetWristDirection() == userY.GetWristDirection())
            {
                return true;
            }
            else if (userX.GetWristDirection() == userZ.GetWristDirection())
            {
                return true;
            }
            else if (userY.GetWristDirection() == userZ.GetWristDirection())
            {
                return true;
            }

            return false;
        }

        private Point3D originPoint;
        private Point3D xPoint;
        private Point3D yPoint;
        private Point3D zPoint;
        private CalibrationDatum origin;
        private CalibrationDatum userX;
        private CalibrationDatum userY;
        private CalibrationDatum userZ;
        private IIPGRobot robot;
        /// <summary>
        /// One polarity slot for each name in the Vector enum, indexed by the Vector value
        /// converted to int. A slot that SetUserVector never writes keeps the enum's default value.
        /// </summary>
        private DirectionPolarity[] directionPolarity = new DirectionPolarity[Enum.GetNames(typeof(Vector)).Length];
        private bool orthogonal;
    }
}
