namespace DaltaNix.Devices.Robot
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Collections.Generic;
    using DaltaNix.Factories;
   using ScanPackHelper;


    /// <summary>
    /// Reads robot trajectories from CSV files.
    /// </summary>
    public class RobotCSVReader
    {
        #region static data members
        /// <summary> The csv data. </summary>
        static RobotCSVData csvData = RobotCSVData.GetInstance();

        /// <summary>
        /// The unset value.
        /// </summary>
        static readonly int unsetValue = int.MinValue;

        /// <summary>
        /// The first time.
        /// </summary>
        static double first_time = unsetValue;

        // Check if the trajectory data has a sudden velocity change which means an acceleration
        // level that can possibly harm the robot operation.
        //
        static readonly bool accelCheckEnable = true;
        static readonly double accelLimitGs = 5;
        static readonly double gs2MillimetersPerSecondSquared = 9806.65;
        /// <summary>
        /// 5 g in mm/s²: 5 × 9806.65 = 49033.25.
        /// </summary>
        static readonly double accelLimit = accelLimitGs * gs2MillimetersPerSecondSquared;
        /// <summary>
        /// Sentinel marking a window slot that has no sample yet.
        /// </summary>
        static readonly int accelDefaultValue = int.MinValue;
        static AccelData[] accelData = new AccelData[]{
                 new AccelData { time = accelDefaultValue, x = accelDefaultValue, y = accelDefaultValue, z = accelDefaultValue },
                 new AccelData { time = accelDefaultValue, x = accelDefaultValue, y = accelDefaultValue, z = accelDefaultValue },
                 new AccelData { time = accelDefaultValue, x = accelDefaultValue, y = accelDefaultValue, z = accelDefaultValue }
        };
        static readonly double precision = 0.00005;

        /// <summary>
        /// The scan pack.
        /// </summary>
        static ScanPack scanPack = null;
        #endregion

        #region static methods

        /// <summary>
        /// The set scan pack.
        /// </summary>
        /// <param name="spk">
        /// The spk.
        /// </param>
        public static void SetScanPack(ScanPack spk)
        {
            // Must be set before XformTCP2Wrist or XformRobot2Workspace is read. Both dereference
            // scanPack.
            scanPack = spk;
        }

        /// <summary>
        /// Gets the xform tcp 2 wrist.
        /// </summary>
        public static Xform_3d_type XformTCP2Wrist
        {
            get
            {
                // Reloaded from file on every access, and getTCP2WS reads both for each row.
                var xmlFile = "RobotTransformTCP2WR.xml";
                return scanPack.GetXformFromFile(xmlFile);
            }
        }

        /// <summary>
        /// Gets the xform robot 2 workspace.
        /// </summary>
        public static Xform_3d_type XformRobot2Workspace
        {
            get
            {
                var xmlFile = "RobotTransformR2WS.xml";
                return scanPack.GetXformFromFile(xmlFile);
            }
        }
        #endregion

        #region static methods

        /// <summary>
        /// read trajectory from csv file.
        /// </summary>
        /// <param name="file_name">
        /// The file name.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// a vector of entry
        /// </returns>
        public static List<RobotTrajectoryEntry> ReadCSV(string file_name, RobotType type)
        {
            // Each non-comment row becomes one entry. Numbers are parsed with the invariant
            // culture, and a parse failure throws out of this method.
            var reader = new StreamReader(File.OpenRead(file_name));

            List<RobotTrajectoryEntry> trajectory = new List<RobotTrajectoryEntry>();

            for (int i = 0; i < 3; i++)
            {
                accelData[i] = new AccelData { time = accelDefaultValue, x = accelDefaultValue, y = accelDefaultValue, z = accelDefaultValue };
            }

            while (!reader.EndOfStream)
            {
                var line = reader.ReadLine();

                //skip comment line
                if (line.Length == 0 || line[0].Equals(csvData.comment))
                {
                    continue;
                }

                // Columns follow RobotCSVData: time, X, Y, Z, RX, RY, RZ, flags.
                var values = line.Split(csvData.delimiter);

                // access string array content 
                RobotTrajectoryEntry aEntry;

                RobotPose aPose = new RobotPose();
                aPose.X = Double.Parse(values[csvData.pose_x], CultureInfo.InvariantCulture);
                aPose.Y = Double.Parse(values[csvData.pose_y], CultureInfo.InvariantCulture);
                aPose.Z = Double.Parse(values[csvData.pose_z], CultureInfo.InvariantCulture);
                aPose.RX = Double.Parse(values[csvData.pose_rx], CultureInfo.InvariantCulture);
                aPose.RY = Double.Parse(values[csvData.pose_ry], CultureInfo.InvariantCulture);
                aPose.RZ = Double.Parse(values[csvData.pose_rz], CultureInfo.InvariantCulture);
                try
                {
                    // A failed pose-to-transform conversion shows a message and returns an empty
                    // list, dropping rows already read.
                    aEntry = GetTrajAndPose(aPose);
                }
                catch (InvalidOperationException e)
                {
                    OperatorInputDialog.ShowExceptionMessage(e);
                    return new List<RobotTrajectoryEntry>();
                }
                aEntry.Time = double.Parse(values[csvData.time], CultureInfo.InvariantCulture);
                // The flags column is one unsigned integer, not separate columns.
                aEntry.Flags = uint.Parse(values[csvData.flags]);
                AxisAccel aboveLimit = new AxisAccel() {x = false, y = false, z = false };
                if (accelCheckEnable)
                {
                    // The first rows fill the three slots in order 0, 1, 2, one slot per row.
                    for (int i = 0; i < 3; i++)
                    {
                        if (accelData[i].time == accelDefaultValue)
                        {
                            accelData[i].time = aEntry.Time;
                            accelData[i].x = aEntry.CurrentPose.X;
                            accelData[i].y = aEntry.CurrentPose.Y;
                            accelData[i].z = aEntry.CurrentPose.Z;
                            break;
                        }
                    }
                    if(accelData[2].time != accelDefaultValue && Math.Abs(accelData[2].time - aEntry.Time) >= precision)
                    {
                        accelData[0] = accelData[1]; accelData[1] = accelData[2]; accelData[2] = new AccelData
                        {
                            time = aEntry.Time,
                            x = aEntry.CurrentPose.X,
                            y = aEntry.CurrentPose.Y,
                            z = aEntry.CurrentPose.Z,
                        };
                    }
                    // Per axis, a second difference over the three samples, compared with
                    // accelLimit. Example: x = 0, 1, 3 at t = 0, 1, 2 gives speeds 1 and 2, and (2
                    // - 1) / 2 = 0.5.
                    if (accelData[2].time != accelDefaultValue)
                    {
                        aboveLimit.x = Math.Abs((((accelData[2].x - accelData[1].x)/(accelData[2].time - accelData[1].time)) - ((accelData[1].x - accelData[0].x)/(accelData[1].time - accelData[0].time)))/(accelData[2].time - accelData[0].time)) > accelLimit;
                        aboveLimit.y = Math.Abs((((accelData[2].y - accelData[1].y)/(accelData[2].time - accelData[1].time)) - ((accelData[1].y - accelData[0].y)/(accelData[1].time - accelData[0].time)))/(accelData[2].time - accelData[0].time)) > accelLimit;
                        aboveLimit.z = Math.Abs((((accelData[2].z - accelData[1].z)/(accelData[2].time - accelData[1].time)) - ((accelData[1].z - accelData[0].z)/(accelData[1].time - accelData[0].time)))/(accelData[2].time - accelData[0].time)) > accelLimit;
                    }
                }

                aEntry.AboveLimit = aboveLimit;
                trajectory.Add(aEntry);
            }

            reader.Close();

            return trajectory;
        }

        public static RobotTrajectoryEntry GetTrajAndPose(RobotPose apose)
        {
            RobotTrajectoryEntry aEntry;
            aEntry = new RobotTrajectoryEntry();
            //convert pose to transform
            aEntry.RobotWorkspace = apose;
            aEntry.Transform = getTCP2WS(aEntry.RobotWorkspace);
            aEntry.CurrentPose = DaltaNix.Helpers.KinematicsHelper.GetAdjustedPoseFromXform(aEntry.Transform);
            return aEntry;
        }

        /// <summary>
        /// Get Tool Center to Workspace transformation from workspace
        /// pose 
        /// </summary>
        /// <returns>The transform</returns>
        static Xform_3d_type getTCP2WS(RobotPose _pose)
        { //get transform from robotworkspace.
            var transformSAP1WS = DaltaNix.Helpers.KinematicsHelper.GetHomogeneousXform(_pose);

            Xform_3d_type WtoSAP = new Xform_3d_type();
            Xform_3d_type midResult = new Xform_3d_type();
            Xform_3d_type TCPtoWS = new Xform_3d_type();
            Xform_3d_type TCPtoWrist; // transform from TCP to wrist 
            Xform_3d_type WRtoWS; // transform from wrist to workspace 

            TCPtoWrist = XformTCP2Wrist;
            WRtoWS = XformRobot2Workspace;

            ScanPackLib.spk_inv_xform(ref transformSAP1WS, ref WtoSAP);
            // Matrix products do not commute. TCPtoWrist is applied on the right of the pose, then
            // the workspace transform on the left of that result.
            ScanPackLib.spk_mult_xform(ref transformSAP1WS, ref TCPtoWrist, ref midResult);
            ScanPackLib.spk_mult_xform(ref WRtoWS, ref midResult, ref TCPtoWS);

            //transformation from the tool center to the robot workspace.
            return TCPtoWS;
        }

        #endregion
    }
}
