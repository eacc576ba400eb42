/*
 * Holds the shared state and display pipeline for a camera device: connection, live and setup
 * flags, flips, crosshair offsets, exposure and gain, and a set of one-shot overlay shapes.
 * Subclasses that talk to hardware override Setup, Connect, Disconnect, Start, Stop and
 * CaptureFrame, whose base versions only return true or null. Each frame goes through
 * UpdateImageOnUI, which on the UI thread redraws it through the pixel transform, adds the
 * crosshair, then draws any shape queued by an Add...OnUI call and clears its flag, so a queued
 * shape shows on one frame. Property setters report changes through CameraPropertyChangedEvent,
 * and DaltaNixConfig must be assigned before frames arrive.
 */
using System;
using DaltaNix.Base;
using DaltaNix.Helpers;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace DaltaNix.Devices.Camera
{
    public class DaltaNixCameraBase : ICamera, IDevice
    {
        protected bool isConnected = false;
		protected bool isLive = false;
        protected bool isSetupComplete = false;
        protected bool flipHorizontal = false;
        protected bool flipVertical = false;
        protected bool dontAbortThread = false;
        protected float xOffset = 0;
        protected float yOffset = 0;
        protected double exposureTime = 0;
        protected double digitalGain = 0;
        /// <summary>
        /// In IDSImagingCamera the acquisition thread polls these flags: mIsStopping ends its loop
        /// and mIsPaused makes it skip frames.
        /// </summary>
        public bool mIsStopping;
        public bool mIsAcquireStopping = false;
        protected bool mIsPaused = false;
        /// <summary>
        /// The most recent frame read from the camera; a subclass replaces this reference on each
        /// capture, so a caller holding it can see it superseded.
        /// </summary>
        public Bitmap LastCapturedFrame;
        protected DaltaNixConfig daltaNixConfig;
        protected UInt32 payLoadSize = 0;
        protected Pen crossHairPen = null;

        /// <summary>
        /// LastTime starts at DateTime.MinValue, so the first rendered frame already counts as a
        /// full second elapsed and sets FPS to 1.
        /// </summary>
        protected DateTime LastTime;
        /// <summary>
        /// Each overlay kind pairs a bDraw flag, set by its Add...OnUI method, with geometry and
        /// pen fields that are read when the next frame is rendered.
        /// </summary>
        protected bool bDrawLine = false;
        protected DateTime LineTime;
        protected DateTime CircleTime;
        protected bool bDrawCircle = false;
        protected PointF LinePoint1 = new PointF();
        protected PointF LinePoint2 = new PointF();
        protected PointF CircleCenter = new PointF();
        protected PointF DrawPointPoint = new PointF();
        protected int DrawPointRadius;
        protected Brush DrawPointBrush = null;
        protected float CircleRadius = 0;
        protected Pen LinePen = null;
        protected Pen CirclePen = null;

        protected bool bDrawRing = false;
        protected float RingInnerRadius = 0;
        protected float RingOuterRadius = 0;
        protected PointF RingCenter = new PointF();
        protected Pen RingPen = null;

        protected DateTime RectTime;
        protected bool bDrawRect = false;
        protected PointF RectPoint1 = new PointF();
        protected PointF RectPoint2 = new PointF();
        protected Pen RectPen = null;

        protected DateTime PolygonTime;
        protected bool bDrawPolygon = false;
        protected List<PointF> PolygonPoints = new List<PointF>();

        protected bool bDrawPoint = false;
        protected int FramesRendered = 0;
        protected int FPS = 0;
        protected int retryCount = 0;
        /// <summary>
        /// Static, so every camera instance shares one list of ImageCapturedEvent subscribers.
        /// </summary>
        internal static GenericDelegate<Bitmap> imageCapturedEvent;

        public event EventHandler Connected;
        /// <summary>
        /// Handlers receive this camera as sender and null instead of EventArgs, as with the other
        /// three raisers below.
        /// </summary>
        protected virtual void OnConnected()
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler connectedEvent = Connected;
            if (connectedEvent != null)
                connectedEvent(this, null);
        }

        public event EventHandler Disconnected;
        protected virtual void OnDisconnected()
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler disconnectedEvent = Disconnected;
            if (disconnectedEvent != null)
                disconnectedEvent(this, null);
        }

        public event EventHandler Live;

        protected virtual void OnLive()
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler liveEvent = Live;
            if (liveEvent != null)
                liveEvent(this, null);
        }

        public event EventHandler NotLive;

        protected virtual void OnNotLive()
        {
            // Copy to a temporary variable to be thread-safe.
            EventHandler notLiveEvent = NotLive;
            if (notLiveEvent != null)
                notLiveEvent(this, null);
        }

        public bool IsConnected => isConnected;

		public bool IsLive => isLive;

        public bool IsSetupComplete => isSetupComplete;
        

        /// <summary>
        /// Setting stores the flag, mirrors it into the UI control and reports "FlipVertical";
        /// applying the flip to frames is left to a subclass, which IDSImagingCamera does in
        /// GetNextFrame.
        /// </summary>
        public bool FlipVertical
        {
            set
            {
                flipVertical = value;
                ui.FlipVertical = flipVertical;
                OnCameraPropertyChanged("FlipVertical");
            }
            get
            {
                return flipVertical;
            }
        }

        public virtual bool FlipHorizontal
        {
            set
            {
                flipHorizontal = value;
                ui.FlipHorizontal = flipHorizontal;
                OnCameraPropertyChanged("FlipHorizontal");
            }
            get
            {
                return flipHorizontal;
            }
        }

        /// <summary>
        /// The base versions are plain auto-properties and leave the exposureTime and digitalGain
        /// fields untouched, although OnCameraPropertyChanged copies those fields into Globals;
        /// subclasses override them to read and write hardware.
        /// </summary>
        public virtual double DigitalGain { get; set; }
        public virtual double ExposureTime { get; set; }

        /// <summary>
        /// The offsets shift the crosshair and are turned into pixels by dividing by PixelSize in
        /// DrawCrossHair; setting one reports a change but does not touch Globals.
        /// </summary>
        public float XOffset
        {
            get { return xOffset; }
            set
            {
                xOffset = value;
                OnCameraPropertyChanged("XOffset");
            }
        }

        public float YOffset
        {
            get { return yOffset; }
            set
            {
                yOffset = value;
                OnCameraPropertyChanged("YOffset");
            }
        }

        /// <summary>
        /// All drawing below is marshalled to this control's thread with BeginInvoke, which needs
        /// the control's window handle to exist before the first frame is shown.
        /// </summary>
        public DaltaNixCameraControl ui = new DaltaNixCameraControl();

        /// <summary>
        /// The setter dereferences value.CameraSettings, so assigning null throws; it seeds Globals
        /// and the UI with the configured exposure, gain and flips but writes nothing to the camera
        /// or to the FlipVertical and FlipHorizontal properties.
        /// </summary>
        public DaltaNixConfig DaltaNixConfig {
            get { return daltaNixConfig; }
            set {
                daltaNixConfig = value;
                Globals.CurrentExposureTime = daltaNixConfig.CameraSettings.ExposureTime;
                Globals.CurrentDigitalGain = daltaNixConfig.CameraSettings.DigitalGain;
                ui.UpdateUIValues(daltaNixConfig.CameraSettings.ExposureTime, daltaNixConfig.CameraSettings.DigitalGain,
                    daltaNixConfig.CameraSettings.FlipVertical, daltaNixConfig.CameraSettings.FlipHorizontal);
                ui.DaltaNixConfig = daltaNixConfig;
            }
        }

		public Size FOVSize { get; set; }
		public SizeF PixelSize { get; set; }

        public string MACAddress { get; set; }
        private event GenericDelegate<string> cameraPropertyChangedEvent;
        public event GenericDelegate<string> CameraPropertyChangedEvent
        {
            add { cameraPropertyChangedEvent += value; }
            remove { cameraPropertyChangedEvent -= value; }
        }
        public static event GenericDelegate<Bitmap> ImageCapturedEvent
        {
            add { imageCapturedEvent += value; }
            remove { imageCapturedEvent -= value; }
        }

        public virtual bool Setup()
        {
            return true;
        }

        public virtual bool Connect()
        {
            return true;
        }

        public virtual bool Disconnect()
        {
            return true;
        }

        public UserControl GetUI()
        {
            return ui;
        }

        public virtual bool Start()
        {
            return true;
        }

        public virtual bool Stop()
        {
            return true;
        }

        public virtual bool StartAcquireThread()
        {
            return true;
        }

        public virtual bool StopAcquireThread()
        {
            return true;
        }

        public virtual Bitmap CaptureFrame(bool updateScreen)
        {
            return null;
        }

        public virtual void TriggerCapture() { }

        /// <summary>
        /// Draws a full-width horizontal line and a full-height vertical line through the image
        /// centre, moved by the offsets when both pixel sizes are positive. Example: a
        /// 1024-pixel-high image with yOffset 0.5 and PixelSize.Height 0.01 puts the horizontal
        /// line at 512 - 50 = 462, so a positive yOffset moves it up. Without a pixel size the
        /// lines are centred; without a pen nothing is drawn.
        /// </summary>
        private void DrawCrossHair(Bitmap bitmap)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                int width = bitmap.Width;
                int height = bitmap.Height;

                if (crossHairPen != null)
                {
                    if (PixelSize.Width > 0)
                    {
                        if (PixelSize.Height > 0)
                        {
                            // draw horizontal line
                            float p0x = 0;
                            // height / 2 is integer division, so a height of 1025 gives 512 before
                            // the offset is added.
                            float p0y = height / 2 + (-yOffset / PixelSize.Height);

                            float p1x = width;
                            float p1y = height / 2 + (-yOffset / PixelSize.Height);

                            // draw vertical line
                            float p2x = width / 2 + (xOffset / PixelSize.Width);
                            float p2y = 0;

                            float p3x = width / 2 + (xOffset / PixelSize.Width);
                            float p3y = height;

                            g.DrawLine(crossHairPen, p0x, p0y, p1x, p1y);
                            g.DrawLine(crossHairPen, p2x, p2y, p3x, p3y);
                            return;
                        }
                    }

                    g.DrawLine(crossHairPen, 0, height / 2, width, height / 2);
                    g.DrawLine(crossHairPen, width / 2, 0, width / 2, height);
                }
            }
        }

        /// <summary>
        /// Redraws the frame onto itself through ImageHelper.PixelToDrawTransform, and only when
        /// both pixel sizes are positive; drawing from a copy keeps the source pixels unchanged
        /// while they are read. Frames arriving before Connect sets PixelSize pass through as they
        /// are.
        /// </summary>
        private void RemoveCameraRotation(Bitmap bitmap)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                int width = bitmap.Width;
                int height = bitmap.Height;

                if (PixelSize.Width > 0)
                {
                    if (PixelSize.Height > 0)
                    {
                        using (Bitmap source = new Bitmap(bitmap))
                        {
                            g.Transform = ImageHelper.PixelToDrawTransform(width, height);
                            g.DrawImage(source, 0, 0);
                        }
                    }
                }
            }
        }

        public void UpdateImage(Bitmap bitmap)
        {
            UpdateImageOnUI(bitmap);            
        }

        /// <summary>
        /// Queues the render on the UI thread and returns at once. The bitmap is drawn on in place,
        /// so callers should pass one they will not reuse; IDSImagingCamera passes a clone. Any
        /// exception inside, including a null daltaNixConfig, is only traced and that frame is not
        /// shown.
        /// </summary>
        public void UpdateImageOnUI(Bitmap bitmap)
        {
            ui.BeginInvoke(
                new MethodInvoker(delegate ()
                {
                    try
                    {
                        RemoveCameraRotation(bitmap);

                        // daltaNixConfig must be set before frames arrive. A null here is caught
                        // and traced below.
                        if (daltaNixConfig.CameraSettings.CrossHair)
                        {
                            DrawCrossHair(bitmap);
                        }

                        // Each Draw...OnUI call queues another BeginInvoke that runs after this
                        // delegate ends, so the shape is painted after the bitmap is already on
                        // the display and is followed by a second Refresh. Clearing the flag at
                        // once keeps the next frame from repeating it.
                        if (bDrawCircle)
                        {
                            DrawCircleOnUI(bitmap);
                            bDrawCircle = false;
                        }

                        if (bDrawRing)
                        {
                            DrawRingOnUI(bitmap);
                            bDrawRing = false;
                        }

                        if (bDrawPoint)
                        {
                            DrawPointOnUI(bitmap);
                            bDrawPoint = false;
                        }

                        if (bDrawLine)
                        {
                            DrawLineOnUI(bitmap);
                            bDrawLine = false;
                        }

                        if (bDrawRect)
                        {
                            DrawRectOnUI(bitmap);
                            bDrawRect = false;
                        }

                        if (bDrawPolygon)
                        {
                            DrawPolygonOnUI(bitmap);
                            bDrawPolygon = false;
                        }

                        // FPS counts frames rendered in a window of at least one second: with 23
                        // frames rendered when 1.02 s have passed, FPS becomes 23 and counting
                        // restarts.
                        FramesRendered++;

                        if ((DateTime.Now - LastTime).TotalSeconds >= 1)
                        {
                            FPS = FramesRendered;
                            FramesRendered = 0;
                            LastTime = DateTime.Now;
                        }
                        ui.FPS = FPS;
                        ui.Display.Image = bitmap;
                        ui.Display.Refresh();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("Something went wrong here!!! - " + ex.Message);
                    }
                })
            );
        }

        /// <summary>
        /// Unlike the other Draw methods this one paints on whatever image the display holds at
        /// that moment rather than the bitmap argument, and does nothing if the display is empty.
        /// The point is an offset from the image centre: point (10, -5) with radius 3 on a 640x480
        /// image fills the 6x6 box starting at (327, 232).
        /// </summary>
        public void DrawPointOnUI(Bitmap bitmap)
        {
            ui.BeginInvoke(
                new MethodInvoker(delegate ()
                {
                    var image = ui.Display.Image;

                    if (image == null)
                        return;

                    using (Graphics g = Graphics.FromImage(image))
                    {
                        System.Diagnostics.Trace.WriteLine("DrawOnUI: " + DrawPointPoint.X.ToString() + ", " + DrawPointPoint.Y.ToString());
                        g.FillEllipse(DrawPointBrush, image.Width / 2 + DrawPointPoint.X - DrawPointRadius, image.Height / 2 + DrawPointPoint.Y - DrawPointRadius, DrawPointRadius * 2, DrawPointRadius * 2);
                    }
                    ui.Display.Refresh();
                })
            );
        }

        /// <summary>
        /// Only stores the point and sets the flag; drawing waits for the next frame passed to
        /// UpdateImageOnUI, and a second call before then replaces the first.
        /// </summary>
        public void AddPointOnUI(PointF p, int pointRadius, Brush brush)
        {
            DrawPointPoint = p;
            DrawPointRadius = pointRadius;
            DrawPointBrush = brush;
            bDrawPoint = true;
        }

        /// <summary>
        /// The centre is an offset from the image centre: centre (0, 0) with radius 50 on a
        /// 1280x1024 bitmap draws in the 100x100 box starting at (590, 462).
        /// </summary>
        protected void DrawCircleOnUI(Bitmap bitmap)
        {
            ui.BeginInvoke(
                new MethodInvoker(delegate ()
                {
                    if (bitmap == null)
                        return;

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.DrawEllipse(CirclePen, bitmap.Width / 2 + CircleCenter.X - CircleRadius, bitmap.Height / 2 + CircleCenter.Y - CircleRadius, CircleRadius * 2, CircleRadius * 2);
                        System.Diagnostics.Trace.WriteLine("DrawCircleOnUI: " + CircleCenter.X.ToString() + ", " + CircleCenter.Y.ToString() + ", " + CircleRadius.ToString());
                    }
                    ui.Display.Refresh();

                })
            );
        }

        public void AddCircleOnUI(PointF center, float radius, Pen pen, int timer = 0)
        {
            CircleCenter = center;
            CircleRadius = radius;
            CirclePen = pen;
            bDrawCircle = true;
        }

        /// <summary>
        /// Draws two concentric circles with the inner and outer radii around an offset from the
        /// image centre, both with RingPen.
        /// </summary>
        protected void DrawRingOnUI(Bitmap bitmap)
        {
            ui.BeginInvoke(
                new MethodInvoker(delegate ()
                {
                    if (bitmap == null)
                        return;

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.DrawEllipse(RingPen, bitmap.Width / 2 + RingCenter.X - RingInnerRadius, bitmap.Height / 2 + RingCenter.Y - RingInnerRadius, RingInnerRadius * 2, RingInnerRadius * 2);
                        g.DrawEllipse(RingPen, bitmap.Width / 2 + RingCenter.X - RingOuterRadius, bitmap.Height / 2 + RingCenter.Y - RingOuterRadius, RingOuterRadius * 2, RingOuterRadius * 2);
                        System.Diagnostics.Trace.WriteLine("DrawRingOnUI: " + RingCenter.X.ToString() + ", " + RingCenter.Y.ToString() + ", " + RingInnerRadius.ToString() + ", " + RingOuterRadius.ToString());
                    }
                    ui.Display.Refresh();
                })
            );
        }

        public void AddRingOnUI(PointF center, float innerRadius, float outerRadius, Pen pen, int timer = 0)
        {
            RingCenter = center;
            RingInnerRadius = innerRadius;
            RingOuterRadius = outerRadius;
            RingPen = pen;
            bDrawRing = true;
        }

        /// <summary>
        /// Unlike the point, circle and ring, the line end points are absolute bitmap coordinates,
        /// not offsets from the centre.
        /// </summary>
        protected void DrawLineOnUI(Bitmap bitmap)
        {
            ui.BeginInvoke(
                new MethodInvoker(delegate ()
                {
                    if (bitmap == null)
                        return;

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.DrawLine(LinePen, LinePoint1, LinePoint2);
                        System.Diagnostics.Trace.WriteLine("DrawLineOnUI: " + LinePoint1.X.ToString() + ", " + LinePoint1.Y.ToString() + ", " + LinePoint2.X.ToString() + ", " + LinePoint2.Y.ToString());
                    }
                    ui.Display.Refresh();

                })
            );
        }

        /// <summary>
        /// Draws with RectPen, which AddPolygonOnUI also sets, so a pending rectangle and polygon
        /// both use whichever pen was set last; an empty point list draws nothing.
        /// </summary>
        protected void DrawPolygonOnUI(Bitmap bitmap)
        {
            ui.BeginInvoke(
                new MethodInvoker(delegate ()
                {
                    if (bitmap == null)
                        return;

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        if (PolygonPoints.Count > 0)
                        {
                            g.DrawPolygon(RectPen, PolygonPoints.ToArray());
                        }
                        System.Diagnostics.Trace.WriteLine("DrawPolygonOnUI");
                    }
                    ui.Display.Refresh();
                })
            );
        }

        public void AddLineOnUI(PointF p1, PointF p2, Pen pen, int timer)
        {
            LinePoint1 = p1;
            LinePoint2 = p2;
            LinePen = pen;
            bDrawLine = true;
        }

        protected void DrawRectOnUI(Bitmap bitmap)
        {
            ui.BeginInvoke(
                new MethodInvoker(delegate ()
                {
                    if (bitmap == null)
                        return;

                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.DrawRectangle(RectPen, RectPoint1.X, RectPoint1.Y, RectPoint2.X - RectPoint1.X, RectPoint2.Y - RectPoint1.Y);
                        System.Diagnostics.Trace.WriteLine("DrawRectOnUI: " + RectPoint1.X.ToString() + ", " + RectPoint1.Y.ToString() + ", " + RectPoint2.X.ToString() + ", " + RectPoint2.Y.ToString());
                    }
                    ui.Display.Refresh();

                })
            );
        }

        /// <summary>
        /// Rows map to Y and columns to X: rowStart 100, rowEnd 200, colStart 50, colEnd 150 give
        /// corners (50, 100) and (150, 200) in absolute pixels.
        /// </summary>
        public void AddRectOnUI(float rowStart, float rowEnd, float colStart, float colEnd, Pen pen, int timer)
        {
            RectPoint1 = new PointF(colStart, rowStart);
            RectPoint2 = new PointF(colEnd, rowEnd);
            RectPen = pen;
            bDrawRect = true;
        }

        /// <summary>
        /// Centres a width x height rectangle in FOVSize with integer division: a 1280x1024 FOV
        /// with width 101 and height 51 gives left 590, right 691, top 487, bottom 538. FOVSize is
        /// empty until Connect sets it, so before that the rectangle is centred on (0, 0).
        /// </summary>
        public void AddRectOnUI(int width, int height, Pen pen, int timer)
        {
            int left = FOVSize.Width / 2 - (width / 2);
            int right = left + width;
            int top = FOVSize.Height / 2 - (height / 2);
            int bottom = top + height;
            RectPoint1 = new PointF(left, top);
            RectPoint2 = new PointF(right, bottom);
            RectPen = pen;
            bDrawRect = true;
        }

        public void AddPolygonOnUI(List<PointF> points, Pen pen, int timer)
        {
            // The list is kept by reference, so changes the caller makes to it before the next
            // frame change what is drawn.
            PolygonPoints = points;
            RectPen = pen;
            bDrawPolygon = true;
        }

        /// <summary>
        /// Replaces the pen with one of the configured colour only when a pen already exists, which
        /// Connect creates; before that it does nothing.
        /// </summary>
        public void UpdateCrossHairPen()
        {
            if (crossHairPen != null)
            {
                crossHairPen.Dispose();
                crossHairPen = new Pen(daltaNixConfig.CameraSettings.CrossHairColor);
            }
        }

        /// <summary>
        /// Fires the event through AsyncFire when there are subscribers, then for "ExposureTime"
        /// and "DigitalGain" copies the backing field, not the property, into Globals; any other
        /// name only fires the event. Subclass setters write that field before calling this.
        /// </summary>
        public void OnCameraPropertyChanged(string ev)
        {
            if (cameraPropertyChangedEvent != null)
                cameraPropertyChangedEvent.AsyncFire(ev);
            if(ev == "ExposureTime")
                Globals.CurrentExposureTime = exposureTime;
            else if (ev == "DigitalGain")
                Globals.CurrentDigitalGain = digitalGain;
        }
    }
}
