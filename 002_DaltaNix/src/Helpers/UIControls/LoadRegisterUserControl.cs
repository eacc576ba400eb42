using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Prompt and text box that an OperatorInputDialog shows to ask the operator for a value;
    /// RegisterValue is the text entered.
    /// </summary>
    public class LoadRegisterUserControl : UserControl
    {
        private readonly Label labelPrompt;
        private readonly TextBox textBoxValue;

        public LoadRegisterUserControl()
        {
            labelPrompt = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 40, TextAlign = ContentAlignment.MiddleLeft };
            textBoxValue = new TextBox { Dock = DockStyle.Top };
            Controls.Add(textBoxValue);
            Controls.Add(labelPrompt);
            Size = new Size(320, 70);
        }

        public string Prompt
        {
            get { return labelPrompt.Text; }
            set { labelPrompt.Text = value; }
        }

        public string RegisterValue
        {
            get { return textBoxValue.Text; }
            set { textBoxValue.Text = value; }
        }
    }
}
