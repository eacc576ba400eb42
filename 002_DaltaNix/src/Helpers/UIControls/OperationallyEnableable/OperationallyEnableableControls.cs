/*
 * Gives a list box, a tool strip button and a menu item an extra operational on/off switch through
 * IControlOperationallyEnabled. The list box only changes its text colour, grey while the switch
 * is off. The two tool strip items combine the switch with their normal Enabled value, so an item
 * is usable only when both are true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.OperationallyEnableable
{
    public class ListBoxOperationallyEnableable : ListBox, IControlOperationallyEnabled
    {
        /// <summary>
        /// Defaults to false, so the text turns grey as soon as the handle exists unless the switch
        /// is set on first.
        /// </summary>
        private bool isOperationallyEnabled;

        private readonly Color originalForeColor;

        public ListBoxOperationallyEnableable()
        {
            // Captured once in the constructor, so a fore colour assigned later, for example by
            // the designer, is not the colour restored when the switch turns on.
            originalForeColor = this.ForeColor;
            this.HandleCreated += ListBoxOperationallyEnableable_HandleCreated;
        }

        private void SetForeColor()
        {
            this.ForeColor = isOperationallyEnabled ? originalForeColor : Color.Gray;
        }

        private void ListBoxOperationallyEnableable_HandleCreated(object sender, EventArgs e)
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
                    
                    // BeginInvoke needs a window handle and queues the colour change on the UI
                    // thread; before the handle exists, the HandleCreated handler applies the
                    // stored state instead.
                    if(IsHandleCreated)
                        BeginInvoke(new Action(
                            () => SetForeColor()));
                }
            }
        }
    }
	
    public class ToolStripButtonOperationallyEnableable : ToolStripButton, IControlOperationallyEnabled
    {
        /// <summary>
        /// Last value requested through Enabled, kept so that turning the switch back on restores
        /// it; it stays false until Enabled is first set.
        /// </summary>
        private bool hasBeenEnabled;

        private bool isOperationallyEnabled;

        public override bool Enabled
        {
            get => base.Enabled && isOperationallyEnabled;
            set
            {
                hasBeenEnabled = value;
                // Example: setting Enabled to true while the switch is off leaves base.Enabled
                // false, and setting IsOperationallyEnabled to true afterwards makes it true.
                base.Enabled = value && isOperationallyEnabled;
            }
        }

        public bool IsOperationallyEnabled
        {
            get => isOperationallyEnabled;
            set
            {
                if (value != isOperationallyEnabled)
                {
                    isOperationallyEnabled = value;
                    base.Enabled = hasBeenEnabled && isOperationallyEnabled;
                }
            }
        }
    }
	
    public class ToolStripMenuItemOperationallyEnableable : ToolStripMenuItem, IControlOperationallyEnabled
    {
        private bool hasBeenEnabled;

        private bool isOperationallyEnabled;

        public override bool Enabled
        {
            get => base.Enabled && isOperationallyEnabled;
            set
            {
                hasBeenEnabled = value;
                base.Enabled = value && isOperationallyEnabled;
            }
        }

        public bool IsOperationallyEnabled
        {
            get => isOperationallyEnabled;
            set
            {
                if (value != isOperationallyEnabled)
                {
                    isOperationallyEnabled = value;
                    base.Enabled = hasBeenEnabled && isOperationallyEnabled;
                }
            }
        }
    }
}
