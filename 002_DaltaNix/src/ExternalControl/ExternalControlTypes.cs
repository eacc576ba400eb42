using System;

namespace DaltaNix.ExternalControl
{
    /// <summary>Result codes of the external control driver (remote TCP commands and fieldbus).</summary>
    public enum ECD_RC
    {
        Pass = 0,
        Fail,
        ScanPackError,
        ScannerNotConnected,
        ScannerAlreadyLocked,
        DifferentScannerLocked,
        ScanControllerNotEnabled,
        FailedToOpen,
        JobNotFound,
        NoJobOpen,
        NoJobRunning,
        JobInProgress,
        IndexOutOfRange,
        GroupIdOutOfRange,
        InvalidProcessingParameter,
        PreviousErrorNotCleared,
    }

    /// <summary>Activity bits of the system state; Idle is set only while no other bit is.</summary>
    [Flags]
    public enum SystemActivities : uint
    {
        Idle = 0x1,
        ProcessingWindowOpen = 0x2,
        GeneratingGPIs = 0x4,
        FetchingSMTraining = 0x8,
    }
}

namespace DaltaNix.ExternalControl.Fieldbus.FieldbusControl
{
    /// <summary>Result of checking the group and job ids received on port A.</summary>
    public enum FbParamResults
    {
        NotDefined,
        Valid,
        ReservedValue,
        JidFileDoesNotExist,
        JobOpenFailed,
        MonitorNotEnabled,
    }

    public enum JobCloseResult
    {
        Successful,
        NotSuccessful,
        NoJobAvailable,
    }

    /// <summary>Commands to the program itself, sent as the group id with the reserved job id.</summary>
    public enum FieldbusDaltaNixCommandsEnum
    {
        TurnOnGuideBeam = 1,
        TurnOffGuideBeam = 2,
        TurnOnFocusAssist = 3,
        TurnOffFocusAssist = 4,
        LockDaltaNix = 5,
        UnlockDaltaNix = 6,
        EnableLDDRecording = 7,
        DisableLDDRecording = 8,
        EnableLDDRecordingDryRun = 9,
    }
}
