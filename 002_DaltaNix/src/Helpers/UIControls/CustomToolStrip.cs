/*
 * Tool strip that, after default handling, sets the result of mouse-activation and mouse-hover
 * messages to 1, so activation keeps the click.
 */
using System;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    class CustomToolStrip : ToolStrip
    {
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int WM_MOUSEHOVER = 0x02A1;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_MOUSEACTIVATE || m.Msg == WM_MOUSEHOVER)
                m.Result = (IntPtr)1;
        }

    }
}
