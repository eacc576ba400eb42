using System.Windows.Forms;

namespace DaltaNix.Devices.Robot
{
    /// <summary>
    /// A tab control whose disabled pages cannot be selected by clicking: a wizard moves between its
    /// pages with its own buttons, enabling the page it goes to.
    /// </summary>
    public class RestrictedTabControl : TabControl
    {
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (e.TabPage != null && !e.TabPage.Enabled)
            {
                e.Cancel = true;
            }
            base.OnSelecting(e);
        }
    }
}
