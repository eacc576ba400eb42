using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DaltaNix.LDD;
using DaltaNix.Shapes;
using devDept.Geometry;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// State the whole program shares: limits, settings copied from the configuration when it is
    /// loaded, and the state of the running job.
    /// </summary>
    public static class Globals
    {
        public const int MAX_REGISTERS = 100;
        public const int MAX_TRANSFORMS = 10;
        /// <summary>
        /// The largest camera field of view (in the job's unit) taken as real.
        /// </summary>
        public const int MAX_FOV = 100;

        public static bool EnableAMB;
        public static bool MonitorEnable;
        public static bool FieldbusEnable;
        public static bool EnableProcessingWindowAnimations;
        public static bool EnableEngineeringUnits;
        public static bool LDDEnable;
        public static bool ZSenseEnable;
        public static bool HardwareTriggerEnabled;
        public static Keys SecretHotKey;

        /// <summary>
        /// The scan head type the scanner reports.
        /// </summary>
        public static uint HeadType;

        public static double CurrentExposureTime;
        public static double CurrentDigitalGain;

        public static bool WeldingInProgress;
        public static bool ScanCameraViewInProgress;

        /// <summary>
        /// The named welding parameter sets; a job's shapes start from a copy of one.
        /// </summary>
        public static Dictionary<string, WeldingData> WeldParameters = new Dictionary<string, WeldingData>();

        /// <summary>
        /// When set, shapes are processed with these parameters instead of their own.
        /// </summary>
        public static WeldingData OverrideWeldingData;

        /// <summary>
        /// The offset pose applied in fast mode, changed step by step while processing.
        /// </summary>
        public static WeldShapePose FastModeXFormPose;

        public static Dictionary<string, Point3D> PointsClipboard = new Dictionary<string, Point3D>();

        public static Point3D visionDetectionParkatOld;

        /// <summary>
        /// The LDD recording of the running sequence.
        /// </summary>
        public static SequenceData SequenceData = new SequenceData();
        public static int SequenceCoordinateId;

        /// <summary>
        /// Set while the signal monitor training file is being written; the welding window waits
        /// on it.
        /// </summary>
        public static ManualResetEvent trainingCSVCompleteEvent;

        /// <summary>
        /// The settings of measurement points (points where no laser welds).
        /// </summary>
        public static LaserPointParameters LaserPointParameters = new LaserPointParameters();
    }

    public class LaserPointParameters
    {
        /// <summary>
        /// The speed of the moves between measurement points, in percent.
        /// </summary>
        public double Rate { get; set; } = 50;
    }
}
