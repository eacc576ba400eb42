/*
 * Property-grid editor that opens an EnergyOffsetWindow as a modal dialog for one of three energy
 * offset values on weld shapes. EditValue picks which offset the window handles by matching the
 * edited property's display name to resource strings. It then hands the window the selected shape
 * or shapes, shows it through the editor service and, on OK, reads the chosen offset back from
 * window.WeldShape. Cancelling, or having no editor service, returns the incoming value unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using DaltaNix.Shapes;


namespace DaltaNix.Helpers.UITypeEditors
{
    public class EnergyOffsetEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // If the display name matches none of the three resource strings, EneryOffsetType is
            // left at whatever value the window starts with.
            EnergyOffsetWindow window = new EnergyOffsetWindow();

            // If Reflow
            if (context.PropertyDescriptor.DisplayName == Properties.Resources.ReflowEnergyOffset)
            {
                window.EneryOffsetType = EneryOffsetType.ReflowEnergyOffset;
            }
            else if (context.PropertyDescriptor.DisplayName == Properties.Resources.RingEnergyOffset)
            {
                window.EneryOffsetType = EneryOffsetType.RingEnergyOffset;
            }
            else if (context.PropertyDescriptor.DisplayName == Properties.Resources.EnergyOffset)
            {
                window.EneryOffsetType = EneryOffsetType.EnergyOffset;
            }

            // Allow the window to process for a multiple items is something is selected in the properties window
            if (context.Instance is object[])
            {
                // With several objects selected the grid passes them as an array; every element
                // must be a WeldShapesBase or the cast throws, and the first element becomes the
                // window's primary shape.
                object[] instanceArray = (object[])context.Instance;

                window.WeldShapes = new List<WeldShapesBase>();
                for (int i = 0; i < instanceArray.Length; i++)
                {
                    window.WeldShapes.Add((WeldShapesBase)instanceArray[i]);
                }
                window.WeldShape = (WeldShapesBase)instanceArray[0];                
            }
            else
            {
                window.WeldShape = (WeldShapesBase)(context.Instance);
            }

            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (service != null)
            {
                if (service.ShowDialog(window) == DialogResult.OK)
                {
                    // The result is read from window.WeldShape, so with multiple selection it is
                    // the first shape's value; the default label sends any unmatched type to
                    // EnergyOffset.
                    switch (window.EneryOffsetType)
                    {
                        default:
                        case EneryOffsetType.EnergyOffset:
                            return window.WeldShape.EnergyOffset;
                        case EneryOffsetType.ReflowEnergyOffset:
                            return window.WeldShape.ReflowEnergyOffset;
                        case EneryOffsetType.RingEnergyOffset:
                            return window.WeldShape.RingEnergyOffset;
                    }

                }
                else
                {
                    return value;
                }
            }

            return value;
        }
    }
}
