/*
 * Builds one sine wave as a point path for a weld shape. Draw samples angles evenly from 0 to 2π
 * and shifts x so the curve spans -π to π around the origin. It sets Scale.X so that this span
 * becomes Width once Scale is applied, while Height sets the peak-to-peak height directly in y.
 * Cycles sets both how many periods fit in the span and how many samples are taken.
 * ConvertDimension converts Width and Height when the unit changes.
 */
using devDept.Geometry;
using ScanPackHelper;
using DaltaNix.Units;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers;

namespace DaltaNix.Shapes
{
    [Serializable, DisplayNameLocalized(typeof(Properties.Resources), "SineWave")]
    public class SineWaveShape : WeldShapesBase
    {
        [DescriptionLocalized(typeof(Properties.Resources), "WidthDescription"),
        TypeConverter(typeof(LocalizedUnitConverter)), DisplayNameLocalized(typeof(Properties.Resources), "Width", true)]
        public double Width { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "HeightDescription"),
        TypeConverter(typeof(LocalizedUnitConverter)), DisplayNameLocalized(typeof(Properties.Resources), "Height", true)]
        public double Height { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "SineWaveCyclesDescription"),
        DisplayNameLocalized(typeof(Properties.Resources), "SineWaveCycles")]
        public float Cycles { get; set; }

        public SineWaveShape()
        {
            Cycles = 1;
        }

        public override string Name
        {
            get
            {
                return "SineWave";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.SineWave;
            }
        }

        /// <summary>
        /// Draws a sine wave
        /// </summary>
        /// <returns></returns>
        public override List<Point3D> Draw()
        {
            AdjustDimensions();
            List<Point3D> points = new List<Point3D>();
            int segmentCount_PerCycle = 50;
            // 50 segments per cycle, rounded up, with at least 2: Cycles 1 gives 50 segments (51
            // points), 2.5 gives 125, and 0 or a negative value gives 2.
            int segmentCount_Total = Math.Max(2, (int)Math.Ceiling(Cycles * segmentCount_PerCycle));
            double Start = 0;
            double End = (2 * Math.PI) - Start;
            double delta = (End - Start) / segmentCount_Total;
            for (int segment = 0; segment <= segmentCount_Total; segment++)
            {
                double angle = Start + (segment) * delta;
                // x runs from -π to π, and y is Height/2 times sin(angle·Cycles), so Height 10
                // gives peaks at ±5 and the wave completes Cycles periods over the span.
                Point3D p = new Point3D((angle - Math.PI), (Height / 2) * Math.Sin(angle * Cycles), 0);
                points.Add(p);
            }
            // Maps the 2π-wide x span to Width, so Width 100 gives a Scale.X of about 15.92; it is
            // set after the points are built, so the points themselves stay unscaled.
            Scale.X = Width / (2 * Math.PI);
            if (Reverse)
                points.Reverse();
            return points;
        }
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            // Both results pass through float, so converted values keep only single precision.
            Height = (float)DimensionConverter.ConvertDimension(OldUnit, Height, Unit);
            Width = (float)DimensionConverter.ConvertDimension(OldUnit, Width, Unit);
        }


        public override void Resize(float magnitude)
        {
        }
        private void AdjustDimensions()
        {
        }
        public override System.Drawing.Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.SineWave);
            }
        }
        /// <summary>
        /// This property returns the operation mode of this shape
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                if (WeldShapesBase.JobOperation == OperationType.Welding)
                    return OperatingMode.Vectors;
                else if (WeldShapesBase.JobOperation == OperationType.Cleaning)
                    return OperatingMode.VectorsClean;
                else if (WeldShapesBase.JobOperation == OperationType.Marking)
                    return OperatingMode.VectorsMark;
                else
                    return OperatingMode.Vectors;
            }
        }
        public override Keys ShortcutKeys
        {
            get
            {
                return Keys.W | Keys.Control | Keys.Alt;
            }
        }
    }
}
