/*
 * Modal dialog with one whole-number box for a group id and OK/Cancel buttons that set the dialog
 * result. The caller presets GroupID, shows the dialog and reads GroupID back after OK. The form
 * is registered with the localization helper only after its controls are built.
 */
using System.Windows.Forms;
using DaltaNix.Helpers.Localization;

namespace DaltaNix
{
    /// <summary>
    /// Asks for the id of a new group. Any number can be typed; the caller checks the range.
    /// </summary>
    public class PromptForUserID : Form
    {
        /// <summary>
        /// The box spans the whole int range with no decimals, so the cast in the getter cannot
        /// overflow and the setter accepts every int.
        /// </summary>
        private readonly NumericUpDown numericGroupId = new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue, Width = 100 };

        public int GroupID
        {
            get { return (int)numericGroupId.Value; }
            set { numericGroupId.Value = value; }
        }

        public PromptForUserID()
        {
            Text = Properties.Resources.GroupId;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The buttons set the dialog result, so pressing either one closes a modally shown
            // dialog with that result.
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(6) };
            panel.Controls.Add(new Label { Text = Properties.Resources.GroupId, AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(numericGroupId);
            panel.Controls.Add(buttonOk);
            panel.Controls.Add(buttonCancel);
            Controls.Add(panel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ResourceLib.RegisterLocalizableForm(this);
        }
    }
}
