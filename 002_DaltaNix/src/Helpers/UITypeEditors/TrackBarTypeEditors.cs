using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Edits a number with a drop-down track bar over the range of the property's MinMax
    /// attribute. The track bar counts in steps of 10^-Scale(attribute).
    /// </summary>
    public abstract class TrackBarTypeEditor : UITypeEditor
    {
        protected abstract int Scale(MinMaxAttribute range);

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            MinMaxAttribute range = context?.PropertyDescriptor?.Attributes[typeof(MinMaxAttribute)] as MinMaxAttribute;
            if (editorService == null || range == null || value == null)
                return value;

            double factor = Math.Pow(10, Scale(range));
            TrackBar bar = new TrackBar
            {
                Minimum = (int)Math.Round(range.Min * factor),
                Maximum = (int)Math.Round(range.Max * factor),
                TickStyle = TickStyle.None,
                Width = 200
            };
            int position = (int)Math.Round(Convert.ToDouble(value) * factor);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, position));

            editorService.DropDownControl(bar);

            double result = bar.Value / factor;
            return Convert.ChangeType(result, value.GetType());
        }
    }

    /// <summary>
    /// Track bar over whole numbers.
    /// </summary>
    public class NumericTrackBarTypeEditor : TrackBarTypeEditor
    {
        protected override int Scale(MinMaxAttribute range) => 0;
    }

    /// <summary>
    /// Track bar over decimals, in steps of one unit of the attribute's last decimal place.
    /// </summary>
    public class FloatingPointTrackBarTypeEditor : TrackBarTypeEditor
    {
        protected override int Scale(MinMaxAttribute range) => range.Precision;
    }
}
