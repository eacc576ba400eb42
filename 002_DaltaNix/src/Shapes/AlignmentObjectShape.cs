/*
 * Represents a camera-based alignment step as a drawable weld shape that wraps an AlignmentObject.
 * ShowCameraRegion is static and shared by every instance. It gates both DrawLines, which outlines
 * each camera sensor's capture area as a closed four-sided dashed loop, and Draw, which returns
 * each camera sensor's capture centers as points. The operating mode follows the inherited
 * JobOperation, and Dispose releases the wrapped AlignmentObject before calling the base class.
 */
using System;
using System.Collections.Generic;
using devDept.Geometry;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using System.ComponentModel;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using System.Drawing.Design;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "AlignmentObject")]
    public class AlignmentObjectShape : WeldShapesBase
    {
        /// <summary>
        /// Static, so toggling it hides or shows camera outlines and capture centers for all
        /// alignment shapes at once; when false, DrawLines and Draw return empty lists.
        /// </summary>
        public static bool ShowCameraRegion { get; set; } = true;
        
        public static bool ShowCameraImage { get; set; } = true;
        
        public override string Name { get { return "AlignmentObject"; } }
        
        public override string DisplayName { get { return Properties.Resources.AlignmentObjectDisplayName; } }

       [System.ComponentModel.Browsable(false)]
        public System.Drawing.Color AlignmentObjectSensorColor { get; set; } = System.Drawing.Color.Yellow;

        public override System.Drawing.Bitmap IconImage { get { return new System.Drawing.Bitmap(DaltaNix.Resources.Alignment); } }

        public override OperatingMode OperatingMode
        {
            get
            {
                // Welding, Cleaning and Marking map to their own point modes; any other
                // JobOperation value falls back to OperatingMode.Points.
                if (JobOperation == OperationType.Welding) return OperatingMode.Points;
                else if (JobOperation == OperationType.Cleaning) return OperatingMode.PointsClean;
                else if (JobOperation == OperationType.Marking) return OperatingMode.PointsMark;
                else return OperatingMode.Points;
            }
        }

        public override Keys ShortcutKeys
        {
            get { return Keys.X | Keys.Shift | Keys.Control; }
        }

        public override bool ContributesStoredJobsOutput { get { return false; } }

        [DescriptionLocalized(typeof(Properties.Resources), "AlignmentDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Alignment")]
        [TypeConverter(typeof(AlignmentObjectDataConverter))]
        [Editor(typeof(AlignmentObjectTypeEditor), typeof(UITypeEditor))]
        internal AlignmentObject Alignment { get; set; }

        [CategoryLocalized(typeof(Properties.Resources), "Outputs")]
        [TypeConverter(typeof(DaltaNix.Helpers.TransformsConverter))]
        [Editor(typeof(DaltaNix.Helpers.UITypeEditors.TransformsEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Properties.Resources), "MeasuredXFormDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MeasuredXForm")]
        public int XForm { get; set; }

        [System.ComponentModel.Browsable(false)]
        public string JobName { get; set; }

        /// <summary>
        /// The parameterless constructor leaves Alignment null, so DrawLines and Draw, which read
        /// Alignment.Sensors without a check, depend on it being assigned before they run.
        /// </summary>
        public AlignmentObjectShape()
        {
            Alignment = null;
            IsAlignment = true;
        }

        public AlignmentObjectShape(string jobName, Guid jobGuid)
        {
            // The AlignmentObject is created with this shape's fixed Name, "AlignmentObject", and
            // the given job Guid.
            Alignment = new AlignmentObject(Name, jobGuid);
            IsAlignment = true;
        }

        public override void Dispose(ViewportLayout vp)
        {
            // Alignment is nulled after disposal so a second Dispose call skips it; the base
            // Dispose runs afterwards in either case.
            if (Alignment != null)
            {
                Alignment.Dispose();
                Alignment = null;
            }

            base.Dispose(vp);
        }

        public override List<Line> DrawLines()
        {
            List<Line> lines = new List<Line>();

            if (!ShowCameraRegion) { return lines; }

            Line[] lineArray = new Line[4];

            // One dash pattern shared by reference by every line built below; in Eyeshot's
            // convention positive entries are drawn lengths and negative ones gaps, giving dash,
            // gap, short dash, gap.
            float[] fLines = new float[4];
            fLines[0] = 1.0f;
            fLines[1] = -1.0f;
            fLines[2] = 0.25f;
            fLines[3] = -1.0f;

            // Only sensors implementing ICameraSensor contribute; all others are skipped.
            foreach (var s in Alignment.Sensors)
            {
                if (s is IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors.ICameraSensor camSen)
                {
                    var gpts = camSen.GetCaptureOutlineCorners();
                    // At least four corners are needed; only the first four are used, and a null
                    // or shorter list adds nothing for that sensor.
                    if (gpts != null && gpts.Count >= 4)
                    {
                        var pt1 = new Point3D(gpts[0].X, gpts[0].Y, gpts[0].Z);
                        var pt2 = new Point3D(gpts[1].X, gpts[1].Y, gpts[1].Z);
                        var pt3 = new Point3D(gpts[2].X, gpts[2].Y, gpts[2].Z);
                        var pt4 = new Point3D(gpts[3].X, gpts[3].Y, gpts[3].Z);

                        lineArray[0] = new Line(pt1, pt2);
                        lineArray[1] = new Line(pt2, pt3);
                        lineArray[2] = new Line(pt3, pt4);
                        lineArray[3] = new Line(pt4, pt1);

                        // lineArray is reused for each sensor, but each pass stores new Line
                        // objects, so lines already added to the result are not overwritten.
                        foreach (var l in lineArray)
                        {
                            l.Color = AlignmentObjectSensorColor;
                            l.ColorMethod = colorMethodType.byLayer;
                            // Outlines are made non-selectable, so picking in the viewport doesn't
                            // select them.
                            l.Selectable = false;
                            l.LineTypeMethod = colorMethodType.byLayer;
                            l.LineTypePattern = fLines;
                            lines.Add(l);
                        }
                    }
                }
            }

            return lines;
        }

        public override List<Point3D> Draw()
        {
            List<Point3D> pts = new List<Point3D>();

            if (!ShowCameraRegion) { return pts; }

            foreach (var s in Alignment.Sensors)
            {
                if (s is IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors.ICameraSensor camSen)
                {
                    // Every capture center of every camera sensor becomes one Point3D; a sensor
                    // with no centers adds nothing.
                    foreach (var c in camSen.GetCaptureCenters())
                    {
                        pts.Add(new Point3D(c.X, c.Y, c.Z));
                    }
                }
            }

            return pts;
        }
    }
}
