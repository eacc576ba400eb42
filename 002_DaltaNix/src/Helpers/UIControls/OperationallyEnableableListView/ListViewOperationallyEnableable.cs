/*
 * Shows a list view's text in grey while its operational switch is off and in the colour it had at
 * construction while on; the switch starts off. The colour is applied when the window handle is
 * created and, on later changes, through BeginInvoke, which queues it on the UI thread so the
 * switch can be set from another thread.
 */
using DaltaNix.Helpers.UIControls.OperationallyEnableable;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.OperationallyEnableableListView
{
    public class ListViewOperationallyEnableable : ListView, IControlOperationallyEnabled
    {
        private readonly Color originalForeColor;

        private bool isOperationallyEnabled;

        public ListViewOperationallyEnableable()
        {
            originalForeColor = this.ForeColor;

            this.HandleCreated += ListViewOperationallyEnableable_HandleCreated;
        }

        private void SetForeColor()
        {
            this.ForeColor = isOperationallyEnabled ? originalForeColor : Color.Gray;
        }

        private void ListViewOperationallyEnableable_HandleCreated(object sender, EventArgs e)
        {
            SetForeColor();
        }

        public bool IsOperationallyEnabled
        {
            get => isOperationallyEnabled;
            set
            {
                if (value != isOperationallyEnabled)
                {
                    isOperationallyEnabled = value;

                    if (IsHandleCreated)
                        BeginInvoke(new Action(
                            () => SetForeColor()));
                }
            }
        }
    }
}
