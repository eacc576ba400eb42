// Stand-in for the maker's firmware update utilities library (FirmwareUpdateUtilities): the version
// numbers, controller version records and logging window settings the program and the scan
// controllers list use. Updating controller firmware is a device path; nothing here talks to one.
using System;
using System.Windows.Forms;

namespace FirmwareUpdateUtilities
{
    /// <summary>
    /// A controller software version, compared by its first three parts.
    /// </summary>
    public class CanonicalVersionNumber : IComparable<CanonicalVersionNumber>
    {
        private readonly Version version;

        public CanonicalVersionNumber(string version)
        {
            this.version = Version.Parse(version);
        }

        /// <summary>
        /// The version without its revision part.
        /// </summary>
        public CanonicalVersionNumber Truncated => new CanonicalVersionNumber(new Version(version.Major, version.Minor, Math.Max(version.Build, 0)).ToString());

        public string UserDisplayInGridAsCurrentVersion => version.ToString();

        public int CompareTo(CanonicalVersionNumber other) => other == null ? 1 : version.CompareTo(other.version);

        public static bool operator <(CanonicalVersionNumber a, CanonicalVersionNumber b) => b != null && (a == null || a.CompareTo(b) < 0);

        public static bool operator >(CanonicalVersionNumber a, CanonicalVersionNumber b) => b < a;

        public override string ToString() => version.ToString();
    }

    /// <summary>
    /// Version of one software component of a controller.
    /// </summary>
    public class ControllerSoftwareComponentInformation
    {
        public string Description { get; set; }

        public string VersionCanonical { get; set; }

        public CanonicalVersionNumber VersionNumberCanonical => new CanonicalVersionNumber(VersionCanonical);
    }

    public class ControllerVersionInfo : ControllerSoftwareComponentInformation
    {
        /// <summary>
        /// Text in the description of the controller's system infrastructure component.
        /// </summary>
        public const string CSCTypesSubstringsLinuxSystemInfrastructure = "Linux";

        public const string CSCTypesSubstringsScannerEmulator = "Emulator";

        public bool IsLinuxSystemInfrastructure => Description?.Contains(CSCTypesSubstringsLinuxSystemInfrastructure) == true;

        public bool IsScannerEmulator => Description?.Contains(CSCTypesSubstringsScannerEmulator) == true;
    }

    /// <summary>
    /// A request to a controller's emulator web page, kept per row of the scan controllers list.
    /// </summary>
    public class WebClientAction
    {
    }

    public class LoggingWindowConfiguration
    {
        public LoggingWindowConfiguration(bool showTimeStamp, bool autoScroll)
        {
            ShowTimeStamp = showTimeStamp;
            AutoScroll = autoScroll;
        }

        public bool ShowTimeStamp { get; }

        public bool AutoScroll { get; }
    }

    /// <summary>
    /// Settings of the three logging windows of the firmware update dialogs.
    /// </summary>
    public class LoggingWindowsConfigurationSet
    {
        public LoggingWindowsConfigurationSet(params LoggingWindowConfiguration[] configurations)
        {
            Configurations = configurations;
        }

        public LoggingWindowConfiguration[] Configurations { get; }
    }
}

namespace FirmwareUpdateUtilities.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The host name without a trailing ".local" (any case).
        /// </summary>
        public static string RemoveLocal(this string hostName)
        {
            const string local = ".local";
            return hostName != null && hostName.EndsWith(local, StringComparison.OrdinalIgnoreCase) ? hostName.Substring(0, hostName.Length - local.Length) : hostName;
        }
    }
}

namespace FirmwareUpdateUtilities.ViewModels
{
    public class ViewModelBase
    {
        /// <summary>
        /// The control whose thread the firmware update views report on.
        /// </summary>
        public static Control Control { get; private set; }

        public static void SetControl(Control control)
        {
            Control = control;
        }
    }
}
