/*
 * Shows a job's schedule as two ZedGraph charts that share one time axis: a detailed timeline of
 * group and shape bars, and an acceleration chart computed from a stored robot trajectory.
 * UpdateContent drives every refresh: it rebuilds the reference-mark list, clears both panes and
 * can ask the job window to refill Info. It then deserializes the trajectory from the job store
 * and calls UpdateDetailedTimeLine before UpdateAnalyzeTrajectory, because the second draws flag
 * bands onto the first pane. An external TimeLineStrip cursor, when one is set, drives the pose
 * readout, arrow-key stepping and a timer animation, while zooming or scrolling the detailed chart
 * copies its range to the other chart. Reference marks are edited in memory, flagged dirty, and
 * written to the job store only when OK is confirmed. Load reads the marks before Shown runs the
 * first UpdateContent and subscribes to job and sequence events, which FormClosing unsubscribes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using ZedGraph;
using devDept.Geometry;
using System.Collections.Generic;
using System.Drawing;
using DaltaNix.Security;
using DaltaNix.Factories;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Helpers;

namespace DaltaNix
{
    /// <summary>
    /// Dockable tool window bound to one job window; the caption carries the job name and all data
    /// comes from that job's store.
    /// </summary>
    public class TimeLine2Window : ToolWindow
    {
        /// <summary>
        /// Groups of timeline shapes, filled by jobWindow.UpdateDetailedTimeLine; both chart
        /// builders walk Info.Groups in the same order, so the two charts agree on group layout.
        /// </summary>
        public TimeLineInfo Info { get; set; }
        /// <summary>
        /// Taken from zgDetailedTimeLine at the start of UpdateDetailedTimeLine;
        /// UpdateAnalyzeTrajectory reads this pane's Y scale to size its flag bands, so it must be
        /// built first.
        /// </summary>
        private GraphPane paneDetailedTimeLine;
        /// <summary>
        /// Set only inside UpdateAnalyzeTrajectory, which runs only when a trajectory exists, so it
        /// stays null for jobs without one.
        /// </summary>
        private GraphPane paneAnalyzeTrajectory;
        private MainForm mainForm;
        private JobWindow jobWindow;
        /// <summary>
        /// Y row of the group bar being built; each group in UpdateDetailedTimeLine overwrites it
        /// before use.
        /// </summary>
        private int groupIndexY;
        /// <summary>
        /// Null means no trajectory to show. Both chart builders can remove entries from this list
        /// in place while they scan it.
        /// </summary>
        public List<RobotTrajectoryEntry> TrajectoryEntries { get; set; }
        private PointPairList trajectoryPointList = new PointPairList();
        private LineItem trajectoryPointCurveDT;
        private LineItem trajectoryPointCurveAT;
        public List<RobotReferenceMark> RobotReferenceMarks { get; set; }
        /// <summary>
        /// Marker curves added to the analyze pane for each reference mark; UpdateContent clears
        /// the list before a rebuild and then moves each one to the front.
        /// </summary>
        private List<LineItem> robotReferenceMarkLines = new List<LineItem>();
        public TimeLineStrip TimeLineControl { get; set; }
        /// <summary>
        /// Set by add, delete and clear of reference marks; buttonOK asks about saving only when it
        /// is set.
        /// </summary>
        private bool bDirty = false;
        /// <summary>
        /// Window height saved when the animation starts, restored when it stops if the resize box
        /// is checked.
        /// </summary>
        private int originalHeight;
        /// <summary>
        /// Cursor step in timeline units for arrow keys and animation ticks; Shown sets it to
        /// MaximumValue / 1000, e.g. 120 gives 0.12, and the speed box can overwrite it.
        /// </summary>
        private double increment;
        /// <summary>
        /// Largest acceleration seen by UpdateAnalyzeTrajectory; the shown code only raises it
        /// through Math.Max.
        /// </summary>
        private double maxAccelaration;
        /// <summary>
        /// Gates the gold in-view runs (both shape corners inside the scan box); toggled by
        /// clicking labelFullInView.
        /// </summary>
        private bool showFullInView = true;
        /// <summary>
        /// Gates the black in-view runs (at least one shape corner inside the scan box); toggled by
        /// clicking labelInPartialView.
        /// </summary>
        private bool showPartialInView = true;

        public TimeLine2Window(MainForm mainform, JobWindow job)
        {
            InitializeComponent();
            Info = new TimeLineInfo();
            mainForm = mainform;
            jobWindow = job;
            // TabText copies the caption so the docked tab shows the job name as well.
            this.Text = this.Text + " - " + job.JobName;
            this.TabText = this.Text;
        }

        /// <summary>
        /// updateJobInfo true empties Info and has the job window refill it; false redraws from the
        /// current Info, which is enough after mark edits or legend toggles.
        /// </summary>
        public void UpdateContent(bool updateJobInfo)
        {
            // The list shows marks by Name, and delete and select map back through Name, so two
            // marks with the same name resolve to the first one.
            listBoxRobotReferenceMarks.Items.Clear();
            // RobotReferenceMarks must be non-null here; Load gives it at least an empty list
            // before Shown first calls this.
            RobotReferenceMarks.ForEach(rrp =>
            {
                listBoxRobotReferenceMarks.Items.Add(rrp.Name);
            });

            // The marker list is rebuilt by UpdateAnalyzeTrajectory; without clearing it here, the
            // move loop below would look up curves already removed from the pane.
            robotReferenceMarkLines.Clear();
            zgDetailedTimeLine.GraphPane.CurveList.Clear();
            zgDetailedTimeLine.GraphPane.GraphObjList.Clear();
            zgAnalyzeTrajectory.GraphPane.CurveList.Clear();
            zgAnalyzeTrajectory.GraphPane.GraphObjList.Clear();

            if (updateJobInfo)
            {
                Info.Groups.Clear();
                jobWindow.UpdateDetailedTimeLine(Info);
            }

            // The trajectory is deserialized anew on every refresh, so entries removed in place by
            // an earlier build come back here.
            if (jobWindow.jobStore.GetRobotTrajectory() != null)
            {
                // Deserialization uses the version recorded when the store was saved, or the
                // running assembly's version when none was recorded.
                var trajectoryEntries = (List<RobotTrajectoryEntry>)HelperMethods.ByteArrayToObject(jobWindow.jobStore.GetRobotTrajectory(), new Version(jobWindow.jobStore.GetVersionSaved() ?? System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
                // An empty stored list (Clear Trajectory) is no trajectory.
                TrajectoryEntries = trajectoryEntries.Count > 0 ? trajectoryEntries : null;
            }

            // Must run before UpdateAnalyzeTrajectory, which adds its flag bands to
            // paneDetailedTimeLine using that pane's Y scale.
            UpdateDetailedTimeLine();

            if (TrajectoryEntries != null)
            {
                 UpdateAnalyzeTrajectory();
            }

            //Set timeline axis scales
            if (TrajectoryEntries != null)
            {
                // Both X axes span from 0 to the last entry's time; this overrides the maximum
                // UpdateAnalyzeTrajectory set from the last sample it processed.
                var lastEntryTime = TrajectoryEntries.ElementAt(TrajectoryEntries.Count - 1).Time;
                paneDetailedTimeLine.XAxis.Scale.Min = 0;
                paneDetailedTimeLine.XAxis.Scale.Max = lastEntryTime;
                paneAnalyzeTrajectory.XAxis.Scale.Min = 0;
                paneAnalyzeTrajectory.XAxis.Scale.Max = lastEntryTime;
            }

            // Clears each chart's zoom history so an earlier user zoom does not carry over into
            // the rebuilt charts.
            zgDetailedTimeLine.ZoomOutAll(zgDetailedTimeLine.GraphPane);
            zgAnalyzeTrajectory.ZoomOutAll(zgAnalyzeTrajectory.GraphPane);
            zgDetailedTimeLine.AxisChange();
            zgDetailedTimeLine.Invalidate();
            zgAnalyzeTrajectory.ZoomOutAll(zgAnalyzeTrajectory.GraphPane);
            zgDetailedTimeLine.ZoomOutAll(zgDetailedTimeLine.GraphPane);
            // Each marker is found by its unique "RobotReferenceMarks" + i label; a large negative
            // Move puts it at the start of the CurveList, which ZedGraph draws on top of the other
            // curves.
            robotReferenceMarkLines.ForEach(c =>
            {
                var index = zgAnalyzeTrajectory.GraphPane.CurveList.IndexOf(c.Label.Text);
                zgAnalyzeTrajectory.GraphPane.CurveList.Move(index, -999999);
            });
            zgAnalyzeTrajectory.AxisChange();
            zgAnalyzeTrajectory.Invalidate();

            // With no trajectory, the acceleration row, the toggle box and the legend row are
            // collapsed to zero height.
            if (TrajectoryEntries == null)
            {
                tableLayoutPanel4.RowStyles[1].Height = 0;
                evrariaGroupBoxToggles.Visible = false;
                tableLayoutPanelDetainledTimeLine.RowStyles[1].Height = 0;
            }
            // Chart layout may have changed, so the cursor strip is realigned with the plot area.
            ResizeTimelineControl();
        }

        /// <summary>
        /// Starts with pose and mark columns and the legend hidden, and applies the row split from
        /// the two view checkboxes.
        /// </summary>
        private void TimeLine2Window_Load(object sender, EventArgs e)
        {
            SHowHidePoseInfo(false);
            SHowHideRobotReferenceMarks(false);
            ShowHideDetailedTimeLineLegend(false);
            ShowHideTimeLineTrajectory();
            // An empty list comes first, so UpdateContent can iterate it when nothing is stored.
            this.RobotReferenceMarks = new List<RobotReferenceMark>();
            var rrpDataSaved = jobWindow.jobStore.GetRobotReferenceMarks();
            List<RobotReferenceMark> robotregererencePoints = null;
            if (rrpDataSaved != null)
            {
                // Same version rule as the trajectory: saved version, else the running assembly's.
                robotregererencePoints = (List<RobotReferenceMark>)HelperMethods.ByteArrayToObject(rrpDataSaved, new Version(jobWindow.jobStore.GetVersionSaved() ?? System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
                RobotReferenceMarks = robotregererencePoints;
            }
        }

        /// <summary>
        /// Content is built once before the event subscriptions, so the first draw does not depend
        /// on any job or sequence event.
        /// </summary>
        private void TimeLine2Window_Shown(object sender, EventArgs e)
        {
            UpdateContent(true);
            jobWindow.TrajectoryPointSelected += JobWindow_TrajectoryPointSelected;
            mainForm.weldingSequence.JobCompletedEvent += WeldingSequence_JobCompletedEvent;
            zgDetailedTimeLine.PointValueEvent += ZgDetailedTimeLine_PointValueEvent;
            zgAnalyzeTrajectory.PointValueEvent += ZgAnalyzeTrajectory_PointValueEvent;
            jobWindow.JobNodeSelectedEvent += JobWindow_JobNodeSelectedEvent;
            if (TimeLineControl != null)
            {
                TimeLineControl.ValueChangedEvent += TimeLineControl_ValueChangedEvent;
                // The value written to the box raises its TextChanged handler, which parses it
                // back into increment.
                increment = TimeLineControl.MaximumValue / 1000;
                blurringTextBoxTime.Text = increment.ToString();
            }
            else
            {
                // Without a TimeLineControl there is no cursor, so animation is removed from the
                // toggle panel and the in-view toggles from the legend.
                flowLayoutPanel1.Controls.Remove(evrariaGroupBoxAnimate);
                panelLegend.Controls.Remove(labelInPartialView);
                panelLegend.Controls.Remove(labelFullInView);
            }
            ResizeTimelineControl();            
        }

        /// <summary>
        /// A job node resets the cursor to 0 after a redraw. A group or weld node centers the
        /// cursor on that bar and pads the axis by 10% of the bar length on each side: a bar from
        /// 10 to 30 puts the cursor at 20 and the axis at 8 to 32.
        /// </summary>
        private void JobWindow_JobNodeSelectedEvent(NodeType nodeType, string group, string shape)
        {
            switch (nodeType)
            {
                case NodeType.JobNode:
                    UpdateContent(false);
                    TimeLineControl.Value = 0;
                    TimeLineControl.Refresh();
                    break;

                case NodeType.GroupNodeStatic:
                case NodeType.GroupNodeOTF:
                    // Group bars are labeled with the group key and shape bars with the shape
                    // name; in-view curves have empty labels, so they never match.
                    if (this.paneDetailedTimeLine.CurveList.ToList().Find(c => c.Label.Text == group) != null)
                    {
                        // The string indexer returns the first curve with that label; bar curves
                        // have two points, start at Points[0] and end at Points[1].
                        var timelineMin = paneDetailedTimeLine.CurveList[group].Points[0].X;
                        var timelineMax = paneDetailedTimeLine.CurveList[group].Points[1].X;
                        var timelineWidth = (timelineMax - timelineMin) * 0.1;
                        TimeLineControl.Value = timelineMin + (timelineMax - timelineMin) / 2;
                        TimeLineControl.Refresh();

                        paneDetailedTimeLine.XAxis.Scale.Min = timelineMin - timelineWidth;
                        paneDetailedTimeLine.XAxis.Scale.Max = timelineMax + timelineWidth;
                    }
                    break;

                case NodeType.WeldNode:
                    if (this.paneDetailedTimeLine.CurveList.ToList().Find(c => c.Label.Text == shape) != null)
                    {
                        var timelineMin = paneDetailedTimeLine.CurveList[shape].Points[0].X;
                        var timelineMax = paneDetailedTimeLine.CurveList[shape].Points[1].X;
                        TimeLineControl.Value = timelineMin + (timelineMax - timelineMin) / 2;
                        var timelineWidth = (timelineMax - timelineMin) * 0.1;
                        TimeLineControl.Refresh();

                        paneDetailedTimeLine.XAxis.Scale.Min = timelineMin - timelineWidth;
                        paneDetailedTimeLine.XAxis.Scale.Max = timelineMax + timelineWidth;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A completed job changes actual times, so Info is refetched, not just redrawn.
        /// </summary>
        private void WeldingSequence_JobCompletedEvent(double t, bool u)
        {
            UpdateContent(true);
        }

        /// <summary>
        /// t indexes TrajectoryEntries. A red vertical "TimeLineCursor" line is drawn at that
        /// entry's time on both panes, and any earlier one is removed first, so each pane holds at
        /// most one.
        /// </summary>
        private void JobWindow_TrajectoryPointSelected(int t)
        {
            trajectoryPointList.Clear();
            var time = TrajectoryEntries.ElementAt(t).Time;
            // The line spans the pane's Y scale as it stands now, so it covers the visible height
            // only until the axes change.
            trajectoryPointList.Add(time, paneDetailedTimeLine.YAxis.Scale.Max);
            trajectoryPointList.Add(time, paneDetailedTimeLine.YAxis.Scale.Min);
            int index = paneDetailedTimeLine.CurveList.IndexOf("TimeLineCursor");
            if(index != -1)
            {
                paneDetailedTimeLine.CurveList.RemoveAt(index);
            }
            trajectoryPointCurveDT = paneDetailedTimeLine.AddCurve("TimeLineCursor", trajectoryPointList, Color.Red, SymbolType.None);
            var curveIndex = paneDetailedTimeLine.CurveList.IndexOf("TimeLineCursor");
            // Moving it to the front of the CurveList keeps the cursor drawn over bars and bands.
            paneDetailedTimeLine.CurveList.Move(curveIndex, -999999);
            zgDetailedTimeLine.Invalidate();

            trajectoryPointList.Clear();
            trajectoryPointList.Add(time, paneAnalyzeTrajectory.YAxis.Scale.Max);
            trajectoryPointList.Add(time, paneAnalyzeTrajectory.YAxis.Scale.Min);
            index = paneAnalyzeTrajectory.CurveList.IndexOf("TimeLineCursor");
            if (index != -1)
            {
                paneAnalyzeTrajectory.CurveList.RemoveAt(index);
            }
            trajectoryPointCurveAT = paneAnalyzeTrajectory.AddCurve("TimeLineCursor", trajectoryPointList, Color.Red, SymbolType.None);
            var atCurveIndex = paneAnalyzeTrajectory.CurveList.IndexOf("TimeLineCursor");
            paneAnalyzeTrajectory.CurveList.Move(atCurveIndex, -999999);
            zgAnalyzeTrajectory.Invalidate();
        }

        /// <summary>
        /// Hover text is the curve's Tag, which the builders set to tooltips or acceleration
        /// values; curves without a Tag show nothing.
        /// </summary>
        private string ZgAnalyzeTrajectory_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            if (curve.Tag == null)
            {
                return "";
            }
            return curve.Tag.ToString();
        }

        private string ZgDetailedTimeLine_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            if (curve.Tag == null)
            {
                return "";
            }
            return curve.Tag.ToString();
        }

        /// <summary>
        /// Shows the Tag of the curve nearest the mouse; any exception, such as a curve without a
        /// Tag, gives an empty string.
        /// </summary>
        private string zgDetailedTimeLine_CursorValueEvent(ZedGraphControl sender, GraphPane pane, System.Drawing.Point mousePt)
        {
            try
            {
                CurveItem curve;
                int index;
                this.paneDetailedTimeLine.FindNearestPoint(mousePt, out curve, out index);

                if (curve == null)
                    return "";

                return curve.Tag.ToString();
            }
            catch
            {
                return "";
            }
        }

        private string zgAnalyzeTrajectory_CursorValueEvent(ZedGraphControl sender, GraphPane pane, System.Drawing.Point mousePt)
        {
            try
            {
                CurveItem curve;
                int index;
                this.paneAnalyzeTrajectory.FindNearestPoint(mousePt, out curve, out index);

                if (curve == null)
                    return "";

                return curve.Tag.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Splits the two chart rows by percent: 50/50, 0/100 or 100/0. When both boxes are
        /// unchecked, both are re-checked. Each assignment raises CheckedChanged and re-enters this
        /// method: first 0/100, then 50/50.
        /// </summary>
        private void ShowHideTimeLineTrajectory()
        {
            tableLayoutPanel4.RowStyles[0].SizeType = SizeType.Percent;
            tableLayoutPanel4.RowStyles[1].SizeType = SizeType.Percent;
            if (checkBoxShowTrajectory.Checked && checkBoxShowDetailedTimeLine.Checked)
            {
                tableLayoutPanel4.RowStyles[0].Height = 50;
                tableLayoutPanel4.RowStyles[1].Height = 50;
            }
            else if (checkBoxShowTrajectory.Checked && !checkBoxShowDetailedTimeLine.Checked)
            {
                tableLayoutPanel4.RowStyles[0].Height = 0;
                tableLayoutPanel4.RowStyles[1].Height = 100;
            }
            else if (!checkBoxShowTrajectory.Checked && checkBoxShowDetailedTimeLine.Checked)
            {
                tableLayoutPanel4.RowStyles[0].Height = 100;
                tableLayoutPanel4.RowStyles[1].Height = 0;
            }
            else if (!checkBoxShowTrajectory.Checked && !checkBoxShowDetailedTimeLine.Checked)
            {
                checkBoxShowTrajectory.Checked = true;
                checkBoxShowDetailedTimeLine.Checked = true;
            }
        }

        private void checkBoxShowTrejectory_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideTimeLineTrajectory();
        }

        private void checkBoxShowDetailedTimeLine_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideTimeLineTrajectory();
        }

        private void checkBoxPoseInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the pose column also fills its boxes from the current cursor value.
            SHowHidePoseInfo(checkBoxPoseInfo.Checked);
        }

        private void checkBoxRobotReferenceMarks_CheckedChanged(object sender, EventArgs e)
        {
            SHowHideRobotReferenceMarks(checkBoxRobotReferenceMarks.Checked);  
        }

        /// <summary>
        /// Only TextObj items change, so the PolyObj flag bands stay visible; the strip's own
        /// labels follow the same checkbox.
        /// </summary>
        private void checkBoxLabels_CheckedChanged(object sender, EventArgs e)
        {
            paneDetailedTimeLine.GraphObjList.ForEach(go =>
            {
                if (go is TextObj)
                {
                    go.IsVisible = checkBoxLabels.Checked;
                }
            });
            paneAnalyzeTrajectory.GraphObjList.ForEach(go =>
            {
                if (go is TextObj)
                {
                    go.IsVisible = checkBoxLabels.Checked;
                }
            });
            zgDetailedTimeLine.Refresh();
            zgAnalyzeTrajectory.Refresh();
            // Assumes a TimeLineControl is set.
            TimeLineControl.DrawLabels = checkBoxLabels.Checked;
            TimeLineControl.Refresh();
        }

        /// <summary>
        /// Zooming or scrolling one chart copies its time range to the other (the detailed timeline
        /// and the acceleration chart), so both share the same time range.
        /// </summary>
        private static void CopyTimeRange(ZedGraphControl from, ZedGraphControl to)
        {
            // Only X limits are copied; each chart keeps its own Y scale.
            to.GraphPane.XAxis.Scale.Min = from.GraphPane.XAxis.Scale.Min;
            to.GraphPane.XAxis.Scale.Max = from.GraphPane.XAxis.Scale.Max;
            to.Refresh();
        }

        /// <summary>
        /// In the designer, zgAnalyzeTrajectory has zoom and pan disabled, so range changes
        /// normally start on the detailed chart and flow to the analyze chart.
        /// </summary>
        private void zgDetailedTimeLine_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            CopyTimeRange(zgDetailedTimeLine, zgAnalyzeTrajectory);
        }

        private void zgAnalyzeTrajectory_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            CopyTimeRange(zgAnalyzeTrajectory, zgDetailedTimeLine);
        }

        private void zgDetailedTimeLine_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            CopyTimeRange(zgDetailedTimeLine, zgAnalyzeTrajectory);
        }

        private void zgAnalyzeTrajectory_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            
        }

        /// <summary>
        /// Removes every handler added in Shown, so the job window, welding sequence and charts
        /// stop calling into this closed window, then empties the shape data.
        /// </summary>
        private void TimeLine2Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            zgDetailedTimeLine.PointValueEvent -= ZgDetailedTimeLine_PointValueEvent;
            zgAnalyzeTrajectory.PointValueEvent -= ZgAnalyzeTrajectory_PointValueEvent;
            jobWindow.TrajectoryPointSelected -= JobWindow_TrajectoryPointSelected;
            jobWindow.JobNodeSelectedEvent -= JobWindow_JobNodeSelectedEvent;
            if (TimeLineControl != null)
            {
                TimeLineControl.ValueChangedEvent -= TimeLineControl_ValueChangedEvent;
            }
            mainForm.weldingSequence.JobCompletedEvent -= WeldingSequence_JobCompletedEvent;
            //dispose objects
            Info.Groups.ToList().ForEach(g =>
            {
                g.Value.Shapes.ForEach(s =>
                {
                    s = null;
                });
                // Clearing Info.Groups inside the loop is allowed because the loop walks a ToList
                // snapshot, not the dictionary itself.
                g.Value.Shapes.Clear();
                g.Value.Shapes = null;
                Info.Groups.Clear();
            });
            Info.Groups.Clear();
        }

        /// <summary>
        /// Saving happens only when marks changed and the operator answers Yes: the marks are
        /// serialized into the job store and the job file is saved. On No, edits stay in memory
        /// only and the window still closes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (bDirty)
            {
                DialogResult dr = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Resources.RobotReferenceMarksChanged);
                if (dr == DialogResult.Yes)
                {
                    jobWindow.jobStore.SetRobotReferenceMarks(HelperMethods.ObjectToByteArray(RobotReferenceMarks, false));
                    // Save the file
                    jobWindow.SaveFile();
                }
            }
            this.Close();
        }

        private void daltaNixButtonRefresh_Click(object sender, EventArgs e)
        {
            UpdateContent(false);
        }

        private void daltaNixButtonAddRobotReferenceMark_Click(object sender, EventArgs e)
        {
            // The index comes from the read-only Index box, which the cursor handler fills; it
            // must parse as an int within TrajectoryEntries.
            var index = Int32.Parse(this.textBoxWithLabelIndex.TextBox);
            RobotTrajectoryEntry rte = TrajectoryEntries.ElementAt(index);

            // A mark whose time already exists is not added again, but the view still refreshes
            // and the dirty flag is still set.
            var found = RobotReferenceMarks.Any(x => x.Time == rte.Time);
            if (!found)
            {
                RobotReferenceMark rrp = default(RobotReferenceMark);
                rrp.Index = index;
                // The name is the trajectory index as text, e.g. index 42 at time 3.5 becomes a
                // mark "42" at 3.5.
                rrp.Name = index.ToString();
                rrp.Time = rte.Time;
                RobotReferenceMarks.Add(rrp);
            }
            UpdateContent(false);

            bDirty = true;
        }

        private void daltaNixButtonDeleteRobotReferenceMark_Click(object sender, EventArgs e)
        {
            if (listBoxRobotReferenceMarks.SelectedIndex > -1)
            {
                // Find the point in the list
                int i = RobotReferenceMarks.FindIndex(x => x.Name == listBoxRobotReferenceMarks.Text);
                // Remove it
                RobotReferenceMarks.RemoveAt(i);

                UpdateContent(false);

                bDirty = true;
            }
        }

        private void daltaNixButtonClearRobotReferenceMarks_Click(object sender, EventArgs e)
        {
            this.RobotReferenceMarks.Clear();
            UpdateContent(false);
            bDirty = true;
        }

        /// <summary>
        /// Picks the entry whose time is closest to the cursor; with entries at 1.0, 1.2 and 1.4, a
        /// value of 1.25 selects 1.2. OrderBy is stable, so a tie keeps the earlier entry.
        /// </summary>
        private void TimeLineControl_ValueChangedEvent(double timeLineValue, double startTime, Point3D point)
        {
            if (TrajectoryEntries == null)
            {
                return;
            }
            if (TrajectoryEntries.Count <= 0)
            {
                return;
            }
            var closest = TrajectoryEntries.OrderBy(v => Math.Abs(v.Time - timeLineValue)).First().Time;

            // The exact time from the nearest match finds the first entry with that time, which
            // gives the index shown and used by the add-mark button.
            var index = TrajectoryEntries.FindIndex(rte => rte.Time == closest);
            if (index != -1)
            {
                RobotTrajectoryEntry rte = TrajectoryEntries.ElementAt(index);
                textBoxWithLabelPoseX.TextBox = rte.CurrentPose.X.ToString();
                textBoxWithLabelPoseY.TextBox = rte.CurrentPose.Y.ToString();
                textBoxWithLabelPoseZ.TextBox = rte.CurrentPose.Z.ToString();
                textBoxWithLabelPoseRX.TextBox = rte.CurrentPose.RX.ToString();
                textBoxWithLabelPoseRY.TextBox = rte.CurrentPose.RY.ToString();
                textBoxWithLabelPoseRZ.TextBox = rte.CurrentPose.RZ.ToString();
                textBoxWithLabelRobotPoseX.TextBox = rte.RobotWorkspace.X.ToString();
                textBoxWithLabelRobotPoseY.TextBox = rte.RobotWorkspace.Y.ToString();
                textBoxWithLabelRobotPoseZ.TextBox = rte.RobotWorkspace.Z.ToString();
                textBoxWithLabelRobotPoseRX.TextBox = rte.RobotWorkspace.RX.ToString();
                textBoxWithLabelRobotPoseRY.TextBox = rte.RobotWorkspace.RY.ToString();
                textBoxWithLabelRobotPoseRZ.TextBox = rte.RobotWorkspace.RZ.ToString();
                textBoxWithLabelTime.TextBox = rte.Time.ToString();
                textBoxWithLabelIndex.TextBox = index.ToString();

                // The zoom target is built from the RX, RY and RZ fields of RobotWorkspace.
                if (checkBoxZoom.Checked)
                {
                    mainForm.SelectedJob.viewportLayout.ZoomToScanningSurface(
                        new Point3D(rte.RobotWorkspace.RX, rte.RobotWorkspace.RY, rte.RobotWorkspace.RZ));
                }
            }
        }

        private void TimeLine2Window_Activated(object sender, EventArgs e)
        {
            // Activating this window brings the owning job window forward with it.
            this.jobWindow.BringToFront();
        }

        private void listBoxRobotReferenceMarks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxRobotReferenceMarks.SelectedIndex > -1)
            {
                int i = RobotReferenceMarks.FindIndex(x => x.Name == listBoxRobotReferenceMarks.Text);
                // Moves the cursor to the selected mark's time.
                TimeLineControl.Value = RobotReferenceMarks.ElementAt(i).Time;
            }
        }

        /// <summary>
        /// When the speed box has focus or no strip exists, keys take default handling so the box
        /// stays editable. Otherwise Left and Right step one increment and PageDown and PageUp step
        /// five, e.g. 0.6 with increment 0.12. Keys still go on to base handling afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (blurringTextBoxTime.Focused || TimeLineControl == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            switch (keyData)
            {
                case Keys.Left:
                    TimeLineControl.Value -= increment;
                    break;
                case Keys.Right:
                    TimeLineControl.Value += increment;
                    break;
                case Keys.PageDown:
                    TimeLineControl.Value -= 5 * increment;
                    break;
                case Keys.PageUp:
                    TimeLineControl.Value += 5 * increment;
                    break;
            }
            if (TimeLineControl != null)
            {
                TimeLineControl.Refresh();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Starting resets the cursor to 0 at 100 ms per tick and saves the height, shrinking the
        /// window to 100 px if requested; stopping restores the height. The resize and speed boxes
        /// are locked while running, so the saved height and step stay consistent.
        /// </summary>
        private void checkBoxGo_CheckedChanged(object sender, EventArgs e)
        {
            // Flips the timer state instead of reading Checked.
            timerAnimate.Enabled = !timerAnimate.Enabled;
            timerAnimate.Interval = 100;
            if (timerAnimate.Enabled)
            {
                TimeLineControl.Value = 0;
                TimeLineControl.Refresh();
                originalHeight = this.Height;
                if (checkBoxResizeWindow.Checked)
                {
                    this.Height = 100;
                }
            }
            else
            {
                if (checkBoxResizeWindow.Checked)
                {
                    this.Height = originalHeight;
                }
            }
            checkBoxResizeWindow.Enabled = !timerAnimate.Enabled;
            blurringTextBoxTime.Enabled = !timerAnimate.Enabled;
        }

        private void timerAnimate_Tick(object sender, EventArgs e)
        {
            // Wraps to 0 when the next step would pass the maximum: with maximum 10 and increment
            // 0.12, 9.96 goes to 0, not 10.08. With the default step of max/1000, a full pass
            // takes about 1000 ticks, roughly 100 s.
            if (TimeLineControl.Value + increment > TimeLineControl.MaximumValue)
            {
                TimeLineControl.Value = 0;
            }
            else
            {
                TimeLineControl.Value += increment;
            }
            TimeLineControl.Refresh();
        }

        /// <summary>
        /// Refresh comes first so Chart.Rect reflects the current layout; the strip is then placed
        /// 16 px down and aligned with the plot area plus a 3 px offset.
        /// </summary>
        private void ResizeTimelineControl()
        {
            if (TimeLineControl != null)
            {
                zgDetailedTimeLine.Refresh();
                TimeLineControl.Top = 16;
                TimeLineControl.Left = (int)(zgDetailedTimeLine.GraphPane.Chart.Rect.Left) + 3;
                TimeLineControl.Width = (int)(zgDetailedTimeLine.GraphPane.Chart.Rect.Width) + 3;
            }
        }

        /// <summary>
        /// Builds one horizontal bar per group and per shape, each on its own Y row counted down
        /// from the top. Groups carry a running time across shapes, and when a trajectory exists,
        /// thin in-view runs are drawn on each shape's row.
        /// </summary>
        private void UpdateDetailedTimeLine()
        {
            // Setup the timeline graph
            paneDetailedTimeLine = zgDetailedTimeLine.GraphPane;

            paneDetailedTimeLine.Title.Text = Application.ProductName;
            paneDetailedTimeLine.Title.IsVisible = false;
            paneDetailedTimeLine.XAxis.Title.Text = Resources.Time + " (sec)";
            paneDetailedTimeLine.YAxis.Title.Text = Resources.Objects;

            paneDetailedTimeLine.XAxis.IsVisible = true;
            paneDetailedTimeLine.XAxis.MajorTic.IsOpposite = false;
            paneDetailedTimeLine.XAxis.MinorTic.IsOpposite = false;
            paneDetailedTimeLine.YAxis.MajorTic.Size = 0;
            paneDetailedTimeLine.YAxis.MinorTic.Size = 0;
            paneDetailedTimeLine.YAxis.Scale.IsVisible = false;
            paneDetailedTimeLine.YAxis.IsVisible = true;
            paneDetailedTimeLine.XAxis.MajorGrid.IsVisible = true;
            paneDetailedTimeLine.XAxis.MinorGrid.IsVisible = true;
            paneDetailedTimeLine.YAxis.MajorGrid.IsVisible = false;

            paneDetailedTimeLine.XAxis.Scale.FontSpec.Size = 20;
            paneDetailedTimeLine.XAxis.Title.FontSpec.Size = 20;

            paneDetailedTimeLine.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.Black;
            paneDetailedTimeLine.YAxis.Title.FontSpec.FontColor = System.Drawing.Color.Black;
            paneDetailedTimeLine.YAxis.Scale.Align = AlignP.Inside;
            paneDetailedTimeLine.YAxis.Scale.FormatAuto = true;

            paneDetailedTimeLine.Chart.Fill = new Fill(Color.White);
            paneDetailedTimeLine.Fill = new Fill(Color.White);

            zgDetailedTimeLine.IsShowHScrollBar = false;
            zgDetailedTimeLine.IsShowVScrollBar = false;
            zgDetailedTimeLine.IsAutoScrollRange = true;
            zgDetailedTimeLine.IsScrollY2 = true;
            zgDetailedTimeLine.IsShowCursorValues = false;
            zgDetailedTimeLine.IsShowPointValues = true;

            zgDetailedTimeLine.AxisChange();

            paneDetailedTimeLine.Legend.IsVisible = false;


            // First step is to calculate the number of shapes so we know the size of the Y axis
            double counterX = 0;
            // After counting, timeIndexY equals groups plus shapes. For groups A with two shapes
            // and B with one, it is 5: A sits on row 5, its shapes on rows 4 and 3, B on row 2 and
            // its shape on row 1.
            int timeIndexY = 0;
            Info.Groups.ToList().ForEach(g =>
            {
                timeIndexY++;
                g.Value.Shapes.ToList().ForEach(s =>
                {
                    timeIndexY++;
                });
            });

            // Bars are 15 wide; in-view runs use a quarter of that, 3.75.
            float lineWidth = 15;
            double groupTimeX = 0;
            bool resetGroupTimeX = false;

            // Look at each group
            System.Drawing.Color shapeTimeColor = Color.Red;
            Info.Groups.ToList().ForEach(timeLineGroup =>
            {
                groupIndexY = timeIndexY;
                timeIndexY--;
                PointPairList groupListX = new PointPairList();
                // The reset happens before the group's start point is added, so the group after a
                // -999999 shape begins at time 0.
                if (resetGroupTimeX == true)
                {
                    groupTimeX = 0;
                    counterX = 0;
                    resetGroupTimeX = false;
                }
                groupListX.Add(groupTimeX, groupIndexY);

                // Look at each shape
                timeLineGroup.Value.Shapes.ToList().ForEach(timeLineShape =>
                {
                    Dictionary<int, List<double>> partialInviewDict;
                    Dictionary<int, List<double>> fullInviewDict;
                    bool calculatedTime = false;

                    PointPairList shapeListX = new PointPairList();
                    // Actual shapes start at their recorded StartTime, not at the running time.
                    if (timeLineShape.Actualtime == true)
                    {
                        // Reset the movement time
                        counterX = timeLineShape.StartTime;
                    }
                    shapeListX.Add(counterX, timeIndexY);

                    // Marks the next group to restart at 0; the shape's own duration is handled
                    // below.
                    if (timeLineShape.Time == -999999)
                    {
                        resetGroupTimeX = true;
                    }

                    double timelinetime = 0;
                    // A successful actual shape ends at EndTime, and later shapes continue from
                    // there. A failed actual shape starts at StartTime but takes the estimated
                    // branch, adding Time.
                    if ((timeLineShape.Actualtime == true) && (timeLineShape.Failed == false))
                    {
                        // Get the actual time
                        timelinetime = timeLineShape.EndTime;

                        groupTimeX = timelinetime;
                        counterX = timelinetime;
                        shapeTimeColor = Color.LimeGreen; // Actual is a green color
                        calculatedTime = true;
                    }
                    else
                    {
                        // The marker counts as 0 here and stays in the shared shape object, so
                        // later passes over the same Info still see it.
                        if (timeLineShape.Failed)
                        {
                            shapeTimeColor = Color.Red;
                        }
                        else
                        {
                            shapeTimeColor = Color.Sienna;
                        }

                        // Calculated (estimates) time is stored in seconds
                        timelinetime = timeLineShape.Time == -999999 ? 0 : timeLineShape.Time;
                        // Estimated shapes follow each other: times 2 and 3 from 0 give bars 0 to
                        // 2 and 2 to 5, and the group end reaches 5.
                        groupTimeX = counterX + timelinetime;
                        counterX += timelinetime;

                        calculatedTime = true;
                    }
                    shapeListX.Add(counterX, timeIndexY);

                    if (calculatedTime == true)
                    {
                        // ShapeSize is used as a half-extent: center (100,50,0) with size (10,5,1)
                        // gives corners (90,45,-1) and (110,55,1).
                        var shapeTimeMin = new Point3D(
                        timeLineShape.ShapeCenter.X - timeLineShape.ShapeSize.X,
                        timeLineShape.ShapeCenter.Y - timeLineShape.ShapeSize.Y,
                        timeLineShape.ShapeCenter.Z - timeLineShape.ShapeSize.Z);

                        var shapeTimeMax = new Point3D(
                            timeLineShape.ShapeCenter.X + timeLineShape.ShapeSize.X,
                            timeLineShape.ShapeCenter.Y + timeLineShape.ShapeSize.Y,
                            timeLineShape.ShapeCenter.Z + timeLineShape.ShapeSize.Z);

                        // Each key holds one contiguous run of trajectory times. A failing sample
                        // opens a new, empty key, so pass, pass, fail, pass gives key 0 = [t0, t1]
                        // and key 1 = [t3]. Empty keys are skipped when drawing.
                        partialInviewDict = new Dictionary<int, List<double>>();
                        fullInviewDict = new Dictionary<int, List<double>>();
                        int partialInviewIndex = 0;
                        int fullInviewIndex = 0;
                        partialInviewDict.Add(partialInviewIndex, new List<double>());
                        fullInviewDict.Add(fullInviewIndex, new List<double>());

                        if (TrajectoryEntries != null)
                        {
                            for (int i = 0; i < TrajectoryEntries.Count; i++)
                            {
                                // The first two entries get a spacing of 1 so they pass the check;
                                // from the third on, an entry is kept only if its time differs
                                // from both predecessors, otherwise it is removed from the list in
                                // place.
                                double prev2prev1 = 1;
                                double prev1Current = 1;
                                if (i >= 2)
                                {
                                    var prev2 = TrajectoryEntries.ElementAt(i - 2);
                                    var prev1 = TrajectoryEntries.ElementAt(i - 1);
                                    var current = TrajectoryEntries.ElementAt(i);
                                    prev2prev1 = prev1.Time - prev2.Time;
                                    prev1Current = current.Time - prev1.Time;
                                }
                                if (prev2prev1 != 0 && prev1Current != 0)
                                {
                                    var point = TrajectoryEntries.ElementAt(i);
                                    //Robot preserves robot coordinate while PAW operates on scanning surface coordinates.So if user changes origine offset, we need to track these changes..
                                    var pawInpoint = new Point3D(point.CurrentPose.X, point.CurrentPose.Y, point.CurrentPose.Z);
                                    // The scan box around the robot pose takes the absolute Start
                                    // values below and the End values above: pose X 500 with
                                    // XStart -100 and XEnd 200 spans 400 to 700.
                                    var scanMin = new Point3D(pawInpoint.X - Math.Abs(mainForm.DaltaNixConfig.WeldingSurface.XStart), pawInpoint.Y - Math.Abs(mainForm.DaltaNixConfig.WeldingSurface.YStart), pawInpoint.Z - Math.Abs(mainForm.DaltaNixConfig.WeldingSurface.ZStart));
                                    var scanMax = new Point3D(pawInpoint.X + mainForm.DaltaNixConfig.WeldingSurface.XEnd, pawInpoint.Y + mainForm.DaltaNixConfig.WeldingSurface.YEnd, pawInpoint.Z + mainForm.DaltaNixConfig.WeldingSurface.ZEnd);
                                    // Both shape corners inside the box feed the gold runs.
                                    if (shapeTimeMin.IsInside(scanMin, scanMax) && shapeTimeMax.IsInside(scanMin, scanMax))
                                    {
                                        partialInviewDict[partialInviewIndex].Add(point.Time);
                                    }
                                    else
                                    {
                                        partialInviewDict.Add(++partialInviewIndex, new List<double>());
                                    }

                                    // At least one corner inside feeds the black runs.
                                    if (shapeTimeMin.IsInside(scanMin, scanMax) || shapeTimeMax.IsInside(scanMin, scanMax))
                                    {
                                        fullInviewDict[fullInviewIndex].Add(point.Time);
                                    }
                                    else
                                    {
                                        fullInviewDict.Add(++fullInviewIndex, new List<double>());
                                    }
                                }
                                else
                                {
                                    TrajectoryEntries.RemoveAt(i);
                                }
                            }
                        }

                        // Each run becomes a gold line on the shape's row with the shape's
                        // tooltip; the flag is toggled from the gold legend label.
                        if(showFullInView)
                        partialInviewDict.Keys.ToList().ForEach(key =>
                        {
                            if (partialInviewDict[key].Count > 0)
                            {
                                PointPairList partialshapeInViewList = new PointPairList();
                                partialInviewDict[key].ForEach(timeEntry =>
                                {
                                    partialshapeInViewList.Add(timeEntry, timeIndexY);
                                });
                                LineItem shapeInViewcurveX = new LineItem("", partialshapeInViewList, Color.Gold, SymbolType.None, lineWidth / 4);
                                shapeInViewcurveX.Tag = GetShapeToolTip(timeLineShape, shapeListX);
                                paneDetailedTimeLine.CurveList.Add(shapeInViewcurveX);
                            }
                        });

                        // Black runs follow the same pattern and are gated by the flag toggled
                        // from the black legend label.
                        if(showPartialInView)
                        fullInviewDict.Keys.ToList().ForEach(key =>
                        {
                            if (fullInviewDict[key].Count > 0)
                            {
                                PointPairList shapeInViewList = new PointPairList();
                                fullInviewDict[key].ForEach(timeEntry =>
                                {
                                    shapeInViewList.Add(timeEntry, timeIndexY);
                                });
                                LineItem shapeInViewcurveX = new LineItem("", shapeInViewList, Color.Black, SymbolType.None, lineWidth / 4);
                                shapeInViewcurveX.Tag = GetShapeToolTip(timeLineShape, shapeListX);
                                paneDetailedTimeLine.CurveList.Add(shapeInViewcurveX);
                            }
                        });
                    }

                    // The bar is added after its in-view runs. ZedGraph draws earlier list entries
                    // on top, so the thin runs stay visible over the thick bar.
                    LineItem curveX = new LineItem(timeLineShape.Name, shapeListX, shapeTimeColor, SymbolType.None, lineWidth);
                    curveX.Tag = GetShapeToolTip(timeLineShape, shapeListX);
                    paneDetailedTimeLine.CurveList.Add(curveX);
                    // The label sits at the bar's end X on the bar's row, left-aligned so it reads
                    // to the right of the bar; its visibility follows the labels checkbox.
                    TextObj textObj = new TextObj(timeLineShape.Name, shapeListX[1].X, shapeListX[0].Y, CoordType.AxisXYScale, AlignH.Left, AlignV.Center)
                    {
                        ZOrder = ZOrder.A_InFront
                    };
                    textObj.FontSpec.Border.IsVisible = false;
                    textObj.FontSpec.Fill.IsVisible = false;
                    textObj.IsVisible = checkBoxLabels.Checked;
                    paneDetailedTimeLine.GraphObjList.Add(textObj);
                    timeIndexY--;
                });
                // groupTimeX now holds the end of the group's last shape, so the group bar covers
                // all its shapes.
                groupListX.Add(groupTimeX, groupIndexY);

                LineItem groupCurveX = new LineItem(timeLineGroup.Key, groupListX, Color.RoyalBlue, SymbolType.None, lineWidth);
                // The tooltip gives the key and the duration to two decimals, e.g. "A, 5.00" for a
                // bar from 0 to 5.
                groupCurveX.Tag = (timeLineGroup.Key + ", " + (groupListX[1].X - groupListX[0].X).ToString("f2"));
                paneDetailedTimeLine.CurveList.Add(groupCurveX);

                TextObj groupTextObj = new TextObj(timeLineGroup.Key, groupListX[1].X, groupListX[0].Y, CoordType.AxisXYScale, AlignH.Left, AlignV.Center)
                {
                    ZOrder = ZOrder.A_InFront
                };
                groupTextObj.FontSpec.Border.IsVisible = false;
                groupTextObj.FontSpec.Fill.IsVisible = false;
                groupTextObj.IsVisible = checkBoxLabels.Checked;
                paneDetailedTimeLine.GraphObjList.Add(groupTextObj);

                groupIndexY++;
            });
            zgDetailedTimeLine.AxisChange();
            zgDetailedTimeLine.Invalidate();
        }

        /// <summary>
        /// Called only when TrajectoryEntries is non-null and non-empty. Draws actual-time shape
        /// bars along y = 0, one acceleration spike per usable sample, colored flag bands behind
        /// the detailed timeline, and a red marker per reference mark.
        /// </summary>
        private void UpdateAnalyzeTrajectory()
        {
            // Setup the analyze trajectory graph
            paneAnalyzeTrajectory = zgAnalyzeTrajectory.GraphPane;

            paneAnalyzeTrajectory.Title.Text = Application.ProductName;
            paneAnalyzeTrajectory.Title.IsVisible = false;
            paneAnalyzeTrajectory.XAxis.Title.Text = Resources.Time + " (sec)";
            paneAnalyzeTrajectory.YAxis.Title.Text = "Acceleration (mm/sec squared)";

            paneAnalyzeTrajectory.XAxis.IsVisible = true;
            paneAnalyzeTrajectory.XAxis.MajorTic.IsOpposite = false;
            paneAnalyzeTrajectory.XAxis.MinorTic.IsOpposite = false;
            paneAnalyzeTrajectory.YAxis.IsVisible = true;
            paneAnalyzeTrajectory.XAxis.MajorGrid.IsVisible = true;
            paneAnalyzeTrajectory.YAxis.MinorGrid.IsVisible = true;
            paneAnalyzeTrajectory.YAxis.MajorGrid.IsVisible = true;

            paneAnalyzeTrajectory.XAxis.Scale.FontSpec.Size = 20;
            paneAnalyzeTrajectory.XAxis.Title.FontSpec.Size = 20;
            paneAnalyzeTrajectory.YAxis.MajorTic.Size = 0;
            paneAnalyzeTrajectory.YAxis.MinorTic.Size = 0;
            paneAnalyzeTrajectory.YAxis.Scale.IsVisible = false;

            paneAnalyzeTrajectory.YAxis.Scale.FontSpec.FontColor = System.Drawing.Color.Black;
            paneAnalyzeTrajectory.YAxis.Title.FontSpec.FontColor = System.Drawing.Color.Black;
            paneAnalyzeTrajectory.YAxis.Scale.Align = AlignP.Inside;
            paneAnalyzeTrajectory.YAxis.Scale.FormatAuto = true;

            paneAnalyzeTrajectory.Chart.Fill = new Fill(Color.White);
            paneAnalyzeTrajectory.Fill = new Fill(Color.White);

            zgAnalyzeTrajectory.IsShowHScrollBar = false;
            zgAnalyzeTrajectory.IsShowVScrollBar = false;
            zgAnalyzeTrajectory.IsAutoScrollRange = true;
            zgAnalyzeTrajectory.IsScrollY2 = true;
            zgAnalyzeTrajectory.IsShowCursorValues = false;
            zgAnalyzeTrajectory.IsShowPointValues = true;

            zgAnalyzeTrajectory.AxisChange();

            paneAnalyzeTrajectory.Legend.IsVisible = false;


            // First step is to calculate the number of shapes so we know the size of the Y axis
            double counterX = 0;
            int timeIndexY = 0;
            float lineWidth = 1;
            float shapeWidth = 15;
            double groupTimeX = 0;
            bool resetGroupTimeX = false;

            // Look at each group
            System.Drawing.Color shapeTimeColor = Color.Sienna;

            int alpha = 64;
            int index = -1;
            Color darkshade = Color.White;
            Info.Groups.ToList().ForEach(timeLineGroup =>
            {
                var groupIndex = timeIndexY;
                timeIndexY--;
                PointPairList groupListX = new PointPairList();
                if (resetGroupTimeX == true)
                {
                    groupTimeX = 0;
                    counterX = 0;
                    resetGroupTimeX = false;
                }
                groupListX.Add(groupTimeX, groupIndex);

                // Look at each shape
                timeLineGroup.Value.Shapes.ToList().ForEach(timeLineShape =>
                {
                    PointPairList shapeListX = new PointPairList();
                    if (timeLineShape.Actualtime == true)
                    {
                        // Reset the movement time
                        counterX = timeLineShape.StartTime;
                        shapeListX.Add(counterX, 0);
                    }

                    // -999999 marks a shape whose time restarts the next group, as in the detailed
                    // pass.
                    if (timeLineShape.Time == -999999)
                    {
                        resetGroupTimeX = true;
                    }

                    double timelinetime;
                    if ((timeLineShape.Actualtime == true) && (timeLineShape.Failed == false))
                    {
                        // Get the actual time
                        timelinetime = timeLineShape.EndTime;

                        groupTimeX = timelinetime;
                        counterX = timelinetime;
                        shapeTimeColor = Color.LimeGreen; // Actual is a green color
                    }
                    else
                    {
                        if (timeLineShape.Failed)
                        {
                            shapeTimeColor = Color.Red;
                        }
                        else
                        {
                            shapeTimeColor = Color.Sienna;
                        }

                        // Calculated (estimates) time is stored in seconds
                        timelinetime = timeLineShape.Time == -999999 ? 0 : timeLineShape.Time;
                        groupTimeX = counterX + timelinetime;
                        counterX += timelinetime;
                    }

                    if (timeLineShape.Actualtime == true)
                    {
                        shapeListX.Add(counterX, 0);

                        LineItem curveX = new LineItem(timeLineShape.Name, shapeListX, shapeTimeColor, SymbolType.None, shapeWidth);
                        // Time == -1 shows start, end and their difference; otherwise the tooltip
                        // shows the bar length.
                        curveX.Tag = timeLineShape.Name + ", " +
                            (timeLineShape.Time == -1 ? "Start: " + timeLineShape.StartTime.ToString() + ", End: " + timeLineShape.EndTime.ToString() +
                            ", Time: " + (timeLineShape.EndTime - timeLineShape.StartTime).ToString("f2") : (shapeListX[1].X - shapeListX[0].X).ToString("f2"));
                        paneAnalyzeTrajectory.CurveList.Add(curveX);
                        // The label is centered on the bar at y = -6, below the zero line where
                        // the spikes start.
                        TextObj textObj = new TextObj(timeLineShape.Name, shapeListX[0].X + (shapeListX[1].X - shapeListX[0].X) / 2, -6, CoordType.AxisXYScale, AlignH.Center, AlignV.Center)
                        {
                            ZOrder = ZOrder.A_InFront
                        };
                        textObj.FontSpec.Border.IsVisible = false;
                        textObj.FontSpec.Fill.IsVisible = false;
                        textObj.IsVisible = checkBoxLabels.Checked;
                        paneAnalyzeTrajectory.GraphObjList.Add(textObj);
                    }

                    timeIndexY--;
                });
            });

            // Calculate speed from trajectory
            uint currentFlags = TrajectoryEntries.ElementAt(0).Flags;
            // Collects the entries where the flag value changes, i.e. the band boundaries.
            var checkpointEntries = new List<RobotTrajectoryEntry>();
            // ElementAt(0) needs at least one entry; UpdateContent turns an empty stored list into
            // null, so this method never sees an empty list.
            double lastShapeTime = TrajectoryEntries.ElementAt(0).Time;
            double startChapterTime = TrajectoryEntries.ElementAt(0).Time;//This graph explains user what's trend of acceleration during the whole task.And for better visibility we start with first flag..

            // Go through each point
            for (int i = 2; i < TrajectoryEntries.Count; i++)
            {
                var prev2 = TrajectoryEntries.ElementAt(i - 2);
                var prev1 = TrajectoryEntries.ElementAt(i - 1);
                var current = TrajectoryEntries.ElementAt(i);
                // Acceleration needs three consecutive samples; both gaps must be non-zero to
                // avoid dividing by zero.
                double prev2prev1 = prev1.Time - prev2.Time;
                double prev1Current = current.Time - prev1.Time;

                if (prev2prev1 != 0 && prev1Current != 0)
                {
                    // Straight-line distance between RobotWorkspace positions of consecutive
                    // samples.
                    double distPrev2Prev1 = Math.Sqrt (Math.Pow(prev1.RobotWorkspace.X - prev2.RobotWorkspace.X, 2) +
                        Math.Pow(prev1.RobotWorkspace.Y - prev2.RobotWorkspace.Y, 2) +
                        Math.Pow(prev1.RobotWorkspace.Z - prev2.RobotWorkspace.Z, 2));

                    double distPrev1Current = Math.Sqrt(Math.Pow(current.RobotWorkspace.X - prev1.RobotWorkspace.X, 2) +
                        Math.Pow(current.RobotWorkspace.Y - prev1.RobotWorkspace.Y, 2) +
                        Math.Pow(current.RobotWorkspace.Z - prev1.RobotWorkspace.Z, 2));

                    double speed = distPrev2Prev1 / prev2prev1;
                    // Speed change over the second gap: moves of 2 mm and then 3 mm, each over 0.1
                    // s, give speeds 20 and 30 and an acceleration of (30 - 20) / 0.1 = 100 mm/s².
                    // Negative values draw downward spikes.
                    double acceleration = ((distPrev1Current / prev1Current) - speed) / prev1Current;
                    counterX = current.Time;

                    // A flag change closes the band from startChapterTime to this sample on the
                    // detailed pane, at alpha 64 in the current shade. The first band is white;
                    // later ones take GetIndexedColor(0), (1) and so on.
                    if (currentFlags != current.Flags)
                    {
                        currentFlags = current.Flags;
                        checkpointEntries.Add(current);
                        lastShapeTime = current.Time;

                        PolyObj shapeObj = new PolyObj()
                        {
                            Points = new PointD[] {
                                new PointD(startChapterTime, 0), //Bottom left
                                new PointD(startChapterTime, paneDetailedTimeLine.YAxis.Scale.Max),
                                new PointD(lastShapeTime, paneDetailedTimeLine.YAxis.Scale.Max),
                                new PointD(lastShapeTime, 0) //Bottom right
                            },
                            Fill = new Fill(Color.FromArgb(alpha, darkshade)),
                            Border = new Border(Color.White, 0),
                            ZOrder = ZOrder.E_BehindCurves
                        };
                        paneDetailedTimeLine.GraphObjList.Add(shapeObj);

                        startChapterTime = current.Time;
                        lastShapeTime = current.Time;
                        darkshade = HelperMethods.GetIndexedColor(++index);
                    }

                    // Each sample becomes its own two-point vertical curve from 0 to the
                    // acceleration, in the current band color, so long trajectories produce many
                    // curves.
                    PointPairList thisPointListX = new PointPairList();
                    thisPointListX.Add(counterX, 0);
                    thisPointListX.Add(counterX, acceleration);
                    maxAccelaration = Math.Max(maxAccelaration, acceleration);

                    LineItem thispointcurveX = new LineItem("", thisPointListX, darkshade, SymbolType.None, lineWidth);
                    thispointcurveX.Tag = acceleration.ToString();
                    paneAnalyzeTrajectory.CurveList.Add(thispointcurveX);
                }
                else
                {
                    TrajectoryEntries.RemoveAt(i);//For some reasons startup sequence add unnecessary twice curX, curY, curZ, speed etc
                }
            }

            // The last band runs from the last flag change to the final entry, so the whole
            // trajectory is shaded.
            lastShapeTime = TrajectoryEntries.ElementAt(TrajectoryEntries.Count-1).Time;
            var shapeObjLast = new PolyObj()
            {
                Points = new PointD[] {
                                new PointD(startChapterTime, 0), //Bottom left
                                new PointD(startChapterTime, paneDetailedTimeLine.YAxis.Scale.Max),
                                new PointD(lastShapeTime, paneDetailedTimeLine.YAxis.Scale.Max),
                                new PointD(lastShapeTime, 0) //Bottom right
                            },
                Fill = new Fill(Color.FromArgb(alpha, darkshade)),
                Border = new Border(Color.White, 0),
                ZOrder = ZOrder.E_BehindCurves
            };
            paneDetailedTimeLine.GraphObjList.Add(shapeObjLast);

            int robotReferenceMarkSize = 20;
            for (int i = 0; i < RobotReferenceMarks.Count; i++)
            {
                var rrp = RobotReferenceMarks.ElementAt(i);
                // Integer division puts markers at y = -10, below the zero line; the label matches
                // the lookup in UpdateContent.
                LineItem pointLineItem = new LineItem("RobotReferenceMarks" + i.ToString(), new double[] { rrp.Time },
                    new double[] { -robotReferenceMarkSize / 2 }, Color.Black, SymbolType.Circle)
                {
                    // The resource format receives name, index and time in that order.
                    Tag = string.Format(Properties.Resources.RoborReferenceMarkTooltip, rrp.Name, rrp.Index, rrp.Time)
                };
                pointLineItem.Symbol.Size = robotReferenceMarkSize;
                pointLineItem.Symbol.Fill = new Fill(Color.Red);
                paneAnalyzeTrajectory.CurveList.Add(pointLineItem);
                robotReferenceMarkLines.Add(pointLineItem);
            }

            // Both axes end at the last processed sample; UpdateContent then resets them to 0
            // through the last entry's time.
            paneAnalyzeTrajectory.XAxis.Scale.Max = counterX;
            zgDetailedTimeLine.GraphPane.XAxis.Scale.Max = counterX;


            zgAnalyzeTrajectory.AxisChange();
            zgAnalyzeTrajectory.Invalidate();
        }
        /// <summary>
        /// Toggles the 24 px legend row under zgDetailedTimeLine, not the similarly named outer
        /// panel used in UpdateContent.
        /// </summary>
        private void ShowHideDetailedTimeLineLegend(bool bShow)
        {
            if (bShow)
            {
                tableLayoutPanelDetailedTimeLine.RowStyles[1].Height = 24;
            }
            else
            {
                tableLayoutPanelDetailedTimeLine.RowStyles[1].Height = 0;
            }
        }

        /// <summary>
        /// Column 1 holds the pose box. Showing it triggers the value handler with the current
        /// cursor value, so a TimeLineControl must be set when bShow is true.
        /// </summary>
        private void SHowHidePoseInfo(bool bShow)
        {
            if (bShow)
            {
                tableLayoutPanel5.ColumnStyles[1].Width = 155;
                TimeLineControl_ValueChangedEvent(TimeLineControl.Value, 0, Point3D.Origin);
            }
            else
            {
                tableLayoutPanel5.ColumnStyles[1].Width = 0;
            }
        }

        /// <summary>
        /// Column 2 holds the reference-mark list and its buttons.
        /// </summary>
        private void SHowHideRobotReferenceMarks(bool bShow)
        {
            if (bShow)
            {
                tableLayoutPanel5.ColumnStyles[2].Width = 155;
            }
            else
            {
                tableLayoutPanel5.ColumnStyles[2].Width = 0;
            }
        }

        /// <summary>
        /// Estimated shapes show their bar length; actual shapes show start, end and their
        /// difference. An estimated bar from 2 to 5 reads "name, 3.00".
        /// </summary>
        private string GetShapeToolTip(TimeLineShape timeLineShape, PointPairList shapeListX)
        {
            return timeLineShape.Name + ", " + (timeLineShape.Actualtime == false ? (shapeListX[1].X - shapeListX[0].X).ToString("f2") : //Calculated time stamp
                    "Start: " + timeLineShape.StartTime.ToString() + ", End: " + timeLineShape.EndTime.ToString() +
                    ", Time: " + (timeLineShape.EndTime - timeLineShape.StartTime).ToString("f2"));//Actual time stamp
        }

        private void zgDetailedTimeLine_MouseEnter(object sender, EventArgs e)
        {
            // The legend appears on entering the chart and hides when the mouse leaves the legend
            // panel.
            ShowHideDetailedTimeLineLegend(true);
        }

        private void tableLayoutPanelDetailedTimeLineHover_MouseLeave(object sender, EventArgs e)
        {
            ShowHideDetailedTimeLineLegend(false);
        }


        private void zgAnalyzeTrajectory_SizeChanged(object sender, EventArgs e)
        {
            // Size changes are caught on the analyze chart, and the strip is realigned to the
            // detailed chart's plot area.
            ResizeTimelineControl();
        }

        private void labelPartialInView_Click(object sender, EventArgs e)
        {
            // Off turns the label gray; the redraw reuses the current Info.
            showPartialInView = !showPartialInView;
            labelInPartialView.BackColor = showPartialInView ? Color.Black : Color.Gray;
            this.UpdateContent(false);
        }

        private void labelFullInView_Click(object sender, EventArgs e)
        {
            showFullInView = !showFullInView;
            labelFullInView.BackColor = showFullInView ? Color.Gold : Color.Gray;
            this.UpdateContent(false);
        }

        private void blurringTextBoxTime_TextChanged(object sender, EventArgs e)
        {
            // The parsed value becomes the step for the next arrow key or animation tick.
            increment = 0;
            HelperMethods.TryParse(blurringTextBoxTime, out increment);
        }

        /// <summary>
        /// components holds the timer, tooltip and security provider, so disposing it releases them
        /// with the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: localized resources size and place the controls, and the security
        /// provider tags each one. The pose panel, mark buttons and mark list are tied to
        /// Function.Edit_Job, and the analyze chart has pan and zoom disabled. The timer's 500 ms
        /// interval is replaced by 100 ms when animation starts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeLine2Window));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.evrariaGroupBoxToggles = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxShowDetailedTimeLine = new System.Windows.Forms.CheckBox();
            this.checkBoxShowTrajectory = new System.Windows.Forms.CheckBox();
            this.checkBoxPoseInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxRobotReferenceMarks = new System.Windows.Forms.CheckBox();
            this.checkBoxLabels = new System.Windows.Forms.CheckBox();
            this.evrariaGroupBoxAnimate = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.blurringTextBoxTime = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.checkBoxGo = new System.Windows.Forms.CheckBox();
            this.checkBoxZoom = new System.Windows.Forms.CheckBox();
            this.checkBoxResizeWindow = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOK = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonRefresh = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.labelActual = new System.Windows.Forms.Label();
            this.labelFailed = new System.Windows.Forms.Label();
            this.labelInPartialView = new System.Windows.Forms.Label();
            this.labelFullInView = new System.Windows.Forms.Label();
            this.labelGroup = new System.Windows.Forms.Label();
            this.tableLayoutPanelDetainledTimeLine = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.evrariaGroupBox4 = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxWithLabelPoseX = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelPoseY = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelPoseZ = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelPoseRX = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelPoseRY = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelPoseRZ = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelRobotPoseX = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelRobotPoseY = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelRobotPoseZ = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelRobotPoseRX = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelRobotPoseRY = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelRobotPoseRZ = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelTime = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.textBoxWithLabelIndex = new DaltaNix.Helpers.UIControls.TextBoxWithLabel();
            this.evrariaGroupBox5 = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.daltaNixButtonAddRobotReferenceMark = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonDeleteRobotReferenceMark = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonClearRobotReferenceMarks = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.listBoxRobotReferenceMarks = new DaltaNix.Helpers.UIControls.OperationallyEnableable.ListBoxOperationallyEnableable();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.evrariaGroupBoxTrajectory = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.zgAnalyzeTrajectory = new ZedGraph.ZedGraphControl();
            this.evrariaGroupBoxTimeLine = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.tableLayoutPanelDetailedTimeLine = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDetailedTimeLineHover = new System.Windows.Forms.TableLayoutPanel();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.labelHelpTip = new System.Windows.Forms.Label();
            this.labelCalculated = new System.Windows.Forms.Label();
            this.zgDetailedTimeLine = new ZedGraph.ZedGraphControl();
            this.evrariaGroupBoxSimpleTimeLine = new DaltaNix.Helpers.UIControls.EVRARIAGroupBox();
            this.timerAnimate = new System.Windows.Forms.Timer(this.components);
            this.toolTipDetailedTimeLine = new System.Windows.Forms.ToolTip(this.components);
            this.DaltaNixSecurity1 = new DaltaNix.Security.DaltaNixSecurity(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.evrariaGroupBoxToggles.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.evrariaGroupBoxAnimate.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelDetainledTimeLine.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.evrariaGroupBox4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.evrariaGroupBox5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.evrariaGroupBoxTrajectory.SuspendLayout();
            this.evrariaGroupBoxTimeLine.SuspendLayout();
            this.tableLayoutPanelDetailedTimeLine.SuspendLayout();
            this.tableLayoutPanelDetailedTimeLineHover.SuspendLayout();
            this.panelLegend.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanel2, new Function[1]);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // flowLayoutPanel1
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanel1, true);
            this.flowLayoutPanel1.Controls.Add(this.evrariaGroupBoxToggles);
            this.flowLayoutPanel1.Controls.Add(this.evrariaGroupBoxAnimate);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanel1, new Function[1]);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // evrariaGroupBoxToggles
            // 
            resources.ApplyResources(this.evrariaGroupBoxToggles, "evrariaGroupBoxToggles");
            this.evrariaGroupBoxToggles.BorderWidth = 6;
            this.DaltaNixSecurity1.SetCanEnable(this.evrariaGroupBoxToggles, true);
            this.evrariaGroupBoxToggles.Controls.Add(this.flowLayoutPanel5);
            this.evrariaGroupBoxToggles.DrawInteriorProp = false;
            this.evrariaGroupBoxToggles.FontColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.evrariaGroupBoxToggles, new Function[1]);
            this.evrariaGroupBoxToggles.GradientBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBoxToggles.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.evrariaGroupBoxToggles.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBoxToggles.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBoxToggles.Name = "evrariaGroupBoxToggles";
            this.evrariaGroupBoxToggles.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBoxToggles.TabStop = false;
            this.evrariaGroupBoxToggles.TextCenterAlign = true;
            // 
            // flowLayoutPanel5
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanel5, true);
            this.flowLayoutPanel5.Controls.Add(this.checkBoxShowDetailedTimeLine);
            this.flowLayoutPanel5.Controls.Add(this.checkBoxShowTrajectory);
            this.flowLayoutPanel5.Controls.Add(this.checkBoxPoseInfo);
            this.flowLayoutPanel5.Controls.Add(this.checkBoxRobotReferenceMarks);
            this.flowLayoutPanel5.Controls.Add(this.checkBoxLabels);
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanel5, new Function[1]);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // checkBoxShowDetailedTimeLine
            // 
            resources.ApplyResources(this.checkBoxShowDetailedTimeLine, "checkBoxShowDetailedTimeLine");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxShowDetailedTimeLine, true);
            this.checkBoxShowDetailedTimeLine.Checked = true;
            this.checkBoxShowDetailedTimeLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowDetailedTimeLine.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxShowDetailedTimeLine.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxShowDetailedTimeLine, new Function[1]);
            this.checkBoxShowDetailedTimeLine.Name = "checkBoxShowDetailedTimeLine";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxShowDetailedTimeLine, resources.GetString("checkBoxShowDetailedTimeLine.ToolTip"));
            this.checkBoxShowDetailedTimeLine.UseVisualStyleBackColor = true;
            this.checkBoxShowDetailedTimeLine.CheckedChanged += new System.EventHandler(this.checkBoxShowDetailedTimeLine_CheckedChanged);
            // 
            // checkBoxShowTrajectory
            // 
            resources.ApplyResources(this.checkBoxShowTrajectory, "checkBoxShowTrajectory");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxShowTrajectory, true);
            this.checkBoxShowTrajectory.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxShowTrajectory.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxShowTrajectory, new Function[1]);
            this.checkBoxShowTrajectory.Name = "checkBoxShowTrajectory";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxShowTrajectory, resources.GetString("checkBoxShowTrajectory.ToolTip"));
            this.checkBoxShowTrajectory.UseVisualStyleBackColor = true;
            this.checkBoxShowTrajectory.CheckedChanged += new System.EventHandler(this.checkBoxShowTrejectory_CheckedChanged);
            // 
            // checkBoxPoseInfo
            // 
            resources.ApplyResources(this.checkBoxPoseInfo, "checkBoxPoseInfo");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxPoseInfo, true);
            this.checkBoxPoseInfo.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxPoseInfo.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxPoseInfo, new Function[1]);
            this.checkBoxPoseInfo.Name = "checkBoxPoseInfo";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxPoseInfo, resources.GetString("checkBoxPoseInfo.ToolTip"));
            this.checkBoxPoseInfo.UseVisualStyleBackColor = true;
            this.checkBoxPoseInfo.CheckedChanged += new System.EventHandler(this.checkBoxPoseInfo_CheckedChanged);
            // 
            // checkBoxRobotReferenceMarks
            // 
            resources.ApplyResources(this.checkBoxRobotReferenceMarks, "checkBoxRobotReferenceMarks");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxRobotReferenceMarks, true);
            this.checkBoxRobotReferenceMarks.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxRobotReferenceMarks.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxRobotReferenceMarks, new Function[1]);
            this.checkBoxRobotReferenceMarks.Name = "checkBoxRobotReferenceMarks";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxRobotReferenceMarks, resources.GetString("checkBoxRobotReferenceMarks.ToolTip"));
            this.checkBoxRobotReferenceMarks.UseVisualStyleBackColor = true;
            this.checkBoxRobotReferenceMarks.CheckedChanged += new System.EventHandler(this.checkBoxRobotReferenceMarks_CheckedChanged);
            // 
            // checkBoxLabels
            // 
            resources.ApplyResources(this.checkBoxLabels, "checkBoxLabels");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxLabels, true);
            this.checkBoxLabels.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxLabels.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxLabels, new Function[1]);
            this.checkBoxLabels.Name = "checkBoxLabels";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxLabels, resources.GetString("checkBoxLabels.ToolTip"));
            this.checkBoxLabels.UseVisualStyleBackColor = true;
            this.checkBoxLabels.CheckedChanged += new System.EventHandler(this.checkBoxLabels_CheckedChanged);
            // 
            // evrariaGroupBoxAnimate
            // 
            resources.ApplyResources(this.evrariaGroupBoxAnimate, "evrariaGroupBoxAnimate");
            this.evrariaGroupBoxAnimate.BorderWidth = 6;
            this.DaltaNixSecurity1.SetCanEnable(this.evrariaGroupBoxAnimate, true);
            this.evrariaGroupBoxAnimate.Controls.Add(this.flowLayoutPanel6);
            this.evrariaGroupBoxAnimate.DrawInteriorProp = false;
            this.evrariaGroupBoxAnimate.FontColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.evrariaGroupBoxAnimate, new Function[1]);
            this.evrariaGroupBoxAnimate.GradientBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBoxAnimate.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.evrariaGroupBoxAnimate.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBoxAnimate.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBoxAnimate.Name = "evrariaGroupBoxAnimate";
            this.evrariaGroupBoxAnimate.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBoxAnimate.TabStop = false;
            this.evrariaGroupBoxAnimate.TextCenterAlign = true;
            // 
            // flowLayoutPanel6
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanel6, true);
            this.flowLayoutPanel6.Controls.Add(this.labelSpeed);
            this.flowLayoutPanel6.Controls.Add(this.blurringTextBoxTime);
            this.flowLayoutPanel6.Controls.Add(this.checkBoxGo);
            this.flowLayoutPanel6.Controls.Add(this.checkBoxZoom);
            this.flowLayoutPanel6.Controls.Add(this.checkBoxResizeWindow);
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanel6, new Function[1]);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // labelSpeed
            // 
            resources.ApplyResources(this.labelSpeed, "labelSpeed");
            this.DaltaNixSecurity1.SetCanEnable(this.labelSpeed, true);
            this.labelSpeed.ForeColor = System.Drawing.Color.Gray;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelSpeed, new Function[1]);
            this.labelSpeed.Name = "labelSpeed";
            // 
            // blurringTextBoxTime
            // 
            resources.ApplyResources(this.blurringTextBoxTime, "blurringTextBoxTime");
            this.blurringTextBoxTime.BackColor = System.Drawing.SystemColors.Window;
            this.blurringTextBoxTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DaltaNixSecurity1.SetCanEnable(this.blurringTextBoxTime, true);
            this.blurringTextBoxTime.ColorToChange = System.Drawing.Color.Orange;
            this.blurringTextBoxTime.ColorToRetain = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.blurringTextBoxTime, new Function[1]);
            this.blurringTextBoxTime.Name = "blurringTextBoxTime";
            this.blurringTextBoxTime.Timeout = 1000;
            this.toolTipDetailedTimeLine.SetToolTip(this.blurringTextBoxTime, resources.GetString("blurringTextBoxTime.ToolTip"));
            this.blurringTextBoxTime.TextChanged += new System.EventHandler(this.blurringTextBoxTime_TextChanged);
            // 
            // checkBoxGo
            // 
            resources.ApplyResources(this.checkBoxGo, "checkBoxGo");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxGo, true);
            this.checkBoxGo.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxGo.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxGo, new Function[1]);
            this.checkBoxGo.Name = "checkBoxGo";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxGo, resources.GetString("checkBoxGo.ToolTip"));
            this.checkBoxGo.UseVisualStyleBackColor = true;
            this.checkBoxGo.CheckedChanged += new System.EventHandler(this.checkBoxGo_CheckedChanged);
            // 
            // checkBoxZoom
            // 
            resources.ApplyResources(this.checkBoxZoom, "checkBoxZoom");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxZoom, true);
            this.checkBoxZoom.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxZoom.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxZoom, new Function[1]);
            this.checkBoxZoom.Name = "checkBoxZoom";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxZoom, resources.GetString("checkBoxZoom.ToolTip"));
            this.checkBoxZoom.UseVisualStyleBackColor = true;
            // 
            // checkBoxResizeWindow
            // 
            resources.ApplyResources(this.checkBoxResizeWindow, "checkBoxResizeWindow");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxResizeWindow, true);
            this.checkBoxResizeWindow.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxResizeWindow.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxResizeWindow, new Function[1]);
            this.checkBoxResizeWindow.Name = "checkBoxResizeWindow";
            this.toolTipDetailedTimeLine.SetToolTip(this.checkBoxResizeWindow, resources.GetString("checkBoxResizeWindow.ToolTip"));
            this.checkBoxResizeWindow.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tableLayoutPanel1, true);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.daltaNixButtonRefresh, 0, 0);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanel1, new Function[1]);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.buttonOK, true);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.buttonOK, new Function[1]);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // daltaNixButtonRefresh
            // 
            resources.ApplyResources(this.daltaNixButtonRefresh, "daltaNixButtonRefresh");
            this.daltaNixButtonRefresh.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.daltaNixButtonRefresh, true);
            this.daltaNixButtonRefresh.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.daltaNixButtonRefresh, new Function[1]);
            this.daltaNixButtonRefresh.Name = "daltaNixButtonRefresh";
            this.daltaNixButtonRefresh.UseVisualStyleBackColor = false;
            this.daltaNixButtonRefresh.Click += new System.EventHandler(this.daltaNixButtonRefresh_Click);
            // 
            // labelActual
            // 
            resources.ApplyResources(this.labelActual, "labelActual");
            this.labelActual.BackColor = System.Drawing.Color.LimeGreen;
            this.DaltaNixSecurity1.SetCanEnable(this.labelActual, true);
            this.labelActual.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelActual, new Function[1]);
            this.labelActual.Name = "labelActual";
            // 
            // labelFailed
            // 
            resources.ApplyResources(this.labelFailed, "labelFailed");
            this.labelFailed.BackColor = System.Drawing.Color.Red;
            this.DaltaNixSecurity1.SetCanEnable(this.labelFailed, true);
            this.labelFailed.ForeColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelFailed, new Function[1]);
            this.labelFailed.Name = "labelFailed";
            // 
            // labelInPartialView
            // 
            resources.ApplyResources(this.labelInPartialView, "labelInPartialView");
            this.labelInPartialView.BackColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetCanEnable(this.labelInPartialView, true);
            this.labelInPartialView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelInPartialView.ForeColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelInPartialView, new Function[1]);
            this.labelInPartialView.Name = "labelInPartialView";
            this.labelInPartialView.Click += new System.EventHandler(this.labelPartialInView_Click);
            // 
            // labelFullInView
            // 
            resources.ApplyResources(this.labelFullInView, "labelFullInView");
            this.labelFullInView.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.labelFullInView, true);
            this.labelFullInView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFullInView.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelFullInView, new Function[1]);
            this.labelFullInView.Name = "labelFullInView";
            this.labelFullInView.Click += new System.EventHandler(this.labelFullInView_Click);
            // 
            // labelGroup
            // 
            resources.ApplyResources(this.labelGroup, "labelGroup");
            this.labelGroup.BackColor = System.Drawing.Color.RoyalBlue;
            this.DaltaNixSecurity1.SetCanEnable(this.labelGroup, true);
            this.labelGroup.ForeColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelGroup, new Function[1]);
            this.labelGroup.Name = "labelGroup";
            // 
            // tableLayoutPanelDetainledTimeLine
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tableLayoutPanelDetainledTimeLine, true);
            resources.ApplyResources(this.tableLayoutPanelDetainledTimeLine, "tableLayoutPanelDetainledTimeLine");
            this.tableLayoutPanelDetainledTimeLine.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanelDetainledTimeLine.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanelDetainledTimeLine.Controls.Add(this.evrariaGroupBoxSimpleTimeLine, 0, 1);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanelDetainledTimeLine, new Function[1]);
            this.tableLayoutPanelDetainledTimeLine.Name = "tableLayoutPanelDetainledTimeLine";
            // 
            // tableLayoutPanel5
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tableLayoutPanel5, true);
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.evrariaGroupBox4, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.evrariaGroupBox5, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanel5, new Function[1]);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // evrariaGroupBox4
            // 
            this.evrariaGroupBox4.BorderWidth = 6;
            this.DaltaNixSecurity1.SetCanEnable(this.evrariaGroupBox4, true);
            this.evrariaGroupBox4.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.evrariaGroupBox4, "evrariaGroupBox4");
            this.evrariaGroupBox4.DrawInteriorProp = false;
            this.evrariaGroupBox4.FontColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.evrariaGroupBox4, new Function[1]);
            this.evrariaGroupBox4.GradientBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBox4.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.evrariaGroupBox4.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBox4.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBox4.Name = "evrariaGroupBox4";
            this.evrariaGroupBox4.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBox4.TabStop = false;
            this.evrariaGroupBox4.TextCenterAlign = true;
            // 
            // flowLayoutPanel2
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanel2, true);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelPoseX);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelPoseY);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelPoseZ);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelPoseRX);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelPoseRY);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelPoseRZ);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelRobotPoseX);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelRobotPoseY);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelRobotPoseZ);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelRobotPoseRX);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelRobotPoseRY);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelRobotPoseRZ);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelTime);
            this.flowLayoutPanel2.Controls.Add(this.textBoxWithLabelIndex);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanel2, new Function[] { Function.Edit_Job });
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // textBoxWithLabelPoseX
            // 
            this.textBoxWithLabelPoseX.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelPoseX, true);
            resources.ApplyResources(this.textBoxWithLabelPoseX, "textBoxWithLabelPoseX");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelPoseX, new Function[1]);
            this.textBoxWithLabelPoseX.Label = "Pose.X";
            this.textBoxWithLabelPoseX.Name = "textBoxWithLabelPoseX";
            this.textBoxWithLabelPoseX.ReadOnly = true;
            this.textBoxWithLabelPoseX.TextBox = "";
            this.textBoxWithLabelPoseX.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelPoseX.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelPoseX.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelPoseY
            // 
            this.textBoxWithLabelPoseY.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelPoseY, true);
            resources.ApplyResources(this.textBoxWithLabelPoseY, "textBoxWithLabelPoseY");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelPoseY, new Function[1]);
            this.textBoxWithLabelPoseY.Label = "Pose.Y";
            this.textBoxWithLabelPoseY.Name = "textBoxWithLabelPoseY";
            this.textBoxWithLabelPoseY.ReadOnly = true;
            this.textBoxWithLabelPoseY.TextBox = "";
            this.textBoxWithLabelPoseY.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelPoseY.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelPoseY.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelPoseZ
            // 
            this.textBoxWithLabelPoseZ.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelPoseZ, true);
            resources.ApplyResources(this.textBoxWithLabelPoseZ, "textBoxWithLabelPoseZ");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelPoseZ, new Function[1]);
            this.textBoxWithLabelPoseZ.Label = "Pose.Z";
            this.textBoxWithLabelPoseZ.Name = "textBoxWithLabelPoseZ";
            this.textBoxWithLabelPoseZ.ReadOnly = true;
            this.textBoxWithLabelPoseZ.TextBox = "";
            this.textBoxWithLabelPoseZ.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelPoseZ.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelPoseZ.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelPoseRX
            // 
            this.textBoxWithLabelPoseRX.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelPoseRX, true);
            resources.ApplyResources(this.textBoxWithLabelPoseRX, "textBoxWithLabelPoseRX");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelPoseRX, new Function[1]);
            this.textBoxWithLabelPoseRX.Label = "Pose.RX";
            this.textBoxWithLabelPoseRX.Name = "textBoxWithLabelPoseRX";
            this.textBoxWithLabelPoseRX.ReadOnly = true;
            this.textBoxWithLabelPoseRX.TextBox = "";
            this.textBoxWithLabelPoseRX.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelPoseRX.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelPoseRX.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelPoseRY
            // 
            this.textBoxWithLabelPoseRY.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelPoseRY, true);
            resources.ApplyResources(this.textBoxWithLabelPoseRY, "textBoxWithLabelPoseRY");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelPoseRY, new Function[1]);
            this.textBoxWithLabelPoseRY.Label = "Pose.RY";
            this.textBoxWithLabelPoseRY.Name = "textBoxWithLabelPoseRY";
            this.textBoxWithLabelPoseRY.ReadOnly = true;
            this.textBoxWithLabelPoseRY.TextBox = "";
            this.textBoxWithLabelPoseRY.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelPoseRY.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelPoseRY.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelPoseRZ
            // 
            this.textBoxWithLabelPoseRZ.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelPoseRZ, true);
            resources.ApplyResources(this.textBoxWithLabelPoseRZ, "textBoxWithLabelPoseRZ");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelPoseRZ, new Function[1]);
            this.textBoxWithLabelPoseRZ.Label = "Pose.RZ";
            this.textBoxWithLabelPoseRZ.Name = "textBoxWithLabelPoseRZ";
            this.textBoxWithLabelPoseRZ.ReadOnly = true;
            this.textBoxWithLabelPoseRZ.TextBox = "";
            this.textBoxWithLabelPoseRZ.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelPoseRZ.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelPoseRZ.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelRobotPoseX
            // 
            this.textBoxWithLabelRobotPoseX.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelRobotPoseX, true);
            resources.ApplyResources(this.textBoxWithLabelRobotPoseX, "textBoxWithLabelRobotPoseX");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelRobotPoseX, new Function[1]);
            this.textBoxWithLabelRobotPoseX.Label = "Robot Pose.X";
            this.textBoxWithLabelRobotPoseX.Name = "textBoxWithLabelRobotPoseX";
            this.textBoxWithLabelRobotPoseX.ReadOnly = true;
            this.textBoxWithLabelRobotPoseX.TextBox = "";
            this.textBoxWithLabelRobotPoseX.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelRobotPoseX.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelRobotPoseX.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelRobotPoseY
            // 
            this.textBoxWithLabelRobotPoseY.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelRobotPoseY, true);
            resources.ApplyResources(this.textBoxWithLabelRobotPoseY, "textBoxWithLabelRobotPoseY");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelRobotPoseY, new Function[1]);
            this.textBoxWithLabelRobotPoseY.Label = "Robot Pose.Y";
            this.textBoxWithLabelRobotPoseY.Name = "textBoxWithLabelRobotPoseY";
            this.textBoxWithLabelRobotPoseY.ReadOnly = true;
            this.textBoxWithLabelRobotPoseY.TextBox = "";
            this.textBoxWithLabelRobotPoseY.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelRobotPoseY.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelRobotPoseY.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelRobotPoseZ
            // 
            this.textBoxWithLabelRobotPoseZ.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelRobotPoseZ, true);
            resources.ApplyResources(this.textBoxWithLabelRobotPoseZ, "textBoxWithLabelRobotPoseZ");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelRobotPoseZ, new Function[1]);
            this.textBoxWithLabelRobotPoseZ.Label = "Robot Pose.Z";
            this.textBoxWithLabelRobotPoseZ.Name = "textBoxWithLabelRobotPoseZ";
            this.textBoxWithLabelRobotPoseZ.ReadOnly = true;
            this.textBoxWithLabelRobotPoseZ.TextBox = "";
            this.textBoxWithLabelRobotPoseZ.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelRobotPoseZ.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelRobotPoseZ.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelRobotPoseRX
            // 
            this.textBoxWithLabelRobotPoseRX.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelRobotPoseRX, true);
            resources.ApplyResources(this.textBoxWithLabelRobotPoseRX, "textBoxWithLabelRobotPoseRX");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelRobotPoseRX, new Function[1]);
            this.textBoxWithLabelRobotPoseRX.Label = "Robot Pose.RX";
            this.textBoxWithLabelRobotPoseRX.Name = "textBoxWithLabelRobotPoseRX";
            this.textBoxWithLabelRobotPoseRX.ReadOnly = true;
            this.textBoxWithLabelRobotPoseRX.TextBox = "";
            this.textBoxWithLabelRobotPoseRX.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelRobotPoseRX.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelRobotPoseRX.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelRobotPoseRY
            // 
            this.textBoxWithLabelRobotPoseRY.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelRobotPoseRY, true);
            resources.ApplyResources(this.textBoxWithLabelRobotPoseRY, "textBoxWithLabelRobotPoseRY");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelRobotPoseRY, new Function[1]);
            this.textBoxWithLabelRobotPoseRY.Label = "Robot Pose.RY";
            this.textBoxWithLabelRobotPoseRY.Name = "textBoxWithLabelRobotPoseRY";
            this.textBoxWithLabelRobotPoseRY.ReadOnly = true;
            this.textBoxWithLabelRobotPoseRY.TextBox = "";
            this.textBoxWithLabelRobotPoseRY.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelRobotPoseRY.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelRobotPoseRY.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelRobotPoseRZ
            // 
            this.textBoxWithLabelRobotPoseRZ.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelRobotPoseRZ, true);
            resources.ApplyResources(this.textBoxWithLabelRobotPoseRZ, "textBoxWithLabelRobotPoseRZ");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelRobotPoseRZ, new Function[1]);
            this.textBoxWithLabelRobotPoseRZ.Label = "Robot Pose.RZ";
            this.textBoxWithLabelRobotPoseRZ.Name = "textBoxWithLabelRobotPoseRZ";
            this.textBoxWithLabelRobotPoseRZ.ReadOnly = true;
            this.textBoxWithLabelRobotPoseRZ.TextBox = "";
            this.textBoxWithLabelRobotPoseRZ.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelRobotPoseRZ.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelRobotPoseRZ.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelTime
            // 
            this.textBoxWithLabelTime.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelTime, true);
            resources.ApplyResources(this.textBoxWithLabelTime, "textBoxWithLabelTime");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelTime, new Function[1]);
            this.textBoxWithLabelTime.Label = "Time";
            this.textBoxWithLabelTime.Name = "textBoxWithLabelTime";
            this.textBoxWithLabelTime.ReadOnly = true;
            this.textBoxWithLabelTime.TextBox = "";
            this.textBoxWithLabelTime.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelTime.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelTime.TextBoxPercentage = 50F;
            // 
            // textBoxWithLabelIndex
            // 
            this.textBoxWithLabelIndex.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxWithLabelIndex, true);
            resources.ApplyResources(this.textBoxWithLabelIndex, "textBoxWithLabelIndex");
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxWithLabelIndex, new Function[1]);
            this.textBoxWithLabelIndex.Label = "Index";
            this.textBoxWithLabelIndex.Name = "textBoxWithLabelIndex";
            this.textBoxWithLabelIndex.ReadOnly = true;
            this.textBoxWithLabelIndex.TextBox = "0";
            this.textBoxWithLabelIndex.TextBoxBackColor = System.Drawing.Color.Gainsboro;
            this.textBoxWithLabelIndex.TextBoxBorder = System.Windows.Forms.BorderStyle.None;
            this.textBoxWithLabelIndex.TextBoxPercentage = 50F;
            // 
            // evrariaGroupBox5
            // 
            this.evrariaGroupBox5.BorderWidth = 6;
            this.DaltaNixSecurity1.SetCanEnable(this.evrariaGroupBox5, true);
            this.evrariaGroupBox5.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.evrariaGroupBox5, "evrariaGroupBox5");
            this.evrariaGroupBox5.DrawInteriorProp = false;
            this.evrariaGroupBox5.FontColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.evrariaGroupBox5, new Function[1]);
            this.evrariaGroupBox5.GradientBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBox5.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.evrariaGroupBox5.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBox5.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBox5.Name = "evrariaGroupBox5";
            this.evrariaGroupBox5.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBox5.TabStop = false;
            this.evrariaGroupBox5.TextCenterAlign = true;
            // 
            // tableLayoutPanel3
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tableLayoutPanel3, true);
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.listBoxRobotReferenceMarks, 0, 0);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanel3, new Function[1]);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // flowLayoutPanel4
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanel4, true);
            this.flowLayoutPanel4.Controls.Add(this.daltaNixButtonAddRobotReferenceMark);
            this.flowLayoutPanel4.Controls.Add(this.daltaNixButtonDeleteRobotReferenceMark);
            this.flowLayoutPanel4.Controls.Add(this.daltaNixButtonClearRobotReferenceMarks);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanel4, new Function[] { Function.Edit_Job });
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // daltaNixButtonAddRobotReferenceMark
            // 
            resources.ApplyResources(this.daltaNixButtonAddRobotReferenceMark, "daltaNixButtonAddRobotReferenceMark");
            this.daltaNixButtonAddRobotReferenceMark.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.daltaNixButtonAddRobotReferenceMark, true);
            this.daltaNixButtonAddRobotReferenceMark.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.daltaNixButtonAddRobotReferenceMark, new Function[1]);
            this.daltaNixButtonAddRobotReferenceMark.Name = "daltaNixButtonAddRobotReferenceMark";
            this.toolTipDetailedTimeLine.SetToolTip(this.daltaNixButtonAddRobotReferenceMark, resources.GetString("daltaNixButtonAddRobotReferenceMark.ToolTip"));
            this.daltaNixButtonAddRobotReferenceMark.UseVisualStyleBackColor = false;
            this.daltaNixButtonAddRobotReferenceMark.Click += new System.EventHandler(this.daltaNixButtonAddRobotReferenceMark_Click);
            // 
            // daltaNixButtonDeleteRobotReferenceMark
            // 
            resources.ApplyResources(this.daltaNixButtonDeleteRobotReferenceMark, "daltaNixButtonDeleteRobotReferenceMark");
            this.daltaNixButtonDeleteRobotReferenceMark.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.daltaNixButtonDeleteRobotReferenceMark, true);
            this.daltaNixButtonDeleteRobotReferenceMark.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.daltaNixButtonDeleteRobotReferenceMark, new Function[1]);
            this.daltaNixButtonDeleteRobotReferenceMark.Name = "daltaNixButtonDeleteRobotReferenceMark";
            this.toolTipDetailedTimeLine.SetToolTip(this.daltaNixButtonDeleteRobotReferenceMark, resources.GetString("daltaNixButtonDeleteRobotReferenceMark.ToolTip"));
            this.daltaNixButtonDeleteRobotReferenceMark.UseVisualStyleBackColor = false;
            this.daltaNixButtonDeleteRobotReferenceMark.Click += new System.EventHandler(this.daltaNixButtonDeleteRobotReferenceMark_Click);
            // 
            // daltaNixButtonClearRobotReferenceMarks
            // 
            resources.ApplyResources(this.daltaNixButtonClearRobotReferenceMarks, "daltaNixButtonClearRobotReferenceMarks");
            this.daltaNixButtonClearRobotReferenceMarks.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.daltaNixButtonClearRobotReferenceMarks, true);
            this.daltaNixButtonClearRobotReferenceMarks.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.daltaNixButtonClearRobotReferenceMarks, new Function[1]);
            this.daltaNixButtonClearRobotReferenceMarks.Name = "daltaNixButtonClearRobotReferenceMarks";
            this.toolTipDetailedTimeLine.SetToolTip(this.daltaNixButtonClearRobotReferenceMarks, resources.GetString("daltaNixButtonClearRobotReferenceMarks.ToolTip"));
            this.daltaNixButtonClearRobotReferenceMarks.UseVisualStyleBackColor = false;
            this.daltaNixButtonClearRobotReferenceMarks.Click += new System.EventHandler(this.daltaNixButtonClearRobotReferenceMarks_Click);
            // 
            // listBoxRobotReferenceMarks
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.listBoxRobotReferenceMarks, true);
            resources.ApplyResources(this.listBoxRobotReferenceMarks, "listBoxRobotReferenceMarks");
            this.listBoxRobotReferenceMarks.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listBoxRobotReferenceMarks.FormattingEnabled = true;
            this.DaltaNixSecurity1.SetFunctionGroup(this.listBoxRobotReferenceMarks, new Function[] { Function.Edit_Job });
            this.listBoxRobotReferenceMarks.IsOperationallyEnabled = true;
            this.listBoxRobotReferenceMarks.Name = "listBoxRobotReferenceMarks";
            this.listBoxRobotReferenceMarks.SelectedIndexChanged += new System.EventHandler(this.listBoxRobotReferenceMarks_SelectedIndexChanged);
            // 
            // tableLayoutPanel4
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tableLayoutPanel4, true);
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.evrariaGroupBoxTrajectory, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.evrariaGroupBoxTimeLine, 0, 0);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanel4, new Function[1]);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // evrariaGroupBoxTrajectory
            // 
            this.evrariaGroupBoxTrajectory.BorderWidth = 6;
            this.DaltaNixSecurity1.SetCanEnable(this.evrariaGroupBoxTrajectory, true);
            this.evrariaGroupBoxTrajectory.Controls.Add(this.zgAnalyzeTrajectory);
            resources.ApplyResources(this.evrariaGroupBoxTrajectory, "evrariaGroupBoxTrajectory");
            this.evrariaGroupBoxTrajectory.DrawInteriorProp = false;
            this.evrariaGroupBoxTrajectory.FontColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.evrariaGroupBoxTrajectory, new Function[1]);
            this.evrariaGroupBoxTrajectory.GradientBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBoxTrajectory.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.evrariaGroupBoxTrajectory.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBoxTrajectory.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBoxTrajectory.Name = "evrariaGroupBoxTrajectory";
            this.evrariaGroupBoxTrajectory.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBoxTrajectory.TabStop = false;
            this.evrariaGroupBoxTrajectory.TextCenterAlign = true;
            // 
            // zgAnalyzeTrajectory
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.zgAnalyzeTrajectory, true);
            resources.ApplyResources(this.zgAnalyzeTrajectory, "zgAnalyzeTrajectory");
            this.zgAnalyzeTrajectory.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.DaltaNixSecurity1.SetFunctionGroup(this.zgAnalyzeTrajectory, new Function[1]);
            this.zgAnalyzeTrajectory.IsEnableHPan = false;
            this.zgAnalyzeTrajectory.IsEnableHZoom = false;
            this.zgAnalyzeTrajectory.IsEnableVPan = false;
            this.zgAnalyzeTrajectory.IsEnableVZoom = false;
            this.zgAnalyzeTrajectory.IsEnableWheelZoom = false;
            this.zgAnalyzeTrajectory.IsShowContextMenu = false;
            this.zgAnalyzeTrajectory.Name = "zgAnalyzeTrajectory";
            this.zgAnalyzeTrajectory.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zgAnalyzeTrajectory.ScrollGrace = 0D;
            this.zgAnalyzeTrajectory.ScrollMaxX = 0D;
            this.zgAnalyzeTrajectory.ScrollMaxY = 0D;
            this.zgAnalyzeTrajectory.ScrollMaxY2 = 0D;
            this.zgAnalyzeTrajectory.ScrollMinX = 0D;
            this.zgAnalyzeTrajectory.ScrollMinY = 0D;
            this.zgAnalyzeTrajectory.ScrollMinY2 = 0D;
            this.zgAnalyzeTrajectory.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zgAnalyzeTrajectory_ZoomEvent);
            this.zgAnalyzeTrajectory.ScrollDoneEvent += new ZedGraph.ZedGraphControl.ScrollDoneHandler(this.zgAnalyzeTrajectory_ScrollDoneEvent);
            this.zgAnalyzeTrajectory.SizeChanged += new System.EventHandler(this.zgAnalyzeTrajectory_SizeChanged);
            // 
            // evrariaGroupBoxTimeLine
            // 
            this.evrariaGroupBoxTimeLine.BorderWidth = 6;
            this.DaltaNixSecurity1.SetCanEnable(this.evrariaGroupBoxTimeLine, true);
            this.evrariaGroupBoxTimeLine.Controls.Add(this.tableLayoutPanelDetailedTimeLine);
            resources.ApplyResources(this.evrariaGroupBoxTimeLine, "evrariaGroupBoxTimeLine");
            this.evrariaGroupBoxTimeLine.DrawInteriorProp = false;
            this.evrariaGroupBoxTimeLine.FontColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.evrariaGroupBoxTimeLine, new Function[1]);
            this.evrariaGroupBoxTimeLine.GradientBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBoxTimeLine.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.evrariaGroupBoxTimeLine.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBoxTimeLine.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBoxTimeLine.Name = "evrariaGroupBoxTimeLine";
            this.evrariaGroupBoxTimeLine.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBoxTimeLine.TabStop = false;
            this.evrariaGroupBoxTimeLine.TextCenterAlign = true;
            // 
            // tableLayoutPanelDetailedTimeLine
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tableLayoutPanelDetailedTimeLine, true);
            resources.ApplyResources(this.tableLayoutPanelDetailedTimeLine, "tableLayoutPanelDetailedTimeLine");
            this.tableLayoutPanelDetailedTimeLine.Controls.Add(this.tableLayoutPanelDetailedTimeLineHover, 0, 1);
            this.tableLayoutPanelDetailedTimeLine.Controls.Add(this.zgDetailedTimeLine, 0, 0);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanelDetailedTimeLine, new Function[1]);
            this.tableLayoutPanelDetailedTimeLine.Name = "tableLayoutPanelDetailedTimeLine";
            // 
            // tableLayoutPanelDetailedTimeLineHover
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.tableLayoutPanelDetailedTimeLineHover, true);
            resources.ApplyResources(this.tableLayoutPanelDetailedTimeLineHover, "tableLayoutPanelDetailedTimeLineHover");
            this.tableLayoutPanelDetailedTimeLineHover.Controls.Add(this.panelLegend, 0, 0);
            this.DaltaNixSecurity1.SetFunctionGroup(this.tableLayoutPanelDetailedTimeLineHover, new Function[1]);
            this.tableLayoutPanelDetailedTimeLineHover.Name = "tableLayoutPanelDetailedTimeLineHover";
            this.tableLayoutPanelDetailedTimeLineHover.MouseLeave += new System.EventHandler(this.tableLayoutPanelDetailedTimeLineHover_MouseLeave);
            // 
            // panelLegend
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.panelLegend, true);
            this.panelLegend.Controls.Add(this.labelHelpTip);
            this.panelLegend.Controls.Add(this.labelFullInView);
            this.panelLegend.Controls.Add(this.labelActual);
            this.panelLegend.Controls.Add(this.labelCalculated);
            this.panelLegend.Controls.Add(this.labelGroup);
            this.panelLegend.Controls.Add(this.labelInPartialView);
            this.panelLegend.Controls.Add(this.labelFailed);
            resources.ApplyResources(this.panelLegend, "panelLegend");
            this.DaltaNixSecurity1.SetFunctionGroup(this.panelLegend, new Function[1]);
            this.panelLegend.Name = "panelLegend";
            // 
            // labelHelpTip
            // 
            resources.ApplyResources(this.labelHelpTip, "labelHelpTip");
            this.labelHelpTip.BackColor = System.Drawing.Color.White;
            this.labelHelpTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DaltaNixSecurity1.SetCanEnable(this.labelHelpTip, true);
            this.labelHelpTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelHelpTip.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelHelpTip, new Function[1]);
            this.labelHelpTip.Name = "labelHelpTip";
            this.toolTipDetailedTimeLine.SetToolTip(this.labelHelpTip, resources.GetString("labelHelpTip.ToolTip"));
            // 
            // labelCalculated
            // 
            resources.ApplyResources(this.labelCalculated, "labelCalculated");
            this.labelCalculated.BackColor = System.Drawing.Color.Brown;
            this.DaltaNixSecurity1.SetCanEnable(this.labelCalculated, true);
            this.labelCalculated.ForeColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelCalculated, new Function[1]);
            this.labelCalculated.Name = "labelCalculated";
            // 
            // zgDetailedTimeLine
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.zgDetailedTimeLine, true);
            resources.ApplyResources(this.zgDetailedTimeLine, "zgDetailedTimeLine");
            this.zgDetailedTimeLine.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.DaltaNixSecurity1.SetFunctionGroup(this.zgDetailedTimeLine, new Function[1]);
            this.zgDetailedTimeLine.IsShowContextMenu = false;
            this.zgDetailedTimeLine.Name = "zgDetailedTimeLine";
            this.zgDetailedTimeLine.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zgDetailedTimeLine.ScrollGrace = 0D;
            this.zgDetailedTimeLine.ScrollMaxX = 0D;
            this.zgDetailedTimeLine.ScrollMaxY = 0D;
            this.zgDetailedTimeLine.ScrollMaxY2 = 0D;
            this.zgDetailedTimeLine.ScrollMinX = 0D;
            this.zgDetailedTimeLine.ScrollMinY = 0D;
            this.zgDetailedTimeLine.ScrollMinY2 = 0D;
            this.zgDetailedTimeLine.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zgDetailedTimeLine_ZoomEvent);
            this.zgDetailedTimeLine.ScrollDoneEvent += new ZedGraph.ZedGraphControl.ScrollDoneHandler(this.zgDetailedTimeLine_ScrollDoneEvent);
            this.zgDetailedTimeLine.MouseEnter += new System.EventHandler(this.zgDetailedTimeLine_MouseEnter);
            // 
            // evrariaGroupBoxSimpleTimeLine
            // 
            this.evrariaGroupBoxSimpleTimeLine.BorderWidth = 6;
            this.DaltaNixSecurity1.SetCanEnable(this.evrariaGroupBoxSimpleTimeLine, true);
            resources.ApplyResources(this.evrariaGroupBoxSimpleTimeLine, "evrariaGroupBoxSimpleTimeLine");
            this.evrariaGroupBoxSimpleTimeLine.DrawInteriorProp = false;
            this.evrariaGroupBoxSimpleTimeLine.FontColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.evrariaGroupBoxSimpleTimeLine, new Function[1]);
            this.evrariaGroupBoxSimpleTimeLine.GradientBottomColor = System.Drawing.Color.White;
            this.evrariaGroupBoxSimpleTimeLine.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.evrariaGroupBoxSimpleTimeLine.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.evrariaGroupBoxSimpleTimeLine.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.evrariaGroupBoxSimpleTimeLine.Name = "evrariaGroupBoxSimpleTimeLine";
            this.evrariaGroupBoxSimpleTimeLine.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            this.evrariaGroupBoxSimpleTimeLine.TabStop = false;
            this.evrariaGroupBoxSimpleTimeLine.TextCenterAlign = true;
            // 
            // timerAnimate
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.timerAnimate, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.timerAnimate, new Function[1]);
            this.timerAnimate.Interval = 500;
            this.timerAnimate.Tick += new System.EventHandler(this.timerAnimate_Tick);
            // 
            // toolTipDetailedTimeLine
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.toolTipDetailedTimeLine, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolTipDetailedTimeLine, new Function[1]);
            // 
            // DaltaNixSecurity1
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.DaltaNixSecurity1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.DaltaNixSecurity1, new Function[1]);
            // 
            // TimeLine2Window
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this, true);
            this.Controls.Add(this.tableLayoutPanelDetainledTimeLine);
            this.DockAreas = DigitalRune.Windows.Docking.DockAreas.Float
                | DigitalRune.Windows.Docking.DockAreas.Left
                | DigitalRune.Windows.Docking.DockAreas.Right
                | DigitalRune.Windows.Docking.DockAreas.Top
                | DigitalRune.Windows.Docking.DockAreas.Bottom
                | DigitalRune.Windows.Docking.DockAreas.Document;
            this.DaltaNixSecurity1.SetFunctionGroup(this, new Function[1]);
            this.Name = "TimeLine2Window";
            this.Activated += new System.EventHandler(this.TimeLine2Window_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimeLine2Window_FormClosing);
            this.Load += new System.EventHandler(this.TimeLine2Window_Load);
            this.Shown += new System.EventHandler(this.TimeLine2Window_Shown);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.evrariaGroupBoxToggles.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.evrariaGroupBoxAnimate.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelDetainledTimeLine.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.evrariaGroupBox4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.evrariaGroupBox5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.evrariaGroupBoxTrajectory.ResumeLayout(false);
            this.evrariaGroupBoxTimeLine.ResumeLayout(false);
            this.tableLayoutPanelDetailedTimeLine.ResumeLayout(false);
            this.tableLayoutPanelDetailedTimeLineHover.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            this.panelLegend.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Container for non-visual components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonOK;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ZedGraph.ZedGraphControl zgDetailedTimeLine;
        private System.Windows.Forms.CheckBox checkBoxShowTrajectory;
        private ZedGraph.ZedGraphControl zgAnalyzeTrajectory;
        private System.Windows.Forms.CheckBox checkBoxShowDetailedTimeLine;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonRefresh;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBoxToggles;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonAddRobotReferenceMark;
        private System.Windows.Forms.CheckBox checkBoxPoseInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelPoseX;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelPoseY;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelPoseZ;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelPoseRX;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelPoseRY;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelPoseRZ;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRobotPoseX;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRobotPoseY;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRobotPoseZ;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRobotPoseRX;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRobotPoseRY;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelRobotPoseRZ;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelTime;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBox4;
        private DaltaNix.Helpers.UIControls.TextBoxWithLabel textBoxWithLabelIndex;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBox5;
        private System.Windows.Forms.Label labelActual;
        private System.Windows.Forms.Label labelFailed;
        private System.Windows.Forms.Label labelInPartialView;
        private System.Windows.Forms.Label labelFullInView;
        private System.Windows.Forms.CheckBox checkBoxRobotReferenceMarks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonDeleteRobotReferenceMark;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonClearRobotReferenceMarks;
        private DaltaNix.Helpers.UIControls.OperationallyEnableable.ListBoxOperationallyEnableable listBoxRobotReferenceMarks;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBoxTimeLine;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBoxTrajectory;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Public, unlike the other designer controls, so code outside the class can reach this
        /// group box in row 1 of the outer layout.
        /// </summary>
        public DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBoxSimpleTimeLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetainledTimeLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox checkBoxLabels;
        private DaltaNix.Helpers.UIControls.EVRARIAGroupBox evrariaGroupBoxAnimate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.CheckBox checkBoxZoom;
        /// <summary>
        /// Animation timer; checkBoxGo toggles it and each tick advances the cursor.
        /// </summary>
        private System.Windows.Forms.Timer timerAnimate;
        private System.Windows.Forms.Label labelSpeed;
        private DaltaNix.Helpers.UIControls.BlurringTextBox blurringTextBoxTime;
        private System.Windows.Forms.CheckBox checkBoxResizeWindow;
        private System.Windows.Forms.CheckBox checkBoxGo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetailedTimeLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetailedTimeLineHover;
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.Label labelCalculated;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.Label labelHelpTip;
        private System.Windows.Forms.ToolTip toolTipDetailedTimeLine;
        /// <summary>
        /// Extender that gives each control the CanEnable and FunctionGroup settings assigned in
        /// InitializeComponent.
        /// </summary>
        private DaltaNix.Security.DaltaNixSecurity DaltaNixSecurity1;
    }
}
