/*
 * Stands in for a camera by implementing ICamera and IDevice without any hardware. Connect,
 * Disconnect, Start and Stop only set flags and raise the matching events. Start and Stop also
 * point the BelriTroControl returned by GetUI at a video page or a blank page. Property getters
 * return fixed values and their setters discard input, so callers that tune flip, gain, exposure
 * or offsets see no change. CaptureFrame returns null and every overlay or image-update method
 * does nothing, so a consumer that needs pixel data gets none from this class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Base;
using DaltaNix.Helpers;

namespace DaltaNix.Devices.Camera
{
	/// <summary>
	/// Demo camera that plays a video in an embedded browser instead of showing a live camera image.
	/// </summary>
	public class BelriTro : ICamera, IDevice
    {
        /// <summary>
        /// Set by Connect and Start, cleared by Disconnect, and reported through IsConnected.
        /// </summary>
        private bool isConnected = false;
        /// <summary>
        /// Set only by Start and cleared only by Stop; Disconnect leaves it as it is.
        /// </summary>
        private bool isLive = false;
        /// <summary>
        /// A single control is created with the camera; GetUI hands out this same object every
        /// time, and Start and Stop navigate it.
        /// </summary>
        private BelriTroControl ui = new BelriTroControl();

        /// <summary>
        /// Backing field for CameraPropertyChangedEvent; the add and remove accessors below only
        /// attach and detach handlers on it.
        /// </summary>
        event GenericDelegate<string> propertyChangedEvent;
		public event GenericDelegate<string> CameraPropertyChangedEvent
        {
            add
            {
                this.propertyChangedEvent += value;
            }
            remove
            {
                this.propertyChangedEvent -= value;
            }
        }

        public bool IsConnected { get { return this.isConnected; } }

        public bool IsLive { get { return this.isLive; } }

        /// <summary>
        /// Always true because Setup has nothing to prepare.
        /// </summary>
        public bool IsSetupComplete { get { return true; } }

        /// <summary>
        /// The getter is fixed at true and assignments are ignored; FlipHorizontal follows the same
        /// pattern.
        /// </summary>
        public bool FlipVertical { get { return true; } set { } }

        public bool FlipHorizontal { get { return true; } set { } }

        /// <summary>
        /// Gain, exposure and both offsets read as zero whatever value is assigned.
        /// </summary>
        public double DigitalGain { get { return 0; } set { } }

        public double ExposureTime { get { return 0; } set { } }

        public float XOffset { get { return 0; } set { } }

        public float YOffset { get { return 0; } set { } }

        /// <summary>
        /// Write-only, and any value assigned is discarded.
        /// </summary>
        public DaltaNixConfig DaltaNixConfig { set { } }

        /// <summary>
        /// Plain auto-properties that nothing in this class assigns, so they hold whatever a caller
        /// set or empty sizes.
        /// </summary>
        public Size FOVSize { get; set; }

        public SizeF PixelSize { get; set; }

        /// <summary>
        /// Backing field for MACAddress; the value is stored and returned unchanged, with no
        /// validation.
        /// </summary>
        string MacAddress;

		public string MACAddress
        {
            get
            {
                return MacAddress;
            }
            set
            {
                MacAddress = value;
            }
    	}

        public UserControl GetUI()
        {
            return this.ui;
        }

        #region Events

        // To connected with the Camera
        public event EventHandler Connected;
        /// <summary>
        /// Raises Connected with null event args only when at least one handler is attached; the
        /// other three On methods below use the same check.
        /// </summary>
        protected virtual void OnConnected()
        {
            if (this.Connected != null)
            {
                this.Connected(this, null);
            }
        }

        // To disconnect with the Camera
        public event EventHandler Disconnected;
        protected virtual void OnDisconnected()
        {
            if (this.Disconnected != null)
            {
                this.Disconnected(this, null);
            }
        }

        // When Camera is in Live mode
        public event EventHandler Live;
        protected virtual void OnLive()
        {
            if (this.Live != null)
            {
                this.Live(this, null);
            }
        }

        // When camera is in Static mode
        public event EventHandler NotLive;
        protected virtual void OnNotLive()
        {
            if (this.NotLive != null)
            {
                this.NotLive(this, null);
            }
        }

        #endregion

        /// <summary>
        /// This is an explicit interface implementation, reachable only through an ICamera
        /// reference. It marks the camera connected, raises Connected and cannot fail.
        /// </summary>
        bool ICamera.Connect()
        {
            this.isConnected = true;
            this.OnConnected();
            return true;
        }

        /// <summary>
        /// Clears only the connected flag; isLive and the browser content stay as they are.
        /// </summary>
        bool ICamera.Disconnect()
        {
            this.isConnected = false;
            this.OnDisconnected();
            return true;
        }

        bool ICamera.Setup()
        {
            return true;
        }

        /// <summary>
        /// Also sets isConnected, so Start works without a prior Connect; OnLive fires before
        /// navigation is requested.
        /// </summary>
        bool ICamera.Start()
        {
            this.isConnected = true;
            this.isLive = true;
            this.OnLive();
            // Playback happens in the browser inside BelriTroControl; no frames pass through
            // this class.
            ui.Navigate("http://www.youtube.com/embed/wbzIlL8Uqws?autoplay=1");
            return true;
        }

        /// <summary>
        /// There is no acquisition thread, so both thread methods report success without doing
        /// anything.
        /// </summary>
        bool ICamera.StartAcquireThread()
        {
            return true;
        }

        bool ICamera.StopAcquireThread()
        {
            return true;
        }

        /// <summary>
        /// Loads a blank page to end playback, then clears isLive and raises NotLive; isConnected
        /// stays set.
        /// </summary>
        bool ICamera.Stop()
        {
            ui.Navigate("http://www.blank-page.example/black.htm");
            this.isLive = false;
            this.OnNotLive();
            return true;
        }

        /// <summary>
        /// Returns null whatever updateScreen is, since this class holds no frame data.
        /// </summary>
        public Bitmap CaptureFrame(bool updateScreen)
        {
            return null;
        }

        public void TriggerCapture()
        {
        }

        public void SetTriggerMode(bool mode)
        {

        }

        /// <summary>
        /// This method and the overlay and image methods after it accept their arguments and draw
        /// nothing.
        /// </summary>
        public void AddPointOnUI(PointF p, int pointRadius, Brush brush)
        {
        }

        public void AddCircleOnUI(PointF center, float radius, Pen pen, int timer)
        {
        }

        public void AddRingOnUI(PointF center, float innerRadius, float outerRadius, Pen pen, int timer)
        {
        }


        public void AddLineOnUI(PointF p1, PointF p2, Pen pen, int timer)
        {
        }

        public void AddRectOnUI(int width, int height, Pen pen, int timer)
        {
        }

        public void AddRectOnUI(float rowStart, float rowEnd, float colStart, float colEnd, Pen pen, int timer)
        {
        }

        public void AddPolygonOnUI(List<PointF> points, Pen pen, int timer)
        {
        }

        public void UpdateCrossHairPen()
        {
        }

        public void UpdateImage(Bitmap bitmap)
        {
        }
    }
}
