/*
 * Shows a docked list of job files: the main form's recent jobs in a "Recent" group, then every
 * .wjb file in the jobs folder in a "Jobs" group. Activating an item opens the full path stored in
 * its Tag through the main form, and the list is rebuilt each time the window becomes visible.
 */
using System.IO;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;

namespace DaltaNix
{
    /// <summary>
    /// Docked list of the recently used jobs followed by the other jobs in the jobs folder; double-clicking
    /// a job opens it.
    /// </summary>
    public class JobExplorer : ToolWindow
    {
        private readonly MainForm mainForm;
        private readonly ListView listViewJobs;
        private readonly ListViewGroup groupRecent = new ListViewGroup("Recent");
        private readonly ListViewGroup groupJobs = new ListViewGroup("Jobs");

        public JobExplorer(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "Jobs";
            listViewJobs = new ListView { Dock = DockStyle.Fill, View = View.List, MultiSelect = false };
            listViewJobs.Groups.AddRange(new[] { groupRecent, groupJobs });
            // With MultiSelect off, the activated item is the only selected one, so index 0 is the
            // one the user picked.
            listViewJobs.ItemActivate += (s, e) => mainForm.OpenFile((string)listViewJobs.SelectedItems[0].Tag);
            Controls.Add(listViewJobs);
            // The list is refilled only when the window is shown, not when it is hidden.
            VisibleChanged += (s, e) => { if (Visible) UpdateRecent(); };
        }

        /// <summary>Rebuilds the list from the recent-files list and the jobs folder.</summary>
        public void UpdateRecent()
        {
            // Painting is suspended while the list is cleared and refilled, and resumes at
            // EndUpdate.
            listViewJobs.BeginUpdate();
            listViewJobs.Items.Clear();
            foreach (string file in mainForm.GetRecentJobs())
                listViewJobs.Items.Add(new ListViewItem(Path.GetFileNameWithoutExtension(file), groupRecent) { Tag = file, ToolTipText = file });
            // A missing jobs folder leaves only the recent entries. A recent job that is also in
            // the folder is listed in both groups.
            if (Directory.Exists(mainForm.JobsFolder))
                foreach (string file in Directory.GetFiles(mainForm.JobsFolder, "*.wjb"))
                    listViewJobs.Items.Add(new ListViewItem(Path.GetFileNameWithoutExtension(file), groupJobs) { Tag = file, ToolTipText = file });
            listViewJobs.EndUpdate();
        }
    }
}
