/*
 * Holds the marking settings as a serializable object edited through a property grid, with no
 * logic of its own. MarkingWeldingData creates one and exposes it as its single child.
 */
using System;
using System.ComponentModel;

namespace DaltaNix.Helpers {
    /// <summary>
    /// Pitch is the only property here that uses the unit converter and passes an extra true
    /// argument to its display-name attribute, the same pairing the wobble amplitudes use. The
    /// other properties use the float converter.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(MarkingPropertiesConverter))]
    public class MarkingProperties {
        private WeldingData ParentWeldingData;

        /// <summary>
        /// Leaves the parent null and all four values at zero.
        /// </summary>
        public MarkingProperties() { }

        public MarkingProperties(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
        }

        /// <summary>
        /// REL SPEED
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "MarkingPropertiesRelSpeedDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MarkingPropertiesRelSpeed")]
        public float RelSpeed { get; set; }
        /// <summary>
        /// ENERGY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "MarkingPropertiesEnergyDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MarkingPropertiesEnergy")]
        public float Energy { get; set; }
        /// <summary>
        /// PITCH
        /// </summary>
        [TypeConverter(typeof(LocalizedUnitConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "MarkingPropertiesPitchDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MarkingPropertiesPitch", true)]
        public float Pitch { get; set; }
        /// <summary>
        /// FREQUENCY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "MarkingPropertiesFrequencyDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MarkingPropertiesFrequency")]
        public float Frequency { get; set; }
    }
}
