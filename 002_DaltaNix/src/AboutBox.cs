/*
 * Builds a fixed-size dialog whose single label names the company and product, the assembly
 * version next to VersionInfo.Version, the last connected scan controller with the scanner's own
 * version, and the configured robot followed by the runtime type name of the robot object when one
 * is passed. The scanner is asked for its version only while the main form reports the controller
 * connected.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DaltaNix.Devices.Robot;

namespace DaltaNix
{
    /// <summary>
    /// Names the program with its version, the connected scanner's version and the configured robot.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox(MainForm mainForm, ScanPack scanPack, IIPGRobot robot)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 150);

            // Shown as is when no scan controller is connected.
            string scannerVersion = "-";
            if (mainForm.ScanControllerConnected)
            {
                try
                {
                    scannerVersion = scanPack.GetScannerVersion();
                }
                catch (Exception)
                {
                    // The version is only informative; a scanner that cannot tell it leaves "-".
                }
            }

            Label labelInfo = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = Application.CompanyName + " " + Application.ProductName + Environment.NewLine
                    + "Version " + Assembly.GetExecutingAssembly().GetName().Version + " (" + VersionInfo.Version + ")" + Environment.NewLine
                    + Properties.Resources.ScanController + ": " + mainForm.DaltaNixConfig.Settings.LastConnectedScanController + " " + scannerVersion + Environment.NewLine
                    + Properties.Resources.Robot + ": " + mainForm.DaltaNixConfig.RobotSettings.Robot + (robot != null ? " (" + robot.GetType().Name + ")" : string.Empty)
            };
            Button buttonOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // The filling label is added before the bottom-docked button so the button takes its
            // strip first and the label fills the rest.
            Controls.Add(labelInfo);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
        }
    }
}
