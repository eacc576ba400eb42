/*
 * Lists each public instance field of the bridge status struct, read by reflection, as a row of
 * field name and value, so new fields appear without a change here and properties never do.
 */
using System.Linq;
using System.Reflection;
using ScanPackHelper;

namespace DaltaNix.SystemStatus
{
    /// <summary>The output counters and ids of the scanner's bridge status.</summary>
    public class SystemStatusStatusBytesWindow : SystemStatusListWindow
    {
        public SystemStatusStatusBytesWindow() : base("Status Bytes") { }

        public void Update(ScanPackLib.Bridge_status_t bridgeStatus)
        {
            SetRows(typeof(ScanPackLib.Bridge_status_t).GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => Row(f.Name, f.GetValue(bridgeStatus))));
        }
    }
}
