using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using DaltaNix.Units;
using ScanPackHelper;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// The processing parameters of a shape (or of a named parameter set): one group of settings
    /// per kind of processing; OperatingMode says which group applies.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(WeldingDataConverter))]
    public class WeldingData : ICloneable, IDisposable
    {
        private static int createdCount;

        public WeldingData()
        {
            WeldName = "WeldingData" + System.Threading.Interlocked.Increment(ref createdCount).ToString(CultureInfo.InvariantCulture);
            Weld = true;
            OperatingMode = OperatingMode.Vectors;
            Vectors = new VectorsWeldingData(this);
            Points = new PointsWeldingData(this);
            PointsCleaning = new PointsCleaningWeldingData(this);
            VectorsCleaning = new VectorsCleaningWeldingData(this);
            MarkingData = new MarkingWeldingData(this);
        }

        [Browsable(false)]
        public string WeldName { get; set; }

        /// <summary>
        /// False hides the whole set in the property grid.
        /// </summary>
        [Browsable(false)]
        public bool Weld { get; set; }

        [Browsable(false)]
        public OperatingMode OperatingMode { get; set; }

        [Browsable(false)]
        public Laser Laser { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "VectorsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Vectors")]
        public VectorsWeldingData Vectors { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "PointsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "Points")]
        public PointsWeldingData Points { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "PointsCleaningDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "PointsCleaning")]
        public PointsCleaningWeldingData PointsCleaning { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "VectorsCleaningWeldingDataDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "VectorsCleaningWeldingData")]
        public VectorsCleaningWeldingData VectorsCleaning { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "MarkingWeldingDataDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "MarkingWeldingData")]
        public MarkingWeldingData MarkingData { get; set; }

        /// <summary>
        /// The scanner segments of the shape being processed; set just before it runs.
        /// </summary>
        [NonSerialized]
        private List<LineSegment> weldingLineSegments;

        [Browsable(false)]
        [XmlIgnore]
        public List<LineSegment> WeldingLineSegments
        {
            get { return weldingLineSegments; }
            set { weldingLineSegments = value; }
        }

        public bool IsPulseShapingEnabled()
        {
            switch (OperatingMode)
            {
                case OperatingMode.Vectors:
                    return Vectors.Vectors.EnablePulseShaping;
                case OperatingMode.Points:
                    return Points.Points.EnablePulseShaping;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Converts the lengths of the set (wobble amplitudes, marking pitch) from one unit to
        /// another.
        /// </summary>
        public void ConvertDimension(UserUnits oldUnit, UserUnits unit)
        {
            Func<float, float> convert = value => (float)DimensionConverter.ConvertDimension(oldUnit, value, unit);
            Vectors.Wobble.WobbleAmplitude = convert(Vectors.Wobble.WobbleAmplitude);
            Vectors.Wobble.WobbleAmplitudeY = convert(Vectors.Wobble.WobbleAmplitudeY);
            Points.Wobble.PointsWobbleAmplitude = convert(Points.Wobble.PointsWobbleAmplitude);
            Points.Wobble.PointsWobbleAmplitudeY = convert(Points.Wobble.PointsWobbleAmplitudeY);
            MarkingData.Marking.Pitch = convert(MarkingData.Marking.Pitch);
        }

        /// <summary>
        /// The names of the values ToCSVString writes for the set's operating mode.
        /// </summary>
        public string ToCSVHeaderString()
        {
            return string.Join(", ", CsvColumns().Keys);
        }

        public string ToCSVString()
        {
            List<string> values = new List<string>();
            foreach (float value in CsvColumns().Values)
                values.Add(value.ToString(CultureInfo.InvariantCulture));
            return string.Join(", ", values);
        }

        /// <summary>
        /// The values the PLC confirms before a shape is processed: operating mode, then the values
        /// of ToCSVString.
        /// </summary>
        public string ToCSVHandShakeString()
        {
            List<string> values = new List<string> { OperatingMode.ToString() };
            foreach (float value in CsvColumns().Values)
                values.Add(value.ToString(CultureInfo.InvariantCulture));
            return string.Join(",", values);
        }

        private Dictionary<string, float> CsvColumns()
        {
            Dictionary<string, float> columns = new Dictionary<string, float>();
            switch (OperatingMode)
            {
                case OperatingMode.Vectors:
                    columns["Velocity"] = Vectors.Vectors.WeldVelocity;
                    columns["LaserPower"] = Vectors.Vectors.WeldLaserPower;
                    columns["RingPower"] = Vectors.Vectors.RingPower;
                    columns["PulseWidth"] = Vectors.Vectors.WeldPulseWidth;
                    columns["PulseFrequency"] = Vectors.Vectors.WeldPulseFreq;
                    break;
                case OperatingMode.Points:
                    columns["WeldTime"] = Points.Points.PointsWeldTime;
                    columns["LaserPower"] = Points.Points.PointsWeldLaserPower;
                    columns["RingPower"] = Points.Points.RingPower;
                    columns["PulseWidth"] = Points.Points.PointsWeldPulseWidth;
                    columns["PulseFrequency"] = Points.Points.PointsWeldPulseFreq;
                    break;
                case OperatingMode.VectorsClean:
                    columns["VelocityInitial"] = VectorsCleaning.VectorsCleaning.VelocityInitial;
                    columns["VelocityMaximum"] = VectorsCleaning.VectorsCleaning.VelocityMaximum;
                    columns["Acceleration"] = VectorsCleaning.VectorsCleaning.Acceleration;
                    break;
                case OperatingMode.PointsClean:
                    columns["Velocity"] = PointsCleaning.Points.Velocity;
                    columns["LaserPower"] = PointsCleaning.Points.LaserPower;
                    columns["PulseFrequency"] = PointsCleaning.Points.PulseFreq;
                    columns["PulseWidth"] = PointsCleaning.Points.PulseWidth;
                    columns["PulseCount"] = PointsCleaning.Points.PulseCount;
                    break;
                case OperatingMode.VectorsMark:
                case OperatingMode.PointsMark:
                    columns["RelSpeed"] = MarkingData.Marking.RelSpeed;
                    columns["Energy"] = MarkingData.Marking.Energy;
                    columns["Pitch"] = MarkingData.Marking.Pitch;
                    columns["Frequency"] = MarkingData.Marking.Frequency;
                    break;
            }
            return columns;
        }

        /// <summary>
        /// A deep copy (the segments of the shape being processed are not copied).
        /// </summary>
        public object Clone()
        {
            return HelperMethods.Clone(this);
        }

        public void Dispose()
        {
            weldingLineSegments = null;
        }
    }
}
