using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// A round lamp with its caption beside it: lit in Color when On, else dark in DarkDarkColor.
    /// </summary>
    public class LEDBulb : UserControl
    {
        private bool on;
        private Color color = Color.LimeGreen;
        private Color darkDarkColor = Color.Black;
        private string textString = "";
        private bool autSizedFont;

        public LEDBulb()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        [Category("Appearance")]
        public bool On { get { return on; } set { if (on != value) { on = value; Invalidate(); } } }

        [Category("Appearance")]
        public Color Color { get { return color; } set { color = value; Invalidate(); } }

        [Category("Appearance")]
        public Color DarkDarkColor { get { return darkDarkColor; } set { darkDarkColor = value; Invalidate(); } }

        [Category("Appearance")]
        public string TextString { get { return textString; } set { textString = value ?? ""; Invalidate(); } }

        /// <summary>
        /// When true the caption's font is sized to the control's height.
        /// </summary>
        [Category("Appearance")]
        public bool AutSizedFont { get { return autSizedFont; } set { autSizedFont = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int diameter = System.Math.Max(1, System.Math.Min(Height, Width) - 2);
            Rectangle bulb = new Rectangle(1, (Height - diameter) / 2, diameter, diameter);
            using (Brush brush = new SolidBrush(on ? color : darkDarkColor))
                g.FillEllipse(brush, bulb);
            using (Pen pen = new Pen(ControlPaint.Dark(on ? color : darkDarkColor)))
                g.DrawEllipse(pen, bulb);

            if (textString.Length == 0)
                return;

            Font font = Font;
            bool ownFont = false;
            if (autSizedFont)
            {
                font = new Font(Font.FontFamily, System.Math.Max(1f, Height * 0.6f), Font.Style, GraphicsUnit.Pixel);
                ownFont = true;
            }
            Rectangle textArea = new Rectangle(bulb.Right + 3, 0, System.Math.Max(0, Width - bulb.Right - 3), Height);
            TextRenderer.DrawText(g, textString, font, textArea, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (ownFont)
                font.Dispose();
        }
    }
}
