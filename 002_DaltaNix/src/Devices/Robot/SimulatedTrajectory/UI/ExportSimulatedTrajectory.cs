/*
 * Shows three text boxes labelled with the given exporter's own names for approximation, tool
 * frame and user frame, with the exporter's robot type in the title. On every close the texts are
 * copied unparsed into RobotExportInfo, so the caller has to check DialogResult to tell OK from
 * Cancel.
 */
using System.Windows.Forms;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.UI
{
    /// <summary>
    /// Asks for the approximation, tool frame and user frame of the robot program an exporter writes,
    /// labelled with that exporter's names for them.
    /// </summary>
    public class ExportSimulatedTrajectory : Form
    {
        private readonly TextBox approximation = new TextBox { Width = 120 };
        private readonly TextBox toolFrame = new TextBox { Width = 120 };
        private readonly TextBox userFrame = new TextBox { Width = 120 };

        /// <summary>
        /// Null until the form begins to close.
        /// </summary>
        public RobotExportInformation RobotExportInfo { get; private set; }

        public ExportSimulatedTrajectory(RobotExporter robotExporter)
        {
            Text = Properties.Resources.Export + " " + robotExporter.ROBOT_TYPE;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            AddRow(table, robotExporter.APPROXIMATION, approximation, 0);
            AddRow(table, robotExporter.TOOL_FRAME, toolFrame, 1);
            AddRow(table, robotExporter.USER_FRAME, userFrame, 2);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            // The buttons go in the row under the three field rows.
            table.Controls.Add(ok, 0, 3);
            table.Controls.Add(cancel, 1, 3);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Runs for OK, Cancel and the close box alike, capturing the boxes as they stand.
            FormClosing += (s, e) => RobotExportInfo = new RobotExportInformation
            {
                Approximation = approximation.Text,
                ToolFrame = toolFrame.Text,
                UserFrame = userFrame.Text
            };
        }

        /// <summary>
        /// Puts the label in column 0 and its box in column 1 of the given row.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string label, TextBox box, int row)
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            table.Controls.Add(box, 1, row);
        }
    }
}
