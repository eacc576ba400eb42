using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix
{
    /// <summary>
    /// The splash screen shown while the main window is built: a small window on the main thread, drawn
    /// again at each status (a second UI thread keeps background workers' completions from the main
    /// window under Mono). Status and Close do nothing when it is not shown.
    /// </summary>
    public static class Splasher
    {
        private static Form splashForm;
        private static Label statusLabel;

        /// <summary>The splash window, for placing dialogs below it; null when not shown.</summary>
        public static Form FormHandle
        {
            get { return splashForm; }
        }

        public static void Show()
        {
            if (splashForm != null)
                return;

            Form form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                Size = new Size(420, 120),
                BackColor = Color.White,
                ShowInTaskbar = false,
                TopMost = true
            };
            Label title = new Label { Text = Application.ProductName, Dock = DockStyle.Top, Height = 70, Font = new Font(FontFamily.GenericSansSerif, 20f), TextAlign = ContentAlignment.MiddleCenter };
            statusLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            form.Controls.Add(statusLabel);
            form.Controls.Add(title);
            splashForm = form;
            form.Show();
            form.Refresh();
        }

        /// <summary>The step of the start-up shown under the product name.</summary>
        public static string Status
        {
            set
            {
                Form form = splashForm;
                if (form != null)
                {
                    statusLabel.Text = value;
                    statusLabel.Refresh();
                }
            }
        }

        public static void Close()
        {
            Form form = splashForm;
            splashForm = null;
            if (form != null)
                form.Close();
        }
    }
}
