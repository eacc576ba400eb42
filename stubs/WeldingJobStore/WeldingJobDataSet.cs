// Stand-in for the maker's job store library (WeldingJobStore): the data set that holds one
// welding job (.wjb file). Written from the program's callers; the tables hold what JobStore is
// handed and nothing else.
using System;
using System.ComponentModel;
using System.Data;

namespace WeldingJobStore
{
    /// <summary>
    /// One job: a Job row with the job-wide settings, its Group rows, the Weld rows of each group
    /// and the Scanner row with the field-of-view defaults.
    /// </summary>
    [DesignerCategory("code")]
    public class WeldingJobDataSet : DataSet
    {
        public const string JobTableName = "Job";
        public const string GroupTableName = "Group";
        public const string WeldTableName = "Weld";
        public const string ScannerTableName = "Scanner";

        public WeldingJobDataSet()
        {
            DataSetName = "WeldingJobDataSet";

            DataTable job = Tables.Add(JobTableName);
            job.Columns.Add("JobId", typeof(Guid));
            job.Columns.Add("JobName", typeof(string));
            job.Columns.Add("JobNote", typeof(string)).DefaultValue = string.Empty;
            job.Columns.Add("JobType", typeof(int)).DefaultValue = 0;
            job.Columns.Add("JobOperation", typeof(int)).DefaultValue = 0;
            job.Columns.Add("JobUnit", typeof(string));
            job.Columns.Add("VersionCreated", typeof(string));
            job.Columns.Add("VersionSaved", typeof(string));
            job.Columns.Add("LaserOptimization", typeof(bool)).DefaultValue = false;
            job.Columns.Add("ShowScannerGraphic", typeof(bool)).DefaultValue = false;
            job.Columns.Add("ScannerGraphicColor", typeof(int)).DefaultValue = System.Drawing.Color.Gray.ToArgb();
            job.Columns.Add("ScannerGraphicTransparency", typeof(int)).DefaultValue = 16;
            job.Columns.Add("RotaryOverride", typeof(bool)).DefaultValue = false;
            job.Columns.Add("RotaryRadius", typeof(double)).DefaultValue = -1.0;
            job.Columns.Add("RotaryWidth", typeof(double)).DefaultValue = -1.0;
            job.Columns.Add("ProcessingDataHandshake", typeof(bool)).DefaultValue = false;
            job.Columns.Add("ProcessingDataHandshakeIPAddress", typeof(string)).DefaultValue = string.Empty;
            job.Columns.Add("ProcessingDataHandshakePort", typeof(int)).DefaultValue = -1;
            job.Columns.Add("OtfTrajectoryOffset", typeof(double)).DefaultValue = double.MinValue;
            job.Columns.Add("WaitForGroupLoaded", typeof(bool)).DefaultValue = true;
            job.Columns.Add("RobotTrajectoryFileName", typeof(string));
            foreach (string blob in new[] { "LoopGroupActions", "PreProcessActions", "PostProcessActions", "InitPointAndShootActions",
                "RobotTrajectory", "RobotSimulatedTrajectory", "RobotReferenceMarks", "SignalMonitor", "Camera", "CameraScanImages" })
            {
                job.Columns.Add(blob, typeof(byte[]));
            }
            job.PrimaryKey = new[] { job.Columns["JobId"] };

            DataTable group = Tables.Add(GroupTableName);
            group.Columns.Add("GroupId", typeof(Guid));
            group.Columns.Add("JobId", typeof(Guid));
            group.Columns.Add("GroupName", typeof(string));
            group.Columns.Add("GroupType", typeof(string));
            group.Columns.Add("GroupData", typeof(byte[]));
            group.Columns.Add("Order", typeof(int));
            group.PrimaryKey = new[] { group.Columns["GroupId"] };

            DataTable weld = Tables.Add(WeldTableName);
            weld.Columns.Add("WeldId", typeof(Guid));
            weld.Columns.Add("GroupId", typeof(Guid));
            weld.Columns.Add("WeldName", typeof(string));
            weld.Columns.Add("WeldType", typeof(string));
            weld.Columns.Add("WeldObject", typeof(byte[]));
            weld.Columns.Add("Order", typeof(int));
            weld.PrimaryKey = new[] { weld.Columns["WeldId"] };

            DataTable scanner = Tables.Add(ScannerTableName);
            scanner.Columns.Add("JobId", typeof(Guid));
            scanner.Columns.Add("ScannerFOVType", typeof(int));
            scanner.Columns.Add("ScannerFOVWidth", typeof(double));
        }

        public DataTable Job => Tables[JobTableName];

        public DataTable Group => Tables[GroupTableName];

        public DataTable Weld => Tables[WeldTableName];

        public DataTable Scanner => Tables[ScannerTableName];
    }
}
