/*
 * Top-most, semi-transparent dialog that shows a message and a progress bar until it is cancelled
 * or closed.
 */
using System;
using System.Windows.Forms;
using DaltaNix.Helpers.Localization;

namespace DaltaNix
{
    public partial class WaitToCompleteDialog : Form
    {
        public WaitToCompleteDialog()
        {
            // The form is registered for localization before its controls are created.
            ResourceLib.RegisterLocalizableForm(this);
            InitializeComponent();
            this.Text = Application.ProductName;
        }
        public String Message
        {
            set
            {
                this.labelMessage.Text = value;
            }
        }

        private void JobWindow_ScanCameraViewUpdateEvent(int t, int u)
        {
            // Maximum is set before Value, so a value above the old maximum is accepted.
            progressBar1.Maximum = u;
            progressBar1.Value = t;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
