/*
 * Menu strip that answers mouse activation with MA_ACTIVATE, so a click on an inactive window also
 * reaches the menu.
 */
using System;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    class CustomMenuStrip : MenuStrip
    {
        private const int WM_MOUSEACTIVATE = 0x21;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_MOUSEACTIVATE)
                m.Result = (IntPtr)1;
        }
    }
}
