/*
 * Defines the wobble settings group and its nested modulation group; both are serializable and
 * edited in a property grid. WobbleVectorsProperties stores the basic wobble values, an on flag
 * for modulation and a WobbleModulationProperties child. VectorsWeldingData owns one, sets its
 * WobbleType to Off when its own WobbleOn is cleared, and replaces the modulation child right
 * after construction. Neither class does more than store values.
 */
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.ComponentModel;

namespace DaltaNix.Helpers {
    /// <summary>
    /// WobbleFreq, WobbleTimeDelay and WobbleType are labeled with the shared Frequency, Delay and
    /// Type keys, so those labels follow resource text that other classes also use. The two
    /// amplitudes use the unit converter with the extra true display-name argument. Offset is
    /// edited with the track-bar editor and shares MinMax(-1, 1, 1) with the modulation values.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(WobbleVectorsPropertiesConverter))]
    public class WobbleVectorsProperties {
        /// <summary>
        /// Owning WeldingData; it is null after the parameterless constructor.
        /// </summary>
        private WeldingData ParentWeldingData;

        /// <summary>
        /// Creates the modulation child so that WobbleModulationProperties is non-null from the
        /// start. WobbleModulationOn defaults to false and WobbleType to its enum's zero value.
        /// </summary>
        public WobbleVectorsProperties()
        {
            WobbleModulationProperties = new WobbleModulationProperties();
        }

        public WobbleVectorsProperties(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
            // The modulation child is built without the parent even here. VectorsWeldingData's
            // parent-taking constructor overwrites it with one built from the parent.
            WobbleModulationProperties = new WobbleModulationProperties();
        }

        /// <summary>
        /// WOBBLE TYPE
        /// </summary>
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "TypeWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Type")]
        public eWobbleType WobbleType { get; set; }
        /// <summary>
        /// WOBBLE FREQUENCY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "FrequencyWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Frequency")]
        public float WobbleFreq { get; set; }
        /// <summary>
        /// WOBBLE AMPLITUDE X
        /// </summary>
        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "AmplitudeWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Amplitude", true)]
        public float WobbleAmplitude { get; set; }
        /// <summary>
        /// WOBBLE AMPLITUDE Y
        /// </summary>
        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "AmplitudeWobbleYDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "AmplitudeY", true)]
        public float WobbleAmplitudeY { get; set; }
        /// <summary>
        /// WOBBLE DELAY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "DelayWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Delay")]
        public float WobbleTimeDelay { get; set; }
        /// <summary>
        /// WOBBLE OFFSET
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "SnowmanOffsetWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "SnowmanOffsetWobble")]
        [Editor(typeof(FloatingPointTrackBarTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [MinMax(-1, 1, 1)]
        public float Offset { get; set; }
        /// <summary>
        /// WOBBLE MODULATION ON
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "WobbleModulationOnDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WobbleModulationOn")]
        public bool WobbleModulationOn { get; set; }
        /// <summary>
        /// WOBBLE MODULATION PROPERTIES
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "WobbleModulationDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "WobbleModulation")]
        public WobbleModulationProperties WobbleModulationProperties { get; set; }
    }

    /// <summary>
    /// The three modulation values are edited with a track-bar editor. WobbleOffset and
    /// WobbleForward carry MinMax(-1, 1, 1), while WobbleEdge differs only in its lower argument,
    /// 0. The property that holds this object has no converter of its own, so the grid falls back
    /// to the WobbleModulationConverter named on this class.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(WobbleModulationConverter))]
    public class WobbleModulationProperties {
        private WeldingData ParentWeldingData;

        /// <summary>
        /// Leaves the parent null and all three values at zero.
        /// </summary>
        public WobbleModulationProperties() { }

        /// <summary>
        /// Only the reference is kept; VectorsWeldingData uses this constructor when it builds the
        /// modulation child.
        /// </summary>
        public WobbleModulationProperties(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
        }

        /// <summary>
        /// WOBBLE OFFSET
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserOffsetWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserOffsetWobble")]
        [Editor(typeof(FloatingPointTrackBarTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [MinMax(-1, 1, 1)]
        public float WobbleOffset { get; set; }
        /// <summary>
        /// WOBBLE FORWARD
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserForwardWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserForwardWobble")]
        [Editor(typeof(FloatingPointTrackBarTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [MinMax(-1, 1, 1)]
        public float WobbleForward { get; set; }
        /// <summary>
        /// WOBBLE EDGE
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserEdgeWobbleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserEdgeWobble")]
        [Editor(typeof(FloatingPointTrackBarTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [MinMax(0, 1, 1)]
        public float WobbleEdge { get; set; }
    }
}
