namespace ThreeDScanning
{
    /// <summary>
    /// The saved-job and scanner-lock permissions of the user now logged in, handed by the program to the
    /// scan controllers list so it can enable its commands.
    /// </summary>
    public class SecurityAtCurrentRole
    {
        public SecurityAtCurrentRole(bool isStartSavedJobsEnabled, bool isPauseSavedJobsEnabled, bool isStopRemoveSavedJobsEnabled, bool isLockUnlockScannerEnabled)
        {
            IsStartSavedJobsEnabled = isStartSavedJobsEnabled;
            IsPauseSavedJobsEnabled = isPauseSavedJobsEnabled;
            IsStopRemoveSavedJobsEnabled = isStopRemoveSavedJobsEnabled;
            IsLockUnlockScannerEnabled = isLockUnlockScannerEnabled;
        }

        public bool IsStartSavedJobsEnabled { get; }
        public bool IsPauseSavedJobsEnabled { get; }
        public bool IsStopRemoveSavedJobsEnabled { get; }
        public bool IsLockUnlockScannerEnabled { get; }
    }
}
