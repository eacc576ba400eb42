using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DaltaNix.Helpers;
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
        private static readonly string BypassKey = @"SOFTWARE\ZALMETO\" + Application.ProductName;
        private readonly bool bypassSetHere;

        public MainFormTests()
        {
            if (!Utils.IsBypassedSecurity())
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + BypassKey, "BypassSecurity", 1);
                bypassSetHere = true;
            }
        }

        public void Dispose()
        {
            if (bypassSetHere)
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(BypassKey, true))
                    key?.DeleteValue("BypassSecurity", false);
        }

        private static void Pump(int milliseconds = 300)
        {
            for (int i = 0; i < milliseconds / 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>As Program.Main: the splash, then the main window without arguments, primary instance.</summary>
        private static MainForm Start()
        {
            Splasher.Show();
            var mainForm = new MainForm("", "", false, false, OperationType.NotSet, true, -1, -1, false);
            mainForm.Show();
            Pump();
            return mainForm;
        }

        // Mono's Items.Find does not look into drop-down items, so the menus are walked here.
        private static ToolStripMenuItem Menu(MainForm mainForm, string name) =>
            All(mainForm.MainMenuStrip.Items).Single(i => i.Name == name);

        private static System.Collections.Generic.IEnumerable<ToolStripMenuItem> All(ToolStripItemCollection items) =>
            items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(All(i.DropDownItems)));

        [Fact]
        public void Start_ShowsTheMenusAndClosesCleanly()
        {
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
            Assert.True(mainForm.IsDisposed);
        }

        [Fact]
        public void RecentFilesMenu_OpensTheSavedJob()
        {
            string file = Path.Combine(Path.GetTempPath(), "MainFormTests_" + Guid.NewGuid().ToString("N") + ".wjb");
            MainForm mainForm = Start();
            try
            {
                mainForm.CreateNewFile();
                mainForm.SelectedJob.CreateNewGroup();
                mainForm.SelectedJob.SaveFile(file);
                // Saving a copy leaves the untitled job dirty; it is closed without the save question.
                mainForm.SelectedJob.JobIsDirty = false;
                mainForm.CloseAll();
                // Opening puts the file on top of the recent files; it is closed and opened again from that menu.
                Assert.True(mainForm.OpenFile(file));
                mainForm.CloseAll();
                Pump();
                Assert.Null(mainForm.OpenJobs.FirstOrDefault(j => j.JobNameWithPath == file));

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
                float saved = mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault + 1.25f;
                using (var options = new OptionsWindow(mainForm))
                {
                    // The grid edits the live settings; OK saves them to the configuration file.
                    options.Shown += (s, e) => { mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault = saved; ((Button)options.AcceptButton).PerformClick(); };
                    Assert.Equal(DialogResult.OK, options.ShowDialog());
                }
                Assert.True(mainForm.LoadConfiguration(false));
                Assert.Equal(saved, mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault);

                using (var options = new OptionsWindow(mainForm))
                {
                    options.Shown += (s, e) => { mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault = saved + 5; ((Button)options.CancelButton).PerformClick(); };
                    Assert.Equal(DialogResult.Cancel, options.ShowDialog());
                }
                Assert.Equal(saved, mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault);
            }
            finally
            {
                mainForm.Close();
                Pump();
            }
        }
    }
}
