/*
 * Lets an operator edit the power scaling curves for the core and ring beams of a scanner as two
 * grids of requested-versus-measured watt pairs, plot them, and write them back to the scanner. At
 * construction the laser limits are read from the ScanPack, each grid is bound to a BindingList in
 * PowerScalingConfig, and any existing curves are loaded from the scanner's laser specifications
 * XML, where they are stored as normalized comma-separated lists. Grid edits commit on every
 * keystroke, are checked against the laser minimum, and redraw the graph. Sending encodes the
 * complete points back into the XML, saves it, and uploads the file to the scanner. The ring grid
 * and the ring curves follow Globals.EnableAMB.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ScanPackHelper;
using ZedGraph;

namespace DaltaNix.Helpers
{
    public class PowerScalingConfigurationWindow : Form
    {
        private const string ScanPackFolder = @"C:\ProgramData\ZALMETO\ScanPack\";
        private const string LaserSpecificationsFileName = "LaserSpecifications.xml";

        private readonly ScanPack scanPack;
        private readonly string scannerName;
        /// <summary>
        /// Built as the ScanPack folder, then a subfolder named after the scanner, then the
        /// specifications file name; both loading and sending read and write this one path.
        /// </summary>
        private readonly string laserSpecificationsFile;
        /// <summary>
        /// Owns the two point lists; the grids bind to these same instances, so load, sort, copy
        /// and delete all work by changing the lists in place rather than replacing them.
        /// </summary>
        private readonly PowerScalingConfig powerScalingConfig = new PowerScalingConfig();
        /// <summary>
        /// Left null when no ScanPack is given, which turns off cell validation; otherwise copied
        /// from the laser description at construction and not refreshed afterwards.
        /// </summary>
        private float? minLaserPower;
        private float? maxLaserPower;
        private float? minRingPower;
        private float? maxRingPower;
        /// <summary>
        /// Last column sorted and its direction, kept per grid so a second click on the same header
        /// reverses the order while a click on another header starts ascending.
        /// </summary>
        private string coreSortColumn;
        private string ringSortColumn;
        private bool coreSortAscending = true;
        private bool ringSortAscending = true;
        /// <summary>
        /// Shared by both grids; holds the cell value captured when an edit starts so validation
        /// can restore it.
        /// </summary>
        private object valueBeforeEdit;

        private IContainer components;
        private Panel panel1;
        private DataGridView ringPowerGrid;
        public ZedGraphControl zg1;
        private Button cancelButton;
        private Button addButton;
        private DataGridView corePowerGrid;
        private Button deleteButton;
        private GroupBox corePowerGB;
        private GroupBox ringPowerGB;
        private Button addRingButton;
        private Button deleteRingButton;
        private DataGridViewTextBoxColumn desiredPowerAltColumn;
        private DataGridViewTextBoxColumn adjustedPowerAltColumn;
        private Button copyButton;
        private DataGridViewTextBoxColumn desiredPowerColumn;
        private DataGridViewTextBoxColumn adjustedPowerColumn;
        private Button sendButton;

        /// <summary>
        /// Order matters: limits are read before the designer code runs, ring availability needs
        /// the controls to exist, and the grids must be bound and hooked before loading so the
        /// loaded points appear in them. The graph is drawn last from whatever the lists hold, and
        /// selection is cleared so no row starts highlighted.
        /// </summary>
        public PowerScalingConfigurationWindow(ScanPack scanPack)
        {
            this.scanPack = scanPack;
            scannerName = scanPack.GetName();
            laserSpecificationsFile = Path.Combine(ScanPackFolder, scannerName, LaserSpecificationsFileName);
            InitializeLaserPowerLimits();

            InitializeComponent();
            UpdateRingPowerAvailability();

            BindMappingGrid(corePowerGrid, powerScalingConfig.CorePowerPoints);
            BindMappingGrid(ringPowerGrid, powerScalingConfig.RingPowerPoints);
            HookGridEvents(corePowerGrid);
            HookGridEvents(ringPowerGrid);
            HookGridSorting(corePowerGrid, powerScalingConfig.CorePowerPoints, isRing: false);
            HookGridSorting(ringPowerGrid, powerScalingConfig.RingPowerPoints, isRing: true);

            LoadPowerScalingConfiguration();

            InitializeGraph();
            UpdateGraph();

            ClearGridSelection();
        }

        private void ClearGridSelection()
        {
            corePowerGrid.ClearSelection();
            ringPowerGrid.ClearSelection();
        }

        /// <summary>
        /// When AMB is off, header visual styles are turned off too, so the grayed header style set
        /// here is shown instead of the theme's header; the ring grid stays visible but cannot be
        /// edited.
        /// </summary>
        private void UpdateRingPowerAvailability()
        {
            bool ambEnabled = Globals.EnableAMB;

            ringPowerGB.Enabled = ambEnabled;
            ringPowerGrid.Enabled = ambEnabled;
            ringPowerGrid.EnableHeadersVisualStyles = ambEnabled;

            ringPowerGrid.DefaultCellStyle.BackColor = ambEnabled ? SystemColors.Window : SystemColors.Control;
            ringPowerGrid.DefaultCellStyle.ForeColor = ambEnabled ? SystemColors.ControlText : SystemColors.GrayText;
            ringPowerGrid.ColumnHeadersDefaultCellStyle.BackColor = ambEnabled ? SystemColors.Control : SystemColors.Control;
            ringPowerGrid.ColumnHeadersDefaultCellStyle.ForeColor = ambEnabled ? SystemColors.ControlText : SystemColors.GrayText;
        }

        /// <summary>
        /// A missing file or a missing LaserSpecifications element leaves the lists as they were;
        /// any exception is reported without being rethrown.
        /// </summary>
        private void LoadPowerScalingConfiguration()
        {
            if (!File.Exists(laserSpecificationsFile))
            {
                return;
            }

            try
            {
                XDocument doc = XDocument.Load(laserSpecificationsFile);
                // The curve elements sit under a LaserSpecifications element inside the document
                // root, not on the root itself.
                XElement root = doc.Root?.Element("LaserSpecifications");
                if (root == null)
                {
                    return;
                }

                List<float> corePowers = ParseFloats(root.Element("DesiredNormalizedPower")?.Value);
                List<float> coreAdjusted = ParseFloats(root.Element("AdjustedNormalizedPower")?.Value);
                List<float> ringPowers = ParseFloats(root.Element("DesiredNormalizedPowerAlt")?.Value);
                List<float> ringAdjusted = ParseFloats(root.Element("AdjustedNormalizedPowerAlt")?.Value);

                // Values are stored as fractions of the laser maximum, so they are scaled back to
                // watts with the core and ring maxima respectively.
                float maxPower = GetLaserMaxPower();
                float maxRing = GetLaserMaxRingPower();

                List<float> corePowerValues = corePowers.Select(value => NormalizeToPower(value, maxPower)).ToList();
                // Adjusted values are not stored as plain fractions; DecodeAdjustedPower undoes
                // the encoding applied when sending.
                List<float> adjustedValues = DecodeAdjustedPower(corePowers, coreAdjusted, maxPower);
                List<float> ringPowerValues = ringPowers.Select(value => NormalizeToPower(value, maxRing)).ToList();
                List<float> ringAdjustedValues = DecodeAdjustedPower(ringPowers, ringAdjusted, maxRing);

                LoadCurve(powerScalingConfig.CorePowerPoints, corePowerValues, adjustedValues);
                LoadCurve(powerScalingConfig.RingPowerPoints, ringPowerValues, ringAdjustedValues);
                // Loaded curves are shown in ascending requested power whatever the order in the
                // file.
                SortPointsByDesired(powerScalingConfig.CorePowerPoints);
                SortPointsByDesired(powerScalingConfig.RingPowerPoints);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Splits on commas, trims, and parses with the invariant culture so the file format does
        /// not depend on the machine's locale. Entries that do not parse are dropped rather than
        /// kept as gaps, so later entries move up an index; null or blank input gives an empty
        /// list.
        /// </summary>
        private static List<float> ParseFloats(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return new List<float>();
            }

            return value
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(v => v.Trim())
                .Select(v => float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float parsed) ? (float?)parsed : null)
                .Where(v => v.HasValue)
                .Select(v => v.Value)
                .ToList();
        }

        /// <summary>
        /// Replaces the curve only when both lists are non-empty and equal in length; otherwise the
        /// existing points are kept. Pairs are matched by index, so desired[i] goes with
        /// adjusted[i].
        /// </summary>
        private static void LoadCurve(BindingList<CalibrationPoint> curve, List<float> desired, List<float> adjusted)
        {
            if (desired.Count == 0 || desired.Count != adjusted.Count)
            {
                return;
            }

            curve.Clear();
            for (int i = 0; i < desired.Count; i++)
            {
                curve.Add(new CalibrationPoint
                {
                    DesiredPower = desired[i],
                    AdjustedPower = adjusted[i]
                });
            }
        }

        /// <summary>
        /// Columns come from the designer with DataPropertyName set, so auto-generation is turned
        /// off to avoid a second set of columns.
        /// </summary>
        private static void BindMappingGrid(DataGridView grid, BindingList<CalibrationPoint> points)
        {
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = false;
            grid.DataSource = points;
        }

        private void InitializeLaserPowerLimits()
        {
            if (scanPack == null)
            {
                return;
            }
            var laserDescription = GetLaserDescription();
            minLaserPower = laserDescription.MinPower;
            maxLaserPower = laserDescription.MaxPower;
            minRingPower = laserDescription.MinRingPower;
            maxRingPower = laserDescription.MaxRingPower;
        }

        /// <summary>
        /// The description is filled through an out parameter; each call queries the ScanPack again
        /// rather than caching.
        /// </summary>
        private LaserDescription GetLaserDescription()
        {
            LaserDescription description = new LaserDescription();
            scanPack.GetLaserDescription(out description);
            return description;
        }

        /// <summary>
        /// A non-positive maximum falls back to 1.0, which makes normalized values pass through
        /// unchanged and keeps the send-side division defined.
        /// </summary>
        private float GetLaserMaxPower()
        {
            var description = GetLaserDescription();
            return description.MaxPower > 0 ? description.MaxPower : 1.0f;
        }

        private float GetLaserMaxRingPower()
        {
            var description = GetLaserDescription();
            return description.MaxRingPower > 0 ? description.MaxRingPower : 1.0f;
        }

        /// <summary>
        /// Converts a fraction to watts rounded to three decimals, halves away from zero; for
        /// example 0.3 at a 500 W maximum gives 150.
        /// </summary>
        private static float NormalizeToPower(float normalizedValue, float maxPower)
        {
            return (float)Math.Round(normalizedValue * maxPower, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Inverse of the send-side encoding encoded = (D/M)·(D/A) for requested watts D, measured
        /// watts A and maximum M: with norm = D/M, norm²·M/encoded gives A back. Example: M 500, D
        /// 250, A 200 give norm 0.5 and encoded 0.625, and 0.25·500/0.625 = 200. Mismatched lengths
        /// return an empty list, which makes LoadCurve skip the curve.
        /// </summary>
        private static List<float> DecodeAdjustedPower(List<float> desiredNorm, List<float> encodedAdjusted, float maxPower)
        {
            if (desiredNorm.Count != encodedAdjusted.Count)
            {
                return new List<float>();
            }

            var result = new List<float>(desiredNorm.Count);
            for (int i = 0; i < desiredNorm.Count; i++)
            {
                float norm = desiredNorm[i];
                float encoded = encodedAdjusted[i];
                // A zero or negative encoded value would divide by zero or flip the sign, so it
                // decodes to 0 W.
                float deducedAdjusted = encoded > 0.0f
                    ? (float)Math.Round(norm * norm * maxPower / encoded, 3, MidpointRounding.AwayFromZero)
                    : 0.0f;
                result.Add(deducedAdjusted);
            }
            return result;
        }

        /// <summary>
        /// Both grids share the same handlers; the sender tells them which grid fired.
        /// </summary>
        private void HookGridEvents(DataGridView grid)
        {
            grid.CellValueChanged += MappingGrid_CellValueChanged;
            grid.CurrentCellDirtyStateChanged += MappingGrid_CurrentCellDirtyStateChanged;
            grid.CellValidating += MappingGrid_CellValidating;
            grid.CellEndEdit += MappingGrid_CellEndEdit;
            // Each keystroke is committed to the point, so a rejected entry is put back to this value.
            grid.CellBeginEdit += (sender, e) => valueBeforeEdit = grid[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Runs only when laser limits are known and only for the two bound power columns; blank
        /// text is let through so a point can stay empty. Entries are parsed with the current
        /// culture, unlike the file, which uses the invariant culture.
        /// </summary>
        private void MappingGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!minLaserPower.HasValue || !maxLaserPower.HasValue)
            {
                return;
            }

            if (!(sender is DataGridView targetGrid) || e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            var column = targetGrid.Columns[e.ColumnIndex];
            bool isDesiredColumn = string.Equals(column.DataPropertyName, nameof(CalibrationPoint.DesiredPower), StringComparison.Ordinal);
            bool isAdjustedColumn = string.Equals(column.DataPropertyName, nameof(CalibrationPoint.AdjustedPower), StringComparison.Ordinal);

            if (!isDesiredColumn && !isAdjustedColumn)
            {
                return;
            }

            string formattedValue = Convert.ToString(e.FormattedValue, CultureInfo.CurrentCulture);
            if (string.IsNullOrWhiteSpace(formattedValue))
            {
                return;
            }

            if (!float.TryParse(formattedValue, NumberStyles.Float, CultureInfo.CurrentCulture, out float parsedValue))
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    Properties.Resources.InvalidPower);
                e.Cancel = true;
                return;
            }

            // The ring grid uses the ring minimum when it is set, otherwise the core laser
            // minimum.
            bool isRing = ReferenceEquals(targetGrid, ringPowerGrid);
            float minLimit = isRing && minRingPower.HasValue ? minRingPower.Value : minLaserPower.Value;

            // A requested power below the minimum is rejected. Because each keystroke has already
            // reached the bound point, its property is set back to the value captured at edit
            // start, and cancelling keeps the cursor in the cell.
            if (isDesiredColumn && parsedValue < minLimit)
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    string.Format(Properties.Resources.InvalidDesiredPower, minLimit));
                ((CalibrationPoint)targetGrid.Rows[e.RowIndex].DataBoundItem).DesiredPower = valueBeforeEdit as float?;
                e.Cancel = true;
            }

            // Measured power must be strictly positive because sending divides by it.
            if (isAdjustedColumn && parsedValue <= 0)
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    string.Format(Properties.Resources.InvalidAdjustedPower, parsedValue));
                ((CalibrationPoint)targetGrid.Rows[e.RowIndex].DataBoundItem).AdjustedPower = valueBeforeEdit as float?;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the error text on every cell of the edited row once editing finishes.
        /// </summary>
        private void MappingGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!(sender is DataGridView grid)) return;
            foreach (DataGridViewCell cell in grid.Rows[e.RowIndex].Cells)
            {
                cell.ErrorText = string.Empty;
            }
        }

        /// <summary>
        /// Sorting is done on the bound list itself rather than by the grid, so the list order is
        /// what the graph, copy and send code see.
        /// </summary>
        private void HookGridSorting(DataGridView grid, BindingList<CalibrationPoint> points, bool isRing)
        {
            grid.ColumnHeaderMouseClick += (sender, e) =>
            {
                SortGridByColumn(grid, points, e.ColumnIndex, isRing);
            };
        }

        /// <summary>
        /// Header clicks outside the column range or on a column with no bound property are
        /// ignored. Example: clicking Requested twice gives ascending then descending; clicking
        /// Measured next gives ascending again.
        /// </summary>
        private void SortGridByColumn(DataGridView grid, BindingList<CalibrationPoint> points, int columnIndex, bool isRing)
        {
            if (columnIndex < 0 || columnIndex >= grid.Columns.Count)
            {
                return;
            }

            var column = grid.Columns[columnIndex];
            string columnName = column.DataPropertyName;
            if (string.IsNullOrEmpty(columnName))
            {
                return;
            }

            bool ascending;
            if (isRing)
            {
                ascending = ringSortColumn == columnName ? !ringSortAscending : true;
                ringSortColumn = columnName;
                ringSortAscending = ascending;
            }
            else
            {
                ascending = coreSortColumn == columnName ? !coreSortAscending : true;
                coreSortColumn = columnName;
                coreSortAscending = ascending;
            }

            // Any column other than AdjustedPower sorts by DesiredPower.
            Func<CalibrationPoint, float?> selector = columnName == nameof(CalibrationPoint.AdjustedPower)
                ? (Func<CalibrationPoint, float?>)(p => p.AdjustedPower)
                : (Func<CalibrationPoint, float?>)(p => p.DesiredPower);

            SortPoints(points, selector, ascending);
            UpdateSortGlyph(grid, column, ascending);
        }

        /// <summary>
        /// Empty values sort to the end in both directions: they map to the largest value when
        /// ascending and the smallest when descending. List events are suppressed while the list is
        /// cleared and refilled, then a single reset makes the grid redraw once.
        /// </summary>
        private static void SortPoints(BindingList<CalibrationPoint> points, Func<CalibrationPoint, float?> selector, bool ascending)
        {
            var ordered = ascending
                ? points.OrderBy(p => selector(p) ?? float.MaxValue).ToList()
                : points.OrderByDescending(p => selector(p) ?? float.MinValue).ToList();

            points.RaiseListChangedEvents = false;
            points.Clear();
            foreach (var point in ordered)
            {
                points.Add(point);
            }
            points.RaiseListChangedEvents = true;
            points.ResetBindings();
        }

        /// <summary>
        /// Clears all glyphs so only the clicked column shows a direction arrow.
        /// </summary>
        private static void UpdateSortGlyph(DataGridView grid, DataGridViewColumn column, bool ascending)
        {
            foreach (DataGridViewColumn col in grid.Columns)
            {
                col.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            column.HeaderCell.SortGlyphDirection = ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>
        /// Because edits commit per keystroke, the graph redraws as the operator types.
        /// </summary>
        private void MappingGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateGraph();
        }

        /// <summary>
        /// Same rebuild as SortPoints, fixed to ascending requested power with empty values last;
        /// used after loading.
        /// </summary>
        private static void SortPointsByDesired(BindingList<CalibrationPoint> points)
        {
            var ordered = points.OrderBy(p => p.DesiredPower ?? float.MaxValue).ToList();

            points.RaiseListChangedEvents = false;
            points.Clear();
            foreach (var point in ordered)
            {
                points.Add(point);
            }
            points.RaiseListChangedEvents = true;
            points.ResetBindings();
        }

        /// <summary>
        /// Commits the pending edit as soon as the cell turns dirty, so the bound point and the
        /// CellValueChanged redraw follow each keystroke instead of waiting for the cell to be
        /// left.
        /// </summary>
        private void MappingGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (sender is DataGridView grid && grid.IsCurrentCellDirty)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void corePowerGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            SortByValue(sender, e);
        }

        private void ringPowerGrid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            SortByValue(sender, e);
        }

        /// <summary>
        /// Compares numerically instead of as text, so 9 orders before 10. If either value is null
        /// or does not parse, the event is left unhandled and the grid's default comparison
        /// applies.
        /// </summary>
        private static void SortByValue(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (!TryGetFloat(e.CellValue1, out float first) || !TryGetFloat(e.CellValue2, out float second))
            {
                return;
            }

            e.SortResult = first.CompareTo(second);
            e.Handled = true;
        }

        private static bool TryGetFloat(object value, out float result)
        {
            if (value == null)
            {
                result = 0f;
                return false;
            }

            return float.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out result);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            AddPointToGrid(corePowerGrid, powerScalingConfig.CorePowerPoints);
        }

        private void addRingButton_Click(object sender, EventArgs e)
        {
            AddPointToGrid(ringPowerGrid, powerScalingConfig.RingPowerPoints);
        }

        /// <summary>
        /// Appends an empty point, moves focus to it for entry, and redraws; the empty point is not
        /// plotted until it has a requested value.
        /// </summary>
        private void AddPointToGrid(DataGridView grid, BindingList<CalibrationPoint> points)
        {
            points.Add(new CalibrationPoint());
            FocusRow(grid, points.Count - 1);
            UpdateGraph();
        }

        /// <summary>
        /// Out-of-range indices are ignored. The row is made current through its first cell,
        /// selected, and scrolled to the top of the view.
        /// </summary>
        private static void FocusRow(DataGridView grid, int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= grid.Rows.Count)
            {
                return;
            }

            grid.ClearSelection();
            grid.CurrentCell = grid.Rows[rowIndex].Cells[0];
            grid.Rows[rowIndex].Selected = true;
            grid.FirstDisplayedScrollingRowIndex = rowIndex;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            deleteSelectedPoint(corePowerGrid, powerScalingConfig.CorePowerPoints);
        }

        private void deleteRingButton_Click(object sender, EventArgs e)
        {
            deleteSelectedPoint(ringPowerGrid, powerScalingConfig.RingPowerPoints);
        }

        /// <summary>
        /// Removes the point behind the current row, not the selection; with no current row nothing
        /// happens and the graph is not redrawn.
        /// </summary>
        private void deleteSelectedPoint(DataGridView grid, BindingList<CalibrationPoint> points)
        {
            if (grid.CurrentRow == null)
            {
                return;
            }

            if (grid.CurrentRow.DataBoundItem is CalibrationPoint selectedPoint)
            {
                points.Remove(selectedPoint);
            }

            UpdateGraph();
        }

        /// <summary>
        /// Sets titles and legend once; UpdateGraph only replaces the curves.
        /// </summary>
        private void InitializeGraph()
        {
            GraphPane pane = zg1.GraphPane;
            pane.Title.Text = "Power Scaling";
            pane.XAxis.Title.Text = "Requested Power(Watts)";
            pane.YAxis.Title.Text = "Measured Power(Watts)";
            pane.Legend.IsVisible = true;
            pane.Legend.Position = LegendPos.TopCenter;
        }

        /// <summary>
        /// Rebuilds every curve from the lists on each call; ring curves are drawn only when AMB is
        /// on. AxisChange rescales the axes to the new data before the control is repainted.
        /// </summary>
        private void UpdateGraph()
        {
            GraphPane pane = zg1.GraphPane;
            pane.CurveList.Clear();

            AddCurvesForSeries(pane, powerScalingConfig.CorePowerPoints, "Core", Color.DodgerBlue, Color.Navy);
            if (Globals.EnableAMB)
            {
                AddCurvesForSeries(pane, powerScalingConfig.RingPowerPoints, "Ring", Color.Orange, Color.DarkOrange);
            }

            zg1.AxisChange();
            zg1.Invalidate();
        }

        /// <summary>
        /// Points without a requested value are skipped and the rest plotted in ascending requested
        /// order. The desired curve puts each point on the diagonal y = x as a reference, and the
        /// adjusted curve plots measured against requested only where a measured value exists. Both
        /// curves are added even when empty, so their legend entries stay present.
        /// </summary>
        private static void AddCurvesForSeries(GraphPane pane, IEnumerable<CalibrationPoint> points, string labelPrefix, Color desiredColor, Color adjustedColor)
        {
            PointPairList desiredCurve = new PointPairList();
            PointPairList adjustedCurve = new PointPairList();

            var ordered = points
                .Where(p => p.DesiredPower.HasValue)
                .OrderBy(p => p.DesiredPower.Value);

            foreach (var point in ordered)
            {
                float desired = point.DesiredPower.Value;
                desiredCurve.Add(desired, desired);

                if (point.AdjustedPower.HasValue)
                {
                    adjustedCurve.Add(desired, point.AdjustedPower.Value);
                }
            }

            LineItem desiredLine = pane.AddCurve(labelPrefix + " Desired", desiredCurve, desiredColor, SymbolType.Circle);
            desiredLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            desiredLine.Symbol.Fill = new Fill(desiredColor);
            desiredLine.Symbol.Size = 6f;

            LineItem adjustedLine = pane.AddCurve(labelPrefix + " Adjusted", adjustedCurve, adjustedColor, SymbolType.Diamond);
            adjustedLine.Symbol.Fill = new Fill(adjustedColor);
            adjustedLine.Symbol.Size = 6f;
        }

        /// <summary>
        /// Replaces all ring points with new copies of the core points that have both values, so
        /// later edits in one grid do not change the other.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            powerScalingConfig.RingPowerPoints.Clear();
            foreach (var point in powerScalingConfig.CorePowerPoints.Where(p => p.DesiredPower.HasValue && p.AdjustedPower.HasValue))
            {
                powerScalingConfig.RingPowerPoints.Add(new CalibrationPoint
                {
                    DesiredPower = point.DesiredPower,
                    AdjustedPower = point.AdjustedPower
                });
            }
            UpdateGraph();
        }

        /// <summary>
        /// Only points with both values are sent, in ascending requested order. Each list is
        /// written as comma-separated invariant-culture numbers: requested over maximum, and the
        /// encoded adjusted value that DecodeAdjustedPower reverses. Example: 250 W requested, 200
        /// W measured and a 500 W maximum write 0.5 and 0.625.
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e)
        {
            try
            {
                var corePoints = powerScalingConfig.CorePowerPoints
                    .Where(p => p.DesiredPower.HasValue && p.AdjustedPower.HasValue)
                    .ToList();
                var ringPoints = powerScalingConfig.RingPowerPoints
                    .Where(p => p.DesiredPower.HasValue && p.AdjustedPower.HasValue)
                    .ToList();

                corePoints = corePoints.OrderBy(p => p.DesiredPower.Value).ToList();
                ringPoints = ringPoints.OrderBy(p => p.DesiredPower.Value).ToList();

                // The maxima are read again here with the same 1.0 fallback as loading, so the
                // file decodes with the same scale it was encoded with.
                LaserDescription description = new LaserDescription();
                scanPack.GetLaserDescription(out description);
                float maxPower = description.MaxPower > 0 ? description.MaxPower : 1.0f;
                float maxRingPower = description.MaxRingPower > 0 ? description.MaxRingPower : 1.0f;

                string desiredNormalizedCsv = string.Join(",", corePoints.Select(p => (p.DesiredPower.Value / maxPower).ToString(CultureInfo.InvariantCulture)));
                string adjustedNormalizedCsv = string.Join(",", corePoints.Select(p => (p.DesiredPower.Value / maxPower * (p.DesiredPower.Value / (p.AdjustedPower.Value))).ToString(CultureInfo.InvariantCulture)));
                string desiredRingNormalizedCsv = string.Join(",", ringPoints.Select(p => (p.DesiredPower.Value / maxRingPower).ToString(CultureInfo.InvariantCulture)));
                string adjustedRingNormalizedCsv = string.Join(",", ringPoints.Select(p => (p.DesiredPower.Value / maxRingPower * (p.DesiredPower.Value / (p.AdjustedPower.Value))).ToString(CultureInfo.InvariantCulture)));

                // The XML is updated only if the file and its LaserSpecifications element exist;
                // ring lists are written only when AMB is on, otherwise the ring values already in
                // the file are kept.
                if (File.Exists(laserSpecificationsFile))
                {
                    XDocument doc = XDocument.Load(laserSpecificationsFile);
                    XElement root = doc.Root?.Element("LaserSpecifications");
                    if (root != null)
                    {
                        root.SetElementValue("DesiredNormalizedPower", desiredNormalizedCsv);
                        root.SetElementValue("AdjustedNormalizedPower", adjustedNormalizedCsv);

                        if (Globals.EnableAMB)
                        {
                            root.SetElementValue("DesiredNormalizedPowerAlt", desiredRingNormalizedCsv);
                            root.SetElementValue("AdjustedNormalizedPowerAlt", adjustedRingNormalizedCsv);
                        }
                        doc.Save(laserSpecificationsFile);
                    }
                }


                // The upload runs even when the local file was not updated; the confirmation
                // appears only when SaveFilesToScanner reports success, and any exception during
                // the send is reported, not rethrown.
                if (scanPack != null)
                {
                    List<string> filenames = new List<string>();
                    filenames.Add(LaserSpecificationsFileName);
                    if (scanPack.SaveFilesToScanner(filenames, scanPack.GetScannerDataFolder(), "", 1))
                    {
                        OperatorInputDialog dlg = new OperatorInputDialog();
                        dlg.Buttons = MessageBoxButtons.OK;
                        dlg.MessageIcon = MessageBoxIcon.Asterisk;
                        dlg.Message = Properties.Resources.PowerScalingUpdated;
                        dlg.ShowDialog();
                    }
                }

            }
            catch (Exception exc)
            {
                ProblemReporter.ReportException(exc, false);
            }
        }

        /// <summary>
        /// Closes without saving; edits exist only in the in-memory lists.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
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
        /// Cancel and Send To Scanner both have DialogResult set to OK, so when the window is shown
        /// modally either button also closes it after its click handler runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.ringPowerGB = new GroupBox();
            this.copyButton = new Button();
            this.addRingButton = new Button();
            this.deleteRingButton = new Button();
            this.ringPowerGrid = new DataGridView();
            this.desiredPowerAltColumn = new DataGridViewTextBoxColumn();
            this.adjustedPowerAltColumn = new DataGridViewTextBoxColumn();
            this.corePowerGB = new GroupBox();
            this.corePowerGrid = new DataGridView();
            this.desiredPowerColumn = new DataGridViewTextBoxColumn();
            this.adjustedPowerColumn = new DataGridViewTextBoxColumn();
            this.addButton = new Button();
            this.deleteButton = new Button();
            this.zg1 = new ZedGraphControl();
            this.cancelButton = new Button();
            this.sendButton = new Button();
            this.panel1.SuspendLayout();
            this.ringPowerGB.SuspendLayout();
            ((ISupportInitialize)(this.ringPowerGrid)).BeginInit();
            this.corePowerGB.SuspendLayout();
            ((ISupportInitialize)(this.corePowerGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.ringPowerGB);
            this.panel1.Controls.Add(this.corePowerGB);
            this.panel1.Controls.Add(this.zg1);
            this.panel1.Location = new Point(12, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1192, 797);
            this.panel1.TabIndex = 1;
            // 
            // ringPowerGB
            // 
            this.ringPowerGB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ringPowerGB.Controls.Add(this.copyButton);
            this.ringPowerGB.Controls.Add(this.addRingButton);
            this.ringPowerGB.Controls.Add(this.deleteRingButton);
            this.ringPowerGB.Controls.Add(this.ringPowerGrid);
            this.ringPowerGB.Location = new Point(13, 250);
            this.ringPowerGB.Name = "ringPowerGB";
            this.ringPowerGB.Size = new Size(1170, 240);
            this.ringPowerGB.TabIndex = 19;
            this.ringPowerGB.TabStop = false;
            this.ringPowerGB.Text = "Ring Power";
            // 
            // copyButton
            // 
            this.copyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.copyButton.BackColor = Color.Gold;
            this.copyButton.Cursor = Cursors.Arrow;
            this.copyButton.FlatStyle = FlatStyle.Flat;
            this.copyButton.Location = new Point(1055, 118);
            this.copyButton.Margin = new Padding(3, 2, 3, 2);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new Size(109, 32);
            this.copyButton.TabIndex = 20;
            this.copyButton.Text = "Copy";
            this.copyButton.UseVisualStyleBackColor = false;
            this.copyButton.Click += new EventHandler(this.copyButton_Click);
            // 
            // addRingButton
            // 
            this.addRingButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.addRingButton.BackColor = Color.Gold;
            this.addRingButton.Cursor = Cursors.Arrow;
            this.addRingButton.FlatStyle = FlatStyle.Flat;
            this.addRingButton.Location = new Point(1055, 20);
            this.addRingButton.Margin = new Padding(3, 2, 3, 2);
            this.addRingButton.Name = "addRingButton";
            this.addRingButton.Size = new Size(109, 32);
            this.addRingButton.TabIndex = 18;
            this.addRingButton.Text = "Add";
            this.addRingButton.UseVisualStyleBackColor = false;
            this.addRingButton.Click += new EventHandler(this.addRingButton_Click);
            // 
            // deleteRingButton
            // 
            this.deleteRingButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.deleteRingButton.BackColor = Color.Gold;
            this.deleteRingButton.Cursor = Cursors.Arrow;
            this.deleteRingButton.FlatStyle = FlatStyle.Flat;
            this.deleteRingButton.Location = new Point(1055, 68);
            this.deleteRingButton.Margin = new Padding(3, 2, 3, 2);
            this.deleteRingButton.Name = "deleteRingButton";
            this.deleteRingButton.Size = new Size(109, 32);
            this.deleteRingButton.TabIndex = 19;
            this.deleteRingButton.Text = "Delete";
            this.deleteRingButton.UseVisualStyleBackColor = false;
            this.deleteRingButton.Click += new EventHandler(this.deleteRingButton_Click);
            // 
            // ringPowerGrid
            // 
            this.ringPowerGrid.AllowUserToAddRows = false;
            this.ringPowerGrid.AllowUserToDeleteRows = false;
            this.ringPowerGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.ringPowerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ringPowerGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ringPowerGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.desiredPowerAltColumn,
            this.adjustedPowerAltColumn});
            this.ringPowerGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.ringPowerGrid.EnableHeadersVisualStyles = false;
            this.ringPowerGrid.Location = new Point(0, 21);
            this.ringPowerGrid.MultiSelect = false;
            this.ringPowerGrid.Name = "ringPowerGrid";
            this.ringPowerGrid.RowHeadersVisible = false;
            this.ringPowerGrid.RowHeadersWidth = 51;
            this.ringPowerGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ringPowerGrid.Size = new Size(1049, 208);
            this.ringPowerGrid.TabIndex = 1;
            this.ringPowerGrid.SortCompare += new DataGridViewSortCompareEventHandler(this.ringPowerGrid_SortCompare);
            // 
            // desiredPowerAltColumn
            // 
            this.desiredPowerAltColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.desiredPowerAltColumn.DataPropertyName = "DesiredPower";
            this.desiredPowerAltColumn.FillWeight = 50F;
            this.desiredPowerAltColumn.HeaderText = "Requested Power (W)";
            this.desiredPowerAltColumn.MinimumWidth = 6;
            this.desiredPowerAltColumn.Name = "desiredPowerAltColumn";
            // 
            // adjustedPowerAltColumn
            // 
            this.adjustedPowerAltColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.adjustedPowerAltColumn.DataPropertyName = "AdjustedPower";
            this.adjustedPowerAltColumn.FillWeight = 50F;
            this.adjustedPowerAltColumn.HeaderText = "Measured Power (W)";
            this.adjustedPowerAltColumn.MinimumWidth = 6;
            this.adjustedPowerAltColumn.Name = "adjustedPowerAltColumn";
            // 
            // corePowerGB
            // 
            this.corePowerGB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.corePowerGB.Controls.Add(this.corePowerGrid);
            this.corePowerGB.Controls.Add(this.addButton);
            this.corePowerGB.Controls.Add(this.deleteButton);
            this.corePowerGB.Location = new Point(7, 3);
            this.corePowerGB.Name = "corePowerGB";
            this.corePowerGB.Size = new Size(1176, 240);
            this.corePowerGB.TabIndex = 18;
            this.corePowerGB.TabStop = false;
            this.corePowerGB.Text = "Core Power";
            // 
            // corePowerGrid
            // 
            this.corePowerGrid.AllowUserToAddRows = false;
            this.corePowerGrid.AllowUserToDeleteRows = false;
            this.corePowerGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.corePowerGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.corePowerGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.corePowerGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.desiredPowerColumn,
            this.adjustedPowerColumn});
            this.corePowerGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.corePowerGrid.EnableHeadersVisualStyles = false;
            this.corePowerGrid.Location = new Point(6, 21);
            this.corePowerGrid.MultiSelect = false;
            this.corePowerGrid.Name = "corePowerGrid";
            this.corePowerGrid.RowHeadersVisible = false;
            this.corePowerGrid.RowHeadersWidth = 51;
            this.corePowerGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.corePowerGrid.Size = new Size(1049, 214);
            this.corePowerGrid.TabIndex = 0;
            this.corePowerGrid.SortCompare += new DataGridViewSortCompareEventHandler(this.corePowerGrid_SortCompare);
            // 
            // desiredPowerColumn
            // 
            this.desiredPowerColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.desiredPowerColumn.DataPropertyName = "DesiredPower";
            this.desiredPowerColumn.FillWeight = 50F;
            this.desiredPowerColumn.HeaderText = "Requested Power (W)";
            this.desiredPowerColumn.MinimumWidth = 6;
            this.desiredPowerColumn.Name = "desiredPowerColumn";
            // 
            // adjustedPowerColumn
            // 
            this.adjustedPowerColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.adjustedPowerColumn.DataPropertyName = "AdjustedPower";
            this.adjustedPowerColumn.FillWeight = 50F;
            this.adjustedPowerColumn.HeaderText = "Measured Power (W)";
            this.adjustedPowerColumn.MinimumWidth = 6;
            this.adjustedPowerColumn.Name = "adjustedPowerColumn";
            // 
            // addButton
            // 
            this.addButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.addButton.BackColor = Color.Gold;
            this.addButton.Cursor = Cursors.Arrow;
            this.addButton.FlatStyle = FlatStyle.Flat;
            this.addButton.Location = new Point(1061, 21);
            this.addButton.Margin = new Padding(3, 2, 3, 2);
            this.addButton.Name = "addButton";
            this.addButton.Size = new Size(109, 32);
            this.addButton.TabIndex = 16;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.deleteButton.BackColor = Color.Gold;
            this.deleteButton.Cursor = Cursors.Arrow;
            this.deleteButton.FlatStyle = FlatStyle.Flat;
            this.deleteButton.Location = new Point(1061, 69);
            this.deleteButton.Margin = new Padding(3, 2, 3, 2);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new Size(109, 32);
            this.deleteButton.TabIndex = 17;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = false;
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
            // 
            // zg1
            // 
            this.zg1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zg1.EditButtons = MouseButtons.Left;
            this.zg1.Location = new Point(13, 492);
            this.zg1.Margin = new Padding(4, 4, 4, 4);
            this.zg1.Name = "zg1";
            this.zg1.PanModifierKeys = Keys.Shift;
            this.zg1.ScrollGrace = 0D;
            this.zg1.ScrollMaxX = 0D;
            this.zg1.ScrollMaxY = 0D;
            this.zg1.ScrollMaxY2 = 0D;
            this.zg1.ScrollMinX = 0D;
            this.zg1.ScrollMinY = 0D;
            this.zg1.ScrollMinY2 = 0D;
            this.zg1.Size = new Size(1170, 286);
            this.zg1.TabIndex = 13;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.BackColor = Color.Gold;
            this.cancelButton.Cursor = Cursors.Arrow;
            this.cancelButton.DialogResult = DialogResult.OK;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Location = new Point(1011, 830);
            this.cancelButton.Margin = new Padding(3, 2, 3, 2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(193, 32);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // sendButton
            // 
            this.sendButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.sendButton.BackColor = Color.Gold;
            this.sendButton.Cursor = Cursors.Arrow;
            this.sendButton.DialogResult = DialogResult.OK;
            this.sendButton.FlatStyle = FlatStyle.Flat;
            this.sendButton.Location = new Point(776, 830);
            this.sendButton.Margin = new Padding(3, 2, 3, 2);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new Size(193, 32);
            this.sendButton.TabIndex = 16;
            this.sendButton.Text = "Send To Scanner";
            this.sendButton.UseVisualStyleBackColor = false;
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            // 
            // PowerScalingConfigurationWindow
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1219, 873);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.panel1);
            this.Name = "PowerScalingConfigurationWindow";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Power Scaling";
            this.panel1.ResumeLayout(false);
            this.ringPowerGB.ResumeLayout(false);
            ((ISupportInitialize)(this.ringPowerGrid)).EndInit();
            this.corePowerGB.ResumeLayout(false);
            ((ISupportInitialize)(this.corePowerGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
