/*
 * Drives the ScanControllers list and ScannerCommandProcessor against the controller provided by
 * ScanPackLib, covering discovery, connect, lock, disconnect, info clicks and stored-job commands.
 * Status changes arrive asynchronously, so Pump keeps Windows Forms messages flowing until a
 * condition holds. All tests share the one native library, and its collection keeps them from
 * running at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ScanPackHelper;
using ThreeDScanning;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests never drive
    /// ScanPackLib concurrently.
    /// </summary>
    [Collection("ScanPackLib")]
    public class ScanControllersTests
    {
        private static void Pump(Func<bool> done)
        {
            // Up to 200 rounds of 50 ms, about 10 s, each processing pending messages so the
            // list's updates can run; the final assert fails the test if the condition never
            // holds.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void ListShowsTheController_ConnectLocksItAndDisconnectUnlocksIt()
        {
            var events = new List<ConnectionStatusChangedArgs>();
            string name = ScanPackLib.ControllerName;
            using (var form = new Form())
            {
                var list = new ScanControllers { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                form.Show();
                list.SetSavedJobsPermissions(new SecurityAtCurrentRole(true, true, true, true));
                list.ConnectionStatusChanged += (s, e) => events.Add(e);
                var owners = new List<string>();
                list.ScanControllerInfo += (s, e) => owners.Add(e.GetScanControllerInfo().Owner);
                var grid = list.Controls.OfType<DataGridView>().Single();
                // A click on the controller's name, which shows its data.
                void ClickName() => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                    new object[] { new DataGridViewCellEventArgs(grid.Columns["Controller"].Index, grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == name).Index) });

                Assert.True(list.Init());
                Pump(() => list.ScannersList.ContainsKey(name));
                // A newly discovered controller is listed as "ln_disconnected".
                Assert.Equal("ln_disconnected", list.ScannersList[name]);

                // A successful connect sets ScannerHandle, raises one connected event naming the
                // controller and locks the controller for this user.
                Assert.True(list.Connect(name, true));
                Assert.Equal(ScanPackLib.ControllerHandle, list.ScannerHandle);
                Assert.True(events[0].GetConnected());
                Assert.Equal(name, events[0].GetLastConnected());
                Assert.True(list.IsDeviceLockedByMe(name));
                // the controller now reports its sync domain locked, and the list follows it
                Pump(() => list.ScannersList[name] == "ln_connected");
                ClickName();
                // While locked, the owner reported by the info click is this user and machine as
                // "user@machine".
                Assert.Equal(Environment.UserName + "@" + Environment.MachineName, owners.Last());

                // Disconnect raises a second event with connected false and clears
                // ConnectedScannerName; once the list shows the controller disconnected, the owner
                // reads "System Not Locked".
                Assert.True(list.Disconnect(name));
                Assert.False(events[1].GetConnected());
                Assert.Equal(string.Empty, list.ConnectedScannerName);
                Pump(() => list.ScannersList[name] == "ln_disconnected");
                ClickName();
                Assert.Equal("System Not Locked", owners.Last());
                list.Close();
            }
        }

        [Fact]
        public void ClickOnTheConnectedControllerName_WithNoUpgradeKnown_ShowsItsVersion()
        {
            string name = ScanPackLib.ControllerName;
            using (var form = new Form())
            {
                var list = new ScanControllers { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                form.Show();
                var versions = new List<string>();
                list.ScanControllerInfo += (s, e) => versions.Add(e.GetScanControllerInfo().FirmwareVersion);
                var grid = list.Controls.OfType<DataGridView>().Single();
                try
                {
                    Assert.True(list.Init());
                    Pump(() => list.ScannersList.ContainsKey(name));
                    // The version passed here is what the next click on the controller's name
                    // reports as its firmware version.
                    list.InformUpgradableVersionNumber(new FirmwareUpdateUtilities.CanonicalVersionNumber("2.1.0"), null, name);

                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                        new object[] { new DataGridViewCellEventArgs(grid.Columns["Controller"].Index, grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == name).Index) });

                    Assert.Equal("2.1.0", versions.Single());
                }
                finally
                {
                    list.Close();
                }
            }
        }

        [Fact]
        public void StoredJobsStartThenStop_BothSucceedOnTheUnlockedController()
        {
            string name = ScanPackLib.ControllerName;
            var list = new ScanControllers();
            // As the main window's stored jobs menu sends them.
            var processor = new DaltaNix.StoredJobs.ScannerCommandProcessor(new DaltaNix.ScanPack(), list);
            try
            {
                Assert.True(list.Init());
                var start = processor.Execute(name, DaltaNix.StoredJobs.ScannerCommand.Start);
                Assert.True(start.Succeeded, start.Message);
                var stop = processor.Execute(name, DaltaNix.StoredJobs.ScannerCommand.Stop);
                Assert.True(stop.Succeeded, stop.Message);
                // After Stop the controller is no longer locked by this user.
                Assert.False(list.IsDeviceLockedByMe(name));
            }
            finally
            {
                // Stop ends the controller's output until the next job clears it.
                ScanPackLib.spk_clear_exit(ScanPackLib.ControllerHandle);
                list.Close();
                // Closes the native library after the list has released its controller.
                ScanPackLib.spk_close();
            }
        }

        [Fact]
        public void ConnectToAnUnknownControllerFailsWithoutEvent()
        {
            var events = new List<ConnectionStatusChangedArgs>();
            var list = new ScanControllers();
            list.ConnectionStatusChanged += (s, e) => events.Add(e);

            // An unknown name fails without raising an event and leaves the handle at 0 and the
            // connected name empty.
            Assert.False(list.Connect("no-such-controller", true));
            Assert.Equal(0u, list.ScannerHandle);
            Assert.Equal(string.Empty, list.ConnectedScannerName);
            Assert.Empty(events);
        }
    }
}
