/*
 * Shows a job's simulated trajectory as read-only rows, rebuilt in full from the manager whenever
 * it raises TrajectoryUpdated. Selection changes go to the manager as ascending row indices plus
 * the current row. A double click on a row passes the selection to the manager's PointEdit along
 * with this form. The form subscribes to the manager in its constructor and unsubscribes when
 * closed, and a rebuild detaches the selection handler so clearing and refilling rows reports
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DriverClasses;
using DaltaNix.Properties;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.UI
{
    /// <summary>
    /// Lists the points of a job's simulated trajectory, one row per point; the rows selected here
    /// are reported to the manager, and a double click opens the edit dialog for them.
    /// </summary>
    public class SimulatedTrajectoryDataGrid : Form
    {
        /// <summary>The columns in order; edit dialogs hand values back in this order.</summary>
        public enum SimulatedTrajectoryDataGridColumns
        {
            POINT_NAME,
            POSE_X,
            POSE_Y,
            POSE_Z,
            POSE_RX,
            POSE_RY,
            POSE_RZ,
            SPEED,
            GROUP_NAME
        }

        /// <summary>
        /// Nine, one per enum member.
        /// </summary>
        public static readonly int SIMULATED_TRAJECTORY_DATA_GRID_COLUMNS_LENGTH = Enum.GetNames(typeof(SimulatedTrajectoryDataGridColumns)).Length;

        private readonly SimulatedRobotTrajectoryManager srtm;
        private readonly DataGridView grid = new DataGridView();

        public SimulatedTrajectoryDataGrid(SimulatedRobotTrajectoryManager srtm, string jobName)
        {
            this.srtm = srtm;
            Text = jobName;
            Width = 800;
            Height = 400;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            string[] headers = { Resources.Name, Resources.X, Resources.Y, Resources.Z, Resources.RX, Resources.RY, Resources.RZ, Resources.Speed, Resources.GroupData };
            foreach (string header in headers)
            {
                grid.Columns.Add(header, header);
            }
            grid.SelectionChanged += Grid_SelectionChanged;
            grid.CellDoubleClick += Grid_CellDoubleClick;
            Controls.Add(grid);
            srtm.TrajectoryUpdated += Srtm_TrajectoryUpdated;
            // Unsubscribing on close keeps later trajectory updates from reaching a closed form.
            FormClosed += (s, e) => srtm.TrajectoryUpdated -= Srtm_TrajectoryUpdated;
            FillRows();
        }

        private void Srtm_TrajectoryUpdated(object sender, EventArgs e)
        {
            // The event may come from another thread; BeginInvoke moves the refill to the UI
            // thread without blocking the caller.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(FillRows));
                return;
            }
            FillRows();
        }

        private void FillRows()
        {
            // Detached while the rows are replaced so the clear and refill do not send selection
            // notices to the manager.
            grid.SelectionChanged -= Grid_SelectionChanged;
            grid.Rows.Clear();
            foreach (SimulatedRobotTrajectoryEntry point in srtm.SimulatedRobotTrajectory.Trajectory)
            {
                grid.Rows.Add(point.Name, Format(point.Pose.X), Format(point.Pose.Y), Format(point.Pose.Z),
                    Format(point.Pose.RX), Format(point.Pose.RY), Format(point.Pose.RZ), Format(point.Velocity), point.GroupName);
            }
            // No row starts selected after a rebuild.
            grid.ClearSelection();
            grid.SelectionChanged += Grid_SelectionChanged;
        }

        /// <summary>
        /// Three decimals in the current culture, e.g. 12.5 becomes "12.500".
        /// </summary>
        private static string Format(double value) => string.Format("{0:0.000}", value);

        /// <summary>
        /// Sorted so the manager gets indices in ascending order, whatever order the grid lists
        /// selected rows in.
        /// </summary>
        private List<int> SelectedRows() => grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToList();

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            // The current row is passed as -1 when there is none.
            srtm.NotifySelectedPoints(SelectedRows(), grid.CurrentRow?.Index ?? -1);
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header row, which opens nothing.
            if (e.RowIndex >= 0)
            {
                srtm.PointEdit(SelectedRows(), this);
            }
        }
    }
}
