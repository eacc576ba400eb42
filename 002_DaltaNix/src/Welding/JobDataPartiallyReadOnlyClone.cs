/*
 * Builds a snapshot of a JobData for display in a property grid. The constructor copies every
 * value once, so later changes to the source job do not show here. The plain values are get-only
 * properties marked ReadOnly(true), which the grid shows greyed out and which nothing can set
 * after construction. The four action lists and the signal monitor data have setters, no ReadOnly
 * attribute and a UITypeEditor, so the grid still opens their editors. The class-level converter
 * decides how the whole object is shown.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using ScanPackHelper;

namespace DaltaNix.Welding
{
    /// <summary>
    /// The job data as a user without the Edit_Job right sees it: the plain values are read-only,
    /// while the action lists and the signal monitor data keep their editors, which check the
    /// user's rights themselves.
    /// </summary>
    [DisplayNameLocalized(typeof(Resources), "JobData")]
    [TypeConverter(typeof(JobDataPartiallyReadOnlyCloneConverter))]
    public class JobDataPartiallyReadOnlyClone
    {
        /// <summary>
        /// Only the properties assigned here are taken from jobData; a property added to JobData
        /// shows up in this view only after it is declared below and copied here.
        /// </summary>
        public JobDataPartiallyReadOnlyClone(JobData jobData)
        {
            JobName = jobData.JobName;
            JobNameWithPath = jobData.JobNameWithPath;
            JobNote = jobData.JobNote;
            JobUnit = jobData.JobUnit;
            JobType = jobData.JobType;
            JobOperation = jobData.JobOperation;
            LaserOptimization = jobData.LaserOptimization;
            // List<T> is a reference type, so the clone and jobData share these four lists. An
            // editor that changes a list in place changes the job's actions too, while one that
            // assigns a new list only repoints this clone's property and leaves jobData's list as
            // it was.
            InitPointAndShootActions = jobData.InitPointAndShootActions;
            LoopGroupActions = jobData.LoopGroupActions;
            PreProcessActions = jobData.PreProcessActions;
            PostProcessActions = jobData.PostProcessActions;
            ShowScannerGraphic = jobData.ShowScannerGraphic;
            ScannerGraphicVisibility = jobData.ScannerGraphicVisibility;
            RotaryOverride = jobData.RotaryOverride;
            RotaryRadius = jobData.RotaryRadius;
            RotaryWidth = jobData.RotaryWidth;
            ProcessingDataHandshake = jobData.ProcessingDataHandshake;
            ProcessingDataHandshakeIPAddress = jobData.ProcessingDataHandshakeIPAddress;
            ProcessingDataHandshakePort = jobData.ProcessingDataHandshakePort;
            OtfTriggerDelay = jobData.OtfTriggerDelay;
            FieldbusJobIds = jobData.FieldbusJobIds;
            SignalMonitorData = jobData.SignalMonitorData;
            RobotTrajectoryFileName = jobData.RobotTrajectoryFileName;
        }

        /// <summary>
        /// Get-only auto-properties can be assigned only in the constructor, so ReadOnly(true) here
        /// governs the grid's display, not whether code could change the value.
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "JobName")]
        [ReadOnly(true)]
        public string JobName { get; }

        [DisplayNameLocalized(typeof(Resources), "JobNameWithPath")]
        [ReadOnly(true)]
        public string JobNameWithPath { get; }

        [DisplayNameLocalized(typeof(Resources), "JobNote")]
        [ReadOnly(true)]
        public string JobNote { get; }

        [DescriptionLocalized(typeof(Resources), "JobInfoUnitDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobInfoUnit")]
        [ReadOnly(true)]
        public UserUnits JobUnit { get; }

        /// <summary>
        /// The TypeConverter attribute on the property makes the grid use EnumDataConverter for
        /// this value instead of the converter of the JobType type.
        /// </summary>
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "JobTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobType")]
        [ReadOnly(true)]
        public JobType JobType { get; }

        [DescriptionLocalized(typeof(Resources), "JobOperationDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobOperation")]
        [ReadOnly(true)]
        public OperationType JobOperation { get; }

        [DescriptionLocalized(typeof(Resources), "JobLaserOptimizationDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobLaserOptimization")]
        [ReadOnly(true)]
        public bool LaserOptimization { get; }

        /// <summary>
        /// With a setter and without ReadOnly(true), the grid offers the ActionCollectionEditor for
        /// this list even though the rest of the job is locked; the same holds for the three lists
        /// below.
        /// </summary>
        [Editor(typeof(ActionCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobInitPointAndShootActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobInitPointAndShootActions")]
        public List<ActionCollectionBase> InitPointAndShootActions { get; set; }

        [Editor(typeof(ActionCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobLoopGroupActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobLoopGroupActions")]
        public List<ActionCollectionBase> LoopGroupActions { get; set; }

        [Editor(typeof(ActionCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobPreProcessActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobPreProcessActions")]
        public List<ActionCollectionBase> PreProcessActions { get; set; }

        [Editor(typeof(ActionCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobPostProcessActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobPostProcessActions")]
        public List<ActionCollectionBase> PostProcessActions { get; set; }

        [DescriptionLocalized(typeof(Resources), "JobShowScannerGraphicDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobShowScannerGraphic")]
        [ReadOnly(true)]
        public bool ShowScannerGraphic { get; }

        [DescriptionLocalized(typeof(Resources), "JobScannerGraphicVisibilityDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobScannerGraphicVisibility")]
        [ReadOnly(true)]
        public int ScannerGraphicVisibility { get; }

        [DescriptionLocalized(typeof(Resources), "JobRotaryOverrideDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobRotaryOverride")]
        [ReadOnly(true)]
        public bool RotaryOverride { get; }

        [DescriptionLocalized(typeof(Resources), "JobRotaryRadiusDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobRotaryRadius")]
        [ReadOnly(true)]
        public double RotaryRadius { get; }

        [DescriptionLocalized(typeof(Resources), "JobRotaryWidthDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobRotaryWidth")]
        [ReadOnly(true)]
        public double RotaryWidth { get; }

        /// <summary>Settable only because the converter clears it for jobs that cannot use it.</summary>
        [DescriptionLocalized(typeof(Resources), "JobDataProcessingDataHandshakeDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobDataProcessingDataHandshake")]
        [ReadOnly(true)]
        public bool ProcessingDataHandshake { get; set; }

        /// <summary>
        /// Unlike ProcessingDataHandshake, the address and port have no setter, so they keep the
        /// job's values even when the handshake flag is cleared.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobDataProcessingDataHandshakeIPAddressDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobDataProcessingDataHandshakeIPAddress")]
        [ReadOnly(true)]
        public string ProcessingDataHandshakeIPAddress { get; }

        [DescriptionLocalized(typeof(Resources), "JobDataProcessingDataHandshakePortDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobDataProcessingDataHandshakePort")]
        [ReadOnly(true)]
        public int ProcessingDataHandshakePort { get; }

        [DescriptionLocalized(typeof(Resources), "OtfTriggerDelayDescription")]
        [DisplayNameLocalized(typeof(Resources), "OtfTriggerDelay")]
        [ReadOnly(true)]
        public float OtfTriggerDelay { get; }

        [DescriptionLocalized(typeof(Resources), "FieldbusJobIdsDescription")]
        [DisplayNameLocalized(typeof(Resources), "FieldbusJobIdsDisplayName")]
        [ReadOnly(true)]
        public string FieldbusJobIds { get; }

        /// <summary>
        /// SignalMonitorData is the one non-list property left editable, through
        /// SignalMonitorJobDataEditor.
        /// </summary>
        [Editor(typeof(SignalMonitorJobDataEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "SignalMonitorJobDataDescription")]
        [DisplayNameLocalized(typeof(Resources), "SignalMonitorJobData")]
        public SignalMonitorJobData SignalMonitorData { get; set; }

        [DescriptionLocalized(typeof(Resources), "RobotTrajectoryFileNameDescription")]
        [DisplayNameLocalized(typeof(Resources), "RobotTrajectoryFileName")]
        [ReadOnly(true)]
        public string RobotTrajectoryFileName { get; }
    }
}
