using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DaltaNix.Shapes;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.UIControls;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Edits the points of a points alignment in the collection editor; each new point gets the
    /// PointAlignmentObject defaults.
    /// </summary>
    public class PointAlignmentObjectEditor : CollectionEditor
    {
        public PointAlignmentObjectEditor() : base(typeof(List<PointAlignmentObject>))
        {
        }
    }

    /// <summary>
    /// Edits the lines of a lines alignment in the collection editor.
    /// </summary>
    public class LineAlignmentObjectEditor : CollectionEditor
    {
        public LineAlignmentObjectEditor() : base(typeof(List<LineAlignmentObject>))
        {
        }
    }

    /// <summary>
    /// Opens the alignment object editor for the shape's alignment object; the object is edited in
    /// place, so the same object is returned.
    /// </summary>
    public class AlignmentObjectTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService != null && value is AlignmentObject alignmentObject)
            {
                using (var editor = new AlignmentObjectEditor(alignmentObject))
                {
                    editorService.ShowDialog(editor);
                }
            }
            return value;
        }
    }
}
