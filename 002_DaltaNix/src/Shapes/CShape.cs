/*
 * Builds the welding, cleaning or marking path for a C shape: a rectangle centred on the origin
 * with rounded corners and a gap in its right side. Draw first corrects the stored dimensions
 * through AdjustDimensions, then lists the points of the outline from the upper gap end,
 * counter-clockwise round all four corners, to the lower gap end. The dimension fields are shared
 * by Draw, ConvertDimension and Resize, and Draw may rewrite them.
 */
using DaltaNix.Helpers;
using DaltaNix.Units;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using devDept.Geometry;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "CShape", false)]
    public class CShape : WeldShapesBase
    {
        public override string Name
        {
            get { return "CShape"; }
        }

        public override string DisplayName
        {
            get { return Resources.CShapeDisplayName; }
        }

        public override Bitmap IconImage
        {
            get { return new Bitmap(Resources.CShape); }
        }
        /// <summary>
        /// Cleaning and marking jobs get their own vector modes, while welding and any other
        /// operation fall back to plain vectors.
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get 
            {
                switch (JobOperation)
                {
                    case OperationType.Welding: return OperatingMode.Vectors;
                    case OperationType.Cleaning: return OperatingMode.VectorsClean;
                    case OperationType.Marking: return OperatingMode.VectorsMark;
                    default: return OperatingMode.Vectors;
                }
            }
        }
        public override Keys ShortcutKeys
        {
            get
            {
                return Keys.E | Keys.Control | Keys.Alt;
            }
        }
        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), "HeightDescription")]
        [DisplayNameLocalized(typeof(Resources), "Height", true)]
        public float Height { get; set; }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), "WidthDescription")]
        [DisplayNameLocalized(typeof(Resources), "Width", true)]
        public float Width { get; set; }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), "CornerRadiusDescription")]
        [DisplayNameLocalized(typeof(Resources), "CornerRadius", true)]
        public float CornerRadius { get; set; }

        [DescriptionLocalized(typeof(Resources), "SegmentDescription")]
        [DisplayNameLocalized(typeof(Resources), "Segment", false)]
        public float Segment { get; set; }
        public CShape()
            : base()
        {
        }

        /// <summary>
        /// Returns the open outline as points with z = 0, after changing any invalid dimension in
        /// place.
        /// </summary>
        public override List<Point3D> Draw()
        {
            AdjustDimensions();

            List<Point3D> pts = new List<Point3D>();

            Point3D bl = new Point3D(-Width / 2, -Height / 2, 0); //bottom-left
            Point3D tl = new Point3D(-Width / 2, Height / 2, 0); //Top-left
            Point3D tr = new Point3D(Width / 2, Height / 2, 0); //Top-right
            Point3D br = new Point3D(Width / 2, -Height / 2, 0); //bottom-right

            //Ending point
            Point3D et = new Point3D(tr.X, tr.Y - Segment, 0);
            pts.Add(et);

            //Top-right corner
            Point3D px_tr = new Point3D(tr.X, tr.Y - CornerRadius, 0);
            Point3D px_tr_aux = new Point3D(tr.X - CornerRadius, tr.Y, 0);
            // Each corner passes the point where the path enters the arc first, then the point
            // where it leaves, then the sharp corner, so all four arcs keep the counter-clockwise
            // order.
            pts.AddRange(Utils.GetCurvePoints(px_tr, px_tr_aux, tr));//Adding curve point

            //Top-left corner
            Point3D px_tl = new Point3D(tl.X + CornerRadius, tl.Y, 0);
            Point3D px_tl_aux = new Point3D(tl.X, tl.Y - CornerRadius, 0);
            pts.AddRange(Utils.GetCurvePoints(px_tl, px_tl_aux, tl));

            //Bottom-left corner
            Point3D px_bl = new Point3D(bl.X, bl.Y + CornerRadius, 0);
            Point3D px_bl_aux = new Point3D(bl.X + CornerRadius, bl.Y, 0);
            pts.AddRange(Utils.GetCurvePoints(px_bl, px_bl_aux, bl));

            //Bottom-right corner
            Point3D px_br = new Point3D(br.X - CornerRadius, br.Y, 0);
            Point3D px_br_aux = new Point3D(br.X, br.Y + CornerRadius, 0);
            pts.AddRange(Utils.GetCurvePoints(px_br, px_br_aux, br));

            //Passes adding points
            Point3D pts_2 = new Point3D(br.X, br.Y + Segment, 0);
            pts.Add(pts_2);

            // Reversing makes the path run clockwise from the lower gap end.
            if (Reverse)
               pts.Reverse();

            return pts;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            // Lets the base class convert its own values before the four lengths here are
            // converted from OldUnit to Unit.
            base.ConvertDimension(OldUnit, Unit);
            Height = (float)DimensionConverter.ConvertDimension(OldUnit, Height, Unit);
            Width = (float)DimensionConverter.ConvertDimension(OldUnit, Width, Unit);
            Segment = (float)DimensionConverter.ConvertDimension(OldUnit, Segment, Unit);
            CornerRadius = (float)DimensionConverter.ConvertDimension(OldUnit, CornerRadius, Unit);
        }

        public override void Resize(float magnitude)
        {
            // Only Width and Height scale, so CornerRadius and Segment keep their values until the
            // next Draw limits them again.
            this.Width *= magnitude;
            this.Height *= magnitude;
        }

        private void AdjustDimensions()
        {
            // Negative values are made positive first, with a message for each one, so the limit
            // below is worked out from sizes that are not negative.
            if (Height < 0)
            {
                FireParameterAdjustedMessage(String.Format(Resources.Height, GetJobUnit()));
                Height = Height < 0 ? Height * -1 : Height;
            }
            if (Width < 0)
            {
                FireParameterAdjustedMessage(String.Format(Resources.Width, GetJobUnit()));
                Width = Width < 0 ? Width * -1 : Width;
            }
            if (CornerRadius < 0)
            {
                FireParameterAdjustedMessage(String.Format(Resources.CornerRadius, GetJobUnit()));
                CornerRadius = CornerRadius < 0 ? CornerRadius * -1 : CornerRadius;
            }
            // The radius is capped at half the shorter side so the two arcs on that side don't
            // overlap; for example, W=4 and H=10 caps it at 2.
            float d = Height > Width ? Width : Height;
            if (CornerRadius > d / 2)
            {
                FireParameterAdjustedMessage(String.Format(Resources.CornerRadius, GetJobUnit()));
                CornerRadius = d / 2;
            }

            // Keeps each gap end at or beyond the end of its corner arc, so the straight end piece
            // never starts inside the rounding.
            if (Segment < CornerRadius)
            {
                FireParameterAdjustedMessage(Resources.Segment);
                Segment = CornerRadius;
            }
        }
    }
}
