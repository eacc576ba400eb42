/*
 * Shows the fixed definition id followed by one row per status bit, and redraws the bit rows
 * whenever ScannerPolling raises its bit update.
 */
using System.Collections.Generic;
using System.Linq;

namespace DaltaNix.SystemStatus
{
    /// <summary>The fieldbus status definition in use and the names of its status bits.</summary>
    public class SystemStatusFieldbusDefinition : SystemStatusListWindow
    {
        private readonly uint definitionId;

        public SystemStatusFieldbusDefinition(uint definitionId, Dictionary<uint, string> statusBits) : base("Fieldbus Definition")
        {
            this.definitionId = definitionId;
            ShowStatusBits(statusBits);
            // The static event holds a reference to this window, so Dispose must remove the
            // handler, or updates keep reaching a disposed window.
            ScannerPolling.UpdateFieldbusStatusBits += ShowStatusBits;
        }

        private void ShowStatusBits(Dictionary<uint, string> statusBits)
        {
            // Rows run Definition first, then the bits by ascending key: keys 5 and 1 give
            // Definition, Bit 1, Bit 5.
            SetRows(new[] { Row("Definition", definitionId) }.Concat(statusBits.OrderBy(b => b.Key).Select(b => Row("Bit " + b.Key, b.Value))));
        }

        protected override void Dispose(bool disposing)
        {
            ScannerPolling.UpdateFieldbusStatusBits -= ShowStatusBits;
            base.Dispose(disposing);
        }
    }
}
