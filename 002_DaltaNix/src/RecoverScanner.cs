/*
 * Walks the user through recovering a scanner as one chain of calls on the UI thread. Choosing an
 * adapter saves its current address settings and starts a timer; each tick browses zeroconf hosts
 * once and keeps retrying until a host offers one of two service types. The adapter is then given
 * the address after the scanner's, the scanner is opened and locked through ScanPackLib, a DHCP
 * setting file is copied to it, the scanner is released and the saved adapter settings are written
 * back. Each step turns its label green, or red on failure, and a failure ends the chain there.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScanPackHelper;

using DaltaNix.NetworkManagementInterface;

using Zeroconf;

namespace DaltaNix
{
    public partial class RecoverScanner : Form
    {
        /// <summary>
        /// Used only to build the ScanPack error text.
        /// </summary>
        MainForm mainForm;

        /// <summary>
        /// Filled by spk_get_sync_domain in LockTheScanner and used by every later ScanPackLib
        /// call.
        /// </summary>
        uint _scannerHandle;
        /// <summary>
        /// Chooses how RestorePCAdapterSettings puts the adapter back: DHCP if set, otherwise the
        /// saved static values.
        /// </summary>
        bool pcDHCPEnabled;

        string scannerName = "";
        string scannerIP = "";
        string pcIP = "";
        string pcSubNet = "";
        string pcGateway = "";
        string pcDNS = "";

        public RecoverScanner(MainForm mainF)
        {
            InitializeComponent();
            mainForm = mainF;
        }

        private void daltaNixButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The combo box is disabled on the first real choice, so the sequence runs once per
        /// dialog.
        /// </summary>
        private void comboBoxNetworkAdapters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxNetworkAdapters.Text))
                return;

            UpdateLabel(labelRestartScanner);

            comboBoxNetworkAdapters.Enabled = false;

            string[] defaultIPs = null;
            string[] defaultSubnets = null;
            string[] defaultGateways = null;
            string[] defaultDNSs = null;
            bool defaultDHCPEnabled = false;

            WMIHelper.GetIP(comboBoxNetworkAdapters.Text, out defaultIPs, out defaultSubnets, out defaultGateways, out defaultDNSs, out defaultDHCPEnabled);
            pcDHCPEnabled = defaultDHCPEnabled;

            // Only the adapter's first address and subnet are saved and restored.
            pcIP = defaultIPs[0];
            pcSubNet = defaultSubnets[0];
            // Gateway and DNS servers are kept as they are while the address is changed, and
            // written back with it.
            pcGateway = defaultGateways?.FirstOrDefault() ?? "";
            // DNS servers are kept as one comma-separated string, or "" when there are none.
            pcDNS = string.Join(",", defaultDNSs ?? new string[0]);
            blurringLabelPCOriginalDHCP.Text = pcDHCPEnabled ? Properties.Resources.Enabled : Properties.Resources.Disabled;
            blurringLabelPCORiginalIPAddress.Text = pcIP;
            blurringLabelPCORiginalSubnet.Text = pcSubNet;

            // timerScan has no interval set in the designer, so its first tick comes after the
            // Windows Forms default of 100 ms.
            timerScan.Start();
        }

        private async void timerScan_Tick(object sender, EventArgs e)
        {
            // Stopped before the await so ticks cannot overlap; UpdateBonjourList starts it again
            // when no scanner is found.
            timerScan.Stop();

            BonjourBrowser browser = new BonjourBrowser();
            await browser.ListAll(UpdateBonjourList);
        }

        private void RecoverScanner_Shown(object sender, EventArgs e)
        {
            // Without administrator rights the dialog closes at once, since the adapter settings
            // are changed later.
            if (!WMIHelper.CheckAdministrator())
            {
                Close();
                return;
            }

            ArrayList NICNames = WMIHelper.GetNICNames();
            comboBoxNetworkAdapters.Items.AddRange(NICNames.ToArray());
            this.UpdateGroupbox(ipgGroupBoxSelectNetworkAdapter);
        }

        /// <summary>
        /// Alternates the colour once per second; the first tick sees the Green set by UpdateLabel
        /// and switches to DarkGreen.
        /// </summary>
        private void timerBlinkDone_Tick(object sender, EventArgs e)
        {
            if (labelDone.BackColor == Color.Green)
                labelDone.BackColor = Color.DarkGreen;
            else
                labelDone.BackColor = Color.Green;
        }

        private void UpdateBonjourList(IReadOnlyList<IZeroconfHost> results)
        {
            // The browse callback can arrive on another thread, so it is re-invoked on the UI
            // thread before touching controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new BonjourBrowser.UpdateServiceListCallback(UpdateBonjourList), new object[] { results });
                return;
            }

            foreach (IZeroconfHost host in results)
                if (host.Services.Count > 0)
                    foreach (string key in host.Services.Keys)
                        if (key.Equals("_ipgos._tcp.local.") || key.Equals("_ipglaser._tcp.local."))
                        {
                            UpdateLabel(labelDetectedScannerInformation);
                            this.UpdateGroupbox(ipgGroupBoxDetectedScannerInformation);

                            // The first host with a matching service is used; its name later gets
                            // ".local." appended to open the scanner.
                            scannerName = host.DisplayName;
                            scannerIP = host.IPAddress;

                            blurringLabelName.Text = scannerName;
                            blurringLabelIPAddress.Text = scannerIP;

                            ChangeNetworkAdapterSettingsToMatchFoundScanner();
                            return;
                        }

            timerScan.Start();
        }

        private string GetNextIpAddress(string ipAddress, uint increment)
        {
            return string.Join(".", Enumerable.Reverse(BitConverter.GetBytes(BitConverter.ToUInt32(Enumerable.Reverse(IPAddress.Parse(ipAddress).GetAddressBytes()).ToArray(), 0) + increment)));
        }

        private void ChangeNetworkAdapterSettingsToMatchFoundScanner()
        {
            UpdateLabel(labelChangingNetworkAdapterSettingsToMatchFoundScanner);
            this.UpdateGroupbox(ipgGroupBoxNewNWAdapterSettings);

            string newIPAddress = GetNextIpAddress(scannerIP, 1);

            blurringLabelPCIPAddress.Text = newIPAddress;

            if (WMIHelper.SetIP(comboBoxNetworkAdapters.Text, newIPAddress, "255.255.0.0", pcGateway, pcDNS))
                LockTheScanner();
            else
            {
                UpdateLabel(labelChangingNetworkAdapterSettingsToMatchFoundScanner, false);
                this.UpdateGroupbox(ipgGroupBoxNewNWAdapterSettings, false);
            }
        }

        private void LockTheScanner()
        {
            UpdateLabel(labelLockingScanner);

            SPK_RC rc = SPK_RC.ERROR;

            int retryCount = 0;

            rc = (SPK_RC)ScanPackLib.spk_get_sync_domain(scannerName + ".local.", ref _scannerHandle);

            // retryCount++ < 3 allows three retries after the first try, each after a 3 s sleep
            // that blocks the UI thread, so up to about 9 s of waiting.
            while (rc != SPK_RC.OK && retryCount++ < 3)
            {
                System.Threading.Thread.Sleep(3000);
                rc = (SPK_RC)ScanPackLib.spk_get_sync_domain(scannerName + ".local.", ref _scannerHandle);
            }

            if (rc == SPK_RC.OK)
            {
                // Locking needs the handle from a successful get; on success the chain goes on to
                // the DHCP step.
                rc = (SPK_RC)ScanPackLib.spk_lock_sync_domain(_scannerHandle);
                if (rc == SPK_RC.OK)
                    SetScannerToDHCP();
                else
                {
                    ShowScanPackFailedMessage(rc);
                    UpdateLabel(labelLockingScanner, false);
                }
            }
            else
            {
                ShowScanPackFailedMessage(rc);
                UpdateLabel(labelLockingScanner, false);
            }
        }

        private void SetScannerToDHCP()
        {
            UpdateLabel(labelSettingScannerDHCP);

            SPK_RC rc;
            ScanPackLib.SyncDomainInformation domainInfo;
            domainInfo = new ScanPackLib.SyncDomainInformation();
            ScanPackLib.spk_get_sync_domain_info(_scannerHandle, ref domainInfo);
            // The file name and the scanner-side configuration path both come from the scanner's
            // domain information.
            string scannerFileName = domainInfo.m_LaserFileIpaddress;
            // If SPK_DATA_DIR is not set at machine level, null concatenates as empty and the file
            // lands under ".\\" relative to the current directory.
            string scannerDataDir = Environment.GetEnvironmentVariable("SPK_DATA_DIR", EnvironmentVariableTarget.Machine) + ".\\";
            string scannerFilePathConfigurationPath = domainInfo.m_LaserPathConfiguration;
            // Written as one line, "USE_DHCP=YES", in UTF-8 with no byte order mark and no
            // trailing newline.
            string fileContent = "USE_DHCP" + "=" + "YES";

            using (FileStream fs = File.Create(scannerDataDir + scannerFileName))
            {
                fs.Write(System.Text.Encoding.UTF8.GetBytes(fileContent), 0, System.Text.Encoding.UTF8.GetByteCount(fileContent));
                fs.Close();
            }

            // PUT sends the local file in scannerDataDir to the configuration path on the scanner.
            rc = (SPK_RC)ScanPackLib.spk_copy_file(_scannerHandle, scannerFileName, scannerDataDir, scannerFilePathConfigurationPath, CopyDirection.PUT);
            // The scanner is released whether or not the copy succeeded, while the adapter still
            // matches its network.
            ScanPackLib.spk_unlock_sync_domain(_scannerHandle);
            ScanPackLib.spk_close_sync_domain(_scannerHandle);
            if (rc == SPK_RC.OK)
            {
                // The local copy is deleted only after a successful transfer; on failure it is
                // left in place.
                if (File.Exists(scannerDataDir + scannerFileName))
                    File.Delete(scannerDataDir + scannerFileName);

                RestorePCAdapterSettings();
            }
            else
            {
                ShowScanPackFailedMessage(rc);
                UpdateLabel(labelSettingScannerDHCP, false);
            }
        }

        private void RestorePCAdapterSettings()
        {
            bool setToDefault = false;

            UpdateLabel(labelRestoringPCSetting);
            this.UpdateGroupbox(ipgGroupBoxPCOriginalAdapterSettings);

            if (pcDHCPEnabled)
                setToDefault = WMIHelper.SetDHCP(comboBoxNetworkAdapters.Text);
            else
                setToDefault = WMIHelper.SetIP(comboBoxNetworkAdapters.Text, pcIP, pcSubNet, pcGateway, pcDNS);

            // Only a successful restore shows the final label and starts its blinking.
            if (setToDefault)
            {
                UpdateLabel(labelDone);
                timerBlinkDone.Start();
            }
            else
                UpdateLabel(labelRestoringPCSetting, false);
        }

        public void ShowScanPackFailedMessage(SPK_RC rc)
        {
            // The message text comes from the main form's ScanPack object for the given return
            // code.
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Hand, mainForm.scanPack.ScanPackFailedMessage(rc));
        }

        private void UpdateLabel(Label l, bool success = true)
        {
            l.BackColor = success ? Color.Green : Color.Red;
            l.ForeColor = Color.White;
            // DoEvents lets the colour change paint before the next step, which runs synchronously
            // and may block.
            Application.DoEvents();
        }

        private void UpdateGroupbox(Helpers.UIControls.EVRARIAGroupBox gb, bool success = true)
        {
            gb.GradientBottomColor = success ? Color.Green : Color.Red;
            gb.GradientTopColor = success ? Color.Green : Color.Red;
            // Refresh repaints at once, since the following steps keep the UI thread busy.
            gb.Refresh();
        }
    }
}
