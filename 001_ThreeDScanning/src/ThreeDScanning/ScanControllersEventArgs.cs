using System;
using FirmwareUpdateUtilities;

namespace ThreeDScanning
{
    /// <summary>
    /// The scan controllers list as the emulator configuration hands it on.
    /// </summary>
    public interface IScanControllersUserControl
    {
    }

    /// <summary>
    /// Scanner and controller version of the connection in use.
    /// </summary>
    public class CurrentConnectionInformation
    {
        public CurrentConnectionInformation(string scannerName, CanonicalVersionNumber versionNumber)
        {
            ScannerName = scannerName;
            VersionNumber = versionNumber;
        }

        public string ScannerName { get; }

        public CanonicalVersionNumber VersionNumber { get; }
    }

    /// <summary>
    /// What the list knows of a scanner beyond its name; kept in the hidden Info column.
    /// </summary>
    public class ScannerInfo
    {
        public ScannerInfo()
        {
        }

        public ScannerInfo(bool isScannerEmulator)
        {
            IsScannerEmulator = isScannerEmulator;
        }

        public bool IsScannerEmulator { get; set; }

        public string ScannerInfoAsString { get; set; }
    }

    /// <summary>
    /// Argument of ScanControllers.Connect(object) on a pool thread.
    /// </summary>
    public class ConnectStateObject
    {
        public ConnectStateObject(string scannerName, bool isConnectingManually)
        {
            ScannerName = scannerName;
            IsConnectingManually = isConnectingManually;
        }

        public string ScannerName { get; }

        public bool IsConnectingManually { get; }
    }

    /// <summary>
    /// A scanner was locked (connected) or let go. The empty form means disconnected.
    /// </summary>
    public class ConnectionStatusChangedArgs : EventArgs
    {
        private readonly bool connected;
        private readonly string lastConnected;

        public ConnectionStatusChangedArgs()
        {
            lastConnected = string.Empty;
            FriendlyName = string.Empty;
        }

        public ConnectionStatusChangedArgs(uint scannerHandle, bool connected, string lastConnected, string friendlyName, bool isEmulator = false)
        {
            ScannerHandle = scannerHandle;
            this.connected = connected;
            this.lastConnected = lastConnected;
            FriendlyName = friendlyName;
            IsEmulator = isEmulator;
        }

        public uint ScannerHandle { get; }

        public string FriendlyName { get; }

        public bool IsEmulator { get; }

        public bool IsEmulatorAndIsConnected => IsEmulator && connected;

        public bool IsNOTEmulatorAndIsConnected => !IsEmulator && connected;

        public bool GetConnected() => connected;

        /// <summary>
        /// Host name of the scanner the event is about.
        /// </summary>
        public string GetLastConnected() => lastConnected;

        /// <summary>
        /// The host name as shown to the operator (the emulator's name when it runs on this computer).
        /// </summary>
        public string GetDisplayLastConnected() => ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(lastConnected);
    }

    public delegate void ConnectionStatusChangedHandler(object source, ConnectionStatusChangedArgs e);

    /// <summary>
    /// What a scanner reports about itself, shown read-only in the data window.
    /// </summary>
    public class ScanControllerInfo
    {
        public string Name { get; set; }
        public string HostName { get; set; }
        public string Model { get; set; }
        public string SerialNo { get; set; }
        public string Message { get; set; }
        public float Power { get; set; }
        public string IPAddress { get; set; }
        public string StatusCode { get; set; }
        public string Owner { get; set; }
        public string FirmwareVersion { get; set; }
        public string EmulatedYesOrNo { get; set; }
        public string EmulatorVersion { get; set; }
    }

    public class ScanControllerInfoArgs : EventArgs
    {
        private readonly ScanControllerInfo info;

        public ScanControllerInfoArgs(ScanControllerInfo info)
        {
            this.info = info;
        }

        public ScanControllerInfo GetScanControllerInfo() => info;
    }

    public delegate void ScanControllerInfoHandler(object source, ScanControllerInfoArgs e);

    /// <summary>
    /// A scanner left the list or lost the lock.
    /// </summary>
    public class OfflineScannerDetectedArgs : EventArgs
    {
        private readonly string name;

        public OfflineScannerDetectedArgs(string name)
        {
            this.name = name;
        }

        public string GetName() => name;
    }

    public delegate void OfflineScannerDetectedHandler(object source, OfflineScannerDetectedArgs e);

    public class DaltaNixnerMonitorWOLockEventArgs : EventArgs
    {
        public DaltaNixnerMonitorWOLockEventArgs(string scannerName)
        {
            ScannerName = scannerName;
        }

        public string ScannerName { get; }
    }

    public delegate void StartMonitoringWOLockHandler(object source, DaltaNixnerMonitorWOLockEventArgs e);

    /// <summary>
    /// A stored-job command (START, PAUSE, STOP) for a scanner.
    /// </summary>
    public class DaltaNixnerJobCommandEventArgs : EventArgs
    {
        public DaltaNixnerJobCommandEventArgs(string scannerName, string command)
        {
            ScannerName = scannerName;
            Command = command;
        }

        public string ScannerName { get; }

        public string Command { get; }
    }

    public delegate void JobCommandSendHandler(object source, DaltaNixnerJobCommandEventArgs e);

    /// <summary>
    /// A message of the scanner files backup and restore.
    /// </summary>
    public class EventArgsScannerMaintenanceMessage : EventArgs
    {
        public EventArgsScannerMaintenanceMessage(string message, EventsMsgType messageType)
        {
            Message = message;
            MessageType = messageType;
        }

        public string Message { get; }

        public EventsMsgType MessageType { get; }
    }
}
