// Stand-in for the maker's job store library (WeldingJobStore): JobStore keeps one job in a
// WeldingJobDataSet and writes it to / reads it from the .wjb file as DataSet XML (the data set
// defines the tables, so the schema written into the file is skipped on reading).
// Only the members the program calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace WeldingJobStore
{
    /// <summary>
    /// Keeps one welding job in a typed data set, with its groups and welds held as rows that are
    /// linked by job and group id and ranked by an Order column, and saves or loads the job as
    /// DataSet XML. The Set methods write to row 0 of the Job table, so CreateNewJob or a
    /// successful DeserializeWeldingJobStore has to come first; the Get methods return their
    /// defaults while no job exists. Moving a group or a weld renumbers every row of that table
    /// from zero, not only the rows of one job or group.
    /// </summary>
    public class JobStore
    {
        private WeldingJobDataSet dataSet = new WeldingJobDataSet();

        #region file

        /// <summary>
        /// Empties the store and starts a job of the given name with a new id.
        /// </summary>
        public bool CreateNewJob(string jobName)
        {
            dataSet.Clear();
            DataRow job = dataSet.Job.NewRow();
            job["JobId"] = Guid.NewGuid();
            job["JobName"] = jobName;
            dataSet.Job.Rows.Add(job);
            return true;
        }

        public bool SerializeWeldingJobStore(string fileName)
        {
            dataSet.AcceptChanges();
            dataSet.WriteXml(fileName, XmlWriteMode.WriteSchema);
            return true;
        }

        /// <summary>
        /// Replaces the store's content with the job in the file. False when the file holds no job.
        /// </summary>
        public bool DeserializeWeldingJobStore(string fileName)
        {
            var read = new WeldingJobDataSet();
            read.ReadXml(fileName, XmlReadMode.IgnoreSchema);
            if (read.Job.Rows.Count != 1)
            {
                return false;
            }
            read.AcceptChanges();
            dataSet = read;
            return true;
        }

        public void CleanUp()
        {
            dataSet.Clear();
            dataSet.Dispose();
            dataSet = new WeldingJobDataSet();
        }

        #endregion

        #region job

        private DataRow Job => dataSet.Job.Rows[0];

        /// <summary>A store that holds no job yet (before CreateNewJob) reads every value as unset.</summary>
        private T Get<T>(string column, T whenNull = default(T))
        {
            object value = dataSet.Job.Rows.Count == 0 ? DBNull.Value : Job[column];
            return value == DBNull.Value ? whenNull : (T)value;
        }

        private void Set(string column, object value)
        {
            Job[column] = value ?? DBNull.Value;
        }

        public Guid GetJobId() => Get<Guid>("JobId");
        public string GetJobName() => Get<string>("JobName");
        public void SetJobName(string name) => Set("JobName", name);
        public string GetJobNote() => Get("JobNote", string.Empty);
        public void SetJobNote(string note) => Set("JobNote", note);
        public int GetJobType() => Get<int>("JobType");
        public void SetJobType(int jobType) => Set("JobType", jobType);
        public int GetJobOperation() => Get<int>("JobOperation");
        public void SetJobOperation(int operation) => Set("JobOperation", operation);
        public string GetJobUnit() => Get<string>("JobUnit");
        public void SetJobUnit(string unit) => Set("JobUnit", unit);
        public void SetVersionCreated(string version) => Set("VersionCreated", version);
        public string GetVersionSaved() => Get<string>("VersionSaved");
        public void SetVersionSaved(string version) => Set("VersionSaved", version);
        public bool GetLaserOptimization() => Get<bool>("LaserOptimization");
        public void SetLaserOptimization(bool value) => Set("LaserOptimization", value);
        public bool GetShowScannerGraphic() => Get<bool>("ShowScannerGraphic");
        public void SetShowScannerGraphic(bool value) => Set("ShowScannerGraphic", value);
        public Color GetScannerGraphicColor() => Color.FromArgb(Get("ScannerGraphicColor", Color.Gray.ToArgb()));
        public void SetScannerGraphicColor(Color color) => Set("ScannerGraphicColor", color.ToArgb());
        public int GetScannerGraphicTransparency() => Get("ScannerGraphicTransparency", 16);
        public void SetScannerGraphicTransparency(int value) => Set("ScannerGraphicTransparency", value);
        public bool GetRotaryOverride() => Get<bool>("RotaryOverride");
        public void SetRotaryOverride(bool value) => Set("RotaryOverride", value);
        public double GetRotaryRadius() => Get("RotaryRadius", -1.0);
        public void SetRotaryRadius(double value) => Set("RotaryRadius", value);
        public double GetRotaryWidth() => Get("RotaryWidth", -1.0);
        public void SetRotaryWidth(double value) => Set("RotaryWidth", value);
        public bool GetProcessingDataHandshake() => Get<bool>("ProcessingDataHandshake");
        public void SetProcessingDataHandshake(bool value) => Set("ProcessingDataHandshake", value);
        public string GetProcessingDataHandshakeIPAddress() => Get("ProcessingDataHandshakeIPAddress", string.Empty);
        public void SetProcessingDataHandshakeIPAddress(string value) => Set("ProcessingDataHandshakeIPAddress", value);
        public int GetProcessingDataHandshakePort() => Get("ProcessingDataHandshakePort", -1);
        public void SetProcessingDataHandshakePort(int value) => Set("ProcessingDataHandshakePort", value);
        public double GetOtfTrajectoryOffset() => Get("OtfTrajectoryOffset", double.MinValue);
        public void SetOtfTrajectoryOffset(double value) => Set("OtfTrajectoryOffset", value);
        public bool GetWaitForGroupLoaded() => Get("WaitForGroupLoaded", true);
        public void SetWaitForGroupLoaded(bool value) => Set("WaitForGroupLoaded", value);
        public string GetRobotTrajectoryFileName() => Get<string>("RobotTrajectoryFileName");
        public void SetRobotTrajectoryFileName(string fileName) => Set("RobotTrajectoryFileName", fileName);

        public byte[] GetLoopGroupActions() => Get<byte[]>("LoopGroupActions");
        public void SetLoopGroupActions(byte[] data) => Set("LoopGroupActions", data);
        public byte[] GetPreProcessActions() => Get<byte[]>("PreProcessActions");
        public void SetPreProcessActions(byte[] data) => Set("PreProcessActions", data);
        public byte[] GetPostProcessActions() => Get<byte[]>("PostProcessActions");
        public void SetPostProcessActions(byte[] data) => Set("PostProcessActions", data);
        public byte[] GetInitPointAndShootActions() => Get<byte[]>("InitPointAndShootActions");
        public void SetInitPointAndShootActions(byte[] data) => Set("InitPointAndShootActions", data);
        public byte[] GetRobotTrajectory() => Get<byte[]>("RobotTrajectory");
        public void SetRobotTrajectory(byte[] data) => Set("RobotTrajectory", data);
        public byte[] GetRobotSimulatedTrajectory() => Get<byte[]>("RobotSimulatedTrajectory");
        public void SetRobotSimulatedTrajectory(byte[] data) => Set("RobotSimulatedTrajectory", data);
        public byte[] GetRobotReferenceMarks() => Get<byte[]>("RobotReferenceMarks");
        public void SetRobotReferenceMarks(byte[] data) => Set("RobotReferenceMarks", data);
        public byte[] GetSignalMonitor() => Get<byte[]>("SignalMonitor");
        public void SetSignalMonitor(byte[] data) => Set("SignalMonitor", data);
        public byte[] GetCamera() => Get<byte[]>("Camera");
        public void SetCamera(byte[] data) => Set("Camera", data);
        public byte[] GetCameraScanImages() => Get<byte[]>("CameraScanImages");
        public void SetCameraScanImages(byte[] data) => Set("CameraScanImages", data);

        /// <summary>
        /// Records the scanner field of view of the job, replacing an earlier record.
        /// </summary>
        public bool SetScannerDefaults(int scannerFOVType, double scannerFOVWidth)
        {
            if (dataSet.Job.Rows.Count == 0)
            {
                return false;
            }
            dataSet.Scanner.Clear();
            dataSet.Scanner.Rows.Add(GetJobId(), scannerFOVType, scannerFOVWidth);
            return true;
        }

        #endregion

        #region groups

        private IEnumerable<DataRow> GroupRows(Guid jobId) =>
            dataSet.Group.Rows.Cast<DataRow>().Where(r => (Guid)r["JobId"] == jobId).OrderBy(r => (int)r["Order"]);

        private DataRow GroupRow(Guid groupId) => dataSet.Group.Rows.Find(groupId);

        public Guid AddNewGroup(string groupName, string groupType, byte[] groupData, ref bool success)
        {
            success = false;
            if (dataSet.Job.Rows.Count == 0 || GetGroupNames(GetJobId()).Contains(groupName))
            {
                return Guid.Empty;
            }
            Guid id = Guid.NewGuid();
            dataSet.Group.Rows.Add(id, GetJobId(), groupName, groupType, groupData, dataSet.Group.Rows.Count);
            success = true;
            return id;
        }

        public void DeleteGroup(Guid groupId)
        {
            foreach (DataRow weld in WeldRows(groupId).ToList())
            {
                dataSet.Weld.Rows.Remove(weld);
            }
            DataRow group = GroupRow(groupId);
            if (group != null)
            {
                dataSet.Group.Rows.Remove(group);
            }
        }

        public List<string> GetGroupNames(Guid jobId) => GroupRows(jobId).Select(r => (string)r["GroupName"]).ToList();

        public List<Guid> GetGroupsIds(Guid jobId) => GroupRows(jobId).Select(r => (Guid)r["GroupId"]).ToList();

        /// <summary>
        /// Id of the group of this name, Guid.Empty when there is none.
        /// </summary>
        public Guid GetGroupId(string groupName)
        {
            DataRow group = dataSet.Group.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["GroupName"] == groupName);
            return group == null ? Guid.Empty : (Guid)group["GroupId"];
        }

        public string GetGroupName(Guid groupId) => GroupRow(groupId)?["GroupName"] as string;

        public void SetGroupName(Guid groupId, string groupName) => GroupRow(groupId)["GroupName"] = groupName;

        public byte[] GetGroupData(string groupId)
        {
            Guid id;
            return Guid.TryParse(groupId, out id) ? GroupRow(id)?["GroupData"] as byte[] : null;
        }

        public void SetGroupData(Guid groupId, byte[] groupData) => GroupRow(groupId)["GroupData"] = groupData;

        public void InsertGroupAbove(Guid sourceGroupId, Guid targetGroupId) => Move(dataSet.Group.Rows.Cast<DataRow>().OrderBy(r => (int)r["Order"]), "GroupId", sourceGroupId, targetGroupId, 0);

        public void InsertGroupBelow(Guid sourceGroupId, Guid targetGroupId) => Move(dataSet.Group.Rows.Cast<DataRow>().OrderBy(r => (int)r["Order"]), "GroupId", sourceGroupId, targetGroupId, 1);

        /// <summary>
        /// Puts the source row just above (offset 0) or below (offset 1) the target row and numbers
        /// the rows again in that order. Nothing moves when either id is unknown.
        /// </summary>
        private static void Move(IEnumerable<DataRow> ordered, string idColumn, Guid sourceId, Guid targetId, int offset)
        {
            List<DataRow> rows = ordered.ToList();
            DataRow source = rows.FirstOrDefault(r => (Guid)r[idColumn] == sourceId);
            if (source == null || sourceId == targetId || !rows.Any(r => (Guid)r[idColumn] == targetId))
            {
                return;
            }
            rows.Remove(source);
            rows.Insert(rows.FindIndex(r => (Guid)r[idColumn] == targetId) + offset, source);
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i]["Order"] = i;
            }
        }

        #endregion

        #region welds

        private IEnumerable<DataRow> WeldRows(Guid groupId) =>
            dataSet.Weld.Rows.Cast<DataRow>().Where(r => (Guid)r["GroupId"] == groupId).OrderBy(r => (int)r["Order"]);

        private DataRow WeldRow(Guid weldId) => dataSet.Weld.Rows.Find(weldId);

        public Guid AddNewWeld(string weldName, Guid groupId, string weldType, byte[] weldObject, ref bool success)
        {
            success = false;
            if (GroupRow(groupId) == null)
            {
                return Guid.Empty;
            }
            Guid id = Guid.NewGuid();
            dataSet.Weld.Rows.Add(id, groupId, weldName, weldType, weldObject, NextWeldOrder());
            success = true;
            return id;
        }

        private int NextWeldOrder() => dataSet.Weld.Rows.Count == 0 ? 0 : dataSet.Weld.Rows.Cast<DataRow>().Max(r => (int)r["Order"]) + 1;

        public void DeleteWeld(Guid weldId)
        {
            DataRow weld = WeldRow(weldId);
            if (weld != null)
            {
                dataSet.Weld.Rows.Remove(weld);
            }
        }

        public List<Guid> GetWeldIds(Guid groupId) => WeldRows(groupId).Select(r => (Guid)r["WeldId"]).ToList();

        public List<Guid> GetWeldIdsInGroup(Guid groupId) => GetWeldIds(groupId);

        /// <summary>
        /// Number of welds of the given figure type in the group.
        /// </summary>
        public int GetWeldFigureCount(Guid groupId, string weldType) => WeldRows(groupId).Count(r => (string)r["WeldType"] == weldType);

        /// <summary>
        /// True when the group holds a weld of this name.
        /// </summary>
        public bool IsWeldIdPresentInGroup(Guid groupId, string weldName) => WeldRows(groupId).Any(r => (string)r["WeldName"] == weldName);

        public string GetWeldNameById(Guid weldId) => WeldRow(weldId)?["WeldName"] as string;

        public void SetWeldName(Guid weldId, string weldName) => WeldRow(weldId)["WeldName"] = weldName;

        public string GetWeldType(Guid weldId) => WeldRow(weldId)?["WeldType"] as string;

        public void SetWeldObject(Guid weldId, byte[] weldObject) => WeldRow(weldId)["WeldObject"] = weldObject;

        public void GetWeldObjectAndType(Guid weldId, ref byte[] weldObject, ref string weldType)
        {
            DataRow weld = WeldRow(weldId);
            if (weld != null)
            {
                weldObject = weld["WeldObject"] as byte[];
                weldType = weld["WeldType"] as string;
            }
        }

        /// <summary>
        /// Moves the weld to the end of another group.
        /// </summary>
        public void UpdateGroupId(Guid weldId, Guid groupId)
        {
            DataRow weld = WeldRow(weldId);
            weld["GroupId"] = groupId;
            weld["Order"] = NextWeldOrder();
        }

        public void InsertWeldAbove(Guid sourceWeldId, Guid targetWeldId) => Move(dataSet.Weld.Rows.Cast<DataRow>().OrderBy(r => (int)r["Order"]), "WeldId", sourceWeldId, targetWeldId, 0);

        public void InsertWeldBelow(Guid sourceWeldId, Guid targetWeldId) => Move(dataSet.Weld.Rows.Cast<DataRow>().OrderBy(r => (int)r["Order"]), "WeldId", sourceWeldId, targetWeldId, 1);

        #endregion
    }
}
