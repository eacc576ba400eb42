/*
 * Turns a text box grey and read-only while its operational switch is off, and back to its
 * construction-time colour and editable while on; the switch starts off, so a new box becomes
 * read-only once its handle exists.
 */
using DaltaNix.Helpers.UIControls.OperationallyEnableable;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls.OperationallyEnableableTextBox
{
    public class TextBoxOperationallyEnableable : TextBox, IControlOperationallyEnabled
    {
        private readonly Color originalForeColor;

        private bool isOperationallyEnabled;

        public TextBoxOperationallyEnableable()
        {
            originalForeColor = this.ForeColor;

            this.HandleCreated += TextBoxOperationallyEnableable_HandleCreated;
        }

        private void SetForeColor()
        {
            this.ForeColor = isOperationallyEnabled ? originalForeColor : Color.Gray;

            this.ReadOnly = !isOperationallyEnabled;
        }

        private void TextBoxOperationallyEnableable_HandleCreated(object sender, EventArgs e)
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

                    // Without a handle BeginInvoke cannot run; the HandleCreated handler then
                    // applies both the colour and ReadOnly from the stored state.
                    if (IsHandleCreated)
                        BeginInvoke(new Action(
                            () => SetForeColor()));
                }
            }
        }
    }
}
