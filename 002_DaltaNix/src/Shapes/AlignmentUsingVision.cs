/*
 * Holds the settings for one vision-based measurement: the feature to detect with its expected
 * size and angle, the area-of-interest size, a detection threshold, camera brightness, and when to
 * save images. The constructor gives every property a starting value, taking exposure and gain
 * from Globals. Threshold clamps whatever it is given into the 0 to 1 range.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using DaltaNix.Welding.Actions;

namespace DaltaNix.Shapes
{
    [Serializable]
    [TypeConverter(typeof(AlignmentUsingVisionDataConverter))]
    public class AlignmentUsingVision
    {
        /// <summary>
        /// Excluded from serialization, so it is not saved with the other settings; the constructor
        /// starts it at -1.
        /// </summary>
        [NonSerialized]
        public int ConstructIndex;

        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "VisionDetectionTypeDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionDetectionType")]
        public VisionDetectionType DetectionType { get; set; }
        
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromVisionHoleTypeDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LoadRegisterFromVisionHoleType")]
        public HoleType HoleType { get; set; }
        
        [DescriptionLocalized(typeof(Properties.Resources), "VisionExpectedAngleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionExpectedAngle")]
        public float ExpectedAngle { get; set; }
        
        [DescriptionLocalized(typeof(Properties.Resources), "VisionExpectedWidthDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionExpectedWidth")]
        public float ExpectedWidth { get; set; }
        
        [DescriptionLocalized(typeof(Properties.Resources),"VisionExpectedHeightDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionExpectedHeight")]
        public float ExpectedHeight { get; set; }
        
        [DescriptionLocalized(typeof(Properties.Resources), "VisionExpectedRadiusRegisterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionExpectedRadiusRegister")]
        public float ExpectedRadius { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "AOIWidthDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "AOIWidth")]
        public float AOIWidth { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "AOIHeightDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "AOIHeight")]
        public float AOIHeight { get; set; }

        /// <summary>
        /// Backing field for Threshold, starting at 0.5 before the constructor runs.
        /// </summary>
        private float threashold = 0.5f;
        [DescriptionLocalized(typeof(Properties.Resources), "VisionThresholdDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionThreshold")]
        public float Threshold 
        { 
            get { return threashold; }
            // Clamps into 0..1: 1.3 is stored as 1, -0.2 or 0 as 0, and 0.7 unchanged.
            set
            {
                if (value > 1)
                    threashold = 1;
                else if (value <= 0)
                    threashold = 0;
                else
                    threashold = value;
            }
        }

        [TypeConverter(typeof(ImageBrightnessSettingsTypeConverter))]
        [Editor(typeof(ImageBrightnessSettingsTypeEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Properties.Resources), "VisionBrightnessDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionBrightness")]
        public ImageBrightnessSettings Brightness { get; set; }
        
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "VisionSaveImageDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionSaveImage")]
        public SaveImageOptions SaveImage { get; set; }

        //For rings
        [DescriptionLocalized(typeof(Properties.Resources), "VisionExpectedInnerRadiusRegisterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionExpectedInnerRadiusRegister")]
        public float ExpectedInnerRadius { get; set; }

        //For rings
        [DescriptionLocalized(typeof(Properties.Resources), "VisionExpectedOuterRadiusRegisterDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VisionExpectedOuterRadiusRegister")]
        public float ExpectedOuterRadius { get; set; }

        public AlignmentUsingVision()
        {
            // The area of interest defaults to 5 by 5, the same as the expected width and height
            // set below.
            this.AOIWidth = 5;
            this.AOIHeight = 5;
            // 125 passes through the clamp and becomes 1; the next line then sets 0.5, which is
            // the value the object starts with.
            Threshold = 125;
            this.Threshold = 0.5f;
            this.ExpectedRadius = 5;
            this.ExpectedAngle = 0;

            ExpectedWidth = 5;
            ExpectedHeight = 5;

            // Brightness starts from the exposure time and digital gain held in Globals at the
            // moment this object is constructed.
            Brightness = new ImageBrightnessSettings();
            Brightness.ExposureTime = Globals.CurrentExposureTime;
            Brightness.DigitalGain = Globals.CurrentDigitalGain;

            this.SaveImage = SaveImageOptions.SaveOnFailure;

            // Ring radii default to 5 and 6, a ring 1 unit wide; these auto-properties accept any
            // pair, so keeping inner below outer is left to whoever sets them.
            ExpectedInnerRadius = 5;
            ExpectedOuterRadius = 6;

            ConstructIndex = -1;
        }
    }
}
