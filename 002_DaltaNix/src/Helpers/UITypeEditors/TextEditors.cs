/*
 * Edits string properties in a modal dialog with a multi-line text box. EditTextTypeEditor creates
 * the dialog through CreateForm, and ScriptEditor overrides only that factory to ask for the code
 * layout. The text is read from the form after OK and before the form is disposed; Cancel, or no
 * editor service, returns the value given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Edits a string in a multi-line text dialog (a job note, a text to mark); Cancel keeps the
    /// old text.
    /// </summary>
    public class EditTextTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
                return value;

            // A value that is not a string opens an empty text box, since the form turns null into
            // an empty string.
            using (TextEditorForm form = CreateForm(context?.PropertyDescriptor?.DisplayName, value as string))
            {
                return editorService.ShowDialog(form) == DialogResult.OK ? form.EditedText : value;
            }
        }

        /// <summary>
        /// Subclasses override this to change the dialog; false asks for the plain text layout.
        /// </summary>
        protected virtual TextEditorForm CreateForm(string title, string text)
        {
            return new TextEditorForm(title, text, false);
        }
    }

    /// <summary>
    /// Edits a register script (JavaScript) in a larger dialog with a fixed-width font, where Tab
    /// indents.
    /// </summary>
    public class ScriptEditor : EditTextTypeEditor
    {
        protected override TextEditorForm CreateForm(string title, string text)
        {
            return new TextEditorForm(title, text, true);
        }
    }

    /// <summary>Dialog holding a multi-line text box with OK and Cancel.</summary>
    public class TextEditorForm : Form
    {
        private readonly TextBox textBox;

        public TextEditorForm(string title, string text, bool code)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = code ? new Size(640, 480) : new Size(400, 240);
            MinimizeBox = MaximizeBox = false;

            // In code mode Tab is typed into the text and lines are not wrapped, so both scroll
            // bars are shown; plain text wraps and only scrolls vertically. Enter always starts a
            // new line.
            textBox = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                AcceptsReturn = true,
                AcceptsTab = code,
                WordWrap = !code,
                ScrollBars = code ? ScrollBars.Both : ScrollBars.Vertical,
                Text = text ?? string.Empty
            };
            if (code)
                textBox.Font = new Font(FontFamily.GenericMonospace, 10f);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(textBox);
            Controls.Add(buttons);
            // No accept button is set, so Enter stays in the text box; Escape closes with Cancel.
            CancelButton = cancel;
        }

        /// <summary>
        /// Read by the editor after the dialog closes; it is the whole text box content, line
        /// breaks included.
        /// </summary>
        public string EditedText => textBox.Text;
    }
}
