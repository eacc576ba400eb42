/*
 * Builds a zigzag polyline centred on the origin inside a Width by Height box. The line alternates
 * between the bottom and top edge every Width/Segment along X. Draw first normalises Segment
 * through AdjustDimensions, then steps across the width. If the stepping stopped short, it appends
 * the right-hand end point, and it may then reverse the list. Width and Height are rescaled by
 * ConvertDimension and Resize; Segment is a count and is left alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ScanPackHelper;
using devDept.Geometry;
using DaltaNix.Units;
using DaltaNix.Helpers;
using System.Drawing;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "ZigZag", false)]
    public class ZigZagShape : WeldShapesBase
    {
        #region Properties

        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "HeightDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Height", true)]
        public float Height { get; set; }
        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "WidthDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Width", true)]
        public float Width { get; set; }
        [DescriptionLocalized(typeof(Properties.Resources), "SegmentDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Segment", false)]
        public float Segment { get; set; }

        #endregion

        #region Abstract Properties
        public override string Name
        {
            get
            {
                return "ZigZag";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.ZigzagDisplayName;
            }
        }
        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.ZigZagShape);
            }
        }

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
            get { return (Keys.Z | Keys.Control | Keys.Alt); }
        }

        #endregion

        /// <summary>
        /// Every property starts at 0. The first Draw turns Segment 0 into 2 and raises the
        /// adjustment message.
        /// </summary>
        public ZigZagShape()
            : base()
        {

        }

        public override List<Point3D> Draw()
        {
            AdjustDimensions();
            List<Point3D> drawnPoints = new List<Point3D>();

            float x;
            float yPosition = 0;

            // With Width 10 and Segment 4 the step is 2.5, giving x = 0, 2.5, 5, 7.5 and y = 0, H,
            // 0, H. The bound excludes x = Width itself. A Width of 0 or less skips the loop.
            for (x = 0; x < Width; x = x + (Width / Segment))
            {
                // Subtracting half the width and half the height centres the shape, so X runs from
                // -Width/2 to Width/2.
                drawnPoints.Add(new Point3D(x - (Width / 2), yPosition - (Height / 2)));
                yPosition = yPosition == 0 ? Height : 0;
            }

            // Tops the list up to Segment + 1 points. In the example, the fifth point lands at x =
            // 10 (centred at 5) with y back at 0. If accumulated float error let the loop reach
            // that point itself, nothing is added. For a Width of 0 or less, this leaves a single
            // point.
            if (drawnPoints.Count < Segment + 1)
            {
                drawnPoints.Add(new Point3D(x - (Width / 2), yPosition - (Height / 2)));
            }

            if (Reverse)
            {
                drawnPoints.Reverse();
            }

            return drawnPoints;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            // The converter works in double, so its results are narrowed back to float.
            Width = (float)(DimensionConverter.ConvertDimension(OldUnit, Width, Unit));
            Height = (float)(DimensionConverter.ConvertDimension(OldUnit, Height, Unit));
        }

        public override void Resize(float magnitude)
        {
            Width *= magnitude;
            Height *= magnitude;
        }

        /// <summary>
        /// Forces Segment to an even value from 2 to 10000, so the last point lies
        /// at the same height as the first. Negative values are made positive and truncated. Any
        /// value with a remainder by 2, odd or fractional, is raised by one. The message fires only
        /// when the value actually changed.
        /// </summary>
        private void AdjustDimensions()
        {
            float old_segment = Segment;
            // A negative value is flipped and truncated: -3.7 becomes 3, which the parity step
            // then raises to 4.
            if (Segment < 0)
                Segment = (int)(Segment < 0 ? Segment * -1 : Segment);

            if (Segment % 2 != 0)
                Segment++;

            // Zero passes the parity test unchanged, so it is lifted to 2 here.
            if (Segment == 0)
                Segment = 2;

            if (Segment > 10000)
                Segment = 10000;

            // The comparison is against the value on entry, so an already valid Segment such as 6
            // raises no message.
            if (old_segment != Segment)
            {
                FireParameterAdjustedMessage(Properties.Resources.Segment);
            }
        }
    }
}
