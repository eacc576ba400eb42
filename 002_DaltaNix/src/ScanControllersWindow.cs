using System.Globalization;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;

namespace DaltaNix
{
    /// <summary>
    /// Docked window holding the scan controllers list, through which the program finds, connects to and
    /// locks scanners.
    /// </summary>
    public class ScanControllersWindow : ToolWindow
    {
        public ThreeDScanning.ScanControllers scanControllers1;

        public ScanControllersWindow(MainForm mainForm)
        {
            Text = Properties.Resources.ScanController;
            scanControllers1 = new ThreeDScanning.ScanControllers { Dock = DockStyle.Fill, MainForm = mainForm };
            Controls.Add(scanControllers1);
        }

        public void SetCulture(CultureInfo culture)
        {
            scanControllers1.SetCulture(culture);
        }
    }
}
