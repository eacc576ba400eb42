/*
 * Provides the abstract base for weld shapes. It holds the property-grid settings every shape
 * shares, builds an Eyeshot block from a subclass's Draw or DrawLines geometry, places it, and
 * converts it into LineSegment lists with matching per-segment energy offsets for the scan head.
 * ToBlockReference drives the pipeline: AdjustDimension clamps settings, the block is built,
 * filled and sorted, ApplyPosesBlockReference places it and refreshes Defocus, and ResizeLines
 * splits lines by MaxLength before UpdatePoints resizes the offset lists. ToLineSegments,
 * SetScanPack, UpdateFirstAndLastEntityColor and Dispose read the stored blockReference, so they
 * depend on ToBlockReference having run first. Static settings and events are shared by every
 * shape instance.
 */
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Linq;
using ScanPackHelper;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Runtime.Serialization;
using DaltaNix.Helpers.UITypeEditors;
using DaltaNix.Units;
using Color = System.Drawing.Color;
using Entities = devDept.Eyeshot.Entities;
using Line = devDept.Eyeshot.Entities.Line;
using Point = IpgMarkingGraphicsLibrary.Point;
using Vector = IpgMarkingGraphicsLibrary.Vector;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// Only members without NonSerialized travel with a serialized shape. The NonSerialized fields
    /// below hold runtime results that ToBlockReference, ToLineSegments and UpdatePoints recompute.
    /// </summary>
    [Serializable]
    [DescriptionLocalized(typeof(Resources), "WeldShapesBaseDescription")]
    [DisplayNameLocalized(typeof(Resources), "WeldShapesBase", false)]
    [TypeConverter(typeof(WeldShapesBaseConverter))]
    public abstract class WeldShapesBase : ICloneable
    {
        [NonSerialized]
        public bool Failed;

        /// <summary>
        /// When Draw returns null and both this and ImagePoints are set, ToBlockReference adds this
        /// bitmap as a single Picture entity instead of building lines or points.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public Bitmap ImageBitmap;
        /// <summary>
        /// Each entry becomes a zero-length LineSegment (a single spot) in ToLineSegments when the
        /// block holds a Picture. ImageShape cycle time counts these entries. While it is set,
        /// point shapes keep their current marking pitch.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public List<Point3D> ImagePoints;
        /// <summary>
        /// Energy offsets in the same order as the segments ToLineSegments returns. With
        /// VectorOptimization off it is the very same list object as EnergyOffset; with it on,
        /// SortLineSegments fills it with a reordered copy.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public List<int> EnergyOffsetVectorOptimized = new List<int>();
        /// <summary>
        /// Ring counterpart of EnergyOffsetVectorOptimized; both branches that set it run only when
        /// Globals.EnableAMB is true.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public List<int> RingEnergyOffsetVectorOptimized = new List<int>();
        /// <summary>
        /// Reset to -1 on every ToBlockReference call, so -1 marks that no scan-pack start time has
        /// been recorded for the current geometry.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public double ScanPackStartTime = -1;
        [NonSerialized]
        [Browsable(false)]
        public double ScanPackEndTime = -1;
        [NonSerialized]
        [Browsable(false)]
        public double AOExecutionTime = -1;

        /// <summary>
        /// In the DrawLines branch of ToBlockReference, each entry's welding segments are stamped
        /// at every shape point: as dots for point operating modes, otherwise as lines.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public List<FillData> FillData = new List<FillData>();
        [NonSerialized]
        [Browsable(false)]
        public List<Entity> transformedShapesEntities = new List<Entity>();
        /// <summary>
        /// Shape vertices in block coordinates. ToBlockReference fills it from Draw or from the
        /// start of each split line. UpdatePoints then replaces it with the vertices of every
        /// selectable block entity. Its count feeds the point cycle-time estimate.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public List<Point3D> Points = new List<Point3D>();
        /// <summary>
        /// Width and height given to the Picture entity; the picture is shifted by half of each so
        /// the image is centred on the block origin.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public System.Drawing.SizeF ImageSize = new Size();
        /// <summary>
        /// Filled by UpdatePoints only when Reflow is on; ReflowEnergyOffset is kept at the same
        /// length as this list.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public List<LineSegment> ReflowLineSegments = new List<LineSegment>();

        /// <summary>
        /// Set by ToBlockReference and posed by ApplyPosesBlockReference. Its Transformation maps
        /// block vertices to world coordinates in ToLineSegments, and Dispose and
        /// UpdateFirstAndLastEntityColor dereference it.
        /// </summary>
        protected Entities.BlockReference blockReference;

        /// <summary>
        /// The Old lists remember the offset list produced by the previous UpdatePoints. If that
        /// earlier list was non-empty and the new segment count differs, the live list is replaced
        /// by zeros. Otherwise the live list is replaced only when its own length differs.
        /// </summary>
        protected List<int> OldEnergyOffset;
        protected List<int> ReflowOldEnergyOffset;
        protected List<int> OldRingEnergyOffset;


        /// <summary>
        /// Placeholder written to Defocus when no defocus can be computed: a null trajectory, a
        /// missing group trajectory pose, or an ArgumentException from DefocusHelper.
        /// </summary>
        private const string INVALID_DEFOCUS = "---";

        /// <summary>
        /// Static backing delegate for WeldShapeMessage, so every shape instance reports through
        /// the same subscribers. FireParameterAdjustedMessage and FireShapeErrorMessage raise it
        /// through EventHelper.SyncFire.
        /// </summary>
        protected static GenericDelegate<string, ThreeDScanning.EventsMsgType> weldShapeMessage;
        /// <summary>
        /// Public static delegates behind the alignment events below. This class only wraps them in
        /// add/remove accessors; none of its own methods invokes them.
        /// </summary>
        public static GenericDelegate<Point3D, float, float, bool, string> weldShapeAlignmentPointSelected;
        public static GenericDelegate<string> weldShapeAlignmentPointEdited;
        public static GenericDelegate<string> weldShapeAlignmentPointSelectionClear;
        public static GenericDelegate<string> weldShapeAlignmentPointEditingDone;

        /// <summary>
        /// Shape name.
        /// </summary>
        [Browsable(false)]
        public abstract string Name { get; }
        /// <summary>
        /// Shape description.
        /// </summary>
        [Browsable(false)]
        public abstract string DisplayName { get; }
        /// <summary>
        /// Image representing this shape.
        /// </summary>
        [Browsable(false)]
        public abstract System.Drawing.Bitmap IconImage { get; }
        /// <summary>
        /// Welding mode.
        /// </summary>
        [Browsable(false)]
        public abstract OperatingMode OperatingMode { get; }
        /// <summary>
        /// key to activate this shape.
        /// </summary>
        [Browsable(false)]
        public abstract Keys ShortcutKeys { get; }

        /// <summary>
        /// Is the robot connected.
        /// </summary>
        public static bool RobotPresent { get; set; }

        /// <summary>
        /// The type of job for execution
        /// </summary>
        public static JobType JobType { get; set; }

        /// <summary>
        /// Is the camera in the world view.
        /// </summary>
        public static bool WorldView { get; set; }

        /// <summary>
        /// Go or simulate the job.
        /// </summary>
        public static OperationType JobOperation { get; set; }

        /// <summary>
        /// Static backing store for JobUnit; assigning it directly would skip the converter update
        /// done in the setter.
        /// </summary>
        private static ScanPackHelper.UserUnits jobUnit;
        /// <summary>
        /// Shared by all shapes. The setter also passes the unit to
        /// Point3DTypeCenterTruncatingConverter so that Center values are shown in the same unit.
        /// </summary>
        public static ScanPackHelper.UserUnits JobUnit
        {
            get
            {
                return jobUnit;
            }
            set
            {
                jobUnit = value;
                Point3DTypeCenterTruncatingConverter.SetJobUnit(value);
            }
        }

        /// <summary>
        /// Short unit suffix used in the MaxLength adjustment message; any unit not listed falls
        /// back to "mm".
        /// </summary>
        public static string GetJobUnit()
        {
            switch (JobUnit)
            {
                case ScanPackHelper.UserUnits.Meter:
                    return "m";

                case ScanPackHelper.UserUnits.Inches:
                    return "in";

                case ScanPackHelper.UserUnits.mm:
                    return "mm";

                case ScanPackHelper.UserUnits.Micron:
                    return "µm";

                default:
                    return "mm";
            }
        }

        /// <summary>
        /// When true, ToLineSegments emits only the rectangle of the block's bounding box instead
        /// of the shape geometry.
        /// </summary>
        public static bool BoxOnly { get; set; }

        public static bool IsImage { get; set; }

        /// <summary>
        /// When true, ToBlockReference draws points at size 5 instead of 3 and in the alignment
        /// colour. XmlIgnore keeps it out of XML output.
        /// </summary>
        private bool isAlignment = false;
        /// <summary>
        /// Whether or not this is an alignment shape
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool IsAlignment
        {
            get { return isAlignment; }
            set { isAlignment = value; }
        }

        /// <summary>
        /// The maximum length for per line segment.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "MaxLengthDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "MaxLength", true)]
        [TypeConverter(typeof(LocalizedUnitConverter))]
        public double MaxLength { get; set; }

        /// <summary>
        /// Weld the shape.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.WeldUITypeEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "WeldDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "Weld", false)]
        public bool Weld { get; set; }
        /// <summary>
        /// Lock the shape.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.LockedUITypeEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "LockedDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "Locked", false)]
        public bool Locked { get; set; }

        /// <summary>
        /// Recomputed by every ToLineSegments call as a sum of XY distances, with Z ignored. The
        /// vector cycle-time estimate divides it by the weld velocity.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        [DescriptionLocalized(typeof(Resources), "WeldLengthDescription")]
        [DisplayNameLocalized(typeof(Resources), "WeldLength", false)]
        public double WeldLength { get; set; }

        /// <summary>
        /// When on, ResizeLines bends the block's lines around a circle of WrapCircleRadius with
        /// WrapCircleText. TextShape and HersheyTextShape are excluded.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "WrapCircleDescription")]
        [DisplayNameLocalized(typeof(Resources), "WrapCircle", false)]
        public bool WrapCircle { get; set; }

        /// <summary>
        /// Base radius of the wrap circle; a line point's Y value is added to it to get that
        /// point's distance from the circle centre. The constructor defaults it to 10.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "WrapCircleRadiusDescription")]
        [DisplayNameLocalized(typeof(Resources), "WrapCircleRadius", false)]
        public double WrapCircleRadius { get; set; }

        /// <summary>
        /// Calculated defocus.
        /// </summary>
        [IgnoreDataMember]
        [ReadOnly(true)]
        [DescriptionLocalized(typeof(Resources), "DefocusDescription")]
        [DisplayNameLocalized(typeof(Resources), "Defocus", false)]
        public String Defocus { get; set; }

        [DescriptionLocalized(typeof(Resources), "FocusOffsetDescription")]
        [DisplayNameLocalized(typeof(Resources), "FocusOffset", false)]
        public float FocusOffset { get; set; }

        /// <summary>
        /// Applied first in ApplyPosesBlockReference: the block is moved to this centre and rotated
        /// about it. ConvertDimension rescales its centre on a unit change.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "ObjectPoseDescription")]
        [DisplayNameLocalized(typeof(Resources), "ObjectPose", false)]
        public WeldShapePose ObjectPose { get; set; }
        /// <summary>
        /// Applied last in ApplyPosesBlockReference, and only for OnTheFly jobs or when WorldView
        /// is set.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "GlobalPoseDescription")]
        [DisplayNameLocalized(typeof(Resources), "GlobalPose", false)]
        public WeldShapePose GlobalPose { get; set; }

        /// <summary>
        /// Center
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Point3DTypeCenterTruncatingConverter))]
        [DescriptionLocalized(typeof(Resources), "CenterDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "Center", false)]
        [Browsable(false)]
        public Point3D Center { get; set; }

        /// <summary>
        /// Rotation.
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Point3DTypeRotationTruncatingConverter))]
        [DescriptionLocalized(typeof(Resources), "RotationDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "Rotation", false)]
        [Browsable(false)]
        public Point3D Rotation { get; set; }

        /// <summary>
        /// Only tested in ApplyPosesBlockReference to tell which older pose layout to rebuild when
        /// ObjectPose and GlobalPose are both null.
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Point3DTypeConverter))]
        [DescriptionLocalized(typeof(Resources), "LocalRotationDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "LocalRotation", false)]
        [Browsable(false)]
        public Point3D LocalRotation { get; set; }


        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "ApplyOffsetsDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "ApplyOffsets", false)]
        public bool ApplyOffsets { get; set; }
        [DescriptionLocalized(typeof(Resources), "OffsetsDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "Offsets", false)]
        [Editor(typeof(EVRARIACollectionEditor), typeof(UITypeEditor))]
        public List<OffsetSelector> Offsets { get; set; }


        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "ApplyTransformDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "ApplyTransform", false)]
        public bool ApplyTransform { get; set; }

        [TypeConverter(typeof(DaltaNix.Helpers.TransformsConverter))]
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.TransformsEditor), typeof(UITypeEditor))]

        [DisplayNameLocalized(typeof(Resources), "Transforms", false)]
        public int VariableTransform { get; set; }

        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "OffsetXDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetX", false)]
        public bool OffsetX { get; set; }
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "OffsetXRegisterDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetXRegister", false)]
        public int OffsetXRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables OffsetXRegister { get; set; }

        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "OffsetYDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetY", false)]
        public bool OffsetY { get; set; }
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "OffsetYRegisterDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetYRegister", false)]
        public int OffsetYRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables OffsetYRegister { get; set; }

        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "OffsetZDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetZ", false)]
        public bool OffsetZ { get; set; }
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "OffsetZRegisterDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetZRegister", false)]
        public int OffsetZRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables OffsetZRegister { get; set; }

        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "OffsetRotationDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetRotation", false)]
        public bool OffsetRotation { get; set; }
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "OffsetRotationRegisterDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "OffsetRotationRegister", false)]
        public int OffsetRotationRegisterRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables OffsetRotationRegister { get; set; }

        /// <summary>
        /// When on, AdjustDimension copies Scale.X into Scale.Y before drawing and reports the
        /// adjustment.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "AspectRatioDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "AspectRatio", false)]
        public bool AspectRatio { get; set; }

        /// <summary>
        /// Scale.
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Point3DTypeConverter))]
        [DescriptionLocalized(typeof(Resources), "ScaleDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "Scale", false)]
        public Point3D Scale { get; set; }

        /// <summary>
        /// Reverse shape.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.ReverseUITypeEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "RevereseDescription")]
        [DisplayNameLocalized(typeof(Resources), "Reverse", false)]
        public bool Reverse { get; set; }

        /// <summary>
        /// Loop this shape.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "LoopDescription")]
        [DisplayNameLocalized(typeof(Resources), "Loop", false)]
        public int Loop { get; set; }

        /// <summary>
        /// on / off.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "FillDescription")]
        [DisplayNameLocalized(typeof(Resources), "Fill", false)]
        public bool Fill { get; set; }
        /// <summary>
        /// The main fill options.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "FillOptionsDescription")]
        [DisplayNameLocalized(typeof(Resources), "FillOptions", false)]
        public FillOptions FillOptions { get; set; }
        /// <summary>
        /// More fill options.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "MoreFillsDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "MoreFills", false)]
        [Editor(typeof(EVRARIACollectionEditor), typeof(UITypeEditor))]
        public List<FillOptions> MoreFills { get; set; }

        /// <summary>
        /// When on, ToBlockReference rebuilds the block from SortLines after any fill, in the order
        /// chosen by SortType.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "WeldShapesBaseSortDescription")]
        [DisplayNameLocalized(typeof(Resources), "WeldShapesBaseSort", false)]
        public bool Sort { get; set; }
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), "WeldShapesBaseSortTypeDescription")]
        [DisplayNameLocalized(typeof(Resources), "WeldShapesBaseSortType", false)]
        public SortType SortType { get; set; }

        /// <summary>
        /// When on, ToLineSegments chains segments nearest-first through SortLineSegments and
        /// reorders the energy offsets to match.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "VectorOptimizationDescription")]
        [DisplayNameLocalized(typeof(Resources), "VectorOptimization", false)]
        public bool VectorOptimization { get; set; }

        /// <summary>
        /// The shape's id.
        /// </summary>
        [Browsable(false)]
        public String Id { get; set; }
        [DescriptionLocalized(typeof(Resources), "ShapeDelayDescription")]
        [DisplayNameLocalized(typeof(Resources), "ShapeDelay", false)]
        public float Delay { get; set; }
        /// <summary>
        /// Welding data for the shape.
        /// </summary>
        [TypeConverter(typeof(WeldingDataConverter))]
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.WeldingDataEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "WeldingDataDescription")]
        [DisplayNameLocalized(typeof(Resources), "WeldingData", false)]
        public WeldingData WeldingData { get; set; }

        /// <summary>
        /// When on, UpdatePoints builds ReflowLineSegments from the current line segments and
        /// resizes ReflowEnergyOffset to match.
        /// </summary>
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [DescriptionLocalized(typeof(Resources), "ReflowDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "Reflow", false)]
        [Browsable(false)]
        public bool Reflow { get; set; }
        /// <summary>
        /// Passed with ReflowZ to WeldingData.GetReflowLineSegments when UpdatePoints builds the
        /// reflow segments.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "ReflowLengthDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "ReflowLength", false)]
        public double ReflowLength { get; set; }
        [DescriptionLocalized(typeof(Resources), "ReflowWobbleAmplitudeDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "ReflowWobbleAmplitude", false)]
        public float ReflowWobbleAmplitude { get; set; }
        [DescriptionLocalized(typeof(Resources), "ReflowZDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "ReflowZ", false)]
        public float ReflowZ { get; set; }
        [DescriptionLocalized(typeof(Resources), "ReflowPowerDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Resources), "ReflowPower", false)]
        public float ReflowPower { get; set; }
       
        /// <summary>
        /// One entry per reflow segment. It is zero-filled by the same length rule UpdatePoints
        /// uses for EnergyOffset.
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.EnergyOffsetEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "ReflowEnergyOffset", false)]
        [DescriptionLocalized(typeof(Resources), "ReflowEnergyOffsetDescription")]
        public List<int> ReflowEnergyOffset { get; set; }

        /// <summary>
        /// One offset per vector segment: each selectable entity contributes its vertex count minus
        /// one. UpdatePoints keeps the length in step, and SortLineSegments reads entries by
        /// original segment index, using 0 for any index past the end.
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.EnergyOffsetEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "EnergyOffset", false)]
        [DescriptionLocalized(typeof(Resources), "EnergyOffsetDescription")]
        public List<int> EnergyOffset { get; set; }


        /// <summary>
        /// Ring-beam counterpart of EnergyOffset. UpdatePoints resizes it only when
        /// Globals.EnableAMB is true and the list is not null.
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.EnergyOffsetEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "RingEnergyOffset", false)]
        [DescriptionLocalized(typeof(Resources), "RingEnergyOffsetDescription")]
        public List<int> RingEnergyOffset { get; set; }

        [DisplayNameLocalized(typeof(Resources), "PointEnergyTableCount", false)]
        [DescriptionLocalized(typeof(Resources), "PointEnergyTableCountDescription")]
        public int PointEnergyTableCount { get; set; }

        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.PointEnergyTableEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "PointEnergyTable", false)]
        [DescriptionLocalized(typeof(Resources), "PointEnergyTableDescription")]
        public List<int> PointEnergyTable { get; set; }

        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.PointEnergyTableEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "PointRingEnergyTable", false)]
        [DescriptionLocalized(typeof(Resources), "PointRingEnergyTableDescription")]
        public List<int> PointRingEnergyTable { get; set; }

        /// <summary>
        /// ApplyPosesBlockReference creates it when null. ConvertDimension reads GroupData.Pose
        /// without a null check, so a unit change expects GroupData to exist.
        /// </summary>
        [TypeConverter(typeof(GroupDataConverter))]
        [Browsable(false)]
        public virtual GroupData GroupData { get; set; }

        /// <summary>
        /// Defaults to true for every shape; subclasses may override it to opt out.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public virtual bool ContributesStoredJobsOutput { get { return true; } }

        /// <summary>
        /// Defaults give identity scale, origin poses, one loop and welding on. The Old offset
        /// lists start null so the first UpdatePoints accepts whatever offset lengths were loaded.
        /// </summary>
        public WeldShapesBase()
        {
            Center = Point3D.Origin;
            Scale = new Point3D(1, 1, 1);
            Rotation = Point3D.Origin;
            LocalRotation = Point3D.Origin;

            Loop = 1;
            Weld = true;

            WeldingData = new WeldingData();
            EnergyOffset = new List<int>();
            OldEnergyOffset = null;

            RingEnergyOffset = new List<int>();
            OldRingEnergyOffset = null;
            ReflowOldEnergyOffset = null;

            Fill = false;
            FillOptions = new FillOptions();
            MoreFills = new List<FillOptions>();

            ApplyOffsets = false;
            ApplyTransform = false;
            OffsetX = false;
            OffsetY = false;
            OffsetZ = false;

            GlobalPose = new WeldShapePose();
            ObjectPose = new WeldShapePose();

            Offsets = new List<OffsetSelector>();

            Reflow = false;
            ReflowLength = 0;
            ReflowEnergyOffset = new List<int>();

            PointEnergyTable = new List<int>();
            PointRingEnergyTable = new List<int>();

            Delay = 0;

            WrapCircle = false;
            WrapCircleRadius = 10;

            IsAlignment = false;
        }

        /// <summary>
        /// Static events wrap the static delegates, so one subscription covers every shape. A
        /// subscriber stays referenced until it is removed.
        /// </summary>
        public static event GenericDelegate<string, ThreeDScanning.EventsMsgType> WeldShapeMessage
        {
            add { weldShapeMessage += value; }
            remove { weldShapeMessage -= value; }
        }

        public static event GenericDelegate<Point3D, float, float, bool, string> WeldShapeAlignmentPointSelected
        {
            add { weldShapeAlignmentPointSelected += value; }
            remove { weldShapeAlignmentPointSelected -= value; }
        }

        public static event GenericDelegate<string> WeldShapeAlignmentPointEdited
        {
            add { weldShapeAlignmentPointEdited += value; }
            remove { weldShapeAlignmentPointEdited -= value; }
        }

        /// <summary>
        /// This event adds to and removes from the weldShapeAlignmentPointSelectionClear delegate
        /// despite its shorter name.
        /// </summary>
        public static event GenericDelegate<string> WeldShapePointSelectionClear
        {
            add { weldShapeAlignmentPointSelectionClear += value; }
            remove { weldShapeAlignmentPointSelectionClear -= value; }
        }

        public static event GenericDelegate<string> WeldShapeAlignmentPointEditingDone
        {
            add { weldShapeAlignmentPointEditingDone += value; }
            remove { weldShapeAlignmentPointEditingDone -= value; }
        }

        /// <summary>
        /// Draws the Shape paths with out any welding parameters associated with them
        /// </summary>
        /// <returns>List of Points.</returns>
        public virtual List<Point3D> Draw()
        {
            // The base returns null. ToBlockReference then uses the image branch or DrawLines, so
            // point-producing shapes override this.
            return null;
        }

        /// <summary>
        /// The base returns null. A shape that reaches the DrawLines branch of ToBlockReference
        /// needs to override this, because that branch clones and iterates the result.
        /// </summary>
        public virtual List<Line> DrawLines()
        {
            return null;
        }

        /// <summary>
        /// Called when the shape is selected.
        /// </summary>
        /// <returns>True if init succeeds.</returns>
        public virtual bool Init()
        {
            // Default succeeds; subclasses that need preparation when selected override it.
            return true;
        }

        /// <summary>
        /// Sets the size of specific shapes based on magnitude.
        /// </summary>
        /// <param name="magnitude"></param>
        public virtual void Resize(float magnitude)
        {
        }

        /// <summary>
        /// Convert MaxLength dimension when the user changes the units.
        /// </summary>
        /// <param name="OldUnit"></param>
        /// <param name="Unit"></param>
        public virtual void ConvertDimension(ScanPackHelper.UserUnits OldUnit, ScanPackHelper.UserUnits Unit)
        {
            // Only lengths are converted: MaxLength, the three centres, welding data and fill
            // pitch and beam diameter. Scale factors and rotation angles are unit-free and left
            // alone.
            MaxLength = DimensionConverter.ConvertDimension(OldUnit, MaxLength, Unit);

            Center.X = DimensionConverter.ConvertDimension(OldUnit, Center.X, Unit);
            Center.Y = DimensionConverter.ConvertDimension(OldUnit, Center.Y, Unit);
            Center.Z = DimensionConverter.ConvertDimension(OldUnit, Center.Z, Unit);

            GlobalPose.Center.X = DimensionConverter.ConvertDimension(OldUnit, GlobalPose.Center.X, Unit);
            GlobalPose.Center.Y = DimensionConverter.ConvertDimension(OldUnit, GlobalPose.Center.Y, Unit);
            GlobalPose.Center.Z = DimensionConverter.ConvertDimension(OldUnit, GlobalPose.Center.Z, Unit);

            ObjectPose.Center.X = DimensionConverter.ConvertDimension(OldUnit, ObjectPose.Center.X, Unit);
            ObjectPose.Center.Y = DimensionConverter.ConvertDimension(OldUnit, ObjectPose.Center.Y, Unit);
            ObjectPose.Center.Z = DimensionConverter.ConvertDimension(OldUnit, ObjectPose.Center.Z, Unit);

            GroupData.Pose.Center.X = DimensionConverter.ConvertDimension(OldUnit, GroupData.Pose.Center.X, Unit);
            GroupData.Pose.Center.Y = DimensionConverter.ConvertDimension(OldUnit, GroupData.Pose.Center.Y, Unit);
            GroupData.Pose.Center.Z = DimensionConverter.ConvertDimension(OldUnit, GroupData.Pose.Center.Z, Unit);

            WeldingData.ConvertDimension(OldUnit, Unit);

            // MoreFills is converted only inside this block, so a null FillOptions also leaves the
            // extra fills unconverted.
            if (FillOptions != null)
            {
                FillOptions.FillPitch = DimensionConverter.ConvertDimension(OldUnit, FillOptions.FillPitch, Unit);
                FillOptions.BeamDiameter = DimensionConverter.ConvertDimension(OldUnit, FillOptions.BeamDiameter, Unit);
                MoreFills.ForEach(f =>
                {
                    f.FillPitch = DimensionConverter.ConvertDimension(OldUnit, f.FillPitch, Unit);
                    f.BeamDiameter = DimensionConverter.ConvertDimension(OldUnit, f.BeamDiameter, Unit);
                });
            }

            OldUnit = Unit;
        }

        public virtual Entities.BlockReference ToBlockReference(string blockName, ViewportLayout viewportLayout, Color entityColor, Color alignmentEntityColor)
        {
            // Points is cleared first so a null from Draw routes the build to the image or
            // DrawLines branch instead of reusing old points.
            Points = null;

            // AdjustDimension runs before Draw so the geometry uses the clamped Scale, Loop,
            // MaxLength and pulse settings.
            AdjustDimension();

            Points = Draw();

            // An empty name gets a fresh GUID, so each such call creates a new block instead of
            // replacing an existing one.
            if (string.IsNullOrEmpty(blockName))
                blockName = Guid.NewGuid().ToString();

            Block bl = new Block(Point3D.Origin);
            // Scan-pack timings belong to the previous geometry and are reset to their -1 "no
            // value" marker.
            ScanPackStartTime = -1;
            ScanPackEndTime = -1;

            if (Points != null)
            {
                // Point-type modes turn each point into a point entity instead of connecting the
                // points with lines.
                if (OperatingMode == OperatingMode.Points || OperatingMode == OperatingMode.PointsMark || OperatingMode == OperatingMode.PointsClean)
                {
                    // Marking data is created on demand because the pitch below is written into
                    // it.
                    if (WeldingData.MarkingData == null)
                        WeldingData.MarkingData = new MarkingWeldingData();
                    // A single point has no spacing, so pitch is 0. With several points the pitch
                    // comes from Utils.FindShortestDistance over Points, except for image shapes,
                    // which keep their pitch.
                    if (Points.Count == 1)
                        WeldingData.MarkingData.Marking.Pitch = 0;
                    else if (Points.Count != 0 && ImageBitmap == null && ImagePoints == null)
                    {
                        WeldingData.MarkingData.Marking.Pitch = (float)Utils.FindShortestDistance(Points);
                    }

                    for (int i = 0; i < Points.Count(); i++)
                    {
                        // Alignment shapes draw larger points (size 5 instead of 3) in their own
                        // colour.
                        Entities.Point point1 = new Entities.Point(new Point3D(Points[i].X, Points[i].Y, Points[i].Z), IsAlignment ? 5 : 3);
                        point1.Color = IsAlignment ? alignmentEntityColor : entityColor;
                        point1.ColorMethod = colorMethodType.byEntity;
                        bl.Entities.Add(point1);
                    }

                    // Alignment object shapes add their outline lines to the block on top of their
                    // points.
                    if(this is AlignmentObjectShape alignment)
                    {
                        var lineEntities = HelperMethods.Clone(alignment.DrawLines()) as List<Line>;
                        bl.Entities.AddRange(lineEntities);
                        lineEntities.Clear();
                    }
                }
                else
                {
                    // ActionControl shapes get no line entities from Points.
                    if (!(this is ActionControl))
                    {
                        List<Entities.Line> tempLines = new List<Entities.Line>();


                        // index2 and temp3d track the start of the current sub-path so that
                        // MultiShape sub-paths are not joined to one another.
                        int index2 = 0;
                        if (Points.Count > 0)
                        {
                            Point3D temp3d = new Point3D(Points[0].X, Points[0].Y, Points[0].Z);
                            for (int i = 0; i < Points.Count() - 1; i++)
                            {
                                // For MultiShape, a point that returns to the sub-path start
                                // closes that sub-path, and the step to the next point is skipped.
                                // For example, points A,B,C,A,D,E give lines A-B, B-C, C-A, D-E
                                // with no A-D line. Matching allows a gap of at most 1e-7.
                                if (this is MultiShape && (i != index2) && (Point3D.Distance(Points[i], temp3d) < 0.0000001))
                                {
                                    index2 = i + 1;
                                    temp3d = Points[i + 1];
                                     continue;
                                }
                                Entities.Line line1 = new Entities.Line(new Point3D(Points[i].X, Points[i].Y, Points[i].Z), new Point3D(Points[i + 1].X, Points[i + 1].Y, Points[i + 1].Z));
                                line1.Color = entityColor;
                                line1.ColorMethod = colorMethodType.byEntity;
                                bl.Entities.Add(line1);
                                tempLines.Add(line1);
                            }
                        }
                        // Scanlines come from FillShapesWithLines over the outline lines. Without
                        // FillOutline only the block is cleared; tempLines still holds the
                        // outline.
                        if (Fill)
                        {
                            var polyLineOut = FillShapesWithLines(tempLines);
                            if (!FillOptions.FillOutline)
                            {
                                bl.Entities.Clear();
                            }
                            polyLineOut.ForEach(scanline =>
                            {
                                Entities.Line scanlineLine = new Entities.Line(scanline[0], scanline[1]);
                                scanlineLine.Color = entityColor;
                                scanlineLine.ColorMethod = colorMethodType.byEntity;
                                tempLines.Add(scanlineLine);
                                bl.Entities.Add(scanlineLine);
                            });

                        }
                        // The block is emptied and rebuilt from SortLines. Every entity here is a
                        // line, so the cast to Line keeps them all.
                        if (Sort)
                        {
                            List<Entities.Line> unsortedLines = new List<Entities.Line>();
                            bl.Entities.ForEach(l =>
                            {
                                unsortedLines.Add(l as Entities.Line);
                            });

                            bl.Entities.Clear();

                            var sortedLines = SortLines(unsortedLines, entityColor);
                            tempLines.Clear();
                            tempLines = (List<Entities.Line>)HelperMethods.Clone(sortedLines);
                            tempLines.ForEach(l =>
                            {
                                bl.Entities.Add(l);
                            });

                            unsortedLines.Clear();
                        }
                    }
                }
            }
            else if (ImageBitmap != null && ImagePoints != null)
            {
                // Image branch: Draw returned null, so the bitmap is shown as one non-selectable,
                // unlit Picture centred on the origin.
                double minX = ImagePoints.Min(p => p.X);
                double maxX = ImagePoints.Max(p => p.X);
                double minY = ImagePoints.Min(p => p.Y);
                double maxY = ImagePoints.Max(p => p.Y);

                Picture picture = new Entities.Picture(Plane.XY, Point3D.Origin, ImageSize.Width, ImageSize.Height, ImageBitmap);
                picture.Accelerated = true;
                picture.DrawEdge = false;
                picture.Selectable = false;
                picture.Lighted = false;
                // A Picture is placed from its corner, so it is shifted by half its size; e.g. a
                // 40 x 20 image spans -20..20 in X and -10..10 in Y.
                picture.Translate(-ImageSize.Width / 2f, -ImageSize.Height / 2f, 0);
                bl.Entities.Add(picture);
            }
            else
            {
                // DrawLines branch: the lines are cloned before they are recoloured, split and
                // added to the block.
                var lines = HelperMethods.Clone(DrawLines()) as List<Entities.Line>;

                bool invertLines = false;
                float padding = 0.001f;
                var invertedLines = new List<Entities.Line>();

                // Only BarcodeShape changes the padding or asks for inversion; other shapes keep
                // padding 0.001, which is only used when inverting.
                if (this is BarcodeShape)
                {
                    BarcodeShape barcode = this as BarcodeShape;
                    if ((this as BarcodeShape).Invert)
                    {
                        invertLines = true;
                    }
                    padding = barcode.InvertPadding;
                }

                // Inversion adds a frame around the code before filling. For example, a bounding
                // box (0,0)-(10,5) with padding 0.5 gives a rectangle (-0.5,-0.5)-(10.5,5.5) at
                // the minimum Z.
                if (invertLines)
                {
                    Point3D min_xyz, max_xyz;
                    CalcMinMax(lines, out min_xyz, out max_xyz);

                    Point3D p1 = new Point3D(min_xyz.X - padding, min_xyz.Y - padding, min_xyz.Z);
                    Point3D p2 = new Point3D(min_xyz.X - padding, max_xyz.Y + padding, min_xyz.Z);
                    Point3D p3 = new Point3D(max_xyz.X + padding, max_xyz.Y + padding, min_xyz.Z);
                    Point3D p4 = new Point3D(max_xyz.X + padding, min_xyz.Y - padding, min_xyz.Z);

                    Size3D size = new Size3D(p1, p4);

                    Entities.Line line1 = new Entities.Line(p1, p2);
                    Entities.Line line2 = new Entities.Line(p2, p3);
                    Entities.Line line3 = new Entities.Line(p3, p4);
                    Entities.Line line4 = new Entities.Line(p4, p1);

                    lines.Add(line1);
                    lines.Add(line2);
                    lines.Add(line3);
                    lines.Add(line4);

                    invertedLines.Add(line1);
                    invertedLines.Add(line2);
                    invertedLines.Add(line3);
                    invertedLines.Add(line4);
                }
                // The fill is skipped for an empty line list. Without FillOutline, lines keeps
                // only the scanlines.
                if (Fill && lines.Count > 0)
                {
                    var polyLineOut2 = FillShapesWithLines(lines);
                    if (!FillOptions.FillOutline) {
                        lines.Clear();
                    }

                    polyLineOut2.ForEach(scanline =>
                    {
                        Entities.Line scanlineLine = new Entities.Line(scanline[0], scanline[1]);
                        scanlineLine.Color = entityColor;
                        scanlineLine.ColorMethod = colorMethodType.byEntity;
                        lines.Add(scanlineLine);
                    });
                    polyLineOut2.Clear();

                    if (!FillOptions.FillOutline)
                    {
                        invertedLines.ForEach(l =>
                        {
                            lines.Remove(l);
                        });
                    }
                }

                // Points is rebuilt here from the start point of each piece, so it holds one point
                // per line piece and no final end point.
                Points = new List<Point3D>();
                lines.ForEach(
                    l =>
                    {
                        // Each line is cut at MaxLength intervals. When SplitBy reports no split,
                        // the line is added whole.
                        var cut = l.GetPointsByLength(MaxLength);

                        ICurve[] splitLines;
                        if (l.SplitBy(cut, out splitLines))
                        {
                            foreach (var line in splitLines)
                            {
                                var newLine = line as Entities.Line;
                                newLine.Color = entityColor;
                                newLine.ColorMethod = colorMethodType.byEntity;
                                bl.Entities.Add(newLine);
                                Points.Add(newLine.StartPoint);
                            }
                        }
                        else
                        {
                            // Unsplit lines take the alignment colour for alignment shapes; split
                            // pieces always take entityColor.
                            l.Color = IsAlignment ? alignmentEntityColor : entityColor;
                            l.ColorMethod = colorMethodType.byEntity;
                            bl.Entities.Add(l);
                            Points.Add(l.StartPoint);
                        }
                    });

                // Each FillData entry is stamped at every point p by offsetting its segments. For
                // example, p=(5,5,0) with a segment end (1,0,0) gives a dot at (6,5,0).
                if (FillData != null)
                {
                    Points.ForEach(p =>
                    {
                        var p2 = new Point3D(p.X, p.Y, p.Z);

                        FillData.ForEach(fd =>
                        {
                            if (fd.OperatingMode == OperatingMode.Points || fd.OperatingMode == OperatingMode.PointsClean || fd.OperatingMode == OperatingMode.PointsMark)
                            {
                                fd.WeldingData.WeldingLineSegments.ForEach(ls =>
                                {
                                    var lastPoint = p2 + new Point3D(ls.End.X, ls.End.Y, ls.End.Z);
                                    Entities.Point point3 = new Entities.Point(lastPoint, 3);
                                    point3.Color = entityColor;
                                    point3.ColorMethod = colorMethodType.byEntity;
                                    // Stamped dots are not selectable, so UpdatePoints leaves
                                    // their vertices out of Points and out of the offset count.
                                    point3.Selectable = false;
                                    bl.Entities.Add(point3);
                                });
                            }
                            else
                            {
                                fd.WeldingData.WeldingLineSegments.ForEach(ls =>
                                {
                                    var p21 = p2 + new Point3D(ls.Start.X, ls.Start.Y, ls.Start.Z);
                                    var p22 = p2 + new Point3D(ls.End.X, ls.End.Y, ls.End.Z);
                                    Entities.Line line = new Entities.Line(p21, p22);
                                    // Stamped lines also go into lines, so Sort below includes
                                    // them.
                                    lines.Add(line);
                                    bl.Entities.Add(line);
                                });
                            }
                        });
                    });
                }
                // The block is rebuilt only from lines, so stamped dot entities do not appear in a
                // sorted block.
                if (Sort)
                {
                    bl.Entities.Clear();
                    var sortedLines = SortLines(lines, entityColor);
                    lines.Clear();
                    lines = (List<Entities.Line>)HelperMethods.Clone(sortedLines);
                    lines.ForEach(l =>
                    {
                        bl.Entities.Add(l);
                    });
                }
                // Clearing the local list leaves the entities already added to the block in place.
                lines.Clear();
            }

            // An existing block with the same name is replaced, so redrawing a shape under its
            // name updates it.
            if (viewportLayout.Blocks.ContainsKey(blockName))
                viewportLayout.Blocks.Remove(blockName);
            viewportLayout.Blocks.Add(blockName, bl);
            // A new reference at the origin with no rotation; all placement is applied afterwards
            // by ApplyPosesBlockReference.
            blockReference = new Entities.BlockReference(Point3D.Origin, blockName, 0);

            ApplyPosesBlockReference();

            // Splitting runs after posing and works on the block's own untransformed entities,
            // then calls UpdatePoints.
            ResizeLines(viewportLayout, blockName, entityColor);

            bl.Description = blockReference.BlockName;
            return blockReference;
        }

        /// <summary>
        /// Chooses the defocus source from the static JobType. OnTheFly passes a null trajectory,
        /// which sets the placeholder. JobType values not listed leave Defocus unchanged.
        /// </summary>
        public void UpdateDefocus()
        {
            switch (JobType)
            {
                default:
                    break;
                case JobType.Default:
                    this.ReCalculateDefocus();
                    break;
                case JobType.PointAndShoot:
                    this.ReCalculateDefocusBasedOnGroup();
                    break;
                case JobType.OnTheFly:
                    this.ReCalculateDefocus(null);
                    break;
            }
        }

        private void UpdateBlockReferenceBoxMinBoxMax(ViewportLayout viewportLayout)
        {
            viewportLayout.Entities.Add(blockReference);
            viewportLayout.Entities.Remove(blockReference);
        }

        /// <summary>
        /// Order matters. First the block is scaled by Scale about the origin, moved to
        /// ObjectPose.Center and rotated about it in X, Y, Z order. Then it is scaled by the group
        /// scale, moved and rotated about the group pivot, and finally the global pose is applied
        /// if enabled. Angles are in degrees. For example, ObjectPose centre (10,0,0) with Z
        /// rotation 90 takes block point (1,0,0) to (11,0,0) and then to (10,1,0).
        /// </summary>
        public void ApplyPosesBlockReference()
        {
            Point3D pivot = GetPivot(blockReference);

            // Fills in poses for shapes without them. With LocalRotation also null, Center and
            // Rotation become the object pose. With LocalRotation set, they become the global pose
            // and the object pose stays at the origin.
            if (LocalRotation == null && ObjectPose == null && GlobalPose == null)
            {
                ObjectPose = new WeldShapePose();
                GlobalPose = new WeldShapePose();
                LocalRotation = Point3D.Origin;
                ObjectPose.Center = Center;
                ObjectPose.Rotation = Rotation;
            }
            else if (ObjectPose == null && GlobalPose == null)
            {
                ObjectPose = new WeldShapePose();
                GlobalPose = new WeldShapePose();
                LocalRotation = Point3D.Origin;
                ObjectPose.Center = Point3D.Origin;
                ObjectPose.Rotation = LocalRotation;
                GlobalPose.Center = Center;
                GlobalPose.Rotation = Rotation;
            }

            if (GroupData == null)
                GroupData = new GroupData();

            if (GroupData.WorldViewPose == null)
                GroupData.WorldViewPose = new WeldShapePose();

            // A scale equal to Point3D.Origin counts as unset and becomes (1,1,1), since a zero
            // scale would collapse the block.
            if(GroupData.Scale == Point3D.Origin)
            {
                GroupData.Scale = new Point3D(1, 1, 1);
            }

            if(Scale == Point3D.Origin)
            {
                Scale = new Point3D(1, 1, 1);
            }

            // Transform the pose from Shape coords to Base
            blockReference.Scale(Scale.X, Scale.Y, Scale.Z);
            pivot = new Point3D(ObjectPose.Center.X, ObjectPose.Center.Y, ObjectPose.Center.Z);
            blockReference.Translate(ObjectPose.Center.X, ObjectPose.Center.Y, ObjectPose.Center.Z);
            blockReference.Rotate(ObjectPose.Rotation.X * System.Math.PI / 180, Vector3D.AxisX, pivot);
            blockReference.Rotate(ObjectPose.Rotation.Y * System.Math.PI / 180, Vector3D.AxisY, pivot);
            blockReference.Rotate(ObjectPose.Rotation.Z * System.Math.PI / 180, Vector3D.AxisZ, pivot);

            // Transform from Base coords to Global
            blockReference.Scale(GroupData.Scale.X, GroupData.Scale.Y, GroupData.Scale.Z);

            // get pivot after scaling (scaling applied local to shape on why its after)
            pivot = GetGroupPivotPoint();

            // Transform Group Coords to Global
            blockReference.Translate(GroupData.Pose.Center.X, GroupData.Pose.Center.Y, GroupData.Pose.Center.Z);
            blockReference.Rotate(GroupData.Pose.Rotation.X * System.Math.PI / 180, Vector3D.AxisX, pivot);
            blockReference.Rotate(GroupData.Pose.Rotation.Y * System.Math.PI / 180, Vector3D.AxisY, pivot);
            blockReference.Rotate(GroupData.Pose.Rotation.Z * System.Math.PI / 180, Vector3D.AxisZ, pivot);

            // Apply W SOP
            if ((JobType == JobType.OnTheFly) || WorldView)
            {
                blockReference.Translate(GlobalPose.Center.X, GlobalPose.Center.Y, GlobalPose.Center.Z);
                pivot = new Point3D(GlobalPose.Center.X, GlobalPose.Center.Y, GlobalPose.Center.Z);
                blockReference.Rotate(GlobalPose.Rotation.X * System.Math.PI / 180, Vector3D.AxisX, pivot);
                blockReference.Rotate(GlobalPose.Rotation.Y * System.Math.PI / 180, Vector3D.AxisY, pivot);
                blockReference.Rotate(GlobalPose.Rotation.Z * System.Math.PI / 180, Vector3D.AxisZ, pivot);
            }

            // Defocus is refreshed after every transform has been applied.
            this.UpdateDefocus();
        }

        /// <summary>
        /// The group rotation pivot is the group centre, shifted in PointAndShoot jobs by the
        /// simulated trajectory pose when one exists. For example, centre (100,0,0) plus pose
        /// (5,5,0) gives a pivot at (105,5,0).
        /// </summary>
        private Point3D GetGroupPivotPoint()
        {
            double offsetX = GroupData.Pose.Center.X;
            double offsetY = GroupData.Pose.Center.Y;
            double offsetZ = GroupData.Pose.Center.Z;

            if ((JobType == JobType.PointAndShoot) && (GroupData.SimulatedTrajectoryPoint != null))
            {
                offsetX += GroupData.SimulatedTrajectoryPoint.Pose.X;
                offsetY += GroupData.SimulatedTrajectoryPoint.Pose.Y;
                offsetZ += GroupData.SimulatedTrajectoryPoint.Pose.Z;
            }

            return new Point3D(offsetX, offsetY, offsetZ);
        }
        
        public void ReCalculateDefocus()
        {
            // Default jobs compute defocus from the shape alone.
            var newDefocus = DefocusHelper.CalculateDefocusAmount(this);
            Defocus = newDefocus.ToString();
        }

        public void ReCalculateDefocusBasedOnGroup()
        {
            // Every link down to the trajectory pose is checked, so a missing group or trajectory
            // point gives the placeholder instead of an exception.
            if (this.GroupData != null && this.GroupData.SimulatedTrajectoryPoint != null && this.GroupData.SimulatedTrajectoryPoint.Pose != null)
            {
                var newDefocus = DefocusHelper.CalculateDefocusAmount(this, this.GroupData.SimulatedTrajectoryPoint.Pose);
                Defocus = newDefocus.ToString();
            } 
            else
            {
                Defocus = WeldShapesBase.INVALID_DEFOCUS;
            }
        }

        public void ReCalculateDefocus(List<RobotTrajectoryEntry> robotTrajectory)
        {
            // Only ArgumentException from DefocusHelper becomes the placeholder; any other
            // exception reaches the caller.
            try
            {
                if(robotTrajectory == null)
                {
                    Defocus = WeldShapesBase.INVALID_DEFOCUS;
                }
                else
                {
                    var newDefocus = DefocusHelper.CalculateDefocusAmount(this, robotTrajectory);
                    Defocus = newDefocus.ToString();
                }
            }
            catch (System.ArgumentException)
            {
                Defocus = WeldShapesBase.INVALID_DEFOCUS;
            }
        }

        /// <summary>
        /// Converts the posed block into world-space segments by applying
        /// blockReference.Transformation to each vertex. Point-type shapes give one zero-length
        /// segment per vertex and vector shapes give one per vertex pair. WeldLength is rebuilt as
        /// a side effect.
        /// </summary>
        public List<LineSegment> ToLineSegments(ViewportLayout viewportLayout)
        {
            List<LineSegment> lineSegments = new List<LineSegment>();

            Transformation transform = blockReference.Transformation;

            // WeldLength is rebuilt from scratch. Point and image chains measure from the origin
            // to the first point, so a first point at (3,4) adds 5.
            WeldLength = 0;
            Point3D prevPoint = Point3D.Origin;

            // Box-only output is a rectangle at the box's mid Z. For example, a box
            // (0,0,1)-(4,2,3) gives four edges at Z=2. WeldLength stays 0 in this case.
            if (BoxOnly)
            {
                var bbMin = blockReference.BoxMin;
                var bbMax = blockReference.BoxMax;

                float averageZ = (float)((bbMax.Z + bbMin.Z) / 2);
                Point_3D p1 = new Point_3D((float)bbMin.X, (float)bbMin.Y, averageZ);
                Point_3D p2 = new Point_3D((float)bbMin.X, (float)bbMax.Y, averageZ);
                Point_3D p3 = new Point_3D((float)bbMax.X, (float)bbMax.Y, averageZ);
                Point_3D p4 = new Point_3D((float)bbMax.X, (float)bbMin.Y, averageZ);
                lineSegments.Add(new LineSegment(p1, p2));
                lineSegments.Add(new LineSegment(p2, p3));
                lineSegments.Add(new LineSegment(p3, p4));
                lineSegments.Add(new LineSegment(p4, p1));

                // Shapes of type Points get the closing edge added a second time, giving five
                // segments.
                if (this is Points)
                {
                    lineSegments.Add(new LineSegment(p4, p1));
                }
            }
            else
            {
                viewportLayout.Blocks[blockReference.BlockName].Entities.ForEach(
                    (Entity e) =>
                    {
                        // Entities without vertices contribute nothing.
                        if (e.Vertices != null)
                        {
                            // A Picture contributes the transformed ImagePoints instead of its own
                            // vertices.
                            if(e is Entities.Picture)
                            {
                                foreach (Point3D imagePoint in ImagePoints)
                                {
                                    Point3D tempTransformedPoint = new Point3D(imagePoint.X, imagePoint.Y, imagePoint.Z);
                                    tempTransformedPoint.TransformBy(transform);
                                    lineSegments.Add(new LineSegment((float)tempTransformedPoint.X, (float)tempTransformedPoint.Y, (float)tempTransformedPoint.Z, (float)tempTransformedPoint.X, (float)tempTransformedPoint.Y, (float)tempTransformedPoint.Z));
                                    WeldLength += Math.Sqrt(Math.Pow(prevPoint.X - tempTransformedPoint.X, 2) + Math.Pow(prevPoint.Y - tempTransformedPoint.Y, 2));
                                    prevPoint = tempTransformedPoint;
                                }
                            }
                            else if (OperatingMode == OperatingMode.Points || OperatingMode == OperatingMode.PointsMark || OperatingMode == OperatingMode.PointsClean)
                            {
                                for (int i = 0; i < e.Vertices.Count(); i++)
                                {
                                    Point3D tempTransformedPoint = new Point3D(e.Vertices[i].X, e.Vertices[i].Y, e.Vertices[i].Z);
                                    tempTransformedPoint.TransformBy(transform);
                                    lineSegments.Add(new LineSegment((float)tempTransformedPoint.X, (float)tempTransformedPoint.Y, (float)tempTransformedPoint.Z, (float)tempTransformedPoint.X, (float)tempTransformedPoint.Y, (float)tempTransformedPoint.Z));
                                    WeldLength += Math.Sqrt(Math.Pow(prevPoint.X - tempTransformedPoint.X, 2) + Math.Pow(prevPoint.Y - tempTransformedPoint.Y, 2));
                                    prevPoint = tempTransformedPoint;
                                }
                            }
                            else
                            {
                                // Each entity's vertex chain becomes consecutive segments.
                                // Consecutive entities are not joined, so a gap between two lines
                                // adds no segment and no length.
                                for (int i = 0; i < e.Vertices.Count() - 1; i++)
                                {
                                    Point3D tempTransformedPoint1 = new Point3D(e.Vertices[i].X, e.Vertices[i].Y, e.Vertices[i].Z);
                                    Point3D tempTransformedPoint2 = new Point3D(e.Vertices[i + 1].X, e.Vertices[i + 1].Y, e.Vertices[i + 1].Z);
                                    tempTransformedPoint1.TransformBy(transform);
                                    tempTransformedPoint2.TransformBy(transform);

                                    lineSegments.Add(new LineSegment((float)tempTransformedPoint1.X, (float)tempTransformedPoint1.Y, (float)tempTransformedPoint1.Z, (float)tempTransformedPoint2.X, (float)tempTransformedPoint2.Y, (float)tempTransformedPoint2.Z));
                                    WeldLength += Math.Sqrt(Math.Pow(tempTransformedPoint1.X - tempTransformedPoint2.X, 2) + Math.Pow(tempTransformedPoint1.Y - tempTransformedPoint2.Y, 2));
                                }
                            }

                        }

                    }
                );
            }
            // Without optimization the optimized lists are the same list objects as the user
            // offsets, so an edit to one shows in the other.
            if (VectorOptimization)
            {
                lineSegments = SortLineSegments(lineSegments);
            }
            else
            {
                EnergyOffsetVectorOptimized = EnergyOffset;
                if (Globals.EnableAMB)
                {
                    RingEnergyOffsetVectorOptimized = RingEnergyOffset;
                }
            }
            return lineSegments;
        }

        /// <summary>
        /// Rebuilds Points from the selectable block entities and sizes the offset lists to one
        /// entry per segment; e.g. two 2-vertex lines give two zeros. Entities marked
        /// non-selectable, such as stamped FillData dots and pictures, are not counted.
        /// </summary>
        public void UpdatePoints(ViewportLayout vpl, Entities.BlockReference br)
        {
            if (Points == null)
                Points = new List<Point3D>();
            Points.Clear();

            List<int> temp = new List<int>();
            vpl.Blocks[br.BlockName].Entities.ForEach(
                (Entity e) =>
                {
                    if (e.Vertices != null && e.Selectable)
                    {
                        Points.AddRange(e.Vertices);
                        for (int i = 0; i < e.Vertices.Count() - 1; i++)
                        {
                            temp.Add(0);
                        }
                    }
                }
            );
            // The rule keeps loaded offsets whose length already matches. For example, with Old
            // null and 5 stored offsets, 5 segments keep them and 6 segments replace them with six
            // zeros. Once Old is non-empty, any change in count resets both lists.
            if (OldEnergyOffset != null && OldEnergyOffset.Count != 0 && temp.Count != OldEnergyOffset.Count)
            {
                EnergyOffset = temp;
                OldEnergyOffset = temp;
            }
            else
            {
                if (EnergyOffset.Count != temp.Count)
                {
                    EnergyOffset = temp;
                }
                OldEnergyOffset = temp;
            }

            if (Globals.EnableAMB)
            {
                if (RingEnergyOffset != null)
                {
                    if (OldRingEnergyOffset != null && OldRingEnergyOffset.Count != 0 && temp.Count != OldRingEnergyOffset.Count)
                    {
                        RingEnergyOffset = temp;
                        OldRingEnergyOffset = temp;
                    }
                    else
                    {
                        if (RingEnergyOffset.Count != temp.Count)
                        {
                            RingEnergyOffset = temp;
                        }
                        OldRingEnergyOffset = temp;
                    }
                }
            }

            // Reflow reads the world-space segments, so it depends on blockReference. The call
            // also recomputes WeldLength and the optimized offset lists.
            if (Reflow)
            {
                // ToLineSegments returns the current world-space segments that the reflow segments
                // are generated from.
                var tempEntities = ToLineSegments(vpl);
                ReflowLineSegments = WeldingData.GetReflowLineSegments(tempEntities, ReflowLength, ReflowZ);
                List<int> tempReflowEnergyOffset = new List<int>();
                for (int i = 0; i < ReflowLineSegments.Count(); i++)
                {
                    tempReflowEnergyOffset.Add(0);
                }
                if (ReflowOldEnergyOffset != null && ReflowOldEnergyOffset.Count != 0 && tempReflowEnergyOffset.Count != ReflowOldEnergyOffset.Count)
                {
                    ReflowEnergyOffset = tempReflowEnergyOffset;
                    ReflowOldEnergyOffset = tempReflowEnergyOffset;
                }
                else
                {
                    if (ReflowEnergyOffset.Count != tempReflowEnergyOffset.Count)
                    {
                        ReflowEnergyOffset = tempReflowEnergyOffset;
                    }
                    ReflowOldEnergyOffset = tempReflowEnergyOffset;
                }
            }
        }

        public void SetScanPack(ViewportLayout vpl, ScanPack scanpack)
        {
            // The call refreshes WeldLength and the optimized energy lists before the shape is
            // handed over; its return value is not read here.
            List<LineSegment> tempEntities = ToLineSegments(vpl);
            // Both the vector and the points settings get a back-reference to this shape before
            // receiving the scan pack.
            WeldingData.Vectors.Vectors.WeldShape = this;
            WeldingData.Points.Points.WeldShape = this;
            WeldingData.Vectors.Vectors.SetScanPack(scanpack);
            WeldingData.Points.Points.SetScanPack(scanpack);
        }

        /// <summary>
        /// Splits every block line into pieces of at most MaxLength, optionally wraps them on a
        /// circle, then calls UpdatePoints so Points and the offsets match the new pieces.
        /// </summary>
        public void ResizeLines(ViewportLayout viewportLayout, string blockName, Color entityColor)
        {
            bool linesResized = false;
            List<Entity> newEntities = new List<Entity>();
            List<Entities.Line> newLines = new List<Entities.Line>();

            // The entities are copied with ToList because the block's collection may be rebuilt
            // below.
            viewportLayout.Blocks[blockName].Entities.ToList().ForEach(bre =>
            {
                if (bre is Entities.Line line)
                {
                    // The block is still in shape coordinates, so MaxLength is divided by the
                    // larger of Scale.X and Scale.Y. For example, Scale (2,1) and MaxLength 1 cut
                    // every 0.5 block units, about 1 unit after scaling along X.
                    var scale = Scale.X > Scale.Y ? Scale.X : Scale.Y;
                    var cut = line.GetPointsByLength(MaxLength / scale);
                    if (line.SplitBy(cut, out var splitLines))
                    {
                        linesResized = true;
                        foreach (var splitLine in splitLines)
                        {
                            var newLine = splitLine as Entities.Line;
                            newLine.Color = entityColor;
                            newLine.ColorMethod = colorMethodType.byEntity;
                            newLines.Add(newLine);
                        }
                    }
                    else
                    {
                        newLines.Add(line);
                    }
                }
                else
                {
                    // Non-line entities such as points and pictures are kept unchanged and put
                    // back after the lines.
                    newEntities.Add(bre);
                }
            });

            if (WrapCircle && !(this is TextShape) && !(this is HersheyTextShape))
            {
                var wrappedLines = WrapCircleText(newLines, WrapCircleRadius, true);
                newLines = wrappedLines;
            }

            // The block is rewritten only when something changed. When it is, all lines now come
            // before the other entities.
            if (linesResized || WrapCircle)
            {
                viewportLayout.Blocks[blockName].Entities.Clear();
                viewportLayout.Blocks[blockName].Entities.AddRange(newLines);
                viewportLayout.Blocks[blockName].Entities.AddRange(newEntities);
            }

            newEntities.Clear();

            // UpdatePoints runs even when nothing was split, so offsets always match the final
            // block.
            UpdatePoints(viewportLayout, blockReference);
        }

        public void FireParameterAdjustedMessage(string paramter)
        {
            // Messages name the shape by its weld name when set, otherwise by its display name.
            var shapeName = string.IsNullOrEmpty(WeldingData.WeldName) ? this.DisplayName : WeldingData.WeldName;
            var msg = string.Format(DaltaNix.Properties.Resources.ShapeParameterAdjusted, shapeName, paramter);
            // Raised through the shared static delegate as an information message.
            EventHelper.SyncFire(WeldShapesBase.weldShapeMessage, msg, ThreeDScanning.EventsMsgType.Info);
        }

        public void FireShapeErrorMessage(string error)
        {
            var shapeName = string.IsNullOrEmpty(WeldingData.WeldName) ? this.DisplayName : WeldingData.WeldName;
            var msg = string.Format(DaltaNix.Properties.Resources.ShapeErrorMessage, shapeName, error);
            // Same shared delegate as parameter messages, but with the Error message type.
            EventHelper.SyncFire(WeldShapesBase.weldShapeMessage, msg, ThreeDScanning.EventsMsgType.Error);
        }

        public Transformation GetXform()
        {
            // With no block yet, a uniform scale of 1 (the identity) is returned instead of
            // failing.
            if (blockReference == null)
                return new Transformation(1);
            return blockReference.Transformation;
        }

        /// <summary>
        /// Returns overall · shape⁻¹, the extra transform that, multiplied onto the current shape
        /// transform, gives the overall transform from MathHelper. Conversions go through the
        /// scan-pack transform type.
        /// </summary>
        private Transformation GetOffsetTransformation()
        {

            Xform_3d_type overall_xform = MathHelper.GetOverallXform(this);

            Xform_3d_type shape_xform = KinematicsHelper.ConvertTransform(GetXform());
            Xform_3d_type shape_xform_inv = new Xform_3d_type();
            Xform_3d_type xform_result = new Xform_3d_type();


            ScanPackHelper.ScanPackLib.spk_inv_xform(ref shape_xform, ref shape_xform_inv);
            ScanPackHelper.ScanPackLib.spk_mult_xform(ref overall_xform, ref shape_xform_inv, ref xform_result);
            return KinematicsHelper.ConvertTransform(xform_result);
        }

        internal void UpdateBlockReferenceByPose()
        {
            // used b4 drawing weld shape to simulate positioner
            if (blockReference != null)
            {
                // TransformBy adds onto the reference's current transformation, so each call moves
                // it again.
                blockReference.TransformBy(GetOffsetTransformation());
            }
        }

        public void SelectedChanged(bool bSelected)
        {
        }

        /// <summary>
        /// Estimates cycle time from welding settings. Point shapes add per-point weld time plus
        /// travel and settling between points. Image shapes count ImagePoints. Vector shapes divide
        /// WeldLength by weld velocity and add keyhole and wobble delays. Each case adds a fixed
        /// 0.05. A shape with Weld off returns 0.
        /// </summary>
        public virtual double ExpectedCycleTime()
        {
            if (!Weld)
                return 0;

            double timeApprox = 0;

            if (this is PointShape || this is PointArray || this is Points || this is PointsAlignmentShape)
            {
                if (WeldingData.Points != null)
                {
                    // Zero or negative point weld time adds no dwell time, but the wobble delay
                    // and the 0.05 are still added.
                    timeApprox += ((WeldingData.Points.Points.PointsWeldTime > 0) ? (Points.Count * WeldingData.Points.Points.PointsWeldTime) : 0) + (WeldingData.Points.Wobble.PointsWobbleTimeDelay) + 0.05;

                    // estimate time to move between points
                    // this calculation matches ScanPack/VectorBeam for welding, but will differ between MARK and SimScanPack
                    // such that we get about a 5% higher expected cycle time for points welding
                    Point3D prevp = Point3D.Origin;
                    double dt = 0.0;
                    foreach (Point3D p in Points)
                    {
                        double dist = Point3D.Distance(p, prevp);
                        // The move time 2·sqrt(dist/accel)/LinkRate is used, starting from the
                        // origin. For example, with accel 4 and LinkRate 1, a distance of 1 costs
                        // 2·0.5 = 1 plus SettleTime.
                        double travel = 2.0 * Math.Sqrt(dist / ScanPack.MaxXYAccel) / ScanPack.LinkRate;
                        dt += travel + ScanPack.SettleTime;
                        prevp = p;
                    }

                    timeApprox += dt;
                }
            }
            else if (this is ImageShape)
            {
                if (WeldingData.Points != null)
                {
                    timeApprox += ((WeldingData.Points.Points.PointsWeldTime > 0) ? (ImagePoints.Count * WeldingData.Points.Points.PointsWeldTime) : 0) + (WeldingData.Points.Wobble.PointsWobbleTimeDelay) + 0.05;
                }
            }
            else if (WeldingData.Vectors != null)
            {
                // For example, WeldLength 20 at velocity 100 adds 0.2 before the keyhole and
                // wobble terms. A zero velocity adds no travel time instead of dividing by zero.
                timeApprox += ((WeldingData.Vectors.Vectors.WeldVelocity > 0) ? (WeldLength / WeldingData.Vectors.Vectors.WeldVelocity) : 0) + (WeldingData.Vectors.KeyHole.KeyHoleTime) + (WeldingData.Vectors.KeyHole.KeyHoleDelay) + (WeldingData.Vectors.Wobble.WobbleTimeDelay) + 0.05;
            }

            return timeApprox;
        }
        /// <summary>
        /// Clears and drops the shape's lists and references and removes its block from the
        /// viewport. It dereferences WeldingData and blockReference directly, so both need to
        /// exist. The shape is not meant to be drawn again afterwards.
        /// </summary>
        public virtual void Dispose(ViewportLayout vp)
        {
            IconImage.Dispose();

            Id = "";
            Center = null;
            Scale = null;
            Rotation = null;
            LocalRotation = null;

            if (EnergyOffset != null)
                EnergyOffset.Clear();
            EnergyOffset = null;

            if (OldEnergyOffset != null)
                OldEnergyOffset.Clear();
            OldEnergyOffset = null;

            if (RingEnergyOffset != null)
                RingEnergyOffset.Clear();
            RingEnergyOffset = null;

            if (OldRingEnergyOffset != null)
                OldRingEnergyOffset.Clear();
            OldRingEnergyOffset = null;

            ReflowOldEnergyOffset = null;

            FillOptions = null;
            if (MoreFills != null)
                MoreFills.Clear();
            MoreFills = null;

            GlobalPose = null;
            ObjectPose = null;
            if (Offsets != null)
                Offsets.Clear();
            Offsets = null;

            if (ReflowEnergyOffset != null)
                ReflowEnergyOffset.Clear();
            ReflowEnergyOffset = null;

            if (Points != null)
                Points.Clear();
            Points = null;

            if (ImagePoints != null)
                ImagePoints.Clear();
            ImagePoints = null;

            if (ReflowLineSegments != null)
                ReflowLineSegments.Clear();
            ReflowLineSegments = null;

            WeldingData.Dispose();
            WeldingData = null;

            if (PointEnergyTable != null)
                PointEnergyTable.Clear();
            PointEnergyTable = null;

            if (PointRingEnergyTable != null)
                PointRingEnergyTable.Clear();
            PointRingEnergyTable = null;

            if (FillData != null)
                FillData.Clear();

            if (EnergyOffsetVectorOptimized != null)
                EnergyOffsetVectorOptimized.Clear();
            EnergyOffsetVectorOptimized = null;
            
            if (RingEnergyOffsetVectorOptimized != null)
                RingEnergyOffsetVectorOptimized.Clear();
            RingEnergyOffsetVectorOptimized = null;

            // The block definition is removed from the viewport by name before the reference
            // itself is disposed.
            if (vp.Blocks.ContainsKey(blockReference.BlockName))
                vp.Blocks.Remove(blockReference.BlockName);

            blockReference.Dispose();
            blockReference = null;

            IconImage.Dispose();
        }

        /// <summary>
        /// Sets the colour of the block's first and last entities. Blocks with two or fewer
        /// entities are left unchanged.
        /// </summary>
        public void UpdateFirstAndLastEntityColor(ViewportLayout viewportLayout, Color first, Color last)
        {
            if (viewportLayout.Blocks[blockReference.BlockName].Entities.Count > 2)
            {
                viewportLayout.Blocks[blockReference.BlockName].Entities.ElementAt(0).Color = first;
                viewportLayout.Blocks[blockReference.BlockName].Entities.ElementAt(viewportLayout.Blocks[blockReference.BlockName].Entities.Count - 1).Color = last;
            }
        }

        /// <summary>
        /// Bends lines onto a circle. A point's Y is added to radius to get its distance from the
        /// centre, and its X sets its angle around 90 degrees. Every output point has Z 0, and new
        /// Line objects are returned, so the input list is not changed.
        /// </summary>
        public List<Entities.Line> WrapCircleText(List<Entities.Line> linesList, double radius, bool center)
        {
            // Working on a clone keeps the caller's lines untouched by the translation below.
            List<Entities.Line> linesClone = (List<Entities.Line>)HelperMethods.Clone(linesList);
            Point3D min, max;
            CalcMinMax(linesClone, out min, out max);
            Point3D off = new Point3D(min.X, min.Y, min.Z);
            var p1 = new Point3D(min.X, min.Y, min.Z);
            var p2 = new Point3D(min.X, max.Y, min.Z);
            var p3 = new Point3D(max.X, max.Y, min.Z);
            var p4 = new Point3D(max.X, min.Y, min.Z);
            Size3D size = new Size3D(p1, p4);

            // 90 degrees in radians, so the mapped span is centred on the positive Y axis.
            double textAngle = (90 / 180.0 * Math.PI);

            Point3D målmidtpunkt = new Point3D(
                off.X + size.X / 2,
                off.Y + size.Y / 2,
                off.Z + size.Z / 2
            ); // Rotationspunkt (fx Xmid,Ymid,Zmid)  

            List<Entities.Line> result = new List<Entities.Line>();

            // Translate to origin
            foreach (var l in linesClone)
            {
                l.Translate(-målmidtpunkt.X, -målmidtpunkt.Y, -målmidtpunkt.X); // translate all entities about origin
            }

            double refWidth = size.X; // reference to the weld shape's width (X) // location of the scan field along the X axis

            double xStartAngle;
            double xEndAngle;
            // In centred mode the span runs from +w/(2r) to -w/(2r). For example, width 20 on
            // radius 10 gives +1 to -1 radian around 90 degrees.
            if (center)
            {
                // used this to center the weld shape appropriately at 'origin'
                // for some reason it goes from weld left to weld right (the intended behavior)
                xStartAngle = refWidth / radius / 2;
                xEndAngle = xStartAngle - refWidth / radius;
            }
            else
            {
                xStartAngle = 0;
                //for some reason it goes from weld right to weld left (the reverse of the intended behavior = invert flag)
                xEndAngle = -(refWidth / radius);
            }

            for (int i = 0; i < linesClone.Count; i++)
            {
                double outDistStart = radius + linesClone[i].StartPoint.Y;
                // The angle is xStart - (xStart - xEnd)·(x - off.X)/width. With the example
                // numbers, x - off.X = 0 gives 90 degrees + 1 radian, and a Y of 0 lands at
                // distance 10.
                double xProcCurrentStart = xStartAngle - (xStartAngle - xEndAngle) * (linesClone[i].StartPoint.X - off.X) / refWidth;
                Point3D newPointStart = new Point3D(outDistStart * Math.Cos(textAngle + xProcCurrentStart), outDistStart * Math.Sin(textAngle + xProcCurrentStart), 0);
                double outDistEnd = radius + linesClone[i].EndPoint.Y;
                double xProcCurrentEnd = xStartAngle - (xStartAngle - xEndAngle) * (linesClone[i].EndPoint.X - off.X) / refWidth;
                Point3D newPointEnd = new Point3D(outDistEnd * Math.Cos(textAngle + xProcCurrentEnd), outDistEnd * Math.Sin(textAngle + xProcCurrentEnd), 0);
                result.Add(new Entities.Line(newPointStart, newPointEnd));

            }
            return result;
        }

        public Point3D BlockReferenceCenter()
        {
            // The midpoint of the reference's bounding box; the origin is returned when the box is
            // not yet available.
            return (blockReference.BoxMin != null && blockReference.BoxMax != null) ? (blockReference.BoxMin + blockReference.BoxMax) / 2 : new Point3D(0, 0, 0);
        }
        public Size3D BlockReferenceSize()
        {
            return blockReference.BoxSize;
        }

        /// <summary>
        /// Returns the bounding box over all start and end points of the given lines.
        /// </summary>
        public void CalcMinMax(List<Entities.Line> lines, out Point3D min, out Point3D max)
        {
            List<Point3D> points = new List<Point3D>();

            foreach (var line in lines)
            {
                points.Add(line.StartPoint);
                points.Add(line.EndPoint);
            }
            Utility.BoundingBox(points, out min, out max);
        }

        /// <summary>
        /// Chains segments greedily: the first segment stays first, and each next one is the
        /// remaining segment whose start is nearest the previous end. Orientations are then
        /// adjusted and energy offsets are reordered to follow the segments.
        /// </summary>
        private List<LineSegment> SortLineSegments(List<LineSegment> unsorted)
        {
            List<LineSegment> newLineSegments = new List<LineSegment>();
            List<LineSegment> tempunsorted = new List<LineSegment>();
            List<LineSegment> sortedLineSegments = new List<LineSegment>();
            var index = 0;

            unsorted.ForEach(l =>
            {
                // Tag records each segment's input position so its energy offsets can be found
                // after reordering.
                l.Tag = index;
                tempunsorted.Add(l);
                index++;
            });

            //1.The first line segment is sortedSeg = 1. the first line arrives at its end after “element_value “ seconds
            var firstLineSegment = tempunsorted.First();
            // The chain starts with the first input segment. First throws
            // InvalidOperationException on an empty list, so at least one segment is expected.
            newLineSegments.Add(firstLineSegment);
            tempunsorted.Remove(firstLineSegment);

            //2.Find the line Segment that has the nearest start/end point to the “present” point
            foreach (var ls in unsorted)
            {
                // The loop over unsorted only limits the number of picks. It stops when the pool
                // is empty, so each segment is chained once.
                if (tempunsorted.Count <= 0)
                {
                    break;
                }
                Point3D endOfLastPoint = new Point3D(newLineSegments.Last().End.X, newLineSegments.Last().End.Y, newLineSegments.Last().End.Z);
                newLineSegments.Add(FindClosestStartPoint(endOfLastPoint, ref tempunsorted));
            }

            int i;
            // This single-pass loop copies the first chained segment unchanged, so it is never
            // reversed, and leaves i at 1.
            for (i = 0; i == 0; i++)
            {
                sortedLineSegments.Add(newLineSegments.ElementAt(i));

            }
            // Segment i is reversed when the next segment's end is closer to its end than the next
            // segment's start is. For example, with the end at (0,0), next start (5,0) and next
            // end (1,0), 5 > 1, so it is reversed.
            for (; i < newLineSegments.Count() - 1; i++)
            {
                Point3D p1 = new Point3D(newLineSegments.ElementAt(i).End.X, newLineSegments.ElementAt(i).End.Y, newLineSegments.ElementAt(i).End.Z);
                Point3D p2 = new Point3D(newLineSegments.ElementAt(i + 1).Start.X, newLineSegments.ElementAt(i + 1).Start.Y, newLineSegments.ElementAt(i + 1).Start.Z);
                Point3D p3 = new Point3D(newLineSegments.ElementAt(i + 1).End.X, newLineSegments.ElementAt(i + 1).End.Y, newLineSegments.ElementAt(i + 1).End.Z);
                sortedLineSegments.Add(p1.DistanceTo(p2) > p1.DistanceTo(p3) ? (newLineSegments.ElementAt(i)).Reverse() : (newLineSegments.ElementAt(i)));
            }
            // The last segment is added without an orientation check. With a single segment the
            // first loop already added it and this test fails.
            if (i < newLineSegments.Count())
                sortedLineSegments.Add(newLineSegments.ElementAt(i));
            List<int> newEnergyOffset = new List<int>();
            List<int> newRingEnergyOffset = new List<int>();
            sortedLineSegments.ForEach(ls =>
            {
                // Tag was set to the input index at the start. For example, offsets [5,7,9] with
                // chain order 0,2,1 become [5,9,7], and an index past the end gives 0.
                int k = (int)ls.Tag;
                ls.Tag = EnergyOffset.ElementAtOrDefault(k);
                newEnergyOffset.Add((int)ls.Tag);
                newRingEnergyOffset.Add(RingEnergyOffset?.ElementAtOrDefault(k) ?? 0);
            });
            // The ring list is built from RingEnergyOffset in the same order; a null ring list
            // gives zeros.
            EnergyOffsetVectorOptimized = newEnergyOffset;
            // The ring list follows the same order, taken from RingEnergyOffset.
            if (Globals.EnableAMB)
            {
                RingEnergyOffsetVectorOptimized = newRingEnergyOffset;
            }

            return sortedLineSegments;
        }

        /// <summary>
        /// Find the closest startPoint from tempLines
        /// </summary>
        /// <param name="endOfLastPoint"></param>
        /// <param name="tempunsorted"></param>
        /// <returns></returns>
        private LineSegment FindClosestStartPoint(Point3D endOfLastPoint, ref List<LineSegment> tempunsorted)
        {
            // Linear scan over start points only; segment ends are not considered. For example,
            // from (0,0) with starts (3,0), (1,0), (2,0), the segment starting at (1,0) is picked.
            // An exact hit ends the scan early.
            var previousClosestLine = tempunsorted.First();
            var previousPoint = new Point3D(previousClosestLine.Start.X, previousClosestLine.Start.Y, previousClosestLine.Start.Z);
            foreach (var tc in tempunsorted)
            {
                var currentPoint = new Point3D(tc.Start.X, tc.Start.Y, tc.Start.Z);
                if (endOfLastPoint.DistanceTo(previousPoint) > endOfLastPoint.DistanceTo(currentPoint))
                {
                    previousClosestLine = tc;
                    if (endOfLastPoint.DistanceTo(currentPoint) == 0)
                        break;
                    previousPoint = new Point3D(previousClosestLine.Start.X, previousClosestLine.Start.Y, previousClosestLine.Start.Z);
                }
            }
            // The chosen segment is removed from the caller's pool so it cannot be picked twice.
            if (tempunsorted.Contains(previousClosestLine))
            {
                tempunsorted.Remove(previousClosestLine);
            }
            return previousClosestLine;
        }


        /// <summary>
        /// Get the pivot point of an entity.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        protected Point3D GetPivot(Entity entity)
        {
            // The pivot is the centre of the entity's vertex bounding box; an entity without
            // vertices gives an empty vertex list.
            var vertices = new List<Point3D>();

            if (entity.Vertices != null)
                vertices.AddRange(entity.Vertices);

            Point3D min, max;
            Utility.BoundingBox(vertices, out min, out max);
            var pivot = (min + max) / 2;

            return pivot;
        }

        /// <summary>
        /// Clamps settings before drawing. A zero scale becomes 1, AspectRatio copies X scale to Y,
        /// Loop 0 becomes 1, a non-zero MaxLength below 0.1 mm becomes 0.1 mm, and pulse-shaping
        /// times are clamped. Each change is reported. It reads WeldingData.Vectors and
        /// WeldingData.Points without null checks.
        /// </summary>
        protected void AdjustDimension()
        {
            if (Scale == Point3D.Origin)
                Scale = new Point3D(1, 1, 1);

            if (AspectRatio)
            {
                Scale.Y = Scale.X;
                FireParameterAdjustedMessage(DaltaNix.Properties.Resources.Scale + ".Y");
            }

            if (Loop == 0)
            {
                Loop = 1;
                FireParameterAdjustedMessage(DaltaNix.Properties.Resources.Loop);
            }

            // A MaxLength of 0 is left alone. Any other value is compared in millimetres. For
            // example, 0.001 in is 0.0254 mm, below 0.1, so it becomes 0.1 mm (about 0.0039 in).
            if (MaxLength != 0)
            {
                if (DimensionConverter.ConvertDimension(WeldShapesBase.JobUnit, MaxLength, ScanPackHelper.UserUnits.mm) < 0)
                {
                    MaxLength = DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, 0.1, WeldShapesBase.JobUnit);
                    FireParameterAdjustedMessage(string.Format(DaltaNix.Properties.Resources.MaxLength, GetJobUnit()));
                }
                if (DimensionConverter.ConvertDimension(WeldShapesBase.JobUnit, MaxLength, ScanPackHelper.UserUnits.mm) < 0.1)
                {
                    MaxLength = DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, 0.1, WeldShapesBase.JobUnit);
                    FireParameterAdjustedMessage(string.Format(DaltaNix.Properties.Resources.MaxLength, GetJobUnit()));
                }
            }

            // Pulse shaping is checked only when it is enabled and its properties exist. Negative
            // rise and fall times become 0, and rise time is capped at the pulse width.
            if (WeldingData.Vectors.Vectors != null && WeldingData.Vectors.Vectors.EnablePulseShaping && WeldingData.Vectors.Vectors.WeldPulseShapingProperties != null)
            {
                if (WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseRiseTime < 0)
                {
                    WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseRiseTime = 0;
                    FireParameterAdjustedMessage(DaltaNix.Properties.Resources.PulseRiseTime);
                }

                if (WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseFallTime < 0)
                {
                    WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseFallTime = 0;
                    FireParameterAdjustedMessage(DaltaNix.Properties.Resources.PulseFallTime);
                }

                if (WeldingData.Vectors.Vectors.WeldPulseWidth != 0 && WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseRiseTime > WeldingData.Vectors.Vectors.WeldPulseWidth)
                {
                    WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseRiseTime = WeldingData.Vectors.Vectors.WeldPulseWidth;
                    FireParameterAdjustedMessage(DaltaNix.Properties.Resources.PulseRiseTime);
                }

                // Off time is 1/frequency minus width, rounded to 5 places. For example, frequency
                // 1000 and width 0.0004 give 0.0006. A longer fall time only raises an error
                // message; the value is not changed.
                double offTime = Math.Round(1f / WeldingData.Vectors.Vectors.WeldPulseFreq - WeldingData.Vectors.Vectors.WeldPulseWidth, 5);
                if (WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseFallTime != 0 && WeldingData.Vectors.Vectors.WeldPulseShapingProperties.WeldPulseFallTime > (float)offTime)
                {
                    FireShapeErrorMessage(string.Format(DaltaNix.Properties.Resources.PulseFallTimeWarningAlertDescription, (offTime) < 0 ? "0" : ((float)(offTime)).ToString() ));
                }
            }

            if (WeldingData.Points.Points != null && WeldingData.Points.Points.EnablePulseShaping && WeldingData.Points.Points.PointsWeldPulseShapingProperties != null)
            {
                if (WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime < 0)
                {
                    WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime = 0;
                    FireParameterAdjustedMessage(DaltaNix.Properties.Resources.PulseRiseTime);
                }

                if (WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime < 0)
                {
                    WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime = 0;
                    FireParameterAdjustedMessage(DaltaNix.Properties.Resources.PulseFallTime);
                }

                if (WeldingData.Points.Points.PointsWeldPulseWidth != 0 && WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime > WeldingData.Points.Points.PointsWeldPulseWidth)
                {
                    WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime = WeldingData.Points.Points.PointsWeldPulseWidth;
                    FireParameterAdjustedMessage(DaltaNix.Properties.Resources.PulseRiseTime);
                }

                // Same off-time check for point welding, using the points frequency and width.
                double offTime = Math.Round(1f / WeldingData.Points.Points.PointsWeldPulseFreq - WeldingData.Points.Points.PointsWeldPulseWidth, 5);
                if (WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime != 0 && WeldingData.Points.Points.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime > (float)offTime)
                {
                    FireShapeErrorMessage(string.Format(DaltaNix.Properties.Resources.PulseFallTimeWarningAlertDescription, (offTime) < 0 ? "0" : ((float)(offTime)).ToString()));
                }
            }
        }

        public virtual object Clone()
        {
            // Cloning is delegated to HelperMethods.Clone; subclasses may override this for their
            // own copy.
            var shapeBase = (WeldShapesBase)HelperMethods.Clone((object)this);
            return shapeBase;
        }

        /// <summary>
        /// Converts the lines to single-precision IPG vectors, sorts them by SortType, and returns
        /// new Line entities in entityColor. The input lines are not changed.
        /// </summary>
        protected List<Entities.Line> SortLines(List<Entities.Line> lines, Color entityColor)
        {
            List<Vector> orig_lines = new List<Vector>();
            List<Entities.Line> newLines = new List<Entities.Line>();
            lines.ForEach(l =>
            {
                Vector v = new Vector(new Point((float)l.StartPoint.X, (float)l.StartPoint.Y, (float)l.StartPoint.Z), new Point((float)l.EndPoint.X, (float)l.EndPoint.Y, (float)l.EndPoint.Z));
                orig_lines.Add(v);
            });

            VectorList vl = new VectorList(orig_lines);
            vl.Sort(SortType);
            vl.vectors.ForEach(v =>
            {
                Entities.Line line1 = new Entities.Line(new Point3D(v.Start.X, v.Start.Y, v.Start.Z), new Point3D(v.End.X, v.End.Y, v.End.Z));
                line1.Color = entityColor;
                line1.ColorMethod = colorMethodType.byEntity;
                newLines.Add(line1);
            });
            return newLines;
        }

        protected List<Point3D[]> FillShapesWithLines(List<Entities.Line> lines)
        {
            // A missing FillOptions is created with defaults so the fill can always read its
            // settings.
            if (FillOptions == null)
            {
                FillOptions = new FillOptions();
            }

            List<Vector> orig_lines = new List<Vector>();
            lines.ForEach(l =>
            {
                Vector v = new Vector(new Point((float)l.StartPoint.X, (float)l.StartPoint.Y, (float)l.StartPoint.Z), new Point((float)l.EndPoint.X, (float)l.EndPoint.Y, (float)l.EndPoint.Z));
                orig_lines.Add(v);
            });

            // The plane normal comes from the first three line starts; with fewer lines the Z
            // axis is used.
            Vector3D normalToPlane = lines.Count >= 3 ? new Vector3D(lines[0].StartPoint, lines[1].StartPoint, lines[2].StartPoint) : Vector3D.AxisZ;
            // The plane normal is wrapped as an IPG Vector running from the normal's tip to the
            // origin.
            Vector normal = new Vector(new Point((float)normalToPlane.X, (float)normalToPlane.Y, (float)normalToPlane.Z), new Point(0, 0, 0));

            FillDirection ipgfilltype = eFillType2FillDirection(FillOptions.FillType);
            VectorList vl = new VectorList(orig_lines);

            List<Point3D[]> PolyLineOut = new List<Point3D[]>();

            // An empty outline produces no fill and an empty result.
            if (vl.Count > 0)
            {
                FillLines(vl, normal, ref PolyLineOut);
            }

            return PolyLineOut;
        }

        /// <summary>
        /// Computes the main fill and then each extra fill in order, appending their two-point
        /// scanlines to PolyLineOut. Each scanline is flipped when Reverse is on.
        /// </summary>
        private void FillLines(VectorList vectorList, Vector normalToPlane, ref List<Point3D[]> PolyLineOut)
        {
            FillDirection ipgfilltype = eFillType2FillDirection(FillOptions.FillType);
            var fillPitch = FillOptions.FillPitch;
            var fillAngle = (FillOptions.FillAngle / 180.0) * Math.PI;
            // The fill is computed in unscaled block coordinates, so angle and pitch are corrected
            // for non-uniform scale. For example, Scale (2,1) with 45 degrees gives atan(2) ≈ 63.4
            // degrees, and pitch 1 becomes sqrt(0.447² + 0.447²) ≈ 0.632. A uniform scale of 1
            // leaves both unchanged.
            fillAngle = (float)(Math.Atan(Scale.X / Scale.Y * Math.Tan(fillAngle)));
            fillPitch = Math.Sqrt(Math.Pow(FillOptions.FillPitch * Math.Sin(fillAngle) / Scale.X, 2) + Math.Pow(FillOptions.FillPitch * Math.Cos(fillAngle) / Scale.Y, 2));
            VectorList vectorList1 = new VectorList(new FillProperties(vectorList, (float)fillAngle, (float)fillPitch, (float)FillOptions.BeamDiameter, ipgfilltype, FillOptions.FillType2));

            List<Point3D[]> tempPolyLineOut = new List<Point3D[]>();
            vectorList1.vectors.ForEach(v =>
            {
                List<Point3D> ptGrp = new List<Point3D>();
                ptGrp.Add(new Point3D((float)v.Start.X, (float)v.Start.Y, (float)v.Start.Z));
                ptGrp.Add(new Point3D((float)v.End.X, (float)v.End.Y, (float)v.End.Z));

                if (Reverse)
                {
                    ptGrp.Reverse();
                }
                tempPolyLineOut.Add(ptGrp.ToArray());
            });
            PolyLineOut.AddRange(tempPolyLineOut);

            List<Point3D[]> tempPolyLineOutMore = new List<Point3D[]>();

            // A null MoreFills is replaced with an empty list, so only the main fill is produced.
            if (MoreFills == null)
            {
                MoreFills = new List<FillOptions>();
            }
            MoreFills.ForEach(f =>
            {
                ipgfilltype = eFillType2FillDirection(f.FillType);
                fillPitch = f.FillPitch;
                fillAngle = (f.FillAngle / 180.0) * Math.PI;
                fillAngle = (float)(Math.Atan(Scale.X / Scale.Y * Math.Tan(fillAngle)));
                fillPitch = Math.Sqrt(Math.Pow((f.FillPitch * Math.Sin(fillAngle) / Scale.X), 2) + Math.Pow((f.FillPitch * Math.Cos(fillAngle) / Scale.Y), 2));
                VectorList newVectorList = new VectorList(new FillProperties(vectorList, fillAngle, (float)(fillPitch), (float)(f.BeamDiameter), ipgfilltype, f.FillType2));

                newVectorList.vectors.ForEach(v =>
                {
                    List<Point3D> ptGrp = new List<Point3D>();
                    ptGrp.Add(new Point3D((float)v.Start.X, (float)v.Start.Y, (float)v.Start.Z));
                    ptGrp.Add(new Point3D((float)v.End.X, (float)v.End.Y, (float)v.End.Z));

                    if (Reverse)
                    {
                        ptGrp.Reverse();
                    }
                    tempPolyLineOutMore.Add(ptGrp.ToArray());
                });
            });
            PolyLineOut.AddRange(tempPolyLineOutMore);
        }

        /// <summary>
        /// Maps the fill type to the IPG direction; any type other than the two line types falls
        /// back to unidirectional.
        /// </summary>
        public static FillDirection eFillType2FillDirection(eFillType ft)
        {
            FillDirection fd = FillDirection.UniDirectional;
            switch (ft)
            {
                case eFillType.LinesUniDirectional:
                    fd = FillDirection.UniDirectional;
                    break;
                case eFillType.LinesBiDirectional:
                    fd = FillDirection.BiDirectional;
                    break;
            }
            return fd;
        }
        /// <summary>
        /// Rebuilds lns in place: the lines become IPG vectors, VectorList.Weld runs with
        /// gapTolerance when bWeld is set, and the vectors are sorted when bSort is set. Every line
        /// comes back as a new entity in entityColor.
        /// </summary>
        public static void SortAndWeldLines(ref List<Entities.Line> lns, Color entityColor, SortType sortType = SortType.shortest_distance_global, bool bWeld = false, float gapTolerance = 0, bool bSort = true)
        {
            List<Vector> orig_lines = new List<Vector>();
            lns.ForEach(l =>
            {
                Vector v = new Vector(new Point((float)l.StartPoint.X, (float)l.StartPoint.Y, (float)l.StartPoint.Z), new Point((float)l.EndPoint.X, (float)l.EndPoint.Y, (float)l.EndPoint.Z));
                orig_lines.Add(v);
            });
            // The caller's list is emptied before processing, so it stays empty if the vector
            // processing throws.
            lns.Clear();
            VectorList vl = new VectorList(orig_lines);
            if (bWeld)
                vl.Weld(gapTolerance);

            if (bSort)
                vl.Sort(sortType);

            foreach (Vector v in vl.vectors)
            {
                Entities.Line line1 = new Entities.Line(new Point3D(v.Start.X, v.Start.Y, v.Start.Z), new Point3D(v.End.X, v.End.Y, v.End.Z));
                line1.Color = entityColor;
                line1.ColorMethod = colorMethodType.byEntity;
                lns.Add(line1);
            }
        }
    }
}
