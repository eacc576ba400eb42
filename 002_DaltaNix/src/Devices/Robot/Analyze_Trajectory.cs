/*
 * Shows a ZedGraph chart that draws two things on one time axis: horizontal bars for timeline
 * shapes taken from Info.Groups, and vertical spikes of acceleration estimated from consecutive
 * robot trajectory samples in TrajectoryEntries. Both inputs are set by the caller before the form
 * loads. The Load handler builds the whole chart once, then empties Info.Groups and drops each
 * group's shape list, so the first load consumes the timeline data. A cursor-value handler turns
 * the curve nearest the mouse into a tooltip using the text stored in that curve's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using DaltaNix.Factories;
using System.Resources;

namespace DaltaNix.Devices.Robot
{
    public partial class Analyze_Trajectory : Form
    {
        /// <summary>
        /// Cached in Load from the control's GraphPane; the cursor handler reads it, so it is null
        /// until Load has run.
        /// </summary>
        private GraphPane paneAnalyzeTrajectory = null;
        /// <summary>
        /// Must be assigned before the form loads, because Load reads its Count without a null
        /// check; entries at a zero time step are removed from it while plotting.
        /// </summary>
        public List<RobotTrajectoryEntry> TrajectoryEntries { get; set; }
        public TimeLineInfo Info { get; set; }

        public Analyze_Trajectory()
        {
            InitializeComponent();
            // Info starts as a fresh TimeLineInfo, so callers can fill or replace it before
            // showing the form.
            Info = new TimeLineInfo();
        }

        private void Analyze_Trajectory_Load(object sender, EventArgs e)
        {
            paneAnalyzeTrajectory = zgAnalyzeTrajectory.GraphPane;
            paneAnalyzeTrajectory.Title.Text = Application.ProductName;
            paneAnalyzeTrajectory.Title.IsVisible = false;
            paneAnalyzeTrajectory.XAxis.Title.Text = "Time (sec)";
            paneAnalyzeTrajectory.YAxis.Title.Text = "Acceleration (mm/sec squared)";

            paneAnalyzeTrajectory.XAxis.IsVisible = true; paneAnalyzeTrajectory.XAxis.MajorTic.IsOpposite = false; paneAnalyzeTrajectory.XAxis.MinorTic.IsOpposite = false;
            paneAnalyzeTrajectory.YAxis.IsVisible = true;
            paneAnalyzeTrajectory.XAxis.MajorGrid.IsVisible = false;
            paneAnalyzeTrajectory.YAxis.MajorGrid.IsVisible = false;
            paneAnalyzeTrajectory.YAxis.Scale.FontSpec.FontColor = Color.Black;
            paneAnalyzeTrajectory.YAxis.Title.FontSpec.FontColor = Color.Black;
            paneAnalyzeTrajectory.YAxis.Scale.Align = AlignP.Inside;
            paneAnalyzeTrajectory.YAxis.Scale.FormatAuto = true;
            paneAnalyzeTrajectory.Chart.Fill = new Fill(Color.White);
            paneAnalyzeTrajectory.Fill = new Fill(Color.White);


            zgAnalyzeTrajectory.IsShowHScrollBar = false;
            zgAnalyzeTrajectory.IsShowVScrollBar = false;
            zgAnalyzeTrajectory.IsAutoScrollRange = true;
            zgAnalyzeTrajectory.IsScrollY2 = true;
            // With cursor values on and a CursorValueEvent handler attached, hovering shows the
            // nearest curve's Tag text instead of raw coordinates.
            zgAnalyzeTrajectory.IsShowCursorValues = true;
            zgAnalyzeTrajectory.AxisChange();
            paneAnalyzeTrajectory.Legend.IsVisible = false;

            //////////////////////////////////////////
            //Observation Timelines
            double counterX = 0;                
            int timeIndexY = 0;
            int Thickness = 2;
            float accelerationWidth = 1;
            float shapeWidth = 15;            
            // counterX is the running x position along the timeline. groupTimeX and
            // resetGroupTimeX carry a reset, requested by a -999999 shape, into the start of the
            // next group. timeIndexY steps down once per group and once per shape.
            double groupTimeX = 0;
            bool resetGroupTimeX = false;
            Color shapeTimeColor = Color.Brown;
            Color accelerationColor = Color.FromArgb(64, Color.Red);
            LineItem curve;
            TextObj text;

            Info.Groups.ToList().ForEach(g =>            
            {
                PointPairList listGroup = new PointPairList();
                if (resetGroupTimeX)
                {
                    groupTimeX = 0; counterX = 0;
                    resetGroupTimeX = false;
                }
                
                listGroup.Add(groupTimeX, timeIndexY-- * Thickness);

                g.Value.Shapes.ToList().ForEach(s =>
                {
                    PointPairList list = new PointPairList();

                    // Shape.Time acts as a mode: -1 means the shape has absolute StartTime and
                    // EndTime, -999999 marks a zero-length step that also resets the timeline for
                    // the next group, and any other value is a duration added to counterX.
                    if (s.Time == -1)
                    {
                        counterX = s.StartTime;                        
                    }
                    if (s.Time == -999999)
                        resetGroupTimeX = true;

                    list.Add(counterX, 0);
                    double timeX = 0;

                    // Example: after a shape with Time 2, counterX is 2; a following shape with
                    // Time -1, StartTime 5 and EndTime 8 jumps counterX to 5, draws a bar from
                    // (5,0) to (8,0) and leaves counterX at 8.
                    if (s.Time == -1)
                    {
                        timeX = s.EndTime;
                        groupTimeX = timeX;
                        counterX = timeX;
                        shapeTimeColor = Color.LimeGreen;
                    }
                    else
                    {
                        // The marker is overwritten with 0 on the shape itself, so the shape
                        // advances the timeline by nothing and no longer reads as a marker
                        // afterwards.
                        if (s.Time == -999999)
                            s.Time = 0;

                        timeX = s.Time;                        
                        groupTimeX = counterX + timeX;
                        counterX += timeX;
                        shapeTimeColor = Color.Brown;
                    }

                    // Only absolute-time shapes are drawn, as thick bars on y = 0; duration shapes
                    // only move counterX forward.
                    if (s.Time == -1)
                    {
                        list.Add(counterX, 0);

                        curve = new LineItem(s.Name, list, shapeTimeColor, SymbolType.None, shapeWidth);
                        // Inside this branch the tag always takes the start/end form, such as
                        // "name, Start: 5, End: 8, Time: 3.00", which the cursor handler shows on
                        // hover.
                        curve.Tag = s.Name + ", " + (s.Time != -1 ? (list[1].X - list[0].X).ToString("f2") : @"Start: " + s.StartTime.ToString() + ", End: " + s.EndTime.ToString() + ", Time: " + (s.EndTime - s.StartTime).ToString("f2"));
                        paneAnalyzeTrajectory.CurveList.Add(curve);
                        // The label is placed at the bar's midpoint in axis units, 6 below the
                        // bar, so for a bar from 5 to 8 it is centred at x = 6.5, y = -6.
                        text = new TextObj(s.Name, list[0].X + (list[1].X - list[0].X) / 2, -6, CoordType.AxisXYScale, AlignH.Center, AlignV.Center);
                        text.ZOrder = ZOrder.A_InFront;
                        text.FontSpec.Border.IsVisible = false;
                        text.FontSpec.Fill.IsVisible = false;
                        paneAnalyzeTrajectory.GraphObjList.Add(text);
                    }

                    timeIndexY--;
                });
               
                // Each group's shape list is emptied and released, and Info.Groups is cleared
                // after the loop, so reopening the form with the same Info draws no timeline.
                g.Value.Shapes.ForEach(s => s = null);
                g.Value.Shapes.Clear();
                g.Value.Shapes = null;

            });
            Info.Groups.Clear();
            



            //Plot Acceleration Vector
            for (int i = 2; i < TrajectoryEntries.Count; i++)
            {
                
                // Each pass uses three consecutive samples A, B and C: straight-line distance over
                // elapsed time gives the speed on AB and on BC, and their difference divided by
                // the BC time step is plotted at C's time.
                var PointA = TrajectoryEntries.ElementAt(i - 2);
                var PointB = TrajectoryEntries.ElementAt(i - 1);
                var PointC = TrajectoryEntries.ElementAt(i);

                var timeAB = PointB.Time - PointA.Time;
                var timeBC = PointC.Time - PointB.Time;

                var distAB = Math.Sqrt(Math.Pow(PointB.RobotWorkspace.X - PointA.RobotWorkspace.X, 2)
                                 + Math.Pow(PointB.RobotWorkspace.Y - PointA.RobotWorkspace.Y, 2)
                                 + Math.Pow(PointB.RobotWorkspace.Z - PointA.RobotWorkspace.Z, 2));

                var distBC = Math.Sqrt(Math.Pow(PointC.RobotWorkspace.X - PointB.RobotWorkspace.X, 2)
                                    + Math.Pow(PointC.RobotWorkspace.Y - PointB.RobotWorkspace.Y, 2)
                                    + Math.Pow(PointC.RobotWorkspace.Z - PointB.RobotWorkspace.Z, 2));
                
                // Example: A at t 0 and x 0, B at t 1 and x 10, C at t 2 and x 30 give speeds 10
                // and 20, so a spike of height 10 is drawn at x = 2. Distances are magnitudes, so
                // a negative spike means the speed dropped.
                if (timeAB != 0 && timeBC != 0)
                {
                    var velAB = distAB / timeAB;
                    var velBC = distBC / timeBC;

                    var acceleration = (velBC - velAB)/timeBC;
                    // counterX is reused here only as the x position of the spike.
                    counterX = TrajectoryEntries[i].Time;

                    PointPairList list = new PointPairList();
                    list.Add(counterX, 0); list.Add(counterX, acceleration);
                    curve = new LineItem("", list, accelerationColor, SymbolType.None, accelerationWidth);
                    paneAnalyzeTrajectory.CurveList.Add(curve);
                }
                else
                    TrajectoryEntries.RemoveAt(i);
            }                        
            // Axis ranges are recomputed after all curves are added; the earlier AxisChange ran on
            // an empty pane.
            zgAnalyzeTrajectory.AxisChange();
            zgAnalyzeTrajectory.Invalidate();
        }

        /// <summary>
        /// Returns the Tag text of the curve nearest the mouse. When no curve is near, it returns
        /// an empty string; when the nearest curve has no Tag, as with the acceleration spikes, the
        /// catch also returns an empty string.
        /// </summary>
        private string zgAnalyzeTrajectory_CursorValueEvent(ZedGraphControl sender, GraphPane pane, Point mousePt)
        {
            try
            {               
                CurveItem nearestCurve;
                int nearestIndex;
                paneAnalyzeTrajectory.FindNearestPoint(mousePt, out nearestCurve, out nearestIndex);
                if (nearestCurve == null)
                    return "";
              
                return nearestCurve.Tag.ToString();
            }
            catch
            {
                return "";
            }
        }
    }
}
