/*
 * Bundles a ListView with a color, a text and two integer counts, all fixed at construction
 * because every setter is private.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix
{
    public class ScannerMaintenanceScannersListCreationOutputs
    {
        public ListView lv { get; private set; }
        public Color color { get; private set; }
        public string content { get; private set; }
        public int maxCount { get; private set; }
        public int trimCount { get; private set; }
        /// <summary>
        /// Stores each argument as given with no checks, so a null ListView or a negative count is
        /// kept unchanged.
        /// </summary>
        public ScannerMaintenanceScannersListCreationOutputs(ListView lv, Color color, string content, int maxCount, int trimCount)
        {
            this.lv = lv;
            this.color = color;
            this.content = content;
            this.maxCount = maxCount;
            this.trimCount = trimCount;
        }
    }
}
