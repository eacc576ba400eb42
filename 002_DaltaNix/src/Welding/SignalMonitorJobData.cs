#pragma warning disable CA1307,CA1303

namespace DaltaNix.Welding
{
    using DaltaNix.Helpers;
    using DaltaNix.Properties;
    using System.Collections.Generic;

    /// <summary>
    /// Class used to store SignalMonitorController settings in the job data.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(SignalMonitorJobDataTypeConverter))]
    [DescriptionLocalized(typeof(Resources), "SignalMonitorJobDataDescription")]
    [DisplayNameLocalized(typeof(Resources), "SignalMonitorJobData")]
    [System.Serializable]
    public class SignalMonitorJobData
    {
        /// <summary>
        /// SignalMonitorController for the Print methods
        /// </summary>
        [System.NonSerialized]
        public SignalMonitorController SignalMonitorController;

        /// <summary>
        /// Gets or sets the sample rate for the job.
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "SMSampleRateDescription")]
        [DisplayNameLocalized(typeof(Resources), "SMSampleRate")]
        public long SampleRate { get; set; }

        /// <summary>
        /// Gets or sets the signal definitions
        /// </summary>
        [DescriptionLocalized(typeof(Resources), "SMSignalsDescription")]
        [DisplayNameLocalized(typeof(Resources), "SMSignals")]
        public List<SignalConfig> Signals { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SignalMonitorJobData"/> class.
        /// </summary>
        public SignalMonitorJobData()
        {
            // Default rate of 100000; its unit is set by SignalMonitorController.
            SampleRate = 100000;
            Signals = new List<SignalConfig>();
            // One entry per possible signal, so later loops up to MaxSignal can index Signals
            // directly. A list deserialized with fewer entries would make those loops throw.
            for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
            {
                Signals.Add(new SignalConfig());
            }
        }

        /// <summary>
        /// Returns the index from the probe name.
        /// </summary>
        /// <param name="probeName">Name of the probe.</param>
        /// <returns>The index of the provided probe name.</returns>
        public int GetIndexFromProbeName(string probeName)
        {
            // Gives -1 when no signal matches. An empty name matches the first unconfigured slot,
            // because unused slots have an empty ProbeName.
            return Signals.FindIndex((SignalConfig s) => s.ProbeName == probeName);
        }

        /// <summary>
        /// Clears all the limits filenames.
        /// </summary>
        public void ClearLimitFileNames()
        {
            // Each signal gets a new list instead of having its list cleared, so any list handed
            // out earlier or shared with a clone stays unchanged.
            for (int i = 0; i < SignalMonitorController.MaxSignal; ++i)
            {
                Signals[i].LimitFileNames = new List<string>();
            }
        }

        /// <summary>
        /// Purges the specified lisit of files from all the signals in this monitor data.
        /// </summary>
        /// <param name="limitsFileNames">Names of files to prune.</param>
        internal void ClearLimitFileNames(List<string> limitsFileNames)
        {
            foreach (SignalConfig signal in Signals)
            {
                // Goes backwards so RemoveAt does not shift entries that are still to be checked.
                // Every copy of a matching name is removed.
                for (int i = signal.LimitFileNames.Count - 1; i >= 0; i--)
                {
                    if (limitsFileNames.Contains(signal.LimitFileNames[i]))
                    {
                        signal.LimitFileNames.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the monitor data can be trained.
        /// </summary>
        /// <returns><c>true</c> if a probe name has been set otherwise <c>false</c>.</returns>
        public bool IsTrainable()
        {
            bool result = false;
            for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
            {
                // Unlike Configured, a null ProbeName is treated like an empty one here, and only
                // the first MaxSignal entries are checked.
                if (!string.IsNullOrEmpty(Signals[i].ProbeName))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Determines whether the monitor data is configured.
        /// </summary>
        /// <returns>true if there is at least one signal monitor configured</returns>
        internal bool Configured()
        {
            foreach (SignalConfig signal in Signals)
            {
                // Throws if a ProbeName is null; the constructor sets empty names, but
                // deserialized or assigned data may not.
                if (!signal.ProbeName.Equals(string.Empty))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
