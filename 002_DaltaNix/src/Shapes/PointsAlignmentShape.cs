/*
 * Represents an alignment as a weld shape backed by an AlignmentObjectObsolete, whose points are
 * what the shape draws. Both constructors create a fresh AlignmentObjectObsolete, set its JobName
 * to an empty string or the given name, set AlignmentShapeIndex to 1, and mark the shape with
 * IsAlignment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using devDept.Geometry;
using devDept.Eyeshot.Entities;
using System.Windows.Forms;
using DaltaNix.Helpers;
using System.Drawing.Design;
using DaltaNix.Helpers.UITypeEditors;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "PointsAlignment")]
    public class PointsAlignmentShape : WeldShapesBase
    {
        public override string Name { get { return "PointsAlignment"; } }

        public override string DisplayName { get { return Properties.Resources.PointsAlignmentDisplayName; } }

        public override System.Drawing.Bitmap IconImage { get { return new System.Drawing.Bitmap(Resources.PointsScan); } }

        public override OperatingMode OperatingMode
        {
            get
            {
                // Same mapping as AlignmentObjectShape: Welding, Cleaning and Marking pick their
                // point modes, and any other operation uses Points.
                if (JobOperation == OperationType.Welding) return OperatingMode.Points;
                else if (JobOperation == OperationType.Cleaning) return OperatingMode.PointsClean;
                else if (JobOperation == OperationType.Marking) return OperatingMode.PointsMark;
                else return OperatingMode.Points;
            }
        }

        public override Keys ShortcutKeys
        {
            get { return Keys.P | Keys.Shift | Keys.Control; } //Picture
        }

        [DescriptionLocalized(typeof(Properties.Resources), "AlignmentDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Alignment")]
        public AlignmentObjectObsolete Alignment { get; set; }

        public PointsAlignmentShape()
        {
            this.Alignment = new AlignmentObjectObsolete();
            Alignment.JobName = string.Empty;
            Alignment.AlignmentShapeIndex = 1;
            IsAlignment = true;
        }

        public PointsAlignmentShape(string jobName)
        {
            this.Alignment = new AlignmentObjectObsolete();
            Alignment.JobName = jobName;
            Alignment.AlignmentShapeIndex = 1;
            IsAlignment = true;
        }

        public override List<Point3D> Draw()
        {
            List<Point3D> points = new List<Point3D>();
            // Returns each alignment point's Point in list order, whether or not its Execute flag
            // is set; an empty point list gives an empty result.
            Alignment.AlignmentPoints.ForEach(p => points.Add(p.Point));
            return points;
        }
    }
}
