/*
 * A dialog for editing an ordered list of 3D points in an Eyeshot viewport alongside a grid of
 * their X, Y and Z values. Points arrive through Points or ImportPoints, are drawn, dragged,
 * nudged or typed in, and after every edit UpdatePoints rebuilds Points and the bound DataTable
 * from the viewport's selectable Point entities. Each entity's EntityData holds its row index,
 * which ties viewport selection to grid selection in both directions. Before most edits a clone of
 * Points is pushed onto undoStack, and UndoAction restores it by re-importing. Callers must set
 * WeldingSurface, Unit and JobViewPortLayout before the form loads, since the Load handler reads
 * them.
 */
using CADScanning;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Localization;
using DaltaNix.Security;
using static DaltaNix.DaltaNixConfig;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Point = devDept.Eyeshot.Entities.Point;
using ToolBarButton = devDept.Eyeshot.ToolBarButton;

namespace DaltaNix.Shapes
{
    public partial class DrawPoints : Form
    {
        #region Variables and Properties

        /// <summary>
        /// Job viewport whose grid, background, icon and unit settings are copied onto this form's
        /// viewport, and whose robot-trajectory points can be turned into lines.
        /// </summary>
        public CADScanning.CADScanning JobViewPortLayout;
        /// <summary>
        /// Colour given to newly drawn points and restored on every selectable entity by
        /// UnSelectAllEntities.
        /// </summary>
        private Color entityColor = Color.Blue;
        /// <summary>
        /// Colour given to imported points and to points added with the add-after button.
        /// </summary>
        private Color selectedEintiyColor = Color.Red;
        private Point3D buffer = Point3D.Origin;
        /// <summary>
        /// Backing table for dataGridViewPoints; it is cleared and refilled by UpdatePoints rather
        /// than replaced, so the grid binding set in the constructor stays valid.
        /// </summary>
        private DataTable weldLinestable = null;
        /// <summary>
        /// Snapshots of the point list, newest on top; the 10 is only the initial capacity, so Push
        /// keeps adding entries beyond it.
        /// </summary>
        private Stack<List<Point>> undoStack = new Stack<List<Point>>(10);



        private const string ColumnNo = "No.";
        private const string ColumnX = "X";
        private const string ColumnY = "Y";
        private const string ColumnZ = "Z";
        private const string ColumnEntity = "Entity";

        /// <summary>
        /// Current points in viewport entity order; index i here matches grid row i and EntityData
        /// i on the entity.
        /// </summary>
        public List<Point> Points { get; set; }

        /// <summary>
        /// Index into viewport Entities of the point being dragged in translate mode; the drag code
        /// treats -1 as nothing to drag.
        /// </summary>
        int entityIndex = -1;
        /// <summary>
        /// Last mouse position projected onto the scanning plane; each mouse move translates by the
        /// delta from it and then replaces it.
        /// </summary>
        Point3D moveFrom;
        Point3D moveFromOriginal;


        public WeldingSurfaceClass WeldingSurface { get; set; }


        public ScanPackHelper.UserUnits Unit { get; set; }

        /// <summary>
        /// Direction applied by each nudge timer tick; set on a direction button's MouseDown and
        /// reset to None on MouseUp.
        /// </summary>
        private TimerAction timerAction;
        #endregion

        #region Initialization and Layout

        /// <summary>
        /// Registers the form for localization before the controls are built, then builds the table
        /// and binds it to the grid.
        /// </summary>
        public DrawPoints()
        {
            ResourceLib.RegisterLocalizableForm(this);
            InitializeComponent();
            viewportLayout.Unlock("EYESHOT-LICENSE-KEY");

            // Every point the viewport creates in drawing mode goes through
            // ViewportLayout_ElementCreated, which normalises it and resyncs the table.
            viewportLayout.ElementCreated += ViewportLayout_ElementCreated;

            if (weldLinestable == null)
            {
                weldLinestable = CreateWeldLinesDataTable();
            }

            dataGridViewPoints.DataSource = weldLinestable;

            // The row number is produced by UpdatePoints, so it must not be edited by hand.
            dataGridViewPoints.Columns[ColumnNo].ReadOnly = true;

            // The Entity column carries the Point object for each row; it is read by the
            // cell-change and selection handlers but never shown.
            dataGridViewPoints.Columns[ColumnEntity].Visible = false;

            foreach (DataGridViewColumn col in dataGridViewPoints.Columns)
            {
                // Programmatic mode stops header clicks from re-sorting rows; other handlers use a
                // row's Index directly as an index into Points and as the entity's EntityData.
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            dataGridViewPoints.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridViewPoints.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Configures the viewport from the welding surface and the job viewport; DrawPoints_Load
        /// calls it before any points are imported.
        /// </summary>
        public void InitialSetup()
        {
            // Surface bounds are held in millimetres and converted to the user unit for the canvas.
            // WeldingSurface, Unit and JobViewPortLayout must be set before the form loads.
            float xStart = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.XStart, Unit);
            float xEnd = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.XEnd, Unit);
            float yStart = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.YStart, Unit);
            float yEnd = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.YEnd, Unit);
            float zStart = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.ZStart, Unit);
            float zEnd = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.ZEnd, Unit);
            float hxStart = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.InViewXStart, Unit);
            float hxEnd = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.InViewXEnd, Unit);
            float hyStart = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.InViewYStart, Unit);
            float hyEnd = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.InViewYEnd, Unit);
            float hzStart = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.InViewZStart, Unit);
            float hzEnd = (float)Units.DimensionConverter.ConvertDimension(ScanPackHelper.UserUnits.mm, WeldingSurface.InViewZEnd, Unit);

            // Canvas and hysteresis (in-view) bounds are passed as corner points in user units;
            // for example with Unit set to mm the values pass through unchanged.
            viewportLayout.CanvasStart = new Point3D(xStart, yStart, zStart);
            viewportLayout.CanvasEnd = new Point3D(xEnd, yEnd, zEnd);
            viewportLayout.HysteresisStart = new Point3D(hxStart, hyStart, hzStart);
            viewportLayout.HysteresisEnd = new Point3D(hxEnd, hyEnd, hzEnd);
            viewportLayout.HystColorLevel = WeldingSurface.InViewColorLevel;
            viewportLayout.GridStep = JobViewPortLayout.Grid.Step;
            viewportLayout.GridSize = new Point2D(JobViewPortLayout.Grid.Max.X, JobViewPortLayout.Grid.Max.Y);

            viewportLayout.SelectedGroupShading = 0;

            float offsetX = 0;
            float offsetY = 0; ;
            float angle = 0;
            float scale = 0;
            // GetData fills the offsets, angle and scale through its ref parameters along with
            // returning the model stream, so the four locals are only valid after this call.
            viewportLayout.ScannerModelStream = HeadModelsData.HeadModelsData.GetData("ScannerModel", ref offsetX, ref offsetY, ref angle, ref scale);
            viewportLayout.ScannerModelRotation = angle;
            viewportLayout.ScannerModelScale = scale;
            viewportLayout.ScannerModelTranslation = new Point2D(offsetX, offsetY);

            // Camera projection and view are set after InitialSetUp so that they override whatever
            // that setup leaves in place.
            viewportLayout.InitialSetUp();
            viewportLayout.Viewports[0].Camera.ProjectionMode = projectionType.Orthographic;
            viewportLayout.Viewports[0].SetView(viewType.Top);

            // Setup custom top/reset to top toolbar button and global toolbar settings
            var newToolBarButtons = new ToolBarButton[viewportLayout.ToolBar.Buttons.Length + 3];
            // The toolbar's button array is fixed-size, so a larger array is built, the existing
            // buttons copied in, and separator, Top and separator appended at the end.
            for (int i = 0; i < viewportLayout.ToolBar.Buttons.Length; i++)
                newToolBarButtons[i] = viewportLayout.ToolBar.Buttons[i];

            newToolBarButtons[viewportLayout.ToolBar.Buttons.Length] = new ToolBarButton(null, "Separator", "", toolBarButtonStyleType.Separator, true);
            newToolBarButtons[viewportLayout.ToolBar.Buttons.Length + 1] = new ToolBarButton(DaltaNix.Resources.Top, "Top", "Reset to Top", toolBarButtonStyleType.PushButton, true);
            newToolBarButtons[viewportLayout.ToolBar.Buttons.Length + 2] = new ToolBarButton(null, "Separator", "", toolBarButtonStyleType.Separator, true);

            viewportLayout.ToolBar.Buttons = newToolBarButtons;

            // After the replacement the Top button sits second from the end, between the two new
            // separators, so Length - 2 addresses it.
            viewportLayout.ToolBar.Buttons[viewportLayout.ToolBar.Buttons.Length - 2].Click += ResetToTopClickEventHandler;

            // set generaral 3d properties
            viewportLayout.Viewports[0].Background.BottomColor = JobViewPortLayout.Viewports[0].Background.BottomColor;
            viewportLayout.Viewports[0].Background.TopColor = JobViewPortLayout.Viewports[0].Background.TopColor;

            viewportLayout.Grid.Visible = JobViewPortLayout.Grid.Visible;

            viewportLayout.OriginSymbol.Visible = JobViewPortLayout.OriginSymbol.Visible;
            viewportLayout.CoordinateSystemIcon.Visible = JobViewPortLayout.CoordinateSystemIcon.Visible;

            viewportLayout.Viewports[0].ToolBar.Position = JobViewPortLayout.Viewports[0].ToolBar.Position;

            viewportLayout.userUnits = JobViewPortLayout.userUnits;

            viewportLayout.Viewports[0].ViewCubeIcon.Visible = JobViewPortLayout.ViewCubeIcon.Visible;
            viewportLayout.Viewports[0].ViewCubeIcon.Size = JobViewPortLayout.ViewCubeIcon.Size;

            // Hysteresis bounds are set above but hidden at start; the final ZoomFit frames the
            // view after all settings are applied.
            viewportLayout.HysteresisVisible(false);
            viewportLayout.ZoomFit();
        }

        /// <summary>
        /// Returns the camera to an orthographic top view, the same state InitialSetup leaves it
        /// in.
        /// </summary>
        private void ResetToTopClickEventHandler(object sender, EventArgs e)
        {
            viewportLayout.Viewports[0].Camera.ProjectionMode = projectionType.Orthographic;
            viewportLayout.Viewports[0].SetView(viewType.Top);
        }

        #endregion

        #region Datagridview Events

        /// <summary>
        /// Applies a typed X, Y or Z value to the Point object stored in the row, after pushing a
        /// snapshot of the list as it was before the edit.
        /// </summary>
        private void dataGridViewPoints_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            if (sender != dataGridViewPoints)  /// For isolation
                return;

            // The edited value has already passed dataGridViewPoints_CellValidating, so the cell
            // holds a double that the casts below rely on.
            DataGridViewRow row = dataGridViewPoints.Rows[e.RowIndex];
            Point point = (Point)row.Cells[ColumnEntity].Value;

            Point pointOld = (Point)point.Clone();
            List<Point> pointsOld = HelperMethods.Clone(this.Points) as List<Point>;
            AddUndoAction(pointsOld);

            switch (dataGridViewPoints.Columns[e.ColumnIndex].Name)
            {
                case ColumnX:
                    point.StartPoint.X = (double)row.Cells[ColumnX].Value;
                    break;
                case ColumnY:
                    point.StartPoint.Y = (double)row.Cells[ColumnY].Value;
                    break;
                case ColumnZ:
                    point.StartPoint.Z = (double)row.Cells[ColumnZ].Value;
                    break;
                default: break;
            }

            // UpdatePoints is told not to push again because the snapshot was already taken above;
            // it rebuilds the table and renumbers the rows.
            UpdatePoints(false);
        }

        /// <summary>
        /// Mirrors grid selection onto the viewport, but only when the user is acting in the grid,
        /// so programmatic selection changes do not echo back.
        /// </summary>
        private void dataGridViewPoints_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewPoints.SelectedRows.Count == 0)
                return;

            if (!dataGridViewPoints.Focused)
                return;

            // The viewport handler is detached while Selected flags are set so that it cannot
            // write back into the grid mid-update, and is reattached afterwards.
            viewportLayout.SelectionChanged -= viewportLayout_SelectionChanged;
            UnSelectAllEntities();

            foreach (DataGridViewRow row in dataGridViewPoints.SelectedRows)
            {
                Point point = (Point)row.Cells[ColumnEntity].Value;
                point.Selected = true;
            }
            viewportLayout.SelectionChanged += viewportLayout_SelectionChanged;
            viewportLayout.Invalidate();
        }

        /// <summary>
        /// Mirrors viewport selection onto the grid using each selected entity's EntityData as the
        /// row index assigned by UpdatePoints.
        /// </summary>
        private void viewportLayout_SelectionChanged(object sender, ViewportLayout.SelectionChangedEventArgs e)
        {
            //pass through in case is via the dataGridViewPoints_SelectionChanged event.
            if (!viewportLayout.Focused)
                return;

            // The grid handler is detached for the same reason as in the opposite direction and
            // reattached at the end of this method.
            dataGridViewPoints.SelectionChanged -= dataGridViewPoints_SelectionChanged;

            dataGridViewPoints.ClearSelection();
            viewportLayout.Entities
                .Where(entity => entity.Selected == true)
                .ToList()
                .ForEach(entity =>
                {
                    var index = Convert.ToInt32(entity.EntityData);
                    dataGridViewPoints.Rows[index].Selected = true;
                });

            // With nothing selected in the viewport, both sides are reset so colours and grid
            // highlight agree.
            if (viewportLayout.Entities.Where(entity => entity.Selected == true).ToList().Count == 0)
            {
                UnSelectAllEntities();
                dataGridViewPoints.ClearSelection();
            }

            //focus datagridview to the last row and column.
            if (dataGridViewPoints.SelectedRows.Count > 0)
            {
                // Scrolls so the last selected row is the first visible row; for example with rows
                // 3 and 7 selected the grid scrolls to row 7.
                dataGridViewPoints.FirstDisplayedScrollingRowIndex = dataGridViewPoints.SelectedRows[dataGridViewPoints.SelectedRows.Count - 1].Index;
            }

            dataGridViewPoints.SelectionChanged += dataGridViewPoints_SelectionChanged;
        }

        #endregion

        #region Viewport Layout Events

        /// <summary>
        /// Swaps the point the viewport created for a new Point at its first vertex with size 3 and
        /// the form's entity colour, then rebuilds the list with an undo snapshot.
        /// </summary>
        private void ViewportLayout_ElementCreated(object sender, EventArgs e)
        {
            var point = (e as ElementCreatedEventArgs).Entity as Point;
            var newPoint = new Point(point.Vertices[0], 3f);
            newPoint.Color = entityColor;
            newPoint.ColorMethod = colorMethodType.byEntity;
            viewportLayout.Entities.Add(newPoint);
            viewportLayout.Entities.Remove(point);

            // The snapshot pushed here is the list before the new point, since Points is still the
            // old list when UpdatePoints clones it.
            UpdatePoints(true);
        }

        /// <summary>
        /// In translate mode this starts a drag: it clears selection, remembers the entity under
        /// the cursor and its plane position, and pushes an undo snapshot for the whole drag.
        /// </summary>
        private void viewportLayout_MouseDown(object sender, MouseEventArgs e)
        {
            if (toolStripButtonTranslate.Checked)
            {
                UnSelectAllEntities();
                entityIndex = viewportLayout.GetEntityUnderMouseCursor(e.Location);
                viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out moveFrom);
                moveFromOriginal = moveFrom;

                if (Points != null)
                {
                    List<Point> points = HelperMethods.Clone(this.Points) as List<Point>;
                    AddUndoAction(points);
                }
            }
            else
            {
                // Outside translate mode the drag index is cleared so mouse moves do nothing.
                entityIndex = -1;
            }
        }

        /// <summary>
        /// Drags only while the action mode is SelectByPick, which toolStripButtonTranslate_Click
        /// sets, the left button is held and a drag entity was found.
        /// </summary>
        private void viewportLayout_MouseMove(object sender, MouseEventArgs e)
        {
            if (viewportLayout.ActionMode != actionType.SelectByPick)
                return;

            if (entityIndex != -1 && e.Button == MouseButtons.Left)
            {
                try
                {
                    var mesh = (Point)viewportLayout.Entities[entityIndex];
                    viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out var moveTo);
                    // The move is incremental: if moveFrom is (10,10,0) and the cursor hits the
                    // plane at (12,11,0), the point moves by (2,1,0) and moveFrom becomes
                    // (12,11,0).
                    var vector = Vector3D.Subtract(moveTo, moveFrom);
                    mesh.Translate(vector);
                    viewportLayout.RefreshScene();
                    moveFrom = moveTo;
                }
                catch
                {
                    // ReSharper disable once LocalizableElement
                    MessageBox.Show("Error Multi Shape Mouse move");
                }
            }
        }

        /// <summary>
        /// Ends a drawing click or a drag; in drawing mode it re-arms point drawing and resets the
        /// action mode after each click.
        /// </summary>
        private void viewportLayout_MouseUp(object sender, MouseEventArgs e)
        {
            if (toolStripButtonPoint.Checked)
            {
                viewportLayout.ClearPreviousSelection();
                viewportLayout.drawingPoints = true;
                viewportLayout.ActionMode = actionType.None;
            }

            if (!toolStripButtonTranslate.Checked)
                return;


            // No undo is pushed here because viewportLayout_MouseDown already saved the state
            // before the drag began.
            UpdatePoints(false);

            moveFrom = Point3D.Origin;
            moveFromOriginal = Point3D.Origin;
        }

        /// <summary>
        /// On Delete, users with the Edit_Job authorization level get the list and table rebuilt
        /// from the entities left in the viewport, with an undo snapshot.
        /// </summary>
        private void viewportLayout_KeyDown(object sender, KeyEventArgs e)
        {
            var localUserRole = DaltaNixSecurity.Configuration[Function.Edit_Job];

            if (e.KeyCode == Keys.Delete && AccessControl.HasAuthorizationLevel(localUserRole))
                UpdatePoints(true);
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Toggles point-drawing mode; the prior checked state is read first because UncheckButtons
        /// clears it.
        /// </summary>
        private void toolStripButtonPoint_Click(object sender, EventArgs e)
        {
            var isChecked = toolStripButtonPoint.Checked;
            UncheckButtons();
            toolStripButtonPoint.Checked = !isChecked;

            if (toolStripButtonPoint.Checked)
            {
                viewportLayout.ClearPreviousSelection();
                viewportLayout.ActionMode = actionType.None;
            }

            viewportLayout.drawingPoints = toolStripButtonPoint.Checked;
        }

        private void toolStripButtonNoSelect_Click(object sender, EventArgs e)
        {
            this.viewportLayout.ActionMode = actionType.None;
            UncheckButtons();

            toolStripButtonNoSelect.Checked = true;
        }

        private void toolStripButtonSelectByPick_Click(object sender, EventArgs e)
        {
            this.viewportLayout.ActionMode = actionType.SelectByPick;
            UncheckButtons();

            toolStripButtonSelectByPick.Checked = true;
        }

        private void toolStripButtonSelectByRectangle_Click(object sender, EventArgs e)
        {
            this.viewportLayout.ActionMode = actionType.SelectByBox;
            UncheckButtons();

            toolStripButtonSelectByRectangle.Checked = true;
        }

        /// <summary>
        /// Reverts to the most recent snapshot; does nothing if no snapshot has been pushed.
        /// </summary>
        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            UndoAction();
        }

        /// <summary>
        /// Runs a final rebuild so Points matches the viewport when the OK button closes the dialog
        /// with DialogResult.OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            UpdatePoints(false);
        }


        #endregion

        #region Form Event Handlers
        /// <summary>
        /// Setup must run before import, since the import adds entities to the viewport that setup
        /// configures.
        /// </summary>
        private void DrawPoints_Load(object sender, EventArgs e)
        {
            this.InitialSetup();

            if (Points != null)
            {
                ImportPoints(this.Points);
            }

        }

        /// <summary>
        /// Joins consecutive job points tagged "RobotTraj" with lines: n tagged points give n - 1
        /// lines, and fewer than two give none.
        /// </summary>
        private void toolStripButtonFromRobotTrajectory_Click(object sender, EventArgs e)
        {
            var trajPoints = JobViewPortLayout.Entities
               .Where(entity => (entity is Point) == true &&
               Convert.ToString(entity.EntityData) == "RobotTraj")
               .ToArray();

            for (int i = 0; i < trajPoints.Length - 1; i++)
            {
                var p01 = (Point)trajPoints[i];
                var p02 = (Point)trajPoints[i + 1];

                var line = new Line(new Point3D(p01.Position.X, p01.Position.Y, p01.Position.Z),
                                    new Point3D(p02.Position.X, p02.Position.Y, p02.Position.Z));
                line.Color = entityColor;
                line.ColorMethod = colorMethodType.byEntity;

                viewportLayout.Entities.Add(line);
            }

            // The lines are not Point entities, so the rebuild below does not list them in the
            // table.
            UpdatePoints(true);

        }

        /// <summary>
        /// Removes every current point from the viewport and rebuilds, which leaves an empty table
        /// and disables OK; the old list is kept for undo.
        /// </summary>
        private void DaltaNixButtonClear_Click(object sender, EventArgs e)
        {
            Points?.ForEach(l => viewportLayout.Entities.Remove(l));

            UpdatePoints(true);
        }

        /// <summary>
        /// Adds a point offset by +10 in X and Y from the first selected row's point, for example
        /// (5,5,2) gives (15,15,2), placed just after it in entity order.
        /// </summary>
        private void DaltaNixButtonAddAfterSelected_Click(object sender, EventArgs e)
        {
            if (dataGridViewPoints.SelectedRows.Count == 0)
                return;

            var cselectedPoint = Points[dataGridViewPoints.SelectedRows[0].Index];
            var newPoint = new Point(new Point3D(cselectedPoint.StartPoint.X + 10.0, cselectedPoint.StartPoint.Y + 10.0, cselectedPoint.StartPoint.Z), 3f);
            newPoint.Color = selectedEintiyColor;
            newPoint.ColorMethod = colorMethodType.byEntity;
            // Inserting right after the selected entity makes the rebuild number the new point
            // immediately after the selected one.
            viewportLayout.Entities.Insert(viewportLayout.Entities.IndexOf(cselectedPoint) + 1, newPoint);

            UpdatePoints(true);
        }

        /// <summary>
        /// Removes the points whose Selected flag is set; grid selection reaches those flags
        /// through dataGridViewPoints_SelectionChanged.
        /// </summary>
        private void DaltaNixButtonDeleteSelected_Click(object sender, EventArgs e)
        {
            if (dataGridViewPoints.SelectedRows.Count == 0)
                return;

            Points.ForEach(l =>
            {
                if (l.Selected)
                {
                    viewportLayout.Entities.Remove(l);
                }
            });

            UpdatePoints(true);
        }

        /// <summary>
        /// Rejects any cell text that does not parse as a double, shows a message naming the column
        /// on the row, and keeps the editor open.
        /// </summary>
        private void dataGridViewPoints_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double d = 0;

            if (!double.TryParse(e.FormattedValue.ToString(), out d))
            {
                dataGridViewPoints.Rows[e.RowIndex].ErrorText = String.Format(Properties.Resources.EnterFloatingPointValue, dataGridViewPoints.Columns[e.ColumnIndex].Name); ;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the row error set during validation once the edit is accepted.
        /// </summary>
        private void dataGridViewPoints_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewPoints.Rows[e.RowIndex].ErrorText = String.Empty;
        }
        #endregion

        #region Process

        /// <summary>
        /// Sets SelectByPick through the pick handler, which viewportLayout_MouseMove requires for
        /// dragging, then unchecks all buttons so only Translate shows as active.
        /// </summary>
        private void toolStripButtonTranslate_Click(object sender, EventArgs e)
        {
            toolStripButtonSelectByPick_Click(null, null);
            UncheckButtons();

            toolStripButtonTranslate.Checked = true;
        }


        /// <summary>
        /// Rebuilds Points and the table from every selectable Point entity in viewport order,
        /// numbering from 0 and storing that number in EntityData; other handlers depend on this
        /// mapping.
        /// </summary>
        private void UpdatePoints(bool addUndoAction = true)
        {
            if (addUndoAction)
            {
                // The snapshot is taken before Points is replaced, so it holds the state before
                // the current edit.
                if (Points != null)
                {
                    List<Point> pointsOld = HelperMethods.Clone(this.Points) as List<Point>;
                    AddUndoAction(pointsOld);
                }
            }

            weldLinestable.Clear();
            UnSelectAllEntities();

            this.Points = new List<Point>();
            int ie = 0;
            viewportLayout.Entities
                .Where(e => (e.Selectable == true && e is Point))
                .ToList()
                .ForEach(entity =>
                {
                    var point = entity as Point;
                    this.Points.Add(point);
                    entity.EntityData = ie;
                    DataRow row = weldLinestable.NewRow();
                    row[ColumnNo] = ie++;
                    row[ColumnX] = point.StartPoint.X;
                    row[ColumnY] = point.StartPoint.Y;
                    row[ColumnZ] = point.StartPoint.Z;
                    row[ColumnEntity] = point;
                    weldLinestable.Rows.Add(row);
                });

            // Accepting the changes marks the freshly added rows as unchanged.
            weldLinestable.AcceptChanges();
            dataGridViewPoints.ClearSelection();

            viewportLayout.Invalidate();

            // OK is enabled only when at least one point remains.
            buttonOK.Enabled = Points.Count > 0;
        }

        /// <summary>
        /// Takes ownership of the given list as Points, recolours and adds each point to the
        /// viewport, then rebuilds the table without pushing an undo snapshot.
        /// </summary>
        public void ImportPoints(List<Point> points)
        {
            this.Points = points;

            this.Points.ForEach(p =>
            {
                p.Color = selectedEintiyColor;
                p.ColorMethod = colorMethodType.byEntity;
                viewportLayout.Entities.Add(p);


            });

            UpdatePoints(false);
        }

        /// <summary>
        /// Builds the table schema: row number, three coordinates and the hidden Entity column
        /// holding each Point; returns null if building it throws.
        /// </summary>
        private DataTable CreateWeldLinesDataTable()
        {
            try
            {
                DataTable dataTable = new DataTable();

                dataTable.Columns.Add(ColumnNo, typeof(int));
                dataTable.Columns.Add(ColumnX, typeof(double));
                dataTable.Columns.Add(ColumnY, typeof(double));
                dataTable.Columns.Add(ColumnZ, typeof(double));
                dataTable.Columns.Add(ColumnEntity, typeof(Entity));

                return dataTable;
            }
            catch { }

            return null;
        }
        #endregion

        /// <summary>
        /// Clears the Selected flag on every entity and resets selectable entities to the default
        /// entity colour.
        /// </summary>
        public void UnSelectAllEntities()
        {
            viewportLayout.Entities.ToList().ForEach(e => e.Selected = false);
            viewportLayout.Entities
                .ToList().Where(e => e.Selectable == true)
                .ToList()
                .ForEach(e => e.Color = entityColor);

            viewportLayout.Invalidate();
        }

        #region Undo Functions

        private void AddUndoAction(List<Point> points)
        {
            undoStack.Push(points);
        }

        /// <summary>
        /// Removes the current points from the viewport and re-imports the popped snapshot;
        /// ImportPoints does not push, so undoing does not add to the stack.
        /// </summary>
        private void UndoAction()
        {
            if (undoStack.Count == 0)
                return;

            //Remove All Shapes
            Points.ForEach(l => viewportLayout.Entities.Remove(l));

            //Add Undo points
            var pointsOld = undoStack.Pop();

            ImportPoints(pointsOld);

        }
        #endregion

        #region Tool Belt Functions

        /// <summary>
        /// Clears the toolbar mode buttons; with onlyShapes true only the point-drawing button is
        /// cleared.
        /// </summary>
        private void UncheckButtons(bool onlyShapes = false)
        {
            toolStripButtonPoint.Checked = false;

            if (!onlyShapes)
            {
                toolStripButtonNoSelect.Checked = false;
                toolStripButtonSelectByPick.Checked = false;
                toolStripButtonSelectByRectangle.Checked = false;
                toolStripButtonTranslate.Checked = false;
            }
        }
        #endregion

        #region Nudge

        /// <summary>
        /// With continuous nudge off, the first tick stops the timer, so one press moves the points
        /// once; with it on, the timer keeps firing every 10 ms until MouseUp stops it.
        /// </summary>
        private void timerNudge_Tick(object sender, EventArgs e)
        {
            if (!checkBoxNudgeContinuous.Checked)
                timerNudge.Stop();

            NudgeShapes(timerAction);
        }

        private void buttonUp_MouseDown(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.TranslateYPlus;
            timerNudge.Start();
        }

        private void buttonUp_MouseUp(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.None;
            timerNudge.Stop();
        }

        private void buttonDown_MouseDown(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.TranslateYMinus;
            timerNudge.Start();
        }

        private void buttonDown_MouseUp(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.None;
            timerNudge.Stop();
        }

        private void buttonLeft_MouseDown(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.TranslateXMinus;
            timerNudge.Start();
        }

        private void buttonLeft_MouseUp(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.None;
            timerNudge.Stop();
        }

        private void buttonRight_MouseDown(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.TranslateXPlus;
            timerNudge.Start();
        }

        private void buttonRight_MouseUp(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.None;
            timerNudge.Stop();
        }

        private void buttonZPlus_MouseDown(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.TranslateZPlus;
            timerNudge.Start();
        }

        private void buttonZPlus_MouseUp(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.None;
            timerNudge.Stop();
        }

        private void buttonZMinus_MouseDown(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.TranslateZMinus;
            timerNudge.Start();
        }

        private void buttonZMinus_MouseUp(object sender, MouseEventArgs e)
        {
            timerAction = TimerAction.None;
            timerNudge.Stop();
        }

        /// <summary>
        /// Moves the points in the selected grid rows by the step in textBoxVariableNudge along the
        /// axis chosen by timerAction, then restores their selection after the rebuild.
        /// </summary>
        private void NudgeShapes(TimerAction timerAction)
        {
            if (dataGridViewPoints.SelectedRows.Count == 0)
                return;

            var points = new List<Point>();
            double X = 0;
            double Y = 0;
            double Z = 0;

            switch (timerAction)
            {
                case TimerAction.TranslateYPlus:
                    // Text that does not parse leaves the step at 0, so the points do not move,
                    // though a snapshot is still pushed; for example "0.5" with ZMinus gives a
                    // move of (0,0,-0.5).
                    double.TryParse(textBoxVariableNudge.Text, out Y);
                    break;
                case TimerAction.TranslateYMinus:
                    double.TryParse(textBoxVariableNudge.Text, out Y);
                    Y = -Y;
                    break;
                case TimerAction.TranslateXMinus:
                    double.TryParse(textBoxVariableNudge.Text, out X);
                    X = -X;
                    break;
                case TimerAction.TranslateXPlus:
                    double.TryParse(textBoxVariableNudge.Text, out X);
                    break;
                case TimerAction.TranslateZPlus:
                    double.TryParse(textBoxVariableNudge.Text, out Z);
                    break;
                case TimerAction.TranslateZMinus:
                    double.TryParse(textBoxVariableNudge.Text, out Z);
                    Z = -Z;
                    break;
                case TimerAction.None:
                    break;
                default:
                    break;
            }

            // A snapshot is pushed on every tick, so a held button adds one undo entry per step.
            AddUndoAction(HelperMethods.Clone(this.Points) as List<Point>);

            foreach (DataGridViewRow row in dataGridViewPoints.SelectedRows)
            {
                // Grid row indexes equal Points indexes because UpdatePoints fills both in the
                // same order.
                var point = Points[row.Index];
                point.Translate(X, Y, Z);
                points.Add(point);
            }


            // The rebuild clears selection, so the moved points are reselected afterwards and
            // their rows found again through EntityData.
            UpdatePoints(false);

            foreach (var shape in points)
            {
                shape.Selected = true;
            }
            dataGridViewPoints.ClearSelection();

            viewportLayout.Entities
                .Where(entity => entity.Selected == true)
                .ToList()
                .ForEach(entity =>
                {
                    var index = Convert.ToInt32(entity.EntityData);
                    dataGridViewPoints.Rows[index].Selected = true;
                });
            return;

        }

        #endregion
    }
}
