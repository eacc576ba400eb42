/*
 * Drives a GigE camera through PvDotNet on top of DaltaNixCameraBase. It turns streamed buffers
 * into the shared LastCapturedFrame bitmap and pushes copies of it to the camera UI. Setup must
 * run first: it chooses a device when no MAC is configured and creates the pipeline that Connect,
 * Disconnect and GetNextFrame use. Connect opens the device and stream, fixes format, size and
 * auto modes, queues buffers sized by PayloadSize, then starts the pipeline and acquisition. Start
 * launches a loop that calls GetNextFrame repeatedly, while CaptureFrame leaves live mode and
 * grabs one frame synchronously. Failed retrievals rebuild the connection through RetryConnection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

using PvDotNet;
using PvGUIDotNet;

namespace DaltaNix.Devices.Camera
{
    public class SenTechGigE : DaltaNixCameraBase
    {
        /// <summary>
        /// The device and stream are created once per camera object and reused across connect
        /// cycles; Connect only connects or opens them when they are not already so.
        /// </summary>
        private PvDevice mDevice = new PvDevice();
        private PvStream mStream = new PvStream();
		/// <summary>
		/// Created by Setup from mStream; Connect, Disconnect and the frame methods expect it to
		/// exist.
		/// </summary>
		private PvPipeline mPipeline;
        /// <summary>
        /// The current acquisition thread. AcquireFrameProc exits once this field no longer refers
        /// to its own thread, so assigning a new thread retires the older loop.
        /// </summary>
        private Thread mThread;

        public SenTechGigE() { }

        public override bool Setup()
        {
            // An empty MAC means no device has been chosen yet, so the finder dialog is shown; a
            // configured address skips the dialog.
            if (string.IsNullOrEmpty(daltaNixConfig.CameraSettings.MACAddress))
            {
                PvDeviceFinderForm pvDeviceFinderForm = new PvDeviceFinderForm();
                if (pvDeviceFinderForm.ShowDialog() == DialogResult.OK && pvDeviceFinderForm.Selected != null)
                {
                    // Any open session is ended before the addresses are overwritten with the
                    // newly selected device.
                    if (this.IsLive)
                    {
                        this.Stop();
                    }
                    if (this.IsConnected)
                    {
                        this.Disconnect();
                    }

                    daltaNixConfig.CameraSettings.MACAddress = pvDeviceFinderForm.Selected.MACAddress;
                    daltaNixConfig.CameraSettings.IPAddress = pvDeviceFinderForm.Selected.IPAddress;
                }
                else
                {
                    // Cancelling or selecting nothing leaves setup incomplete, and no pipeline is
                    // created.
                    daltaNixConfig.CameraSettings.MACAddress = "";
                    return false;
                }
            }

            // Each successful Setup creates a new pipeline on the same stream.
            mPipeline = new PvPipeline(mStream);
            this.isSetupComplete = true;
            return true;
        }

        #region ICamera interface

        public override bool Connect()
        {
            try
            {
                // The device is reached by MAC address and the stream by IP address, both taken
                // from the settings that Setup fills.
                if (!this.mDevice.IsConnected)
                {
                    this.mDevice.Connect(daltaNixConfig.CameraSettings.MACAddress);
                }

                if (!this.mStream.IsOpened)
                {
                    this.mStream.Open(daltaNixConfig.CameraSettings.IPAddress);
                }
                // Packet size and stream destination are set on every call, even when the device
                // and stream were already open.
                this.mDevice.NegotiatePacketSize();
                this.mDevice.SetStreamDestination(this.mStream.LocalIPAddress, this.mStream.LocalPort);

                this.isConnected = true;
                ui.Camera = this;

                // Only Mono12 and Mono8 are mapped; any other configured format leaves the
                // camera's PixelFormat unchanged.
                switch (daltaNixConfig.CameraSettings.PixelFormat)
                {
                    case CameraPixelFormat.Mono12:
                        this.mDevice.GenParameters.SetEnumValue("PixelFormat", "Mono12");
                        break;

                    case CameraPixelFormat.Mono8:
                        this.mDevice.GenParameters.SetEnumValue("PixelFormat", "Mono8");
                        break;
                }             

                // Fixed 640x482 region; PayloadSize reads these values back to size the buffers
                // and LastCapturedFrame.
                this.mDevice.GenParameters.SetIntegerValue("Width", 640);
                this.mDevice.GenParameters.SetIntegerValue("Height", 482);

                try
                {
                    this.mDevice.GenParameters.SetIntegerValue("OffsetX", 320);
                    this.mDevice.GenParameters.SetIntegerValue("OffsetY", 242);
                }
                catch { /* on SenTech cameras, this fails & it's OK, just means no offset adjustment */ }

                // Auto exposure and auto gain are turned off so that the DigitalGain and
                // ExposureTime properties control these values.
                this.mDevice.GenParameters.SetEnumValue("ExposureAuto", "Off");
                this.mDevice.GenParameters.SetEnumValue("GainAuto", "Off");

                // When nothing is cached, PayloadSize also rebuilds FOVSize, PixelSize and
                // LastCapturedFrame; Disconnect and Stop reset the cache so this happens again.
                UInt32 lSize = this.PayloadSize;

                // A size of zero leaves the pipeline's buffer size unchanged.
                if (lSize > 0)
                {
                    this.mPipeline.BufferSize = lSize;
                }

                UInt16 lBufferCount = 5;
                this.mPipeline.BufferCount = lBufferCount;
                // Uses the smaller of 5 and the stream's queue limit; with a limit of 3, only 3
                // buffers are allocated and queued.
                UInt32 lBufferCountMax = this.mStream.QueuedBufferMaximum < lBufferCount ? this.mStream.QueuedBufferMaximum : lBufferCount;
                PvBuffer[] lBuffers = new PvBuffer[lBufferCountMax];

                // Allocate the buffers and queue them.
                for (UInt32 i = 0; i < lBufferCountMax; i++)
                {
                    lBuffers[i] = new PvBuffer();
                    lBuffers[i].Alloc(lSize);
                }

                // Start streaming.
                for (UInt32 i = 0; i < lBufferCountMax; i++)
                {
                    this.mStream.QueueBuffer(lBuffers[i]);
                }

                // Free-running mode, so frames stream without external triggers.
                this.mDevice.GenParameters.SetEnumValue("TriggerMode", "Off");
            }
            catch (PvException ex) 
            {
                // Any SDK error tears down whatever was opened and returns false; only PvException
                // is caught here.
                this.Disconnect();
                Trace.WriteLine("Connect failed - " + ex.Message);
                return false;
            }

            // Connect event calls
            if (this.mDevice.IsConnected)
            {
                this.OnConnected();
            }

            // Start Stream
            if (this.mStream.IsOpened)
            {
                this.mPipeline.Start();
            }

            // This runs outside the try block, so an exception here reaches the caller instead of
            // triggering Disconnect.
            this.mDevice.GenParameters.ExecuteCommand("AcquisitionStart");

            ui.Display.Image = null;

            // Replaces the earlier pen so that a changed CrossHairColor takes effect and the old
            // GDI handle is released.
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
            // Clearing the cached payload size makes the next Connect read size and format from
            // the camera again.
            this.payLoadSize = 0;

            // When already disconnected, this returns at once without touching the device, stream
            // or events, so a second call does nothing.
            if (!this.isConnected)
            {
                return true;
            }

            // Teardown order: leave live mode, stop the pipeline, close the stream, stop
            // acquisition on the camera, then drop the device connection.
            if (this.IsLive)
            {
                this.Stop();
            }

            if (this.mPipeline.IsStarted)
            {
                this.mPipeline.Stop();
            }

            if (this.mStream.IsOpened)
            {
                this.StopStreaming();
                this.mStream.Close();
            }
            try
            {
                // Any error from AcquisitionStop is swallowed so that the teardown continues.
                this.mDevice.GenParameters.ExecuteCommand("AcquisitionStop");
            }
            catch { }

            if (this.mDevice.IsConnected)
            {
                this.mDevice.Disconnect();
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
            // When already live, no second thread is started.
            if (this.isLive)
            {
                return true;
            }

            ui.Display.Image = null;
            // The camera is passed inside an object array because AcquireFrameProc is static and
            // takes a single object parameter.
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

            // The loop exits on its next check of this flag, even when the thread is not aborted.
            this.mIsStopping = true;

            // RetryConnection sets dontAbortThread, so a Stop reached from the acquisition
            // thread's own GetNextFrame does not abort that thread. That old loop then sees the
            // replacement thread installed by Start and exits.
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
            // Leaving live mode first keeps the background loop from pulling buffers at the same
            // time; live mode is not resumed afterwards.
            if (this.IsLive)
            {
                this.Stop();
            }
            this.mIsPaused = true;
            // Limits the recursive retries in GetNextFrame to three extra attempts for this
            // capture.
            this.retryCount = 0;
            bool success = this.GetNextFrame(true);
            this.mIsPaused = false;

            if (!success)
            {
                return null;
            }
            else
            {
                // Returns the shared bitmap itself, not a copy, so later frames are copied into
                // the same object.
                return LastCapturedFrame;
            }
        }

        public override double DigitalGain
        {
            get
            {
                // While connected, the value is read live from the camera's DigitalGain integer,
                // or 0 if the camera lacks it; otherwise the last assigned value is returned.
                if (this.isConnected)
                {
                    PvGenInteger pvGenInteger = this.mDevice.GenParameters.GetInteger("DigitalGain");
 
                    if (pvGenInteger == null)
                    {
                        return 0;
                    }

                    return pvGenInteger.Value;
                }
                else
                {
                    return this.digitalGain;
                }
            }
            set
            {
                // The value is always cached but written to the camera only while connected; the
                // int cast truncates it, so 3.7 becomes 3.
                this.digitalGain = value;
                if (this.isConnected)
                {
                    Trace.WriteLine("Setting camera DigitalGain to " + value.ToString());
                    this.SetIntegerInternal("DigitalGain", (int)value);

                    base.OnCameraPropertyChanged("DigitalGain");
                }
            }
        }

        /// <summary>
        /// Maps to the camera's ExposureTimeRaw integer, with the same caching, truncation and
        /// connected-only change event as DigitalGain.
        /// </summary>
        public override double ExposureTime // in microseconds
        {
            get
            {
                if (this.isConnected)
                {
                    PvGenInteger pvGenInteger = this.mDevice.GenParameters.GetInteger("ExposureTimeRaw");

                    if (pvGenInteger == null)
                    {
                        return 0;
                    }

                    return pvGenInteger.Value;
                }
                else
                {
                    return this.exposureTime;
                }
            }
            set
            {
                this.exposureTime = value;
                if (this.isConnected)
                {
                    Trace.WriteLine("Setting ExposureTime time to " + value.ToString());
                    this.SetIntegerInternal("ExposureTimeRaw", (int)value);

                    base.OnCameraPropertyChanged("ExposureTime");
                }
            }
        }
        #endregion

        #region Private

        private static void AcquireFrameProc(object aParameters)
        {
            SenTechGigE camera = ((object[])aParameters)[0] as SenTechGigE;

            while (true)
            {                
                // Exits when stopping or when Start has installed a newer thread, so an older loop
                // retires after a reconnect.
                if (camera.mIsStopping || camera.mThread != Thread.CurrentThread)
                {
                    return;
                }
                // While paused, the loop spins without sleeping until mIsPaused is cleared.
                if (!camera.mIsPaused) 
                {   
                    // Each frame starts with a fresh retry budget.
                    camera.retryCount = 0;
                    camera.GetNextFrame();
                    Thread.Sleep(10);
                }
            }
        }

        private void ClearPipeline()
        {
            // Flushes stale frames so a single capture gets a new image: the pipeline is reset and
            // stopped, queued output buffers are retrieved and released, and then the pipeline is
            // restarted.
            this.mPipeline.Reset();
            this.mPipeline.Stop();
 
            PvBuffer pvBuffer = null;
            for (int i = 0; i <= this.mPipeline.OutputQueueSize; i++)
            {
                this.mPipeline.RetrieveNextBuffer(ref pvBuffer);
 
                if (pvBuffer != null)
                {
                    this.mPipeline.ReleaseBuffer(pvBuffer);
                }
            }
 
            this.mPipeline.Start();
        }

        private void RetryConnection(bool singleFrame)
        {
            // dontAbortThread stays set for the whole cycle so that the Stop inside Disconnect
            // does not abort the calling thread; live mode resumes only for streaming callers.
            this.dontAbortThread = true;
            this.Disconnect();
            this.Connect();
            if (!singleFrame)
            {
                this.Start();
            }
            this.dontAbortThread = false;
        }

        private bool GetNextFrame(bool singleFrame = false)
        {
            bool bResult = false;
            PvBuffer buffer = null;

            if (singleFrame)
            {
                // Single captures flush old buffers first.
                this.ClearPipeline();
            }

            PvResult lResult = this.mPipeline.RetrieveNextBuffer(ref buffer, 500); // half a second timeout
            // A retrieval failure and a failed buffer operation both fall through to the recovery
            // code below.
            if (lResult.IsOK)
            {
                PvResult lOperationResult = buffer.OperationResult;
                if (lOperationResult.IsOK)
                {
                    try
                    {
                        PvImage pvImage = buffer.Image;

                        // Holding the lock keeps the copy, the flips and the UI clone together
                        // against other code that locks this bitmap.
                        lock (this.LastCapturedFrame)
                        {
                            pvImage.CopyToBitmap(this.LastCapturedFrame);
                            try
                            {
                                // With both flags set, the two steps combine: Rotate180FlipX is a
                                // vertical flip, and adding RotateNoneFlipX gives a 180-degree
                                // rotation.
                                if (this.FlipVertical)
                                {
                                    this.LastCapturedFrame.RotateFlip(RotateFlipType.Rotate180FlipX);
                                }
                                if (this.FlipHorizontal)
                                {
                                    this.LastCapturedFrame.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                }
                            }
                            catch
                            {
                                return false;
                            }

                            if (ui.Created && !ui.IsDisposed)
                            {
                                // The UI receives a clone, so its bitmap is separate from the one
                                // that later frames overwrite.
                                this.UpdateImageOnUI((Bitmap)this.LastCapturedFrame.Clone());
                            }
                        }
                        // Hands the buffer back to the pipeline for reuse.
                        this.mPipeline.ReleaseBuffer(buffer);
                        bResult = true;
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Something went wrong here!! - " + ex.Message);
                    }
                    return bResult;
                }
            }

            // Reaching this point means no usable buffer arrived, so FPS shows zero and the
            // connection is rebuilt.
            ui.FPS = 0;
            Trace.WriteLine("lResult -" + lResult.CodeString);
            this.RetryConnection(singleFrame);
            // Streaming callers give up after one reconnect and let the loop try again. Single
            // captures retry: a retryCount of 0, 1 or 2 allows another attempt, and 3 ends with
            // false.
            if (!singleFrame)
            {
                return false;
            }

            if (this.retryCount++ < 3)
            {
                Trace.WriteLine("GetNextFrame - Retrying...");
                bResult = this.GetNextFrame(singleFrame);
            }
            else
            {
                Trace.WriteLine("GetNextFrame exceeded Retries...");
                return false;
            }
            return bResult;
        }

        private void StopStreaming()
        {
            // Stops the pipeline only if it has been started.
            if (this.mPipeline.IsStarted)
            {
                this.mPipeline.Stop();
            }
        }

        /// <summary>
        /// Overlays the image with cross hairs
        /// </summary>
        /// <param name="image"></param>
        private void DrawCrossHair(Image image)
        {
            using (Graphics g = Graphics.FromImage(image))
            {
                int width = image.Width;
                int height = image.Height;

                if (crossHairPen != null)
                {
                    if (this.PixelSize.Width > 0 && this.PixelSize.Height > 0)
                    {
                        g.DrawLine(crossHairPen, 0, height / 2 + (yOffset / this.PixelSize.Height), width, height / 2 + (yOffset / this.PixelSize.Height));
                        g.DrawLine(crossHairPen, width / 2 + (xOffset / this.PixelSize.Width), 0, width / 2 + (xOffset / this.PixelSize.Width), height);
                    }
                    else
                    {
                        g.DrawLine(crossHairPen, 0, height / 2, width, height / 2);
                        g.DrawLine(crossHairPen, width / 2, 0, width / 2, height);
                    }
                }
            }
        }

        #region Sentech Features

        private void SetIntegerInternal(string parameter, int value)
        {
            try
            {
                // On failure, the connection is rebuilt in streaming mode and the write is tried
                // once more; a second failure propagates to the caller.
                this.mDevice.GenParameters.SetIntegerValue(parameter, (long)value);
            }
            catch
            {
                Trace.WriteLine("SetIntegerValue failed... " + parameter + ", " + value.ToString());
                this.RetryConnection(false);
                this.mDevice.GenParameters.SetIntegerValue(parameter, (long)value);
            }
        }

        uint PayloadSize
        {
            get
            {
                // The first positive result is cached and returned until Stop or Disconnect clears
                // it.
                if (this.payLoadSize > 0)
                {
                    return this.payLoadSize;
                }

                PvGenInteger pvGenInteger = this.mDevice.GenParameters.GetInteger("PayloadSize");
                PvGenInteger pvGenInteger2 = this.mDevice.GenParameters.GetInteger("Width");
                PvGenInteger pvGenInteger3 = this.mDevice.GenParameters.GetInteger("Height");
                PvGenEnum pvGenEnum = this.mDevice.GenParameters.GetEnum("PixelFormat");

                long num1 = 0L;
                if (pvGenInteger != null)
                {
                    num1 = pvGenInteger.Value;
                }
                long num2 = 0L;
                if (pvGenInteger2 != null && pvGenInteger3 != null && pvGenEnum != null)
                {
                    long Width = pvGenInteger2.Value;
                    long Height = pvGenInteger3.Value;
                    long pixelBitCount = (long)PvImage.GetPixelBitCount((PvPixelType)(int)pvGenEnum.ValueInt);
                    // For example, 640x482 at 12 bits gives 640*482*12/8 = 462720 bytes.
                    num2 = Width * Height * pixelBitCount / 8L;
                }

                // On every uncached read, FOVSize, PixelSize and a new blank LastCapturedFrame are
                // derived from the current width and height.
                FOVSize = new Size((int)pvGenInteger2.Value, (int)pvGenInteger3.Value);
                float pixelWidth = daltaNixConfig.CameraSettings.CameraFOVWidth / this.FOVSize.Width;
                float pixelHeight = daltaNixConfig.CameraSettings.CameraFOVHeight / this.FOVSize.Height;
                this.PixelSize = new SizeF(pixelWidth, pixelHeight);
                LastCapturedFrame = new Bitmap(FOVSize.Width, FOVSize.Height);

                // Takes the larger of the reported size and the computed size, then rounds up to a
                // multiple of 32, so 100 becomes 128; 462720 is already a multiple of 32.
                long num3 = Math.Max(num1, num2);
                // Zero, or a value too large for a uint, returns 0 and leaves the cache empty.
                if (num3 > 0 && num3 < 4294967295L)
                {
                    if (num3 % 32L != 0L)
                    {
                        num3 = (num3 / 32L + 1L) * 32L;
                    }
                    this.payLoadSize = (uint)num3;
                    return (uint)num3;
                }
                return 0;
            }
        }
        #endregion

        #endregion
    }
}
