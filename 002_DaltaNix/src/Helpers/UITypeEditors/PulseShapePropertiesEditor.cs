/*
 * Lets the user edit the pulse-shaping settings of either a vector weld or a point weld and plots
 * the resulting laser power over time with ZedGraph. The caller sets IsVector and the matching
 * properties object before showing the form. The Load handler fills the text boxes from that
 * object, copies the values into the form's float properties, configures the chart and draws it.
 * Each valid text edit updates one float property and redraws, while invalid input is reverted.
 * Only the OK button writes the floats back to the properties object, possibly after a yes/no
 * prompt about fall time, and with Globals.EnableAMB set a second ring-power curve is drawn beside
 * the core curve.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace DaltaNix.Helpers.UITypeEditors
{
    public partial class PulseShapePropertiesEditor : Form
    {
        /// <summary>
        /// Pane of zg1, assigned in LoadChart; it stays null until then, and the curve and
        /// visibility methods dereference it.
        /// </summary>
        public GraphPane myPane;

        #region Constructor
        /// <summary>
        /// Only builds the designer controls; no values are loaded and the text box handlers are
        /// not attached until the Load handler runs.
        /// </summary>
        public PulseShapePropertiesEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Selects which properties object the methods read and write: WeldVectorsProperties when
        /// true, WeldPointsProperties when false. Only the selected one is dereferenced.
        /// </summary>
        public bool IsVector { get; set; }

        /// <summary>
        /// Source of the initial values and target of the OK button in point mode.
        /// </summary>
        public WeldPointsProperties WeldPointsProperties { get; set; }
        /// <summary>
        /// Same role in vector mode; it also supplies the weld and ring laser powers used as pulse
        /// peaks and as the terminal-power limit.
        /// </summary>
        public WeldVectorsProperties WeldVectorsProperties { get; set; }
        /// <summary>
        /// Working copies edited through the text boxes; the curves are drawn from these, and they
        /// reach the properties object only in UpdatePulseProperties.
        /// </summary>
        public float PulseWidth { get; set; }
        public float PulseFrequency { get; set; }
        public float PulseRiseTime { get; set; }
        public float PulseFallTime { get; set; }
        /// <summary>
        /// Terminal powers are loaded, drawn and written back only in vector mode; a value of 0
        /// makes UpdateCurves use 5% of the peak instead.
        /// </summary>
        public float PulseTerminalLaserPower { get; set; }
        public float RingPulseTerminalLaserPower { get; set; }

        /// <summary>
        /// Total weld duration from the selected properties object, plotted on an X axis labelled
        /// in seconds; it fixes the X range and, divided by the pulse period, the number of pulses
        /// drawn. Nothing in this form changes it.
        /// </summary>
        public double CycleTime
        {
            get { return IsVector ? WeldVectorsProperties.CycleTime : WeldPointsProperties.CycleTime; }
        }

        #endregion

        #region Curve Drawing Methods
        /// <summary>
        /// Rebuilds the core curve, and the ring curve when Globals.EnableAMB is set, from the
        /// working values. A pulsed waveform is drawn when a non-zero width at least as long as the
        /// rise time is set; otherwise a single on-then-off shape spanning CycleTime is drawn. Each
        /// pulse rises over the rise time, holds at peak until its width has elapsed, falls over
        /// the fall time and then stays at zero for the rest of the period. Vertical steps are
        /// drawn by adding two points with the same X.
        /// </summary>
        public void UpdateCurves()
        {
            // Any exception raised while building is caught and discarded by the empty catch
            // below, so a failure leaves the pane with whatever curves were added before it,
            // possibly none.
            try
            {
                LineItem myCurve = null;
                // Old curves are removed so each call replaces the plotted lines instead of
                // stacking them; UpdateLineVisibility relies on the core curve being index 0.
                if (myPane.CurveList != null)
                {
                    myPane.CurveList.Clear();
                }
                // Peak and terminal levels for the core and ring curves; in point mode both low
                // levels stay 0, and without AMB the ring levels stay 0.
                double pulseLowPower = 0;
                double pulseHighPower = 0;
                double pulseRingLowPower = 0;
                double pulseRingHighPower = 0;

                if (IsVector)
                {
                    pulseHighPower = WeldVectorsProperties.WeldLaserPower;
                    // A positive terminal power is used as is; otherwise the level is 5% of the
                    // peak, e.g. a 1000 W peak with terminal power 0 gives 50 W.
                    pulseLowPower = ((PulseTerminalLaserPower > 0) ? PulseTerminalLaserPower : 0.05 * pulseHighPower);
                    if (Globals.EnableAMB)
                    {
                        pulseRingHighPower = WeldVectorsProperties.RingPower;
                        pulseRingLowPower = ((RingPulseTerminalLaserPower > 0) ? RingPulseTerminalLaserPower : 0.05 * pulseRingHighPower);
                    }
                }
                else
                {
                    pulseHighPower = WeldPointsProperties.PointsWeldLaserPower;
                    if (Globals.EnableAMB)
                    {
                        pulseRingHighPower = WeldPointsProperties.RingPower;
                    }
                }

                PointPairList list = new PointPairList();
                PointPairList ringlist = new PointPairList();

                // Period in seconds; a frequency of 0 gives an infinite float period, so the pulse
                // count below becomes 0 and the loop draws no pulses.
                var totalPeriod = 1f / PulseFrequency;
                // Idle gap at zero power between the end of one fall and the next rise; a negative
                // value means the fall would overlap the next pulse. Example: 500 Hz gives 0.002
                // s, and width 0.001 s plus fall 0.0002 s leaves a buffer of 0.0008 s.
                var buffer = totalPeriod - Math.Round(PulseWidth + PulseFallTime, 5);
                double time = 0;
                uint noOfPeriods = 0;
                // CycleTime over the period, rounded up: 0.01 s at 0.002 s per period gives 5. The
                // double is formatted and parsed as uint, so a result that does not parse
                // (negative, too large, or printed in exponent form) leaves the count at 0.
                uint.TryParse(Math.Ceiling(CycleTime / totalPeriod).ToString(), out noOfPeriods);

                // Results of the overlap calculation; they keep these zero values when buffer is
                // not negative.
                double intersectingX = 0;
                double intersectingY = 0;
                double timeDiff = 0;
                double timeBeforeTerminalPower = 0;
                double fallTimeTerminalPower = 0;
                double fallTimeAvailablePercent = 0;

                // When pulses overlap, the fall is cut short where it meets the next rise:
                // timeDiff is the overlap, intersectingY the power at the cut,
                // fallTimeTerminalPower the part of the fall still drawn and
                // timeBeforeTerminalPower the rise shortened by the same fraction. Example: fall
                // 0.0015 s, overlap 0.0005 s, peak 1000 W and rise 0.0003 s give 333.3 W, a drawn
                // fall of 0.001 s, 66.7% and a rise of 0.0002 s.
                if (buffer < 0)
                {
                    FindIntersectingPoint(pulseHighPower, buffer, out intersectingX, out intersectingY, out timeDiff);
                    // With a zero fall time the level returned is infinite, so this cap sets it to
                    // the peak.
                    if (intersectingY > pulseHighPower)
                    {
                        intersectingY = pulseHighPower;
                    }
                    // With a zero fall time, or an overlap at least as long as the fall, no fall
                    // is drawn and the percentage is 0.
                    fallTimeTerminalPower = (PulseFallTime > 0 && PulseFallTime > timeDiff) ? PulseFallTime - timeDiff : 0;
                    fallTimeAvailablePercent = PulseFallTime > 0 ? (fallTimeTerminalPower / PulseFallTime) * 100 : 0;
                    timeBeforeTerminalPower = PulseRiseTime * fallTimeAvailablePercent / 100;
                }

                list.Clear();
                ringlist.Clear();

                // Pulsed drawing needs a non-zero width no shorter than the rise time; any other
                // combination goes to the single-shape branch at the end. Because of this test the
                // width checks inside the loop always pass.
                if (PulseWidth != 0 && timeDiff >= 0 && PulseWidth >= PulseRiseTime)
                {
                    list.Add(time, 0);

                    // One pass per period; time carries the running X position from pass to pass,
                    // and several paths leave early with break once CycleTime has been passed.
                    for (int i = 0; i < noOfPeriods; i++)
                    {
                        // Reached after a previous pass ended beyond CycleTime: no further pulse
                        // is drawn, only terminal low-power points, and the fall time is added
                        // before leaving.
                        if (time > CycleTime)
                        {
                            if (buffer > 0)
                            {
                                list.Add(time + PulseRiseTime, pulseLowPower);
                            }
                            list.Add(time, pulseLowPower);
                            time += PulseFallTime;
                            break;
                        }
                        // This pulse would run past CycleTime, so it is held at peak only until
                        // CycleTime, steps down to the terminal level there and stays there for
                        // the rest of its width. Example: a pulse starting at 0.009 s with width
                        // 0.001 s and CycleTime 0.0095 s is at peak until 0.0095 s and low until
                        // 0.010 s.
                        if (time + PulseWidth > CycleTime)
                        {
                            // With a gap, or on the first pulse, the rise lasts the full rise
                            // time; in the overlap case it starts from intersectingY and reaches
                            // the peak after the shortened rise. The peak point is skipped if it
                            // would lie past CycleTime.
                            if (buffer > 0 || i == 0)
                            {
                                if (time + PulseRiseTime < CycleTime)
                                {
                                    list.Add(time + PulseRiseTime, pulseHighPower);
                                }
                            }
                            else
                            {
                                list.Add(time, intersectingY);
                                if (time + timeBeforeTerminalPower < CycleTime)
                                {
                                    list.Add(time + timeBeforeTerminalPower, pulseHighPower);
                                }
                            }
                            time += PulseWidth;
                            // Part of the width lying beyond CycleTime, added back after the step
                            // down so the low segment ends where the pulse would have ended.
                            var timeDifference = time - CycleTime;
                            time = CycleTime;
                            list.Add(time, pulseHighPower);
                            list.Add(time, pulseLowPower);
                            time += timeDifference;
                            list.Add(time, pulseLowPower);
                            // When periods remain the loop continues, but time is now past
                            // CycleTime, so the next pass takes the branch at the top and stops.
                            if (i < noOfPeriods - 1)
                            {
                                continue;
                            }
                            time += PulseFallTime;
                            break;
                        }
                        // Start of a normal pulse at zero, used when there is a gap or on the
                        // first pulse.
                        if (buffer >= 0 || i == 0)
                        {
                            list.Add(time, 0);
                        }
                        // Vector mode adds a start point in the overlap case too, at
                        // intersectingY, so the rise begins from the level where the previous fall
                        // was cut; point mode adds none there.
                        if (IsVector)
                        {
                            if (buffer >= 0 || i == 0)
                            {
                                list.Add(time, 0);
                            }
                            else
                            {
                                list.Add(time, intersectingY);
                            }
                        }
                        // The width includes the rise: after rising, time advances by the rest of
                        // the width so the peak ends at pulse start plus width. In the overlap
                        // case the shortened rise is subtracted instead.
                        if (buffer >= 0 || i == 0)
                        {
                            time += PulseRiseTime;
                            list.Add(time, pulseHighPower);
                            time = (PulseWidth >= PulseRiseTime) ? time + PulseWidth - PulseRiseTime : time;
                        }
                        else
                        {
                            time += timeBeforeTerminalPower;
                            list.Add(time, pulseHighPower);
                            time = (PulseWidth >= PulseRiseTime) ? time + PulseWidth - timeBeforeTerminalPower : time;
                        }
                        list.Add(time, pulseHighPower);
                        // With a gap, the pulse falls and rests at zero for the buffer; in the
                        // overlap case it falls only part way and the next pulse starts from
                        // there.
                        if (buffer >= 0)
                        {
                            // Last period: a single pulse falls straight to the terminal level
                            // over the full fall time; otherwise the line reaches the terminal
                            // level halfway through the fall (or at CycleTime if the fall would
                            // pass it), steps to 5% of the peak, and the other half of the fall is
                            // added before the zero point.
                            if (i == noOfPeriods - 1)
                            {
                                if (i == 0)
                                {
                                    time += PulseFallTime;
                                    list.Add(time, pulseLowPower);
                                }
                                else
                                {
                                    if (time + PulseFallTime < CycleTime)
                                    {
                                        time += PulseFallTime / 2;
                                    }
                                    else
                                    {
                                        time = CycleTime;
                                    }
                                    list.Add(time, pulseLowPower);
                                    list.Add(time, 0.05 * pulseHighPower);
                                    time += PulseFallTime / 2;
                                }
                            }
                            else
                            {
                                if (time > CycleTime)
                                {
                                    time += PulseWidth;
                                    list.Add(time, pulseHighPower);
                                    list.Add(time + PulseRiseTime, pulseHighPower);
                                    list.Add(time + PulseRiseTime, pulseLowPower);
                                    list.Add(time + PulseWidth - PulseRiseTime, pulseLowPower);
                                    time = time + PulseWidth - PulseRiseTime + PulseFallTime;
                                    break;
                                }
                                // Normal pulse: full fall to zero, then flat at zero for the
                                // buffer, ending one period after the pulse started, up to the
                                // 5-decimal rounding of width plus fall.
                                time += PulseFallTime;
                            }
                            list.Add(time, 0);
                            time += buffer;
                            list.Add(time, 0);
                        }
                        else
                        {
                            // Overlap, last period: the fall reaches intersectingY after half of
                            // its drawn length (or at CycleTime), steps down to the terminal
                            // level, is held there until CycleTime, and then half the fall time is
                            // added before the final zero point.
                            if (i == noOfPeriods - 1)
                            {
                                if (time + fallTimeTerminalPower < CycleTime)
                                {
                                    time += fallTimeTerminalPower / 2;
                                }
                                else
                                {
                                    time = CycleTime;
                                }
                                list.Add(time, intersectingY);
                                list.Add(time, pulseLowPower);
                                if (time < CycleTime)
                                {
                                    time = CycleTime;
                                }
                                list.Add(time, pulseLowPower);
                                time += PulseFallTime / 2;
                            }
                            else
                            {
                                // Overlap, not last: only the drawn part of the fall is added, so
                                // width plus (fall minus overlap) equals one period. With the
                                // earlier example, 0.001 s width plus 0.001 s drawn fall equals
                                // the 0.002 s period.
                                time += fallTimeTerminalPower;
                            }
                        }
                    }
                    // Closes the core curve at zero power.
                    list.Add(time, 0);

                    // Ring curve: the same walk as the core loop with the ring peak and terminal
                    // levels. The overlap timings depend only on the timing fields, so recomputing
                    // gives the same fall and rise lengths; only intersectingY changes, scaled to
                    // the ring peak.
                    if (Globals.EnableAMB)
                    {
                        // Restarts the X position and overlap results so the ring curve is laid
                        // out from zero independently of the core walk.
                        time = 0;
                        intersectingX = 0;
                        intersectingY = 0;
                        timeDiff = 0;

                        if (buffer < 0)
                        {
                            // Cut level scaled to the ring peak; the cap below keeps it at or
                            // under that peak.
                            FindIntersectingPoint(pulseRingHighPower, buffer, out intersectingX, out intersectingY, out timeDiff);
                            if (intersectingY > pulseRingHighPower)
                            {
                                intersectingY = pulseRingHighPower;
                            }
                            fallTimeTerminalPower = (PulseFallTime > 0 && PulseFallTime > timeDiff) ? PulseFallTime - timeDiff : 0;
                            fallTimeAvailablePercent = PulseFallTime > 0 ? (fallTimeTerminalPower / PulseFallTime) * 100 : 0;
                            timeBeforeTerminalPower = PulseRiseTime * fallTimeAvailablePercent / 100;
                        }

                        ringlist.Add(time, 0);

                        for (int i = 0; i < noOfPeriods; i++)
                        {
                            if (time > CycleTime)
                            {
                                if (buffer > 0)
                                {
                                    ringlist.Add(time + PulseRiseTime, pulseRingLowPower);
                                }
                                ringlist.Add(time, pulseRingLowPower);
                                time += PulseFallTime;
                                break;
                            }
                            if (time + PulseWidth > CycleTime)
                            {
                                if (buffer > 0 || i == 0)
                                {
                                    if (time + PulseRiseTime < CycleTime)
                                    {
                                        ringlist.Add(time + PulseRiseTime, pulseRingHighPower);
                                    }
                                }
                                else
                                {
                                    ringlist.Add(time, intersectingY);
                                    if (time + timeBeforeTerminalPower < CycleTime)
                                    {
                                        ringlist.Add(time + timeBeforeTerminalPower, pulseRingHighPower);
                                    }
                                }
                                time += PulseWidth;
                                var timeDifference = time - CycleTime;
                                time = CycleTime;
                                ringlist.Add(time, pulseRingHighPower);
                                ringlist.Add(time, pulseRingLowPower);
                                time += timeDifference;
                                ringlist.Add(time, pulseRingLowPower);
                                if (i < noOfPeriods - 1)
                                {
                                    continue;
                                }
                                time += PulseFallTime;
                                break;
                            }
                            if (buffer >= 0 || i == 0)
                            {
                                ringlist.Add(time, 0);
                            }
                            if (IsVector)
                            {
                                if (buffer >= 0 || i == 0)
                                {
                                    ringlist.Add(time, 0);
                                }
                                else
                                {
                                    ringlist.Add(time, intersectingY);
                                }
                            }
                            if (buffer >= 0 || i == 0)
                            {
                                time += PulseRiseTime;
                                ringlist.Add(time, pulseRingHighPower);
                                time = (PulseWidth >= PulseRiseTime) ? time + PulseWidth - PulseRiseTime : time;
                            }
                            else
                            {
                                time += timeBeforeTerminalPower;
                                ringlist.Add(time, pulseRingHighPower);
                                time = (PulseWidth >= PulseRiseTime) ? time + PulseWidth - timeBeforeTerminalPower : time;
                            }
                            ringlist.Add(time, pulseRingHighPower);
                            if (buffer >= 0)
                            {
                                if (i == noOfPeriods - 1)
                                {
                                    if (i == 0)
                                    {
                                        time += PulseFallTime;
                                        ringlist.Add(time, pulseRingLowPower);
                                    }
                                    else
                                    {
                                        if (time + PulseFallTime < CycleTime)
                                        {
                                            time += PulseFallTime / 2;
                                        }
                                        else
                                        {
                                            time = CycleTime;
                                        }
                                        ringlist.Add(time, pulseRingLowPower);
                                        ringlist.Add(time, 0.05 * pulseRingHighPower);
                                        time += PulseFallTime / 2;
                                    }
                                }
                                else
                                {
                                    if (time > CycleTime)
                                    {
                                        time += PulseWidth;
                                        ringlist.Add(time, pulseRingHighPower);
                                        ringlist.Add(time + PulseRiseTime, pulseRingHighPower);
                                        ringlist.Add(time + PulseRiseTime, pulseRingLowPower);
                                        ringlist.Add(time + PulseWidth - PulseRiseTime, pulseRingLowPower);
                                        time = time + PulseWidth - PulseRiseTime + PulseFallTime;
                                        break;
                                    }
                                    time += PulseFallTime;
                                }
                                ringlist.Add(time, 0);
                                time += buffer;
                                ringlist.Add(time, 0);
                            }
                            else
                            {
                                if (i == noOfPeriods - 1)
                                {
                                    if (time + fallTimeTerminalPower < CycleTime)
                                    {
                                        time += fallTimeTerminalPower / 2;
                                    }
                                    else
                                    {
                                        time = CycleTime;
                                    }
                                    ringlist.Add(time, intersectingY);
                                    ringlist.Add(time, pulseRingLowPower);
                                    if (time < CycleTime)
                                    {
                                        time = CycleTime;
                                    }
                                    ringlist.Add(time, pulseRingLowPower);
                                    time += PulseFallTime / 2;
                                }
                                else
                                {
                                    time += fallTimeTerminalPower;
                                }
                            }
                        }
                        // Closes the ring curve at zero power.
                        ringlist.Add(time, 0);
                    }
                }
                else
                {
                    // Single-shape branch: ramp from zero to the peak over the rise time, hold
                    // until CycleTime, then finish as below.
                    list.Add(time, 0);
                    // If CycleTime is not longer than the rise time, no ramp point is added and
                    // time stays 0.
                    if (CycleTime > PulseRiseTime)
                    {
                        time += PulseRiseTime;
                        list.Add(time, pulseHighPower);
                    }
                    if (CycleTime > time)
                    {
                        time = CycleTime;
                        list.Add(time, pulseHighPower);
                    }
                    // Vector mode steps down to the terminal level at CycleTime, holds it for
                    // PulseWidth when that is positive, then falls to zero over the fall time.
                    // Example: CycleTime 0.01 s, width 0.002 s and fall 0.001 s end the curve at
                    // 0.013 s.
                    if (IsVector)
                    {
                        list.Add(time, pulseLowPower);
                        if (PulseWidth > 0)
                        {
                            time += PulseWidth;
                            list.Add(time, pulseLowPower);
                        }
                        time += PulseFallTime;
                        list.Add(time, 0);
                    }
                    else
                    {
                        // Point mode slopes straight from the peak at CycleTime to zero after the
                        // fall time; time itself is not advanced.
                        list.Add(time + PulseFallTime, 0);
                    }
                    // Ring version of the single shape, built the same way with the ring levels.
                    if (Globals.EnableAMB)
                    {
                        time = 0;
                        ringlist.Add(time, 0);
                        if (CycleTime > PulseRiseTime)
                        {
                            time += PulseRiseTime;
                            ringlist.Add(time, pulseRingHighPower);
                        }
                        if (CycleTime > time)
                        {
                            time = CycleTime;
                            ringlist.Add(time, pulseRingHighPower);
                        }
                        if (IsVector)
                        {
                            ringlist.Add(time, pulseRingLowPower);
                            if (PulseWidth > 0)
                            {
                                time += PulseWidth;
                                ringlist.Add(time, pulseRingLowPower);
                            }
                            time += PulseFallTime;
                            ringlist.Add(time, 0);
                        }
                        else
                        {
                            ringlist.Add(time + PulseFallTime, 0);
                        }
                    }
                }

                // The core curve is added first and the ring curve second; UpdateLineVisibility
                // depends on this order through indexes 0 and 1.
                myCurve = myPane.AddCurve("", list, Color.FromName("Red"), SymbolType.None);
                if (Globals.EnableAMB)
                {
                    myCurve = myPane.AddCurve("", ringlist, Color.FromName("Blue"), SymbolType.None);
                }
                // myCurve is the last curve added, so the solid style goes to the ring curve when
                // AMB is on and to the core curve otherwise, while the symbol and width settings
                // below apply to index 0, the core curve.
                myCurve.Line.Style = DashStyle.Solid;
                ((LineItem)myPane.CurveList[0]).Symbol.IsVisible = false;
                ((LineItem)myPane.CurveList[0]).Line.Width = 1.0F;
                myPane.Legend.Position = LegendPos.Top;
                myPane.Legend.IsVisible = true;
            }
            catch { }
        }

        /// <summary>
        /// Sets the pane reference, axis titles, grid, colours and fixed axis ranges; it must run
        /// before UpdateCurves and UpdateLineVisibility because they use myPane. The ranges are set
        /// only here, not on each redraw.
        /// </summary>
        public void LoadChart()
        {
            myPane = zg1.GraphPane;
            myPane.Title.Text = Application.ProductName;
            myPane.Title.IsVisible = false;
            myPane.XAxis.Title.Text = "Time(seconds)";
            myPane.YAxis.Title.Text = "Amplitude(watts)";
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.Scale.FontSpec.FontColor = Color.Black;
            myPane.YAxis.Title.FontSpec.FontColor = Color.Black;
            myPane.YAxis.Scale.Align = AlignP.Inside;
            myPane.YAxis.Scale.FormatAuto = true;
            // X runs from just below zero to CycleTime plus a fifth, e.g. 0.012 s for a 0.01 s
            // cycle, so points drawn after CycleTime stay visible up to that bound.
            myPane.XAxis.Scale.Min = -0.0001;
            myPane.XAxis.Scale.Max = (CycleTime) + (CycleTime / 5);
            myPane.YAxis.Scale.Min = 0;
            // Y runs from 0 to 200 W above the laser's maximum power, or above its maximum ring
            // power when AMB is enabled and that is larger, taken from the selected properties
            // object.
            if (IsVector)
            {
                myPane.YAxis.Scale.Max = (Globals.EnableAMB && WeldVectorsProperties.LaserMaxRingPower > WeldVectorsProperties.LaserMaxPower)
                    ? WeldVectorsProperties.LaserMaxRingPower + 200
                    : WeldVectorsProperties.LaserMaxPower + 200;
            }
            else
            {
                myPane.YAxis.Scale.Max = (Globals.EnableAMB && WeldPointsProperties.LaserMaxRingPower > WeldPointsProperties.LaserMaxPower)
                    ? WeldPointsProperties.LaserMaxRingPower + 200
                    : WeldPointsProperties.LaserMaxPower + 200;
            }
            myPane.Chart.Fill = new Fill(Color.White);
            myPane.Fill = new Fill(Color.White);
            zg1.IsShowHScrollBar = false;
            zg1.IsShowVScrollBar = false;
            zg1.IsAutoScrollRange = true;
            zg1.IsScrollY2 = true;
            zg1.IsShowPointValues = false;
            // AxisChange makes ZedGraph recalculate the axes after the settings above, and
            // Invalidate schedules a repaint.
            zg1.AxisChange();
            zg1.Invalidate();
        }

        /// <summary>
        /// For overlapping pulses, works out how far the current fall extends into the next pulse
        /// and what power level that cut stands for. The falling edge runs from (width, maxpower)
        /// to (width + fall, 0) and the next rising edge starts at (width + fall + buffer, 0) and
        /// climbs to maxpower. diff returns the overlap, which equals minus buffer when the fall
        /// time is positive, and y returns that overlap as a fraction of the fall time times
        /// maxpower; x is where the two edge lines cross.
        /// </summary>
        private void FindIntersectingPoint(double maxpower, double buffer, out double x, out double y, out double diff)
        {
            double p1x1 = 0, p1y1 = 0, p1x2 = 0, p1y2 = 0, p2x1 = 0, p2y1 = 0, p2x2 = 0, p2y2 = 0;

            p1x1 = PulseWidth;
            // A zero fall time would make the edge vertical and the slope below divide by zero, so
            // the end is placed 0.01 past the width instead.
            p1x2 = (PulseFallTime == 0) ? (PulseWidth + PulseFallTime + .01) : (PulseWidth + PulseFallTime);
            p1y1 = maxpower;
            p1y2 = 0;

            p2x1 = PulseWidth + PulseFallTime + buffer;
            // The rising edge's run is the rise time plus 0.01 when the width exceeds the rise
            // time, otherwise the width.
            if (PulseWidth > PulseRiseTime)
            {
                p2x2 = p2x1 + PulseRiseTime + .01;
            }
            else
            {
                p2x2 = p2x1 + PulseWidth;
            }
            p2y1 = 0;
            p2y2 = maxpower;

            // Slopes and intercepts of the two edges in y = m·x + b form; x is where they meet.
            double m1 = (p1y2 - p1y1) / (p1x2 - p1x1);
            double m2 = (p2y2 - p2y1) / (p2x2 - p2x1);
            double b1 = p1y1 - (m1 * p1x1);
            double b2 = p2y1 - (m2 * p2x1);
            x = (b2 - b1) / (m1 - m2);
            y = (m1 * x) + b1;
            // Overlap length: for fall 0.0015 s and buffer −0.0005 s, p1x2 is width + 0.0015 and
            // p2x1 is width + 0.001, giving 0.0005.
            diff = p1x2 - p2x1;
            // The returned y comes from the overlap, not from the crossing above: 0.0005 / 0.0015
            // × 100 × 1000 / 100 gives 333.3 W for a 1000 W peak. With a zero fall time this
            // division gives infinity, which the callers cap at the peak.
            y = (diff / PulseFallTime) * 100 * maxpower / 100;
        }

        /// <summary>
        /// UpdateCurves replaces the curve objects, so the check box visibility has to be applied
        /// again afterwards before the repaint.
        /// </summary>
        private void UpdateChart()
        {
            UpdateCurves();
            UpdateLineVisibility();
            zg1.Invalidate();
        }

        /// <summary>
        /// Shows or hides the core curve (index 0) per the Core check box and the ring curve (index
        /// 1) per the Ring check box, together with their legend labels. myPane was taken from
        /// zg1.GraphPane in LoadChart, so both expressions address the same curves. The ring curve
        /// is handled only with AMB enabled and when a second curve exists.
        /// </summary>
        private void UpdateLineVisibility()
        {
            if (myPane.CurveList.Count > 0)
            {
                if (checkBox1.Checked)
                {
                    ((LineItem)myPane.CurveList[0]).IsVisible = true;
                    ((LineItem)zg1.GraphPane.CurveList[0]).Label.IsVisible = true;
                }
                else
                {
                    ((LineItem)myPane.CurveList[0]).IsVisible = false;
                    ((LineItem)zg1.GraphPane.CurveList[0]).Label.IsVisible = false;
                }
            }

            if (Globals.EnableAMB && myPane.CurveList.Count > 1)
            {
                if (checkBox2.Checked)
                {
                    ((LineItem)myPane.CurveList[1]).IsVisible = true;
                    ((LineItem)zg1.GraphPane.CurveList[1]).Label.IsVisible = true;
                }
                else
                {
                    ((LineItem)myPane.CurveList[1]).IsVisible = false;
                    ((LineItem)zg1.GraphPane.CurveList[1]).Label.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Writes the working values into the selected properties object; called only from the OK
        /// button. Width and frequency are written first, and the time left for the fall, one
        /// period minus the width rounded to 5 decimals, is computed from them. If a non-zero fall
        /// time exceeds it, the operator is asked whether to shorten it: Yes stores the available
        /// time (0 if negative), No keeps the entered value. Example: 500 Hz and width 0.0015 s
        /// leave 0.0005 s, so a 0.001 s fall triggers the prompt.
        /// </summary>
        private void UpdatePulseProperties()
        {
            var length = 0d;
            if (IsVector)
            {
                WeldVectorsProperties.WeldPulseWidth = PulseWidth;
                WeldVectorsProperties.WeldPulseFreq = PulseFrequency;
                WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseRiseTime = PulseRiseTime;

                length = Math.Round(((1f / WeldVectorsProperties.WeldPulseFreq) - WeldVectorsProperties.WeldPulseWidth),5);
                if (PulseFallTime != 0 && PulseFallTime > (float)length)
                {
                    if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                                                                string.Format(Properties.Resources.PulseFallTimeWarningAlertDescription + " " + Properties.Resources.PulseFallTimeChangeDescription, 
                                                                                                (length>0 ? length : 0)), null)
                                                                                                == DialogResult.Yes)
                        WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseFallTime = (length>0 ? (float)length : 0);
                    else
                        WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseFallTime = PulseFallTime;
                }
                else
                {
                    WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseFallTime = PulseFallTime;
                }

                // Terminal powers are stored only in vector mode; the point branch below writes
                // none.
                WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseTerminalLaserPower = PulseTerminalLaserPower;
                WeldVectorsProperties.WeldPulseShapingProperties.WeldRingPulseTerminalLaserPower = RingPulseTerminalLaserPower;
            }
            else
            {
                WeldPointsProperties.PointsWeldPulseWidth = PulseWidth;
                WeldPointsProperties.PointsWeldPulseFreq = PulseFrequency;
                WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime = PulseRiseTime;

                length = Math.Round(((1f / WeldPointsProperties.PointsWeldPulseFreq) - WeldPointsProperties.PointsWeldPulseWidth),5);
                if (PulseFallTime != 0 && PulseFallTime > (float)length)
                {
                    if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                                                                string.Format(Properties.Resources.PulseFallTimeWarningAlertDescription + " " + Properties.Resources.PulseFallTimeChangeDescription,
                                                                                                (length>0 ? length : 0)), null)
                                                                                                == DialogResult.Yes)
                        WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime = (length>0 ? (float)length : 0);
                    else
                        WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime = PulseFallTime;
                }
                else
                {
                    WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime = PulseFallTime;
                }
            }
        }
        #endregion

        #region TextBox Validation Methods

        /// <summary>
        /// Accepts zero and any positive value; NaN fails the comparison and is rejected.
        /// </summary>
        private bool IsValid(float value)
        {
            return value >= 0;
        }

        /// <summary>
        /// Upper bound for both terminal power boxes, including the ring one: the weld laser power
        /// of the selected object, so with 800 W an entry of 900 is rejected.
        /// </summary>
        private bool IsValidTerminalPower(float value)
        {
            if (IsVector)
            {
                return value <= WeldVectorsProperties.WeldLaserPower;
            }
            else
            {
                return value <= WeldPointsProperties.PointsWeldLaserPower;
            }
        }
        #endregion

        #region Load Values from Properties Object

        /// <summary>
        /// Fills the boxes from the selected object and hides the controls that don't apply, then
        /// hooks the handlers, loads the working values, sets up the chart and draws it, in an
        /// order the later steps depend on. Point mode hides both terminal power rows and shows the
        /// Ring check box only with AMB; vector mode without AMB hides the ring row and check box.
        /// </summary>
        private void PulseShapePropertiesEditor_Load(object sender, EventArgs e)
        {
            if (IsVector)
            {
                blurringTextBoxFrequency.Text = Convert.ToString(WeldVectorsProperties.WeldPulseFreq);
                blurringTextBoxPulseWidth.Text = Convert.ToString(WeldVectorsProperties.WeldPulseWidth);
                blurringTextBoxRiseTime.Text = Convert.ToString(WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseRiseTime);
                blurringTextBoxFallTime.Text = Convert.ToString(WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseFallTime);
                blurringTextBoxTerminalPower.Text = Convert.ToString(WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseTerminalLaserPower);
                if (Globals.EnableAMB)
                {
                    blurringTextBoxRingTerminalPower.Text = Convert.ToString(WeldVectorsProperties.WeldPulseShapingProperties.WeldRingPulseTerminalLaserPower);
                }
                else
                {
                    blurringTextBoxRingTerminalPower.Visible = false;
                    label4.Visible = false;
                    checkBox2.Visible = false;
                }
            }
            else
            {
                label3.Visible = false;
                label4.Visible = false;
                checkBox2.Visible = Globals.EnableAMB;
                blurringTextBoxTerminalPower.Visible = false;
                blurringTextBoxRingTerminalPower.Visible = false;
                blurringTextBoxFrequency.Text = Convert.ToString(WeldPointsProperties.PointsWeldPulseFreq);
                blurringTextBoxPulseWidth.Text = Convert.ToString(WeldPointsProperties.PointsWeldPulseWidth);
                blurringTextBoxRiseTime.Text = Convert.ToString(WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime);
                blurringTextBoxFallTime.Text = Convert.ToString(WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime);
            }
            // Handlers are attached only after the boxes are filled, so those assignments don't
            // fire them; a handler run before this point would reach UpdateLineVisibility while
            // myPane is still null.
            SetTextboxEventListeners();
            // The curves read the working floats, so these are loaded before the first draw.
            LoadPulseProperties();
            // Sets myPane, which UpdateChart needs.
            LoadChart();
            UpdateChart();
        }

        private void SetTextboxEventListeners()
        {
            blurringTextBoxFrequency.TextChanged += BlurringTextBoxFrequency_TextChanged;
            blurringTextBoxPulseWidth.TextChanged += BlurringTextBoxPulseWidth_TextChanged;
            blurringTextBoxFallTime.TextChanged += blurringTextBoxFallTime_TextChanged;
            blurringTextBoxRiseTime.TextChanged += blurringTextBoxRiseTime_TextChanged;
            blurringTextBoxTerminalPower.TextChanged += blurringTextBoxTerminalPower_TextChanged;
            blurringTextBoxRingTerminalPower.TextChanged += blurringTextBoxRingTerminalPower_TextChanged;
        }

        /// <summary>
        /// Copies the selected object's values into the working floats; in point mode the terminal
        /// powers are not touched and keep whatever they held.
        /// </summary>
        private void LoadPulseProperties()
        {
            if (IsVector)
            {
                PulseWidth = WeldVectorsProperties.WeldPulseWidth;
                PulseFrequency = WeldVectorsProperties.WeldPulseFreq;
                PulseRiseTime = WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseRiseTime;
                PulseFallTime = WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseFallTime;
                PulseTerminalLaserPower = WeldVectorsProperties.WeldPulseShapingProperties.WeldPulseTerminalLaserPower;
                RingPulseTerminalLaserPower = WeldVectorsProperties.WeldPulseShapingProperties.WeldRingPulseTerminalLaserPower;
            }
            else
            {
                PulseWidth = WeldPointsProperties.PointsWeldPulseWidth;
                PulseFrequency = WeldPointsProperties.PointsWeldPulseFreq;
                PulseRiseTime = WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseRiseTime;
                PulseFallTime = WeldPointsProperties.PointsWeldPulseShapingProperties.PointsWeldPulseFallTime;
            }
        }
        #endregion

        #region TextBox Event Handlers
        /// <summary>
        /// Accepts the text when it parses as a float in the current culture and is non-negative,
        /// stores it and redraws. Other non-empty text is replaced by the last accepted value; that
        /// assignment fires this handler again, which then accepts it. Empty text is left as is and
        /// the working value keeps its last value, so the box can be cleared while typing. Example:
        /// typing "-" puts the previous frequency back at once.
        /// </summary>
        private void BlurringTextBoxFrequency_TextChanged(object sender, EventArgs e)
        {
            float tempVar = 0.0f;

            if (float.TryParse(blurringTextBoxFrequency.Text, out tempVar) && IsValid(tempVar))
            {
                PulseFrequency = tempVar;
                UpdateChart();
            }
            else
            {
                if (blurringTextBoxFrequency.Text != "")
                {
                    blurringTextBoxFrequency.Text = Convert.ToString(PulseFrequency);
                }
            }
        }

        /// <summary>
        /// Same pattern for the width; a width of 0 is accepted and makes UpdateCurves draw the
        /// single-shape curve.
        /// </summary>
        private void BlurringTextBoxPulseWidth_TextChanged(object sender, EventArgs e)
        {
            float tempVar = 0.0f;

            if (float.TryParse(blurringTextBoxPulseWidth.Text, out tempVar) && IsValid(tempVar))
            {
                PulseWidth = tempVar;
                UpdateChart();
            }
            else
            {
                if (blurringTextBoxPulseWidth.Text != "")
                {
                    blurringTextBoxPulseWidth.Text = Convert.ToString(PulseWidth);
                }
            }
        }

        /// <summary>
        /// Same pattern for the fall time; the check against the time left in the period happens
        /// only on OK, not here.
        /// </summary>
        private void blurringTextBoxFallTime_TextChanged(object sender, EventArgs e)
        {
            float tempVar = 0.0f;

            if (float.TryParse(blurringTextBoxFallTime.Text, out tempVar) && IsValid(tempVar))
            {
                PulseFallTime = tempVar;
                UpdateChart();
            }
            else
            {
                if (blurringTextBoxFallTime.Text != "")
                {
                    blurringTextBoxFallTime.Text = Convert.ToString(PulseFallTime);
                }
            }
        }

        /// <summary>
        /// Same pattern for the rise time; a rise longer than the width also switches the chart to
        /// the single shape.
        /// </summary>
        private void blurringTextBoxRiseTime_TextChanged(object sender, EventArgs e)
        {
            float tempVar = 0.0f;

            if (float.TryParse(blurringTextBoxRiseTime.Text, out tempVar) && IsValid(tempVar))
            {
                PulseRiseTime = tempVar;
                UpdateChart();
            }
            else
            {
                if (blurringTextBoxRiseTime.Text != "")
                {
                    blurringTextBoxRiseTime.Text = Convert.ToString(PulseRiseTime);
                }
            }
        }

        /// <summary>
        /// Also rejects values above the weld laser power through IsValidTerminalPower.
        /// </summary>
        private void blurringTextBoxTerminalPower_TextChanged(object sender, EventArgs e)
        {
            float tempVar = 0.0f;

            if (float.TryParse(blurringTextBoxTerminalPower.Text, out tempVar) && IsValid(tempVar) && IsValidTerminalPower(tempVar))
            {
                PulseTerminalLaserPower = tempVar;
                UpdateChart();
            }
            else
            {
                if (blurringTextBoxTerminalPower.Text != "")
                {
                    blurringTextBoxTerminalPower.Text = Convert.ToString(PulseTerminalLaserPower);
                }
            }
        }

        /// <summary>
        /// Same checks for the ring terminal power, with the same upper bound as the core terminal
        /// power.
        /// </summary>
        private void blurringTextBoxRingTerminalPower_TextChanged(object sender, EventArgs e)
        {
            float tempVar = 0.0f;

            if (float.TryParse(blurringTextBoxRingTerminalPower.Text, out tempVar) && IsValid(tempVar) && IsValidTerminalPower(tempVar))
            {
                RingPulseTerminalLaserPower = tempVar;
                UpdateChart();
            }
            else
            {
                if (blurringTextBoxRingTerminalPower.Text != "")
                {
                    blurringTextBoxRingTerminalPower.Text = Convert.ToString(RingPulseTerminalLaserPower);
                }
            }
        }
        #endregion

        #region Button Event Handlers

        /// <summary>
        /// Values are written before Close, so the fall time prompt appears while the form is still
        /// open; buttonOK also carries DialogResult.OK from the designer.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            UpdatePulseProperties();
            Close();
        }

        /// <summary>
        /// Closes without writing; only UpdatePulseProperties writes to the properties object, so
        /// it keeps its loaded values.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Only changes the visibility of the existing core curve and repaints; the curves are not
        /// rebuilt.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLineVisibility();
            zg1.Invalidate();
        }

        /// <summary>
        /// Same for the ring curve.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLineVisibility();
            zg1.Invalidate();
        }
    }
}
