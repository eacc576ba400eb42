/*
 * Holds the main-profile settings for welding along vectors and adds hidden runtime helpers in the
 * same way WeldPointsProperties does. The laser and ring power limits come from the connected
 * scanner when a supplied ScanPack reports a connection; otherwise they fall back to
 * WeldLaserPower and RingPower. The cycle time divides the attached WeldShape's weld length by the
 * velocity. WeldShape is skipped by XML serialization and the scanner field by formatter-based
 * serialization, so both need setting again after loading. VectorsWeldingData owns the instance as
 * its Vectors entry.
 */
using DaltaNix.Helpers.UITypeEditors;
using DaltaNix.Shapes;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DaltaNix.Helpers {
    [Serializable]
    [TypeConverter(typeof(WeldVectorsPropertiesConverter))]
    public class WeldVectorsProperties {
        private WeldingData ParentWeldingData;

        public WeldVectorsProperties()
        {
            WeldPulseShapingProperties = new PulseShapeVectorsProperties();
        }

        public WeldVectorsProperties(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
            // The pulse-shape child receives the same parent reference; the parameterless
            // constructor creates it without one.
            WeldPulseShapingProperties = new PulseShapeVectorsProperties(ParentWeldingData);
        }

        /// <summary>
        /// VELOCITY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "VelocityWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Velocity")]
        public float WeldVelocity { get; set; }
        /// <summary>
        /// LASER POWER
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LaserPowerWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LaserPower")]
        public float WeldLaserPower { get; set; }
        /// <summary>
        /// RING POWER
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "RingPowerWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "RingPowerWeldVectors")]
        public float RingPower { get; set; }
        /// <summary>
        /// PULSE WIDTH
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseWidthWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseWidth")]
        public float WeldPulseWidth { get; set; }
        /// <summary>
        /// PULSE FREQUENCY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseFrequencyWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseFrequency")]
        public float WeldPulseFreq { get; set; }
        /// <summary>
        /// WELD PULSE SHAPING ACTIVE
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "EnablePulseShapingDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "EnablePulseShaping")]
        public bool EnablePulseShaping { get; set; }
        /// <summary>
        /// WELD PULSE SHAPE
        /// </summary>
        [Editor(typeof(PulseShapeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseShapingPropertiesDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseShapingProperties")]
        [TypeConverter(typeof(PulseShapeVectorsPropertiesConverter))]
        public PulseShapeVectorsProperties WeldPulseShapingProperties { get; set; }

        /// <summary>
        /// Must be assigned before CycleTime is read while WeldVelocity is positive, because that
        /// path reads WeldShape.WeldLength.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public WeldShapesBase WeldShape { get; set; }

        /// <summary>
        /// False with no ScanPack; otherwise it asks the ScanPack on every read.
        /// </summary>
        [Browsable(false)]
        public bool IsScannerConnected => scanPack?.IsConnected() ?? false;

        [Browsable(false)]
        public float LaserMaxPower {
            get {
                // Offline, the configured WeldLaserPower doubles as the maximum, so a setting of
                // 300 yields 300. Online, each read fetches a new laser description from the
                // scanner.
                if (IsScannerConnected) {
                    var desc = new ScanPackHelper.LaserDescription();
                    scanPack.GetLaserDescription(out desc);
                    return desc.MaxPower;
                } else {
                    return WeldLaserPower;
                }
            }
        }

        [Browsable(false)]
        public float LaserMaxRingPower {
            get {
                // Same scheme for the ring channel, falling back to RingPower.
                if (IsScannerConnected) {
                    var desc = new ScanPackHelper.LaserDescription();
                    scanPack.GetLaserDescription(out desc);
                    return desc.MaxRingPower;
                } else {
                    return RingPower;
                }
            }
        }

        [Browsable(false)]
        public double CycleTime {
            get {
                // Divides length by velocity: a weld length of 120 at velocity 40 gives 3.0. A
                // velocity of 0 or less returns 0, which avoids dividing by zero and never touches
                // WeldShape.
                return WeldVelocity > 0 ? WeldShape.WeldLength / WeldVelocity : 0.0;
            }
        }

        /// <summary>
        /// Excluded from formatter-based serialization, so after deserialization the power getters
        /// use their fallbacks until SetScanPack runs again.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        private ScanPack scanPack;

        public void SetScanPack(ScanPack scanpack) { 
            scanPack = scanpack;
        }
    }
}
