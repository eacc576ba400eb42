/*
 * Applies and persists the UI language, and sets which robot menu items are enabled for the
 * selected job's type. It loads and saves the per-user dock layout and the security role map,
 * loads the main settings XML and the tables kept outside it, and runs the startup sequence when
 * the form is first shown. Most methods read or write the shared daltaNixConfig settings,
 * SelectedJob and DaltaNixSecurity.Configuration. MainForm_Shown fixes the startup order: security
 * map first, then authorization and login, then the optional job from the arguments, then the TCP
 * server, external control and fieldbus hooks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Xml;

using devDept.Geometry;

using ThreeDScanning;
using DigitalRune.Windows.Docking;

using FirmwareUpdateUtilities.Interfaces;


using DaltaNix.ExternalControl;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Security;
using DaltaNix.Shapes;

using SCEmuConfig.Interfaces;
using FirmwareUpdate.ViewModels;
using DaltaNix.Devices.Robot;
using System.Globalization;

namespace DaltaNix
{
    public partial class MainForm : Form, FirmwareUpdateUtilities.Interfaces.ILoggingWindow, IScanControllers, FirmwareUpdateUtilities.Interfaces.ILoggingWindowsConfigurationSet,
        IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// A non-empty language is stored, saved and applied after closing windows. A null or empty
        /// argument only re-applies the stored language to menus and components without saving. An
        /// unrecognized culture name makes the CultureInfo constructor throw
        /// CultureNotFoundException.
        /// </summary>
        public void SetCulture(string language)
        {
            if (!string.IsNullOrEmpty(language))
            {
                // Windows are closed before the new language is written and saved with
                // SaveConfiguration.
                CloseAll();

                daltaNixConfig.Settings.Language = language;
                SaveConfiguration();
            }

            // Every language item is cleared first, so at most one ends up checked; a stored code
            // matching no case below leaves all eight unchecked.
            englishToolStripMenuItem.Checked = false;
            russianToolStripMenuItem.Checked = false;
            chineseToolStripMenuItem.Checked = false;
            japaneseToolStripMenuItem.Checked = false;
            portugueseToolStripMenuItem.Checked = false;
            spanishToolStripMenuItem.Checked = false;
            koreanToolStripMenuItem.Checked = false;
            germanToolStripMenuItem.Checked = false;

            switch (daltaNixConfig.Settings.Language)
            {
                case "en-US":
                    englishToolStripMenuItem.Checked = true;
                    break;
                case "ru":
                    russianToolStripMenuItem.Checked = true;
                    break;
                case "zh":
                    chineseToolStripMenuItem.Checked = true;
                    break;
                case "ja":
                    japaneseToolStripMenuItem.Checked = true;
                    break;
                case "pt":
                    portugueseToolStripMenuItem.Checked = true;
                    break;
                case "es":
                    spanishToolStripMenuItem.Checked = true;
                    break;
                case "ko":
                    koreanToolStripMenuItem.Checked = true;
                    break;
                case "de":
                    germanToolStripMenuItem.Checked = true;
                    break;
            }
            // The one CultureInfo built here is handed to the graphics library, the firmware
            // upgrade manager and the scan controllers window, so all of them follow the same UI
            // culture.
            DaltaNix.Helpers.AppCulture.UICulture = new CultureInfo(daltaNixConfig.Settings.Language);

            IpgMarkingGraphicsLibrary.IPGCommon.Localization.AppCulture.UICulture = Helpers.AppCulture.UICulture;

            FirmwareUpgradeManager.Instance.LocalizeText(Helpers.AppCulture.UICulture);
            // The form, an ILoggingWindow, is registered again as the firmware manager's logging
            // target after its text is localized.
            FirmwareUpgradeManager.Instance.SetLoggingForm(this);

            scanControllersWindow.SetCulture(Helpers.AppCulture.UICulture);
            // Rebuilds the weld shape toolbar buttons and Tools menu entries so their display
            // names pick up the new culture.
            updateToolMenuItems();
            DaltaNixSecurity.NotifyUserChanged();
            SetStatusAreaVersion();

            dataWindow.OpenCloseNudgeWindow(false);

            if (!string.IsNullOrEmpty(language))
            {
                // The switch flips Normal and Maximized and the last assignment restores the saved
                // state, so the form goes through a resize and layout pass after the text changes;
                // a minimized form is only given its own state back.
                System.Windows.Forms.FormWindowState windowState = WindowState;
                switch (windowState)
                {
                    case System.Windows.Forms.FormWindowState.Normal:
                        WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        break;
                    case System.Windows.Forms.FormWindowState.Maximized:
                        WindowState = System.Windows.Forms.FormWindowState.Normal;
                        break;
                }
                WindowState = windowState;
            }
        }

        /// <summary>
        /// Job-level VDF generation applies to Default and OnTheFly jobs; PointAndShoot, any other
        /// type or no selected job give false.
        /// </summary>
        public bool IsGenerateJobVDF()
        {
            if (SelectedJob == null)
            {
                return false;
            }
            bool result = false;
            switch (SelectedJob.JobType)
            {
                case JobType.Default:
                    result = true;
                    break;
                case JobType.OnTheFly:
                    result = true;
                    break;
                case JobType.PointAndShoot:
                    result = false;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The counterpart for group VDFs: Default and PointAndShoot give true, OnTheFly and any
        /// other type give false, so only Default jobs generate both kinds.
        /// </summary>
        public bool IsGenerateGroupVDFs()
        {
            if (SelectedJob == null)
            {
                return false;
            }
            bool result = false;
            switch (SelectedJob.JobType)
            {
                case JobType.Default:
                    result = true;
                    break;
                case JobType.OnTheFly:
                    result = false;
                    break;
                case JobType.PointAndShoot:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// For example, "Part1" becomes JobsFolder\Part1.wjb; the extension is appended even if
        /// jobName already ends in ".wjb".
        /// </summary>
        internal string BuildJobFileName(string jobName)
        {
            return Path.Combine(JobsFolder, jobName + ".wjb");
        }

        #region Robot Menu Item Enabling

        /// <summary>
        /// With no selected job, the menus are set as for a Default job.
        /// </summary>
        internal void SetRobotMenuItemsState()
        {
            if (SelectedJob == null)
            {
                SetRobotMenuItemsState(JobType.Default);
            }
            else
            {
                SetRobotMenuItemsState(SelectedJob.JobType);
            }
        }

        /// <summary>
        /// Active robot tracking is logged and toggled off before the menus change. A job type not
        /// listed in the switch leaves the menu state as it was, and CheckForAnyTrajectory runs for
        /// every type.
        /// </summary>
        internal void SetRobotMenuItemsState(JobType jobType)
        {
            if (bRobotTracking)
            {
                EventHelper.SyncFire(LogEventMessage, Properties.Resources.JobTypeChangedStoppingRobotTracking, EventsMsgType.Info);
                ToggleRobotTracking();
            }
            switch (jobType)
            {
                case JobType.Default:
                    EnableDefaultJobRobotMenuItems();
                    break;
                case JobType.PointAndShoot:
                    EnableSimulatedTrajectoryMenuItems();
                    break;
                case JobType.OnTheFly:
                    EnableOnTheFlyRobotMenuItems();
                    break;
            }
            CheckForAnyTrajectory();
        }

        /// <summary>
        /// An empty tag list makes every robot menu item, including the two top-level entries, be
        /// passed as not enabled.
        /// </summary>
        private void EnableDefaultJobRobotMenuItems()
        {
            EnableRobotMenuTags(new List<object>());
        }

        /// <summary>
        /// Tag lists are additive. For example, with no robot type selected and a controller
        /// connected, only the always-enabled and controller-connected tags are enabled; both
        /// conditions are needed for the setup list.
        /// </summary>
        private void EnableOnTheFlyRobotMenuItems()
        {
            bool robotTypeSelected = DaltaNixConfig.RobotSettings.Robot != RobotType.None;
            List<object> tagsToEnable = new List<object>(ROBOT_MENU_ON_THE_FLY_ALWAYS_ENABLED_ITEMS);
            if (ScanControllerConnected)
            {
                tagsToEnable.AddRange(ROBOT_MENU_ON_THE_FLY_CONTROLLER_CONNECTED_ENABLED_ITEMS);
            }
            if (robotTypeSelected)
            {
                tagsToEnable.AddRange(ROBOT_MENU_ON_THE_FLY_ROBOT_TYPE_SELECTED_ENABLED_ITEMS);
            }
            if (robotTypeSelected && ScanControllerConnected)
            {
                tagsToEnable.AddRange(ROBOT_MENU_ON_THE_FLY_ROBOT_AND_CONTROLLER_SETUP_ENABLED_ITEMS);
            }
            EnableRobotMenuTags(tagsToEnable);
        }

        private void EnableSimulatedTrajectoryMenuItems()
        {
            EnableRobotMenuTags(ROBOT_MENU_POINT_AND_SHOOT_ENABLED_ITEMS);
        }

        /// <summary>
        /// The same tag list is applied to the toolbar drop-down and to the main menu entry, so
        /// both robot menus stay in step.
        /// </summary>
        private void EnableRobotMenuTags(List<Object> tagsToEnable)
        {
            SetEnableToolStripItem(toolStripDropDownButtonRobot, tagsToEnable);
            SetEnableToolStripItem(robotToolStripMenuItem, tagsToEnable);
        }

        /// <summary>
        /// Each item is enabled only if its own Tag is in the list, and the walk recurses through
        /// every drop-down level. A parent whose tag is missing is disabled even when its children
        /// are marked enabled. The result goes through DaltaNixSecurity1.SetCanEnable rather than
        /// being written to Enabled directly.
        /// </summary>
        private void SetEnableToolStripItem(ToolStripItem toolStripItem, List<Object> tagsToEnable)
        {
            bool enableItem = tagsToEnable.Contains(toolStripItem.Tag);
            DaltaNixSecurity1.SetCanEnable(toolStripItem, enableItem);
            if (toolStripItem is ToolStripDropDownItem dropdown)
            {
                foreach (ToolStripItem item in dropdown.DropDownItems)
                {
                    SetEnableToolStripItem(item, tagsToEnable);
                }
            }
        }
        #endregion Robot Menu Item Enabling


        #region DockPanel

        /// <summary>
        /// The layout file sits under the accessible folder in Users\&lt;Windows user name&gt;, so
        /// each Windows account keeps its own docking arrangement.
        /// </summary>
        private void LoadDockPanelLayout()
        {
            // Place Docked Windows on Form, unless previous layout was saved
            string helperDataFolder = Path.Combine(GetAccessibleFolder(), "Users", Environment.UserName);
            string filePath = Path.Combine(helperDataFolder, "DockPanel.config");
            bool layoutLoaded = false;

            // A file that fails to load shows a warning and leaves layoutLoaded false, so a
            // corrupt layout falls back to the default arrangement instead of stopping startup.
            if (File.Exists(filePath))
            {
                try
                {
                    // deserializeDockContent is the callback that maps each persisted content
                    // entry back to a window instance of this form.
                    dockPanel.LoadFromXml(filePath, deserializeDockContent);
                    layoutLoaded = true;
                }
                catch
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, Properties.Resources.LayoutCorrupted);
                }
            }

            if (!layoutLoaded) // Default layout
            {
                // In the default arrangement each Show(pane, …) docks relative to a pane that must
                // already exist, so the order matters. For example, scan controllers take the left
                // 30% of the logs pane, and laser status then takes the right half of the scan
                // controllers pane.
                jobExplorer.Show(dockPanel, DockState.DockLeftAutoHide);
                dataWindow.Show(dockPanel, DockState.DockRight);
                logsWindow.Show(dockPanel, DockState.DockBottom);
                scanControllersWindow.Show(logsWindow.Pane, DockPaneAlignment.Left, 0.30);
                laserStatusWindow.Show(scanControllersWindow.Pane, DockPaneAlignment.Right, 0.50);
                cameraWindow.Show(logsWindow.Pane, DockPaneAlignment.Right, 0.50);
                systemStatusWindow.Show(dataWindow.Pane, DockPaneAlignment.Right, 0.50);
                tcplogsWindow.Show(cameraWindow.Pane, DockPaneAlignment.Left, 0.50);
            }
            // Layout is resumed after windows are placed, whichever path was taken.
            dockPanel.ResumeLayout(true, true);
        }

        /// <summary>
        /// With saving on, only the primary instance creates the folder and writes both the main
        /// and system status layouts. With saving off, both files are deleted so the next
        /// LoadDockPanelLayout uses the default. The status file is deleted only when the main file
        /// exists.
        /// </summary>
        private void SaveDockPanelLayout()
        {
            string helperDataFolder = Path.Combine(GetAccessibleFolder(), "Users", Environment.UserName);
            string dockPanelConfigFilePath = Path.Combine(helperDataFolder, "DockPanel.config");
            string sysStatusDockPanelConfigFilePath = Path.Combine(helperDataFolder, "SystemStatusDockPanel.config");
            if (m_bSaveLayout)
            {
                if (PrimaryInstance == true)
                {
                    Directory.CreateDirectory(helperDataFolder);
                    dockPanel.SaveAsXml(dockPanelConfigFilePath);
                    systemStatusWindow.SaveLayout(sysStatusDockPanelConfigFilePath); // ADRS-2053
                }
            }
            else // This is mainly for admins to reset the file to default
            {
                if (File.Exists(dockPanelConfigFilePath))
                {
                    File.Delete(dockPanelConfigFilePath);
                    File.Delete(sysStatusDockPanelConfigFilePath); // ADRS-2053
                }
            }
        }

        #endregion DockPanel

        public void UpdateComponents()
        {
            DaltaNixSecurity1.UpdateComponents();
        }

        /// <summary>
        /// Existing entries are removed by Name before being re-added, so calling this again, as
        /// SetCulture does, rebuilds items with new text instead of adding a second copy.
        /// </summary>
        private void updateToolMenuItems()
        {
            foreach (WeldShapesBase weldShape in weldShapes)
            {
                toolsToolStripMenuItem.DropDownItems.RemoveByKey(weldShape.Name);
                toolStripMain.Items.RemoveByKey(weldShape.Name);
            }
            foreach (WeldShapesBase weldShape in weldShapes)
            {
                // Toolbar buttons show only the icon; the tooltip carries the display name, the
                // shortcut as text from KeysConverter, and the multi-create hint. Tag holds the
                // shape for the click handler.
                var tab = new ToolStripButton(weldShape.DisplayName,
                                              weldShape.IconImage,
                                              Toolstripbutton_Click)
                {
                    Name = weldShape.Name
                };
                tab.ImageTransparentColor = Color.White;
                tab.ImageScaling = ToolStripItemImageScaling.None;
                tab.DisplayStyle = ToolStripItemDisplayStyle.Image;
                tab.Margin = new Padding(5, 1, 0, 2);
                tab.Tag = weldShape;
                KeysConverter kc = new KeysConverter();
                tab.ToolTipText = weldShape.DisplayName + "\t" + kc.ConvertToString(weldShape.ShortcutKeys) + "\n" + Properties.Resources.MultiCreateHint;
                toolStripMain.Items.Add(tab);

                var functionGroup = new List<Function>();
                functionGroup.Add(Function.Edit_Job);
                // Each toolbar button is tied to the Edit_Job function, so security settings
                // control whether it can be used.
                DaltaNixSecurity1.SetFunctionGroup(tab, functionGroup.ToArray());
                weldShapesButtons.Add(tab);

                var menu = new ToolStripMenuItem(weldShape.DisplayName,
                                                 weldShape.IconImage,
                                                 Toolstripmenu_Click)
                {
                    Name = weldShape.Name
                };
                menu.ImageTransparentColor = Color.White;
                menu.Tag = weldShape;
                menu.ToolTipText = weldShape.DisplayName + "\n" + Properties.Resources.MultiCreateHint;
                // Only the menu item binds ShortcutKeys; the toolbar button shows the shortcut in
                // its tooltip, so each key combination is bound once.
                menu.ShortcutKeys = weldShape.ShortcutKeys;

                toolsToolStripMenuItem.DropDownItems.Add(menu);
                weldShapesMenus.Add(menu);

                // AESYS-1350 Add check for menu item auth
                var menuFunctionGroup = new List<Function>();
                menuFunctionGroup.Add(Function.Edit_Job);
                DaltaNixSecurity1.SetFunctionGroup(menu, menuFunctionGroup.ToArray());
            }

        }

        /// <summary>
        /// Raises parkedAtEvent through EventHelper.SyncFire with the given location.
        /// </summary>
        public void FireParkedAtEvent(Point3D location)
        {
            EventHelper.SyncFire(parkedAtEvent, location);
        }

        #region WFC

        private void CameraScanCancelButton_Click(object sender, EventArgs e)
        {
            // Cancels the job's camera scan view if a job is selected; the done handling runs
            // either way.
            SelectedJob?.ScanCameraViewCancel();
            ScanCameraViewDone();
        }

        private void FindingFocusForPointsCancelButton_Click(object sender, EventArgs e)
        {
            FindingFocusForPointsDone();
        }
        
        private void Wfc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets the selected job's stop flag when that window closes.
            SelectedJob.StopScanCameraView = true;
        }

        #endregion WFC

        #region Security

        /// <summary>
        /// Returns true only when an entry was added; a null map or a function already present
        /// returns false and changes nothing.
        /// </summary>
        private bool ConditionallyAdd(Dictionary<Function, UserRole> config, Function function)
        {
            bool result = false;

            if (config != null && !config.ContainsKey(function))
            {
                result = true;
                // Function.None gets role 0 so it never requires a role, while every other missing
                // function is locked to the highest role, Engineer.
                config.Add(function, function == Function.None ? 0 : UserRole.Engineer);
            }
            return result;
        }

        /// <summary>
        /// Reads the role map from XML, repairs it, publishes it as DaltaNixSecurity.Configuration
        /// and rewrites the file when repairs were made. It returns false only for unexpected
        /// exceptions, and MainForm_Shown then falls back to Operator defaults.
        /// </summary>
        public bool LoadSecurityConfiguration()
        {
            var serialDictionary = new SerializableDictionary<Function, UserRole>();
            bool init = false;
            try
            {
                var dictionary = new Dictionary<Function, UserRole>();
                var settings = new XmlReaderSettings() { CloseInput = true };
                using (XmlReader inReader = XmlReader.Create(Path.Combine(GetAccessibleFolder(), SECURITY_CONFIGURATION_FILENAME), settings))
                {
                    try
                    {
                        serialDictionary.ReadXml(inReader);
                    }
                    catch (InvalidOperationException e)
                    {
                        // Malformed content is logged and processing continues with whatever keys
                        // the serializable dictionary holds.
                        LogMsg(DaltaNix.Properties.Resources.SecuritySettingsFileIsMalformed, EventsMsgType.Error);
                    }
                    foreach (Function f in serialDictionary.Keys)
                        dictionary.Add(f, serialDictionary[f]);
                    // A None entry with a nonzero role is dropped so the loop below adds it back
                    // at 0. For example, None=Engineer in the file is replaced by None=0, init
                    // becomes true and the file is rewritten.
                    if (dictionary.ContainsKey(Function.None) && dictionary[Function.None] != 0)
                    {
                        dictionary.Remove(Function.None);
                    }
                    // Every enum value missing from the file is added, so new functions appear in
                    // the saved file; new non-None entries default to Engineer only.
                    foreach (Function function in Enum.GetValues(typeof(Function)))
                    {
                        // The |= makes init true if any single function had to be added.
                        init |= ConditionallyAdd(dictionary, function);
                    }
                }
                DaltaNixSecurity.Configuration = dictionary;
                if (init) // This means the configuration file was corrupt, had missing functions, or had a deprecated design
                    SaveSecurityConfiguration();
            }
            catch (FileNotFoundException e)
            {
                // A missing file is created from the configuration already in
                // DaltaNixSecurity.Configuration, since this call did not get as far as replacing
                // it.
                SaveSecurityConfiguration();
                return true;
            }
            catch (XmlException e)
            {
                // This means the configuration file was corrupt or had a deprecated design
                SaveSecurityConfiguration();
                return true;
            }
            catch (Exception e)
            {
                ProblemReporter.ReportException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A user-initiated close is cancelled when Software_Exit is not authorized; other close
        /// reasons are not blocked by this check. Cancel is checked again after base.OnFormClosing,
        /// because handlers there may cancel, so the Eyeshot translator and the logger shut down
        /// only when the form really closes.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = e.Cancel || (!DaltaNixSecurity.IsFunctionAuthorized(Function.Software_Exit) && e.CloseReason == CloseReason.UserClosing);
            if (!e.Cancel)
            {
                base.OnFormClosing(e);
                if (!e.Cancel)
                {
                    devDept.Eyeshot.Translators.ReadAutodesk.OnApplicationExit(this, e);
                    Logger.Close();
                }
            }
        }

        /// <summary>
        /// Only the primary instance writes the file. Entries are copied into a
        /// SerializableDictionary and written as an indented fragment with no XML declaration. A
        /// non-primary instance logs an error and still returns true.
        /// </summary>
        public bool SaveSecurityConfiguration()
        {
            if (PrimaryInstance)
            {
                var serialDictionary = new SerializableDictionary<Function, UserRole>();
                try
                {
                    var settings = new XmlWriterSettings() { Indent = true, ConformanceLevel = ConformanceLevel.Fragment, OmitXmlDeclaration = true };
                    using (XmlWriter outWriter = XmlWriter.Create(Path.Combine(GetAccessibleFolder(), SECURITY_CONFIGURATION_FILENAME), settings))
                    {
                        foreach (Function f in DaltaNixSecurity.Configuration.Keys)
                            serialDictionary.Add(f, DaltaNixSecurity.Configuration[f]);
                        serialDictionary.WriteXml(outWriter);
                    }
                }
                catch (Exception e)
                {
                    ProblemReporter.ReportException(e);
                    return false;
                }
            }
            else
            {
                LogMsg("Unable to save the security configuration because this is not a primary instance.", EventsMsgType.Error);
            }
            return true;
        }

        #endregion Security

        #region Configuration

        /// <summary>
        /// Reads the main settings XML into daltaNixConfig and copies selected flags into Globals
        /// and the log line limits. Any exception returns false and is reported only when postError
        /// is true. Values applied before the exception stay in place.
        /// </summary>
        public bool LoadConfiguration(bool postError = true)
        {
            try
            {
                var settings = new XmlReaderSettings() { CloseInput = true };
                using (XmlReader inReader = XmlReader.Create(Path.Combine(GetAccessibleFolder(), DaltaNixConfigurationFileName), settings))
                {
                    daltaNixConfig.ReadXml(inReader);
                    // The IP address is overwritten right after reading, so the value stored in
                    // the file is not used here.
                    daltaNixConfig.Settings.IPAddress = "0.0.0.0";
                    Globals.EnableAMB = daltaNixConfig.Settings.EnableAMBLaser;
                    Globals.MonitorEnable = daltaNixConfig.Settings.MonitorEnable;
                    Globals.FieldbusEnable = DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode;
                    Globals.EnableProcessingWindowAnimations = daltaNixConfig.Settings.EnableProcessingWindowAnimations;
                    Globals.EnableEngineeringUnits = daltaNixConfig.Settings.EnableEngineeringUnits;
                    LOG_MAX_LINES = daltaNixConfig.Settings.LogLinesMax;
                    LOG_TRIM_LINES = daltaNixConfig.Settings.LogLinesTrim;
                }
            }
            catch (Exception e)
            {
                if (postError)
                {
                    ProblemReporter.ReportException(e);
                }
                return false;
            }
            return true;
        }

        private void LoadFieldbusTables()
        {
            DaltaNixConfig.FieldbusControlOptions.FbStatusCodeConfiguration = FieldbusFileIO.ReadFieldbusStatusesXml();
        }

        internal void LoadJobIdLookupTable()
        {
            // ReadJobLookupTableXml returns the valid entries and lists rejected lines through the
            // out parameter.
            DaltaNixConfig.JobIdLookupTable.JidLookup = JobIdLookupTableHelper.ReadJobLookupTableXml(out List<String> invalidJidLines);
            if (invalidJidLines.Count > 0)
            {
                // Warning: Invalid line found
                string warningMsg = Properties.Resources.InvalidJobLookupTableJidsWarning
                                    + Environment.NewLine
                                    + string.Join(Environment.NewLine, invalidJidLines);
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, warningMsg);
            }
        }

        /// <summary>
        /// Loads data that does not come from the main settings XML: the job ID table first, then
        /// the fieldbus tables and actions.
        /// </summary>
        internal void LoadNonSerializedOptions()
        {
            LoadJobIdLookupTable();
            LoadNonSerializedFieldbusOptions();
        }

        internal void LoadNonSerializedFieldbusOptions()
        {
            LoadFieldbusTables();
            // The status bits are published to ScannerPolling and the point-and-shoot actions are
            // built only after LoadFieldbusTables, since both read FbStatusCodeConfiguration.
            EventHelper.SyncFire(ScannerPolling.updateFieldbusStatusBits, DaltaNixConfig.FieldbusControlOptions.FbStatusCodeConfiguration.GetStatusBitsAsDictionary());
            BuildFieldbusPointAndShootActions();
        }

        #endregion Configuration

        #region Main TCP Server Setup

        private void MainForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // If the security map cannot be loaded, a default map for the Operator role is
                // used so authorization checks below have a configuration.
                if (!LoadSecurityConfiguration())
                {
                    DaltaNixSecurity.Configuration = DaltaNixSecurity.GetDefaultedSecurityConfiguration(UserRole.Operator);
                }
                AccessControl.GetCurThreadAuthorization();
                // A blank job window serves as the document while login runs. It is marked clean
                // and set to skip authorization when closing, so the Close call further down
                // neither asks to save nor is blocked.
                JobWindow newJobWindow = new JobWindow(this ,false);
                newJobWindow.FormClosed += NewJob_FormClosed;
                newJobWindow.Activated += NewJob_Activated;
                newJobWindow.Show(dockPanel, DockState.Document);
                newJobWindow.CreateNewFile(); // If user(operator) on login fails load on blank document
                newJobWindow.JobIsDirty = false;
                newJobWindow.IgnoreIsFunctionAuthorizedWhenClosing = true;
                JobWindow.ResetDefaultJobCount();
                DaltaNixSecurity.NotifyUserChanged();
                if (!Utils.IsBypassedSecurity() && !AccessControl.HaveUsersBeenDefined())
                {
                    // Without a security bypass, startup cannot continue when no users have been
                    // defined.
                    ShowUsersUndefinedDialogAndExit();
                }
                if (Utils.IsBypassedSecurity())
                {
                    // With security bypassed, authorization levels are reset and permissions
                    // pushed to the scan controllers without a login dialog.
                    AccessControl.ResetAuthorizationLevels(true);
                    DaltaNixSecurity.NotifyUserChanged();
                    UpdateScanControllerPermissions();
                }
                else if (!AccessControl.HasAuthorizationLevel(UserRole.Operator))
                {
                    ShowLoginDialog(true);
                }
                else
                {
                    // The identity "DOMAIN\name" gives "name", and a name without a backslash is
                    // used whole. A mismatch with LastConnectedUser forces a login dialog; a match
                    // just refreshes the identity.
                    string[] nameFields = AccessControl.CurIdentity.Name.Split(new char[] { '\\' });
                    if (daltaNixConfig.Settings.LastConnectedUser != nameFields[nameFields.Length > 1 ? 1 : 0])
                    {
                        ShowLoginDialog(true);
                    }
                    else
                    {
                        UpdateIdentity();
                    }
                }


                // Everything below is skipped when the form is terminating from the steps above.
                if (isTerminateingWithExtremePrejudice == false)
                {

                    // Once this window opens, the Scan Controller List should have been generated and the Tools that need it will be updated.
                    scanControllersWindow.scanControllers1.SecurityInformationInitialized();

                    newJobWindow.Close();
                    dataWindow.OpenCloseNudgeWindow(false);

                    bool enableCloseMenuItem = exitToolStripMenuItem.Enabled;
                    if (!IsDisposed)
                    {
                        // The title bar close box is enabled or grayed through Win32
                        // EnableMenuItem to match the Exit menu item.
                        uint flag = (uint)(enableCloseMenuItem ? MenuFlags.MF_ENABLED : MenuFlags.MF_GRAYED);
                        DLLImports.EnableMenuItem(DLLImports.GetSystemMenu(Handle, false), SC_CLOSE, flag);
                    }

                    CheckEnableParkAt();

                    if (!string.IsNullOrEmpty(jobNameArg))
                    {
                        // ".wjb" is appended only when the argument does not already contain it
                        // anywhere in the string.
                        if (!(jobNameArg.Contains(".wjb")))
                        {
                            jobNameArg += ".wjb";
                        }
                        OpenFile(jobNameArg, autoStartArg);
                    }

                    if (SelectedJob != null && !Globals.ScanCameraViewInProgress)
                    {
                        // Auto-start welding runs only when a job is open and no camera scan view
                        // is in progress.
                        if (autoStartArg == true)
                        {
                            SelectedJob.DoWelding(false, false, false, false);
                        }
                    }

                    SetStatusAreaVersion();

                    // The TCP server is set up here by the primary instance or when ports were
                    // overridden. After setup, the original ports are written back into the
                    // settings.
                    if (PrimaryInstance || portOverride) // If not overriding port will be set by job explorer when switching jobs
                    {
                        TCPServerSetup(true, true);

                        if (portOverride)
                        {
                            daltaNixConfig.Settings.Port = originalPortBeforeOverride;
                            daltaNixConfig.Settings.ActionsPort = originalActionPortBeforeOverride;
                        }
                    }

                    ExternalControlDriver.Instance.Init(this);
                    tcpCommandInterpreter = new TCPCommandInterpreter(this);

                    if (daltaNixConfig.Settings.TCPReadyMessage == true && PrimaryInstance)
                    {
                        tcpServer.TrySendReadyMessage();
                    }

                    RemoteModeLockWindow.GetInstance().Init(this);

                    FieldbusHelper.Init(this, false);

                    JobIdLookupTableHelper.Instance.ValidateJidLookupTable(JobsFolder);

                    ExternalControl.Fieldbus.FieldbusControl.FieldbusDaltaNixCommand.Instance.LockDaltaNixEvent += FieldbusDaltaNixCommand_LockDaltaNixEvent;
                    ExternalControl.Fieldbus.FieldbusControl.FieldbusDaltaNixCommand.Instance.UnlockDaltaNixEvent += FieldbusDaltaNixCommand_UnlockDaltaNixEvent;
                    ExternalControl.Fieldbus.FieldbusControl.FieldbusProcessController.Instance.AddJobToRemoteDialog += FieldbusProcessController_AddJobToRemoteDialog;
                    ExternalControl.Fieldbus.FieldbusControl.FieldbusDaltaNixCommand.Instance.SetLDDRecordingEvent += FieldbusProcessController_SetLDDRecordingEvent;

                    // A background thread sets CheckForInternalUse on the scan controllers after
                    // five seconds. Being a background thread, it does not keep the process alive
                    // if the app exits first.
                    new System.Threading.Thread(() =>
                    {
                        System.Threading.Thread.Sleep(5000);
                        scanControllersWindow.scanControllers1.CheckForInternalUse = true;
                    })
                    { Name = "delayCheckInternalUse Thread", IsBackground = true }.Start();
                }
            }
            catch (Exception ex)
            {
                // If closing and this handle crashes just let it go.
                if (IsHandleCreated && !isTerminateingWithExtremePrejudice) // Was getting crashes from spam clicking with catch ex on the window opener
                {
                    ProblemReporter.ReportException(ex);
                }
            }
        }

        #endregion
    }

}
