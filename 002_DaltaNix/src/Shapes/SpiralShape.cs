/*
 * Generates an elliptical spiral that winds inward from an outer ellipse of Length by Width to the
 * origin, while Z climbs from 0 to ZStep. It then drops the points inside ExclusionRadius. Draw
 * relies on AdjustDimensions to clamp PointsPerRev and Revolutions and to cap ExclusionRadius,
 * firing a parameter-adjusted message when it changes either count. These clamps keep Revolutions
 * non-zero, which the per-point division in Draw needs. ConvertDimension converts the lateral
 * sizes, and Resize scales Length and Width.
 */
using devDept.Geometry;
using DaltaNix.Helpers;
using DaltaNix.Units;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), nameof(Resources.Spiral))]
    public class SpiralShape : WeldShapesBase
    {
        #region Properties

        public override string Name
        {
            get
            {
                return "Spiral";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.Spiral;
            }
        }

        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.Spiral);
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
                return Keys.S | Keys.Control | Keys.Alt;
            }
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.RevolutionsDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Revolutions))]
        public int Revolutions
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.LengthDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Length), true)]
        [TypeConverter(typeof(LocalizedUnitConverter))]
        public double Length
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.WidthDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Width), true)]
        [TypeConverter(typeof(LocalizedUnitConverter))]
        public double Width
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.PointsPerRevDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.PointsPerRev))]
        public uint PointsPerRev
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.ZStepDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.ZStep))]
        public double ZStep
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.ExclusionRadiusDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.ExclusionRadius), true)]
        [TypeConverter(typeof(LocalizedUnitConverter))]
        public double ExclusionRadius
        {
            get;
            set;
        }
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public SpiralShape()
            : base()
        {
            // The other numeric properties start at zero; AdjustDimensions replaces a Revolutions
            // value of 0 with 5 on the first Draw.
            PointsPerRev = 50; //Default
        }

        #region Methods

        /// <summary>
        /// This method draws a table of 2d points with an array of linesShape and apply them to graphic pad.
        /// </summary>
        public override List<Point3D> Draw()
        {
            AdjustDimensions();

            // This is the total sample count, at most 1000 revolutions times 5000 points after
            // adjustment. The array holds one extra entry so that both the outer start and the
            // centre are included.
            float points = Revolutions * PointsPerRev;

            Point3D[] Points = new Point3D[(int)points + 1];

            {
                float step, wr;
                for (int i = 0; i <= points; i++)
                {
                    Points[i] = Point3D.Origin;
                    // points / Revolutions equals PointsPerRev, so the angle advances 2π /
                    // PointsPerRev per sample and completes one turn every PointsPerRev samples.
                    step = (float)(i * 2 * Math.PI / (points / Revolutions));
                    // The radius factor falls linearly from 1 at the first sample to 0 at the
                    // last, so the spiral closes in on the origin.
                    wr = (float)(1 - (float)(i / points));
                    // These reduce to X = Length / 2 * wr * cos(step) and Y = Width / 2 * wr *
                    // sin(step). With Revolutions 2 and PointsPerRev 4, sample 0 is (Length / 2,
                    // 0), sample 4 is about (Length / 4, 0), and sample 8 is the origin.
                    Points[i].X = (float)(Length / 2 * (1 + wr * Math.Cos(step))) - Length / 2;
                    Points[i].Y = (float)(Width / 2 * (1 + wr * Math.Sin(step))) - Width / 2;
                    // Z rises by ZStep / points per sample, reaching ZStep at the last one; in the
                    // example it is ZStep / 2 at sample 4.
                    Points[i].Z = i * (ZStep / points);
                }
            }


            List<Point3D> UsablePoints = new List<Point3D>();

            Points.ToList().ForEach(p =>
            {
                // Only the XY distance from the origin is tested and Z is ignored. Because the
                // comparison is strict, a point exactly at the centre is dropped even when
                // ExclusionRadius is 0.
                double dist = Math.Sqrt(Math.Pow(p.X, 2) + Math.Pow(p.Y, 2));
                if (dist > ExclusionRadius)
                {
                    UsablePoints.Add(p);
                }
            });

            // Reversing after filtering makes the path run outward, starting from the innermost
            // kept point.
            if (Reverse)
                UsablePoints.Reverse();

            return UsablePoints;
        }

        /// <summary>
        /// ZStep is not converted here, only Width, Length and ExclusionRadius.
        /// </summary>
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            Width = (float)DimensionConverter.ConvertDimension(OldUnit, Width, Unit);
            Length = (float)DimensionConverter.ConvertDimension(OldUnit, Length, Unit);
            ExclusionRadius = (float)DimensionConverter.ConvertDimension(OldUnit, ExclusionRadius, Unit);
        }

        /// <summary>
        /// Resizes all parameters by a multiplier (MAGNITUDE)
        /// </summary>
        /// <param name="magnitude"></param>
        public override void Resize(float magnitude)
        {
            // ExclusionRadius is not scaled here; the next Draw caps it again only if it now
            // exceeds Width or Length.
            Width *= magnitude;
            Length *= magnitude;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Function to verify and adjust parameters values.
        /// </summary>
        private void AdjustDimensions()
        {
            // Out-of-range sample counts are reset: values below 3 go back to the default 50, and
            // values above 5000 are held at 5000.
            if (PointsPerRev < 3)
            {
                FireParameterAdjustedMessage(Resources.PointsPerRev);
                PointsPerRev = 50;
            }
            if (PointsPerRev > 5000)
            {
                FireParameterAdjustedMessage(Resources.PointsPerRev);
                PointsPerRev = 5000;
            }
            // Zero revolutions becomes 5, and a negative count is mirrored to its absolute value,
            // each with a message.
            if (Revolutions == 0)
            {
                FireParameterAdjustedMessage(Resources.Revolutions);
                Revolutions = 5;
            }
            if (Revolutions < 0)
            {
                FireParameterAdjustedMessage(Resources.Revolutions);
                Revolutions = Revolutions < 0 ? Revolutions * -1 : Revolutions;
            }
            // Above 1000, the count is first limited to the integer-truncated product of Width and
            // Length, falling back to 5 if that product is not positive. For Width 10 and Length
            // 20, 1500 becomes 200; for Width 0.5, it becomes 5.
            if (Revolutions > (int)Width * (int)Length && Revolutions > 1000)
            {
                FireParameterAdjustedMessage(Resources.Revolutions);
                Revolutions = (Revolutions > (int)Width * (int)Length) ? (int)Width * (int)Length : Revolutions;
                if (Revolutions <= 0)
                    Revolutions = 5;
            }
            // Any count still above 1000 is capped at 1000. For example, 1200 with Width and
            // Length both 50 skips the check above, because their product is 2500, and is capped
            // here.
            if (Revolutions > 1000)
            {
                FireParameterAdjustedMessage(Resources.Revolutions);
                Revolutions = 1000;
            }
            // ExclusionRadius is held to the smaller of Width and Length, with no message.
            if (ExclusionRadius > Width)
                ExclusionRadius = Width;
            if (ExclusionRadius > Length)
                ExclusionRadius = Length;
        }
        #endregion
    }
}
