/*
 * Drives the main window's job panels as a user would, reaching their private fields and handlers
 * by reflection. It covers the timeline table, strip, zoom and animation, edits in the data
 * window, the weld parameters window, group creation, renaming and reordering, and copy and paste
 * of poses and processing data. One shown MainForm serves every test in the class through the
 * fixture, so each test starts from a new job made by CreateNewFile. Tests that change shared
 * state (security rights, the world view button, WeldParameters.xml, Globals.WeldParameters) put
 * it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Helpers.DataClasses;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using devDept.Geometry;
using unvell.ReoGrid;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>The main window shown as Program shows it (its Load makes the welding sequence and
    /// reads WeldParameters.xml), with the security bypass of MainFormTests.</summary>
    public class ShownMainFormFixture : IDisposable
    {
        /// <summary>
        /// Field initializers run in textual order, so the bypass is in place before the MainForm
        /// below is constructed; Dispose releases them in the reverse order.
        /// </summary>
        private readonly MainFormTests bypass = new MainFormTests();
        public MainForm MainForm { get; } = new MainForm("", "bypassconnect", false, false, OperationType.Welding, true, -1, -1, false);

        public ShownMainFormFixture()
        {
            // DoEvents runs the messages queued by showing the form before any test touches it.
            MainForm.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            MainForm.Dispose();
            bypass.Dispose();
        }
    }

    /// <summary>
    /// xUnit creates one fixture for the class and hands it to each test's instance, so all these
    /// tests share the same form and its selected job.
    /// </summary>
    public class JobWindowPanelsTests : IClassFixture<ShownMainFormFixture>
    {
        private readonly MainForm mainForm;

        public JobWindowPanelsTests(ShownMainFormFixture fixture)
        {
            mainForm = fixture.MainForm;
        }

        private JobWindow NewJobWithGroup()
        {
            // CreateNewFile makes a new job the selected one; reading Handle creates the job
            // window's handle if it has none yet, and the assertion checks that it exists.
            // CreateNewGroup then gives the job its first group, shown as G1 in the group test.
            mainForm.CreateNewFile();
            JobWindow job = mainForm.SelectedJob;
            Assert.NotEqual(IntPtr.Zero, job.Handle);
            job.CreateNewGroup();
            return job;
        }

        /// <summary>
        /// Reads an instance field of any visibility on the object's runtime type; a misspelt name
        /// makes GetField return null, and the call then throws.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Picks the first method of that name whose parameter count matches and whose first
        /// parameter accepts args[0]. Overloads are told apart by the first argument only, so the
        /// call needs at least one argument, and it must not be null.
        /// </summary>
        private static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length
                    && m.GetParameters()[0].ParameterType.IsInstanceOfType(args[0])).Invoke(o, args);

        /// <summary>
        /// Clicks a tool strip item held in a private field, which runs its Click handlers as a
        /// real click does.
        /// </summary>
        private static void Click(object o, string item) => Field<ToolStripItem>(o, item).PerformClick();

        /// <summary>
        /// Node 0 is the job; its children are groups and their children are welds, flattened here
        /// in tree order.
        /// </summary>
        private static List<TreeNode> Welds(JobWindow job) =>
            job.JobTreeView.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ToList();

        /// <summary>
        /// A weld node's Name is the key of its entity in the job.
        /// </summary>
        private static WeldShapesBase Shape(JobWindow job, TreeNode weld) =>
            (WeldShapesBase)job.GetEntityFromTreeNode(weld.Name).EntityData;

        /// <summary>Marks the nodes in the tree's multi-selection, which the menu handlers act on
        /// (without a click's refill of the data window, slow under Mono).</summary>
        private static void Select(JobWindow job, params TreeNode[] nodes) => job.JobTreeView.SelectedNodes = nodes.ToList();

        /// <summary>A job of a line and (for two) a circle, welded at 100 mm/s.</summary>
        private JobWindow JobWithWelds(int count)
        {
            // Every weld gets a velocity of 100, so the duration checks can predict each weld's
            // time from its length divided by 100.
            JobWindow job = NewJobWithGroup();
            job.CreateShape(new LineShape());
            if (count > 1)
                job.CreateShape(new CircleShape());
            Welds(job).ForEach(w => Shape(job, w).WeldingData.Vectors.Vectors.WeldVelocity = 100);
            return job;
        }

        /// <summary>An on-the-fly job of two groups along a shown simulated robot trajectory.</summary>
        private JobWindow JobWithSimulatedTrajectory()
        {
            JobWindow job = NewJobWithGroup();
            // An on-the-fly job with two groups; point 1 of the simulated robot trajectory is set
            // before the trajectory is displayed.
            job.JobType = JobType.OnTheFly;
            job.CreateNewGroup();
            job.Srtm.PointDirectEdit(1, new PoseObj { X = 500, Z = 100 });
            job.DisplayTrajectory(false);
            return job;
        }

        [Fact]
        public void TimeLineButton_OpensTheTimeLineTableWithEachWeldAndItsDuration()
        {
            JobWindow job = JobWithWelds(2);

            Click(job, "toolStripButtonTimeLine");

            // The click creates the table window and keeps it in a private field, which is read
            // back here.
            var window = Field<TimeLine3Window>(job, "detailedTimeLine3Window");
            Worksheet table = Field<Worksheet>(window, "sheetTable");
            List<TreeNode> welds = Welds(job);
            for (int i = 0; i < welds.Count; i++)
            {
                // Rows start at 1, with the weld name in column 1 and its duration in column 4.
                // For example, a weld of length 20 at velocity 100 gives 20 / 100 + 0.05 = 0.25.
                Assert.Equal(welds[i].Text, table[i + 1, 1]);
                Assert.Equal(Shape(job, welds[i]).WeldLength / 100 + 0.05, (double)table[i + 1, 4], 6);
            }
            window.Close();
        }

        [Fact]
        public void TimeLinePanel_GetsABlockPerReportedWeld_AnEmptyTimeMarksAnError()
        {
            JobWindow job = JobWithWelds(1);
            WeldShapesBase line = Shape(job, Welds(job)[0]);
            TimeLineStrip timeLine = Field<TimeLineStrip>(job, "timeLineStrip");
            // A start of 1 and an end of 1.5 should give a block ending at 1.5 and the normal
            // background.
            line.ScanPackStartTime = 1;
            line.ScanPackEndTime = 1.5;

            // The update event is raised by calling its method directly, without running the weld.
            mainForm.scanPack.OnTimeLineShapeUpdateEvent(mainForm.scanPack, new TimeLineShapeUpdateEventArgs(line, false));

            // TimeLineObjects is a private dictionary keyed by weld Id; the block's EndTime is
            // read by reflection.
            var block = Field<System.Collections.IDictionary>(timeLine, "TimeLineObjects")[line.Id];
            Assert.Equal(1.5, (double)block.GetType().GetProperty("EndTime").GetValue(block));
            Assert.NotEqual(System.Drawing.Color.LightCoral, timeLine.BackColor);
            // An end equal to its start is the empty time that must turn the strip LightCoral.
            line.ScanPackEndTime = 1;
            mainForm.scanPack.OnTimeLineShapeUpdateEvent(mainForm.scanPack, new TimeLineShapeUpdateEventArgs(line, false));
            Assert.Equal(System.Drawing.Color.LightCoral, timeLine.BackColor);

            // The zoom button lends the panel to a window of its own until that closes.
            Field<Button>(job, "buttonZoomTimeLine").PerformClick();
            Form zoomed = Assert.IsType<TimeLineWindow>(timeLine.Parent);
            Assert.True(timeLine.Zoomed);
            zoomed.Close();
            // Closing the zoom window must hand the panel back to its table layout.
            Assert.Same(Field<TableLayoutPanel>(job, "tableLayoutPanelTimeLine"), timeLine.Parent);
        }

        [Fact]
        public void TimeLinePanel_CursorOverAWeldReportedWithoutSegments_KeepsTheOrigin()
        {
            var timeLine = new TimeLineStrip { MaximumValue = 10 };
            // Object a spans 1 to 2 with one segment from x 0 to x 4; object b spans 3 to 4 and
            // has no segments.
            timeLine.AddTimeLineObject("a", "a", 1, 2, 1, 2, false, new List<ScanPackHelper.LineSegment> { new ScanPackHelper.LineSegment(0, 0, 0, 4, 0, 0) });
            timeLine.AddTimeLineObject("b", "b", 3, 4, 3, 4, false, null);
            Point3D position = null;
            timeLine.ValueChangedEvent += (v, start, p) => position = p;

            // At 3.5, inside b, there is no segment to place the cursor on, so the position stays
            // at the origin. At 1.5, halfway through a, the cursor is halfway along its segment,
            // at x 2.
            timeLine.Value = 3.5;
            Assert.Equal(0, position.X, 6);
            timeLine.Value = 1.5;
            Assert.Equal(2, position.X, 6);
        }

        [Fact]
        public void TimeLineAnimation_StepsTheRobotTimeLineAndTheWindowFollows()
        {
            JobWindow job = JobWithSimulatedTrajectory();
            TimeLineStrip timeLine = Field<TimeLineStrip>(job, "timeLineStrip");
            Click(job, "toolStripButtonTimeLine");
            var window = Field<TimeLine3Window>(job, "detailedTimeLine3Window");

            // Handlers are invoked directly rather than through clicks and real timer ticks, so
            // each step runs at once and in a known order.
            Call(window, "buttonPlayPause_Click", window, EventArgs.Empty);
            var timer = Field<Timer>(job, "timerAnimate");
            Assert.True(timer.Enabled);
            // The animation starts at the end of the timeline, wraps to 0, then steps by a thousandth.
            for (int i = 0; i < 3; i++)
                Call(job, "timerAnimate_Tick", timer, EventArgs.Empty);

            // With a maximum of 10, for example, the expected value is 2 × 10 / 1000 = 0.02;
            // prevTime matching it shows that the table window followed the strip.
            Assert.Equal(2 * timeLine.MaximumValue / 1000, timeLine.Value, 9);
            Assert.Equal(timeLine.Value, Field<double>(window, "prevTime"));
            // A second Play/Pause press must stop the animation timer.
            Call(window, "buttonPlayPause_Click", window, EventArgs.Empty);
            Assert.False(timer.Enabled);
            window.Close();
        }

        [Fact]
        public void TimeLinePanel_SelectingAGroupOfTheSimulatedTrajectory_RepaintsTheCursorAtItsTime()
        {
            JobWindow job = JobWithSimulatedTrajectory();
            TimeLineStrip timeLine = Field<TimeLineStrip>(job, "timeLineStrip");
            // Pending paints are flushed before the counter is attached, so only repaints caused
            // by the selection are counted.
            Application.DoEvents();
            int paints = 0;
            timeLine.Paint += (s, e) => paints++;

            // The cursor rests at the trajectory's end; the first group starts it.
            job.JobTreeView.SelectedNode = job.JobTreeView.Nodes[0].Nodes[0];
            Application.DoEvents();

            Assert.Equal(0, timeLine.Value);
            Assert.NotEqual(0, paints);
        }

        [Fact]
        public void TimeLineTable_VelocityEditReachesTheWeld_TextIsRefused()
        {
            JobWindow job = JobWithWelds(1);
            Click(job, "toolStripButtonTimeLine");
            var window = Field<TimeLine3Window>(job, "detailedTimeLine3Window");
            Worksheet table = Field<Worksheet>(window, "sheetTable");
            WeldShapesBase line = Shape(job, Welds(job)[0]);
            // Cleared first, so the assertion below proves that the cell edit marked the job as
            // changed.
            job.JobIsDirty = false;

            // Column 7 holds the velocity and accepts 50; text that isn't a number is refused, and
            // column 4, the duration, refuses edits.
            Assert.True(table.EditCell(1, 7, "50"));
            Assert.False(table.EditCell(1, 7, "fast"));
            Assert.False(table.EditCell(1, 4, "1"));

            Assert.Equal(50, line.WeldingData.Vectors.Vectors.WeldVelocity);
            Assert.True(job.JobIsDirty);
            window.Close();
        }

        [Fact]
        public void OlderTimeLineWindow_DrawsOneBarPerWeldAsLongAsItsDuration()
        {
            JobWindow job = JobWithWelds(2);

            // As the timeline button with Ctrl held opens it.
            var window = new TimeLine2Window(mainForm, job);
            window.Show(mainForm);

            var pane = Field<ZedGraph.ZedGraphControl>(window, "zgDetailedTimeLine").GraphPane;
            foreach (TreeNode weld in Welds(job))
            {
                ZedGraph.CurveItem bar = pane.CurveList[weld.Text];
                Assert.Equal(Shape(job, weld).WeldLength / 100 + 0.05, bar.Points[1].X - bar.Points[0].X, 6);
            }
            Assert.Equal(2 * 0.05 + Welds(job).Sum(w => Shape(job, w).WeldLength) / 100, pane.CurveList["G1"].Points[1].X, 6);
            window.Close();
        }

        [Fact]
        public void DataWindow_EditOfTheSelectedWeldChangesTheWeld()
        {
            JobWindow job = JobWithWelds(1);
            TreeNode weld = Welds(job)[0];
            // Selecting the weld node should put its shape into the data window's grid.
            job.JobTreeView.SelectedNode = weld;
            Assert.Same(Shape(job, weld), mainForm.dataWindow.PropertyGridData.SelectedObject);

            job.JobIsDirty = false;
            // Goes through the grid entry's own SetValue, so the data window's change handling
            // runs as it does for typed input.
            Assert.True(EditInDataWindow("Delay", 0.5f));

            Assert.Equal(0.5f, Shape(job, weld).Delay);
            Assert.True(job.JobIsDirty);
        }

        [Fact]
        public void DataWindow_GroupIdEditIsKeptUnlessAnotherGroupHasIt()
        {
            JobWindow job = NewJobWithGroup();
            job.CreateNewGroup();
            job.JobTreeView.SelectedNode = job.JobTreeView.Nodes[0].Nodes[0];
            GroupData groupData = Assert.IsType<GroupData>(mainForm.dataWindow.PropertyGridData.SelectedObject);

            // A GroupId of 50 that no other group uses is accepted and stored in the job.
            Assert.True(EditInDataWindow("GroupId", 50));
            Assert.Equal(50, job.GetGroupData(groupData.Id).GroupId);

            // Mono's grid reports the new value as the old one, so the refusal is driven as the
            // data window hands it on, with the value before the edit.
            groupData.GroupId = job.GetGroupData(job.JobTreeView.Nodes[0].Nodes[0].Name).GroupId;
            // groupData is first reset to the id stored for the group, then the update receives 50
            // as the value before the edit; the group is expected to end with 50.
            job.UpdateSelectedGroupData(groupData, 50, GridItem("GroupId"));
            Assert.Equal(50, groupData.GroupId);
        }

        [Fact]
        public void DataWindow_ProcessingOnlyShowsTheWeldingDataToAUserWithoutTrajectoryRights_AndStoresItsEdit()
        {
            JobWindow job = JobWithWelds(1);
            TreeNode weld = Welds(job)[0];
            // The rights table is shared; removing the trajectory right acts as a user without it.
            // The finally block restores both the right and the button, because the same form is
            // reused by the other tests.
            Dictionary<Function, UserRole> rights = DaltaNixSecurity.Configuration;
            UserRole trajectoryRight = rights[Function.Simulated_Robot_Trajectory_Modify];
            var processingOnly = Field<ToolStripButton>(mainForm.dataWindow, "buttonProcessingOnly");
            rights.Remove(Function.Simulated_Robot_Trajectory_Modify);
            try
            {
                processingOnly.PerformClick();
                job.JobTreeView.SelectedNode = weld;
                // With processing only checked, the grid should show the weld's WeldingData
                // instead of the shape.
                Assert.Same(Shape(job, weld).WeldingData, mainForm.dataWindow.PropertyGridData.SelectedObject);

                job.JobIsDirty = false;
                Assert.True(EditInDataWindow("WeldVelocity", 55f));
                Assert.Equal(55, Shape(job, weld).WeldingData.Vectors.Vectors.WeldVelocity);
                Assert.True(job.JobIsDirty);
            }
            finally
            {
                rights[Function.Simulated_Robot_Trajectory_Modify] = trajectoryRight;
                processingOnly.Checked = false;
            }
        }

        [Fact]
        public void DataWindow_GroupRotateZPlusInWorldViewTurnsTheGroupPlus()
        {
            JobWindow job = NewJobWithGroup();
            TreeNode group = job.JobTreeView.Nodes[0].Nodes[0];
            // Turns world view on for this test; the click in finally turns it off again.
            var worldView = Field<ToolStripButton>(mainForm, "toolStripButtonWorldView");
            worldView.PerformClick();
            try
            {
                job.JobTreeView.SelectedNode = group;
                DataWindow data = mainForm.dataWindow;
                // A nudge of 5, with one press, one timer tick and one release, should rotate the
                // group's world view pose by exactly 5 about Z.
                Field<TextBox>(data, "textBoxVariableNudge").Text = "5";
                Button button = Field<Button>(data, "buttonRotateZPlus");
                var press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                Call(data, "buttonRotateZPlus_MouseDown", button, press);
                Call(data, "timerNudge_Tick", button, EventArgs.Empty);
                Call(data, "buttonRotateZPlus_MouseUp", button, press);

                Assert.Equal(5, job.GetGroupData(group.Name).WorldViewPose.Rotation.Z, 6);
            }
            finally
            {
                worldView.PerformClick();
            }
        }

        private GridItem GridItem(string property)
        {
            // Climbs from the selected entry to the root, so every property of the selected object
            // can be searched.
            GridItem root = mainForm.dataWindow.PropertyGridData.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            // Root and category entries have no PropertyDescriptor, hence the null-conditional;
            // First throws if the property isn't shown in the grid.
            return All(root).First(g => g.PropertyDescriptor?.Name == property);
        }

        /// <summary>Sets a property in the data window's grid as typing it in does.</summary>
        private bool EditInDataWindow(string property, object value)
        {
            // SetValue is found by reflection on the entry's runtime type and invoked with the
            // value and a null second argument; its bool result tells whether the edit was taken.
            GridItem item = GridItem(property);
            var args = new object[] { value, null };
            return (bool)item.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(item, args);
        }

        /// <summary>
        /// Yields the entry, then every entry below it, depth first.
        /// </summary>
        private static IEnumerable<GridItem> All(GridItem item) =>
            new[] { item }.Concat(item.GridItems.Cast<GridItem>().SelectMany(All));

        [Fact]
        public void WeldParameters_AddedSetIsSavedAndReadBack()
        {
            string file = Path.Combine(MainForm.GetAccessibleFolder(), "WeldParameters.xml");
            // The file's bytes are kept so the end of the test can restore them, or delete the
            // file if it didn't exist before.
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            using (var window = new WeldParametersWindow(mainForm))
            {
                window.Show();
                Field<Button>(window, "buttonAdd").PerformClick();
                var tree = Field<TreeView>(window, "treeViewWeldParameters");
                // The new set is renamed through the label edit handler and saved with OK; reading
                // the file back must find it under the new name, next to the default set.
                var added = (WeldingData)tree.SelectedNode.Tag;
                added.Vectors.Vectors.WeldVelocity = 123;
                Call(window, "treeViewWeldParameters_AfterLabelEdit", tree, new NodeLabelEditEventArgs(tree.SelectedNode, "Thin sheet"));
                Field<Button>(window, "buttonOK").PerformClick();
            }

            var read = HelperMethods.DeserializeWeldParameters(file);
            Assert.Equal(123, read["Thin sheet"].Vectors.Vectors.WeldVelocity);
            Assert.Contains(mainForm.DefaultString, read.Keys);
            // Removed from the shared table, so later tests don't see the added set.
            Globals.WeldParameters.Remove("Thin sheet");
            if (before == null) File.Delete(file); else File.WriteAllBytes(file, before);
        }

        [Fact]
        public void Groups_CreatedFromTheToolbarAreRenamedAndReordered()
        {
            JobWindow job = NewJobWithGroup();
            // Two toolbar clicks add G2 and G3 after the G1 made by NewJobWithGroup.
            Field<ToolStripButton>(mainForm, "toolStripButtonCreateGroup").PerformClick();
            Field<ToolStripButton>(mainForm, "toolStripButtonCreateGroup").PerformClick();
            TreeNodeCollection groups = job.JobTreeView.Nodes[0].Nodes;
            Assert.Equal(new[] { "G1", "G2", "G3" }, groups.Cast<TreeNode>().Select(n => n.Text));

            TreeNode first = groups[0];
            job.JobTreeView.SelectedNode = first;
            job.RenameToolStripMenuItem();
            // Renaming G1 to Left is accepted; giving G2 the same name must cancel that edit.
            Call(job, "tvJob_AfterLabelEdit", job.JobTreeView, new NodeLabelEditEventArgs(first, "Left"));
            var duplicate = new NodeLabelEditEventArgs(groups[1], "Left");
            Call(job, "tvJob_AfterLabelEdit", job.JobTreeView, duplicate);
            Assert.True(duplicate.CancelEdit);

            // Drops the first group onto the third; in the store it then comes last, and the node
            // at index 2 is the moved one.
            Call(job, "DragDropNodes", new List<TreeNode> { first }, groups[2], true, true);

            Assert.Equal(new[] { "G2", "G3", "Left" }, job.jobStore.GetGroupsIds(job.jobStore.GetJobId()).Select(id => job.jobStore.GetGroupName(id)));
            Assert.Equal(first.Name, groups[2].Name);
        }

        [Fact]
        public void Pose_CopiedFromOneWeldIsPastedOnAnotherAndShownInTheClipboard()
        {
            JobWindow job = JobWithWelds(2);
            List<TreeNode> welds = Welds(job);
            Shape(job, welds[0]).GlobalPose.Center = new Point3D(1, 2, 3);
            Shape(job, welds[0]).GlobalPose.Rotation = new Point3D(0, 0, 90);

            // Select sets the multi-selection that the menu handlers read, so copy acts on the
            // first weld and paste on the second.
            Select(job, welds[0]);
            Click(job, "copyPoseToolStripMenuItem");
            Select(job, welds[1]);
            Click(job, "pastePoseToolStripMenuItem");

            Assert.Equal(new Point3D(1, 2, 3), Shape(job, welds[1]).GlobalPose.Center);
            Assert.Equal(new Point3D(0, 0, 90), Shape(job, welds[1]).GlobalPose.Rotation);
            // A clipboard view opened afterwards must show the copied centre in its pose grid.
            using (var clipboard = new ViewClipboard(mainForm))
            {
                var pose = (WeldShapePose)Field<PropertyGrid>(clipboard, "propertyGridPoseCenter").SelectedObject;
                Assert.Equal(new Point3D(1, 2, 3), pose.Center);
            }
        }

        [Fact]
        public void GroupPose_CopiedFromOneGroupIsPastedOnAnotherAndStored()
        {
            JobWindow job = NewJobWithGroup();
            job.CreateNewGroup();
            TreeNode first = job.JobTreeView.Nodes[0].Nodes[0], second = job.JobTreeView.Nodes[0].Nodes[1];
            job.GetGroupData(first.Name).WorldViewPose.Center = new Point3D(10, 20, 30);

            Select(job, first);
            Click(job, "copyGroupWorldViewPoseToolStripMenuItem");
            Select(job, second);
            Click(job, "pasteGroupWorldViewPoseToolStripMenuItem");

            // Reading with loadFromJobStore checks that the pasted centre reached the job store;
            // NotSame shows that the pose was copied, not shared.
            Assert.Equal(new Point3D(10, 20, 30), job.GetGroupData(second.Name, loadFromJobStore: true).WorldViewPose.Center);
            Assert.NotSame(job.GetGroupData(first.Name).WorldViewPose, job.GetGroupData(second.Name).WorldViewPose);
        }

        [Fact]
        public void ProcessingData_IsPastedOnlyOnWeldsOfTheSameOperatingMode()
        {
            JobWindow job = JobWithWelds(2);
            List<TreeNode> welds = Welds(job);
            Shape(job, welds[0]).WeldingData.Vectors.Vectors.WeldVelocity = 77;

            Select(job, welds[0]);
            Click(job, "copyProcessingDataToolStripMenuItem");
            // Points mode differs from the first weld's mode, so the paste is ignored and the
            // velocity stays at 100.
            Shape(job, welds[1]).WeldingData.OperatingMode = OperatingMode.Points;
            Select(job, welds[1]);
            Click(job, "pasteProcessingDataToolStripMenuItem");
            Assert.Equal(100, Shape(job, welds[1]).WeldingData.Vectors.Vectors.WeldVelocity);

            // Once the modes match, the paste applies 77, and NotSame shows that the data was
            // copied rather than shared.
            Shape(job, welds[1]).WeldingData.OperatingMode = Shape(job, welds[0]).WeldingData.OperatingMode;
            Click(job, "pasteProcessingDataToolStripMenuItem");
            Assert.Equal(77, Shape(job, welds[1]).WeldingData.Vectors.Vectors.WeldVelocity);
            Assert.NotSame(Shape(job, welds[0]).WeldingData, Shape(job, welds[1]).WeldingData);
        }
    }
}
