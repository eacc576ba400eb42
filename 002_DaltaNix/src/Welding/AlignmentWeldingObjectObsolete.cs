/*
 * Runs an alignment step for welding: it measures each point of a points alignment shape with an
 * LDD sensor or with vision, and combines the weighted measurements through ScanPackLib into one
 * transform. Execute drives the run, and PerformPointAlignment picks the sensor path for each
 * point and adds one MeasumentResult per attempt. Both sensor paths block the calling thread on
 * waitCompleteEvent. The vision completion handler or the LDD listener thread fills the shared
 * measured fields and actionResult, then sets that event. AbortOperation can be called from
 * elsewhere to release any pending wait and end the run, which then returns false without touching
 * the transform.
 */
using System;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using ScanPackHelper;
using ThreeDScanning;
using ResX = DaltaNix.Properties.Resources;

namespace DaltaNix.Welding
{

    /// <summary>
    /// Welding object that aligns a part before welding. Only PointsAlignmentShape takes
    /// measurements; a LinesAlignmentShape only gets its parent links set and then goes through the
    /// fit with no measurements.
    /// </summary>
    [Obsolete]
    public class AlignmentWeldingObjectObsolete : WeldingObject
    {
        /// <summary>
        /// Weld data run by scanPack.ExecuteWeldObject for every executed LDD point; it is disposed
        /// and cleared in Dispose.
        /// </summary>
        public WeldingData WeldingData;

        /// <summary>
        /// Host and port of the TCP connection that streams LDD scan data; Port is parsed with
        /// int.Parse when connecting, so it must hold a number.
        /// </summary>
        public string IPAddress = "";
        public string Port = "";
        /// <summary>
        /// Replaced in Execute by the alignment of the current shape; its XForm key selects the
        /// bindable transform that receives the result.
        /// </summary>
        private AlignmentObjectObsolete AlignmentObject = new AlignmentObjectObsolete();

        /// <summary>
        /// Success flag handed from the vision handler or LDD listener back to the waiting caller;
        /// cleared before each wait and by AbortOperation.
        /// </summary>
        private bool actionResult = true;

        private WeldShapesBase shape;
        private TcpClient tcpClient;
        private NetworkStream tcpStream;

        /// <summary>
        /// One attempt at one point. Only result plus the five ScanPack fields feed the fit; the
        /// plain doubles keep the raw values.
        /// </summary>
        private class MeasumentResult
        {
            public bool result = false;
            public double measuredDistanceX = 0.0;
            public double measuredDistanceY = 0.0;
            public double measuredAngle = 0.0;
            public double lddHeight = 0.0;
            public double rotationX = 0.0;
            public double rotationY = 0.0;

            //For shift, slope and yaw calculation
            public ScanPackHelper.Xform_3d_type measOrientation;     // orientation of measurements
            public ScanPackHelper.Point_3d_type measPosWeight;       // position weights
            public ScanPackHelper.Point_3d_type measPosData;         // position data
            public ScanPackHelper.Point_3d_type measRotWeight;       // rotation weights
            public ScanPackHelper.Point_3d_type measRotData;         // rotation data
        }

        /// <summary>
        /// Filled by PerformPointAlignment in attempt order and emptied at the start and at every
        /// exit of Execute.
        /// </summary>
        List<MeasumentResult> alignmentResults = new List<MeasumentResult>();

        /// <summary>
        /// Stops the LDD listener loop; set by the listener on END, after the wait returns, and by
        /// AbortOperation.
        /// </summary>
        private bool stopThread = false;


        /// <summary>
        /// Replaced before each blocking measurement; whichever side finishes (handler, listener or
        /// abort) sets it to wake the caller.
        /// </summary>
        protected AutoResetEvent waitCompleteEvent;
        protected bool abortFlag;
        /// <summary>
        /// Kept so the vision completion handler knows which detection type it is storing values
        /// for.
        /// </summary>
        private AlignmentUsingVision alignmentUsingVision;

        /// <summary>
        /// Height and slopes from the last completed LDD scan, written on the listener thread
        /// before it sets the wait event.
        /// </summary>
        private double lddHeight = 0;
        private double rotationX = 0;
        private double rotationY = 0;

        /// <summary>
        /// Last vision result; on a failed detection these are set to -1.
        /// </summary>
        private double measuredDistanceX = 0;
        private double measuredDistanceY = 0;
        private double measuredAngle = 0;

        public ScanPack scanPack;

        public AlignmentWeldingObjectObsolete(ScanPack _scanPack, WeldShapesBase weldShape, string name, string groupName, bool runUiAnimations)
          : base(name, weldShape, groupName, runUiAnimations)
        {
            scanPack = _scanPack;
            Name = name;
            shape = weldShape;
        }


        /// <summary>
        /// Measures every point, fits them into a transform and logs it; returns false when the run
        /// was aborted, leaving the transform untouched.
        /// </summary>
        public override Boolean Execute()
        {
            // Resets this global to the same fixed point that the Retry branch sets before each
            // new attempt.
            Globals.visionDetectionParkatOld = new devDept.Geometry.Point3D(-99.99, -98.98, -97.97);

            WeldingObjectUI.Active = true;


            Boolean returnValue = true;
            abortFlag = false;
            // The shape's ScanPack timing starts at 0 with an end of -1 for this run.
            shape.ScanPackStartTime = 0.0;
            HiResTimer stopwatch =  new HiResTimer();
            stopwatch.Reset();
            stopwatch.Start();

            shape.ScanPackEndTime = -1.0;
            alignmentResults.Clear();
            bool usesLDD = false;

            // First pass: links each alignment object to its parent and decides whether an LDD
            // connection is needed, which is the case when any point before the first executed LDD
            // one is found to be an executed LDD point.
            if (shape is PointsAlignmentShape)
            {
                PointsAlignmentShape pointAlignmentShape = shape as PointsAlignmentShape;
                AlignmentObject = pointAlignmentShape.Alignment;
                AlignmentObject.parentPointsAlignmentShape = pointAlignmentShape;

                for (int i = 0; i < pointAlignmentShape.Alignment.AlignmentPoints.Count; i++)
                {
                    PointShape pointShape = new PointShape();
                    pointShape.Center = pointAlignmentShape.Alignment.AlignmentPoints[i].Point;
                    pointAlignmentShape.Alignment.AlignmentPoints[i].parentAlignmentObject = AlignmentObject;

                    if (pointAlignmentShape.Alignment.AlignmentPoints[i].HardwareSensor == HardwareSensors.LDD && pointAlignmentShape.Alignment.AlignmentPoints[i].Execute)
                    {
                        usesLDD = true;
                        break;
                    }
                }
            }
            else if (shape is LinesAlignmentShape)
            {
                LinesAlignmentShape linesAlignmentShape = shape as LinesAlignmentShape;
                AlignmentObject = linesAlignmentShape.Alignment;
                AlignmentObject.parentLinesAlignmentShape = linesAlignmentShape;

                for (int i = 0; i < linesAlignmentShape.Alignment.AlignmentLines.Count; i++)
                {
                    linesAlignmentShape.Alignment.AlignmentLines[i].parentAlignmentObject = AlignmentObject;
                }
            }


            // The data connection is opened once for the whole run so every LDD point reuses it.
            if (usesLDD)
            {
                try
                {
                    tcpStream = null;
                    tcpClient = new TcpClient();
                    tcpClient.Connect(IPAddress, int.Parse(Port));
                    // Clears the fieldbus TCP/IP error after a good connect; a socket failure sets
                    // it and rethrows, so Execute ends without measuring.
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, false);
                }
                catch (SocketException)
                {
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, true);
                    throw;
                }
            }

  

            // Second pass: measures the points in order.
            if (shape is PointsAlignmentShape)
            {
                PointsAlignmentShape pointAlignmentShape = shape as PointsAlignmentShape;
                AlignmentObject = pointAlignmentShape.Alignment;
                for (int i = 0; i < pointAlignmentShape.Alignment.AlignmentPoints.Count; i++)
                {
                    PointShape pointShape = new PointShape();
                    pointShape.Center = pointAlignmentShape.Alignment.AlignmentPoints[i].Point;

                    // op keeps retrying one point; shouldAbort is raised only by the Abort action,
                    // and the !abortFlag test lets an external AbortOperation stop a retry loop.
                    bool op = true;
                    bool shouldAbort = false;
                    while (op && !abortFlag)
                    {
                        if (PerformPointAlignment(
                                                  pointShape,
                                                  pointAlignmentShape.Alignment.AlignmentPoints[i])
                                                )
                            break;

                        // A failed attempt is handled by the point's own setting: Continue moves
                        // to the next point, Abort ends the run, Retry measures the same point
                        // again.
                        switch (pointAlignmentShape.Alignment.AlignmentPoints[i].ActionOnFailure)
                        {
                            case AlignmentObjectActionOnFailure.Continue:
                                op = false;
                                break;
                            case AlignmentObjectActionOnFailure.Abort:
                                op = false;
                                shouldAbort = true;
                                break;
                            case AlignmentObjectActionOnFailure.Retry:
                                Globals.visionDetectionParkatOld = new devDept.Geometry.Point3D(-99.99, -98.98, -97.97);
                                op = true;
                                break;
                        }
                    }

                    if (shouldAbort)
                    {
                        // AbortOperation sets the ScanPack abort flag and releases any pending
                        // wait.
                        AbortOperation();
                    }
                    // abortFlag may come from shouldAbort above or from an outside AbortOperation
                    // call; either way no further points are measured.
                    if (abortFlag)
                    {
                        returnValue = false;
                        break;
                    }
                }
            }
            else if (shape is LinesAlignmentShape)
            {
                LinesAlignmentShape LinesAlignmentShape = shape as LinesAlignmentShape;
                AlignmentObject = LinesAlignmentShape.Alignment;
            }

            WeldingObjectUI.Active = false;

            // Closed here after the last point, not by the listener, which closes it only on
            // abort.
            if (usesLDD)
                if (tcpClient.Connected)
                {
                    tcpClient.Close();
                }

            // Any abort drops the partial measurements and returns before the fit, so the stored
            // transform keeps its previous value and state.
            if (!returnValue)
            {
                alignmentResults.Clear();
                return returnValue;
            }

            List<ScanPackHelper.Xform_3d_type>  measOrientation = new List<ScanPackHelper.Xform_3d_type>();    // orientation of measurements
            List<ScanPackHelper.Point_3d_type> measPosWeight = new List<ScanPackHelper.Point_3d_type>();       // position weights
            List<ScanPackHelper.Point_3d_type> measPosData = new List<ScanPackHelper.Point_3d_type>();          // position data
            List<ScanPackHelper.Point_3d_type> measRotWeight = new List<ScanPackHelper.Point_3d_type>();        // rotation weights
            List<ScanPackHelper.Point_3d_type> measRotData = new List<ScanPackHelper.Point_3d_type>();          // rotation data

            uint err_code;
            uint num_meas;

            err_code = 0;
            // num_meas counts every attempt, including failed ones and retries, in the order they
            // were added.
            num_meas = (uint)alignmentResults.Count;
            alignmentResults.ForEach(mr =>
            {
                measOrientation.Add(mr.measOrientation);
                measPosWeight.Add(mr.measPosWeight);
                measPosData.Add(mr.measPosData);
                measRotWeight.Add(mr.measRotWeight);
                measRotData.Add(mr.measRotData);
            });


            ScanPackHelper.Xform_3d_type xf_weighted = new ScanPackHelper.Xform_3d_type();
            ScanPackHelper.Point_3d_type pos_weighted = new ScanPackHelper.Point_3d_type();

            // err_code is passed in as 0. An error (nothing was measured) leaves the transform's
            // value as it was and marks it not valid, so no weld applies it.
            ScanPackLib.spk_meas_2_xform(
                ref err_code, num_meas,
                 measOrientation.ToArray(), measPosWeight.ToArray(), measPosData.ToArray(), measRotWeight.ToArray(), measRotData.ToArray(),
                 ref xf_weighted, ref pos_weighted);


            // Valid only when the fit reports no error.
            if (err_code == 0)
                BindableTransform.Transforms[AlignmentObject.XForm].SetValueAndState(xf_weighted, TransformStates.Valid);
            else
                BindableTransform.Transforms[AlignmentObject.XForm].SetValueAndState(BindableTransform.Transforms[AlignmentObject.XForm].Value, TransformStates.Nothing);

            float rz = 0, ry = 0, rx = 0;
            // The fitted transform is broken into Z-Y-X Euler angles only to log one of them.
            scanPack.Xform2EulerZYX(ref rx, ref ry, ref rz, ref xf_weighted);

            stopwatch.Stop();
            // The log line falls back to this object's Name when there is no parent points shape;
            // the rotation is converted from radians to degrees, so 0.5 rad logs as about 28.65.
            string message = string.Format("{0} X={1} Y={2} Z={3} R={4}, Time={5}", AlignmentObject.parentPointsAlignmentShape?.WeldingData.WeldName ?? Name, xf_weighted.Dx, xf_weighted.Dy, xf_weighted.Dz, rx * 180 / Math.PI, stopwatch.Duration);
            Helpers.Log.Logger.TraceInformation(this, "AlignmentObject", message);

            measOrientation.Clear();
            measPosWeight.Clear();          // position weights
            measPosData.Clear();          // position data
            measRotWeight.Clear();        // rotation weights
            measRotData.Clear();          // rotation data
            alignmentResults.Clear();
            return returnValue;
        }

        /// <summary>
        /// Measures one point and records the attempt in alignmentResults; returns true on success.
        /// A point with Execute off counts as success and adds nothing.
        /// </summary>
        private bool PerformPointAlignment(WeldShapesBase alignmentShape, PointAlignmentObject pointAlignmentObject)
        {
            if (!pointAlignmentObject.Execute)
            {
                return true;
            }
            bool result = false;


            // The orientation starts as a pure translation to the nominal point, so the measured
            // offsets are expressed at that point.
            MeasumentResult mr = new MeasumentResult();
            mr.result = false;

            mr.measOrientation = new ScanPackHelper.Xform_3d_type();
            mr.measPosWeight = new ScanPackHelper.Point_3d_type();          // position weights
            mr.measPosData = new ScanPackHelper.Point_3d_type();          // position data
            mr.measRotWeight = new ScanPackHelper.Point_3d_type();        // rotation weights
            mr.measRotData = new ScanPackHelper.Point_3d_type();          // rotation data

            ScanPackHelper.ScanPackLib.spk_gen_translate_xform(0, 0, 0, ref mr.measOrientation);
            mr.measOrientation.Dx = (float)pointAlignmentObject.Point.X;
            mr.measOrientation.Dy = (float)pointAlignmentObject.Point.Y;
            mr.measOrientation.Dz = (float)pointAlignmentObject.Point.Z;           

            // Each branch sets result only after its sensor reported success; ZSensor points never
            // succeed here.
            switch (pointAlignmentObject.HardwareSensor)
            {
                case HardwareSensors.LDD:
                    // Order matters: the LDD is told to start, ScanPack is told to wait for it,
                    // the weld object moves over the point, and only then is the streamed scan
                    // read.
                    LatchSequence();
                    WaitLDDReady();

                    // If the weld object fails, no scan is read and the attempt is recorded as
                    // failed.
                    if (scanPack.ExecuteWeldObject(WeldingData, alignmentShape) == false)
                    {
                        break;
                    }

                    if (PerformLDDAlignment() == false)
                    {
                        break;
                    }

                    mr.result = true;
                    mr.lddHeight = lddHeight;
                    // Only the Z axis is weighted, with the measured height as its data. The slopes
                    // are kept on the result but are not fed into the weighted transform.
                    mr.measPosData.z = (float)lddHeight;         // position data for z
                    mr.measPosWeight.z = 1.0f;
                    mr.rotationX = rotationX;
                    mr.rotationY = rotationY;
                    result = true;
                    // Both detection types are handled the same way here.
                    switch (pointAlignmentObject.AlignUsingLDD.LDDDetectionType)
                    {
                        case LDDDetectionType.ZAverage:
                            break;
                        case LDDDetectionType.Edge:
                            break;
                    }
                    break;


                // Vision blocks until the completion handler has stored the measured angle and
                // offsets.
                case HardwareSensors.Vision:
                    if (PerformVisionAlignment(pointAlignmentObject.AlignUsingVision.DetectionType, pointAlignmentObject) == false)
                    {
                        break;
                    }
                    mr.result = true;
                    result = true;

                    switch (pointAlignmentObject.AlignUsingVision.DetectionType)
                    {
                        case VisionDetectionType.Edge:
                        case VisionDetectionType.Seam:
                            mr.measRotData.z = (float)devDept.Geometry.Utility.DegToRad(measuredAngle);
                            // The angle weight is the smaller side of the area of interest; a 40
                            // by 10 area weighs the angle by 10.
                            mr.measRotWeight.z = (float)Math.Min(pointAlignmentObject.AlignUsingVision.AOIHeight, pointAlignmentObject.AlignUsingVision.AOIWidth);
                            float ya = (float)devDept.Geometry.Utility.DegToRad(pointAlignmentObject.AlignUsingVision.ExpectedAngle);
                            mr.measPosWeight.x = 1.0f;
                            // Projects the measured offset onto the expected line direction; with
                            // an expected angle of 90 degrees cos is 0 and sin is 1, so the data
                            // is measuredDistanceY alone.
                            mr.measPosData.x = (float)(measuredDistanceX * Math.Cos(ya) + measuredDistanceY * Math.Sin(ya));
                            // The rotate call rebuilds the orientation, so the translation to the
                            // nominal point is set again right after it.
                            ScanPackHelper.ScanPackLib.spk_gen_rotate_xform_z(ya, ref mr.measOrientation);
                            mr.measOrientation.Dx = (float)pointAlignmentObject.Point.X;
                            mr.measOrientation.Dy = (float)pointAlignmentObject.Point.Y;
                            mr.measOrientation.Dz = (float)pointAlignmentObject.Point.Z;
                            break;
                        case VisionDetectionType.Hole:
                        case VisionDetectionType.Ring:
                        case VisionDetectionType.Box:
                            // Round features give a full X and Y offset with equal weight and no
                            // rotation.
                            mr.measPosWeight.x = 1.0f;
                            mr.measPosWeight.y = 1.0f;
                            mr.measPosData.x = (float)measuredDistanceX;
                            mr.measPosData.y = (float)measuredDistanceY;
                            break;
                    }

                    break;
                case HardwareSensors.ZSensor:
                    break;
            }
            // Added whether or not the attempt succeeded, so a retried point adds one entry per
            // attempt.
            alignmentResults.Add(mr);

            return result;
        }

        /// <summary>
        /// Releases the weld data before the base object's cleanup.
        /// </summary>
        public override void Dispose()
        {
            if (WeldingData != null)
                WeldingData.Dispose();
            WeldingData = null;
            base.Dispose();
        }

        /// <summary>
        /// Stops any measurement in progress: it marks the attempt failed, stops the listener,
        /// wakes a blocked caller and tells ScanPack to abort.
        /// </summary>
        public override void AbortOperation()
        {
            // Unsubscribing a handler that is not attached has no effect, so this is harmless when
            // no vision measurement is running.
            MainForm.LoadRegisterFromVisionCompletedEvent -= new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);
            actionResult = false;
            stopThread = true;
            waitCompleteEvent?.Set();
            abortFlag = true;
            scanPack.AbortOperation = true;
            WeldingObjectUI.Active = false;
        }

        /// <summary>
        /// Asks the vision side to detect the feature and blocks until the completion handler or an
        /// abort releases the wait; returns the reported success.
        /// </summary>
        private bool PerformVisionAlignment(VisionDetectionType detectionType, PointAlignmentObject pointAlignmentObject)
        {
            actionResult = false;

            alignmentUsingVision = pointAlignmentObject.AlignUsingVision;

            // Subscribed before the request is fired so a completion raised during the request is
            // not lost.
            MainForm.LoadRegisterFromVisionCompletedEvent += new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);

            VisionDetectionParams visionParams = new VisionDetectionParams();
            visionParams.PointAlignmentObject = pointAlignmentObject;
            visionParams.Location = pointAlignmentObject.Point;
            visionParams.PointsAlignmentShape = AlignmentObject.parentPointsAlignmentShape;
            List<object> arg = new List<object>() { visionParams };
            // The new event is created before firing; an AutoResetEvent that is set before WaitOne
            // stays signalled, so a completion that arrives early still releases the wait.
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            // The request goes out through the application event bus with the point, its location
            // and the parent shape.
            EventHelper.SyncFire<List<object>>(EVRARIAEvents.loadRegisterFromVisionEvent, arg);

            waitCompleteEvent.WaitOne();

            // The handler already unsubscribes itself; this also covers the abort path.
            MainForm.LoadRegisterFromVisionCompletedEvent -= new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);
            return actionResult;
        }

        /// <summary>
        /// Stores the vision result for the detection type of the current point and wakes
        /// PerformVisionAlignment. Radius is not used.
        /// </summary>
        private void MainForm_LoadRegisterFromVisionCompletedEvent(bool result, float a, float dx, float dy, float radius)
        {
            MainForm.LoadRegisterFromVisionCompletedEvent -= new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);
            actionResult = result;
            if (actionResult)
            {
                // Round features have no direction, so the angle is forced to 0.
                if (alignmentUsingVision.DetectionType == VisionDetectionType.Hole 
                    || alignmentUsingVision.DetectionType == VisionDetectionType.Ring
                    || alignmentUsingVision.DetectionType == VisionDetectionType.Box
                    )
                {
                    measuredAngle = 0;
                    measuredDistanceX = dx;
                    measuredDistanceY = dy;

                }
                else if (alignmentUsingVision.DetectionType == VisionDetectionType.Seam || alignmentUsingVision.DetectionType == VisionDetectionType.Edge)
                {
                    measuredAngle = a;
                    measuredDistanceX = dx;
                    measuredDistanceY = dy;
                }
            }
            else
            {
                // On failure the values are set to -1 for the detection type and an error is
                // logged; actionResult stays false, so the point counts as failed.
                if (alignmentUsingVision.DetectionType == VisionDetectionType.Hole 
                    || alignmentUsingVision.DetectionType == VisionDetectionType.Ring
                    || alignmentUsingVision.DetectionType == VisionDetectionType.Box
                    )
                {
                    measuredDistanceX = -1;
                    measuredDistanceY = -1;
                }
                else if (alignmentUsingVision.DetectionType == VisionDetectionType.Seam || alignmentUsingVision.DetectionType == VisionDetectionType.Edge)
                {
                    measuredAngle = -1;
                    measuredDistanceX = -1;
                    measuredDistanceY = -1;
                }
                Welding.Actions.LoadRegisterAction.OnLogEvent(null, new LogEventArgs(ResX.LoadRegisterUsingVisionFailed, EventsMsgType.Error));
            }

            // Always set last, after all fields are written, so the waiting caller reads complete
            // values.
            waitCompleteEvent.Set();
        }
        

        /// <summary>
        /// Starts a listener on the thread pool for the scan stream and blocks until it reports END
        /// or the run is aborted.
        /// </summary>
        private bool PerformLDDAlignment()
        {
            // verify the offset height and return
            stopThread = false;
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            // If the client is not connected no listener starts, and the wait ends only when
            // AbortOperation sets the event, with actionResult false.
            if (tcpClient.Connected)
            {
                actionResult = false;
                tcpStream = tcpClient.GetStream();
                ThreadPool.QueueUserWorkItem(ListeningThread, new object[] { this });
            }
            waitCompleteEvent.WaitOne();
            // Stops the listener once the wait ends, whichever side ended it.
            stopThread = true;
            return actionResult;
        }

        /// <summary>
        /// Reads Base64 text lines from the data stream, collects scan samples until a message
        /// containing END, then computes height and slopes and releases the waiting caller.
        /// </summary>
        private void ListeningThread(object o)
        {
            // Samples are gathered across all reads of one scan and passed together to the height
            // calculation.
            List<double> scanPoints = new List<double>();
            string pendingText = "";

            // Polls the stream; each pass builds fresh lists for the messages decoded in that
            // pass.
            while (!stopThread)
            {
                List<byte[]> receivedBytesArray = new List<byte[]>();
                List<string> receivedMessageArray = new List<string>();
                List<byte> packageBytes = new List<byte>();

                if (tcpStream.DataAvailable)
                {
                    // The short pause lets more of the burst arrive before the first read.
                    Thread.Sleep(1);
                    int bytesRead = 0;
                    int totalBytesRead = 0;
                    Byte[] receivedBytes = new Byte[2048];

                    totalBytesRead = tcpStream.Read(receivedBytes, 0, receivedBytes.Length);
                    while (totalBytesRead > 0)
                    {
                        packageBytes.AddRange(receivedBytes.Take(totalBytesRead));
                        bytesRead += totalBytesRead;
                        // Reading stops when the socket is momentarily empty. A line split across
                        // two bursts is held back below and completed by the next read.
                        if (!tcpStream.DataAvailable || stopThread)
                            break;
                        totalBytesRead = tcpStream.Read(receivedBytes, 0, receivedBytes.Length);
                    }

                    // Copies exactly the bytes read in this burst for decoding.
                    Byte[] bytes = new Byte[bytesRead];
                    Array.Copy(packageBytes.ToArray(), 0, bytes, 0, bytesRead);

                    //Split the received data into lines and decode each line from Base64; an unfinished last line waits for the next read
                    string receivedText = pendingText + Encoding.ASCII.GetString(bytes, 0, bytesRead);
                    // Cuts after the last newline; for example "AAA\r\nBB" processes "AAA" and
                    // keeps "BB" for the next burst.
                    int lineEnd = receivedText.LastIndexOf('\n') + 1;
                    pendingText = receivedText.Substring(lineEnd);
                    string[] encodedBytesArray = receivedText.Substring(0, lineEnd).Split("\r\n".ToCharArray());
                    foreach (string encodedBytes in encodedBytesArray)
                    {
                        // if not an empty message
                        if (!string.IsNullOrEmpty(encodedBytes))
                        {
                            string msg = "";
                            try
                            {
                                // A line that is not valid Base64 leaves msg empty and is skipped.
                                msg = Encoding.ASCII.GetString(Convert.FromBase64String(encodedBytes));
                            }
                            catch
                            {

                            }
                            if (!string.IsNullOrEmpty(msg))
                            {
                                //Keep the decoded bytes and their ASCII text
                                receivedBytesArray.Add(Convert.FromBase64String(encodedBytes));
                                receivedMessageArray.Add(msg);
                            }
                        }
                    }
                    // receivedBytesArray and receivedMessageArray are filled together, so index i
                    // pairs each byte array with its text.
                    int i = 0;
                    foreach (Byte[] rb in receivedBytesArray)
                    {
                        string comProx = receivedMessageArray.ElementAt(i++); ;
                        // Messages containing START or END carry no samples; a data message must
                        // at least hold its 4-byte count.
                        if (!comProx.Contains("START") && !comProx.Contains("END") && !string.IsNullOrEmpty(comProx) && rb.Length >= 4)
                        {
                            int tlength = 8;
                            Byte[] n = new Byte[4];
                            Array.Copy(rb, 0, n, 0, 4);
                            // The count is big-endian on the wire and is reversed so BitConverter
                            // reads it on a little-endian host.
                            Array.Reverse(n);
                            int ttlength = BitConverter.ToInt32(n, 0);

                            // Samples are read from the second block of count doubles, after the
                            // 4-byte count and a first block of count doubles. With count 2, bytes
                            // 4 to 19 are skipped and bytes 20 to 35 are read, so the message
                            // needs at least 36 bytes.
                            int j = 4 + tlength * ttlength;
                            for (int l = 0; l < ttlength; l++)
                            {
                                Byte[] n2 = new Byte[tlength];
                                // Stops at the first value that would run past the end of the
                                // message.
                                if (j < 0 || rb.Length - tlength < j)
                                    break;

                                Array.Copy(rb, j, n2, 0, tlength);
                                Array.Reverse(n2);
                                double temp = BitConverter.ToDouble(n2, 0);
                                // NaN samples are dropped so they do not enter the calculation.
                                if (!double.IsNaN(temp))
                                      scanPoints.Add(temp);
                                j += tlength;

                            }
                        }
                        // END completes the scan: messages before it in the same burst have
                        // already been added, since the lines are handled in order.
                        if (comProx.Contains("END"))
                        {
                            stopThread = true;
                            double z = 0;
                            double ry = 0;
                            double rx = 0;
                            // Height and slopes come from all gathered samples and the LDD
                            // geometry values in the configuration.
                            scanPack.CalculateHeightAndSlopeForLDD(scanPoints, scanPack.DaltaNixConfig.LDD.Offset, scanPack.DaltaNixConfig.LDD.Length, scanPack.DaltaNixConfig.LDD.Angle, scanPack.DaltaNixConfig.LDD.AngleOffset, ref z, ref ry, ref rx);

                            lddHeight = z;
                            rotationX = ry;
                            rotationY = rx;
                            // A scan without samples has no height (it comes out NaN), so it counts as a failed point.
                            actionResult = scanPoints.Count > 0;
                            waitCompleteEvent.Set();


                        }
                    }
                    receivedBytesArray.Clear();
                    receivedMessageArray.Clear();
                }
            }
            // The listener closes the connection only when the job is aborted, so later LDD points
            // in the same run still find the client connected.
            if (abortFlag)
                tcpClient.Close();
        }



        /// <summary>
        /// Sends the start command to the LDD command port from the configuration, which is
        /// separate from the IPAddress and Port used for the data stream.
        /// </summary>
        private void LatchSequence()
        {
            Welding.Actions.LoadRegisterFromTCPClient action = new Welding.Actions.LoadRegisterFromTCPClient(new Welding.Actions.LoadRegisterAction());
            action.Command = "start 1\r\n";
            action.Delimiter = "\r\n";
            action.IPAddress = scanPack.DaltaNixConfig.LDD.LDDIPAddress;
            action.Port = scanPack.DaltaNixConfig.LDD.LDDCommandPort.ToString();
            action.Encoding = scanPack.DaltaNixConfig.Settings.GetEncoding();
            action.Execute();
        }

        /// <summary>
        /// Makes ScanPack wait for the LDD event before the weld object runs.
        /// </summary>
        void WaitLDDReady()
        {
            ScanPackAction SetEventAction = new ScanPackAction();
            SetEventAction.FunctionCall = ScanPackActionMethods.SetWaitOnEvent;
            SetEventAction.SetScanPack(scanPack);
            ((ScanPackAction.SetWaitOnEventParameter)SetEventAction.FunctionParameter).Event = WaitEvents.WaitForLDD;
            SetEventAction.Execute();
        }
    }
}
