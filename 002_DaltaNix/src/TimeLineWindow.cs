/*
 * Shows a shared TimeLineStrip in a separate tool window. When the window is shown, the strip is
 * taken out of the caller's panel and zoomed, and when the window closes it is put back and
 * unzoomed.
 */
using System;
using System.Windows.Forms;
using DaltaNix.Helpers.UIControls;

namespace DaltaNix
{
    public partial class TimeLineWindow : Form
    {
        private TableLayoutPanel tableLayoutPanel;
        private TimeLineStrip timeLineStrip;

        /// <summary>
        /// The panel and strip are only stored here; nothing moves until the window is shown.
        /// </summary>
        public TimeLineWindow(TableLayoutPanel tableLayoutPanelTimeLine, TimeLineStrip timeLine)
        {
            InitializeComponent();
            tableLayoutPanel = tableLayoutPanelTimeLine;
            timeLineStrip = timeLine;
        }

        private void TimeLineWindow_Shown(object sender, EventArgs e)
        {
            this.tableLayoutPanel.Controls.Remove(timeLineStrip);
            this.Controls.Add(timeLineStrip);
            timeLineStrip.Zoomed = true;
        }

        private void TimeLineWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Controls.Remove(timeLineStrip);
            // The strip goes back into column 1, row 0 of the panel.
            tableLayoutPanel.Controls.Add(timeLineStrip, 1, 0);
            timeLineStrip.Zoomed = false;
        }
    }
}
