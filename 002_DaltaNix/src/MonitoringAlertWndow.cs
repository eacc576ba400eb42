using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix
{
    /// <summary>
    /// The one monitoring alert window: each alert (dirty window sensor, monitoring) is listed
    /// with its time and the window is brought to the front until the operator or the welding
    /// window closes it.
    /// </summary>
    public class MonitoringAlertWndow : Form
    {
        private static MonitoringAlertWndow instance;
        private readonly ListBox listBoxAlerts;

        public static MonitoringAlertWndow GetInstance()
        {
            if (instance == null || instance.IsDisposed)
                instance = new MonitoringAlertWndow();
            return instance;
        }

        private MonitoringAlertWndow()
        {
            Text = "Monitoring Alert";
            Size = new Size(450, 250);
            TopMost = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            listBoxAlerts = new ListBox { Dock = DockStyle.Fill, ForeColor = Color.DarkRed, HorizontalScrollbar = true };
            Controls.Add(listBoxAlerts);
        }

        public void AddAlert(string message)
        {
            listBoxAlerts.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + message);
            if (!Visible)
                Show();
            BringToFront();
        }

        public void CloseDialog()
        {
            listBoxAlerts.Items.Clear();
            Close();
        }
    }
}
