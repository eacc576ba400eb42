/*
 * Edits the X, Y and Z of any object through reflection, in a drop-down of labelled text boxes.
 * EditValue reads each coordinate with Get and shows a box only for the axes the type has. It then
 * blocks in DropDownControl until the drop-down closes and writes back every box that parses with
 * Set. Member looks for a public instance field first and a public property second, so types with
 * either work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Edits a point or vector (anything with X, Y and maybe Z coordinates) in a drop-down with one
    /// box per coordinate. A copy is returned so the grid sees the change; text that is no number
    /// keeps that coordinate.
    /// </summary>
    public class VectorOrPointEditor : UITypeEditor
    {
        private static readonly string[] axes = { "X", "Y", "Z" };

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context?.PropertyDescriptor != null && context.PropertyDescriptor.IsReadOnly)
                return UITypeEditorEditStyle.None;
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null || value == null)
                return value;

            // A value that is not ICloneable is edited in place and returned as the same object.
            object copy = value is ICloneable ? ((ICloneable)value).Clone() : value;
            TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
            Dictionary<string, TextBox> boxes = new Dictionary<string, TextBox>();
            foreach (string axis in axes)
            {
                double? coordinate = Get(copy, axis);
                if (coordinate == null)
                    continue;
                // Shown and parsed with the current culture, so a displayed 1,5 on a comma-decimal
                // system reads back as 1.5.
                TextBox box = new TextBox { Text = coordinate.Value.ToString(CultureInfo.CurrentCulture), Width = 100 };
                panel.Controls.Add(new Label { Text = axis, AutoSize = true, Anchor = AnchorStyles.Left });
                panel.Controls.Add(box);
                boxes[axis] = box;
            }

            editorService.DropDownControl(panel);

            foreach (KeyValuePair<string, TextBox> pair in boxes)
            {
                double coordinate;
                // The copy is returned even when no box changed.
                if (double.TryParse(pair.Value.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out coordinate))
                    Set(copy, pair.Key, coordinate);
            }
            return copy;
        }

        private static double? Get(object target, string axis)
        {
            MemberInfo member = Member(target, axis);
            // Any numeric member type is read as double; a missing axis gives null, which hides
            // its box.
            if (member is FieldInfo)
                return Convert.ToDouble(((FieldInfo)member).GetValue(target));
            if (member is PropertyInfo)
                return Convert.ToDouble(((PropertyInfo)member).GetValue(target));
            return null;
        }

        private static void Set(object target, string axis, double coordinate)
        {
            MemberInfo member = Member(target, axis);
            // ChangeType converts the double back to the member's type, rounding for integer
            // members, so 2.7 stored into an int X becomes 3; a property without a setter is left
            // as it was.
            if (member is FieldInfo)
                ((FieldInfo)member).SetValue(target, Convert.ChangeType(coordinate, ((FieldInfo)member).FieldType));
            else if (member is PropertyInfo && ((PropertyInfo)member).CanWrite)
                ((PropertyInfo)member).SetValue(target, Convert.ChangeType(coordinate, ((PropertyInfo)member).PropertyType));
        }

        private static MemberInfo Member(object target, string axis)
        {
            Type type = target.GetType();
            return (MemberInfo)type.GetField(axis, BindingFlags.Public | BindingFlags.Instance) ?? type.GetProperty(axis, BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
