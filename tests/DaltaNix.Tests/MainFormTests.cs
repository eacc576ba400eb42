/*
 * Drives the main window the way the program start and a user would, through menus, toolbars,
 * option dialogs, keys and remote calls, and checks what those actions do to the configuration
 * files, the connected scan controller, open jobs and other windows. The constructor writes the
 * registry bypass value only when it is missing, and Dispose removes only a value this instance
 * wrote. Each test opens the window with Start and closes it in a finally block. Between steps,
 * Pump lets queued window messages run before anything is asserted. A dialog that blocks the
 * calling click is handled by a WhenShown timer, armed before the click, while Controls and All
 * flatten the control and menu trees so items can be found by name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DaltaNix.Helpers;
using ScanPackHelper;
using Microsoft.Win32;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>
    /// The main window started as Program starts it. Windows accounts are not here, so the program's
    /// own security bypass setting (HKLM\SOFTWARE\ZALMETO\&lt;product&gt; BypassSecurity = 1, kept by Mono
    /// in its registry folder; the product is the running program's, here the test host's) is set for
    /// these tests when it is not set already, and taken away after.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Path relative to HKEY_LOCAL_MACHINE. The constructor prefixes it with the hive name for
        /// Registry.SetValue, while Dispose opens it as a subkey of Registry.LocalMachine, so both
        /// calls reach the same key.
        /// </summary>
        private static readonly string BypassKey = @"SOFTWARE\ZALMETO\" + Application.ProductName;
        /// <summary>
        /// True only when the constructor wrote the value. xUnit creates a new instance for each
        /// test, so the value is set and removed around every test, and a value that existed before
        /// is never deleted.
        /// </summary>
        private readonly bool bypassSetHere;

        public MainFormTests()
        {
            if (!Utils.IsBypassedSecurity())
            {
                // Registry.SetValue creates the key if it is missing and stores the int as a
                // DWORD.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + BypassKey, "BypassSecurity", 1);
                bypassSetHere = true;
            }
        }

        public void Dispose()
        {
            // OpenSubKey is opened writable because DeleteValue needs it. The null check covers a
            // key that has gone, and passing false keeps DeleteValue from throwing when the value
            // is already absent.
            if (bypassSetHere)
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BypassKey, true))
                    key?.DeleteValue("BypassSecurity", false);
        }

        /// <summary>
        /// Runs the message loop in 20 ms slices for about the given time. The default 300 gives
        /// 300 / 20 = 15 rounds of DoEvents plus a sleep, and any value under 20 gives none.
        /// </summary>
        private static void Pump(int milliseconds = 300)
        {
            for (int i = 0; i < milliseconds / 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>As Program.Main: the splash, then the main window without arguments (or with the ports given), primary instance.</summary>
        internal static MainForm Start(int port = -1, int actionsPort = -1)
        {
            // The splash comes first, as in Program.Main. The first test expects
            // Splasher.FormHandle to be null once the main window has shown and the loop has been
            // pumped.
            Splasher.Show();
            // The second argument is the same "bypassconnect" that the Program.Main test passes on
            // the command line. The ports default to -1 for the start without ports.
            var mainForm = new MainForm("", "bypassconnect", false, false, OperationType.NotSet, true, port, actionsPort, false);
            mainForm.Show();
            // Lets the handlers queued by Show run before the caller looks at the window.
            Pump();
            return mainForm;
        }

        // Mono's Items.Find does not look into drop-down items, so the menus are walked here.
        internal static ToolStripMenuItem Menu(MainForm mainForm, string name) =>
            All(mainForm.MainMenuStrip.Items).Single(i => i.Name == name);

        /// <summary>
        /// Walks depth first and yields each item before its drop-down children. Only
        /// ToolStripMenuItem entries are kept, so separators and other item types, along with
        /// anything under them, are skipped. Because Menu calls Single on this sequence, a name
        /// must occur exactly once in the whole tree.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<ToolStripMenuItem> All(ToolStripItemCollection items) =>
            items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(All(i.DropDownItems)));

        [Fact]
        public void Start_ShowsTheMenusAndClosesCleanly()
        {
            // Close runs in the finally block even when an assertion fails, so a failing test
            // still leaves no window open for the next one.
            MainForm mainForm = Start();
            try
            {
                Assert.True(mainForm.Visible);
                Assert.NotNull(mainForm.MainMenuStrip);
                Assert.True(Menu(mainForm, "fileToolStripMenuItem").DropDownItems.Count > 0);
                Assert.True(Menu(mainForm, "viewToolStripMenuItem").DropDownItems.Count > 0);
                Assert.True(Menu(mainForm, "helpToolStripMenuItem").DropDownItems.Count > 0);
                Assert.Null(Splasher.FormHandle);
            }
            finally
            {
                mainForm.Close();
                Pump();
            }
            // Closing a form shown without a dialog disposes it, so IsDisposed here shows the
            // close was not cancelled.
            Assert.True(mainForm.IsDisposed);
        }

        [Fact]
        public void Start_TheMainWindowTakesTheMouseOnceTheRightsEnableIt()
        {
            // Mono routes the mouse by its X window's enabled state (XplatUI), which Enabled does not always reach.
            MethodInfo windowEnabled = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsEnabled", BindingFlags.NonPublic | BindingFlags.Static);
            // Stays null if the window never becomes enabled, and xUnit's Assert.True fails on
            // null.
            bool? takesTheMouse = null;
            // The timer is created on this thread, so its ticks run inside the message loop of the
            // Program.Main call below.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // SingleOrDefault returns null while the window does not exist yet, and that tick
                // just waits for the next one.
                MainForm mainForm = Application.OpenForms.OfType<MainForm>().SingleOrDefault();
                if (mainForm == null || !mainForm.Enabled) return;
                // Disposed before acting, so a later tick cannot read the state or close the
                // window a second time.
                timer.Dispose();
                takesTheMouse = (bool)windowEnabled.Invoke(null, new object[] { mainForm.Handle });
                mainForm.Close();
            };
            timer.Start();
            // Blocks until Program.Main returns. That return depends on the tick above closing the
            // main window.
            typeof(MainForm).Assembly.GetType("DaltaNix.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "-scanner", "bypassconnect" } });
            Assert.True(takesTheMouse);
        }

        [Fact]
        public void RecentFilesMenu_OpensTheSavedJob()
        {
            // A fresh GUID name keeps this file apart from other runs, and the finally block
            // deletes it.
            string file = Path.Combine(Path.GetTempPath(), "MainFormTests_" + Guid.NewGuid().ToString("N") + ".wjb");
            MainForm mainForm = Start();
            try
            {
                mainForm.CreateNewFile();
                mainForm.SelectedJob.CreateNewGroup();
                mainForm.SelectedJob.SaveFile(file);
                // Saving a copy leaves the untitled job dirty; it is closed without the save question.
                mainForm.SelectedJob.JobIsDirty = false;
                // Without the dirty flag cleared, CloseAll would show the save question, and
                // nothing here answers it.
                mainForm.CloseAll();
                // Opening puts the file on top of the recent files; it is closed and opened again from that menu.
                Assert.True(mainForm.OpenFile(file));
                mainForm.CloseAll();
                Pump();
                // Checks the job really closed, so the menu click below has to open the file
                // rather than select a window already open.
                Assert.Null(mainForm.OpenJobs.FirstOrDefault(j => j.JobNameWithPath == file));

                // Recent entries show the full path as their text. First throws if the file is not
                // listed.
                ToolStripItem recent = Menu(mainForm, "recentFilesToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == file);
                recent.PerformClick();
                Pump();

                Assert.Equal(file, mainForm.SelectedJob.JobNameWithPath);
                Assert.Single(mainForm.SelectedJob.JobTreeView.Nodes[0].Nodes);
            }
            finally
            {
                mainForm.CloseAll();
                mainForm.Close();
                Pump();
                File.Delete(file);
            }
        }

        [Fact]
        public void OptionsWindow_OkSavesTheSettingAndCancelTakesBackTheEdit()
        {
            MainForm mainForm = Start();
            try
            {
                // The value differs from the stored one by 1.25, so finding it after the reload
                // shows it was written.
                float saved = mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault + 1.25f;
                using (var options = new OptionsWindow(mainForm))
                {
                    // The grid edits the live settings; OK saves them to the configuration file.
                    options.Shown += (s, e) => { mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault = saved; ((Button)options.AcceptButton).PerformClick(); };
                    Assert.Equal(DialogResult.OK, options.ShowDialog());
                }
                // Reads the configuration file again with LoadConfiguration(false), replacing the
                // in-memory settings, so the equality below comes from the file.
                Assert.True(mainForm.LoadConfiguration(false));
                Assert.Equal(saved, mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault);

                using (var options = new OptionsWindow(mainForm))
                {
                    // Edits the live setting to saved + 5 and then cancels.
                    options.Shown += (s, e) => { mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault = saved + 5; ((Button)options.CancelButton).PerformClick(); };
                    Assert.Equal(DialogResult.Cancel, options.ShowDialog());
                }
                // Checked without a reload, so the cancel must have put the in-memory value back
                // to the saved one.
                Assert.Equal(saved, mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault);
            }
            finally
            {
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void OptionsWindow_PlcTypeChosenMakesThePlcThatThePlcMenuConnects()
        {
            MainForm mainForm = Start();
            try
            {
                using (var options = new OptionsWindow(mainForm))
                {
                    // The PLC type is changed inside the dialog and OK is clicked, the same path a
                    // user's edit takes.
                    options.Shown += (s, e) => { mainForm.DaltaNixConfig.PLCSettings.PLCType1 = DaltaNix.Devices.PLC.PLCType.Siemens; ((Button)options.AcceptButton).PerformClick(); };
                    options.ShowDialog();
                }
                // Choosing a PLC type makes the PLC menu available.
                Assert.True(Menu(mainForm, "pLCToolStripMenuItem").Available);
                // A saved PLC comes back with its own settings, not as a new one of its type.
                mainForm.DaltaNixConfig.PLCSettings.PLC1.Slot = 3;
                // Saving and then reloading checks that slot 3 comes back on the same PLC, as the
                // comment above says.
                mainForm.SaveConfiguration();
                Assert.True(mainForm.LoadConfiguration(false));
                Assert.Equal(3, mainForm.DaltaNixConfig.PLCSettings.PLC1.Slot);

                string answer = null;
                // Armed before the click, because the failed connect shows an OperatorInputDialog
                // modally and PerformClick does not return until it closes. The handler reads the
                // message and closes the dialog.
                WhenShown<OperatorInputDialog>(dialog => { answer = Controls(dialog).Single(c => c.Name == "labelMessage").Text; dialog.Close(); });
                Menu(mainForm, "connectToolStripMenuItemPLCView").PerformClick();
                // The expected text includes slot 3, which shows the reloaded PLC settings are the
                // ones the connect uses.
                Assert.Equal("No S7 PLC (S71200) answers at 127.0.0.1, rack 0, slot 3.", answer);
            }
            finally
            {
                // Closing saves the settings, without a PLC for the next start.
                mainForm.DaltaNixConfig.PLCSettings.PLCType1 = DaltaNix.Devices.PLC.PLCType.None;
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void OptionsWindow_RobotSectionOpensAndTheIpAddressSetThereIsSaved()
        {
            MainForm mainForm = Start();
            // Read before the try, so the finally block can put the user's address back.
            string address = mainForm.DaltaNixConfig.RobotSettings.IPAddress;
            try
            {
                GridItem robot = null;
                using (var options = new OptionsWindow(mainForm))
                {
                    options.Shown += (s, e) =>
                    {
                        // Climbs from the selected grid item to the root, because the grid only
                        // gives its current selection.
                        GridItem root = Controls(options).OfType<PropertyGrid>().First().SelectedGridItem;
                        while (root.Parent != null) root = root.Parent;
                        // RobotSettings is looked for two levels below the root, among the
                        // children of the root's children. Single throws if it is missing or
                        // appears twice.
                        robot = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).Single(i => i.PropertyDescriptor?.Name == "RobotSettings");
                        robot.GridItems.Cast<GridItem>().FirstOrDefault(i => i.PropertyDescriptor?.Name == "IPAddress")?.PropertyDescriptor.SetValue(robot.Value, "127.0.0.2");
                        ((Button)options.AcceptButton).PerformClick();
                    };
                    options.ShowDialog();
                }
                // Checks that the robot section can be expanded in the grid.
                Assert.True(robot.Expandable);
                Assert.True(mainForm.LoadConfiguration(false));
                Assert.Equal("127.0.0.2", mainForm.DaltaNixConfig.RobotSettings.IPAddress);
            }
            finally
            {
                // Set back before Close, which saves the settings according to the comment in the
                // PLC test.
                mainForm.DaltaNixConfig.RobotSettings.IPAddress = address;
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void OptionsWindow_AdapterRotationSetThereReachesTheScannerAndReadsBackAfterReconnect()
        {
            MainForm mainForm = Start();
            // The scan controllers control of the main window, used here to connect and
            // disconnect.
            var scanners = mainForm.scanControllersWindow.scanControllers1;
            try
            {
                Assert.True(scanners.Connect(ScanPackLib.ControllerName, true));
                // Pump(1000) runs 50 rounds of the loop, giving the connect's follow-up work time
                // to finish.
                Pump(1000);
                // Checks the transform has an X scale of 1 after the connect and before any edit.
                Assert.Equal(1, mainForm.DaltaNixConfig.AdapterTransform.Scale.X);
                using (var options = new OptionsWindow(mainForm))
                {
                    options.Shown += (s, e) => { mainForm.DaltaNixConfig.AdapterTransform.Rotation = 12.5f; ((Button)options.AcceptButton).PerformClick(); };
                    options.ShowDialog();
                }
                // The connect reads the adapter transform from the scanner over the saved one.
                scanners.Disconnect(ScanPackLib.ControllerName);
                // Reconnecting reads the transform from the scanner again. A rotation of 12.5 here
                // shows the OK pushed it to the scanner.
                Assert.True(scanners.Connect(ScanPackLib.ControllerName, true));
                Pump(1000);
                // Compared to 4 decimal places, because the value goes through a float and the
                // scanner.
                Assert.Equal(12.5, mainForm.DaltaNixConfig.AdapterTransform.Rotation, 4);
            }
            finally
            {
                // A new default transform is written to the scanner, so the next connect in this
                // host does not read back 12.5.
                mainForm.DaltaNixConfig.AdapterTransform = new DaltaNixConfig.AdapterTransformClass();
                mainForm.SetAdapterXformToScanner();
                scanners.Disconnect(ScanPackLib.ControllerName);
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void OptionsWindow_JobIdChosenOnItsPageIsFoundAfterTheSettingsAreReadAgainAndRowsOnlyPassedThroughStayEmpty()
        {
            MainForm mainForm = Start();
            string job = "JobIdPage" + Guid.NewGuid().ToString("N");
            // Saved in JobsFolder so the job's name can be chosen in the lookup page's job list.
            // The GUID keeps the name from matching any existing entry.
            string file = Path.Combine(mainForm.JobsFolder, job + ".wjb");
            try
            {
                mainForm.CreateNewFile();
                mainForm.SelectedJob.SaveFile(file);
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                using (var options = new OptionsWindow(mainForm))
                {
                    // On the job-id page the job is picked in the list for id 9 (as Mono's list does on a click), Down
                    // pressed after the choice and twice more (rows 10, 11 and 12 only passed through), and OK pressed.
                    options.Shown += (s, e) =>
                    {
                        var page = Controls(options).OfType<Helpers.UIControls.FieldbusControls.FieldbusJidLookupTable>().Single();
                        // The page has to be the selected tab before its grid handles editing.
                        Controls(options).OfType<TabControl>().Single().SelectedTab = (TabPage)page.Parent;
                        DataGridView grid = Controls(page).OfType<DataGridView>().Single();
                        // Row 9, column 1 is the job cell for id 9. The cast on the next line
                        // needs the cell to be in edit mode once it becomes current.
                        grid.CurrentCell = grid.Rows[9].Cells[1];
                        var editor = (ComboBox)grid.EditingControl;
                        // The name is the one the options page lists for the saved job, so setting
                        // SelectedItem picks it.
                        editor.SelectedItem = job;
                        // OnSelectionChangeCommitted is protected, so it is called through
                        // reflection to raise SelectionChangeCommitted the way a user's pick
                        // would.
                        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(editor, new object[] { EventArgs.Empty });
                        for (int i = 0; i < 3; i++)
                            Press(grid, Keys.Down);
                        ((Button)options.AcceptButton).PerformClick();
                    };
                    // The Shown handler has already pressed OK, so ShowDialog returns at once with
                    // its result.
                    Assert.Equal(DialogResult.OK, options.ShowDialog());
                }
                // The in-memory table is cleared so that the id found below can only come from the
                // reloaded configuration and table.
                mainForm.DaltaNixConfig.JobIdLookupTable.JidLookup.Clear();
                Assert.True(mainForm.LoadConfiguration(false));
                mainForm.LoadJobIdLookupTable();
                Assert.True(JobIdLookupTableHelper.Instance.GetJID(job, out uint jid));
                Assert.Equal(9u, jid);
                // Exactly one key, 9, maps to the job in the XML. The rows the Down keys passed
                // through must not have picked up the job.
                Assert.Equal(new[] { 9u }, JobIdLookupTableHelper.ReadJobLookupTableXml(out _).Where(p => p.Value == job).Select(p => p.Key));
            }
            finally
            {
                // Removes the entry and rewrites the XML, so the table on disk does not keep the
                // test job.
                mainForm.DaltaNixConfig.JobIdLookupTable.JidLookup.Remove(9);
                JobIdLookupTableHelper.Instance.WriteJobLookupTableXml();
                mainForm.Close();
                Pump();
                File.Delete(file);
            }
        }

        [Fact]
        public void CommandLinePorts_ServeTheSessionButASettingsSaveKeepsTheConfiguredPorts()
        {
            // Two ports that RemoteControlTests.FreePort reports as free, passed to Start as the
            // command-line ports.
            int port = RemoteControlTests.FreePort(), actionsPort = RemoteControlTests.FreePort();
            MainForm mainForm = Start(port, actionsPort);
            try
            {
                // The TcpClient constructor throws if nothing listens on the port, so this line
                // alone shows the session serves on it.
                new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
                Assert.True(mainForm.SaveConfiguration());
                Assert.True(mainForm.LoadConfiguration(false));
                // Saving while the command-line ports are in effect must keep the configured ports
                // in the file, as the reload shows.
                Assert.NotEqual(port, mainForm.DaltaNixConfig.Settings.Port);
                Assert.NotEqual(actionsPort, mainForm.DaltaNixConfig.Settings.ActionsPort);
            }
            finally
            {
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void SaveQuestionOnClose_HasNoExtraInfoButton()
        {
            MainForm mainForm = Start();
            try
            {
                // A new job with a circle added is dirty, so closing it shows the save question.
                Menu(mainForm, "newToolStripMenuItem").PerformClick();
                Menu(mainForm, "Circle").PerformClick();
                string[] shown = null;
                WhenShown<OperatorInputDialog>(dialog =>
                {
                    shown = Controls(dialog).OfType<Button>().Where(b => b.Visible).Select(b => b.Text).ToArray();
                    // No closes the job without saving, so the finally block meets no further
                    // question.
                    Controls(dialog).OfType<Button>().Single(b => b.Text == "No").PerformClick();
                });
                Menu(mainForm, "closeToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Cancel", "Yes", "No" }, shown);
            }
            finally
            {
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void CancelOnTheSaveQuestionWhenTheMainWindowCloses_KeepsTheStationServing()
        {
            int port = RemoteControlTests.FreePort();
            MainForm mainForm = Start(port);
            JobWindow job = null;
            try
            {
                Menu(mainForm, "newToolStripMenuItem").PerformClick();
                Menu(mainForm, "Circle").PerformClick();
                job = mainForm.SelectedJob;
                // Cancel is pressed on the save question that the main window's close raises.
                WhenShown<OperatorInputDialog>(dialog => Controls(dialog).OfType<Button>().Single(b => b.Text == "Cancel").PerformClick());
                mainForm.Close();
                Pump();
                // The window is not disposed, so the close was stopped by the Cancel.
                Assert.False(mainForm.IsDisposed);
                // The TcpClient constructor throws if nothing listens, so this shows the station
                // still serves on the port after the cancelled close.
                new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
                Assert.Contains(job, mainForm.OpenJobs);
            }
            finally
            {
                // Clearing the dirty flag lets the final Close go through without a question,
                // since no WhenShown timer is armed then.
                if (job != null) job.JobIsDirty = false;
                mainForm.Close();
                Pump();
            }
        }

        // A modal dialog runs its own message loop; this timer hands the dialog to the action once it shows.
        private static void WhenShown<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a hidden or already closed dialog of the same
                // type is passed over.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Disposed before the action runs, so each call handles one dialog, even if the
                // action opens another one of the same type.
                timer.Dispose();
                action(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Lists every descendant depth first, each parent before its children, without the control
        /// passed in.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Control> Controls(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));

        [Fact]
        public void ViewWindows_OpenFromTheMenuAndTheMainWindowStillCloses()
        {
            MainForm mainForm = Start();
            // A connected scanner is needed for the status, controller and diagnostic windows to
            // have something to show.
            Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
            Pump(1000);
            var items = new[] { "logsToolStripMenuItem", "dataToolStripMenuItem", "jobsToolStripMenuItem", "scanControllersToolStripMenuItem",
                "laserStatusToolStripMenuItem", "tCPLogsToolStripMenuItem", "systemStatusToolStripMenuItem", "fieldbusDiagnosticWindowToolStripMenuItem" };
            // Each menu item is clicked and the loop pumped, so each window opens before the next
            // click.
            foreach (string name in items)
            {
                Menu(mainForm, name).PerformClick();
                Pump();
            }
            Assert.False(mainForm.IsDisposed);
            Assert.True(mainForm.scanControllersWindow.Visible && mainForm.systemStatusWindow.Visible && mainForm.logsWindow.Visible);
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is FieldbusDiagnosticWindow && f.Visible);
            // The pollers of the still connected scanner go on firing into the closed windows.
            object fault = null;
            // Captures an unhandled exception from a poller firing after its window has closed.
            UnhandledExceptionEventHandler onFault = (s, e) => fault = e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += onFault;
            mainForm.Close();
            // Gives the pollers two seconds, 100 rounds of the loop, to fire into the closed
            // windows while the handler listens.
            Pump(2000);
            AppDomain.CurrentDomain.UnhandledException -= onFault;
            // Fieldbus diagnostic windows still open after the main window closed are closed here,
            // so they do not carry over to the next test.
            Application.OpenForms.OfType<FieldbusDiagnosticWindow>().ToList().ForEach(f => f.Close());
            // The next start would ask to connect the scanner again.
            mainForm.DaltaNixConfig.Settings.LastConnectedScanController = "";
            mainForm.SaveConfiguration();
            // The pollers stop with the scanner, before the next test of this host starts its main window.
            mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
            Pump();
            // Checked after the disconnect and pump, so the main window's close went through.
            Assert.True(mainForm.IsDisposed);
            Assert.Null(fault);
        }

        [Fact]
        public void LogsPaneSave_WritesTheLogFileOnADataFolderWithoutLogsFolderAndTheProgramGoesOn()
        {
            // The Logs folder is deleted before the start, so the save has to create it.
            string logs = Path.Combine(MainForm.GetAccessibleFolder(), "Logs");
            if (Directory.Exists(logs))
                Directory.Delete(logs, true);
            MainForm mainForm = Start();
            try
            {
                RichTextBox pane = Controls(mainForm.logsWindow).OfType<RichTextBox>().Single();
                pane.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Save").PerformClick();
                Pump();
                // Single checks that exactly one log file was written under the expected name.
                string file = Directory.GetFiles(logs, "LogsWindow_*.log").Single();
                // The pane shows the path of the file it wrote.
                Assert.Contains(file, pane.Text);
                Assert.False(mainForm.IsDisposed);
            }
            finally
            {
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void ParkAtButton_ParksTheScannerAtTheTypedPointAndAtTheOriginWhenTurnedOffOrItsWindowClosed()
        {
            // The temporary file receives the vector dump that the assertions read.
            string dump = Path.GetTempFileName();
            MainForm mainForm = Start();
            try
            {
                Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
                Pump(1000);
                // The Park At button is searched for across every toolstrip in the window.
                ToolStripItem parkAt = Controls(mainForm).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == "toolStripButtonParkAt");
                parkAt.PerformClick();
                ParkAtWindow window = Application.OpenForms.OfType<ParkAtWindow>().Single();
                // The three boxes are taken as X, Y and Z in the order the control tree lists
                // them.
                NumericUpDown[] xyz = Controls(window).OfType<NumericUpDown>().ToArray();
                xyz[0].Value = 1.5m; xyz[1].Value = -2m; xyz[2].Value = 0.25m;

                // Starting the dump before any park means every park command sent afterwards shows
                // up in the file.
                ScanPackLib.spk_open_vector_dump_file(ScanPackLib.ControllerHandle, dump);
                Controls(window).OfType<Button>().Single().PerformClick();
                parkAt.PerformClick();
                parkAt.PerformClick();
                Application.OpenForms.OfType<ParkAtWindow>().Single().Close();
                ScanPackLib.spk_close_vector_dump_file(ScanPackLib.ControllerHandle);

                // The first window was disposed when the button was turned off.
                Assert.True(window.IsDisposed);
                // Closing the window turns the button off as well.
                Assert.False(((ToolStripButton)parkAt).Checked);
                Assert.Equal(new[] { "park 1.5 -2 0.25", "park 0 0 0", "park 0 0 0" }, File.ReadAllLines(dump).Where(l => l.StartsWith("park")));
            }
            finally
            {
                mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
                mainForm.Close();
                Pump();
                File.Delete(dump);
            }
        }

        [Fact]
        public void ConnectingAControllerWithoutProbeDefinition_PutsTheDefaultOneOnIt()
        {
            string probeDef = Path.Combine(ScanPackLib.ControllerFolder, "home", "ProbeDef.xml");
            // File.Delete does not throw when the file is already gone, so the start runs without
            // a probe definition either way.
            File.Delete(probeDef);
            MainForm mainForm = Start();
            try
            {
                // The connect backs the probe definition up, finds none, writes the default and touches the probe port.
                Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
                // The default definition written by the connect contains the ProbeDefaults
                // element.
                Assert.Contains("<ProbeDefaults>", File.ReadAllText(probeDef));
            }
            finally
            {
                mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void TimeLineWindow_ShowsTheTimesOfItsDryRunOnTheConnectedController()
        {
            MainForm mainForm = Start();
            try
            {
                Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
                Pump(1000);
                mainForm.CreateNewFile();
                JobWindow job = mainForm.SelectedJob;
                // A default job with one group holding one line shape gives the dry run a single
                // weld to time.
                job.JobType = JobType.Default;
                job.CreateNewGroup();
                job.CreateShape(new DaltaNix.Shapes.LineShape());
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ((ToolStripItem)typeof(JobWindow).GetField("toolStripButtonTimeLine", flags).GetValue(job)).PerformClick();
                var window = (TimeLine3Window)typeof(JobWindow).GetField("detailedTimeLine3Window", flags).GetValue(job);
                var table = (unvell.ReoGrid.Worksheet)typeof(TimeLine3Window).GetField("sheetTable", flags).GetValue(window);
                // The window's dry run welds the job; the table then shows when the weld ran, not an estimate.
                for (int i = 0; i < 100 && !(table[1, 5] is double end && end > 0); i++)
                    Pump(100);
                // Follows the tree from the root to the group to the line, whose data holds the
                // controller's start and end times.
                var line = (DaltaNix.Shapes.WeldShapesBase)job.GetEntityFromTreeNode(job.JobTreeView.Nodes[0].Nodes[0].Nodes[0].Name).EntityData;
                Assert.True(line.ScanPackEndTime > line.ScanPackStartTime);
                // Column 4 must equal the measured duration to 6 decimal places, so the table
                // shows the weld's run time and not an estimate.
                Assert.Equal(line.ScanPackEndTime - line.ScanPackStartTime, (double)table[1, 4], 6);
                window.Close();
            }
            finally
            {
                mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
                // Cleared so CloseAll does not show the save question, since nothing answers it
                // here.
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void ScannerMaintenance_BackupCopiesTheScannerFilesIntoANewBackupFolder()
        {
            string name = "MainFormTests_" + Guid.NewGuid().ToString("N") + ".cfg";
            MainForm mainForm = Start();
            try
            {
                Assert.True(mainForm.scanControllersWindow.scanControllers1.Connect(ScanPackLib.ControllerName, true));
                Pump(1000);
                // A marker file in the controller's home folder, which the backup must copy.
                File.WriteAllText(Path.Combine(ScanPackLib.ControllerFolder, "home", name), "settings");
                // Armed before the menu click, because the maintenance window opens as a dialog
                // and blocks the click until it closes.
                WhenShown<ScannerMaintenance>(window =>
                {
                    Controls(window).OfType<Button>().Single(b => b.Text == "Backup").PerformClick();
                    window.Close();
                });
                Menu(mainForm, "maintenanceScannerToolStripMenuItem").PerformClick();

                // The greatest folder name is taken as the newest, so backup folder names must
                // sort in the order they were made.
                string newest = Directory.GetDirectories(ScannerMaintenance.GetBackupFolder(ScanPackLib.ControllerName)).Max();
                Assert.Equal("settings", File.ReadAllText(Path.Combine(newest, name)));
                // The backup made by this test is deleted so repeated runs do not pile up folders.
                Directory.Delete(newest, true);
            }
            finally
            {
                File.Delete(Path.Combine(ScanPackLib.ControllerFolder, "home", name));
                mainForm.scanControllersWindow.scanControllers1.Disconnect(ScanPackLib.ControllerName);
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void AlarmManager_ResetsTheActiveAlarmsAndOkSavesWhichAlarmsStopTheJob()
        {
            MainForm mainForm = Start();
            string file = Path.Combine(MainForm.GetAccessibleFolder(), "daltaNixAlarms.bin");
            var alarms = DaltaNix.AlarmManager.AlarmManager.GetInstance();
            try
            {
                // An active alarm gives the Reset button something to clear.
                alarms.SetAlarm("Job Aborted", "");
                Assert.True(alarms.Alarms["Job Aborted"].Active);
                WhenShown<AlarmManagerWindow>(window =>
                {
                    // The button is found by its resource text, so it is matched in the current UI
                    // language.
                    Controls(window).OfType<Button>().Single(b => b.Text == DaltaNix.Properties.Resources.AlarmManagerReset).PerformClick();
                    DataGridViewRow row = Controls(window).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Single(r => ((DaltaNix.AlarmManager.Alarm)r.DataBoundItem).Name == "Hardware Stop");
                    // The cell is found by its bound property name, not by its column position.
                    row.Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "StopJob").Value = true;
                    ((Button)window.AcceptButton).PerformClick();
                });
                Menu(mainForm, "alarmManagerToolStripMenuItem").PerformClick();

                Assert.False(alarms.Alarms["Job Aborted"].Active);
                // Initialize reads the alarm file again, so StopJob being true shows the OK saved
                // it.
                alarms.Initialize(mainForm, file);
                Assert.True(alarms.Alarms["Hardware Stop"].StopJob);
            }
            finally
            {
                // Set back and saved, so later runs start with the stored alarm settings
                // unchanged.
                alarms.Alarms["Hardware Stop"].StopJob = false;
                alarms.Save();
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void LanguageMenu_SwitchesTheProgramCultureAndSavesTheLanguage()
        {
            MainForm mainForm = Start();
            try
            {
                Menu(mainForm, "germanToolStripMenuItem").PerformClick();
                Pump();
                // The language change must reach both the program's own culture and the thread's
                // UI culture.
                Assert.Equal("de", AppCulture.UICulture.Name);
                Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.True(Menu(mainForm, "germanToolStripMenuItem").Checked);
                Assert.False(Menu(mainForm, "englishToolStripMenuItem").Checked);
                // The reload shows the chosen language was written to the configuration file.
                Assert.True(mainForm.LoadConfiguration(false));
                Assert.Equal("de", mainForm.DaltaNixConfig.Settings.Language);
            }
            finally
            {
                Menu(mainForm, "englishToolStripMenuItem").PerformClick();
                mainForm.Close();
                Pump();
            }
            Assert.Equal("en-US", AppCulture.UICulture.Name);
        }

        // A key as the message loop hands it to the focused control: its command keys first, then its window procedure.
        private static void Press(Control focused, Keys key)
        {
            // 0x100 is the Windows key-down message, and it carries the key code as its wParam.
            Message m = Message.Create(focused.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            // If the command-key step handles the key, for example as a shortcut, the window
            // procedure is skipped so the key is not handled twice. WndProc is protected, so it is
            // called through reflection.
            if (focused.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(focused, new object[] { m });
            Pump();
        }

        [Fact]
        public void KeysPressedInTheDockedWindows_ReachTheMainWindowsShortcutsOnceButNotFromATextBox()
        {
            MainForm mainForm = Start();
            try
            {
                Menu(mainForm, "newToolStripMenuItem").PerformClick();
                JobWindow job = mainForm.SelectedJob;
                bool about = false;
                // Armed before the key press, because F1 opens the About box as a dialog.
                WhenShown<AboutBox>(box => { about = true; box.Close(); });
                Press(job.JobTreeView, Keys.F1);
                Assert.True(about);
                Menu(mainForm, "Circle").PerformClick();
                // The shapes sit under the root node and then the first group.
                Func<TreeNodeCollection> shapes = () => job.JobTreeView.Nodes[0].Nodes[0].Nodes;
                Assert.True(shapes()[0].IsSelected);
                // Delete typed into a text box of the property grid must stay with the text box
                // and leave the selected shape in place.
                Press(Controls(mainForm.dataWindow.PropertyGridData).OfType<TextBox>().First(), Keys.Delete);
                Assert.Single(shapes());
                // Delete pressed in the tree reaches the main window's shortcut and removes the
                // shape.
                Press(job.JobTreeView, Keys.Delete);
                Assert.Empty(shapes());
                // Deleted once, so one undo brings the shape back.
                Menu(mainForm, "undoToolStripMenuItem").PerformClick();
                Assert.Single(shapes());
            }
            finally
            {
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void SystemStatusTransformsPage_ListsEveryTransformWithItsValue()
        {
            MainForm mainForm = Start();
            try
            {
                // Transform index 1 is set to the identity with Dx = 5, which the window shows as
                // its second entry.
                BindableTransform.Transforms[1].Value = new Xform_3d_type { Xx = 1, Yy = 1, Zz = 1, Dx = 5 };
                Menu(mainForm, "transformsToolStripMenuItem").PerformClick();
                Pump(1500);
                ListView list = Controls(Application.OpenForms.OfType<DaltaNix.SystemStatus.SystemStatusTransformsWindow>().Single()).OfType<ListView>().Single();
                // The list has one row for each possible transform, Globals.MAX_TRANSFORMS rows,
                // whether or not it is set.
                Assert.Equal(Globals.MAX_TRANSFORMS, list.Items.Count);
                ListViewItem second = list.Items[1];
                // Rows are numbered from 1, so index 1 is shown as 2 followed by its name.
                Assert.Equal("2 " + BindableTransform.Transforms[1].Name, second.Text);
                Assert.Equal("Xx=1 Xy=0 Xz=0 Yx=0 Yy=1 Yz=0 Zx=0 Zy=0 Zz=1 Dx=5 Dy=0 Dz=0", second.SubItems[1].Text);
            }
            finally
            {
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void MonitorScannerWithoutLock_ShowsTheControllersSoftwareStatusBits()
        {
            MainForm mainForm = Start();
            uint sdh = 0;
            try
            {
                // The sync domain handle is needed both to set the bit here and to clear it in the
                // finally block.
                Assert.Equal(SPK_RC.OK, (SPK_RC)ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh));
                // The test sets this bit and expects the first software status LED of the monitor
                // window to light.
                ScanPackLib.spk_set_port_s_msg(sdh, 0x10000);
                ToolStripMenuItem monitor = Menu(mainForm, "monitorScannerWoLockToolStripMenuItem");
                // The submenu is filled when the Tools menu opens. The menu is opened and closed
                // up to 50 times, with 200 ms pumps, until the submenu has an entry.
                for (int i = 0; i < 50 && monitor.DropDownItems.Count == 0; i++)
                {
                    Menu(mainForm, "toolsToolStripMenuItem").ShowDropDown();
                    Menu(mainForm, "toolsToolStripMenuItem").HideDropDown();
                    Pump(200);
                }
                // The first entry opens the monitor window for that controller.
                monitor.DropDownItems[0].PerformClick();
                Pump(1500);
                var window = Application.OpenForms.OfType<DaltaNix.SystemStatus.MonitorScannerWithoutLock>().Single();
                Assert.True(Controls(window).OfType<DaltaNix.Helpers.UIControls.LEDBulb>().First(l => l.Name == "softwareStatusLed0").On);
                window.Close();
            }
            finally
            {
                ScanPackLib.spk_clear_port_s_msg(sdh, 0x10000);
                mainForm.Close();
                Pump();
            }
        }

        [Fact]
        public void RemoteStart_GivesTheSignalMonitorToTheNamedJobNotTheSelectedOne()
        {
            string file = Path.Combine(Path.GetTempPath(), "MainFormTests_" + Guid.NewGuid().ToString("N") + ".wjb");
            MainForm mainForm = Start();
            try
            {
                mainForm.CreateNewFile();
                mainForm.SelectedJob.CreateNewGroup();
                mainForm.SelectedJob.SaveFile(file);
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                Assert.True(mainForm.OpenFile(file));
                JobWindow named = mainForm.SelectedJob;
                // A second new job becomes the selected one, so the remote start has to find the
                // named job by its file name.
                mainForm.CreateNewFile();
                Assert.NotSame(named, mainForm.SelectedJob);

                // Monitoring without trained data: the start is refused once the job has the monitor.
                Assert.False(mainForm.StartJobViaRemoteAPI(Path.GetFileName(file), false, false, null, false, SignalMonitorController.MonitoringMode.Monitoring, false, null));
                Assert.Same(mainForm.signalMonitorController, named.TheSignalMonitor);
            }
            finally
            {
                // The not-trained status the refused start set is cleared, so it does not carry
                // over to later tests.
                DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.SelectedProcessingObjectsNotTrained, false);
                // Every open job is marked clean, so CloseAll closes them without questions.
                mainForm.OpenJobs.ForEach(j => j.JobIsDirty = false);
                mainForm.CloseAll();
                mainForm.Close();
                Pump();
                File.Delete(file);
            }
        }
    }
}
