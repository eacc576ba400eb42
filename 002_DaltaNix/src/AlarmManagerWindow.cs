/*
 * Shows every alarm of the shared alarm manager in a grid bound to a list of the alarm objects
 * themselves, so an edit in the grid changes the alarm at once. Each alarm's StopJob flag is
 * recorded when the window opens. Closing with OK on an editable grid saves, and any other close
 * writes the recorded flags back. The reset button acts immediately and is not undone by Cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Security;

namespace DaltaNix
{
    /// <summary>
    /// Lists the alarms with their state. Resetting needs Clear_Alarms; changing which alarms stop the job
    /// needs Manage_Alarms and is saved on OK.
    /// </summary>
    public class AlarmManagerWindow : Form
    {
        private readonly AlarmManager.AlarmManager alarmManager = AlarmManager.AlarmManager.GetInstance();
        private readonly DataGridView gridAlarms;
        /// <summary>
        /// StopJob per alarm as it was at opening; these are the values restored when changes are
        /// not kept.
        /// </summary>
        private readonly Dictionary<AlarmManager.Alarm, bool> stopJobAtOpen;

        public AlarmManagerWindow(MainForm mainForm)
        {
            Text = Properties.Resources.AlarmManager;
            Size = new System.Drawing.Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            stopJobAtOpen = alarmManager.Alarms.Values.ToDictionary(a => a, a => a.StopJob);

            gridAlarms = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                DataSource = alarmManager.Alarms.Values.ToList(),
                ReadOnly = !DaltaNixSecurity.IsFunctionAuthorized(Function.Manage_Alarms)
            };

            Button buttonReset = new Button { Text = Properties.Resources.AlarmManagerReset, Dock = DockStyle.Left, Width = 120, Enabled = DaltaNixSecurity.IsFunctionAuthorized(Function.Clear_Alarms) };
            // Refresh redraws the rows so the reset states show without reopening.
            buttonReset.Click += (s, e) => { alarmManager.ResetAllActiveAlarms(); gridAlarms.Refresh(); };
            Button buttonOk = new Button { Text = "OK", Dock = DockStyle.Right, DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = Properties.Resources.Cancel, Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            Panel panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panelButtons.Controls.AddRange(new Control[] { buttonCancel, buttonOk, buttonReset });

            Controls.Add(gridAlarms);
            Controls.Add(panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // A read-only grid cannot have changed anything, so restoring the flags in that case
            // changes nothing.
            if (DialogResult == DialogResult.OK && !gridAlarms.ReadOnly)
                alarmManager.Save();
            else
                foreach (var alarm in stopJobAtOpen)
                    alarm.Key.StopJob = alarm.Value;
        }
    }
}
