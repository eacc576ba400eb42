/*
 * Produces a grid of weld points that fills a Width by Height rectangle, with the point layout
 * computed by the IPG marking graphics library. Draw first replaces zero sizes. It then builds a
 * box outline and wraps it in fill settings made from Distance, the beam diameter in FillOptions,
 * the chosen fill direction and the projection. Finally it copies the resulting points into
 * Point3D values. ConvertDimension keeps Width, Height and Distance in the job unit. The operating
 * mode selects the point-based welding, cleaning or marking mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using devDept.Geometry;
using DaltaNix.Helpers;
using DaltaNix.Units;
using IpgMarkingGraphicsLibrary;
using ScanPackHelper;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), nameof(Resources.PointArray))]
    public class PointArray : WeldShapesBase
    {
        #region Properties

        public override string Name
        {
            get
            {
                return "PointArray";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Resources.PointArrayDisplayName;
            }
        }

        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.PointsArray);
            }
        }

        public override OperatingMode OperatingMode
        {
            get
            {
                // Unlike the vector shapes, this one maps each operation to a Points mode; unknown
                // operation types fall back to welding Points.
                switch (JobOperation)
                {
                    case OperationType.Welding:
                        return OperatingMode.Points;
                    case OperationType.Cleaning:
                        return OperatingMode.PointsClean;
                    case OperationType.Marking:
                        return OperatingMode.PointsMark;
                    default:
                        return OperatingMode.Points;
                }
            }
        }

        public override Keys ShortcutKeys
        {
            get
            {
                return Keys.A | Keys.Control | Keys.Alt;
            }
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.HeightDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Height), true)]
        public double Height
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.WidthDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Width), true)]
        public double Width
        {
            get;
            set;
        }

        /// <summary>
        /// Rows and Columns are hidden from the property grid by Browsable(false).
        /// </summary>
        [Browsable(false)]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.RowsDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Rows))]
        public int Rows
        {
            get;
            set;
        }

        [Browsable(false)]
        [DescriptionLocalized(typeof(Resources), nameof(Resources.ColumnsDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Columns))]
        public int Columns
        {
            get;
            set;
        }

        /// <summary>
        /// Distance defaults to 1 in the constructor and is passed straight into the fill settings
        /// alongside the beam diameter.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), nameof(Resources.DistanceDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Distance))]
        public float Distance
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.PointArrayDirectionDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.PointArrayDirection))]
        [TypeConverter(typeof(EnumDataConverter))]
        public eFillType Direction
        {
            get;
            set;
        }

        [DescriptionLocalized(typeof(Resources), nameof(Resources.PointArrayProjectionDescription))]
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.PointArrayProjection))]
        [TypeConverter(typeof(EnumDataConverter))]
        public IpgMarkingGraphicsLibrary.FillType Projection
        {
            get;
            set;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public PointArray()
            : base()
        {
            // These defaults give a unidirectional line fill with no projection, centred on the
            // origin. Width and Height stay 0 until set, and Draw replaces 0 with 10.
            Center = Point3D.Origin;
            Projection = IpgMarkingGraphicsLibrary.FillType.None;
            Direction = eFillType.LinesUniDirectional;
            Distance = 1f;
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method draws a table of 2d points with an array of points and apply them to graphic pad.
        /// </summary>
        public override List<Point3D> Draw()
        {
            // Adjust runs before the box is built, so a new, unsized array still produces a 10 by
            // 10 fill.
            Adjust();

            List<Point3D> Points = new List<Point3D>();

            // The library takes float sizes, so the double Width and Height are narrowed here.
            var boxProp = new BoxProperties((float)Width, (float)Height);
            var vLstOut = new VectorList();
            vLstOut.Append(new VectorList(boxProp));
            // The project's eFillType value is mapped to the library's FillDirection by
            // eFillType2FillDirection before the fill settings are built.
            FillDirection direction = eFillType2FillDirection(Direction);
            // The second argument is fixed at 0, and the beam diameter comes from the shared
            // FillOptions. Changing those options therefore changes the generated grid without
            // touching this shape's own properties.
            var fillProp = new FillProperties(vLstOut, 0, (float)Distance, (float)FillOptions.BeamDiameter, direction, Projection);
            var ptLstNoReuse = new PointList(fillProp);
            // Each library point is copied with its X, Y and Z into a Point3D, keeping the
            // library's order.
            foreach (var item in ptLstNoReuse.points)
            {
                Points.Add(new Point3D(item.X, item.Y, item.Z));
            }

            //---------------------------------------------------------------------------------
            if (Reverse)
                Points.Reverse();

            return Points;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            // All three stored lengths are converted after the base call, and each result passes
            // through float before being stored.
            Width = (float)DimensionConverter.ConvertDimension(OldUnit, Width, Unit);
            Height = (float)DimensionConverter.ConvertDimension(OldUnit, Height, Unit);
            Distance = (float)DimensionConverter.ConvertDimension(OldUnit, Distance, Unit);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Only an exact zero is replaced with 10; negative sizes are left as they are and reach
        /// the box unchanged.
        /// </summary>
        private void Adjust()
        {
            if (Height == 0)
                Height = 10;
            if (Width == 0)
                Width = 10;
        }
        #endregion
    }
}
