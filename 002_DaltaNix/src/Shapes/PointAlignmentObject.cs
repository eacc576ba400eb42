/*
 * Describes one point to measure during alignment. It holds the point's position, whether it runs,
 * which hardware sensor measures it, what to do on failure, the vision and LDD settings, and angle
 * and offset limits kept in PointProperties. A new instance sits at the origin with Vision as the
 * sensor, runs by default, continues on failure, and gets a random four-character name.
 */
using System;
using devDept.Geometry;
using System.ComponentModel;
using DaltaNix.Helpers;

namespace DaltaNix.Shapes
{
    [Serializable]
    [TypeConverter(typeof(PointAlignmentObjectDataConverter))]
    public class PointAlignmentObject
    {
        /// <summary>
        /// Back-reference to the owning obsolete alignment object; it is not serialized, so it
        /// isn't stored with the point.
        /// </summary>
        [NonSerialized]
        public AlignmentObjectObsolete parentAlignmentObject;

        public string Name { get; set; }
        public bool Execute { get; set; }
        public Point3D Point { get; set; }

        public AlignmentObjectActionOnFailure ActionOnFailure { get; set; }
        
        public PointProperties PointProperties { get; set; }

        public HardwareSensors HardwareSensor { get; set; }

        [TypeConverter(typeof(AlignmentUsingVisionDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "MeasureUsingVisionDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MeasureUsingVision")]
        public AlignmentUsingVision AlignUsingVision { get; set; }

        [TypeConverter(typeof(AlignmentUsingLDDDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "MeasureUsingLDDDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MeasureUsingLDD")]
        public AlignmentUsingLDD AlignUsingLDD { get; set; }

        public PointAlignmentObject()
        {
            Point = Point3D.Origin;
            HardwareSensor = HardwareSensors.Vision;
            Execute = true;

            AlignUsingVision = new AlignmentUsingVision();
            PointProperties = new PointProperties();
            AlignUsingLDD = new AlignmentUsingLDD();

            ActionOnFailure = AlignmentObjectActionOnFailure.Continue;

            // Names come from HelperMethods.RandomString(4); nothing here checks them against
            // other points' names, so two points may share one.
            Name = HelperMethods.RandomString(4);
        }

    }

    [Serializable]
    public class PointProperties
    {
        [DescriptionLocalized(typeof(Properties.Resources), "LimitAngleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LimitAngle")]
        public float LimitAngle { get; set; }
        [DescriptionLocalized(typeof(Properties.Resources), "LimitXOffsetDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LimitXOffset")]
        public float LimitXOffset { get; set; }
        [DescriptionLocalized(typeof(Properties.Resources), "LimitYOffsetDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LimitYOffset")]
        public float LimitYOffset { get; set; }

        /// <summary>
        /// The limits keep their float default of 0, as this constructor sets nothing.
        /// </summary>
        public PointProperties() { }


    }
}
