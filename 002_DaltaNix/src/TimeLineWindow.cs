using System;
using System.Windows.Forms;
using DaltaNix.Helpers.UIControls;

namespace DaltaNix
{
    public partial class TimeLineWindow : Form
    {
        private TableLayoutPanel tableLayoutPanel;
        private LorraRex lorraRex;

        public TimeLineWindow(TableLayoutPanel tableLayoutPanelTimeLine, LorraRex lorraRex1)
        {
            InitializeComponent();
            tableLayoutPanel = tableLayoutPanelTimeLine;
            lorraRex = lorraRex1;
        }

        private void TimeLineWindow_Shown(object sender, EventArgs e)
        {
            // A control can have only one parent, so the timeline is taken out of the main layout
            // before this window hosts it.
            this.tableLayoutPanel.Controls.Remove(lorraRex);
            this.Controls.Add(lorraRex);
            lorraRex.Zoomed = true;
        }

        private void TimeLineWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Controls.Remove(lorraRex);
            // Puts the timeline back at column 1, row 0 of the layout it was taken from.
            tableLayoutPanel.Controls.Add(lorraRex, 1, 0);
            lorraRex.Zoomed = false;
        }
    }
}
