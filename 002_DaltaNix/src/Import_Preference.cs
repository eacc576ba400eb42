/*
 * Shows import options for a DXF, STL, STEP or SVG shape and applies the user's choices. The
 * constructor picks which controls to show from the shape's runtime type and keeps the shape in
 * the matching typed field. The move-to-center and size-to-fit checkboxes transform the block
 * reference in the viewport straight away. Each stores the vector it applied, so unchecking can
 * reverse it. The OK button copies layer, weld-and-sort, tolerance and segment settings onto the
 * shape, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DaltaNix.Helpers.Localization;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Shapes;
using DaltaNix.Units;
using static DaltaNix.DaltaNixConfig;
using ScanPackHelper;

namespace DaltaNix
{
    public class Import_Preference : Form
    {
        private BlockReference blockReference;

        /// <summary>
        /// Translation last applied by move-to-center. Unchecking negates it to undo the move.
        /// </summary>
        private Vector3D moveToCenterVector = new Vector3D();

        /// <summary>
        /// Scale factors last applied by size-to-fit. Unchecking applies their reciprocals.
        /// </summary>
        private Vector3D sizeToFitVector = new Vector3D();

        private ViewportLayout viewportLayout;

        private WeldingSurfaceClass WeldingSurface;

        private DXFShape dxf;

        private STLShape stl;

        private STEPShape step;

        private SVGShape svg;

        /// <summary>
        /// Unit that the welding-surface limits are converted into before they are compared with
        /// the block's box size.
        /// </summary>
        private UserUnits jobUnit = UserUnits.mm;

        private IContainer components;

        private DaltaNixButton buttonOK;

        private CheckBox checkBoxMoveToTheCEnter;

        private CheckBox checkBoxSizeToFit;

        private CheckBox checkBoxAspectRatio;

        private CheckedListBox checkedListBox1;

        private GroupBox groupBoxLayers;

        private CheckBox checkBoxWeldAndSort;

        private GroupBox groupBoxTolerance;

        private TextBox textBoxGapTolerance;

        private GroupBox segmentGroup;

        private TextBox segmentsBox;

        /// <summary>
        /// Only one of dxf, stl, step and svg gets set here, and buttonOK_Click tests them for
        /// null. If the shape is none of the four types, every control keeps its designer
        /// visibility.
        /// </summary>
        public Import_Preference(ViewportLayout vp, BlockReference br, UserUnits unit, WeldingSurfaceClass weldingSurface, WeldShapesBase shape)
        {
            ResourceLib.RegisterLocalizableForm(this);
            viewportLayout = vp;
            blockReference = br;
            jobUnit = unit;
            ResourceLib.RegisterLocalizableForm(this);
            InitializeComponent();
            WeldingSurface = weldingSurface;
            if (shape is DXFShape)
            {
                dxf = (DXFShape)shape;
                dxf.Layers.ForEach(delegate (string l)
                {
                    // Every DXF layer starts checked, so all layers are imported unless the user
                    // unticks some.
                    checkedListBox1.Items.Add(l, isChecked: true);
                });
                segmentGroup.Visible = false;
            }
            else if (shape is STLShape)
            {
                // For STL and STEP only the move and size options stay visible.
                stl = (STLShape)shape;
                checkBoxAspectRatio.Visible = false;
                checkBoxWeldAndSort.Visible = false;
                groupBoxLayers.Visible = false;
                groupBoxTolerance.Visible = false;
                segmentGroup.Visible = false;
            }
            else if (shape is STEPShape)
            {
                step = (STEPShape)shape;
                checkBoxAspectRatio.Visible = false;
                checkBoxWeldAndSort.Visible = false;
                groupBoxLayers.Visible = false;
                groupBoxTolerance.Visible = false;
                segmentGroup.Visible = false;
            }
            else if (shape is SVGShape)
            {
                svg = (SVGShape)shape;
                groupBoxLayers.Visible = false;
                segmentGroup.Visible = true;
            }
        }

        /// <summary>
        /// STL and STEP shapes receive nothing here, because only the dxf and svg fields are
        /// checked.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (dxf != null)
            {
                // If every layer is checked, LayersToShow becomes null rather than a full list.
                // For example, 3 of 3 checked gives null, while 2 of 3 gives a two-item list.
                if (checkedListBox1.CheckedItems.Count != checkedListBox1.Items.Count)
                {
                    dxf.LayersToShow = new List<string>();
                    foreach (object checkedItem in checkedListBox1.CheckedItems)
                    {
                        dxf.LayersToShow.Add(checkedItem.ToString());
                    }
                }
                else
                {
                    dxf.LayersToShow = null;
                }
                float result = 0f;
                dxf.WeldAndSort = checkBoxWeldAndSort.Checked;
                // If the text does not parse as a float in the current culture, the shape's
                // existing GapTolerance stays unchanged.
                if (float.TryParse(textBoxGapTolerance.Text, out result))
                {
                    dxf.GapTolerance = result;
                }
            }
            if (svg != null)
            {
                float result = 0f;
                int result2 = 3;
                svg.WeldAndSort = checkBoxWeldAndSort.Checked;
                if (float.TryParse(textBoxGapTolerance.Text, out result))
                {
                    svg.GapTolerance = result;
                }
                // Segments is only overwritten when the box holds a valid integer.
                if (int.TryParse(segmentsBox.Text, out result2))
                {
                    svg.Segments = result2;
                }
            }
            Close();
        }

        private void checkBoxMoveToTheCEnter_CheckedChanged(object sender, EventArgs e)
        {
            Transformation transformation = new Transformation();
            if (checkBoxMoveToTheCEnter.Checked)
            {
                Entity entity = blockReference;
                // The vector is the negated box center. For example, BoxMin.X = 10 and BoxSize.X =
                // 40 give -40/2 - 10 = -30, which moves a center at x = 30 to the origin.
                moveToCenterVector = new Vector3D(0.0 - entity.BoxSize.X / 2.0 - entity.BoxMin.X, 0.0 - entity.BoxSize.Y / 2.0 - entity.BoxMin.Y, 0.0 - entity.BoxSize.Z / 2.0 - entity.BoxMin.Z);
                transformation.Translation(moveToCenterVector);
                blockReference.TransformBy(transformation);
                viewportLayout.Entities.Regen();
                viewportLayout.Refresh();
                return;
            }
            // Negating the stored vector in place undoes the earlier move. This relies on check
            // and uncheck events alternating.
            moveToCenterVector.Negate();
            transformation.Translation(moveToCenterVector);
            blockReference.TransformBy(transformation);
            viewportLayout.Entities.Regen();
            viewportLayout.Refresh();
        }

        private void checkBoxSizeToFit_CheckedChanged(object sender, EventArgs e)
        {
            Transformation transformation = new Transformation();
            if (checkBoxSizeToFit.Checked)
            {
                // The surface limits are stored in mm and are converted to the job unit so they
                // match the block's box dimensions.
                float value = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.XStart, jobUnit);
                float value2 = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.XEnd, jobUnit);
                float value3 = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.YStart, jobUnit);
                float value4 = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.YEnd, jobUnit);
                float num = Math.Abs(value2 - value);
                float num2 = Math.Abs(value4 - value3);
                Entity entity = blockReference;
                if (checkBoxAspectRatio.Checked)
                {
                    // The uniform factor is the smaller ratio, so the shape fits on both axes. For
                    // example, a 200x100 surface and a 400x100 box give min(0.5, 1) = 0.5. Z is
                    // never scaled.
                    double num3 = Math.Min(num / entity.BoxSize.X, num2 / entity.BoxSize.Y);
                    sizeToFitVector = new Vector3D(num3, num3, 1.0);
                }
                else
                {
                    sizeToFitVector = new Vector3D(num / entity.BoxSize.X, num2 / entity.BoxSize.Y, 1.0);
                }
                transformation.Scale(sizeToFitVector);
                blockReference.TransformBy(transformation);
                viewportLayout.Entities.Regen();
                viewportLayout.Refresh();
            }
            else
            {
                // Reciprocals of the stored factors undo the earlier scale; for example, 0.5
                // becomes 2.
                sizeToFitVector = new Vector3D(1.0 / sizeToFitVector.X, 1.0 / sizeToFitVector.Y, 1.0 / sizeToFitVector.Z);
                transformation.Scale(sizeToFitVector);
                blockReference.TransformBy(transformation);
                viewportLayout.Entities.Regen();
                viewportLayout.Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resources supply the positions and localized text. The aspect-ratio box starts checked.
        /// ControlBox is off, so the OK button, which is also the AcceptButton, is the form's own
        /// way to close.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaltaNix.Import_Preference));
            buttonOK = new DaltaNixButton();
            checkBoxMoveToTheCEnter = new System.Windows.Forms.CheckBox();
            checkBoxSizeToFit = new System.Windows.Forms.CheckBox();
            checkBoxAspectRatio = new System.Windows.Forms.CheckBox();
            checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            groupBoxLayers = new System.Windows.Forms.GroupBox();
            segmentGroup = new System.Windows.Forms.GroupBox();
            segmentsBox = new System.Windows.Forms.TextBox();
            checkBoxWeldAndSort = new System.Windows.Forms.CheckBox();
            groupBoxTolerance = new System.Windows.Forms.GroupBox();
            textBoxGapTolerance = new System.Windows.Forms.TextBox();
            groupBoxLayers.SuspendLayout();
            segmentGroup.SuspendLayout();
            groupBoxTolerance.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.BackColor = System.Drawing.Color.Gold;
            buttonOK.ForeColor = System.Drawing.Color.Black;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            resources.ApplyResources(checkBoxMoveToTheCEnter, "checkBoxMoveToTheCEnter");
            checkBoxMoveToTheCEnter.Name = "checkBoxMoveToTheCEnter";
            checkBoxMoveToTheCEnter.UseVisualStyleBackColor = true;
            checkBoxMoveToTheCEnter.CheckedChanged += new System.EventHandler(checkBoxMoveToTheCEnter_CheckedChanged);
            resources.ApplyResources(checkBoxSizeToFit, "checkBoxSizeToFit");
            checkBoxSizeToFit.Name = "checkBoxSizeToFit";
            checkBoxSizeToFit.UseVisualStyleBackColor = true;
            checkBoxSizeToFit.CheckedChanged += new System.EventHandler(checkBoxSizeToFit_CheckedChanged);
            resources.ApplyResources(checkBoxAspectRatio, "checkBoxAspectRatio");
            checkBoxAspectRatio.Checked = true;
            checkBoxAspectRatio.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxAspectRatio.Name = "checkBoxAspectRatio";
            checkBoxAspectRatio.UseVisualStyleBackColor = true;
            resources.ApplyResources(checkedListBox1, "checkedListBox1");
            checkedListBox1.FormattingEnabled = true;
            checkedListBox1.Name = "checkedListBox1";
            resources.ApplyResources(groupBoxLayers, "groupBoxLayers");
            groupBoxLayers.Controls.Add(checkedListBox1);
            groupBoxLayers.Name = "groupBoxLayers";
            groupBoxLayers.TabStop = false;
            segmentGroup.Controls.Add(segmentsBox);
            resources.ApplyResources(segmentGroup, "segmentGroup");
            segmentGroup.Name = "segmentGroup";
            segmentGroup.TabStop = false;
            resources.ApplyResources(segmentsBox, "segmentsBox");
            segmentsBox.Name = "segmentsBox";
            resources.ApplyResources(checkBoxWeldAndSort, "checkBoxWeldAndSort");
            checkBoxWeldAndSort.Name = "checkBoxWeldAndSort";
            checkBoxWeldAndSort.UseVisualStyleBackColor = true;
            groupBoxTolerance.Controls.Add(textBoxGapTolerance);
            resources.ApplyResources(groupBoxTolerance, "groupBoxTolerance");
            groupBoxTolerance.Name = "groupBoxTolerance";
            groupBoxTolerance.TabStop = false;
            resources.ApplyResources(textBoxGapTolerance, "textBoxGapTolerance");
            textBoxGapTolerance.Name = "textBoxGapTolerance";
            AcceptButton = buttonOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ControlBox = false;
            Controls.Add(segmentGroup);
            Controls.Add(groupBoxTolerance);
            Controls.Add(checkBoxWeldAndSort);
            Controls.Add(groupBoxLayers);
            Controls.Add(checkBoxAspectRatio);
            Controls.Add(checkBoxSizeToFit);
            Controls.Add(checkBoxMoveToTheCEnter);
            Controls.Add(buttonOK);
            Name = "Import_Preference";
            TopMost = true;
            groupBoxLayers.ResumeLayout(false);
            segmentGroup.ResumeLayout(false);
            segmentGroup.PerformLayout();
            groupBoxTolerance.ResumeLayout(false);
            groupBoxTolerance.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
