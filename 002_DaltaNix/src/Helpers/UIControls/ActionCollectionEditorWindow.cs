/*
 * A dialog for editing the caller's list of ActionCollectionBase items: the list box shows 1-based
 * positions and the property grid shows the selected item. Add, Insert and Remove change
 * ActionList in place and then call UpdateActions to rebuild the list box. Rebuilding selects the
 * last entry, which raises SelectedIndexChanged and loads that item into the grid. When the caller
 * is not authorized, the editing buttons and OK are disabled, and the grid shows the result of
 * TypedClone and MakeItemReadOnlyIfApplicable(false) rather than the list element itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
  public class ActionCollectionEditorWindow : Form
  {
    /// <summary>
    /// Must be set before the form loads, because Load and every button handler read it without a
    /// null check.
    /// </summary>
    public List<ActionCollectionBase> ActionList { get; set; }
    private bool isFunctionAuthorized;

    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private TableLayoutPanel tableLayoutPanel2;
    private DaltaNixButton daltaNixButtonRemove;
    private DaltaNixButton daltaNixButtonAdd;
    private DaltaNixButton buttonCancel;
    private DaltaNixButton buttonOK;
    private SplitContainer splitContainer1;
    private ListBox listBoxActions;
    private PropertyGrid propertyGridAction;
    private DaltaNixButton daltaNixButtonInsert;

    public ActionCollectionEditorWindow(string text, bool isFunctionAuthorized)
    {
      InitializeComponent();


      this.Text = text;


      this.isFunctionAuthorized = isFunctionAuthorized;
      daltaNixButtonRemove.Enabled = isFunctionAuthorized;
      daltaNixButtonAdd.Enabled = isFunctionAuthorized;
      buttonOK.Enabled = isFunctionAuthorized;
      daltaNixButtonInsert.Enabled = isFunctionAuthorized;
    }

    /// <summary>
    /// Labels are positions, not item data: with three actions the list shows "1", "2", "3" and
    /// index 2 is selected; an empty list sets SelectedIndex to -1, which leaves nothing selected.
    /// </summary>
    private void UpdateActions()
    {
      int index = 1;
      listBoxActions.Items.Clear();
      ActionList.ForEach(a => listBoxActions.Items.Add($"{index++}"));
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
        // The new item goes before the selected one, so with index 1 selected the old item moves
        // to index 2, and UpdateActions then moves the selection to the last entry.
        ActionList.Insert(listBoxActions.SelectedIndex, new ActionCollectionBase());
        UpdateActions();
      }
    }

    private void daltaNixButtonRemove_Click(object sender, EventArgs e)
    {
      // The grid is cleared before the check, so Remove with no selection still empties it.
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
        propertyGridAction.SelectedObject = null;
      else
      {
        propertyGridAction.SelectedObject = isFunctionAuthorized
          ? ActionList.ElementAt(listBoxActions.SelectedIndex)
          : (ActionCollectionBase)ActionList.ElementAt(listBoxActions.SelectedIndex).TypedClone().MakeItemReadOnlyIfApplicable(false);
      }

      propertyGridAction.ExpandAllGridItems();
      propertyGridAction.Refresh();
    }

    private void ActionCollectionEditorWindow_Load(object sender, EventArgs e)
    {
      UpdateActions();
    }

    private void propertyGridAction_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
      propertyGridAction.ExpandAllGridItems();
      propertyGridAction.Refresh();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      tableLayoutPanel1 = new TableLayoutPanel();
      tableLayoutPanel2 = new TableLayoutPanel();
      daltaNixButtonInsert = new DaltaNixButton();
      daltaNixButtonAdd = new DaltaNixButton();
      buttonCancel = new DaltaNixButton();
      buttonOK = new DaltaNixButton();
      daltaNixButtonRemove = new DaltaNixButton();
      splitContainer1 = new SplitContainer();
      listBoxActions = new ListBox();
      propertyGridAction = new PropertyGrid();
      tableLayoutPanel1.SuspendLayout();
      tableLayoutPanel2.SuspendLayout();
      ((ISupportInitialize)splitContainer1).BeginInit();
      splitContainer1.Panel1.SuspendLayout();
      splitContainer1.Panel2.SuspendLayout();
      splitContainer1.SuspendLayout();
      SuspendLayout();

      // tableLayoutPanel1
      tableLayoutPanel1.ColumnCount = 1;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
      tableLayoutPanel1.Controls.Add(splitContainer1, 0, 0);
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new Point(0, 0);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 2;
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
      tableLayoutPanel1.Size = new Size(509, 483);
      tableLayoutPanel1.TabIndex = 0;

      // tableLayoutPanel2
      tableLayoutPanel2.ColumnCount = 5;
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
      tableLayoutPanel2.Controls.Add(daltaNixButtonInsert, 0, 0);
      tableLayoutPanel2.Controls.Add(daltaNixButtonAdd, 0, 0);
      tableLayoutPanel2.Controls.Add(buttonCancel, 4, 0);
      tableLayoutPanel2.Controls.Add(buttonOK, 3, 0);
      tableLayoutPanel2.Controls.Add(daltaNixButtonRemove, 2, 0);
      tableLayoutPanel2.Dock = DockStyle.Fill;
      tableLayoutPanel2.Location = new Point(4, 439);
      tableLayoutPanel2.Margin = new Padding(4);
      tableLayoutPanel2.Name = "tableLayoutPanel2";
      tableLayoutPanel2.RowCount = 1;
      tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel2.Size = new Size(501, 40);
      tableLayoutPanel2.TabIndex = 1;

      // daltaNixButtonInsert
      daltaNixButtonInsert.Anchor = AnchorStyles.None;
      daltaNixButtonInsert.AutoSize = true;
      daltaNixButtonInsert.BackColor = Color.Gold;
      daltaNixButtonInsert.FlatStyle = FlatStyle.Flat;
      daltaNixButtonInsert.ForeColor = Color.Black;
      daltaNixButtonInsert.ImeMode = ImeMode.NoControl;
      daltaNixButtonInsert.Location = new Point(103, 2);
      daltaNixButtonInsert.Margin = new Padding(2);
      daltaNixButtonInsert.MaximumSize = new Size(150, 36);
      daltaNixButtonInsert.Name = "daltaNixButtonInsert";
      daltaNixButtonInsert.Size = new Size(93, 36);
      daltaNixButtonInsert.TabIndex = 4;
      daltaNixButtonInsert.Text = "Insert";
      daltaNixButtonInsert.UseVisualStyleBackColor = false;
      daltaNixButtonInsert.Click += daltaNixButtonInsert_Click;

      // daltaNixButtonAdd
      daltaNixButtonAdd.Anchor = AnchorStyles.None;
      daltaNixButtonAdd.AutoSize = true;
      daltaNixButtonAdd.BackColor = Color.Gold;
      daltaNixButtonAdd.FlatStyle = FlatStyle.Flat;
      daltaNixButtonAdd.ForeColor = Color.Black;
      daltaNixButtonAdd.ImeMode = ImeMode.NoControl;
      daltaNixButtonAdd.Location = new Point(3, 2);
      daltaNixButtonAdd.Margin = new Padding(2);
      daltaNixButtonAdd.MaximumSize = new Size(150, 36);
      daltaNixButtonAdd.Name = "daltaNixButtonAdd";
      daltaNixButtonAdd.Size = new Size(93, 36);
      daltaNixButtonAdd.TabIndex = 3;
      daltaNixButtonAdd.Text = "Add";
      daltaNixButtonAdd.UseVisualStyleBackColor = false;
      daltaNixButtonAdd.Click += daltaNixButtonAdd_Click;

      // buttonCancel
      buttonCancel.Anchor = AnchorStyles.None;
      buttonCancel.AutoSize = true;
      buttonCancel.BackColor = Color.Gold;
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.FlatStyle = FlatStyle.Flat;
      buttonCancel.ForeColor = Color.Black;
      buttonCancel.ImeMode = ImeMode.NoControl;
      buttonCancel.Location = new Point(403, 2);
      buttonCancel.Margin = new Padding(2);
      buttonCancel.MaximumSize = new Size(150, 36);
      buttonCancel.Name = "buttonCancel";
      buttonCancel.Size = new Size(94, 36);
      buttonCancel.TabIndex = 0;
      buttonCancel.Text = "Cancel";
      buttonCancel.UseVisualStyleBackColor = false;

      // buttonOK
      buttonOK.Anchor = AnchorStyles.None;
      buttonOK.AutoSize = true;
      buttonOK.BackColor = Color.Gold;
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.FlatStyle = FlatStyle.Flat;
      buttonOK.ForeColor = Color.Black;
      buttonOK.ImeMode = ImeMode.NoControl;
      buttonOK.Location = new Point(303, 2);
      buttonOK.Margin = new Padding(2);
      buttonOK.MaximumSize = new Size(150, 36);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new Size(93, 36);
      buttonOK.TabIndex = 1;
      buttonOK.Text = "OK";
      buttonOK.UseVisualStyleBackColor = false;

      // daltaNixButtonRemove
      daltaNixButtonRemove.Anchor = AnchorStyles.None;
      daltaNixButtonRemove.AutoSize = true;
      daltaNixButtonRemove.BackColor = Color.Gold;
      daltaNixButtonRemove.FlatStyle = FlatStyle.Flat;
      daltaNixButtonRemove.ForeColor = Color.Black;
      daltaNixButtonRemove.ImeMode = ImeMode.NoControl;
      daltaNixButtonRemove.Location = new Point(203, 2);
      daltaNixButtonRemove.Margin = new Padding(2);
      daltaNixButtonRemove.MaximumSize = new Size(150, 36);
      daltaNixButtonRemove.Name = "daltaNixButtonRemove";
      daltaNixButtonRemove.Size = new Size(93, 36);
      daltaNixButtonRemove.TabIndex = 2;
      daltaNixButtonRemove.Text = "Remove";
      daltaNixButtonRemove.UseVisualStyleBackColor = false;
      daltaNixButtonRemove.Click += daltaNixButtonRemove_Click;

      // splitContainer1
      splitContainer1.Dock = DockStyle.Fill;
      splitContainer1.Location = new Point(3, 3);
      splitContainer1.Name = "splitContainer1";
      splitContainer1.Panel1.Controls.Add(listBoxActions);
      splitContainer1.Panel2.Controls.Add(propertyGridAction);
      splitContainer1.Size = new Size(503, 429);
      splitContainer1.SplitterDistance = 51;
      splitContainer1.TabIndex = 2;

      // listBoxActions
      listBoxActions.Dock = DockStyle.Fill;
      listBoxActions.FormattingEnabled = true;
      listBoxActions.Location = new Point(0, 0);
      listBoxActions.Name = "listBoxActions";
      listBoxActions.Size = new Size(51, 429);
      listBoxActions.TabIndex = 0;
      listBoxActions.SelectedIndexChanged += listBoxActions_SelectedIndexChanged;

      // propertyGridAction
      propertyGridAction.CategoryForeColor = SystemColors.InactiveCaptionText;
      propertyGridAction.Dock = DockStyle.Fill;
      propertyGridAction.Location = new Point(0, 0);
      propertyGridAction.Name = "propertyGridAction";
      propertyGridAction.PropertySort = PropertySort.Categorized;
      propertyGridAction.Size = new Size(448, 429);
      propertyGridAction.TabIndex = 2;
      propertyGridAction.ToolbarVisible = false;
      propertyGridAction.PropertyValueChanged += propertyGridAction_PropertyValueChanged;

      // ActionCollectionEditorWindow
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(509, 483);
      ControlBox = false;
      Controls.Add(tableLayoutPanel1);
      Name = "ActionCollectionEditorWindow";
      StartPosition = FormStartPosition.CenterParent;
      Text = "Action Collection Editor";
      Load += ActionCollectionEditorWindow_Load;
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel2.ResumeLayout(false);
      tableLayoutPanel2.PerformLayout();
      splitContainer1.Panel1.ResumeLayout(false);
      splitContainer1.Panel2.ResumeLayout(false);
      ((ISupportInitialize)splitContainer1).EndInit();
      splitContainer1.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
