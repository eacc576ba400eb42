/*
 * Holds the last sensor reading, its running maximum and three configured levels. After every
 * change it redraws all five as rows through ShowValues, so callers only ever set one value and
 * never draw. Until the first update every row shows 0.
 */
using System;

namespace DaltaNix.SystemStatus
{
    /// <summary>
    /// The dirty window sensor: its current reading, the highest reading since the last reset and the
    /// clean, warning and abort levels it is compared with.
    /// </summary>
    public class SystemStatusDirtyWindowSensorWindow : SystemStatusListWindow
    {
        private float value;
        private float runningMax;
        private float maxClean;
        private float warningThreshold;
        private float abortThreshold;

        public SystemStatusDirtyWindowSensorWindow(MainForm mainForm) : base(Properties.Resources.DirtyWindowSensor)
        {
            ShowValues();
        }

        public void Update(float sensorValue)
        {
            value = sensorValue;
            // runningMax starts at 0, so if every reading is negative it stays at 0 until
            // ResetRunningMax is called.
            runningMax = Math.Max(runningMax, sensorValue);
            ShowValues();
        }

        public void ResetRunningMax()
        {
            // The maximum restarts from the latest reading, not from 0: after readings 3, 7 and 2
            // a reset gives 2, and a later 5 raises it to 5.
            runningMax = value;
            ShowValues();
        }

        public void UpdateMaxClean(float level)
        {
            maxClean = level;
            ShowValues();
        }

        public void UpdateWarningThreashold(float level)
        {
            warningThreshold = level;
            ShowValues();
        }

        public void UpdateAbortThreashold(float level)
        {
            abortThreshold = level;
            ShowValues();
        }

        private void ShowValues()
        {
            SetRows(new[]
            {
                Row("Value", value), Row("Maximum", runningMax), Row("Max clean", maxClean),
                Row("Warning", warningThreshold), Row("Abort", abortThreshold)
            });
        }
    }
}
