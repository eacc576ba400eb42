/*
 * Defines a straight line shape with a single editable length, centred on the origin along the X
 * axis. Draw turns Length into two endpoints and can return them in reverse order.
 * ConvertDimension and Resize keep Length in step with unit changes and scaling. The remaining
 * overrides give the framework its name, localized display name, icon, shortcut and vector
 * operating mode.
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
    [DisplayNameLocalized(typeof(Resources), nameof(Resources.Line))]
    public class LineShape : WeldShapesBase
    {
        #region Properties

        public override string Name
        {
            get
            {
                return "Line";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Resources.LineDisplayName;
            }
        }

        public override Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.Line);
            }
        }

        public override OperatingMode OperatingMode
        {
            get
            {
                // Operation types not listed here fall back to Vectors, the same as welding.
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
                return Keys.L | Keys.Control | Keys.Alt;
            }
        }

        /// <summary>
        /// Length is held in the job's current unit; ConvertDimension rescales it whenever that
        /// unit changes.
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), nameof(Resources.Length), true)]
        [TypeConverter(typeof(LocalizedUnitConverter))]
        public double Length
        {
            get;
            set;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public LineShape()
            : base()
        { }
        #endregion


        #region Methods

        /// <summary>
        /// This method draws a table of 2d points with an array of linesShape and apply them to graphic pad.
        /// </summary>
        public override List<Point3D> Draw()
        {
            List<Point3D> Points = new List<Point3D>();

            // The endpoints sit half the length to each side of the origin on X, with Y taken from
            // Point3D.Origin.X, which is zero; for Length 10 this gives (-5, 0) then (5, 0).
            Points.AddRange(new Point3D[]
            {
                new Point3D(Point3D.Origin.X - Length/2,Point3D.Origin.X),
                new Point3D(Point3D.Origin.X+Length/2,Point3D.Origin.X),
            });

            //---------------------------------------------------------------------------------
            if (Reverse)
                Points.Reverse();

            return Points;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            // The base call converts the dimensions shared by all shapes; only Length is specific
            // to this one.
            base.ConvertDimension(OldUnit, Unit);
            Length = DimensionConverter.ConvertDimension(OldUnit, Length, Unit);
        }

        /// <summary>
        /// Resizes all parameters by a multiplier (MAGNITUDE)
        /// </summary>
        /// <param name="magnitude"></param>
        public override void Resize(float magnitude)
        {
            // Length is the only size to scale; a magnitude of 2 turns a 10-unit line into a
            // 20-unit one.
            Length *= magnitude;
        }
        #endregion
    }
}
