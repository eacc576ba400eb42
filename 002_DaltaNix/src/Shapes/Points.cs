/*
 * Lets the user pick a set of points in a dialog and returns their positions as an ordered point
 * path. Init gives the DrawPoints dialog the welding surface, unit, viewport layout and a fresh
 * PointsList. The dialog edits that list directly, and only an OK result keeps it and converts
 * dimensions from mm to the chosen unit. Draw then reads each point's StartPoint from PointsList,
 * so before any accepted Init it returns an empty list.
 */
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using DaltaNix.Helpers;
using static DaltaNix.DaltaNixConfig;
using Point = devDept.Eyeshot.Entities.Point;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "PointsShape")]
    public class Points : WeldShapesBase
    {
        /// <summary>
        /// Left out of both binary and XML serialization; it is only passed on to the point dialog
        /// in Init.
        /// </summary>
        [NonSerialized, XmlIgnore, Browsable(false)]
        public CADScanning.CADScanning JobViewPortLayout;
        /// <summary>
        /// Kept in binary serialization but left out of XML; Init replaces it with the list the
        /// dialog fills.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public List<Point> PointsList = new List<Point>();
        #region Private Members
        [NonSerialized]
        DrawPoints drawPoints = new DrawPoints();
        /// <summary>
        /// The unit the dialog works in and the target of the mm conversion in Init; not
        /// serialized, and it starts as mm.
        /// </summary>
        [NonSerialized]
        public ScanPackHelper.UserUnits Unit = ScanPackHelper.UserUnits.mm;
        [NonSerialized]
        public WeldingSurfaceClass WeldingSurface;
        #endregion
        #region Constructors
        public Points()
        {
            Center = Point3D.Origin;
        }
        #endregion
        public override string Name
        {
            get
            {
                return "Points";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.PointsDisplayName;
            }
        }

        public override bool Init()
        {
            Points = new List<Point3D>();
            drawPoints.WeldingSurface = WeldingSurface;
            drawPoints.Points = new List<Point>();
            PointsList = new List<Point>();
            // The dialog gets the same list instance as PointsList, so its edits land there
            // directly.
            drawPoints.Points = PointsList;
            drawPoints.Unit = Unit;
            drawPoints.JobViewPortLayout = JobViewPortLayout;
            if (drawPoints.ShowDialog() == DialogResult.OK)
            {
                // Converts from mm to Unit only after OK; cancelling leaves dimensions unchanged,
                // but PointsList has already been reset to empty.
                ConvertDimension(ScanPackHelper.UserUnits.mm, Unit);
                PointsList = drawPoints.Points;
                return true;
            }
            return false;
        }
        public override System.Collections.Generic.List<Point3D> Draw()
        {
            Adjust();
            List<Point3D> points = new List<Point3D>();
            // Each entity contributes its StartPoint in list order, so three points give a
            // three-point path, reversed below when Reverse is set.
            PointsList.ForEach(p => points.Add(p.StartPoint));
            if (Reverse)
                points.Reverse();
            return points;
        }
        /// <summary>
        /// Only the base conversion runs; the coordinates held in PointsList are not changed here.
        /// </summary>
        public override void ConvertDimension(ScanPackHelper.UserUnits OldUnit, ScanPackHelper.UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
        }
        private void Adjust()
        {
        }
        public override System.Drawing.Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.Points);
            }
        }
        /// <summary>
        /// This property returns the operation mode of this shape
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                // Welding, Cleaning and Marking map to their point modes; any other operation
                // falls back to Points.
                if (WeldShapesBase.JobOperation == OperationType.Welding)
                    return OperatingMode.Points;
                else if (WeldShapesBase.JobOperation == OperationType.Cleaning)
                    return OperatingMode.PointsClean;
                else if (WeldShapesBase.JobOperation == OperationType.Marking)
                    return OperatingMode.PointsMark;
                else
                    return OperatingMode.Points;
            }
        }
        public override Keys ShortcutKeys
        {
            get
            {
                return Keys.O | Keys.Control | Keys.Alt;
            }
        }
    }
}
