/*
 * Two small input forms let the user act on STL shapes through the selected job. ProjectToSTL
 * lists every STL entity among the weld objects, takes a point and on OK asks the job to project
 * onto the chosen STL from that point. CreateMultiShapeFromSTL takes a start and an end point and
 * asks the job to build a multi-shape from the cut between them. STLPointInput supplies the
 * three-box point editor and the shared layout that stacks the prompt, the inputs and OK/Cancel,
 * and wires OK to each form's own handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DaltaNix.Shapes;

namespace DaltaNix
{
    /// <summary>
    /// Asks for the STL shape and the point the selected multi-shape is projected from, then has
    /// the job window project the multi-shape's lines onto the STL.
    /// </summary>
    public class ProjectToSTL : Form
    {
        private readonly MainForm mainForm;
        private readonly ComboBox comboBoxStl = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly STLPointInput pointInput = new STLPointInput();

        public ProjectToSTL(Dictionary<string, Entity> weldObjects, MainForm mainform)
        {
            mainForm = mainform;
            // Only entities whose data is an STLShape are offered; the dictionary keys are not
            // used.
            foreach (Entity entity in weldObjects.Values.Where(e => e.EntityData is STLShape))
            {
                comboBoxStl.Items.Add(new STLItem(entity));
            }
            // With no STL the list stays empty and nothing is selected, so OK shows an error
            // instead of projecting.
            if (comboBoxStl.Items.Count > 0)
                comboBoxStl.SelectedIndex = 0;
            STLPointInput.Layout(this, Properties.Resources.SelectPointForProjectToSTL, new Control[] { comboBoxStl, pointInput }, Ok);
        }

        private void Ok()
        {
            // SelectedItem is null when the list is empty, which fails this pattern match.
            if (!(comboBoxStl.SelectedItem is STLItem item))
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Properties.Resources.ErrorNoSTLFound, this);
                return;
            }
            // Close comes after the job call, so the form stays open if that call throws.
            mainForm.SelectedJob.ProjectToSTL(item.Entity, pointInput.Point);
            Close();
        }

        private class STLItem
        {
            public Entity Entity { get; }
            public STLItem(Entity entity) { Entity = entity; }
            /// <summary>
            /// The list shows each STL by its shape name; the cast holds because only STLShape
            /// entities are wrapped.
            /// </summary>
            public override string ToString() => ((STLShape)Entity.EntityData).Name;
        }
    }

    /// <summary>
    /// Asks for the two points between which the selected STL is cut, then has the job window
    /// make a multi-shape of the cut.
    /// </summary>
    public class CreateMultiShapeFromSTL : Form
    {
        private readonly MainForm mainForm;
        private readonly STLPointInput startInput = new STLPointInput();
        private readonly STLPointInput endInput = new STLPointInput();

        public CreateMultiShapeFromSTL(MainForm mainform)
        {
            mainForm = mainform;
            STLPointInput.Layout(this, Properties.Resources.SelectPointsToCreateMultiShapeFromSTL, new Control[] { startInput, endInput }, Ok);
        }

        private void Ok()
        {
            // Each point is read from its boxes at the moment OK is pressed.
            mainForm.SelectedJob.CreateMultiShapeFromSTL(startInput.Point, endInput.Point);
            Close();
        }
    }

    /// <summary>X, Y and Z boxes for one point in the job's unit.</summary>
    internal class STLPointInput : FlowLayoutPanel
    {
        private readonly NumericUpDown[] boxes = new NumericUpDown[3];

        public STLPointInput()
        {
            AutoSize = true;
            for (int i = 0; i < 3; i++)
            {
                // Range is -100000 to 100000 with three decimals.
                boxes[i] = new NumericUpDown { DecimalPlaces = 3, Minimum = -100000, Maximum = 100000, Width = 80 };
                // The label letter is picked from "XYZ" by index, so box 0 is X, box 1 is Y and
                // box 2 is Z.
                Controls.Add(new Label { Text = "XYZ"[i].ToString(), AutoSize = true, Anchor = AnchorStyles.Left });
                Controls.Add(boxes[i]);
            }
        }

        public Point3D Point => new Point3D((double)boxes[0].Value, (double)boxes[1].Value, (double)boxes[2].Value);

        /// <summary>A prompt, the given inputs and OK/Cancel, stacked in a small tool window.</summary>
        public static void Layout(Form form, string prompt, Control[] inputs, Action ok)
        {
            form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // With a manual start position the form opens at whatever Location it has when it is
            // shown.
            form.StartPosition = FormStartPosition.Manual;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(6) };
            panel.Controls.Add(new Label { Text = prompt, AutoSize = true, MaximumSize = new Size(320, 0) });
            panel.Controls.AddRange(inputs);
            Button buttonOk = new Button { Text = "OK" };
            // Cancel carries DialogResult.Cancel and also closes the form itself, so it closes the
            // form whether it is shown modally or not.
            Button buttonCancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            // OK has no DialogResult, so the form stays open until its handler calls Close; the
            // error path in ProjectToSTL relies on this.
            buttonOk.Click += (s, e) => ok();
            buttonCancel.Click += (s, e) => form.Close();
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(buttonOk);
            buttons.Controls.Add(buttonCancel);
            panel.Controls.Add(buttons);
            form.Controls.Add(panel);
            // Enter runs the OK handler and Escape presses Cancel.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
        }
    }
}
