using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Welding
{
    /// <summary>
    /// The operator prompt of a UserAction: shows Prompt and an OK button. With a timeout above
    /// zero (seconds) the seconds left are shown in the title, and the form closes when they run out.
    /// </summary>
    public class UserActionForm : Form
    {
        private readonly Label labelPrompt;
        private readonly Timer countdown;
        private readonly string title;
        private DateTime end;

        public UserActionForm(float timeOut)
        {
            title = Properties.Resources.UserAction;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 140);

            labelPrompt = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 11f) };
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 36 };
            Controls.Add(labelPrompt);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;

            countdown = new Timer { Interval = 250 };
            if (timeOut > 0)
            {
                end = DateTime.Now.AddSeconds(timeOut);
                countdown.Tick += (s, e) =>
                {
                    Text = $"{title} ({Math.Max(0, Math.Ceiling((end - DateTime.Now).TotalSeconds))} s)";
                    // The step's timer may run out before this prompt has a handle to close.
                    if (DateTime.Now >= end)
                        DialogResult = DialogResult.Cancel;
                };
                countdown.Start();
            }
        }

        public string Prompt
        {
            get { return labelPrompt.Text; }
            set { labelPrompt.Text = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                countdown.Dispose();
                // The step's abort disposes the shown prompt; this ends its ShowDialog (Mono keeps
                // the modal loop running for a disposed form).
                if (Modal)
                    DialogResult = DialogResult.Cancel;
            }
            base.Dispose(disposing);
        }
    }
}
