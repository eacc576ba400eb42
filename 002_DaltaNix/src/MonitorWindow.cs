/*
 * Docked tool window with one centred label that starts as "Off" and then shows the monitor state
 * with the local time of the last change. The constructor subscribes to the static controller
 * event and Dispose removes the handler.
 */
using System;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;

namespace DaltaNix
{
    /// <summary>
    /// Docked window showing whether the laser signal monitor is collecting, and since when.
    /// </summary>
    public class MonitorWindow : ToolWindow
    {
        private readonly Label labelState;

        public MonitorWindow(MainForm mainForm)
        {
            Text = Properties.Resources.Monitor;
            labelState = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "Off" };
            Controls.Add(labelState);
            // The event is static, so without the removal in Dispose the controller would keep
            // this window reachable and keep calling it.
            SignalMonitorController.MonitorMonitorEvent += SignalMonitorController_MonitorMonitorEvent;
        }

        private void SignalMonitorController_MonitorMonitorEvent(bool on)
        {
            // The time is taken when the event arrives; for example, true at 14:05:09 gives "On
            // (14:05:09)".
            string text = (on ? "On" : "Off") + " (" + DateTime.Now.ToString("HH:mm:ss") + ")";
            // The event may be raised off the UI thread, and BeginInvoke queues the label update
            // on the window's thread without blocking the raiser.
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => labelState.Text = text));
            else
                labelState.Text = text;
        }

        protected override void Dispose(bool disposing)
        {
            SignalMonitorController.MonitorMonitorEvent -= SignalMonitorController_MonitorMonitorEvent;
            base.Dispose(disposing);
        }
    }
}
