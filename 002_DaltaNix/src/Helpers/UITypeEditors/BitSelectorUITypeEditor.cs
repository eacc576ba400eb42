/*
 * Lets a property grid pick a whole number from 0 to 31 from a list. Choosing a row closes the
 * list at once through the selection handler, and the parsed row text becomes the new value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    class BitSelectorUITypeEditor : UITypeEditor
    {
        private IWindowsFormsEditorService _editorService;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _editorService = (IWindowsFormsEditorService)
             provider.GetService(typeof(IWindowsFormsEditorService));

            ListBox lst = new ListBox();
            lst.SelectionMode = SelectionMode.One;
            lst.SelectedValueChanged += new EventHandler(OnListBoxSelectedValueChanged);
            lst.DisplayMember = "Bit";
            // Rows hold the text of 0 to 31, so a row's index equals its number. The row matching
            // the current value is preselected; for example, value 5 selects row 5.
            for (int i = 0; i < 32; i++)
            {
                int itemAdded = lst.Items.Add(i.ToString());
                if (i == (UInt32)value)
                {
                    lst.SelectedIndex = itemAdded;
                }
            }

            // Blocks until the list closes. The selection handler closes it, so any click on a row
            // ends the edit.
            _editorService.DropDownControl(lst);
            if (lst.SelectedItem == null) // no selection, return the passed-in value as is
                return value;
            else 
                return UInt32.Parse(lst.SelectedItem.ToString());
        }

        private void OnListBoxSelectedValueChanged(object sender, EventArgs e)
        {
            // When the selection of the list changes, close the drop down control
            _editorService.CloseDropDown();
        }
    }
}
