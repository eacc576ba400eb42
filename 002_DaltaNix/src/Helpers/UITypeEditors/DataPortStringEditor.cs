using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Edits a string sent to or read from a data port (serial or TCP) in a multi-line drop-down,
    /// so line breaks and tabs can be part of it.
    /// </summary>
    public class DataPortStringEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
                return value;

            TextBox box = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                AcceptsTab = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                Width = 250,
                Height = 100,
                Text = value as string ?? ""
            };
            editorService.DropDownControl(box);
            return box.Text;
        }
    }
}
