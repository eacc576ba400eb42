/*
 * A custom-drawn progress bar. The setters keep Minimum no greater than Maximum, clamp Value and
 * invalidate, and OnPaint derives the filled fraction and draws the fill, the border and an
 * optional text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Progress bar painted in ForeColor over BackColor, horizontal or vertical, with an optional
    /// border and text. Value is kept within Minimum..Maximum.
    /// </summary>
    public class ColorProgressBar : Control
    {
        public enum TextStyleType
        {
            None,
            Percentage,
            Value
        }

        private int minimum;
        private int maximum = 100;
        private int value;
        private int borderThickness = 1;
        private Orientation orientation = Orientation.Horizontal;
        private TextStyleType textStyle = TextStyleType.Percentage;

        public ColorProgressBar()
        {
            // UserPaint with double buffering sends all drawing through OnPaint, and ResizeRedraw
            // repaints on every resize so the fill follows the new size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Raising Minimum above Maximum lifts Maximum with it, then Value is re-clamped: Minimum
        /// 150 with Maximum 100 and Value 40 gives Value 150.
        /// </summary>
        [DefaultValue(0)]
        public int Minimum { get { return minimum; } set { minimum = value; if (maximum < minimum) maximum = minimum; Value = this.value; } }

        [DefaultValue(100)]
        public int Maximum { get { return maximum; } set { maximum = value; if (minimum > maximum) minimum = maximum; Value = this.value; } }

        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                // Out-of-range input is clamped, not rejected: with range 0..100, 250 becomes 100.
                this.value = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        /// <summary>
        /// Negative thickness is stored as 0, which turns the border off.
        /// </summary>
        [DefaultValue(1)]
        public int BorderThickness { get { return borderThickness; } set { borderThickness = Math.Max(0, value); Invalidate(); } }

        public Orientation Orientation { get { return orientation; } set { orientation = value; Invalidate(); } }

        public TextStyleType TextStyle { get { return textStyle; } set { textStyle = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle inner = new Rectangle(borderThickness, borderThickness, Width - 2 * borderThickness, Height - 2 * borderThickness);
            // A control smaller than twice the border returns before drawing anything.
            if (inner.Width <= 0 || inner.Height <= 0)
                return;

            // An empty range gives 0 instead of dividing by zero; range 0..200 with Value 50 gives
            // 0.25.
            double fraction = maximum == minimum ? 0 : (double)(value - minimum) / (maximum - minimum);
            // Vertical bars grow up from the bottom, and sizes are truncated, so 0.25 of 99 pixels
            // fills 24.
            Rectangle bar = orientation == Orientation.Horizontal
                ? new Rectangle(inner.X, inner.Y, (int)(inner.Width * fraction), inner.Height)
                : new Rectangle(inner.X, inner.Bottom - (int)(inner.Height * fraction), inner.Width, (int)(inner.Height * fraction));
            using (Brush brush = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(brush, bar);

            if (borderThickness > 0)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark, borderThickness))
                    e.Graphics.DrawRectangle(pen, borderThickness / 2f, borderThickness / 2f, Width - borderThickness, Height - borderThickness);
            }

            string text = textStyle == TextStyleType.Percentage ? $"{(int)(fraction * 100)}%" : textStyle == TextStyleType.Value ? value.ToString() : null;
            if (text != null)
                TextRenderer.DrawText(e.Graphics, text, Font, inner, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
