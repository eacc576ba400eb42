/*
 * Holds a full processing parameter set and moves it between the property grid, CSV logs, the PLC
 * handshake and the scanner configuration structures. The To... methods copy the group for one
 * processing kind into a scanner structure. After the scanner has checked them, the matching
 * From... method writes back every value it changed through Adjust and returns one message per
 * change. The CSV header, row and handshake strings all come from CsvColumns, which picks the
 * values of the active OperatingMode, so their columns match.
 */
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
        /// <summary>
        /// Shared by all instances and only counted up, so default names run WeldingData1,
        /// WeldingData2 and so on; Interlocked keeps them distinct when sets are created on several
        /// threads.
        /// </summary>
        private static int createdCount;

        public WeldingData()
        {
            WeldName = "WeldingData" + System.Threading.Interlocked.Increment(ref createdCount).ToString(CultureInfo.InvariantCulture);
            Weld = true;
            OperatingMode = OperatingMode.Vectors;
            // Each group is given this set; the constructor turns welding on and starts in vector
            // mode, while Laser is not set here.
            Vectors = new VectorsWeldingData(this);
            Points = new PointsWeldingData(this);
            PointsCleaning = new PointsCleaningWeldingData(this);
            VectorsCleaning = new VectorsCleaningWeldingData(this);
            MarkingData = new MarkingWeldingData(this);
        }

        /// <summary>
        /// Used in every adjustment message Adjust writes.
        /// </summary>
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

        /// <summary>
        /// Kept out of XML serialization, and the backing field out of binary serialization, so
        /// neither writes the segments.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public List<LineSegment> WeldingLineSegments
        {
            get { return weldingLineSegments; }
            set { weldingLineSegments = value; }
        }

        public bool IsPulseShapingEnabled()
        {
            // Only vector and point welding know pulse shaping; every other mode reports false.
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
            // DimensionConverter works in double, so each value is converted and cast back to
            // float; only these five lengths change, and the other values of the set are left as
            // they are.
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
            // Keys and Values of one dictionary enumerate in matching order, so this header lines
            // up with the row of ToCSVString; a mode CsvColumns does not handle gives an empty
            // string.
            return string.Join(", ", CsvColumns().Keys);
        }

        public string ToCSVString()
        {
            List<string> values = new List<string>();
            // Invariant culture keeps the decimal point a dot, so commas only separate values:
            // 12.5 is written as 12.5 on any system.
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
            // Starts with the mode's enum name and uses a bare comma, unlike the ", " of the CSV
            // strings; in vector mode with velocity 100 and laser power 50.5 it begins
            // Vectors,100,50.5.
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
                    // Vector welding logs velocity where point welding logs weld time; the other
                    // four columns keep the same names in both modes.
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
                    // Vector cleaning logs only its speed profile; the link and laser timing
                    // values go to the scanner but not into the CSV.
                    columns["VelocityInitial"] = VectorsCleaning.VectorsCleaning.VelocityInitial;
                    columns["VelocityMaximum"] = VectorsCleaning.VectorsCleaning.VelocityMaximum;
                    columns["Acceleration"] = VectorsCleaning.VectorsCleaning.Acceleration;
                    break;
                case OperatingMode.PointsClean:
                    // Point cleaning puts frequency before width, unlike the welding modes.
                    columns["Velocity"] = PointsCleaning.Points.Velocity;
                    columns["LaserPower"] = PointsCleaning.Points.LaserPower;
                    columns["PulseFrequency"] = PointsCleaning.Points.PulseFreq;
                    columns["PulseWidth"] = PointsCleaning.Points.PulseWidth;
                    // PulseCount is an int and is widened to float here like the other values.
                    columns["PulseCount"] = PointsCleaning.Points.PulseCount;
                    break;
                // Vector and point marking share one group, so both log the same four values.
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

        #region Scanner configuration data

        /// <summary>
        /// Vector welding parameters as the scanner takes them; the keyhole time is 0 when the
        /// keyhole is off.
        /// </summary>
        public ScanPackLib.Weld_Config_Data ToWeld_Config_Data()
        {
            // Reads the current values of the vector welding group, with the ring power sent as
            // the alternative laser power; FromWeld_Config_Data takes over what the scanner
            // changes in the returned structure.
            WeldVectorsProperties v = Vectors.Vectors;
            return new ScanPackLib.Weld_Config_Data
            {
                WeldVelocity = v.WeldVelocity,
                WeldLaserPower = v.WeldLaserPower,
                WeldLaserPowerAlt = v.RingPower,
                WeldPulseWidth = v.WeldPulseWidth,
                WeldPulseFreq = v.WeldPulseFreq,
                KeyHoleTime = Vectors.KeyHoleOn ? Vectors.KeyHole.KeyHoleTime : 0
            };
        }

        /// <summary>
        /// Takes over the values the scanner changed when it validated them and names each one
        /// (the ring power only with the AMB laser). The keyhole time is kept.
        /// </summary>
        public List<string> FromWeld_Config_Data(ScanPackLib.Weld_Config_Data data, bool enableAMBLaser)
        {
            WeldVectorsProperties v = Vectors.Vectors;
            // An empty result means the scanner kept every value as sent.
            List<string> adjusted = new List<string>();
            Adjust(adjusted, nameof(v.WeldVelocity), v.WeldVelocity, data.WeldVelocity, x => v.WeldVelocity = x);
            Adjust(adjusted, nameof(v.WeldLaserPower), v.WeldLaserPower, data.WeldLaserPower, x => v.WeldLaserPower = x);
            // Without the AMB laser the alternative power the scanner returns is ignored, so
            // RingPower is never changed or reported.
            if (enableAMBLaser)
                Adjust(adjusted, nameof(v.RingPower), v.RingPower, data.WeldLaserPowerAlt, x => v.RingPower = x);
            Adjust(adjusted, nameof(v.WeldPulseWidth), v.WeldPulseWidth, data.WeldPulseWidth, x => v.WeldPulseWidth = x);
            Adjust(adjusted, nameof(v.WeldPulseFreq), v.WeldPulseFreq, data.WeldPulseFreq, x => v.WeldPulseFreq = x);
            return adjusted;
        }

        /// <summary>
        /// Point welding parameters for the scanner, with the ring power as alternative power;
        /// unlike vectors there is no keyhole time.
        /// </summary>
        public ScanPackLib.Weld_Point_Config_Data ToWeld_Point_Config_Data()
        {
            WeldPointsProperties p = Points.Points;
            return new ScanPackLib.Weld_Point_Config_Data
            {
                WeldTime = p.PointsWeldTime,
                WeldLaserPower = p.PointsWeldLaserPower,
                WeldLaserPowerAlt = p.RingPower,
                WeldPulseWidth = p.PointsWeldPulseWidth,
                WeldPulseFreq = p.PointsWeldPulseFreq
            };
        }

        public List<string> FromWeld_Point_Config_Data(ScanPackLib.Weld_Point_Config_Data data, bool enableAMBLaser)
        {
            WeldPointsProperties p = Points.Points;
            List<string> adjusted = new List<string>();
            Adjust(adjusted, nameof(p.PointsWeldTime), p.PointsWeldTime, data.WeldTime, x => p.PointsWeldTime = x);
            Adjust(adjusted, nameof(p.PointsWeldLaserPower), p.PointsWeldLaserPower, data.WeldLaserPower, x => p.PointsWeldLaserPower = x);
            // As for vectors, the returned alternative power only counts with the AMB laser.
            if (enableAMBLaser)
                Adjust(adjusted, nameof(p.RingPower), p.RingPower, data.WeldLaserPowerAlt, x => p.RingPower = x);
            Adjust(adjusted, nameof(p.PointsWeldPulseWidth), p.PointsWeldPulseWidth, data.WeldPulseWidth, x => p.PointsWeldPulseWidth = x);
            Adjust(adjusted, nameof(p.PointsWeldPulseFreq), p.PointsWeldPulseFreq, data.WeldPulseFreq, x => p.PointsWeldPulseFreq = x);
            return adjusted;
        }

        /// <summary>Vector cleaning parameters (the laser table goes to the scanner on its own).</summary>
        public ScanPackLib.Scan_Vectors_Config_Data ToWeld_Clean_Config_Data()
        {
            WeldVectorsCleaningProperties c = VectorsCleaning.VectorsCleaning;
            return new ScanPackLib.Scan_Vectors_Config_Data
            {
                VelocityInitial = c.VelocityInitial,
                VelocityMaximum = c.VelocityMaximum,
                Acceleration = c.Acceleration,
                LinkRate = c.LinkRate,
                LinkSettle = c.LinkSettle,
                LaserOnAdjust = c.LaserOnAdjust,
                LaserOffAdjust = c.LaserOffAdjust
            };
        }

        public List<string> FromWeld_Clean_Config_Data(ScanPackLib.Scan_Vectors_Config_Data data)
        {
            WeldVectorsCleaningProperties c = VectorsCleaning.VectorsCleaning;
            List<string> adjusted = new List<string>();
            // Every value sent by ToWeld_Clean_Config_Data is checked; cleaning has no ring power.
            Adjust(adjusted, nameof(c.VelocityInitial), c.VelocityInitial, data.VelocityInitial, x => c.VelocityInitial = x);
            Adjust(adjusted, nameof(c.VelocityMaximum), c.VelocityMaximum, data.VelocityMaximum, x => c.VelocityMaximum = x);
            Adjust(adjusted, nameof(c.Acceleration), c.Acceleration, data.Acceleration, x => c.Acceleration = x);
            Adjust(adjusted, nameof(c.LinkRate), c.LinkRate, data.LinkRate, x => c.LinkRate = x);
            Adjust(adjusted, nameof(c.LinkSettle), c.LinkSettle, data.LinkSettle, x => c.LinkSettle = x);
            Adjust(adjusted, nameof(c.LaserOnAdjust), c.LaserOnAdjust, data.LaserOnAdjust, x => c.LaserOnAdjust = x);
            Adjust(adjusted, nameof(c.LaserOffAdjust), c.LaserOffAdjust, data.LaserOffAdjust, x => c.LaserOffAdjust = x);
            return adjusted;
        }

        /// <summary>
        /// Point cleaning parameters; every field sent here is checked again by
        /// FromScan_Points_Config_Data.
        /// </summary>
        public ScanPackLib.Scan_Points_Config_Data ToScan_Points_Config_Data()
        {
            CleanPointsProperties c = PointsCleaning.Points;
            return new ScanPackLib.Scan_Points_Config_Data
            {
                Velocity = c.Velocity,
                LinkRate = c.LinkRate,
                LinkSettleTc = c.LinkSettleTc,
                LaserOnAdj = c.LaserOnAdj,
                LaserPower = c.LaserPower,
                PulseFreq = c.PulseFreq,
                PulseWidth = c.PulseWidth,
                PulseCount = c.PulseCount
            };
        }

        public List<string> FromScan_Points_Config_Data(ScanPackLib.Scan_Points_Config_Data data)
        {
            CleanPointsProperties c = PointsCleaning.Points;
            List<string> adjusted = new List<string>();
            Adjust(adjusted, nameof(c.Velocity), c.Velocity, data.Velocity, x => c.Velocity = x);
            Adjust(adjusted, nameof(c.LinkRate), c.LinkRate, data.LinkRate, x => c.LinkRate = x);
            Adjust(adjusted, nameof(c.LinkSettleTc), c.LinkSettleTc, data.LinkSettleTc, x => c.LinkSettleTc = x);
            Adjust(adjusted, nameof(c.LaserOnAdj), c.LaserOnAdj, data.LaserOnAdj, x => c.LaserOnAdj = x);
            Adjust(adjusted, nameof(c.LaserPower), c.LaserPower, data.LaserPower, x => c.LaserPower = x);
            Adjust(adjusted, nameof(c.PulseFreq), c.PulseFreq, data.PulseFreq, x => c.PulseFreq = x);
            Adjust(adjusted, nameof(c.PulseWidth), c.PulseWidth, data.PulseWidth, x => c.PulseWidth = x);
            // PulseCount goes through float for the comparison and is cast back to int when set; a
            // returned 12.0 sets 12.
            Adjust(adjusted, nameof(c.PulseCount), c.PulseCount, data.PulseCount, x => c.PulseCount = (int)x);
            return adjusted;
        }

        public ScanPackLib.Marker_Config ToMarker_Config()
        {
            MarkingProperties m = MarkingData.Marking;
            return new ScanPackLib.Marker_Config { Energy = m.Energy, Pitch = m.Pitch, RelSpeed = m.RelSpeed, Frequency = m.Frequency };
        }

        /// <summary>
        /// Checks the four marking values the scanner may have changed, including Pitch, which
        /// ConvertDimension also rescales.
        /// </summary>
        public List<string> FromMarker_Config(ScanPackLib.Marker_Config data)
        {
            MarkingProperties m = MarkingData.Marking;
            List<string> adjusted = new List<string>();
            Adjust(adjusted, nameof(m.Energy), m.Energy, data.Energy, x => m.Energy = x);
            Adjust(adjusted, nameof(m.Pitch), m.Pitch, data.Pitch, x => m.Pitch = x);
            Adjust(adjusted, nameof(m.RelSpeed), m.RelSpeed, data.RelSpeed, x => m.RelSpeed = x);
            Adjust(adjusted, nameof(m.Frequency), m.Frequency, data.Frequency, x => m.Frequency = x);
            return adjusted;
        }

        /// <summary>
        /// Used by all From... methods: current is the set's value, value the scanner's, and set
        /// writes the new value into the group.
        /// </summary>
        private void Adjust(List<string> adjusted, string name, float current, float value, Action<float> set)
        {
            // Exact float comparison: any difference, however small, counts as an adjustment, and
            // equal values leave the set and the list untouched.
            if (current == value)
                return;
            set(value);
            // The message names the set and the value, such as WeldVelocity = 95 when the scanner
            // lowered 100 to 95; the number uses the current culture, unlike the CSV output.
            adjusted.Add(string.Format(Properties.Resources.ShapeParameterAdjusted, WeldName, name + " = " + value.ToString(CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// The reflow pass: the path of the weld from its start up to the reflow length (the last
        /// segment cut there), at the height reflowZ. None when the length is not positive.
        /// </summary>
        public static List<LineSegment> GetReflowLineSegments(List<LineSegment> weldSegments, double reflowLength, float reflowZ)
        {
            // Example: segments of length 3 and 4 with a reflow length of 5 give the first segment
            // whole (fraction 1, 2 left) and the second cut at its middle (fraction 0.5), after
            // which remaining is -2 and the loop stops.
            List<LineSegment> reflow = new List<LineSegment>();
            // Counts down the path length still to cover, in the units of the segment lengths.
            double remaining = reflowLength;
            foreach (LineSegment segment in weldSegments)
            {
                if (remaining <= 0)
                    break;
                // A segment of length 0 takes the whole-segment branch, so there is no division by
                // zero; a path shorter than the reflow length is returned whole.
                float fraction = segment.Length <= remaining ? 1f : (float)(remaining / segment.Length);
                // Only X and Y are interpolated; both ends get reflowZ whatever the heights of the
                // weld segment.
                Point_3D end = new Point_3D(segment.Start.X + (segment.End.X - segment.Start.X) * fraction,
                                            segment.Start.Y + (segment.End.Y - segment.Start.Y) * fraction, reflowZ);
                reflow.Add(new LineSegment(new Point_3D(segment.Start.X, segment.Start.Y, reflowZ), end));
                // Subtracting the full length, not just the covered part, makes remaining drop to
                // 0 or below after a cut, which ends the loop.
                remaining -= segment.Length;
            }
            return reflow;
        }

        #endregion

        /// <summary>
        /// A deep copy (the segments of the shape being processed are not copied).
        /// </summary>
        public object Clone()
        {
            return HelperMethods.Clone(this);
        }

        public void Dispose()
        {
            // Dropping the segment list is all Dispose does; the parameter groups stay usable.
            weldingLineSegments = null;
        }
    }
}
