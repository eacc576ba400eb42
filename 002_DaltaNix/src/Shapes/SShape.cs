/*
 * Builds an S-shaped weld path inside a Width by Height rectangle centred on the origin, with
 * rounded turns and a straight stub at each end. Draw first calls AdjustDimensions, which flips
 * negative sizes, caps CornerRadius and raises Segment, firing a parameter-adjusted message for
 * each change. The geometry below can therefore assume consistent values. The path runs from the
 * right edge across the top, down the left side to the middle, across the middle to the right,
 * down to the bottom and back along it, finishing on the left edge. ConvertDimension and Resize
 * keep the stored sizes in step with units and scaling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using devDept.Geometry;
using DaltaNix.Helpers;
using DaltaNix.Units;
using ScanPackHelper;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), nameof(Resources.SShape))]
	public class SShape : WeldShapesBase
	{
        #region Properties

        public override string Name
        {
            get
            {
                return "SShape";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Resources.SShapeDisplayName;
            }
        }

        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.SShape);
            }
        }

        public override OperatingMode OperatingMode
        {
            get
            {
                switch (JobOperation)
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

        public override Keys ShortcutKeys
        {
            get
            {
                return Keys.X | Keys.Control | Keys.Alt;
            }
        }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.HeightDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Height), true)]
        public float Height
        {
            get;
            set;
        }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.WidthDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Width), true)]
        public float Width
        {
            get;
            set;
        }

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.CornerRadiusDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.CornerRadius), true)]
        public float CornerRadius
        {
            get;
            set;
        }

        /// <summary>
        /// Segment is how far below the top-right corner the path starts, and how far above the
        /// bottom-left corner it ends.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), nameof(Resources.SegmentDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Segment))]
        public float Segment
        {
            get;
            set;
        }
        #endregion

        #region Constructor

        public SShape()
            : base()
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Calcux points to draw a SShape with the current properties.
        /// </summary>
        /// <returns></returns>
        public override List<Point3D> Draw()
        {
            AdjustDimensions();

            List<Point3D> Points = new List<Point3D>();

            //---------------------------------------------------------------------------------
            // points
            Point3D P0 = new Point3D(-(Width / 2), -(Height / 2));
            // With P0 above, P1 to P3 are the rectangle's corners: bottom-left, top-left,
            // top-right and bottom-right. With Width 20 and Height 10 they are (-10,-5), (-10,5),
            // (10,5) and (10,-5).
            Point3D P1 = new Point3D(-(Width / 2), Height / 2);

            Point3D P2 = new Point3D(Width / 2, Height / 2);
            Point3D P3 = new Point3D(Width / 2, -(Height / 2));

            // The path starts Segment below the top-right corner; with Segment 3 that is (10, 2).
            Point3D P12 = new Point3D(P2.X, P2.Y - Segment);
            Points.Add(P12);

            // Each rounded corner hands the curve helper two points lying CornerRadius away from
            // the square corner along its two edges, plus the square corner itself. With radius 2
            // these are P5 (10,3) and P6 (8,5), with corner P2.
            Point3D P5 = new Point3D(P2.X, P2.Y - CornerRadius);
            Point3D P6 = new Point3D(P2.X - CornerRadius, P2.Y);
            Points.AddRange(Utils.GetCurvePoints(P5, P6, P2));

            Point3D P7 = new Point3D(P1.X + CornerRadius, P1.Y);
            Point3D P8 = new Point3D(P1.X, P1.Y - CornerRadius);
            Points.AddRange(Utils.GetCurvePoints(P7, P8, P1));

            // P2.Y - Height / 2 is the centre line y = 0, so P9 lands at y = CornerRadius and the
            // left side stops one radius above the middle.
            Point3D P9 = new Point3D(P1.X, P2.Y - Height / 2 + CornerRadius);
            Points.Add(P9);

            // This turn uses (P9.X, 0) as its square corner, bending from the left edge into the
            // middle line at (-8, 0) in the example.
            Point3D P10 = new Point3D(P1.X + CornerRadius, P2.Y - Height / 2);
            Points.AddRange(Utils.GetCurvePoints(P9, P10, new Point3D(P9.X, P10.Y)));

            Point3D P11 = new Point3D(P2.X - CornerRadius, P2.Y - Height / 2);
            Points.Add(P11);

            // P13 sits one radius below the middle on the right edge, at (10, -2) in the example,
            // and the turn into it uses (P13.X, 0) as its corner.
            Point3D P13 = new Point3D(P12.X, P3.Y + Height / 2 - CornerRadius);
            Points.AddRange(Utils.GetCurvePoints(P11, P13, new Point3D(P13.X, P11.Y)));

            Point3D P14 = new Point3D(P3.X, P3.Y + CornerRadius);
            Points.Add(P14);

            Point3D P15 = new Point3D(P3.X - CornerRadius, P3.Y);
            Points.AddRange(Utils.GetCurvePoints(P14, P15, P3));

            Point3D P16 = new Point3D(P0.X + CornerRadius, P0.Y);
            Points.Add(P16);

            Point3D P17 = new Point3D(P0.X, P0.Y + CornerRadius);
            Points.AddRange(Utils.GetCurvePoints(P16, P17, P0));

            // The path ends Segment above the bottom-left corner, at (-10, -2) in the example,
            // mirroring the start point.
            Point3D P18 = new Point3D(P0.X, P0.Y + Segment);
            Points.Add(P18);

            if (Reverse)
                Points.Reverse();

            return Points;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            Width = (float)DimensionConverter.ConvertDimension(OldUnit, Width, Unit);
            Height = (float)DimensionConverter.ConvertDimension(OldUnit, Height, Unit);
            CornerRadius = (float)DimensionConverter.ConvertDimension(OldUnit, CornerRadius, Unit);
            Segment = (float)DimensionConverter.ConvertDimension(OldUnit, Segment, Unit);
        }

        /// <summary>
        /// Resizes all parameters by a multiplier (MAGNITUDE)
        /// </summary>
        /// <param name="magnitude"></param>
        public override void Resize(float magnitude)
        {
            // CornerRadius and Segment are not scaled here; AdjustDimensions re-checks them
            // against the new size on the next Draw.
            Width *= magnitude;
            Height *= magnitude;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Function to verify and adjust parameters values.
        /// </summary>
        private void AdjustDimensions()
        {
            if (Height < 0)
                FireParameterAdjustedMessage(String.Format(Resources.Height, GetJobUnit()));
            // Negative sizes are made positive rather than rejected, after the message above
            // reports the change.
            Height = Height < 0 ? Height * -1 : Height;

            if (Width < 0)
                FireParameterAdjustedMessage(String.Format(Resources.Width, GetJobUnit()));
            Width = Width < 0 ? Width * -1 : Width;

            if (CornerRadius < 0)
                FireParameterAdjustedMessage(String.Format(Resources.CornerRadius, GetJobUnit()));
            CornerRadius = CornerRadius < 0 ? CornerRadius * -1 : CornerRadius;

            // The radius is capped at a quarter of the smaller side. The left edge runs from
            // Height / 2 - CornerRadius down to CornerRadius, which requires CornerRadius to be no
            // more than Height / 4. For Width 20, Height 10 and radius 4, the radius becomes 2.5.
            float minDimension = (Height > Width) ? Width : Height;
            if (CornerRadius > minDimension / 4)
            {
                CornerRadius = (float)(minDimension / 4);
                FireParameterAdjustedMessage(String.Format(Resources.CornerRadius, GetJobUnit()));
            }

            // Segment is raised to at least CornerRadius so that P12 is never above P5, where the
            // first corner's curve begins; the end point P18 likewise stays at or above P17.
            if (Segment < CornerRadius)
            {
                Segment = CornerRadius;
                FireParameterAdjustedMessage(Resources.Segment);
            }
        }


        #endregion
    }
}
