// Stand-in for the interfaces of the maker's firmware update utilities library
// (FirmwareUpdateUtilities.Interfaces), as the program's main window implements them. They name
// types of this part (log messages, connection information), so they are kept here rather than in
// stubs/, which this part builds on.
using System;
using System.Threading;
using System.Windows.Forms;
using ScanPackHelper;
using ThreeDScanning;

namespace FirmwareUpdateUtilities.Interfaces
{
    /// <summary>
    /// Where the firmware update and scanner maintenance report their messages.
    /// </summary>
    public interface ILoggingWindow
    {
        LoggingWindowsConfigurationSet Configuration { get; set; }

        void Error(string message);

        void LogMsg(string msg, EventsMsgType msgType);

        void LogEvent(LogEventArgs e);
    }

    public interface ILoggingWindowsConfigurationSet
    {
        LoggingWindowsConfigurationSet LoggingWindowsConfigurationSet { get; }
    }

    /// <summary>
    /// The scan controllers as the firmware update sees them.
    /// </summary>
    public interface IScanControllers
    {
        string ScanPackFailedMessage(SPK_RC rc);

        void StartStopEvrariaLaserDiscoveryMonitor(bool start);

        void DisconnectAndClose(string name);

        void ScannerHasBeenUnlocked();

        CurrentConnectionInformation FetchCurrentConnectionInformation();

        void InformUpgradableVersionNumber(CanonicalVersionNumber versionNumberCurrent, CanonicalVersionNumber versionNumberMaximumAvailable, string scannerName);

        bool RestoreAllScannerFiles(string name, ILoggingWindow loggingWindow);

        bool RestoreAllScannerFilesAfterFirmwareUpdate(string name, ILoggingWindow loggingWindow, CancellationToken cancellationToken);

        bool BackupAllScannerFiles(string name, ILoggingWindow loggingWindow);

        DialogResult DisplayUpgradeAvailableDialog(Form owner, string scannerName, string currentVersion, string maximumUpgradableVersion, out bool dontDisplayAgain);
    }

    public interface IScannerMaintenance
    {
        event EventHandler<EventArgsScannerMaintenanceMessage> ScannerMaintenanceMessageEvent;
    }
}
