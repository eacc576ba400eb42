using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.IO;
using ThreeDScanning;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// This class provides the functionality for the TCP server.
    /// </summary>
    public class TcpServer
    {
        /// <summary>
        /// Tcp client for the server
        /// </summary>
        private TcpClient tcpClient = null;

        /// <summary>
        /// The TCP Listener
        /// </summary>
        private TcpListener tcpServerListener = null;

        /// <summary>
        /// Network stream for read/writes
        /// </summary>
        private NetworkStream networkStream = null;

        /// <summary>
        /// Indicates the thread that listens for clients is paused
        /// </summary>
        private bool blisteningThreadPaused = false;

        /// <summary>
        /// Thread object that listens for clients that are connecting
        /// </summary>
        private Thread listeningThread = null;

        /// <summary>
        /// Indicates that this instance of the server should be listening for new clients
        /// </summary>
        private bool bListenForClients = false;

        /// <summary>
        /// Singleton
        /// </summary>
        static TcpServer m_Obj = null;

        /// <summary>
        /// Singleton
        /// </summary>
        static TcpServer m_ObjActions = null;

        /// <summary>
        /// Singleton
        /// </summary>
        static TcpServer m_ObjInternal = null;

        private bool sendReadyMessageFlag = false;

        public static bool ActionsInstanceAvailable;
        public bool ActionsInstance = false;

        //whenever this event fires it carries the sender,
        //the data that has been received from the client
        //and the client's remote end point
        private event GenericDelegate<object, String, String> dataReceivedEvent;
        public event GenericDelegate<object, String, String> TcpServerDataReceivedEvent
        {
            add
            {
                dataReceivedEvent += value;
            }
            remove
            {
                dataReceivedEvent -= value;
            }
        }

        //string here represents the data sent
        private event GenericDelegate<object, String> dataSentEvent;
        public event GenericDelegate<object, String> TcpServerDataSentEvent
        {
            add
            {
                dataSentEvent += value;
            }
            remove
            {
                dataSentEvent -= value;
            }
        }

        private event GenericDelegate<String> clientConnectedEvent;
        public event GenericDelegate<String> ClientConnectedEvent
        {
            add
            {
                clientConnectedEvent += value;
            }
            remove
            {
                clientConnectedEvent -= value;
            }
        }

        private event GenericDelegate<String> clientDisconnectedEvent;
        public event GenericDelegate<String> ClientDisconnectedEvent
        {
            add
            {
                clientDisconnectedEvent += value;
            }
            remove
            {
                clientDisconnectedEvent -= value;
            }
        }


        public bool ClientConnected { get; set; }
        public string ReplyString { get; set; } = null;

        public Encoding TextEncoding { get; set; }

        /// <summary>
        /// GetInstance, GetInstanceInternal and GetInstanceActions each keep a separate lazily
        /// created server, so three listeners can run side by side. Creation is not locked, so it
        /// must happen on one thread.
        /// </summary>
        public static TcpServer GetInstance()
        {
            if (m_Obj == null)
            {
                m_Obj = new TcpServer();
            }

            return m_Obj;
        }

        public static TcpServer GetInstanceInternal()
        {
            if (m_ObjInternal == null)
            {
                m_ObjInternal = new TcpServer();
            }

            return m_ObjInternal;
        }

        public static TcpServer GetInstanceActions()
        {
            if (m_ObjActions == null)
            {
                m_ObjActions = new TcpServer();
                // Only the Actions instance is marked, which lets handlers tell it apart from the
                // other two servers.
                m_ObjActions.ActionsInstance = true;
            }

            return m_ObjActions;
        }

        /// <summary>
        /// Starts the server listening on the given address and port.
        /// </summary>
        /// <param name="ipAddress">The address to listen on</param>
        /// <param name="port">The port number</param>
        public bool StartServer(String ipAddress, int port)
        {
            // The handler is added again on every call, so calling StartServer twice makes each
            // connect send the ready message twice.
            ClientConnectedEvent += TcpServer_ClientConnectedEvent;

            tcpServerListener = new TcpListener(IPAddress.Parse(ipAddress), port);
            tcpServerListener.Start();

            //start a new thread listening for clients
            //that get connected.
            new Thread(ListenForClients) { IsBackground = true }.Start();
            // Start launches the reader thread, and that thread sets bListenForClients; until it
            // runs, a failed accept is not retried.
            Start();

            return true;
        }

        private void TcpServer_ClientConnectedEvent(string t)
        {
            // The ready message is held back only for a client whose local endpoint port is 12345;
            // any other connection gets it on connect if TrySendReadyMessage asked for it earlier.
            if (sendReadyMessageFlag && ((IPEndPoint)tcpClient.Client.LocalEndPoint).Port != 12345)
                SendReadyMessage();
        }

        /// <summary>
        /// Pause the server from receiving, i.e., halt
        /// the thread that is receiving from the client's
        /// </summary>
        public void Pause()
        {
            // Stopping the listener makes a pending AcceptTcpClient throw, so the accept thread
            // ends up in its catch block.
            blisteningThreadPaused = true;

            if (tcpServerListener != null)
                tcpServerListener.Stop();
        }

        /// <summary>
        /// Resume the server receiving, i.e., restart
        /// the listener and the receiving from the client's
        /// </summary>
        public void Resume()
        {
            blisteningThreadPaused = false;

            if (tcpServerListener != null)
                tcpServerListener.Start();

        }

        /// <summary>
        /// Stops the server and closes the connected client
        /// </summary>
        public void Close()
        {
            try
            {
                this.blisteningThreadPaused = true;
                // The sleeps give the reader and polling loops time to see the cleared flags
                // before the listener and client are closed under them.
                Thread.Sleep(100);
                bListenForClients = false;
                Thread.Sleep(100);
                // Clearing the reference lets a later Start create a fresh reader thread.
                listeningThread = null;

                if (tcpServerListener != null)
                    tcpServerListener.Stop();

                if (tcpClient != null)
                {
                    tcpClient.Close();
                    tcpClient = null;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Close Failed.. " + ex.Message);
            }
        }

        /// <summary>
        /// If no client is connected yet, the message is deferred and sent from the connect handler
        /// instead.
        /// </summary>
        public void TrySendReadyMessage()
        {
            if (ClientConnected)
                SendReadyMessage();
            else
                sendReadyMessageFlag = true;
        }

        private void SendReadyMessage()
        {
            Write("DaltaNix TCP Command Interface is ready.\r\n");
            // The flag is cleared after writing so the message goes out once per request.
            sendReadyMessageFlag = false;
        }
        
        /// <summary>
        /// Write some data into the network stream for transmission
        /// </summary>
        /// <param name="sendData"></param>
        public void Write(string sendData)
        {
            // Writes are dropped silently until a client has connected; the text is not queued.
            if (!ClientConnected)
            {
                return;
            }

            // TextEncoding has no default and must be set before the first write, or GetBytes
            // fails on null.
            byte[] outArray = TextEncoding.GetBytes(sendData);

            //if we can write on this stream then procceed
            if (networkStream.CanWrite)
            {
                try
                {
                    networkStream.Flush();
                    networkStream.Write(outArray, 0, outArray.Length);
                    // Fired from a worker: commands are answered on the main window's thread, where a
                    // fire would run the log window's handler on a pool thread instead of posting it.
                    if (this.dataSentEvent != null)
                        System.Threading.Tasks.Task.Run(() => EventHelper.AsyncFire(this.dataSentEvent,
                            this,
                            sendData));
                }
                catch (IOException ex)
                {
                    // An IOException here usually means the peer has gone; it is logged as not
                    // connected instead of being reported as a fault.
                    EventHelper.SyncFire(MainForm.LogEventMessage,
                        Resources.TcpClientNotConnectedCouldNotWrite,
                        EventsMsgType.Error);
                }
                catch (Exception ex)
                {
                    ProblemReporter.ReportException(ex, false);
                }
            }
            else
            {
                EventHelper.SyncFire(MainForm.LogEventMessage,
                    Resources.TcpClientNotConnectedCouldNotWrite,
                    EventsMsgType.Error);
            }

            outArray = null;
        }

        /*
         * THREADED FUNCTIONS
         */
        /// <summary>
        /// This function runs on its own thread, accepts a connecting
        /// client and starts another thread to wait for the next one
        /// </summary>
        private void ListenForClients()
        {
            // Each accepted client replaces tcpClient and networkStream, so only the most recent
            // client is read from and written to.
            try
            {
                tcpClient = tcpServerListener.AcceptTcpClient();
                Trace.WriteLine("Client connected");
                networkStream = tcpClient.GetStream();

                // A new accept thread is started for the next client before the connect event
                // fires, so a second connection can replace the current one at any time.
                new Thread(ListenForClients) { IsBackground = true }.Start();
                ClientConnected = true;

                if (clientConnectedEvent != null)
                    EventHelper.AsyncFire(clientConnectedEvent,
                        tcpClient.Client.RemoteEndPoint.ToString());

                // Keep-alive probes start after 1000 ms idle and repeat every 2 ms, so a dead peer
                // is noticed quickly.
                tcpClient.Client.SetKeepAlive(1000, 2);

                // Start the polling thread
                Thread pollingThread = new Thread(PollClient) { IsBackground = true };
                pollingThread.Start(tcpClient);
            }
            catch (Exception ex)
            {
                //if this instance of the tcp server is still meant to
                //be listening then start another thread to listen even
                //if this thread encountered exceptions.
                while (blisteningThreadPaused && bListenForClients)
                    Thread.Sleep(100);

                if (bListenForClients)
                    new Thread(ListenForClients) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Checks the client it was passed once a second. The thread ends on disconnect, when the
        /// client is closed by Close, or when listening stops.
        /// </summary>
        private void PollClient(object obj)
        {
            var client = (TcpClient)obj;

            while(bListenForClients)
            {
                try
                {
                    Socket socket = client.Client;
                    if (socket == null || !socket.IsConnected())
                    {
                        if (clientDisconnectedEvent != null && socket != null)
                            EventHelper.AsyncFire(clientDisconnectedEvent, socket.RemoteEndPoint.ToString());

                        break;
                    }
                }
                catch (ObjectDisposedException)
                {
                    break;
                }

                Thread.Sleep(1000);
            }
        }

        private void Start()
        {
            if (null == listeningThread)
            {
                //listening thread that reads the data sent by the client
                listeningThread = new Thread(ListeningFunc);
                listeningThread.IsBackground = true;
                listeningThread.Start(this);
                // The short wait lets ListeningFunc set bListenForClients before the pause flag is
                // cleared.
                Thread.Sleep(100);
                blisteningThreadPaused = false;
            }
        }

        /// <summary>
        /// Polls every 50 ms. Each non-empty chunk read is one message, so a command split across
        /// TCP segments can arrive as two events.
        /// </summary>
        private void ListeningFunc(object parent)
        {
            TcpServer server = (TcpServer)parent;
            bListenForClients = true;
            String str = "";

            while (bListenForClients)
            {
                try
                {
                    if (!blisteningThreadPaused)
                    {
                        str = Read();

                        if (!string.IsNullOrEmpty(str) && str.Length > 0)
                        {
                            // if event then fire it
                            if (dataReceivedEvent != null)
                                EventHelper.AsyncFire(dataReceivedEvent,
                                    server,
                                    str,
                                    tcpClient.Client.RemoteEndPoint.ToString());

                            // When ReplyString is set, it is echoed back with CRLF after every
                            // received message.
                            if (!string.IsNullOrEmpty(ReplyString))
                                Write(ReplyString + "\r\n");
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Exceptions are only traced so the loop keeps running, for example when
                    // tcpClient is null before anyone connects.
                    Trace.Write(ex.Message);
                }

                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Read from network stream
        /// </summary>
        /// <returns>string instance containing the data from the stream</returns>
        private String Read()
        {
            String str = "";
            while (networkStream != null && networkStream.DataAvailable)
            {
                //read from the stream into the in buffer and decode the
                //bytes with the text encoding
                byte[] inStreamArray = new Byte[1024];
                int bytes = networkStream.Read(inStreamArray, 0, inStreamArray.Length);
                // A multi-byte character split across two 1024-byte chunks decodes wrongly,
                // because each chunk is decoded on its own.
                str += TextEncoding.GetString(inStreamArray, 0, bytes);
                Trace.WriteLine(str);

                //set inStreamArray to null for garbage collector
                inStreamArray = null;

                //wait for 10 ms and then check for more data
                Thread.Sleep(10);
            }

            return str;
        }
    };
}
