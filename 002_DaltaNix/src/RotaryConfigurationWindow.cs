/*
 * Modal dialog with two boxes for the rotary radius and width and OK/Cancel buttons that set the
 * dialog result. The caller presets RotaryRadius and RotaryWidth, shows the dialog and reads both
 * back after OK. Values pass between float and decimal on each access.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix
{
    /// <summary>
    /// Asks for the radius and width of the rotary axis; the caller writes them to the scanner on OK.
    /// </summary>
    public class RotaryConfigurationWindow : Form
    {
        /// <summary>
        /// Minimum stays at its default of zero, so each box accepts 0 to 100000 with three
        /// decimals.
        /// </summary>
        private readonly NumericUpDown numericRadius = new NumericUpDown { DecimalPlaces = 3, Maximum = 100000, Width = 100 };
        private readonly NumericUpDown numericWidth = new NumericUpDown { DecimalPlaces = 3, Maximum = 100000, Width = 100 };

        public RotaryConfigurationWindow(MainForm mainForm)
        {
            Text = Properties.Resources.UpdatingRotaryConfiguration;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(260, 110);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = Properties.Resources.JobRotaryRadius, AutoSize = true }, 0, 0);
            table.Controls.Add(numericRadius, 1, 0);
            table.Controls.Add(new Label { Text = Properties.Resources.JobRotaryWidth, AutoSize = true }, 0, 1);
            table.Controls.Add(numericWidth, 1, 1);
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            table.Controls.Add(buttonOk, 0, 2);
            table.Controls.Add(buttonCancel, 1, 2);
            Controls.Add(table);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        public float RotaryRadius
        {
            // A float keeps about seven significant digits, so a large value such as 12345.678 can
            // come back slightly rounded.
            get { return (float)numericRadius.Value; }
            // A value outside 0..100000 is rejected by NumericUpDown with an exception, so the
            // caller has to pass a value within that range.
            set { numericRadius.Value = (decimal)value; }
        }

        public float RotaryWidth
        {
            get { return (float)numericWidth.Value; }
            set { numericWidth.Value = (decimal)value; }
        }
    }
}
