using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

namespace DaltaNix.Devices.Robot.KUKA
{
    #region CommunicationControl
    /// <summary>
    /// Operator panel for one KUKA recording. Prepare clears the queues. Start waits on the
    /// ScanPack and then records. Recording ends either on Abort or when the worker sees the
    /// falling edge of the start signal, and both paths save the CSV through buttonAbort_Click.
    /// </summary>
    public class KUKAGetTrajectoryControl : System.Windows.Forms.UserControl
    {
        // The robot control
        public KUKARobot robot;
        // Flag for abort detection
        private bool trajAborted;
        private string filePath;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonPrepare;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonAbort;
        private DaltaNix.Helpers.UIControls.BlurringLabel blurringLabelStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorkerGetTrajectory;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rob">The robot being controlled</param>
        /// <param name="path">The path where the trajectory csv file is saved to</param>
        public KUKAGetTrajectoryControl(KUKARobot rob, string path)
        {
            InitializeComponent();

            robot = rob;
            trajAborted = false;
            filePath = path;
        }

        /// <summary>
        /// Load text according to the language set in the current language
        /// </summary>
        private void LoadUIText()
        {
            buttonAbort.Text = Properties.Resources.GetTrajAbortBtn;
            buttonPrepare.Text = Properties.Resources.GetTrajPrepareBtn;
            buttonStart.Text = Properties.Resources.GetTrajStartBtn;

            blurringLabelStatus.Text = Properties.Resources.Idle;
        }

        /// <summary>
        /// Click prepare the recording state, which is not recording
        /// </summary>
        private void buttonPrepare_Click(object sender, EventArgs e)
        {
            // Clearing both queues also resets previousStart and fallingStartSignal, so edge
            // detection begins fresh for this recording.
            robot.ResetUnformattedDataQueue();
            robot.ResetFormattedDataQueue();
            robot.PrepareForRecording();

            trajAborted = false;

            buttonPrepare.Enabled = false;
            buttonStart.Enabled = buttonStart.Visible = true;

            blurringLabelStatus.Text = Properties.Resources.Idle;

        }

        /// <summary>
        /// Allow recording, and wait for the event that the robot has started moving.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            //Wait on start signal (HMI - DUT 1.)
            robot.ScanPack.SetWaitOnEvent(4);
            robot.ScanPack.Wait(0);

            // Runs only after both ScanPack calls return. Start is disabled straight after, so
            // RunWorkerAsync is not called again while the worker is busy.
            robot.DoRecordTrajectory(); // Start recording
            backgroundWorkerGetTrajectory.RunWorkerAsync(); // start monitoring for the falling edge

            buttonStart.Enabled = false;
            buttonAbort.Enabled = buttonAbort.Visible = true;

            blurringLabelStatus.Text = Properties.Resources.GettingTrajectory;
        }

        /// <summary>
        /// Click abort to stop recording.  The recording data that was gathered will still be
        /// processed and saved into the csv file specified by the user.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            // Shared by the Abort button and RunWorkerCompleted, told apart by the event args
            // type. Only a real click sets trajAborted, which ends the worker's loop.
            robot.StopRecordingPackets(); // stop recording packets

            if (!(e is System.ComponentModel.RunWorkerCompletedEventArgs)) // a cancel is called
                trajAborted = true;

            // post process the csv file and save to desination
            List<CSVutil.csvReadData> filteredData = robot.GetTrajectoryData();
            // Keeps only samples whose start flag is set, dropping those before the start and
            // after its falling edge. The loop runs backwards so RemoveAt does not shift indices
            // still to be visited.
            for (int i = filteredData.Count - 1; i >= 0; i--)
            { 
                if (!filteredData[i].start)
                    filteredData.RemoveAt(i);
            }
            CSVutil.PostProcess(filteredData, robot, filePath);

            // Puts the panel back in its Prepare-only state.
            buttonStart.Visible = buttonStart.Enabled = buttonAbort.Visible = buttonAbort.Enabled = false;
            buttonPrepare.Enabled = buttonPrepare.Visible = true;


            blurringLabelStatus.Text = Properties.Resources.Idle;
        }

        /// <summary>
        /// While recording on another thread, loop around until the falling edge signal is detected
        /// on the KUKA robot (tells the application to stop recording).
        /// </summary>
        private void backgroundWorkerGetTrajectory_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Polls every 10 ms. Exits on the falling edge set by the formatting thread or on
            // Abort.
            while (!robot.fallingStartSignal && !trajAborted)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// After recording has stopped, allow the user to go back to the previous
        /// recording state, which is not recording
        /// </summary>
        private void backgroundWorkerGetTrajectory_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // After an Abort, trajAborted is already true and the click has already saved the
            // data, so it is not saved twice. Otherwise the save runs here on the UI thread.
            if (!trajAborted) // if falling edge is found
                buttonAbort_Click(sender, e); // output the data to csv file
        }

        /// <summary>
        /// load control (load UI text)
        /// </summary>
        private void KUKAGetTrajectoryControl_Load(object sender, EventArgs e)
        {
            LoadUIText();


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonPrepare = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.backgroundWorkerGetTrajectory = new System.ComponentModel.BackgroundWorker();
            this.blurringLabelStatus = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.SuspendLayout();
            // 
            // buttonPrepare
            // 
            this.buttonPrepare.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonPrepare.BackColor = System.Drawing.Color.Gold;
            this.buttonPrepare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrepare.Location = new System.Drawing.Point(145, 15);
            this.buttonPrepare.Name = "buttonPrepare";
            this.buttonPrepare.Size = new System.Drawing.Size(75, 23);
            this.buttonPrepare.TabIndex = 0;
            this.buttonPrepare.Text = "Prepare";
            this.buttonPrepare.UseVisualStyleBackColor = false;
            this.buttonPrepare.Click += new System.EventHandler(this.buttonPrepare_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonStart.BackColor = System.Drawing.Color.Gold;
            this.buttonStart.Enabled = false;
            this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStart.Location = new System.Drawing.Point(145, 44);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Visible = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAbort.BackColor = System.Drawing.Color.Gold;
            this.buttonAbort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAbort.Location = new System.Drawing.Point(145, 73);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 2;
            this.buttonAbort.Text = "Abort";
            this.buttonAbort.UseVisualStyleBackColor = false;
            this.buttonAbort.Visible = false;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // backgroundWorkerGetTrajectory
            // 
            this.backgroundWorkerGetTrajectory.WorkerSupportsCancellation = true;
            this.backgroundWorkerGetTrajectory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetTrajectory_DoWork);
            this.backgroundWorkerGetTrajectory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetTrajectory_RunWorkerCompleted);
            // 
            // blurringLabelStatus
            // 
            this.blurringLabelStatus.BackColor = System.Drawing.Color.White;
            this.blurringLabelStatus.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelStatus.ColorToRetain = System.Drawing.Color.White;
            this.blurringLabelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.blurringLabelStatus.IsMultiline = false;
            this.blurringLabelStatus.Location = new System.Drawing.Point(0, 114);
            this.blurringLabelStatus.Name = "blurringLabelStatus";
            this.blurringLabelStatus.Size = new System.Drawing.Size(365, 23);
            this.blurringLabelStatus.TabIndex = 4;
            this.blurringLabelStatus.Text = "Idle";
            this.blurringLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.blurringLabelStatus.Timeout = 1000;
            // 
            // KUKAGetTrajectoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.blurringLabelStatus);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonPrepare);
            this.Name = "KUKAGetTrajectoryControl";
            this.Size = new System.Drawing.Size(365, 137);
            this.Load += new System.EventHandler(this.KUKAGetTrajectoryControl_Load);
            this.ResumeLayout(false);
        }

    }
    #endregion
    #region Communications
    /// <summary>
    /// This class acts as the communications with the KUKA Robot, and also performs some
    /// data formatting (on another thread) when the user requests data to be recorded.
    /// </summary>
    public class KUKARobot : Robot
    {
        /// <summary>
        /// The UDP Server on the configured robot port to receive incoming packets from the robot.  We use
        /// this port to process xml string inputs from the robot.
        /// </summary>
        private UdpClient udpServer;

        /// <summary>
        /// The IP Address of the computer connected to the robot.
        /// </summary>
        private IPEndPoint receiveIP;

        /// <summary>
        /// Until the connect is canceled, keep this true so that the robot
        /// can keep receiving udp packets.  This will help keep the robot's computer
        /// performance in check.
        /// </summary>
        /// <remarks></remarks>
        private bool keepRSIThreadsAlive;
        /// <summary>
        /// If false, the robot will throw any new raw data away instead of queue it up.
        /// Recording is done into a queue to make sure the robot doesn't lose packets along
        /// the way.  We also format the queued packets so that a user can save the data to
        /// a csv file.
        /// </summary>
        private bool recordUnformattedData;
        /// <summary>
        /// If false, the robot will throw any new formatted data away instead of queuing for later
        /// csv processing.
        /// </summary>
        private bool recordFormattedData;
        /// <summary>
        /// A boolean obj used as a lock to protect the boolean newRSIData.  this boolean is used to tell us that we got new RSI data.
        /// </summary>
        private object newRSIDataLock = new object();
        /// <summary>
        /// If false, the connect has not received any new data in a while
        /// </summary>
        private bool newRSIData;
        /// <summary>
        /// If true, the robot sends RSI data to the PC (tells us that the connection worked)
        /// </summary>
        private bool flowRSIData;

        /// <summary>
        /// If true, KUKA sends falling start signal to the application
        /// </summary>
        internal bool fallingStartSignal;

        /// <summary>
        /// If previous start flag detected
        /// </summary>
        private bool previousStart;

        /// <summary>
        /// Raw data queue
        /// </summary>
        private ConcurrentQueue<byte[]> unformattedData;
        /// <summary>
        /// Formatted data queue
        /// </summary>
        private ConcurrentQueue<CSVutil.csvReadData> formattedData;

        /// <summary>
        /// A thread that runs until keepRSIThreadsAlive is set false.  The thread-loop attempts
        /// to receive any new packets in the receive queue.  If so, we copy a raw queue and
        /// enqueue the raw data for processing later.
        /// </summary>
        private Thread rsiOutputMonitorThread;
        /// <summary>
        /// This thread format queue packets into formattedFormat so that we can save data to
        /// a user specified CSV file.
        /// </summary>
        private Thread rsiDataFormatThread;
        /// <summary>
        /// A timing thread that switches the global boolean newRSIData true periodically
        /// when raw data is dequeued in the rsiDataFormatThread thread.  If the connection sits
        /// idle for a period of 0.25 seconds, then we set newRSIData to false.
        /// </summary>
        private Thread rsiDataMonitorThread;

        /// <summary>
        /// The most recently formatted data.  Good for querying the current position of the robot.
        /// </summary>
        private DaltaNix.Factories.RobotPose currentStatus;

        // This number is the millisecond threshold that allows us to stop logging RSI data.
        // 2 IPOC Cycles lying idle should be enough to make sure recording is finished
        // (makes the most use of network costs and performance)
        private readonly int MAX_ELAPSED_MILLI = 250;

        /// <summary>
        /// An object that may be locked in order to protect the variable currentStatus from concurrent access.
        /// </summary>
        private readonly object currentStatusLock = new object();

        /// <summary>
        /// Initializes a new KUKA Robot object.
        /// </summary>
        public KUKARobot()
        {
            keepRSIThreadsAlive = true;
            lock (newRSIDataLock)
            {
                newRSIData = false;
            }
            flowRSIData = false;
            unformattedData = new ConcurrentQueue<byte[]>();
            formattedData = new ConcurrentQueue<CSVutil.csvReadData>();

            recordUnformattedData = true;

            // Leaves raw packets queuing while formatted samples are not kept until
            // DoRecordTrajectory.
            StopRecordingPackets();
        }

        /// <summary>
        /// Whether or not the robot is connected.  We can verify this by checking if the UDP server and its socket exist.
        /// We can only get data if it is connected.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                // Only checks that a UdpClient with a socket exists. Whether the robot is actually
                // sending is tracked separately by flowRSIData.
                if (udpServer == null) // if the udp server client for robot doesn't exist, return false
                    return false;

                if (udpServer.Client != null) // if the server still has a socket
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Connect the to KUKA robot.
        /// </summary>
        public override bool Connect()
        {
            // Already connected
            if (base.Connect())
            {
                // reset new data - it won't hurt
                lock (newRSIDataLock)
                {
                    newRSIData = false;
                }
                flowRSIData = false;

                keepRSIThreadsAlive = true;

                // Create a new listening server.
                udpServer = new UdpClient(new IPEndPoint(IPAddress.Any, DaltaNixConfig.RobotSettings.Port));
                // Accepts packets from any sender and port. Receive overwrites it with the actual
                // source.
                receiveIP = new IPEndPoint(IPAddress.Any, 0);

                // set threads for data monitoring, output monitoring and formatting
                rsiOutputMonitorThread = new Thread(RSIOutputMonitoring);
                rsiDataFormatThread = new Thread(RSIDataFormatting);
                rsiDataMonitorThread = new Thread(RSIDataMonitor);

                rsiDataFormatThread.Name = "RSI_Data_Format";
                rsiOutputMonitorThread.Name = "RSI_Output_Monitor";
                rsiDataMonitorThread.Name = "RSI_Data_Monitor";

                // Start threads
                rsiDataFormatThread.Start();
                // These are foreground threads, so they keep the process alive until Disconnect
                // clears keepRSIThreadsAlive.
                rsiOutputMonitorThread.Start();
                rsiDataMonitorThread.Start();

                if (IsConnected)
                    OnConnected();
            }

            return IsConnected;
        }

        /// <summary>
        /// Disconnect the KUKA Robot.
        /// </summary>
        public override bool Disconnect()
        {
            // The flag is cleared first so all three loops can end. The wait below means the
            // socket is closed only after RSIOutputMonitoring has stopped using it.
            keepRSIThreadsAlive = false;

            if (rsiDataFormatThread != null)
            {
                // make sure there aren't threads left alive.
                while (rsiDataFormatThread.IsAlive || rsiOutputMonitorThread.IsAlive || rsiDataMonitorThread.IsAlive)
                {
                    Thread.Sleep(100);
                }
            }

            if (udpServer != null)
            {
                udpServer.Close();
            }

            udpServer = null;
            receiveIP = null;

            OnDisconnected();

            return true;
        }

        /// <summary>
        /// Get the current location of the robot.  If we are not currently connected,
        /// the site calls the Connect function.
        /// </summary>
        public override devDept.Geometry.Point3D GetCurrentLocation(ref devDept.Geometry.Point3D roll)
        {
            // Tries to connect once. If that fails, the base class result is returned.
            if (!IsConnected)
                Connect();
            if (IsConnected)
            {
                // Read under the same lock the formatting thread writes with, so position and
                // rotation come from one sample.
                lock (currentStatusLock)
                {
                    roll.X = currentStatus.RX;
                    roll.Y = currentStatus.RY;
                    roll.Z = currentStatus.RZ;
                    return new devDept.Geometry.Point3D(currentStatus.X, currentStatus.Y, currentStatus.Z);
                }
            }
            return base.GetCurrentLocation(ref roll);
        }

        /// <summary>
        /// Get the recorded time stamp.  The truncated time is sent from the robot
        /// every IPOC cycle.  This function determines how much time has passed.
        /// </summary>
        public override double TimeAdjustment(uint truncatedTime, DaltaNix.Factories.RobotPose pose)
        {
            // The first stamp seen becomes zero, and later stamps are returned in seconds from it.
            // Example: 1000 then 1250 gives 0.25.
            if (firstTime == FIRST_TIME_DEFAULT)
            {
                firstTime = truncatedTime;
            }
            return ((truncatedTime - firstTime) * 0.001);
        }

        /// <summary>
        /// Prepare for recording and clear the raw and formatted data queues.
        /// </summary>
        public override void PrepareForRecording()
        {
            base.PrepareForRecording();
            ResetUnformattedDataQueue();
            ResetFormattedDataQueue();
        }

        /// <summary>
        /// Check flags not always true for this KUKA robot. Include IO signals to scan
        /// </summary>
        protected override List<int> CheckFlags(List<int> flagIds)
        {
            // The passed ids are ignored; the only flag reported is the configured start IO.
            List<int> flags = new List<int>();
            flags.Add(DaltaNixConfig.RobotSettings.DigitalIOStart);
            return flags;
        }

        /// <summary>
        /// Send flags not supported for this KUKA Robot
        /// </summary>
        protected override bool SendFlags(List<int> flagIds)
        {
            // Reports success without sending anything.
            return true;
        }

        /// <summary>
        /// Do begin to record trajectory. Set the recordFormattedData boolean true and clear
        /// the formatted data packet.
        /// </summary>
        public override void DoRecordTrajectory()
        {
            // recordFormattedData is dropped while the queue empties, so the formatting thread
            // stops adding samples meanwhile. previousStart and fallingStartSignal are not reset
            // here; Prepare does that.
            this.Recording = true;
            recordFormattedData = false;
            ClearConcurrentQueue(formattedData, new CSVutil.csvReadData());
            recordFormattedData = true;
        }

        /// <summary>
        /// Reset unformatted data queue, i.e. clear the queue
        /// </summary>
        public void ResetUnformattedDataQueue()
        {
            recordUnformattedData = false;
            // The second argument only serves as the out target of TryDequeue.
            ClearConcurrentQueue(unformattedData, new byte[2]);
            recordUnformattedData = true;
        }

        /// <summary>
        /// Reset formatted data queue, i.e. clear the queue
        /// </summary>
        public void ResetFormattedDataQueue()
        {
            recordFormattedData = false;
            ClearConcurrentQueue(formattedData, new CSVutil.csvReadData());
            // Resets the edge detector, so a start flag must be seen set again before a falling
            // edge can fire.
            previousStart = false;
            fallingStartSignal = false;
            recordFormattedData = true;
        }

        /// <summary>
        /// At the end of the KRC file, stop recording formatted data
        /// </summary>
        public void StopRecordingPackets()
        {
            // Raw packets still queue and currentStatus still updates. Only the formatted sample
            // queue stops growing.
            recordFormattedData = false;
            fallingStartSignal = false;
        }

        /// <summary>
        /// Thread function. Calculates elapsed RSI messages that come in and sets a
        /// boolean to low that allows us to stop recording.  If the RSI data stops for a quarter
        /// second, we are too far away from KUKA and DUT motion anyway to keep recording.  We will
        /// stop recording.  This was determined through experimentation.
        /// </summary>
        private void RSIDataMonitor()
        {
            bool NewRSIData;
            Stopwatch timer = new Stopwatch();
            timer.Start();
            while (keepRSIThreadsAlive)
            {
                // Read-and-clear under the lock, so each signal from the formatting thread is
                // counted once.
                lock (newRSIDataLock)
                {
                    NewRSIData = newRSIData;
                    newRSIData = false;
                }

                if (NewRSIData)
                {
                    timer.Restart();
                    if (!flowRSIData)
                    {
                        flowRSIData = true;
                        OnDataStarted();
                    }
                }
                else if (flowRSIData && timer.ElapsedMilliseconds > MAX_ELAPSED_MILLI)
                {
                    // DataStopped fires after more than MAX_ELAPSED_MILLI (250 ms) with no
                    // dequeued packet. DataStarted fires again on the next packet.
                    flowRSIData = false;
                    OnDataStopped();
                }
                Thread.Sleep(1);
            }
            timer.Stop();
        }

        /// <summary>
        /// Thread function.  Waits for packets to come through the configured robot port and queues
        /// the received raw data for formatting.
        /// </summary>
        private void RSIOutputMonitoring()
        {
            while (keepRSIThreadsAlive)
            {
                // Receive is called only when bytes are waiting, so it does not block and the loop
                // can see keepRSIThreadsAlive go false.
                if (udpServer.Available > 0) // packets are still coming in
                {
                    byte[] data = udpServer.Receive(ref receiveIP); // whatever came from the port
                    // Packets that arrive while the raw queue is being reset are dropped.
                    if (recordUnformattedData)
                        unformattedData.Enqueue((byte[])data.Clone());
                }
                else // If no new packages available, allow the thread to sleep.
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Thread function.  Takes the Raw Data recorded and converts them into csvReadData so that
        /// they can be saved into a .csv file.
        /// </summary>
        private void RSIDataFormatting()
        {
            Stopwatch timer = new Stopwatch();
            while (keepRSIThreadsAlive)
            {
                if (unformattedData.Count > 0)
                {
                    // timing progress
                    if (!timer.IsRunning)
                    {
                        Trace.WriteLine("Starting.");
                        timer.Start();
                    }

                    // Set whenever the raw queue is non-empty, so the monitor counts queued
                    // packets, not parsed ones.
                    lock (newRSIDataLock)
                    {
                        newRSIData = true;
                    }

                    byte[] tempDataUnformatted;
                    if (unformattedData.TryDequeue(out tempDataUnformatted))
                    {
                        CSVutil.csvReadData csvFormattedData = new CSVutil.csvReadData();


                        // A packet that fails to parse is dropped and currentStatus is left
                        // unchanged.
                        bool parsed;
                        try
                        {
                            parsed = ByteArrayToCsvReadData(tempDataUnformatted, out csvFormattedData);
                        }
                        catch (Exception e) when (e is FormatException || e is OverflowException)
                        {
                            parsed = false;
                        }
                        if (parsed)
                        {
                            lock (currentStatusLock)
                                currentStatus = csvFormattedData.pose;

                            if (recordFormattedData)
                            {
                                // No edge is taken on the first sample of a recording, since there
                                // is no earlier sample to compare with.
                                if (formattedData.Count > 0)
                                {
                                    // Detect the falling edge of the start flag
                                    fallingStartSignal = previousStart && !csvFormattedData.start && !fallingStartSignal;
                                }
                                // Keep the start flag for edge detection in next cycle
                                if (!previousStart)
                                {
                                    // previousStart latches true on the first sample with start
                                    // set and stays true until ResetFormattedDataQueue. After
                                    // that, a sample with start clear sets fallingStartSignal.
                                    previousStart = csvFormattedData.start;
                                }
                                //enqueue formatted data
                                formattedData.Enqueue(csvFormattedData);
                                csvFormattedData = new CSVutil.csvReadData();

                                // Recording is cleared here on the formatting thread. The UI
                                // worker polls fallingStartSignal separately to trigger the save.
                                if (fallingStartSignal)
                                {
                                    // 1st time the signal is received, set recording false
                                    // so that the headmodel dll knows to stop recording
                                    Recording = false;

                                    // timing ended
                                    timer.Stop();
                                    Trace.WriteLine(timer.ElapsedMilliseconds);
                                }
                            }
                        }
                    }
                }
                else // If no new packages available, allow the thread to sleep.
                {
                    Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Convert xml raw data received over UDP into csvReadData object
        /// </summary>
        /// <param name="data"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        private bool ByteArrayToCsvReadData(byte[] data, out CSVutil.csvReadData output)
        {
            // Returns false, with output possibly half filled, when the text is not XML or lacks
            // RIst, START or IPOC.
            output = new CSVutil.csvReadData();
            output.flags = new List<bool>();

            string xml;

            XmlDocument XmlDoc = new XmlDocument();

            //changing to a string
            xml = System.Text.Encoding.Default.GetString(data);

            // Removing extra charachters because XML doesn't like it
            xml = xml.Replace("\0", String.Empty);

            // Parsing the raw xml file to get Xml Nodes for each field we need to format.
            XmlDoc = new XmlDocument();
            // No resolver, so DTDs or external entities in the packet are not fetched.
            XmlDoc.XmlResolver = null;

            try
            {
                XmlDoc.LoadXml(xml);
            }
            catch
            {
                return false;
            }

            System.Xml.XmlNodeList RobotState = XmlDoc.GetElementsByTagName("RIst");

            // Export all position variable from RSI to output object.
            if (RobotState.Count > 0)
            {
                for (int i = 0; i < RobotState[0].Attributes.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            output.pose.X = Convert.ToDouble(RobotState[0].Attributes[i].Value, CultureInfo.InvariantCulture);
                            break;
                        case 1:
                            output.pose.Y = Convert.ToDouble(RobotState[0].Attributes[i].Value, CultureInfo.InvariantCulture);
                            break;
                        case 2:
                            output.pose.Z = Convert.ToDouble(RobotState[0].Attributes[i].Value, CultureInfo.InvariantCulture);
                            break;
                        case 3:
                            output.pose.RZ = Convert.ToDouble(RobotState[0].Attributes[i].Value, CultureInfo.InvariantCulture);
                            break;
                        case 4:
                            output.pose.RY = Convert.ToDouble(RobotState[0].Attributes[i].Value, CultureInfo.InvariantCulture);
                            break;
                        case 5:
                            output.pose.RX = Convert.ToDouble(RobotState[0].Attributes[i].Value, CultureInfo.InvariantCulture);
                            break;
                    }
                }
            }
            else
            {
                return false;
            }

            RobotState = XmlDoc.GetElementsByTagName("START");

            // Export START and FLAGs in position
            if (RobotState.Count > 0)
            {
                XmlNode startFlags = RobotState[0];
                // Start is true only for the integer 1. Any other integer gives false, and
                // non-numeric text throws.
                output.start = Convert.ToInt32(startFlags.InnerText) == 1 ? true : false;

                startFlags = startFlags.NextSibling;

                // Flags are the consecutive siblings right after START whose names contain FLAG in
                // any case. The first other element ends the list.
                while (startFlags != null && startFlags.Name.ToUpper().Contains("FLAG"))
                {
                    output.flags.Add(Convert.ToInt32(startFlags.InnerText) == 1 ? true : false);
                    startFlags = startFlags.NextSibling;
                }
            }
            else
            {
                return false;
            }


            RobotState = XmlDoc.GetElementsByTagName("IPOC");
            // Export Time
            if (RobotState.Count > 0)
            {
                // IPOC must parse as an unsigned 32-bit number; it becomes the sample time.
                output.time = Convert.ToUInt32(RobotState[0].InnerText);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// At the end of the recording, stop the recording threads.
        /// </summary>
        public override void EndRecordTrajectory()
        {
            // stop recording for safe
            StopRecordingPackets();
            this.Recording = false;
        }

        /// <summary>
        /// Return the csvReadData list as a csvReadData object
        /// </summary>
        /// <returns></returns>
        public override List<CSVutil.csvReadData> GetTrajectoryData()
        {
            List<CSVutil.csvReadData> dataTemp = new List<CSVutil.csvReadData>();
            // Returns a snapshot; samples enqueued later are not included.
            lock (formattedData)
            {
                dataTemp = formattedData.ToList<CSVutil.csvReadData>();
            }
            return dataTemp;
        }

        /// <summary>
        /// Clear a concurrent queue, specified by its type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queue"></param>
        /// <param name="obj"></param>
        private static void ClearConcurrentQueue<T>(ConcurrentQueue<T> queue, T obj)
        {
            // Locks the same queue object that GetTrajectoryData locks, and dequeues until empty,
            // retrying every 10 ms if a dequeue fails.
            lock (queue)
            {
                while (!queue.IsEmpty)
                {
                    while (!queue.TryDequeue(out obj) && !queue.IsEmpty)
                    {
                        Thread.Sleep(10);
                    }
                }
            }
        }
    }
    #endregion
}
