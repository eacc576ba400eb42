/*
 * Turns stored jobs settings into UI text. The stored jobs type is mapped to an execution mode and
 * then to a localized label. A numeric process control value is shown with a localized term when
 * it maps to one of the three known modifiers.
 */
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.Helpers;
using System.Globalization;

namespace DaltaNix.StoredJobs
{
    internal static class StoredJobsExecutionModeHelper
    {
        /// <summary>
        /// Only Sequential maps to LoopAllGroups; Selectable and any other type fall back to
        /// Selectable, so ToDisplayString(StoredJobsType) never reaches its empty-string default.
        /// </summary>
        internal static StoredJobsExecutionMode FromStoredJobsType(StoredJobsType storedJobsType)
        {
            switch (storedJobsType)
            {
                case StoredJobsType.Selectable:
                    return StoredJobsExecutionMode.Selectable;
                case StoredJobsType.Sequential:
                    return StoredJobsExecutionMode.LoopAllGroups;
                default:
                    return StoredJobsExecutionMode.Selectable;
            }
        }

        internal static string ToDisplayString(StoredJobsExecutionMode executionMode)
        {
            switch (executionMode)
            {
                case StoredJobsExecutionMode.Selectable:
                    return Resources.StoredJobsExecutionMode_Selectable;
                case StoredJobsExecutionMode.LoopAllGroups:
                    return Resources.StoredJobsExecutionMode_LoopAllGroups;
                default:
                    return string.Empty;
            }
        }

        internal static string ToDisplayString(StoredJobsType storedJobsType)
        {
            return ToDisplayString(FromStoredJobsType(storedJobsType));
        }
    }

    internal static class StoredJobsProcessControlHelper
    {
        internal static string ToTerm(ProcessControl.ProcessControlModifiers processControl)
        {
            switch (processControl)
            {
                case ProcessControl.ProcessControlModifiers.RegularOperation:
                    return Resources.StoredJobsProcessControl_NormalOperation;
                case ProcessControl.ProcessControlModifiers.UseGuideBeam:
                    return Resources.StoredJobsProcessControl_GuideBeamOverride;
                case ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode:
                    return Resources.StoredJobsProcessControl_SignalMonitoring;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The value is written in decimal using the current culture. If UintToModifier yields a
        /// modifier outside the three cases of ToTerm, the bare number is returned; otherwise the
        /// resource format receives the number as argument 0 and the term as argument 1.
        /// </summary>
        internal static string ToDisplayString(uint processControl)
        {
            string processControlValue = processControl.ToString(CultureInfo.CurrentCulture);
            string processControlTerm = ToTerm(ProcessControl.UintToModifier(processControl));

            if (string.IsNullOrEmpty(processControlTerm))
            {
                return processControlValue;
            }

            return string.Format(
                CultureInfo.CurrentCulture,
                Resources.StoredJobsProcessControl_ValueWithTerm,
                processControlValue,
                processControlTerm);
        }
    }
}
