/*
 * FillOptions groups the parameters for a fill pattern (beam diameter, angle, pitch, outline flag
 * and two fill-type selections) and exposes them to a property grid through localized display
 * names, descriptions and type converters. FillData pairs an operating mode with a set of welding
 * data. Each class sets its starting values in its own constructor, so a newly built instance is
 * usable without further setup.
 */
using DaltaNix.Helpers;
using System;
using System.ComponentModel;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// The attributes let a property grid show this class as one expandable, localized entry,
    /// converted by FillOptionsDataConverter.
    /// </summary>
    [Serializable]
    [DescriptionLocalized(typeof(Properties.Resources), "FillOptionsDescription")]
    [DisplayNameLocalized(typeof(Properties.Resources), "FillOptions")]
    [TypeConverter(typeof(FillOptionsDataConverter))]
    public class FillOptions
    {
        [DescriptionLocalized(typeof(Properties.Resources), "BeamDiameterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "BeamDiameter")]
        public double BeamDiameter { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "FillAngleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "FillAngle")]
        public double FillAngle { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "FillPitchDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "FillPitch")]
        public double FillPitch { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "FillOutlineDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "FillOutline")]
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        public Boolean FillOutline { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "FillDirectionDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "FillDirection")]
        [TypeConverter(typeof(EnumDataConverter))]
        public eFillType FillType { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "FillTypeDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "FillType")]
        [TypeConverter(typeof(EnumDataConverter))]
        public IpgMarkingGraphicsLibrary.FillType FillType2 { get; set; }

        public FillOptions()
        {
            BeamDiameter = 0;
            FillAngle = 0;
            // Pitch starts at 1 while diameter and angle start at 0.
            FillPitch = 1;
            FillOutline = true;
            // Both fill-type properties start as unidirectional lines, but they are separate
            // properties of different enum types, and nothing here keeps them in step when one
            // changes.
            FillType = eFillType.LinesUniDirectional;
            FillType2 = IpgMarkingGraphicsLibrary.FillType.LinesUniDirectional;
        }
    }

    /// <summary>
    /// Class to hold welding (esentially weld scan) parameters, and operating mode
    /// </summary>
    public class FillData
    {
        /// <summary>
        /// The constructor does not set this, so it keeps its type's default value.
        /// </summary>
        public OperatingMode OperatingMode { get; set; }

        public WeldingData WeldingData { get; set; }

        public FillData()
        {
            // Only WeldingData is created here, so it is non-null on a new instance.
            WeldingData = new WeldingData();
        }
    }
}
