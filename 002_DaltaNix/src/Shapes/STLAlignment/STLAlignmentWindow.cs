using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using devDept.Geometry;
using ScanPackHelper;

namespace DaltaNix.Shapes.STLAlignment
{
    /// <summary>
    /// Collects the point pairs of a part alignment: per row a point of the STL model (X, Y, Z) and
    /// where that point is on the real part (X', Y', Z'), in Unit. PointCloud maps each model point
    /// to its real point; rows with an unreadable number are left out. The alignment options are
    /// set in an STLAlignmentConfigWindow.
    /// </summary>
    public class STLAlignmentWindow : Form
    {
        private readonly DataGridView grid;

        public DaltaNixConfig.WeldingSurfaceClass WeldingSurface { get; set; }
        public UserUnits Unit { get; set; }
        public CADScanning.CADScanning JobViewPortLayout { get; set; }
        public STLAlignmentConfig StlAlignmentConfig { get; set; } = new STLAlignmentConfig();
        public Dictionary<Point3D, Point3D> PointCloud { get; private set; } = new Dictionary<Point3D, Point3D>();

        public STLAlignmentWindow(STLShape stl, MainForm mainForm, Color stlColor)
        {
            Text = stl?.Name;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 320);

            grid = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, GridColor = stlColor };
            foreach (string column in new[] { "X", "Y", "Z", "X'", "Y'", "Z'" })
                grid.Columns.Add(column, column);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = Resources.Accept, DialogResult = DialogResult.OK };
            Button options = new Button { Text = "...", Width = 40 };
            options.Click += (s, e) =>
            {
                using (STLAlignmentConfigWindow config = new STLAlignmentConfigWindow(true, StlAlignmentConfig))
                {
                    if (config.ShowDialog(this) == DialogResult.OK)
                        StlAlignmentConfig = config.StlAlignmentConfig;
                }
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(options);
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            PointCloud = new Dictionary<Point3D, Point3D>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                double[] v = new double[6];
                bool complete = !row.IsNewRow;
                for (int i = 0; i < 6 && complete; i++)
                    complete = double.TryParse(Convert.ToString(row.Cells[i].Value), NumberStyles.Float, CultureInfo.CurrentCulture, out v[i]);
                if (complete)
                    PointCloud[new Point3D(v[0], v[1], v[2])] = new Point3D(v[3], v[4], v[5]);
            }
        }
    }
}
