/*
 * Polls the scanner for the X, Y, Z stage position on a Windows Forms timer that runs only while
 * the window is visible; each tick replaces the three rows.
 */
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix.SystemStatus
{
    /// <summary>The stage position, read twice a second from the connected scanner while shown.</summary>
    public class SystemStatusStagePositions : SystemStatusListWindow
    {
        private readonly Timer refreshTimer = new Timer { Interval = 500 };

        public SystemStatusStagePositions() : base("Stage Positions")
        {
            refreshTimer.Tick += (s, e) => ReadPosition();
            VisibleChanged += (s, e) => refreshTimer.Enabled = Visible;
        }

        private void ReadPosition()
        {
            MainForm mainForm = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            // With no MainForm open or no scan controller connected the tick returns early, so the
            // rows keep the last position read.
            if (mainForm == null || !mainForm.ScanControllerConnected)
                return;
            // The ref arguments must be definitely assigned before the call, so the coordinates
            // start at zero.
            float x = 0, y = 0, z = 0;
            mainForm.scanPack.GetStagePosition(ref x, ref y, ref z);
            SetRows(new[] { Row("X", x), Row("Y", y), Row("Z", z) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                refreshTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
