/*
 * Defines a weld shape whose geometry is a set of alignment lines, together with the serializable
 * data classes behind it. LinesAlignmentShape keeps an AlignmentObjectObsolete whose
 * AlignmentLines list holds LineAlignmentObject entries, each a center point plus LineProperties;
 * DrawLines turns every entry into a line segment, while the point-based Draw returns null. The
 * operating mode follows the shared JobOperation setting of WeldShapesBase.
 * AlignmentObjectObsolete also holds point entries and a measured transform index, and
 * AlignmentUsingLDD carries only the LDD detection type choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using devDept.Eyeshot.Entities;
using devDept.Geometry;

using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using DaltaNix.Properties;

using ScanPackHelper;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), nameof(DaltaNix.Properties.Resources.LinesAlignment), false)]

    public class LinesAlignmentShape : WeldShapesBase
    {
        public override string Name => "LinesAlignment";
        public override string DisplayName => DaltaNix.Properties.Resources.LinesAlignmentDisplayName;
        /// <summary>
        /// A new Bitmap is built from the resource on every read, so each caller gets its own image
        /// to dispose.
        /// </summary>
        public override Bitmap IconImage => new Bitmap(DaltaNix.Resources.LinesScan);



        /// <summary>
        /// Cleaning and marking jobs map to their own vector modes; welding and any other operation
        /// fall back to Vectors.
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                switch (WeldShapesBase.JobOperation)
                {
                    case OperationType.Welding:
                        return OperatingMode.Vectors;
                    case OperationType.Cleaning:
                        return OperatingMode.VectorsClean;
                    case OperationType.Marking:
                        return OperatingMode.VectorsMark;
                    default:
                        return OperatingMode.Vectors;

                }
            }
        }
        /// <summary>
        /// The combined flags give the shortcut Ctrl+Alt+L.
        /// </summary>
        public override Keys ShortcutKeys => (System.Windows.Forms.Keys.L | Keys.Alt | Keys.Control);


        /// <summary>
        /// Both constructors set AlignmentShapeIndex to 2 and mark the shape as an alignment; this
        /// one leaves the job name empty.
        /// </summary>
        public LinesAlignmentShape()
        {
            Alignment = new AlignmentObjectObsolete();
            Alignment.JobName = string.Empty;
            Alignment.AlignmentShapeIndex = 2;
            this.IsAlignment = true;
        }

        public LinesAlignmentShape(String jobName)
        {
            Alignment = new AlignmentObjectObsolete();
            Alignment.JobName = jobName;
            Alignment.AlignmentShapeIndex = 2;
            this.IsAlignment = true;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.AlignmentDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Alignment), false)]
        public AlignmentObjectObsolete Alignment { get; set; }

        /// <summary>
        /// Callers of Draw must handle null on this shape rather than an empty list.
        /// </summary>
        public override List<Point3D> Draw()
        {
            // points version of the draw method only
            return null;
        }

        /// <summary>
        /// Builds each segment centered on the X axis, moves it to the entry's point and rotates it
        /// there. Example: Length 5, Angle 90, Point (10,0,0) gives (-2.5,0)-(2.5,0), then
        /// (7.5,0,0)-(12.5,0,0), then after a 90 degree turn about Z through the point
        /// (10,-2.5,0)-(10,2.5,0). Entries with Execute false are still drawn.
        /// </summary>
        public override List<Line> DrawLines()
        {
            List<Line> result = new List<Line>();
            foreach (var Line in Alignment.AlignmentLines)
            {
                devDept.Eyeshot.Entities.Line newLine = new devDept.Eyeshot.Entities.Line(-Line.LineProperties.Length / 2, 0,
                                        Line.LineProperties.Length / 2, 0);
                // turn Line into with position and angle
                newLine.Translate(Line.Point.X, Line.Point.Y, Line.Point.Z);
                // The angle is stored in degrees and converted to radians; the pivot is the
                // translated midpoint, so the segment turns in place.
                newLine.Rotate(Utility.DegToRad(Line.LineProperties.Angle), Vector3D.AxisZ, Line.Point);

                result.Add(newLine);
            }
            return result.ToList<Line>();
        }

        /// <summary>
        /// Only the base conversion runs; line lengths, angles and points are not rescaled here.
        /// </summary>
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
        }

        public override void Resize(float magnitude)
        {
            // does nothing
        }
    }

    /// <summary>
    /// One alignment line: whether it is executed, its center point and its length, angle and limit
    /// settings.
    /// </summary>
    [Serializable]
    public  class LineAlignmentObject
    {
        /// <summary>
        /// Excluded from serialization, so it is null after the object is deserialized until
        /// something sets it again.
        /// </summary>
        [NonSerialized]
        public AlignmentObjectObsolete parentAlignmentObject;
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.WeldUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.WeldDescriptionWeldShapesBase))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Weld), false)]
        public bool Execute { get; set; }
        public Point3D Point { get; set; }
        [TypeConverter(typeof(LinePropertiesDataConverter))]
        public LineProperties LineProperties { get; set; }
        int length = 5;

        /// <summary>
        /// New lines start executed, at the origin, with length 5 and zero angle and limits.
        /// </summary>
        public LineAlignmentObject()
        {
            Execute = true;
            Point = Point3D.Origin;
            LineProperties = new LineProperties();
            LineProperties.Length = 5;
        }
    }

    /// <summary>
    /// Length and Angle, the angle in degrees, are the values DrawLines reads to build each
    /// segment.
    /// </summary>
    [Serializable]
    public class LineProperties
    {
        public float Length { get; set; }
        public float Angle { get; set; }
        
        [DescriptionLocalized(typeof(Resources), nameof(Resources.LimitZDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LimitZ), false)]
        public float LimitZ { get; set; }
        
        [DescriptionLocalized(typeof(Resources), nameof(Resources.LimitDistanceFromCenterDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LimitDistanceFromCenter), false)]
        public float LimitDistanceFromCenter { get; set; }

        public LineProperties() { }
    }

    [Serializable]
    [TypeConverter(typeof(AlignmentObjectDataConverterObsolete))]
    [Obsolete]
    public class AlignmentObjectObsolete
    {
        /// <summary>
        /// The NonSerialized attribute covers only parentPointsAlignmentShape;
        /// parentLinesAlignmentShape on the next line is still serialized with the object.
        /// </summary>
        [NonSerialized]
        public PointsAlignmentShape parentPointsAlignmentShape;
        public LinesAlignmentShape parentLinesAlignmentShape;
        [Editor(typeof(PointAlignmentObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.PointsAlignmentPointsDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.PointsAlignmentPoints), false)]
        public List<PointAlignmentObject> AlignmentPoints { get; set; }
        [Editor(typeof(LineAlignmentObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.LinesAlignmentLinesDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LinesAlignmentLines), false)]
        public List<LineAlignmentObject> AlignmentLines { get; set; }

        /// <summary>
        /// Holds a transform index as an int, shown under Outputs and edited with the transforms
        /// editor.
        /// </summary>
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.TransformsEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(DaltaNix.Helpers.TransformsConverter))]
        [CategoryLocalized(typeof(Resources), nameof(Resources.Outputs))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.MeasuredXFormDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.MeasuredXForm), false)]
        public int XForm { get; set; }

        /// <summary>
        /// Hidden from the property grid, like JobName below.
        /// </summary>
        [Browsable(false)]
        public int AlignmentShapeIndex
        {
            get; set;
        }

        [Browsable(false)]
        public string JobName
        {
            get; set;
        }

        public AlignmentObjectObsolete()
        {
            AlignmentPoints = new List<PointAlignmentObject>();
            AlignmentLines = new List<LineAlignmentObject>();
        }

        public void AddPoint(Point3D point)
        {
            PointAlignmentObject PointAlignment= new PointAlignmentObject();
            PointAlignment.Point = point;
            this.AlignmentPoints.Add(PointAlignment);
        }

        /// <summary>
        /// Adds a line at the given point with the default settings of LineAlignmentObject;
        /// AddPoint does the same for a point entry.
        /// </summary>
        public void AddLine(Point3D point)
        {
            LineAlignmentObject LineAlignment= new LineAlignmentObject();
            LineAlignment.Point = point;
            this.AlignmentLines.Add(LineAlignment);
        }
    }


    [Serializable]
    [TypeConverter(typeof(AlignmentUsingLDDDataConverter))]
    public class AlignmentUsingLDD
    {
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.LDDDetectionTypeDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.LDDDetectionType), false)]
        public LDDDetectionType LDDDetectionType { get; set; }

        public AlignmentUsingLDD()
        {
            // New instances default to ZAverage detection.
            this.LDDDetectionType = LDDDetectionType.ZAverage;
        }


    }



}
