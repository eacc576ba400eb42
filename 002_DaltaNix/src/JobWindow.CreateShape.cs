/*
 * Runs the job window's teardown when it closes and creates, copies and pastes weld shapes in its
 * job tree. FormClosing first checks authorization, cancels any camera-view scan, stops tracking
 * and offers to save a dirty job; any cancel happens before anything is released. After that it
 * frees child windows, trajectories, weld entities, undo data and the viewport, and unhooks its
 * handlers. FormClosed then cleans up the job store, forces garbage collection and calls Set on
 * the main form's close lock. CreateShape uses a template only for its concrete type and builds a
 * fresh shape from configured defaults in the group picked from the tree selection; CreateShapes
 * repeats it over a grid as one undo step.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Geometry;
using DigitalRune.Windows.Docking;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Security;
using DaltaNix.Shapes;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.UIControls;
using ScanPackHelper;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        /// <summary>
        /// Setting e.Cancel stops the whole close, so every early return sits before the first
        /// resource is released; once the save prompt is passed, the teardown runs to the end.
        /// </summary>
        private void JobWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IgnoreIsFunctionAuthorizedWhenClosing skips the check entirely. Without Close_Job
            // rights, only a close whose reason is UserClosing is cancelled, so closes for other
            // reasons still go ahead.
            if (!IgnoreIsFunctionAuthorizedWhenClosing)
            {
                if (!DaltaNixSecurity.IsFunctionAuthorized(Function.Close_Job))
                {
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        e.Cancel = true; //page 1384, V24 should prevent interactive closing
                        return;
                    }
                }
            }

            // A camera-view scan in progress is cancelled before the scan data and viewport it
            // uses are cleared further down.
            if (Globals.ScanCameraViewInProgress)
            {
                ScanCameraViewCancel();
            }

            // Both flags stay raised until the cookies are handed back at the very end. Code that
            // checks these flags can then ignore the selection and trajectory changes caused by
            // clearing entities, trees and trajectories.
            var cookie = ignoreSrtmSelectionChanges.SetFlag();

            var cookie2 = ignoreSrtmTrajectoryUpdates.SetFlag();

            // ToggleRobotTracking and ToggleStageTracking flip the current state, so they are
            // called only while tracking is on; calling them otherwise would switch tracking on
            // during close.
            if (bRobotTrackingInProgress)
            {
                mainForm.ToggleRobotTracking();
            }

            if (bStageTrackingInProgress)
            {
                mainForm.ToggleStageTracking();
            }

            // The prompt appears only for a dirty job with saving enabled that was not opened
            // remotely. Cancel keeps the window open, No closes without saving, and Yes saves and
            // continues.
            if (JobIsDirty && mainForm.IsSaveEnabled && !RemoteOpen)
            {
                var result = OperatorInputDialog.ShowOperatorInputDialog(
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, string.Format(Resources.FileSaveConfirmation, JobName), null);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (result == DialogResult.Yes)
                {
                    SaveFile();

                    // closeFormBool is read after SaveFile returns; when it is false the close is
                    // cancelled, and the job with all its state is left untouched.
                    if (!mainForm.closeFormBool)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Each secondary window is closed and its field nulled, so a later check of the field
            // cannot reach a closed form.
            if (detailedTimeLineWindow != null)
            {
                detailedTimeLineWindow.Close();
                detailedTimeLineWindow = null;
            }

            if (detailedTimeLine3Window != null)
            {
                detailedTimeLine3Window.Close();
                detailedTimeLine3Window = null;
            }

            if (AlignmentObjectEditor != null)
            {
                AlignmentObjectEditor.Close();
                AlignmentObjectEditor = null;
            }

            // The data grid is closed only if it exists; the null-conditional call does nothing
            // when the field is null.
            simulatedTrajectoryDataGrid?.Close();

            // Recorded-trajectory events are detached before the object is disposed, so no handler
            // runs against a disposed trajectory.
            ClearRobotTrajectory(true, false);
            robotTrajectoryPoints = null;
            AttachRecordedRobotTrajectoryEvents(false);
            recordedRobotTrajectory.Dispose();
            recordedRobotTrajectory = null;
            robotTrajectoryTimes = null;

            // ClearScan(true) removes the scan before the work area images and saved bitmaps that
            // go with it are dropped.
            ClearScan(true);
            workAreaImages = null;

            if (jobAO != null)
            {
                jobAO.Dispose();
                jobAO = null;
            }

            workAreaSavedBitmaps.Clear();
            workAreaSavedBitmaps = null;
            mainForm.dataWindow.SetData();

            // ToList takes a snapshot of the entities. Each shape is disposed against
            // viewportLayout, which is why this runs before the viewport is disposed further down.
            // EntityData is cleared so the disposed entity no longer refers to its shape.
            m_weldObjects.Values.ToList().ForEach(ent =>
            {
                ((WeldShapesBase) ent.EntityData).Dispose(viewportLayout);
                ent.EntityData = null;
                ent.Dispose();
            });

            // ClearJob(false) empties the job before its tree view's selection is reset and the
            // control is disposed.
            ClearJob(false);
            JobTreeView.SelectedNodes = null;
            JobTreeView.Dispose();

            // ClearUndoList runs before the stack itself is cleared and dropped, so nothing is
            // left that could undo into a closed window.
            ClearUndoList();
            undoStack.Clear();
            undoStack = null;

            AttachSimulatedRobotTrajectoryManagerEvents(false);

            // The scan pack, the main form, the static WeldShapesBase and DataInterface events and
            // the property grid all outlive this window. A static event keeps its subscribers
            // reachable, so each of these handlers is removed to release the closed window.
            mainForm.scanPack.TimeLineActionUpdateEvent -= ScanPack_TimeLineActionUpdateEvent;
            mainForm.scanPack.TimeLineShapeUpdateEvent -= ScanPack_TimeLineShapeUpdateEvent;

            timeLineStripBeamTracker.ValueChangedEvent -= TimeLineStripBeamTracker_ValueChangedEvent;
            timeLineStrip.ValueChangedEvent -= TimeLineStrip_ValueChangedEvent;
            timeLineStrip.TimelinClearedEvent -= TimeLineStrip_TimelinClearedEvent;

            WeldShapesBase.WeldShapeAlignmentPointSelected -= WeldShapesBase_WeldShapeAlignmentPointSelected;
            WeldShapesBase.WeldShapePointSelectionClear -= WeldShapesBase_WeldShapeAlignmentPointSelectionClear;
            WeldShapesBase.WeldShapeAlignmentPointEdited -= WeldShapesBase_WeldShapeAlignmentPointEdited;
            WeldShapesBase.WeldShapeAlignmentPointEditingDone -= WeldShapesBase_WeldShapeAlignmentPointEditingDone;
            DataInterface.AlignmentObjectEdited -= DataInterface_AlignmentObjectEdited;

            // The reset handler hangs on the toolbar's second-to-last button. The index must match
            // the button it was attached to, because removing a handler from a different button
            // has no effect and leaves it attached.
            viewportLayout.ToolBar.Buttons[viewportLayout.ToolBar.Buttons.Length - 2].Click -=
                ResetToTopClickEventHandler;
            viewportLayout.MouseDown -= viewportLayout_MouseDown;
            viewportLayout.MouseMove -= viewportLayout_MouseMove;
            viewportLayout.MouseUp -= viewportLayout_MouseUp;
            viewportLayout.SelectionChanged -= ViewportLayout_SelectionChanged;
            viewportLayout.KeyDown -= ViewportLayout_KeyDown;
            viewportLayout.KeyUp -= ViewportLayout_KeyUp;

            // Removing this handler inside its own call does not stop the current call, since the
            // delegate list in use is fixed when the event is raised.
            FormClosing -= JobWindow_FormClosing;
            mainForm.AllowPickChangedEvent -= M_mainForm_AllowPickChangedEvent;
            mainForm.WeldShapeDisplayModeChangedEvent -= MainForm_WeldShapeDisplayModeChangedEvent;
            mainForm.WorldViewChangedEvent -= MainForm_WorldViewChangedEvent;
            mainForm.ShowProjectionVolumeEvent -= MainForm_ShowProjectionVolumeEvent;
            mainForm.ShowCameraRegionChangedEvent -= MainForm_ShowCameraRegionChangedEvent;
            mainForm.ShowCameraImageChangedEvent -= MainForm_ShowCameraImageChangedEvent;
            mainForm.dataWindow.PropertyGridData.EnteringDataEvent -= PropertyGridData_EnteringDataEvent;
            mainForm.ShowTriadChangedEvent -= MainForm_ShowTriadChangedEvent;
            LocationSelectionForm.LocationSelectionDisplayed -= LocationSelectionForm_LocationSelectionDisplayed;
            JobTreeView.AfterLabelEdit -= tvJob_AfterLabelEdit;
            JobTreeView.BeforeLabelEdit -= tvJob_BeforeLabelEdit;
            JobTreeView.BeforeSelect -= tvJob_BeforeSelect;
            JobTreeView.AfterSelect -= tvJob_AfterSelect;

            // The viewport is cleared and disposed only after the weld shapes have been disposed
            // against it; the weld and group dictionaries are emptied after that.
            viewportLayout.Clear();
            viewportLayout.Dispose();
            m_weldObjects.Clear();
            m_weldObjects = null;
            m_groupData.Clear();
            m_groupData = null;

            // The main time line strip is cleaned up and disposed, while the beam tracker strip is
            // only cleaned up.
            timeLineStrip.Cleanup();
            timeLineStrip.Dispose();
            timeLineStripBeamTracker.Cleanup();

            selectedShapeLineSegments.Clear();
            selectedShapeLineSegments = null;

            Srtm = null;
            tvJob = null;

            // The cookies returned by SetFlag at the start are handed back last, which lowers the
            // two flags raised for the teardown.
            ignoreSrtmSelectionChanges.ClearFlag(cookie);
            ignoreSrtmTrajectoryUpdates.ClearFlag(cookie2);

            // The log names the current identity, or " - " when no one is logged in, along with
            // the job's full path.
            Logger.TraceInformation(this, "FormClosing",
                $"User {(AccessControl.CurIdentity != null ? AccessControl.CurIdentity.Name : " - ")} closed the " +
                $"job - {JobNameWithPath}");
        }

        /// <summary>
        /// Raised only after FormClosing finished without a cancel. It removes its own handler and
        /// the connection-status handler, then cleans up and drops the job store.
        /// </summary>
        private void JobWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormClosed -= JobWindow_FormClosed;
            mainForm.scanControllersWindow.scanControllers1.ConnectionStatusChanged -= ScanControllers1_ConnectionStatusChanged;

            jobStore.CleanUp();
            jobStore = null;

            // The first collection queues unreachable objects for finalization,
            // WaitForPendingFinalizers lets their finalizers run, and the second collection
            // reclaims what those finalizers released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            // Set is called as the very last step, after the job store and memory have been
            // released.
            mainForm.tcpCloseCommandLock.Set();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void JobWindow_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Middle and right clicks are ignored. Any other click parks at the clicked point, but
        /// only while the main form's park-at mode is on and no camera-view scan is running.
        /// </summary>
        private void viewportLayout1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle || e.Button == MouseButtons.Right)
            {
                return;
            }

            if (mainForm.bParkAt && !Globals.ScanCameraViewInProgress)
            {
                ParkAtOnMouseEvent(e);
            }
        }

        // Make sure the form is activated when one of its child controls notifies it
        protected override void WndProc(ref Message m)
        {
            try
            {
                // WM_PARENTNOTIFY (0x0210) reaches a parent when a child window is created or
                // destroyed or gets a mouse click. Focused is false whenever a child control holds
                // focus, so such notifications call Activate on the form.
                const int WM_PARENTNOTIFY = 0x0210;
                if (m.Msg == WM_PARENTNOTIFY)
                {
                    if (!Focused)
                    {
                        Activate();
                    }
                }

                //Remove close button click
                if (m.Msg == WM_CLOSE)
                {
                    // Without Close_Job rights, a WM_CLOSE is dropped by returning before
                    // base.WndProc, so the window's close button does nothing and FormClosing is
                    // never raised for it.
                    if (!DaltaNixSecurity.IsFunctionAuthorized(Function.Close_Job))
                    {
                        return;
                    }
                }

                // Every other message, and WM_CLOSE when closing is allowed, goes through normal
                // form handling.
                base.WndProc(ref m);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The dialog's start point and spacings go through ConvertDimension, the same conversion
        /// CreateShape applies to configured defaults, before the dialog is shown.
        /// </summary>
        public void CreateShapes(WeldShapesBase shape)
        {
            var mc = new MultiCreate(mainForm);
            {
                mc.StartAtX = (float)ConvertDimension(mc.StartAtX);
                mc.StartAtY = (float)ConvertDimension(mc.StartAtY);
                mc.StartAtZ = (float)ConvertDimension(mc.StartAtZ);
                mc.ColumnDistance = (float)ConvertDimension(mc.ColumnDistance);
                mc.RowDistance = (float)ConvertDimension(mc.RowDistance);
            }

            if (mc.ShowDialog() == DialogResult.OK)
            {
                // One undo action is recorded for the whole grid, and UndoQueuActive is off while
                // the shapes are added, so a single undo removes the entire batch.
                AddUndoAction();

                UndoQueuActive = false;
                double xStart = mc.StartAtX;
                double yStart = mc.StartAtY;
                double zStart = mc.StartAtZ;

                // Rows run along Y and columns along X, and Z stays at StartAtZ. With 2 rows, 3
                // columns, a start at (0,0), ColumnDistance 10 and RowDistance 5, shapes go at
                // (0,0), (10,0), (20,0), (0,5), (10,5) and (20,5). selectNewShape is false, so the
                // tree selection, and with it the target group, stays the same for every copy.
                for (var row = 0; row < mc.Rows; row++)
                {
                    for (var col = 0; col < mc.Columns; col++)
                    {
                        CreateShape(shape, new Point3D(xStart, yStart, zStart), false);
                        xStart += mc.ColumnDistance;
                    }
                    xStart = mc.StartAtX;//start at beginning of column
                    yStart += mc.RowDistance;
                }

                UndoQueuActive = true;
            }
        }

        /// <summary>
        /// Picks the group from the selected node. A job node gives its first child, the base
        /// group. A static or on-the-fly group node gives itself, and a weld node gives its parent
        /// group. Any other type gives null. JobTreeView.SelectedNode must be non-null, because
        /// each case reads it directly.
        /// </summary>
        private TreeNode GetGroupNodeToAddObjectTo(NodeType nt)
        {
            TreeNode groupNode = null;
            switch (nt)
            {
                case NodeType.JobNode:
                    groupNode = JobTreeView.SelectedNode.Nodes[0];//Add shape to the base group.
                    break;
                case NodeType.GroupNodeStatic:
                case NodeType.GroupNodeOTF:
                    groupNode = JobTreeView.SelectedNode; //Add shape to the group.
                    break;
                case NodeType.WeldNode:
                    groupNode = JobTreeView.SelectedNode.Parent;  //Add shape to the group.
                    break;
            }
            return groupNode;
        }

        /// <summary>
        /// The shape passed in serves only to pick a concrete type; a new instance with default
        /// settings is built and added. A null center becomes the origin.
        /// </summary>
        public void CreateShape(WeldShapesBase shape, Point3D center = null, bool selectNewShape = true)
        {
            if (center == null)
            {
                center = Point3D.Origin;
            }

            // With nothing selected, the first root node is selected; its Tag then decides the
            // group, the same as for a user selection.
            if (JobTreeView.SelectedNode == null)
            {
                JobTreeView.SelectedNode = JobTreeView.Nodes[0]; //add shape to the base group.
            }

            TreeNode groupNode = null;
            // The selected node's Tag must hold a NodeType, because it is cast directly. If no
            // group can be resolved, nothing is created.
            NodeType nt = (NodeType)JobTreeView.SelectedNode.Tag;
            groupNode = GetGroupNodeToAddObjectTo(nt);
            if (groupNode == null)
            {
                return;
            }

            viewportLayout.ClearPreviousSelection();

            // The first matching is-test wins, so a class derived from a type checked earlier in
            // this chain would be built as that earlier type. Every pose here is rotated by
            // Point3D.Origin, which means no rotation.
            if (shape is PointShape)
            {
                shape = new PointShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                };
            }
            else if (shape is PointArray)
            {
                // Height and Width use the same configured defaults as the rectangle, sine wave
                // and barcode. Each length default goes through ConvertDimension into the job's
                // units.
                shape = new PointArray
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Height = ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultHeight),
                    Width = ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth),
                    Distance = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultPointArrayDistance)
                };
            }
            else if (shape is LineShape)
            {
                shape = new LineShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Length = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultLength)
                };
            }
            else if (shape is CircleShape)
            {
                shape = new CircleShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Radius = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.CircleRadius)
                };
            }
            else if (shape is RectangleShape)
            {
                shape = new RectangleShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Height = ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultHeight),
                    Width = ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth)
                };
            }
            else if (shape is SpiralShape)
            {
                shape = new SpiralShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Length = (ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultLength)),
                    Width = (ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth)),
                    Revolutions = mainForm.DaltaNixConfig.Settings.DefaultSpiralRevolutions
                };
            }
            else if (shape is SineWaveShape)
            {
                shape = new SineWaveShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Cycles = mainForm.DaltaNixConfig.Settings.DefaultSineWaveCycles,
                    Height = ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultHeight),
                    Width = ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth)
                };
            }
            else if (shape is ZigZagShape)
            {
                // Segment is a fixed 2 here, not a configured or converted value, unlike Height
                // and Width.
                shape = new ZigZagShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Height = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultHeight),
                    Width = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth),
                    Segment = 2,
                };
            }
            else if (shape is CShape)
            {
                shape = new CShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Height = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultHeight),
                    Width = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth),
                    CornerRadius = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultCurveRadius),
                    Segment = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultSegment)
                };
            }
            else if (shape is SShape)
            {
                shape = new SShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Height = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultHeight),
                    Width = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth),
                    CornerRadius = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultCurveRadius),
                    Segment = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultSegment)
                };
            }
            else if (shape is TextShape)
            {
                shape = new TextShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                };
            }
            else if (shape is HersheyTextShape)
            {
                // The font size is set on HFonts after construction, from the converted Hershey
                // font-size setting.
                shape = new HersheyTextShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                };
                var shapeNew = shape as HersheyTextShape;
                var size = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.HersheyFontsize);
                shapeNew.HFonts.FontSize = size;
            }
            else if (shape is DXFShape)
            {
                // Imported geometry types (DXF, STL, SVG, STEP) start with Transparency 100 and
                // are handled by the import-preference step further down.
                shape = new DXFShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Transparency = 100
                };
            }
            else if (shape is ImageShape)
            {
                shape = new ImageShape
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                };
            }
            else if (shape is BarcodeShape)
            {
                shape = new BarcodeShape()
                {
                    Height = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultHeight),
                    Width = (float)ConvertDimension(mainForm.DaltaNixConfig.Settings.DefaultWidth),
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                };
            }
            else if (shape is STLShape)
            {
                // Random.Next(256) returns 0 to 255, so each new STL or STEP model gets a random
                // opaque RGB color.
                var rnd1 = new Random();
                var color1 = Color.FromArgb(rnd1.Next(256), rnd1.Next(256), rnd1.Next(256));
                shape = new STLShape()
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Transparency = 100,
                    STLColor = color1
                };
            }
            else if (shape is SVGShape)
            {
                shape = new SVGShape()
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Transparency = 100
                };
            }
            else if (shape is STEPShape)
            {
                var rnd3 = new Random();
                var color3 = Color.FromArgb(rnd3.Next(256), rnd3.Next(256), rnd3.Next(256));
                shape = new STEPShape()
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    Transparency = 100,
                    STEPColor = color3
                };
            }
            else if (shape is MultiShape)
            {
                // MultiShape and Points shapes also need the job unit, the welding surface and the
                // viewport, which they receive here.
                shape = new MultiShape()
                {
                    Unit = JobUnit,
                    WeldingSurface = mainForm.DaltaNixConfig.WeldingSurface,
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    JobViewPortLayout = viewportLayout
                };
            }
            else if (shape is DaltaNix.Shapes.Points)
            {
                shape = new DaltaNix.Shapes.Points()
                {
                    Unit = JobUnit,
                    WeldingSurface = mainForm.DaltaNixConfig.WeldingSurface,
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                    JobViewPortLayout = viewportLayout,
                };
            }
            else if (shape is ActionControl)
            {
                // An ActionControl gets no pose, and it is left out of the PointAndShoot pose
                // override below.
                shape = new ActionControl();
            }
            else if (shape is PointsAlignmentShape)
            {
                shape = new PointsAlignmentShape(JobName)
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                };
            }
            else if (shape is LinesAlignmentShape)
            {
                shape = new LinesAlignmentShape(JobName)
                {
                    ObjectPose = new WeldShapePose(center, Point3D.Origin),
                };
            }
            else if (shape is AlignmentObjectShape)
            {
                // An alignment object needs the job's id from the job store and takes the
                // alignment entity color for its sensor.
                shape = new AlignmentObjectShape(JobName, jobStore.GetJobId())
                    {
                        ObjectPose = new WeldShapePose(center, Point3D.Origin),
                        AlignmentObjectSensorColor = alignmentEntityColor
                    };
            }
            else
            {
                // An unsupported template throws before anything is added to the tree, but the
                // viewport selection has already been cleared by then.
                throw new Exception("Unsupported Shape!!!");
            }

            // The group data is attached before the PointAndShoot pose and the global pose are
            // read from it below.
            SetGroupData(shape, GetGroupData(groupNode.Name, false));

            //if doing the PointAndShoot the position of the objects (they can be moved by the operator) will be relative to the starting point
            //which in this case is the first position of it's group parent node and created with teachpoints/whatever method was used to create
            //the groupdata.

            if (JobType == JobType.PointAndShoot && !(shape is ActionControl))
            {
                //returns a weldshapepose type for ObjectPose set in the props.
                shape.ObjectPose = GetGroupData(groupNode.Name, false).SimulatedTrajectoryPoint.Pose.WeldShapePoseType;
            }

            //set the shapes global pose equal to the global pose of the data in the group!!!
            shape.GlobalPose = shape.GroupData.WorldViewPose;

            //initializes the list of linesegments for the particular shape.
            //i.e CalcVertices is set for most of the Shape Types.
            if (shape.Init())
            {
                // If Init fails, nothing is added to the job, but UpdateOtfTriggerActionControl at
                // the end still runs.
                var brs =
                    shape.ToBlockReference("", viewportLayout, entityColor, alignmentEntityColor);

                // EntityData links the viewport entity back to its shape; the closing teardown and
                // PasteWeld both reach the shape through this link.
                brs.EntityData = shape;

                //create a weld data object and set default values for this object.
                //this may be required at the time of saving
                shape.WeldingData = (WeldingData)Globals.WeldParameters[mainForm.DefaultString].Clone();
                shape.WeldingData.OperatingMode = shape.OperatingMode;
                TreeNode Node = null;

                var newElementName = AddElement(shape.Name, brs, shape.WeldingData, groupNode, out Node, true, "", true);

                // An alignment object's alignment is renamed to the label AddElement gave the tree
                // node, so the two names match.
                var ao = shape as AlignmentObjectShape;
                if (ao != null)
                {
                    ao.Alignment.UpdateName(Node.Text);
                }

                // Adding an ActionControl calls UpdateGlobalSequenceId.
                if (shape is ActionControl)
                {
                    UpdateGlobalSequenceId();
                }

                // The new node is selected and its group expanded only when selectNewShape is
                // true; CreateShapes passes false so the selection does not move between grid
                // copies.
                if ((groupNode != null) && (selectNewShape == true) && (Node != null))
                {
                    JobTreeView.SelectedNode = Node; //selecting the node is required for extrusion etc to work
                    JobTreeView.SelectedNode = Node;
                    groupNode.Expand();
                }

                // The import dialog is modal and can change the block reference's insertion point
                // and scale. Afterwards the shape's center is taken from the trimmed insertion
                // point and its scale from the transformation.
                if (shape is DXFShape || shape is STLShape || shape is STEPShape || shape is SVGShape)
                {
                    // as vertices were not properly calculated bounding box was not correct so zoomfit showed help text
                    viewportLayout.ZoomFit();

                    Import_Preference frmImport = new Import_Preference(viewportLayout, brs, JobUnit,
                        mainForm.DaltaNixConfig.WeldingSurface, shape);
                    frmImport.ShowDialog();

                    // get global offset and scaling from import preferneces form
                    shape.ObjectPose.Center = Utils.TrimValue(brs.InsertionPoint);
                    shape.Scale = new Point3D(brs.Transformation.ScaleFactorX, brs.Transformation.ScaleFactorY, brs.Transformation.ScaleFactorZ);

                    // If user has entered any values, need to update the local view before zoomfit
                    if (shape.Scale.X != 1 || shape.Scale.Y != 1 || shape.Scale.Z != 1 || shape.ObjectPose.Center != Point3D.Origin)
                    {
                        UpdateBlockReference(shape.Id, shape, brs, true, true, true);
                        viewportLayout.ZoomFit();//to fix bounding box after importing DXFShape
                    }
                }

                // The default pitch is 0 for a single point. For Points and PointArray it is the
                // shortest distance between their points, and for an image it is the image's
                // spacing.
                if (shape is PointShape)
                {
                    shape.WeldingData.MarkingData.Marking.Pitch = 0;
                }

                if (shape is DaltaNix.Shapes.Points)
                {
                    shape.WeldingData.MarkingData.Marking.Pitch = (float)Utils.FindShortestDistance(shape.Points);
                }

                if (shape is PointArray)
                {
                    shape.WeldingData.MarkingData.Marking.Pitch = (float)Utils.FindShortestDistance(shape.Points);
                }

                if (shape is ImageShape)
                {
                    shape.WeldingData.MarkingData.Marking.Pitch = ( (ImageShape)shape).Spacing;
                }

                // Method: ConvertDimension need to be called at the end (after all the changes are done) 
                // becaue it is recalculating weldingdata parameters for every call.
                // but this has changed in reclc, so - its ok to call it anywhere in thid routine.
                shape.WeldingData.ConvertDimension(UserUnits.mm, JobUnit);

                // If a BarcodeShape is the first Shape of a new FillGroup, need to trigger
                // update of the barcode content when other shapes are added to the FillGroup.
                // Note that mergeSpotCounters is set to false to get create a FillGroup set of barcodes.
                UpdateAllBarcodesForFillGroup();
            }

            // Runs after every call that gets past group selection and shape construction, whether
            // or not Init succeeded.
            UpdateOtfTriggerActionControl();
        }

        /// <summary>
        /// The copy buffer is emptied first, even when no weld node is selected. Only weld nodes
        /// are stored, each with its entity; other nodes are only logged as errors.
        /// </summary>
        public void CopyWeld()
        {
            mainForm.CopiedNodes.Clear();
            JobTreeView.SelectedNodes.ForEach(node =>
            {
                if ((NodeType)node.Tag == NodeType.WeldNode)
                {
                    mainForm.CopiedNodes.Add(new MainForm.NodeDesc(node, this.GetEntityFromTreeNode(node.Name)));
                    LogEvent(String.Format(Resources.CopiedWeld, node.Text), EventsMsgType.Info);
                }
                else
                {
                    LogEvent(String.Format(Resources.CopyFailedNotWeld, node.Text), EventsMsgType.Error);
                }
            });
        }

        /// <summary>
        /// Pastes into the group resolved from the current selection. Copies are pasted in order of
        /// their source group's index, then their own index. Sources at (group 1, index 3), (group
        /// 0, index 5) and (group 1, index 0) are pasted as 0/5, then 1/0, then 1/3.
        /// </summary>
        public void PasteWeld()
        {
            NodeType nt = (NodeType)JobTreeView.SelectedNode.Tag;
            var groupNode = GetGroupNodeToAddObjectTo(nt);
            var gd = GetGroupData(groupNode.Name, false);

            mainForm.CopiedNodes.OrderBy(x => x.Node.Parent.Index).ThenBy(y => y.Node.Index).ToList().ForEach(nodeDesc =>
            {
                // Each paste clones the stored shape, so repeated pastes never share one instance.
                // The clone gets the target group's data and a new Guid id, so it does not reuse
                // the source's id.
                var shape = (WeldShapesBase)((WeldShapesBase)nodeDesc.NodeEntity.EntityData).Clone();
                SetGroupData(shape, gd);
                shape.Id = Guid.NewGuid().ToString();
                var entity = shape.ToBlockReference("", viewportLayout, entityColor, alignmentEntityColor);
                entity.EntityData = shape;

                TreeNode Node = null;
                var newElementName = AddElement(shape.Name, entity, shape.WeldingData, groupNode, out Node, true,
                    nodeDesc.NodeText, true);
                LogEvent(String.Format(Resources.PastedWeld, nodeDesc.NodeText, newElementName), EventsMsgType.Info);

                var ao = shape as AlignmentObjectShape;
                if (ao != null)
                {
                    // A pasted alignment object gets a new Guid and takes the new element's name,
                    // so it is not tied to the alignment of its source.
                    ao.Alignment.SetGuid();
                    ao.Alignment.UpdateName(newElementName);
                }

                // Update remote jobstore with copied node
                UpdateJobStore(shape.Id);
            });
        }

        /// <summary>
        /// The click is projected from screen coordinates onto the viewport's scanning plane. An
        /// out argument is always assigned by the callee, so the Origin starting value is
        /// overwritten, and ParkAtLocation runs only if the result is non-null.
        /// </summary>
        private void ParkAtOnMouseEvent(MouseEventArgs e)
        {
            Point3D worldPoint = Point3D.Origin;
            viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out worldPoint);
            if (worldPoint != null)
            {
                ParkAtLocation(worldPoint);
            }                  
        }
    }
}
