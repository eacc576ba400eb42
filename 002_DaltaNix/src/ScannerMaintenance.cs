/*
 * Wraps the maintenance work for one scanner. The dialog's two buttons pass the scanner name, read
 * once at construction, to MainForm methods. The static BackupAllFiles and RestoreAllFiles do the
 * copying through ScanPackLib, using a sync domain handle the caller already holds. Each of them
 * reports through a local lambda that raises the static message event and, for a backup, can also
 * write to a logging window. Every open dialog subscribes to that event in its constructor and
 * unsubscribes on close, so messages from any caller reach its list box. Backup folders are named
 * by timestamp, and restore relies on that to find the newest by name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FirmwareUpdateUtilities.Interfaces;
using ScanPackHelper;
using ThreeDScanning;

namespace DaltaNix
{
    /// <summary>
    /// Backs up all files of a scanner into a dated folder under ScannerBackup\&lt;scanner&gt; and
    /// restores the newest backup, over a locked sync domain. The dialog does this for the last connected
    /// scanner; the firmware update calls the static methods. Messages go out through
    /// ScannerMaintenanceMessageEvent.
    /// </summary>
    public class ScannerMaintenance : Form
    {
        /// <summary>
        /// Passed to spk_scanner_file_list as the capacity of the file bag; the copy loop then runs
        /// over the count the library returns.
        /// </summary>
        private const uint MAX_FILES = 1000;
        /// <summary>
        /// Age limit in days for the askIfOld prompt, compared with the backup folder's creation
        /// time, not with the timestamp in its name.
        /// </summary>
        private const int OLD_BACKUP_DAYS = 30;

        /// <summary>
        /// Static, so one subscription receives messages from every caller, including calls made
        /// while no dialog is open. Subscribers must remove themselves, or the event keeps them
        /// reachable.
        /// </summary>
        public static event EventHandler<EventArgsScannerMaintenanceMessage> ScannerMaintenanceMessageEvent;

        private readonly MainForm mainForm;
        private readonly ListBox listBoxMessages = new ListBox { Dock = DockStyle.Fill };

        public ScannerMaintenance(MainForm mainForm)
        {
            this.mainForm = mainForm;
            // Captured by both button handlers, so a scanner connected while the dialog is open is
            // not used by them.
            string scannerName = mainForm.DaltaNixConfig.Settings.LastConnectedScanController;
            Text = Properties.Resources.Maintenance + " - " + scannerName;
            Size = new Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;

            Button buttonBackup = new Button { Text = "Backup", AutoSize = true };
            buttonBackup.Click += (s, e) => mainForm.BackupAllScannerFiles(scannerName, mainForm);
            Button buttonRestore = new Button { Text = "Restore", AutoSize = true };
            buttonRestore.Click += (s, e) => mainForm.RestoreAllScannerFiles(scannerName, mainForm);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            buttons.Controls.AddRange(new Control[] { buttonBackup, buttonRestore });
            Controls.Add(listBoxMessages);
            Controls.Add(buttons);

            // Paired with the removal in OnFormClosed.
            ScannerMaintenanceMessageEvent += ScannerMaintenance_ScannerMaintenanceMessageEvent;
        }

        public static string GetBackupFolder(string scannerName)
        {
            // The scanner's root backup folder; each backup adds one timestamped subfolder below
            // it.
            return Path.Combine(MainForm.GetAccessibleFolder(), "ScannerBackup", scannerName);
        }

        /// <summary>
        /// Copies every file of the scanner's home folder into a new dated backup folder. The messages are
        /// raised when raiseMessages is set and logged to loggingWindow when logToWindow is set.
        /// </summary>
        public static bool BackupAllFiles(IScannerMaintenance sender, string scannerName, uint syncDomainHandle, ScanPackLib.SyncDomainInformation scannerInfo,
            bool raiseMessages, ILoggingWindow loggingWindow, bool logToWindow)
        {
            // Each flag enables one channel on its own; with logToWindow set but no logging
            // window, only the event is raised.
            Action<string, EventsMsgType> report = (text, type) =>
            {
                if (raiseMessages)
                    ScannerMaintenanceMessageEvent?.Invoke(sender, new EventArgsScannerMaintenanceMessage(text, type));
                if (logToWindow)
                    loggingWindow?.LogMsg(text, type);
            };

            ScanPackLib.ScannerFileBag files = new ScanPackLib.ScannerFileBag();
            uint count = 0;
            // If listing fails, the return code's name is the only message and no backup folder is
            // created.
            SPK_RC rc = (SPK_RC)ScanPackLib.spk_scanner_file_list(syncDomainHandle, ref files, MAX_FILES, ref count);
            if (rc != SPK_RC.OK)
            {
                report(rc.ToString(), EventsMsgType.Error);
                return false;
            }

            // The zero-padded, year-first format sorts by name in time order, which
            // RestoreAllFiles depends on. Two backups in the same second use the same folder.
            string folder = Path.Combine(GetBackupFolder(scannerName), DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            Directory.CreateDirectory(folder);
            report(Properties.Resources.CopyingScannerFilesToBackup + " " + folder, EventsMsgType.Info);
            bool allCopied = true;
            for (int i = 0; i < count; i++)
            {
                string name = files.scanner_file[i].name;
                // GET copies the named file from the scanner's home path into the new folder.
                rc = (SPK_RC)ScanPackLib.spk_copy_file(syncDomainHandle, name, folder, scannerInfo.m_LaserPathHome, CopyDirection.GET);
                if (rc != SPK_RC.OK)
                {
                    // A failed file does not stop the loop; the remaining files are still copied,
                    // the completion message still goes out, and only the return value shows the
                    // loss.
                    allCopied = false;
                    report(Properties.Resources.CouldntCopyFileToBackup + " " + name, EventsMsgType.Warning);
                }
            }
            report(Properties.Resources.BackupScannerFilesComplete, EventsMsgType.Info);
            return allCopied;
        }

        /// <summary>
        /// Copies the files of the newest backup of the scanner back to it. With askIfOld an operator is asked
        /// before a backup older than 30 days is restored.
        /// </summary>
        public static bool RestoreAllFiles(IScannerMaintenance sender, string scannerName, uint syncDomainHandle, ScanPackLib.SyncDomainInformation scannerInfo,
            bool raiseMessages, bool askIfOld)
        {
            Action<string, EventsMsgType> report = (text, type) =>
            {
                if (raiseMessages)
                    ScannerMaintenanceMessageEvent?.Invoke(sender, new EventArgsScannerMaintenanceMessage(text, type));
            };

            string scannerFolder = GetBackupFolder(scannerName);
            // Newest is found by folder name in descending order, for example 20240102_080000
            // ahead of 20231231_235959. A missing root folder and an empty one both leave null.
            DirectoryInfo newest = Directory.Exists(scannerFolder)
                ? new DirectoryInfo(scannerFolder).GetDirectories().OrderByDescending(d => d.Name).FirstOrDefault()
                : null;
            if (newest == null)
            {
                report(string.Format(Properties.Resources.FormatScannerMaintenanceNoBackupFoldersExistForScannerExceptionText, scannerName), EventsMsgType.Error);
                return false;
            }

            // Short-circuits, so the operator is asked only for an old backup when askIfOld is
            // set. Any answer other than Yes ends the restore without a message.
            if (askIfOld && newest.CreationTime < DateTime.Now.AddDays(-OLD_BACKUP_DAYS)
                && OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Properties.Resources.BackupIsRatherOld) != DialogResult.Yes)
            {
                return false;
            }

            bool allRestored = true;
            // Only files directly in the backup folder are sent, each with PUT to the scanner's
            // home path. A failure is reported but does not stop the rest.
            foreach (FileInfo file in newest.GetFiles())
            {
                SPK_RC rc = (SPK_RC)ScanPackLib.spk_copy_file(syncDomainHandle, file.Name, newest.FullName, scannerInfo.m_LaserPathHome, CopyDirection.PUT);
                if (rc == SPK_RC.OK)
                {
                    report(string.Format(Properties.Resources.FormatRestoredFileAfterFirmwareUpgrade, file.Name), EventsMsgType.Info);
                }
                else
                {
                    allRestored = false;
                    report(string.Format(Properties.Resources.FormatCouldntRestoreFileAfterFirmwareUpgrade, file.Name), EventsMsgType.Warning);
                }
            }
            return allRestored;
        }

        private void ScannerMaintenance_ScannerMaintenanceMessageEvent(object sender, EventArgsScannerMaintenanceMessage e)
        {
            // The event can be raised from a non-UI thread; BeginInvoke posts the add to the UI
            // thread without blocking the sender.
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => listBoxMessages.Items.Add(e.Message)));
            else
                listBoxMessages.Items.Add(e.Message);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Removes this dialog from the static event before closing, so later messages no
            // longer reach a disposed list box.
            ScannerMaintenanceMessageEvent -= ScannerMaintenance_ScannerMaintenanceMessageEvent;
            base.OnFormClosed(e);
        }
    }
}
