/*
 * Property grid editors for shape properties: image and check box painters for bool values, a
 * drop-down that copies a named weld parameter set into a shape, and a modal table editor for
 * integer lists. IntListEditorForm is the table dialog used by PointEnergyTableEditor and by
 * EnergyOffsetWindow, which derives from it and refills it through SetValues. Every editor that
 * needs the grid's editor service returns the value unchanged when there is none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DaltaNix.Helpers.UITypeEditors
{
    /// <summary>
    /// Paints one of two images beside a bool property, the first for true; the value itself is
    /// picked with the property's boolean converter.
    /// </summary>
    public abstract class BoolImageUITypeEditor : UITypeEditor
    {
        protected abstract Image TrueImage { get; }
        protected abstract Image FalseImage { get; }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.None;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            // Only a boxed bool is painted; for any other value, null included, the cell stays
            // blank.
            if (!(e.Value is bool))
                return;
            Rectangle rect = e.Bounds;
            // The image is drawn as a square in the top left of the cell, its side the shorter of
            // width and height; a 20 by 15 cell gets a 15 by 15 image.
            int side = Math.Min(rect.Width, rect.Height);
            e.Graphics.DrawImage((bool)e.Value ? TrueImage : FalseImage, new Rectangle(rect.X, rect.Y, side, side));
        }
    }

    /// <summary>Shows whether a shape is welded.</summary>
    public class WeldUITypeEditor : BoolImageUITypeEditor
    {
        protected override Image TrueImage => Resources.Weld;
        protected override Image FalseImage => Resources.NoWeld;
    }

    /// <summary>Shows whether a shape is locked against changes.</summary>
    public class LockedUITypeEditor : BoolImageUITypeEditor
    {
        protected override Image TrueImage => Resources.Locked;
        protected override Image FalseImage => Resources.Unlocked;
    }

    /// <summary>Shows whether a shape runs reversed.</summary>
    public class ReverseUITypeEditor : BoolImageUITypeEditor
    {
        protected override Image TrueImage => Resources.Reverse;
        protected override Image FalseImage => Resources.NoReverse;
    }

    /// <summary>
    /// Shows a bool as a check box; clicking the property's button flips the value.
    /// </summary>
    public class CheckBoxInPropertyGridEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style only puts a button on the row; for read-only properties None removes it,
            // so the value cannot be flipped.
            return context?.PropertyDescriptor != null && context.PropertyDescriptor.IsReadOnly ? UITypeEditorEditStyle.None : UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // No dialog is shown: each click on the button returns the negated bool, and a value
            // that is not a bool is returned as it was.
            return value is bool ? !(bool)value : value;
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            ControlPaint.DrawCheckBox(e.Graphics, e.Bounds, e.Value is bool && (bool)e.Value ? ButtonState.Checked : ButtonState.Normal);
        }
    }

    /// <summary>
    /// Picks the weld parameters of a shape from the named sets of the weld parameters window
    /// (Globals.WeldParameters); the shape gets its own copy of the chosen set.
    /// </summary>
    public class WeldingDataEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            // With no named sets there is nothing to pick, so the drop-down is not opened.
            if (editorService == null || Globals.WeldParameters.Count == 0)
                return value;

            ListBox list = new ListBox { SelectionMode = SelectionMode.One };
            list.Items.AddRange(Globals.WeldParameters.Keys.ToArray<object>());
            // The current set's name is preselected, so the open list shows which set the shape
            // uses.
            if (value is WeldingData current && current.WeldName != null)
                list.SelectedItem = current.WeldName;
            // Only a click counts as a pick; closing the drop-down any other way leaves picked
            // false and the value unchanged.
            bool picked = false;
            list.Click += (s, e) => { picked = true; editorService.CloseDropDown(); };
            editorService.DropDownControl(list);

            if (!picked || list.SelectedItem == null)
                return value;
            // The chosen set is cloned, so later edits to the shape's parameters do not change the
            // named set or other shapes that picked it.
            return Globals.WeldParameters[(string)list.SelectedItem].Clone();
        }
    }

    /// <summary>
    /// Edits a list of integers (a shape's point energy table) in a table, one row per point.
    /// </summary>
    public class PointEnergyTableEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider?.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null)
                return value;

            // A value that is not a List<int>, null included, opens an empty table; true lets the
            // user add and delete rows. Values is read before the using block disposes the form.
            using (IntListEditorForm form = new IntListEditorForm(context?.PropertyDescriptor?.DisplayName, value as List<int>, true))
            {
                return editorService.ShowDialog(form) == DialogResult.OK ? form.Values : value;
            }
        }
    }

    /// <summary>
    /// Dialog with one table row per integer; Values is the edited list after OK. Rows can be added
    /// and removed when the list is not of a fixed length.
    /// </summary>
    public class IntListEditorForm : Form
    {
        private readonly DataGridView grid;

        public IntListEditorForm(string title, List<int> values, bool resizable)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 400);
            MinimizeBox = MaximizeBox = false;

            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = resizable,
                AllowUserToDeleteRows = resizable,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grid.Columns.Add("No", "No.");
            grid.Columns[0].ReadOnly = true;
            grid.Columns.Add("Value", Properties.Resources.Value);
            grid.Columns[1].ValueType = typeof(int);
            // Text that is no int makes the grid raise DataError; handling it here keeps the grid
            // from showing its own error dialog.
            grid.DataError += (s, e) => e.Cancel = true;
            // Rows added or removed, by SetValues too, renumber the No. column so it counts 1, 2,
            // 3 from the top.
            grid.RowsAdded += (s, e) => Renumber();
            grid.RowsRemoved += (s, e) => Renumber();
            SetValues(values);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public List<int> Values
        {
            get
            {
                // EndEdit commits a cell still being typed in, so a value entered just before OK
                // is not lost.
                grid.EndEdit();
                // The empty new row at the bottom is skipped and empty cells read as 0; rows 5,
                // empty and 7 give the list [5, 0, 7].
                return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells[1].Value == null ? 0 : Convert.ToInt32(r.Cells[1].Value)).ToList();
            }
        }

        protected void SetValues(List<int> values)
        {
            // Clearing first lets a subclass replace the rows set by the constructor; a null list
            // leaves the table empty.
            grid.Rows.Clear();
            foreach (int v in values ?? new List<int>())
                grid.Rows.Add(null, v);
        }

        private void Renumber()
        {
            foreach (DataGridViewRow row in grid.Rows)
                row.Cells[0].Value = row.IsNewRow ? null : (object)(row.Index + 1);
        }
    }
}
