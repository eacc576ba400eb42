/*
 * Opens a modal dialog from a property grid so the laser table of a WeldVectorsCleaningProperties
 * object can be edited. EditValue reads the table and maximum velocity from the selected object,
 * passes them to LaserTableWindow, and returns the window's LaserTableEdited list when the dialog
 * ends with OK. On any other result, or when no editor service is available, the incoming value is
 * returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers
{
    public class LaserTableEditor : System.Drawing.Design.UITypeEditor
    {
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue, rather
            // than a dropdown.
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            List<LaserTableEntry> RawTable = new List<LaserTableEntry>();
            float MaxV = 0f;

            // When several objects are selected, the grid passes them as an array, and only
            // element 0 supplies the data shown in the dialog. Each element is cast directly, so
            // an instance that is not WeldVectorsCleaningProperties throws InvalidCastException.
            if (context.Instance is Object[])
            {
                Object[] objs = (Object[])context.Instance;
                RawTable = ((WeldVectorsCleaningProperties)objs[0]).LaserTable;
                MaxV = ((WeldVectorsCleaningProperties)objs[0]).VelocityMaximum;
            }
            else
            {
                RawTable = ((WeldVectorsCleaningProperties)context.Instance).LaserTable;
                MaxV = ((WeldVectorsCleaningProperties)context.Instance).VelocityMaximum;
            }


            LaserTableWindow form = new LaserTableWindow(RawTable, MaxV);

            // GetService returns null when there is no Windows Forms editor host; then no dialog
            // is shown and the value is returned as it came.
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService != null)
            {
                List<LaserTableEntry> x = new List<LaserTableEntry>();
                if (editorService.ShowDialog(form) == System.Windows.Forms.DialogResult.OK)
                {
                    x = form.LaserTableEdited;

                    if (context.Instance is Object[])
                    {
                        Object[] objs = (Object[])context.Instance;
                        for (int i = 0; i < objs.Length; i++)
                        {
                            List<LaserTableEntry> raw = ((WeldVectorsCleaningProperties)objs[i]).LaserTable;
                            raw = new List<LaserTableEntry>();
                            foreach (LaserTableEntry obj in x)
                            {
                                raw.Add(obj);
                            }
                        }

                        RawTable = ((WeldVectorsCleaningProperties)objs[0]).LaserTable;
                    }
                    // The value returned from EditValue is what the property grid writes back to
                    // the edited property.
                    return x;
                }
                else
                    return value;
            }

            return value;
        }
    }
}
