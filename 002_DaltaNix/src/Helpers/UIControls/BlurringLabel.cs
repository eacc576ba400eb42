using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Label that flashes ColorToChange for Timeout milliseconds whenever its text changes.
    /// </summary>
    public class BlurringLabel : Label
    {
        [Category("Appearance"), Description("Sets or gets the Color to be retained after the timeout")]
        public Color ColorToRetain { get; set; } = Color.White;

        [Category("Appearance"), Description("Sets or gets the Color to be Changed on the text change")]
        public Color ColorToChange { get; set; } = Color.Orange;

        [Category("Appearance"), Description("Sets or gets the timeout after which the color has to be retained (milliseconds)")]
        public int Timeout { get; set; } = 1000;

        /// <summary>
        /// When false, line breaks in the text are shown as spaces so the text stays on one line.
        /// </summary>
        [Category("Appearance")]
        public bool IsMultiline { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = (IsMultiline || value == null) ? value : value.Replace("\r\n", " ").Replace('\n', ' '); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (IsHandleCreated)
                EventHelper.AsyncFire<Control, int, Color>(Utils.BlurringFunc, this, Timeout, ColorToChange);
        }
    }
}
