/*
 * Runs an editor dialog where the user draws, edits, reorders and nudges straight line segments on
 * a CAD viewport, while a data grid shows each segment's start and end coordinates. The entities
 * in viewportLayout are the source of truth. Each operation changes those entities, then
 * UpdateLines rebuilds Lines and the grid rows from every selectable Line entity. The rebuild
 * stamps each entity's EntityData with its row index, which lets selection flow between viewport
 * and grid in both directions. Callers must set JobViewPortLayout, WeldingSurface and Unit, and
 * may set Lines, before the form loads, because the Load handler reads them. Before most edits a
 * snapshot of Lines is pushed on undoStack, and Undo puts the popped list back into the viewport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Localization;
using DaltaNix.Units;
using static DaltaNix.DaltaNixConfig;
using DaltaNix.Security;
using ScanPackHelper;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// A Windows Forms dialog: its designer code sets OK and Cancel DialogResults, and after OK,
    /// Lines holds the edited segments.
    /// </summary>
    public class DrawShape : Form
    {
        /// <summary>
        /// The job's main viewport. InitialSetup copies grid, background, icon, toolbar and unit
        /// settings from it, and the robot-trajectory button reads Point entities from it, so it
        /// must be assigned before Load.
        /// </summary>
        public CADScanning.CADScanning JobViewPortLayout;

        /// <summary>
        /// Grid data source with one row per entry in Lines, in the same order. The hidden Entity
        /// column holds the Line object itself, so handlers can reach the entity from a row.
        /// </summary>
        private DataTable weldLinestable;
        private const string ColumnNo = "No.";
        private const string ColumnStartX = "StartX";
        private const string ColumnStartY = "StartY";
        private const string ColumnStartZ = "StartZ";
        private const string ColumnEndX = "EndX";
        private const string ColumnEndY = "EndY";
        private const string ColumnEndZ = "EndZ";
        private const string ColumnEntity = "Entity";
        /// <summary>
        /// Plane point under the cursor at the previous drag step. Each MouseMove translates by the
        /// difference from this point and then advances it, so movement is applied in small
        /// increments.
        /// </summary>
        private Point3D moveFrom;
        /// <summary>
        /// Set to the drag's starting plane point on MouseDown in translate mode, and reset to the
        /// origin on MouseUp.
        /// </summary>
        private Point3D moveFromOriginal;
        /// <summary>
        /// Direction chosen by whichever nudge button is held down. Each timer tick passes it to
        /// NudgeShapes.
        /// </summary>
        private TimerAction timerAction;

        public bool CreatingMode { get; set; }
        /// <summary>
        /// Segments in the same order as the selectable Line entities in the viewport, so Lines[i]
        /// belongs to grid row i; many handlers index Lines by row index on that basis. UpdateLines
        /// replaces it with a new list on each rebuild, so a reference kept from before a rebuild
        /// points to an older list.
        /// </summary>
        public List<Line> Lines { get; set; }
        /// <summary>
        /// Source of the canvas and in-view bounds, held in millimetres.
        /// </summary>
        public WeldingSurfaceClass WeldingSurface { get; set; }
        /// <summary>
        /// Unit that the WeldingSurface bounds are converted into for the canvas.
        /// </summary>
        public UserUnits Unit { get; set; }

        /// <summary>
        /// Colour for unselected lines. UnSelectAllEntities repaints every selectable entity with
        /// it.
        /// </summary>
        private Color entityColor = Color.Blue;
        /// <summary>
        /// Colour given to lines that are imported, added, split or combined.
        /// </summary>
        private Color selectedEintiyColor = Color.Red;
        /// <summary>
        /// Coordinate buffer shared by the Get and Set buttons. The three buffer text boxes parse
        /// into its X, Y and Z as they change, so the buffer can be filled by typing or by the Get
        /// buttons.
        /// </summary>
        private Point3D buffer = Point3D.Origin;
        /// <summary>
        /// The argument is only the initial capacity; Stack grows past it, so the number of undo
        /// entries has no limit.
        /// </summary>
        private Stack<List<Line>> undoStack = new Stack<List<Line>>(10);
        /// <summary>
        /// Index into viewportLayout.Entities of the entity picked on mouse down in translate mode,
        /// or -1. MouseMove drags only while it is not -1.
        /// </summary>
        private int entityIndex = -1;

        /// <summary>
        /// Builds the controls, binds the grid to a freshly built table and hooks shape creation.
        /// Viewport geometry is set up later, in InitialSetup, which runs on Load.
        /// </summary>
        public DrawShape()
        {
            ResourceLib.RegisterLocalizableForm(this);

            InitializeComponent();

            viewportLayout.Unlock("EYESHOT-LICENSE-KEY");
            // Every finished drawing from the tool buttons arrives here and is turned into
            // separate Line entities.
            viewportLayout.ElementCreated += ViewportLayout_ElementCreated;

            // customize the data table to be used
            if (weldLinestable == null)
            {
                // The field has no initializer, so in the constructor this branch always runs. If
                // building the table fails, CreateWeldLinesDataTable returns null.
                weldLinestable = CreateWeldLinesDataTable(); // create the data table
            }

            dataGridViewLines.DataSource = weldLinestable; // data source
            dataGridViewLines.Columns[ColumnNo].ReadOnly = true; // prevent the user from editing the ID column
            // The Entity column only carries the Line reference for code, so it is hidden from the
            // user.
            dataGridViewLines.Columns[ColumnEntity].Visible = false;
            // Programmatic sort mode stops header clicks from reordering rows. Row order must stay
            // equal to Lines order, because handlers map a row index straight into Lines.
            foreach (var column in dataGridViewLines.Columns)
            {
                ((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            dataGridViewLines.RowsDefaultCellStyle.BackColor = Color.White;
            dataGridViewLines.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;

            // Index 0 makes the Sort button order by X; any other index orders by Y.
            comboBoxSortType.SelectedIndex = 0;
        }

        /// <summary>
        /// Configures canvas bounds, the in-view region, the scanner model, the toolbar and the
        /// view to match the job viewport. It is called from Load, after the caller has set
        /// WeldingSurface, Unit and JobViewPortLayout.
        /// </summary>
        public void InitialSetup()
        {
            // WeldingSurface holds its bounds in millimetres, and they are converted into this
            // dialog's Unit before the canvas uses them.
            float xStart = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.XStart, Unit);
            float xEnd = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.XEnd, Unit);
            float yStart = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.YStart, Unit);
            float yEnd = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.YEnd, Unit);
            float zStart = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.ZStart, Unit);
            float zEnd = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.ZEnd, Unit);

            // The in-view bounds are converted in the same way and become the hysteresis start and
            // end corners.
            float inViewXStart = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.InViewXStart, Unit);
            float inViewXEnd = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.InViewXEnd, Unit);
            float inViewYStart = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.InViewYStart, Unit);
            float inViewYEnd = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.InViewYEnd, Unit);
            float inViewZStart = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.InViewZStart, Unit);
            float inViewZEnd = (float)DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.InViewZEnd, Unit);

            viewportLayout.CanvasStart = new Point3D(xStart, yStart, zStart);
            viewportLayout.CanvasEnd = new Point3D(xEnd, yEnd, zEnd);
            viewportLayout.HysteresisStart = new Point3D(inViewXStart, inViewYStart, inViewZStart);
            viewportLayout.HysteresisEnd = new Point3D(inViewXEnd, inViewYEnd, inViewZEnd);
            viewportLayout.HystColorLevel = WeldingSurface.InViewColorLevel;
            viewportLayout.GridStep = JobViewPortLayout.Grid.Step;
            viewportLayout.GridSize = new Point2D(JobViewPortLayout.Grid.Max.X, JobViewPortLayout.Grid.Max.Y);
            viewportLayout.SelectedGroupShading = 0;

            // Defaults for the values GetData returns by ref; they stay zero unless GetData writes
            // them.
            float xScannerOffsetMM = 0.0f;
            float yScannerOffsetMM = 0.0f;
            float scannerRotationDegrees = 0.0f;
            float scannerImageScale = 0.0f;

            // GetData returns the model stream and fills offset, rotation and scale through the
            // ref arguments, which are then applied to the viewport.
            viewportLayout.ScannerModelStream = HeadModelsData.HeadModelsData.GetData("ScannerModel", ref xScannerOffsetMM, ref yScannerOffsetMM,
                ref scannerRotationDegrees, ref scannerImageScale);
            viewportLayout.ScannerModelRotation = scannerRotationDegrees;
            viewportLayout.ScannerModelScale = scannerImageScale;
            viewportLayout.ScannerModelTranslation = new Point2D(xScannerOffsetMM, yScannerOffsetMM);

            viewportLayout.InitialSetUp(false, true);

            viewportLayout.Viewports[0].Camera.ProjectionMode = devDept.Graphics.projectionType.Orthographic;
            viewportLayout.Viewports[0].SetView(devDept.Eyeshot.viewType.Top);
            // The new array has three more slots than the current toolbar. The existing buttons
            // are copied first, so the separator, Top and separator buttons end up last.
            var tbList = new devDept.Eyeshot.ToolBarButton[viewportLayout.ToolBar.Buttons.Length + 3]; // adding a separator, top button, separator
            for (var i = 0; i < viewportLayout.ToolBar.Buttons.Length; i++)
            {
                tbList[i] = viewportLayout.ToolBar.Buttons[i];
            }

            tbList[viewportLayout.ToolBar.Buttons.Length] = new devDept.Eyeshot.ToolBarButton(null, "Separator", "",
                devDept.Eyeshot.toolBarButtonStyleType.Separator, true);
            tbList[viewportLayout.ToolBar.Buttons.Length + 1] = new devDept.Eyeshot.ToolBarButton(Resources.Top, "Top", "Reset to Top",
                devDept.Eyeshot.toolBarButtonStyleType.PushButton, true);
            tbList[viewportLayout.ToolBar.Buttons.Length + 2] = new devDept.Eyeshot.ToolBarButton(null, "Separator", "",
                devDept.Eyeshot.toolBarButtonStyleType.Separator, true);

            viewportLayout.ToolBar.Buttons = tbList;
                                 
            // Buttons.Length - 2 is the Top button, the one before the trailing separator. With
            // the five default buttons the array has 8 entries, and Top sits at index 6.
            viewportLayout.ToolBar.Buttons[viewportLayout.ToolBar.Buttons.Length - 2].Click += ResetToTopClickEventHandler;
            // From here on, the look of this viewport is copied from the job viewport so both show
            // the same background, grid, symbols, units and view cube.
            viewportLayout.Viewports[0].Background.BottomColor = JobViewPortLayout.Viewports[0].Background.BottomColor;
            viewportLayout.Viewports[0].Background.TopColor = JobViewPortLayout.Viewports[0].Background.TopColor;
            viewportLayout.Grid.Visible = JobViewPortLayout.Grid.Visible;
            viewportLayout.OriginSymbol.Visible = JobViewPortLayout.OriginSymbol.Visible;
            viewportLayout.CoordinateSystemIcon.Visible = JobViewPortLayout.CoordinateSystemIcon.Visible;
            viewportLayout.Viewports[0].ToolBar.Position = JobViewPortLayout.Viewports[0].ToolBar.Position;
            viewportLayout.userUnits = JobViewPortLayout.userUnits;

            viewportLayout.Viewports[0].ViewCubeIcon.Visible = JobViewPortLayout.ViewCubeIcon.Visible;
            viewportLayout.Viewports[0].ViewCubeIcon.Size = JobViewPortLayout.ViewCubeIcon.Size;
            viewportLayout.HysteresisVisible(false);
            
            // Fits the view to the canvas after the top orthographic view has been set.
            viewportLayout.ZoomFit();
        }

        /// <summary>
        /// Handler for the added Top toolbar button. It puts the camera back to an orthographic top
        /// view.
        /// </summary>
        private void ResetToTopClickEventHandler(object sender, EventArgs e)
        {
            viewportLayout.Viewports[0].Camera.ProjectionMode = devDept.Graphics.projectionType.Orthographic;
            viewportLayout.Viewports[0].SetView(devDept.Eyeshot.viewType.Top, false, true);
        }

        #region UI Events
        /// <summary>
        /// Writes an edited grid cell into the matching Line. With Keep Vectors Connected checked,
        /// it also moves neighbouring line endpoints that touched the old point. It finishes by
        /// rebuilding the grid without a second undo entry.
        /// </summary>
        private void dataGridViewLines_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (sender != dataGridViewLines)
                {
                    return;
                }

                // Update Modified Line 
                var selectedRow = dataGridViewLines.Rows[e.RowIndex];
                // The row's hidden Entity cell is the live viewport Line, so the assignments below
                // change the drawn geometry directly.
                var updatedLine = (Line)selectedRow.Cells[ColumnEntity].Value;
                // The copy keeps the endpoint coordinates from before this edit, so the neighbour
                // search below can find lines that touched the old position.
                var lineCopy = (Line)updatedLine.Clone();

                // The snapshot is pushed before any coordinate changes, which is why UpdateLines
                // is called with false at the end.
                AddUndoAction(Lines.Clone());

                // Records whether the start or the end point was edited; this decides which
                // neighbours follow the change.
                var isStartModified = false;
                switch (dataGridViewLines.Columns[e.ColumnIndex].Name)
                {
                    case ColumnStartX:
                        updatedLine.StartPoint.X = (double)selectedRow.Cells[ColumnStartX].Value;
                        isStartModified = true;
                        break;
                    case ColumnStartY:
                        updatedLine.StartPoint.Y = (double)selectedRow.Cells[ColumnStartY].Value;
                        isStartModified = true;
                        break;
                    case ColumnStartZ:
                        updatedLine.StartPoint.Z = (double)selectedRow.Cells[ColumnStartZ].Value;
                        isStartModified = true;
                        break;
                    case ColumnEndX:
                        updatedLine.EndPoint.X = (double)selectedRow.Cells[ColumnEndX].Value;
                        isStartModified = false;
                        break;
                    case ColumnEndY:
                        updatedLine.EndPoint.Y = (double)selectedRow.Cells[ColumnEndY].Value;
                        isStartModified = false;
                        break;
                    case ColumnEndZ:
                        updatedLine.EndPoint.Z = (double)selectedRow.Cells[ColumnEndZ].Value;
                        isStartModified = false;
                        break;
                }
                // Neighbours are found by exact coordinate equality with the old point. Example:
                // line A ends at (10,0,0) and line B starts there. Editing B's StartX to 12 finds
                // A through the copied old start (10,0,0) and sets A.EndPoint to B's new start
                // point.
                if (checkBoxKeepVectorsConnected.Checked)
                {
                    var tmpList=new List<Line>();
                    if (isStartModified)
                    {
                        tmpList = Lines.FindAll(l => l.EndPoint.X == lineCopy.StartPoint.X && l.EndPoint.Y == lineCopy.StartPoint.Y && l.EndPoint.Z == lineCopy.StartPoint.Z);
                    }
                    else
                    {
                        tmpList = Lines.FindAll(l => l.StartPoint.X == lineCopy.EndPoint.X && l.StartPoint.Y == lineCopy.EndPoint.Y && l.StartPoint.Z == lineCopy.EndPoint.Z);
                    }

                    tmpList.ForEach(l =>
                    {
                        // Point3D is a reference type here, as the property assignments above
                        // show, so this gives both lines the same point object. A later edit
                        // through either line moves both ends together.
                        if (isStartModified)
                            l.EndPoint = updatedLine.StartPoint;
                        else
                            l.StartPoint = updatedLine.EndPoint;
                    });
                }

                // The rebuild recreates every row from the entities, so the grid always shows the
                // stored geometry.
                UpdateLines(false);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Mirrors grid row selection onto viewport entities by setting each selected row's Line as
        /// Selected.
        /// </summary>
        private void dataGridViewLines_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count == 0)
                {
                    return;
                }

                // Reacting only while the grid has focus keeps programmatic selection changes,
                // such as ClearSelection during a rebuild, from feeding back into the viewport.
                if (!dataGridViewLines.Focused)
                {
                    return;
                }

                // The viewport handler is detached while entities are selected here, so it does
                // not push the selection back to the grid; it is attached again below.
                viewportLayout.SelectionChanged -= viewportLayout_SelectionChanged;

                UnSelectAllEntities();

                var selectedRows = dataGridViewLines.SelectedRows;
                foreach (var selectedRow in selectedRows)
                {
                    var selectedLine = (Line)((DataGridViewRow)selectedRow).Cells[ColumnEntity].Value;
                    selectedLine.Selected = true;
                }

                viewportLayout.SelectionChanged += viewportLayout_SelectionChanged;
                viewportLayout.Invalidate();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Mirrors viewport entity selection onto grid rows, using the row index that UpdateLines
        /// stored in each entity's EntityData.
        /// </summary>
        private void viewportLayout_SelectionChanged(object sender, ViewportLayout.SelectionChangedEventArgs e)
        {
            try
            {
                if (!viewportLayout.Focused)
                {
                    return;
                }

                // The grid handler is detached so the row selection set here is not sent back to
                // the viewport. It is attached again at the end of the try block.
                dataGridViewLines.SelectionChanged -= dataGridViewLines_SelectionChanged;

                dataGridViewLines.ClearSelection();
                viewportLayout.Entities.Where(entity => entity.Selected).ToList().ForEach(entity =>
                {
                    int index = Convert.ToInt32(entity.EntityData);
                    dataGridViewLines.Rows[index].Selected = true;
                });

                // With nothing selected in the viewport, entity colours are reset and the grid
                // selection is cleared as well.
                if (viewportLayout.Entities.Where(entity => entity.Selected).ToList().Count == 0)
                {
                    UnSelectAllEntities();
                    dataGridViewLines.ClearSelection();
                }
                // Scrolls the grid so the last entry in SelectedRows becomes the first visible
                // row.
                if (dataGridViewLines.SelectedRows.Count > 0) dataGridViewLines.FirstDisplayedScrollingRowIndex = dataGridViewLines.SelectedRows[dataGridViewLines.SelectedRows.Count - 1].Index;

                dataGridViewLines.SelectionChanged += dataGridViewLines_SelectionChanged;
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Splits the entity produced by a drawing tool into one straight Line per pair of
        /// consecutive vertices. It then removes the source entity, so only plain lines remain for
        /// the grid.
        /// </summary>
        private void ViewportLayout_ElementCreated(object sender, EventArgs e)
        {
            try
            {
                // The event args must be CADScanning.ElementCreatedEventArgs. Reading Vertices[0]
                // below means an entity with no vertices throws and is reported.
                var entity = (e as CADScanning.ElementCreatedEventArgs).Entity;

                // for new polyline - create new lines then remove the polyline
                int start = 0; // removing consequent identical vertices
                Point3D lastPoint = new Point3D(entity.Vertices[0].X, entity.Vertices[0].Y, entity.Vertices[0].Z);
                // A segment is skipped when its index is not start and its first vertex lies
                // within 1e-7 of lastPoint. A skip moves start past it and sets lastPoint to the
                // next vertex. lastPoint begins at vertex 0 and changes only on a skip.
                for (var i = 0; i < entity.Vertices.Count() - 1; i++) // converting vertices to lines
                {
                    if (i != start && Point3D.Distance(entity.Vertices[i], lastPoint) < 0.0000001)
                    {
                        start = i + 1;
                        lastPoint = entity.Vertices[i + 1];
                        continue;
                    }

                    var threeDLine = new Line(
                        new Point3D(entity.Vertices[i].X, entity.Vertices[i].Y, entity.Vertices[i].Z),
                        new Point3D(entity.Vertices[i + 1].X, entity.Vertices[i + 1].Y, entity.Vertices[i + 1].Z));
                    threeDLine.Color = entityColor;
                    threeDLine.ColorMethod = colorMethodType.byEntity;
                    viewportLayout.Entities.Add(threeDLine);
                }

                // Removing the drawn entity and calling UpdateLines(true) pushes a snapshot of the
                // previous Lines and then rebuilds from the new segments.
                viewportLayout.Entities.Remove(entity);
                UpdateLines(true);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// In translate mode this starts a drag. It records the entity under the cursor and the
        /// plane point under it, and pushes an undo snapshot, so the whole drag undoes in one step.
        /// </summary>
        private void viewportLayout_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (toolStripButtonTranslate.Checked)
                {
                    UnSelectAllEntities();

                    // The code treats -1 as nothing under the cursor, and MouseMove then ignores
                    // movement.
                    entityIndex = viewportLayout.GetEntityUnderMouseCursor(e.Location, true);


                    viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out moveFrom);
                    moveFromOriginal = moveFrom;

                    // Lines is null until a first rebuild or import, so the snapshot is skipped in
                    // that case.
                    if (Lines != null)
                        AddUndoAction(Lines.Clone());
                }
                else
                {
                    entityIndex = -1;
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Drags the picked line while the left button is held. It works only in SelectByPick mode,
        /// which the Translate button switches on.
        /// </summary>
        private void viewportLayout_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (viewportLayout.ActionMode != actionType.SelectByPick)
                {
                    return;
                }

                // We have an entity under the cursor and the cursor move
                if (entityIndex != -1 && e.Button == MouseButtons.Left)
                {
                    try
                    {
                        // A picked entity that is not a Line fails this cast; the inner catch
                        // reports it and the drag step is skipped.
                        var clickedLine = (Line)viewportLayout.Entities[entityIndex];
                        viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out var moveTo);

                        var translate = Vector3D.Subtract(moveTo, moveFrom);
                        // Exact equality means only Ctrl alone moves the start point and only
                        // Shift alone moves the end point. Any other combination, such as
                        // Ctrl+Shift, moves the whole line.
                        if (ModifierKeys == Keys.Control)
                        {
                            clickedLine.StartPoint += translate;
                        }
                        else if (ModifierKeys == Keys.Shift)
                            clickedLine.EndPoint += translate;
                        else
                            clickedLine.Translate(translate);

                        viewportLayout.RefreshScene();
                        // Advancing the anchor makes the next move add only the new offset.
                        // Without it, each step would add the full distance from the drag start
                        // again.
                        moveFrom = moveTo;
                    }
                    catch (Exception ex)
                    {
                        ProblemReporter.ReportException(ex, false);
                    }
                }
            }
           
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Clears the drawing-tool check marks after every mouse release while keeping the
        /// selection mode. In translate mode it ends the drag with a rebuild that pushes no second
        /// snapshot, since MouseDown already pushed one.
        /// </summary>
        private void viewportLayout_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                UncheckButtons(true);

                if (toolStripButtonTranslate.Checked)
                {
                    UpdateLines(false);

                    moveFrom = Point3D.Origin;
                    moveFromOriginal = Point3D.Origin;
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// On Delete, for a user with Edit_Job authorization, rebuilds Lines and the grid from the
        /// viewport's current Entities and pushes a snapshot of the previous Lines.
        /// </summary>
        private void viewportLayout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var threeDCanUserEditArea = DaltaNixSecurity.Configuration[Function.Edit_Job];
                if (e.KeyCode == Keys.Delete &&
                    AccessControl.HasAuthorizationLevel(threeDCanUserEditArea))
                {
                    UpdateLines(true);
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Each drawing-tool button clears the viewport selection, raises the viewport's flag for
        /// its shape, turns off pick and box selection, and leaves only its own button checked. The
        /// resulting shape arrives through ViewportLayout_ElementCreated.
        /// </summary>
        private void toolStripButtonPoint_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingPoints = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonPoint.Checked = true;
        }

        private void toolStripButtonLine_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingLine = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonLine.Checked = true;
        }

        private void toolStripButtonCircle_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingCircle = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonCircle.Checked = true;
        }

        private void toolStripButtonPolyline_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingPolyLine = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonPolyline.Checked = true;
        }

        private void toolStripButtonSpline_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingCurve = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonSpline.Checked = true;
        }

        private void toolStripButtonArc_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingArc = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonArc.Checked = true;
        }

        private void toolStripButtonEllipse_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingEllipse = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonEllipse.Checked = true;
        }

        private void toolStripButtonEllipseArc_Click(object sender, EventArgs e)
        {
            viewportLayout.ClearPreviousSelection();
            viewportLayout.drawingEllipticalArc = true;
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonEllipseArc.Checked = true;
        }

        /// <summary>
        /// The three selection-mode buttons set the viewport's action mode and check only
        /// themselves.
        /// </summary>
        private void toolStripButtonNoSelect_Click(object sender, EventArgs e)
        {
            viewportLayout.ActionMode = actionType.None;
            UncheckButtons();
            toolStripButtonNoSelect.Checked = true;
        }

        private void toolStripButtonSelectByPick_Click(object sender, EventArgs e)
        {
            viewportLayout.ActionMode = actionType.SelectByPick;
            UncheckButtons();
            toolStripButtonSelectByPick.Checked = true;
        }

        private void toolStripButtonSelectByRectangle_Click(object sender, EventArgs e)
        {
            viewportLayout.ActionMode = actionType.SelectByBox;
            UncheckButtons();
            toolStripButtonSelectByRectangle.Checked = true;
        }

        /// <summary>
        /// Toggles drawing of curve direction on the viewport and redraws it.
        /// </summary>
        private void toolStripButtonCurveDirection_Click(object sender, EventArgs e)
        {
            toolStripButtonCurveDirection.Checked = !toolStripButtonCurveDirection.Checked;
            viewportLayout.ShowCurveDirection = toolStripButtonCurveDirection.Checked;
            viewportLayout.Refresh();
        }

        /// <summary>
        /// Toggles vertex display and redraws the viewport.
        /// </summary>
        private void toolStripButtonShowVertices_Click(object sender, EventArgs e)
        {
            toolStripButtonShowVertices.Checked = !toolStripButtonShowVertices.Checked;
            viewportLayout.ShowVertices = toolStripButtonShowVertices.Checked;
            viewportLayout.Invalidate();
        }

        /// <summary>
        /// Goes through the pick handler so ActionMode becomes SelectByPick, which MouseMove needs.
        /// UncheckButtons then clears the pick button's check mark but leaves that mode in place.
        /// </summary>
        private void toolStripButtonTranslate_Click(object sender, EventArgs e)
        {
            toolStripButtonSelectByPick_Click(null, null);
            UncheckButtons();
            toolStripButtonTranslate.Checked = true;
        }

        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            try
            {
                UndoAction();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Rebuilds one last time before the dialog closes with DialogResult.OK, so Lines matches
        /// the viewport, without adding an undo entry.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            UpdateLines(false);
        }

        /// <summary>
        /// Runs the canvas setup first and then imports any caller-supplied Lines. Last, it applies
        /// the Keep Vectors Connected state; that box starts checked, so the endpoint-editing
        /// buttons start disabled.
        /// </summary>
        private void DrawShape_Load(object sender, EventArgs e)
        {
            InitialSetup();

            if (Lines != null)
            {
                ImportLines(Lines);
            }

            checkBoxKeepVectorsConnected_CheckedChanged(null, null);
        }

        /// <summary>
        /// Joins the job viewport's Point entities tagged "RobotTraj" into lines in collection
        /// order. N points give N-1 lines, and fewer than two give none.
        /// </summary>
        private void toolStripButtonFromRobotTrajectory_Click(object sender, EventArgs e)
        {
            try
            {
                var robotTrajectoryPoints = JobViewPortLayout.Entities.Where(entity =>
                    entity is devDept.Eyeshot.Entities.Point &&
                    Convert.ToString(entity.EntityData) == "RobotTraj").ToArray();

                for (var i = 0; i < robotTrajectoryPoints.Length - 1; i++)
                {
                    var firstPoint = (devDept.Eyeshot.Entities.Point)robotTrajectoryPoints[i];
                    var secondPoint = (devDept.Eyeshot.Entities.Point)robotTrajectoryPoints[i + 1];

                    var line = new Line(
                        new Point3D(firstPoint.Position.X, firstPoint.Position.Y, firstPoint.Position.Z),
                        new Point3D(secondPoint.Position.X, secondPoint.Position.Y, secondPoint.Position.Z));
                    line.Color = entityColor;
                    line.ColorMethod = colorMethodType.byEntity;
                    viewportLayout.Entities.Add(line);
                }

                UpdateLines(true);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Snapshots Lines, clears the viewport, sorts a copy and imports the result.
        /// DaltaNixButtonClear_Click also pushes a snapshot through UpdateLines(), so one sort adds
        /// two undo entries.
        /// </summary>
        private void daltaNixButtonSort_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lines != null) AddUndoAction(Lines.Clone());
                // The copy is taken before Clear removes the current entities, and it is the list
                // that gets sorted and imported again.
                var unsortedLines = Lines.Clone();
                DaltaNixButtonClear_Click(null, null);

                // Sorts the copy in place through the ref argument, by X when the combo box is at
                // index 0 and by Y otherwise.
                WeldShapesBase.SortAndWeldLines(ref unsortedLines, entityColor,
                    comboBoxSortType.SelectedIndex == 0 ? IpgMarkingGraphicsLibrary.SortType.X : IpgMarkingGraphicsLibrary.SortType.Y, false, 0, true);

                ImportLines(unsortedLines);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Closes the gap between exactly two selected lines by moving one endpoint of the line in
        /// SelectedRows[0]. It picks whichever pairing is closer. Example: the other line runs
        /// (0,0)-(10,0) and this one (10,1)-(20,1). The distances are 1 and about 20.02, so this
        /// line's start snaps to (10,0).
        /// </summary>
        private void DaltaNixButtonCloseShapes_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count != 2)
                {
                    return;
                }

                if (Lines != null) AddUndoAction(Lines.Clone());
                var firstLine = (Line)dataGridViewLines.SelectedRows[1].Cells[ColumnEntity].Value;
                var secondLine = (Line)dataGridViewLines.SelectedRows[0].Cells[ColumnEntity].Value;

                var firstOption = secondLine.StartPoint.DistanceTo(firstLine.EndPoint);
                var secondOption = secondLine.EndPoint.DistanceTo(firstLine.StartPoint);

                if (firstOption < secondOption)
                {
                    secondLine.StartPoint = firstLine.EndPoint;
                }
                else
                {
                    secondLine.EndPoint = firstLine.StartPoint;
                }

                UpdateLines(false);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Rebuilds the lines through SortAndWeldLines with X ordering, the weld option on, and the
        /// gap tolerance typed by the user.
        /// </summary>
        private void daltaNixButtonWeldEndPoints_Click(object sender, EventArgs e)
        {
            try
            {
                if (Lines != null) AddUndoAction(Lines.Clone());
                var unsortedLines = Lines.Clone();

                float gapTolerance = 0;
                // TryParse sets gapTolerance to 0 when the text is not a number, so welding then
                // runs with zero tolerance.
                float.TryParse(blurringTextBoxGapTolerance.Text, out gapTolerance);
                DaltaNixButtonClear_Click(null, null);

                WeldShapesBase.SortAndWeldLines(ref unsortedLines, entityColor, IpgMarkingGraphicsLibrary.SortType.X, true, gapTolerance, false);

                ImportLines(unsortedLines);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Exchanges the start and end point objects of exactly two selected lines. Each line keeps
        /// its row, so the two rows' coordinates swap.
        /// </summary>
        private void daltaNixButtonSwap_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count != 2)
                {
                    return;
                }

                if (Lines != null) AddUndoAction(Lines.Clone());
                var tempLine = (Line)dataGridViewLines.SelectedRows[1].Cells[ColumnEntity].Value;
                var line = (Line)dataGridViewLines.SelectedRows[0].Cells[ColumnEntity].Value;

                var tempStartPoint = tempLine.StartPoint;
                var tempEndPoint = tempLine.EndPoint;

                tempLine.StartPoint = line.StartPoint;
                tempLine.EndPoint = line.EndPoint;

                line.StartPoint = tempStartPoint;
                line.EndPoint = tempEndPoint;

                UpdateLines(false);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Removes every entity listed in Lines from the viewport. Other entities stay.
        /// UpdateLines() then pushes a snapshot of the old list and leaves the grid empty.
        /// </summary>
        private void DaltaNixButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                Lines.ForEach(l =>
                {
                    viewportLayout.Entities.Remove(l);
                });

                UpdateLines();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Inserts a copy of the first selected row's line, offset by +10 in X and Y. It goes right
        /// after the original in Entities, so it shows as the next row. Example: (0,0,0)-(5,0,0)
        /// gives (10,10,0)-(15,10,0).
        /// </summary>
        private void DaltaNixButtonAddAfterSelected_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count == 0)
                {
                    return;
                }

                var selectedLine = Lines[dataGridViewLines.SelectedRows[0].Index];
                var newLine = new Line(
                    new Point3D(selectedLine.StartPoint.X + 10, selectedLine.StartPoint.Y + 10, selectedLine.StartPoint.Z),
                    new Point3D(selectedLine.EndPoint.X + 10, selectedLine.EndPoint.Y + 10, selectedLine.EndPoint.Z));
                newLine.Color = selectedEintiyColor;
                newLine.ColorMethod = colorMethodType.byEntity;
                viewportLayout.Entities.Insert(viewportLayout.Entities.IndexOf(selectedLine) + 1, newLine);
                UpdateLines();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Removes lines by their entity Selected flag, which the grid selection handler keeps in
        /// step with the selected rows.
        /// </summary>
        private void DaltaNixButtonDeleteSelected_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count == 0)
                {
                    return;
                }

                Lines.ForEach(l =>
                {
                    if (l.Selected)
                    {
                        viewportLayout.Entities.Remove(l);
                    }
                });

                UpdateLines();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Copies the first selected row's start point into the buffer and shows only the checked
        /// axes in the text boxes. The text assignments fire TextChanged, which parses the values
        /// back into the buffer. An unchecked axis keeps its old text while the buffer holds the
        /// new value.
        /// </summary>
        private void DaltaNixButtonGetStartPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count <= 0)
                {
                    return;
                }

                buffer = new Point3D((double)dataGridViewLines.SelectedRows[0].Cells[ColumnStartX].Value,
                    (double)dataGridViewLines.SelectedRows[0].Cells[ColumnStartY].Value,
                    (double)dataGridViewLines.SelectedRows[0].Cells[ColumnStartZ].Value);

                if (checkBoxUpdateX.Checked)
                    blurringTextBoxBufferX.Text = buffer.X.ToString();
                if (checkBoxUpdateY.Checked)
                    blurringTextBoxBufferY.Text = buffer.Y.ToString();
                if (checkBoxUpdateZ.Checked)
                    blurringTextBoxBufferZ.Text = buffer.Z.ToString();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Same as the start-point version, using the first selected row's end cells.
        /// </summary>
        private void DaltaNixButtonGetEndPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count <= 0)
                {
                    return;
                }

                buffer = new Point3D((double)dataGridViewLines.SelectedRows[0].Cells[ColumnEndX].Value,
                    (double)dataGridViewLines.SelectedRows[0].Cells[ColumnEndY].Value,
                    (double)dataGridViewLines.SelectedRows[0].Cells[ColumnEndZ].Value);

                if (checkBoxUpdateX.Checked)
                    blurringTextBoxBufferX.Text = buffer.X.ToString();
                if (checkBoxUpdateY.Checked)
                    blurringTextBoxBufferY.Text = buffer.Y.ToString();
                if (checkBoxUpdateZ.Checked)
                    blurringTextBoxBufferZ.Text = buffer.Z.ToString();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Writes each checked buffer axis into the start point of every selected line, after one
        /// undo snapshot. Example: buffer (3,4,5) with only X checked sets each selected start X to
        /// 3.
        /// </summary>
        private void DaltaNixButtonSetStartPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count <= 0)
                {
                    return;
                }

                if (Lines != null) AddUndoAction(Lines.Clone());

                foreach (DataGridViewRow selectedRow in dataGridViewLines.SelectedRows)
                {
                    if (checkBoxUpdateX.Checked)
                        ((Line)selectedRow.Cells[ColumnEntity].Value).StartPoint.X = buffer.X;
                    if (checkBoxUpdateY.Checked)
                        ((Line)selectedRow.Cells[ColumnEntity].Value).StartPoint.Y = buffer.Y;
                    if (checkBoxUpdateZ.Checked)
                        ((Line)selectedRow.Cells[ColumnEntity].Value).StartPoint.Z = buffer.Z;
                }

                UpdateLines(false);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Same as the start-point version, but writes into each selected line's end point.
        /// </summary>
        private void DaltaNixButtonSetEndPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count <= 0)
                {
                    return;
                }

                if (Lines != null) AddUndoAction(Lines.Clone());

                foreach (DataGridViewRow selectedRow in dataGridViewLines.SelectedRows)
                {
                    if (checkBoxUpdateX.Checked)
                        ((Line)selectedRow.Cells[ColumnEntity].Value).EndPoint.X = buffer.X;
                    if (checkBoxUpdateY.Checked)
                        ((Line)selectedRow.Cells[ColumnEntity].Value).EndPoint.Y = buffer.Y;
                    if (checkBoxUpdateZ.Checked)
                        ((Line)selectedRow.Cells[ColumnEntity].Value).EndPoint.Z = buffer.Z;
                }

                UpdateLines(false);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Replaces each selected line with two halves that meet at its midpoint, inserted right
        /// after the original. Example: (0,0,0)-(10,0,0) becomes (0,0,0)-(5,0,0) and
        /// (5,0,0)-(10,0,0). Lines is only rebuilt after the loop, so row indexes still match Lines
        /// inside it.
        /// </summary>
        private void DaltaNixButtonSplit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count <= 0) return;

                foreach (DataGridViewRow selectedRow in dataGridViewLines.SelectedRows)
                {
                    var line = Lines[selectedRow.Index];
                    var middlePoint = line.MidPoint;

                    var firstPart = new Line(new Point3D(line.StartPoint.X, line.StartPoint.Y, line.StartPoint.Z),
                        new Point3D(middlePoint.X, middlePoint.Y, middlePoint.Z));

                    var secondPart = new Line(new Point3D(middlePoint.X, middlePoint.Y, middlePoint.Z),
                        new Point3D(line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z));

                    firstPart.Color = selectedEintiyColor;
                    secondPart.Color = selectedEintiyColor;
                    firstPart.ColorMethod = colorMethodType.byEntity;
                    secondPart.ColorMethod = colorMethodType.byEntity;

                    var lineIndex = viewportLayout.Entities.IndexOf(line);
                    viewportLayout.Entities.Insert(lineIndex + 1, firstPart);
                    viewportLayout.Entities.Insert(lineIndex + 2, secondPart);
                    viewportLayout.Entities.Remove(line);
                }

                // UpdateLines snapshots Lines as it is before the rebuild, so the pushed list
                // still holds the original unsplit lines.
                UpdateLines();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Replaces two or more selected lines with a single line from the start of the last entry
        /// in SelectedRows to the end of SelectedRows[0]. Example: SelectedRows[0] is (5,0)-(10,0)
        /// and the last entry is (0,0)-(5,0), giving (0,0)-(10,0).
        /// </summary>
        private void DaltaNixButtonCombine_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count <= 1) return;

                var firstLine = Lines[dataGridViewLines.SelectedRows[0].Index];
                var lastLine = Lines[dataGridViewLines.SelectedRows[dataGridViewLines.SelectedRows.Count - 1].Index];

                var combined = new Line(new Point3D(lastLine.StartPoint.X, lastLine.StartPoint.Y, lastLine.StartPoint.Z),
                    new Point3D(firstLine.EndPoint.X, firstLine.EndPoint.Y, firstLine.EndPoint.Z));
                combined.Color = selectedEintiyColor;
                combined.ColorMethod = colorMethodType.byEntity;
                // The new line is inserted at the first selected row's index before the selected
                // lines are removed, so it takes their place in order.
                viewportLayout.Entities.Insert(dataGridViewLines.SelectedRows[0].Index, combined);

                foreach (DataGridViewRow selectedRow in dataGridViewLines.SelectedRows)
                {
                    var line = Lines[selectedRow.Index];

                    viewportLayout.Entities.Remove(line);
                }

                UpdateLines();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Reverses the direction of every selected line in place, then rebuilds the grid and
        /// pushes a snapshot.
        /// </summary>
        private void DaltaNixButtonReverse_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLines.SelectedRows.Count == 0)
                {
                    return;
                }

                foreach (DataGridViewRow selectedRow in dataGridViewLines.SelectedRows)
                {
                    var line = Lines[selectedRow.Index];
                    line.Reverse();
                }

                UpdateLines();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Parses the typed X into the buffer. Text that is not a number, such as an empty box
        /// mid-edit, throws and is reported, and the buffer keeps its previous X.
        /// </summary>
        private void blurringTextBoxBufferX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                buffer.X = double.Parse(blurringTextBoxBufferX.Text);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void blurringTextBoxBufferY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                buffer.Y = double.Parse(blurringTextBoxBufferY.Text);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void blurringTextBoxBufferZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                buffer.Z = double.Parse(blurringTextBoxBufferZ.Text);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Rejects any cell text that does not parse as a double. The row shows the error, and
        /// cancelling keeps the cell in edit mode until the value is valid.
        /// </summary>
        private void dataGridViewLines_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                double value = 0.0;
                if (!double.TryParse(e.FormattedValue.ToString(), out value))
                {
                    dataGridViewLines.Rows[e.RowIndex].ErrorText =
                        string.Format(Resources.EnterFloatingPointValue, dataGridViewLines.Columns[e.ColumnIndex].Name);
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Clears the row error once editing ends with a valid value.
        /// </summary>
        private void dataGridViewLines_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dataGridViewLines.Rows[e.RowIndex].ErrorText = String.Empty;
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// While the box is checked, every button listed here is disabled. Grid cell edits, which
        /// move matching neighbour points, stay available, along with add, reverse, split, clear,
        /// undo and the drawing tools.
        /// </summary>
        private void checkBoxKeepVectorsConnected_CheckedChanged(object sender, EventArgs e)
        {
            DaltaNixButtonSetStartPoint.Enabled = !checkBoxKeepVectorsConnected.Checked;
            DaltaNixButtonSetEndPoint.Enabled = !checkBoxKeepVectorsConnected.Checked;
            DaltaNixButtonCombine.Enabled = !checkBoxKeepVectorsConnected.Checked;
            DaltaNixButtonDeleteSelected.Enabled = !checkBoxKeepVectorsConnected.Checked;
            DaltaNixButtonCloseShapes.Enabled = !checkBoxKeepVectorsConnected.Checked;
            daltaNixButtonSort.Enabled = !checkBoxKeepVectorsConnected.Checked;
            daltaNixButtonSwap.Enabled = !checkBoxKeepVectorsConnected.Checked;
            toolStripButtonTranslate.Enabled = !checkBoxKeepVectorsConnected.Checked;
            daltaNixButtonWeldEndPoints.Enabled = !checkBoxKeepVectorsConnected.Checked;
            buttonUp.Enabled = !checkBoxKeepVectorsConnected.Checked;
            buttonDown.Enabled = !checkBoxKeepVectorsConnected.Checked;
            buttonLeft.Enabled = !checkBoxKeepVectorsConnected.Checked;
            buttonRight.Enabled = !checkBoxKeepVectorsConnected.Checked;
            buttonZPlus.Enabled = !checkBoxKeepVectorsConnected.Checked;
            buttonZMinus.Enabled = !checkBoxKeepVectorsConnected.Checked;
        }
        #endregion UI Events

        #region Helpers

        /// <summary>
        /// Rebuilds Lines, the grid table and the gap colouring from the viewport's selectable Line
        /// entities. Pass false when the caller already pushed its own snapshot, or when restoring
        /// state.
        /// </summary>
        private void UpdateLines(bool addUndoAction = true)
        {
            // The snapshot is taken from the list as it stands before it is replaced, so it
            // captures the state before the current edit was rebuilt.
            if (addUndoAction && Lines != null)
                AddUndoAction(Lines.Clone());

            weldLinestable.Clear(); // clear the data table
            // Clears every entity's Selected flag and resets selectable entities to the unselected
            // colour before the rows are recreated.
            UnSelectAllEntities();

            // new shapes, update weld lines and data table
            Lines = new List<Line>();
            var index = 0;
            // Entities are walked in collection order, so row i, Lines[i] and EntityData i all
            // agree. Example: Entities [Line a, Point p, Line b] gives Lines [a, b], with
            // a.EntityData 0 and b.EntityData 1.
            viewportLayout.Entities.Where(e => e.Selectable && e is Line).ToList().ForEach(
                entity =>
                {
                    var line = entity as Line;
                    Lines.Add(line);
                    entity.EntityData = index;

                    // create a new row based on the data table structure
                    var newRow = weldLinestable.NewRow();
                    newRow[ColumnNo] = index++;
                    newRow[ColumnStartX] = line.StartPoint.X;
                    newRow[ColumnStartY] = line.StartPoint.Y;
                    newRow[ColumnStartZ] = line.StartPoint.Z;
                    newRow[ColumnEndX] = line.EndPoint.X;
                    newRow[ColumnEndY] = line.EndPoint.Y;
                    newRow[ColumnEndZ] = line.EndPoint.Z;
                    newRow[ColumnEntity] = line;
                    weldLinestable.Rows.Add(newRow);
                });

            // Marks the rebuilt rows as unchanged in the DataTable.
            weldLinestable.AcceptChanges();

            dataGridViewLines.ClearSelection();
            viewportLayout.Invalidate();
            UpdateDataGridCellColors();
            // OK is only enabled when at least one line exists.
            buttonOK.Enabled = Lines.Count > 0;
        }

        /// <summary>
        /// Adds the given lines to the viewport and rebuilds without a snapshot. The rebuild also
        /// picks up any selectable Line entities already present, so Undo, Sort and Weld remove the
        /// current lines before calling this.
        /// </summary>
        public void ImportLines(List<Line> lines)
        {
            Lines = lines;

            Lines.ForEach(l =>
            {
                l.Color = selectedEintiyColor;
                l.ColorMethod = colorMethodType.byEntity;
                viewportLayout.Entities.Add(l);
            });

            UpdateLines(false);
        }

        /// <summary>
        /// Defines one int index column, six double coordinate columns and an Entity-typed column
        /// that carries the Line reference. It returns null if building the table throws.
        /// </summary>
        private DataTable CreateWeldLinesDataTable()
        {
            try
            {
                // define the table structure using the constants
                var dataTable = new DataTable
                {
                    Columns =
                    {
                        {ColumnNo, typeof(int)},
                        {ColumnStartX, typeof(double)},
                        {ColumnStartY, typeof(double)},
                        {ColumnStartZ, typeof(double)},
                        {ColumnEndX, typeof(double)},
                        {ColumnEndY, typeof(double)},
                        {ColumnEndZ, typeof(double)},
                        {ColumnEntity, typeof(Entity)}
                    }
                };

                return dataTable;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Clears Selected on every entity and repaints all selectable ones with entityColor.
        /// </summary>
        public void UnSelectAllEntities()
        {
            viewportLayout.Entities.ToList().ForEach(e => e.Selected = false);
            viewportLayout.Entities.ToList().Where(e => e.Selectable).ToList().ForEach(e => e.Color = entityColor);
            viewportLayout.Invalidate();
        }

        /// <summary>
        /// Pushes a snapshot. Nothing removes old entries, so the stack grows with each recorded
        /// edit.
        /// </summary>
        private void AddUndoAction(List<Line> lines)
        {
            undoStack.Push(lines);
        }

        /// <summary>
        /// Restores the most recent snapshot, and does nothing when the stack is empty. ImportLines
        /// rebuilds with false, so undoing does not push a new entry.
        /// </summary>
        private void UndoAction()
        {
            if (undoStack.Count == 0)
            {
                return;
            }

            // The current lines must leave the viewport first; otherwise the rebuild would keep
            // them next to the restored ones.
            Lines.ForEach(l =>
            {
                viewportLayout.Entities.Remove(l);
            });

            var undoLines = undoStack.Pop();
            ImportLines(undoLines);
        }

        /// <summary>
        /// The first row's start cells are green and the last row's end cells are salmon. Inside
        /// the loop, an end that does not equal the next line's start is marked salmon on row i and
        /// green on row i+1. Every consecutive pair is checked. With 5 lines, i runs over 0 to 3.
        /// </summary>
        private void UpdateDataGridCellColors()
        {
            // With no lines there is no row 0 to colour, so the method returns before indexing
            // rows.
            if (Lines.Count == 0)
            {
                return;
            }

            dataGridViewLines.Rows[0].Cells[ColumnStartX].Style.SelectionBackColor = Color.LightGreen;
            dataGridViewLines.Rows[0].Cells[ColumnStartY].Style.SelectionBackColor = Color.LightGreen;
            dataGridViewLines.Rows[0].Cells[ColumnStartZ].Style.SelectionBackColor = Color.LightGreen;
            dataGridViewLines.Rows[0].Cells[ColumnStartX].Style.BackColor = Color.LightGreen;
            dataGridViewLines.Rows[0].Cells[ColumnStartY].Style.BackColor = Color.LightGreen;
            dataGridViewLines.Rows[0].Cells[ColumnStartZ].Style.BackColor = Color.LightGreen;

            dataGridViewLines.Rows[Lines.Count - 1].Cells[ColumnEndX].Style.SelectionBackColor = Color.Salmon;
            dataGridViewLines.Rows[Lines.Count - 1].Cells[ColumnEndY].Style.SelectionBackColor = Color.Salmon;
            dataGridViewLines.Rows[Lines.Count - 1].Cells[ColumnEndZ].Style.SelectionBackColor = Color.Salmon;
            dataGridViewLines.Rows[Lines.Count - 1].Cells[ColumnEndX].Style.BackColor = Color.Salmon;
            dataGridViewLines.Rows[Lines.Count - 1].Cells[ColumnEndY].Style.BackColor = Color.Salmon;
            dataGridViewLines.Rows[Lines.Count - 1].Cells[ColumnEndZ].Style.BackColor = Color.Salmon;

            for (int i = 0; i < Lines.Count - 1; i++)
            {
                if (Lines[i].EndPoint != Lines[i + 1].StartPoint)
                {
                    dataGridViewLines.Rows[i].Cells[ColumnEndX].Style.SelectionBackColor = Color.Salmon;
                    dataGridViewLines.Rows[i].Cells[ColumnEndY].Style.SelectionBackColor = Color.Salmon;
                    dataGridViewLines.Rows[i].Cells[ColumnEndZ].Style.SelectionBackColor = Color.Salmon;
                    dataGridViewLines.Rows[i].Cells[ColumnEndX].Style.BackColor = Color.Salmon;
                    dataGridViewLines.Rows[i].Cells[ColumnEndY].Style.BackColor = Color.Salmon;
                    dataGridViewLines.Rows[i].Cells[ColumnEndZ].Style.BackColor = Color.Salmon;
                    dataGridViewLines.Rows[i + 1].Cells[ColumnStartX].Style.SelectionBackColor = Color.LightGreen;
                    dataGridViewLines.Rows[i + 1].Cells[ColumnStartY].Style.SelectionBackColor = Color.LightGreen;
                    dataGridViewLines.Rows[i + 1].Cells[ColumnStartZ].Style.SelectionBackColor = Color.LightGreen;
                    dataGridViewLines.Rows[i + 1].Cells[ColumnStartX].Style.BackColor = Color.LightGreen;
                    dataGridViewLines.Rows[i + 1].Cells[ColumnStartY].Style.BackColor = Color.LightGreen;
                    dataGridViewLines.Rows[i + 1].Cells[ColumnStartZ].Style.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// With onlyShapes true, only the drawing-tool buttons are cleared, and the selection and
        /// translate buttons keep their state. MouseUp relies on this so translate mode survives a
        /// release.
        /// </summary>
        private void UncheckButtons(bool onlyShapes = false)
        {
            toolStripButtonPoint.Checked = false;
            toolStripButtonLine.Checked = false;
            toolStripButtonCircle.Checked = false;
            toolStripButtonPolyline.Checked = false;
            toolStripButtonSpline.Checked = false;
            toolStripButtonArc.Checked = false;
            toolStripButtonEllipseArc.Checked = false;
            toolStripButtonEllipse.Checked = false;
            toolStripButtonEllipseArc.Checked = false;
            if (!onlyShapes)
            {
                toolStripButtonNoSelect.Checked = false;
                toolStripButtonSelectByPick.Checked = false;
                toolStripButtonSelectByRectangle.Checked = false;
                toolStripButtonTranslate.Checked = false;
            }
        }

        #endregion Helpers

        /// <summary>
        /// Fires every 10 ms while a nudge button is held. If continuous nudging is off, the timer
        /// is stopped first, so this tick still moves the lines once and each press gives one step.
        /// </summary>
        private void timerNudge_Tick(object sender, EventArgs e)
        {
            if (!checkBoxNudgeContinuous.Checked)
            {
                timerNudge.Stop();
            }

            try
            {
                NudgeShapes(timerAction);
            }
            catch (Exception ex)
            {
                // Stopping on error keeps a bad step value from being reported on every 10 ms
                // tick.
                timerNudge.Stop();
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Each direction button sets its action and starts the timer on press; its MouseUp handler
        /// clears the action and stops the timer.
        /// </summary>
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
        /// Moves every selected line by the step typed in textBoxVariableNudge along the chosen
        /// axis and sign, then restores the selection. Example: text "0.5" with the Left button
        /// gives a move of (-0.5, 0, 0) per tick.
        /// </summary>
        private void NudgeShapes(TimerAction timerAction)
        {
            if (dataGridViewLines.SelectedRows.Count == 0)
            {
                return;
            }

            var drawedLineList = new List<Line>();
            double x = 0;
            double y = 0;
            double z = 0;

            switch (timerAction)
            {
                case TimerAction.TranslateYPlus:
                    // The step is parsed on every call, so text that is not a number throws here,
                    // and the tick handler then stops the timer.
                    y = float.Parse(textBoxVariableNudge.Text);
                    break;
                case TimerAction.TranslateYMinus:
                    y = -float.Parse(textBoxVariableNudge.Text);
                    break;
                case TimerAction.TranslateXMinus:
                    x = -float.Parse(textBoxVariableNudge.Text);
                    break;
                case TimerAction.TranslateXPlus:
                    x = float.Parse(textBoxVariableNudge.Text);
                    break;
                case TimerAction.TranslateZPlus:
                    z = float.Parse(textBoxVariableNudge.Text);
                    break;
                case TimerAction.TranslateZMinus:
                    z = -float.Parse(textBoxVariableNudge.Text);
                    break;
                case TimerAction.None:
                    break;
            }

            AddUndoAction(Lines.Clone());

            foreach (DataGridViewRow selectedRow in dataGridViewLines.SelectedRows)
            {
                var line = Lines[selectedRow.Index];
                line.Translate(x, y, z);
                drawedLineList.Add(line);
            }

            // An undo entry is pushed on every tick before the move, and the rebuild clears the
            // selection. The moved lines are selected again below so the next tick still finds them.
            UpdateLines(false);
            foreach (var l in drawedLineList)
            {
                l.Selected = true;
            }

            dataGridViewLines.ClearSelection();
            // Maps each selected entity back to its row through the EntityData index the rebuild
            // just assigned, so the grid shows the same selection.
            viewportLayout.Entities.Where(entity => entity.Selected).ToList().ForEach(entity =>
            {
                int index = Convert.ToInt32(entity.EntityData);
                dataGridViewLines.Rows[index].Selected = true;
            });
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the nudge timer, and then the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates all controls and wires their handlers. The viewport gets a gradient background,
        /// a top-view camera, a zoom/pan/rotate toolbar and a grid. The nudge timer interval is 10
        /// ms. Keep Vectors Connected, continuous nudging and all three buffer axis boxes start
        /// checked, and No Select starts as the active mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawShape));
            devDept.Graphics.BackgroundSettings backgroundSettings1 = new devDept.Graphics.BackgroundSettings(devDept.Graphics.backgroundStyleType.LinearGradient, System.Drawing.Color.Azure, System.Drawing.Color.White, System.Drawing.Color.LightCyan, 0.75D, null);
            devDept.Eyeshot.Camera camera1 = new devDept.Eyeshot.Camera(new devDept.Geometry.Point3D(0D, 0D, 50D), 600D, new devDept.Geometry.Quaternion(0.5D, 0.5D, 0.5D, 0.5D), devDept.Graphics.projectionType.Perspective, 50D, 8.140708670899867D, false);
            devDept.Eyeshot.ZoomWindowToolBarButton zoomWindowToolBarButton1 = new devDept.Eyeshot.ZoomWindowToolBarButton("Zoom Window", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.ZoomToolBarButton zoomToolBarButton1 = new devDept.Eyeshot.ZoomToolBarButton("Zoom", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.PanToolBarButton panToolBarButton1 = new devDept.Eyeshot.PanToolBarButton("Pan", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.RotateToolBarButton rotateToolBarButton1 = new devDept.Eyeshot.RotateToolBarButton("Rotate", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.ZoomFitToolBarButton zoomFitToolBarButton1 = new devDept.Eyeshot.ZoomFitToolBarButton("Zoom Fit", devDept.Eyeshot.toolBarButtonStyleType.PushButton, true, true);
            devDept.Eyeshot.ToolBar toolBar1 = new devDept.Eyeshot.ToolBar(devDept.Eyeshot.toolBarPositionType.HorizontalTopCenter, true, new devDept.Eyeshot.ToolBarButton[] {
                zoomWindowToolBarButton1,
                zoomToolBarButton1,
                panToolBarButton1,
                rotateToolBarButton1,
                zoomFitToolBarButton1});
            devDept.Eyeshot.Grid grid1 = new devDept.Eyeshot.Grid(new devDept.Geometry.Point3D(-100D, -100D, 0D), new devDept.Geometry.Point3D(100D, 100D, 0D), 5D, new devDept.Geometry.Plane(new devDept.Geometry.Point3D(0D, 0D, 0D), new devDept.Geometry.Vector3D(0D, 0D, 1D)), System.Drawing.Color.FromArgb(127, 128, 128, 128), System.Drawing.Color.FromArgb(127, 128, 128, 128), System.Drawing.Color.FromArgb(127, 128, 128, 128), false, true, false, false, 10, 100, 5, System.Drawing.Color.FromArgb(127, 90, 90, 90), System.Drawing.Color.Transparent);
            devDept.Eyeshot.OriginSymbol originSymbol1 = new devDept.Eyeshot.OriginSymbol(10, devDept.Eyeshot.originSymbolStyleType.Ball, new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue, "Origin", "X", "Y", "Z", true);
            devDept.Eyeshot.RotateSettings rotateSettings1 = new devDept.Eyeshot.RotateSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.None), 10D, true, 1D, devDept.Eyeshot.rotationType.Trackball, devDept.Eyeshot.rotationCenterType.CursorLocation, new devDept.Geometry.Point3D(0D, 0D, 0D));
            devDept.Eyeshot.ZoomSettings zoomSettings1 = new devDept.Eyeshot.ZoomSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.Shift), 25, true, devDept.Eyeshot.zoomStyleType.AtCursorLocation, false, 1D, System.Drawing.Color.DeepSkyBlue, devDept.Eyeshot.Camera.perspectiveFitType.Accurate, false, 10);
            devDept.Eyeshot.PanSettings panSettings1 = new devDept.Eyeshot.PanSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.Ctrl), 25, true);
            devDept.Eyeshot.NavigationSettings navigationSettings1 = new devDept.Eyeshot.NavigationSettings(devDept.Eyeshot.Camera.navigationType.Examine, new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Left, devDept.Eyeshot.modifierKeys.None), new devDept.Geometry.Point3D(-1000D, -1000D, -1000D), new devDept.Geometry.Point3D(1000D, 1000D, 1000D), 8D, 50D, 50D);
            devDept.Eyeshot.CoordinateSystemIcon coordinateSystemIcon1 = new devDept.Eyeshot.CoordinateSystemIcon(new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Black, System.Drawing.Color.FromArgb(80, 80, 80), System.Drawing.Color.FromArgb(80, 80, 80), System.Drawing.Color.OrangeRed, "Origin", "X", "Y", "Z", true, devDept.Eyeshot.coordinateSystemPositionType.BottomLeft, 37);
            devDept.Eyeshot.ViewCubeIcon viewCubeIcon1 = new devDept.Eyeshot.ViewCubeIcon(devDept.Eyeshot.coordinateSystemPositionType.TopRight, false, System.Drawing.Color.FromArgb(255, 69, 0), true, 300, "FRONT", "BACK", "LEFT", "RIGHT", "TOP", "BOTTOM", System.Drawing.Color.FromArgb(240, 77, 77, 77), System.Drawing.Color.FromArgb(240, 77, 77, 77), System.Drawing.Color.FromArgb(240, 77, 77, 77), System.Drawing.Color.FromArgb(240, 77, 77, 77), System.Drawing.Color.FromArgb(240, 77, 77, 77), System.Drawing.Color.FromArgb(240, 77, 77, 77), 'S', 'N', 'W', 'E', true, null, System.Drawing.Color.White, System.Drawing.Color.Black, 120, true, true, null, null, null, null, null, null);
            devDept.Eyeshot.Viewport.SavedViewsManager savedViewsManager1 = new devDept.Eyeshot.Viewport.SavedViewsManager(8);
            devDept.Eyeshot.Viewport viewport1 = new devDept.Eyeshot.Viewport(new System.Drawing.Point(0, 0), new System.Drawing.Size(750, 810), backgroundSettings1, camera1, toolBar1, new devDept.Eyeshot.Legend[0], devDept.Eyeshot.displayType.Rendered, true, false, false, false, new devDept.Eyeshot.Grid[] {
                grid1}, originSymbol1, false, rotateSettings1, zoomSettings1, panSettings1, navigationSettings1, coordinateSystemIcon1, viewCubeIcon1, savedViewsManager1, devDept.Eyeshot.viewType.Top);
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.viewportLayout = new CADScanning.CADScanning();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCircle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPolyline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSpline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonArc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEllipse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEllipseArc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFromRobotTrajectory = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNoSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelectByPick = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelectByRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCurveDirection = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowVertices = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTranslate = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.buttonOK = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.DaltaNixButtonAddAfterSelected = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonReverse = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonClear = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonSplit = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxKeepVectorsConnected = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.DaltaNixButtonDeleteSelected = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonCombine = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonCloseShapes = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonWeldEndPoints = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonSwap = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.daltaNixButtonSort = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.blurringTextBoxGapTolerance = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSortType = new System.Windows.Forms.ComboBox();
            this.groupBoxTranslate = new System.Windows.Forms.GroupBox();
            this.checkBoxNudgeContinuous = new System.Windows.Forms.CheckBox();
            this.buttonUp = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.buttonZMinus = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.buttonDown = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.buttonZPlus = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.textBoxVariableNudge = new System.Windows.Forms.TextBox();
            this.buttonLeft = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.buttonRight = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.groupBoxSet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.DaltaNixButtonSetEndPoint = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonSetStartPoint = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.groupBoxGet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.DaltaNixButtonGetEndPoint = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonGetStartPoint = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.groupBoxBuffer = new System.Windows.Forms.GroupBox();
            this.checkBoxUpdateZ = new System.Windows.Forms.CheckBox();
            this.checkBoxUpdateY = new System.Windows.Forms.CheckBox();
            this.checkBoxUpdateX = new System.Windows.Forms.CheckBox();
            this.blurringTextBoxBufferZ = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.blurringTextBoxBufferX = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.blurringTextBoxBufferY = new DaltaNix.Helpers.UIControls.BlurringTextBox();
            this.labelY = new System.Windows.Forms.Label();
            this.dataGridViewLines = new System.Windows.Forms.DataGridView();
            this.timerNudge = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.viewportLayout)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBoxTranslate.SuspendLayout();
            this.groupBoxSet.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBoxGet.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBoxBuffer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLines)).BeginInit();
            this.SuspendLayout();
            // 
            // viewportLayout
            // 
            this.viewportLayout.CanvasEnd = null;
            this.viewportLayout.CanvasStart = null;
            this.viewportLayout.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.viewportLayout, "viewportLayout");
            this.viewportLayout.GridSize = null;
            this.viewportLayout.gridSnapEnabled = false;
            this.viewportLayout.GridStep = 0D;
            this.viewportLayout.HystColorLevel = 0;
            this.viewportLayout.HysteresisEnd = null;
            this.viewportLayout.HysteresisStart = null;
            this.viewportLayout.Name = "viewportLayout";
            this.viewportLayout.objectSnapEnabled = false;
            this.viewportLayout.ScannerModelRotation = 0F;
            this.viewportLayout.ScannerModelScale = 0F;
            this.viewportLayout.ScannerModelStream = null;
            this.viewportLayout.ScannerModelTranslation = null;
            this.viewportLayout.SelectedGroupShading = 0;
            this.viewportLayout.SelectionColor = System.Drawing.Color.Red;
            this.viewportLayout.ShowRuler = false;
            this.viewportLayout.ShowTriad = false;
            viewport1.ViewCubeIcon = viewCubeIcon1;
            this.viewportLayout.Viewports.Add(viewport1);
            this.viewportLayout.waitingForSelection = false;
            this.viewportLayout.SelectionChanged += new devDept.Eyeshot.ViewportLayout.SelectionChangedEventHandler(this.viewportLayout_SelectionChanged);
            this.viewportLayout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewportLayout_KeyDown);
            this.viewportLayout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.viewportLayout_MouseDown);
            this.viewportLayout.MouseMove += new System.Windows.Forms.MouseEventHandler(this.viewportLayout_MouseMove);
            this.viewportLayout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.viewportLayout_MouseUp);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPoint,
            this.toolStripButtonLine,
            this.toolStripButtonCircle,
            this.toolStripButtonPolyline,
            this.toolStripButtonSpline,
            this.toolStripButtonArc,
            this.toolStripButtonEllipse,
            this.toolStripButtonEllipseArc,
            this.toolStripButtonFromRobotTrajectory,
            this.toolStripButtonNoSelect,
            this.toolStripButtonSelectByPick,
            this.toolStripButtonSelectByRectangle,
            this.toolStripButtonCurveDirection,
            this.toolStripButtonShowVertices,
            this.toolStripButtonUndo,
            this.toolStripButtonTranslate});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonPoint
            // 
            this.toolStripButtonPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPoint.Image = Resources.Point;
            resources.ApplyResources(this.toolStripButtonPoint, "toolStripButtonPoint");
            this.toolStripButtonPoint.Name = "toolStripButtonPoint";
            this.toolStripButtonPoint.Click += new System.EventHandler(this.toolStripButtonPoint_Click);
            // 
            // toolStripButtonLine
            // 
            this.toolStripButtonLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLine.Image = Resources.Line;
            resources.ApplyResources(this.toolStripButtonLine, "toolStripButtonLine");
            this.toolStripButtonLine.Name = "toolStripButtonLine";
            this.toolStripButtonLine.Click += new System.EventHandler(this.toolStripButtonLine_Click);
            // 
            // toolStripButtonCircle
            // 
            this.toolStripButtonCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCircle.Image = Resources.Circle;
            resources.ApplyResources(this.toolStripButtonCircle, "toolStripButtonCircle");
            this.toolStripButtonCircle.Name = "toolStripButtonCircle";
            this.toolStripButtonCircle.Click += new System.EventHandler(this.toolStripButtonCircle_Click);
            // 
            // toolStripButtonPolyline
            // 
            this.toolStripButtonPolyline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPolyline.Image = Resources.Polygon;
            resources.ApplyResources(this.toolStripButtonPolyline, "toolStripButtonPolyline");
            this.toolStripButtonPolyline.Name = "toolStripButtonPolyline";
            this.toolStripButtonPolyline.Click += new System.EventHandler(this.toolStripButtonPolyline_Click);
            // 
            // toolStripButtonSpline
            // 
            this.toolStripButtonSpline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSpline.Image = Resources.Spline;
            resources.ApplyResources(this.toolStripButtonSpline, "toolStripButtonSpline");
            this.toolStripButtonSpline.Name = "toolStripButtonSpline";
            this.toolStripButtonSpline.Click += new System.EventHandler(this.toolStripButtonSpline_Click);
            // 
            // toolStripButtonArc
            // 
            this.toolStripButtonArc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonArc.Image = Resources.Arc;
            resources.ApplyResources(this.toolStripButtonArc, "toolStripButtonArc");
            this.toolStripButtonArc.Name = "toolStripButtonArc";
            this.toolStripButtonArc.Click += new System.EventHandler(this.toolStripButtonArc_Click);
            // 
            // toolStripButtonEllipse
            // 
            this.toolStripButtonEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEllipse.Image = Resources.Ellipse;
            resources.ApplyResources(this.toolStripButtonEllipse, "toolStripButtonEllipse");
            this.toolStripButtonEllipse.Name = "toolStripButtonEllipse";
            this.toolStripButtonEllipse.Click += new System.EventHandler(this.toolStripButtonEllipse_Click);
            // 
            // toolStripButtonEllipseArc
            // 
            this.toolStripButtonEllipseArc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEllipseArc.Image = Resources.EllipticalArc;
            resources.ApplyResources(this.toolStripButtonEllipseArc, "toolStripButtonEllipseArc");
            this.toolStripButtonEllipseArc.Name = "toolStripButtonEllipseArc";
            this.toolStripButtonEllipseArc.Click += new System.EventHandler(this.toolStripButtonEllipseArc_Click);
            // 
            // toolStripButtonFromRobotTrajectory
            // 
            this.toolStripButtonFromRobotTrajectory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFromRobotTrajectory.Image = Resources.Robot1;
            resources.ApplyResources(this.toolStripButtonFromRobotTrajectory, "toolStripButtonFromRobotTrajectory");
            this.toolStripButtonFromRobotTrajectory.Name = "toolStripButtonFromRobotTrajectory";
            this.toolStripButtonFromRobotTrajectory.Click += new System.EventHandler(this.toolStripButtonFromRobotTrajectory_Click);
            // 
            // toolStripButtonNoSelect
            // 
            this.toolStripButtonNoSelect.Checked = true;
            this.toolStripButtonNoSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonNoSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoSelect.Image = Resources.SelectNone;
            resources.ApplyResources(this.toolStripButtonNoSelect, "toolStripButtonNoSelect");
            this.toolStripButtonNoSelect.Name = "toolStripButtonNoSelect";
            this.toolStripButtonNoSelect.Click += new System.EventHandler(this.toolStripButtonNoSelect_Click);
            // 
            // toolStripButtonSelectByPick
            // 
            this.toolStripButtonSelectByPick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSelectByPick.Image = Resources.SelectByPick2;
            resources.ApplyResources(this.toolStripButtonSelectByPick, "toolStripButtonSelectByPick");
            this.toolStripButtonSelectByPick.Name = "toolStripButtonSelectByPick";
            this.toolStripButtonSelectByPick.Click += new System.EventHandler(this.toolStripButtonSelectByPick_Click);
            // 
            // toolStripButtonSelectByRectangle
            // 
            this.toolStripButtonSelectByRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSelectByRectangle.Image = Resources.SelectByRect;
            resources.ApplyResources(this.toolStripButtonSelectByRectangle, "toolStripButtonSelectByRectangle");
            this.toolStripButtonSelectByRectangle.Name = "toolStripButtonSelectByRectangle";
            this.toolStripButtonSelectByRectangle.Click += new System.EventHandler(this.toolStripButtonSelectByRectangle_Click);
            // 
            // toolStripButtonCurveDirection
            // 
            this.toolStripButtonCurveDirection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCurveDirection.Image = Resources.CurveDirection;
            resources.ApplyResources(this.toolStripButtonCurveDirection, "toolStripButtonCurveDirection");
            this.toolStripButtonCurveDirection.Name = "toolStripButtonCurveDirection";
            this.toolStripButtonCurveDirection.Click += new System.EventHandler(this.toolStripButtonCurveDirection_Click);
            // 
            // toolStripButtonShowVertices
            // 
            this.toolStripButtonShowVertices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowVertices.Image = Resources.Vertices;
            resources.ApplyResources(this.toolStripButtonShowVertices, "toolStripButtonShowVertices");
            this.toolStripButtonShowVertices.Name = "toolStripButtonShowVertices";
            this.toolStripButtonShowVertices.Click += new System.EventHandler(this.toolStripButtonShowVertices_Click);
            // 
            // toolStripButtonUndo
            // 
            this.toolStripButtonUndo.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndo.Image = Resources.Undo;
            resources.ApplyResources(this.toolStripButtonUndo, "toolStripButtonUndo");
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
            // 
            // toolStripButtonTranslate
            // 
            this.toolStripButtonTranslate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTranslate.Image = Resources.Translate;
            resources.ApplyResources(this.toolStripButtonTranslate, "toolStripButtonTranslate");
            this.toolStripButtonTranslate.Name = "toolStripButtonTranslate";
            this.toolStripButtonTranslate.Click += new System.EventHandler(this.toolStripButtonTranslate_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.Gold;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.Gold;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewLines);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.viewportLayout, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBoxEdit);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxGet);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxBuffer);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.tableLayoutPanel7);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.groupBoxEdit, "groupBoxEdit");
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.DaltaNixButtonAddAfterSelected, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.DaltaNixButtonReverse, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.DaltaNixButtonClear, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.DaltaNixButtonSplit, 2, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // DaltaNixButtonAddAfterSelected
            // 
            resources.ApplyResources(this.DaltaNixButtonAddAfterSelected, "DaltaNixButtonAddAfterSelected");
            this.DaltaNixButtonAddAfterSelected.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonAddAfterSelected.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonAddAfterSelected.Name = "DaltaNixButtonAddAfterSelected";
            this.DaltaNixButtonAddAfterSelected.UseVisualStyleBackColor = false;
            this.DaltaNixButtonAddAfterSelected.Click += new System.EventHandler(this.DaltaNixButtonAddAfterSelected_Click);
            // 
            // DaltaNixButtonReverse
            // 
            resources.ApplyResources(this.DaltaNixButtonReverse, "DaltaNixButtonReverse");
            this.DaltaNixButtonReverse.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonReverse.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonReverse.Name = "DaltaNixButtonReverse";
            this.DaltaNixButtonReverse.UseVisualStyleBackColor = false;
            this.DaltaNixButtonReverse.Click += new System.EventHandler(this.DaltaNixButtonReverse_Click);
            // 
            // DaltaNixButtonClear
            // 
            resources.ApplyResources(this.DaltaNixButtonClear, "DaltaNixButtonClear");
            this.DaltaNixButtonClear.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonClear.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonClear.Name = "DaltaNixButtonClear";
            this.DaltaNixButtonClear.UseVisualStyleBackColor = false;
            this.DaltaNixButtonClear.Click += new System.EventHandler(this.DaltaNixButtonClear_Click);
            // 
            // DaltaNixButtonSplit
            // 
            resources.ApplyResources(this.DaltaNixButtonSplit, "DaltaNixButtonSplit");
            this.DaltaNixButtonSplit.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonSplit.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonSplit.Name = "DaltaNixButtonSplit";
            this.DaltaNixButtonSplit.UseVisualStyleBackColor = false;
            this.DaltaNixButtonSplit.Click += new System.EventHandler(this.DaltaNixButtonSplit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.checkBoxKeepVectorsConnected);
            this.flowLayoutPanel2.Controls.Add(this.tableLayoutPanel8);
            this.flowLayoutPanel2.Controls.Add(this.tableLayoutPanel9);
            this.flowLayoutPanel2.Controls.Add(this.groupBoxTranslate);
            this.flowLayoutPanel2.Controls.Add(this.groupBoxSet);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // checkBoxKeepVectorsConnected
            // 
            resources.ApplyResources(this.checkBoxKeepVectorsConnected, "checkBoxKeepVectorsConnected");
            this.checkBoxKeepVectorsConnected.Checked = true;
            this.checkBoxKeepVectorsConnected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKeepVectorsConnected.Name = "checkBoxKeepVectorsConnected";
            this.checkBoxKeepVectorsConnected.UseVisualStyleBackColor = true;
            this.checkBoxKeepVectorsConnected.CheckedChanged += new System.EventHandler(this.checkBoxKeepVectorsConnected_CheckedChanged);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.DaltaNixButtonDeleteSelected, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.DaltaNixButtonCombine, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.DaltaNixButtonCloseShapes, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.daltaNixButtonWeldEndPoints, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.daltaNixButtonSwap, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.daltaNixButtonSort, 1, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // DaltaNixButtonDeleteSelected
            // 
            resources.ApplyResources(this.DaltaNixButtonDeleteSelected, "DaltaNixButtonDeleteSelected");
            this.DaltaNixButtonDeleteSelected.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonDeleteSelected.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonDeleteSelected.Name = "DaltaNixButtonDeleteSelected";
            this.DaltaNixButtonDeleteSelected.UseVisualStyleBackColor = false;
            this.DaltaNixButtonDeleteSelected.Click += new System.EventHandler(this.DaltaNixButtonDeleteSelected_Click);
            // 
            // DaltaNixButtonCombine
            // 
            resources.ApplyResources(this.DaltaNixButtonCombine, "DaltaNixButtonCombine");
            this.DaltaNixButtonCombine.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonCombine.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonCombine.Name = "DaltaNixButtonCombine";
            this.DaltaNixButtonCombine.UseVisualStyleBackColor = false;
            this.DaltaNixButtonCombine.Click += new System.EventHandler(this.DaltaNixButtonCombine_Click);
            // 
            // DaltaNixButtonCloseShapes
            // 
            resources.ApplyResources(this.DaltaNixButtonCloseShapes, "DaltaNixButtonCloseShapes");
            this.DaltaNixButtonCloseShapes.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonCloseShapes.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonCloseShapes.Name = "DaltaNixButtonCloseShapes";
            this.DaltaNixButtonCloseShapes.UseVisualStyleBackColor = false;
            this.DaltaNixButtonCloseShapes.Click += new System.EventHandler(this.DaltaNixButtonCloseShapes_Click);
            // 
            // daltaNixButtonWeldEndPoints
            // 
            resources.ApplyResources(this.daltaNixButtonWeldEndPoints, "daltaNixButtonWeldEndPoints");
            this.daltaNixButtonWeldEndPoints.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonWeldEndPoints.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonWeldEndPoints.Name = "daltaNixButtonWeldEndPoints";
            this.daltaNixButtonWeldEndPoints.UseVisualStyleBackColor = false;
            this.daltaNixButtonWeldEndPoints.Click += new System.EventHandler(this.daltaNixButtonWeldEndPoints_Click);
            // 
            // daltaNixButtonSwap
            // 
            resources.ApplyResources(this.daltaNixButtonSwap, "daltaNixButtonSwap");
            this.daltaNixButtonSwap.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonSwap.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonSwap.Name = "daltaNixButtonSwap";
            this.daltaNixButtonSwap.UseVisualStyleBackColor = false;
            this.daltaNixButtonSwap.Click += new System.EventHandler(this.daltaNixButtonSwap_Click);
            // 
            // daltaNixButtonSort
            // 
            resources.ApplyResources(this.daltaNixButtonSort, "daltaNixButtonSort");
            this.daltaNixButtonSort.BackColor = System.Drawing.Color.Gold;
            this.daltaNixButtonSort.ForeColor = System.Drawing.Color.Black;
            this.daltaNixButtonSort.Name = "daltaNixButtonSort";
            this.daltaNixButtonSort.UseVisualStyleBackColor = false;
            this.daltaNixButtonSort.Click += new System.EventHandler(this.daltaNixButtonSort_Click);
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.blurringTextBoxGapTolerance, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.comboBoxSortType, 0, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // blurringTextBoxGapTolerance
            // 
            resources.ApplyResources(this.blurringTextBoxGapTolerance, "blurringTextBoxGapTolerance");
            this.blurringTextBoxGapTolerance.BackColor = System.Drawing.SystemColors.Window;
            this.blurringTextBoxGapTolerance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxGapTolerance.ColorToChange = System.Drawing.Color.Orange;
            this.blurringTextBoxGapTolerance.ColorToRetain = System.Drawing.Color.White;
            this.blurringTextBoxGapTolerance.Name = "blurringTextBoxGapTolerance";
            this.blurringTextBoxGapTolerance.Timeout = 1000;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxSortType
            // 
            resources.ApplyResources(this.comboBoxSortType, "comboBoxSortType");
            this.comboBoxSortType.BackColor = System.Drawing.Color.Gold;
            this.comboBoxSortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSortType.FormattingEnabled = true;
            this.comboBoxSortType.Items.AddRange(new object[] {
            resources.GetString("comboBoxSortType.Items"),
            resources.GetString("comboBoxSortType.Items1")});
            this.comboBoxSortType.Name = "comboBoxSortType";
            // 
            // groupBoxTranslate
            // 
            this.groupBoxTranslate.Controls.Add(this.checkBoxNudgeContinuous);
            this.groupBoxTranslate.Controls.Add(this.buttonUp);
            this.groupBoxTranslate.Controls.Add(this.buttonZMinus);
            this.groupBoxTranslate.Controls.Add(this.buttonDown);
            this.groupBoxTranslate.Controls.Add(this.buttonZPlus);
            this.groupBoxTranslate.Controls.Add(this.textBoxVariableNudge);
            this.groupBoxTranslate.Controls.Add(this.buttonLeft);
            this.groupBoxTranslate.Controls.Add(this.buttonRight);
            resources.ApplyResources(this.groupBoxTranslate, "groupBoxTranslate");
            this.groupBoxTranslate.Name = "groupBoxTranslate";
            this.groupBoxTranslate.TabStop = false;
            // 
            // checkBoxNudgeContinuous
            // 
            resources.ApplyResources(this.checkBoxNudgeContinuous, "checkBoxNudgeContinuous");
            this.checkBoxNudgeContinuous.BackColor = System.Drawing.Color.White;
            this.checkBoxNudgeContinuous.Checked = true;
            this.checkBoxNudgeContinuous.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNudgeContinuous.Name = "checkBoxNudgeContinuous";
            this.checkBoxNudgeContinuous.UseVisualStyleBackColor = false;
            // 
            // buttonUp
            // 
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.BackColor = System.Drawing.Color.Gold;
            this.buttonUp.ForeColor = System.Drawing.Color.Black;
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonUp_MouseDown);
            this.buttonUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonUp_MouseUp);
            // 
            // buttonZMinus
            // 
            resources.ApplyResources(this.buttonZMinus, "buttonZMinus");
            this.buttonZMinus.BackColor = System.Drawing.Color.Gold;
            this.buttonZMinus.ForeColor = System.Drawing.Color.Black;
            this.buttonZMinus.Name = "buttonZMinus";
            this.buttonZMinus.UseVisualStyleBackColor = false;
            this.buttonZMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZMinus_MouseDown);
            this.buttonZMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZMinus_MouseUp);
            // 
            // buttonDown
            // 
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.BackColor = System.Drawing.Color.Gold;
            this.buttonDown.ForeColor = System.Drawing.Color.Black;
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDown_MouseDown);
            this.buttonDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDown_MouseUp);
            // 
            // buttonZPlus
            // 
            resources.ApplyResources(this.buttonZPlus, "buttonZPlus");
            this.buttonZPlus.BackColor = System.Drawing.Color.Gold;
            this.buttonZPlus.ForeColor = System.Drawing.Color.Black;
            this.buttonZPlus.Name = "buttonZPlus";
            this.buttonZPlus.UseVisualStyleBackColor = false;
            this.buttonZPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZPlus_MouseDown);
            this.buttonZPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZPlus_MouseUp);
            // 
            // textBoxVariableNudge
            // 
            resources.ApplyResources(this.textBoxVariableNudge, "textBoxVariableNudge");
            this.textBoxVariableNudge.Name = "textBoxVariableNudge";
            // 
            // buttonLeft
            // 
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.buttonLeft.BackColor = System.Drawing.Color.Gold;
            this.buttonLeft.ForeColor = System.Drawing.Color.Black;
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.UseVisualStyleBackColor = false;
            this.buttonLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonLeft_MouseDown);
            this.buttonLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonLeft_MouseUp);
            // 
            // buttonRight
            // 
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.BackColor = System.Drawing.Color.Gold;
            this.buttonRight.ForeColor = System.Drawing.Color.Black;
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.UseVisualStyleBackColor = false;
            this.buttonRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonRight_MouseDown);
            this.buttonRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonRight_MouseUp);
            // 
            // groupBoxSet
            // 
            this.groupBoxSet.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBoxSet, "groupBoxSet");
            this.groupBoxSet.Name = "groupBoxSet";
            this.groupBoxSet.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.DaltaNixButtonSetEndPoint, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.DaltaNixButtonSetStartPoint, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // DaltaNixButtonSetEndPoint
            // 
            resources.ApplyResources(this.DaltaNixButtonSetEndPoint, "DaltaNixButtonSetEndPoint");
            this.DaltaNixButtonSetEndPoint.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonSetEndPoint.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonSetEndPoint.Name = "DaltaNixButtonSetEndPoint";
            this.DaltaNixButtonSetEndPoint.UseVisualStyleBackColor = false;
            this.DaltaNixButtonSetEndPoint.Click += new System.EventHandler(this.DaltaNixButtonSetEndPoint_Click);
            // 
            // DaltaNixButtonSetStartPoint
            // 
            resources.ApplyResources(this.DaltaNixButtonSetStartPoint, "DaltaNixButtonSetStartPoint");
            this.DaltaNixButtonSetStartPoint.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonSetStartPoint.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonSetStartPoint.Name = "DaltaNixButtonSetStartPoint";
            this.DaltaNixButtonSetStartPoint.UseVisualStyleBackColor = false;
            this.DaltaNixButtonSetStartPoint.Click += new System.EventHandler(this.DaltaNixButtonSetStartPoint_Click);
            // 
            // groupBoxGet
            // 
            this.groupBoxGet.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.groupBoxGet, "groupBoxGet");
            this.groupBoxGet.Name = "groupBoxGet";
            this.groupBoxGet.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.DaltaNixButtonGetEndPoint, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.DaltaNixButtonGetStartPoint, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // DaltaNixButtonGetEndPoint
            // 
            resources.ApplyResources(this.DaltaNixButtonGetEndPoint, "DaltaNixButtonGetEndPoint");
            this.DaltaNixButtonGetEndPoint.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonGetEndPoint.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonGetEndPoint.Name = "DaltaNixButtonGetEndPoint";
            this.DaltaNixButtonGetEndPoint.UseVisualStyleBackColor = false;
            this.DaltaNixButtonGetEndPoint.Click += new System.EventHandler(this.DaltaNixButtonGetEndPoint_Click);
            // 
            // DaltaNixButtonGetStartPoint
            // 
            resources.ApplyResources(this.DaltaNixButtonGetStartPoint, "DaltaNixButtonGetStartPoint");
            this.DaltaNixButtonGetStartPoint.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonGetStartPoint.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonGetStartPoint.Name = "DaltaNixButtonGetStartPoint";
            this.DaltaNixButtonGetStartPoint.UseVisualStyleBackColor = false;
            this.DaltaNixButtonGetStartPoint.Click += new System.EventHandler(this.DaltaNixButtonGetStartPoint_Click);
            // 
            // groupBoxBuffer
            // 
            this.groupBoxBuffer.Controls.Add(this.checkBoxUpdateZ);
            this.groupBoxBuffer.Controls.Add(this.checkBoxUpdateY);
            this.groupBoxBuffer.Controls.Add(this.checkBoxUpdateX);
            this.groupBoxBuffer.Controls.Add(this.blurringTextBoxBufferZ);
            this.groupBoxBuffer.Controls.Add(this.blurringTextBoxBufferX);
            this.groupBoxBuffer.Controls.Add(this.labelZ);
            this.groupBoxBuffer.Controls.Add(this.labelX);
            this.groupBoxBuffer.Controls.Add(this.blurringTextBoxBufferY);
            this.groupBoxBuffer.Controls.Add(this.labelY);
            resources.ApplyResources(this.groupBoxBuffer, "groupBoxBuffer");
            this.groupBoxBuffer.Name = "groupBoxBuffer";
            this.groupBoxBuffer.TabStop = false;
            // 
            // checkBoxUpdateZ
            // 
            resources.ApplyResources(this.checkBoxUpdateZ, "checkBoxUpdateZ");
            this.checkBoxUpdateZ.Checked = true;
            this.checkBoxUpdateZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdateZ.Name = "checkBoxUpdateZ";
            this.checkBoxUpdateZ.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpdateY
            // 
            resources.ApplyResources(this.checkBoxUpdateY, "checkBoxUpdateY");
            this.checkBoxUpdateY.Checked = true;
            this.checkBoxUpdateY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdateY.Name = "checkBoxUpdateY";
            this.checkBoxUpdateY.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpdateX
            // 
            resources.ApplyResources(this.checkBoxUpdateX, "checkBoxUpdateX");
            this.checkBoxUpdateX.Checked = true;
            this.checkBoxUpdateX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdateX.Name = "checkBoxUpdateX";
            this.checkBoxUpdateX.UseVisualStyleBackColor = true;
            // 
            // blurringTextBoxBufferZ
            // 
            this.blurringTextBoxBufferZ.BackColor = System.Drawing.SystemColors.Window;
            this.blurringTextBoxBufferZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxBufferZ.ColorToChange = System.Drawing.Color.Gold;
            this.blurringTextBoxBufferZ.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.blurringTextBoxBufferZ, "blurringTextBoxBufferZ");
            this.blurringTextBoxBufferZ.Name = "blurringTextBoxBufferZ";
            this.blurringTextBoxBufferZ.Timeout = 1000;
            this.blurringTextBoxBufferZ.TextChanged += new System.EventHandler(this.blurringTextBoxBufferZ_TextChanged);
            // 
            // blurringTextBoxBufferX
            // 
            this.blurringTextBoxBufferX.BackColor = System.Drawing.SystemColors.Window;
            this.blurringTextBoxBufferX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxBufferX.ColorToChange = System.Drawing.Color.Gold;
            this.blurringTextBoxBufferX.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.blurringTextBoxBufferX, "blurringTextBoxBufferX");
            this.blurringTextBoxBufferX.Name = "blurringTextBoxBufferX";
            this.blurringTextBoxBufferX.Timeout = 1000;
            this.blurringTextBoxBufferX.TextChanged += new System.EventHandler(this.blurringTextBoxBufferX_TextChanged);
            // 
            // labelZ
            // 
            resources.ApplyResources(this.labelZ, "labelZ");
            this.labelZ.BackColor = System.Drawing.Color.Transparent;
            this.labelZ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelZ.Name = "labelZ";
            // 
            // labelX
            // 
            resources.ApplyResources(this.labelX, "labelX");
            this.labelX.BackColor = System.Drawing.Color.Transparent;
            this.labelX.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX.Name = "labelX";
            // 
            // blurringTextBoxBufferY
            // 
            this.blurringTextBoxBufferY.BackColor = System.Drawing.SystemColors.Window;
            this.blurringTextBoxBufferY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.blurringTextBoxBufferY.ColorToChange = System.Drawing.Color.Gold;
            this.blurringTextBoxBufferY.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.blurringTextBoxBufferY, "blurringTextBoxBufferY");
            this.blurringTextBoxBufferY.Name = "blurringTextBoxBufferY";
            this.blurringTextBoxBufferY.Timeout = 1000;
            this.blurringTextBoxBufferY.TextChanged += new System.EventHandler(this.blurringTextBoxBufferY_TextChanged);
            // 
            // labelY
            // 
            resources.ApplyResources(this.labelY, "labelY");
            this.labelY.BackColor = System.Drawing.Color.Transparent;
            this.labelY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelY.Name = "labelY";
            // 
            // dataGridViewLines
            // 
            this.dataGridViewLines.AllowUserToAddRows = false;
            this.dataGridViewLines.AllowUserToDeleteRows = false;
            this.dataGridViewLines.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewLines.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLines.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLines.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLines.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewLines.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewLines.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewLines, "dataGridViewLines");
            this.dataGridViewLines.Name = "dataGridViewLines";
            this.dataGridViewLines.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewLines.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewLines.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewLines.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridViewLines.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Blue;
            this.dataGridViewLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLines.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLines_CellEndEdit);
            this.dataGridViewLines.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewLines_CellValidating);
            this.dataGridViewLines.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLines_CellValueChanged);
            this.dataGridViewLines.SelectionChanged += new System.EventHandler(this.dataGridViewLines_SelectionChanged);
            // 
            // timerNudge
            // 
            this.timerNudge.Interval = 10;
            this.timerNudge.Tick += new System.EventHandler(this.timerNudge_Tick);
            // 
            // DrawShape
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.Name = "DrawShape";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DrawShape_Load);
            ((System.ComponentModel.ISupportInitialize)(this.viewportLayout)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBoxTranslate.ResumeLayout(false);
            this.groupBoxTranslate.PerformLayout();
            this.groupBoxSet.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.groupBoxGet.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBoxBuffer.ResumeLayout(false);
            this.groupBoxBuffer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLines)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drawing surface whose Entities collection is the source for Lines and the grid rows.
        /// </summary>
        private CADScanning.CADScanning viewportLayout;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonCancel;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonOK;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonLine;
        private System.Windows.Forms.ToolStripButton toolStripButtonCircle;
        private System.Windows.Forms.ToolStripButton toolStripButtonPolyline;
        private System.Windows.Forms.ToolStripButton toolStripButtonSpline;
        private System.Windows.Forms.ToolStripButton toolStripButtonArc;
        private System.Windows.Forms.ToolStripButton toolStripButtonEllipse;
        private System.Windows.Forms.ToolStripButton toolStripButtonEllipseArc;
        private System.Windows.Forms.ToolStripButton toolStripButtonFromRobotTrajectory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Full-row-select grid bound to weldLinestable. Its row order mirrors Lines, and its
        /// selection is kept in step with viewport entity selection.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewLines;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonClear;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonAddAfterSelected;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectByPick;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectByRectangle;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonDeleteSelected;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonGetEndPoint;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonGetStartPoint;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonSetEndPoint;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonSetStartPoint;
        private DaltaNix.Helpers.UIControls.BlurringTextBox blurringTextBoxBufferZ;
        private System.Windows.Forms.Label labelZ;
        private DaltaNix.Helpers.UIControls.BlurringTextBox blurringTextBoxBufferY;
        private System.Windows.Forms.Label labelY;
        private DaltaNix.Helpers.UIControls.BlurringTextBox blurringTextBoxBufferX;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.ToolStripButton toolStripButtonCurveDirection;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoSelect;
        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.GroupBox groupBoxBuffer;
        private System.Windows.Forms.GroupBox groupBoxGet;
        private System.Windows.Forms.GroupBox groupBoxSet;
        private System.Windows.Forms.CheckBox checkBoxUpdateZ;
        private System.Windows.Forms.CheckBox checkBoxUpdateY;
        private System.Windows.Forms.CheckBox checkBoxUpdateX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonCombine;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonSplit;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonReverse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowVertices;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndo;
        /// <summary>
        /// Checked by default. It turns on neighbour following in grid edits and disables the
        /// endpoint-editing buttons.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxKeepVectorsConnected;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonCloseShapes;
        private System.Windows.Forms.ToolStripButton toolStripButtonTranslate;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonSwap;
        private System.Windows.Forms.GroupBox groupBoxTranslate;
        /// <summary>
        /// When unchecked, each nudge button press moves the selection by one step instead of
        /// repeating while held.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNudgeContinuous;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonUp;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonZMinus;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonDown;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonZPlus;
        /// <summary>
        /// Step size for the nudge buttons, parsed on each tick.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxVariableNudge;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonLeft;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonRight;
        /// <summary>
        /// Drives repeated nudging while a direction button is held.
        /// </summary>
        private System.Windows.Forms.Timer timerNudge;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonSort;
        private DaltaNix.Helpers.UIControls.DaltaNixButton daltaNixButtonWeldEndPoints;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Gap tolerance read by the Weld End Points button. Text that is not a number counts as
        /// zero.
        /// </summary>
        private DaltaNix.Helpers.UIControls.BlurringTextBox blurringTextBoxGapTolerance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Sort axis for the Sort button: index 0 sorts by X, anything else by Y.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxSortType;
    }
}
