using System;
using System.Windows.Forms;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using ScanPackHelper;

namespace DaltaNix.Devices.Robot.Calibration
{
    /// <summary>
    /// Shows a calibration transform as a pose and lets the operator adjust its rotation (degrees,
    /// Z-Y-X order as KinematicsHelper builds it); the translation stays as it was.
    /// </summary>
    public class TransformationMatrixRotationAdjustment : UserControl
    {
        private readonly RobotPose pose;
        private readonly NumericUpDown[] rotation = new NumericUpDown[3];

        public TransformationMatrixRotationAdjustment(Xform_3d_type xform)
        {
            pose = KinematicsHelper.GetAdjustedPoseFromXform(xform);
            Width = 400;
            Height = 120;
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 3 };
            string[] names = { "X", "Y", "Z" };
            double[] translation = { pose.X, pose.Y, pose.Z };
            double[] angles = { pose.RX, pose.RY, pose.RZ };
            for (int i = 0; i < 3; i++)
            {
                table.Controls.Add(new Label { Text = names[i] + " = " + translation[i].ToString("F3"), AutoSize = true }, i, 0);
                table.Controls.Add(new Label { Text = "R" + names[i], AutoSize = true }, i, 1);
                rotation[i] = new NumericUpDown { Minimum = -180, Maximum = 180, DecimalPlaces = 3, Increment = 0.1M, Value = (decimal)Math.Max(-180, Math.Min(180, angles[i])) };
                table.Controls.Add(rotation[i], i, 2);
            }
            Controls.Add(table);
        }

        /// <summary>The transform with the original translation and the rotation as edited.</summary>
        public Xform_3d_type ModifiedXform
        {
            get
            {
                RobotPose modified = pose;
                modified.RX = (double)rotation[0].Value;
                modified.RY = (double)rotation[1].Value;
                modified.RZ = (double)rotation[2].Value;
                return KinematicsHelper.GetHomogeneousXform(modified);
            }
        }
    }
}
