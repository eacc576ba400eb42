/*
 * Converts between raw unsigned integers and the process control modifier enum in both directions;
 * a value that TryParseEnum rejects becomes NotDefined instead of an error.
 */
using DaltaNix.Helpers;
using System;

namespace DaltaNix.ExternalControl.Fieldbus.FieldbusControl
{
    internal class ProcessControl
    {
        /// <summary>
        /// Enum of the process control modifiers
        /// </summary>
        internal enum ProcessControlModifiers
        {
            NotDefined = -1,
            RegularOperation = 0,
            UseGuideBeam = 1,
            SignalMonitorMonitoringMode = 2,
        }
        internal static ProcessControl.ProcessControlModifiers UintToModifier(uint input)
        {
            return HelperMethods.TryParseEnum(input, typeof(ProcessControl.ProcessControlModifiers), out object processControlModifier) ? (ProcessControl.ProcessControlModifiers)processControlModifier : ProcessControl.ProcessControlModifiers.NotDefined;
        }
        internal static uint ModifierToUint(ProcessControl.ProcessControlModifiers input)
        {
            // Convert.ToUInt32 throws OverflowException for NotDefined (-1), so only the
            // non-negative modifiers convert.
            return Convert.ToUInt32(input);
        }
    }
}
