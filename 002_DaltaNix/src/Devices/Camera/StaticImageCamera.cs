/*
 * Presents a still image file as a camera on top of DaltaNixCameraBase, keeping the file path in
 * the MACAddress setting. Setup asks for a file when no path is stored; otherwise it loads the
 * file into LastCapturedFrame and derives FOVSize and PixelSize from its dimensions. Connect and
 * Disconnect only manage flags, the cross-hair pen and UI state. Start launches a background loop
 * that rereads the file through GetNextFrame, sleeping 10 ms after each read, until Stop sets
 * mIsStopping. CaptureFrame leaves live mode and performs one reread synchronously.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using DaltaNix.Helpers;

namespace DaltaNix.Devices.Camera
{
    public class StaticImageCamera : DaltaNixCameraBase
    {
        private Thread mThread;

        public StaticImageCamera() { }

        public override bool Setup()
        {
            // An empty path opens a file dialog. Choosing a file stores its path but still returns
            // false, so the image is loaded on the next Setup call.
            if (string.IsNullOrEmpty(daltaNixConfig.CameraSettings.MACAddress))
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = HelperMethods.GetImageFilter();
                openFileDialog.Multiselect = false;
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    daltaNixConfig.CameraSettings.MACAddress = openFileDialog.FileName;
                    return false;
                }
                else
                {
                    // Cancelling ends any live or connected state and leaves setup incomplete.
                    if (this.IsLive)
                    {
                        this.Stop();
                    }
                    if (this.IsConnected)
                    {
                        this.Disconnect();
                    }
                    return false;
                }
            }

            // Load the image from the file
            LastCapturedFrame = new Bitmap(daltaNixConfig.CameraSettings.MACAddress);
            // FOVSize is the image's pixel size, and PixelSize divides the configured field size
            // by it.
            FOVSize = new Size(LastCapturedFrame.Width, LastCapturedFrame.Height);
            float pixelWidth = daltaNixConfig.CameraSettings.CameraFOVWidth / this.FOVSize.Width;
            float pixelHeight = daltaNixConfig.CameraSettings.CameraFOVHeight / this.FOVSize.Height;
            this.PixelSize = new SizeF(pixelWidth, pixelHeight);

            this.isSetupComplete = true;
            return true;
        }

        #region ICamera interface

        public override bool Connect()
        {
            // There is no device to open, so connecting always succeeds and only prepares the UI
            // and the cross-hair pen.
            this.isConnected = true;
            ui.Camera = this;

            ui.Display.Image = null;

            if (this.crossHairPen != null)
            {
                this.crossHairPen.Dispose();
            }
            crossHairPen = new Pen(daltaNixConfig.CameraSettings.CrossHairColor);

            Trace.WriteLine("Camera Connected");
            return true;
        }

        public override bool Disconnect()
        {
            // When already disconnected, this returns at once, so a second call does nothing.
            if (!this.isConnected)
            {
                return true;
            }

            if (this.IsLive)
            {
                this.Stop();
            }

            ui.Display.Image = null;
            ui.HideCameraControls();

            this.isLive = false;
            ui.Live = this.isLive;

            this.isConnected = false;

            if (this.crossHairPen != null)
            {
                this.crossHairPen.Dispose();
            }

            this.OnDisconnected();
            Trace.WriteLine("Camera Disconnected");
            return true;
        }

        public override bool Start()
        {
            // When already live, no second loop is started.
            if (this.isLive)
            {
                return true;
            }

            ui.Display.Image = null;
            this.mThread = new Thread(AcquireFrameProc);
            object[] parameters = { this };

            // Both flags are reset before the thread starts so the new loop neither exits nor
            // idles at once.
            this.mIsStopping = false;
            this.mIsPaused = false;

            this.mThread.Start(parameters);
            this.isLive = true;
            this.OnLive();
            ui.Live = this.isLive;
            Trace.WriteLine("Camera Started");
            return true;
        }

        public override bool Stop()
        {
            this.payLoadSize = 0;

            // The loop exits on its next check of this flag; the thread is also aborted unless
            // dontAbortThread is set.
            this.mIsStopping = true;

            if (!this.dontAbortThread)
            {
                this.mThread.Abort();
                this.mThread = null;
            }

            this.isLive = false;
            this.OnNotLive();
            ui.Live = this.isLive;
            ui.FPS = 0f;
            Trace.WriteLine("Camera Stopped");
            return true;
        }

        public override Bitmap CaptureFrame(bool updateScreen)
        {
            if (this.IsLive)
            {
                this.Stop();
            }
            // Pausing keeps a running loop from reading alongside this synchronous read.
            this.mIsPaused = true;
            this.retryCount = 0;
            // singleFrame is passed, but GetNextFrame in this class reads the file the same way
            // either way.
            bool success = this.GetNextFrame(true);
            this.mIsPaused = false;

            if (!success)
            {
                return null;
            }
            else
            {
                return LastCapturedFrame;
            }
        }

        /// <summary>
        /// Gain and exposure are only stored and returned; they never change the image and raise no
        /// change event.
        /// </summary>
        public override double DigitalGain
        {
            get
            {
                return this.digitalGain;
            }
            set
            {
                this.digitalGain = value;
            }
        }

        public override double ExposureTime
        {
            get
            {
                return this.exposureTime;
            }
            set
            {
                this.exposureTime = value;
            }
        }
        #endregion

        #region Private

        private static void AcquireFrameProc(object aParameters)
        {
            StaticImageCamera camera = ((object[])aParameters)[0] as StaticImageCamera;

            while (true)
            {                
                // Unlike the streaming camera's loop, this one exits only on mIsStopping, not when
                // mThread is replaced.
                if (camera.mIsStopping)
                {
                    return;
                }
                // While paused, the loop spins without sleeping until mIsPaused is cleared.
                if (!camera.mIsPaused) 
                {   
                    camera.retryCount = 0;
                    camera.GetNextFrame();
                    Thread.Sleep(10);
                }
            }
        }

        private bool GetNextFrame(bool singleFrame = false)
        {
            bool bResult = false;

            try
            {
                lock (this.LastCapturedFrame)
                {
                    // The file is reopened on every call, so changes on disk appear in the next
                    // frame; disposing the bitmap releases the file.
                    using (Bitmap fileFrame = new Bitmap(daltaNixConfig.CameraSettings.MACAddress))
                    {
                        // Drawing into a new 24bpp bitmap gives one pixel format whatever the
                        // file's format is.
                        Bitmap renderFrame = new Bitmap(fileFrame.Width, fileFrame.Height, PixelFormat.Format24bppRgb);
                        using (Graphics graphics = Graphics.FromImage(renderFrame))
                        {
                            graphics.DrawImage(fileFrame, new Rectangle(0, 0, renderFrame.Width, renderFrame.Height));
                        }
                        // LastCapturedFrame is replaced by a new bitmap on each call instead of
                        // being overwritten in place.
                        this.LastCapturedFrame = renderFrame;
                    }

                    if (ui.Created && !ui.IsDisposed)
                    {
                        // The UI receives a clone, separate from the bitmap that the next read
                        // replaces.
                        this.UpdateImageOnUI((Bitmap)this.LastCapturedFrame.Clone());
                    }
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                // Any load or draw error, such as a missing file, is logged, and the method
                // returns false.
                Trace.WriteLine("Something went wrong here!! - " + ex.Message);
            }
            
            return bResult;
        }

        #endregion
    }
}
