/*
 * Lays out a label and a text box per point field in a two-column table, prefilled by position
 * from the shared values, and hands the texts back through Values once the dialog closes. Values
 * is sized to the full column count, so its slots follow SimulatedTrajectoryDataGridColumns even
 * though the group name has no box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DaltaNix.Properties;
using static DaltaNix.Devices.Robot.SimulatedTrajectory.UI.SimulatedTrajectoryDataGrid;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.UI
{
    /// <summary>
    /// Edits the name, pose and speed of one or more simulated points. Each box starts with the value
    /// the points share (empty where they differ); an empty box leaves that value unchanged.
    /// </summary>
    public class EditSimulatedTrajectoryPoints : Form
    {
        /// <summary>
        /// One slot per grid column; the GROUP_NAME slot never gets a box and stays null.
        /// </summary>
        private readonly TextBox[] boxes = new TextBox[SIMULATED_TRAJECTORY_DATA_GRID_COLUMNS_LENGTH];

        /// <summary>The entered values, indexed by SimulatedTrajectoryDataGridColumns.</summary>
        public string[] Values
        {
            get
            {
                string[] values = new string[SIMULATED_TRAJECTORY_DATA_GRID_COLUMNS_LENGTH];
                for (int i = 0; i < values.Length; i++)
                {
                    // A missing box reads as empty text, so the GROUP_NAME entry always comes back
                    // empty.
                    values[i] = boxes[i]?.Text ?? string.Empty;
                }
                return values;
            }
        }

        public EditSimulatedTrajectoryPoints(string[] commonValues, List<string> pointNames)
        {
            Text = string.Join(", ", pointNames);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            // In column order POINT_NAME to SPEED, so box i fills entry i of Values.
            string[] labels = { Resources.Name, Resources.X, Resources.Y, Resources.Z, Resources.RX, Resources.RY, Resources.RZ, Resources.Speed };
            for (int i = 0; i < labels.Length; i++)
            {
                // A shorter commonValues leaves the remaining boxes empty; with three values only
                // Name, X and Y are filled.
                boxes[i] = new TextBox { Text = i < commonValues.Length ? commonValues[i] : string.Empty, Width = 160 };
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(boxes[i], 1, i);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            table.Controls.Add(ok, 0, labels.Length);
            table.Controls.Add(cancel, 1, labels.Length);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }
}
