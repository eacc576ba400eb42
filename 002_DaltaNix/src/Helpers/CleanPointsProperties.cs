/*
 * Keeps the numeric settings for cleaning points together in one serializable object. Each
 * property carries what a property grid needs: a value converter, plus a display name and a
 * description fetched by resource key. There is no behavior beyond storage, and every value starts
 * at zero until whoever owns the instance reads or writes it directly.
 */
using System;
using System.ComponentModel;

namespace DaltaNix.Helpers {
    /// <summary>
    /// The class-level TypeConverter decides how the whole object looks when it is itself a
    /// property value in a grid, while each property's own converter governs that one value.
    /// Serializable lets field-based serializers store the instance, including the parent
    /// reference.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(CleanPointsPropertiesConverter))]
    public class CleanPointsProperties {
        /// <summary>
        /// Reference to the owning WeldingData; only the one-argument constructor fills it, so it
        /// is null after the parameterless one.
        /// </summary>
        private WeldingData ParentWeldingData;

        /// <summary>
        /// Reflection-based creators such as XmlSerializer or designers need a public parameterless
        /// constructor like this one; it leaves all eight settings at zero.
        /// </summary>
        public CleanPointsProperties() {}

        /// <summary>
        /// Only the parent reference is stored and no settings are copied from it, so they still
        /// start at zero.
        /// </summary>
        public CleanPointsProperties(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
        }

        /// <summary>
        /// MOTION VELOCITY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsVelocityDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsVelocity")]
        public float Velocity { get; set; }
        /// <summary>
        /// LINK RATE
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsLinkRateDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsLinkRate")]
        public float LinkRate { get; set; }
        /// <summary>
        /// LINK SETTLE
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsLinkSettleTcDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsLinkSettleTc")]
        public float LinkSettleTc { get; set; }
        /// <summary>
        /// LASER ON ADJUST
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsLaserOnAdjDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsLaserOnAdj")]
        public float LaserOnAdj { get; set; }
        /// <summary>
        /// LASER POWER
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsLaserPowerDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsLaserPower")]
        public float LaserPower { get; set; }
        /// <summary>
        /// PULSE FREQUENCY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsPulseFreqDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsPulseFreq")]
        public float PulseFreq { get; set; }
        /// <summary>
        /// PULSE WIDTH
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsPulseWidthDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsPulseWidth")]
        public float PulseWidth { get; set; }
        /// <summary>
        /// PULSE COUNT
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "CleanPointsPulseCountDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CleanPointsPulseCount")]
        public int PulseCount { get; set; }
    }
}
