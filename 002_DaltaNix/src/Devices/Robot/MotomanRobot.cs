/*
 * Talks to a Motoman controller over UDP on port 50245. Commands go out as 4-byte network-order
 * integers. Replies come back either as ASCII numbers (version, flag handshake codes) or as binary
 * MotomanMessage packets, which are parsed into msgList. A single position read runs
 * ReadSingleState on a short-lived thread. Continuous recording runs RecordTrajectoryThread until
 * digital input 0 rises and then falls, or until StopPublishing sets threadStateEnd. Msg2CSVData
 * turns the collected messages into csvReadData rows for GetCurrentLocation and GetTrajectoryData,
 * and SendFlags pushes the configured IO flag IDs with a retry handshake.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using devDept.Geometry;
using System.Diagnostics;

using DaltaNix.Devices.Robot.Motoman;
using System.Linq;
using DaltaNix.Factories;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot
{
    /// <summary>
    /// Interface to Motoman controller for real-time motion updates
    /// </summary>
    public class MotomanRobot : Robot
    {
        /// <summary>
        /// Worker for one ReadSingleState pass; GetCurrentLocation starts it and polls until it
        /// finishes.
        /// </summary>
        private Thread threadState;				// Thread to read state from robot
        /// <summary>
        /// Continuous recording worker; EndRecordTrajectory joins it unless called from that same
        /// thread.
        /// </summary>
        private Thread recordTrajectoryThread;
        /// <summary>
        /// Stop signal shared between threads: StopPublishing sets it, StartPublishing and
        /// DoRecordTrajectory clear it, and the record loop sets it itself when the start input
        /// falls.
        /// </summary>
        private Boolean threadStateEnd;			// Flag to indicate reader is done
        /// <summary>
        /// Stored at Connect and passed by ref to Receive, which overwrites it with the sender of
        /// each datagram.
        /// </summary>
        private IPEndPoint ipEndPoint;

        //For monitoring changes of digital outputs.
        private const int PORT_STATE = 50245;	// Port to use for controller status via UDP,  see Motoman documentation
        /// <summary>
        /// Padding value for unused slots in the list returned by CheckFlags.
        /// </summary>
        public const int NULL_FLAG_ID = 9;
        /// <summary>
        /// Command codes sent through SendCommand as big-endian 32-bit integers.
        /// </summary>
        const int COMMAND_CONNECT = 1;
        const int COMMAND_DISCONNECT = 2;
        const int COMMAND_CHANGE_FLAGS = 3;
        /// <summary>
        /// Handshake codes; the controller's ASCII replies are compared with their ToString() text,
        /// for example "5" means retry and "6" means done.
        /// </summary>
        const int FLAGS_READY = 4;
        const int FLAGS_MISS = 5;
        const int FLAGS_DONE = 6;
        const int COMMAND_SINGLE_POS = 7;
        const int COMMAND_GET_VERSION = 9;

        /// <summary>
        /// Per-datagram parse budget in milliseconds for the recording loop.
        /// </summary>
        const int RECORD_PROCESS_TIMEOUT = 2000;

        /// <summary>
        /// Created in Connect and set to null in Disconnect; StopPublishing and FlushUDPBuffer
        /// check for null before use.
        /// </summary>
        private UdpClient UdpClient { get; set; }

        /// <summary>
        /// It stores the controller status.
        /// </summary>
        public List<MotomanMessage> msgList { get; private set; }

        /// <summary>
        /// msgList stays null until a read or recording thread assigns it.
        /// </summary>
        public MotomanRobot()
        {
        }
        #region [--- Robot Comm Interface ---]


        /// <summary>
        /// Connects to Motoman robot at specified IP address by opening a UDP connection.
        /// Also reads the version number from the robot.
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        public override Boolean Connect()
        {
            // The socket is only opened if the base class agrees to connect; otherwise IsConnected
            // is returned unchanged.
            if (base.Connect())
            {
                IPEndPoint ieJob = new IPEndPoint(IPAddress.Parse(DaltaNixConfig.RobotSettings.IPAddress), PORT_STATE);
                UdpClient = new UdpClient(AddressFamily.InterNetwork);
                // For UDP this only fixes the default remote endpoint, so Send needs no address
                // and no handshake takes place.
                UdpClient.Connect(ieJob);
                ipEndPoint = ieJob;
                IsConnected = true;
                threadStateEnd = false;

                OnConnected();
                OnDataStarted();

                // IsConnected is already true here, so GetVersionNumber skips its own Connect
                // call.
                VersionNumber = GetVersionNumber();
            }

            return IsConnected;
        }

        /// <summary>
        /// Stops all communication with Motoman robot.
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        public override Boolean Disconnect()
        {
            try
            {
                // Recording is stopped and the receive buffer drained before the socket is closed
                // under it.
                EndRecordTrajectory();

                if (UdpClient != null)
                {
                    UdpClient.Close();
                    UdpClient = null;
                }

                IsConnected = false;

                OnDisconnected();
                OnDataStopped();
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception carrying the original's text.
                throw new Exception(e.ToString());
            }

            return true;
        }

        /// <summary>
        /// Gets the Robot's current location
        /// </summary>
        /// <returns>Robot's current location as Point3D</returns>
        public override Point3D GetCurrentLocation(ref Point3D roll)
        {
            if (!IsConnected)
            {
                // Connects on demand; if that fails, the base implementation supplies the result
                // below.
                Connect();
            }

            if (IsConnected)
            {
                threadState = new Thread(ReadSingleState);
                threadState.Start();

                // Blocks the caller until ReadSingleState returns; each of its waits can last up
                // to the 50 s limit in UDPAvailableTimeout.
                while (threadState.IsAlive)
                {
                    Thread.Sleep(10);
                }

                // Reads the list ReadSingleState just filled; only the first parsed message is
                // used.
                List<CSVutil.csvReadData> pseudoCsv = Msg2CSVData(msgList);
                if (pseudoCsv.Count > 0)
                {
                    CSVutil.csvReadData goodCsv = pseudoCsv.First();
                    roll.X = goodCsv.pose.RX;
                    roll.Y = goodCsv.pose.RY;
                    roll.Z = goodCsv.pose.RZ;
                    return new Point3D(goodCsv.pose.X, goodCsv.pose.Y, goodCsv.pose.Z);
                }
            }
            // Reached when not connected or when nothing was parsed, for example after
            // ReadSingleState reported a timeout.
            return base.GetCurrentLocation(ref roll);
        }

        public override double TimeAdjustment(uint truncatedTime, RobotPose pose)
        {
            // The first sample's time becomes the zero point, and the result is in seconds: with a
            // first time of 12000, a later 12500 gives 0.5.
            if (firstTime == FIRST_TIME_DEFAULT)
            {
                firstTime = truncatedTime;
            }
            return ((truncatedTime - firstTime) * .001);
        }
        #endregion

        /// <summary>
        /// Sends command to Motoman robot over UDP connection.
        /// </summary>
        public void SendCommand(int command)
        {
            try
            {

                // Convert Host to Network Order
                int networkByteOrder = System.Net.IPAddress.HostToNetworkOrder(command);
                // HostToNetworkOrder makes the bytes big-endian, so command 7 goes out as 00 00 00
                // 07.
                UdpClient.Send(BitConverter.GetBytes(networkByteOrder), 4);
            }
            catch
            {
                // Send errors are swallowed; the only sign of failure is IsConnected turning
                // false.
                IsConnected = false;
            }
        }

        /// <summary>
        /// Sends command 9 and parses the ASCII reply as an integer; no reply or a non-numeric
        /// reply yields DEFAULT_VERSION.
        /// </summary>
        int GetVersionNumber()
        {
            if (!IsConnected)
            {
                Connect();
            }

            if (IsConnected)
            {
                SendCommand(COMMAND_GET_VERSION);
                if (UDPAvailableTimeout())
                {
                    // A local copy, so this Receive does not overwrite the ipEndPoint field.
                    IPEndPoint e = ipEndPoint;
                    var receiveBytes = UdpClient.Receive(ref e);
                    string resp = Encoding.ASCII.GetString(receiveBytes);
                    try
                    {
                        return Convert.ToInt32(resp);
                    }
                    catch
                    {
                        //Not a valid version .
                    }
                }
            }

            return DEFAULT_VERSION;
        }

        /// <summary>
        /// With the default argument the controller publishes continuously; ReadSingleState passes
        /// COMMAND_SINGLE_POS instead.
        /// </summary>
        void StartPublishing(int command = COMMAND_CONNECT)
        {
            threadStateEnd = false;
            Connect();

            // Send connection command 
            SendCommand(command);
        }

        public void StopPublishing()
        {
            // Set flag to stop continuous state update thread
            threadStateEnd = true;

            // Send disconnect command 
            if (UdpClient != null)
                SendCommand(COMMAND_DISCONNECT);
        }

        /// <summary>
        /// Requests one position, then keeps receiving until one MotomanMessage parses completely,
        /// storing results in a fresh msgList. Errors are reported, not thrown.
        /// </summary>
        void ReadSingleState()
        {
            MotomanMessage msg = null;
            bool msgComplete = false;
            // A new object on each call, so this lock is never shared with another thread.
            Object thisLock = new Object();
            // Replaces the shared list; code that still holds the old list keeps reading the old
            // one.
            msgList = new List<MotomanMessage>();

            try
            {
                StartPublishing(COMMAND_SINGLE_POS);

                byte[] receive = new byte[356];		// Holds message received		356

                var e = ipEndPoint;
                if (!UDPAvailableTimeout())
                {
                    throw new InvalidOperationException(Resources.UDPNotAvailable);
                }
                // The first datagram after the request is only converted to text; message parsing
                // starts with the next datagram.
                receive = UdpClient.Receive(ref e);
                string returnData = Encoding.ASCII.GetString(receive);
                // Each pass waits for data and throws once the 50 s wait in UDPAvailableTimeout
                // runs out; the catch below handles that.
                while (!msgComplete)
                {
                    if (!UDPAvailableTimeout())
                    {
                        throw new InvalidOperationException(Resources.UDPNotAvailable);
                    }
                    if (UdpClient.Available > 0)
                    {
                        receive = UdpClient.Receive(ref e);

                        // Convert receive data to MotomanMessage
                        int receivedSize = receive.Length;
                        int offset = 0;
                        // One datagram can hold several messages; GetMessage advances offset past
                        // each one it parses.
                        while (offset < receivedSize)
                        {
                            lock (thisLock)
                            {
                                msg = new MotomanMessage(4);
                                msgComplete = msg.GetMessage(ref offset, receive, receivedSize, false);
                                if (msgComplete)
                                {
                                    msgList.Add(msg);
                                }
                                else
                                {
                                    msg = null;
                                    // An incomplete message ends parsing of this datagram, and its
                                    // remaining bytes are dropped.
                                    break;
                                }
                            }
                        }
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception e)
            {
                // Reports without rethrowing, so GetCurrentLocation carries on and falls back if
                // msgList is empty.
                ProblemReporter.ReportException(e, false);
            }
        }

        /// <summary>
        /// Builds one row per message. The time is cast to uint, start is IO value 0 == 1, the pose
        /// comes from the last group's feedback XYZ/RXRYRZ (later groups overwrite earlier ones),
        /// and flags come from IO values 1 onward. For example, IO {1,0,1} gives start = true and
        /// flags [false, true].
        /// </summary>
        private List<CSVutil.csvReadData> Msg2CSVData(List<MotomanMessage> msgList)
        {
            CSVutil.csvReadData adjustedData = new CSVutil.csvReadData();
            RobotPose currPose = new RobotPose();
            List<CSVutil.csvReadData> results = new List<CSVutil.csvReadData>();
            if (msgList.Count > 0)
            {
                // Convert MotomanMessage to PseudoCSV
                foreach (var msg in msgList)
                {
                    adjustedData = new CSVutil.csvReadData();
                    adjustedData.time = (uint)msg.m_time;

                    adjustedData.start = msg.m_ioValues[0] == 1;
                    for (int i = 0; i < msg.m_numGroup; ++i)
                    {
                        currPose = new RobotPose();
                        currPose.X = msg.m_groups[i].m_fbXyz.coord[0];
                        currPose.Y = msg.m_groups[i].m_fbXyz.coord[1];
                        currPose.Z = msg.m_groups[i].m_fbXyz.coord[2];
                        currPose.RX = msg.m_groups[i].m_fbXyz.coord[3];
                        currPose.RY = msg.m_groups[i].m_fbXyz.coord[4];
                        currPose.RZ = msg.m_groups[i].m_fbXyz.coord[5];
                        adjustedData.pose = currPose;
                    }
                    adjustedData.flags = new List<bool>();
                    for (int i = 1; i < msg.m_ioValues.Length; ++i) //start from 1, already have the start point
                    {
                        adjustedData.flags.Add(msg.m_ioValues[i] == 1);
                    }
                    results.Add(adjustedData);
                }
            }
            return results;
        }


        /// <summary>
        /// Signals the record loop to stop and waits for it. The Join is skipped on the recording
        /// thread itself, which would otherwise wait on itself forever. Datagrams still queued are
        /// then discarded.
        /// </summary>
        public override void EndRecordTrajectory()
        {
            StopPublishing();
            if (recordTrajectoryThread != null && recordTrajectoryThread.IsAlive && recordTrajectoryThread != Thread.CurrentThread)
            {
                recordTrajectoryThread.Join();
            }
            FlushUDPBuffer();
        }

        /// <summary>
        /// Reads and discards every queued datagram so the next read starts with fresh data;
        /// failures are only reported.
        /// </summary>
        private void FlushUDPBuffer()
        {
            try
            {
                if (UdpClient != null)
                {
                    while (UdpClient.Available > 0)
                    {
                        UdpClient.Receive(ref ipEndPoint);
                    }
                }
            }
            catch(Exception e)
            {
                ProblemReporter.ReportException(e, false);
            }
        }

        /// <summary>
        /// Uses the same lock as the recording thread's Add, so a snapshot never sees a
        /// half-finished append.
        /// </summary>
        public override List<CSVutil.csvReadData> GetTrajectoryData()
        {
            List<CSVutil.csvReadData> pseudoCsv = new List<CSVutil.csvReadData>();
            lock (msgList)
            {
                pseudoCsv = Msg2CSVData(msgList);
            }
            return pseudoCsv;
        }

        /// <summary>
        /// Polls every 10 ms for up to 50000 ms (50 s) and returns whether a datagram is waiting.
        /// </summary>
        bool UDPAvailableTimeout()
        {
            int timeout = 50000;
            Stopwatch timer = new Stopwatch();
            timer.Start();
            while (UdpClient.Available <= 0 && timer.ElapsedMilliseconds < timeout)
            {
                Thread.Sleep(10);
            }
            timer.Stop();
            return UdpClient.Available > 0;
        }

        public override void DoRecordTrajectory()
        {
            // Recording is set before the thread starts, so a caller polling it right away does
            // not see false.
            Recording = true;
            threadStateEnd = false;
            recordTrajectoryThread = new Thread(RecordTrajectoryThread);
            recordTrajectoryThread.Name = "Motoman_RecordTrajectoryThread";
            recordTrajectoryThread.Start();
        }

        private void RecordTrajectoryThread()
        {
            Recording = true;
            int receivedSize, offset;
            var startEventTriggered = false;

            byte[] receive = new byte[356];		// Holds message received (356 bytes)
            MotomanMessage msg = null;			// Parsed message

            // A new list per recording; GetTrajectoryData only sees messages from the latest run.
            msgList = new List<MotomanMessage>();

            #region --- Interface with Motoman ---

            // Start continuous publishing state
            Stopwatch timer = new Stopwatch();
            timer.Reset();

            // Drains leftovers, for example from an earlier single-position read, before
            // continuous publishing starts.
            FlushUDPBuffer();

            StartPublishing();
            while (!threadStateEnd) // Check for exit signal
            {
                if (UdpClient.Available > 0)
                {
                    receive = UdpClient.Receive(ref ipEndPoint);

                    receivedSize = receive.Length;
                    offset = 0;
                    timer.Restart();
                    // Parsing of one datagram stops at its end, at a stop request, or after 2000
                    // ms, whichever comes first.
                    while (offset < receivedSize && !threadStateEnd && timer.ElapsedMilliseconds < RECORD_PROCESS_TIMEOUT)
                    {
                        msg = new MotomanMessage(4);
                        // A message that fails to parse is dropped; the loop keeps trying until
                        // the offset or the timer limit is reached.
                        if (msg.GetMessage(ref offset, receive, receivedSize, false))
                        {
                            lock (msgList)
                            {
                                msgList.Add(msg);
                            }
                        }
                        else
                        {
                            msg = null;
                        }
                    }
                    timer.Stop();

                    // Check digital output and signal when it is turned on
                    if (!threadStateEnd && timer.ElapsedMilliseconds < RECORD_PROCESS_TIMEOUT && msgList.Count > 0)
                    {
                        if (!startEventTriggered)
                        {
                            // Only the last message of each datagram is checked for the start
                            // input turning on.
                            startEventTriggered = msgList.Last().m_ioValues[0] == 1;
                        }
                        else  //triggered before, now to wait for the start event output turning off
                        {
                            // Falling edge ends the loop. For IO 0 values 0,0,1,1,0 across
                            // datagrams, the trigger is set at the third and the loop ends at the
                            // fifth.
                            threadStateEnd = (startEventTriggered) && (msgList.Last().m_ioValues[0] == 0);
                        }
                    }
                }
                // Keeps the loop from spinning at full speed when no datagram is waiting.
                Thread.Sleep(1);			// Server must pause between operations
            }

            // Clearing this lets the control's background worker leave its polling loop.
            Recording = false;
            #endregion
        }

        /// <summary>
        /// Keeps IDs that fall in one of the listed ranges, in their input order, truncated to
        /// MaxFlags and padded with NULL_FLAG_ID. For example, with MaxFlags 4, [5, 20, 10010]
        /// gives [20, 10010, 9, 9].
        /// </summary>
        protected override List<int> CheckFlags(List<int> flagIds)
        {
            List<int> filteredFlags = new List<int>();
            List<int> validFlags = new List<int>();

            for (int i = 0; i < MaxFlags; ++i)
                validFlags.Add(NULL_FLAG_ID);

            var numFlags = flagIds.Count;
            bool valid = false;
            for (int i = 0; i < numFlags; ++i)
            {
                valid = false;
                if (flagIds[i] >= 10 && flagIds[i] <= 5127)
                    valid = true;
                else if (flagIds[i] >= 10010 && flagIds[i] <= 15127)
                    valid = true;
                else if (flagIds[i] >= 20010 && flagIds[i] <= 25127)
                    valid = true;
                else if (flagIds[i] >= 30010 && flagIds[i] <= 35127)
                    valid = true;
                else if (flagIds[i] >= 40010 && flagIds[i] <= 41607)
                    valid = true;
                else if (flagIds[i] >= 50010 && flagIds[i] <= 53007)
                    valid = true;
                else if (flagIds[i] >= 60010 && flagIds[i] <= 60647)
                    valid = true;
                else if (flagIds[i] >= 70010 && flagIds[i] <= 79997)
                    valid = true;
                else if (flagIds[i] >= 80010 && flagIds[i] <= 80647)
                    valid = true;
                else if (flagIds[i] >= 82010 && flagIds[i] <= 82207)
                    valid = true;
                else if (flagIds[i] >= 27010 && flagIds[i] <= 29567)
                    valid = true;
                else if (flagIds[i] >= 37010 && flagIds[i] <= 39567)
                    valid = true;
                else if (flagIds[i] >= 1000000 && flagIds[i] <= 1000559)
                    valid = true;

                if (valid)
                    filteredFlags.Add(flagIds[i]);
            }

            int index = 0;
            for (index = 0; index < Math.Min(filteredFlags.Count, MaxFlags); ++index)
                validFlags[index] = filteredFlags[index];

            // Slots past the kept IDs already hold NULL_FLAG_ID from the prefill above.
            for (int i = index; i < MaxFlags - filteredFlags.Count; ++i)
                validFlags[i] = NULL_FLAG_ID;

            return validFlags;
        }

        protected override Boolean SendFlags(List<Int32> flagIds)
        {
            // Flags are sent to robot as integer type that reference
            // the edit control's number.
            //
            // The integers to pass to robot are stored in variable "validFlags".

            // Connect if not already connected
            if (!IsConnected)
            {
                Connect();
            }

            if (IsConnected)
            {
                byte[] send = new byte[1024];			// Holds outgoing data
                byte[] receive = new byte[1024];		// Holds incoming data

                List<Int32> finalValidFlags = new List<Int32>();
                // The list sent is the configured start input followed by the configured robot
                // flags, not the flagIds argument.
                finalValidFlags.Add(DaltaNixConfig.RobotSettings.DigitalIOStart);
                finalValidFlags.AddRange(DaltaNixConfig.RobotSettings.RobotFlags);

                var validFlags = EvalFlags(finalValidFlags);
                // Get controller's attention
                string returnData = FLAGS_MISS.ToString();

                // 1. Stop subscribing Motoman state
                this.StopPublishing();

                // Stop publishing
                while (returnData == FLAGS_MISS.ToString())
                {
                    // Repeats until the controller's reply is something other than "5".
                    SendCommand(COMMAND_CHANGE_FLAGS);			// This signals that the flags will change

                    receive = UdpClient.Receive(ref ipEndPoint);
                    returnData = Encoding.ASCII.GetString(receive);
                }

                returnData = FLAGS_MISS.ToString();

                // 2. Send flag ID sequentially
                for (int i = 0; i < MaxFlags; ++i)
                {
                    returnData = FLAGS_MISS.ToString();
                    while (returnData == FLAGS_MISS.ToString())
                    {
                        // Each ID is widened to 8 bytes; HostToNetworkOrder followed by
                        // Array.Reverse restores the host order, so on a little-endian host 20 is
                        // sent as 14 00 00 00 00 00 00 00.
                        send = BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((long)validFlags[i]));
                        Array.Reverse(send);

                        UdpClient.Send(send, send.Length);
                        if (UDPAvailableTimeout())
                        {
                            receive = UdpClient.Receive(ref ipEndPoint);
                            returnData = Encoding.ASCII.GetString(receive);
                        }
                        else
                        {
                            // No reply within the wait aborts the whole transfer with an
                            // exception.
                            throw new InvalidOperationException(Resources.UDPNotAvailable);
                        }
                    }
                    // A "6" reply ends the transfer early, even if slots remain.
                    if (returnData == FLAGS_DONE.ToString())
                    {
                        break;
                    }
                }
                // True means the sequence finished, whether or not the controller sent "6".
                return true;
            }
            return false;
        }
    }
}
