/*
 * Measures each executing point of a points-alignment shape and fuses the measurements into one
 * transform. Execute walks the points and calls PerformPointAlignment, which sends an LDD point
 * through LatchSequence, WaitLDDReady, ScanPack's scan move and PerformLDDAlignment, and sends a
 * vision point through PerformVisionAlignment. Both paths block the executing thread on
 * waitCompleteEvent until a second thread sets it: ListeningThread on the thread pool, or the
 * MainForm vision callback. That second thread first writes actionResult and the measured fields,
 * which the executing thread reads after the wait. AbortOperation sets abortFlag and stopThread
 * and releases the pending wait, which ends both the point loop and the listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using DaltaNix.Shapes;
using DaltaNix.Helpers;
using DaltaNix.Welding.Actions;
using System.Net.Sockets;
using devDept.Geometry;
using ScanPackHelper;
using DaltaNix.Helpers.Log;
using DaltaNix.Properties;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.ExternalControl.Fieldbus;
using ThreeDScanning;

namespace DaltaNix.Welding
{
    /// <summary>
    /// Runs one alignment job. Each executing point is measured with the laser distance sensor
    /// (LDD) or the camera, and every measurement is queued. All measurements are then fused by
    /// ScanPackLib into one transform, which is written to BindableTransform.Transforms at
    /// AlignmentObject.XForm.
    /// </summary>
    public class AlignmentWeldingObject: WeldingObject
    {
        /// <summary>
        /// One entry per executed point attempt. Execute passes only the last five fields to
        /// spk_meas_2_xform, as parallel arrays in the order the attempts were added.
        /// </summary>
        private class MeasumentResult
        {
            public bool result;
            public double measuredDistanceX;
            public double measuredDistanceY;
            public double measuredAngle;
            public double lddHeight;
            public double rotationX;
            public double rotationY;
            /// <summary>
            /// Frame of the measurement: a translation to the taught point, which Edge and Seam
            /// points also rotate about Z by the expected angle.
            /// </summary>
            public Xform_3d_type measOrientation;
            public Point_3d_type measPosWeight;
            public Point_3d_type measPosData;
            public Point_3d_type measRotWeight;
            public Point_3d_type measRotData;
        }

        /// <summary>
        /// Not set by the constructor. Passed to scanPack.ExecuteWeldObject for every LDD point and
        /// disposed with this object.
        /// </summary>
        public WeldingData WeldingData;
        /// <summary>
        /// Replaced in Execute by the shape's own Alignment. Its XForm selects the slot in
        /// BindableTransform.Transforms that receives the result.
        /// </summary>
        AlignmentObjectObsolete AlignmentObject = new AlignmentObjectObsolete();
        /// <summary>
        /// Outcome of the latest LDD or vision measurement. The listener or vision callback writes
        /// it before setting waitCompleteEvent, so the value read after WaitOne belongs to that
        /// measurement.
        /// </summary>
        bool actionResult = true;
        /// <summary>
        /// Cleared at the start of Execute and again at the end, and when the job aborts, so
        /// entries never carry over between runs.
        /// </summary>
        private List<MeasumentResult> alignmentResults = new List<MeasumentResult>();

        WeldShapesBase shape;
        /// <summary>
        /// Endpoint of the LDD data stream that ListeningThread reads. LatchSequence uses a
        /// different endpoint, the command address and port from the config. Port goes through
        /// int.Parse, so a non-numeric value throws FormatException, which the SocketException
        /// handler does not catch.
        /// </summary>
        public string IPAddress = "";
        public string Port = "";
        private TcpClient tcpClient;
        private NetworkStream tcpStream;
        /// <summary>
        /// Ends the ListeningThread loop. It is set by the listener on END, by PerformLDDAlignment
        /// after its wait and by AbortOperation.
        /// </summary>
        private bool stopThread;
        /// <summary>
        /// Created anew for each measurement. Only one LDD or vision measurement waits on it at a
        /// time.
        /// </summary>
        protected AutoResetEvent waitCompleteEvent;
        /// <summary>
        /// Set only by AbortOperation. It stops the retry loop and the point loop in Execute, and
        /// makes the listener close the TCP client.
        /// </summary>
        protected bool abortFlag;
        private AlignmentUsingVision alignmentUsingVision;
        /// <summary>
        /// lddHeight, rotationX and rotationY are written by ListeningThread on END. The measured
        /// distances and angle are written by the vision callback.
        /// </summary>
        private double lddHeight;
        private double rotationX;
        private double rotationY;
        private double measuredDistanceX;
        private double measuredDistanceY;
        private double measuredAngle;
        public ScanPack scanPack;

        public AlignmentWeldingObject(ScanPack _scanPack, WeldShapesBase weldShape, string name, string groupName, int groupid, bool runUiAnimations)
            : base(name, weldShape, groupName, runUiAnimations)
        {
            scanPack = _scanPack;
            Name = name;
            shape = weldShape;
        }
        /// <summary>
        /// Returns false only when the job is aborted; every result is then discarded and no
        /// transform is stored. Otherwise it returns true even if the fusion reports an error,
        /// because that case only marks the transform slot Nothing. If the shape is neither points
        /// nor lines, no point is measured and the fusion runs with zero instances.
        /// </summary>
        public override bool Execute()
        {
            // Reset to the same fixed point that a vision Retry sets before its next attempt.
            Globals.visionDetectionParkatOld = new Point3D(-99.99, -98.98, -97.97);
            WeldingObjectUI.Active = true;
            var result = true;
            abortFlag = false;

            // The timer spans the whole job, connecting and fusing included. Its Duration is the
            // Time value in the log line.
            shape.ScanPackStartTime = 0.0;
            var measTime = new HiResTimer();
            measTime.Reset();
            measTime.Start();

            // initialize end time to -1 to identify end of weld time
            shape.ScanPackEndTime = -1;
            alignmentResults.Clear();

            // Decides whether the TCP data connection is opened. A point counts only if it uses
            // the LDD and has Execute set.
            bool foundLDD = false;
            // Do the aligment        
            if (shape is PointsAlignmentShape)
            {                
                PointsAlignmentShape shapeParent = shape as PointsAlignmentShape;
                AlignmentObject = shapeParent.Alignment;
                AlignmentObject.parentPointsAlignmentShape = shapeParent;
                for (int i = 0; i < shapeParent.Alignment.AlignmentPoints.Count; i++)
                {
                    shapeParent.Alignment.AlignmentPoints[i].parentAlignmentObject = AlignmentObject;
                    if (shapeParent.Alignment.AlignmentPoints[i].HardwareSensor == HardwareSensors.LDD && shapeParent.Alignment.AlignmentPoints[i].Execute)
                    {
                        foundLDD = true;
                        break;
                    }
                }
            }
            else if (shape is LinesAlignmentShape)
            {
                {
                    // Lines shapes get their alignment and each line's back reference set, the
                    // same way points do above.
                    LinesAlignmentShape shapeParent = shape as LinesAlignmentShape;
                    AlignmentObject = shapeParent.Alignment;
                    AlignmentObject.parentLinesAlignmentShape = shapeParent;
                    for (int i = 0; i < shapeParent.Alignment.AlignmentLines.Count; i++)
                    {
                        shapeParent.Alignment.AlignmentLines[i].parentAlignmentObject = AlignmentObject;
                    }
                }
            }

            if (foundLDD)
            {
                try
                {
                    // Cleared here and fetched again in PerformLDDAlignment, so the listener
                    // always reads the stream of the client connected for this run.
                    tcpStream = null;
                    this.tcpClient = new TcpClient();
                    // On success the fieldbus TcpIpError status is cleared. A SocketException
                    // raises that status and is rethrown, so Execute ends before any point is
                    // measured.
                    this.tcpClient.Connect(IPAddress, int.Parse(Port));
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, false);
                }
                catch(SocketException)
                {                    
                    FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TcpIpError, true);
                    throw;
                }
            }
            
            if (shape is PointsAlignmentShape)
            {
                PointsAlignmentShape shapeParent = shape as PointsAlignmentShape;
                AlignmentObject = shapeParent.Alignment;
                for (int i = 0; i < shapeParent.Alignment.AlignmentPoints.Count; i++)
                {
                    // The LDD path hands this shape to ExecuteWeldObject, so the scan runs at the
                    // taught point. The vision path does not use it.
                    PointShape alignmentShape = new PointShape();
                    alignmentShape.Center = shapeParent.Alignment.AlignmentPoints[i].Point;

                    bool keepTrying = true;
                    bool abort = false;
                    // Retry has no attempt limit and loops for as long as the point fails and the
                    // job is not aborted. Every attempt, failed ones included, appends an entry to
                    // alignmentResults.
                    while (keepTrying && !abortFlag)
                    {
                        if (PerformPointAlignment(alignmentShape, shapeParent.Alignment.AlignmentPoints[i]) == true)
                        {
                            break;
                        }
                        // Chosen only after a failed attempt. With Continue, the failed entry
                        // stays in alignmentResults with only its orientation filled in, and the
                        // next point is measured.
                        switch (shapeParent.Alignment.AlignmentPoints[i].ActionOnFailure)
                        {
                            case AlignmentObjectActionOnFailure.Continue:
                                keepTrying = false;
                                break;
                            case AlignmentObjectActionOnFailure.Abort:
                                keepTrying = false;
                                abort = true;
                                break;
                            // Resets the vision global as at the start of Execute, then loops to
                            // measure the same point again.
                            case AlignmentObjectActionOnFailure.Retry:
                                Globals.visionDetectionParkatOld = new Point3D(-99.99, -98.98, -97.97);
                                keepTrying = true;
                                break;
                        }
                    }

                    // AbortOperation sets abortFlag, so the check below also catches an abort
                    // raised from outside during a measurement. Either way the point loop stops
                    // and the job returns false.
                    if (abort == true)
                    {
                        AbortOperation();
                    } // Else :- theres no alignment needed. We can either continue irrispective of success or faliure
                    if (abortFlag)
                    {
                        result = false;
                        break;
                    }
                }
            }
            else if (shape is LinesAlignmentShape)
            {
                LinesAlignmentShape shapeParent = shape as LinesAlignmentShape;
                AlignmentObject = shapeParent.Alignment;
            }

            // Lowered before fusing, so the UI is inactive once measuring ends, whatever the
            // result.
            WeldingObjectUI.Active = false;

            // Connected is checked because ListeningThread closes the client itself on abort.
            if(foundLDD && tcpClient.Connected)
            {
                this.tcpClient.Close();
            }

            if (!result)
            {
                alignmentResults.Clear();
                return result;
            }

            List<Xform_3d_type> measOrientation = new List<Xform_3d_type>();
            List<Point_3d_type> measPosWeight = new List<Point_3d_type>();
            List<Point_3d_type> measPosData = new List<Point_3d_type>();
            List<Point_3d_type> measRotWeight = new List<Point_3d_type>();
            List<Point_3d_type> measRotData = new List<Point_3d_type>();

            uint error_status = 0;
            uint total_instances = 0;

            // Counts attempts, not points. A point retried twice before it succeeds adds three
            // entries. Points with Execute off add none.
            total_instances = (uint)alignmentResults.Count;
            alignmentResults.ForEach(mr =>
            {
                measOrientation.Add(mr.measOrientation);
                measPosWeight.Add(mr.measPosWeight);
                measPosData.Add(mr.measPosData);
                measRotWeight.Add(mr.measRotWeight);
                measRotData.Add(mr.measRotData);
            });

            Xform_3d_type meas_xform = new Xform_3d_type();
            Point_3d_type meas_error = new Point_3d_type();
            // The five arrays line up by index with alignmentResults. For example, a Hole point
            // that measured dx 0.5 and dy -0.2 gives position data x 0.5, y -0.2 with weights 1
            // and 1, and adds nothing to the rotation arrays.
            ScanPackLib.spk_meas_2_xform(
                ref error_status,
                total_instances,
                measOrientation.ToArray(),
                measPosWeight.ToArray(),
                measPosData.ToArray(),
                measRotWeight.ToArray(),
                measRotData.ToArray(),
                ref meas_xform,
                ref meas_error);

            // Store in source table. An error (nothing was measured) leaves the value as it was and
            // marks it not valid, so no weld applies it.
            if (error_status == 0)
                BindableTransform.Transforms[AlignmentObject.XForm].SetValueAndState(meas_xform, TransformStates.Valid);
            else
                BindableTransform.Transforms[AlignmentObject.XForm].SetValueAndState(BindableTransform.Transforms[AlignmentObject.XForm].Value, TransformStates.Nothing);
            // R in the log is the first angle Xform2EulerZYX returns, converted from radians:
            // 0.0175 becomes about 1.00.
            var error_z = 0.0f;
            var error_y = 0.0f;
            var error_x = 0.0f;
            scanPack.Xform2EulerZYX(ref error_x, ref error_y, ref error_z, ref meas_xform);
            measTime.Stop();

            //will show us the original angle before scanpack manipulates it.
            string tempMeasData = string.Format("{0} X={1} Y={2} Z={3} R={4}, Time={5}", 
                AlignmentObject.parentPointsAlignmentShape?.WeldingData.WeldName ?? Name,
                meas_xform.Dx,
                meas_xform.Dy,
                meas_xform.Dz,
                error_x * 180 / Math.PI,
                measTime.Duration);

            Helpers.Log.Logger.TraceInformation(this, "AlignmentObject", tempMeasData);

            // alignmentResults is emptied here as well as at the start, so a following Execute
            // starts with no leftover entries.
            measOrientation.Clear();
            measPosWeight.Clear();
            measPosData.Clear();
            measRotWeight.Clear();
            measRotData.Clear();
            alignmentResults.Clear();
            return result;
        }
        /// <summary>
        /// Returns true at once for points with Execute off, without adding an entry, so the retry
        /// loop accepts them. Every executed attempt adds exactly one entry, successful or not. A
        /// ZSensor point or an unknown sensor adds an empty entry and returns false, which triggers
        /// the point's failure action.
        /// </summary>
        private bool PerformPointAlignment(WeldShapesBase alignmentShape, PointAlignmentObject pointAlignmentObject)
        {
            if (pointAlignmentObject.Execute == false)
                return true;

            bool ok = false;
            MeasumentResult result = new MeasumentResult();
            result.result = false;
            result.measOrientation = new Xform_3d_type();
            result.measPosWeight = new Point_3d_type();
            result.measPosData = new Point_3d_type();
            result.measRotWeight = new Point_3d_type();
            result.measRotData = new Point_3d_type();

            // Starts from a zero translation. The taught point's coordinates are then written into
            // its translation part.
            ScanPackLib.spk_gen_translate_xform(0.0f, 0.0f, 0.0f, ref result.measOrientation);
            //Set initial position of point for measurement
            result.measOrientation.Dx = (float)pointAlignmentObject.Point.X;
            result.measOrientation.Dy = (float)pointAlignmentObject.Point.Y;
            result.measOrientation.Dz = (float)pointAlignmentObject.Point.Z;

            //use PointAlignmentObject.HardwareSensor to determine which parameters to use for measurement.
            switch (pointAlignmentObject.HardwareSensor)
            {
                case HardwareSensors.LDD:
                    // The order matters. The command starts the sensor, the ScanPack wait is
                    // queued, the scan move runs, and only then are the streamed samples
                    // collected. If ExecuteWeldObject returns false, the && skips
                    // PerformLDDAlignment and no listener is started.
                    LatchSequence();
                    WaitLDDReady();
                    //call execute
                    if (scanPack.ExecuteWeldObject(WeldingData, alignmentShape) && PerformLDDAlignment())
                    {
                        result.result = true;
                        result.lddHeight = lddHeight;
                        // The LDD contributes only along Z: the measured height, with weight 1.
                        result.measPosData.z = (float)lddHeight;
                        result.measPosWeight.z = 1.0f;
                        // The slopes are stored in the entry only. The fusion reads just the
                        // position and rotation fields, so an LDD point constrains Z alone.
                        result.rotationX = rotationX;
                        result.rotationY = rotationY;
                        ok = true;
                        if (pointAlignmentObject.AlignUsingLDD.LDDDetectionType == LDDDetectionType.ZAverage)
                        {
                            
                        }
                        else if (pointAlignmentObject.AlignUsingLDD.LDDDetectionType == LDDDetectionType.Edge)
                        {
                        }
                    }
                    break;
                case HardwareSensors.Vision:
                    // Blocks until the vision callback or AbortOperation releases
                    // waitCompleteEvent.
                    if (PerformVisionAlignment(pointAlignmentObject.AlignUsingVision.DetectionType, pointAlignmentObject))
                    {
                        result.result = true;
                        ok = true;

                        switch (pointAlignmentObject.AlignUsingVision.DetectionType)
                        {
                            case VisionDetectionType.Edge:
                            case VisionDetectionType.Seam:
                                // The weight is the smaller side of the AOI. For example, an AOI
                                // of 200 by 80 gives weight 80 for this angle.
                                result.measRotData.z = (float)Utility.DegToRad(measuredAngle);
                                result.measRotWeight.z = (float)Math.Min(pointAlignmentObject.AlignUsingVision.AOIHeight, pointAlignmentObject.AlignUsingVision.AOIWidth);

                                //Here you're getting the expected angle from camera and converting from Degrees to Radians.
                                var tempExpectedAngle = (float)pointAlignmentObject.AlignUsingVision.ExpectedAngle;
                                var expectedAngle = (float)(Utility.DegToRad(tempExpectedAngle));

                                // compare positions and angle
                                result.measPosWeight.x = 1.0f;
                                // Projects the measured offset onto the expected direction, dx·cos
                                // θ + dy·sin θ. With θ 90°, dx 0.3 and dy 0.5 this gives 0.5; with
                                // θ 0 it gives 0.3. Only X has a weight, so only the offset along
                                // that direction counts.
                                result.measPosData.x = (float)(measuredDistanceX * Math.Cos(expectedAngle) + measuredDistanceY * Math.Sin(expectedAngle));

                                // The taught translation is written again after the rotation, so
                                // the frame is the taught point turned by the expected angle.
                                ScanPackLib.spk_gen_rotate_xform_z(expectedAngle, ref result.measOrientation);

                                //Set initial position of point for measurement
                                result.measOrientation.Dx = (float)pointAlignmentObject.Point.X;
                                result.measOrientation.Dy = (float)pointAlignmentObject.Point.Y;
                                result.measOrientation.Dz = (float)pointAlignmentObject.Point.Z;
                                break;
                            // Hole, Ring and Box give a pure X/Y shift with weight 1 on each axis
                            // and no rotation data.
                            case VisionDetectionType.Hole:
                            case VisionDetectionType.Ring:
                            case VisionDetectionType.Box:
                                // compare positions so that you can measure the shift.
                                result.measPosWeight.x = 1.0f;
                                result.measPosWeight.y = 1.0f;
                                result.measPosData.x = (float)measuredDistanceX;
                                result.measPosData.y = (float)measuredDistanceY;
                                break;
                            default:
                                break;
                        }

                    }
                    break;
                case HardwareSensors.ZSensor:
                    break;
                default:
                    break;
            }

            alignmentResults.Add(result);
            return ok;
        }

        /// <summary>
        /// Nulling the field makes a second Dispose skip WeldingData.
        /// </summary>
        public override void Dispose()
        {
            if (WeldingData != null)
            {
                WeldingData.Dispose();
            }
            WeldingData = null;            
            base.Dispose();
        }
        /// <summary>
        /// Releasing waitCompleteEvent makes a blocked measurement return at once with actionResult
        /// false, and stopThread ends the listener loop. Removing the vision handler is harmless
        /// when it is not subscribed.
        /// </summary>
        public override void AbortOperation()
        {
            MainForm.LoadRegisterFromVisionCompletedEvent -= new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);
            actionResult = false;
            stopThread = true;
            waitCompleteEvent?.Set();
            abortFlag = true;
            scanPack.AbortOperation = true;
            WeldingObjectUI.Active = false;
        }
        /// <summary>
        /// actionResult is reset first, so a wait released by AbortOperation returns false. The
        /// callback must be subscribed before the request is fired.
        /// </summary>
        private bool PerformVisionAlignment(VisionDetectionType detectionType, PointAlignmentObject pointAlignmentObject)
        {
            actionResult = false;
            alignmentUsingVision = pointAlignmentObject.AlignUsingVision;

            //subscribe to visionResults
            MainForm.LoadRegisterFromVisionCompletedEvent += new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);

            //Create the settings for vision processing
            VisionDetectionParams visionDetectionParams = new VisionDetectionParams();
            visionDetectionParams.PointAlignmentObject = pointAlignmentObject;
            visionDetectionParams.Location = pointAlignmentObject.Point;
            visionDetectionParams.PointsAlignmentShape = AlignmentObject.parentPointsAlignmentShape;

            //Pass the settings here to get the vision to process and we should receive a async callback when processing is completed.
            var p = new List<object>();
            p.Add(visionDetectionParams);
            // Created before the request is fired, because the completion callback sets it and may
            // run before SyncFire returns.
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            EventHelper.SyncFire(EVRARIAEvents.loadRegisterFromVisionEvent, p);

            //wait for the result to be returned from event
            waitCompleteEvent.WaitOne();
            MainForm.LoadRegisterFromVisionCompletedEvent -= new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);
            return actionResult;
        }
        /// <summary>
        /// a is an angle in degrees, converted later in PerformPointAlignment; dx and dy are
        /// offsets. The fields are written before the event is set, so the waiting thread reads
        /// this result. The -1 values written on failure are never read, because
        /// PerformPointAlignment uses the fields only after a success.
        /// </summary>
        private void MainForm_LoadRegisterFromVisionCompletedEvent(bool result, float a, float dx, float dy, float radius)
        {
            //unsubscribe from visionResults
            MainForm.LoadRegisterFromVisionCompletedEvent -= new GenericDelegate<bool, float, float, float, float>(MainForm_LoadRegisterFromVisionCompletedEvent);
            actionResult = result;
            //defaults
            if (actionResult)
            {
                // Hole, Ring and Box report no angle, so it is forced to zero. Edge and Seam keep
                // the reported angle.
                if ((alignmentUsingVision.DetectionType == VisionDetectionType.Hole) || (alignmentUsingVision.DetectionType == VisionDetectionType.Ring) || (alignmentUsingVision.DetectionType == VisionDetectionType.Box))
                {
                    measuredAngle = 0.0;
                    measuredDistanceX = dx;
                    measuredDistanceY = dy;
                }
                else if (alignmentUsingVision.DetectionType == VisionDetectionType.Edge || alignmentUsingVision.DetectionType == VisionDetectionType.Seam)
                {
                    measuredAngle = a;
                    measuredDistanceX = dx;
                    measuredDistanceY = dy;
                }
            }
            else
            {

                if ((alignmentUsingVision.DetectionType == VisionDetectionType.Hole) || (alignmentUsingVision.DetectionType == VisionDetectionType.Ring) || (alignmentUsingVision.DetectionType == VisionDetectionType.Box))
                {
                    measuredDistanceX = -1.0;
                    measuredDistanceY = -1.0;
                }
                else if (alignmentUsingVision.DetectionType == VisionDetectionType.Edge || alignmentUsingVision.DetectionType == VisionDetectionType.Seam)
                {
                    measuredAngle = -1.0;
                    measuredDistanceX = -1.0;
                    measuredDistanceY = -1.0;
                }

                LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.LoadRegisterUsingVisionFailed, EventsMsgType.Error));
            }
            waitCompleteEvent.Set();

        }

        /// <summary>
        /// Queues ListeningThread on the thread pool and waits for it to set waitCompleteEvent.
        /// Setting stopThread afterwards ends the listener if it is still running, for example
        /// after an abort. The result is true only when the listener saw END with at least one
        /// sample.
        /// </summary>
        private bool PerformLDDAlignment()
        {
            stopThread = false;
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            if (tcpClient.Connected)
            {
                actionResult = false;
                tcpStream = tcpClient.GetStream();
                ThreadPool.QueueUserWorkItem(new WaitCallback(ListeningThread), new object[] { this });
            }
            waitCompleteEvent.WaitOne();            
            stopThread = true;
            return actionResult;            
        }

        /// <summary>
        /// Polls the stream until stopThread is set, reading every available byte in 2048-byte
        /// chunks. Samples are gathered in dataPoints across all batches until an END line arrives,
        /// so a scan may span many reads.
        /// </summary>
        private void ListeningThread(object o)
        {
            List<double> dataPoints = new List<double>();
            string pendingText = "";
            AlignmentWeldingObject param = (AlignmentWeldingObject)(o as object[])[0];
            while (!stopThread)
            {
                List<byte[]> bufs = new List<byte[]>();
                List<string> headers = new List<string>();
                List<byte> buffers = new List<byte>();
                if (tcpStream.DataAvailable)
                {
                    Thread.Sleep(1);
                    int totalBytesRead = 0;
                    int bytesRead = 0;

                    byte[] buf = new byte[2048];
                    bytesRead = tcpStream.Read(buf, 0, buf.Length);

                    //if no data is read then wait again inside the while loop
                    while (bytesRead > 0)
                    {
                        buffers.AddRange(buf.Take(bytesRead));
                        totalBytesRead = totalBytesRead + bytesRead;

                        // Stops the batch when the stream has nothing more waiting or when a stop
                        // was requested.
                        if (!tcpStream.DataAvailable || stopThread)
                            break;
                        bytesRead = tcpStream.Read(buf, 0, buf.Length);
                    }

                    byte[] bytes = new byte[totalBytesRead];
                    Array.Copy(buffers.ToArray(), 0, bytes, 0, totalBytesRead);

                    // A last line that this batch leaves unfinished is kept for the next one.
                    var data = pendingText + Encoding.ASCII.GetString(bytes, 0, totalBytesRead);
                    // If no newline arrives, lineEnd is 0 and the whole text waits for the next
                    // batch. For example, "AAA\nBB" processes "AAA" and keeps "BB".
                    int lineEnd = data.LastIndexOf('\n') + 1;
                    pendingText = data.Substring(lineEnd);

                    //Process.. (May have been split into multiple instances headers or log data also possible
                    char[] delimiter = { '\r', '\n' };
                    var splits = data.Substring(0, lineEnd).Split(delimiter);
                    for (int i = 0; i < splits.Length; ++i)
                    {
                        if (string.IsNullOrEmpty(splits[i]))
                            continue;

                        string header = "";
                        // Try to decode and ignore errors as it may be valid Xml.
                        try
                        {
                            // Each line is expected to be Base64. A line that fails to decode
                            // leaves header empty and is skipped below.
                            header = Encoding.ASCII.GetString(Convert.FromBase64String(splits[i]));
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(header))
                        {
                            bufs.Add(Convert.FromBase64String(splits[i]));
                            headers.Add(header);
                        }
                    }

                    //Check for keywords
                    int index = 0;
                    foreach (var b in bufs)
                    {
                        var header = headers.ElementAt<string>(index++);
                        // A data payload starts with a 4-byte big-endian count N. N is replaced by
                        // 0 when it is negative or larger than the payload can hold. Reading
                        // starts after N eight-byte groups, so the values read are the second
                        // block of N.
                        if (header.Contains("START") == false && header.Contains("END") == false && !string.IsNullOrEmpty(header) && b.Length >= 4)
                        {
                            int group_size = 8; //Size of double in IEEE representation.

                            // Read the number of groups
                            byte[] nog = new byte[4];
                            Array.Copy(b, 0, nog, 0, 4);
                            Array.Reverse(nog);
                            int number_of_groups = BitConverter.ToInt32(nog, 0);
                            if (number_of_groups < 0 || number_of_groups > (b.Length - 4) / group_size)
                                number_of_groups = 0;

                            // For a 36-byte payload with N 2, startPos is 20 and the values at
                            // 20–27 and 28–35 are read. With N 3, startPos is 28: one value is
                            // read, then the bounds check stops the loop.
                            int startPos = 4 + group_size * number_of_groups;

                            for (int ij = 0; ij < number_of_groups; ij++)
                            {
                                byte[] c = new byte[group_size];
                                if (b.Length < startPos + group_size)
                                    break;
                                Array.Copy(b, startPos, c, 0, group_size);
                                // Reversed so that BitConverter on a little-endian host reads the
                                // big-endian value. NaN samples are dropped.
                                Array.Reverse(c);
                                var d = BitConverter.ToDouble(c, 0);
                                if (!double.IsNaN(d))
                                    dataPoints.Add(d);
                                startPos += group_size;
                            }
                        }

                        //Measurement complete
                        if (header.Contains("END"))
                        {
                            stopThread = true;

                            //Default values
                            double measuredHeight = 0.0;
                            double measuredRotationX = 0.0;
                            double measuredRotationY = 0.0;

                            scanPack.CalculateHeightAndSlopeForLDD(dataPoints,
                                scanPack.DaltaNixConfig.LDD.Offset,
                                scanPack.DaltaNixConfig.LDD.Length,
                                scanPack.DaltaNixConfig.LDD.Angle,
                                scanPack.DaltaNixConfig.LDD.AngleOffset,
                                ref measuredHeight, ref measuredRotationX, ref measuredRotationY);

                            lddHeight = measuredHeight;
                            rotationX = measuredRotationX;
                            rotationY = measuredRotationY;

                            // A scan without samples has no height (it comes out NaN), so it counts as a failed point.
                            actionResult = dataPoints.Count > 0;
                            waitCompleteEvent.Set();
                        }
                    }
                    bufs.Clear();
                    headers.Clear();
                }
            }
            // The listener closes the shared client only when the job is aborted. This is why
            // Execute checks Connected before closing.
            if (abortFlag)
                tcpClient.Close();
        }

        /// <summary>
        /// Sends the start command to the LDD command endpoint from the config, over a connection
        /// separate from the data stream opened in Execute.
        /// </summary>
        private void LatchSequence()
        {
            new LoadRegisterFromTCPClient(new LoadRegisterAction())
            {
                Command = "start 1" + "\r\n",
                Delimiter = "\r\n",
                IPAddress = scanPack.DaltaNixConfig.LDD.LDDIPAddress,
                Port = scanPack.DaltaNixConfig.LDD.LDDCommandPort.ToString(),
                Encoding = scanPack.DaltaNixConfig.Settings.GetEncoding()
            }.Execute();
        }

        /// <summary>
        /// Builds a ScanPack SetWaitOnEvent action for the WaitForLDD event and runs it against
        /// scanPack, just before the scan move runs.
        /// </summary>
        private void WaitLDDReady()
        {
            ScanPackAction waitAction = new ScanPackAction() { FunctionCall = ScanPackActionMethods.SetWaitOnEvent };
            ((ScanPackAction.SetWaitOnEventParameter)waitAction.FunctionParameter).Event = WaitEvents.WaitForLDD;
            waitAction.SetScanPack(scanPack);
            waitAction.Execute();
        }
    }
}
