/*
 * Two modal editors that let a text shape open its own properties dialog and return what that
 * dialog produced. Both ignore the editor service and show the dialog directly. When the grid's
 * instance is not the matching shape type, or the dialog ends with anything but OK, the value
 * given is returned.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using DaltaNix.Shapes;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>Edits a text shape's text properties in its SelectTextProperty dialog.</summary>
    public class TextPropertiesEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context?.Instance is TextShape shape)
            {
                // The shape supplies the dialog, so it comes set up for this shape; TextProperties
                // is read only after OK.
                SelectTextProperty dialog = shape.GetSelectTextProperty();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.TextProperties;
                }
            }
            return value;
        }
    }

    /// <summary>Edits a Hershey text shape's font settings in its SelectHersheyTextProperty dialog.</summary>
    public class HersheyTextPropertiesEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context?.Instance is HersheyTextShape shape)
            {
                // Same pattern for Hershey text: the shape's dialog is shown and its HFonts
                // returned on OK.
                SelectHersheyTextProperty dialog = shape.GetSelectHersheyTextProperty();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.HFonts;
                }
            }
            return value;
        }
    }
}
