/*
 * Collects program messages in a read-only rich text box, one line per message, with a time stamp
 * in front and a colour chosen by ColorOf. Both LogEvent overloads end in the string overload,
 * which moves calls from other threads onto the UI thread before touching the box.
 * AddRichTextBoxLine receives MainForm's maximum and trim line counts. The context menu checks
 * Clear_Logs each time it opens, so a permission change takes effect on the next right-click.
 * SaveToFile hands the text to MainForm.SaveLogsToDisk and then logs the returned path in the same
 * box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Security;
using DigitalRune.Windows.Docking;
using ThreeDScanning;

namespace DaltaNix
{
    /// <summary>
    /// The docked log of the program: one coloured line per message, newest at the bottom, with Clear
    /// (needs Clear_Logs), Copy and Save in its context menu.
    /// </summary>
    public class LogsWindow : ToolWindow
    {
        private readonly RichTextBox richTextBoxLogs;

        public LogsWindow(MainForm mainForm)
        {
            Text = "Logs";
            richTextBoxLogs = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White, DetectUrls = false };
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripItem clearItem = menu.Items.Add("Clear", null, (s, e) => richTextBoxLogs.Clear());
            menu.Items.Add("Copy", null, (s, e) => richTextBoxLogs.Copy());
            menu.Items.Add("Save", null, (s, e) => SaveToFile());
            // This runs on every opening rather than once, so Clear follows the current
            // authorisation.
            menu.Opening += (s, e) => clearItem.Enabled = DaltaNixSecurity.IsFunctionAuthorized(Function.Clear_Logs);
            richTextBoxLogs.ContextMenuStrip = menu;
            Controls.Add(richTextBoxLogs);
        }

        public void LogEvent(LogEventArgs e)
        {
            LogEvent(e.GetLogText(), e.GetMessageType());
        }

        /// <summary>Adds a time-stamped line; may be called from any thread.</summary>
        public void LogEvent(string message, EventsMsgType messageType)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so a worker thread never waits
                // on the UI.
                BeginInvoke((MethodInvoker)(() => LogEvent(message, messageType)));
                return;
            }
            // The stamp is taken here on the UI thread, so a marshalled message gets the time it
            // was written, not the time it was raised. Example: 14:05:09.123.
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + message;
            richTextBoxLogs.AddRichTextBoxLine(ColorOf(messageType), line, MainForm.LOG_MAX_LINES, MainForm.LOG_TRIM_LINES);
        }

        /// <summary>Writes the log to a new file in the Logs folder and returns its path.</summary>
        public string SaveToFile()
        {
            string filePath = MainForm.SaveLogsToDisk("LogsWindow", richTextBoxLogs.Text);
            // The text was read before this line, so the saved file does not contain this notice.
            LogEvent(string.Format(Properties.Resources.LogsSavedToFile, filePath), EventsMsgType.Info);
            return filePath;
        }

        private static Color ColorOf(EventsMsgType messageType)
        {
            switch (messageType)
            {
                case EventsMsgType.Error:
                case EventsMsgType.ErrorNoPopup:
                case EventsMsgType.Fatal:
                    return Color.Red;
                case EventsMsgType.Warning:
                    return Color.DarkOrange;
                case EventsMsgType.Title:
                case EventsMsgType.JobExecution:
                    return Color.Blue;
                case EventsMsgType.Detail:
                    return Color.Gray;
                // Info and any other type not listed above are shown in black.
                default:
                    return Color.Black;
            }
        }
    }
}
