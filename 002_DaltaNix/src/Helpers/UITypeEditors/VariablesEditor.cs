/*
 * Lets a property that stores a register as an int index show and pick the register by name.
 * VariablesEditor fills a drop-down with the names of MainForm.Variables in their order, so a list
 * position equals the register index. VariablesConverter turns an index into a name for display
 * and a typed name back into the index.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Picks a register from a drop-down list of the register names; the value is the register's
    /// index in MainForm.Variables.
    /// </summary>
    public class VariablesEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context?.PropertyDescriptor != null && context.PropertyDescriptor.IsReadOnly)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null || MainForm.Variables == null)
                return value;

            ListBox list = new ListBox { SelectionMode = SelectionMode.One };
            foreach (BindableString variable in MainForm.Variables)
                list.Items.Add(variable.Name);
            // A value that is not an int, or lies outside the list, leaves nothing preselected.
            int index = value is int ? (int)value : -1;
            if (index >= 0 && index < list.Items.Count)
                list.SelectedIndex = index;
            // The handler is attached after the preselection, so setting the current index does
            // not close the drop-down at once; the first change by the user does.
            list.SelectedValueChanged += (s, e) => editorService.CloseDropDown();

            editorService.DropDownControl(list);
            // Closing without a selection keeps the old value.
            return list.SelectedIndex < 0 ? value : list.SelectedIndex;
        }
    }
}

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Shows a register index as the register's name and reads a name (or a number) back to the
    /// index.
    /// </summary>
    public class VariablesConverter : Int32Converter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is int)
            {
                int index = (int)value;
                // An index outside the registers, or no registers at all, falls through to the
                // base, which shows the plain number.
                if (MainForm.Variables != null && index >= 0 && index < MainForm.Variables.Length)
                    return MainForm.Variables[index].Name;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null && MainForm.Variables != null)
            {
                // The first register with that exact name wins; text matching no name is parsed as
                // a number by the base, so with registers A and B, "B" gives 1 and "7" gives 7.
                for (int i = 0; i < MainForm.Variables.Length; i++)
                {
                    if (MainForm.Variables[i].Name == text)
                        return i;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
