using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix
{
    /// <summary>
    /// Shown while a remote client (TCP command API or fieldbus) drives the program: it lists the jobs the
    /// client opened and keeps the main window locked until the client unlocks or the operator presses
    /// Unlock. There is one window, reached through GetInstance; closing it only hides it.
    /// </summary>
    public class RemoteModeLockWindow : Form
    {
        private static RemoteModeLockWindow instance;

        private MainForm mainForm;
        private readonly Label labelSource;
        private readonly ListBox listBoxJobs;

        public static RemoteModeLockWindow GetInstance()
        {
            if (instance == null || instance.IsDisposed)
                instance = new RemoteModeLockWindow();
            return instance;
        }

        private RemoteModeLockWindow()
        {
            Text = Properties.Resources.RemoteModeAlert;
            Size = new Size(360, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            labelSource = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
            listBoxJobs = new ListBox { Dock = DockStyle.Fill };
            Button buttonUnlock = new Button { Text = "Unlock", Dock = DockStyle.Bottom };
            buttonUnlock.Click += (s, e) => CloseWindow(false);
            Controls.Add(listBoxJobs);
            Controls.Add(labelSource);
            Controls.Add(buttonUnlock);
        }

        public void Init(MainForm mainForm)
        {
            this.mainForm = mainForm;
            // Handle made now on the UI thread, so later calls from other threads can be marshalled to it.
            CreateHandle();
        }

        public void SetRemoteEndPoint(string remoteEndPoint)
        {
            RunOnUiThread(() => labelSource.Text = Properties.Resources.RemoteApi + " " + remoteEndPoint);
        }

        /// <summary>Shows the window, adding the job unless it is empty or listed already.</summary>
        public void Add(string jobName, bool openFromRemoteApi)
        {
            RunOnUiThread(() =>
            {
                if (string.IsNullOrEmpty(labelSource.Text) || !openFromRemoteApi)
                    labelSource.Text = openFromRemoteApi ? Properties.Resources.RemoteApi : "Fieldbus";
                if (!string.IsNullOrEmpty(jobName) && !listBoxJobs.Items.Contains(jobName))
                    listBoxJobs.Items.Add(jobName);
                if (!Visible)
                {
                    if (mainForm != null)
                        mainForm.Enabled = false;
                    Show();
                }
                BringToFront();
            });
        }

        public void Remove(string jobName)
        {
            RunOnUiThread(() => listBoxJobs.Items.Remove(jobName));
        }

        /// <summary>Hides the window, forgets its jobs and unlocks the main window.</summary>
        public void CloseWindow(bool closeFromRemoteApi)
        {
            RunOnUiThread(() =>
            {
                listBoxJobs.Items.Clear();
                labelSource.Text = string.Empty;
                Hide();
                if (mainForm != null)
                    mainForm.Enabled = true;
            });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Close from callers only hides the one window; it is disposed with the application.
            if (e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown)
            {
                e.Cancel = true;
                CloseWindow(false);
            }
            base.OnFormClosing(e);
        }

        private void RunOnUiThread(MethodInvoker action)
        {
            if (IsHandleCreated && InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
