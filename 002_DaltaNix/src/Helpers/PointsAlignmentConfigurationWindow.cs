/*
 * Lets the user edit a list of alignment points: name, sensor, execute flag, failure action,
 * location, sensor settings and limits. The point list shows in the list box and is edited in
 * place in AlignmentPoints. Every change reloads the list, resyncs the controls and fires
 * EventHelper events keyed by the job name, so the canvas can highlight, zoom and redraw. On load
 * the points are snapshotted. Close compares against that snapshot to decide whether to report an
 * edit. mainForm is optional: without it the test button, meters and results stay hidden.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using DaltaNix.Shapes;
using devDept.Geometry;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Welding;

namespace DaltaNix.Helpers
{
    public partial class PointsAlignmentConfigurationWindow : Form
    {
        /// <summary>
        /// Snapshot taken by HelperMethods.Clone at the end of Load; buttonClose_Click compares the
        /// live points against it field by field.
        /// </summary>
        private List<PointAlignmentObject> oldAlignmentPoints;

        #region Constructors

        public PointsAlignmentConfigurationWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties


        /// <summary>
        /// Edited in place: every add, delete and control change writes straight into this list,
        /// whose indices match the list box rows one to one.
        /// </summary>
        public List<PointAlignmentObject> AlignmentPoints { get; set; }
     
        public AlignmentObjectObsolete AlignmentObject { get; set; }

        /// <summary>
        /// When null, the test controls and meters are hidden, both in Load and in UpdateMeters.
        /// </summary>
        public MainForm mainForm { get; set; }

        /// <summary>
        /// Appends rather than replaces, so setting it twice leaves two " - value" suffixes on the
        /// caption.
        /// </summary>
        public string Title {
            set { Text = Text + " - " + value; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Pushes the selected point or points into the editing controls. It runs on user selection
        /// and is also called with null arguments by the edit handlers to refresh the display.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelTestResult.BackColor = Color.White;
            labelResultRotation.Text = "-";
            labelResultX.Text = "-";
            labelResultY.Text = "-";
            // Reload clears the list box, which raises this handler with no selection; it stops
            // here after clearing the result labels.
            if (listBox.SelectedIndex < 0)
                return;
            EventHelper.SyncFire(WeldShapesBase.weldShapeAlignmentPointSelectionClear, AlignmentObject.JobName);

            // The name box is disabled for multi-selection so textBoxName_TextChanged cannot
            // rename several points at once.
            textBoxName.Enabled = listBox.SelectedIndices.Count <= 1;
            if (listBox.SelectedIndices.Count > 1)
            {
                List<Point3D> points = new List<Point3D>();
                List<object> limitsProperties = new List<object>();
                List<object> pointProperties = new List<object>();
                List<HardwareSensors> hardwareSensors = new List<HardwareSensors>();
                List<bool> execute = new List<bool>();
                List<string> names = new List<string>();

                foreach (int index in listBox.SelectedIndices)
                {
                    hardwareSensors.Add(AlignmentPoints[index].HardwareSensor);
                    execute.Add(AlignmentPoints[index].Execute);
                    names.Add(AlignmentPoints[index].Name);

                    points.Add(AlignmentPoints[index].Point);
                    // Each selected point is announced to the canvas separately, after the
                    // selection clear fired above.
                    OnPointSelected(AlignmentPoints[index]);
                    switch (AlignmentPoints[index].HardwareSensor)
                    {
                        case HardwareSensors.LDD:
                            pointProperties.Add(AlignmentPoints[index].AlignUsingLDD);
                            break;
                        case HardwareSensors.Vision:
                            pointProperties.Add(AlignmentPoints[index].AlignUsingVision);
                            break;
                        case HardwareSensors.ZSensor:
                            // A point whose sensor matches none of these cases adds nothing here,
                            // so this array can be shorter than the selection.
                            pointProperties.Add(AlignmentPoints[index].AlignUsingLDD); // for now, only ldd
                            break;
                    }

                    limitsProperties.Add(AlignmentPoints[index].PointProperties);
                }

                // True when the selection holds at least two different values. For example,
                // sensors Vision, Vision, LDD give Distinct {Vision, LDD}; Skip(1) leaves LDD, so
                // Any is true and the combos are blanked.
                if (hardwareSensors.Distinct().Skip(1).Any())
                {
                    // A -1 index makes the combo handlers return early, so blanking writes nothing
                    // back to the points.
                    comboBoxHardwareSensor.SelectedIndex = -1;
                    comboBoxActionOnFailure.SelectedIndex = -1;
                }
                else
                {
                    // When all values agree, listBox.SelectedIndex (the first selected row) stands
                    // for the whole selection.
                    comboBoxHardwareSensor.SelectedItem = AlignmentPoints[listBox.SelectedIndex].HardwareSensor;
                    comboBoxActionOnFailure.SelectedIndex = (int)AlignmentPoints[listBox.SelectedIndex].ActionOnFailure;
                }

                if (names.Distinct().Skip(1).Any())
                {
                    textBoxName.Text = "";
                }
                else
                {
                    textBoxName.Text = AlignmentPoints[listBox.SelectedIndex].Name;
                }

                if (execute.Distinct().Skip(1).Any())
                {
                    // With both buttons unchecked, neither CheckedChanged handler writes, because
                    // each acts only when its own button becomes checked.
                    radioButtonExecuteYes.Checked = false;
                    radioButtonExecuteNo.Checked = false;
                }
                else
                {
                    radioButtonExecuteYes.Checked = AlignmentPoints[listBox.SelectedIndex].Execute;
                    radioButtonExecuteNo.Checked = !AlignmentPoints[listBox.SelectedIndex].Execute;
                }

                // Passing arrays lets the property grids edit the shared values of all selected
                // objects at once.
                PropertyGridPointLimits.SelectedObjects = limitsProperties.ToArray();
                PropertyGridPointProperties.SelectedObjects = pointProperties.ToArray();
                PropertyGridPoint.SelectedObjects = points.ToArray();

            }
            else
            {
                // Assigning these controls can raise their change handlers. Those write the shown
                // value back to every selected point and call this method again; the nested call
                // finds the controls already matching, so no further events fire.
                comboBoxHardwareSensor.SelectedItem = AlignmentPoints[listBox.SelectedIndex].HardwareSensor;
                textBoxName.Text = AlignmentPoints[listBox.SelectedIndex].Name;
                comboBoxActionOnFailure.SelectedIndex = (int)AlignmentPoints[listBox.SelectedIndex].ActionOnFailure;
                radioButtonExecuteYes.Checked = AlignmentPoints[listBox.SelectedIndex].Execute;
                radioButtonExecuteNo.Checked = !AlignmentPoints[listBox.SelectedIndex].Execute;
                OnPointSelected(AlignmentPoints[listBox.SelectedIndex]);
                PropertyGridPoint.SelectedObject = AlignmentPoints[listBox.SelectedIndex].Point;
                switch (AlignmentPoints[listBox.SelectedIndex].HardwareSensor)
                {
                    case HardwareSensors.LDD:
                        PropertyGridPointProperties.SelectedObject = AlignmentPoints[listBox.SelectedIndex].AlignUsingLDD;
                        break;
                    case HardwareSensors.Vision:
                        PropertyGridPointProperties.SelectedObject = AlignmentPoints[listBox.SelectedIndex].AlignUsingVision;
                        break;
                    case HardwareSensors.ZSensor:
                        PropertyGridPointProperties.SelectedObject = AlignmentPoints[listBox.SelectedIndex].AlignUsingLDD; // for now, only ldd
                        break;
                }
                PropertyGridPointLimits.SelectedObject = AlignmentPoints[listBox.SelectedIndex].PointProperties;
            }
            PropertyGridPoint.ExpandAllGridItems();
            PropertyGridPointProperties.ExpandAllGridItems();

            UpdateMeters();

            // Reload disables the paste button; it is re-enabled here only when a row is selected
            // and the clipboard holds points.
            if (Globals.PointsClipboard.Count > 0)
            {
                buttonPastePoint.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the combos, builds the list, selects the first row and then takes the snapshot.
        /// </summary>
        private void PointsAlignmentConfigurationWindow_Load(object sender, EventArgs e)
        {
            // ManualOffsets and ZSensor are left out of the choices. The sensor handler casts the
            // selected list position to HardwareSensors, so this order must match the enum values.
            comboBoxHardwareSensor.DataSource = Enum.GetValues(typeof(HardwareSensors)).Cast<HardwareSensors>().Where(sen => sen != HardwareSensors.ManualOffsets && sen != HardwareSensors.ZSensor).ToList();
            // Filled from the names in declaration order;
            // comboBoxActionOnFailure_SelectedIndexChanged casts the index straight back to the
            // enum.
            comboBoxActionOnFailure.DataSource = Enum.GetNames(typeof(AlignmentObjectActionOnFailure));
            Reload();
            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
            if (mainForm == null)
            {
                buttonTest.Visible = false;
                vuMeterMetric.Visible = false;
                vuMeterThreshold.Visible = false;
                checkBoxImage.Visible = false;
                groupBoxResults.Visible = false;
            }

            // Taken after Reload, so names that Reload turned from empty into "Unknown" already
            // appear in the snapshot and do not count as an edit on close.
            oldAlignmentPoints = (List<PointAlignmentObject>)HelperMethods.Clone(AlignmentPoints);
        }
   
        /// <summary>
        /// Appends a default point, rebuilds the list and selects the new last row, which loads it
        /// into the controls.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AlignmentPoints.Add(new PointAlignmentObject());
            Reload();
            listBox.SelectedIndex = listBox.Items.Count - 1;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex < 0)
                return;
            // Indices are copied and removed from the highest down so that earlier removals do not
            // shift later ones. For example, selected rows 1 and 3 remove 3 first, then 1; going
            // upward, the old row 4 would slide into index 3 and be deleted instead.
            if (listBox.SelectedIndices.Count > 1)
            {
                List<int> selected = new List<int>();
                foreach (int index in listBox.SelectedIndices)
                {
                    selected.Add(index);
                }
                for (int i = selected.Count - 1; i >= 0; i--)
                {
                    AlignmentPoints.RemoveAt(selected[i]);
                }
            }
            else
            {
                AlignmentPoints.RemoveAt(listBox.SelectedIndex);
            }

            EventHelper.SyncFire(WeldShapesBase.weldShapeAlignmentPointSelectionClear, AlignmentObject.JobName);
            Reload();
        }

        /// <summary>
        /// Reloads to recalculate points.
        /// </summary>
        private void Reload()
        {
            labelTestResult.BackColor = Color.White;
            if (PropertyGridPoint.SelectedObject != null)
                PropertyGridPoint.SelectedObject = null;
            if (PropertyGridPointProperties.SelectedObject != null)
                PropertyGridPointProperties.SelectedObject = null;

            UpdateMeters();
          listBox.Items.Clear();
            int index = 1;
            // Empty names are written back into the point as "Unknown", not only displayed.
            AlignmentPoints.ForEach(pmo => { if (string.IsNullOrEmpty(pmo.Name)) pmo.Name = "Unknown"; string s = index.ToString() + " -> " + pmo.Name + " -> " + pmo.Point.ToString(); listBox.Items.Add(s); index++; });
            buttonPastePoint.Enabled = false;
        }

        /// <summary>
        /// Shows a temporary combo of clipboard entries, placed at the point grid and opened at
        /// once; the choice is handled when the drop-down closes.
        /// </summary>
        private void buttonPastePoint_Click(object sender, EventArgs e)
        {
            ComboBox c = new ComboBox();

            foreach (string key in Globals.PointsClipboard.Keys)
            {
                // Items follow the dictionary's key order, which Combo_DropDownClosed relies on
                // when it maps the picked position back with ElementAt.
                c.Items.Add(key + " -> " + Globals.PointsClipboard[key].ToString());
            }

            c.DropDownClosed += Combo_DropDownClosed;

            c.Left = PropertyGridPoint.Left;
            c.Width = PropertyGridPoint.Width;
            c.Top = PropertyGridPoint.Bottom;
            Controls.Add(c);
            c.BringToFront();
            c.DroppedDown = true;
        }

        private void Combo_DropDownClosed(object sender, EventArgs e)
        {
            // Saved because Reload clears the list box and with it the selection.
            int selectedIndex = listBox.SelectedIndex;
            ComboBox c = sender as ComboBox;
            if (c.SelectedIndex > -1)
            {
                // The clipboard value is cast to Point2D, cloned and then cast to Point3D, so the
                // point does not share the clipboard instance.
                AlignmentPoints[listBox.SelectedIndex].Point = (Point3D)((Point2D)Globals.PointsClipboard.ElementAt(c.SelectedIndex).Value).Clone();
                PropertyGridPoint.SelectedObject = AlignmentPoints[listBox.SelectedIndex].Point;
                Reload();
            }
            // The temporary combo is disposed whether or not a point was picked.
            c.Dispose();
            listBox.SelectedIndex = selectedIndex;

            // Reloads again and restores the row, so the list text shows the pasted coordinates.
            PropertyGridPoint_PropertyValueChanged(null, null);
        }

        private void comboBoxHardwareSensor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxHardwareSensor.SelectedIndex < 0)
                return;
            foreach (int index in listBox.SelectedIndices)
            {
                // Applies to every selected row. The cast relies on the list position equalling
                // the enum value, as set up in Load.
                AlignmentPoints[index].HardwareSensor = (HardwareSensors)comboBoxHardwareSensor.SelectedIndex;
            }
            listBox_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when the choice flips; only the one becoming
        /// checked writes, so each point is updated once.
        /// </summary>
        private void radioButtonExecuteYes_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonExecuteYes.Checked)
                return;
            foreach (int index in listBox.SelectedIndices)
            {
                AlignmentPoints[index].Execute = radioButtonExecuteYes.Checked;
            }
            listBox_SelectedIndexChanged(null, null);
        }

        private void radioButtonExecuteNo_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonExecuteNo.Checked)
                return;
            foreach (int index in listBox.SelectedIndices)
            {
                AlignmentPoints[index].Execute = !radioButtonExecuteNo.Checked;
            }
            listBox_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Reloads so the row text picks up the new coordinates, then restores the selection that
        /// Reload cleared.
        /// </summary>
        private void PropertyGridPoint_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            int selectedIndex = listBox.SelectedIndex;
            Reload();
            listBox.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Refreshes the controls and meters so that threshold edits show on the meter.
        /// </summary>
        private void PropertyGridPointProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            listBox_SelectedIndexChanged(null, null);
            UpdateMeters();
        }

        private void PropertyGridPointLimits_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Raised on every close path, including the Close calls in buttonClose_Click, whether or
        /// not anything changed.
        /// </summary>
        private void PointsAlignmentConfigurationWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            EventHelper.SyncFire(WeldShapesBase.weldShapeAlignmentPointEditingDone, AlignmentObject.JobName);
        }
        #endregion


        #region DoTheAction
        /// <summary>
        /// Reports a point to the canvas with its area-of-interest size. Only Vision points have a
        /// size; for the other sensors, width and height stay 0.
        /// </summary>
        private void OnPointSelected(PointAlignmentObject o)
        {
            float width = 0;
            float height = 0;
            switch (o.HardwareSensor)
            {
                case HardwareSensors.Vision:
                    width = o.AlignUsingVision.AOIWidth;
                    height = o.AlignUsingVision.AOIHeight;
                    break;
                case HardwareSensors.LDD:
                    break;
                case HardwareSensors.ZSensor:
                    break;
            }
            EventHelper.SyncFire(WeldShapesBase.weldShapeAlignmentPointSelected, o.Point, width, height, checkBoxZoomToSelectedPoint.Checked, AlignmentObject.JobName);
        }

        /// <summary>
        /// Fires the edited event at most once: at once if the point count changed, otherwise at
        /// the first point that differs from the snapshot in any compared field.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Count changes are checked first; the loop below indexes oldAlignmentPoints with the
            // same i and needs equal lengths.
            if (AlignmentPoints.Count != oldAlignmentPoints.Count)
            {
                EventHelper.SyncFire(WeldShapesBase.weldShapeAlignmentPointEdited, AlignmentObject.JobName);
                Close();
                return;
            }

            for (int i = 0; i < AlignmentPoints.Count; i++)
            {
                if (AlignmentPoints[i].ActionOnFailure != oldAlignmentPoints[i].ActionOnFailure
                    || AlignmentPoints[i].AlignUsingLDD.LDDDetectionType != oldAlignmentPoints[i].AlignUsingLDD.LDDDetectionType
                    || AlignmentPoints[i].AlignUsingVision.AOIHeight != oldAlignmentPoints[i].AlignUsingVision.AOIHeight
                    || AlignmentPoints[i].AlignUsingVision.AOIWidth != oldAlignmentPoints[i].AlignUsingVision.AOIWidth
                    || AlignmentPoints[i].AlignUsingVision.Brightness.DigitalGain != oldAlignmentPoints[i].AlignUsingVision.Brightness.DigitalGain
                    || AlignmentPoints[i].AlignUsingVision.Brightness.ExposureTime != oldAlignmentPoints[i].AlignUsingVision.Brightness.ExposureTime
                    || AlignmentPoints[i].AlignUsingVision.DetectionType != oldAlignmentPoints[i].AlignUsingVision.DetectionType
                    || AlignmentPoints[i].AlignUsingVision.ExpectedAngle != oldAlignmentPoints[i].AlignUsingVision.ExpectedAngle
                    || AlignmentPoints[i].AlignUsingVision.ExpectedHeight != oldAlignmentPoints[i].AlignUsingVision.ExpectedHeight
                    || AlignmentPoints[i].AlignUsingVision.ExpectedInnerRadius != oldAlignmentPoints[i].AlignUsingVision.ExpectedInnerRadius
                    || AlignmentPoints[i].AlignUsingVision.ExpectedRadius != oldAlignmentPoints[i].AlignUsingVision.ExpectedRadius
                    || AlignmentPoints[i].AlignUsingVision.ExpectedWidth != oldAlignmentPoints[i].AlignUsingVision.ExpectedWidth
                    || AlignmentPoints[i].AlignUsingVision.HoleType != oldAlignmentPoints[i].AlignUsingVision.HoleType
                    || AlignmentPoints[i].AlignUsingVision.SaveImage != oldAlignmentPoints[i].AlignUsingVision.SaveImage
                    || AlignmentPoints[i].AlignUsingVision.Threshold != oldAlignmentPoints[i].AlignUsingVision.Threshold
                    || AlignmentPoints[i].Execute != oldAlignmentPoints[i].Execute
                    || AlignmentPoints[i].HardwareSensor != oldAlignmentPoints[i].HardwareSensor
                    || AlignmentPoints[i].Name != oldAlignmentPoints[i].Name
                    || AlignmentPoints[i].Point.X != oldAlignmentPoints[i].Point.X
                    || AlignmentPoints[i].Point.Y != oldAlignmentPoints[i].Point.Y
                    || AlignmentPoints[i].Point.Z != oldAlignmentPoints[i].Point.Z
                    || AlignmentPoints[i].PointProperties.LimitAngle != oldAlignmentPoints[i].PointProperties.LimitAngle
                    || AlignmentPoints[i].PointProperties.LimitXOffset != oldAlignmentPoints[i].PointProperties.LimitXOffset
                    || AlignmentPoints[i].PointProperties.LimitYOffset != oldAlignmentPoints[i].PointProperties.LimitYOffset)
                {
                    EventHelper.SyncFire(WeldShapesBase.weldShapeAlignmentPointEdited, AlignmentObject.JobName);
                    break;
                }
            }
            Close();
        }
    
        /// <summary>
        /// With the image box checked, a bitmap chosen from the image folder is tested; cancelling
        /// the dialog runs no test. Unchecked, DoTest is called with no bitmap.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            if (checkBoxImage.Checked)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = MainForm.GetImageDatabaseFolder();
                openFileDialog.Filter = HelperMethods.GetImageFilter();
                openFileDialog.Multiselect = false;
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    DoTest((Bitmap)System.Drawing.Image.FromFile(openFileDialog.FileName));
                }
            }
            else
            {
                DoTest(null);
            }
        }

        /// <summary>
        /// Runs detection for the selected point and colours labelTestResult: yellow while running,
        /// lime green on success, salmon on failure.
        /// </summary>
        private void DoTest(Bitmap bitmap)
        {
            if (listBox.SelectedIndex < 0)
                return;
            bool res = false;
            labelTestResult.BackColor = Color.Yellow;
            // Lets the yellow colour paint before the detection call blocks the UI thread.
            Application.DoEvents();
            // Only Vision runs a detection; LDD and ZSensor leave res false, so they always show
            // salmon.
            switch (AlignmentPoints[listBox.SelectedIndex].HardwareSensor)
            {
                case HardwareSensors.Vision:

                    VisionDetectionParams p1 = new VisionDetectionParams();
                    p1.PointAlignmentObject = AlignmentPoints[listBox.SelectedIndex];
                    p1.Location = AlignmentPoints[listBox.SelectedIndex].Point;
                    p1.PointsAlignmentShape = AlignmentObject.parentPointsAlignmentShape;
                    p1.Bitmap = bitmap;
                    p1.Test = true;
                    float angle = 0;
                    float offsetX = 0;
                    float offsetY = 0;
                    float relativeAngle = 0;
                    float relativeX = 0;
                    float relativeY = 0;
                    float metric = 0;
                    // Overlays from earlier runs are cleared before the new detection draws its
                    // own.
                    mainForm.SelectedJob.ClearVisionOverlayObjects();
                    res = mainForm.ExecuteVisionDetection(p1, ref offsetX, ref offsetY, ref relativeX, ref relativeY, ref angle, ref relativeAngle, ref metric);
                    // One precision value is used to round the metric, angle and both offsets for
                    // display.
                    int precision = Point3DTypeCenterTruncatingConverter.DeterminePrecision();
                    vuMeterMetric.LevelFloat = metric;
                    labelMetric.Text = Point3DTypeCenterTruncatingConverter.RoundCenter(metric, precision).ToString();
                    labelResultRotation.Text = Point3DTypeCenterTruncatingConverter.RoundCenter(angle, precision).ToString();
                    labelResultX.Text = Point3DTypeCenterTruncatingConverter.RoundCenter(offsetX, precision).ToString();
                    labelResultY.Text = Point3DTypeCenterTruncatingConverter.RoundCenter(offsetY, precision).ToString();

                    break;
                case HardwareSensors.LDD:
                    break;
                case HardwareSensors.ZSensor:
                    break;
            }
            labelTestResult.BackColor = res ? Color.LimeGreen : Color.Salmon;
        }

        /// <summary>
        /// Applies the failure action to every selected row, casting the index back to the enum
        /// whose names filled the combo in Load.
        /// </summary>
        private void comboBoxActionOnFailure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxActionOnFailure.SelectedIndex < 0)
                return;
            foreach (int index in listBox.SelectedIndices)
            {
                AlignmentPoints[index].ActionOnFailure = (AlignmentObjectActionOnFailure)comboBoxActionOnFailure.SelectedIndex;
            }
            listBox_SelectedIndexChanged(null, null);
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex < 0)
                return;
            // The box is disabled for multi-selection, and then changes here are ignored.
            if (textBoxName.Enabled == false)
                return;
            AlignmentPoints[listBox.SelectedIndex].Name = textBoxName.Text;
            // Updates only this row's text, in the same format as Reload, so the selection and
            // typing focus are not lost the way a full Reload would lose them.
            string s = (listBox.SelectedIndex + 1).ToString() + " -> " + AlignmentPoints[listBox.SelectedIndex].Name + " -> " + AlignmentPoints[listBox.SelectedIndex].Point.ToString();
            listBox.Items[listBox.SelectedIndex] = s;
        }
        #endregion

        /// <summary>
        /// Lets outside code rebuild the list after adding a point. The list selection is cleared
        /// and the controls keep their last values until a row is picked.
        /// </summary>
        public void NewPointAdded()
        {
            Reload();
        }

        /// <summary>
        /// Method to update the UI LED meters.
        /// </summary>
        private void UpdateMeters()
        {
            // The meters show only when a sensor settings object is in the grid and mainForm is
            // set. Only a Vision settings object updates the threshold meter; the metric meter
            // changes only in DoTest.
            if (PropertyGridPointProperties.SelectedObject != null)
            {
                vuMeterThreshold.Visible = mainForm != null;
                vuMeterMetric.Visible = mainForm != null;
                labelThreshold.Visible = mainForm != null;
                labelMetric.Visible = mainForm != null;
                groupBoxResults.Visible = mainForm != null;
                if (PropertyGridPointProperties.SelectedObject is AlignmentUsingVision)
                {
                    float value = (PropertyGridPointProperties.SelectedObject as AlignmentUsingVision).Threshold;
                    vuMeterThreshold.LevelFloat = value;
                    labelThreshold.Text = value.ToString();
                }
            }
            else
            {
                vuMeterThreshold.Visible = false;
                vuMeterMetric.Visible = false;
                labelThreshold.Visible = false;
                labelMetric.Visible = false;
                groupBoxResults.Visible = false;
            }
        }

    }
}
