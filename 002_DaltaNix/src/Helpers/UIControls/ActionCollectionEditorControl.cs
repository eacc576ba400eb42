/*
 * Presents ActionList as a numbered list beside a property grid: picking an entry shows that
 * ActionCollectionBase in the grid, and the Add, Insert and Remove buttons change the list and
 * then rebuild the numbering through UpdateActions. ActionList must be assigned before the control
 * loads, because the Load handler reads it at once. List box positions match ActionList positions,
 * since every rebuild writes one entry per action in order.
 */
using DaltaNix.Helpers.UIControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UIControls
{
    public partial class ActionCollectionEditorControl : UserControl
    {
        public List<ActionCollectionBase> ActionList { get; set; }

        public ActionCollectionEditorControl(string text, bool isFunctionAuthorized)
        {
            InitializeComponent();
            this.Text = text;
            titleLabel.Text = text;

            // Without authorization the entries can still be browsed, but editing and the three
            // buttons are disabled.
            propertyGridAction.Enabled = isFunctionAuthorized;
            daltaNixButtonInsert.Enabled = isFunctionAuthorized;
            daltaNixButtonAdd.Enabled = isFunctionAuthorized;
            daltaNixButtonRemove.Enabled = isFunctionAuthorized;
        }

        private void UpdateActions()
        {
            int index = 1;
            listBoxActions.Items.Clear();
            ActionList.ForEach(a => listBoxActions.Items.Add((index++).ToString()));
            // Selecting the last entry raises SelectedIndexChanged, which loads it into the grid;
            // an empty list gives -1 and clears the grid.
            listBoxActions.SelectedIndex = ActionList.Count - 1;
        }

        private void daltaNixButtonAdd_Click(object sender, EventArgs e)
        {
            ActionList.Add(new ActionCollectionBase());
            UpdateActions();
        }

        private void daltaNixButtonInsert_Click(object sender, EventArgs e)
        {
            if (listBoxActions.SelectedIndex >= 0)
            {
                // The new action goes before the selected one: with three actions and the second
                // selected, it lands at index 1, and after the rebuild the selection moves to
                // entry 4 rather than to the inserted action.
                ActionList.Insert(listBoxActions.SelectedIndex, new ActionCollectionBase());
                UpdateActions();
            }
        }

        private void daltaNixButtonRemove_Click(object sender, EventArgs e)
        {
            propertyGridAction.SelectedObject = null;
            if (listBoxActions.SelectedIndex >= 0)
            {
                ActionList.RemoveAt(listBoxActions.SelectedIndex);
                UpdateActions();
            }
        }

        private void listBoxActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxActions.SelectedIndex < 0)
            {
                propertyGridAction.SelectedObject = null;
            }
            else
            {
                ActionCollectionBase selection = ActionList.ElementAt(listBoxActions.SelectedIndex);
                propertyGridAction.SelectedObject = selection;
            }
            propertyGridAction.ExpandAllGridItems();
            propertyGridAction.Refresh();
        }

        private void ActionCollectionEditorControl_Load(object sender, EventArgs e)
        {
            UpdateActions();
        }

        private void propertyGridAction_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            propertyGridAction.ExpandAllGridItems();
            propertyGridAction.Refresh();
        }
    }
}
