/*
 * Lists the non-null transforms as rows of index plus name against FieldsOf their value. A timer
 * refreshes them each second, and it runs only while the window is visible.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Helpers;

namespace DaltaNix.SystemStatus
{
    /// <summary>The named transforms and their current values, refreshed every second while shown.</summary>
    public class SystemStatusTransformsWindow : SystemStatusListWindow
    {
        private readonly Timer refreshTimer = new Timer { Interval = 1000 };

        public SystemStatusTransformsWindow() : base(Properties.Resources.Transforms)
        {
            refreshTimer.Tick += (s, e) => RefreshTransforms();
            // Refreshing at once when the window is shown avoids a blank or stale list for the
            // first second.
            VisibleChanged += (s, e) => { refreshTimer.Enabled = Visible; if (Visible) RefreshTransforms(); };
        }

        private void RefreshTransforms()
        {
            // A null transform list leaves the rows as they were instead of clearing them.
            if (BindableTransform.Transforms != null)
                SetRows(BindableTransform.Transforms.Where(t => t != null).Select(t => Row(t.Index + " " + t.Name, FieldsOf(t.Value))));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                refreshTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
