/*
 * Holds the settings for welding at discrete points and adds runtime helpers that are hidden from
 * the property grid. The maximum laser and ring powers come from the connected scanner's laser
 * description when a ScanPack supplied through SetScanPack reports a connection; otherwise they
 * fall back to the configured powers. The cycle time multiplies the point count of the attached
 * WeldShape by the time per point. WeldShape is skipped by XML serialization and the scanner field
 * by formatter-based serialization, so both must be supplied again after loading.
 */
using DaltaNix.Helpers.UITypeEditors;
using DaltaNix.Shapes;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DaltaNix.Helpers {
    [Serializable]
    [TypeConverter(typeof(WeldPointsPropertiesConverter))]
    public class WeldPointsProperties {
        private WeldingData ParentWeldingData;

        public WeldPointsProperties()
        {
            PointsWeldPulseShapingProperties = new PulseShapePointsProperties();
        }

        public WeldPointsProperties(WeldingData parentWeldingData) {
            ParentWeldingData = parentWeldingData;
            // The pulse-shape child receives the same parent reference; the parameterless
            // constructor creates it without one.
            PointsWeldPulseShapingProperties = new PulseShapePointsProperties(ParentWeldingData);
        }

        /// <summary>
        /// TIME
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "TimeWeldPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Time")]
        public float PointsWeldTime { get; set; }
        /// <summary>
        /// POWER
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PowerWeldPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Power")]
        public float PointsWeldLaserPower { get; set; }
        /// <summary>
        /// RING POWER
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "RingPowerWeldVectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "RingPowerWeldVectors")]
        public float RingPower { get; set; }
        /// <summary>
        /// PULSE FREQUENCY
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseFrequencyWeldPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseFrequency")]
        public float PointsWeldPulseFreq { get; set; }
        /// <summary>
        /// PULSE WIDTH
        /// </summary>
        [TypeConverter(typeof(LocalizedFloatConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "PulseWidthWeldPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseWidth")]
        public float PointsWeldPulseWidth { get; set; }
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
        [DescriptionLocalized(typeof(Properties.Resources), "PulseShapingPropertiesWeldPointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PulseShapingProperties")]
        [TypeConverter(typeof(PulseShapePointsPropertiesConverter))]
        public PulseShapePointsProperties PointsWeldPulseShapingProperties { get; set; }

        /// <summary>
        /// Must be set before CycleTime is read while PointsWeldTime is positive, because that path
        /// dereferences WeldShape.Points.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public WeldShapesBase WeldShape { get; set; }

        /// <summary>
        /// False when no ScanPack has been given; otherwise it returns what the ScanPack reports,
        /// queried again on every read.
        /// </summary>
        [Browsable(false)]
        public bool IsScannerConnected => scanPack?.IsConnected() ?? false;

        [Browsable(false)]
        public float LaserMaxPower {
            get {
                // Offline, the current PointsWeldLaserPower is returned as the maximum, so with no
                // scanner and a setting of 250 the result is 250. Online, each read fetches a
                // fresh laser description.
                if (IsScannerConnected) {
                    // The out argument overwrites desc, so this initial instance never reaches the
                    // return.
                    var desc = new ScanPackHelper.LaserDescription();
                    scanPack.GetLaserDescription(out desc);
                    return desc.MaxPower;
                } else {
                    return PointsWeldLaserPower;
                }
            }
        }

        [Browsable(false)]
        public float LaserMaxRingPower {
            get {
                // Same fallback scheme as LaserMaxPower, using RingPower when offline.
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
                // Multiplies the time per point by the point count: 12 points at 0.5 give 6.0. A
                // time of 0 or less returns 0 without touching WeldShape.
                return PointsWeldTime > 0 ? WeldShape.Points.Count * PointsWeldTime : 0.0;
            }
        }

        /// <summary>
        /// NonSerialized keeps the connection out of formatter-based serialization, so a
        /// deserialized instance reports no scanner until SetScanPack is called again.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        private ScanPack scanPack;

        /// <summary>
        /// Passing null returns the power getters to their offline fallbacks.
        /// </summary>
        public void SetScanPack(ScanPack scanpack) {
            scanPack = scanpack;
        }
    }
}
