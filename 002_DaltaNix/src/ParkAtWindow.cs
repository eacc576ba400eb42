/*
 * Floating park-at window with X, Y and Z boxes and a Park button. Park reads the boxes as one
 * point, has the main form's scan pack park the beam there and, when a job is selected, adds a
 * marker mesh for that point to the job. Points parked elsewhere arrive through the main form's
 * ParkedAtEvent and are written into the boxes, clamped to their range. Closing unsubscribes, and
 * a close by the user also tells the main form that park-at has ended.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using devDept.Geometry;

namespace DaltaNix
{
    /// <summary>
    /// Small floating window of the park-at mode: shows where the beam is parked (picked in the job view or
    /// typed here) and parks it at the typed point on Park.
    /// </summary>
    public class ParkAtWindow : Form
    {
        private readonly MainForm mainForm;
        private readonly NumericUpDown[] coordinates = new NumericUpDown[3];

        public ParkAtWindow(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = Properties.Resources.ParkAtAction;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 60);

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            string[] axes = { "X", "Y", "Z" };
            for (int i = 0; i < 3; i++)
            {
                panel.Controls.Add(new Label { Text = axes[i], AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
                // Each box accepts -1000 to 1000 with three decimals; parked points outside that
                // range are clamped before they are shown.
                coordinates[i] = new NumericUpDown { Width = 60, DecimalPlaces = 3, Minimum = -1000, Maximum = 1000 };
                panel.Controls.Add(coordinates[i]);
            }
            Button buttonPark = new Button { Text = Properties.Resources.ParkAtAction, AutoSize = true };
            buttonPark.Click += buttonPark_Click;
            panel.Controls.Add(buttonPark);
            Controls.Add(panel);

            mainForm.ParkedAtEvent += MainForm_ParkedAtEvent;
        }

        public Point3D Location3D
        {
            // Built fresh from the boxes on each read, so it always matches what is currently
            // typed.
            get { return new Point3D((double)coordinates[0].Value, (double)coordinates[1].Value, (double)coordinates[2].Value); }
        }

        private void buttonPark_Click(object sender, EventArgs e)
        {
            Point3D location = Location3D;
            mainForm.scanPack.ParkAt(location, true);
            // Without a selected job the beam is still parked and only the marker is skipped.
            if (mainForm.SelectedJob != null)
                mainForm.SelectedJob.AddParkAtMesh(location);
        }

        private void MainForm_ParkedAtEvent(Point3D location)
        {
            double[] values = { location.X, location.Y, location.Z };
            for (int i = 0; i < 3; i++)
                coordinates[i].Value = Math.Max(coordinates[i].Minimum, Math.Min(coordinates[i].Maximum, (decimal)values[i]));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Removed first so that a closed window no longer receives parked points.
            mainForm.ParkedAtEvent -= MainForm_ParkedAtEvent;
            base.OnFormClosed(e);
            // The user's close turns park-at off; the main window turns it off before it closes this window itself.
            if (e.CloseReason == CloseReason.UserClosing && mainForm.bParkAt)
                mainForm.ParkAtWindowClosed();
        }
    }
}
