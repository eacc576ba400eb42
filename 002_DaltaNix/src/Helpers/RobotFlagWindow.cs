/*
 * Lets the user edit the list of integer robot flags held by RobotSettings. On load, the flags are
 * copied into a working list that is bound to the list box. Add and remove change only that copy;
 * OK replaces RobotSettings.RobotFlags with a new list holding it, and Cancel closes without
 * writing. RobotSettings must be set before the form loads.
 */
using DaltaNix.Devices.Robot;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Localization;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Helpers.UIControls.OperationallyEnableable;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace DaltaNix.Helpers
{
    public partial class RobotFlagWindow : Form
    {
        List<int> robotFlags = new List<int>();
        List<int> OldRobotFlags = new List<int>();

        public IRobotSettingsClass RobotSettings { get; set; }

        /// <summary>
        /// Without authorization, every editing control and OK are disabled, so Cancel is the only
        /// way out.
        /// </summary>
        public RobotFlagWindow(bool isAuthorized)
        {
            InitializeComponent();
            ResourceLib.RegisterLocalizableForm(this);

            if (!isAuthorized)
            {
                textBox1.Enabled = false;
                label1.Enabled = false;
                addFlag.Enabled = false;
                removeFlag.Enabled = false;
                okFlags.Enabled = false;
                listBox1.IsOperationallyEnabled = false;
            }
        }

        private void RobotFlagsWindow_Load(object sender, EventArgs e)
        {
            RobotSettings.RobotFlags.ForEach(flag =>
            {
                robotFlags.Add(flag);
            });

            listBox1.DataSource = robotFlags;
        }

        private void removeFlag_Click(object sender, EventArgs e)
        {
            int selectedIndex = listBox1.SelectedIndex;

            if (selectedIndex >= 0)
            {
                robotFlags.RemoveAt(selectedIndex);
                // The data source is cleared and then set again so the list box rereads the
                // changed list; a List<int> raises no change notifications of its own.
                listBox1.DataSource = null;
                listBox1.DataSource = robotFlags;
            }
        }

        private void addFlag_Click(object sender, EventArgs e)
        {
            int newFlag;

            // Text that is not an integer after trimming is dropped without a message, yet the box
            // is cleared either way; for example, " 12 " adds 12 and "abc" adds nothing.
            if (int.TryParse(textBox1.Text.Trim(), out newFlag))
            {
                robotFlags.Add(newFlag);
            }

            textBox1.Text = string.Empty;
            listBox1.DataSource = null;
            listBox1.DataSource = robotFlags;
        }

        private void okFlags_Click(object sender, EventArgs e)
        {
            RobotSettings.RobotFlags = new List<int>();
            RobotSettings.RobotFlags.AddRange(robotFlags);
            this.Close();
        }

        private void cancelFlags_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
