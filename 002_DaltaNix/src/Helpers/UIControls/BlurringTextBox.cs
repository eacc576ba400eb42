/*
 * On each text change, once the window handle exists, the text box starts Utils.BlurringFunc
 * through EventHelper.AsyncFire with itself, Timeout and ColorToChange.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Text box that flashes ColorToChange for Timeout milliseconds whenever its text changes.
    /// </summary>
    public class BlurringTextBox : TextBox
    {
        [Category("Appearance"), Description("Sets or gets the Color to be retained after the timeout")]
        public Color ColorToRetain { get; set; } = Color.White;

        [Category("Appearance"), Description("Sets or gets the Color to be Changed on the text change")]
        public Color ColorToChange { get; set; } = Color.Orange;

        [Category("Appearance"), Description("Sets or gets the timeout after which the color has to be retained (milliseconds)")]
        public int Timeout { get; set; } = 1000;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The handle check means text set before the window exists, such as during form
            // initialization, starts no flash.
            if (IsHandleCreated)
                EventHelper.AsyncFire<Control, int, Color>(Utils.BlurringFunc, this, Timeout, ColorToChange);
        }
    }
}
