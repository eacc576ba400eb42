namespace ThreeDScanning
{
    /// <summary>
    /// The scanner commands (stored-job START, PAUSE, STOP and monitoring without lock) that a
    /// scanner command control outside the scan controllers list sends; the main window handles
    /// them like the list's own context menu commands.
    /// </summary>
    public static class ScannerCommandsControl
    {
        public static event StartMonitoringWOLockHandler StartMonitoringWOLock;

        public static event JobCommandSendHandler JobCommandSend;

        public static void SendJobCommand(object source, string scannerName, string command)
        {
            JobCommandSend?.Invoke(source, new DaltaNixnerJobCommandEventArgs(scannerName, command));
        }

        public static void StartMonitoringWithoutLock(object source, string scannerName)
        {
            StartMonitoringWOLock?.Invoke(source, new DaltaNixnerMonitorWOLockEventArgs(scannerName));
        }
    }
}
