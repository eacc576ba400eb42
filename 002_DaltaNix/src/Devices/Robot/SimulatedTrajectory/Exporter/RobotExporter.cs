using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Helpers.DataClasses;
using System.Collections.Generic;
using DaltaNix.Helpers;
using DaltaNix.Properties;
using ScanPackHelper;
using System;
using System.Windows.Forms;
using System.IO;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter
{
    /* see fanuc exporter for doc tags and examples
     * 
     * property descriptions also in RobotConfig.cs
    */
    public abstract class RobotExporter
    {
        /// <summary>
        /// Robot name, used in the save dialog title.
        /// </summary>
        public abstract string ROBOT_TYPE { get; }

        public abstract string FILE_TYPE { get; }

        /// <summary>
        /// Assumes FILE_TYPE starts with "*.", so "*.LS" becomes "LS"; a shorter string would
        /// throw.
        /// </summary>
        public virtual string FILE_TYPE_NO_EXT => FILE_TYPE.Substring(2);

        // the user and tool frames the robot will use
        public abstract string USER_FRAME { get; }

        public abstract string TOOL_FRAME { get; }

        /* approximation scheme the robot is to use specified as an int
         * see also: https://www.mathworks.com/matlabcentral/answers/418022-what-is-the-fanuc-robot-approximation-ex-cnt100
        */
        public abstract string APPROXIMATION { get; }

        // the starting and ending digital output information encoded as an int
        public abstract string START_DO { get; }

        private ScanPack scanPackObj;
        private ScanPackHelper.Xform_3d_type invWristXform;

        /* ensure export information is correct (all values present and the right format and types)
        */
        protected abstract bool ValidateExportInformation(RobotExportInformation robotExportInfo);

        /* some robots require specific format of job name; validate that here or return false.
        */
        protected abstract bool ValidateJobName(string jobName);

        protected abstract string BuildProgram(SimulatedRobotTrajectoryList simulatedTrajectory, RobotExportInformation robotExportInfo, string jobName);

        /* 
         * see also Fanuc exporter for example
        */
        public virtual bool ExportToRobotProgram(SimulatedRobotTrajectoryList simulatedRobotTrajectory, RobotExportInformation robotExportInfo, ScanPack scanPackObj)
        {
            // Kept in a field because SetInvWristXform reads it.
            this.scanPackObj = scanPackObj;
            
            // The wrist transform is loaded before the input is validated, so a missing transform
            // file stops the export before any dialog opens.
            if (!SetInvWristXform())
            {
                return false;
            }

            if (!ValidateExportInformation(robotExportInfo))
            {
                return false;
            }

            string fileName;
            string jobName;

            // Keeps asking for a file until ValidateJobName accepts the name; cancelling returns
            // false and writes nothing.
            do
            {
                fileName = GetSavedFileName();

                // check if the file name is null; if so, the user canceled and we return 
                if (fileName == null)
                {
                    return false;
                }

                jobName = Path.GetFileNameWithoutExtension(fileName);
            }while(!ValidateJobName(jobName));

            // creates the job program using all the above validated and set information
            string robotProgramContents = BuildProgram(simulatedRobotTrajectory, robotExportInfo, jobName);

            // Overwrites any existing file, since the dialog is created with CheckFileExists =
            // false.
            File.WriteAllText(fileName, robotProgramContents);
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, string.Format(Resources.RobotProgramSaved, fileName));

            // all ok, exit
            return true;
        }

        /* transform each trajectory pose by the inverse wrist transform to get the TCP poses
        */
        protected List<PoseObj> GetTransformedPoseData(SimulatedRobotTrajectoryList simulatedTrajectory)
        {
            List<PoseObj> tcpPoses = new List<PoseObj>();
            // One buffer is reused for every product; each PoseObj is built from it before the
            // next multiply overwrites it.
            Xform_3d_type totalXform = new Xform_3d_type();

            for (int i = 0; i < simulatedTrajectory.Count; i++)
            {
                Xform_3d_type poseXform = KinematicsHelper.GetHomogeneousXform(simulatedTrajectory[i].Pose.WeldShapePoseType);
                // The order of the operands matters because matrix products do not commute: it
                // multiplies the pose by the inverse wrist transform.
                ScanPackLib.spk_mult_xform(ref poseXform, ref invWristXform, ref totalXform);

                tcpPoses.Add(new PoseObj(KinematicsHelper.GetAdjustedPoseFromXform(totalXform)));
            }

            return tcpPoses;
        }

        private bool SetInvWristXform()
        {
            Xform_3d_type wristXform = new Xform_3d_type();

            try
            {
                // Only InvalidOperationException is caught; any other exception from loading the
                // file propagates to the caller.
                wristXform = scanPackObj.GetXformFromFile("RobotTransformTCP2WR.xml");
            }
            catch (InvalidOperationException e)
            {
                OperatorInputDialog.ShowExceptionMessage(e);
                return false;
            }

            // Stores the inverse, so that GetTransformedPoseData maps wrist poses to TCP poses.
            ScanPackLib.spk_inv_xform(ref wristXform, ref invWristXform);
            return true;
        }

        /* open a dialog box that allows the user to specify saved file, name, and directory
         * 
         * initialized to the C:\ZALMETO\DaltaNix directory
        */
        private string GetSavedFileName()
        {
            // Produces a filter such as "LS<File resource> (*.LS)|*.LS".
            string fileFilters = FILE_TYPE_NO_EXT.ToUpper() + Resources.File + " (" + FILE_TYPE.ToUpper() + ")|" + FILE_TYPE.ToUpper();

            SaveFileDialog dialog = new SaveFileDialog()
            {
                InitialDirectory = "C:\\ZALMETO\\DaltaNix",
                Title = string.Format(Resources.SaveRobotProgram, ROBOT_TYPE),
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = FILE_TYPE_NO_EXT,
                Filter = fileFilters,
                RestoreDirectory = true
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.FileName;
            }

            return null;
        }

        // a file extention is typically specified with a wildcard as in *.LS, FILE_TYPE returns a string such as this, though this may vary on some robots
        private string GetFileExtentionWithoutWildcard(string fileExtension)
        {
            return fileExtension.Substring(2);
        }
    }
}
