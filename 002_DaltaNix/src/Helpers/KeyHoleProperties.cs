/*
 * Stores the five keyhole-stage settings as a serializable, grid-editable object with no logic of
 * its own. VectorsWeldingData owns one and zeroes its KeyHoleTime whenever its KeyHoleOn flag is
 * cleared.
 */
using System;
using System.ComponentModel;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// The display names use shared keys (Time, Delay, LaserPower, PulseWidth, PulseFrequency) that
    /// other property classes also use, so changing that resource text relabels those classes too.
    /// The descriptions use keyhole-specific keys.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(KeyHolePropertiesConverter))]
    public class KeyHoleProperties {
        /// <summary>
        /// Owning WeldingData; it is null when the parameterless constructor built the object.
        /// </summary>
        private WeldingData ParentWeldingData;

        public KeyHoleProperties() {}

        /// <summary>
        /// Stores only the parent reference; every setting stays at zero until assigned.
        /// </summary>
        public KeyHoleProperties(WeldingData _parentWeldingData)
        {
            ParentWeldingData = _parentWeldingData;
        }

        /// <summary>
        /// TIME
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "TimeKeyHoleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Time")]
        public float KeyHoleTime { get; set; }
        /// <summary>
        /// DELAY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "DelayKeyHoleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Delay")]
        public float KeyHoleDelay { get; set; }
        /// <summary>
        /// LASER POWER
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserPowerKeyHoleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserPower")]
        public float KeyHoleLaserPower { get; set; }
        /// <summary>
        /// PULSE WIDTH
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseWidthKeyHoleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseWidth")]
        public float KeyHolePulseWidth { get; set; }
        /// <summary>
        /// PULSE FREQUENCY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseFrequencyKeyHoleDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseFrequency")]
        public float KeyHolePulseFreq { get; set; }
    }
}
