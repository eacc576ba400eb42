/*
 * Builds the point path for a rectangle centred on the origin, with optional rounded corners and a
 * count of sides to trace. Draw first calls AdjustDimensions, which corrects Height, Width,
 * CornerRadius and Segment in place and reports each correction through
 * FireParameterAdjustedMessage. It then places the four corners and emits either straight sides or
 * arcs from Utils.GetCurvePoints, reversing the list when Reverse is set. ConvertDimension and
 * Resize change the stored sizes, and the next Draw picks them up.
 */
using devDept.Geometry;
using DaltaNix.Helpers;
using DaltaNix.Units;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "Rectangle")]
    public class RectangleShape : WeldShapesBase
    {
        public override string Name => "Rectangle";
        public override string DisplayName => Resources.RectangleDisplayName;

        public override Bitmap IconImage => new Bitmap(Resources.Square);

        /// <summary>
        /// Any operation other than cleaning or marking, welding included, maps to Vectors.
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                if (JobOperation == OperationType.Welding)
                    return OperatingMode.Vectors;
                else if (JobOperation == OperationType.Cleaning)
                    return OperatingMode.VectorsClean;
                else if (JobOperation == OperationType.Marking)
                    return OperatingMode.VectorsMark;
                else
                    return OperatingMode.Vectors;
            }
        }

        public override Keys ShortcutKeys => Keys.Alt | Keys.Control | Keys.R;

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), "HeightDescription")]
        [DisplayNameLocalized(typeof(Resources), "Height", supportWildcard: true)]
        public double Height { get; set; }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), "WidthDescription")]
        [DisplayNameLocalized(typeof(Resources), "Width", supportWildcard: true)]
        public double Width { get; set; }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), "CornerRadiusDescription")]
        [DisplayNameLocalized(typeof(Resources), "CornerRadius", supportWildcard: true)]
        public float CornerRadius { get; set; }

        [DescriptionLocalized(typeof(Resources), "SegmentDescription")]
        [DisplayNameLocalized(typeof(Resources), "Segment")]
        public float Segment { get; set; }

        public RectangleShape()
        {
            // The default of four traces the whole outline once.
            Segment = 4f;
        }

        /// <summary>
        /// Corners are p1 bottom-left, p2 top-left, p3 top-right and p4 bottom-right, so the path
        /// runs clockwise starting up the left side.
        /// </summary>
        public override List<Point3D> Draw()
        {
            AdjustDimensions();

            List<Point3D> points = new List<Point3D>();

            Point3D p1 = new Point3D(-1.0 * (Width / 2.0), -1.0 * (Height / 2.0), 0);
            Point3D p2 = new Point3D(-1.0 * (Width / 2.0), (Height / 2.0), 0);
            Point3D p3 = new Point3D((Width / 2.0), (Height / 2.0), 0);
            Point3D p4 = new Point3D((Width / 2.0), -1.0 * (Height / 2.0), 0);

            int sCount = 0;

            // With sharp corners each side counts as one segment, and the loop keeps circling so
            // Segment above four retraces sides. For example, Segment 6 gives
            // p1,p2,p3,p4,p1,p1,p2,p3: six sides, with p1 repeated where the laps meet. A value at
            // or below one still yields the single side p1,p2.
            if (CornerRadius == 0)
            {
                do {
                    points.Add(p1);
                    points.Add(p2);
                    sCount++;
                    if (sCount >= Segment) break;

                    points.Add(p3);
                    sCount++;
                    if (sCount >= Segment) break;

                    points.Add(p4);
                    sCount++;
                    if (sCount >= Segment) break;

                    points.Add(p1);
                    sCount++;
                } while (!(sCount >= Segment));
            }
            else
            {
                // Only the exact values 1 to 4 match a case; any other value adds no points.
                // AdjustDimensions caps Segment at four whenever CornerRadius is positive.
                switch (Segment)
                {
                    case 1f:
                        {
                            // One segment is the left side alone, with no arc.
                            points.Add(p1);
                            points.Add(p2);
                            break;
                        }
                    case 2f:
                        {
                            points.Add(new Point3D(p1.X, p1.Y));
                            // The left side stops CornerRadius below p2 so the arc around p2 joins
                            // it. GetCurvePoints is given the arc's start, its end and the corner
                            // it rounds.
                            points.Add(new Point3D(p2.X, p2.Y - CornerRadius));
                            points.AddRange(Utils.GetCurvePoints(new Point3D(p2.X, p2.Y - CornerRadius), new Point3D(p2.X + CornerRadius, p2.Y), p2));
                            // The top edge runs straight into a sharp p3.
                            points.Add(new Point3D(p3.X, p3.Y));
                            break;
                        }
                    case 3f:
                        {
                            points.Add(new Point3D(p1.X, p1.Y));
                            points.Add(new Point3D(p2.X, p2.Y - CornerRadius));
                            points.AddRange(Utils.GetCurvePoints(new Point3D(p2.X, p2.Y - CornerRadius), new Point3D(p2.X + CornerRadius, p2.Y), p2));
                            // The second arc rounds p3 and the path drops to a sharp p4.
                            points.AddRange(Utils.GetCurvePoints(new Point3D(p3.X - CornerRadius, p3.Y), new Point3D(p3.X, p3.Y - CornerRadius), p3));
                            points.Add(new Point3D(p4.X, p4.Y));
                            break;
                        }
                    case 4f:
                        {
                            // The closed loop starts and ends CornerRadius to the right of p1 so
                            // the last point equals the first. For example, with Width 10, Height
                            // 6 and CornerRadius 1 the path starts and ends at (-4,-3).
                            points.Add(new Point3D(p1.X + CornerRadius, p1.Y));
                            points.AddRange(Utils.GetCurvePoints(new Point3D(p1.X + CornerRadius, p1.Y), new Point3D(p1.X, p1.Y + CornerRadius), p1));
                            points.AddRange(Utils.GetCurvePoints(new Point3D(p2.X, p2.Y - CornerRadius), new Point3D(p2.X + CornerRadius, p2.Y), p2));
                            points.AddRange(Utils.GetCurvePoints(new Point3D(p3.X - CornerRadius, p3.Y), new Point3D(p3.X, p3.Y - CornerRadius), p3));
                            points.AddRange(Utils.GetCurvePoints(new Point3D(p4.X, p4.Y + CornerRadius), new Point3D(p4.X - CornerRadius, p4.Y), p4));
                            points.Add(new Point3D(p1.X + CornerRadius, p1.Y));
                            break;
                        }
                }
            }
            // Reversal flips the direction of travel only after every point is built.
            if (Reverse)
                points.Reverse();
            return points;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            // The base class converts its own fields first. Segment is a count and is not
            // converted.
            base.ConvertDimension(OldUnit, Unit);
            Width = (float)DimensionConverter.ConvertDimension(OldUnit, Width, Unit);
            Height = (float)DimensionConverter.ConvertDimension(OldUnit, Height, Unit);
            CornerRadius = (float)DimensionConverter.ConvertDimension(OldUnit, CornerRadius, Unit);
        }

        /// <summary>
        /// Only Width and Height scale. CornerRadius keeps its value until AdjustDimensions clamps
        /// it on the next Draw.
        /// </summary>
        public override void Resize(float magnitude)
        {
            Width *= magnitude;
            Height *= magnitude;
        }

        private void AdjustDimensions()
        {
            // Negative sizes are made positive before the radius clamp, because the clamp compares
            // against them.
            if (Height < 0)
            {
                FireParameterAdjustedMessage(string.Format(Resources.Height, GetJobUnit()));
                Height = Height < 0 ? Height * -1 : Height;
            }
            if (Width < 0)
            {
                FireParameterAdjustedMessage(string.Format(Resources.Width, GetJobUnit()));
                Width = Width < 0 ? Width * -1 : Width;
            }
            if (CornerRadius < 0)
            {
                FireParameterAdjustedMessage(string.Format(Resources.CornerRadius, GetJobUnit()));
                CornerRadius = CornerRadius < 0 ? CornerRadius * -1 : CornerRadius;
            }
            // CornerRadius may be at most half the shorter side. For example, Width 10 and Height
            // 4 allow a radius of 2, which turns the short sides into semicircles.
            double minDimension = Height > Width ? Width : Height;
            if (CornerRadius > (minDimension / 2.0))
            {
                FireParameterAdjustedMessage(string.Format(Resources.CornerRadius, GetJobUnit()));
                CornerRadius = (float)(minDimension / 2.0);
            }
            // Zero or more than 1000 resets Segment to four. Negative and fractional values pass
            // through unchanged.
            if (Segment == 0)
            {
                FireParameterAdjustedMessage(Resources.Segment);
                Segment = 4f;
            }
            else if (Segment > 1000)
            {
                FireParameterAdjustedMessage(Resources.Segment);
                Segment = 4f;
            }
            // A rounded outline has no repeating laps, so more than four segments is cut back to
            // four.
            if (CornerRadius > 0 & Segment > 4f)
            {
                FireParameterAdjustedMessage(Resources.Segment);
                Segment = 4f;
            }
        }
    }
}
