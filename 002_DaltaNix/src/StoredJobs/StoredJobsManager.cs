/*
 * Lists the jobs stored on the connected scanner, shows the groups of the chosen job, and lets an
 * authorized user upload a new job or delete a stored one. RefreshJobDefContent loads the job
 * definition into the shared dataEntries dictionary, whose integer keys are decoded with the
 * scanner's bit masks for the current interface board by UpdateSelectedJobGroups and
 * ValidateStoredJobsGroupIds. UploadJob runs a chain of checks and dialogs, each able to abort,
 * before starting a stored-jobs dry run and refreshing. DeleteSelectedJob removes a job's files,
 * edits the job definition with a retry loop, and may call itself once to remove a "System
 * Commands" entry that would otherwise be left alone. Load subscribes to welding-state and
 * stored-job status events, and FormClosing unsubscribes both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using ThreeDScanning;

using DaltaNix.ExternalControl;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Localization;
using DaltaNix.Security;

namespace DaltaNix.StoredJobs
{
    public partial class StoredJobsManager : Form
    {
        /// <summary>
        /// Relative widths for the six listViewGroups columns; they sum to 100, so each is a
        /// percentage of the usable width. The count must equal the column count, or
        /// ResizeListViewColumns does nothing.
        /// </summary>
        private static readonly int[] GROUP_COLUMN_WIDTH_WEIGHTS = new int[] { 8, 8, 24, 28, 16, 16 };
        /// <summary>
        /// Relative widths for the seven configuration-detail columns; they sum to 112, so column 0
        /// gets 16/112 of the usable width. The count must match the column count.
        /// </summary>
        private static readonly int[] CONFIGURATION_COLUMN_WIDTH_WEIGHTS = new int[] { 16, 13, 20, 18, 15, 12, 18 };
        /// <summary>
        /// Marker object passed as the sender to DeleteSelectedJob for its own recursive call; it
        /// is recognised by reference comparison, so no UI control can be mistaken for it.
        /// </summary>
        private static readonly object AUTO_DELETE_SYSTEM_COMMANDS = new object();

        /// <summary>
        /// Default interface board.
        /// </summary>
        private const InterfaceBoards DEFAULT_INTERFACEBOARD = InterfaceBoards.Fieldbus;

        /// <summary>
        /// Sentinel value returned by <see cref="GetSystemCommandsIndexConditional"/> when no
        /// "System Commands" entry is present in the jobs list (or when the condition is not met).
        /// </summary>
        private const int SYSTEM_COMMANDS_INDEX_INVALID = -1;

        /// <summary>
        /// Owning main form, used for the scan pack connection, configuration, logging, the jobs
        /// folder and the currently selected job.
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// Entries read from the scanner's job definition, keyed by an encoded integer from which
        /// group id, job id and process control are extracted with bit masks. Several entries can
        /// share one JobName, one per group.
        /// </summary>
        Dictionary<int, JobDefDataEntry> dataEntries = new Dictionary<int, JobDefDataEntry>();
        /// <summary>
        /// Height of the processing row as laid out by the designer, captured at Load so
        /// ShowProcessing(true) can restore it after the row was collapsed to zero.
        /// </summary>
        private float showProcessingHHeight;
        /// <summary>
        /// Read once in the constructor; a permission change while the form is open is not picked
        /// up. It gates the upload button and both delete controls.
        /// </summary>
        private bool isFunctionAuthorizedManageSavedJobs;
        /// <summary>
        /// Free and total scanner disk space in megabytes from the most recent refresh, shown in
        /// the configuration row and handed to the measurement information on upload.
        /// </summary>
        private double availableMb;
        private double totalMb;
        /// <summary>
        /// Interface board used to choose the bit masks; read from the scanner when possible,
        /// otherwise from configuration.
        /// </summary>
        private InterfaceBoards interfaceBoard;

        /// <summary>
        /// Evaluates to null if any link in the chain is null; the Load format then shows an empty
        /// name, and UpdateStoredJobsConfiguration falls back to the connection information.
        /// </summary>
        private string ConnectedScannerName => mainForm?.scanControllersWindow?.scanControllers1?.ConnectedScannerName;

        /// <summary>
        /// Builds the form, applies the Manage_Saved_Jobs permission to the upload and delete
        /// controls and the job list, then switches the UI to the configured language.
        /// </summary>
        public StoredJobsManager(MainForm mainform)
        {
            ResourceLib.RegisterLocalizableForm(this);
            this.mainForm = mainform;

            InitializeComponent();

            isFunctionAuthorizedManageSavedJobs = DaltaNixSecurity.IsFunctionAuthorized(Function.Manage_Saved_Jobs);
            SetButtonEnableStates(isFunctionAuthorizedManageSavedJobs);
            listBoxJobs.IsOperationallyEnabled = isFunctionAuthorizedManageSavedJobs;

            // The CultureInfo constructor throws for an unrecognised culture name, so an invalid
            // language setting makes construction fail.
            ResourceLib.UpdateCulture(new System.Globalization.CultureInfo(mainForm.DaltaNixConfig.Settings.Language), this);
        }

        private void StoredJobs_Load(object sender, EventArgs e)
        {
            // Paired with the unsubscription in StoredJobs_FormClosing; the welding state drives
            // whether the processing row is visible.
            mainForm.scanPack.WeldingStateEvent += ScanPack_WeldingStateEvent;
            // Must run before ShowProcessing(false), which sets this row's height to 0; reading it
            // afterwards would store 0 and the row could never be shown again.
            showProcessingHHeight = tableLayoutPanel2.RowStyles[3].Height;
            ShowProcessing(false);
            GetInterfaceBoard();
            scanControllerContextLabel.Text = string.Format(
                Properties.Resources.ScanControllerContext,
                ConnectedScannerName);
            labelWait.Text = Properties.Resources.PleaseWait;
            ResizeListViewColumns(listViewGroups, GROUP_COLUMN_WIDTH_WEIGHTS);
            ResizeListViewColumns(listViewLastConfigurationDetails, CONFIGURATION_COLUMN_WIDTH_WEIGHTS);
            // Column sizing happens before the first refresh so the lists are laid out to the
            // current width when they fill.
            RefreshJobDefContent();

            // WeldingWindow.StoredJobStatusChanged is accessed through the type, so the form stays
            // referenced by it until FormClosing removes the handler.
            WeldingWindow.StoredJobStatusChanged += WeldingWindow_StoredJobStatusChanged;
        }

        private void GetInterfaceBoard()
        {
            // The helper returns true when it obtained the board from the scan pack; only on false
            // is the configured board used instead.
            if (StoredJobsHelper.GetInterfaceBoard(mainForm.scanPack, out interfaceBoard))
            {
                return;
            }

            interfaceBoard = mainForm.DaltaNixConfig.Settings.InterfaceBoard;
        }

        /// <summary>
        /// Copies the status text pushed by the stored-job status event into labelStatus; UploadJob
        /// raises this event before opening a file.
        /// </summary>
        private void WeldingWindow_StoredJobStatusChanged(string t)
        {
            labelStatus.Text = t;
        }

        private void ScanPack_WeldingStateEvent(object source, WeldingStateEventArgs e)
        {
            // Invoke runs the switch on the form's UI thread and blocks the caller until it
            // finishes. Welding states other than Idle and Busy leave the processing row
            // unchanged.
            this.Invoke(new MethodInvoker(() =>
            {
                switch (e.GetWeldingState())
                {
                    case WeldingState.Idle:
                        ShowProcessing(false);
                        break;
                    case WeldingState.Busy:
                        ShowProcessing(true);
                        break;
                }
            }));
        }

        private void daltaNixButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void StoredJobs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches both handlers subscribed in Load so neither event keeps calling into a
            // closed form.
            mainForm.scanPack.WeldingStateEvent -= ScanPack_WeldingStateEvent;
            WeldingWindow.StoredJobStatusChanged -= WeldingWindow_StoredJobStatusChanged;
        }

        private void uploadButton_Click(object sender, EventArgs e)
        {
            // true makes UploadJob attach the current disk-space figures as measurement
            // information.
            UploadJob(true);
        }

        private void listBoxJobs_SelectedValueChanged(object sender, EventArgs e)
        {
            // Selection changes and plain clicks both rebuild the group list, so clicking the
            // already selected job also redraws its groups.
            UpdateSelectedJobGroups();
        }

        private void listBoxJobs_Click(object sender, EventArgs e)
        {
            UpdateSelectedJobGroups();
        }

        /// <summary>
        /// Refreshes the job-content (groups) list view for the currently selected job,
        /// so that switching jobs does not leave a stale group list behind.
        /// </summary>
        private void UpdateSelectedJobGroups()
        {
            // Delete enablement is updated first so it follows the selection even when the method
            // returns early for an empty selection.
            SetDeleteMenuEnableState();
            listViewGroups.Items.Clear();

            if (listBoxJobs.SelectedItem == null)
            {
                selectedJobNameLabel.Text = string.Empty;
                return;
            }

            string selectedJobName = listBoxJobs.SelectedItem.ToString();
            selectedJobNameLabel.Text = selectedJobName;

            // Scans every entry and keeps those whose JobName equals the selected job name
            // exactly; one row is added per matching entry.
            foreach (int index in dataEntries.Keys)
            {
                if (dataEntries[index].JobName == selectedJobName)
                {
                    string date;
                    string time;
                    GetJobDateAndTime(dataEntries[index].FileName, out date, out time);

                    BitMaskShift maskGroupId;
                    BitMaskShift maskJobId;
                    BitMaskShift maskProcessCtrl;
                    // Masks are looked up per entry for the board chosen in GetInterfaceBoard; all
                    // three fields are decoded from the same encoded word.
                    mainForm.GetScannerMasksAndShifts(interfaceBoard, out maskGroupId, out maskJobId, out maskProcessCtrl);

                    // The key is shifted left by the group-id shift to rebuild the encoded word,
                    // and each mask then extracts its own field. For example, with a shift of 4,
                    // key 3 becomes 48 before masking; the shift happens on int, so high bits can
                    // be lost before the cast to uint.
                    uint encodedValue = (uint)(index << maskGroupId.Shift);
                    uint maskedGroupId = maskGroupId.ApplyMaskThenShift(encodedValue, false);
                    uint maskedJobId = maskJobId.ApplyMaskThenShift(encodedValue, false);
                    uint maskedProcessCtrl = maskProcessCtrl.ApplyMaskThenShift(encodedValue, false);

                    AddGroupItem(
                        maskedGroupId.ToString(),
                        maskedJobId.ToString(),
                        StoredJobsProcessControlHelper.ToDisplayString(maskedProcessCtrl),
                        dataEntries[index].GroupName,
                        date,
                        time);
                }
            }
        }

        /// <summary>
        /// Derives display date and time from the file name, returning empty strings when the name
        /// is null, empty or matches neither supported pattern. It first tries the part before the
        /// first underscore as yyyyMMdd'T'HHmmss.
        /// </summary>
        private static void GetJobDateAndTime(string fileName, out string date, out string time)
        {
            date = string.Empty;
            time = string.Empty;
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);

            // With no underscore the whole name is the only part, so the first attempt sees the
            // entire name and the fallback is skipped.
            string[] fileNameParts = fileNameWithoutExtension.Split('_');

            DateTime parsedDateTime;

            bool parsedSuccessfully = DateTime.TryParseExact(
                fileNameParts[0],
                "yyyyMMdd'T'HHmmss",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out parsedDateTime);

            // Fallback: joins the last two underscore-separated parts and parses them as
            // MMddyyyy_HHmmss; it needs at least two parts.
            if (!parsedSuccessfully && fileNameParts.Length >= 2)
            {
                parsedSuccessfully = DateTime.TryParseExact(
                    fileNameParts[fileNameParts.Length - 2] + "_" + fileNameParts[fileNameParts.Length - 1],
                    "MMddyyyy_HHmmss",
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None,
                    out parsedDateTime);
            }

            if (parsedSuccessfully)
            {
                // "d" gives the current culture's short date and "T" its long time, so the
                // displayed text follows the user's locale.
                date = parsedDateTime.ToString("d", CultureInfo.CurrentCulture);
                time = parsedDateTime.ToString("T", CultureInfo.CurrentCulture);
            }
        }

        private void daltaNixButtonRefresh_Click(object sender, EventArgs e)
        {
            RefreshJobDefContent();
        }

        private void daltaNixButtonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxJobs.SelectedItem == null)
            {
                return;
            }

            // Stored job definitions are named after the job with a ".wjb" extension. Only that
            // file is deleted here, and the list is not refreshed afterwards.
            string jobDefFileName = listBoxJobs.SelectedItem.ToString() + ".wjb";
            mainForm.scanPack.DeleteFile(jobDefFileName);
            mainForm.logsWindow.LogEvent(
                string.Format(Properties.Resources.StoredJobsJobDeleteFromScanner,
                    listBoxJobs.SelectedItem.ToString()),
                EventsMsgType.Info);
        }

        private void daltaNixButtonDownload_Click(object sender, EventArgs e)
        {
            if (listBoxJobs.SelectedItem == null)
            {
                return;
            }

            // The file is copied into the main form's jobs folder, and the log message names both
            // the job and that folder.
            string jobDefFileName = listBoxJobs.SelectedItem.ToString() + ".wjb";

            mainForm.scanPack.CopyFileFromScanner(
                jobDefFileName, mainForm.JobsFolder);
            mainForm.logsWindow.LogEvent(
                string.Format(Properties.Resources.StoredJobsJobDownloadedFromScanner,
                    listBoxJobs.SelectedItem.ToString(),
                    mainForm.JobsFolder),
                EventsMsgType.Info);
        }

        /// <summary>
        /// A right click selects the item under the pointer so the context menu acts on it; a right
        /// click on empty space clears the selection, which then cancels the menu in
        /// listBoxJobsContextMenuStrip_Opening.
        /// </summary>
        private void listBoxJobs_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            int index = listBoxJobs.IndexFromPoint(e.Location);
            if (index != ListBox.NoMatches)
            {
                listBoxJobs.SelectedIndex = index;
                return;
            }

            listBoxJobs.ClearSelected();
        }

        private void listBoxJobsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            SetDeleteMenuEnableState();
            // Cancelling with no selection prevents a menu whose only item would have nothing to
            // delete.
            e.Cancel = listBoxJobs.SelectedItem == null;
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The button and the menu item share DeleteSelectedJob; neither sender is the
            // auto-delete marker, so both take the user-selected path.
            DeleteSelectedJob(sender, e);
        }

        private void deleteSelectedButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedJob(sender, e);
        }

        /// <summary>
        /// Shared by both list views. It paints the header background, draws the caption in the
        /// sender's font (the form's font if the sender is not a ListView), ellipsised when too
        /// wide, and then draws a border.
        /// </summary>
        private void listViewGroups_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (var backBrush = new SolidBrush(SystemColors.Control))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }

            ListView listView = sender as ListView;
            Font headerFont = listView != null ? listView.Font : Font;
            TextRenderer.DrawText(
                e.Graphics,
                e.Header.Text,
                headerFont,
                e.Bounds,
                SystemColors.ControlText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, e.Bounds, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        private void listViewGroups_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Owner drawing is enabled only to customise headers, so rows and cells are left to
            // default drawing.
            e.DrawDefault = true;
        }

        private void listViewGroups_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listViewGroups_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Any row that becomes selected is immediately deselected, so the group list acts as a
            // read-only display.
            if (e.IsSelected)
            {
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// The group list fills the right-hand pane, so splitter moves and container resizes both
        /// re-spread its columns.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ResizeListViewColumns(listViewGroups, GROUP_COLUMN_WIDTH_WEIGHTS);
        }

        private void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            ResizeListViewColumns(listViewGroups, GROUP_COLUMN_WIDTH_WEIGHTS);
        }

        private void listViewGroups_SizeChanged(object sender, EventArgs e)
        {
            ResizeListViewColumns(listViewGroups, GROUP_COLUMN_WIDTH_WEIGHTS);
        }

        private void listViewLastConfigurationDetails_SizeChanged(object sender, EventArgs e)
        {
            ResizeListViewColumns(listViewLastConfigurationDetails, CONFIGURATION_COLUMN_WIDTH_WEIGHTS);
        }

        /// <summary>
        /// Adds one row whose six texts follow the column order of listViewGroups: group id, job
        /// id, process control, group name, date, time.
        /// </summary>
        private void AddGroupItem(
            string groupID,
            string jobID,
            string procCtrl,
            string groupName,
            string date,
            string time)
        {
            ListViewItem item = new ListViewItem(
                new string[]
                {
                    groupID,
                    jobID,
                    procCtrl,
                    groupName,
                    date,
                    time
                });
            listViewGroups.Items.Add(item);
        }

        /// <summary>
        /// Spreads the usable width across the columns by weight, with the last column taking what
        /// remains. Example: a client width of 504 gives 500 usable; weights 8,8,24,28,16,16 give
        /// 40, 40, 120, 140, 80, and the last column gets 500 - 420 = 80.
        /// </summary>
        private void ResizeListViewColumns(ListView listView, int[] weights)
        {
            // Skips null input, empty column sets, and weight arrays whose length differs from the
            // column count.
            if (listView == null || weights == null || listView.Columns.Count == 0 ||
                listView.Columns.Count != weights.Length)
            {
                return;
            }

            int availableWidth = listView.ClientSize.Width - 4;
            if (availableWidth <= 0)
            {
                return;
            }

            int totalWeight = weights.Sum();
            int usedWidth = 0;
            for (int i = 0; i < listView.Columns.Count; i++)
            {
                // Integer division truncates each share, and the last column absorbs that
                // rounding. The 20-pixel minimum can push the total past the usable width when the
                // view is narrow.
                int width = i == listView.Columns.Count - 1
                    ? Math.Max(20, availableWidth - usedWidth)
                    : Math.Max(20, (availableWidth * weights[i]) / totalWeight);
                listView.Columns[i].Width = width;
                usedWidth += width;
            }
        }

        private void ShowProcessing(bool bShow)
        {
            // Collapsing the table row to zero height hides the status, wait label and progress
            // bar without removing them.
            tableLayoutPanel2.RowStyles[3].Height = bShow ? showProcessingHHeight : 0;
        }

        /// <summary>
        /// Reloads disk space, job entries and last-configuration details from the scanner and
        /// rebuilds every list; any previous selection and group list are cleared.
        /// </summary>
        private void RefreshJobDefContent()
        {
            long availableBytes;
            long totalBytes;
            ScannerDiskSpaceHelper.GetAvailableDiskSpaceOfScanner(mainForm.scanPack, out availableBytes, out totalBytes);
            availableMb = ScannerDiskSpaceHelper.BytesToMegaBytes(availableBytes);
            totalMb = ScannerDiskSpaceHelper.BytesToMegaBytes(totalBytes);

            dataEntries.Clear();
            listBoxJobs.Items.Clear();
            listViewGroups.Items.Clear();
            selectedJobNameLabel.Text = string.Empty;
            List<string> lastConfigDetails = new List<string>();

            // LoadJobDef fills both collections passed by reference; dataEntries was cleared just
            // before, so only the scanner's current entries remain.
            mainForm.scanPack.LoadJobDef(ref dataEntries, ref lastConfigDetails);

            List<string> jobs = new List<string>();

            // Collects distinct job names in the order the dictionary enumerates its keys; each
            // name appears once however many groups it has.
            foreach (int index in dataEntries.Keys)
            {
                if (!jobs.Contains(dataEntries[index].JobName))
                {
                    jobs.Add(dataEntries[index].JobName);
                }
            }

            listBoxJobs.Items.AddRange(jobs.ToArray<object>());

            listViewLastConfigurationDetails.Items.Clear();
            // A row is shown if there are any details or positive free space. Missing detail
            // positions become empty cells, and the free space is formatted with at most two
            // decimals, for example 1234.5678 becomes "1234.57".
            if (lastConfigDetails.Count > 0 || availableMb > 0)
            {
                ListViewItem item = new ListViewItem(
                    new string[]
                    {
                        lastConfigDetails.Count > 0 ? lastConfigDetails.ElementAt(0) : string.Empty,
                        lastConfigDetails.Count > 1 ? lastConfigDetails.ElementAt(1) : string.Empty,
                        lastConfigDetails.Count > 2 ? lastConfigDetails.ElementAt(2) : string.Empty,
                        lastConfigDetails.Count > 3 ? lastConfigDetails.ElementAt(3) : string.Empty,
                        lastConfigDetails.Count > 4 ? lastConfigDetails.ElementAt(4) : string.Empty,
                        lastConfigDetails.Count > 5 ? lastConfigDetails.ElementAt(5) : string.Empty,
                        availableMb.ToString("0.##")
                    });
                listViewLastConfigurationDetails.Items.Add(item);
            }
        }

        /// <summary>
        /// Upload enablement depends only on authorization; the delete controls also need a
        /// selection, so they go through SetDeleteMenuEnableState.
        /// </summary>
        private void SetButtonEnableStates(bool isEnabled)
        {
            uploadButton.Enabled = isEnabled;
            SetDeleteMenuEnableState();
        }

        private void SetDeleteMenuEnableState()
        {
            // Both delete controls are enabled only when the user is authorized and a job is
            // selected.
            bool isEnabled = isFunctionAuthorizedManageSavedJobs && listBoxJobs.SelectedItem != null;
            deleteToolStripMenuItem.Enabled = isEnabled;
            deleteSelectedButton.Enabled = isEnabled;
        }

        /// <summary>
        /// Returns true with no selected job. Otherwise the job must have its stored-jobs output
        /// enabled, and on a fieldbus board it must also carry a fieldbus JobId.
        /// </summary>
        private bool PreValidateSelectedJob()
        {
            JobWindow selectedJob = mainForm.SelectedJob;
            if (selectedJob == null)
            {
                return true;
            }

            // Reject the job if the scanner output the job is mapped to is disabled.
            if (!selectedJob.HasStoredJobsOutput())
            {
                return FailPreValidation(Properties.Resources.StoredJobsNoScanpackOutput);
            }

            // A fieldbus-enabled loaded job must carry its JobId for Stored Jobs Control.
            return interfaceBoard != InterfaceBoards.Fieldbus ||
                selectedJob.HasFieldbusJobId() ||
                FailPreValidation(Properties.Resources.StoredJobsNoFieldbusJobId);
        }

        /// <summary>
        /// Logs the message as an error, shows it in a modal error dialog, and always returns false
        /// so callers can return its result directly.
        /// </summary>
        private bool FailPreValidation(string message)
        {
            mainForm.logsWindow.LogEvent(message, EventsMsgType.Error);
            OperatorInputDialog.ShowOperatorInputDialog(
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                message);
            return false;
        }

        /// <summary>
        /// Guard order: enable input, error signal, file choice, opening, group-id range,
        /// pre-validation, configuration dialog, group-id conflicts. Each failure or cancel returns
        /// before the processing row is shown.
        /// </summary>
        private void UploadJob(bool measureSize)
        {
            bool isEnabled;
            ScanPackHelper.SPK_RC scanpackRc;
            ExternalControlDriver.Instance.GetEnableInputState(out isEnabled, out scanpackRc);

            if (!isEnabled)
            {
                OperatorInputDialog.ShowOperatorInputDialog(
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    Properties.Resources.UnableToStartProcessingWithoutEnable);
                return;
            }

            bool isFaulted;
            ExternalControlDriver.Instance.GetErrorSignal(out isFaulted, out scanpackRc);

            if (isFaulted)
            {
                OperatorInputDialog.ShowOperatorInputDialog(
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    Properties.Resources.UnableToStartProcessingWithError);
                return;
            }

            // Resets the dialog for a single .wjb file each time, overriding the multi-select
            // setting from the designer.
            openFileDialogStoredJobs.Filter = "DaltaNix Job File (*.wjb)|*.wjb";
            openFileDialogStoredJobs.FilterIndex = 1;
            openFileDialogStoredJobs.InitialDirectory = mainForm.JobsFolder;
            openFileDialogStoredJobs.FileName = "*.wjb";
            openFileDialogStoredJobs.Multiselect = false;

            if (openFileDialogStoredJobs.ShowDialog() == DialogResult.OK)
            {
                // Raises the stored-job status event synchronously, so labelStatus shows the
                // opening message through WeldingWindow_StoredJobStatusChanged.
                EventHelper.SyncFire(
                    WeldingWindow.storedJobStatusChanged,
                    string.Format(Properties.Resources.OpeningJob,
                    openFileDialogStoredJobs.FileName));

                bool opened = mainForm.OpenFile(openFileDialogStoredJobs.FileName, false, false);

                if (!opened)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        string.Format(Properties.Resources.OpeningJobFailed, openFileDialogStoredJobs.FileName));
                    return;
                }

                string groupIdText;
                if (mainForm.SelectedJob != null && mainForm.SelectedJob.HasOutOfRangeGroupIds(out groupIdText))
                {
                    // The message is formatted with the allowed group-id range 0 to 255 and the
                    // offending ids reported by the job.
                    string outOfRangeMessage = string.Format(
                        Properties.Resources.GroupIdOutOfRangeProcessingBlocked,
                        0,
                        255,
                        groupIdText);

                    mainForm.logsWindow.LogEvent(outOfRangeMessage, EventsMsgType.Error);
                    // Besides logging and the dialog, the out-of-range condition is set as a
                    // fieldbus status flag.
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.GroupIdOutOfRange, state: true);
                    OperatorInputDialog.ShowOperatorInputDialog(
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        outOfRangeMessage);
                    return;
                }

                if (mainForm.SelectedJob != null && !PreValidateSelectedJob())
                {
                    return;
                }

                if (!UpdateStoredJobsConfiguration())
                {
                    return;
                }

                if (!ValidateStoredJobsGroupIds())
                {
                    return;
                }

                // Nothing later in this method hides the row; it is collapsed again when a welding
                // Idle state arrives.
                ShowProcessing(true);

                StoredJobsMeasurementInformation measurementInfo = null;
                if (measureSize)
                {
                    measurementInfo = new StoredJobsMeasurementInformation(
                        availableMb,
                        totalMb);
                }

                StoredJobsOperationContext context = new StoredJobsOperationContext(
                    this,
                    measurementInfo);

                try
                {
                    // Exceptions from the dry run are reported without rethrowing, so the refresh
                    // below still runs and the list reflects whatever reached the scanner.
                    mainForm.SelectedJob.AutoDryRun(
                        storedJobs: true,
                        saveVDFXYZ: false,
                        storedJobsOperationContext: context);
                }
                catch (Exception ex)
                {
                    ProblemReporter.ReportException(ex, false);
                }

                RefreshJobDefContent();
            }
        }

        /// <summary>
        /// Shows the stored-jobs configuration dialog for the selected job. On OK it stores the
        /// result and copies the entire-job group id to RunWholeJobGroupId; a missing job or any
        /// other dialog result returns false.
        /// </summary>
        private bool UpdateStoredJobsConfiguration()
        {
            if (mainForm.SelectedJob == null)
            {
                return false;
            }

            CurrentConnectionInformation connectionInfo = mainForm.FetchCurrentConnectionInformation();
            // The live scanner name from the scan controllers window is preferred; the fetched
            // connection information is used only when that name is null.
            string scannerName = ConnectedScannerName ?? (connectionInfo != null ? connectionInfo.ScannerName : string.Empty);
            StoredJobsConfigurationForm configurationForm = new StoredJobsConfigurationForm(
                mainForm.SelectedJob,
                scannerName,
                mainForm.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode);

            if (configurationForm.ShowDialog(this) == DialogResult.OK)
            {
                mainForm.SelectedJob.StoredJobsConfiguration = configurationForm.Result;
                mainForm.SelectedJob.RunWholeJobGroupId = mainForm.SelectedJob.StoredJobsConfiguration.EntireJobGroupId;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Outside fieldbus mode, rejects group ids already used by other stored jobs. The
        /// requested set holds the entire-job group id and/or each stored-jobs output group id,
        /// depending on the configuration.
        /// </summary>
        private bool ValidateStoredJobsGroupIds()
        {
            if (mainForm.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode)
            {
                return true;
            }

            if (mainForm.SelectedJob == null)
            {
                return true;
            }

            JobWindow selectedJob = mainForm.SelectedJob;
            StoredJobsConfiguration configuration = selectedJob.StoredJobsConfiguration;
            HashSet<uint> requestedGroupIds = new HashSet<uint>();
            if (configuration.EntireJob)
            {
                requestedGroupIds.Add(configuration.EntireJobGroupId);
            }

            if (configuration.IndividualGroups)
            {
                foreach (int groupId in selectedJob.GetStoredJobsOutputGroupIds())
                {
                    requestedGroupIds.Add((uint)groupId);
                }
            }

            BitMaskShift groupIdMaskShift;
            BitMaskShift jobIdMaskShift;
            BitMaskShift processCtrlMaskShift;
            mainForm.GetScannerMasksAndShifts(
                interfaceBoard,
                out groupIdMaskShift,
                out jobIdMaskShift,
                out processCtrlMaskShift);

            // Entries of the same job (name compared case-insensitively) are excluded so
            // re-uploading a job does not conflict with itself. Example: requesting {3, 7} while
            // another job decodes to 7 yields [7].
            List<uint> conflictingGroupIds = dataEntries
                .Where(entry => !string.Equals(entry.Value.JobName, selectedJob.JobName, StringComparison.OrdinalIgnoreCase))
                .Select(entry => DecodeStoredJobsGroupId(entry.Key, groupIdMaskShift))
                .Where(requestedGroupIds.Contains)
                .Distinct()
                .OrderBy(groupId => groupId)
                .ToList();

            if (conflictingGroupIds.Count == 0)
            {
                return true;
            }

            // Conflicts are listed in ascending order without duplicates, for example "4, 9".
            string groupIdList = string.Join(", ", conflictingGroupIds.Select(groupId => groupId.ToString()));
            return FailPreValidation(string.Format(
                Properties.Resources.StoredJobsGroupIdConflict,
                groupIdList));
        }

        /// <summary>
        /// Same decoding as UpdateSelectedJobGroups, limited to the group-id field: shift the key
        /// back into position, then mask and shift the field out.
        /// </summary>
        private static uint DecodeStoredJobsGroupId(int index, BitMaskShift groupIdMaskShift)
        {
            uint encodedValue = (uint)(index << groupIdMaskShift.Shift);
            return groupIdMaskShift.ApplyMaskThenShift(encodedValue, false);
        }

        /// <summary>
        /// Deletes every file of the selected job, or, when called with the auto-delete marker, of
        /// the "System Commands" job, then updates the job definition and support files and
        /// refreshes the list.
        /// </summary>
        private void DeleteSelectedJob(object sender, EventArgs e)
        {
            if (listBoxJobs?.SelectedItem == null)
            {
                return;
            }

            // Kept so the wait label can be restored after the deletion message replaces it.
            string preChangeLabel = labelWait.Text;

            bool isAutoDeleteSystemCommands = sender == AUTO_DELETE_SYSTEM_COMMANDS;
            string deleteJobName;
            if (isAutoDeleteSystemCommands)
            {
                // The auto path takes the name by index rather than from the selection; it returns
                // early unless exactly two jobs are listed and one is "System Commands".
                int sysCommandsIndex = GetSystemCommandsIndexConditional();
                if (sysCommandsIndex != SYSTEM_COMMANDS_INDEX_INVALID)
                {
                    deleteJobName = listBoxJobs.Items[sysCommandsIndex].ToString();
                }
                else
                {
                    return;
                }
            }
            else
            {
                deleteJobName = listBoxJobs.SelectedItem.ToString();
            }

            labelWait.Text = string.Format(Properties.Resources.DeletingVDFsPlWait, deleteJobName);

            ShowProcessing(true);
            // DoEvents lets the label and processing row repaint before the deletes below block
            // the UI thread.
            Application.DoEvents();

            // Delete the files
            foreach (JobDefDataEntry entry in dataEntries.Values.ToList())
            {
                if (deleteJobName == entry.JobName)
                {
                    DeleteFileOnScanner(entry.FileName);
                }
            }

            DialogResult saveJobDefResult = DialogResult.Yes;
            bool deleteStoredJobsSupportFiles = false;
            if (isAutoDeleteSystemCommands == false)
            {
                bool altered = false;
                List<string> choices = new List<string>() { Properties.Resources.Retry, Properties.Resources.Delete };
                // Repeats the job-definition edit while the dialog returns Yes, deleting the local
                // job-definition directory after each failure. A No result ends the loop and leads
                // to JobDef.xml being deleted below.
                do
                {
                    altered = false;
                    string localDir;
                    if (StoredJobsHelper.RemoveJobFromJobDef(
                        deleteJobName,
                        mainForm.scanPack,
                        mainForm.VectorDumpFolder,
                        out localDir,
                        out deleteStoredJobsSupportFiles) == false)
                    {
                        bool altFlag;
                        saveJobDefResult = OperatorInputDialog.ShowOperatorInputDialog(false,
                            choices,
                            MessageBoxIcon.Error,
                            Properties.Resources.JobDefModificationFailed,
                            out altFlag);
                        altered = (saveJobDefResult == DialogResult.Yes);
                        mainForm.scanPack.DeleteLocalJobDefDirectory(localDir);
                    }
                }
                while (altered != false);
            }

            // JobDef.xml is deleted when the user gave up on editing it, and always on the
            // auto-delete path.
            if (saveJobDefResult == DialogResult.No ||
                isAutoDeleteSystemCommands != false)
            {
                DeleteFileOnScanner("JobDef.xml");
            }

            // Support files are removed on the auto path, or when removing the job from the job
            // definition reported that they are no longer needed.
            if ((isAutoDeleteSystemCommands != false) ||
                (deleteStoredJobsSupportFiles != false))
            {
                DeleteStoredJobsSupportFiles();
            }


            // The list still holds its items from before the deletion, because the refresh comes
            // later. Two items with one of them "System Commands", which was not the job just
            // deleted, means only that entry would remain, so it is deleted too.
            if ((listBoxJobs.Items.Count == 2) &&
                (isAutoDeleteSystemCommands == false) &&
                (deleteJobName != Properties.Resources.SystemCommands) &&
                (GetSystemCommandsIndexConditional() != SYSTEM_COMMANDS_INDEX_INVALID))
            {
                // This runs before the selection is cleared below, because the recursive call
                // returns at once when nothing is selected.
                DeleteSelectedJob(AUTO_DELETE_SYSTEM_COMMANDS, EventArgs.Empty);
            }

            labelStatus.Text = string.Format(Properties.Resources.DeleteVDFComplete, deleteJobName);
            Application.DoEvents();

            // Remove from the UI.
            listBoxJobs.SelectedItem = null;
            // Rebuilds the list from the scanner, so the deleted job and its groups disappear from
            // both lists.
            RefreshJobDefContent();

            // Blocks the UI thread for two seconds so the completion message stays on screen
            // before the processing row is hidden.
            Thread.Sleep(2000);

            labelWait.Text = preChangeLabel;
            ShowProcessing(false);
        }

        /// <summary>
        /// Returns the index of the "System Commands" entry in the job list, or
        /// <see cref="SYSTEM_COMMANDS_INDEX_INVALID"/> when the list does not contain exactly
        /// two entries or no entry matching "System Commands" was found.
        /// </summary>
        private int GetSystemCommandsIndexConditional()
        {
            if (listBoxJobs.Items.Count != 2)
            {
                return SYSTEM_COMMANDS_INDEX_INVALID;
            }

            for (int i = 0; i < listBoxJobs.Items.Count; i++)
            {
                // Compared against the localized resource string, so the match depends on the
                // current UI language.
                if (listBoxJobs.Items[i].ToString().Equals(Properties.Resources.SystemCommands))
                {
                    return i;
                }
            }

            return SYSTEM_COMMANDS_INDEX_INVALID;
        }

        /// <summary>
        /// Shows which file is being deleted and pumps messages so the label repaints before the
        /// blocking delete on the scanner.
        /// </summary>
        private void DeleteFileOnScanner(string fileName)
        {
            labelStatus.Text = Properties.Resources.Deleting + " " + fileName;
            Application.DoEvents();
            mainForm.scanPack.DeleteFile(fileName);
        }

        private void DeleteStoredJobsSupportFiles()
        {
            // Removes the init file, the reset and invalid-command feedback files, and the
            // fieldbus status file; only the file name of the status path is used on the scanner.
            DeleteFileOnScanner(StoredJobsHelper.INIT_FILE_NAME);
            DeleteFileOnScanner(StoredJobsHelper.RESET_FEEDBACK_FILE_NAME);
            DeleteFileOnScanner(StoredJobsHelper.INVALID_COMMAND_FEEDBACK_FILE_NAME);
            DeleteFileOnScanner(
                Path.GetFileName(ExternalControl.FieldbusFileIO.FIELDBUS_STATUSES_FILE_PATH));
        }

        private void measureConfigurationButton_Click(object sender, EventArgs e)
        {
            // Same path as the upload button, including attaching disk-space measurement
            // information.
            UploadJob(true);
        }
    }
}
