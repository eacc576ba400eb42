using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Adds a register to a serializer pattern: picking a register from the drop-down appends its
    /// name in braces, "{Name}", which the pattern's parser replaces with the register's value.
    /// </summary>
    public class RegisterEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null || MainForm.Variables == null)
                return value;

            ListBox list = new ListBox { SelectionMode = SelectionMode.One };
            foreach (BindableString variable in MainForm.Variables)
                list.Items.Add(variable.Name);
            bool picked = false;
            list.Click += (s, e) => { picked = true; editorService.CloseDropDown(); };
            editorService.DropDownControl(list);

            if (!picked || list.SelectedItem == null)
                return value;
            return (value as string ?? string.Empty) + "{" + list.SelectedItem + "}";
        }
    }

    /// <summary>
    /// Edits a port mask (a UInt32) as a list of bit check boxes in a drop-down.
    /// </summary>
    public abstract class PortMaskEditor : UITypeEditor
    {
        protected abstract string PortName { get; }
        protected virtual int BitCount => 16;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
                return value;

            uint mask = value is uint ? (uint)value : 0;
            CheckedListBox list = new CheckedListBox { CheckOnClick = true, Height = 16 * BitCount + 4 };
            for (int bit = 0; bit < BitCount; bit++)
                list.Items.Add($"{PortName} {bit}", (mask & (1u << bit)) != 0);
            editorService.DropDownControl(list);

            uint result = 0;
            foreach (int bit in list.CheckedIndices)
                result |= 1u << bit;
            return result;
        }
    }

    /// <summary>Edits a port C mask.</summary>
    public class PortCMaskEditor : PortMaskEditor
    {
        protected override string PortName => Properties.Resources.PortC;
    }

    /// <summary>Edits a port F mask.</summary>
    public class PortFMaskEditor : PortMaskEditor
    {
        protected override string PortName => "Port F";
    }
}

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Shows a serializer pattern as its text ("" for none) and takes typed text as is, trimmed.
    /// </summary>
    public class SerializerEditorConverter : StringConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
                return value as string ?? string.Empty;
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
                return text.Trim();
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Shows a mask as hexadecimal and takes no typed text: the value is changed only through the
    /// property's editor.
    /// </summary>
    public class DoNothingEditorConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is uint)
                return string.Format(CultureInfo.InvariantCulture, "0x{0:X8}", (uint)value);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
