using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using devDept.Geometry;

using DaltaNix.Factories;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.TCPRobot
{
    /// <summary>
    /// The base class for TCP/IP driven robots.
    /// </summary>
    public abstract class TcpRobot : Robot
    {
        #region Variables

        #region Constants

        /// <summary>
        /// The terminator for strings which come from the server.
        /// </summary>
        protected readonly char EOM = '%';
        /// <summary>
        /// The delimiter that seperates the segments of each string that comes from the server.
        /// </summary>
        protected readonly char DELIMITER = ';';
        /// <summary>
        /// The null terminator of a string.
        /// </summary>
        private readonly char NULL_TERMINATOR;

        /// <summary>
        /// When a signal should be false, this code is sent to the robot.
        /// </summary>
        private const int DOUT_INACTIV = 0;
        /// <summary>
        /// When a signal should be true, this code is sent to the robot.
        /// </summary>
        private const int DOUT_ACTIV = 1;
        /// <summary>
        /// The request code for the robot to do nothing
        /// </summary>
        protected const int CMD_NOP = 0;
        /// <summary>
        /// The request code for the robot to reply with its version.
        /// </summary>
        protected const int CMD_GET_VER = 1;
        /// <summary>
        /// The request code for the robot to reply with its pose.
        /// </summary>
        protected const int CMD_GET_POSE = 2;
        /// <summary>
        /// The request code for the robot to reply with its robot info.
        /// </summary>
        protected const int CMD_GET_INFO = 3;
        /// <summary>
        /// The request code for the robot to change a digital output signal.
        /// </summary>
        protected const int CMD_SET_DOUT = 4;
        /// <summary>
        /// The request code for the robot to start recording a trajectory.
        /// </summary>
        protected const int CMD_GET_TRAJ = 5;
        /// <summary>
        /// The request code for the robot to abort recording a trajectory.
        /// </summary>
        protected const int CMD_ABORT = 9;
        /// <summary>
        /// The request code for the robot to close the server socket.
        /// </summary>
        protected const int CMD_CLOSE = 6;
        /// <summary>
        /// The response code for when the robot confirms it has received a request.
        /// </summary>
        protected const int MSG_CONFIRM = 10;
        /// <summary>
        /// The response code for when the robot has completed the end of the trajectory.
        /// </summary>
        protected const int MSG_DONE = 7;
        /// <summary>
        /// The response code for when the robot encounters an error.
        /// </summary>
        protected const int MSG_ERROR = 8;
        /// <summary>
        /// How many bytes the robot sends at once.
        /// </summary>
        private const int BYTE_BUFFER_SIZE = 1024;
        /// <summary>
        /// How long to wait for the robot to respond when recording a trajectory.
        /// </summary>
        private const int DEQUEUE_TIMEOUT = 5000;

        #endregion

        #region Threading

        /// <summary>
        /// The thread that reads from the server.
        /// </summary>
        private Thread readFromServer;
        /// <summary>
        /// The thread that process the raw data from the server to make sure strings don't get cutoff.
        /// </summary>
        private Thread processRawData;
        /// <summary>
        /// Tracks if the thread <see cref="readFromServer"/> should be running.
        /// </summary>
        private bool keepReading;
        #endregion

        #region Other

        /// <summary>
        /// The TCP server to get data from.
        /// </summary>
        protected TcpClient server;
        /// <summary>
        /// Tracks when the robot is ready to send data.
        /// </summary>
        private bool dataStarted;

        /// <summary>
        /// The data recorded during trajectory recording.
        /// </summary>
        private List<CSVutil.csvReadData> trajectoryData;

        /// <summary>
        /// Raw bytes from the server which may or may not be complete messages.
        /// </summary>
        private ConcurrentQueue<byte[]> rawData;
        /// <summary>
        /// Strings from the server which are complete requests.
        /// </summary>
        private ConcurrentQueue<String> recvData;

        /// <summary>
        /// Tracks if data should still be recorded during trajectory recording.
        /// </summary>
        private bool keepRecording;

        #endregion

        #region Properties

        /// <summary>
        /// Returns if the TCP robot is connected.
        /// </summary>
        public override Boolean IsConnected
        {
            get
            {
                // A robot that was never connected, or has been disconnected, has no client.
                // Disconnect always sets it back to null.
                if (this.server == null)
                {
                    return false;
                }
                try
                {
                    return this.server.Connected;
                }
                catch (NullReferenceException)
                {
                    return false;
                }
            }
        }

        #endregion

        #endregion

        #region constructors

        /// <summary>
        /// Constructor for TcpRobot - set up variables.
        /// </summary>
        protected TcpRobot()
        {
            this.trajectoryData = new List<CSVutil.csvReadData>();
            this.rawData = new ConcurrentQueue<byte[]>();
            this.recvData = new ConcurrentQueue<string>();
            this.dataStarted = false;
        }

        #endregion

        #region implementation

        /// <summary>
        /// Converts the raw time string sent by the robot into a time value.
        /// </summary>
        /// <param name="rawString">The raw time string.</param>
        /// <returns>The parsed time.</returns>
        internal abstract uint ParseRawTime(String rawString);

        /// <summary>
        /// Checks if the flag IDs passed in are suppported by the robot. All loadouts (including ones that are not TCP 
        /// robots) are sent the flags. Presently flag support for TCP robots is universal. This requirement may change 
        /// with future TCP robot implementations or devices. In that case please update the following code 
        /// appropriately and include instructions for operators and programmers. (Note that it is possible to overload 
        /// this method for a specific robot if you know it's limitations and then call this default behavior if the 
        /// robot is in good standing for this feature.)
        /// </summary>
        /// <param name="flagIds"> A list of the flag ids desired for the next push of the Go button</param>
        /// <returns>a list of ints that represents the flags that will be set for the next push of the Go button</returns>
        protected override List<int> CheckFlags(List<int> flagIds)
        {
            // Only the first MaxFlags entries are looked at, and zero or negative IDs are dropped.
            // With MaxFlags of 3, [2, -1, 0, 4] gives [2], because 4 lies past the limit.
            List<int> flagList = new List<int>();
            for (int i = 0; i < Math.Min(MaxFlags, flagIds.Count); i++)
            {
                if (flagIds[i] > 0) // negative flags not supported for this device at this time
                { flagList.Add(flagIds[i]); }
            }
            return flagList;
        }

        /// <summary>
        /// Sends a message to the server to communicate with the robot.
        /// </summary>
        /// <param name="cmdMsg">data to send to the server.</param>
        protected void SendToServer(Object cmdMsg)
        {
            // Every request is sent as its ASCII text followed by EOM, so CMD_GET_POSE goes out as
            // "2%". When the client is missing or closed, nothing is sent and only the operator
            // dialog is shown.
            String cmd = cmdMsg.ToString();
            if (server != null && server.Connected)
            {
                // Get a network stream object to write data
                NetworkStream writeStream = server.GetStream();

                // Send command to the Action server
                Byte[] cmdByteArr = Encoding.ASCII.GetBytes(cmd + EOM);

                // A write failure tears the connection down, so callers must expect the robot to
                // be disconnected after any send.
                try
                {
                    writeStream.Write(cmdByteArr, 0, cmdByteArr.Length);
                }
                catch (IOException)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error,
                        Resources.ErrorCommunicatingWithRobotDisconnecting);
                    this.Disconnect();
                }
            }
            else
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error,
                    Resources.CouldNotFindRobot);
            }
        }

        /// <summary>
        /// Connects to the TCP robot.
        /// </summary>
        /// <returns>True for success, false for failure.</returns>
        public override Boolean Connect()
        {
            // The client, NoDelay and both reader threads are set up only when the base class
            // allows the connection. TcpClient.Connect throws if the robot does not answer, and
            // IPAddress.Parse throws on a malformed configured address; neither is caught in this
            // method.
            if (base.Connect())
            {
                if (this.server != null)
                {
                    this.StopReadingAndClose();
                }
                this.server = new TcpClient();
                this.server.Connect(IPAddress.Parse(DaltaNixConfig.RobotSettings.IPAddress), DaltaNixConfig.RobotSettings.Port);

                // disable Nagle's buffering algorithm to send data immediately
                this.server.NoDelay = true;

                this.OnConnected();

                // keepReading must be true before the threads start, or their loops exit at once.
                this.keepReading = true;

                // Start the thread that reads from robot socket and format the raw data there
                this.readFromServer = new Thread(new ThreadStart(this.ReadFromServerThread));
                this.processRawData = new Thread(new ThreadStart(this.ProcessRawDataThread));
                this.readFromServer.Name = "EVRARIA-TcpRobot-ReadFromServer";
                this.processRawData.Name = "EVRARIA-TcpRobot-ProcessRawData";
                this.readFromServer.Start();
                this.processRawData.Start();
            }

            // Reports the real socket state rather than assuming success, so a refused
            // base.Connect returns false.
            return this.IsConnected;
        }

        /// <summary>
        /// Clearing keepReading ends both reader loops. Both threads are waited for, and then the
        /// socket is closed.
        /// </summary>
        private void StopReadingAndClose()
        {
            this.keepReading = false;
            this.readFromServer?.Join();
            this.processRawData?.Join();
            this.server.Close();
        }

        /// <summary>
        /// Disconnects from the TCP robot.
        /// </summary>
        /// <returns>True for success, false for failure.</returns>
        public override Boolean Disconnect()
        {
            String is_done = "";
            if (this.IsConnected)
            {
                try
                {
                    // Tell server to close the connection
                    this.SendToServer(CMD_CLOSE);
                    // Replies are discarded until the close confirmation "10" arrives. If none
                    // comes, TSDequeue times out after 5 s and the exception is swallowed, so the
                    // local teardown still runs.
                    do { is_done = this.TSDequeue(); } while (!is_done.Equals(MSG_CONFIRM.ToString()));
                }
                catch { }
            }
            if (this.server != null)
            {
                this.StopReadingAndClose();

                this.OnDisconnected();
                this.OnDataStopped();
            }
            this.server = null;
            // Always reports success, including when no connection existed.
            return true;
        }

        /// <summary>
        /// Releases unmanaged resources before being deleted.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Asks the robot for it's TCP robot version.
        /// </summary>
        /// <returns>The version number (default 0).</returns>
        private int GetVersionNumber()
        {
            Int32 versionNumber = 0;
            SendToServer(CMD_GET_VER);

            // A reply that is not an integer gives DEFAULT_VERSION. No reply within 5 s throws
            // from TSDequeue instead.
            if (int.TryParse(this.TSDequeue(), out versionNumber))
            {
                return versionNumber;
            }

            return DEFAULT_VERSION;
        }

        /// <summary>
        /// Parses the raw data to create strings that are terminated by EOM. (Sometimes the server is not
        /// readable at the beginnning of a read - this method deals with that)
        /// </summary>
        private void ProcessRawDataThread()
        {
            // messageHolder carries the unterminated tail of one chunk into the next. Example:
            // chunk "1;2%3" yields message "1;2" and holds "3"; the next chunk "4%" becomes "34%"
            // and yields "34".
            String messageHolder = String.Empty;
            String messageBuilder = String.Empty;

            String[] messages = new String[1];
            byte[] data = new byte[1];
            while (this.keepReading)
            {
                if (!this.rawData.IsEmpty && this.rawData.TryDequeue(out data))
                {
                    // NULL_TERMINATOR is never assigned, so it is '\0'. Removing it strips the
                    // zero padding in the unread tail of each 1024-byte buffer. Spaces, CR and LF
                    // are removed as well, so no field value may rely on them.
                    messageBuilder = Encoding.ASCII.GetString(data);
                    messageBuilder = messageHolder + messageBuilder;

                    //Remove unnecessary characters
                    messageBuilder = messageBuilder.Replace(this.NULL_TERMINATOR.ToString(), String.Empty);
                    messageBuilder = messageBuilder.Replace(" ", String.Empty);
                    messageBuilder = messageBuilder.Replace("\n", String.Empty);
                    messageBuilder = messageBuilder.Replace("\r", String.Empty);

                    // Split up strings delimited by delimitor
                    messages = messageBuilder.Split(new char[] { this.EOM });

                    // When the text ends with EOM, Split leaves an empty last element. Otherwise
                    // the last element is an incomplete message and is held back for the next
                    // chunk.
                    if (messageBuilder.EndsWith(this.EOM.ToString()))
                    {
                        messageHolder = String.Empty;
                    }
                    else
                    {
                        messageHolder = messages[messages.Length - 1];
                        messages[messages.Length - 1] = String.Empty;
                    }

                    // Empty pieces, such as the one after a final EOM or between two EOMs in a
                    // row, are never queued.
                    foreach (String msg in messages)
                    {
                        // Save non-empty parsed data to variable
                        if (!msg.Equals(String.Empty))
                        {
                            lock (this.recvData)
                            {
                                this.recvData.Enqueue(msg);
                            }
                        }
                    }
                }
                // The 1 ms sleep keeps the loop from spinning when no chunk is waiting.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Continuously reads from the server (data comes in at rates that cause missed messages if they do not come in quickly).
        /// </summary>
        private void ReadFromServerThread()
        {
            byte[] recvBytes = new byte[BYTE_BUFFER_SIZE];
            NetworkStream readStream = this.server.GetStream();
            // The raw queue is replaced on every connect, which drops chunks left over from an
            // earlier session.
            this.rawData = new ConcurrentQueue<byte[]>();

            // Do the read
            while (this.keepReading)
            {
                // Read is called only when data is waiting, so the loop never blocks and can see
                // keepReading go false. The byte count from Read is not used; the whole buffer is
                // queued, and its zero tail is removed by ProcessRawDataThread.
                if (readStream.DataAvailable)
                {
                    // Each chunk gets a new array because the queued array is handed to the other
                    // thread. Reusing one buffer would let the next read overwrite a chunk that
                    // has not been parsed yet.
                    recvBytes = new byte[BYTE_BUFFER_SIZE];

                    readStream.Read(recvBytes, 0, recvBytes.Length);

                    lock (this.rawData)
                    {
                        this.rawData.Enqueue(recvBytes);
                    }
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Waits for a response from the robot, but throws an exception if no response is received.
        /// </summary>
        /// <returns>The response from the robot.</returns>
        internal String TSDequeue()
        {
            // Waits up to DEQUEUE_TIMEOUT (5000 ms) for one complete message, polling every 10 ms
            // (the value of MSG_CONFIRM).
            Stopwatch sw = new Stopwatch();
            String str = String.Empty;

            sw.Start();
            while (this.recvData.IsEmpty && sw.ElapsedMilliseconds < DEQUEUE_TIMEOUT)
            {
                Thread.Sleep(MSG_CONFIRM);
            }
            sw.Stop();

            if (!this.recvData.IsEmpty)
            {
                while (!this.recvData.TryDequeue(out str))
                {
                    Thread.Sleep(MSG_CONFIRM);
                }
                // dataStarted is never cleared in this class, so OnDataStarted is raised only
                // once, on the first message received over the object's lifetime.
                if (!this.dataStarted)
                {
                    this.OnDataStarted();
                    this.dataStarted = true;
                }
            }
            else
            {
                // Callers tell a timeout from other failures by the TimeoutException inner
                // exception. ClearReceivedData, EndRecordTrajectory and RecordTrajectoryThread
                // filter on it.
                throw new Exception(Resources.RobotTimeout, new TimeoutException());
            }

            return str;
        }

        /// <summary>
        /// Parses a string into a csvData struct.
        /// </summary>
        /// <param name="input">The string to parse.</param>
        /// <returns>The formatted data.</returns>
        private CSVutil.csvReadData ParseStringTocsvReadData(String input)
        {
            // Expected layout is time;X;Y;Z;RX;RY;RZ;start;flag1..flag5. Fields past the
            // thirteenth are ignored, and an empty field leaves its member at its default.
            String[] stringArr = input.Split(DELIMITER);
            CSVutil.csvReadData data = new CSVutil.csvReadData();
            data.flags = new List<bool>();
            for (int i = 0; i < stringArr.Length; i++)
            {
                if (!stringArr[i].Equals(String.Empty))
                {
                    // Only non-empty flag fields are added, so an empty flag field shifts the
                    // later flags down one index in the list.
                    switch (i)
                    {
                        case 0: //Time
                            data.time = ParseRawTime(stringArr[i]);
                            break;
                        case 1: //PoseX
                            // double.Parse uses the invariant culture and int.Parse the current
                            // culture; both throw FormatException on bad text. The
                            // TimeoutException filters used by callers do not catch that.
                            data.pose.X = double.Parse(stringArr[i], CultureInfo.InvariantCulture);
                            break;
                        case 2: //PoseY
                            data.pose.Y = double.Parse(stringArr[i], CultureInfo.InvariantCulture);
                            break;
                        case 3: //PoseZ
                            data.pose.Z = double.Parse(stringArr[i], CultureInfo.InvariantCulture);
                            break;
                        case 4: //PoseRx
                            data.pose.RX = double.Parse(stringArr[i], CultureInfo.InvariantCulture);
                            break;
                        case 5: //PoseRy
                            data.pose.RY = double.Parse(stringArr[i], CultureInfo.InvariantCulture);
                            break;
                        case 6: //PoseRz
                            data.pose.RZ = double.Parse(stringArr[i], CultureInfo.InvariantCulture);
                            break;
                        case 7: //start flag
                            // A start or flag value counts as true only when it is exactly 1; any
                            // other integer is false.
                            data.start = int.Parse(stringArr[i]) == DOUT_ACTIV;
                            break;
                        case 8: //Flag1
                        case 9: //Flag2
                        case 10: //Flag3
                        case 11: //Flag4
                        case 12: //Flag5
                            data.flags.Add(int.Parse(stringArr[i]) == DOUT_ACTIV);
                            break;
                        default:
                            break;
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Adjusts the time according to the start time.
        /// </summary>
        /// <param name="truncatedTime">The time to adjust.</param>
        /// <param name="pose">The pose of the robot.</param>
        /// <returns>The adjusted time.</returns>
        public override double TimeAdjustment(uint truncatedTime, RobotPose pose)
        {
            // The first time passed in becomes zero, and later times are converted from
            // milliseconds to seconds. Example: a first time of 12000 followed by 12500 gives 0.5.
            if (this.firstTime == FIRST_TIME_DEFAULT)
            {
                this.firstTime = truncatedTime;
            }
            return (truncatedTime - this.firstTime) * (1.0 / 1000.0);
        }

        /// <summary>
        /// Gets the current pose of the robot.
        /// </summary>
        /// <param name="roll">The current roll pitch and yaw of the tool.</param>
        /// <returns>The pose of the robot.</returns>
        public override Point3D GetCurrentLocation(ref Point3D roll)
        {
            if (!this.IsConnected)
            {
                // Only one reconnect attempt is made. If it fails, the base class location is
                // returned.
                this.Connect();
            }
            if(this.IsConnected)
            { 
                SendToServer(CMD_GET_INFO);
                // The info reply is parsed with the trajectory row layout, so its pose fields sit
                // at positions 1 to 6.
                CSVutil.csvReadData pose = ParseStringTocsvReadData(this.TSDequeue());
                roll.X = pose.pose.RX;
                roll.Y = pose.pose.RY;
                roll.Z = pose.pose.RZ;
                return new Point3D
                {
                    X = pose.pose.X,
                    Y = pose.pose.Y,
                    Z = pose.pose.Z,
                };
            }
            return base.GetCurrentLocation(ref roll);
        }

        /// <summary>
        /// Prepares the robot to record a trajectory.
        /// </summary>
        public override void PrepareForRecording()
        {
            base.PrepareForRecording();
            // Stale replies are drained before recording, so this blocks until the robot has been
            // silent for 5 s.
            ClearReceivedData();
        }

        /// <summary>
        /// Resets vars for recording trajectory.
        /// </summary>
        private void ResetVariables()
        {
            this.Recording = true;
            this.keepRecording = true;
            this.trajectoryData = new List<CSVutil.csvReadData>();
        }

        /// <summary>
        /// Sends request to server to clear the list that contains the responses.
        /// </summary>
        private void ClearReceivedData()
        {
            try
            {
                // The only way out of this loop is the timeout from TSDequeue. Any other exception
                // propagates to the caller.
                while (true) // put this in try block to catch TSDequeue exceptions
                {
                    this.TSDequeue();
                }
            }
            catch (Exception e) when (e.InnerException is TimeoutException) { }
        }

        /// <summary>
        /// Stops the robot from recording the trajectory.
        /// </summary>
        public override void EndRecordTrajectory()
        {
            try
            {
                // Cleared before the abort is sent, so the recording thread leaves its loop at the
                // next check.
                keepRecording = false;
                this.SendToServer(CMD_ABORT);
                try
                {
                    String isDone;
                    do
                    {
                        // Replies are read until the done code "7" arrives or 5 s pass in silence.
                        // Other exceptions are reported without being rethrown.
                        isDone = this.TSDequeue();
                    } while (!isDone.Replace(EOM.ToString(), String.Empty).Equals(MSG_DONE.ToString()));
                }
                catch (Exception e) when (e.InnerException is TimeoutException) { }
            }
            catch (Exception e)
            {
                ProblemReporter.ReportException(e, false);
            }
        }

        /// <summary>
        /// Starts recording the trajectory.
        /// </summary>
        public override void DoRecordTrajectory()
        {
            // Recording is set true before the request goes out, so a caller polling Recording
            // never sees false before the thread has started.
            this.ResetVariables();

            this.SendToServer(CMD_GET_TRAJ);
            Thread recordThread = new Thread(new ThreadStart(RecordTrajectoryThread));
            recordThread.Name = "TcpRobot_RecordTrajectoryThread";
            recordThread.Start();
        }

        /// <summary>
        /// Does the recording of the trajectory.
        /// </summary>
        private void RecordTrajectoryThread()
        {
            // endOfMove holds whether the previous row had the start signal set.
            var endOfMove = false;
            CSVutil.csvReadData dataRow = new CSVutil.csvReadData();
            this.Recording = true;
            // The list is locked for the whole recording; GetTrajectoryData waits on Recording
            // rather than on this lock.
            lock (this.trajectoryData)
            {
                while (keepRecording)
                {
                    try
                    {
                        // A timeout only repeats the loop. Recording therefore waits for data
                        // until the falling edge below or until EndRecordTrajectory clears
                        // keepRecording.
                        dataRow = ParseStringTocsvReadData(this.TSDequeue());

                        // Recording ends on the falling edge of the start signal, and that falling
                        // row is still kept. Example: start values 0, 1, 1, 0 keep all four rows
                        // and stop after the fourth; leading rows with start 0 are kept too.
                        if (!dataRow.start && endOfMove)
                        {
                            keepRecording = false;
                        }

                        this.trajectoryData.Add(dataRow);
                        endOfMove = dataRow.start;

                        dataRow = new CSVutil.csvReadData();
                        Thread.Sleep(1);
                    }
                    catch (Exception e) when (e.InnerException is TimeoutException) { }
                    catch (FormatException) { }
                }
            }

            this.Recording = false;
        }

        /// <summary>
        /// Gets the data from recording a trajectory.
        /// </summary>
        /// <returns>A list of the data.</returns>
        public override List<CSVutil.csvReadData> GetTrajectoryData()
        {
            // Blocks the caller, polling every 100 ms, until the recording thread has finished.
            while (this.Recording)
            {
                Thread.Sleep(100);
            }

            return this.trajectoryData;
        }
        #endregion
    }
}
