using ABB.Robotics.Controllers.Discovery;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using abb.egm;

using ABB.Robotics.Controllers;
using ABB.Robotics.Controllers.MotionDomain;
using ABB.Robotics.Controllers.RapidDomain;

using devDept.Geometry;

using DaltaNix.Factories;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.ABBRobot
{
    /// <summary>
    /// Implementation of the ABB robot via ABB .NET SDK.
    /// </summary>
    public class ABBRobot : Robot
    {
        #region Variables

        #region Fields

        /// <summary>
        /// Used for connecting to the robot.
        /// </summary>
        private ABB.Robotics.Controllers.Discovery.NetworkScanner abbScanner;
        /// <summary>
        /// Used for accessing data from connected robot.
        /// </summary>
        private ABB.Robotics.Controllers.Controller abbController;

        /// <summary>
        /// Thread that reads the EGM output.
        /// </summary>
        private Thread readThread;
        /// <summary>
        /// Thread that formats the EGM output into positions.
        /// </summary>
        private Thread formatThread;
        /// <summary>
        /// Data being processed.
        /// </summary>
        private ConcurrentQueue<byte[]> egmData;
        /// <summary>
        /// Tracks if the Read thread should be running.
        /// </summary>
        private bool keepGoingRead;
        /// <summary>
        /// Tracks if the Format thread should be running.
        /// </summary>
        private bool keepGoingFormat;
        /// <summary>
        /// Data that was generated while recording.
        /// </summary>
        private ConcurrentQueue<CSVutil.csvReadData> trajectoryData;
        /// <summary>
        /// Times how long the Format thread has been idle.
        /// </summary>
        private Stopwatch dataTimeoutWatch;
        /// <summary>
        /// The UDP connection.
        /// </summary>
        private UdpClient udpServer;
        /// <summary>
        /// The source to recive UDP data from.
        /// </summary>
        private IPEndPoint remoteEP;

        #endregion

        #region Properties

        /// <summary>
        /// Returns if the ABB robot is connected
        /// </summary>
        public override Boolean IsConnected
        {
            get
            {
                // With no controller, the property access throws, and that reads as not connected.
                try
                {
                    return this.abbController.Connected;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The timeout for the <see cref="dataTimeoutWatch"/>.
        /// </summary>
        private readonly int DATA_TIMEOUT = 2000;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the ABB Robot class.
        /// </summary>
        public ABBRobot()
        {
            this.abbScanner = new NetworkScanner();
            this.abbController = null;
        }

        #endregion

        #region Robot virtual implementations

        /// <summary>
        /// Connects to the ABB robot.
        /// </summary>
        /// <returns>True for success, false for failure.</returns>
        public override Boolean Connect()
        {
            if (base.Connect())
            {
                // Try to Scan
                try
                {
                    this.abbScanner.Scan();
                }
                catch (Exception e)
                {
                    // A COMException wrapped in a TypeInitializationException is taken to mean the
                    // ABB drivers are missing. Only that case is shown to the operator and
                    // anything else is rethrown. After it, the loop below finds no controllers.
                    bool isComException = false;
                    if (e.InnerException != null && e.InnerException is TypeInitializationException &&
                        e.InnerException.InnerException != null && e.InnerException.InnerException is System.Runtime.InteropServices.COMException)
                    {
                        OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Resources.AbbDriversNotInstalled);
                        isComException = true;
                    }
                    if (!isComException)
                    {
                        throw;
                    }
                }

                // Loop through the list of controllers
                foreach (ControllerInfo controllerInfo in this.abbScanner.Controllers)
                {
                    // Make sure that the IP Address is equal to the controller
                    if (controllerInfo.IPAddress.ToString().Equals(this.GetIPAddress()))
                    {
                        // Make sure that the controller is available to connect to
                        if (controllerInfo.Availability != Availability.Available)
                        {
                            // Only the controller whose address text equals the configured IP
                            // address is used. If that match is not available, the search stops
                            // with a dialog.
                            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, ABBResources.ControllerUnavailable);
                            return false;
                        }

                        // Create the controller and logon
                        this.abbController = ControllerFactory.CreateFrom(controllerInfo);
                        // Logon uses the SDK default user. The first matching controller ends the
                        // search, and data is flagged as started at connect time.
                        this.abbController.Logon(ABB.Robotics.Controllers.UserInfo.DefaultUser);

                        this.OnConnected();
                        this.OnDataStarted();
                        return true;
                    }
                }

                // The not-found dialog appears only if no controller object exists, so one left
                // from an earlier connect suppresses it. The method still returns false.
                if (this.abbController == null)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, ABBResources.ControllerNotFound);
                }
            }

            return false;
        }

        /// <summary>
        /// Disconnects from the ABB robot.
        /// </summary>
        /// <returns>True for success, false for failure.</returns>
        public override Boolean Disconnect()
        {
            // Logoff, dispose and nullify the controller
            if (this.abbController != null)
            {
                this.abbController.Logoff();
                this.abbController.Dispose();
                this.abbController = null;
            }

            // Both events are raised even when no controller was connected, and the result is
            // always true.
            this.OnDataStopped();
            this.OnDisconnected();
            return true;
        }

        /// <summary>
        /// Gets the current location of the ABB robot's endpoint. Returns a Point3D representing
        /// the cartesian co-ordinates of the robot and a Point3D representing the Euler angles derived
        /// from the orientation quaternion.
        /// </summary>
        /// <param name="roll">The current roll pitch and yaw of the tool.</param>
        /// <returns>The pose of the robot remains in Cartesian coordinates.</returns>
        public override Point3D GetCurrentLocation(ref Point3D roll)
        {
            double qd0, qd1, qd2;
            RobTarget rt = RobTarget.Empty;
            // If the robot is not connected
            if (!this.IsConnected)
            {
                // Try to connect
                if (!this.Connect())
                {
                    // Return (0, 0, 0) as the point
                    return base.GetCurrentLocation(ref roll);
                }
            }

            // Try to get the position, otherwise return (0, 0, 0)
            try
            {
                // The position is read in the work object frame, and any SDK failure falls back to
                // the base location.
                rt = this.abbController.MotionSystem.ActiveMechanicalUnit.GetPosition(CoordinateSystemType.WorkObject);
            }
            catch
            {
                return base.GetCurrentLocation(ref roll);
            }
            // The orientation quaternion is converted to Euler angles and returned through roll.
            rt.Rot.ToEulerAngles(out qd0, out qd1, out qd2);
            roll = new Point3D(qd0, qd1, qd2);
            return new Point3D(rt.Trans.X, rt.Trans.Y, rt.Trans.Z);
        }

        /// <summary>
        /// Connect to EGM through UDP.
        /// </summary>
        /// <returns>True for success, false for failure.</returns>
        private Boolean ConnectUDP()
        {
            try
            {
                // The UDP socket listens on the configured robot port. remoteEP accepts any
                // sender, and Receive overwrites it with the actual sender. A bind failure, such
                // as the port already being in use, is reported and gives false.
                this.udpServer = new UdpClient(DaltaNixConfig.RobotSettings.Port);
                this.remoteEP = new IPEndPoint(IPAddress.Any, DaltaNixConfig.RobotSettings.Port);
            }
            catch (Exception e)
            {
                ProblemReporter.ReportException(e, false);
                return false;
            }
            this.OnConnected();
            return true;
        }

        /// <summary>
        /// Disconnect from UDP.
        /// </summary>
        /// <returns>True for success, false for failure.</returns>
        private Boolean DisconnectUDP()
        {
            try
            {
                if (this.udpServer != null)
                {
                    this.udpServer.Close();
                    this.udpServer = null;
                }
                this.remoteEP = null;
            }
            catch (Exception e)
            {
                ProblemReporter.ReportException(e, false);
                return false;
            }

            this.OnDataStopped();
            this.OnDisconnected();
            return true;
        }

        /// <summary>
        /// Prepares the robot to record data.
        /// </summary>
        public override void PrepareForRecording()
        {
            base.PrepareForRecording();

            // The SDK controller session is dropped before the UDP listener opens. While EGM data
            // is received, IsConnected therefore reports false.
            this.Disconnect();
            this.ConnectUDP();

            // Fresh queues and new Thread objects are needed for every recording, because a Thread
            // can be started only once.
            this.SetupVariables();
            this.SetupThreads();
        }

        /// <summary>
        /// Setup for recording variables.
        /// </summary>
        private void SetupVariables()
        {
            this.keepGoingFormat = true;
            this.keepGoingRead = true;
            this.egmData = new ConcurrentQueue<byte[]>();
            this.trajectoryData = new ConcurrentQueue<CSVutil.csvReadData>();
            this.dataTimeoutWatch = new Stopwatch();
        }

        /// <summary>
        /// Setup for recording threads.
        /// </summary>
        private void SetupThreads()
        {
            this.readThread = new Thread(new ThreadStart(this.DoEGMRead));
            // Background threads do not keep the process alive if recording is never ended.
            this.readThread.IsBackground = true;
            this.readThread.Name = "ABB_ReadThread";
            this.formatThread = new Thread(new ThreadStart(this.DoEGMFormat));
            this.formatThread.IsBackground = true;
            this.formatThread.Name = "ABB_FormatThread";
        }

        /// <summary>
        /// Read thread for recording.
        /// </summary>
        private void DoEGMRead()
        {
            while (this.keepGoingRead)
            {
                // Receive is called only when a datagram is waiting, so it does not block and the
                // loop can see keepGoingRead go false.
                if (this.udpServer != null && this.udpServer.Available > 0)
                {
                    byte[] inputBuffer = this.udpServer.Receive(ref this.remoteEP);
                    if (inputBuffer != null)
                    {
                        this.egmData.Enqueue(inputBuffer);
                    }
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Do the formatting for the recorded EGM data.
        /// </summary>
        private void DoEGMFormat()
        {
            byte[] singleData;
            EgmRobot robotFeedBack;
            CSVutil.csvReadData dataRow;
            // firstTick is local, so each recording measures time from its own first complete
            // packet.
            ulong firstTick = FIRST_TIME_DEFAULT;
            while (this.keepGoingFormat)
            {
                if (this.egmData.Count > 0)
                {
                    // The idle timer restarts on every queued packet. Before the first packet it
                    // has never run and reads 0, so the timeout cannot end a recording that has
                    // received no data.
                    this.dataTimeoutWatch.Restart();
                    if (this.egmData.TryDequeue(out singleData))
                    {
                        robotFeedBack = abb.egm.EgmRobot.CreateBuilder().MergeFrom(singleData).Build();

                        // Packets missing any time or pose field are dropped without a row.
                        if (this.HasAllEgmComponents(robotFeedBack))
                        {
                            dataRow = new CSVutil.csvReadData();

                            if (firstTick == FIRST_TIME_DEFAULT)
                            {
                                firstTick = robotFeedBack.FeedBack.Time.Sec;
                                this.OnDataStarted();
                            }

                            // Time is in ms counted from the first packet's second: Usec / 1000
                            // plus the whole seconds elapsed times 1000. Example: first Sec 100; a
                            // packet with Sec 102 and Usec 345678 gives 345 + 2000 = 2345.
                            dataRow.time = (uint)robotFeedBack.FeedBack.Time.Usec / (uint)1000;
                            dataRow.time += (uint)(robotFeedBack.FeedBack.Time.Sec - firstTick) * (uint)1000;
                            dataRow.pose = new DaltaNix.Factories.RobotPose
                            {
                                X = robotFeedBack.FeedBack.Cartesian.Pos.X,
                                Y = robotFeedBack.FeedBack.Cartesian.Pos.Y,
                                Z = robotFeedBack.FeedBack.Cartesian.Pos.Z,
                                RX = robotFeedBack.FeedBack.Cartesian.Euler.X,
                                RY = robotFeedBack.FeedBack.Cartesian.Euler.Y,
                                RZ = robotFeedBack.FeedBack.Cartesian.Euler.Z
                            };
                            // EGM rows always have start set and carry no flags.
                            dataRow.start = true;
                            dataRow.flags = new List<bool>();
                            this.trajectoryData.Enqueue(dataRow);
                        }
                    }
                }
                else if (this.dataTimeoutWatch.ElapsedMilliseconds > DATA_TIMEOUT)
                {
                    // After 2000 ms without packets, Recording is cleared. The thread keeps
                    // running until EndRecordTrajectory clears keepGoingFormat.
                    this.Recording = false;
                }
                Thread.Sleep(1);
            }
            this.dataTimeoutWatch.Stop();
        }
        /// <summary>
        /// Starts the recording process.
        /// </summary>
        public override void DoRecordTrajectory()
        {
            // PrepareForRecording must run first because it creates the threads started here;
            // starting them a second time throws ThreadStateException. The format thread starts
            // before the reader.
            this.Recording = true;
            this.formatThread.Start();
            this.readThread.Start();
        }

        /// <summary>
        /// Stops the recording process.
        /// </summary>
        public override void EndRecordTrajectory()
        {
            this.keepGoingRead = false;
            this.keepGoingFormat = false;

            // Waits while either thread is alive, polling every 10 ms, and then closes the
            // UDP socket.
            while (this.readThread.IsAlive || this.formatThread.IsAlive)
            {
                Thread.Sleep(10);
            }

            this.DisconnectUDP();
            this.Recording = false;
        }

        /// <summary>
        /// Puts the trajectory recorded in a list.
        /// </summary>
        /// <returns>The list of data recorded during recording.</returns>
        public override List<CSVutil.csvReadData> GetTrajectoryData()
        {
            // Waits until both threads have ended, then returns a copy of the rows.
            while (this.readThread.IsAlive || this.formatThread.IsAlive)
            {
                Thread.Sleep(10);
            }
            List<CSVutil.csvReadData> returnData = new List<CSVutil.csvReadData>();
            lock (trajectoryData)
            {
                returnData = this.trajectoryData.ToList();
            }
            return returnData;
        }

        /// <summary>
        /// Adjusts the time according to the first received value.
        /// </summary>
        /// <param name="truncatedTime">The time to adjust.</param>
        /// <param name="pose">The pose of the robot.</param>
        /// <returns>The adjusted time.</returns>
        public override double TimeAdjustment(uint truncatedTime, RobotPose pose)
        {
            // The first time passed in becomes zero. Example: a first value of 0 followed by 2345
            // gives 2.345 s.
            if (this.firstTime == FIRST_TIME_DEFAULT)
            {
                this.firstTime = truncatedTime;
            }
            return (truncatedTime - this.firstTime) * (1.0 / 1000.0);
        }

        /// <summary>
        /// ABB robot does not filter flags, so this returns the list unchanged.
        /// </summary>
        /// <param name="flagIds">List of desired flags</param>
        /// <returns>The list that was passed in</returns>
        protected override List<int> CheckFlags(List<int> flagIds)
        {
            return flagIds;
        }

        /// <summary>
        /// ABB robot does not currently support any flags, so this method does nothing.
        /// </summary>
        /// <param name="flagIds">List of desired flags.</param>
        protected override bool SendFlags(List<int> flagIds)
        {
            return true;
        }
        #endregion

        #region Member functions

        /// <summary>
        /// Gets the IP address string from the application configuration.
        /// </summary>
        /// <returns>The IP address string.</returns>
        private string GetIPAddress()
        {
            return DaltaNixConfig.RobotSettings.IPAddress.ToString();
        }

        /// <summary>
        /// The <see cref="EgmRobot"/> object can have many forms, so some required fields are checked here.
        /// </summary>
        /// <param name="robot">The <see cref="EgmRobot"/> to check.</param>
        /// <returns>True for success, false for failure.</returns>
        private bool HasAllEgmComponents(EgmRobot robot)
        {
            // Protobuf reads unset fields as 0, so the Has checks are the only way to tell a
            // missing coordinate from a real zero.
            if (robot.HasFeedBack && robot.FeedBack.HasTime && robot.FeedBack.Time.HasSec &&
                robot.FeedBack.Time.HasUsec && robot.FeedBack.Cartesian.HasPos && robot.FeedBack.Cartesian.Pos.HasX &&
                robot.FeedBack.Cartesian.Pos.HasY && robot.FeedBack.Cartesian.Pos.HasZ &&
                robot.FeedBack.Cartesian.HasEuler && robot.FeedBack.Cartesian.Euler.HasX &&
                robot.FeedBack.Cartesian.Euler.HasY && robot.FeedBack.Cartesian.Euler.HasZ)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
