/*
 * Shows a small, fixed-size tool window over the main form while LDD teach recording runs, and
 * passes its two button clicks back to that form. Stop calls EnableLDDRecording(false) and Abort
 * calls AbortLDDRecording. The only state it keeps is the MainForm reference, which MoveToCenter
 * also uses for placement.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix
{
    /// <summary>
    /// Shown over the main window while LDD teach recording runs, with Stop (finish and keep the
    /// recording) and Abort.
    /// </summary>
    public class LDDTeachingPopUp : Form
    {
        private readonly MainForm mainForm;

        public LDDTeachingPopUp(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = Properties.Resources.LDDTeachString;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            // With manual placement, Location decides where the window opens, so MoveToCenter
            // should run before it is shown.
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(300, 90);

            Label labelMessage = new Label { Text = Properties.Resources.LDDRecordingStarted, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Button buttonStop = new Button { Text = "Stop", Dock = DockStyle.Left, Width = 150 };
            buttonStop.Click += (s, e) => mainForm.EnableLDDRecording(false);
            Button buttonAbort = new Button { Text = "Abort", Dock = DockStyle.Fill };
            buttonAbort.Click += (s, e) => mainForm.AbortLDDRecording();
            Panel panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            // WinForms docks the last-added control first, so Stop (Left) and the panel (Bottom)
            // take their space before the Fill controls take the rest.
            panelButtons.Controls.Add(buttonAbort);
            panelButtons.Controls.Add(buttonStop);
            Controls.Add(labelMessage);
            Controls.Add(panelButtons);
        }

        /// <summary>Places the pop-up in the middle of the main window.</summary>
        public void MoveToCenter()
        {
            // Integer halves of the size difference. Example: Left 100, main Width 1000 and pop-up
            // Width 310 give X = 100 + 345 = 445.
            Location = new Point(mainForm.Left + (mainForm.Width - Width) / 2, mainForm.Top + (mainForm.Height - Height) / 2);
        }
    }
}
