/*
 * Copies the given laser table into an editable grid as text in the current culture, lets the user
 * change, add and delete rows, and parses every row back when OK is pressed. The first cell that
 * is not a number, or a velocity above the maximum, stops the parse with a warning and moves the
 * cursor to that cell, leaving the dialog open. Only when every row passes is LaserTableEdited
 * replaced and the dialog closed with OK; on Cancel it stays an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Edits the laser table of vector cleaning: one row per velocity with its frequency, power
    /// and pulse width. OK takes the rows over into LaserTableEdited; a row with a value that is no
    /// number, or a velocity above the maximum velocity, keeps the dialog open.
    /// </summary>
    public class LaserTableWindow : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };
        private readonly float maxVelocity;

        /// <summary>
        /// Empty until OK passes validation.
        /// </summary>
        public List<LaserTableEntry> LaserTableEdited { get; private set; } = new List<LaserTableEntry>();

        public LaserTableWindow(List<LaserTableEntry> laserTable, float maxVelocity)
        {
            this.maxVelocity = maxVelocity;
            Text = Properties.Resources.LaserTable;
            Width = 520;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;

            grid.Columns.Add("Velocity", Properties.Resources.Velocity);
            grid.Columns.Add("Frequency", Properties.Resources.Frequency);
            grid.Columns.Add("Power", Properties.Resources.Power);
            grid.Columns.Add("PulseWidth", Properties.Resources.PulseWidth);
            // A null table opens an empty grid.
            foreach (LaserTableEntry entry in laserTable ?? new List<LaserTableEntry>())
                grid.Rows.Add(Format(entry.Velocity), Format(entry.Frequency), Format(entry.Power), Format(entry.PulseWidth));

            // OK has no DialogResult of its own, so pressing it closes nothing until Ok_Click sets
            // one after validation.
            Button ok = new Button { Text = "OK", Dock = DockStyle.Right };
            Button cancel = new Button { Text = Properties.Resources.Cancel, Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Uses the culture the parse in Ok_Click uses, so numbers are shown with the decimal
        /// separator the parse expects.
        /// </summary>
        private static string Format(float value) => value.ToString(CultureInfo.CurrentCulture);

        private void Ok_Click(object sender, EventArgs e)
        {
            List<LaserTableEntry> edited = new List<LaserTableEntry>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The grid's blank row for new entries is not data.
                if (row.IsNewRow)
                    continue;
                float[] values = new float[4];
                for (int i = 0; i < values.Length; i++)
                {
                    // An empty cell reads as empty text and fails the parse. The velocity test
                    // runs after every cell; e.g. with a maximum of 100, a row with velocity 120
                    // stops at the velocity cell.
                    if (!float.TryParse(Convert.ToString(row.Cells[i].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out values[i]) || values[0] > maxVelocity)
                    {
                        MessageBox.Show(this, Properties.Resources.LaserTableInvalidEntry, Properties.Resources.LaserTable, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        grid.CurrentCell = row.Cells[i];
                        return;
                    }
                }
                // Columns are read in the order they were added: velocity, frequency, power, pulse
                // width.
                edited.Add(new LaserTableEntry { Velocity = values[0], Frequency = values[1], Power = values[2], PulseWidth = values[3] });
            }
            LaserTableEdited = edited;
            DialogResult = DialogResult.OK;
        }
    }
}
