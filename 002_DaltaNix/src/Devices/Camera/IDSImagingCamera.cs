/*
 * Drives a uEye camera through uEye.Camera on top of the base class's display pipeline. Setup asks
 * the operator to pick a device when none is stored, Connect opens it by device ID, sizes the
 * field of view and sets software triggering, and Start launches a background thread that loops on
 * GetNextFrame. GetNextFrame forces a trigger, waits for the frame, copies it into
 * LastCapturedFrame, applies the flips and passes a clone to UpdateImageOnUI. The expected order
 * is DaltaNixConfig assignment, Setup, Connect, then Start; Stop ends the thread through
 * mIsStopping and, unless dontAbortThread is set, Thread.Abort.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using PvDotNet;

namespace DaltaNix.Devices.Camera
{
    public class IDSImagingCamera : DaltaNixCameraBase
    {
        uEye.Camera m_Camera;
        uEye.Defines.Status statusRet = 0;
        Thread mThread;

        public IDSImagingCamera()
        {
        }

        public override bool Setup()
        {
            // A device is chosen only when the stored MACAddress is empty; the picked DeviceID
            // goes into MACAddress and CameraID into IPAddress, and a live or connected camera is
            // stopped and disconnected so the next Connect opens the new device. Cancelling leaves
            // the ID empty, yet setup is still marked complete.
            if (string.IsNullOrEmpty(daltaNixConfig.CameraSettings.MACAddress))
            {
                IDSImagingCameraSelector cs = new IDSImagingCameraSelector();
                OperatorInputDialog dialog = new OperatorInputDialog();
                dialog.ShowDontAskAgain = false;
                dialog.Buttons = MessageBoxButtons.OKCancel;
                dialog.MessageIcon = MessageBoxIcon.Question;
                dialog.Control = cs;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    daltaNixConfig.CameraSettings.MACAddress = cs.DeviceID.ToString();
                    daltaNixConfig.CameraSettings.IPAddress = cs.CameraID.ToString();

                    if(IsLive)
                        Stop();

                    if(IsConnected)
                        Disconnect();
                }
            }

            isSetupComplete = true;
            return true;
        }

        public override bool Connect()
        {
            bool ret = false;

            try
            {
                if (m_Camera != null && m_Camera.IsOpened)
                {
                    m_Camera.Exit();
                    m_Camera = null;
                }

                m_Camera = new uEye.Camera();
                // MACAddress must parse as a decimal integer. It is OR-ed with UseDeviceID so that
                // Init treats the number as a device ID. A value that does not parse makes
                // Connect return false.
                int deviceId;
                if (!int.TryParse(daltaNixConfig.CameraSettings.MACAddress, out deviceId))
                {
                    Trace.WriteLine("Initializing the camera failed");
                    // The early returns skip OnConnected and the crosshair pen creation below.
                    return ret;
                }
                statusRet = m_Camera.Init(deviceId | (int)uEye.Defines.DeviceEnumeration.UseDeviceID);
                if (statusRet != uEye.Defines.Status.Success)
                {
                    Trace.WriteLine("Initializing the camera failed");
                    return ret;
                }        
                    
                m_Camera.Memory.Allocate();
               
                if (m_Camera.IsOpened)
                {
                    // Get the maximum image size.
                    uEye.Types.SensorInfo sensorInfo;
                    m_Camera.Information.GetSensorInfo(out sensorInfo);
                    int iMaxWidth = sensorInfo.MaxSize.Width;
                    int iMaxHeight = sensorInfo.MaxSize.Height;
                    FOVSize = new Size(iMaxWidth, iMaxHeight);

                    // Pixel size is the configured physical field of view divided by the sensor's
                    // pixel count on each axis; the base class's crosshair offset and transform
                    // steps run only when both results are positive.
                    float PixelWidth = daltaNixConfig.CameraSettings.CameraFOVWidth / FOVSize.Width;
                    float PixelHeight = daltaNixConfig.CameraSettings.CameraFOVHeight / FOVSize.Height;
                    PixelSize = new SizeF(PixelWidth, PixelHeight);

                    LastCapturedFrame = new Bitmap(FOVSize.Width, FOVSize.Height);

                    isConnected = true;
                    ui.Camera = this;

                    m_Camera.AutoFeatures.Software.Shutter.SetEnable(uEye.Defines.ActivateMode.Disable);
                    m_Camera.AutoFeatures.Software.Gain.SetEnable(false);

                    System.Int32 gain;
                    m_Camera.Gain.Hardware.Scaled.GetMaster(out gain);
                    ui.GainMin = 0;
                    ui.GainMax = 100;
                    ui.Gain = gain;

                    uEye.Types.Range<double> exposure;
                    m_Camera.Timing.Exposure.GetRange(out exposure);
                    double curexpo;
                    statusRet = m_Camera.Timing.Exposure.Get(out curexpo);
                    // The UI shows exposure as a count of exposure.Increment steps above
                    // exposure.Minimum. Convert.ToInt32 rounds halves to even, and the added
                    // 0.0005 makes a half step round up. With minimum 0.01, maximum 10.01 and
                    // increment 0.01, imax is 1000 and a current exposure of 5.01 gives iinc 500.
                    int iinc = Convert.ToInt32(((curexpo - exposure.Minimum) / exposure.Increment) + 0.0005);
                    int imax = Convert.ToInt32(((exposure.Maximum - exposure.Minimum) / exposure.Increment) + 0.0005);
                    // A configured ExposureTime above imax is lowered to imax.
                    if (daltaNixConfig.CameraSettings.ExposureTime > imax)
                        daltaNixConfig.CameraSettings.ExposureTime = imax;
                    ui.ExposureTimeMin = 0;
                    ui.ExposureTimeMax = imax;
                    ui.ExposureTime = iinc;

                    // In software trigger mode a frame is taken only when GetNextFrame calls
                    // Trigger.Force.
                    m_Camera.Trigger.Set(uEye.Defines.TriggerMode.Software);

                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (PvException e)
            {
                Disconnect();
                Trace.WriteLine("Connect failed - " + e.Message);
                ret = false;
            }

            if(m_Camera.IsOpened)
                OnConnected();

            ui.Display.Image = null;

            if (crossHairPen != null)
                crossHairPen.Dispose();
            crossHairPen = new Pen(daltaNixConfig.CameraSettings.CrossHairColor);
            Trace.WriteLine("Camera Connected");

            return ret;
        }

        /// <summary>
        /// Does nothing when not connected. Stops acquisition first, then closes the camera, clears
        /// the display and hides the controls; the crosshair pen disposed here is recreated by the
        /// next Connect.
        /// </summary>
        public override bool Disconnect()
        {
            if (!isConnected)
                return true;

            if (IsLive)
                Stop();

            m_Camera.Exit();
            m_Camera = null;

            ui.Display.Image = null;
            ui.HideCameraControls();

            isLive = false;
            ui.Live = isLive;
            isConnected = false;

            if (crossHairPen != null)
                crossHairPen.Dispose();

            OnDisconnected();
            Trace.WriteLine("Camera Disconnected");

            return true;
        }

        public override bool Start()
        {
            if (isLive)
                return true;

            ui.Display.Image = null;

            // The camera is handed to the static thread procedure inside an object array, and the
            // flags are reset before the thread starts so its first check does not exit at once.
            mThread = new Thread(new ParameterizedThreadStart(AcquireFrameProc));
            object[] parameters = { this };
            mIsStopping = false;
            mIsPaused = false;
            isLive = true;

            statusRet = m_Camera.Acquisition.Capture();
            statusRet = m_Camera.Acquisition.Stop();
            mThread.Start(parameters);

            OnLive();

            ui.Live = isLive;
            Trace.WriteLine("Camera Started");
            
            return true;
        }

        public override bool Stop()
        {
            payLoadSize = 0;
            // mIsStopping ends the acquisition loop at its next check; with dontAbortThread set
            // the thread is not aborted and mThread keeps its reference, so the loop has to exit
            // on its own.
            mIsStopping = true;

            m_Camera.Acquisition.Stop();
           
            if (!dontAbortThread)
            {
                mThread.Abort();
                mThread = null;
            }
            
            isLive = false;

            OnNotLive();

            ui.Live = isLive;
            ui.FPS = 0;

            Trace.WriteLine("Camera Stopped");
            return true;
        }

        /// <summary>
        /// Takes one frame synchronously on the calling thread. Stop runs first when live, so live
        /// view ends and this method does not restart it; call Start again for live view. Returns
        /// null when the freeze fails, otherwise the shared LastCapturedFrame that the next capture
        /// replaces.
        /// </summary>
        public override Bitmap CaptureFrame(bool updateScreen)
        {
            if (IsLive)
                Stop();

            // Stop the regular capture if active
            mIsPaused = true;

            retryCount = 0;

            bool ret = GetNextFrame(true);

            //Resume regular capture if it was active
            mIsPaused = false;

            if (!ret)
                return null;

            return LastCapturedFrame;
        }

        /// <summary>
        /// While connected, the getter reads the hardware master gain and the setter writes it
        /// truncated to int, so 42.9 becomes 42; while disconnected, the value is only kept in
        /// digitalGain and no change is reported.
        /// </summary>
        public override double DigitalGain
        {
            get
            {
                if (isConnected)
                {
                    int curVal;
                    m_Camera.Gain.Hardware.Scaled.GetMaster(out curVal);
                    return curVal;
                }
                return digitalGain;
            }
            set
            {
                digitalGain = value;
                if (isConnected)
                {
                    System.Diagnostics.Trace.WriteLine("Setting camera DigitalGain to " + value.ToString());

                    m_Camera.Gain.Hardware.Scaled.SetMaster((int)value);
                    OnCameraPropertyChanged("DigitalGain");
                }
            }
        }

        /// <summary>
        /// While connected, the getter returns the hardware exposure cut to a whole number, so 12.7
        /// reads as 12, while the setter passes the full double; while disconnected, only
        /// exposureTime is kept and nothing is reported.
        /// </summary>
        public override double ExposureTime
        {
            get
            {
                if (isConnected)
                {
                    double curVal;
                    m_Camera.Timing.Exposure.Get(out curVal);
                    return (int)curVal;
                }
                return exposureTime;
            }
            set
            {
                exposureTime = value;
                if (isConnected)
                {
                    System.Diagnostics.Trace.WriteLine("Setting ExposureTime time to " + value.ToString());
                    m_Camera.Timing.Exposure.Set(value);
                    OnCameraPropertyChanged("ExposureTime");
                }
            }
        }

        /// <summary>
        /// Runs on the acquisition thread: each pass checks mIsStopping, then, unless paused, grabs
        /// one frame and sleeps 10 ms; while paused it loops again at once without sleeping.
        /// </summary>
        private static void AcquireFrameProc(Object aParameters)
        {
            IDSImagingCamera lCameraObj = (IDSImagingCamera)((object[])aParameters)[0];

            while (true)
            {
                if (lCameraObj.mIsStopping)
                    return;

                if (!lCameraObj.mIsPaused)
                {
                    lCameraObj.retryCount = 0;
                    lCameraObj.GetNextFrame();
                    Thread.Sleep(10);
                }
            }
        }

        private void ClearPipeline()
        {
        }

        /// <summary>
        /// Reconnects with dontAbortThread set, so the Stop inside Disconnect leaves the thread
        /// running instead of aborting it; streaming restarts only when singleFrame is false.
        /// </summary>
        private void RetryConnection(bool singleFrame)
        {
            dontAbortThread = true;
            Disconnect();
            Connect();
            if (!singleFrame)
                Start();
            dontAbortThread = false;
        }

        /// <summary>
        /// Copies rows blocks of columns bytes; since both strides equal columns, the result is the
        /// first rows*columns bytes of the input, and a shorter input makes BlockCopy throw.
        /// </summary>
        private static byte[] PadLines(byte[] bytes, int rows, int columns)
        {
            int currentStride = columns;
            int newStride = columns;
            byte[] newBytes = new byte[newStride * rows];
            for (int i = 0; i < rows; ++i)
                Buffer.BlockCopy(bytes, currentStride * i, newBytes, newStride * i, currentStride);
            return newBytes;
        }

        /// <summary>
        /// Frees every image memory the camera lists, retrying each one every millisecond while it
        /// reports SEQ_BUFFER_IS_LOCKED. Returns the GetList status when that fails or the list is
        /// empty, otherwise the status of the last Free.
        /// </summary>
        uEye.Defines.Status FreeImageMems()
        {
            int[] pid;
            uEye.Defines.Status ret = m_Camera.Memory.GetList(out pid);

            if (ret == uEye.Defines.Status.Success)
            {
                for (int i = 0; i < pid.Length; ++i)
                {
                    do
                    {
                        ret = m_Camera.Memory.Free(pid[i]);
                        // buffer is currently in use
                        if (ret == uEye.Defines.Status.SEQ_BUFFER_IS_LOCKED)
                            Thread.Sleep(1);
                    } while (ret == uEye.Defines.Status.SEQ_BUFFER_IS_LOCKED);
                }
            }

            return ret;
        }

        private bool GetNextFrame(bool singleFrame = false)
        {
            bool ret = false;

            if (singleFrame)
                ClearPipeline();

            // Force starts one exposure under software triggering and Freeze captures it;
            // IsFinished is then polled in a tight loop until the frame is complete.
            m_Camera.Trigger.Force();
            if (m_Camera.Acquisition.Freeze() == uEye.Defines.Status.Success)
            {
                bool isFinished = false;
                while (!isFinished)
                    m_Camera.Acquisition.IsFinished(out isFinished);

                Int32 lastImg = 1;
                uEye.Defines.Status statusRet = m_Camera.Memory.GetLast(out lastImg);
                // A frame is used only when GetLast succeeds with a positive memory ID and that
                // memory can be locked; it is unlocked again after conversion.
                if (statusRet == uEye.Defines.Status.Success && 0 < lastImg && m_Camera.Memory.Lock(lastImg) == uEye.Defines.Status.Success)
                {
                    if (m_Camera.Memory.ToBitmap(lastImg, out LastCapturedFrame) == uEye.Defines.Status.Success)
                    {
                        lock (LastCapturedFrame)
                        {
                            try
                            {
                                // Rotate180FlipX equals a vertical flip, so with both flags set
                                // the two flips together turn the frame 180 degrees; any flip
                                // error is ignored.
                                if (FlipVertical)
                                    LastCapturedFrame.RotateFlip(RotateFlipType.Rotate180FlipX);
                                if (FlipHorizontal)
                                    LastCapturedFrame.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            }
                            catch { }
                            // The UI gets a clone because UpdateImageOnUI draws overlays into the
                            // bitmap it receives, which keeps LastCapturedFrame free of them.
                            if (ui.Created && !ui.IsDisposed)
                                UpdateImageOnUI((Bitmap)LastCapturedFrame.Clone());                            
                        }
                    }
                    m_Camera.Memory.Unlock(lastImg);
                }

                // True whenever Freeze succeeds, even when no new image was converted.
                ret = true;
                GC.Collect();
            }

            return ret;
        }

        private void StopStreaming()
        {
        }

        /// <summary>
        /// This version adds yOffset, so a positive yOffset moves the horizontal line down, the
        /// opposite sign to the base class version: height 1024, yOffset 0.5 and PixelSize.Height
        /// 0.01 put it at 562.
        /// </summary>
        private void DrawCrossHair(Image image)
        {
            using (Graphics g = Graphics.FromImage(image))
            {
                int width = image.Width;
                int height = image.Height;

                if (crossHairPen != null)
                {
                    if (PixelSize.Width > 0)
                    {
                        if (PixelSize.Height > 0)
                        {
                            // draw horizontal line
                            g.DrawLine(crossHairPen, 0, height / 2 + yOffset / PixelSize.Height, width, height / 2 + yOffset / PixelSize.Height);

                            // draw vertical line
                            g.DrawLine(crossHairPen, width / 2 + xOffset / PixelSize.Width, 0, width / 2 + xOffset / PixelSize.Width, height);
                            return;
                        }
                    }

                    g.DrawLine(crossHairPen, 0, height / 2, width, height / 2);
                    g.DrawLine(crossHairPen, width / 2, 0, width / 2, height);
                }
            }
        }

        private void SetIntegerInternal(string parameter, int value)
        {
        }        
    }
}
