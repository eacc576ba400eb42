/*
 * Shows the standard collection dialog and, once it closes, raises a static event carrying the
 * descriptor context of the property being edited. EditValue stores that context in a field while
 * the dialog is open, and the handler hooked onto each created form reads that field when the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    public class EVRARIACollectionEditor : CollectionEditor
    {
        public delegate void EVRARIACollectionEditorFormClosedEventHandler(object sender, System.Windows.Forms.FormClosedEventArgs e, ITypeDescriptorContext context);
        /// <summary>
        /// Because the event is static, every handler hears form closes from every instance of this
        /// editor.
        /// </summary>
        public static event EVRARIACollectionEditorFormClosedEventHandler EVRARIACollectionEditorFormClosed;
        private ITypeDescriptorContext _context;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Captured here because the closed event has no context of its own; it holds the
            // context of the property whose dialog is open.
            ITypeDescriptorContext previous = _context;
            _context = context; // This is so that we can send this context back to the event handler
            try
            {
                return base.EditValue(context, provider, value);
            }
            finally
            {
                // Restoring the prior context stops a nested edit on the same instance from
                // leaving its own context behind for the outer dialog.
                _context = previous;
            }
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {

            // No edit button is offered when the helper judges the grid to be showing several
            // objects at once.
            if (Utils.IsPropertyGridInMultiView(context))
                return System.Drawing.Design.UITypeEditorEditStyle.None;

            return System.Drawing.Design.UITypeEditorEditStyle.Modal; 
        }

        public EVRARIACollectionEditor(Type type) : base(type)
        {
        }

        protected override CollectionForm CreateCollectionForm()
        {
            CollectionForm frm = base.CreateCollectionForm();
            frm.FormClosed+=new System.Windows.Forms.FormClosedEventHandler(collection_FormClosed);
            return frm;
        }

        void collection_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (EVRARIACollectionEditorFormClosed != null)
            {
                EVRARIACollectionEditorFormClosed(this, e, _context);
            }
        }       
    }
}
