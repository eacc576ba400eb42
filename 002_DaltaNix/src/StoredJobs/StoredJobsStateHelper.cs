/*
 * Converts stored jobs states between the STOPPED and PAUSED text kept in job definition XML, the
 * StoredJobsState enum and localized labels.
 */
using System;

namespace DaltaNix.StoredJobs
{
    internal static class StoredJobsStateHelper
    {
        internal const string StoppedXmlValue = "STOPPED";
        internal const string PausedXmlValue = "PAUSED";

        /// <summary>
        /// Trimmed, case-insensitive match: " paused " gives Paused; null, empty or any other text
        /// gives Unknown.
        /// </summary>
        internal static StoredJobsState FromXmlValue(string stateValue)
        {
            if (string.IsNullOrEmpty(stateValue))
            {
                return StoredJobsState.Unknown;
            }

            string normalizedState = stateValue.Trim();
            if (string.Equals(normalizedState, StoppedXmlValue, StringComparison.OrdinalIgnoreCase))
            {
                return StoredJobsState.Stopped;
            }

            if (string.Equals(normalizedState, PausedXmlValue, StringComparison.OrdinalIgnoreCase))
            {
                return StoredJobsState.Paused;
            }

            return StoredJobsState.Unknown;
        }

        internal static string ToDisplayString(StoredJobsState state)
        {
            switch (state)
            {
                case StoredJobsState.Stopped:
                    return Resources.StoredJobsState_Stopped;
                case StoredJobsState.Paused:
                    return Resources.StoredJobsState_Paused;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the canonical upper-case text. Unknown gives an empty string, which
        /// SetJobDefState in the command processor treats as ERROR before touching any file.
        /// </summary>
        internal static string ToXmlValue(StoredJobsState state)
        {
            switch (state)
            {
                case StoredJobsState.Stopped:
                    return StoppedXmlValue;
                case StoredJobsState.Paused:
                    return PausedXmlValue;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Lets raw XML text go straight to a label; unrecognized text shows as an empty string.
        /// </summary>
        internal static string ToDisplayString(string stateValue)
        {
            return ToDisplayString(FromXmlValue(stateValue));
        }
    }
}
