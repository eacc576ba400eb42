/*
 * Shows TCP, serial and fieldbus traffic as coloured lines in three read-only text panes, one per
 * tab, with a shared context menu to clear, copy and save them. On Load the window subscribes to
 * two TcpServer instances, the serial-port loader and four fieldbus singletons; each handler picks
 * a pane and a colour and calls AppendText. AppendText splits the text into lines and adds only
 * the non-empty ones, and only while the pane is enabled and port logging is not turned off. It
 * always sends the whole text to Logger. Fieldbus messages reach AppendText through a short-lived
 * worker thread that marshals the call onto the UI thread, while TCP and serial handlers call
 * AppendText directly.
 */
using DigitalRune.Windows.Docking;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Properties;
using DaltaNix.Welding.Actions;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class TCPLogsWindow : ToolWindow
    {
        /// <summary>
        /// Index of the third tab added in InitializeComponent (tabPage3 holding
        /// richTextBoxFieldbusLogs); copyToolStripMenuItem_Click's case 2 relies on the same order.
        /// </summary>
        private const int FIELDBUS_TAB_INDEX = 2;
        #region Class methods 

        /// <summary>
        /// m_mainForm is assigned first because ConfigFieldbusTab and AppendText read its
        /// DaltaNixConfig, and InitializeComponent must run before ConfigFieldbusTab because it
        /// creates the tab control and panes.
        /// </summary>
        public TCPLogsWindow(MainForm mainForm)
        {
            m_mainForm = mainForm;
            InitializeComponent();
            ConfigFieldbusTab();          

            HelperMethods.DoubleBuffered(richTextBoxTCPLogs, true);
            HelperMethods.DoubleBuffered(richTextBoxSerialLogs, true);
            HelperMethods.DoubleBuffered(richTextBoxFieldbusLogs, true);

            richTextBoxTCPLogs.KeyDown += richTextBox_KeyDown;
            richTextBoxSerialLogs.KeyDown += richTextBox_KeyDown;
            richTextBoxFieldbusLogs.KeyDown += richTextBox_KeyDown;
        }

        /// <summary>
        /// Support CTRL+C combinations
        /// </summary>
        private void richTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The pane that raised the event is the one copied; the 'as' cast makes a sender that
            // is not a RichTextBox a no-op.
            if (e.Control && e.KeyCode == Keys.C)
                (sender as RichTextBox)?.Copy();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One menu serves all three panes, so Clear empties every pane, not just the visible
            // tab.
            richTextBoxTCPLogs.Clear();
            richTextBoxSerialLogs.Clear();
            richTextBoxFieldbusLogs.Clear();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Maps the selected tab to its pane using the order the tabs were added; any other
            // index, such as -1 when no tab is selected, leaves richTextBox null and nothing is
            // copied.
            int tabIndex = tabControlFieldbusLogs.SelectedIndex;
            RichTextBox richTextBox = null;
            switch (tabIndex)
            {
                case 0:
                    richTextBox = richTextBoxTCPLogs;
                    break;
                case 1:
                    richTextBox = richTextBoxSerialLogs;
                    break;
                case 2:
                    richTextBox = richTextBoxFieldbusLogs;
                    break;
                default: break;
            }
            if (richTextBox != null)
            {
                // With no selection the whole pane is selected, copied, then deselected, so the
                // copy covers all text without leaving everything highlighted; an existing
                // selection is copied as it is.
                bool backToSelection = false;
                if (string.IsNullOrEmpty(richTextBox.SelectedText))
                {
                    backToSelection = true;
                    richTextBox.SelectAll();
                }
                //copy selection to clipboard
                richTextBox.Copy();
                //remove new selection
                if (backToSelection)
                {
                    richTextBox.DeselectAll();
                }

            }
        }

        private void TCPLogsWindow_Load(object sender, EventArgs e)
        {
            TcpServer serverInstance = TcpServer.GetInstance();
            // The same handlers go on both TcpServer instances, so traffic from both appears
            // interleaved in the one TCP pane.
            serverInstance.TcpServerDataReceivedEvent += TcpServer_TcpServerDataReceivedEvent;
            serverInstance.TcpServerDataSentEvent += TcpServer_TcpServerDataSentEvent;
            serverInstance.ClientConnectedEvent += TcpServer_ClientConnectedEvent;
            serverInstance.ClientDisconnectedEvent += TcpServer_ClientDisconnectedEvent;

            TcpServer serverInstanceActions = TcpServer.GetInstanceActions();
            serverInstanceActions.TcpServerDataReceivedEvent += TcpServer_TcpServerDataReceivedEvent;
            serverInstanceActions.TcpServerDataSentEvent += TcpServer_TcpServerDataSentEvent;
            serverInstanceActions.ClientConnectedEvent += TcpServer_ClientConnectedEvent;
            serverInstanceActions.ClientDisconnectedEvent += TcpServer_ClientDisconnectedEvent;

            // These are static events on LoadRegisterFromSerialPort, so no instance is needed.
            LoadRegisterFromSerialPort.SerialPortDataRecievedEvent += LoadRegisterFromSerialPort_SerialPortDataRecievedEvent;
            LoadRegisterFromSerialPort.SerialPortDataSentEvent += LoadRegisterFromSerialPort_SerialPortDataSentEvent;

            //subscribe to fieldbus events
            ExternalControl.Fieldbus.FieldbusControl.FieldbusProcessController.Instance.CommandReceived += Fieldbus_CommandReceived;
            // All four fieldbus sources share the same two handlers: errors are shown in maroon
            // and commands in green.
            ExternalControl.Fieldbus.FieldbusControl.FieldbusProcessController.Instance.ErrorOccurred += Fieldbus_ErrorOccurred;
            ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.CommandReceived += Fieldbus_CommandReceived;
            ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.ErrorOccurred += Fieldbus_ErrorOccurred;
            ExternalControl.Fieldbus.FieldbusStatus.FieldbusControlFeedback.Instance.CommandReceived += Fieldbus_CommandReceived;
            ExternalControl.Fieldbus.FieldbusStatus.FieldbusControlFeedback.Instance.ErrorOccurred += Fieldbus_ErrorOccurred;
            ExternalControl.Fieldbus.FieldbusControl.FieldbusDaltaNixCommand.Instance.CommandReceived += Fieldbus_CommandReceived;
            ExternalControl.Fieldbus.FieldbusControl.FieldbusDaltaNixCommand.Instance.ErrorOccurred += Fieldbus_ErrorOccurred;
        }

        private void Fieldbus_ErrorOccurred(object sender, string error)
        {
            FieldbusLogAddText(error, Color.Maroon);
        }

        private void Fieldbus_CommandReceived(object sender, string command)
        {
            FieldbusLogAddText(command, Color.Green);
        }

        private void FieldbusLogAddText(string text, Color color)
        {
            // Each call starts a new thread, so the event raiser returns at once. The worker posts
            // the append to the UI thread with BeginInvoke and polls IsCompleted every 100 ms,
            // staying alive until the append finishes. When InvokeRequired is false it appends
            // directly on the worker thread.
            new System.Threading.Thread(() =>
            {

                if (richTextBoxFieldbusLogs.InvokeRequired)
                {
                    var result = richTextBoxFieldbusLogs.BeginInvoke((MethodInvoker)(() =>
                    {
                        AppendText(richTextBoxFieldbusLogs, text, color);
                    }));
                    while (!result.IsCompleted)
                    {
                        Thread.Sleep(100);
                    }
                }
                else
                {
                    AppendText(richTextBoxFieldbusLogs, text, color);
                }
            }).Start();
        }

        private void LoadRegisterFromSerialPort_SerialPortDataRecievedEvent(string u)
        {
            // Unlike the fieldbus path, serial and TCP text is appended on whatever thread raises
            // the event. Received data is shown in green and sent data in DarkSlateBlue.
            AppendText(richTextBoxSerialLogs, u, Color.Green);
        }

        private void LoadRegisterFromSerialPort_SerialPortDataSentEvent(string u)
        {
            AppendText(richTextBoxSerialLogs, u, Color.DarkSlateBlue);
        }

        void TcpServer_ClientDisconnectedEvent(string u)
        {
            // The trailing NewLine adds no blank line because AppendText drops empty pieces after
            // splitting.
            AppendText(richTextBoxTCPLogs, Resources.TcpClientDisconnected + " - " + u + Environment.NewLine, Color.Maroon);
        }

        void TcpServer_ClientConnectedEvent(string u)
        {
            AppendText(richTextBoxTCPLogs, Resources.TcpClientConnected + " - " + u + Environment.NewLine, Color.Green);
        }

        void TcpServer_TcpServerDataReceivedEvent(object t, string u, string s)
        {
            AppendText(richTextBoxTCPLogs, u, Color.Green);
        }

        void TcpServer_TcpServerDataSentEvent(object t, string u)
        {
            AppendText(richTextBoxTCPLogs, u, Color.DarkSlateBlue);
        }

        private void TCPLogsWindow_TextChanged(object sender, EventArgs e)
        {
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes all three panes, each under its own name, whichever tab is selected.
            SaveTcpLogsToFile();
            SaveSerialLogsToFile();
            SaveFieldbusLogsToFile();
        }

        private void AppendText(RichTextBox lv, string content, Color color)
        {
            // Splitting on the characters '\r' and '\n' separately turns "a\r\nb" into "a", "" and
            // "b"; the empty middle piece is skipped by the check below, so only two lines are
            // shown.
            var lines = content.Split("\r\n".ToArray());
            // Read once per call, so a change to the setting takes effect from the next message.
            var disablePortLogs = m_mainForm.DaltaNixConfig.Settings.DisablePortLogs;
            lines.ToList().ForEach(line =>
            {
                // A pane inside a disabled tab reports Enabled as false, so while fieldbus mode is
                // off new fieldbus lines are dropped. AddRichTextBoxLine receives MainForm's line
                // limits.
                if (!string.IsNullOrEmpty(line) && lv.Enabled && !disablePortLogs)
                    lv.AddRichTextBoxLine(color, line, MainForm.LOG_MAX_LINES, MainForm.LOG_TRIM_LINES);
            });

            // Tracing uses the full unsplit content and ignores both the Enabled check and
            // DisablePortLogs, so the trace log keeps messages the pane skipped.
            Logger.TraceInformation(this, EventsMsgType.Info.ToString(), content);
        }

        /// <summary>
        /// Save Tcp Window Logs to file.
        /// </summary>
        public string SaveTcpLogsToFile()
        {
            // Saves the pane's current text, so a pane that was just cleared is written empty; the
            // returned path comes from SaveLogsToDisk and is also reported to the main logs
            // window.
            var text = richTextBoxTCPLogs.Text;
            var filePath = MainForm.SaveLogsToDisk("TCPLogsWindow", text);
            m_mainForm.logsWindow.LogEvent("TCP " + string.Format(Resources.LogsSavedToFile, filePath), EventsMsgType.Info);
            return filePath;
        }

        /// <summary>
        /// Save Serial Window Logs to file.
        /// </summary>
        public string SaveSerialLogsToFile()
        {
            var text = richTextBoxSerialLogs.Text;
            var filePath = MainForm.SaveLogsToDisk("SerialLogsWindow", text);
            m_mainForm.logsWindow.LogEvent("Serial " + string.Format(Resources.LogsSavedToFile, filePath), EventsMsgType.Info);
            return filePath;
        }

        /// <summary>
        /// Save Fieldbus protocol Logs to file.
        /// </summary>
        public string SaveFieldbusLogsToFile()
        {
            var text = richTextBoxFieldbusLogs.Text;
            var filePath = MainForm.SaveLogsToDisk("FieldbusLogsWindow", text);
            m_mainForm.logsWindow.LogEvent("Fieldbus " + string.Format(Resources.LogsSavedToFile, filePath), EventsMsgType.Info);
            return filePath;
        }

        /// <summary>
        /// Selects the fieldbus tab if fieldbus mode is enabled, otherwise adds a notice to it and disables it
        /// </summary>
        private void ConfigFieldbusTab()
        {
            // When fieldbus mode is on, the fieldbus tab is selected at startup and the method
            // returns early.
            if (m_mainForm.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode)
            {
                tabControlFieldbusLogs.SelectedIndex = FIELDBUS_TAB_INDEX; return;
            }
            // The notice must be appended before the tab is disabled; afterwards the pane reports
            // Enabled as false and AppendText would skip it. DisablePortLogs still suppresses the
            // notice.
            AppendText(richTextBoxFieldbusLogs, Resources.FieldbusDisabled, Color.DimGray);
            tabControlFieldbusLogs.TabPages[FIELDBUS_TAB_INDEX].Enabled = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Owning form, set in the constructor; it supplies the configuration read here and the
        /// logs window used to report saved file paths.
        /// </summary>
        private MainForm m_mainForm;
        #endregion

    }


}
