/*
 * Moves a stage through a ScanPack passed in by the caller. The current position is read when the
 * form is first shown. Move sends the three typed coordinates, waits for the motion to finish,
 * reports any failure in an error dialog and then reads the position again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScanPackHelper;

namespace DaltaNix
{
    /// <summary>
    /// Moves the scanner's stage to a typed position and shows where it stands.
    /// </summary>
    public class StageMotionDialog : Form
    {
        private readonly ScanPack scanPack;
        /// <summary>
        /// One spinner per axis: index 0 is X, 1 is Y and 2 is Z.
        /// </summary>
        private readonly NumericUpDown[] position = new NumericUpDown[3];
        private readonly Label labelPosition = new Label { AutoSize = true };

        public StageMotionDialog(ScanPack scanPack)
        {
            this.scanPack = scanPack;
            Text = Properties.Resources.StageMotionAction;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 90);

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            string[] axes = { "X", "Y", "Z" };
            for (int i = 0; i < 3; i++)
            {
                panel.Controls.Add(new Label { Text = axes[i], AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
                // Each axis accepts -10000 to 10000 with three decimals.
                position[i] = new NumericUpDown { Width = 65, DecimalPlaces = 3, Minimum = -10000, Maximum = 10000 };
                panel.Controls.Add(position[i]);
            }
            Button buttonMove = new Button { Text = Properties.Resources.MoveToStageMotionAction, AutoSize = true };
            buttonMove.Click += buttonMove_Click;
            panel.Controls.Add(buttonMove);
            panel.Controls.Add(labelPosition);
            Controls.Add(panel);
            // The first position is read on Shown, when the form's controls exist.
            Shown += (s, e) => ShowPosition();
        }

        private void buttonMove_Click(object sender, EventArgs e)
        {
            // The decimal spinner values are narrowed to float for the call.
            Point_3d_type target = new Point_3d_type { x = (float)position[0].Value, y = (float)position[1].Value, z = (float)position[2].Value };
            SPK_RC rc = scanPack.MoveStage(0, 0, ref target);
            if (rc == SPK_RC.OK)
                rc = scanPack.WaitStageDone();
            if (rc != SPK_RC.OK)
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, scanPack.ScanPackFailedMessage(rc));
            // The position is read again even after a failure, so the label shows where the stage
            // actually stands.
            ShowPosition();
        }

        private void ShowPosition()
        {
            float x = 0, y = 0, z = 0;
            // If reading fails, the label keeps its previous text.
            if (scanPack.GetStagePosition(ref x, ref y, ref z) == SPK_RC.OK)
                labelPosition.Text = string.Format("{0:F3}, {1:F3}, {2:F3}", x, y, z);
        }
    }
}
