using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ScanPackHelper;

namespace DaltaNix.SystemStatus
{
    /// <summary>
    /// Watches a scanner's status bits without locking it: the sync domain is opened but not locked, and
    /// the scan pack's bridge status monitor thread polls it through SdhMonitor until the window closes.
    /// </summary>
    public class MonitorScannerWithoutLock : Form
    {
        private readonly MainForm mainForm;
        private readonly SystemStatusEventStatusSWStatusBitsWindow statusBitsWindow;

        /// <summary>Wait handle the monitor thread runs on; it is null when the scanner could not be opened.</summary>
        public object hookMonitor;

        /// <summary>Sync domain handle of the watched scanner.</summary>
        public uint SdhMonitor;

        public volatile bool stopBridgeStatusMonitorThread;
        public volatile bool bridgeStatusMonitorRunning;

        public MonitorScannerWithoutLock(MainForm mainForm, string scannerName)
        {
            this.mainForm = mainForm;
            Text = scannerName;
            ClientSize = new Size(420, 320);
            statusBitsWindow = new SystemStatusEventStatusSWStatusBitsWindow { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            Controls.Add(statusBitsWindow);
            statusBitsWindow.Show();

            if ((SPK_RC)ScanPackLib.spk_get_sync_domain(scannerName, ref SdhMonitor) == SPK_RC.OK)
            {
                hookMonitor = new EventWaitHandle(false, EventResetMode.ManualReset);
                mainForm.scanPack.BridgeStatusMonitorEvent += ScanPack_BridgeStatusMonitorEvent;
                mainForm.scanPack.StartBridgeStatusMonitor(this);
            }
        }

        /// <summary>Shows the status bits read by the monitor thread; may be called from that thread.</summary>
        public void UpdateStatus(uint portSValue, uint portBValue, uint portCValue)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            BeginInvoke((MethodInvoker)(() => statusBitsWindow.Update(portSValue, portBValue, portCValue)));
        }

        private void ScanPack_BridgeStatusMonitorEvent(BridgeStatusMonitorEventArgs e, MonitorScannerWithoutLock monitor)
        {
            if (monitor == this)
                UpdateStatus(e.PortS, e.PortB, e.PortC);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            mainForm.scanPack.BridgeStatusMonitorEvent -= ScanPack_BridgeStatusMonitorEvent;
            stopBridgeStatusMonitorThread = true;
            (hookMonitor as EventWaitHandle)?.Set();
            if (SdhMonitor != 0)
                ScanPackLib.spk_close_sync_domain(SdhMonitor);
            base.OnFormClosed(e);
        }
    }
}
