/*
 * Shows the release notes text file from the program's startup folder in a modal, read-only window
 * with monospace, unwrapped text, or shows an information message when the file is missing. The
 * window is created on each call and disposed once it closes.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DaltaNix.Properties;

namespace DaltaNix.ReleaseNotesInfo
{
    /// <summary>
    /// Shows the release notes file installed beside the program (Help menu), or says that there
    /// are none.
    /// </summary>
    public static class ReleaseNotesManager
    {
        public const string ReleaseNotesFileName = "ReleaseNotes.txt";

        public static void Show(IWin32Window owner)
        {
            string path = Path.Combine(Application.StartupPath, ReleaseNotesFileName);
            if (!File.Exists(path))
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, Resources.ReleaseNotesNotAvailable);
                return;
            }

            using (Form form = new Form { Text = Path.GetFileNameWithoutExtension(path), Size = new Size(700, 600), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                // The whole file is read at once; with WordWrap off, long lines stay aligned and
                // scroll horizontally.
                form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Text = File.ReadAllText(path) });
                form.ShowDialog(owner);
            }
        }
    }
}
