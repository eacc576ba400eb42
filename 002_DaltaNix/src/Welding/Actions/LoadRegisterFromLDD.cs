using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DaltaNix.Welding.Actions
{
    /// <summary>
    /// Job action that connects to a TCP measuring device, collects doubles from its packets until
    /// an END packet arrives, then stores the computed height and the X and Y rotations in
    /// registers.
    /// </summary>
    [Serializable]
    public class LoadRegisterFromLDD : LoadRegisterFromMethod
    {
        #region Parameters

        /// <summary>
        /// Connection state exists only at run time and is marked NonSerialized, so it is never
        /// saved with the job.
        /// </summary>
        [NonSerialized]
        TcpClient tcpClient;
        [NonSerialized]
        NetworkStream tcpStream;
        [NonSerialized]
        bool stopThread;

        [DisplayNameLocalized(typeof(Resources), "IPAddress")]
        [DescriptionLocalized(typeof(Resources), "IPAddressDescription")]
        public string IPAddress { get; set; }

        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromTCPClientPort")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromTCPClientPortDescription")]
        public string Port { get; set; }

        /// <summary>
        /// Offset, Length, Angle and AngleOffset are passed unchanged to
        /// CalculateHeightAndSlopeForLDD.
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDOffset")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDOffsetDescription")]
        public double Offset { get; set; }

        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDLength")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDLengthDescription")]
        public double Length { get; set; }

        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDAngle")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDAngleDescription")]
        public double Angle { get; set; }

        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDAngleOffset")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDAngleOffsetDescription")]
        public double AngleOffset { get; set; }

        /// <summary>
        /// The RegVar indexes pick the registers that are written. The hidden RegisterVariables
        /// properties below are only kept as defaults beside them.
        /// </summary>
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDHeight")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDHeightDescription")]
        public int HeightRegVar { get; set; }
        [Browsable(false)]
        public RegisterVariables Height { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDRotationX")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDRotationXDescription")]
        public int RotationXRegVar { get; set; }
        [Browsable(false)]
        public RegisterVariables RotationX { get; set; }

        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDRotationY")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDRotationYDescription")]
        public int RotationYRegVar { get; set; }
        [Browsable(false)]
        public RegisterVariables RotationY { get; set; }

        [DisplayNameLocalized(typeof(Resources), "LoadRegisterFromLDDMeasureShape")]
        [DescriptionLocalized(typeof(Resources), "LoadRegisterFromLDDMeasureShapeDescription")]
        public string MeasureShape { get; set; }

        #endregion Parameters

        #region Initialization

        /// <summary>
        /// The default target is the local machine on port 11111, and results go to registers 2, 3
        /// and 4.
        /// </summary>
        public LoadRegisterFromLDD(LoadRegisterAction parent) : base(parent)
        {
            IPAddress = "127.0.0.1";
            Port = "11111";
            Height = RegisterVariables.Variable_2;
            RotationX = RegisterVariables.Variable_3;
            RotationY = RegisterVariables.Variable_4;
            HeightRegVar = 1;
            RotationXRegVar = 2;
            RotationYRegVar = 3;
            Offset = 6000;
            Length = 0.2f;
            Angle = 0;
        }

        #endregion Initialization

        #region Execution

        /// <summary>
        /// Blocks until the listening thread sees END or AbortOperation sets the event. The return
        /// value is always true; a failed connection is rethrown instead.
        /// </summary>
        public override bool Execute()
        {
            //Populate Parent Execute Method Parameters
            base.Execute();

            //Initialize Stop Thread Flag
            stopThread = false;

            //Initialize TCP Client Stream
            tcpStream = null;

            //Execution Result
            bool result = true;

            //Create New Instance of TcpClient and Connect to Server
            tcpClient = new TcpClient();
            // A bad Port string throws FormatException, which this catch does not handle, so the
            // TCP status is left unchanged.
            try
            {
                tcpClient.Connect(IPAddress, int.Parse(Port));
                // A successful connect clears the TCP error status, and a failed one sets it and
                // rethrows.
                ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.TcpIpError, false);
            }
            catch (SocketException)
            {
                ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.TcpIpError, true);
                throw;
            }

            //Reset Wait Event Handle
            // The event is created before the listener is queued, so an early END always finds it.
            waitCompleteEvent = new AutoResetEvent(false);

            //Is the Client Connected?
            if (tcpClient.Connected)
            {
                //Obtain our Network Stream
                tcpStream = tcpClient.GetStream();

                //Start listening Thread
                ThreadPool.QueueUserWorkItem(ListeningThread, new[] { this });
            }


            //Wait For Job to Complete. Thread Sets Event Handle to Unblock Thread
            waitCompleteEvent.WaitOne();

            // Close Our Thread
            stopThread = true;
            // Close Our TCP Client for Next Job
            if (tcpClient.Connected)
            {
                // The listener is stopped before the close; a Read already under way on the closed
                // stream is caught in the listener.
                tcpClient.Close();
            }

            //Return Result
            return result;
        }

        //Here's Where We Listen For Our Response
        private void ListeningThread(object o)
        {
            //Create a List To Store Data on LDD Response
            var LDD_Value_Array = new List<double>();

            //Convert Object to Load Register from LDD Object
            LoadRegisterFromLDD localLoadRegisterFromLDD = (LoadRegisterFromLDD)((object[])o)[0];

            //Text of a Line Not Yet Completed by CRLF, Kept for the Next Read
            string pendingText = "";

            //Socket Used to Detect a Connection Closed by the Device
            Socket clientSocket = tcpClient.Client;

            //Check for End of Packet Char
            try
            {
            while (!stopThread)
            {
                //Initialize Byte List
                List<byte[]> byteList = new List<byte[]>();

                //Initialize String List
                List<string> stringList = new List<string>();

                //List For Byte Splitting
                List<byte> totalbits = new List<byte>();

                //Check for Data is Available
                if (tcpStream.DataAvailable)
                {
                    //Sleep Before Starting Work Inside Loop to Allow for More Data to Complete if Possible
                    Thread.Sleep(1);

                    //Total Packet Size
                    int totalReadBytes = 0;

                    //Read 2048 Bytes from Stream
                    int readStreamBytes = 0;

                    //Create 2048 Byte Array
                    Byte[] streamArray = new Byte[2048];

                    //Read Data from Stream
                    readStreamBytes = tcpStream.Read(streamArray, 0, streamArray.Length);

                    //Until Stream is Fully Read
                    while (readStreamBytes > 0)
                    {
                        //Store Data
                        totalbits.AddRange(streamArray.Take(readStreamBytes));

                        //Add to Total
                        totalReadBytes += readStreamBytes;

                        //No More Data on Stream or Stop Thread Set Yet
                        if (!tcpStream.DataAvailable || stopThread) break;

                        //Read More Data From Stream
                        readStreamBytes = tcpStream.Read(streamArray, 0, streamArray.Length);
                    }

                    //Create a New Array Sized to Totalt Data Read on Stream
                    byte[] combinedArray = new byte[totalReadBytes];

                    //Take Partial of All Data on Stream Minus Zero Padded Bytes
                    Array.Copy(totalbits.ToArray(), 0, combinedArray, 0, totalReadBytes);

                    //Prepend Any Partial Line From the Previous Read and Hold Back an Unfinished Last Line
                    string receivedText = pendingText + Encoding.ASCII.GetString(combinedArray, 0, totalReadBytes);
                    int lineEnd = receivedText.LastIndexOf('\n') + 1;
                    pendingText = receivedText.Substring(lineEnd);

                    //Loop Through Byte Array Split on \r\n - Convert from Base64 to Byte Array for Each Index
                    foreach (string line in receivedText.Substring(0, lineEnd).Split("\r\n".ToCharArray()))
                    {
                        // The data is split on the characters '\r' and '\n' separately, so each
                        // CRLF produces an empty entry, which is skipped here.
                        if (!string.IsNullOrEmpty(line))
                        {
                            // Start With Null Validation
                            string temp = "";

                            // If the Bits are From the IDM Module, then we Need to First Convert the Base64 Ascii to Bytes, Then Parse the Bytes to String
                            try
                            {
                                // Each line is Base64. A line that does not decode, or decodes to
                                // nothing, is dropped here along with its bytes.
                                temp = Encoding.ASCII.GetString(Convert.FromBase64String(line));
                            }
                            catch
                            {
                                //Ignore Bad Strings and Just Do Nothing ( this is why it's validated )
                            }

                            // If the String was Validated
                            if (!string.IsNullOrEmpty(temp))
                            {
                                //Convert from Base64 to Raw Data
                                byteList.Add(Convert.FromBase64String(line));

                                //Convert Bytes to Plain Text
                                stringList.Add(temp);
                            }
                        }
                    }

                    //Loop Case Type
                    int i = 0;

                    //Loop Through Byte List
                    foreach (byte[] item2 in byteList)
                    {
                        //Parse Data Type and Compare Results

                        string plainText = stringList.ElementAt(i++);

                        // START Packets are 8 bytes in length. The names starts after 4 bytes and ends after 4 more bytes, so 8 in total
                        if (!plainText.Contains("START") && !plainText.Contains("END") && !string.IsNullOrEmpty(plainText) && item2.Length >= 4)
                        {
                            //Size of Data Type in Bytes
                            int dataTypeSize = 8;

                            //Empty Array
                            Byte[] CountBytes = new Byte[4];

                            //Grab Bytes 0-4 to Get Bytecount Number
                            Array.Copy(item2, 0, CountBytes, 0, 4);

                            //Reverse Bytecount
                            Array.Reverse(CountBytes, 0, 4);

                            //Get Byte Count as Int32
                            int mybytecount = BitConverter.ToInt32(CountBytes, 0);

                            //Ignore Byte Counts That Do Not Fit in the Packet
                            if (mybytecount < 0 || mybytecount > (item2.Length - 4) / dataTypeSize)
                            {
                                // A count that is negative or larger than the payload can hold is
                                // treated as zero, so that packet adds no values.
                                mybytecount = 0;
                            }

                            //Start on Byte After Bytecount
                            int beginByte = 4 + (dataTypeSize * mybytecount);

                            //Loop Through Number of Bytes Found in Bytecount at 8 Bytes Per Loop
                            for (int j = 0; j < mybytecount; j++)
                            {
                                //Empty Array
                                Byte[] resultsToReverse = new Byte[dataTypeSize];

                                // Prevent Out of Range Exceptions
                                if (item2.Length < beginByte + dataTypeSize)
                                {
                                    // Stops early when a packet holds fewer doubles than its count
                                    // promises.
                                    break;
                                }

                                //Take a Byteslice from Data Bit Array
                                Array.Copy(item2, beginByte, resultsToReverse, 0, dataTypeSize);

                                //Switch From Big Endian to Little Endian
                                Array.Reverse(resultsToReverse);

                                // Convert Results to Double
                                double dResult = BitConverter.ToDouble(resultsToReverse, 0);

                                //Check Against Overflow
                                if (!double.IsNaN(dResult))
                                {
                                    //Add Values to List
                                    LDD_Value_Array.Add(dResult);
                                }

                                //Set New Starting Byte
                                beginByte += dataTypeSize;
                            }
                        }

                        //Parse Data Type and Compare Results
                        if (plainText.Contains("END"))
                        {
                            // Stop Thread
                            stopThread = true;

                            //LDD PRocessing
                            double height = 0;
                            // Example: bytes 3F F0 00 00 00 00 00 00, reversed to little-endian,
                            // read as 1.0.
                            double rotationX = 0;
                            double rotationY = 0;

                            //Get Calculations
                            ScanPack.CalculateHeightAndSlopeForLDD(LDD_Value_Array,
                                                                   localLoadRegisterFromLDD.Offset,
                                                                   localLoadRegisterFromLDD.Length,
                                                                   localLoadRegisterFromLDD.Angle,
                                                                   localLoadRegisterFromLDD.AngleOffset,
                                                                   ref height, ref rotationX, ref rotationY);

                            //Set Register Values in Job
                            MainForm.Variables[localLoadRegisterFromLDD.HeightRegVar].Value = height.ToString();
                            // These registers are written on the pool thread before Execute is
                            // released.
                            MainForm.Variables[localLoadRegisterFromLDD.RotationXRegVar].Value = rotationX.ToString();
                            MainForm.Variables[localLoadRegisterFromLDD.RotationYRegVar].Value = rotationY.ToString();

                            // Unblock Wait
                            waitCompleteEvent.Set();
                        }
                    }

                    //Free
                    byteList.Clear();
                    // LDD_Value_Array is not cleared, so values from every packet before END feed
                    // the single calculation.
                    stringList.Clear();
                }
                else if (clientSocket.Poll(0, SelectMode.SelectRead) && !tcpStream.DataAvailable)
                {
                    //Device Closed the Connection Without END, so Release the Wait
                    stopThread = true;
                    waitCompleteEvent.Set();
                }
                else
                {
                    //Wait Briefly for Data Rather Than Polling Continuously
                    Thread.Sleep(1);
                }
            }
            }
            catch (Exception e) when (e is ObjectDisposedException || e is IOException)
            {
                //The Stream Was Closed While the Listener Was Using It
            }

            //Close TCP Stream
            tcpClient.Close();
        }

        /// <summary>
        /// Setting stopThread ends the listener loop, and setting the event releases Execute, which
        /// then closes the client.
        /// </summary>
        public override void AbortOperation()
        {
            stopThread = true;
            waitCompleteEvent?.Set();
            abortFlag = true;
        }

        #endregion Execution
    }
}
