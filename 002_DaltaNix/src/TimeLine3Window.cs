/*
 * Presents a job's timeline in a docked window as two ReoGrid sheets: a chart with two rows per
 * shape, one for its time bar and one for the trajectory stretches that keep it in view, and a
 * table with one row per shape whose delay, power and velocity cells can be edited. UpdateContent
 * is the one refresh path and can reload groups from the job window before redrawing. Table edits
 * queue shapes for AutoDryRun, and the welding sequence's completion event rebuilds the timeline.
 * The overhead button runs staged probe measurement steps while currentState is not Idle, and its
 * cached results become blocks after each group.
 */
using devDept.Geometry;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Helpers.TimelineOverhead;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Shapes;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using ThreeDScanning;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;
using ZedGraph;

namespace DaltaNix
{
    public class TimeLine3Window : ToolWindow
    {
        /// <summary>
        /// While true, UpdateDetailedTimeLine returns before touching the chart sheet, and the Load
        /// handler clears the chart checkbox and hides the view, legend and zoom groups, so only
        /// the table is shown.
        /// </summary>
        private static readonly bool HideGanttChart = true;
        /// <summary>
        /// Any TimeLineShape whose name ends with this suffix counts as an overhead block: it is
        /// drawn by TimelineOverheadRenderer, listed with times only in the table, and removed
        /// before each dry run and before overhead results are reapplied.
        /// </summary>
        private static readonly string OverheadShapeSuffix = Properties.Resources.OverheadTimeSuffix;

        /// <summary>
        /// showFullInView gates the MediumSeaGreen bands and showPartialInView the Yellow ones; the
        /// legend labels toggle them.
        /// </summary>
        bool showFullInView = true;
        bool showPartialInView = true;
        /// <summary>
        /// resolution / scaleGranualarity gives the ruler tick step in columns (100 / 5 = 20);
        /// zoomScale is chart columns per second, so at 100 one column is 10 ms.
        /// </summary>
        float resolution = 100;
        float zoomScale = 100;
        float scaleGranualarity = 5;
        /// <summary>
        /// Table columns are 100 wide with rows of 16; chart time columns are 2 wide with rows of
        /// 15, which the vertical zoom buttons change.
        /// </summary>
        ushort columnWidthTable = 100;
        ushort rowHeightTable = 16;
        ushort columnWidth = 2;
        ushort rowHeight = 15;

        /// <summary>
        /// Columns before time zero; a time t maps to chart column 1 + colstart + (int)(t *
        /// zoomScale), so 2.5 s at zoom 100 lands in column 252.
        /// </summary>
        int colstart = 1;

        MainForm mainForm;
        JobWindow jobWindow;
        int groupIndexY;
        /// <summary>
        /// Step added to the TimeLineControl value by the arrow buttons and the animation timer and
        /// passed to play/pause; set in the Shown handler and from the FPS text box.
        /// </summary>
        double increment;
        /// <summary>
        /// Time of the last playhead update; TimelineUpdate uses it to find the column it last
        /// painted red.
        /// </summary>
        double prevTime;
        /// <summary>
        /// Row highlighted by SelectRows, set back to white on its next call.
        /// </summary>
        int prevSelectedRow;

        Worksheet sheet;
        Worksheet sheetTable;
        /// <summary>
        /// Original background colours of the playhead column, one per chart row, so the next
        /// TimelineUpdate can put them back before painting another column.
        /// </summary>
        List<System.Drawing.Color> prevTimeColors = new List<System.Drawing.Color>();

        /// <summary>
        /// Totals recomputed by UpdateContent on each refresh; shapesCount sizes both sheets and
        /// trajectoryTime sets the chart width and the zoom limit.
        /// </summary>
        int timeIndexY;
        double totalShapetime;
        int shapesCount;
        int groupsCount;
        double trajectoryTime;
        /// <summary>
        /// Set by SheetTable_BeforeCellEdit once an edit is allowed; SheetTable_AfterCellEdit only
        /// applies values while it is set, and UpdateContent clears it.
        /// </summary>
        bool tableEdited = false;
        /// <summary>
        /// Stops a second dry run from starting; set on the dry run thread and cleared in
        /// WeldingSequence_JobCompletedEvent.
        /// </summary>
        bool autoDryRunInProcess = false;

        /// <summary>
        /// Shapes changed in the table since the last dry run; AutoDryRun hands each one back to
        /// the job before replaying it.
        /// </summary>
        List<WeldShapesBase> autDryDrunShapesList = new List<WeldShapesBase>();

        /// <summary>
        /// Column indices for both sheets; the table fills all eight, while the chart uses only the
        /// first two for group and object names.
        /// </summary>
        const int Groups_Col = 0;
        const int Objects_Col = 1;
        const int Delay_Col = 2;
        const int StartTime_Col = 3;
        const int Duration_Col = 4;
        const int EndTime_Col = 5;
        const int LaserPower_Col = 6;
        const int WeldVelocity_Col = 7;
        /// <summary>
        /// Upper bound on chart time columns; GetMaxSafeZoom divides it by trajectoryTime to cap
        /// zoomScale.
        /// </summary>
        const int Max_Time_Columns = 20000;
        /// <summary>
        /// Port passed to FetchConnectedTcpClient for the probe data stream.
        /// </summary>
        const int ProbePort = 3333;
        /// <summary>
        /// Both overhead wait loops poll every CancelPollIntervalMs, so 15000 / 50 gives 300 polls
        /// before they give up.
        /// </summary>
        const int CaptureTimeoutMs = 15000;
        const int CancelPollIntervalMs = 50;

        /// <summary>
        /// Overhead measurement stage; any value other than Idle disables the overhead button,
        /// blocks table edits and turns Escape and closing into cancel requests.
        /// </summary>
        MeasurementState currentState;
        /// <summary>
        /// True while the overhead job runs, so WeldingSequence_JobCompletedEvent leaves the
        /// timeline to the measurement pipeline.
        /// </summary>
        bool overheadPending;
        /// <summary>
        /// Set by Escape or a close attempt during a measurement; WaitForCaptureData checks it on
        /// every poll.
        /// </summary>
        bool _cancelMeasurement;
        /// <summary>
        /// Set by WeldingSequence_JobStartEvent when a job starts during the Executing stage;
        /// RunWeldingAndCheckCompletion uses it to tell a job that never started from one that
        /// started and did not finish.
        /// </summary>
        bool _overheadJobStarted;
        /// <summary>
        /// Results of the last successful measurement, kept so each rebuild after a dry run can
        /// reinsert the overhead blocks; cleared by Reset or by a failed measurement.
        /// </summary>
        List<OverheadCalculator.OverheadResult> _lastOverheadResults;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelActual;
        private System.Windows.Forms.Label labelFailed;
        private System.Windows.Forms.Label labelInPartialView;
        private System.Windows.Forms.Label labelFullInView;
        private EVRARIAGroupBox evrariaGroupBoxTimeLine;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetainledTimeLine;
        private System.Windows.Forms.Timer timerAnimate;
        private System.Windows.Forms.Label labelCalculated;
        private System.Windows.Forms.ToolTip toolTipDetailedTimeLine;
        private EVRARIAGroupBox evrariaGroupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button buttonPreviousShape;
        private System.Windows.Forms.Button buttonPlayPause;
        private System.Windows.Forms.Button buttonNextShape;
        private ReoGridControl grid;
        private EVRARIAGroupBox evrariaGroupBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private EVRARIAGroupBox evrariaGroupBox3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Button buttonHorizontalZoomIn;
        private System.Windows.Forms.Button buttonHorizontalZoomOut;
        private EVRARIAGroupBox evrariaGroupBox6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.Button buttonVerticalZoomIn;
        private System.Windows.Forms.Button buttonVerticalZoomOut;
        private EVRARIAGroupBox evrariaGroupBox7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.Button buttonReset;
        private EVRARIAGroupBox evrariaGroupBox8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ToolTip toolTipTimeline;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private BlurringTextBox blurringTextBoxFPS;
        private ReoGridControl gridTable;
        private EVRARIAGroupBox evrariaGroupBox4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.CheckBox checkBoxChart;
        private System.Windows.Forms.CheckBox checkBoxTable;
        private System.Windows.Forms.CheckBox checkBoxAutoUpdate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BlurringLabel blurringLabelCurrentObject;
        private System.Windows.Forms.Label label4;
        private EVRARIAGroupBox evrariaGroupBox5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonRight;
        private DaltaNix.Security.DaltaNixSecurity DaltaNixSecurity1;
        private System.Windows.Forms.Button btnGetOverhead;

        /// <summary>
        /// Copy of the job's trajectory, replaced when the job window reports a new one;
        /// UpdateDetailedTimeLine removes entries from it whose time step to an earlier neighbour
        /// is zero.
        /// </summary>
        public List<RobotTrajectoryEntry> TrajectoryEntries { get; set; }
        public TimeLineInfo timeLineInfo { get; set; }

        /// <summary>
        /// Optional playhead strips assigned from outside; when set, their value changes drive
        /// TimelineUpdate, and the navigation buttons move TimeLineControl.
        /// </summary>
        public TimeLineStrip TimeLineControl { get; set; }
        public TimeLineStrip TimeLineControlBeamTracker { get; set; }

        /// <summary>
        /// Builds the controls, takes both sheets' worksheets and copies the job's trajectory;
        /// subscribing to the welding sequence and the first draw wait for the Shown handler.
        /// </summary>
        public TimeLine3Window(MainForm mainform, JobWindow job, bool animationEnabled)
        {
            InitializeComponent();
            timeLineInfo = new TimeLineInfo();
            mainForm = mainform;
            jobWindow = job;

            // The tab shows the window title followed by the job name.
            Text += " - " + job.JobName;
            TabText = Text;

            AttachJobWindowEvents(true);

            sheet = grid.CurrentWorksheet;
            sheetTable = gridTable.CurrentWorksheet;

            UpdateAnimationButton(animationEnabled);
            TrajectoryEntries = new List<RobotTrajectoryEntry>(job.CurrentTrajectory);

            //hide the overhead status banner at trajectory timeline load time
            tableLayoutPanelDetainledTimeLine.RowStyles[0].Height = 0F;
            toolTipTimeline.SetToolTip(btnGetOverhead, Properties.Resources.GetOverheadButtonTooltip);

            // With no trajectory there is nothing to play back, so the playback group is disabled.
            if (job.CheckForTrajectory() == TrajectoryTypes.None)
                evrariaGroupBox1.Enabled = false;
            
            UpdateGetOverheadButtonState();
        }
        /// <summary>
        /// With updateJobInfo true the groups are cleared and passed to the job window's
        /// UpdateDetailedTimeLine; Clear drops any overhead blocks inserted earlier, which is why
        /// callers that have just inserted them pass false. The other two flags choose which sheet
        /// is rebuilt.
        /// </summary>
        public void UpdateContent(bool updateJobInfo, bool updateGhantt = true, bool updateTable = true)
        {
            mainForm.scanPack.UpdatePointDataForGalvoTimeCalc();

            if (updateJobInfo)
            {
                timeLineInfo.Groups.Clear();
                jobWindow.UpdateDetailedTimeLine(timeLineInfo);
            }

            shapesCount = 0;
            totalShapetime = 0;
            timeIndexY = 0;
            groupsCount = 0;

            // totalShapetime grows per shape: an actual shape adds its duration and then raises
            // the total to its EndTime if still below it, so actual shapes at 0–2 s and 3–5 s give
            // 2, then 4, raised to 5; a calculated shape adds Time, with -999999 counted as zero.
            // timeIndexY counts one per group plus one per shape.
            timeLineInfo.Groups.ToList().ForEach(g =>
            {
                timeIndexY++;

                g.Value.Shapes.ToList().ForEach(s =>
                {
                    if (s.Actualtime)
                    {
                        totalShapetime += s.EndTime - s.StartTime;

                        if (totalShapetime < s.EndTime)
                            totalShapetime = s.EndTime;
                    }
                    else
                        totalShapetime += s.Time == -999999d ? 0 : s.Time;

                    timeIndexY++;
                    shapesCount++;
                });

                groupsCount++;
            });

            if (TrajectoryEntries == null)
                TrajectoryEntries = new List<RobotTrajectoryEntry>();

            // With no trajectory entries the chart spans the summed shape time; otherwise it spans
            // up to the last entry's Time.
            trajectoryTime = TrajectoryEntries.Count <= 0 ? totalShapetime : TrajectoryEntries.ElementAt(TrajectoryEntries.Count - 1).Time;

            if (updateGhantt)
                UpdateDetailedTimeLine();

            if (updateTable)
                UpdateDetailedTimeLineTable();

            // A rebuild discards pending edit state, so AfterCellEdit ignores changes until
            // BeforeCellEdit sets the flag again.
            tableEdited = false;
            UpdateGetOverheadButtonState();
        }
        /// <summary>
        /// Moves the red playhead column on the chart: puts back the colours saved for the previous
        /// column, saves those of the new column, paints it red and scrolls both sheets to the last
        /// shape row whose bar covers that time.
        /// </summary>
        void TimelineUpdate(double time)
        {
            // Time 1.23 s at zoom 100 with colstart 1 gives column 1 + 1 + 123 = 125.
            int timeColumn = 1 + colstart + (int)(time * zoomScale);
            int prevTimeClm = 1 + colstart + (int)(prevTime * zoomScale);

            bool shapeFound = false;
            int scrollToRow = -1;
            int scrollToRowTable = -1;

            // Restoring must come before the new column is read; if the playhead has not moved,
            // the same column would otherwise be saved as red.
            if (prevTimeColors.Count > 0)
                for (int i = 0; i < prevTimeColors.Count && i < sheet.Rows; i++)
                    sheet.SetRangeStyles(i, prevTimeClm, 1, 1, new WorksheetRangeStyle() { Flag = PlainStyleFlag.BackColor, BackColor = prevTimeColors.ElementAt(i) });

            prevTimeColors.Clear();

            for (int i = 0; i < sheet.Rows; i++)
            {
                var st = sheet.GetCellStyles(i, timeColumn);
                System.Drawing.Color bkColor = st.BackColor;

                prevTimeColors.Add(bkColor);

                // Only delay (Gray), actual (CornflowerBlue) and calculated (Sienna) bar colours
                // count as a shape, and the last matching row wins. Chart rows 2k - 1 and 2k
                // belong to shape k, which is table row k: chart row 3 gives (3 - 1) / 2 + 1 = 2.
                if (bkColor.ToArgb() == System.Drawing.Color.Gray.ToArgb() || bkColor.ToArgb() == System.Drawing.Color.CornflowerBlue.ToArgb() || bkColor.ToArgb() == System.Drawing.Color.Sienna.ToArgb())
                {
                    shapeFound = true;

                    scrollToRow = i;
                    scrollToRowTable = (i - 1) / 2 + 1;
                }
            }

            // The whole column is painted red across every row, the header included.
            sheet.SetRangeStyles(0, timeColumn, sheet.Rows, 1, new WorksheetRangeStyle() { Flag = PlainStyleFlag.BackColor, BackColor = System.Drawing.Color.Red });
            ScrollTo(scrollToRow, timeColumn, scrollToRowTable);
            UpdateGetOverheadButtonState();
        }
        /// <summary>
        /// Scrolls the chart to the time column and row, then the table to its matching row, and
        /// selects both rows; a row of -1 means none was found, so range scrolling starts at row 0
        /// and the cell scroll is skipped.
        /// </summary>
        void ScrollTo(int scrollToRow, int timeColumn, int scrollToRowTable)
        {
            sheet.ScrollToRange(new RangePosition(scrollToRow == -1 ? 0 : scrollToRow, timeColumn, sheet.Rows, 1));

            // Scrolling to a cell zoomScale columns past the playhead, one second at the current
            // zoom, keeps some time after it in view.
            if (scrollToRow != -1)
                sheet.ScrollToCell(scrollToRow, timeColumn + ((int)zoomScale));

            sheet.SelectRows(scrollToRow, 1);

            sheetTable.ScrollToRange(new RangePosition(scrollToRowTable == -1 ? 0 : scrollToRowTable, timeColumn, sheet.Rows, 1));

            if (scrollToRowTable != -1)
                sheetTable.ScrollToCell(scrollToRowTable, timeColumn + ((int)zoomScale));

            sheetTable.SelectRows(scrollToRowTable, 1);
        }
        /// <summary>
        /// Searches column col of the chart from the top for the first cell whose text equals name
        /// and returns its row and matching table row through the refs; when nothing matches both
        /// keep the values passed in.
        /// </summary>
        void GetScrollTo(string name, int col, ref int scrollToRow, ref int scrollToRowTable)
        {
            for (int i = 0; i < sheet.Rows; i++)
            {
                var cc = sheet.GetCell(i, col);

                if (cc != null && cc.Data != null && (cc.Data.ToString() == name))
                {
                    scrollToRow = i;
                    scrollToRowTable = (i - 1) / 2 + 1;
                    break;
                }
            }
        }
        /// <summary>
        /// Sets text colour and background together, defaulting the background to white so a style
        /// with no background clears an earlier fill.
        /// </summary>
        WorksheetRangeStyle GetRGRangeStyle(System.Drawing.Color foreColor, System.Drawing.Color? backColor = null)
        {
            return new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.BackColor | PlainStyleFlag.TextColor,
                BackColor = backColor ?? System.Drawing.Color.White,
                TextColor = foreColor
            };
        }
        /// <summary>
        /// Moves the light blue highlight: the previous row's cells from column 2 onward go back to
        /// white, leaving the group and object columns alone, then the new row is coloured; this
        /// overwrites any bar colours in those cells.
        /// </summary>
        void SelectRows(int row)
        {
            sheet.SetRangeStyles(prevSelectedRow, 2, 1, sheet.Columns - 2, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.BackColor,
                BackColor = System.Drawing.Color.White
            });

            sheet.SetRangeStyles(row, 2, 1, sheet.Columns - 2, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.BackColor,
                BackColor = System.Drawing.Color.LightBlue
            });

            prevSelectedRow = row;
        }
        /// <summary>
        /// Builds the eight corners of the configured in-view box and passes them with the entry's
        /// transform to Utility.ComputeBoundingBox, which returns the bounds through the outs.
        /// </summary>
        void GetPoints(RobotTrajectoryEntry entry, out Point3D entryBoxMin, out Point3D entryBoxMax)
        {
            Point3D entryPoint = new Point3D(entry.CurrentPose.X, entry.CurrentPose.Y, entry.CurrentPose.Z);
            Point3D fovMin = new Point3D(mainForm.DaltaNixConfig.WeldingSurface.InViewXStart, mainForm.DaltaNixConfig.WeldingSurface.InViewYStart, mainForm.DaltaNixConfig.WeldingSurface.InViewZStart);
            Point3D fovMax = new Point3D(mainForm.DaltaNixConfig.WeldingSurface.InViewXEnd, mainForm.DaltaNixConfig.WeldingSurface.InViewYEnd, mainForm.DaltaNixConfig.WeldingSurface.InViewZEnd);

            List<Point3D> corners = new List<Point3D>();
            corners.Add(new Point3D(fovMin.X, fovMin.Y, fovMin.Z));
            corners.Add(new Point3D(fovMax.X, fovMin.Y, fovMin.Z));
            corners.Add(new Point3D(fovMax.X, fovMax.Y, fovMin.Z));
            corners.Add(new Point3D(fovMin.X, fovMax.Y, fovMin.Z));

            corners.Add(new Point3D(fovMin.X, fovMin.Y, fovMax.Z));
            corners.Add(new Point3D(fovMax.X, fovMin.Y, fovMax.Z));
            corners.Add(new Point3D(fovMax.X, fovMax.Y, fovMax.Z));
            corners.Add(new Point3D(fovMin.X, fovMax.Y, fovMax.Z));


            Utility.ComputeBoundingBox(KinematicsHelper.ConvertTransform(entry.Transform), corners, out entryBoxMin, out entryBoxMax);
        }
        /// <summary>
        /// Classifies a segment against the view box at one trajectory pose: the inverted pose
        /// transform maps both ends into the pose's frame, and each end is tested against the box.
        /// Full means both ends are inside, Partial one, None neither; only the two ends are
        /// tested.
        /// </summary>
        FieldOfViewContainment EvalFovContainment(Xform_3d_type trajectoryPosition, Point3D shapeStart, Point3D shapeEnd)
        {
            var transform = KinematicsHelper.ConvertTransform(trajectoryPosition);
            transform.Invert();

            Point3D fovMin;
            Point3D fovMax;

            // Point-and-shoot jobs test against the welding surface bounds; other jobs use the
            // in-view bounds.
            if (jobWindow.JobType == JobType.PointAndShoot)
            {
                fovMin = new Point3D(mainForm.DaltaNixConfig.WeldingSurface.XStart, mainForm.DaltaNixConfig.WeldingSurface.YStart, mainForm.DaltaNixConfig.WeldingSurface.ZStart);
                fovMax = new Point3D(mainForm.DaltaNixConfig.WeldingSurface.XEnd, mainForm.DaltaNixConfig.WeldingSurface.YEnd, mainForm.DaltaNixConfig.WeldingSurface.ZEnd);
            }
            else
            {
                fovMin = new Point3D(mainForm.DaltaNixConfig.WeldingSurface.InViewXStart, mainForm.DaltaNixConfig.WeldingSurface.InViewYStart, mainForm.DaltaNixConfig.WeldingSurface.InViewZStart);
                fovMax = new Point3D(mainForm.DaltaNixConfig.WeldingSurface.InViewXEnd, mainForm.DaltaNixConfig.WeldingSurface.InViewYEnd, mainForm.DaltaNixConfig.WeldingSurface.InViewZEnd);

            }

            Point3D start = (Point3D)shapeStart.Clone();
            Point3D end = (Point3D)shapeEnd.Clone();
            start = transform * start;
            end = transform * end;

            bool startIsInside = start.IsInside(fovMin, fovMax);
            bool endIsInside = end.IsInside(fovMin, fovMax);

            if (startIsInside && endIsInside) return FieldOfViewContainment.Full;
            if (startIsInside || endIsInside) return FieldOfViewContainment.Partial;
            return FieldOfViewContainment.None;

        }
        /// <summary>
        /// Rebuilds the chart from timeLineInfo. A shape's first row holds its time bar and its
        /// second the trajectory stretches where its bounding box is in view. Times map to columns
        /// as 1 + colstart + (int)(t * zoomScale) and widths as (int)(duration * zoomScale), so
        /// anything shorter than one column at the current zoom gets no width.
        /// </summary>
        private void UpdateDetailedTimeLine()
        {
            if (HideGanttChart)
                return;

            double counterX = 0, groupTimeX = 0;
            bool resetGroupTimeX = false;
            System.Drawing.Color shapeTimeColor = System.Drawing.Color.Red;

            // keep the gantt chart within the maximum number of time columns
            float maxSafeZoom = (float)(GetMaxSafeZoom()); 
            // A 50 s trajectory allows at most 20000 / 50 = 400 columns per second, so a zoom of
            // 500 is cut to 400.
            if (zoomScale > maxSafeZoom)
                zoomScale = maxSafeZoom;

            // Two name columns, the offset, one column per time step and one spare: 12.34 s at
            // zoom 100 gives 2 + 1 + 1234 + 1 = 1238 columns.
            int sheetCols = 2 + colstart + (int)(trajectoryTime * zoomScale) + 1;

            if (_lastOverheadResults != null)
            {
                // widen the sheet if overhead extends beyond trajectory time
                foreach (var r in _lastOverheadResults)
                {
                    // Overhead blocks can end after the trajectory's last entry, so the sheet is
                    // widened to the furthest overhead end among groups that have a result.
                    if (timeLineInfo.Groups.ContainsKey(r.GroupName))
                    {
                        var grp = timeLineInfo.Groups[r.GroupName];
                        int endCol = 2 + colstart + (int)(GetOverheadEndTimeSec(grp) * zoomScale) + 1;
                        if (endCol > sheetCols)
                            sheetCols = endCol;
                    }
                }
            }


            // Two rows per shape plus the header row: 5 shapes give 11 rows.
            int sheetRows = shapesCount * 2 + 1;

            int shapeTimeStep = (int)(resolution / scaleGranualarity);
            int lastColumnShape = 0;

            grid.SheetTabVisible = false;
            grid.CellsSelectionCursor = Cursors.Arrow;
            grid.Readonly = true;

            sheet.SelectionMode = WorksheetSelectionMode.SingleRow;
            sheet.SetSettings(WorksheetSettings.View_Freeze, true);
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.Edit_FocusIndicator, false);

            sheet.DisableSettings(WorksheetSettings.View_ScrollTipPopup);
            // Reset clears earlier content and styles and resizes the sheet, so the saved playhead
            // colours no longer match and are dropped.
            sheet.Reset(sheetRows, sheetCols);
            prevTimeColors.Clear();

            sheet.SetColumnsWidth(2, sheetCols, columnWidth);
            sheet.SetRowsHeight(1, sheetRows, rowHeight);

            if (shapesCount <= 0)
                return;

            // One extra tick step of columns past the last time column gives the closing ruler
            // border room.
            sheet.AppendCols(shapeTimeStep);
            sheet.SetColumnsWidth(sheetCols, shapeTimeStep, columnWidth);
            sheet.SetColumnsWidth(0, 2, columnWidthTable);

            // Group names are centred vertically and object names top-aligned, both word-wrapped.
            sheet.SetRangeStyles(1, 0, sheet.Rows, 1, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.TextWrap | PlainStyleFlag.VerticalAlign,
                TextWrapMode = TextWrapMode.WordBreak,
                VAlign = ReoGridVerAlign.Middle
            });

            sheet.SetRangeStyles(1, 1, sheet.Rows, 1, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.TextWrap | PlainStyleFlag.VerticalAlign,
                TextWrapMode = TextWrapMode.WordBreak,
                VAlign = ReoGridVerAlign.Top
            });

            // All borders are cleared before the ruler and end markers are drawn.
            sheet.SetRangeBorders(0, 0, sheet.Rows, sheet.Columns, BorderPositions.All, new RangeBorderStyle() { Style = BorderLineStyle.None, Color = SolidColor.Red });

            // Seconds per tick, truncated to two decimals: zoom 100 gives (1 / 100) * 20 = 0.2.
            double tempTimeCounterX = (1 / zoomScale) * (resolution / scaleGranualarity);
            tempTimeCounterX = Math.Truncate(tempTimeCounterX * 100) / 100;

            double tempTimeCounter = 0d;
            int i = 0;

            // Colour the ruler text gray so it acts as a divider and isn't confused with shape rows
            sheet.SetRangeStyles(0, 0, 1, sheet.Columns, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.TextColor,
                TextColor = System.Drawing.Color.Gray
            });

            // Walks the ruler in steps of shapeTimeStep until a step passes trajectoryTime; only a
            // tick with i below 5, which with a step of 20 is just the first, gets a dashed left
            // border, and later ticks get none.
            for (i = 0; (i / zoomScale) <= (trajectoryTime); i += shapeTimeStep)
            {
                tempTimeCounter += tempTimeCounterX;
                sheet.SetRangeBorders(0, colstart + i, sheetRows, 1, (BorderPositions.Left), new RangeBorderStyle() { Style = (i < 5) ? BorderLineStyle.Dashed : BorderLineStyle.None, Color = SolidColor.Black });
            }

            // i is now the first step past the end, and the dashed right border goes one step
            // further on.
            int tempclms = colstart + i + shapeTimeStep;

            sheet.SetRangeBorders(0, tempclms - 1, sheetRows, tempclms, (BorderPositions.Right), new RangeBorderStyle() { Style = BorderLineStyle.Dashed, Color = SolidColor.Black });

            sheet[0, Groups_Col] = Properties.Resources.TimelineGroups;
            sheet[0, Objects_Col] = Properties.Resources.TimelineObjects;
            // The second call replaces the first, leaving the header row and the group and object
            // columns frozen.
            sheet.FreezeToCell(1, Objects_Col);
            sheet.FreezeToCell(1, Delay_Col);

            int rowIndex = 1;
            int iterator = 0;
            int iShapeRow = 0;
            double shapeStartTime = 0;
            double shapeEndTime = 0;
            double groupStartTime = 0;
            double groupEndTime = 0;
            int groupIndex = 1;

            // Groups are laid out in the order timeLineInfo.Groups enumerates them. counterX is
            // the running start for calculated shapes and groupTimeX the group's end; both carry
            // over to the next group unless the group before had a shape with Time -999999, which
            // resets them to zero.
            timeLineInfo.Groups.ToList().ForEach(timeLineGroup =>
            {
                groupIndexY = timeIndexY;
                timeIndexY--;

                if (resetGroupTimeX)
                {
                    groupTimeX = 0;
                    counterX = 0;
                    resetGroupTimeX = false;
                }


                groupStartTime = groupTimeX;

                timeLineGroup.Value.Shapes.ToList().ForEach(timeLineShape =>
                {
                    // ++iterator is evaluated before iterator - 1, so the nth shape gets row 2n -
                    // 1 (rows 1, 3, 5 and so on), merged with the row below in the object column.
                    iShapeRow = ++iterator + (iterator - 1);
                    sheet.MergeRange(iShapeRow, Objects_Col, 2, 1);
                    sheet[iShapeRow, Objects_Col] = timeLineShape.Name;

                    if (timeLineShape.Failed)
                        sheet.SetRangeStyles(iShapeRow, 1, 2, 1, GetRGRangeStyle(System.Drawing.Color.Black, System.Drawing.Color.Red));

                    sheet.RowHeaders[iShapeRow].IsAutoHeight = false;

                    bool valid = false;

                    // An actual shape starts where it was measured; a calculated shape starts
                    // where the previous one ended.
                    if (timeLineShape.Actualtime)
                        counterX = timeLineShape.StartTime;

                    if (timeLineShape.Time == -999999d)
                        resetGroupTimeX = true;

                    shapeStartTime = counterX;
                    double time = 0;

                    // Determine the shape's timing and update the group end time.
                    if (timeLineShape.Actualtime && !timeLineShape.Failed)
                    {
                        time = timeLineShape.EndTime;
                        groupTimeX = time;
                        counterX = time;
                        shapeTimeColor = System.Drawing.Color.LimeGreen;
                        valid = true;

                    }
                    else
                    {
                        // The -999999 marker is overwritten with 0 on the shape itself, after
                        // resetGroupTimeX has already been set from it.
                        if (timeLineShape.Time == -999999d)
                            timeLineShape.Time = 0;

                        shapeTimeColor = timeLineShape.Failed ? System.Drawing.Color.Red : System.Drawing.Color.Sienna;
                        // Calculated shapes of 1.5 s and 2.0 s starting at 0 occupy 0–1.5 and
                        // 1.5–3.5; at zoom 100 the second starts in column 1 + 1 + 150 = 152 and
                        // spans 200 columns.
                        time = timeLineShape.Time;
                        groupTimeX = counterX + time;
                        counterX += time;
                        valid = true;
                    }

                    shapeEndTime = counterX;

                    // Overhead blocks are drawn by TimelineOverheadRenderer only when they span at
                    // least one column; lastColumnShape tracks the furthest bar end for the
                    // end-time label.
                    if (timeLineShape.Name != null && timeLineShape.Name.EndsWith(OverheadShapeSuffix))
                    {
                        if ((int)((shapeEndTime - shapeStartTime) * zoomScale) > 0)
                        {
                            TimelineOverheadRenderer.DrawOverheadBlock(sheet, rowIndex, shapeStartTime, shapeEndTime - shapeStartTime, zoomScale, colstart);
                            lastColumnShape = Math.Max(lastColumnShape, 1 + colstart + (int)(shapeStartTime * zoomScale) + (int)((shapeEndTime - shapeStartTime) * zoomScale));
                        }
                    }
                    else if (timeLineShape.IsDelay)
                    {
                        // Delay rows are grey, or red when failed, and do not move
                        // lastColumnShape.
                        sheet.SetRangeStyles(rowIndex, 1 + colstart + (int)(shapeStartTime * zoomScale), 1, (int)((shapeEndTime - shapeStartTime) * zoomScale), GetRGRangeStyle(System.Drawing.Color.Black, timeLineShape.Failed ? System.Drawing.Color.Red : System.Drawing.Color.Gray));
                    }
                    else
                    {
                        //draw Shape Alignment Delay
                        if (timeLineShape.Shape.Delay > 0 && timeLineShape.Actualtime)
                            sheet.SetRangeStyles(rowIndex, 1 + colstart + (int)((shapeStartTime - timeLineShape.Shape.Delay) * zoomScale), 1, (int)(timeLineShape.Shape.Delay * zoomScale), GetRGRangeStyle(System.Drawing.Color.Black, System.Drawing.Color.Gray));

                        // Bar colour is red when failed, cyan for actual alignments, cornflower
                        // blue for other actual shapes and sienna for calculated ones. An actual
                        // shape's alignment delay is drawn grey just before its start, so Delay
                        // 0.3 at start 2.0 covers 1.7 to 2.0.
                        var colorB = (timeLineShape.Shape.IsAlignment) ? System.Drawing.Color.Cyan : System.Drawing.Color.CornflowerBlue;
                        sheet.SetRangeStyles(rowIndex, 1 + colstart + (int)(shapeStartTime * zoomScale), 1, (int)((shapeEndTime - shapeStartTime) * zoomScale), GetRGRangeStyle(System.Drawing.Color.Black, timeLineShape.Failed ? System.Drawing.Color.Red : timeLineShape.Actualtime ? colorB : System.Drawing.Color.Sienna));
                        lastColumnShape = Math.Max(lastColumnShape, 1 + colstart + (int)(shapeStartTime * zoomScale) + (int)((shapeEndTime - shapeStartTime) * zoomScale));
                    }

                    // Moves to the shape's second row, which holds its visibility bands.
                    rowIndex++;

                    if (valid)
                    {
                        // Without a centre and size, as on overhead blocks, no bands are drawn and
                        // the second row stays empty.
                        if (timeLineShape.ShapeCenter != null && timeLineShape.ShapeSize != null)
                        {
                            Point3D entryBoxMin = new Point3D(timeLineShape.ShapeCenter.X - timeLineShape.ShapeSize.X / 2, timeLineShape.ShapeCenter.Y - timeLineShape.ShapeSize.Y / 2,
                                                              timeLineShape.ShapeCenter.Z - timeLineShape.ShapeSize.Z / 2);
                            Point3D entryBoxMax = new Point3D(timeLineShape.ShapeCenter.X + timeLineShape.ShapeSize.X / 2, timeLineShape.ShapeCenter.Y + timeLineShape.ShapeSize.Y / 2,
                                                              timeLineShape.ShapeCenter.Z + timeLineShape.ShapeSize.Z / 2);

                            // Consecutive qualifying trajectory entries gather under one key, and
                            // each entry that does not qualify opens a new empty list.
                            // partialInviewDict collects entries where the box is Full in view,
                            // fullInviewDict those where it is Full or Partial. Full at 0.0, 0.1
                            // and 0.2, None at 0.3, Full at 0.4 gives runs 0.0–0.2 and 0.4 alone,
                            // the latter zero columns wide.
                            Dictionary<int, List<double>> partialInviewDict = new Dictionary<int, List<double>>();
                            Dictionary<int, List<double>> fullInviewDict = new Dictionary<int, List<double>>();

                            int partialInviewCounter = 0;
                            int fullInviewCounter = 0;

                            partialInviewDict.Add(partialInviewCounter, new List<double>());
                            fullInviewDict.Add(fullInviewCounter, new List<double>());

                            for (int entryIndex = 0; entryIndex < TrajectoryEntries.Count; entryIndex++)
                            {
                                // t1 and t2 default to 1 so the first two entries always count;
                                // later entries need non-zero time steps to both earlier
                                // neighbours.
                                double t1 = 1;
                                double t2 = 1;

                                if (entryIndex >= 2)
                                {
                                    var p1 = TrajectoryEntries.ElementAt(entryIndex - 2);
                                    var p2 = TrajectoryEntries.ElementAt(entryIndex - 1);
                                    var p3 = TrajectoryEntries.ElementAt(entryIndex);

                                    t1 = p2.Time - p1.Time;
                                    t2 = p3.Time - p2.Time;
                                }

                                if ((t1 != 0) && (t2 != 0))
                                {
                                    var entry = TrajectoryEntries.ElementAt(entryIndex);

                                    var eval = EvalFovContainment(entry.Transform, entryBoxMin, entryBoxMax);

                                    if (eval == FieldOfViewContainment.Full)
                                        partialInviewDict[partialInviewCounter].Add(entry.Time);
                                    else
                                        partialInviewDict.Add(++partialInviewCounter, new List<double>());

                                    if (eval != FieldOfViewContainment.None)
                                        fullInviewDict[fullInviewCounter].Add(entry.Time);
                                    else
                                        fullInviewDict.Add(++fullInviewCounter, new List<double>());
                                }
                                else
                                    TrajectoryEntries.RemoveAt(entryIndex);
                            }

                            // Yellow bands from fullInviewDict are drawn first and MediumSeaGreen
                            // bands from partialInviewDict on top, so green shows where the box is
                            // wholly in view and yellow where it is only partly in view; each band
                            // runs from the first to the last time of its run. ActionControl
                            // shapes get no bands.
                            if (showPartialInView && !(timeLineShape.Shape is ActionControl))
                            {
                                fullInviewDict.Keys.ToList().ForEach(k =>
                                {
                                    if (fullInviewDict[k].Count > 0)
                                    {
                                        double min = fullInviewDict[k][0];
                                        double max = fullInviewDict[k][fullInviewDict[k].Count - 1];

                                        sheet.SetRangeStyles(rowIndex, 1 + colstart + (int)(min * zoomScale), 1, (int)((max - min) * zoomScale), GetRGRangeStyle(System.Drawing.Color.Black, System.Drawing.Color.Yellow));
                                    }
                                });
                            }

                            if (showFullInView && !(timeLineShape.Shape is ActionControl))
                            {
                                partialInviewDict.Keys.ToList().ForEach(k =>
                                {
                                    if (partialInviewDict[k].Count > 0)
                                    {
                                        double min = partialInviewDict[k][0];
                                        double max = partialInviewDict[k][partialInviewDict[k].Count - 1];

                                        sheet.SetRangeStyles(rowIndex, 1 + colstart + (int)(min * zoomScale), 1, (int)((max - min) * zoomScale), GetRGRangeStyle(System.Drawing.Color.Black, System.Drawing.Color.MediumSeaGreen));
                                    }
                                });
                            }


                        }
                        // valid is set in both branches above, so this always runs and each shape
                        // uses exactly two rows, keeping rowIndex in step with iShapeRow.
                        rowIndex++;
                        timeIndexY--;
                    }
                });
                // The group name goes in the first row of its block, merged over two rows per
                // shape: a group of three shapes at row 1 covers rows 1 to 6, and the next group
                // starts at row 7.
                if (timeLineGroup.Value.Shapes.Count > 0)
                    sheet[groupIndex, Groups_Col] = timeLineGroup.Key;

                sheet.MergeRange(groupIndex, Groups_Col, timeLineGroup.Value.Shapes.Count * 2, 1);

                groupIndex += timeLineGroup.Value.Shapes.Count * 2;

                groupEndTime = groupTimeX;
            });
           
           // Largest EndTime over every shape, or null when there are none; it is written at
           // lastColumnShape, which is clamped to the last sheet column.
           double? timelineEndTimeSec =
                timeLineInfo?.Groups?.Values?
                       .SelectMany(g => g?.Shapes ?? Enumerable.Empty<TimeLineShape>())
                       .Select(s => (double?)(s.EndTime))
                       .DefaultIfEmpty()
                       .Max();

            if (timelineEndTimeSec.HasValue)
            {
                lastColumnShape = Math.Min(lastColumnShape, sheetCols - 1);
                int  timeCol = lastColumnShape;
                sheet[0, timeCol] = (timelineEndTimeSec.Value.ToString("N3") + " s");

                int cellJoinWidth = Math.Max(0, sheet.Columns - timeCol);
                if (cellJoinWidth > 0)
                {
                    // Borders right of the end column are cleared, a solid line marks the end, and
                    // dotted row separators are drawn only up to it.
                    sheet.SetRangeBorders(0, timeCol, sheetRows, cellJoinWidth, BorderPositions.Left | BorderPositions.Right, new RangeBorderStyle() { Style = BorderLineStyle.None, Color = SolidColor.Black });
                }

                sheet.SetRangeBorders(0, timeCol, sheetRows, 1, BorderPositions.Left, new RangeBorderStyle() { Style = BorderLineStyle.Solid, Color = SolidColor.Black });
                sheet.SetRangeBorders(1, 0, sheetRows - 1, timeCol, BorderPositions.Bottom, new RangeBorderStyle() { Style = BorderLineStyle.Dotted, Color = SolidColor.Black });

                if (sheet.Columns - timeCol > 0)
                {
                    sheet.SetRangeBorders(1, timeCol, sheetRows - 1, sheet.Columns - timeCol, BorderPositions.Bottom, new RangeBorderStyle() { Style = BorderLineStyle.None, Color = SolidColor.Black });

                }
            }

            sheet.SetSettings(WorksheetSettings.View_Freeze, true);
        }
        /// <summary>
        /// Rebuilds the table with one row per shape in the same group order as the chart, so table
        /// row k matches chart rows 2k - 1 and 2k. Only the delay, laser power and weld velocity
        /// cells take edits; start, duration and end are shaded grey.
        /// </summary>
        private void UpdateDetailedTimeLineTable()
        {
            int tableColsCountBase = 8;
            int tableRowsCountBase = 1 + shapesCount;

            gridTable.SheetTabVisible = false;
            gridTable.CellsSelectionCursor = Cursors.Arrow;
            gridTable.Readonly = true;

            sheetTable.SelectionMode = WorksheetSelectionMode.SingleRow;
            sheetTable.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheetTable.SetSettings(WorksheetSettings.Edit_FocusIndicator, false);

            sheetTable.DisableSettings(WorksheetSettings.View_ScrollTipPopup);
            sheetTable.Reset(tableRowsCountBase, tableColsCountBase);

            sheetTable.SetColumnsWidth(0, tableColsCountBase, columnWidthTable);
            sheetTable.SetRowsHeight(1, tableRowsCountBase, rowHeightTable);

            if (shapesCount <= 0)
                return;

            sheetTable.SetRangeStyles(0, 0, 1, sheetTable.Columns, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.TextColor,
                TextColor = System.Drawing.Color.Gray
            });

            sheetTable.SetRangeStyles(1, 0, sheetTable.Rows, 1, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.TextWrap | PlainStyleFlag.VerticalAlign,
                TextWrapMode = TextWrapMode.WordBreak,
                VAlign = ReoGridVerAlign.Middle
            });

            sheetTable.SetRangeStyles(1, 1, sheetTable.Rows, 1, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.TextWrap | PlainStyleFlag.VerticalAlign,
                TextWrapMode = TextWrapMode.WordBreak,
                VAlign = ReoGridVerAlign.Top
            });

            // Columns 3 to 5 hold start, duration and end, shaded grey with white borders.
            sheetTable.SetRangeStyles(1, 3, sheetTable.Rows, 1, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.BackColor,
                BackColor = System.Drawing.Color.LightGray,
            });

            sheetTable.SetRangeBorders(1, 3, sheetTable.Rows, 1, BorderPositions.All, new RangeBorderStyle() { Style = BorderLineStyle.Solid, Color = SolidColor.White });

            sheetTable.SetRangeStyles(1, 4, sheetTable.Rows, 1, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.LineColor | PlainStyleFlag.BackColor,
                BackColor = System.Drawing.Color.LightGray,
            });

            sheetTable.SetRangeBorders(1, 4, sheetTable.Rows, 1, BorderPositions.All, new RangeBorderStyle() { Style = BorderLineStyle.Solid, Color = SolidColor.White });

            sheetTable.SetRangeStyles(1, 5, sheetTable.Rows, 1, new WorksheetRangeStyle()
            {
                Flag = PlainStyleFlag.BackColor,
                BackColor = System.Drawing.Color.LightGray,
            });

            sheetTable.SetRangeBorders(1, 5, sheetTable.Rows, 1, BorderPositions.All, new RangeBorderStyle() { Style = BorderLineStyle.Solid, Color = SolidColor.White });

            // Every cell from the delay column on shows numbers with three decimals.
            sheetTable.SetRangeDataFormat(1, 2, sheetTable.Rows, tableColsCountBase, CellDataFormatFlag.Number, new NumberDataFormatter.NumberFormatArgs() { DecimalPlaces = 3 });
            sheetTable.SetRangeStyles(0, 2, 1, sheetTable.Columns, new WorksheetRangeStyle
            {
                Flag = PlainStyleFlag.HorizontalAlign,
                HAlign = ReoGridHorAlign.Center

            });

            sheetTable.SetRowsHeight(0, 1, (ushort)(rowHeightTable * 2));


            sheetTable[0, Groups_Col] = Properties.Resources.TimelineGroups;
            sheetTable[0, Objects_Col] = Properties.Resources.TimelineObjects;
            sheetTable[0, Delay_Col] = Properties.Resources.TimelineDelay;
            sheetTable[0, StartTime_Col] = Properties.Resources.TimelineStartTime;
            sheetTable[0, Duration_Col] = Properties.Resources.TimelineDuration;
            sheetTable[0, EndTime_Col] = Properties.Resources.TimelineEndTime;
            sheetTable[0, LaserPower_Col] = Properties.Resources.TimelineLaserPower;
            sheetTable[0, WeldVelocity_Col] = Properties.Resources.TimelineWeldVelocity;

            sheetTable.FreezeToCell(1, Objects_Col);
            sheetTable.FreezeToCell(1, Delay_Col);

            int rowIndex = 1;
            int iterator = 0;
            int iShapeRow = 0;
            int groupIndex = 1;

            timeLineInfo.Groups.ToList().ForEach(timeLineGroup =>
            {
                groupIndexY = timeIndexY;

                timeLineGroup.Value.Shapes.ToList().ForEach(timeLineShape =>
                {
                    // One row per shape, counted from 1, the same counting the edit handlers use
                    // to find a row's shape.
                    iShapeRow = ++iterator;
                    sheetTable[iShapeRow, Objects_Col] = timeLineShape.Name;
                    // A Time of -999999 marks a row that shows only its name, with no failure
                    // colour and no values.
                    bool isDelayAction = timeLineShape.Time == -999999d;

                    if (timeLineShape.Failed && !isDelayAction)
                        sheetTable.SetRangeStyles(iShapeRow, 1, 1, 1, GetRGRangeStyle(System.Drawing.Color.Black, System.Drawing.Color.Red));

                    // Shapes with welding data show start, duration and end, where duration is
                    // EndTime - StartTime for actual times and Time otherwise. Delay and alignment
                    // rows leave delay, power and velocity blank, and BeforeCellEdit refuses edits
                    // on them.
                    if (!isDelayAction && (timeLineShape.Shape != null && timeLineShape.Shape.WeldingData != null))
                    {
                        bool isDelayOrAlign = timeLineShape.IsDelay || timeLineShape.Shape.IsAlignment;
                        WeldingData wd = timeLineShape.Shape.WeldingData;

                        sheetTable[iShapeRow, StartTime_Col] = timeLineShape.StartTime;
                        sheetTable[iShapeRow, Duration_Col] = timeLineShape.Actualtime ? timeLineShape.EndTime - timeLineShape.StartTime : timeLineShape.Time;
                        sheetTable[iShapeRow, EndTime_Col] = timeLineShape.EndTime;

                        if (!isDelayOrAlign)
                        {
                            sheetTable[iShapeRow, Delay_Col] = timeLineShape.Shape.Delay;
                            sheetTable[iShapeRow, LaserPower_Col] = wd.Vectors.Vectors.WeldLaserPower;
                            sheetTable[iShapeRow, WeldVelocity_Col] = wd.Vectors.Vectors.WeldVelocity;
                        }
                    }
                    else if  (timeLineShape.Name != null && timeLineShape.Name.EndsWith(OverheadShapeSuffix))
                    {
                        // Overhead blocks have no weld shape, so only their times are listed.
                        sheetTable[iShapeRow, StartTime_Col] = timeLineShape.StartTime;
                        sheetTable[iShapeRow, Duration_Col] = timeLineShape.EndTime - timeLineShape.StartTime;
                        sheetTable[iShapeRow, EndTime_Col] = timeLineShape.EndTime;
                    }
                    rowIndex++;
                });
                if (timeLineGroup.Value.Shapes.Count > 0)
                    sheetTable[groupIndex, Groups_Col] = timeLineGroup.Key;

                // The group name cell is merged over one row per shape.
                sheetTable.MergeRange(groupIndex, Groups_Col, timeLineGroup.Value.Shapes.Count, 1);
                groupIndex += timeLineGroup.Value.Shapes.Count;
            });
        }
        /// <summary>
        /// Columns per second that keep the chart within Max_Time_Columns: a 40 s trajectory gives
        /// 20000 / 40 = 500.
        /// </summary>
        private double GetMaxSafeZoom()
        {
            return (double)Max_Time_Columns / trajectoryTime;
        }
        /// <summary>
        /// Returns the name followed by start, end and two-decimal duration for actual shapes, or
        /// for calculated shapes the X distance between the first two points of shapeListX.
        /// </summary>
        string GetShapeToolTip(TimeLineShape timeLineShape, PointPairList shapeListX)
        {
            string t = timeLineShape.Actualtime ? "Start: " + timeLineShape.StartTime.ToString() + ", End: " + timeLineShape.EndTime.ToString() + ", Time: " + (timeLineShape.EndTime - timeLineShape.StartTime).ToString("f2") : (shapeListX[1].X - shapeListX[0].X).ToString("f2");
            return timeLineShape.Name + ", " + t;
        }
        /// <summary>
        /// Splits the two rows of tableLayoutPanel3 by percentage; row 0 holds the table group and
        /// row 1 the chart group.
        /// </summary>
        void ChartTableCheckBoxUpdate()
        {
            tableLayoutPanel3.RowStyles[0].SizeType = SizeType.Percent;
            tableLayoutPanel3.RowStyles[1].SizeType = SizeType.Percent;

            if (checkBoxChart.Checked && checkBoxTable.Checked)
            {
                tableLayoutPanel3.RowStyles[0].Height = 50;
                tableLayoutPanel3.RowStyles[1].Height = 50;
            }
            else if (checkBoxChart.Checked && !checkBoxTable.Checked)
            {
                tableLayoutPanel3.RowStyles[0].Height = 0;
                tableLayoutPanel3.RowStyles[1].Height = 100;
            }
            else if (!checkBoxChart.Checked && checkBoxTable.Checked)
            {
                tableLayoutPanel3.RowStyles[0].Height = 100;
                tableLayoutPanel3.RowStyles[1].Height = 0;
            }
            else if (!checkBoxChart.Checked && !checkBoxTable.Checked)
            {
                // Both boxes cannot stay cleared: re-checking them raises each CheckedChanged
                // handler, the first giving the chart-only split and the second the 50/50 split.
                checkBoxChart.Checked = true;
                checkBoxTable.Checked = true;
            }
        }
        /// <summary>
        /// While animating, the button shows the stop image and the chart grid is disabled.
        /// </summary>
        public void UpdateAnimationButton(bool animationEnabled)
        {
            if (animationEnabled)
            {
                buttonPlayPause.Image = Resources.CameraStop;
                grid.Enabled = false;
            }
            else
            {
                buttonPlayPause.Image = Resources.CameraStart;
                grid.Enabled = true;
            }
        }
        /// <summary>
        /// Replays the job to refresh measured times after edits, unless a dry run is already
        /// running or the scan pack is not connected. Overhead blocks are stripped first and each
        /// shape queued by a table edit goes to UpdateWeldShape; TimelineRun runs on a foreground
        /// thread, which keeps the process alive until it returns, and
        /// WeldingSequence_JobCompletedEvent clears the guard and rebuilds the timeline.
        /// </summary>
        void AutoDryRun()
        {
            if (!autoDryRunInProcess)
            {
                if (mainForm.scanPack.IsConnected())
                {
                    // Remove the overhead blocks before the dry run
                    foreach (var group in timeLineInfo.Groups.Values)
                    {
                        group.Shapes.RemoveAll(s => s.Name != null && s.Name.EndsWith(OverheadShapeSuffix));
                    }

                    timeLineInfo.Groups.ToList().ForEach(g =>
                    {
                        g.Value.Shapes.ToList().ForEach(s =>
                        {
                            if (ContainsShape(autDryDrunShapesList, s.Shape))
                                mainForm.SelectedJob.UpdateWeldShape(s.Shape, false);
                        });
                    });

                    new Thread(() =>
                    {
                        autoDryRunInProcess = true;
                        jobWindow.TimelineRun(false, false);
                        autDryDrunShapesList.Clear();
                    })
                    { IsBackground = false }.Start();
                }
            }
        }
        /// <summary>
        /// Subscribes or unsubscribes both job window events together, so construction and closing
        /// stay symmetric.
        /// </summary>
        private void AttachJobWindowEvents(bool attach)
        {
            if (attach)
            {
                jobWindow.TrajectoryUpdatedEvent += JobWindow_TrajectoryUpdatedEvent;
                jobWindow.TrajectoryPointSelected += JobWindow_TrajectoryPointSelected;
            }
            else
            {
                jobWindow.TrajectoryUpdatedEvent -= JobWindow_TrajectoryUpdatedEvent;
                jobWindow.TrajectoryPointSelected -= JobWindow_TrajectoryPointSelected;
            }
        }

        // Button to trigger overhead calculation & probe data measurement
        private void btnGetOverhead_Click( object sender, EventArgs e)
        {
            // The finally block runs CleanupMeasurement whatever happens, with backupSucceeded and
            // probeCapture as RunOverheadMeasurement left them through its refs, so the probe is
            // restored and the capture disposed at most once.
            if (!IsJobLoadedAndValid())
                return;

            bool backupSucceeded =  false;
            bool measurementSucceeded = false;
            ProbeDataCapture probeCapture = null;
            // Saved so the banner text can be put back after the measurement.
            string originalLabelText = labelWait.Text;

            try
            {
                _cancelMeasurement = false;
                _overheadJobStarted = false;

                labelWait.Text = Properties.Resources.GetOverheadInProgressBanner;

                measurementSucceeded = RunOverheadMeasurement(ref backupSucceeded, ref probeCapture);
            }
            finally
            {
                CleanupMeasurement(probeCapture, backupSucceeded, originalLabelText, measurementSucceeded);
            }
        }

        // Controls the full measurement pipeline for timeline overhead calculation by orchestrating probe configuration, TCP capture, welding execution, and overhead result calculation
        private bool RunOverheadMeasurement( ref bool backupSucceeded, ref ProbeDataCapture probeCapture)
        {
            // Each stage returns true or throws OverheadMeasurementException; a false return, as
            // after a cancel or a job that never started, ends the run without an error dialog.
            // The timeline is reloaded from the job before calculating so the calculator sees the
            // shapes of the run just made.
            try
            {
                if (!BackupAndConfigureProbe(out backupSucceeded))
                    return false;

                if (!ConnectAndStartCapture(out probeCapture))
                    return false;

                if (!RunWeldingAndCheckCompletion(probeCapture))
                    return false;

                if (!CheckForConsecutiveGroupRun())
                    return false;

                if (!WaitForCaptureData(probeCapture, out List<ProbeDataSample> samples))
                    return false;

                UpdateContent(updateJobInfo: true, updateGhantt: true, updateTable: true);
                if (!CalculateOverheadResults(samples, out List<OverheadCalculator.OverheadResult> overheadResults))
                    return false;

                ApplyAndDisplayOverheadResults(overheadResults);
                return true;
            }
            catch (OverheadMeasurementException ex)
            {
                // StopProbeDataFlow disposes the capture, restores the probe and clears both refs,
                // so CleanupMeasurement in the caller's finally repeats neither step.
                StopProbeDataFlow(ref backupSucceeded ,ref probeCapture);
                ShowOverheadError(ex.Message);
                return false;
            }
        }

        //Prevents overhead calculation for same group sequence operation to avoid errors
        private bool CheckForConsecutiveGroupRun()
        {
            // Only default jobs are checked, against a flag the welding sequence holds after the
            // run, which is why this stage follows the job run.
            if (jobWindow.JobType == JobType.Default && mainForm.weldingSequence.ConsecutiveSameGroupDetected)
                throw new OverheadMeasurementException(Properties.Resources.OverheadConsecutiveGroup);

            return true;
        }

        //Updates the timeline UI by applying calculated overhead results onto the timeline blocks and refreshing the timeline display
        private void ApplyAndDisplayOverheadResults(List<OverheadCalculator.OverheadResult> overheadResults)
        {
            // Results are cached before they are applied so later rebuilds can reapply them; the
            // redraw passes updateJobInfo false because reloading the groups would drop the
            // inserted overhead blocks.
            currentState = MeasurementState.Updating;

            _lastOverheadResults = overheadResults;
            ApplyOverheadResultsToTimeline();

            UpdateContent(updateJobInfo: false, updateGhantt: true, updateTable: true);
        }
        /// <summary>
        /// Ignored while an overhead measurement runs, since that pipeline rebuilds the timeline
        /// itself. Otherwise it marshals to the UI thread, ends the dry run guard, reloads the
        /// timeline from the job, reinserts any cached overhead blocks, redraws and hides the
        /// banner row.
        /// </summary>
        private void WeldingSequence_JobCompletedEvent(double t, bool u)
        {
            if (overheadPending) return;
            if (InvokeRequired)
            {
                Invoke(new Action(() => WeldingSequence_JobCompletedEvent(t, u)));
                return;
            }

            autoDryRunInProcess = false;

            // Rebuild the timeline then place overhead blocks on it before any rendering.
            UpdateContent(updateJobInfo: true, updateGhantt: true, updateTable: true);
            ApplyOverheadResultsToTimeline();
            // A second redraw without reloading is needed only when overhead blocks were inserted
            // after the first.
            if (_lastOverheadResults != null)
            {
                UpdateContent(updateJobInfo: false, updateGhantt: true, updateTable: true);
            }

            tableLayoutPanelDetainledTimeLine.RowStyles[0].Height = 0;
            tableLayoutPanelDetainledTimeLine.PerformLayout();
        }

        //Adds the overhead time to the timeline blocks after calculations
        private void ApplyOverheadResultsToTimeline()
        {
            // Order matters: old overhead blocks are removed so they are neither doubled nor
            // counted in group ends, times are shifted so the first actual shape starts at zero,
            // and only then are new blocks and shifts applied.
            if (_lastOverheadResults == null) return;

            StripOverheadShapes();             
            NormaliseShapeTimesToZero();
            InsertOverheadGaps(_lastOverheadResults);
        }

        private void StripOverheadShapes()
        {
            foreach (var group in timeLineInfo.Groups.Values)
                group.Shapes.RemoveAll(s => s.Name != null && s.Name.EndsWith(OverheadShapeSuffix));
        }

        /// <summary>
        /// Shifts every shape so the earliest non-negative StartTime among actual shapes becomes
        /// zero: a first start of 3.2 s moves a 3.2–4.0 s shape to 0–0.8 s, and calculated shapes
        /// move by the same amount. Nothing changes when that start is already zero or no actual
        /// shape has one.
        /// </summary>
        private void NormaliseShapeTimesToZero()
        {
            double firstShapeStart = double.MaxValue;
            foreach (var group in timeLineInfo.Groups.Values)
                foreach (var s in group.Shapes)
                    if (s.Actualtime && s.StartTime >= 0 && s.StartTime < firstShapeStart)
                        firstShapeStart = s.StartTime;

            if (firstShapeStart <= 0 || firstShapeStart == double.MaxValue) return;

            foreach (var group in timeLineInfo.Groups.Values)
                foreach (var s in group.Shapes)
                {
                    s.StartTime -= firstShapeStart;
                    s.EndTime -= firstShapeStart;
                }
        }



        /// <summary>
        /// Iterates every group in <see cref="timeLineInfo"/> in display order
        /// and inserts an overhead block shape after each group's last real shape.
        /// <para>
        /// All shapes that follow the group are pushed forward by the overhead
        /// duration so there is no overlap with subsequent blocks.
        /// </para>
        /// </summary>
        private void InsertOverheadGaps(List<OverheadCalculator.OverheadResult> results)
        {
            // Quick lookup: result per group name
            var byGroup = new Dictionary<string, OverheadCalculator.OverheadResult>();
            // A later result for the same group name replaces an earlier one.
            foreach (var r in results)
                byGroup[r.GroupName] = r;

            // Cumulative delta: how much later each group's shapes will start
            double accumulatedShiftSec = 0;

            // The shift is applied before the group's own block is appended, so the block lands
            // after the group's shifted shapes. With A at 500000 µs and B at 250000 µs, B moves
            // 0.5 s later and the group after B 0.75 s; a missing or negative result adds neither
            // a block nor a shift.
            foreach (var kv in timeLineInfo.Groups)
            {
                var group = kv.Value;


                if (accumulatedShiftSec > 0)
                    ShiftGroupShapes(group, accumulatedShiftSec);

                // Append the overhead block for this group
                if (!byGroup.TryGetValue(kv.Key, out var r) || r.OverheadTimeUs < 0)
                    continue;

                AppendOverheadShape(group, r);
                accumulatedShiftSec += r.OverheadTimeUs / 1_000_000.0;
            }
        }



        /// <summary>
        /// Moves every shape in the group, overhead blocks included, later by deltaSec.
        /// </summary>
        private void ShiftGroupShapes(TimeLineGroup group, double deltaSec)
        {
            foreach (var s in group.Shapes)
            {
                s.StartTime += deltaSec;
                s.EndTime += deltaSec;
            }
        }

        /// <summary>
        /// Appends a single overhead block <see cref="TimeLineShape"/>
        /// immediately after the last shape on its group's row.
        /// </summary>
        private void AppendOverheadShape(TimeLineGroup group, OverheadCalculator.OverheadResult r)
        {
            // The block starts at the group's latest EndTime, or 0 for an empty group;
            // OverheadTimeUs is in microseconds, so 120000 gives 0.12 s, running for example from
            // 4.5 to 4.62 s.
            double trajEnd = group.Shapes.Count > 0 ? group.Shapes.Max(s => s.EndTime) : 0;
            double overheadSec = r.OverheadTimeUs / 1_000_000.0;

            // The suffixed name lets the drawing, table and stripping code recognise the block,
            // and actualtime true makes the chart place it at its StartTime.
            group.Shapes.Add(new TimeLineShape(
                name: r.GroupName + OverheadShapeSuffix,
                time: overheadSec,
                startTime: trajEnd,
                endTime: trajEnd + overheadSec,
                actualtime: true,
                shapeCenter: null,    // an overhead block has no weld shape
                shapeSize: null,
                isDelay: false,
                failed: false,
                shape: null
            ));
        }

        /// <summary>
        /// A measurement needs a job window and timeline data, a connected scan pack and a job type
        /// other than on-the-fly.
        /// </summary>
        private bool IsJobLoadedAndValid()
        {
            return jobWindow != null &&
                    timeLineInfo != null &&
                    mainForm.scanPack.IsConnected() &&
                   jobWindow.JobType != JobType.OnTheFly;
        }

        /// <summary>
        /// Latest EndTime among the group's overhead blocks, or 0 when it has none; used to widen
        /// the chart.
        /// </summary>
        private double GetOverheadEndTimeSec(TimeLineGroup group)
        {
            return group.Shapes
                .Where(s => s.Name != null && s.Name.EndsWith(OverheadShapeSuffix))
                .Select(s => s.EndTime)
                .DefaultIfEmpty(0)
                .Max();
        }   


        /// <summary>
        /// Shows the message in a modal dialog and logs it as an error.
        /// </summary>
        private void ShowOverheadError(string message)
        {
            OperatorInputDialog.ShowOperatorInputDialog(
                MessageBoxButtons.OK, MessageBoxIcon.Error, message);
            mainForm.LogMsg(message, EventsMsgType.Error);
        }


        /// <summary>
        /// Enabled only when a measurement is possible and no stage is running, so it stays
        /// disabled from Configuring until CleanupMeasurement returns to Idle.
        /// </summary>
        private void UpdateGetOverheadButtonState()
        {
            if (btnGetOverhead == null)
                return;

            // Hard disable for OTF jobs.
            if (jobWindow != null && jobWindow.JobType == JobType.OnTheFly)
            {
                btnGetOverhead.Enabled = false;
                return;
            }

            btnGetOverhead.Enabled = IsJobLoadedAndValid() && currentState == MeasurementState.Idle;
        }

        #region Helper Methods for Overhead calculation

        //Initial probe setup - switches to the overhead specific configuration after backing up the probe definition
        private bool BackupAndConfigureProbe( out bool backupSucceeded)
        {
            // backupSucceeded is the caller's variable through out and ref, so it is already true
            // if configuration then throws, and cleanup still restores the backed up definition.
            currentState = MeasurementState.Configuring;
            UpdateGetOverheadButtonState();


            SPK_RC backup =  mainForm.scanPack.BackupProbeDefForOverheadMeasurement();
            backupSucceeded = (backup == SPK_RC.OK);

            if (!backupSucceeded)
                throw new OverheadMeasurementException(Properties.Resources.OverheadFailedProbeBackup);

            SPK_RC config =  mainForm.scanPack.ConfigureProbeForOverheadCalculation();

            if (config != SPK_RC.OK)
                throw new OverheadMeasurementException(Properties.Resources.OverheadFailedProbeConfiguration);

            return true;
        }

        //Establishes the TCP connection to the probe port and starts data capture for the welding groups
        private bool ConnectAndStartCapture(out ProbeDataCapture probeCapture)
        {
            // Fails with a message naming the port when no TCP client can be fetched. Capture is
            // started only for groups that hold shapes, with a callback reporting whether welding
            // is in progress, and the probe is then set to trigger on its next frame.
            TcpClient tcpClient;

            try
            {
                tcpClient = mainForm.scanPack.FetchConnectedTcpClient(ProbePort);
            }
            catch (Exception ex)
            {
                probeCapture = null;
                throw new OverheadMeasurementException(
                        string.Format(Properties.Resources.OverheadFailedToConnectToTcpPort, ProbePort, ex.Message));
            }

            // ids of the groups that hold shapes
            var weldingGroupIds = new List<uint>();
            // Group ids are cast to uint for the capture request; groups with no shapes are left
            // out.
            foreach (var kv in timeLineInfo.Groups)
            {
                if (kv.Value.Shapes.Count > 0)
                    weldingGroupIds.Add((uint)kv.Value.GroupId);
            }

            probeCapture = new ProbeDataCapture();
            probeCapture.Connect(tcpClient);
            probeCapture.StartCapture(weldingGroupIds,
                                       () => Globals.WeldingInProgress);

            if ( !mainForm.scanPack.SetProbeTrigger(ProbeTriggerType.TriggerOnNextFrame ))
                    throw new OverheadMeasurementException(Properties.Resources.OverheadFailedToSetProbeTrigger);

            mainForm.scanPack.Wait(0);

            currentState = MeasurementState.Capturing;
            UpdateGetOverheadButtonState();

            return true;
        }

        //Runs the welding job and verifies its completion
        private bool RunWeldingAndCheckCompletion(  ProbeDataCapture probeCapture)
        {

            // Clearing the success and start flags keeps values from an earlier run from being
            // read as this run's result. overheadPending stops the completion handler from
            // rebuilding the timeline, and the Executing state lets the job start handler set
            // _overheadJobStarted.
            mainForm.weldingSequence.LastRunSuccessful = false;
            _overheadJobStarted = false;

            overheadPending = true;
            currentState = MeasurementState.Executing;
            UpdateGetOverheadButtonState();

            if (! jobWindow.RunJobForOverheadMeasurement()  )
                throw new OverheadMeasurementException(Properties.Resources.OverheadFailedToOpenProcessingWindow);

            // A successful run goes on to wait for the capture data; a run that never started
            // fails quietly.
            if (mainForm.weldingSequence.LastRunSuccessful)
                return true;


            if (!_overheadJobStarted)
                return false;


            // A run that started but did not succeed gets up to 15000 ms, 300 polls of 50 ms, to
            // deliver what the capture holds, with DoEvents keeping the window responsive between
            // sleeps. If samples arrive the operator is told the run was incomplete; the stage
            // fails either way.
            List<ProbeDataSample> drain = null;
            string error = null;
            for (int i = 0; i < CaptureTimeoutMs && drain == null && error == null; i += CancelPollIntervalMs)
            {
                Application.DoEvents();
                Thread.Sleep(CancelPollIntervalMs);
                drain = probeCapture.TryGetResult(out error);
            }
            if (drain != null && drain.Count > 0)
                ShowOverheadError(Properties.Resources.OverheadJobExecutionIncomplete);
            return false;
        }

        //Waits until all welding groups report complete and returns the probe data samples
        private bool WaitForCaptureData(  ProbeDataCapture probeCapture, out List<ProbeDataSample> samples)
        {
            // Polls until the capture yields samples or an error. No timeout builds up while
            // welding is in progress; after that the first poll records BatchesReceived as a
            // baseline and any change resets the idle counter, and 300 polls of 50 ms without a
            // new batch, about 15 s, end the wait with a timeout error.
            samples = null;
            string captureError = null;

            int noProgressMs = 0;
            int lastBatchesReceived = -1;

            while (samples == null && captureError == null)
            {
                Application.DoEvents();

                // Cancelling through Escape or a close attempt returns false without an error
                // dialog.
                if (_cancelMeasurement)
                    return false;

                Thread.Sleep(CancelPollIntervalMs);
                samples = probeCapture.TryGetResult(out captureError);
                if (samples != null || captureError != null)
                    break;

                if (Globals.WeldingInProgress)
                    continue;

                int received = probeCapture.BatchesReceived;
                if (lastBatchesReceived == -1)
                {
                    lastBatchesReceived = received;
                    continue;
                }

                if (received != lastBatchesReceived)
                {
                    lastBatchesReceived = received;
                    noProgressMs = 0;
                    continue;
                }

                noProgressMs += CancelPollIntervalMs;
                if (noProgressMs >= CaptureTimeoutMs)
                {
                    captureError = Properties.Resources.OverheadTimeoutWaitingForProbeData;
                    break;
                }
            }



            // Any exit without samples, by timeout or capture error, becomes an
            // OverheadMeasurementException carrying the error text.
            if (samples == null)
                throw new OverheadMeasurementException(
                        string.Format(Properties.Resources.OverheadProbeCaptureFailed, captureError));

            return true;
        }

        //Calculate the Timeline Overhead from Probe Data
        private bool CalculateOverheadResults(  List<ProbeDataSample> samples, out List<OverheadCalculator.OverheadResult> overheadResults)
        {
            // Calculator messages are logged as warnings, and an InvalidOperationException from it
            // becomes a measurement error so it reaches the single error handler.
            currentState = MeasurementState.Calculating;

            try
            {
                var calculator = new OverheadCalculator();
                overheadResults = calculator.Calculate(samples, timeLineInfo, out List<string> messages);

                foreach (var msg in messages)
                    mainForm.LogMsg(msg, EventsMsgType.Warning);
            }
            catch (InvalidOperationException ex)
            {
                overheadResults = null;
                throw new OverheadMeasurementException(ex.Message);
            }
            return true;
        }

        //Releases the probe capture and restores the probe definition
        private void StopProbeDataFlow(ref bool backupSucceeded, ref ProbeDataCapture probeCapture)
        {
            // Disposes and forgets the capture, then restores the probe definition only if a
            // backup was made, clearing the flag first so no later restore repeats it; a failing
            // or throwing restore is only logged as a warning.
            probeCapture?.Dispose();
            probeCapture = null;

            if (!backupSucceeded) return;

            backupSucceeded = false;
            try
            {
                SPK_RC restore = mainForm.scanPack.RestoreProbeDefAfterOverheadMeasurement();
                if (restore != SPK_RC.OK)
                    mainForm.LogMsg(Properties.Resources.OverheadLogMsgProbeDataCouldNotBeRestored, EventsMsgType.Warning);

            }
            catch (Exception)
            {
                mainForm.LogMsg(Properties.Resources.OverheadLogMsgProbeDataCouldNotBeRestored, EventsMsgType.Warning);
            }
        }

        //Resets flags, probe state and the UI back to normal
        private void CleanupMeasurement( ProbeDataCapture probeCapture, bool backupSucceeded, string originalLabelText, bool measurementSucceeded = false)
        {
            // Runs after every attempt: disposes any remaining capture, clears the flags, hides
            // the banner row and restores its text, restores the probe if that has not happened
            // yet, and returns to Idle. On failure the cached results are dropped, chart zoom and
            // row height are reset, and a dry run redraws the timeline without overhead blocks.
            probeCapture?.Dispose();
            overheadPending = false;
            _cancelMeasurement = false;
            _overheadJobStarted = false;
            tableLayoutPanelDetainledTimeLine.RowStyles[0].Height = 0;
            labelWait.Text = originalLabelText;

            if (backupSucceeded)
            {
                SPK_RC restore = mainForm.scanPack.RestoreProbeDefAfterOverheadMeasurement();
                if (restore != SPK_RC.OK)
                    mainForm.LogMsg(Properties.Resources.OverheadLogMsgProbeDataCouldNotBeRestored, EventsMsgType.Warning);
            }

            currentState = MeasurementState.Idle;
            UpdateGetOverheadButtonState();
            if (!measurementSucceeded)
            {
                _lastOverheadResults = null;
                //reset for gantt chart
                zoomScale = 100;
                rowHeight = 15;
                autDryDrunShapesList.Clear();
                AutoDryRun();
            }
        }


        #endregion

        /// <summary>
        /// With the chart hidden, clearing the chart checkbox makes ChartTableCheckBoxUpdate give
        /// the table the whole area, and the view, legend and zoom groups are hidden; a dry run is
        /// then started if the scan pack is connected.
        /// </summary>
        private void TimeLine3Window_Load(object sender, EventArgs e)
        {
            if (HideGanttChart)
            {
                checkBoxChart.Checked = false;
                evrariaGroupBox4.Visible = false;
                evrariaGroupBox2.Visible = false;
                evrariaGroupBox3.Visible = false;
                evrariaGroupBox6.Visible = false;
            }
            AutoDryRun();
        }
        /// <summary>
        /// Event subscriptions wait until the window is shown and are removed in FormClosing.
        /// increment is one thousandth of a strip's range, so a MaximumValue of 20 gives 0.02; when
        /// both strips are set the beam tracker's value wins.
        /// </summary>
        private void TimeLine3Window_Shown(object sender, EventArgs e)
        {
            mainForm.weldingSequence.JobStartEvent += WeldingSequence_JobStartEvent;
            mainForm.weldingSequence.JobCompletedEvent += WeldingSequence_JobCompletedEvent;
            mainForm.weldingSequence.WeldingObjectStarted += WeldingSequence_WeldingObjectStarted;
            jobWindow.JobNodeSelectedEvent += JobWindow_JobNodeSelectedEvent;
            sheetTable.BeforeCellEdit += SheetTable_BeforeCellEdit;
            sheetTable.AfterCellEdit += SheetTable_AfterCellEdit;

            UpdateContent(true);

            if (TimeLineControl != null)
            {
                TimeLineControl.ValueChangedEvent += TimeLineControl_ValueChangedEvent;
                increment = TimeLineControl.MaximumValue / 1000d;
                blurringTextBoxFPS.Text = increment.ToString();
            }

            if (TimeLineControlBeamTracker != null)
            {
                TimeLineControlBeamTracker.ValueChangedEvent += TimeLineControlBeamTracker_ValueChangedEvent;
                increment = TimeLineControlBeamTracker.MaximumValue / 1000d;
                blurringTextBoxFPS.Text = increment.ToString();
            }
        }
        /// <summary>
        /// Finds the edited row's shape by counting shapes in group order from row 1, as the table
        /// was filled. A value that parses as float is written to the shape's delay, laser power or
        /// weld velocity and the shape is queued for the next dry run; a value that does not parse
        /// cancels the edit. The auto-update dry run follows only when parsing succeeded.
        /// </summary>
        private void SheetTable_AfterCellEdit(object sender, CellAfterEditEventArgs e)
        {
            int shapeInd;
            bool bSuccess = true;
            if (tableEdited)
            {
                shapeInd = 1;

                timeLineInfo.Groups.ToList().ForEach(g =>
                {
                    g.Value.Shapes.ToList().ForEach(s =>
                    {
                        if (e.Cell.Row == shapeInd)
                        {
                            // return only ends this lambda call, acting like continue, so shapeInd
                            // is advanced first to stay aligned with the rows.
                            if (s.Shape == null)
                            {
                                ++shapeInd;
                                return;
                            }
                            if (s.IsDelay || s.Shape.IsAlignment)
                            {
                                ++shapeInd;
                                return;
                            }
                            float val = 0.0f;
                            if (float.TryParse(e.NewData.ToString(), out val))   // validate entry is floating-point
                            {
                                if (e.Cell.Column == Delay_Col)
                                {
                                    s.Shape.Delay = Convert.ToSingle(e.NewData);
                                    autDryDrunShapesList.Add(s.Shape);
                                }
                                else if (e.Cell.Column == LaserPower_Col)
                                {
                                    s.Shape.WeldingData.Vectors.Vectors.WeldLaserPower = Convert.ToSingle(e.NewData);
                                    autDryDrunShapesList.Add(s.Shape);
                                }
                                else if (e.Cell.Column == WeldVelocity_Col)
                                {
                                    s.Shape.WeldingData.Vectors.Vectors.WeldVelocity = Convert.ToSingle(e.NewData);
                                    autDryDrunShapesList.Add(s.Shape);
                                }
                            }
                            else
                            {
                                bSuccess = false;
                                e.EndReason = EndEditReason.Cancel;
                            }

                        }

                        ++shapeInd;
                    });
                });

                if (checkBoxAutoUpdate.Checked && bSuccess == true)
                    AutoDryRun();
            }
        }
        /// <summary>
        /// Allows an edit only when no measurement runs, in the delay, laser power or weld velocity
        /// column, below the header, and on a row whose shape exists and is neither a delay nor an
        /// alignment. An allowed edit marks the job dirty and sets tableEdited for AfterCellEdit.
        /// </summary>
        private void SheetTable_BeforeCellEdit(object sender, CellBeforeEditEventArgs e)
        {
            if (currentState != MeasurementState.Idle || (e.Cell.Column != Delay_Col && e.Cell.Column != LaserPower_Col && e.Cell.Column != WeldVelocity_Col) || e.Cell.Row == 0)
            {
                e.IsCancelled = true;
                return;
            }
            var shapeInd = 1;
            bool shapeInvalid = false, isDelayOrAlign = false;
            bool shapeFound = false;
            // If the shape is no longer valid cancel edit
            foreach (TimeLineGroup g in timeLineInfo.Groups.Values)
            {
                foreach (TimeLineShape s in g.Shapes)
                {
                    if (shapeInd == e.Cell.Row)
                    {
                        shapeInvalid = s.Shape == null;
                        isDelayOrAlign = !shapeInvalid && (s.IsDelay || s.Shape.IsAlignment);
                        shapeFound = true;
                        break;
                    }
                    ++shapeInd;
                }
                if (shapeFound)
                    break;
            }
            if (shapeInvalid || isDelayOrAlign)
            {
                e.IsCancelled = true;
                return;
            }
            // Update the job window to indicate that the job has changed
            jobWindow.JobIsDirty = true;             // Mark for Re-Execution
            tableEdited = true;
        }
        /// <summary>
        /// The job node reloads everything and rewinds both playhead strips; a group or weld node
        /// scrolls to the first chart row whose group or object cell shows its name. ScrollTo runs
        /// with column 1 in every case, so an unmatched name scrolls to the top.
        /// </summary>
        private void JobWindow_JobNodeSelectedEvent(NodeType nodeType, string group, string shape)
        {
            int scrollToRow = -1;
            int scrollToRowTable = -1;

            switch (nodeType)
            {
                case NodeType.JobNode:
                    UpdateContent(true);
                    if (TimeLineControl != null)
                    {
                        TimeLineControl.Value = 0;
                        TimeLineControl.Refresh();
                    }
                    if (TimeLineControlBeamTracker != null)
                    {
                        TimeLineControlBeamTracker.Value = 0;
                        TimeLineControlBeamTracker.Refresh();
                    }

                    break;
                case NodeType.GroupNodeStatic:
                case NodeType.GroupNodeOTF:
                    GetScrollTo(group, Groups_Col, ref scrollToRow, ref scrollToRowTable);
                    break;

                case NodeType.WeldNode:
                    GetScrollTo(shape, Objects_Col, ref scrollToRow, ref scrollToRowTable);
                    break;
            }

            ScrollTo(scrollToRow, 1, scrollToRowTable);
        }
        /// <summary>
        /// Re-invokes itself on the UI thread when needed, then opens the 30-pixel banner row and
        /// shows t as the current object.
        /// </summary>
        private void WeldingSequence_WeldingObjectStarted(string t)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => WeldingSequence_WeldingObjectStarted(t)));
                return;
            }
            tableLayoutPanelDetainledTimeLine.RowStyles[0].Height = 30;
            tableLayoutPanelDetainledTimeLine.PerformLayout();
            blurringLabelCurrentObject.Text = t;
        }
        /// <summary>
        /// Counts as the overhead job's start only while the Executing stage is active, so dry runs
        /// leave it false.
        /// </summary>
        private void WeldingSequence_JobStartEvent()
        {
            _overheadJobStarted = (currentState == MeasurementState.Executing);
        }
        private void JobWindow_TrajectoryPointSelected(int t)
        {
        }
        /// <summary>
        /// Takes a fresh copy of the trajectory; only the chart is redrawn, without reloading
        /// groups, for point-and-shoot jobs or when auto-update is on.
        /// </summary>
        private void JobWindow_TrajectoryUpdatedEvent()
        {
            TrajectoryEntries = new List<RobotTrajectoryEntry>(jobWindow.CurrentTrajectory);

            if (jobWindow.JobType == JobType.PointAndShoot || checkBoxAutoUpdate.Checked)
                UpdateContent(false, true, false);
        }
        /// <summary>
        /// While a measurement runs, closing is refused and only cancellation is requested, so the
        /// window can be closed once it is back at Idle. Otherwise every handler attached in the
        /// constructor and Shown handler is removed and the timeline data cleared.
        /// </summary>
        private void TimeLine3Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (currentState != MeasurementState.Idle)
            {
                _cancelMeasurement = true;
                e.Cancel = true;
                return;
            }
            AttachJobWindowEvents(false);

            jobWindow.JobNodeSelectedEvent -= JobWindow_JobNodeSelectedEvent;
            sheetTable.BeforeCellEdit -= SheetTable_BeforeCellEdit;
            sheetTable.AfterCellEdit -= SheetTable_AfterCellEdit;

            if (TimeLineControl != null)
                TimeLineControl.ValueChangedEvent -= TimeLineControl_ValueChangedEvent;

            if (TimeLineControlBeamTracker != null)
                TimeLineControlBeamTracker.ValueChangedEvent -= TimeLineControlBeamTracker_ValueChangedEvent;

            mainForm.weldingSequence.JobStartEvent -= WeldingSequence_JobStartEvent;
            mainForm.weldingSequence.JobCompletedEvent -= WeldingSequence_JobCompletedEvent;
            mainForm.weldingSequence.WeldingObjectStarted -= WeldingSequence_WeldingObjectStarted;
            // Groups is iterated over a ToList copy, so clearing it inside the loop does not
            // disturb the iteration.
            timeLineInfo.Groups.ToList().ForEach(g =>
            {
                g.Value.Shapes.ForEach(s => s = null);
                g.Value.Shapes.Clear();
                g.Value.Shapes = null;
                timeLineInfo.Groups.Clear();
            });

            timeLineInfo.Groups.Clear();
        }
        /// <summary>
        /// TimelineUpdate reads prevTime to restore the old column, so prevTime is updated only
        /// afterwards.
        /// </summary>
        private void TimeLineControl_ValueChangedEvent(double timeLineValue, double startTime, Point3D point)
        {
            TimelineUpdate(timeLineValue);
            prevTime = timeLineValue;
        }
        /// <summary>
        /// Beam tracker values are milliseconds offset by startTime: 1500 plus 250 gives 1.75 s.
        /// </summary>
        private void TimeLineControlBeamTracker_ValueChangedEvent(double timeLineValue, double startTime, Point3D point)
        {
            double temp = (startTime + (timeLineValue)) / 1000d;  // in seconds
            TimelineUpdate(temp);
            prevTime = temp;
        }
        private void TimeLine3Window_Activated(object sender, EventArgs e)
        {
            jobWindow.BringToFront();
        }
        /// <summary>
        /// Escape during a measurement requests cancellation and is consumed; other keys go through
        /// normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && currentState != MeasurementState.Idle)
            {
                _cancelMeasurement = true;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Each 500 ms tick advances the strip by increment and wraps to 0 once the next step would
        /// pass MaximumValue.
        /// </summary>
        private void timerAnimate_Tick(object sender, EventArgs e)
        {
            if (TimeLineControl == null)
                return;
            if (TimeLineControl.Value + increment > TimeLineControl.MaximumValue)
                TimeLineControl.Value = 0;
            else
                TimeLineControl.Value += increment;
            TimeLineControl.Refresh();
        }
        /// <summary>
        /// Toggles the yellow bands, greys the legend label while they are off, and redraws without
        /// reloading the job.
        /// </summary>
        private void labelPartialInView_Click(object sender, EventArgs e)
        {
            showPartialInView = !showPartialInView;
            labelInPartialView.BackColor = showPartialInView ? System.Drawing.Color.Yellow : System.Drawing.Color.Gray;
            UpdateContent(false);
        }
        private void labelFullInView_Click(object sender, EventArgs e)
        {
            showFullInView = !showFullInView;
            labelFullInView.BackColor = showFullInView ? System.Drawing.Color.MediumSeaGreen : System.Drawing.Color.Gray;
            UpdateContent(false);
        }
        private void buttonVerticalZoomIn_Click(object sender, EventArgs e)
        {
            rowHeight++;
            UpdateContent(false);
        }
        private void buttonVerticalZoomOut_Click(object sender, EventArgs e)
        {
            // rowHeight is unsigned, so the guard stops at 0 instead of wrapping around.
            if (rowHeight - 1 < 0) return;
            rowHeight--;
            UpdateContent(false);
        }
        /// <summary>
        /// A Control-click steps by 1 instead of 10, and the result is capped at GetMaxSafeZoom
        /// with a message showing both values.
        /// </summary>
        private void buttonHorizontalZoomIn_Click(object sender, EventArgs e)
        {
            zoomScale += ModifierKeys == Keys.Control ? 1 : 10;
            double maxSafeZoom = (float)(GetMaxSafeZoom());
            if (zoomScale > maxSafeZoom)
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, string.Format(Properties.Resources.ZoomScaleMaxed, zoomScale, maxSafeZoom));
                zoomScale = (float)maxSafeZoom;
            }

            UpdateContent(false);
        }
        /// <summary>
        /// Steps shrink with the zoom: 10 (or 1 with Control) above 10, 0.1 above 1, 0.01 above
        /// 0.1, and no change at or below 0.1. A plain click at 10.5 gives 0.5, then 0.4, 0.3 and
        /// so on.
        /// </summary>
        private void buttonHorizontalZoomOut_Click(object sender, EventArgs e)
        {
            if (zoomScale > 10)
            {
                zoomScale -= ModifierKeys == Keys.Control ? 1 : 10;
            }
            else if (zoomScale > 1)
            {
                zoomScale -= 0.1f;
            }
            else if (zoomScale > 0.1)
            {
                zoomScale -= 0.01f;
            }

            if (zoomScale < 0)
            {
                return;
            }

            UpdateContent(false);
        }
        /// <summary>
        /// Restores default zoom and row height, forgets cached overhead results and queued edits,
        /// and starts a dry run to rebuild the timeline without overhead blocks.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            //reset the gantt chart and clear cached overhead results
            zoomScale = 100;
            rowHeight = 15;
            _lastOverheadResults = null;
            autDryDrunShapesList.Clear();
            AutoDryRun();

        }
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            toolTipTimeline.Show(Properties.Resources.TimeLine3Help, buttonHelp);
        }
        /// <summary>
        /// The job window toggles animation with the current step and returns the new state for the
        /// button image.
        /// </summary>
        private void buttonPlayPause_Click(object sender, EventArgs e)
        {
            UpdateAnimationButton(jobWindow.ToggleAnimateTimeline(increment));
        }

        /// <summary>
        /// Keeps a running time, StartTime for actual shapes and an added Time for calculated ones,
        /// and at the first shape whose running time reaches the playhead moves it back to the
        /// previous running time. With calculated times 1, 2 and 3 and the playhead at 2.5, the
        /// totals are 1 then 3, so the playhead goes to 1 and shapeIndex 1 selects chart row 1 and
        /// table row 1.
        /// </summary>
        private void buttonPreviousShape_Click(object sender, EventArgs e)
        {
            if (TimeLineControl == null)
                return;

            double duration = TimeLineControl.Value;
            double timeTotal = 0;
            int shapeIndex = 0;
            double previousTimeTotal = 0;

            foreach (var k in timeLineInfo.Groups)
            {
                foreach (var s in k.Value.Shapes.ToList())
                {
                    if (s.Actualtime)
                        timeTotal = s.StartTime;
                    else
                        timeTotal += s.Time;

                    if (timeTotal >= duration)
                    {
                        TimeLineControl.Value = previousTimeTotal;
                        TimeLineControl.Refresh();
                        sheet.SelectRows(1 + (shapeIndex - 1) * 2, 1);
                        sheetTable.SelectRows(shapeIndex, 1);
                        return;
                    }
                    previousTimeTotal = timeTotal;
                    shapeIndex++;
                }
            }
        }

        /// <summary>
        /// Moves the playhead to the first running time strictly past it and selects chart row 1 +
        /// 2 × index; with times 1, 2 and 3 and the playhead at 1 it jumps to 3 and selects row 3.
        /// </summary>
        private void buttonNextShape_Click(object sender, EventArgs e)
        {
            if (TimeLineControl == null)
                return;

            double duration = TimeLineControl.Value;
            double timeTotal = 0;
            int shapeIndex = 0;

            foreach (var k in timeLineInfo.Groups)
            {
                foreach (var s in k.Value.Shapes.ToList())
                {

                    if (s.Actualtime)
                        timeTotal = s.StartTime;
                    else
                        timeTotal += s.Time;

                    if (timeTotal > duration)
                    {
                        TimeLineControl.Value = timeTotal;
                        TimeLineControl.Refresh();
                        sheet.SelectRows(1 + shapeIndex * 2, 1);
                        return;
                    }

                    shapeIndex++;
                }
            }
        }

        private void blurringTextBoxSpeed_TextChanged(object sender, EventArgs e)
        {
            increment = 0;
            HelperMethods.TryParse(blurringTextBoxFPS, out increment);
        }
        private void checkBoxChart_CheckedChanged(object sender, EventArgs e)
        {
            ChartTableCheckBoxUpdate();
        }

        private void checkBoxTable_CheckedChanged(object sender, EventArgs e)
        {
            ChartTableCheckBoxUpdate();
        }


        private void buttonLeft_Click(object sender, EventArgs e)
        {
            if (TimeLineControl == null)
                return;
            TimeLineControl.Value -= increment;

            if (TimeLineControl != null)
                TimeLineControl.Refresh();
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {
            if (TimeLineControl == null)
                return;
            TimeLineControl.Value += increment;

            if (TimeLineControl != null)
                TimeLineControl.Refresh();
        }

        /// <summary>
        /// True only when the list is non-empty and List.Contains finds the shape.
        /// </summary>
        internal static bool ContainsShape(List<WeldShapesBase> shapes, WeldShapesBase shape) { return shapes.Count != 0 && shapes.Contains(shape); }

        /// <summary>
        /// Disposing the designer container also disposes the timer, tooltips and other components
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the outer table has the banner row (wait label and current
        /// object) at row 0, the table and chart groups at row 1 and the toolbar at row 2. In
        /// tableLayoutPanel3 the table group sits in row 0 and the chart group in row 1, which
        /// ChartTableCheckBoxUpdate relies on. btnGetOverhead takes its resources and Name from the
        /// key btnGetGroupTimes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeLine3Window));
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            evrariaGroupBox4 = new EVRARIAGroupBox();
            flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            checkBoxChart = new System.Windows.Forms.CheckBox();
            checkBoxTable = new System.Windows.Forms.CheckBox();
            evrariaGroupBox2 = new EVRARIAGroupBox();
            flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            labelCalculated = new System.Windows.Forms.Label();
            labelActual = new System.Windows.Forms.Label();
            labelFullInView = new System.Windows.Forms.Label();
            labelInPartialView = new System.Windows.Forms.Label();
            labelFailed = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            evrariaGroupBox3 = new EVRARIAGroupBox();
            flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            buttonHorizontalZoomIn = new System.Windows.Forms.Button();
            buttonHorizontalZoomOut = new System.Windows.Forms.Button();
            evrariaGroupBox6 = new EVRARIAGroupBox();
            flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            buttonVerticalZoomIn = new System.Windows.Forms.Button();
            buttonVerticalZoomOut = new System.Windows.Forms.Button();
            evrariaGroupBox1 = new EVRARIAGroupBox();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            buttonPreviousShape = new System.Windows.Forms.Button();
            buttonLeft = new System.Windows.Forms.Button();
            buttonPlayPause = new System.Windows.Forms.Button();
            buttonRight = new System.Windows.Forms.Button();
            buttonNextShape = new System.Windows.Forms.Button();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            blurringTextBoxFPS = new BlurringTextBox();
            evrariaGroupBox7 = new EVRARIAGroupBox();
            flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            buttonReset = new System.Windows.Forms.Button();
            checkBoxAutoUpdate = new System.Windows.Forms.CheckBox();
            btnGetOverhead = new System.Windows.Forms.Button();
            evrariaGroupBox8 = new EVRARIAGroupBox();
            flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            buttonHelp = new System.Windows.Forms.Button();
            DaltaNixSecurity1 = new DaltaNix.Security.DaltaNixSecurity(components);
            grid = new ReoGridControl();
            gridTable = new ReoGridControl();
            tableLayoutPanelDetainledTimeLine = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            labelWait = new System.Windows.Forms.Label();
            blurringLabelCurrentObject = new BlurringLabel();
            label4 = new System.Windows.Forms.Label();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            evrariaGroupBox5 = new EVRARIAGroupBox();
            evrariaGroupBoxTimeLine = new EVRARIAGroupBox();
            timerAnimate = new System.Windows.Forms.Timer(components);
            toolTipDetailedTimeLine = new System.Windows.Forms.ToolTip(components);
            toolTipTimeline = new System.Windows.Forms.ToolTip(components);
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            evrariaGroupBox4.SuspendLayout();
            flowLayoutPanel6.SuspendLayout();
            evrariaGroupBox2.SuspendLayout();
            flowLayoutPanel8.SuspendLayout();
            evrariaGroupBox3.SuspendLayout();
            flowLayoutPanel9.SuspendLayout();
            evrariaGroupBox6.SuspendLayout();
            flowLayoutPanel10.SuspendLayout();
            evrariaGroupBox1.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            evrariaGroupBox7.SuspendLayout();
            flowLayoutPanel11.SuspendLayout();
            evrariaGroupBox8.SuspendLayout();
            flowLayoutPanel5.SuspendLayout();
            tableLayoutPanelDetainledTimeLine.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            evrariaGroupBox5.SuspendLayout();
            evrariaGroupBoxTimeLine.SuspendLayout();
            SuspendLayout();

            DaltaNixSecurity1.SetCanEnable(tableLayoutPanel2, true);
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 0);
            DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel2, new DaltaNix.Security.Function[1]);
            tableLayoutPanel2.Name = "tableLayoutPanel2";

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel1, true);
            flowLayoutPanel1.Controls.Add(evrariaGroupBox4);
            flowLayoutPanel1.Controls.Add(evrariaGroupBox2);
            flowLayoutPanel1.Controls.Add(evrariaGroupBox3);
            flowLayoutPanel1.Controls.Add(evrariaGroupBox6);
            flowLayoutPanel1.Controls.Add(evrariaGroupBox1);
            flowLayoutPanel1.Controls.Add(evrariaGroupBox7);
            flowLayoutPanel1.Controls.Add(evrariaGroupBox8);
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel1, new DaltaNix.Security.Function[1]);
            flowLayoutPanel1.Name = "flowLayoutPanel1";

            resources.ApplyResources(evrariaGroupBox4, "evrariaGroupBox4");
            evrariaGroupBox4.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox4, true);
            evrariaGroupBox4.Controls.Add(flowLayoutPanel6);
            evrariaGroupBox4.DrawInteriorProp = false;
            evrariaGroupBox4.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox4, new DaltaNix.Security.Function[1]);
            evrariaGroupBox4.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox4.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox4.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox4.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox4.Name = "evrariaGroupBox4";
            evrariaGroupBox4.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox4.TabStop = false;
            evrariaGroupBox4.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel6, true);
            flowLayoutPanel6.Controls.Add(checkBoxChart);
            flowLayoutPanel6.Controls.Add(checkBoxTable);
            resources.ApplyResources(flowLayoutPanel6, "flowLayoutPanel6");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel6, new DaltaNix.Security.Function[1]);
            flowLayoutPanel6.Name = "flowLayoutPanel6";

            resources.ApplyResources(checkBoxChart, "checkBoxChart");
            DaltaNixSecurity1.SetCanEnable(checkBoxChart, true);
            checkBoxChart.Checked = true;
            checkBoxChart.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxChart.FlatAppearance.BorderSize = 0;
            checkBoxChart.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            DaltaNixSecurity1.SetFunctionGroup(checkBoxChart, new DaltaNix.Security.Function[1]);
            checkBoxChart.Image = Resources.Chart;
            checkBoxChart.Name = "checkBoxChart";
            checkBoxChart.UseVisualStyleBackColor = true;
            checkBoxChart.CheckedChanged += new System.EventHandler(checkBoxChart_CheckedChanged);

            resources.ApplyResources(checkBoxTable, "checkBoxTable");
            DaltaNixSecurity1.SetCanEnable(checkBoxTable, true);
            checkBoxTable.Checked = true;
            checkBoxTable.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxTable.FlatAppearance.BorderSize = 0;
            checkBoxTable.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            DaltaNixSecurity1.SetFunctionGroup(checkBoxTable, new DaltaNix.Security.Function[1]);
            checkBoxTable.Image = Resources.Table;
            checkBoxTable.Name = "checkBoxTable";
            checkBoxTable.UseVisualStyleBackColor = true;
            checkBoxTable.CheckedChanged += new System.EventHandler(checkBoxTable_CheckedChanged);

            resources.ApplyResources(evrariaGroupBox2, "evrariaGroupBox2");
            evrariaGroupBox2.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox2, true);
            evrariaGroupBox2.Controls.Add(flowLayoutPanel8);
            evrariaGroupBox2.DrawInteriorProp = false;
            evrariaGroupBox2.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox2, new DaltaNix.Security.Function[1]);
            evrariaGroupBox2.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox2.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox2.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox2.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox2.Name = "evrariaGroupBox2";
            evrariaGroupBox2.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox2.TabStop = false;
            evrariaGroupBox2.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel8, true);
            flowLayoutPanel8.Controls.Add(labelCalculated);
            flowLayoutPanel8.Controls.Add(labelActual);
            flowLayoutPanel8.Controls.Add(labelFullInView);
            flowLayoutPanel8.Controls.Add(labelInPartialView);
            flowLayoutPanel8.Controls.Add(labelFailed);
            flowLayoutPanel8.Controls.Add(label3);
            resources.ApplyResources(flowLayoutPanel8, "flowLayoutPanel8");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel8, new DaltaNix.Security.Function[1]);
            flowLayoutPanel8.Name = "flowLayoutPanel8";

            resources.ApplyResources(labelCalculated, "labelCalculated");
            labelCalculated.BackColor = System.Drawing.Color.Brown;
            DaltaNixSecurity1.SetCanEnable(labelCalculated, true);
            labelCalculated.ForeColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(labelCalculated, new DaltaNix.Security.Function[1]);
            labelCalculated.Name = "labelCalculated";

            resources.ApplyResources(labelActual, "labelActual");
            labelActual.BackColor = System.Drawing.Color.CornflowerBlue;
            DaltaNixSecurity1.SetCanEnable(labelActual, true);
            labelActual.ForeColor = System.Drawing.Color.Black;
            DaltaNixSecurity1.SetFunctionGroup(labelActual, new DaltaNix.Security.Function[1]);
            labelActual.Name = "labelActual";

            resources.ApplyResources(labelFullInView, "labelFullInView");
            labelFullInView.BackColor = System.Drawing.Color.MediumSeaGreen;
            DaltaNixSecurity1.SetCanEnable(labelFullInView, true);
            labelFullInView.Cursor = System.Windows.Forms.Cursors.Hand;
            labelFullInView.ForeColor = System.Drawing.Color.Black;
            DaltaNixSecurity1.SetFunctionGroup(labelFullInView, new DaltaNix.Security.Function[1]);
            labelFullInView.Name = "labelFullInView";
            labelFullInView.Click += new System.EventHandler(labelFullInView_Click);

            resources.ApplyResources(labelInPartialView, "labelInPartialView");
            labelInPartialView.BackColor = System.Drawing.Color.Yellow;
            DaltaNixSecurity1.SetCanEnable(labelInPartialView, true);
            labelInPartialView.Cursor = System.Windows.Forms.Cursors.Hand;
            labelInPartialView.ForeColor = System.Drawing.Color.Black;
            DaltaNixSecurity1.SetFunctionGroup(labelInPartialView, new DaltaNix.Security.Function[1]);
            labelInPartialView.Name = "labelInPartialView";
            labelInPartialView.Click += new System.EventHandler(labelPartialInView_Click);

            resources.ApplyResources(labelFailed, "labelFailed");
            labelFailed.BackColor = System.Drawing.Color.Red;
            DaltaNixSecurity1.SetCanEnable(labelFailed, true);
            labelFailed.ForeColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(labelFailed, new DaltaNix.Security.Function[1]);
            labelFailed.Name = "labelFailed";

            resources.ApplyResources(label3, "label3");
            label3.BackColor = System.Drawing.Color.Gray;
            DaltaNixSecurity1.SetCanEnable(label3, true);
            label3.Cursor = System.Windows.Forms.Cursors.Default;
            label3.ForeColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(label3, new DaltaNix.Security.Function[1]);
            label3.Name = "label3";

            resources.ApplyResources(evrariaGroupBox3, "evrariaGroupBox3");
            evrariaGroupBox3.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox3, true);
            evrariaGroupBox3.Controls.Add(flowLayoutPanel9);
            evrariaGroupBox3.DrawInteriorProp = false;
            evrariaGroupBox3.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox3, new DaltaNix.Security.Function[1]);
            evrariaGroupBox3.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox3.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox3.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox3.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox3.Name = "evrariaGroupBox3";
            evrariaGroupBox3.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox3.TabStop = false;
            evrariaGroupBox3.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel9, true);
            flowLayoutPanel9.Controls.Add(buttonHorizontalZoomIn);
            flowLayoutPanel9.Controls.Add(buttonHorizontalZoomOut);
            resources.ApplyResources(flowLayoutPanel9, "flowLayoutPanel9");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel9, new DaltaNix.Security.Function[1]);
            flowLayoutPanel9.Name = "flowLayoutPanel9";

            DaltaNixSecurity1.SetCanEnable(buttonHorizontalZoomIn, true);
            buttonHorizontalZoomIn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonHorizontalZoomIn, "buttonHorizontalZoomIn");
            DaltaNixSecurity1.SetFunctionGroup(buttonHorizontalZoomIn, new DaltaNix.Security.Function[1]);
            buttonHorizontalZoomIn.Image = Resources.HorizontalZoomIn;
            buttonHorizontalZoomIn.Name = "buttonHorizontalZoomIn";
            buttonHorizontalZoomIn.TabStop = false;
            buttonHorizontalZoomIn.UseVisualStyleBackColor = true;
            buttonHorizontalZoomIn.Click += new System.EventHandler(buttonHorizontalZoomIn_Click);

            DaltaNixSecurity1.SetCanEnable(buttonHorizontalZoomOut, true);
            buttonHorizontalZoomOut.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonHorizontalZoomOut, "buttonHorizontalZoomOut");
            DaltaNixSecurity1.SetFunctionGroup(buttonHorizontalZoomOut, new DaltaNix.Security.Function[1]);
            buttonHorizontalZoomOut.Image = Resources.HorizontalZoomOut;
            buttonHorizontalZoomOut.Name = "buttonHorizontalZoomOut";
            buttonHorizontalZoomOut.TabStop = false;
            buttonHorizontalZoomOut.UseVisualStyleBackColor = true;
            buttonHorizontalZoomOut.Click += new System.EventHandler(buttonHorizontalZoomOut_Click);

            resources.ApplyResources(evrariaGroupBox6, "evrariaGroupBox6");
            evrariaGroupBox6.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox6, true);
            evrariaGroupBox6.Controls.Add(flowLayoutPanel10);
            evrariaGroupBox6.DrawInteriorProp = false;
            evrariaGroupBox6.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox6, new DaltaNix.Security.Function[1]);
            evrariaGroupBox6.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox6.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox6.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox6.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox6.Name = "evrariaGroupBox6";
            evrariaGroupBox6.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox6.TabStop = false;
            evrariaGroupBox6.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel10, true);
            flowLayoutPanel10.Controls.Add(buttonVerticalZoomIn);
            flowLayoutPanel10.Controls.Add(buttonVerticalZoomOut);
            resources.ApplyResources(flowLayoutPanel10, "flowLayoutPanel10");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel10, new DaltaNix.Security.Function[1]);
            flowLayoutPanel10.Name = "flowLayoutPanel10";

            DaltaNixSecurity1.SetCanEnable(buttonVerticalZoomIn, true);
            buttonVerticalZoomIn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonVerticalZoomIn, "buttonVerticalZoomIn");
            DaltaNixSecurity1.SetFunctionGroup(buttonVerticalZoomIn, new DaltaNix.Security.Function[1]);
            buttonVerticalZoomIn.Image = Resources.VerticalZoomIn;
            buttonVerticalZoomIn.Name = "buttonVerticalZoomIn";
            buttonVerticalZoomIn.TabStop = false;
            buttonVerticalZoomIn.UseVisualStyleBackColor = true;
            buttonVerticalZoomIn.Click += new System.EventHandler(buttonVerticalZoomIn_Click);

            DaltaNixSecurity1.SetCanEnable(buttonVerticalZoomOut, true);
            buttonVerticalZoomOut.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonVerticalZoomOut, "buttonVerticalZoomOut");
            DaltaNixSecurity1.SetFunctionGroup(buttonVerticalZoomOut, new DaltaNix.Security.Function[1]);
            buttonVerticalZoomOut.Image = Resources.VerticalZoomOut;
            buttonVerticalZoomOut.Name = "buttonVerticalZoomOut";
            buttonVerticalZoomOut.TabStop = false;
            buttonVerticalZoomOut.UseVisualStyleBackColor = true;
            buttonVerticalZoomOut.Click += new System.EventHandler(buttonVerticalZoomOut_Click);

            resources.ApplyResources(evrariaGroupBox1, "evrariaGroupBox1");
            evrariaGroupBox1.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox1, true);
            evrariaGroupBox1.Controls.Add(flowLayoutPanel3);
            evrariaGroupBox1.DrawInteriorProp = false;
            evrariaGroupBox1.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox1, new DaltaNix.Security.Function[1]);
            evrariaGroupBox1.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox1.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox1.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox1.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox1.Name = "evrariaGroupBox1";
            evrariaGroupBox1.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox1.TabStop = false;
            evrariaGroupBox1.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel3, true);
            flowLayoutPanel3.Controls.Add(buttonPreviousShape);
            flowLayoutPanel3.Controls.Add(buttonLeft);
            flowLayoutPanel3.Controls.Add(buttonPlayPause);
            flowLayoutPanel3.Controls.Add(buttonRight);
            flowLayoutPanel3.Controls.Add(buttonNextShape);
            flowLayoutPanel3.Controls.Add(flowLayoutPanel2);
            resources.ApplyResources(flowLayoutPanel3, "flowLayoutPanel3");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel3, new DaltaNix.Security.Function[1]);
            flowLayoutPanel3.Name = "flowLayoutPanel3";

            DaltaNixSecurity1.SetCanEnable(buttonPreviousShape, true);
            buttonPreviousShape.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonPreviousShape, "buttonPreviousShape");
            DaltaNixSecurity1.SetFunctionGroup(buttonPreviousShape, new DaltaNix.Security.Function[1]);
            buttonPreviousShape.Image = Resources.Prev;
            buttonPreviousShape.Name = "buttonPreviousShape";
            buttonPreviousShape.TabStop = false;
            buttonPreviousShape.UseVisualStyleBackColor = true;
            buttonPreviousShape.Click += new System.EventHandler(buttonPreviousShape_Click);

            DaltaNixSecurity1.SetCanEnable(buttonLeft, true);
            buttonLeft.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonLeft, "buttonLeft");
            DaltaNixSecurity1.SetFunctionGroup(buttonLeft, new DaltaNix.Security.Function[1]);
            buttonLeft.Image = Resources.Left;
            buttonLeft.Name = "buttonLeft";
            buttonLeft.TabStop = false;
            buttonLeft.UseVisualStyleBackColor = true;
            buttonLeft.Click += new System.EventHandler(buttonLeft_Click);

            DaltaNixSecurity1.SetCanEnable(buttonPlayPause, true);
            buttonPlayPause.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonPlayPause, "buttonPlayPause");
            DaltaNixSecurity1.SetFunctionGroup(buttonPlayPause, new DaltaNix.Security.Function[1]);
            buttonPlayPause.Image = Resources.Play;
            buttonPlayPause.Name = "buttonPlayPause";
            buttonPlayPause.TabStop = false;
            buttonPlayPause.UseVisualStyleBackColor = true;
            buttonPlayPause.Click += new System.EventHandler(buttonPlayPause_Click);

            DaltaNixSecurity1.SetCanEnable(buttonRight, true);
            buttonRight.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonRight, "buttonRight");
            DaltaNixSecurity1.SetFunctionGroup(buttonRight, new DaltaNix.Security.Function[1]);
            buttonRight.Image = Resources.Right;
            buttonRight.Name = "buttonRight";
            buttonRight.TabStop = false;
            buttonRight.UseVisualStyleBackColor = true;
            buttonRight.Click += new System.EventHandler(buttonRight_Click);

            DaltaNixSecurity1.SetCanEnable(buttonNextShape, true);
            buttonNextShape.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonNextShape, "buttonNextShape");
            DaltaNixSecurity1.SetFunctionGroup(buttonNextShape, new DaltaNix.Security.Function[1]);
            buttonNextShape.Image = Resources.Next;
            buttonNextShape.Name = "buttonNextShape";
            buttonNextShape.TabStop = false;
            buttonNextShape.UseVisualStyleBackColor = true;
            buttonNextShape.Click += new System.EventHandler(buttonNextShape_Click);

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel2, true);
            flowLayoutPanel2.Controls.Add(label1);
            flowLayoutPanel2.Controls.Add(blurringTextBoxFPS);
            resources.ApplyResources(flowLayoutPanel2, "flowLayoutPanel2");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel2, new DaltaNix.Security.Function[1]);
            flowLayoutPanel2.Name = "flowLayoutPanel2";

            DaltaNixSecurity1.SetCanEnable(label1, true);
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = System.Drawing.Color.Gray;
            DaltaNixSecurity1.SetFunctionGroup(label1, new DaltaNix.Security.Function[1]);
            label1.Name = "label1";

            blurringTextBoxFPS.BackColor = System.Drawing.SystemColors.Window;
            blurringTextBoxFPS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            DaltaNixSecurity1.SetCanEnable(blurringTextBoxFPS, true);
            blurringTextBoxFPS.ColorToChange = System.Drawing.Color.Orange;
            blurringTextBoxFPS.ColorToRetain = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(blurringTextBoxFPS, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(blurringTextBoxFPS, "blurringTextBoxFPS");
            blurringTextBoxFPS.Name = "blurringTextBoxFPS";
            blurringTextBoxFPS.TabStop = false;
            blurringTextBoxFPS.Timeout = 1000;
            blurringTextBoxFPS.TextChanged += new System.EventHandler(blurringTextBoxSpeed_TextChanged);

            resources.ApplyResources(evrariaGroupBox7, "evrariaGroupBox7");
            evrariaGroupBox7.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox7, true);
            evrariaGroupBox7.Controls.Add(flowLayoutPanel11);
            evrariaGroupBox7.DrawInteriorProp = false;
            evrariaGroupBox7.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox7, new DaltaNix.Security.Function[1]);
            evrariaGroupBox7.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox7.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox7.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox7.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox7.Name = "evrariaGroupBox7";
            evrariaGroupBox7.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox7.TabStop = false;
            evrariaGroupBox7.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel11, true);
            flowLayoutPanel11.Controls.Add(buttonReset);
            flowLayoutPanel11.Controls.Add(checkBoxAutoUpdate);
            flowLayoutPanel11.Controls.Add(btnGetOverhead);
            resources.ApplyResources(flowLayoutPanel11, "flowLayoutPanel11");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel11, new DaltaNix.Security.Function[1]);
            flowLayoutPanel11.Name = "flowLayoutPanel11";

            DaltaNixSecurity1.SetCanEnable(buttonReset, true);
            buttonReset.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonReset, "buttonReset");
            DaltaNixSecurity1.SetFunctionGroup(buttonReset, new DaltaNix.Security.Function[1]);
            buttonReset.Image = Resources.Reset;
            buttonReset.Name = "buttonReset";
            buttonReset.TabStop = false;
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.Click += new System.EventHandler(buttonReset_Click);

            resources.ApplyResources(checkBoxAutoUpdate, "checkBoxAutoUpdate");
            DaltaNixSecurity1.SetCanEnable(checkBoxAutoUpdate, true);
            checkBoxAutoUpdate.Checked = true;
            checkBoxAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxAutoUpdate.FlatAppearance.BorderSize = 0;
            checkBoxAutoUpdate.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            DaltaNixSecurity1.SetFunctionGroup(checkBoxAutoUpdate, new DaltaNix.Security.Function[1]);
            checkBoxAutoUpdate.Image = Resources.AutoUpdate;
            checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            checkBoxAutoUpdate.UseVisualStyleBackColor = true;

            DaltaNixSecurity1.SetCanEnable(btnGetOverhead, true);
            btnGetOverhead.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(btnGetOverhead, "btnGetGroupTimes");
            DaltaNixSecurity1.SetFunctionGroup(btnGetOverhead, new DaltaNix.Security.Function[1]);
            btnGetOverhead.Name = "btnGetGroupTimes";
            btnGetOverhead.TabStop = false;
            btnGetOverhead.UseVisualStyleBackColor = true;
            btnGetOverhead.Click += new System.EventHandler(btnGetOverhead_Click);

            resources.ApplyResources(evrariaGroupBox8, "evrariaGroupBox8");
            evrariaGroupBox8.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox8, true);
            evrariaGroupBox8.Controls.Add(flowLayoutPanel5);
            evrariaGroupBox8.DrawInteriorProp = false;
            evrariaGroupBox8.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox8, new DaltaNix.Security.Function[1]);
            evrariaGroupBox8.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox8.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox8.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox8.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox8.Name = "evrariaGroupBox8";
            evrariaGroupBox8.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox8.TabStop = false;
            evrariaGroupBox8.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(flowLayoutPanel5, true);
            flowLayoutPanel5.Controls.Add(buttonHelp);
            resources.ApplyResources(flowLayoutPanel5, "flowLayoutPanel5");
            DaltaNixSecurity1.SetFunctionGroup(flowLayoutPanel5, new DaltaNix.Security.Function[1]);
            flowLayoutPanel5.Name = "flowLayoutPanel5";

            DaltaNixSecurity1.SetCanEnable(buttonHelp, true);
            buttonHelp.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(buttonHelp, "buttonHelp");
            DaltaNixSecurity1.SetFunctionGroup(buttonHelp, new DaltaNix.Security.Function[1]);
            buttonHelp.Image = Resources.Help;
            buttonHelp.Name = "buttonHelp";
            buttonHelp.TabStop = false;
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new System.EventHandler(buttonHelp_Click);

            DaltaNixSecurity1.SetCanEnable(DaltaNixSecurity1, true);
            DaltaNixSecurity1.SetFunctionGroup(DaltaNixSecurity1, new DaltaNix.Security.Function[1]);

            grid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            DaltaNixSecurity1.SetCanEnable(grid, true);
            grid.ColumnHeaderContextMenuStrip = null;
            resources.ApplyResources(grid, "grid");
            DaltaNixSecurity1.SetFunctionGroup(grid, new DaltaNix.Security.Function[] { DaltaNix.Security.Function.Edit_Job });
            grid.LeadHeaderContextMenuStrip = null;
            grid.Name = "grid";
            grid.Readonly = true;
            grid.RowHeaderContextMenuStrip = null;
            grid.Script = null;
            grid.SheetTabContextMenuStrip = null;
            grid.SheetTabNewButtonVisible = true;
            grid.SheetTabVisible = true;
            grid.SheetTabWidth = 60;
            grid.ShowScrollEndSpacing = true;
            grid.TabStop = false;

            gridTable.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            DaltaNixSecurity1.SetCanEnable(gridTable, true);
            gridTable.ColumnHeaderContextMenuStrip = null;
            resources.ApplyResources(gridTable, "gridTable");
            DaltaNixSecurity1.SetFunctionGroup(gridTable, new DaltaNix.Security.Function[] { DaltaNix.Security.Function.Edit_Job });
            gridTable.LeadHeaderContextMenuStrip = null;
            gridTable.Name = "gridTable";
            gridTable.Readonly = true;
            gridTable.RowHeaderContextMenuStrip = null;
            gridTable.Script = null;
            gridTable.SheetTabContextMenuStrip = null;
            gridTable.SheetTabNewButtonVisible = true;
            gridTable.SheetTabVisible = true;
            gridTable.SheetTabWidth = 60;
            gridTable.ShowScrollEndSpacing = true;
            gridTable.TabStop = false;

            DaltaNixSecurity1.SetCanEnable(tableLayoutPanelDetainledTimeLine, true);
            resources.ApplyResources(tableLayoutPanelDetainledTimeLine, "tableLayoutPanelDetainledTimeLine");
            tableLayoutPanelDetainledTimeLine.Controls.Add(tableLayoutPanel2, 0, 2);
            tableLayoutPanelDetainledTimeLine.Controls.Add(tableLayoutPanel1, 0, 0);
            tableLayoutPanelDetainledTimeLine.Controls.Add(tableLayoutPanel3, 0, 1);
            DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanelDetainledTimeLine, new DaltaNix.Security.Function[1]);
            tableLayoutPanelDetainledTimeLine.Name = "tableLayoutPanelDetainledTimeLine";

            DaltaNixSecurity1.SetCanEnable(tableLayoutPanel1, true);
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(labelWait, 0, 0);
            tableLayoutPanel1.Controls.Add(blurringLabelCurrentObject, 2, 0);
            tableLayoutPanel1.Controls.Add(label4, 1, 0);
            DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel1, new DaltaNix.Security.Function[1]);
            tableLayoutPanel1.Name = "tableLayoutPanel1";

            labelWait.BackColor = System.Drawing.Color.Salmon;
            DaltaNixSecurity1.SetCanEnable(labelWait, true);
            resources.ApplyResources(labelWait, "labelWait");
            labelWait.ForeColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(labelWait, new DaltaNix.Security.Function[1]);
            labelWait.Name = "labelWait";

            blurringLabelCurrentObject.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(blurringLabelCurrentObject, true);
            blurringLabelCurrentObject.ColorToChange = System.Drawing.Color.Gold;
            blurringLabelCurrentObject.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(blurringLabelCurrentObject, "blurringLabelCurrentObject");
            DaltaNixSecurity1.SetFunctionGroup(blurringLabelCurrentObject, new DaltaNix.Security.Function[1]);
            blurringLabelCurrentObject.IsMultiline = false;
            blurringLabelCurrentObject.Name = "blurringLabelCurrentObject";
            blurringLabelCurrentObject.Timeout = 1000;

            DaltaNixSecurity1.SetCanEnable(label4, true);
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = System.Drawing.Color.Gray;
            DaltaNixSecurity1.SetFunctionGroup(label4, new DaltaNix.Security.Function[1]);
            label4.Name = "label4";

            DaltaNixSecurity1.SetCanEnable(tableLayoutPanel3, true);
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(evrariaGroupBox5, 0, 1);
            tableLayoutPanel3.Controls.Add(evrariaGroupBoxTimeLine, 0, 0);
            DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanel3, new DaltaNix.Security.Function[1]);
            tableLayoutPanel3.Name = "tableLayoutPanel3";

            evrariaGroupBox5.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBox5, true);
            evrariaGroupBox5.Controls.Add(grid);
            resources.ApplyResources(evrariaGroupBox5, "evrariaGroupBox5");
            evrariaGroupBox5.DrawInteriorProp = false;
            evrariaGroupBox5.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBox5, new DaltaNix.Security.Function[1]);
            evrariaGroupBox5.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBox5.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBox5.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBox5.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBox5.Name = "evrariaGroupBox5";
            evrariaGroupBox5.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBox5.TabStop = false;
            evrariaGroupBox5.TextCenterAlign = true;

            evrariaGroupBoxTimeLine.BorderWidth = 6;
            DaltaNixSecurity1.SetCanEnable(evrariaGroupBoxTimeLine, true);
            evrariaGroupBoxTimeLine.Controls.Add(gridTable);
            resources.ApplyResources(evrariaGroupBoxTimeLine, "evrariaGroupBoxTimeLine");
            evrariaGroupBoxTimeLine.DrawInteriorProp = false;
            evrariaGroupBoxTimeLine.FontColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetFunctionGroup(evrariaGroupBoxTimeLine, new DaltaNix.Security.Function[1]);
            evrariaGroupBoxTimeLine.GradientBottomColor = System.Drawing.Color.White;
            evrariaGroupBoxTimeLine.GradientTopColor = System.Drawing.Color.FromArgb(64, 64, 64);
            evrariaGroupBoxTimeLine.InteriorBottomColor = System.Drawing.Color.FromArgb(220, 220, 220);
            evrariaGroupBoxTimeLine.InteriorTopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            evrariaGroupBoxTimeLine.Name = "evrariaGroupBoxTimeLine";
            evrariaGroupBoxTimeLine.ShadowColor = System.Drawing.Color.FromArgb(142, 143, 116);
            evrariaGroupBoxTimeLine.TabStop = false;
            evrariaGroupBoxTimeLine.TextCenterAlign = true;

            DaltaNixSecurity1.SetCanEnable(timerAnimate, true);
            DaltaNixSecurity1.SetFunctionGroup(timerAnimate, new DaltaNix.Security.Function[1]);
            timerAnimate.Interval = 500;
            timerAnimate.Tick += new System.EventHandler(timerAnimate_Tick);

            DaltaNixSecurity1.SetCanEnable(toolTipDetailedTimeLine, true);
            DaltaNixSecurity1.SetFunctionGroup(toolTipDetailedTimeLine, new DaltaNix.Security.Function[1]);

            DaltaNixSecurity1.SetCanEnable(toolTipTimeline, true);
            DaltaNixSecurity1.SetFunctionGroup(toolTipTimeline, new DaltaNix.Security.Function[1]);

            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(this, true);
            Controls.Add(tableLayoutPanelDetainledTimeLine);
            DockAreas = DigitalRune.Windows.Docking.DockAreas.Float | DigitalRune.Windows.Docking.DockAreas.DockLeft | DigitalRune.Windows.Docking.DockAreas.DockRight
                | DigitalRune.Windows.Docking.DockAreas.DockTop | DigitalRune.Windows.Docking.DockAreas.DockBottom | DigitalRune.Windows.Docking.DockAreas.Document;
            DaltaNixSecurity1.SetFunctionGroup(this, new DaltaNix.Security.Function[1]);
            MinimizeBox = false;
            Name = "TimeLine3Window";
            Activated += new System.EventHandler(TimeLine3Window_Activated);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(TimeLine3Window_FormClosing);
            Load += new System.EventHandler(TimeLine3Window_Load);
            Shown += new System.EventHandler(TimeLine3Window_Shown);

            tableLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            evrariaGroupBox4.ResumeLayout(false);
            flowLayoutPanel6.ResumeLayout(false);
            evrariaGroupBox2.ResumeLayout(false);
            flowLayoutPanel8.ResumeLayout(false);
            flowLayoutPanel8.PerformLayout();
            evrariaGroupBox3.ResumeLayout(false);
            flowLayoutPanel9.ResumeLayout(false);
            evrariaGroupBox6.ResumeLayout(false);
            flowLayoutPanel10.ResumeLayout(false);
            evrariaGroupBox1.ResumeLayout(false);
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            evrariaGroupBox7.ResumeLayout(false);
            flowLayoutPanel11.ResumeLayout(false);
            evrariaGroupBox8.ResumeLayout(false);
            flowLayoutPanel5.ResumeLayout(false);
            tableLayoutPanelDetainledTimeLine.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            evrariaGroupBox5.ResumeLayout(false);
            evrariaGroupBoxTimeLine.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Carries a resource message from any overhead stage to the single catch in
        /// RunOverheadMeasurement, which shows and logs it.
        /// </summary>
        private sealed class OverheadMeasurementException : Exception
        {
            public OverheadMeasurementException(string message) : base(message)
            {
            }
        }

        /// <summary>
        /// Stages the overhead pipeline sets in order, Configuring, Capturing, Executing,
        /// Calculating and Updating, before CleanupMeasurement returns to Idle.
        /// </summary>
        private enum MeasurementState
        {
            Idle = 0,
            Configuring = 1,
            Capturing = 2,
            Executing = 3,
            Calculating = 4,
            Updating = 5,
            Error = 6,
        }
    }
}
