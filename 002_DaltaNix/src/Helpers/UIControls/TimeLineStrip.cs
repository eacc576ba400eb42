/*
 * Horizontal timeline control that maps a numeric range onto its width, draws action boxes, flag
 * lines and timeline objects, and shows a red cursor the user drags with the mouse. Mouse input
 * turns an x position into a value with XtoValue, clamps it in SetValue and stores it through the
 * Value setter, which repaints and raises ValueChangedEvent. For timeline objects added with line
 * segments, the setter also places a 3D point along those segments, in proportion to where the
 * value falls between the object's actual start and end, and sends it with the event. The Add and
 * Set methods repaint at once; ClearTimeLine empties everything and raises TimelinClearedEvent.
 */
using ScanPackHelper;
using devDept.Geometry;
using DaltaNix.Helpers.UIControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    public class TimeLineStrip : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// True between MouseDown and MouseUp; MouseMove only moves the cursor while it is set, so
        /// hovering alone changes nothing.
        /// </summary>
        private bool MouseIsDown = false;
        /// <summary>
        /// Keyed by id; AddTimeLineObject updates an existing entry in place rather than adding a
        /// second one.
        /// </summary>
        private Dictionary<string, TimeLineObject> TimeLineObjects = new Dictionary<string, TimeLineObject>();
        private List<double> FlagObjects = new List<double>();
        private Dictionary<string, ActionObject> ActionObjects = new Dictionary<string, ActionObject>();
        private StringFormat drawStringAlignment = new StringFormat(StringFormatFlags.NoClip);
        private double _value;
        private Pen blackPen;
        private Font prefFont;
        private Pen redPen;
        private Pen lightBluePen;

        /// <summary>
        /// Backing delegate for ValueChangedEvent; it receives the new value, ShapeStartTime and
        /// the interpolated position.
        /// </summary>
        private GenericDelegate<double, double, Point3D> valueChangedEvent = null;
        private GenericDelegate timelinClearedEvent = null;
        private System.ComponentModel.IContainer components;
        private ToolTip tipValue;
        /// <summary>
        /// The constructor sets the range to 0..1; XtoValue and ValueToX map it linearly onto the
        /// client width.
        /// </summary>
        public double MinimumValue { get; set; }
        public double MaximumValue { get; set; }
        public string Label { get; set; }
        public bool DrawLabels { get; set; }
        /// <summary>
        /// ShapeStartTime is sent as the second argument of ValueChangedEvent; neither property is
        /// assigned inside this class.
        /// </summary>
        public double ShapeStartTime { get; set; }
        public double ShapeEndTime { get; set; }
        /// <summary>
        /// Per-id actual start and end times and path segments, filled by AddTimeLineObject and
        /// read by the Value setter to place the position it reports.
        /// </summary>
        private Dictionary<string, double> shapeStartTimes = new Dictionary<string, double>();
        private Dictionary<string, double> shapeEndTimes = new Dictionary<string, double>();
        private Dictionary<string, List<LineSegment>> shapeLineSegments = new Dictionary<string, List<LineSegment>>();

        public double Value
        {
            get { return _value; }
            set
            {
                // A value above MaximumValue is ignored, not clamped; one below MinimumValue
                // reaches SetValue, which clamps it and assigns MinimumValue back through this
                // setter.
                if (value > MaximumValue)
                    return;

                if (_value == value)
                    return;

                _value = value;
                // Within range, SetValue returns at its own equality check because _value is
                // already set, so the cursor is invalidated here; the tooltip only follows a
                // change that starts in SetValue, as mouse input does.
                SetValue(_value);
                this.Invalidate();

                // Stays at Point3D.Origin when no shape with segments spans the value, and that is
                // then the position sent.
                Point3D currentPos = Point3D.Origin;
                // For each shape whose actual span strictly contains the value (so n is never
                // zero), t is the elapsed fraction of the span and len that fraction of the summed
                // segment lengths; segments are walked with c accumulating length until one
                // reaches past len, and the point is interpolated along it by tl. Example: span
                // 2..6 and value 3 give t 0.25; two segments of length 4 give len 2, so tl is 0.5
                // on the first segment, its midpoint. A later matching shape overwrites the point.
                if (shapeLineSegments != null && shapeLineSegments.Count > 0) shapeStartTimes.Keys.ToList().ForEach(k => { if (shapeLineSegments.ContainsKey(k) && (shapeStartTimes[k] < _value) && (_value < shapeEndTimes[k])) { double m = _value - shapeStartTimes[k]; double n = shapeEndTimes[k] - shapeStartTimes[k]; double t = m / n; double len = shapeLineSegments[k].Sum(s => s.Length) * t; double c = 0;
                            foreach (LineSegment l2 in shapeLineSegments[k]) { if ((c + l2.Length) > len) { double tl = (len - c) / l2.Length;double xl = l2.End.X - l2.Start.X;double yl = l2.End.Y - l2.Start.Y;double zl = l2.End.Z - l2.Start.Z; ((Point2D)currentPos).X = l2.Start.X + xl * tl; ((Point2D)currentPos).Y = l2.Start.Y + yl * tl; currentPos.Z = l2.Start.Z + zl * tl; break; }c += l2.Length;} } });
                // Raised for each change that passes the checks above, including mouse input,
                // since SetValue stores its value through this setter.
                EventHelper.SyncFire<double, double, Point3D>(valueChangedEvent, _value, ShapeStartTime, currentPos);
            }
        }
        public bool Zoomed { get; set; }
        public event GenericDelegate<double, double, Point3D> ValueChangedEvent { add { valueChangedEvent += value; } remove { valueChangedEvent -= value; } }
        public event GenericDelegate TimelinClearedEvent { add { timelinClearedEvent += value; } remove { timelinClearedEvent -= value; } }

        public TimeLineStrip()
        {
            MinimumValue = 0;
            MaximumValue = 1;

            // Creates tipValue and wires the handlers; it sets a White background, which SetError
            // replaces on the first clear or error.
            InitializeComponent();

            this.DoubleBuffered = true; //Reduce Flickering

            DrawLabels = false;

            drawStringAlignment.LineAlignment = StringAlignment.Center;
            drawStringAlignment.Alignment = StringAlignment.Center;

            blackPen = new Pen(Color.Black, 1);
            prefFont = new Font("Arial", 10.0f, FontStyle.Regular, GraphicsUnit.Pixel);
            redPen = new Pen(Color.Red, 2);
            lightBluePen = new Pen(Color.LightBlue, 2);

            Label = "";

            // _value already holds 0, so this returns at the setter's equality check and raises no
            // ValueChangedEvent.
            Value = 0;
        }

        /// <summary>
        /// Disposes the pens and font Paint draws with; Dispose does not call it, and the control
        /// must not repaint afterwards.
        /// </summary>
        public void Cleanup()
        {
            if (blackPen != null) blackPen.Dispose();
            if (prefFont != null) prefFont.Dispose();
            if (redPen != null) redPen.Dispose();
            if (lightBluePen != null) lightBluePen.Dispose();
        }

        /// <summary>
        /// Empties every collection, including the shape data used for interpolation, resets the
        /// background and repaints synchronously before raising TimelinClearedEvent; Value and the
        /// cursor stay where they were.
        /// </summary>
        public void ClearTimeLine()
        {
            TimeLineObjects.Clear();
            FlagObjects.Clear();
            ActionObjects.Clear();
            shapeStartTimes.Clear();
            shapeEndTimes.Clear();
            shapeLineSegments.Clear();
            this.SetError(false);
            this.Refresh();

            EventHelper.SyncFire(timelinClearedEvent);
        }

        /// <summary>
        /// Colors the whole strip: light coral on error, otherwise a pale yellow (255, 255, 192)
        /// instead of the initial White.
        /// </summary>
        public void SetError(bool bError)
        {
            if (bError)
                this.BackColor = Color.LightCoral;
            else
                this.BackColor = Color.FromArgb(255, 255, 192);
        }

        /// <summary>
        /// Adds or updates the object keyed by id and mirrors its actual times into the shape
        /// dictionaries. On update Failed keeps its first value and a null ls leaves earlier
        /// segments in place; an object never given segments gets no reported position.
        /// </summary>
        public void AddTimeLineObject(string name, string id, double starttime, double endtime, double actualstarttime, double actualendtime, bool failed, List<LineSegment> ls)
        {
            if (TimeLineObjects.ContainsKey(id))
            {
                TimeLineObjects[id].Name = name;
                TimeLineObjects[id].StartTime = starttime;
                TimeLineObjects[id].EndTime = endtime;
                TimeLineObjects[id].ActualStartTime = actualstarttime;
                TimeLineObjects[id].ActualEndTime = actualendtime;
                shapeStartTimes[id] = actualstarttime;
                shapeEndTimes[id] = actualendtime;
                if(ls != null) shapeLineSegments[id] = ls;
            }
            else
            {
                TimeLineObjects.Add(id, new TimeLineObject(name, id, starttime, endtime, actualstarttime, actualendtime, failed));
                shapeStartTimes.Add(id, actualstarttime);
                shapeEndTimes.Add(id, actualendtime);
                if (ls != null) shapeLineSegments.Add(id, ls);
            }

            this.Refresh();
        }

        /// <summary>
        /// Removing before adding keeps one entry per time, compared by exact double equality; a
        /// repeated time moves to the end of the list, which only changes draw order.
        /// </summary>
        public void AddFlagObject(double time)
        {
            if (FlagObjects.Contains(time))
                FlagObjects.Remove(time);

            FlagObjects.Add(time);
            this.Refresh();
        }
        public void AddActionObject(string name, string id, double starttime, double endtime)
        {
            if (ActionObjects.ContainsKey(id))
            {
                ActionObjects[id].Name = name;
                ActionObjects[id].StartTime = starttime;
                ActionObjects[id].EndTime = endtime;
            }
            else
            {
                ActionObjects.Add(id, new ActionObject(name, id, starttime, endtime));
            }

            this.Refresh();
        }

        /// <summary>
        /// The argument is matched against the ids AddTimeLineObject uses as keys; an unknown key
        /// changes nothing, but the control still repaints.
        /// </summary>
        public void SetTimeLineObjectStartTime(string name, double starttime)
        {
            if (TimeLineObjects.ContainsKey(name))
                TimeLineObjects[name].StartTime = starttime;

            this.Refresh();
        }
        public void SetTimeLineObjectEndTime(string name, double endtime)
        {
            if (TimeLineObjects.ContainsKey(name))
                TimeLineObjects[name].EndTime = endtime;

            this.Refresh();
        }
        /// <summary>
        /// Changes only the drawn actual start; shapeStartTimes keeps the value from
        /// AddTimeLineObject, so the reported position does not follow it.
        /// </summary>
        public void SetTimeLineObjectActualStartTime(string name, double actualstarttime)
        {
            if (TimeLineObjects.ContainsKey(name))
                TimeLineObjects[name].ActualStartTime = actualstarttime;

            this.Refresh();
        }
        /// <summary>
        /// As above, shapeEndTimes is not updated here.
        /// </summary>
        public void SetTimeLineObjectActualEndTime(string name, double actualendtime)
        {
            if (TimeLineObjects.ContainsKey(name))
                TimeLineObjects[name].ActualEndTime = actualendtime;

            this.Refresh();
        }


        /// <summary>
        /// Linear map from client x to value: with width 101 and range 0..1, x 50 gives 0 +
        /// 1*50/100 = 0.5. Dragging past either edge yields values outside the range, which
        /// SetValue clamps.
        /// </summary>
        private double XtoValue(int x)
        {
            return MinimumValue + (((MaximumValue - MinimumValue) * x) / (this.ClientSize.Width - 1));
        }

        /// <summary>
        /// Inverse of XtoValue: value 0.25 on width 101 and range 0..1 gives 100*0.25 = 25. With an
        /// empty range the division is skipped and the offset from MinimumValue is scaled by the
        /// width directly.
        /// </summary>
        private double ValueToX(double value)
        {
            if ((MaximumValue - MinimumValue) == 0)
                return ((this.ClientSize.Width - 1) * (value - MinimumValue));
            else
                return ((this.ClientSize.Width - 1) * (value - MinimumValue)) / (MaximumValue - MinimumValue);
        }

        /// <summary>
        /// Clamps to the range and, if the value changed, stores it through the Value setter,
        /// repaints synchronously and shows it with two decimals (0.5 shows as 0.50) for 3000 ms.
        /// </summary>
        private void SetValue(double value)
        {
            if (value < MinimumValue)
                value = MinimumValue;
            if (value > MaximumValue)
                value = MaximumValue;

            if (this.Value == value)
                return;

            this.Value = value;
            this.Refresh();

            Point tipPos = new Point();
            tipPos.X = this.Left + (int)ValueToX(this.Value);
            tipPos.Y = this.Top;

            tipValue.Show(this.Value.ToString("0.00"), this, tipPos.X, tipPos.Y, 3000);
        }

        private void TimeLineStrip_MouseDown(object sender, MouseEventArgs e)
        {
            MouseIsDown = true;
            SetValue(XtoValue(e.X));
        }

        private void TimeLineStrip_MouseUp(object sender, MouseEventArgs e)
        {
            MouseIsDown = false;
            tipValue.Hide(this);
        }

        private void TimeLineStrip_MouseMove(object sender, MouseEventArgs e)
        {
            if (!MouseIsDown)
                return;

            SetValue(XtoValue(e.X));
        }

        private void TimeLineStrip_Paint(object sender, PaintEventArgs e)
        {
            // Computed once here; the red line itself is drawn after all objects so they do not
            // cover it.
            float xTrack = (float)ValueToX(this.Value);

            foreach (ActionObject actionObject in ActionObjects.Values)
            {
                // Each action is a light-blue box over the middle half of the height (top at
                // Height/4, integer division) from StartTime to EndTime, outlined in black.
                e.Graphics.FillRectangle(Brushes.LightBlue, (float)ValueToX(actionObject.StartTime), (float)(this.Height / 4), (float)ValueToX(actionObject.EndTime) - (float)ValueToX(actionObject.StartTime), (float)(this.Height / 2));
                e.Graphics.DrawRectangle(blackPen, (float)ValueToX(actionObject.StartTime), (float)(this.Height / 4), (float)ValueToX(actionObject.EndTime) - (float)ValueToX(actionObject.StartTime), (float)(this.Height / 2));

                if (!string.IsNullOrEmpty(actionObject.Name) && DrawLabels)
                {
                    Font font = null;
                    // Boxes wider than 5 px ask Utils.FindFont for a font for 80% of the box width
                    // and half the height, starting from prefFont; narrower ones use prefFont as
                    // is.
                    if ((int)((float)ValueToX(actionObject.EndTime) - (float)ValueToX(actionObject.StartTime)) > 5)
                        font = Utils.FindFont(e.Graphics, actionObject.Name, new Size((int)(((float)ValueToX(actionObject.EndTime) - (float)ValueToX(actionObject.StartTime)) * 0.8f), this.Height / 2), prefFont);
                    else
                        font = prefFont;

                    e.Graphics.DrawString(
                        actionObject.Name,
                        font,
                        Brushes.Black,
                        (float)ValueToX(actionObject.StartTime) +
                            ((float)ValueToX(actionObject.EndTime) - (float)ValueToX(actionObject.StartTime)) / 2f,
                        (float)(this.Height / 2),
                        drawStringAlignment
                    );
                }
            }

            foreach (double f in FlagObjects)
                e.Graphics.DrawLine(lightBluePen, (float)ValueToX(f), 0, (float)ValueToX(f), this.Height);

            foreach (TimeLineObject objTL in TimeLineObjects.Values)
            {
                // Three bands fill the planned span: yellow from StartTime to ActualStartTime, red
                // or light green for the actual run depending on Failed, light salmon from
                // ActualEndTime to EndTime, all under one black outline.
                e.Graphics.FillRectangle(Brushes.Yellow, (float)ValueToX(objTL.StartTime), (float)(this.Height / 4), (float)ValueToX(objTL.ActualStartTime) - (float)ValueToX(objTL.StartTime), (float)(this.Height / 2));
                if (objTL.Failed)
                    e.Graphics.FillRectangle(Brushes.Red, (float)ValueToX(objTL.ActualStartTime), (float)(this.Height / 4), (float)ValueToX(objTL.ActualEndTime) - (float)ValueToX(objTL.ActualStartTime), (float)(this.Height / 2));
                else
                    e.Graphics.FillRectangle(Brushes.LightGreen, (float)ValueToX(objTL.ActualStartTime), (float)(this.Height / 4), (float)ValueToX(objTL.ActualEndTime) - (float)ValueToX(objTL.ActualStartTime), (float)(this.Height / 2));
                e.Graphics.FillRectangle(Brushes.LightSalmon, (float)ValueToX(objTL.ActualEndTime), (float)(this.Height / 4), (float)ValueToX(objTL.EndTime) - (float)ValueToX(objTL.ActualEndTime), (float)(this.Height / 2));
                e.Graphics.DrawRectangle(blackPen, (float)ValueToX(objTL.StartTime), (float)(this.Height / 4), (float)ValueToX(objTL.EndTime) - (float)ValueToX(objTL.StartTime), (float)(this.Height / 2));

                if (!string.IsNullOrEmpty(objTL.Name) && DrawLabels)
                {
                    Font font = null;
                    if ((int)((float)ValueToX(objTL.EndTime) - (float)ValueToX(objTL.StartTime)) > 5)
                        font = Utils.FindFont(e.Graphics, objTL.Name, new Size((int)(((float)ValueToX(objTL.EndTime) - (float)ValueToX(objTL.StartTime)) * 0.8f), this.Height / 2), prefFont);
                    else
                        font = prefFont;

                    e.Graphics.DrawString(
                        objTL.Name,
                        font,
                        Brushes.Black,
                        (float)ValueToX(objTL.StartTime) +
                            ((float)ValueToX(objTL.EndTime) - (float)ValueToX(objTL.StartTime)) / 2f,
                        (float)(this.Height / 2),
                        drawStringAlignment
                    );
                }
            }

            // Drawn after boxes, flags and object labels, so only the strip Label drawn below can
            // overlap it.
            e.Graphics.DrawLine(this.redPen, xTrack, 0, xTrack, this.ClientSize.Height);

            if (!string.IsNullOrEmpty(Label) && DrawLabels)
            {
                Font font = null;
                font = Utils.FindFont(e.Graphics, Label, new Size(this.Width, this.Height), prefFont);

                e.Graphics.DrawString(
                    Label,
                    font,
                    Brushes.Black,
                    (float)(this.Width / 2),
                    (float)(this.Height / 2),
                    drawStringAlignment
                );
            }

        }

        /// <summary>
        /// Every x position depends on the client width, so a resize needs a full repaint.
        /// </summary>
        private void TimeLineStrip_SizeChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates tipValue inside components so Dispose releases it, sets the initial White
        /// background and attaches the size, paint and mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tipValue = new ToolTip(this.components);
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Name = "TimeLineStrip";
            this.SizeChanged += new EventHandler(this.TimeLineStrip_SizeChanged);
            this.Paint += new PaintEventHandler(this.TimeLineStrip_Paint);
            this.MouseDown += new MouseEventHandler(this.TimeLineStrip_MouseDown);
            this.MouseMove += new MouseEventHandler(this.TimeLineStrip_MouseMove);
            this.MouseUp += new MouseEventHandler(this.TimeLineStrip_MouseUp);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Plain data for one timeline entry; Paint outlines StartTime to EndTime and fills
    /// ActualStartTime to ActualEndTime green or red by Failed.
    /// </summary>
    class TimeLineObject
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public double StartTime { get; set; }
        public double EndTime { get; set; }
        public double ActualStartTime { get; set; }
        public double ActualEndTime { get; set; }
        public bool Failed { get; set; }

        public TimeLineObject(string name, string id, double starttime, double endtime, double actualstarttime, double actualendtime, bool failed)
        {
            Id = id;
            Name = name;
            StartTime = starttime;
            EndTime = endtime;
            ActualStartTime = actualstarttime;
            ActualEndTime = actualendtime;
            Failed = failed;
        }
    }

    class ActionObject
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public double StartTime { get; set; }
        public double EndTime { get; set; }
        public ActionObject(string name, string id, double starttime, double endtime)
        {
            Id = id;
            Name = name;
            StartTime = starttime;
            EndTime = endtime;
        }
    }
}
