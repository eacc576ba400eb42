/*
 * Stores a shape's position as a Center point and its orientation as a Rotation triple, both
 * edited in a property grid through a point editor and truncating converters. A new pose starts at
 * the origin unless both values are supplied. Clone delegates to HelperMethods.Clone. IsAtOrigin
 * reports whether both values are exactly zero. ToString lists the six components on separate
 * localized lines.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using devDept.Geometry;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// Center/Rotation
    /// </summary>
    [Serializable]
    [DescriptionLocalized(typeof(Properties.Resources), "WeldShapePoseDescription")]
    [DisplayNameLocalized(typeof(Properties.Resources), "WeldShapePose")]
    [TypeConverter(typeof(WeldShapePoseDataConverter))]
    public class WeldShapePose : ICloneable
    {
        [Editor(typeof(VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Point3DTypeCenterTruncatingConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CenterDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Center")]
        public Point3D Center { get; set; }

        /// <summary>
        /// Rotation reuses Point3D purely as a container for three components. IsAtOrigin measures
        /// its distance from the origin like a point.
        /// </summary>
        [Editor(typeof(VectorOrPointEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Point3DTypeRotationTruncatingConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "RotationDescriptionWeldShapesBase")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Rotation")]
        public Point3D Rotation { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public WeldShapePose()
        {
            // Both values start at the origin, so IsAtOrigin returns true for a new pose.
            Center = Point3D.Origin;
            Rotation = Point3D.Origin;
        }

        /// <summary>
        /// Constructor that takes a center and rotation. 
        /// </summary>
        /// <param name="c">Center of a shape</param>
        /// <param name="r">Rotation of a shape</param>
        public WeldShapePose(Point3D c, Point3D r)
        {
            Center = c;
            Rotation = r;
        }

        public object Clone()
        {
            // The cast succeeds only if the helper returns a WeldShapePose. How deep the copy goes
            // depends on that helper.
            return (WeldShapePose)HelperMethods.Clone(this);
        }

        public bool IsAtOrigin()
        {
            // There is no tolerance: Center (0, 0, 0.001) is 0.001 from the origin, which is
            // greater than 0, so the result is false. Only exact zeros in all six components give
            // true.
            return !(Center.DistanceTo(Point3D.Origin) > 0 || Rotation.DistanceTo(Point3D.Origin) > 0);
        }

        /// <summary>
        /// Overriden ToString() method to display Center and Rotation properties
        /// </summary>
        /// <returns>String representation of shape's Center and Rotation properties</returns>
        public override string ToString()
        {
            // The six parts are joined by ",\r\n" with no separator after the last one. Each
            // double is converted with the current culture, so the decimal mark can vary by
            // machine.
            return Properties.Resources.Center + ".X: " + Center.X + ",\r\n" +
                Properties.Resources.Center + ".Y: " + Center.Y + ",\r\n" +
                Properties.Resources.Center + ".Z: " + Center.Z + ",\r\n" +

                Properties.Resources.Rotation + ".X: " + Rotation.X + ",\r\n" +
                Properties.Resources.Rotation + ".Y: " + Rotation.Y + ",\r\n" +
                Properties.Resources.Rotation + ".Z: " + Rotation.Z;
        }
    }
}
