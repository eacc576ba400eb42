#pragma warning disable CA1303, CA1031

using System.Collections.Generic;
using System.Drawing;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using ScanPackHelper;

namespace DaltaNix.Welding
{
    /// <summary>
    /// class for Job related data
    /// </summary>
    [DisplayNameLocalized(typeof(Resources), "JobData")]
    [System.ComponentModel.TypeConverter(typeof(JobDataConverter))]
    public class JobData
    {
        /// <summary>
        /// Job Name
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "JobName")]
        [System.ComponentModel.ReadOnly(true)]
        public string JobName { get; set; }

        /// <summary>
        /// Job file Name with path
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "JobNameWithPath")]
        [System.ComponentModel.ReadOnly(true)]
        public string JobNameWithPath { get; set; }

        /// <summary>
        /// Job note
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "JobNote")]
        [System.ComponentModel.Editor(
            typeof(EditTextTypeEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        public string JobNote { get; set; }

        /// <summary>
        /// Job Unit
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobInfoUnitDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobInfoUnit")]
        public UserUnits JobUnit { get; set; }

        /// <summary>
        /// Job Type
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "JobTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobType")]
        public JobType JobType { get; set; }

        /// <summary>
        /// Job's Operation
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobOperationDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobOperation")]
        public OperationType JobOperation { get; set; }

        /// <summary>
        /// Job's Laser Preoptimization Flag
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobLaserOptimizationDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobLaserOptimization")]
        public bool LaserOptimization { get; set; }

        /// <summary>
        /// PointAndShoot Init actions
        /// </summary>
        [System.ComponentModel.Editor(
            typeof(ActionCollectionEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobInitPointAndShootActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobInitPointAndShootActions")]
        public List<ActionCollectionBase> InitPointAndShootActions { get; set; }

        /// <summary>
        /// PointAndShoot Loop actions
        /// </summary>
        [System.ComponentModel.Editor(
            typeof(ActionCollectionEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobLoopGroupActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobLoopGroupActions")]
        public List<ActionCollectionBase> LoopGroupActions { get; set; }

        /// <summary>
        /// Actions before scan
        /// </summary>
        [System.ComponentModel.Editor(
            typeof(ActionCollectionEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobPreProcessActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobPreProcessActions")]
        public List<ActionCollectionBase> PreProcessActions { get; set; }

        /// <summary>
        /// Actions after scan
        /// </summary>
        [System.ComponentModel.Editor(
            typeof(ActionCollectionEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "JobPostProcessActionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobPostProcessActions")]
        public List<ActionCollectionBase> PostProcessActions { get; set; }

        /// <summary>
        /// Display the 3D' secanner
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobShowScannerGraphicDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobShowScannerGraphic")]
        public bool ShowScannerGraphic { get; set; }

        /// <summary>
        /// Visibility of the job's 3D' scanner'
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobScannerGraphicVisibilityDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobScannerGraphicVisibility")]
        [System.ComponentModel.Editor(
            typeof(NumericTrackBarTypeEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(CantTypeConverter))]
        [MinMax(1, 100, 1)]
        public int ScannerGraphicVisibility { get; set; }

        /// <summary>
        /// The job's 3D' scanner' color
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DescriptionLocalized(typeof(Resources), "JobScannerGraphicColorDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobScannerGraphicColor")]
        public Color ScannerGraphicColor { get; set; }

        /// <summary>
        /// Override the rotaty's definition in the Motion Configuration
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobRotaryOverrideDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobRotaryOverride")]
        public bool RotaryOverride { get; set; }

        /// <summary>
        /// The radius definition of the rotary if it's diferent from the
        /// one in the Motion Configuration
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobRotaryRadiusDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobRotaryRadius")]
        public double RotaryRadius { get; set; }

        /// <summary>
        /// The width to the vector of rotation if it's diferent from the
        /// one in the Motion Configuration
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobRotaryWidthDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobRotaryWidth")]
        public double RotaryWidth { get; set; }

        /// <summary>
        /// If true, wait for a response from the application connected
        /// at the specified ipAddress and port after sending scan data
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobDataProcessingDataHandshakeDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobDataProcessingDataHandshake")]
        public bool ProcessingDataHandshake { get; set; }

        /// <summary>
        /// The ip address of the application connecting to receive scan data.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobDataProcessingDataHandshakeIPAddressDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobDataProcessingDataHandshakeIPAddress")]
        public string ProcessingDataHandshakeIPAddress { get; set; }

        /// <summary>
        /// The port used by the user to send DATA READY to EVRARIA and receive DATA COMPLETE from EVRARIA
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "JobDataProcessingDataHandshakePortDescription")]
        [DisplayNameLocalized(typeof(Resources), "JobDataProcessingDataHandshakePort")]
        public int ProcessingDataHandshakePort { get; set; }

        /// <summary>
        /// The delay between this job's robot trigger and scanpack beginning.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "OtfTriggerDelayDescription")]
        [DisplayNameLocalized(typeof(Resources), "OtfTriggerDelay")]
        public float OtfTriggerDelay { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the process waits for groups to load on EasyRun
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "WaitForGroupLoadedDescription")]
        [DisplayNameLocalized(typeof(Resources), "WaitForGroupLoaded")]
        public bool WaitForGroupLoaded { get; set; }

        /// <summary>
        /// Gets or sets the fieldbus Scanpack Job Ids
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "FieldbusJobIdsDescription")]
        [DisplayNameLocalized(typeof(Resources), "FieldbusJobIdsDisplayName")]
        [System.ComponentModel.ReadOnly(true)]
        public string FieldbusJobIds { get; set; }

        /// <summary>
        /// Gets or sets the SignalMonitor job data
        /// </summary>
        [System.ComponentModel.Editor(
            typeof(SignalMonitorJobDataEditor),
            typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "SignalMonitorJobDataDescription")]
        [DisplayNameLocalized(typeof(Resources), "SignalMonitorJobData")]
        public SignalMonitorJobData SignalMonitorData { get; set; }

        /// <summary>
        /// Gets or sets the file name of the simulated trajectory for the job
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [DescriptionLocalized(typeof(Resources), "RobotTrajectoryFileNameDescription")]
        [DisplayNameLocalized(typeof(Resources), "RobotTrajectoryFileName")]
        public string RobotTrajectoryFileName { get; set; }
    }
}
