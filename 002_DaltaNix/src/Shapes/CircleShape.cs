/*
 * Builds the point list for a circular arc or helix turn. Draw first clamps the settings through
 * AdjustDimensions, then works out the shared Count of steps from the swept angle and
 * PointsPerRev, and calls GeneratePoint once per step. GeneratePoint reads Count to spread ZStep
 * along the path. Radius is the only length this class rescales, through ConvertDimension and
 * Resize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using devDept.Geometry;
using DaltaNix.Helpers;
using DaltaNix.Units;
using ScanPackHelper;
using System.Drawing;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "Circle", false)]
    public class CircleShape : WeldShapesBase
    {
        /// <summary>
        /// Set by Draw before any GeneratePoint call, because GeneratePoint divides ZStep by it.
        /// </summary>
        private int Count;

        #region Properties

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "RadiusDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Radius", true)]
        public double Radius { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "StartAngleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "StartAngle", false)]
        public double StartAngle { get; set; }
        [DescriptionLocalized(typeof(Properties.Resources), "EndAngleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "EndAngle", false)]
        public double EndAngle { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "PointsPerRevDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PointsPerRev", false)]
        public uint PointsPerRev { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "ZStepDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "ZStep", false)]
        public double ZStep { get; set; }

        #endregion

        public CircleShape()
            : base()
        {
            // The defaults give one full turn at 50 points; Radius and ZStep stay 0.
            StartAngle = 0;
            EndAngle = 360;
            PointsPerRev = 50;
        }

        #region Methods
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            // Beyond what the base converts, only Radius is rescaled here.
            Radius = DimensionConverter.ConvertDimension(OldUnit, Radius, Unit);
        }
        public override List<Point3D> Draw()
        {
            AdjustDimensions();
            List<Point3D> drawnPoints = new List<Point3D>();
            // A sweep from 0 to 90 degrees at 50 points per revolution gives 12.5. Math.Round's
            // default to-even rounding turns that into 12.
            Count = (int)Math.Round(Math.Abs(StartAngle - EndAngle) * PointsPerRev / 360);

            // A zero count would make the increment and the Z spacing divide by zero, so a tiny
            // sweep still gets one step.
            if (Count == 0) Count = 1;

            double i = StartAngle;
            // The step is signed, so an EndAngle below StartAngle walks the arc the other way. The
            // example above steps 7.5 degrees.
            double increment = (EndAngle - StartAngle) / Count;

            // The bound is inclusive, so Count steps give Count + 1 points and both end angles are
            // emitted (13 points in the example).
            for (double x = 0; x <= Count; x++)
            {
                drawnPoints.Add(GeneratePoint(i));
                i = i + increment;
            }

            if (Reverse)
            {
                drawnPoints.Reverse();
            }

            return drawnPoints;
        }

        public override void Resize(float magnitude)
        {
            Radius *= magnitude;
        }

        private Point3D GeneratePoint(double i)
        {
            double theta = i * Math.PI / 180;
            // Z is the angle in degrees times ZStep/Count. With ZStep 1 in the example, the point
            // at 90 degrees gets Z = 7.5.
            return new Point3D(Radius * Math.Cos(theta), Radius * Math.Sin(theta), i * (ZStep / Count));
        }

        private void AdjustDimensions()
        {
            // A value below 3 resets to 50 rather than to 3. A value above 5000 is capped at 5000.
            if (PointsPerRev < 3)
            {
                FireParameterAdjustedMessage(Properties.Resources.PointsPerRev);
                PointsPerRev = 50;
            }
            else if (PointsPerRev > 5000)
            {
                FireParameterAdjustedMessage(Properties.Resources.PointsPerRev);
                PointsPerRev = 5000;
            }

            // This is the same step formula as Draw. At 5000 points per revolution, a 1000-degree
            // sweep gives about 13889 steps, so the angles fall back to one full turn.
            if ((int)Math.Round((Math.Abs(StartAngle - EndAngle) * PointsPerRev / 360)) > 10000)
            {
                StartAngle = 0;
                EndAngle = 360;
                FireParameterAdjustedMessage(Properties.Resources.StartAngle + ", " + Properties.Resources.EndAngle);
            }
        }
        #endregion

        #region Overrides
        public override string Name
        {
            get
            {
                return "Circle";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.CircleDisplayName;
            }
        }

        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(DaltaNix.Resources.Circle);
            }
        }

        public override OperatingMode OperatingMode
        {
            get
            {
                // Any other operation uses plain Vectors mode.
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
            get { return (Keys.C | Keys.Control | Keys.Alt); }
        }
        #endregion
    }
}
