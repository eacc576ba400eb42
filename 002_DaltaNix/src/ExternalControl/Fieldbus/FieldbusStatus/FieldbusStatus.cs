/*
 * Defines the status codes reported to the fieldbus master, their severities, and a table holding
 * one FieldbusStatus per code. The table is built from configuration data keyed by numeric code.
 * Each entry starts with its configured default type and allowed types, or Status alone, and with
 * no status bit. The Update overloads then set bit and type, and GetStatusBitsAsDictionary turns
 * the table into bit-to-name form. Reset behaviour, error type and overwrite priority are all
 * derived from the severity on each read, and statuses compare equal by code alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DaltaNix.ExternalControl.Fieldbus.FieldbusStatus
{
    /// <summary>Status codes the program reports to the fieldbus master (port S, bits 8-15).</summary>
    public enum FieldbusStatusCodes
    {
        /// <summary>
        /// Values are not contiguous; numbers between them, such as 0x0F, are no code and are
        /// refused by FieldbusStatusArray.Update.
        /// </summary>
        NO_STATUS = 0x00,
        SoftwareException = 0x01,
        TcpIpError = 0x02,
        SerialError = 0x03,
        ErrorOpeningJob = 0x04,
        ErrorClosingJob = 0x05,
        GroupIdOutOfRange = 0x06,
        PreviousErrorNotCleared = 0x07,
        InvalidDataInDaltaNixRegister = 0x08,
        InvalidProcessingData = 0x09,
        NoObjectSelectedForProcessing = 0x0A,
        ProcessingWindowOpen = 0x0B,
        /// <summary>
        /// TransformUnavailable has no localized name, so GetName shows its enum name.
        /// </summary>
        TransformUnavailable = 0x0C,
        AlignmentObjectFailed = 0x0D,
        CognexFeatureNotLicensed = 0x0E,
        LDDCommError = 0x10,
        LDDRecording = 0x11,
        LDDDuplicateSequenceFound = 0x12,
        DwsWarningThresholdExceeded = 0x18,
        DwsAbortThresholdExceeded = 0x19,
        SPK_INVALID_POSITION = 0x20,
        SPK_ROBOT_TIMEOUT = 0x21,
        SPK_INVALID_INVIEW = 0x22,
        SPK_ROBOT_MISSING_TRAJ = 0x23,
        SPK_SOFTWARE_ABORT = 0x24,
        SelectedProcessingObjectsNotTrained = 0x26,
        /// <summary>
        /// The four signal monitor codes must stay consecutive from 0x30, because
        /// GetSignalMonitorIndex subtracts SignalMonitorInput1 to get the input index. They have no
        /// localized names either.
        /// </summary>
        SignalMonitorInput1 = 0x30,
        SignalMonitorInput2 = 0x31,
        SignalMonitorInput3 = 0x32,
        SignalMonitorInput4 = 0x33,
    }

    /// <summary>Severity of a status: a plain status, a warning or an error (raises the error signal).</summary>
    public enum FieldbusStatusTypeEnum
    {
        /// <summary>
        /// The numeric order Status &lt; Warning &lt; Error is the severity order CanBeOverwritten
        /// compares.
        /// </summary>
        Status = 0,
        Warning = 1,
        Error = 2,
    }

    /// <summary>
    /// Not stored: FieldbusStatus derives it from the type, non-latching for Status and latching
    /// otherwise.
    /// </summary>
    public enum ResetBehaviorEnum
    {
        NonLatching,
        Latching,
    }

    /// <summary>
    /// Also derived from the type: Immediate for Error, None for the others.
    /// </summary>
    public enum FieldbusErrorTypeEnum
    {
        None,
        Queued,
        Immediate,
    }

    /// <summary>
    /// One configured status: its code, the status bit it drives (if any) and its type. Warnings and
    /// errors latch until reset; an error stops a running job at once.
    /// </summary>
    public class FieldbusStatus
    {
        /// <summary>
        /// Without a list of options the given type is the only allowed one; a given list is
        /// copied, so later changes to the caller's list do not reach this status.
        /// </summary>
        public FieldbusStatus(FieldbusStatusCodes code, uint? statusBit, FieldbusStatusTypeEnum statusType, IEnumerable<FieldbusStatusTypeEnum> availableTypeOptions = null)
        {
            Code = code;
            StatusBit = statusBit;
            StatusType = statusType;
            AvailableTypeOptions = availableTypeOptions?.ToList() ?? new List<FieldbusStatusTypeEnum> { statusType };
        }

        public FieldbusStatusCodes Code { get; }
        public uint CodeUint => (uint)Code;
        public string Name => GetName(Code);
        public uint? StatusBit { get; set; }
        public FieldbusStatusTypeEnum StatusType { get; set; }
        public int StatusTypeInt => (int)StatusType;
        public List<FieldbusStatusTypeEnum> AvailableTypeOptions { get; }
        /// <summary>
        /// Computed on each read, so changing StatusType changes reset behaviour, error type and
        /// IsError with it.
        /// </summary>
        public ResetBehaviorEnum ResetBehavior => StatusType == FieldbusStatusTypeEnum.Status ? ResetBehaviorEnum.NonLatching : ResetBehaviorEnum.Latching;
        public FieldbusErrorTypeEnum ErrorType => StatusType == FieldbusStatusTypeEnum.Error ? FieldbusErrorTypeEnum.Immediate : FieldbusErrorTypeEnum.None;
        public bool IsError => StatusType == FieldbusStatusTypeEnum.Error;

        /// <summary>A plain status gives way to any other; a warning or error only to a more severe one.</summary>
        public bool CanBeOverwritten(FieldbusStatus other)
        {
            // Example: a Warning yields to an Error (2 > 1) but not to another Warning or to a
            // Status; a Status yields to anything, even another Status.
            return StatusType == FieldbusStatusTypeEnum.Status || other.StatusType > StatusType;
        }

        /// <summary>The index of the signal monitor input a code reports, or -1.</summary>
        public static int GetSignalMonitorIndex(FieldbusStatusCodes code)
        {
            // Example: SignalMonitorInput3 is 0x32, giving index 2. SPK_SOFTWARE_ABORT (0x24)
            // gives a negative index and so -1, and any index at or above
            // SignalMonitorController.MaxSignal also gives -1.
            int index = (int)code - (int)FieldbusStatusCodes.SignalMonitorInput1;
            return index >= 0 && index < SignalMonitorController.MaxSignal ? index : -1;
        }

        public static bool IsSignalMonitorCode(FieldbusStatusCodes code) => GetSignalMonitorIndex(code) >= 0;

        /// <summary>
        /// Codes the controller raises itself, which it also does while it runs a stored job without
        /// the program.
        /// </summary>
        public bool SupportedInStoredJobs
        {
            get
            {
                switch (Code)
                {
                    case FieldbusStatusCodes.NO_STATUS:
                    case FieldbusStatusCodes.SPK_INVALID_POSITION:
                    case FieldbusStatusCodes.SPK_ROBOT_TIMEOUT:
                    case FieldbusStatusCodes.SPK_INVALID_INVIEW:
                    case FieldbusStatusCodes.SPK_ROBOT_MISSING_TRAJ:
                    case FieldbusStatusCodes.SPK_SOFTWARE_ABORT:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Texts are held as functions so each name is read from the resources when asked for, not
        /// once when the class is loaded.
        /// </summary>
        private static readonly Dictionary<FieldbusStatusCodes, Func<string>> LocalizedNames = new Dictionary<FieldbusStatusCodes, Func<string>>
        {
            { FieldbusStatusCodes.NO_STATUS, () => Resources.FieldbusStatusNoStatus },
            { FieldbusStatusCodes.SoftwareException, () => Resources.FieldbusStatusSoftwareException },
            { FieldbusStatusCodes.TcpIpError, () => Resources.FieldbusStatusTcpIpError },
            { FieldbusStatusCodes.SerialError, () => Resources.FieldbusStatusSerialCommunicationError },
            { FieldbusStatusCodes.ErrorOpeningJob, () => Resources.FieldbusStatusJobOpenError },
            { FieldbusStatusCodes.ErrorClosingJob, () => Resources.FieldbusStatusJobCloseError },
            { FieldbusStatusCodes.GroupIdOutOfRange, () => Resources.FieldbusStatusGroupIdOutOfRange },
            { FieldbusStatusCodes.PreviousErrorNotCleared, () => Resources.FieldbusStatusPreviousErrorNotCleared },
            { FieldbusStatusCodes.InvalidDataInDaltaNixRegister, () => Resources.FieldbusStatusInvalidDataDaltaNixRegister },
            { FieldbusStatusCodes.InvalidProcessingData, () => Resources.FieldbusStatusInvalidProcessingData },
            { FieldbusStatusCodes.NoObjectSelectedForProcessing, () => Resources.FieldbusStatusNoObjectSelected },
            { FieldbusStatusCodes.ProcessingWindowOpen, () => Resources.FieldbusStatusProcessingWindowOpen },
            { FieldbusStatusCodes.AlignmentObjectFailed, () => Resources.FieldbusStatusAlignmentObjectFailed },
            { FieldbusStatusCodes.CognexFeatureNotLicensed, () => Resources.FieldbusStatusCognexDetectorNotLicensed },
            { FieldbusStatusCodes.LDDCommError, () => Resources.FieldbusStatusLDDCommError },
            { FieldbusStatusCodes.LDDRecording, () => Resources.FieldbusStatusLDDRecording },
            { FieldbusStatusCodes.LDDDuplicateSequenceFound, () => Resources.FieldbusStatusLDDDuplicateSequenceFound },
            { FieldbusStatusCodes.DwsWarningThresholdExceeded, () => Resources.FieldbusStatusDwsWarningExceeded },
            { FieldbusStatusCodes.DwsAbortThresholdExceeded, () => Resources.FieldbusStatusDwsAbortExceeded },
            { FieldbusStatusCodes.SPK_INVALID_POSITION, () => Resources.FieldbusStatusInvalidPosition },
            { FieldbusStatusCodes.SPK_ROBOT_TIMEOUT, () => Resources.FieldbusStatusRobotTimeout },
            { FieldbusStatusCodes.SPK_INVALID_INVIEW, () => Resources.FieldbusStatusInvalidInview },
            { FieldbusStatusCodes.SPK_ROBOT_MISSING_TRAJ, () => Resources.FieldbusStatusRobotMissingTraj },
            { FieldbusStatusCodes.SPK_SOFTWARE_ABORT, () => Resources.FieldbusStatusSoftwareAbort },
            { FieldbusStatusCodes.SelectedProcessingObjectsNotTrained, () => Resources.FieldbusStatusSelectedObjectsNotTrained },
        };

        /// <summary>The display name of a code; codes without a text of their own show their enum name.</summary>
        public static string GetName(FieldbusStatusCodes code)
        {
            // Codes without an entry (TransformUnavailable and the signal monitor inputs) fall
            // back to their enum name.
            return LocalizedNames.TryGetValue(code, out var name) ? name() : code.ToString();
        }

        public static string ToTypeLocalizedString(FieldbusStatusTypeEnum statusType)
        {
            switch (statusType)
            {
                case FieldbusStatusTypeEnum.Warning:
                    return Resources.FieldbusStatusTypeEnum_Warning;
                case FieldbusStatusTypeEnum.Error:
                    return Resources.FieldbusStatusTypeEnum_Error;
                default:
                    return Resources.FieldbusStatusTypeEnum_Status;
            }
        }

        public static FieldbusStatusTypeEnum FieldbusStatusTypeFromLocalizedString(string text)
        {
            // Inverse of ToTypeLocalizedString; First throws InvalidOperationException when the
            // text matches none of the three type texts.
            return Enum.GetValues(typeof(FieldbusStatusTypeEnum)).Cast<FieldbusStatusTypeEnum>().First(t => ToTypeLocalizedString(t) == text);
        }

        /// <summary>
        /// Only the code counts: two statuses with different bits or types are equal, and the hash
        /// follows the same rule.
        /// </summary>
        public override bool Equals(object obj) => obj is FieldbusStatus other && other.Code == Code;

        public override int GetHashCode() => Code.GetHashCode();
    }

    /// <summary>The allowed and default types of a status code, read from the configuration file.</summary>
    public class FieldbusStatusConfigurationData
    {
        public FieldbusStatusConfigurationData(string code, List<string> availableStatusTypes, string defaultStatusType)
        {
            // Parsed as a decimal number, e.g. "32" is 0x20, SPK_INVALID_POSITION; non-numeric
            // text throws.
            Code = uint.Parse(code);
            // Type names must match the enum member names exactly; an unknown name throws.
            AvailableStatusTypes = availableStatusTypes.Select(t => (FieldbusStatusTypeEnum)Enum.Parse(typeof(FieldbusStatusTypeEnum), t)).ToList();
            DefaultStatusType = (FieldbusStatusTypeEnum)Enum.Parse(typeof(FieldbusStatusTypeEnum), defaultStatusType);
        }

        public uint Code { get; }
        public List<FieldbusStatusTypeEnum> AvailableStatusTypes { get; }
        public FieldbusStatusTypeEnum DefaultStatusType { get; }
    }

    public class FieldbusStatusConfigurationDataEqualityComparer : IEqualityComparer<FieldbusStatusConfigurationData>
    {
        /// <summary>
        /// Two nulls compare equal; a null and a non-null do not.
        /// </summary>
        public bool Equals(FieldbusStatusConfigurationData x, FieldbusStatusConfigurationData y) => x?.Code == y?.Code;

        public int GetHashCode(FieldbusStatusConfigurationData obj) => obj.Code.GetHashCode();
    }

    /// <summary>
    /// The status table: one entry per status code, starting from each code's default type in the
    /// configuration (or Status), with no bit.
    /// </summary>
    public class FieldbusStatusArray : IEnumerable<FieldbusStatus>
    {
        private readonly Dictionary<FieldbusStatusCodes, FieldbusStatus> statuses = new Dictionary<FieldbusStatusCodes, FieldbusStatus>();

        public FieldbusStatusArray(Dictionary<uint, FieldbusStatusConfigurationData> configuration)
        {
            // Every defined code gets an entry, so Count is the number of codes; configuration
            // entries for numbers that are no code are ignored.
            foreach (FieldbusStatusCodes code in Enum.GetValues(typeof(FieldbusStatusCodes)))
            {
                // A missing entry leaves data null, giving type Status with Status as the only
                // allowed type.
                configuration.TryGetValue((uint)code, out var data);
                statuses[code] = new FieldbusStatus(code, null, data?.DefaultStatusType ?? FieldbusStatusTypeEnum.Status, data?.AvailableStatusTypes);
            }
        }

        public FieldbusStatusArray(FieldbusStatusArray source)
        {
            // New FieldbusStatus objects, so updating the copy leaves the source untouched.
            foreach (var s in source)
                statuses[s.Code] = new FieldbusStatus(s.Code, s.StatusBit, s.StatusType, s.AvailableTypeOptions);
        }

        /// <summary>
        /// Null for a code that has no entry.
        /// </summary>
        public FieldbusStatus this[FieldbusStatusCodes code] => statuses.TryGetValue(code, out var s) ? s : null;

        /// <summary>
        /// The number is cast without a check; an undefined number finds no entry and yields null.
        /// </summary>
        public FieldbusStatus this[uint code] => this[(FieldbusStatusCodes)code];

        public int Count => statuses.Count;

        public void Update(uint code, uint? bit, FieldbusStatusTypeEnum statusType)
        {
            // Checked first so an undefined number gives an ArgumentException naming it rather
            // than a failed dictionary lookup.
            if (!Enum.IsDefined(typeof(FieldbusStatusCodes), (FieldbusStatusCodes)code))
                throw new ArgumentException(string.Format("FieldbusStatusCode {0} is not defined.", code));
            // Changes the shared entry in place; anyone holding this FieldbusStatus sees the new
            // bit and type.
            var status = statuses[(FieldbusStatusCodes)code];
            status.StatusBit = bit;
            status.StatusType = statusType;
        }

        /// <summary>The code as the configuration grid holds it, as text.</summary>
        public void Update(string code, uint? bit, FieldbusStatusTypeEnum statusType)
        {
            // Non-numeric text throws from uint.Parse before any other check.
            Update(uint.Parse(code), bit, statusType);
        }

        public void Update(uint code, uint? bit, FieldbusStatusTypeEnum statusType, List<FieldbusStatusTypeEnum> availableStatusTypes)
        {
            // Checks against the list the caller passes, not against the status's own
            // AvailableTypeOptions.
            if (!availableStatusTypes.Contains(statusType))
                throw new ArgumentException(string.Format("Status type {0} is not allowed for FieldbusStatusCode {1}.", statusType, code));
            Update(code, bit, statusType);
        }

        /// <summary>Status bit number to the name of the status that drives it.</summary>
        public Dictionary<uint, string> GetStatusBitsAsDictionary()
        {
            var bits = new Dictionary<uint, string>();
            // Statuses without a bit are left out; when two statuses share a bit, only one of
            // their names is kept.
            foreach (var s in statuses.Values.Where(s => s.StatusBit.HasValue))
                bits[s.StatusBit.Value] = s.Name;
            return bits;
        }

        /// <summary>
        /// Enumerates entries in the dictionary's order, not sorted by code.
        /// </summary>
        public IEnumerator<FieldbusStatus> GetEnumerator() => statuses.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
