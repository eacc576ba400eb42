/*
 * A placeholder weld shape with no geometry. It carries only the fixed name, icon, shortcut and
 * operating mode that the shape framework reads from each WeldShapesBase subclass. Its Draw result
 * is an empty point list, so any consumer of shape points gets nothing to process for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using devDept.Geometry;
using DaltaNix.Helpers;

namespace DaltaNix.Shapes
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), nameof(Resources.Dummy))]
    public class Dummy : WeldShapesBase
    {
        #region Properties

        public override string Name
        {
            get
            {
                return "Dummy";
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Dummy";
            }
        }

        public override Bitmap IconImage
        {
            get
            {
                // A new Bitmap is built on every read, so each caller gets its own instance.
                return new Bitmap(Resources.Blank);
            }
        }

        public override OperatingMode OperatingMode
        {
            get
            {
                // Welding and any operation type not listed here both use plain Vectors mode;
                // cleaning and marking pick their own vector modes.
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
                // Many key flags, including the mouse-button flags, are ORed together with Control
                // and Alt into a single Keys value.
                return Keys.LButton | Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space | Keys.F17 | Keys.Control | Keys.Alt;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Dummy()
            : base()
        { }
        #endregion


        #region Methods

        /// <summary>
        /// This method does not draw a thing, it is just a mock shape for drawing stop vectors
        /// </summary>
        public override List<Point3D> Draw()
        {
            return new List<Point3D>();
        }
        #endregion
    }
}
