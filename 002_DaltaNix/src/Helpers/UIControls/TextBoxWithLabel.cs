using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// A caption and a text box on one line: the caption takes the width its text needs and the
    /// text box TextBoxPercentage of the rest. Label and TextBox are the two texts (TextBox can be
    /// data bound).
    /// </summary>
    public class TextBoxWithLabel : UserControl
    {
        private readonly Label label = new Label();
        private readonly TextBox textBox = new TextBox();
        private float textBoxPercentage = 50F;

        public TextBoxWithLabel()
        {
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.AutoEllipsis = true;
            textBox.TextChanged += (s, e) => TextBoxChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(textBox);
            Controls.Add(label);
            Height = textBox.PreferredHeight;
            LayoutParts();
        }

        public event EventHandler TextBoxChanged;

        [Category("Appearance")]
        public string Label { get { return label.Text; } set { label.Text = value; LayoutParts(); } }

        [Category("Appearance")]
        [Bindable(true)]
        public string TextBox { get { return textBox.Text; } set { textBox.Text = value; } }

        [Category("Behavior")]
        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; } }

        [Category("Appearance")]
        public Color TextBoxBackColor { get { return textBox.BackColor; } set { textBox.BackColor = value; } }

        [Category("Appearance")]
        public BorderStyle TextBoxBorder { get { return textBox.BorderStyle; } set { textBox.BorderStyle = value; } }

        [Category("Layout")]
        public float TextBoxPercentage
        {
            get { return textBoxPercentage; }
            set { textBoxPercentage = Math.Max(0F, Math.Min(100F, value)); LayoutParts(); }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutParts();
        }

        private void LayoutParts()
        {
            int labelWidth = Math.Min(ClientSize.Width, label.PreferredWidth);
            int textWidth = (int)((ClientSize.Width - labelWidth) * textBoxPercentage / 100F);
            label.SetBounds(0, 0, labelWidth, ClientSize.Height);
            textBox.SetBounds(labelWidth, (ClientSize.Height - textBox.Height) / 2, textWidth, textBox.Height);
        }
    }
}
