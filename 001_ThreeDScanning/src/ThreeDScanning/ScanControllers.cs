namespace ThreeDScanning
{
    using FirmwareUpdate.ViewModels;
    using FirmwareUpdateUtilities;
    using FirmwareUpdateUtilities.Extensions;
    using ScanPackHelper;
    using SyncDomainControl.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.ServiceProcess;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Class implements the Scan Controllers component. 
    /// </summary>
    public class ScanControllers : UserControl, IScanControllersUserControl
    {
        #region member variables and constructors

        /// <summary>
        /// Name of the last device whose info was requested; used to skip repeated requests.
        /// </summary>
        string previousGetScanControllerInfoName = null;
        private const string DisplayNameColumnIndex = "Controller"; /// column we wish to display to the user 
        private const string HostNameColumnIndex = "Name";  /// column matching DataBase field name. This column won't have a Header text.
        private const string InfoColumnIndex = "Info"; /// column containing information about the scanner

        private const string scannersTableColumnNameEmulatorWebRequest = "EmulatorWebRequest";

        private bool securityInformationInitialized = false;

        /// <summary>
        /// One-shot flag that GetSyncDomainAndConnect consumes.
        /// </summary>
        public bool ReconnectingAfterConnectionLost { get; set; } = false;

        /// <summary>
        /// Normally null except when security information not initialized, in which case Action instance passed to InvokeOrQueueDelegate.
        /// Used when security information not not yet initialized.  This must be a void action delegate.
        /// </summary>
        private Action actionDisplayUpgradeAvailableDialog = null;

        private CanonicalVersionNumber versionNumberUpgradableTo = null;

        private CanonicalVersionNumber versionNumberCurrentConnected = null;

        private HttpClient httpClient = null;

        private bool LaserLibInitialized = false;

        private DataTable Scanners_Table = null;

        /// <summary>
        /// Interval (milliseconds) of the scanners discovery monitor.
        /// </summary>
        private const int checkIpglasersConfigurationInterval = 1000;

        private byte[] imgAvail;
        private byte[] imgBusy;
        private byte[] imgBusyByOther;
        private byte[] imgLock;
        private byte[] imgLockDisable;
        private byte[] imgUnlock;
        private byte[] imgUnlockDisable;
        private byte[] imgUnlockNotAllowed;

        private bool bConnecting = false;

        private object securityInformationLock;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvScanners;
        private ContextMenuStrip contextMenuStripScannerCommands;
        private ToolStripMenuItem toolStripMenuItemScannerCommandsStart;
        private ToolStripMenuItem toolStripMenuItemScannerCommandsPause;
        private ToolStripMenuItem toolStripMenuItemScannerCommandsStop;
        private ToolStripMenuItem toolStripMenuItemScannerName;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem jobCommandsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem monitorWoLockToolStripMenuItem;

        /// <summary>
        /// This is a hack until event 'Shown' bug goes away
        /// </summary>
        public Form MainForm { get; set; }

        /// <summary>
        /// ScanControllers
        /// Default Constructor initializes the component
        /// 
        /// </summary>
        public ScanControllers()
        {
            InitializeComponent();
            this.securityInformationLock = new object();

            // DoubleBuffered is a protected member of Control, so it is set through reflection.
            // This reduces flicker when rows repaint on each discovery tick.
            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, dgvScanners, new object[] { true });

            this.unlockAllowed = true;

            this.httpClient = new HttpClient();

            return;
        }

        /// <summary>
        /// Changes the UI language.
        /// </summary>
        /// <param name="culture">Two letter language coode.</param>
        public void SetCulture(System.Globalization.CultureInfo culture)
        {
            ResourcesNonForms.ResourceScanControllers.Culture = culture;

            return;
        }
        public void InformUpgradableVersionNumber(CanonicalVersionNumber versionNumberCurrentConnected, CanonicalVersionNumber versionNumberMaximumAvailable, string scannerName)
        {
            this.scannerNameCurrentConnected = scannerName;

            this.versionNumberCurrentConnected = versionNumberCurrentConnected;

            this.versionNumberUpgradableTo = versionNumberMaximumAvailable;

            return;
        }


        #endregion member variables and constructors

        #region methods

        #region Basic Functionality

        public CurrentConnectionInformation FetchCurrentConnectionInformation()
        {
            CurrentConnectionInformation ret = null;

            // This stays null until InformUpgradableVersionNumber supplies a current version, and
            // it is cleared again on disconnect.
            if (this.versionNumberCurrentConnected != null)
            { 
                ret = new CurrentConnectionInformation(scannerNameCurrentConnected, this.versionNumberCurrentConnected);
            }

            return ret;
        }

        /// <summary>
        /// Stops the scanners discovery monitor.
        /// </summary>
        public bool StopMonitoring
        {
            set
            {
                this.StartStopEvrariaLasersDiscoveryMonitor(false);
            }
        }

        /// <summary>
        /// Handle of the sync domain currently in use.
        /// </summary>
        public uint ScannerHandle { get; set; }

        /// <summary>
        /// Informs the control that the scanner locked by us has been unlocked elsewhere.
        /// </summary>
        public void ScannerHasBeenUnlocked()
        {
            // This runs before DeviceLockedByMe is cleared, because the reset matches against
            // DeviceLockedByMe.
            this.ClearPreviousGetScanControllerInfoName(this.DeviceLockedByMe);
            this.DeviceLockedByMe = string.Empty;
        }

        /// <summary>
        /// True if the given device is the one locked by us.
        /// </summary>
        /// <param name="machineName">Name of the device.</param>
        public bool IsDeviceLockedByMe(string machineName)
        {
            // The comparison ignores case. A null or empty name on either side yields false.
            return !string.IsNullOrEmpty(machineName) &&
                !string.IsNullOrEmpty(this.DeviceLockedByMe) &&
                machineName.ToLower() == this.DeviceLockedByMe.ToLower();
        }

        /// <summary>
        /// Scanners Init method
        /// This method initializes the scanners list.
        /// </summary>
        public bool Init()
        {
            #region check bonjour service status
            try
            {
                using (ServiceController sc = new ServiceController(this.BonjourServiceName))
                {
                    if (sc.Status != ServiceControllerStatus.Running)
                    {
                        FireLogEvent(this, new LogEventArgs(string.Format("Evraria scanners discovery service '{0}' is not running!", this.BonjourServiceName), EventsMsgType.Error));
                        FireLogEvent(this, new LogEventArgs(string.Format("Please restart '{0}' using 'Administrative tools'.\r\n", this.BonjourServiceName), EventsMsgType.Info));
                    }
                }
            }
            catch (Exception ex)
            {
                FireLogEvent(this, new LogEventArgs(string.Format("Error while checking Evraria scanners discovery service status {0} ...", ex.Message), EventsMsgType.Warning));
            }//End-try
            #endregion check bonjour service status
            // Init fails only when the laser library cannot be initialized.
            if (!InitLaserLIB())
                return false;

            this.scannerNameSelected = String.Empty;
            // The grid shows byte[] columns as images, so each icon is converted once here and
            // reused for every row.
            imgAvail = ImageToByteArray(Resources.Unlocked);
            imgBusy = ImageToByteArray(Resources.Locked);
            imgBusyByOther = ImageToByteArray(Resources.LockedByOther);
            imgLock = ImageToByteArray(Resources.Lock);
            imgLockDisable = ImageToByteArray(Resources.LockDisabled);
            imgUnlock = ImageToByteArray(Resources.Unlock);
            imgUnlockDisable = ImageToByteArray(Resources.UnlockDisabled);
            imgUnlockNotAllowed = ImageToByteArray(Resources.UnlockNotAllowed);

            if (this.Scanners_Table == null)
            {
                Scanners_Table = this.CreateScannersTable();
            }//End-if

            this.dgvScanners.DataSource = this.Scanners_Table;

            // Columns are generated from the table, so each one is looked up by name and skipped
            // when absent.
            if (dgvScanners.Columns[HostNameColumnIndex] != null)
            {
                dgvScanners.Columns[HostNameColumnIndex].Visible = false;
            }
            if (dgvScanners.Columns["Status"] != null)
            {
                dgvScanners.Columns["Status"].Visible = false;
            }
            if (dgvScanners.Columns["StatusImage"] != null)
            {
                dgvScanners.Columns["StatusImage"].HeaderText = "Status";
            }
            if (dgvScanners.Columns["UnlockButton"] != null)
            {
                dgvScanners.Columns["UnlockButton"].HeaderText = "Unlock";
            }
            if (dgvScanners.Columns["LockButton"] != null)
            {
                dgvScanners.Columns["LockButton"].HeaderText = "Lock";
            }
            if (dgvScanners.Columns[InfoColumnIndex] != null)
            {
                dgvScanners.Columns[InfoColumnIndex].Visible = false;
            }
            if (dgvScanners.Columns[scannersTableColumnNameEmulatorWebRequest] != null)
            {
                dgvScanners.Columns[scannersTableColumnNameEmulatorWebRequest].Visible = false;
            }


            dgvScanners.RowsDefaultCellStyle.BackColor = Color.White;
            dgvScanners.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;

            // These handlers are added on every Init call, so a second Init would run each handler
            // twice.
            dgvScanners.CellContentClick += dgvScanners_CellContentClick;
            dgvScanners.CellContentDoubleClick += DgvScanners_CellContentDoubleClick;
            dgvScanners.MouseClick += DgvScanners_MouseClick;

            StartStopEvrariaLasersDiscoveryMonitor(true);

            dgvScanners.Focus();

            return true;
        }

        /// <summary>
        /// Close the Scan Controller Wrappers & Releases all Scanners/Sync Domains
        /// and closes all connections
        /// </summary>
        public bool Close()
        {
            bool ret = false;
            try
            {
                // Discovery stops first so the monitor does not keep querying a library being
                // closed. Errors while stopping it are ignored.
                this.StartStopEvrariaLasersDiscoveryMonitor(false);
            }
            catch
            {

            }

            try
            {
                SPK_RC rc = (SPK_RC)ScanPackHelper.ScanPackLib.spk_close();
                if (rc != SPK_RC.OK)
                {
                    this.Error("ScanPackLib.spk_close");
                    return false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }//End-try


            return ret;
        }

        public void Connect(object scannerState)
        {
            // This is the thread-pool entry point. A state object of any other type is ignored.
            ConnectStateObject state = scannerState as ConnectStateObject;
            if (state != null)
            {
                this.Connect(state.ScannerName, state.IsConnectingManually);
            }
        }

        /// <summary>
        /// Check whether or not the KM-TEST network adapter exists, is enabled properly (if applicable), and
        /// generate log entries accordingly.  This is for a workaround for Windows 7 not allowing APIPA to discover Emulator
        /// when emulator is running locally.
        /// </summary>
        private void CheckKMTestAdapterForAPIPA()
        {
            // Exactly one adapter whose description contains KM-TEST is expected. The findings are
            // only logged and never stop the connect.
            List<NetworkInterface> nics = NetworkInterface.GetAllNetworkInterfaces().Where(x => x.Description.Contains("KM-TEST")).ToList();
            if (nics.Count == 0)
            {
                FireLogEvent(this, new LogEventArgs(string.Format("Unable to find the KM-TEST network adapter. Please enable it or re-install the Scan Controller Emulator."), EventsMsgType.Error));
                return;
            }
            else if(nics.Count > 1)
            {
                FireLogEvent(this, new LogEventArgs(string.Format("There are too many KM-TEST network adapters installed. Please uninstall all but one of them."), EventsMsgType.Error));
                return;
            }

            NetworkInterface nic = nics[0];

            if (nic.OperationalStatus != OperationalStatus.Up)
            {
                FireLogEvent(this, new LogEventArgs(string.Format("Please enable the KM-TEST network adapter."), EventsMsgType.Error));
                return;
            }

            IPv4InterfaceProperties ipv4 = null;
            try
            {
                ipv4 = (nic.GetIPProperties()?.GetIPv4Properties());
            }
            catch (Exception exception)
            {
                /*
                 * Assume the exception indicates the network interface has no IPv4 feature support.
                 */
                FireLogEvent(this, new LogEventArgs(string.Format($"The KM-TEST network adapter does not seem to be enabled for IPv4 use. Please enable IPv4 for this adapter."), EventsMsgType.Error));
                return;
            }

            if (ipv4 == null)
            {
                FireLogEvent(this, new LogEventArgs(string.Format("The KM-TEST network adapter does not seem to be enabled for Internet Protocol use."), EventsMsgType.Error));
                return;
            }

            if (!ipv4.IsAutomaticPrivateAddressingActive)
            {
                FireLogEvent(this, new LogEventArgs(string.Format("The KM-TEST network adapter is misconfigured. Be sure that it is set up to obtain an IP Address automatically."), EventsMsgType.Error));
            }
        }

        #region story-566585

        /// <summary>
        /// Synchronously connect to a scanner, provided it is not locked by something else.
        /// </summary>
        /// <param name="scannerName">Name of scanner to connect to.</param>
        /// <param name="isConnectingManually">True of this is manually connecting, else false.</param>
        /// <returns>True if successfully connected, else false.</returns>
        public bool Connect(string scannerName,
            bool isConnectingManually,
            bool fireLogEventConnecting = true,
            bool fireLogEventFailed = true)
        {
            bool ret = false;

            if (fireLogEventConnecting)
            {
                FireLogEvent(this, new LogEventArgs(String.Format("Connecting to {0}", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(scannerName)), EventsMsgType.Info));
            }

            if (ScanControllers.IsLocalComputer(scannerName))
            {
                CheckKMTestAdapterForAPIPA();
            }

            // bConnecting is set before the lock attempt and cleared after it on both paths. While
            // it is set, discovery ticks and unlock clicks do nothing. DeviceLockedByMe is set
            // early, so a click on another lock button does not start a second connect.
            this.bConnecting = true;
            this.DeviceLockedByMe = scannerName;

            // Clearing DeviceWasLockedByMe keeps the discovery tick from queuing an automatic
            // reconnect of a device we previously lost.
            this.DeviceWasLockedByMe = string.Empty;

            // GetSyncDomainAndConnect returns 0 for every failure, so ScannerHandle is 0 after a
            // failed attempt.
            if ((this.ScannerHandle = GetSyncDomainAndConnect(scannerName)) == 0)
            {
                if (fireLogEventFailed)
                {
                    FireLogEvent(this, new LogEventArgs("Connection failed", EventsMsgType.Warning));
                }
                this.DeviceLockedByMe = string.Empty;
            }
            else
            {
                /* 
                 * Candidly, it seems there must be some mutation in safety as to what is different between 'ScannerHandle' (property; uint) and 'DeviceLockedByMe' (property; string) 
                 * with respect to this control.
                 * 
                 * For this reason, when a device is connected (and only has to be done one on success, of course) this code is clearing out 
                 * member 'previousGetScanControllerInfoName'.  The reason is that one could instantiate the Emulator (or the Controller), 
                 * generally go about their business, and then connect to Emulator, and hit Info columns (these columns, collectively) to get 
                 * status information about the remote device.  When the scanner is connected and you hit then info columns you get an 
                 * error for the scanner stating it is not connected.  However, if you disconnect and try again you will get the cedential information 
                 * the second time.  Why?  I don't know, rather, something somewhere is point to 'uninitialized' member instead of assigned objects.
                 *
                 * Clearing this out here seems to work.
                 */
                this.ClearPreviousGetScanControllerInfoName(scannerName);
                // End safety patch.

                ret = true; // If the handle is different than zero, we expect we are valid.
            }

            this.bConnecting = false;

            return ret;
        }
        #endregion story-566585

        #region story-566880

        /// <summary>
        /// Disconnect from scanner.
        /// </summary>
        /// <param name="scannerName">Name of scanner to disconnect from.</param>
        /// <param name="alsoCloseSyncDomain">True to both disconnect and also call spk_close_sync_domain.  This also closes the connection to the SD.</param>
        /// <param name="quiet">If true, do not announce startup and completion in message log.  Useful for periodic or automatic disconnects.</param>
        /// <returns>True if disconnect succeeded, else false.</returns>
        public bool Disconnect(string scannerName,
            bool alsoCloseSyncDomain = false,
            bool quiet = false)
        {
            if (!quiet)
            {
                FireLogEvent(this, new LogEventArgs(String.Format("Disconnecting from {0}", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(scannerName)), EventsMsgType.Info));
            }

            // Clearing DeviceWasLockedByMe keeps a deliberate disconnect from being followed by an
            // automatic reconnect when the device next reappears.
            this.DeviceWasLockedByMe = string.Empty;

            bool ret = this.DisconnectAndCloseSyncDomain(scannerName,
                alsoCloseSyncDomain,
                quiet);
            if (ret)
            {
                FireConnectionStatusChanged(this, new ConnectionStatusChangedArgs());

                if (!quiet)
                {
                    FireLogEvent(this, new LogEventArgs(String.Format("Disconnected from {0}", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(scannerName)), EventsMsgType.Info));
                }

                ClearPreviousGetScanControllerInfoName(scannerName);
            }

            return ret;
        }
        #endregion story-566880

        /// <summary>
        /// The remembered info name is cleared only when DeviceLockedByMe is non-empty and equal to
        /// it (ordinal, case-sensitive). This must therefore run while DeviceLockedByMe still holds
        /// the name.
        /// </summary>
        private void ClearPreviousGetScanControllerInfoName(string scannerName)
        {
            // Safety patch.
            if (!string.IsNullOrEmpty(this.previousGetScanControllerInfoName))
            {
                if (!string.IsNullOrEmpty(this.DeviceLockedByMe))
                {
                    if (string.Compare(this.DeviceLockedByMe, this.previousGetScanControllerInfoName) == 0)
                    {
                        this.previousGetScanControllerInfoName = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This method will filter the scanners according to the name given
        /// </summary>
        /// <param name="filter"></param>
        public void FilterScanners(string filter)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in filter ?? string.Empty)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    escaped.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    escaped.Append("''");
                else
                    escaped.Append(c);
            }
            // Characters with a special meaning in a DataView LIKE pattern (*, %, [, ]) are
            // wrapped in brackets, and a single quote is doubled. Example: 5*A'x gives "Controller
            // LIKE '%5[*]A''x%'". A null or empty filter matches every row.
            this.Scanners_Table.DefaultView.RowFilter = String.Format("{0} LIKE '%{1}%'", DisplayNameColumnIndex, escaped);
        }
        /// <summary>
        /// dgvScanners Mouse Click event. This event will display a context menu
        /// for the Job Commands (Start, Pause, Stop) when a scanner in the dgv is right-clicked.
        /// 
        /// Will be fired only if the user right-clicks inside a dgv cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvScanners_MouseClick(object sender, MouseEventArgs e)
        {
            
            if (e.Button == MouseButtons.Right)
            {
                var hitTestInfo = dgvScanners.HitTest(e.X, e.Y);
                int rowIndex = hitTestInfo.RowIndex;
                int colIndex = hitTestInfo.ColumnIndex;                
                // Only a right-click on a data row in the first column opens the menu.
                if (rowIndex >= 0 && colIndex == 0)
                {                    
                    scannerNameSelected = dgvScanners.Rows[rowIndex].Cells[HostNameColumnIndex].Value.ToString();
                    var displayName = dgvScanners.Rows[rowIndex].Cells[DisplayNameColumnIndex].Value.ToString();
                    var col = dgvScanners.Columns[colIndex].Name;
                    toolStripMenuItemScannerName.Text = displayName;
                    // Each command needs both the static EnableJobCommands switch and the matching
                    // role permission. With no role set, all three stay disabled.
                    toolStripMenuItemScannerCommandsStart.Enabled = EnableJobCommands && SecurityAtCurrentRole?.IsStartSavedJobsEnabled == true;
                    toolStripMenuItemScannerCommandsStop.Enabled = EnableJobCommands && SecurityAtCurrentRole?.IsStopRemoveSavedJobsEnabled == true;
                    toolStripMenuItemScannerCommandsPause.Enabled = EnableJobCommands && SecurityAtCurrentRole?.IsPauseSavedJobsEnabled == true;
                    this.jobCommandsToolStripMenuItem.Enabled = EnableJobCommands;
                    contextMenuStripScannerCommands.Show(Cursor.Position);                    
                }
                return;
            }                       
        }

        /// <summary>
        /// Double click on the scanner name starts monitoring without lock.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvScanners_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // Uses scannerNameSelected, which the click handler sets for the clicked row.
                this.FireStartMonitoringWOLock(this, new DaltaNixnerMonitorWOLockEventArgs(this.scannerNameSelected));
            }
        }

        public static bool EnableJobCommands { get; set; }

        /// <summary>
        /// This is static, so one setting is shared by every ScanControllers instance.
        /// SetSavedJobsPermissions sets it for all of them.
        /// </summary>
        public static SecurityAtCurrentRole SecurityAtCurrentRole { get; private set; } = null;

        public void SetSavedJobsPermissions(SecurityAtCurrentRole securityAtCurrentRole)
        { 
            SecurityAtCurrentRole = securityAtCurrentRole;
            return;
        }

        #region story-566880
        /// <summary>
        /// Log to the parent, and display to the user, that they do not have sufficient permissions to lock or unlock the device.
        /// </summary>
        /// <param name="isAttemptingLockNotUnlock">True if attemping to lock the device, false if attempting to unlock it.</param>
        private void LogThatWeDontHaveSufficientPermission(bool isAttemptingLockNotUnlock)
        {
            FireLogEvent(this, new LogEventArgs(isAttemptingLockNotUnlock ? ResourcesNonForms.ResourceScanControllers.WeDontHaveSufficientPermissionToLock : ResourcesNonForms.ResourceScanControllers.WeDontHaveSufficientPermissionToUnlock, EventsMsgType.Warning));
            return;
        }
        #endregion story-566880

        /// <summary>
        /// This event gets fired when clicking up and down inside the grid
        /// overrides base method's event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvScanners_CellContentClick(
            object sender,
            DataGridViewCellEventArgs e)
        {
            // Discovery is paused while the click is handled and restarted at the end. A queued
            // connect may still be running at restart; the bConnecting check in the tick covers
            // that.
            StartStopEvrariaLasersDiscoveryMonitor(false);

            if (e.RowIndex >= 0)
            {
                this.scannerNameSelected = dgvScanners.Rows[e.RowIndex].Cells[HostNameColumnIndex].Value.ToString();
                var col = dgvScanners.Columns[e.ColumnIndex].Name;

                #region story-566880
                if (col == "LockButton")
                {
                    // SecurityAtCurrentRole is dereferenced without a null check, so
                    // SetSavedJobsPermissions must run before any lock or unlock click.
                    if (!SecurityAtCurrentRole.IsLockUnlockScannerEnabled)
                    {
                        this.LogThatWeDontHaveSufficientPermission(isAttemptingLockNotUnlock: true);
                    }
                    else
                    {
                        // Only one device is held at a time. The connect runs on a pool thread,
                        // and the log and connection events it raises reach their handlers on that
                        // thread.
                        if (this.DeviceLockedByMe == string.Empty) // we can only connect to one at a time
                        {
                            try
                            {
                                // Consume a worker thread from the thread pool rather than creating our own ad-hoc thread.
                                ThreadPool.QueueUserWorkItem(new WaitCallback(Connect), new ConnectStateObject(this.scannerNameSelected, true));
                            }
                            catch (Exception exc)
                            {
                                FireLogEvent(this, new LogEventArgs("Exception getting scanner info... " + exc.Message, EventsMsgType.Warning));
                            }
                        }
                    }
                }
                #endregion story-566880
                #region story-566805
                else if (col == "UnlockButton")
                {
                    if (!SecurityAtCurrentRole.IsLockUnlockScannerEnabled)
                    {
                        this.LogThatWeDontHaveSufficientPermission(isAttemptingLockNotUnlock: false);
                    }
                    else
                    {
                        if (this.DeviceLockedByMe.ToLower() == scannerNameSelected.ToLower()) /// make sure *we* have the scanner locked
                        {
                            try
                            {
                                // Nothing is unlocked while a connect is in progress or while
                                // unlocking is switched off.
                                if (this.unlockAllowed && !this.bConnecting) /// no connection action is in process
                                {
                                    if (this.DisconnectAndCloseSyncDomain(this.scannerNameSelected, false)) /// disconnect from the scanner
                                    {
                                        FireConnectionStatusChanged(this, new ConnectionStatusChangedArgs());
                                        this.DeviceLockedByMe = string.Empty; /// clear the status of the device locked by me.                                                       
                                    }
                                }
                            }

                            catch (Exception exc)
                            {
                                FireLogEvent(this, new LogEventArgs("Exception disconnecting the scanner... " + exc.Message, EventsMsgType.Warning));
                            }
                        }
                    }
                }
                #endregion story-566805
                else if (col == DisplayNameColumnIndex)
                {
                    string hostName = dgvScanners.Rows[e.RowIndex].Cells[HostNameColumnIndex].Value.ToString();
                    GetScanControllerInfo(hostName);
                }
            }

            StartStopEvrariaLasersDiscoveryMonitor(true);

        }



        private void dgvScanners_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each binding; the named columns must exist, or this throws. Mono makes no
            // column for a byte[] field, so the image columns are added here when missing.
            foreach (string imageColumn in new[] { "StatusImage", "LockButton", "UnlockButton" })
            {
                if (dgvScanners.Columns[imageColumn] == null)
                {
                    dgvScanners.Columns.Add(new DataGridViewImageColumn { Name = imageColumn, DataPropertyName = imageColumn });
                }
            }
            dgvScanners.Columns["Status"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvScanners.Columns["StatusImage"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvScanners.Columns[DisplayNameColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        private void dgvScanners_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Mono formats cells while it rebinds the grid column by column; these columns may be gone then.
            if (e.RowIndex >= 0 && dgvScanners.Columns.Contains(InfoColumnIndex) && dgvScanners.Columns.Contains(HostNameColumnIndex))
            {
                ScannerInfo si = dgvScanners.Rows[e.RowIndex].Cells[InfoColumnIndex].Value as ScannerInfo;
                if (si != null)
                {
                    dgvScanners.Rows[e.RowIndex].Cells[HostNameColumnIndex].ToolTipText = si.ScannerInfoAsString;
                }
            }
        }


        private void dgvScanners_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            // Every cell that changes state is deselected at once, so clicks never leave a cell
            // highlighted.
            e.Cell.Selected = false;
        }

        private void dgvScanners_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Context menu item event handlers for job commands start, stop & pause
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemScannerCommandsStart_Click(object sender, EventArgs e)
        {
            this.FireJobCommandSend(this, new DaltaNixnerJobCommandEventArgs(this.scannerNameSelected, "START"));
            return;
        }

        private void toolStripMenuItemScannerCommandsStop_Click(object sender, EventArgs e)
        {
            this.FireJobCommandSend(this, new DaltaNixnerJobCommandEventArgs(this.scannerNameSelected, "STOP"));
            return;
        }        

        private void toolStripMenuItemScannerCommandsPause_Click(object sender, EventArgs e)
        {
            this.FireJobCommandSend(this, new DaltaNixnerJobCommandEventArgs(this.scannerNameSelected, "PAUSE"));
            return;
        }

        #region RightClick Monitor w/o Lock.
        /// <summary>
        /// Context menu item event handlers for Monitor w/o Lock
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monitorWoLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.FireStartMonitoringWOLock(this, new DaltaNixnerMonitorWOLockEventArgs(this.scannerNameSelected));
            return;
        }
        #endregion RightClick Monitor w/o Lock.

        #endregion Access Only Allowed Regardless of Security Level

        /// <summary>
        /// SyncDomain Released using ScanPackLib method spk_unlock_sync_domain
        /// </summary>
        public bool DisconnectAndCloseSyncDomain(string _name, bool alsoCloseSyncDomain = false, bool quiet = false)
        {
            SPK_RC rc;
            uint hscanner;
            hscanner = 0;

            // The handle is looked up again by name rather than taken from ScannerHandle, and the
            // result replaces ScannerHandle.
            rc = (SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain(_name, ref hscanner);
            if (rc != SPK_RC.OK)
            {
                FireLogEvent(this, new LogEventArgs(String.Format("Error aquiring sync domain... {0}", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(_name)), EventsMsgType.Warning));
                FireLogEvent(this, new LogEventArgs(this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                return false;
            }//End-if

            this.ScannerHandle = hscanner;

            rc = (SPK_RC)ScanPackHelper.ScanPackLib.spk_unlock_sync_domain(ScannerHandle);
            if (rc != SPK_RC.OK)
            {
                FireLogEvent(this, new LogEventArgs(String.Format("Error unlocking sync domain: {0}...", ScannerHandle), EventsMsgType.Warning));
                FireLogEvent(this, new LogEventArgs(this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                return false;
            }//End-if

            // From here on the device is unlocked. A false return from closing the sync domain
            // still leaves DeviceLockedByMe empty.
            this.ClearPreviousGetScanControllerInfoName(_name);
            this.DeviceLockedByMe = string.Empty;

            if (alsoCloseSyncDomain)
            {
                // The sync domain is only closed after a successful unlock.
                rc = (SPK_RC)ScanPackHelper.ScanPackLib.spk_close_sync_domain(ScannerHandle);
                if (rc != SPK_RC.OK)
                {
                    FireLogEvent(this, new LogEventArgs(String.Format("Error closing sync domain ..."), EventsMsgType.Warning));
                    FireLogEvent(this, new LogEventArgs(this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                    return false;
                } //End-if
            }

            if (!quiet)
            {
                FireLogEvent(this, new LogEventArgs(String.Format("Unlocked {0}", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(_name)), EventsMsgType.Info));
            }

            // Any upgrade check in progress is aborted on every successful unlock.
            FirmwareUpgradeManager.Instance.AbortCheckForUpgrade();

            return true;
        }

        /// <summary>
        /// Nested class holding the registered wait handle of the discovery monitor.
        /// </summary>
        internal class TaskInfo
        {
            /// <summary>
            /// Registered wait handle of the discovery monitor.
            /// </summary>
            public System.Threading.RegisteredWaitHandle handle = null;
        }

        /// <summary>
        /// Get Sync Domain and connect to specific scanner
        /// </summary>
        /// <param name="host_name"></param>
        /// <returns></returns>
        private uint GetSyncDomainAndConnect(string host_name)
        {
            uint hscanner = 0;
            SPK_RC rc;
            rc = (SPK_RC)ScanPackHelper.ScanPackLib.spk_get_sync_domain(host_name, ref hscanner);
            if (rc != SPK_RC.OK)
            {
                FireLogEvent(this, new LogEventArgs("Error getting sync domain handle...", EventsMsgType.Warning));
                FireLogEvent(this, new LogEventArgs(this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                return 0;
            }//End-if

            this.ScannerHandle = hscanner;

            #region story-566585
            rc = (SPK_RC)ScanPackHelper.ScanPackLib.spk_lock_sync_domain(this.ScannerHandle);
            if (rc != SPK_RC.OK)
            {
                FireLogEvent(this, new LogEventArgs(String.Format("Error locking sync domain {0} ...", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(host_name)), EventsMsgType.Warning));
                FireLogEvent(this, new LogEventArgs(this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                return 0;
            }//End-if
            if (this.ReconnectingAfterConnectionLost)
            {
                // The flag is cleared before InitScanner, so it covers a single attempt even when
                // initialization fails.
                this.ReconnectingAfterConnectionLost = false;
                rc = (SPK_RC)ScanPackHelper.ScanPackLib.InitScanner(this.ScannerHandle);
                if (rc != SPK_RC.OK)
                {
                    FireLogEvent(this, new LogEventArgs(String.Format("Error initializing sync domain {0} ...", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(host_name)), EventsMsgType.Warning));
                    FireLogEvent(this, new LogEventArgs(this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                    return 0;
                }//End-if
            }
            #endregion story-566585

            FireLogEvent(this, new LogEventArgs(String.Format("Locked {0}", ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(host_name)), EventsMsgType.Info));
            bool islocal = IsLocalComputer(host_name);
            bool isemulator = false;
            // The emulator flag comes from the row's ScannerInfo. It is set at row creation for a
            // local host, or later by an info query.
            DataRow controller = this.Scanners_Table.Rows.Find(host_name);
            if (controller != null)
            {
                isemulator = (controller[InfoColumnIndex] as ScannerInfo)?.IsScannerEmulator == true;
            }
            string friendlySyncDomainName = TranslateControllerNameToEmulatorIfControllerIsRunningLocally(host_name,
                islocal || isemulator);
            // The friendly name and the last argument treat a local host and a known emulator
            // alike.
            FireConnectionStatusChanged(this, new ConnectionStatusChangedArgs(this.ScannerHandle, true, host_name,
                friendlySyncDomainName, islocal || isemulator)); /// connection status event

            return this.ScannerHandle;
        }

        /// <summary>
        /// Initialize the Scanner Laser Library
        /// </summary>
        private bool InitLaserLIB()
        {
            SPK_RC rc = SPK_RC.OK;
            try
            {
                // The library is initialized once per control. Later calls return true without
                // calling it again.
                if (!this.LaserLibInitialized)
                {
                    rc = (SPK_RC)ScanPackHelper.ScanPackLib.InitLaserLIB();
                    if (rc != SPK_RC.OK)
                    {
                        FireLogEvent(this, new LogEventArgs(ScanPackFailedMessage(rc), EventsMsgType.Error));
                        return false;
                    }
                    this.LaserLibInitialized = true;
                }
            }
            catch (Exception exc)
            {
                FireLogEvent(this, new LogEventArgs(string.Format(@"Application generated an exception: '{0}", exc), EventsMsgType.Error));
                return false;
            }
            return true;
        }

        private string ScanPackFailedMessage(SPK_RC rc)
        {
            return string.Format("ScanPack failed with error code: {0}", rc);
        }

        public void SecurityInformationInitialized()
        {
            Action act = null;

            lock (this.securityInformationLock)
            {
                /// since this must be thread safe, we read 'securityInformationInitialized' under lock protection.
                this.securityInformationInitialized = true;
                /// if 'actionDisplayUpgradeAvailableDialog' is not null, we block hunting for it until information is inited, since
                /// a thread that invoked 'InvokeOrQueueDelegate' before (this method) was finished could be blocked and ready to grab this member.
                act = this.actionDisplayUpgradeAvailableDialog;
            }

            if (act != null)
            {
                // The action runs outside the lock, on the thread that calls this method.
                act.Invoke();
            }
        }

        public void InvokeOrQueueDelegate(Action act)
        {
            bool securityInformationInitialized = false;

            lock (this.securityInformationLock)
            {
                /// we read 'securityInformationInitialized' under lock protection, since it must be thread safe,
                securityInformationInitialized = this.securityInformationInitialized;

                /// Also, if 'securityInformationInitialized' is false at this point, it could be changed from 
                /// another thread before entry into the next if-block, which is why we use the lock.  If it did
                /// change, that thread has this lock and will invoke the action delegate in its stead, but 
                /// in this case we must grab the lock to protect this member write under multi-threaded conditions.
                if (!securityInformationInitialized)
                {
                    // Only the most recent action is kept; a second call before initialization
                    // replaces the first.
                    this.actionDisplayUpgradeAvailableDialog = act;
                }
            }

            /// Here, we read the local field, not member of instance 'securityInformationInitialized', so we don't need the lock.
            if (securityInformationInitialized)
            {
                /// If the instance had been initialized, invoke 'act' right now.
                act.Invoke();
            }
        }

        public void StartStopEvrariaLasersDiscoveryMonitor(bool start)
        {
            ScanControllers.TaskInfo ti = new ScanControllers.TaskInfo();
            if (start)
            {
                // _stop is an AutoResetEvent. Resetting it drops a Set left over from an earlier
                // stop, which would otherwise end this new registration at once.
                this._stop.Reset();
                // With executeOnlyOnce false, the callback runs with timedOut true every
                // checkIpglasersConfigurationInterval (1000 ms) until _stop is signalled, then
                // once more with timedOut false. The handle is stored only after registration
                // returns, so a very early callback can still see it null.
                ti.handle = ThreadPool.RegisterWaitForSingleObject(this._stop, new WaitOrTimerCallback(EvrariaLasersDiscoveryMonitorCallback), ti, ScanControllers.checkIpglasersConfigurationInterval, false);
            }
            else
            {
                // An AutoResetEvent releases a single waiter per Set, so one Set ends one
                // registration. Each start call creates its own TaskInfo and its own registration.
                this._stop.Set();
            }// EndIf

        }

        private string ConstructFirmwareVersionString(string firmwareVersion, CanonicalVersionNumber versionNumberUpgradeableTo, bool condition)
        {
            string ret = firmwareVersion;

            // The suffix is added only when the caller's condition holds and an upgrade target is
            // known. Example: with the condition true, 2.1.0 becomes "2.1.0 (Upgradable to T)",
            // where T is the target's grid display text.
            if (condition && this.versionNumberUpgradableTo != null)
            {
                ret = ret + " (Upgradable to " + versionNumberUpgradableTo.UserDisplayInGridAsCurrentVersion + ")";
            }

            return ret;
        }

        /// <summary>
        /// Generate an (Emulated) name for a device (for display to the user) if the device is actually our own Emulator running locally.
        /// </summary>
        /// <param name="controllerName">Name of the controller, which is probably a network or host name, or maybe an IP Address.</param>
        /// <returns>The controller name, with or without "(Emulator)" appended to it to inform the operator that they are connected to a locally-running version of the Emulator.</returns>
        public static string TranslateControllerNameToEmulatorIfControllerIsRunningLocally(string controllerName)
        {
            return ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(controllerName,
                ScanControllers.IsLocalComputer(controllerName));
        }

        /// <summary>
        /// Generate an (Emulated) name for a device (for display to the user) if the device is actually our own Emulator running locally, given whether or not the controller is local.
        /// </summary>
        /// <param name="controllerName">Name of the controller, which is probably a network or host name, or maybe an IP Address.</param>
        /// <param name="isLocalComputer">True if the controller is local, else false.</param>
        /// <returns>The controller name, with or without "(Emulator)" appended to it to inform the operator that they are connected to a locally-running version of the Emulator.</returns>
        public static string TranslateControllerNameToEmulatorIfControllerIsRunningLocally(string controllerName,
            bool isLocalComputer)
        {
            if (!isLocalComputer)
            {
                return controllerName;
            }

            return ScanControllers.ConstructLocalEmulatorName(controllerName);
        }

        /// <summary>
        /// Given the name of a scanner (hostname or IP Address), return true if it is on the same physical host as we are running on.
        /// </summary>
        /// <param name="scannerName">Name of scanner.</param>
        /// <returns>True if it is running locally, else false.</returns>
        public static bool IsLocalComputer(string scannerName)
        {
            string localComputerName = SystemInformation.ComputerName;
            // RemoveLocal is applied to the scanner name before a case-insensitive comparison with
            // this machine's name. An empty machine name yields false.
            return string.IsNullOrEmpty(localComputerName) ? false :
                string.Compare(localComputerName, scannerName.RemoveLocal(),
                    StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        /// <summary>
        /// Construct an Emulator display name to show the user given another device's name and a ".LOCAL" DNS search suffix added.
        /// </summary>
        /// <param name="scannerName">Name of device.  Presumably, the Emulator not running on the local computer.</param>
        /// <returns>The Emulator display name, including a ".LOCAL" DNS search suffix (device name) + "(Emulator)."</returns>
        public static string ConstructLocalEmulatorName(string scannerName)
        {
            string result = scannerName;

            string local = ResourcesNonForms.ResourceScanControllers.local;
            string formatEmulator = ResourcesNonForms.ResourceScanControllers.FormatEmulator;
            if (!string.IsNullOrEmpty(local) &&
                !string.IsNullOrEmpty(formatEmulator))
            {
                // For the local machine, the local resource string goes into the emulator format
                // in place of the name. Other names go into the format as given. If either
                // resource is empty, the name is returned unchanged.
                result = string.Format(formatEmulator,
                    ScanControllers.IsLocalComputer(scannerName) ?
                    local : scannerName);
            }

            return result;
        }

        private void SetEmulatorDisplayName(DataRow dr)
        {
            try
            {
                if (dr != null)
                {
                    string name = dr[HostNameColumnIndex] as string;
                    if (!String.IsNullOrEmpty(name))
                    {
                        dr[DisplayNameColumnIndex] = ScanControllers.ConstructLocalEmulatorName(name);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void GetScanControllerInfo(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                // A repeated info request for the same name (ignoring case) returns without
                // querying until the remembered name is cleared. The name is stored before the
                // query, so a failed query also blocks a retry.
                if (!string.IsNullOrEmpty(this.previousGetScanControllerInfoName))
                {
                    if (String.Compare(this.previousGetScanControllerInfoName, name, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return;
                    }
                }

                this.previousGetScanControllerInfoName = name;

                string scannerInfo = string.Empty;
                UInt32 hScanner = 0;

                bool isDeviceCurrentlyLockedByMe = String.Compare(name, this.DeviceLockedByMe, StringComparison.OrdinalIgnoreCase) == 0;

                SPK_RC rc = (SPK_RC)ScanPackLib.spk_get_sync_domain(name, ref hScanner);
                if (rc == SPK_RC.OK)
                {
                    LaserDescription laserDescription;
                    ScanPackLib.GetLaserDescription(hScanner, out laserDescription);

                    ScanPackLib.Laser_Status_Record ls = new ScanPackLib.Laser_Status_Record();
                    ScanPackLib.GetLaserStatus(hScanner, ref ls);

                    ScanPackLib.SyncDomainInformation sdi = new ScanPackLib.SyncDomainInformation();
                    rc = (SPK_RC)ScanPackLib.spk_get_sync_domain_info(hScanner, ref sdi);

                    uint dwCode = 0;
                    ScanPackLib.CheckScanner(name, ref dwCode);
                    // Example: a code of 255 gives "0xFF".
                    string statusCode = string.Format("0x" + dwCode.ToString("X"));

                    scannerInfo = string.Format("Model:\t\t{0}\nSerial:\t\t{1}\nMessage:\t{2}\nPower:\t\t{3}\nIP Address:\t{4}\nStatus Code:\t{5}",
                        laserDescription.Model,
                        laserDescription.SN,
                        ls.Message,
                        ls.Power,
                        sdi.m_LaserIpaddress,
                        statusCode
                   );

                    ScanPackLib.MessageBag currentlyLockedBy = new ScanPackLib.MessageBag();
                    // Buffer length passed for the lock owner message.
                    uint maxRetLen = 1024;
                    ScanPackLib.spk_get_lock_owner(hScanner, ref currentlyLockedBy, maxRetLen);

                    bool isLocalEmulator = false;
                    string emulatedYesOrNo = "--";
                    string emulatorVersion = "--";
                    List<ControllerVersionInfo> controllerVersionInfo = FirmwareUpgradeManager.Instance.GetVersionInfo(null, hScanner, null, true);
                    if (controllerVersionInfo != null)
                    {
                        /*
                         * Observation: At this time we have no way of telling if the emulator is a remote device, or local to this computer.
                         */
                        ControllerVersionInfo emulator = controllerVersionInfo.Where(x => x.IsScannerEmulator).FirstOrDefault();
                        // Any component that reports itself as an emulator marks the device as
                        // emulated, whether or not the host is this computer.
                        isLocalEmulator = emulator != null;
                        emulatedYesOrNo = isLocalEmulator ? "Yes" : "No";
                        if (isLocalEmulator)
                        {
                            emulatorVersion = emulator.VersionCanonical;
                        }
                    }

                    // Observation: this is a local action; this has nothing to do w/ whether or not the device is a local Emulator
                    if (isLocalEmulator)
                    {
                        scannerInfo += "\n(Emulated)";
                    }

                    string firmwareVersion = "Unknown";
                    // The connected device uses the version passed to
                    // InformUpgradableVersionNumber. Other devices use their Linux infrastructure
                    // component, or an empty version when none is reported.
                    if (!String.IsNullOrEmpty(name) &&
                        name.Equals(this.scannerNameCurrentConnected) &&
                        this.versionNumberCurrentConnected != null)
                    {
                        firmwareVersion = this.ConstructFirmwareVersionString(this.versionNumberCurrentConnected.UserDisplayInGridAsCurrentVersion, this.versionNumberUpgradableTo,
                            (this.versionNumberUpgradableTo != null && this.versionNumberCurrentConnected.Truncated < this.versionNumberUpgradableTo.Truncated));
                    }
                    else if (controllerVersionInfo != null)
                    {
                        ControllerVersionInfo linux = controllerVersionInfo.Where(x => x.IsLinuxSystemInfrastructure).FirstOrDefault();

                        firmwareVersion = this.ConstructFirmwareVersionString((linux != null) ? ((ControllerSoftwareComponentInformation)linux).VersionCanonical : String.Empty, this.versionNumberUpgradableTo,
                            (linux != null && ((ControllerSoftwareComponentInformation)linux).VersionNumberCanonical < this.versionNumberUpgradableTo));
                    }

                    /*
                     * Find our row in the grid, and record more stuff in the columns we are not showing the user.
                     * 
                     * CONSIDER: this is being deprecated, in favor of returning ScannerInfo as our return code, rather than a scanner info string.
                     * 
                     * The benefit to this would be to be able to bridge all of these fields through the event class this is reported from, right now
                     * it is only reporting scannerInfo, which is an earlier gen hack to make that work.
                     * */
                    DataRow drScanner = this.Scanners_Table.Rows.Find(name);
                    ScannerInfo si = drScanner[InfoColumnIndex] as ScannerInfo;
                    if (si != null)
                    {
                        si.ScannerInfoAsString = scannerInfo;
                        si.IsScannerEmulator = isLocalEmulator;

                        // The display name is rewritten before sc is built, so sc.Name already
                        // carries the emulator form.
                        if (isLocalEmulator)
                        {
                            this.SetEmulatorDisplayName(drScanner);
                        }

                        InvalidateScannerRow(drScanner);
                    }

                    ScanControllerInfo sc = new ScanControllerInfo
                    {
                        Name = drScanner[DisplayNameColumnIndex] as string,
                        Model = laserDescription.Model,
                        SerialNo = laserDescription.SN,
                        Message = ls.Message,
                        Power = ls.Power,
                        IPAddress = sdi.m_LaserIpaddress,
                        StatusCode = statusCode,
                        Owner = currentlyLockedBy.Message,
                        FirmwareVersion = firmwareVersion,
                        EmulatedYesOrNo = emulatedYesOrNo,
                        EmulatorVersion = emulatorVersion,
                        HostName = drScanner[HostNameColumnIndex] as string,
                    };

                    /*
                     * if not locked by me, tell the user it's not locked, instead.
                     * this is for local Emulator devices only, to hide our internal workings.
                     */
                    if (isLocalEmulator && !isDeviceCurrentlyLockedByMe)
                    {
                        sc.Owner = "System Not Locked";
                    }

                    FireScanControllerInfo(this, new ScanControllerInfoArgs(sc));
                }
                else
                {
                    FireLogEvent(this, new LogEventArgs("Error getting sync domain handle for " + name + "...", EventsMsgType.Warning));
                    FireLogEvent(this, new LogEventArgs(this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                }
            }
        }

        /// <summary>
        /// This method fires a cell invalidation event so the UI will update without having to rely on a lot of code in the CellFormatting event.
        /// </summary>
        /// <param name="dr">DataRow to evaluate and invalidate.  This should be a row representing a scanner.</param>
        private void InvalidateScannerRow(DataRow dr)
        {
            foreach (DataGridViewRow r in dgvScanners.Rows)
            {
                if ((r.DataBoundItem as DataRowView)?.Row == dr)
                {
                    int rowIndex = r.Index;
                    if (rowIndex >= 0)
                    {
                        dgvScanners.InvalidateRow(rowIndex);
                        break;
                    }
                }
            }
        }


        private void CheckLockState(DataRow dr, string name, CONNECTION_STATUS connectionStatus)
        {
            // Any exception here leaves the row's earlier images in place.
            try
            {
                switch (connectionStatus)
                {
                    // Not locked: the lock button is enabled and the unlock button disabled.
                    case CONNECTION_STATUS.LN_DISCONNECTED:
                        dr["LockButton"] = imgLock;
                        dr["UnlockButton"] = imgUnlockDisable;
                        #region day 2, da dai let
                        // This check applies only to rows that are not locked. An owner message of
                        // exactly "internal use" (ordinal, case-sensitive) marks the device as
                        // held by another and disables its lock button. If the owner query fails,
                        // Message stays empty and nothing changes.
                        if (this.CheckForInternalUse)
                        {
                            // if the device can read with LockState==3 we are "cleared for internal use"
                            // meaning that we are communicating with one of the Factory controllers on port 8001
                            // Such devices are labeled "Factory" and can *only* be locked for "internal use"
                            // So, as far as this tool goes, we treat such ctlrs a GetSyncDomain failures.
                            UInt32 hscanner = 0;
                            ScanPackLib.spk_get_sync_domain(name, ref hscanner);
                            string Message = string.Empty;
                            string match = "internal use";
                            ScanPackLib.MessageBag mbOut;
                            mbOut = new ScanPackLib.MessageBag();
                            UInt32 maxRetLen;
                            maxRetLen = 100; // strlen of "next_ctrl" / "no_peer_ctrls" / "internal peer_ctrls"
                                             // otherwise guess
                            if (ScanPackLib.spk_get_lock_owner(hscanner, ref mbOut, maxRetLen) == 0)
                            {
                                Message = mbOut.Message;
                            }
                            if (0 == String.Compare(match, Message, StringComparison.Ordinal))
                            {
                                dr["LockButton"] = imgLockDisable;
                                dr["StatusImage"] = imgBusyByOther;
                            }
                        }
                        #endregion day 2, da dai let
                        break;
                    // Locked: the lock button is disabled. Only the device we hold gets an enabled
                    // or not-allowed unlock image.
                    case CONNECTION_STATUS.LN_CONNECTED:
                        dr["LockButton"] = imgLockDisable;
                        if (this.DeviceLockedByMe.ToLower() == name.ToLower())
                        {
                            /// if the device we are trying to lock is the one we have locked, and unlocking 
                            /// is not allowed (ie. when we are disconnecting) the unlock button is disabled. 
                            /// For story-557232 this is false, since it is single user/factory.  If this were a 
                            /// broader set of scanners, it would be true, but there are cleanup issues when an
                            /// Emulator instance is multi-user.
                            if (this.unlockAllowed)
                            {
                                dr["UnlockButton"] = imgUnlock;
                            }
                            else
                            {
                                dr["UnlockButton"] = imgUnlockNotAllowed;
                            }
                        }
                        else
                        {
                            dr["UnlockButton"] = imgUnlockDisable;
                        }
                        break;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// callback
        /// </summary>
        /// <param name="state"></param>
        /// <param name="timedOut"></param>
        private void EvrariaLasersDiscoveryMonitorCallback(object state, bool timedOut)
        {
            if (this.IsDisposed)
                return;

            if (this.Disposing)
                return;

            // BeginInvoke needs a window handle, so ticks before the handle exists, and during or
            // after disposal, are skipped.
            if (!this.IsHandleCreated)
                return;

            // Ticks are skipped while a lock attempt is in flight. DeviceLockedByMe already names
            // the device then, but the lock is not yet confirmed, so row images are not
            // recomputed.
            if (this.bConnecting)
                return;

            try
            {
                ScanControllers.TaskInfo ti = (ScanControllers.TaskInfo)state;
                // timedOut false means _stop was signalled, so this registration is removed and no
                // refresh runs for this tick.
                if (!timedOut)
                {
                    if (ti.handle != null)  /// this should not ever be null on a WaitOrTimer event
                    {
                        ti.handle.Unregister(null);
                    }/// EndIf
                }/// EndIf
                if (timedOut)
                {
                    // The refresh is marshalled to the UI thread because it edits the table bound
                    // to the grid. This callback itself runs on a thread-pool thread.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            SPK_RC rc;
                            ScanPackLib.SyncDomainNamesBag DN;
                            DN = new ScanPackLib.SyncDomainNamesBag();
                            uint maxCount = 256;
                            uint count = 0;
                            rc = (SPK_RC)ScanPackLib.spk_get_sync_domain_names(ref DN, maxCount, ref count);
                            if (rc != SPK_RC.OK)
                            {
                                FireLogEvent(this, new LogEventArgs("Getting scanners list error:" + this.ScanPackFailedMessage(rc), EventsMsgType.Warning));
                                return;
                            }

                            DataRow dr;

                            // Only the first count entries of DN.sdn are read, and count is at
                            // most maxCount (256).
                            for (int i = 0; i < count; i++)
                            {
                                string name = DN.sdn[i].name;
                                dr = this.Scanners_Table.Rows.Find(name);
                                if (dr == null)
                                {
                                    dr = this.Scanners_Table.NewRow();
                                    bool islocal = IsLocalComputer(name);
                                    dr[DisplayNameColumnIndex] = islocal ? ConstructLocalEmulatorName(name) : name;
                                    dr[HostNameColumnIndex] = name;
                                    // Status holds the lower-cased enum name, so the comparison
                                    // below lower-cases both sides. Any status other than
                                    // LN_DISCONNECTED is recorded as connected.
                                    dr["Status"] = (DN.sdn[i].ConnectionStatus == (uint)CONNECTION_STATUS.LN_DISCONNECTED) ? CONNECTION_STATUS.LN_DISCONNECTED.ToString().ToLower() : CONNECTION_STATUS.LN_CONNECTED.ToString().ToLower();
                                    // A device that is not locked shows as available. A locked
                                    // device shows as busy when it is the one we hold (compared
                                    // ignoring case), and otherwise as busy by another.
                                    dr["StatusImage"] = (DN.sdn[i].ConnectionStatus == (uint)CONNECTION_STATUS.LN_DISCONNECTED) ? imgAvail : (DN.sdn[i].name.ToLower() == this.DeviceLockedByMe.ToLower()) ? imgBusy : imgBusyByOther;
                                    dr[InfoColumnIndex] = islocal ? new ScannerInfo(true) : new ScannerInfo();
                                    this.Scanners_Table.Rows.Add(dr);

                                    this.CheckLockState(dr, dr[HostNameColumnIndex].ToString(), (CONNECTION_STATUS)DN.sdn[i].ConnectionStatus);

                                    // A reconnect happens only for a new row: the device must have
                                    // dropped out of discovery (its row removed below), come back,
                                    // and reappeared unlocked. The flag makes
                                    // GetSyncDomainAndConnect run InitScanner after locking.
                                    if (name.ToLower() == this.DeviceWasLockedByMe.ToLower() && DN.sdn[i].ConnectionStatus == (uint)CONNECTION_STATUS.LN_DISCONNECTED)
                                    {
                                        this.ReconnectingAfterConnectionLost = true;
                                        // Consume a worker thread from the thread pool rather than creating our own ad-hoc thread.
                                        ThreadPool.QueueUserWorkItem(new WaitCallback(Connect), new ConnectStateObject(name, false));
                                    }
                                }
                                else // row exists so we need to update status only
                                {
                                    string status = (DN.sdn[i].ConnectionStatus == (uint)CONNECTION_STATUS.LN_DISCONNECTED) ? CONNECTION_STATUS.LN_DISCONNECTED.ToString().ToLower() : CONNECTION_STATUS.LN_CONNECTED.ToString().ToLower();
                                    if (dr["Status"].ToString().ToLower() != status)
                                    {
                                        dr["Status"] = status;
                                        dr["StatusImage"] = (DN.sdn[i].ConnectionStatus == (uint)CONNECTION_STATUS.LN_DISCONNECTED) ? imgAvail : (DN.sdn[i].name.ToLower() == this.DeviceLockedByMe.ToLower()) ? imgBusy : imgBusyByOther;
                                        // Our lock was lost while the row stayed listed. Both
                                        // events are built from DeviceLockedByMe before it is
                                        // cleared. The name then moves to DeviceWasLockedByMe, so
                                        // a later reappearance can trigger the reconnect above.
                                        if (this.DeviceLockedByMe.Equals(DN.sdn[i].name) && DN.sdn[i].ConnectionStatus == (uint)CONNECTION_STATUS.LN_DISCONNECTED)
                                        {
                                            FireConnectionStatusChanged(this, new ConnectionStatusChangedArgs(0, false, this.DeviceLockedByMe, ScanControllers.TranslateControllerNameToEmulatorIfControllerIsRunningLocally(this.DeviceLockedByMe))); /// event fired for lost connection.
                                            FireOfflineScannerDetected(this, new OfflineScannerDetectedArgs(dr[HostNameColumnIndex].ToString())); /// event fired for device unlocked.
                                            this.DeviceWasLockedByMe = this.DeviceLockedByMe;
                                            this.DeviceLockedByMe = string.Empty;
                                        }
                                        this.CheckLockState(dr, dr[HostNameColumnIndex].ToString(), (CONNECTION_STATUS)DN.sdn[i].ConnectionStatus);
                                    }
                                }
                            }/// EndFor each Device found through Bonjour
                             // Get all the rows already in the data table...
                            var allEntriesAlreadyInTable = new List<DataRow>();
                            // Rows to drop are collected first, because removing from Rows while
                            // enumerating it throws InvalidOperationException.
                            foreach (DataRow drAlreadyInTable in this.Scanners_Table.Rows)
                            { /// if the device is not in our new list, it is no longer visible/located in our MDSC (Zeroconf / Bonjour)
                                // The lookup scans the whole sdn array rather than only the first
                                // count entries, and it matches names exactly (ordinal,
                                // case-sensitive). When nothing matches, the test relies on the
                                // returned entry having an empty name.
                                if (string.IsNullOrEmpty(DN.sdn.FirstOrDefault(p => p.name == drAlreadyInTable[HostNameColumnIndex].ToString()).name))
                                {/// remove it.  We are monitoring still; the device may reappear in the grid when it is found again and added as a new row.
                                    allEntriesAlreadyInTable.Add(drAlreadyInTable);
                                }
                            }
                            allEntriesAlreadyInTable.ForEach(drNotConnected =>
                            { /// clearing the table, we are locked on a scan controller, but it is not at the most recent Bonjour lookup.  This device is considered disconnected.
                                /// we have to clear this ourselves, because the background monitor clears it if we are selected, and remain selected, which we might not.
                                /// the monitor does not make the demarcation of work in this code, so we break it out.
                                if (this.IsDeviceLockedByMe(drNotConnected[HostNameColumnIndex].ToString()))
                                {/// the device is not found, somebody is locked on a device that disappeared.
                                    FireConnectionStatusChanged(this, new ConnectionStatusChangedArgs());
                                    this.DeviceWasLockedByMe = this.DeviceLockedByMe;
                                    this.DeviceLockedByMe = string.Empty;
                                }
                                FireOfflineScannerDetected(this, new OfflineScannerDetectedArgs(drNotConnected[HostNameColumnIndex].ToString())); /// fire for unlocked device  (to act like it got unlocked.)
                                // Rows.Remove drops the row outright rather than marking it
                                // Deleted, so the check in finally does not see it.
                                this.Scanners_Table.Rows.Remove(drNotConnected); /// the kind of hacky way we handle the rest of this function, we call this function handler when device disappears, too, so we break it up to keep from updating before we should.
                            });
                            allEntriesAlreadyInTable.Clear();
                            if (!string.IsNullOrEmpty(this.scannerNameSelected))
                            {/// we are locked on a device that is still in the grid, so make sure it stays that way.
                                // The selected scanner's row is selected again after the table
                                // edits. The match on host name is exact.
                                var rows = this.dgvScanners.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[HostNameColumnIndex].Value.ToString().Equals(this.scannerNameSelected));
                                if (rows.Count() > 0)
                                {
                                    rows.First().Selected = true;
                                }
                            }
                        }/// END-TRY
                        catch (ObjectDisposedException)
                        {
                            return;
                        }
                        catch (Exception ex)
                        {
                            FireLogEvent(this, new LogEventArgs(string.Format("Error during datasource monitoring: {0}", ex.Message), EventsMsgType.Warning));
                        }
                        finally
                        {
                            // This runs after every refresh, including the early return on a
                            // failed name query. AcceptChanges marks added and modified rows
                            // Unchanged, so the next tick's check sees only that tick's edits. It
                            // is skipped when no row changed.
                            bool changed = false;
                            foreach (DataRow r in this.Scanners_Table.Rows)
                            {
                                if (r.RowState != DataRowState.Unchanged)
                                {
                                    changed = true;
                                    break;
                                }/// EndIf
                            }/// EndFor
                            if (changed)
                            {
                                this.Scanners_Table.AcceptChanges();
                            }/// EndIf
                        } /// END-FINALLY
                    }));
                }
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (ConstraintException)
            {

            }
        }

        private DataTable CreateScannersTable()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(ScanControllers.DisplayNameColumnIndex, typeof(string));
                dt.Columns.Add(ScanControllers.HostNameColumnIndex, typeof(string));
                dt.Columns.Add("Status", typeof(string));
                dt.Columns.Add(ScanControllers.InfoColumnIndex, typeof(ScannerInfo));
                dt.Columns.Add("StatusImage", typeof(byte[]));
                dt.Columns.Add("LockButton", typeof(byte[]));
                dt.Columns.Add("UnlockButton", typeof(byte[]));
                dt.Columns.Add(ScanControllers.scannersTableColumnNameEmulatorWebRequest, typeof(FirmwareUpdateUtilities.WebClientAction));

                // Rows sort on the hidden host-name column ("Name"), not on the displayed
                // "Controller" text, so emulator display names do not change the order.
                dt.DefaultView.Sort = "Name ASC";
                // The host name is the primary key that Rows.Find relies on, and Rows.Add throws
                // ConstraintException for a duplicate key. Key matching follows the table's
                // CaseSensitive setting, which is false by default.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[ScanControllers.HostNameColumnIndex] };
                return dt;
            }
            catch
            {
                return null;
            }
        }


        #region Custom Events

        #region Log Event

        private void FireLogEvent(object source, LogEventArgs e)
        {
            if (this.LogEvent != null)
            {
                this.LogEvent(source, e);
            }
        }

        #endregion Log Event

        #region ConnectionStatusChanged

        private void FireConnectionStatusChanged(object source, ConnectionStatusChangedArgs e)
        {
            // A disconnect clears the cached version and name, so
            // FetchCurrentConnectionInformation returns null until new versions are supplied.
            if (!e.GetConnected())
            {
                this.versionNumberCurrentConnected = null; /// blank 
                this.scannerNameCurrentConnected = string.Empty;
            }

            if (this.ConnectionStatusChanged != null)
            {
                this.ConnectionStatusChanged(source, e);
            }
        }



        #endregion ConnectionStatusChanged

        #region OfflineScannerDetected
        private void FireOfflineScannerDetected(object source, OfflineScannerDetectedArgs e)
        {
            if (this.OfflineScannerDetected != null)
            {
                this.OfflineScannerDetected(source, e);
            }
        }

        #endregion OfflineScannerDetected

        #region ScanControllerInfo
        private void FireScanControllerInfo(object source, ScanControllerInfoArgs e)
        {
            if (this.ScanControllerInfo != null)
            {
                this.ScanControllerInfo(source, e);
            }
        }

        #endregion ScanControllerInfo

        public string ConnectedScannerName => this.DeviceLockedByMe;

        #region JobCommandSend
        private void FireJobCommandSend(object source, DaltaNixnerJobCommandEventArgs e)
        {
            if (this.JobCommandSend != null)
            {
                this.JobCommandSend(source, e);
            }
        }

        #endregion JobCommandSend

        #region StartMonitoringWOLock

        private void FireStartMonitoringWOLock(object source, DaltaNixnerMonitorWOLockEventArgs e)
        {
            if (StartMonitoringWOLock != null)
            {
                StartMonitoringWOLock(source, e);
            }
        }
        #endregion StartMonitoringWOLock



        #endregion Custom Events
        #endregion methods

        #region myCode

        /// <returns>byte format of the icon</returns>
        private byte[] ImageToByteArray(Icon icon)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    icon.Save(ms);
                    return ms.ToArray();
                }
            }
            catch
            {
                return null;
            }
        }



        private void Error(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool UnlockAllowed
        {
            set
            {
                /// This function used to enable/disable unlocking on a per-device basis.  For stories 557232 and on, this 
                /// is no set by user to don't allow unlocking a device, in order to not cause Emulator instance confusion.
                /// When so configured, the unlock button displays the "UnlockNotAllowed" image, else the "UnlockButton" image.
                this.unlockAllowed = value;
                foreach (DataRow r in this.Scanners_Table.Rows)
                {
                    // Only the row of the device we hold gets a new unlock image; the match
                    // ignores case.
                    if (r[HostNameColumnIndex].ToString().ToLower() == this.DeviceLockedByMe.ToLower())
                    {
                        if (value == true)
                        {
                            r["UnlockButton"] = imgUnlock;
                        }
                        else
                        {
                            r["UnlockButton"] = imgUnlockNotAllowed;
                        }
                    }
                }
                this.Scanners_Table.AcceptChanges();
            }
        }

        /// <summary>
        /// Get a sorted dictionary of scanners as delivered from the monitor thread.
        /// </summary>
        /// <value>A sorted dictionary of scanner name (Key) to its status (value.)</value>
        public SortedDictionary<string, string> ScannersList
        {
            get
            {
                SortedDictionary<string, string> ret = new SortedDictionary<string, string>();
                foreach (DataRow r in this.Scanners_Table.Rows)
                {
                    // Keys are host names, which are unique because they form the table's primary
                    // key.
                    ret.Add(r[HostNameColumnIndex].ToString(), r["Status"].ToString());
                }

                return ret;
            }//end-get.
        }//End-ScannersList.


        public bool CheckForInternalUse { get; set; } = false;

        /// <summary>
        /// Event for communications with parent window
        /// </summary>
        public event LogEventHandler LogEvent;
        public event ConnectionStatusChangedHandler ConnectionStatusChanged;
        public event ScanControllerInfoHandler ScanControllerInfo;
        public event OfflineScannerDetectedHandler OfflineScannerDetected;
        public event StartMonitoringWOLockHandler StartMonitoringWOLock;

        /// <summary>
        /// For Job Commands
        /// </summary>
        public event JobCommandSendHandler JobCommandSend;

        /// <summary>
        /// An empty string means nothing is held. ToLower is called on this without a null check,
        /// so it must never be null.
        /// </summary>
        private string DeviceLockedByMe = string.Empty;
        /// <summary>
        /// Name of the device whose lock was lost. The discovery tick uses it to reconnect
        /// automatically.
        /// </summary>
        private string DeviceWasLockedByMe = string.Empty;

        private bool unlockAllowed = true;

        /// <summary>
        /// Target of the job commands and of monitoring without a lock; set by grid clicks.
        /// </summary>
        private string scannerNameSelected = string.Empty;
        private string scannerNameCurrentConnected = string.Empty;

        private AutoResetEvent _stop = new AutoResetEvent(false);

        private object o = new object();

        private string BonjourServiceName = "Bonjour Service";

        #endregion myCode

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgvScanners = new DataGridView();
            this.contextMenuStripScannerCommands = new ContextMenuStrip(this.components);
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItemScannerName = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.jobCommandsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemScannerCommandsStart = new ToolStripMenuItem();
            this.toolStripMenuItemScannerCommandsPause = new ToolStripMenuItem();
            this.toolStripMenuItemScannerCommandsStop = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.monitorWoLockToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScanners)).BeginInit();
            this.contextMenuStripScannerCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvScanners
            // 
            this.dgvScanners.AllowUserToAddRows = false;
            this.dgvScanners.AllowUserToDeleteRows = false;
            this.dgvScanners.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvScanners.BackgroundColor = Color.White;
            this.dgvScanners.BorderStyle = BorderStyle.None;
            this.dgvScanners.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvScanners.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.Maroon;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvScanners.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScanners.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Gold;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvScanners.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvScanners.Dock = DockStyle.Fill;
            this.dgvScanners.Location = new Point(0, 0);
            this.dgvScanners.MultiSelect = false;
            this.dgvScanners.Name = "dgvScanners";
            this.dgvScanners.ReadOnly = true;
            this.dgvScanners.RowHeadersVisible = false;
            this.dgvScanners.RowHeadersWidth = 62;
            this.dgvScanners.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvScanners.Size = new Size(243, 250);
            this.dgvScanners.TabIndex = 2;
            this.dgvScanners.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvScanners_CellFormatting);
            this.dgvScanners.CellStateChanged += new DataGridViewCellStateChangedEventHandler(this.dgvScanners_CellStateChanged);
            this.dgvScanners.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvScanners_DataBindingComplete);
            this.dgvScanners.MouseHover += new EventHandler(this.dgvScanners_MouseHover);
            // 
            // contextMenuStripScannerCommands
            // 
            this.contextMenuStripScannerCommands.ImageScalingSize = new Size(24, 24);
            this.contextMenuStripScannerCommands.Items.AddRange(new ToolStripItem[] {
            this.toolStripSeparator2,
            this.toolStripMenuItemScannerName,
            this.toolStripSeparator5,
            this.jobCommandsToolStripMenuItem,
            this.toolStripMenuItemScannerCommandsStart,
            this.toolStripMenuItemScannerCommandsPause,
            this.toolStripMenuItemScannerCommandsStop,
            this.toolStripSeparator1,
            this.monitorWoLockToolStripMenuItem});
            this.contextMenuStripScannerCommands.Name = "contextMenuStripScannerCommands";
            this.contextMenuStripScannerCommands.Size = new Size(295, 250);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(291, 6);
            // 
            // toolStripMenuItemScannerName
            // 
            this.toolStripMenuItemScannerName.BackColor = Color.Gray;
            this.toolStripMenuItemScannerName.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItemScannerName.ForeColor = Color.White;
            this.toolStripMenuItemScannerName.Name = "toolStripMenuItemScannerName";
            this.toolStripMenuItemScannerName.Size = new Size(294, 38);
            this.toolStripMenuItemScannerName.Text = "Name";
            this.toolStripMenuItemScannerName.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(291, 6);
            // 
            // jobCommandsToolStripMenuItem
            // 
            this.jobCommandsToolStripMenuItem.BackColor = Color.White;
            this.jobCommandsToolStripMenuItem.Enabled = false;
            this.jobCommandsToolStripMenuItem.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.jobCommandsToolStripMenuItem.ForeColor = SystemColors.ControlText;
            this.jobCommandsToolStripMenuItem.Name = "jobCommandsToolStripMenuItem";
            this.jobCommandsToolStripMenuItem.Size = new Size(294, 38);
            this.jobCommandsToolStripMenuItem.Text = "Job Commands";
            // 
            // toolStripMenuItemScannerCommandsStart
            // 
            this.toolStripMenuItemScannerCommandsStart.BackColor = Color.White;
            this.toolStripMenuItemScannerCommandsStart.Name = "toolStripMenuItemScannerCommandsStart";
            this.toolStripMenuItemScannerCommandsStart.Size = new Size(294, 38);
            this.toolStripMenuItemScannerCommandsStart.Text = "Start";
            this.toolStripMenuItemScannerCommandsStart.Click += new EventHandler(this.toolStripMenuItemScannerCommandsStart_Click);
            // 
            // toolStripMenuItemScannerCommandsPause
            // 
            this.toolStripMenuItemScannerCommandsPause.BackColor = Color.White;
            this.toolStripMenuItemScannerCommandsPause.Name = "toolStripMenuItemScannerCommandsPause";
            this.toolStripMenuItemScannerCommandsPause.Size = new Size(294, 38);
            this.toolStripMenuItemScannerCommandsPause.Text = "Pause";
            this.toolStripMenuItemScannerCommandsPause.Click += new EventHandler(this.toolStripMenuItemScannerCommandsPause_Click);
            // 
            // toolStripMenuItemScannerCommandsStop
            // 
            this.toolStripMenuItemScannerCommandsStop.BackColor = Color.White;
            this.toolStripMenuItemScannerCommandsStop.Name = "toolStripMenuItemScannerCommandsStop";
            this.toolStripMenuItemScannerCommandsStop.Size = new Size(294, 38);
            this.toolStripMenuItemScannerCommandsStop.Text = "Stop (Remove Saved Jobs)";
            this.toolStripMenuItemScannerCommandsStop.Click += new EventHandler(this.toolStripMenuItemScannerCommandsStop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(291, 6);
            // 
            // monitorWoLockToolStripMenuItem
            // 
            this.monitorWoLockToolStripMenuItem.BackColor = Color.White;
            this.monitorWoLockToolStripMenuItem.Name = "monitorWoLockToolStripMenuItem";
            this.monitorWoLockToolStripMenuItem.Size = new Size(294, 38);
            this.monitorWoLockToolStripMenuItem.Text = "Monitor w/o Lock";
            this.monitorWoLockToolStripMenuItem.Click += new EventHandler(this.monitorWoLockToolStripMenuItem_Click);
            // 
            // ScanControllers
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvScanners);
            this.Margin = new Padding(2);
            this.Name = "ScanControllers";
            this.Size = new Size(243, 250);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScanners)).EndInit();
            this.contextMenuStripScannerCommands.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
