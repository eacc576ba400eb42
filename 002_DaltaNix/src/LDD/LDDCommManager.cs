/*
 * Sends a GPI file to an LDD device over TCP and waits for a two-stage reply. SendGPIFile opens a
 * new connection and starts ListeningThread on the thread pool. It then calls WriteLDDSync, which
 * sends the file as one base64 command with a SHA-256 checksum, and blocks on an AutoResetEvent
 * until the listener signals or the configured timeout expires. The sender and the listener share
 * the stream, the flags and the error text through instance fields, so one transfer should run at
 * a time. Initialize must supply the MainForm first, because the address, port and timeout come
 * from its configuration.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;

namespace DaltaNix.LDD
{
    public class LDDCommManager
    {
        #region Class Members

        /// <summary>
        /// The shared instance, created on the first GetInstance call.
        /// </summary>
        private static LDDCommManager m_obj;
        private MainForm mainForm;
        TcpClient tcpClient;
        NetworkStream tcpStream;
        /// <summary>
        /// Set only after a successful connect; WriteLDDSync sends nothing while it is false.
        /// </summary>
        bool ClientConnected = false;
        /// <summary>
        /// Polled by ListeningThread. The listener sets it when a reply ends the transfer, and
        /// SendGPIFile's finally block sets it in every other case.
        /// </summary>
        bool stopThread = false;
        protected AutoResetEvent waitCompleteEvent;

        /// <summary>
        /// Reply text decoded as ASCII and accumulated across reads until a CRLF-terminated reply
        /// is present.
        /// </summary>
        string receiveString = "";

        string Delimiter = "\r\n";

        /// <summary>
        /// Returned through SendGPIFile's errorMessage. It holds a first-reply code, a socket
        /// message or the timeout text, and second-reply codes are appended after " &gt; ".
        /// </summary>
        string errString = "";

        /// <summary>
        /// The first flag marks the ACK to the sync command. The second marks a positive ok_sync or
        /// ok_file result and is SendGPIFile's return value.
        /// </summary>
        bool firstResponseDone = false;
        bool secondResponseDone = false;

        #endregion

        #region Public methods

        public static LDDCommManager GetInstance()
        {
            if (m_obj == null)
                m_obj = new LDDCommManager();
            return m_obj;
        }

        public void Initialize(MainForm mainfrm)
        {
            try
            {
                mainForm = mainfrm;
            }
            catch { }
        }

        public void WriteLDDSync(string gpiFileName)
        {
            if (!ClientConnected)
            {
                    return;
            }

            //// read file content and convert it to base64 data
            string file = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(gpiFileName));

            // The checksum is taken over the base64 text, not over the raw file bytes.
            string checksum = HelperMethods.GetSHA256HashFromString(file);

            ////send ldd_sync -c <checksum> -d <data-block>

            string SyncString = "ldd_sync -c " + checksum + " -d " + file + Delimiter;
            // The whole file is sent in one line, so the command is about four thirds of the file
            // size plus the header; a 3-byte file becomes 4 base64 characters.
            Byte[] bytes = Encoding.ASCII.GetBytes(SyncString);
            if (tcpStream.CanWrite)
            {
                tcpStream.Flush();
                tcpStream.Write(bytes, 0, bytes.Length);
            }
        }

        public bool SendGPIFile(string gpiFileName, out string errorMessage)
        {
            // Each call creates a new client and resets all shared state, so flags and error text
            // from an earlier transfer do not carry over.
            tcpClient = new TcpClient();
            ClientConnected = false;
            receiveString = "";
            firstResponseDone = false;
            secondResponseDone = false;
            stopThread = false;
            errString = "";
            try
            {
                tcpClient.Connect(mainForm.DaltaNixConfig.LDD.LDDIPAddress, mainForm.DaltaNixConfig.LDD.LDDCommandPort);
                // A successful connect clears the LDD communication error status; a
                // SocketException sets it again below.
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.LDDCommError, false);

                if (tcpClient.Connected)
                {
                    ClientConnected = true;
                    tcpStream = tcpClient.GetStream();
                    // The event is created before the listener is queued, because the listener
                    // calls Set on it.
                    waitCompleteEvent = new AutoResetEvent(false);
                    waitCompleteEvent.Reset();
                    ThreadPool.QueueUserWorkItem(ListeningThread);
                    WriteLDDSync(gpiFileName);

                    // The configured timeout is in seconds, so 30 waits 30000 ms. On timeout
                    // secondResponseDone stays false, and the method returns false with the
                    // timeout message.
                    if (!waitCompleteEvent.WaitOne((int)mainForm.DaltaNixConfig.LDD.LDDGPITransmissionTimeout * 1000))
                    {
                        errString = Resources.GPITransmissionTimedOut;
                    }
                }
            }
            catch (SocketException ex)
            {
                FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.LDDCommError, true);
                errString = ex.Message;
            }
            finally
            {
                // Stopping and closing here ends the listener. A read on the closed stream raises
                // IOException or ObjectDisposedException, which the listener catches.
                stopThread = true;
                tcpClient.Close();
            }
            errorMessage = errString;
            // True only when both replies were positive; otherwise the reason is in errorMessage.
            return secondResponseDone;
        }

        #endregion

        #region Private Method
        /// <summary>
        /// background thread function that listens to the data from the client
        /// </summary>
        private void ListeningThread(object o)
        {
            // Polls DataAvailable in a loop and reads at most 1024 bytes per pass.
            try
            {
            while (!stopThread)
            {
                if (tcpStream.CanRead)
                {
                    if (tcpStream.DataAvailable)
                    {
                        Byte[] data = new Byte[1024];
                        int bytes = tcpStream.Read(data, 0, data.Length);
                        String responseData = Encoding.ASCII.GetString(data, 0, bytes);

                        //accumulate string until \r\n is found
                        receiveString += responseData;
                        // Nothing is parsed until at least one CRLF has arrived, so a reply split
                        // across several reads is handled only once it is complete.
                        if (receiveString.Contains(Delimiter))
                        {
                            if (!firstResponseDone)
                            {
                                // A first reply that contains ACK is cut off at its CRLF, so only
                                // the text after it is checked for the second reply. Any other
                                // first reply ends the transfer with the first match among NAK,
                                // INV, NAV, USR and ERR, or with empty error text if none matches.
                                if (receiveString.Contains("ACK"))
                                {
                                    receiveString = receiveString.Substring(receiveString.IndexOf(Delimiter) + Delimiter.Length);
                                    firstResponseDone = true;
                                }
                                else
                                {
                                    //some error
                                    if (receiveString.Contains("NAK"))
                                    {
                                        errString = "NAK";
                                    }
                                    else if (receiveString.Contains("INV"))
                                    {
                                        errString = "INV";
                                    }
                                    else if (receiveString.Contains("NAV"))
                                    {
                                        errString = "NAV";
                                    }
                                    else if (receiveString.Contains("USR"))
                                    {
                                        errString = "USR";
                                    }
                                    else if (receiveString.Contains("ERR"))
                                    {
                                        errString = "ERR";
                                    }
                                    stopThread = true;
                                    waitCompleteEvent.Set();
                                    break;
                                }
                            }

                            // Checked again in the same pass because the ACK and the result can
                            // arrive in one read. After trimming, a lone ACK leaves no CRLF, so
                            // the loop waits for more data.
                            if (firstResponseDone && !secondResponseDone && receiveString.Contains(Delimiter))
                            {
                                if (receiveString.Contains("ok_sync") ||
                                    receiveString.Contains("ok_file"))
                                {
                                    // nok_sync and nok_file contain ok_sync and ok_file, so they
                                    // also pass the first test and are excluded here.
                                    if (!receiveString.Contains("nok_sync") &&
                                        !receiveString.Contains("nok_file"))
                                    {
                                        secondResponseDone = true;
                                    }
                                    else
                                    {
                                        // The failure code is appended to the existing error text;
                                        // after a plain ACK errString is empty, so the result is "
                                        // > nok_checksum".
                                        if (receiveString.Contains("nok_file"))
                                            errString += " > nok_file";
                                        else if (receiveString.Contains("nok_checksum"))
                                            errString += " > nok_checksum";
                                        else if (receiveString.Contains("nok_gpi"))
                                            errString += " > nok_gpi";
                                        else if (receiveString.Contains("nok_sync"))
                                            errString += " > nok_sync";
                                        else if (receiveString.Contains("nok_validation"))
                                            errString += " > nok_validation";
                                        stopThread = true;
                                        waitCompleteEvent.Set();
                                    }
                                }
                                else
                                {
                                    // A complete second reply that has neither ok marker is a
                                    // failure, with the same code mapping.
                                    if (receiveString.Contains("nok_file"))
                                        errString += " > nok_file";
                                    else if (receiveString.Contains("nok_checksum"))
                                        errString += " > nok_checksum";
                                    else if (receiveString.Contains("nok_gpi"))
                                        errString += " > nok_gpi";
                                    else if (receiveString.Contains("nok_sync"))
                                        errString += " > nok_sync";
                                    else if (receiveString.Contains("nok_validation"))
                                        errString += " > nok_validation";
                                    stopThread = true;
                                    waitCompleteEvent.Set();
                                }
                            }
                            if (firstResponseDone && secondResponseDone)
                            {
                                waitCompleteEvent.Set();
                                stopThread = true;
                            }
                        }
                    }
                }
            }
            }
            catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
            {
                // This is reached when SendGPIFile closes the client during a read. The exception
                // is swallowed and the thread ends.
                stopThread = true;
            }
        }

        #endregion
    }
}
