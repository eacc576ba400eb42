/*
 * Builds the job window's detailed timeline and handles several job-tree commands: finding focus
 * for point shapes, projecting or cutting shapes against an STL, exporting trajectory and pose
 * data, and cleaning up welding objects. UpdateDetailedTimeLine walks the job tree from its root
 * and fills a TimeLineInfo group by group. It shares two running end times across that walk, so
 * each weld is placed after the ones visited before it. Alignment results pass scanner set times
 * to later welds through the shared transform configuration. The timeline menu handler moves the
 * timeline strip into a separate window and moves it back when that window closes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Security;
using System;
using System.Globalization;
using System.Text;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DigitalRune.Windows.Docking;
using DaltaNix.Welding;
using ThreeDScanning;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;

namespace DaltaNix
{
    /// <summary>
    /// Full Name: DaltaNix.JobWindow
    /// Used In: DaltaNix
    /// Base Class: DockableForm - Encapsulates each Dockable form in the application.
    /// Description: Window that is part of the main window - tabbed window that shows information about current shapes and trajectories.
    /// </summary>
    public partial class JobWindow : DockableForm, IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.ILocationSelectionHost
    #region Functions

    {
        /// <summary>
        /// Writes one CSV row per trajectory entry: the nine rotation terms row by row, then the
        /// three translation terms. The numbers use the invariant culture, so a comma decimal
        /// separator cannot split values across columns.
        /// </summary>
        public void CheckSPInputs(List<Factories.RobotTrajectoryEntry> rte)
        {
            // The builder receives the whole text in one Append after the loop, so the rows are
            // first collected in newLine; with no entries the file is written empty.
            StringBuilder sb = new StringBuilder();
            string newLine = string.Empty;
            foreach (var r in rte)
            {
                // Rotation terms go row by row (Xx, Xy, Xz, then Y, then Z) and the translation
                // terms come last, giving 12 columns per row.
                newLine += r.Transform.Xx.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Xy.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Xz.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Yx.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Yy.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Yz.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Zx.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Zy.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Zz.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Dx.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Dy.ToString(CultureInfo.InvariantCulture);
                newLine += ",";
                newLine += r.Transform.Dz.ToString(CultureInfo.InvariantCulture);
                // Rows end with a bare line feed, not the Windows CR LF pair.
                newLine += "\n";
            }
            sb.Append(newLine);
            string initPath = @"C:/ZALMETO/DaltaNix/Trajectories";
            string myFilter = "TrajAnalysis.csv";
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = initPath;
            dialog.FileName = myFilter;
            dialog.Filter = "CSV|*.csv";
            dialog.DefaultExt = "csv";
            dialog.AddExtension = true;
            // The file is written only when the user confirms the dialog; cancelling discards the
            // built text.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(dialog.FileName, sb.ToString());
            }
        }
        

        /// <summary>
        /// A recorded trajectory is preferred, but only for on-the-fly jobs. Any job type other
        /// than the default then falls back to a simulated trajectory, and None is returned when
        /// neither exists.
        /// </summary>
        public TrajectoryTypes CheckForTrajectory()
        {
            if ((JobType == JobType.OnTheFly) && (RecordedRobotTrajectoryExists()))
            {
                return TrajectoryTypes.Recorded;
            }
            if (JobType != default(JobType))
            {
                if (SimulatedRobotTrajectoryExists())
                {
                    return TrajectoryTypes.Simulated;
                }
            }

            return TrajectoryTypes.None;
        }

        /// <summary>
        /// Sets the Close button based on the current identity and access rights.
        /// </summary>
        public void UpdateIdentity()
        {
            // The Close button is enabled only when the user holds the level configured for
            // closing jobs and the main window's world view button is not checked.
            var authLevel = DaltaNixSecurity.Configuration[Function.Close_Job];
            CloseButton = AccessControl.HasAuthorizationLevel(authLevel) && !mainForm.toolStripButtonWorldView.Checked;                   // Enable\dissable Close button based on the user rights
        }

        public static void ResetDefaultJobCount()
        {
            // Only resets the static counter; windows that are already open keep their names.
            defaultJobCount = 0;
        }

        /// <summary>
        /// GetWorldView.
        /// Indicates if this JobWindow is an instance of World View or not.
        /// </summary>
        /// <returns></returns>
        public bool GetWorldView()
        {
            return WorldView;
        }

        /// <summary>
        /// GetHeadView.
        /// Indicates if this JobWindow is an instance of Head View or not.
        /// </summary>
        /// <returns></returns>
        public bool GetHeadView()
        {
            return HeadView;
        }

        /// <summary>
        /// FindFocusForPoints.
        /// Finds focus also for points that were created without it 
        /// - for example when new scanner profile Z resolution is high, and the time it takes to find the focus is much longer than the actual scanning time.
        /// </summary>
        /// <returns></returns>
        public bool FindFocusForPoints(out string errorMessages)
        {
            // The stop flag is cleared on every call, so a stop request made before this call has
            // no effect; only a request made during the loop ends it early.
            StopFindingFocusForPoints = false;
            errorMessages = string.Empty;

            // A missing selection, a non-weld node and a weld that is not a Points shape all
            // return the same message.
            if (JobTreeView.SelectedNode == null)
            {
                errorMessages = Properties.Resources.SelectedNodeIsNotPointsShape;
                return false;
            }

            if ((NodeType)JobTreeView.SelectedNode.Tag != NodeType.WeldNode)
            {
                errorMessages = Properties.Resources.SelectedNodeIsNotPointsShape;
                return false;
            }

            Entity selectedEntity = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name, "");
            bool success = true;
            WeldShapesBase weldShape = (WeldShapesBase)selectedEntity.EntityData;
            var points = weldShape as Points;
            if (points == null)
            {
                errorMessages = Properties.Resources.SelectedNodeIsNotPointsShape;
                return false;
            }

            // User access is locked before the segment loop starts.
            mainForm.AllowUserAccess(false);
            OperatingMode mode;
            // The segments come from the weld's Id, which is parsed as a GUID, and focus is
            // searched once per segment.
            List<ScanPackHelper.LineSegment> weldLS = GetWeldLineSegments(Guid.Parse(weldShape.Id), out mode);
            int index = 0;
            foreach (var ls in weldLS)
            {
                if (StopFindingFocusForPoints)
                {
                    break;
                }

                // The status shows a 1-based position; with 10 segments the third pass reads 3 of
                // 10.
                mainForm.UpdateStatusBarStatus(string.Format(Properties.Resources.FindingFocusForPoints, (index + 1), weldLS.Count));

                // Focus is searched at the start point of each segment
                double zFocus;
                ScanPackHelper.Point_3d_type normalVector;
                if (!mainForm.FindFocus(false, out zFocus, out normalVector, out errorMessages,
                    new Point3D(ls.Start.X, ls.Start.Y, ls.Start.Z)))
                {
                    // A failed search marks the whole call as failed but the loop goes on with the
                    // remaining segments.
                    success = false;
                }

                // The i-th segment's focus height becomes the Z of the i-th point's start, so
                // segments and PointsList entries are matched by position.
                points.PointsList[index].StartPoint.Z = zFocus;
                index++;
            }

            //Update graphics
            UpdateBlockReference(weldShape);

            return success;
        }

        public void ProjectToSTL(Entity entity, Point3D pointToProjectTo)
        {
            // DoEvents lets the status bar repaint before the projection, which can take a while,
            // blocks the UI thread.
            mainForm.UpdateStatusBarStatus(Properties.Resources.ProjectToSTLInProcessWait);
            Application.DoEvents();

            STLShape stl = (STLShape)entity.EntityData;
            var tempLines = new List<devDept.Eyeshot.Entities.Line>();
            // The lines are copied into a separate list because ProjectLinesToSTL takes it by ref.
            // The results are then copied back into the shape's own Lines list, which keeps the
            // same list object.
            selectedMultiShape.Lines.ForEach(l => tempLines.Add(l));
            stl.ProjectLinesToSTL(ref tempLines, pointToProjectTo);
            selectedMultiShape.Lines.Clear();
            tempLines.ForEach(l => selectedMultiShape.Lines.Add(l));
            UpdateBlockReference(selectedMultiShape);

            mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        public void CreateMultiShapeFromSTL(Point3D start, Point3D end)
        {
            // Equal start and end points give no cutting direction, so the request is logged as an
            // error and nothing is built.
            if (start == end)
            {
                LogEvent(Properties.Resources.FailedToCreateMultiShapeFromSTL, EventsMsgType.Error);
                return;
            }

            mainForm.UpdateStatusBarStatus(Properties.Resources.CreatingMultiShapeFromSTLInProcessWait);

            // The selected tree node is expected to be the STL; any other shape type returns
            // without building anything.
            Entity e = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name, "");

            if (!(e.EntityData is STLShape))
            {
                return;
            }

            STLShape stl = (STLShape)e.EntityData;
            List<Entity> splitEntities = stl.CreateMultiShapeFromSTL(start, end);

            List<devDept.Eyeshot.Entities.Line> lines = new List<devDept.Eyeshot.Entities.Line>();
            // Each split entity's vertices are joined into a polyline: n vertices give n-1 lines,
            // for example 4 vertices give 3 lines. An entity with fewer than two vertices adds
            // nothing.
            splitEntities.ForEach((entity) =>
            {
                devDept.Geometry.Point3D p1 = devDept.Geometry.Point3D.Origin;
                devDept.Geometry.Point3D p2 = devDept.Geometry.Point3D.Origin;
                bool first = true;
                foreach (var p in entity.Vertices)
                {
                    if (first)
                    {
                        // Coordinates go through float here, so they are rounded to single
                        // precision before the lines are made.
                        p1 = new devDept.Geometry.Point3D((float)p.X, (float)p.Y, (float)p.Z);
                        first = false;
                    }
                    else
                    {
                        p2 = new devDept.Geometry.Point3D((float)p.X, (float)p.Y, (float)p.Z);
                        lines.Add(new devDept.Eyeshot.Entities.Line(new devDept.Geometry.Point3D(p1.X, p1.Y, p1.Z), new devDept.Geometry.Point3D(p2.X, p2.Y, p2.Z)));
                        p1 = p2;
                    }
                }
            });

            splitEntities.Clear();
            // If no entity gave at least one line, an error is logged and the status is set back
            // to idle.
            if (lines.Count == 0)
            {
                LogEvent(Properties.Resources.FailedToCreateMultiShapeFromSTL, EventsMsgType.Error);
                mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
                return;
            }

            // The new shape starts at the origin pose and uses the job's unit and the configured
            // welding surface.
            var ms = new MultiShape()
            {
                Unit = JobUnit,
                WeldingSurface = mainForm.DaltaNixConfig.WeldingSurface,
                ObjectPose = new WeldShapePose(devDept.Geometry.Point3D.Origin, devDept.Geometry.Point3D.Origin),
                JobViewPortLayout = viewportLayout,
            };

            ms.Lines = lines;

            var block = ms.ToBlockReference("", viewportLayout, entityColor, alignmentEntityColor);
            block.EntityData = ms;
            // The default welding parameters are cloned, so later changes to this shape's data do
            // not change the shared defaults.
            ms.WeldingData = (WeldingData)Globals.WeldParameters[mainForm.DefaultString].Clone();
            ms.WeldingData.OperatingMode = ms.OperatingMode;

            TreeNode newTreeNode = null;
            TreeNode parentNode = JobTreeView.SelectedNode.Parent;
            // The new shape is added beside the STL, under the same parent, and is then selected
            // so the tree shows it.
            AddElement(ms.Name, block, ms.WeldingData, parentNode, out newTreeNode, true, "", true);
            JobTreeView.SelectedNode = newTreeNode;
            JobTreeView.SelectedNode = newTreeNode;
            parentNode.Expand();
            mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        private bool ContainsShape(WeldShapesBase shape)
        {
            // Compares by reference against each stored entity's shape data; this is a linear scan
            // over all weld objects.
            foreach (var be in m_weldObjects.Values)
            {
                if ((WeldShapesBase)be.EntityData == shape)
                {
                    return true;
                }
            }

            return false;
        }

        private bool ContainsAction(ActionWeldingObject wo)
        {
            // An action counts as contained when its weld shape is the same object as a stored
            // entity's shape data.
            foreach (var be in m_weldObjects.Values)
            {
                if ((WeldShapesBase)be.EntityData == wo.WeldShape)
                {
                    return true;
                }
            }

            return false;
        }

        private void showDetailedTimeLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button share one checked state, which is toggled on
            // every click.
            showDetailedTimeLineToolStripMenuItem.Checked = !showDetailedTimeLineToolStripMenuItem.Checked;
            toolStripButtonTimeLine.Checked = showDetailedTimeLineToolStripMenuItem.Checked;

            //if user clicked while in robotguide proc alignments stop the alignment acquisition
            if (Singleton<DataCaptureController>.Instance.IsLive)
            {
                // A live data capture is stopped before a timeline window opens.
                Singleton<DataCaptureController>.Instance.Stop(null);
            }

            // Holding Control opens the older TimeLine2Window, and a plain click opens
            // TimeLine3Window. In either case an existing window that is still open is reused and
            // only brought to the front.
            if (ModifierKeys == Keys.Control)
            {
                if (detailedTimeLineWindow == null || detailedTimeLineWindow.IsDisposed)
                {
                    detailedTimeLineWindow = new TimeLine2Window(mainForm, this);
                    detailedTimeLineWindow.StartPosition = FormStartPosition.Manual;
                    // When the window closes, the strip moved into it below is put back in column
                    // 2, row 0 of the timeline panel, docked to fill and unzoomed. This only
                    // happens when there was a robot trajectory, which is also the only case in
                    // which it was moved.
                    detailedTimeLineWindow.FormClosing += delegate (object fcs, FormClosingEventArgs fce)
                    {
                        if (robotTrajectoryPoints.Count > 0)
                        {
                            detailedTimeLineWindow.evrariaGroupBoxSimpleTimeLine.Controls.Remove(timeLineStrip);
                            tableLayoutPanelTimeLine.Controls.Add(timeLineStrip, 2, 0);
                            timeLineStrip.Dock = DockStyle.Fill;
                            timeLineStrip.Zoomed = false;
                        }
                    };

                    // Centers the window on the main form; with the form at X=100, width 1000 and
                    // a window width of 400, X becomes 100+(1000-400)/2=400.
                    detailedTimeLineWindow.Location = new System.Drawing.Point(mainForm.Location.X + (mainForm.Width - detailedTimeLineWindow.Width) / 2, mainForm.Location.Y + (mainForm.Height - detailedTimeLineWindow.Height) / 2);
                    detailedTimeLineWindow.evrariaGroupBoxSimpleTimeLine.Visible = robotTrajectoryPoints.Count > 0;

                    if (robotTrajectoryPoints.Count > 0)
                    {
                        // A control can belong to only one parent, so the strip is removed from
                        // the panel before it is added to the window's group box.
                        tableLayoutPanelTimeLine.Controls.Remove(timeLineStrip);
                        timeLineStrip.Dock = DockStyle.None;
                        detailedTimeLineWindow.evrariaGroupBoxSimpleTimeLine.Controls.Add(timeLineStrip);
                        detailedTimeLineWindow.TimeLineControl = timeLineStrip;
                        timeLineStrip.Zoomed = true;
                    }
                    // Shown (raised inside Show under Mono) needs the timeline set above.
                    detailedTimeLineWindow.Show(mainForm);
                }
                detailedTimeLineWindow.BringToFront();
            }
            else
            {
                if (detailedTimeLine3Window == null || detailedTimeLine3Window.IsDisposed)
                {
                    detailedTimeLine3Window = new TimeLine3Window(mainForm, this, timerAnimate.Enabled);
                    detailedTimeLine3Window.StartPosition = FormStartPosition.Manual;
                    detailedTimeLine3Window.Location = new System.Drawing.Point(mainForm.Location.X + (mainForm.Width - detailedTimeLine3Window.Width) / 2, mainForm.Location.Y + (mainForm.Height - detailedTimeLine3Window.Height) / 2);

                    // The timeline is handed over before Show: the window's Shown handler takes
                    // its step from it and follows its value (Mono raises Shown inside Show).
                    if (robotTrajectoryPoints.Count > 0)
                    {
                        // With a robot trajectory the window follows the main timeline strip;
                        // without one it follows the beam tracker strip.
                        detailedTimeLine3Window.TimeLineControl = timeLineStrip;
                    }
                    else
                    {
                        detailedTimeLine3Window.TimeLineControlBeamTracker = timeLineStripBeamTracker;
                    }
                    detailedTimeLine3Window.Show(mainForm);
                }
                detailedTimeLine3Window.BringToFront();
            }
        }

        private void toolStripButtonSelectAllShapes_Click(object sender, EventArgs e)
        {
            // The toolbar buttons below forward to their menu handlers with null arguments, so
            // those handlers must not rely on sender or e.
            selectAllWeldShapesToolStripMenuItem_Click(null, null);
        }

        private void toolStripButtonTimeLine_Click(object sender, EventArgs e)
        {
            showDetailedTimeLineToolStripMenuItem_Click(null, null);
        }

        private void toolStripButtonProjectMultishapeToSTL_Click(object sender, EventArgs e)
        {
            projectMultiShapeToSTLToolStripMenuItem_Click(null, null);
        }

        private void toolStripButtonShowScannerGraphic_Click(object sender, EventArgs e)
        {
            // The checked state is stored in ShowScannerGraphic, and the data window is refreshed
            // so it shows the change.
            toolStripButtonShowScannerGraphic.Checked = !toolStripButtonShowScannerGraphic.Checked;
            ShowScannerGraphic = toolStripButtonShowScannerGraphic.Checked;
            // Passes this window to the data window so it reads the new setting from here.
            mainForm.dataWindow.SetData(this);
        }

        public void UpdateDetailedTimeLine(TimeLineInfo Info)
        {
            // Both running end times are reset, so each rebuild places the shapes again from time
            // zero in tree order.
            cummulativeEndTime = 0;
            lastTimelineScanPackEndTime = 0;
            // Only the children of the first root node are visited. Job nodes hold groups, static
            // groups hold welds, and welds can also sit directly under the root.
            foreach (TreeNode n1 in JobTreeView.Nodes[0].Nodes)
            {
                switch ((NodeType)n1.Tag)
                {
                    case NodeType.JobNode:
                        UpdateDetailedTimeLineForJob(n1, Info);
                        break;
                    case NodeType.GroupNodeStatic:
                        UpdateDetailedTimeLineForGroup(n1, Info);
                        break;
                    case NodeType.WeldNode:
                        UpdateDetailedTimeLineForWeld(n1, Info);
                        break;
                }
            }
        }

        private void UpdateDetailedTimeLineForJob(TreeNode node, TimeLineInfo info)
        {
            foreach (TreeNode n1 in node.Nodes)
            {
                // The group's display name comes from the job store by the node's GUID name, and
                // its id comes from the group data under the same key.
                string groupName = jobStore.GetGroupName(Guid.Parse(n1.Name));
                int gid = m_groupData[n1.Name].GroupId;
                info.Groups.Add(groupName, new TimeLineGroup(groupName, gid));
                UpdateDetailedTimeLineForGroup(n1, info);
            }
        }

        private void UpdateDetailedTimeLineForGroup(TreeNode node, TimeLineInfo info)
        {
            foreach (TreeNode n1 in node.Nodes)
            {
                UpdateDetailedTimeLineForWeld(n1, info);
            }
        }

        /// <summary>
        /// Handles one weld node. Actions, alignments and ordinary shapes each get a timeline entry
        /// in the group named by the parent node's text, and STL and STEP shapes get none.
        /// </summary>
        private void UpdateDetailedTimeLineForWeld(TreeNode weld, TimeLineInfo info)
        {
            Entity entity = GetEntityFromTreeNode(weld.Name, "");
            if (entity.EntityData is WeldShapesBase)
            {
                WeldShapesBase w = (WeldShapesBase)entity.EntityData;
                // Groups are keyed by the parent's display text, so a weld whose group was not
                // added by the job pass creates its group here.
                if (!info.Groups.Keys.Contains(weld.Parent.Text))
                {
                    info.Groups.Add(weld.Parent.Text, new TimeLineGroup(weld.Parent.Text, m_groupData[weld.Parent.Name].GroupId));
                }

                if (entity.EntityData is ActionControl)
                {
                    if (((ActionControl)entity.EntityData).Action is Welding.Actions.GoToGroupAction)
                    {
                        // A go-to-group action becomes a marker with the fixed cycle time -999999
                        // and no position or size.
                        info.Groups[weld.Parent.Text].Shapes.Add(new TimeLineShape(weld.Text, -999999, false, Point3D.Origin, new Size3D(0, 0, 0), true, false, w));
                    }
                    else if (((ActionControl)entity.EntityData).Action is Welding.DelayAction)
                    {
                        Welding.DelayAction delayAction = (Welding.DelayAction)((ActionControl)entity.EntityData).Action;
                        double cycleTime = 0;
                        TimeLineShape shape = null;

                        // A zero scan-pack span means the action has not been timed, so only its
                        // delay is shown, without a placed start and end.
                        if ((delayAction.ScanPackEndTime - delayAction.ScanPackStartTime) == 0)
                        {
                            w.ToLineSegments(viewportLayout);       // the line set is used for the expected cycle time, so it is generated from the beginning

                            cycleTime = delayAction.Delay;
                            shape = new TimeLineShape(weld.Text, cycleTime, false, Point3D.Origin, new Size3D(0, 0, 0), false, true, w);
                        }
                        else
                        {
                            // The action starts no earlier than the previous end. With span 2 to 5
                            // and a last end of 4, it runs from 4 to 7, and 7 becomes the new last
                            // end.
                            double start = Math.Max(delayAction.ScanPackStartTime, lastTimelineScanPackEndTime);
                            double end = start + (delayAction.ScanPackEndTime - delayAction.ScanPackStartTime);

                            shape = new TimeLineShape(weld.Text, delayAction.Delay, start, end, true, Point3D.Origin, new Size3D(0, 0, 0), false, true, w);
                            lastTimelineScanPackEndTime = end;
                        }
                        info.Groups[weld.Parent.Text].Shapes.Add(shape);
                    }
                }
                else if (entity.EntityData is AlignmentObjectShape)
                {
                    AlignmentObjectShape shape = (entity.EntityData as AlignmentObjectShape);
                    if (shape != null)
                    {
                        double cycleTime = 0;
                        TimeLineShape timelineShape = null;

                        // An alignment that did not succeed gets a zero-length entry. The scanner
                        // set time of the weld's variable transform is cleared, so later welds on
                        // that transform are not held back by it.
                        if (shape.Alignment.AlignmentStatus != IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentStatus.ExecutionSucceeded)
                        {
                            timelineShape = new TimeLineShape(weld.Text, cycleTime, false, null, null, true, false, shape);

                            Singleton<IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface.DataInterface>.Instance.Configuration.Transforms[w.VariableTransform].ScannerSetTime = 0;
                        }
                        else
                        {
                            // The frame update runs only once the alignment has succeeded, since
                            // this is the point where its start time on the timeline is known.
                            shape.Alignment.UpdateForFrames();//update the alignment for frames, these calls are troublesome display alignment results so delay it here until the scans packs start time is know

                            var startTimerSeconds = 0.0f;
                            startTimerSeconds = (float)lastTimelineScanPackEndTime;
                            // The alignment starts at the last scan-pack end and lasts its total
                            // time; with a last end of 3.0 s and 1500 ms it runs from 3.0 to 4.5
                            // s.
                            float endTimerSeconds = (float)(startTimerSeconds + (shape.Alignment.AlignmentResult.TotalAlignmentTimeMs / 1000.0));

                            // The alignment does not move lastTimelineScanPackEndTime forward.
                            cycleTime = endTimerSeconds - startTimerSeconds;

                            timelineShape = new TimeLineShape(weld.Text, cycleTime, startTimerSeconds, endTimerSeconds, true, null, null, false, false, shape);

                            // The end time is stored as the scanner set time of the alignment's
                            // transform. Welds on that transform with ApplyTransform set use it as
                            // their earliest start.
                            Singleton<IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface.DataInterface>.Instance.Configuration.Transforms[shape.XForm].ScannerSetTime = endTimerSeconds;
                        }
                        info.Groups[weld.Parent.Text].Shapes.Add(timelineShape);
                    }
                }
                else if (!(entity.EntityData is STLShape || entity.EntityData is STEPShape))
                {
                    double cycleTime = 0;
                    TimeLineShape shape = null;
                    Point3D center = w.BlockReferenceCenter();
                    Size3D size3D = w.BlockReferenceSize();

                    // An untimed weld gets its line segments built first, because its expected
                    // cycle time is computed from them; it is shown with no placed start and end.
                    if ((w.ScanPackEndTime - w.ScanPackStartTime) == 0)
                    {
                        w.ToLineSegments(viewportLayout);       // the line set is used for the expected cycle time, so it is generated from the beginning
                        cycleTime = w.ExpectedCycleTime();
                        shape = new TimeLineShape(weld.Text, cycleTime, false, center, size3D, w.Failed, false, w);
                    }
                    else
                    {
                        double start = 0;
                        // A transformed weld waits for its transform's scanner set time, and any
                        // other weld waits for its own scan-pack start. Either way it also waits
                        // for the previous end.
                        if (w.ApplyTransform)
                        {
                            start = Math.Max(Singleton<IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface.DataInterface>.Instance.Configuration.Transforms[w.VariableTransform].ScannerSetTime, lastTimelineScanPackEndTime);
                        }
                        else
                        {
                            start = Math.Max(w.ScanPackStartTime, lastTimelineScanPackEndTime);
                        }

                        double end = start + (w.ScanPackEndTime - w.ScanPackStartTime);
                        // The last scan-pack end is taken before the shift against the cumulative
                        // end below, so it may lag behind the shifted end.
                        lastTimelineScanPackEndTime = end;

                        // Overlap with earlier welds is removed by moving the weld to the
                        // cumulative end while keeping its length. With start 4, end 6 and a
                        // cumulative end of 5, it becomes 5 to 7, and the cumulative end becomes
                        // 7.
                        if (cummulativeEndTime > start)
                        {
                            double diff = end - start;
                            start = cummulativeEndTime;
                            end = start + diff;
                        }

                        if (cummulativeEndTime < end)
                        {
                            cummulativeEndTime = end;
                        }

                        // The entry keeps the expected cycle time beside the measured start and
                        // end, plus the shape's center, size and failed state.
                        shape = new TimeLineShape(weld.Text, w.ExpectedCycleTime(), start, end, true, center, size3D, w.Failed, false, w);
                    }
                    info.Groups[weld.Parent.Text].Shapes.Add(shape);
                }
            }
        }

        public void ShowTriad(bool bShow)
        {
            // Any active manipulation is cancelled first, so a previous triad does not stay active
            // while the new one is set up.
            if (viewportLayout.ObjectManipulator.Visible)
            {
                viewportLayout.ObjectManipulator.Cancel();
                viewportLayout1.Invalidate();
            }
            if (bShow && SelectedEntity != null)
            {
                // The triad starts at the selected shape's transform and has its rotation handles
                // hidden, so it offers translation only.
                Transformation xForm = ((WeldShapesBase)SelectedEntity.EntityData).GetXform();
                viewportLayout.ObjectManipulator.RotateX.Visible = false;
                viewportLayout.ObjectManipulator.RotateY.Visible = false;
                viewportLayout.ObjectManipulator.RotateZ.Visible = false;
                viewportLayout.ObjectManipulator.Enable(xForm, true);
                viewportLayout1.Invalidate();
            }
        }

        /// <summary>
        /// WriteXMLFromShapesPoses.
        /// Writes the shapes poses to an xml file
        /// </summary>
        public void WriteXMLFromShapesPoses()
        {
            // The running index numbers the shapes inside each group and is reset to 0 after every
            // group.
            int ii = 0;
            // Writes the XML file into the jobs folder and names it after the job.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(System.IO.Path.Combine(mainForm.JobsFolder, JobName) + ".xml"))
            {
                file.WriteLine("<root>");
                mainForm.weldingSequence.WeldingList.Keys.ToList().ForEach(groupName => 
                {
                    string shapes = string.Empty;
                    string gn = string.Empty;
                    
                    mainForm.weldingSequence.WeldingList[groupName].ForEach(wo =>
                    {
                        // Only circle, spiral, sine wave and line shapes write their pose center;
                        // other objects in the group add nothing.
                        if (wo.WeldShape is CircleShape || wo.WeldShape is Shapes.SpiralShape || wo.WeldShape is SineWaveShape || wo.WeldShape is LineShape)
                        {
                            // The values use ToString() without a culture, so the decimal
                            // separator depends on the current culture.
                            shapes += "<x id=\"" + ii.ToString() + "\" value=\"" + wo.WeldShape.ObjectPose.Center.X.ToString() + "\"/> \r\n";
                            shapes += "<y id=\"" + ii.ToString() + "\" value=\"" + wo.WeldShape.ObjectPose.Center.Y.ToString() + "\"/> \r\n";
                            shapes += "<z id=\"" + ii.ToString() + "\" value=\"" + wo.WeldShape.ObjectPose.Center.Z.ToString() + "\"/> \r\n";
                            ii++;
                        }                    
                        // The element name is the group name of the last object visited in the
                        // group.
                        gn = wo.GroupName;                    
                    });
                    file.WriteLine("<" + gn + ">");
                    file.WriteLine(shapes);
                    file.WriteLine("</" + gn + ">");
                    ii = 0;
                });
                file.WriteLine("</root>");
            }
        }

        private void CleanUp()
        {
            mainForm.UpdateStatusBarStatus(Properties.Resources.CleaningUpPleaseWait);
            // The robot trajectory and the group list are cleared before the welding objects are
            // disposed.
            mainForm.scanPack.ClearRobotTrajectory();
            mainForm.weldingSequence.GroupList.Clear();

            // The welding list is locked for the whole disposal, so other code that takes the same
            // lock cannot read objects while they are being disposed.
            lock (mainForm.weldingSequence.WeldingListLock)
            {
                //dispose all weldings and groups
                mainForm.weldingSequence.WeldingList.Keys.ToList().ForEach(k =>
                {
                    mainForm.weldingSequence.WeldingList[k].ForEach(wo =>
                    {
                        if (wo is ShapeWeldingObject)
                        {
                            ((ShapeWeldingObject)wo).Dispose();
                        }
                        else if (wo is AlignmentObjectWeldingObject)
                        {
                            // The alignment's ExecutionCompleted handler is removed before
                            // disposal, so the alignment no longer calls back into this window.
                            if (((AlignmentObjectWeldingObject)wo).WeldShape is AlignmentObjectShape)
                            {
                                ((AlignmentObjectShape)((AlignmentObjectWeldingObject)wo).WeldShape).Alignment.ExecutionCompleted -= Alignment_ExecutionCompleted;
                            }
                            ((AlignmentObjectWeldingObject)wo).Dispose();
                        }
                        else
                        {
                            wo.Dispose();
                        }
                    });

                    // Each entry is set to null before the dictionary is cleared, so the disposed
                    // lists are no longer referenced by it.
                    mainForm.weldingSequence.WeldingList[k] = null;
                });
                mainForm.weldingSequence.WeldingList.Clear();
            }

            // A full collection is forced once everything has been released.
            GC.Collect();
            mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        private void CheckSelectedShapes(ref bool isAnyAction, ref bool areAllMultiShape, ref bool areAllPoints, ref bool areAllSTL, ref bool isAnyAlignmentObsolete, ref bool areAllWeldable, ref bool isAnyAlignment)
        {
            // The flags are passed by ref and are only ever set to false (the areAll flags and
            // areAllWeldable) or to true (the isAny flags). Callers must therefore start them at
            // true and false respectively, and with no selection they come back unchanged.
            foreach (TreeNode n in JobTreeView.SelectedNodes)
            {
                devDept.Eyeshot.Entities.Entity entity = GetEntityFromTreeNode(n.Name, "");


                isAnyAction |= entity.EntityData is ActionControl;
                if (!(entity.EntityData is MultiShape))
                {
                    areAllMultiShape = false;
                }

                if (!(entity.EntityData is Points))
                {
                    areAllPoints = false;
                }

                if (!(entity.EntityData is STLShape))
                {
                    areAllSTL = false;
                }

                // STL shapes, actions and both alignment kinds all make the selection not
                // weldable.
                if (entity.EntityData is STLShape || entity.EntityData is ActionControl)
                {
                    areAllWeldable = false;
                }
                // Points and lines alignment shapes are reported as obsolete alignments, apart
                // from the newer alignment objects checked next.
                if (entity.EntityData is PointsAlignmentShape || entity.EntityData is LinesAlignmentShape)
                {
                    isAnyAlignmentObsolete = true;
                    areAllWeldable = false;
                }
                if (entity.EntityData is AlignmentObjectShape)
                {
                    isAnyAlignment = true;
                    areAllWeldable = false;
                }
            }
        }

        public string GetGroupNameText(string groupName)
        {
            // The argument is a group node name holding a GUID; text that is not a GUID makes
            // Guid.Parse throw.
            return jobStore.GetGroupName(Guid.Parse(groupName));
        }
    }
    #endregion


}
