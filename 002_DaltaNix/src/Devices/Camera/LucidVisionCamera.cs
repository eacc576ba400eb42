/*
 * Drives a networked camera through the ArenaNET API for the alignment system. Setup asks the
 * operator to pick a camera when no MAC address is stored. Connect finds the device by its
 * configured IP address, sets acquisition, binning, pixel format, output line and triggering,
 * registers CallbackFunction and starts the stream. While live, a background thread running
 * TriggerProc fires software triggers at a fixed delay. Every delivered frame lands in
 * CallbackFunction, which stores LastCapturedFrame, hands copies to the event and the UI, and
 * releases CaptureFrame when it is waiting. The trigger thread and the public methods share the
 * device handle and the mIsStopping and mIsPaused flags.
 */
using ArenaNET;
using DaltaNix.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.IPGCommon.DLLImports;
using DaltaNix.Helpers;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace DaltaNix.Devices.Camera
{
    /// <summary>
    /// Lucid Vision camera implementation derived from the basic scan camera
    /// </summary>
    public class LucidVisionCamera : DaltaNixCameraBase
    {
        /// <summary>
        /// Created in Connect and destroyed in Disconnect; Start, Stop, TriggerCapture and the
        /// connected branches of the property setters dereference it directly, so they depend on a
        /// successful Connect.
        /// </summary>
        private IDevice device = null;
        private IImage image;
        
        /// <summary>
        /// Runs TriggerProc while live; Start creates a new one each time, and Stop aborts and
        /// clears it unless dontAbortThread is set.
        /// </summary>
        private Thread mTriggerThread;
        /// <summary>
        /// Set by CallbackFunction after each frame; it exists only during CaptureFrame, so at
        /// other times the callback's ?.Set does nothing.
        /// </summary>
        protected AutoResetEvent waitCompleteEvent;

        public LucidVisionCamera(object systemObject) 
        {
        }

        /// <summary>
        /// Uses the camera system object to select the camera
        /// </summary>
        /// <returns>returns true if success and false if not success</returns>
        public override bool Setup()
        {
            // Selection runs only while the stored MAC address is empty; once one is saved, Setup
            // just marks itself complete.
            if (string.IsNullOrEmpty(daltaNixConfig.CameraSettings.MACAddress))
            {
                // The selector gets the shared ISystem and the stored IP address; its
                // NoCameraFound, MacAddress and IpAddress are read below.
                var cameraSelector = new LucidVisionCameraSelector(IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface.CameraProperties.CameraSystemObject as ISystem, daltaNixConfig.CameraSettings.IPAddress);

                UserControl control  = null;
                // With no camera, a red message panel takes the selector's place inside the
                // dialog.
                if (cameraSelector.NoCameraFound)
                {
                    control = new UserControl() { Size = new Size(360, 80), Dock = DockStyle.Fill, Padding = new Padding(8)};
                    var label = new Label()
                    {
                        Text = Properties.Resources.NoCameraFound,
                        Dock = DockStyle.Fill,
                        TextAlign = ContentAlignment.MiddleCenter,
                        AutoSize = false,
                        BackColor = Color.Transparent,
                        ForeColor = Color.Red,
                        Font =  new Font("Segoe UI", 16, FontStyle.Bold)
                    };
                    control.Controls.Add(label);
                }
                // The same OK/Cancel dialog serves both cases: an error icon with the message
                // panel, or a question icon with the selector.
                var result = new OperatorInputDialog()
                {
                    Text = Properties.Resources.SelectCamera,
                    ShowDontAskAgain = false,
                    Buttons = MessageBoxButtons.OKCancel,
                    MessageIcon = cameraSelector.NoCameraFound ? System.Windows.Forms.MessageBoxIcon.Error : MessageBoxIcon.Question,
                    Control =  cameraSelector.NoCameraFound ? control : cameraSelector, 
                }.ShowDialog();

                // Only OK stores the choice; on Cancel the configuration is unchanged, yet Setup
                // still returns true.
                if (result == DialogResult.OK)
                {
                    daltaNixConfig.CameraSettings.MACAddress = cameraSelector.MacAddress;
                    daltaNixConfig.CameraSettings.IPAddress = cameraSelector.IpAddress;
                    // Going live is stopped before disconnecting, so the next Connect opens the
                    // newly chosen camera by its new IP address.
                    if (IsLive)
                    {
                        Stop();
                    }
                    if (IsConnected)
                    {
                        Disconnect();
                    }
                }
            }
            // Reached on every path, including Cancel and no camera found.
            isSetupComplete = true;
            return true;
        }

        /// <summary>
        /// Camera connect implementation in our EVRARIA Camera 
        /// </summary>
        /// <returns>returns true if success and false if not success</returns>
        public override bool Connect()
        {
            bool result = false;
            try
            {
                // When another capture controller already holds the camera, the alignment data
                // interface releases it before this class opens the device.
                if (Singleton<DataCaptureController>.Instance.CameraInitialized) //validate if the camera is initialized and connected
                {
                    Singleton<AlignmentObjectsDataInterface>.Instance.Disconnect(); // disconnect the camera and alignment object
                }

                var systemObject = IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface.CameraProperties.CameraSystemObject as ISystem;
                // Refreshes the device list with a 100 ms timeout, so cameras attached since the
                // last scan can be found.
                systemObject.UpdateDevices(100); // udpate the camera count and connect
                var infos = systemObject.Devices;
                // Matching is an exact comparison of the IP string and takes the first hit; the
                // stored MAC address plays no part here.
                var info = infos.FirstOrDefault(d => d.IpAddressStr == daltaNixConfig.CameraSettings.IPAddress);
                
                if (info != null)
                {
                    device = systemObject.CreateDevice(info);
                    // An unconnected device returns false here without setting isConnected, so a
                    // later Disconnect returns at its first line.
                    if (device.IsConnected == false)
                    {
                        return false;
                    }

                    // Continuous acquisition with NewestOnly buffering delivers only the latest
                    // frame; ReverseX and ReverseY follow the flip settings.
                    var nodeMap = device.NodeMap;
                    (nodeMap.GetNode("AcquisitionMode") as IEnumeration).FromString("Continuous");
                    (nodeMap.GetNode("AcquisitionStartMode") as IEnumeration).FromString("LowLatency");
                    (device.TLStreamNodeMap.GetNode("StreamBufferHandlingMode") as IEnumeration).FromString("NewestOnly");
                    ((IBoolean)device.TLStreamNodeMap.GetNode("StreamAutoNegotiatePacketSize")).Value = true;
                    (nodeMap.GetNode("ReverseX") as IBoolean).Value = daltaNixConfig.CameraSettings.FlipHorizontal;
                    (nodeMap.GetNode("ReverseY") as IBoolean).Value = daltaNixConfig.CameraSettings.FlipVertical;


                    var binningSelector = nodeMap.GetNode("BinningSelector") as IEnumeration; 
                    var binningV = nodeMap.GetNode("BinningVertical") as IInteger;
                    var binningH = nodeMap.GetNode("BinningHorizontal") as IInteger;
                    var binningVMode = nodeMap.GetNode("BinningVerticalMode") as IEnumeration;
                    var binningHMode = nodeMap.GetNode("BinningHorizontalMode") as IEnumeration;
                    // Digital binning averages neighbouring pixels with the same factor on both
                    // axes; it is set before Width and Height are read so those report the binned
                    // frame.
                    binningSelector.Symbolic = "Digital";
                    binningVMode.Symbolic = "Average";
                    binningHMode.Symbolic = "Average";
                    binningV.Value = (int)daltaNixConfig.CameraSettings.Binning;
                    binningH.Value = (int)daltaNixConfig.CameraSettings.Binning;

                    var frameWight = (int)((IInteger)nodeMap.GetNode("Width")).Value;
                    var frameHeight = (int)((IInteger)nodeMap.GetNode("Height")).Value;
                    FOVSize = new Size(frameWight, frameHeight);
                    // Pixel size is the field of view divided by the sensor pixel count, that is,
                    // frame pixels times binning: a FOV width of 10.0 with Width 1224 and binning
                    // 2 gives 10.0 / 2448 ≈ 0.00408 per pixel.
                    var cameraPixelWidth = daltaNixConfig.CameraSettings.CameraFOVWidth / (FOVSize.Width * (int)daltaNixConfig.CameraSettings.Binning);
                    var cameraPixelHeight = daltaNixConfig.CameraSettings.CameraFOVHeight / (FOVSize.Height * (int)daltaNixConfig.CameraSettings.Binning);
                    PixelSize = new SizeF(cameraPixelWidth, cameraPixelHeight);
                    // A blank frame of the right size exists before the first callback replaces
                    // it.
                    LastCapturedFrame = new Bitmap(FOVSize.Width, FOVSize.Height);
                    
                    // The native vision library is loaded per process bitness and receives height
                    // first, then width.
                    if (Environment.Is64BitProcess)
                    {
                        Visionx64DLLImports.FrameSet(FOVSize.Height, FOVSize.Width);
                    }
                    else
                    {
                        VisionWin32DllImports.FrameSet(FOVSize.Height, FOVSize.Width);
                    }

                    // Set before the rest of the configuration, so if a later step throws, the
                    // catch's Disconnect gets past its early return and tears the device down.
                    isConnected = true;
                    // Only Mono12 is chosen explicitly; every other configured value ends up as
                    // Mono8.
                    switch (daltaNixConfig.CameraSettings.PixelFormat)
                    {
                        case CameraPixelFormat.Mono12:
                            (nodeMap.GetNode("PixelFormat") as IEnumeration).FromString("Mono12");
                            break;
                        case CameraPixelFormat.Mono8:
                            (nodeMap.GetNode("PixelFormat") as IEnumeration).FromString("Mono8");
                            break;
                        default:
                            (nodeMap.GetNode("PixelFormat") as IEnumeration).FromString("Mono8");
                            break;
                    }
                    (nodeMap.GetNode("ExposureAuto") as IEnumeration).FromString("Off");
                    (nodeMap.GetNode("GainAuto") as IEnumeration).FromString("Off");
                    (nodeMap.GetNode("ISPClockSpeed") as IEnumeration).Symbolic = "Fast";
                    // Raises the stream packet size to the largest value the device allows.
                    var deviceStreamChannelPacketSize = nodeMap.GetNode("DeviceStreamChannelPacketSize") as IInteger;
                    var packetSize = deviceStreamChannelPacketSize.Value;
                    deviceStreamChannelPacketSize.Value = deviceStreamChannelPacketSize.Max;
                  
                    // Line1 becomes an output driven by ExposureActive with inverted polarity,
                    // giving a signal during each exposure.
                    var enumeration = (nodeMap.GetNode("LineSelector") as IEnumeration);
                    enumeration.FromString("Line1");
                    var lineMode = (nodeMap.GetNode("LineMode") as IEnumeration);
                    lineMode.FromString("Output");
                    var lineSource = (nodeMap.GetNode("LineSource") as IEnumeration);
                    lineSource.FromString("ExposureActive");
                    var lineInverter = (nodeMap.GetNode("LineInverter") as IBoolean);
                    lineInverter.Value = true;

                    // TriggerMode On means the camera produces frames only when triggered, never
                    // free-running.
                    var trigMode = (nodeMap.GetNode("TriggerMode") as IEnumeration);
                    var trigModeOriginal = trigMode.Entry.Symbolic;
                    var trigSource = (nodeMap.GetNode("TriggerSource") as IEnumeration);
                    var trigSourceOriginal = trigSource.Entry.Symbolic;
                    var trigSelector = (nodeMap.GetNode("TriggerSelector") as IEnumeration);
                    var trigSelectorOriginal = trigSelector.Entry.Symbolic;
                    var trigOverlap = (nodeMap.GetNode("TriggerOverlap") as IEnumeration);
                    trigMode.FromString("On"); 

                    // With hardware triggering, Line2 is the trigger input; Start switches the
                    // source to Software for live view and Stop sets it back to Line2.
                    if (daltaNixConfig.CameraSettings.HardwareTrigger)
                    {
                        (nodeMap.GetNode("LineSelector") as IEnumeration).FromString("Line2");
                        (nodeMap.GetNode("LineMode") as IEnumeration).FromString("Input");
                        trigSource.FromString("Line2");
                    }
                    else
                    {
                        trigSource.FromString("Software");
                    }
                    // Each trigger starts exactly one frame, and overlap is off so a trigger
                    // during readout does not start a second frame.
                    trigSelector.FromString("FrameStart");
                    trigOverlap.FromString("Off");
                    (nodeMap.GetNode("TransferControlMode") as IEnumeration).FromString("Automatic");
                    (device.TLStreamNodeMap.GetNode("StreamBufferHandlingMode") as IEnumeration).Symbolic = "NewestOnly";

                    // The callback is registered before StartStream, so the first streamed frame
                    // already reaches CallbackFunction.
                    var cb = new IDevice.del(CallbackFunction);
                    device.RegisterImageCallback(cb);
                    ((IBoolean)device.TLStreamNodeMap.GetNode("StreamAutoNegotiatePacketSize")).Value = true;
                    ((IBoolean)device.TLStreamNodeMap.GetNode("StreamPacketResendEnable")).Value = true;
                    // Saves the current settings to UserSet1, makes UserSet1 the default, and
                    // executes the save command a second time after that selection.
                    enumeration = (nodeMap.GetNode("UserSetSelector") as IEnumeration);
                    enumeration.FromString("UserSet1");
                    var saveCommand = (ICommand)nodeMap.GetNode("UserSetSave");
                    saveCommand.Execute();
                    enumeration = (nodeMap.GetNode("UserSetDefault") as IEnumeration);
                    enumeration.FromString("UserSet1");
                    saveCommand.Execute();

                    // The UI is filled only if the device still reports connected after the stream
                    // starts; result is true either way.
                    device.StartStream();
                    if (device.IsConnected)
                    {
                        OnConnected();
                        // The UI limits come from the device nodes cast to int, which truncates
                        // fractions: a Gain maximum of 47.9 shows as 47.
                        var gain = (IFloat)nodeMap.GetNode("Gain");
                        var exposureTime = (IFloat)nodeMap.GetNode("ExposureTime");
                        ui.FOVSize = new SizeF(daltaNixConfig.CameraSettings.CameraFOVWidth, daltaNixConfig.CameraSettings.CameraFOVHeight);
                        ui.Offset = new SizeF(daltaNixConfig.CameraSettings.XOffset, daltaNixConfig.CameraSettings.YOffset);
                        ui.Camera = this;
                        ui.GainMin = (int)gain.Min;
                        ui.GainMax = (int)gain.Max;
                        ui.Gain = (int) gain.Value;
                        ui.ExposureTimeMin = (int)exposureTime.Min;
                        ui.ExposureTimeMax = (int)exposureTime.Max;
                        ui.ExposureTime = (int)exposureTime.Value;
                        ui.Display.Image = null;
                        // The previous crosshair pen is disposed before a new one is made in the
                        // configured colour.
                        crossHairPen?.Dispose();
                        crossHairPen = new Pen(daltaNixConfig.CameraSettings.CrossHairColor);
                    }
                    result = true;
                }
                else
                {
                    // No device answers at the configured IP address, so no handle is kept and
                    // Connect reports failure.
                    device = null;
                    result = false;
                }
            }
            catch (Exception e)
            {
                // Any exception during configuration is caught here; Disconnect does nothing
                // unless isConnected was already set.
                Disconnect();
                Trace.WriteLine($"Connect failed - {e.Message}");
                result = false;
            }
            Trace.WriteLine("Camera Connected");
            return result;
        }


        /// <summary>
        /// camera disconnect implementation in our EVRARIA Camera
        /// </summary>
        /// <returns>returns true if success and false if not success</returns>
        public override bool Disconnect()
        {
            // Returns at once when not connected, so repeated calls do nothing.
            if (!isConnected) return true;

            // Live mode is stopped first so the trigger thread stops issuing triggers before the
            // stream stops.
            if (IsLive)
            {
                Stop();
            }

            device.StopStream();
            // The ROI is reset while the device still exists, because it needs the device's node
            // map.
            ResetCameraROIToFullSensor();

            var systemObject = IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface.CameraProperties.CameraSystemObject as ISystem;
            // The device is destroyed through the shared system object, but the device field still
            // holds the old reference.
            systemObject.DestroyDevice(device);
            ui.Display.Image = null;
            ui.HideCameraControls();
            // Flags are cleared last and the UI is told, so it shows the camera as idle and
            // disconnected.
            isLive = false;
            ui.Live = isLive;
            isConnected = false;
            crossHairPen?.Dispose();
            OnDisconnected();
            Trace.WriteLine("Camera Disconnected");
            return true;
        }

        /// <summary>
        /// Resets the camera region of interest to the full sensor and saves it as the default user set
        /// </summary>
        private void ResetCameraROIToFullSensor()
        {
            // Any failure here is only traced, so Disconnect still goes on to destroy the device.
            try
            {
                var nodeMap = device.NodeMap;
                // Offsets are zeroed before widening because GenICam limits Width.Max and
                // Height.Max by the current offset; with zero offsets the maximum covers the full
                // sensor.
                var offsetX = nodeMap.GetNode("OffsetX") as IInteger;
                var offsetY = nodeMap.GetNode("OffsetY") as IInteger;
                offsetX.Value = 0;
                offsetY.Value = 0;
                var width = nodeMap.GetNode("Width") as IInteger;
                width.Value = width.Max;
                var height = nodeMap.GetNode("Height") as IInteger;
                height.Value = height.Max;
                // Saves the full-sensor settings to UserSet1 and keeps it the default, as Connect
                // does.
                var enumeration = (nodeMap.GetNode("UserSetSelector") as IEnumeration);
                enumeration.FromString("UserSet1");
                var saveCommand = (ICommand)nodeMap.GetNode("UserSetSave");
                saveCommand.Execute();
                enumeration = nodeMap.GetNode("UserSetDefault") as IEnumeration;
                enumeration.FromString("UserSet1");
                saveCommand.Execute();
            }
            catch (Exception e)
            {
                Trace.WriteLine($"ResetCameraROIToFullSensor failed: {e.Message}");
            }
        }
        /// <summary>
        /// camera start live implementation in our EVRARIA Camera
        /// </summary>
        /// <returns>returns true if success and false if not success</returns>
        public override bool Start()
        {
            // Already live returns true at once; a disconnected device returns false without
            // starting the thread.
            if (isLive) return true;
            if (device.IsConnected == false) return false;

            ui.Display.Image = null;
            // A new thread is made each time; the stop and pause flags are cleared before it
            // starts so its loop does not exit at once.
            mTriggerThread = new Thread(TriggerProc);
            var startParams = new object[] { this };
            mIsStopping = false;
            mIsPaused = false;
            isLive = true;
            mTriggerThread.Start(startParams);
            // During live view, frames come from TriggerProc's software triggers even in hardware
            // trigger mode.
            if(daltaNixConfig.CameraSettings.HardwareTrigger)
                (device.NodeMap.GetNode("TriggerSource") as IEnumeration).FromString("Software");
            OnLive();
            ui.Live = isLive;
            Trace.WriteLine("Camera Started");
            return true;
        }
        /// <summary>
        /// camera implementation in our EVRARIA Camera Stop
        /// </summary>
        /// <returns>returns true if success and false if not success</returns>
        public override bool Stop()
        {
            // mIsStopping ends TriggerProc's loop at its next check; the abort below stops the
            // thread at once.
            payLoadSize = 0;
            mIsStopping = true;
            mIsAcquireStopping = true;
            if (!dontAbortThread)
            {
                // With dontAbortThread set, the thread is left to exit by itself on mIsStopping
                // and the field keeps its reference.
                mTriggerThread?.Abort();
                mTriggerThread = null;
            }
            isLive = false;
            OnNotLive();
            ui.Live = isLive;
            ui.FPS = 0;
            // Gives trigger control back to the Line2 input that Connect set up.
            if (daltaNixConfig.CameraSettings.HardwareTrigger)
                (device.NodeMap.GetNode("TriggerSource") as IEnumeration).FromString("Line2");
            Trace.WriteLine("Camera Stopped");
            return true;
        }
        /// <summary>
        /// Camera implementatioon of our evraria camera acquire thread stop
        /// </summary>
        /// <returns></returns>
        public  override bool StopAcquireThread()
        {
            // Only the acquire flags change; the live trigger thread and isLive are left as they
            // are.
            payLoadSize = 0;
            mIsAcquireStopping = true;
            return true;
        }
        /// <summary>
        /// Sends a software trigger to the camera
        /// </summary>
        public override void TriggerCapture()
        {
            (device.NodeMap.GetNode("TriggerSoftware") as ICommand).Execute();
        }

        /// <summary>
        /// CAmera capture frame implmentation in evraria camera
        /// </summary>
        /// <param name="updateScreen">true or false to display the image</param>
        /// <returns>return the captured image int bitmap format</returns>
        public override Bitmap CaptureFrame(bool updateScreen)
        {
            // Leaving live mode first keeps TriggerProc's triggers from mixing with the single
            // capture below.
            if (IsLive)
            {
                Stop();
            }
            mIsPaused = true;
            // The event exists before the trigger fires, so the callback's Set cannot happen
            // before it; WaitOne has no timeout and blocks until a frame arrives.
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            TriggerCapture();
            waitCompleteEvent.WaitOne();
            waitCompleteEvent = null;
            mIsPaused = false;
            // Returns the shared field, not a copy; the next callback puts a new bitmap in that
            // field.
            return LastCapturedFrame;
        }
        /// <summary>
        /// camera Gain prop get dat d=ial value from camera and set the value
        /// </summary>
        /// <remarks>gain use to denoise the image</remarks>
        public override double DigitalGain
        {
            get
            {
                // While connected the value is read live from the device; otherwise the cached
                // digitalGain set earlier is returned.
                if (isConnected)
                {
                    var gain = (IFloat)device.NodeMap.GetNode("Gain");
                    return gain.Value;
                }
                else
                    return digitalGain;
            }
            set
            {
                digitalGain = value;
                if (isConnected)
                {
                    Trace.WriteLine("Setting camera DigitalGain to " + value);
                    var gain = (IFloat)device.NodeMap.GetNode("Gain");
                    // Out-of-range values are clamped to the truncated limits: with Min 0 and Max
                    // 48.5, a request of 60 becomes 48.
                    if (digitalGain < gain.Min) digitalGain = (int)gain.Min;
                    if (digitalGain > gain.Max) digitalGain = (int)gain.Max;
                    gain.Value = digitalGain;
                    OnCameraPropertyChanged(nameof(DigitalGain));
                }
            }
        }
        /// <summary>
        /// Camera property exposure time used to set the exposure factor in camera
        /// </summary>
        public override double ExposureTime
        {
            get
            {
                if (isConnected)
                {
                    var exposureTime = (IFloat)device.NodeMap.GetNode("ExposureTime");
                    return exposureTime.Value;
                }
                else
                    return exposureTime;
            }
            set
            {
                exposureTime = value;
                if (isConnected)
                {
                    Trace.WriteLine("Setting ExposureTime time to " + value);
                    var et = (IFloat)device.NodeMap.GetNode("ExposureTime");
                    // Out-of-range exposure is moved one unit inside the truncated limit: with Min
                    // 30.2, a request of 10 becomes 31; with Max 1000000, a request of 2000000
                    // becomes 999999.
                    if (exposureTime < et.Min) exposureTime = (int)et.Min+1;
                    if (exposureTime > et.Max) exposureTime = (int)et.Max-1;
                    et.Value = exposureTime;
                    OnCameraPropertyChanged(nameof(ExposureTime));
                }
            }
        }

        /// <summary>
        /// Receives an object array with the camera at index 0; TriggerDelay is multiplied by 1000
        /// to get milliseconds, so 0.05 sleeps 50 ms between triggers.
        /// </summary>
        private static void TriggerProc(object aParameters)
        {
            var self = (LucidVisionCamera)((object[])aParameters)[0];
            var trigSelector = (self.device.NodeMap.GetNode("TriggerSelector") as IEnumeration);
            var trigSelectorOriginal = trigSelector.Entry.Symbolic;
            var delay = (int)(self.daltaNixConfig.CameraSettings.TriggerDelay * 1000);
            trigSelector.FromString("FrameStart");
            while (true)
            {
                // The flags are checked on each pass; while paused, the loop keeps spinning
                // without triggering or sleeping.
                if (self.mIsStopping)
                    break;
                if (self.mIsPaused)
                    continue;
                self.TriggerCapture();
                Thread.Sleep(delay);
            }
        }

        /// <summary>
        /// Runs for each streamed frame; Clone copies the pixels into a bitmap this class owns
        /// before anything else reads them.
        /// </summary>
        public void CallbackFunction( IImage image)
        {
            LastCapturedFrame = (Bitmap)image.Bitmap.Clone();
            LastCapturedFrame.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipNone);
            // Each consumer gets its own clone, so disposing one copy does not affect
            // LastCapturedFrame or the other consumer.
            if (imageCapturedEvent != null)
            {
                imageCapturedEvent.AsyncFire((Bitmap)LastCapturedFrame.Clone());
            }
            // The UI is updated only while its control exists and is not disposed.
            if (ui.Created && !ui.IsDisposed)
            {
                UpdateImageOnUI((Bitmap)LastCapturedFrame.Clone());
            }
            // A full garbage collection is forced after every frame.
            System.GC.Collect();
            // Releases a waiting CaptureFrame; when no capture is pending the event is null and
            // nothing happens.
            waitCompleteEvent?.Set();
        }
    }
}
