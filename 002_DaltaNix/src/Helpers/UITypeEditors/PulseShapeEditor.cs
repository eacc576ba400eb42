/*
 * Lets a property grid edit pulse-shaping settings in a modal PulseShapePropertiesEditor dialog.
 * EditValue picks vector or point mode from the value's exact runtime type. It then passes the
 * owning WeldVectorsProperties or WeldPointsProperties to the dialog. Only when the dialog closes
 * with OK does it return a clone of the edited pulse-shaping properties; in every other case it
 * returns the incoming value.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    public class PulseShapeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            PulseShapePropertiesEditor shapeEditor = new PulseShapePropertiesEditor();

            // With a null value and a multi-selection (Instance is an object array), the current
            // value is read from the last selected object only to learn its type. A new default
            // instance of that type then takes its place.
            if (value == null)
            {
                var objArray = (context?.Instance as object[]);
                
                if (objArray != null)
                {
                    var property = objArray[objArray.Length - 1].GetType().GetProperty(context.PropertyDescriptor.Name);
                    value = property.GetValue(objArray[objArray.Length - 1], null);
                    value = Activator.CreateInstance(value.GetType());
                }
            }

            // The comparison uses the exact type, so subclasses of the two accepted types are
            // rejected as well.
            if (value.GetType() != typeof(PulseShapeVectorsProperties) && value.GetType() != typeof(PulseShapePointsProperties))
                throw new Exception("Invalid value! \r\n The value must be a PulseShapeVectorsProperties or PulseShapeVectorsProperties");

            bool isVector = value.GetType() == typeof(PulseShapeVectorsProperties);

            shapeEditor.IsVector = isVector;

            var objects = context.Instance as object[];

            // With a multi-selection, the dialog gets only the first selected object, even though
            // the value type came from the last one. The cast expects that object to match
            // isVector.
            if (objects != null)
            {
                var objArray = (object[])context.Instance;

                if(isVector)
                    shapeEditor.WeldVectorsProperties = (WeldVectorsProperties)objArray[0];
                else
                    shapeEditor.WeldPointsProperties = (WeldPointsProperties)objArray[0];
            }
            else
            {
                if (isVector)
                    shapeEditor.WeldVectorsProperties = (WeldVectorsProperties)context.Instance;
                else
                    shapeEditor.WeldPointsProperties = (WeldPointsProperties)context.Instance;
            }

            // If no editor service is available, no dialog opens and the value is returned
            // unchanged.
            if (!(provider.GetService(typeof(IWindowsFormsEditorService)) is IWindowsFormsEditorService editorService))
                return value;

            if (editorService.ShowDialog(shapeEditor) != System.Windows.Forms.DialogResult.OK)
                return value;

            // Returns a clone, not the dialog's own object, so the grid's new value is not the
            // instance the dialog edited.
            if (isVector)
                return shapeEditor.WeldVectorsProperties.WeldPulseShapingProperties.Clone();
            else
                return shapeEditor.WeldPointsProperties.PointsWeldPulseShapingProperties.Clone();
        }
    }
}
