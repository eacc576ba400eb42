/*
 * Turns a time-ordered stream of probe samples into one timing window per logical group. It then
 * compares each window with the span covered by that group's timeline shapes, which gives the
 * overhead per group. Calculate runs two passes: BuildGroupWindows walks the samples once, reading
 * FlowActive and FlowReady edges to find each group's start and end timestamps, and
 * AttributeWindowsToGroups matches those windows to timeline groups by id. Each result's overhead
 * is the window length minus the shape span, floored at zero.
 */
using DaltaNix.Shapes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaltaNix.Helpers.TimelineOverhead
{
    internal class OverheadCalculator
    {
        /// <summary>
        /// Samples must be in time order, since window edges are read from consecutive entries;
        /// warnings is created here and handed to the attribution pass.
        /// </summary>
        internal List<OverheadResult> Calculate(List<ProbeDataSample> samples, TimeLineInfo timeLineInfo, out List<string> warnings)
        {
            warnings = new List<string>();
            Dictionary<uint, GroupWindow> windows = BuildGroupWindows(samples);
            return AttributeWindowsToGroups(windows, timeLineInfo, warnings);
        }

        /// <summary>
        /// Keyed by logical group id; only the first window found for a group is stored, because
        /// TryAddWindow ignores later ones. Example: group 3 samples at t=100 (active 0), t=200
        /// (active 1) and t=500 (active 0), followed by a group 4 sample at t=600, give window 3 =
        /// 200..500.
        /// </summary>
        private static Dictionary<uint, GroupWindow> BuildGroupWindows(List<ProbeDataSample> samples)
        {
            Dictionary<uint, GroupWindow> windows = new Dictionary<uint, GroupWindow>();

            // groupId starts at 0, so a first sample in group 0 is treated as a continuation and
            // its edges are checked against the zeroed previous values.
            uint groupId = 0;
            bool windowOpen = false;
            double windowStart = 0.0;
            double? closingTimestamp = null;
            double prevFlowActive = 0.0;
            double prevFlowReady = 0.0;

            for (int i = 0; i < samples.Count; i++)
            {
                ProbeDataSample s = samples[i];
                uint sampleGroup = s.LogicalGroupId;
                double active = s.FlowActive;
                double ready = s.FlowReady;
                double timestampUs = s.TimestampUs;

                // The first sample of a new group only settles the old window and seeds the new
                // one; it is not checked for edges, so a window opens here only if FlowActive is
                // already above zero.
                if (sampleGroup != groupId)
                {
                    if (closingTimestamp.HasValue)
                    {
                        // Known window end.
                        TryAddWindow(windows, groupId, windowStart, closingTimestamp.Value);
                        closingTimestamp = null;
                        windowOpen = false;
                    }
                    else if (windowOpen)
                    {
                        // Window open but never closed — clamp to first sample of the next group.
                        TryAddWindow(windows, groupId, windowStart, timestampUs);
                        windowOpen = false;
                    }
                    groupId = sampleGroup;
                    if (active > 0.0)
                    {
                        windowStart = timestampUs;
                        windowOpen = true;
                    }
                    prevFlowActive = active;
                    prevFlowReady = ready;
                    continue;
                }

                bool flowActiveRising = active > 0.0 && prevFlowActive == 0.0;
                bool flowActiveFalling = active == 0.0 && prevFlowActive > 0.0;
                // flowReadyRising is true when FlowReady drops from above zero to zero.
                bool flowReadyRising = ready == 0.0 && prevFlowReady > 0.0;

                // Open window below will propagate to jobs that never close properly (like skip flow or job jumps)
                // meaning that scanner time until skip flow will be counted as productive time instead of overhead
                
                if (flowActiveRising)
                {
                    // A falling edge earlier in this group left a pending end, which is committed
                    // before windowStart is replaced.
                    if (closingTimestamp.HasValue)
                    {
                        TryAddWindow(windows, groupId, windowStart, closingTimestamp.Value);
                        closingTimestamp = null;
                    }
                    windowStart = timestampUs;
                    windowOpen = true;
                }
                else if (flowReadyRising && active > 0.0 && windowOpen)
                {
                    // Error follow — new start time within same window.
                    windowStart = timestampUs;
                }

                // A falling edge only records a pending end and leaves windowOpen set, so a later
                // rising edge in the same group, or a group change, commits it.
                if (flowActiveFalling && windowOpen)
                {
                    closingTimestamp = timestampUs;
                }

                prevFlowActive = active;
                prevFlowReady = ready;
            }

            // After the last sample, a pending end wins; otherwise an open window runs to the
            // final sample's timestamp.
            if (closingTimestamp.HasValue)
            {
                TryAddWindow(windows, groupId, windowStart, closingTimestamp.Value);
            }
            else if (windowOpen && samples.Count > 0)
            {
                TryAddWindow(windows, groupId, windowStart, samples[samples.Count - 1].TimestampUs);
            }

            return windows;
        }

        /// <summary>
        /// Returns false and leaves the dictionary unchanged when the group already has a window.
        /// </summary>
        private static bool TryAddWindow(Dictionary<uint, GroupWindow> windows, uint groupId, double startUs, double endUs)
        {
            if (!windows.ContainsKey(groupId))
            {
                windows[groupId] = new GroupWindow
                {
                    GroupId = groupId,
                    StartTimeUs = startUs,
                    EndTimeUs = endUs
                };
                return true;
            }
            return false;
        }

        private List<OverheadResult> AttributeWindowsToGroups(
            Dictionary<uint, GroupWindow> windows,
            TimeLineInfo timeLineInfo,
            List<string> warnings)
        {
            List<OverheadResult> results = new List<OverheadResult>();

            foreach (KeyValuePair<string, TimeLineGroup> kvp in timeLineInfo.Groups)
            {
                TimeLineGroup group = kvp.Value;
                if (group.Shapes.Count == 0)
                {
                    continue;
                }

                // Window keys are low-byte values 0..255, so a GroupId outside that range never
                // finds a window.
                uint groupKey = (uint)group.GroupId;
                GroupWindow window;

                // A non-empty group without a window is accepted only if one of its shapes carries
                // an ExitAction; such a group yields no result, and any other group throws.
                if (!windows.TryGetValue(groupKey, out window))
                {
                    if (!GroupContainsExitAction(group))
                    {
                        throw new InvalidOperationException(Properties.Resources.OverheadCalculatorGroupsNotFound);
                    }
                }
                else
                {
                    double fieldbusSupplyingGroupTimeSeconds = window.EndTimeUs - window.StartTimeUs;
                    double scanPackElapsedTimeSeconds = CalculateScanPackElapsedTime(group);
                    // Example: window 200..500 gives 300, and shapes spanning 0.0001 s give 100,
                    // so the overhead is 200; a shape span longer than the window gives 0.
                    double overheadTimeSeconds = Math.Max(0.0, fieldbusSupplyingGroupTimeSeconds - scanPackElapsedTimeSeconds);

                    results.Add(new OverheadResult
                    {
                        GroupIndex = group.GroupId,
                        GroupName = group.Name,
                        TotalGroupTimeUs = fieldbusSupplyingGroupTimeSeconds,
                        ProductiveTimeUs = scanPackElapsedTimeSeconds,
                        OverheadTimeUs = overheadTimeSeconds
                    });
                }
            }

            return results;
        }

        private static bool GroupContainsExitAction(TimeLineGroup group)
        {
            foreach (TimeLineShape shape in group.Shapes)
            {
                ActionControl actionControl = shape.Shape as ActionControl;
                if (actionControl != null && actionControl.Action is Welding.Actions.ExitAction)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// EndTime - StartTime gives the elapsed time in seconds; result returned in uS.
        /// </summary>
        private static double CalculateScanPackElapsedTime(TimeLineGroup group)
        {
            // Takes the span from the earliest start to the latest end over shapes with a non-null
            // Shape and non-negative times, with gaps counted. Example: shapes at 0.5–0.7 and
            // 0.6–1.2 give 0.7 s, returned as 700000.
            double firstStart = double.MaxValue;
            double lastEnd = double.MinValue;

            foreach (TimeLineShape shape in group.Shapes)
            {
                if (shape.Shape == null)
                {
                    continue;
                }
                double start = shape.StartTime;
                double end = shape.EndTime;
                if (start < 0.0 || end < 0.0)
                {
                    continue;
                }
                if (start < firstStart)
                {
                    firstStart = start;
                }
                if (end > lastEnd)
                {
                    lastEnd = end;
                }
            }

            // If no shape qualifies, firstStart stays untouched and the span is zero.
            if (firstStart == double.MaxValue)
            {
                return 0.0;
            }

            return (lastEnd - firstStart) * 1e6;
        }

        internal class OverheadResult
        {
            public int GroupIndex;
            public string GroupName;
            public double TotalGroupTimeUs;
            public double ProductiveTimeUs;
            public double OverheadTimeUs;
        }

        private struct GroupWindow
        {
            public uint GroupId;
            public double StartTimeUs;
            public double EndTimeUs;
        }
    }
}
