// Stand-in for the maker's controller firmware upgrade manager (FirmwareUpdate). Upgrading the
// firmware of a scan controller is a device path: this stand-in has no firmware to offer, reports no
// component versions and shows that no upgrade is available.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using FirmwareUpdateUtilities;

namespace FirmwareUpdate.ViewModels
{
    public class FirmwareUpgradeManager
    {
        public static FirmwareUpgradeManager Instance { get; } = new FirmwareUpgradeManager();

        private FirmwareUpgradeManager()
        {
        }

        /// <summary>
        /// The Apply RPM command is never available without firmware packages.
        /// </summary>
        public bool ApplyRPMButtonStateEnabled => false;

        public event EventHandler ApplyRPMButtonStateChanged;

        /// <summary>
        /// Controller version the operator asked not to be offered again.
        /// </summary>
        private string ignoreControllerUpgradeRequestsVersionNumber;

        private Form loggingForm;

        public void SetIgnoreControllerUpgradeRequestsVersionNumber(string versionNumber)
        {
            ignoreControllerUpgradeRequestsVersionNumber = versionNumber;
        }

        /// <summary>
        /// The stand-in's two messages are not translated.
        /// </summary>
        public void LocalizeText(CultureInfo culture)
        {
        }

        public void SetLoggingForm(Form form)
        {
            loggingForm = form;
        }

        public void ProcessHotkey()
        {
        }

        public void AbortCheckForUpgrade()
        {
        }

        /// <summary>
        /// Versions of the software components of the controller; null, none are known here.
        /// </summary>
        public List<ControllerVersionInfo> GetVersionInfo(object loggingWindow, uint syncDomainHandle, string scannerName, bool quiet)
        {
            return null;
        }

        public void ShowDialogUpgradeScannerFirmware(IWin32Window owner)
        {
            MessageBox.Show(owner, "No controller firmware upgrade is available.", "Update Firmware");
        }

        public void ShowDialogApplyRPM(IWin32Window owner)
        {
            MessageBox.Show(owner, "No controller firmware package is available.", "Apply RPM");
        }
    }
}
