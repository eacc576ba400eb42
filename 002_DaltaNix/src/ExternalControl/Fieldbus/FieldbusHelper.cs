using System.Collections.Generic;
using System.Linq;
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using HelperClasses.DataClasses;

namespace DaltaNix.ExternalControl.Fieldbus
{
    /// <summary>
    /// Layout of the fieldbus command word (port A) and the reserved group and job ids, and the start and
    /// stop of the fieldbus controllers. Port A: strobe in bit 0, job id in bits 8-15, group id in bits 16-24,
    /// process control in bits 25-26.
    /// </summary>
    public static class FieldbusHelper
    {
        public static readonly RangeInclusive JidBitRange = new RangeInclusive(8, 15);
        public static readonly RangeInclusive GidBitRange = new RangeInclusive(16, 24);
        public static readonly RangeInclusive ProcCtrlBitRange = new RangeInclusive(25, 26);

        /// <summary>The job id that marks a command to the program itself; higher job ids are reserved.</summary>
        public static readonly uint DaltaNixCmd = (1u << (int)JidBitRange.Length) - 1;

        /// <summary>Highest job id the lookup table may hold.</summary>
        public static readonly uint MaxJobId = DaltaNixCmd - 1;

        /// <summary>Group id that only opens the job; higher group ids are reserved.</summary>
        public static readonly uint OpenJobCmd = (1u << (int)GidBitRange.Length) - 2;

        /// <summary>Group ids that run the whole job instead of one group.</summary>
        public static readonly List<uint> RunFullJobCmds = Enumerable.Range((int)OpenJobCmd - 10, 10).Select(g => (uint)g).ToList();

        public static readonly uint DEFAULT_RUN_FULL_JOB_GID = RunFullJobCmds[0];

        /// <summary>Feedback value that matches no job id.</summary>
        public const uint INVALID_FEEDBACK = uint.MaxValue;

        public static bool IsRunFullJobGid(uint gid)
        {
            return RunFullJobCmds.Contains(gid);
        }

        /// <summary>True for the group ids the fieldbus uses as commands, which a job's groups should not use.</summary>
        public static bool IsGidReserved(int gid)
        {
            return gid >= RunFullJobCmds[0];
        }

        /// <summary>Takes the bits of the range out of value, e.g. range 16-24 of 0x00A50000 gives 0xA5.</summary>
        public static uint ShiftAndMaskRight(uint value, RangeInclusive range)
        {
            return (value >> (int)range.Start) & LowBitsMask((uint)range.Length);
        }

        /// <summary>Puts value into the bits of the range, e.g. 3 into range 4-7 gives 0x30.</summary>
        public static uint ShiftAndMaskLeft(uint value, RangeInclusive range)
        {
            return ShiftAndMaskLeft(value, (uint)range.Start, (uint)range.Length);
        }

        public static uint ShiftAndMaskLeft(uint value, uint offset, uint count)
        {
            return (value & LowBitsMask(count)) << (int)offset;
        }

        /// <summary>The lowest count bits set; 32 or more sets all bits (a shift by 32 would give 0).</summary>
        private static uint LowBitsMask(uint count)
        {
            return count >= 32 ? uint.MaxValue : (1u << (int)count) - 1;
        }

        /// <summary>
        /// Starts fieldbus control when fieldbus mode is on. Without a scanner connection only the status
        /// values are prepared; with one the status word is written and the command thread started.
        /// </summary>
        public static void Init(MainForm mainForm, bool scannerConnected = true)
        {
            if (!mainForm.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode)
                return;

            if (!scannerConnected)
            {
                FieldbusStatusController.Instance.InitValues(mainForm);
                return;
            }

            FieldbusStatusController.Instance.Init(mainForm);
            FieldbusControlFeedback.Instance.Init(mainForm);
            FieldbusProcessController.Instance.Init(mainForm);
        }

        public static void Stop()
        {
            FieldbusControlFeedback.Instance.Stop();
            FieldbusProcessController.Instance.Stop();
            FieldbusStatusController.Instance.Stop();
        }

        /// <summary>Clears latched status codes and bits and marks the command feedback valid again.</summary>
        public static void ResetAllFeedback()
        {
            FieldbusStatusController.Instance.ResetStatusCodeAndBits(false);
            FieldbusStatusController.Instance.SetFeedbackValidity(true);
        }
    }
}
