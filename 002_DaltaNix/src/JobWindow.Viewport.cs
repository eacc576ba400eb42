/*
 * Connects the Eyeshot viewport with the job tree of the job window. Mouse and key handlers turn
 * picks and drags into selection, moving or resizing of weld shapes, and save the results to the
 * job store with undo steps. Handlers for main-form settings (camera region, camera image, triad,
 * world view, projection volume) rebuild or toggle viewport content. Weld entities are kept in
 * m_weldObjects, keyed by the weld id string that is also the tree node's Name, and this key lets
 * selection move between entity and node. Transform changes can be applied at once with
 * OnTransformChange, or marked with MarkTransformChangePending and applied later with
 * ApplyPendingTransformChanges.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using H = DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Helpers;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using ThreeDScanning;
using DaltaNix.Devices.Robot.SimulatedTrajectory.UI;
using DaltaNix.Security;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        /// <summary>
        /// Attaches the viewport mouse, key and selection handlers, the form closing handlers and
        /// the tree label-edit and select handlers. It then gives the first viewport an
        /// orthographic camera and sets the configured selection color. Calling it twice attaches
        /// every handler twice, so each event would run its handler twice.
        /// </summary>
        public void Initialize()
        {

            viewportLayout.MouseDown += viewportLayout_MouseDown;
            viewportLayout.MouseMove += viewportLayout_MouseMove;
            viewportLayout.MouseUp += viewportLayout_MouseUp;
            viewportLayout.SelectionChanged += ViewportLayout_SelectionChanged;
            viewportLayout.KeyDown += ViewportLayout_KeyDown;
            viewportLayout.KeyUp += ViewportLayout_KeyUp;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(JobWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JobWindow_FormClosed);
            JobTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvJob_AfterLabelEdit);
            JobTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvJob_BeforeLabelEdit);
            JobTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvJob_BeforeSelect);
            JobTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvJob_AfterSelect);
            viewportLayout.Viewports[0].Camera.ProjectionMode = projectionType.Orthographic;
            viewportLayout.SelectionColor = mainForm.DaltaNixConfig.Settings.WeldObjectSelectColor;
            viewportLayout.Entities.SetParentAsCurrent();
        }

        /// <summary>
        /// Rebuilds the transformed copies of weld shapes after a bindable transform changed. When
        /// a transform is given, only welds bound to that transform are processed; when it is null,
        /// every weld is processed. Alignment objects and action controls are always skipped. Once
        /// the guard passes, the pending flag is cleared even if nothing matched, and the scene is
        /// refreshed only when at least one weld was processed.
        /// </summary>
        internal void OnTransformChange(BindableTransform transform)
        {
            // Guard: form/viewport may already be disposed during app shutdown
            if (this.IsDisposed || !this.IsHandleCreated ||
                viewportLayout == null || viewportLayout.IsDisposed ||
                m_weldObjects == null)
            {
                return;
            }

            bool weldObjectsChanged = false;
            // The keys are copied to a list so the dictionary can change inside the loop without
            // breaking enumeration, and ContainsKey skips keys that are gone by the time they are
            // reached.
            var weldObjectKeys = m_weldObjects.Keys.ToList();
            foreach (var key in weldObjectKeys)
            {
                if (!m_weldObjects.ContainsKey(key))
                    continue;
                WeldShapesBase weld = m_weldObjects[key].EntityData as WeldShapesBase;
                if (weld == null || weld is AlignmentObjectShape || weld is ActionControl)
                    continue;
                if (transform != null)
                {
                    // Compares by reference against the shared Transforms entry that this weld's
                    // VariableTransform selects, so only welds bound to the changed transform are
                    // touched.
                    if (BindableTransform.Transforms[weld.VariableTransform] != transform)
                        continue;
                }
                // Old transformed entities are removed for each matching weld, but new ones are
                // shown only while its transform is Active, so an inactive transform leaves the
                // weld without transformed copies.
                RemoveTransformedShapesEntities(weld);
                if (BindableTransform.Transforms[weld.VariableTransform].State == TransformStates.Active)
                    ShowHideShapeAndTransformedShape(weld, key);
                weldObjectsChanged = true;
            }

            _pendingTransformChange = false;
            if (weldObjectsChanged)
            {
                viewportLayout.RefreshScene();
            }
        }

        /// <summary>
        /// Only records that a change happened; repeated calls before ApplyPendingTransformChanges
        /// collapse into one rebuild.
        /// </summary>
        public void MarkTransformChangePending()
        {
            _pendingTransformChange = true;
        }

        /// <summary>
        /// Runs one full rebuild over all welds by passing null, and does nothing when no change
        /// was marked since the last rebuild.
        /// </summary>
        public void ApplyPendingTransformChanges()
        {
            if (!_pendingTransformChange)
                return;
            OnTransformChange(null);
        }

        /// <summary>
        /// Sets the shared ShowCameraRegion flag and rebuilds the block reference of each
        /// alignment-object weld so its drawing follows the flag. Undo recording is switched off
        /// and dirty-flag changes are ignored during the rebuild. The previous values are restored
        /// in the finally block even if an update throws, so toggling this display adds no undo
        /// step and does not mark the job changed.
        /// </summary>
        private void MainForm_ShowCameraRegionChangedEvent(bool show)
        {
            AlignmentObjectShape.ShowCameraRegion = show;
            bool tmpUndoQueueActive = UndoQueuActive;
            bool tmpIgnoreDirty = ignoreDirtyFlagChange;
            UndoQueuActive = false;
            ignoreDirtyFlagChange = true;

            viewportLayout.SuspendLayout();
            try
            {
                List<TreeNode> weldNodes = Utils.GetTreeNodes(JobTreeView.Nodes).ToList();

                foreach (TreeNode node in weldNodes)
                {
                    // The cast assumes every tree node's Tag holds a NodeType; only weld nodes are
                    // examined further.
                    if ((NodeType)node.Tag == NodeType.WeldNode)
                    {
                        Entity entity = GetEntityFromTreeNode(node.Name, "");
                        if (entity != null)
                        {
                            AlignmentObjectShape shape = entity.EntityData as AlignmentObjectShape;
                            if (shape != null)
                            {
                                UpdateBlockReference(node.Name, shape, entity, true, false, false);
                            }
                        }
                    }
                }
            }
            finally
            {
                // ResumeLayout(false) does not force a pending layout pass; the viewport is
                // repainted by the Invalidate call below.
                viewportLayout.ResumeLayout(false);
                ignoreDirtyFlagChange = tmpIgnoreDirty;
                UndoQueuActive = tmpUndoQueueActive;
            }

            viewportLayout.Invalidate();
        }

        /// <summary>
        /// Handler for VisionLocationCalibrationControl.ShowCameraImageChanged event.
        /// Shows or hides all sensor camera image pictures in the viewport.
        /// </summary>
        private void MainForm_ShowCameraImageChangedEvent(bool show)
        {
            AlignmentObjectShape.ShowCameraImage = show;
            SetSensorImagesVisible(show);
            viewportLayout.Invalidate();
        }

        /// <summary>
        /// Applies one visibility value to every picture in the four sensor picture lists, skipping
        /// null entries; the lists themselves are expected to exist.
        /// </summary>
        private void SetSensorImagesVisible(bool visible)
        {
            void SetVisible(List<Picture> pictures)
            {
                foreach (var picture in pictures)
                {
                    if (picture != null)
                        picture.Visible = visible;
                }
            }

            SetVisible(sensorPictures);
            SetVisible(lastPicturesAdded);
            SetVisible(sensorPicturesAOTest);
            SetVisible(lastPicturesAddedAOTest);
        }

        /// <summary>
        /// Handler for VisionLocationCalibrationControl.ShowTriadChanged event. Triad changes values when timeline moves, set time to zero, change triad, reset time.
        /// </summary>
        private void MainForm_ShowTriadChangedEvent(bool t)
        {
            //Time changes triad and triad changes time to high resolution
            //When timeline changes so does triad, so set time to 0 and then change triad

            double tmpTime = timeLineStrip.Value;
            // The saved timeline value is put back after InitialSetUp, so the position the user
            // sees is unchanged by the triad toggle.
            timeLineStrip.Value = 0;
            viewportLayout.ShowTriad = t;
            viewportLayout.InitialSetUp(true, false);
            timeLineStrip.Value = tmpTime;
        }
        /// <summary>
        /// Switches the window and the static WeldShapesBase flag between world and local view,
        /// then rebuilds the block reference of every weld with the new view. Unlike the
        /// camera-region handler, it ends by marking the job dirty and adding an undo action, so
        /// the switch is recorded. Afterwards ignoreDirtyFlagChange is set to false and
        /// UndoQueuActive to true, whatever they were before.
        /// </summary>
        private void MainForm_WorldViewChangedEvent(bool t)
        {
            ignoreDirtyFlagChange = true;
            WorldView = t;
            WeldShapesBase.WorldView = t;
            SelectJobNode();
            UndoQueuActive = false;
            List<TreeNode> weldNodes = Utils.GetTreeNodes(JobTreeView.Nodes).ToList();
            foreach (TreeNode node in weldNodes)
            {
                if ((NodeType)node.Tag == NodeType.WeldNode)
                {
                    Entity entity = GetEntityFromTreeNode(node.Name, "");
                    // GetEntityFromTreeNode may return null for a weld node; such nodes are
                    // skipped.
                    if (entity != null && entity.EntityData is WeldShapesBase)
                    {
                        WeldShapesBase shape = (WeldShapesBase)entity.EntityData;
                        UpdateBlockReference(node.Name, shape, entity, true,true,true);
                    }
                }
            }
            // Group envelopes are shown only in world view and hidden in local view.
            viewportLayout.ShowGroupEnvelopes(WorldView);

            ignoreDirtyFlagChange = false;
            UndoQueuActive = true;
            JobIsDirty = true;
            AddUndoAction();

        }

        /// <summary>
        /// Reads the scanner calibration from scanPack and passes rm, tzm and tzo, together with
        /// the scanner graphic settings, to the viewport's projection volume. Turning the volume
        /// off also hides the beam tracker panel. The canvas size is updated in both cases, and if
        /// a trajectory exists its first point (index 0) is selected.
        /// </summary>
        private void MainForm_ShowProjectionVolumeEvent(bool t)
        {

            float rm, tzm, tzo, theta0;
            mainForm.scanPack.GetScannerCalibration(out rm, out tzm, out tzo, out theta0);
            viewportLayout.ShowProjectionVolume(t, rm, tzm, tzo, ShowScannerGraphic, ScannerGraphicColor, ScannerGraphicVisibility);
            ProjectionVolume = t;
            if (!ProjectionVolume)
            {
                ShowBeamTrackerPanel(false);
            }
            UpdateCanvasSize();

            if (TrajectoryExists())
                SelectTrajectoryPoint(0);
        }

        /// <summary>
        /// Works on a snapshot of m_weldObjects and expects every entry's EntityData to be a
        /// WeldShapesBase. Showing leaves the choice of visible entities to
        /// ShowHideShapeAndTransformedShape. Hiding removes the transformed copies and hides the
        /// base entity.
        /// </summary>
        private void ChangeAllWeldVisibility(bool bShow)
        {
            foreach (var kvp in m_weldObjects.ToList())
            {
                String id = kvp.Key;
                Entity entity = kvp.Value;
                WeldShapesBase weldShape = (WeldShapesBase)entity.EntityData;

                if (bShow)
                {
                    ShowHideShapeAndTransformedShape(weldShape, id);
                }
                else
                {
                    RemoveTransformedShapesEntities(weldShape);
                    entity.Visible = false;
                }
            }

            viewportLayout.RefreshScene();
        }

        private void M_mainForm_AllowPickChangedEvent(actionType t)
        {
            viewportLayout.ActionMode = t;
        }

        /// <summary>
        /// Calls the connection-status handler once with the most recent arguments right after
        /// subscribing, so the window shows the current state without waiting for the next change.
        /// </summary>
        private void JobWindow_Load(object sender, EventArgs e)
        {
            mainForm.scanControllersWindow.scanControllers1.ConnectionStatusChanged += ScanControllers1_ConnectionStatusChanged;
            ScanControllers1_ConnectionStatusChanged(null, mainForm.MostRecentConnectionStatusChangedArgs);
            CheckForSoftwareRenderer();
        }

        #region Selection

        /// <summary>
        /// Any key release stores Keys.Escape in specialKeyPressed, whichever key was released.
        /// </summary>
        private void ViewportLayout_KeyUp(object sender, KeyEventArgs e)
        {
            specialKeyPressed = Keys.Escape;
        }

        /// <summary>
        /// Every key press is recorded. Delete removes the weld only for users authorized to edit
        /// jobs.
        /// </summary>
        private void ViewportLayout_KeyDown(object sender, KeyEventArgs e)
        {
            specialKeyPressed = e.KeyCode;
            if (e.KeyCode == Keys.Delete &&
                DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
            {
                DeleteWeld();
            }
        }

        /// <summary>
        /// Users without Edit_Job rights get no mouse-down effect. A right click rounds the
        /// XY-plane point with the converter's precision and stores it for the point clipboard. In
        /// partial camera scan mode the press records the first corner. Outside pick mode and
        /// location selection the press clears the selection. Otherwise it picks the entity under
        /// the cursor, records the drag start and selects the entity.
        /// </summary>
        private void viewportLayout_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
                return;

            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    viewportLayout.ScreenToPlane(e.Location, Plane.XY, out pointToBeAddedToPointClipboard);
                    int precision = Point3DTypeCenterTruncatingConverter.DeterminePrecision();
                    pointToBeAddedToPointClipboard.X = Point3DTypeCenterTruncatingConverter.RoundCenter(pointToBeAddedToPointClipboard.X, precision);
                    pointToBeAddedToPointClipboard.Y = Point3DTypeCenterTruncatingConverter.RoundCenter(pointToBeAddedToPointClipboard.Y, precision);
                    pointToBeAddedToPointClipboard.Z = Point3DTypeCenterTruncatingConverter.RoundCenter(pointToBeAddedToPointClipboard.Z, precision);
                    return;
                }

                if (CameraScanViewPartial)
                {
                    viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out InitialMouseLocation);
                    return;
                }

                if (viewportLayout.ActionMode != actionType.SelectVisibleByPick && _locationSelectionModeIsOn == false)
                {
                    UnSelectAllEntities();
                    return;
                }

                // GetEntityUnderMouseCursor gives -1 when nothing is hit. The entityIndex field is
                // also read by MouseMove to decide whether a drag started on an entity.
                entityIndex = viewportLayout.GetEntityUnderMouseCursor(e.Location, true);
                Entity ent = null;
                viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out moveFrom);

                // The location callback runs before the hit test result is checked, so it receives
                // the clicked point even when no entity was hit.
                _locationCallback?.Invoke(moveFrom.X, moveFrom.Y);

                m_pivotTobeRotateFrom = moveFrom;
                // moveFrom advances on each MouseMove while moveFromOriginal stays at the press
                // point. For example, a press at (10,5) followed by moves to (12,5) and (15,7)
                // leaves moveFrom at (15,7), and a release there gives MouseUp a total offset of
                // (5,2).
                moveFromOriginal = moveFrom;

                if (entityIndex == -1)
                {
                    if (entityIndex == -1 && !viewportLayout.IsDrawing() && _locationSelectionModeIsOn == false)
                    {
                        // A click on empty space, outside drawing and location selection, passes
                        // null, which ElementSelected treats as a deselection.
                        viewportLayout_ElementSelected(viewportLayout, null);
                    }
                    return;
                }
                else
                {
                    ent = viewportLayout.Entities[entityIndex];
                }

                mouseSelectedEntity = ent;

                viewportLayout_ElementSelected(viewportLayout, new ElementSelectedEventArgs(ent));
            }
            catch (Exception ex)
            {
                LogEvent("viewportLayout_MouseDown - " + ex.Message, EventsMsgType.Error);
            }

        }

        /// <summary>
        /// Maps each selected entity to its tree node through a value search in m_weldObjects.
        /// Simulated trajectory points are collected separately, and entities without a weld id are
        /// logged and skipped. Selected image shapes are deselected again, and every other matched
        /// weld entity is made visible.
        /// </summary>
        private void ViewportLayout_SelectionChanged(object sender, ViewportLayout.SelectionChangedEventArgs e)
        {
            if (CameraScanViewPartial) return;

            IEnumerable<Entity> selections = viewportLayout.Entities.Where(entity => entity.Selected);
            List<Entity> simulatedPointsToBeSelected = new List<Entity>();
            List<TreeNode> nodesToBeSelected = new List<TreeNode>();

            selections.ToList().ForEach(ent =>
            {
                if (ent is SimulatedTrajectoryPoint)
                {
                    simulatedPointsToBeSelected.Add(ent);
                    return;
                }

                // FirstOrDefault over the dictionary returns a default pair with a null Key when
                // no entry holds this entity, which is the case checked below.
                string id = m_weldObjects.FirstOrDefault(x => x.Value == ent).Key;
                
                // Added null check here
                if (id == null)
                {
                    LogEvent(Properties.Resources.ElementWithNullWeldID, EventsMsgType.Error);
                    return;
                }

                // Guid.Parse throws a FormatException for a key that is not a GUID string; keys
                // added through AddElement are GUID strings.
                TreeNode node = H.HelperMethods.GetNodeById(Guid.Parse(id), this.JobTreeView.Nodes);
                nodesToBeSelected.Add(node);
                UnSelectPicture(ent);
                ent.Visible = true;

            });

            // The beam tracker panel is hidden when no weld is selected. Trajectory points are
            // handled independently, so welds and points can both be applied in one call.
            if (nodesToBeSelected != null && nodesToBeSelected.Count > 0)
            {
                this.JobTreeView.SelectedNodes = nodesToBeSelected;
                this.mainForm.dataWindow.SetData(nodesToBeSelected);
                SelectedNodeType = NodeType.WeldNode;
            }
            else
            {
                //Beam tracker should only be visible if something is selected by the user.
                this.ShowBeamTrackerPanel(false);
            }

            if (simulatedPointsToBeSelected != null && simulatedPointsToBeSelected.Count > 0)
            {
                SetPointSelected(simulatedPointsToBeSelected);
            }
        }

        /// <summary>
        /// Only entities whose data is an ImageShape are deselected; all other entities keep their
        /// selection.
        /// </summary>
        public void UnSelectPicture(Entity ent)
        {
            if (ent.EntityData is WeldShapesBase && ((WeldShapesBase)ent.EntityData) is ImageShape)
            {
                ent.Selected = false;
            }
        }

        /// <summary>
        /// Middle and right releases are ignored. In partial camera scan mode the release records
        /// the second corner and starts the scan. In pick mode with an entity chosen by
        /// ElementSelected, the change is saved: a resize rebuilds the block reference, and a move
        /// adds the total drag offset to the pose of an unlocked weld. The drag origins are reset
        /// afterwards.
        /// </summary>
        private void viewportLayout_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Middle || e.Button == MouseButtons.Right)
                    return;

                if (CameraScanViewPartial)
                {
                    viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out FinalMouseLocation);
                    StartScanCameraViewNow = true;
                    ScanCameraViewPartial();

                    return;
                }

                if (viewportLayout.ActionMode == actionType.SelectVisibleByPick && SelectedEntity != null)
                {
                    try
                    {
                        Trace.WriteLine("MouseUp: " + ((BlockReference)SelectedEntity).BlockName);
                    }
                    catch (System.InvalidCastException)
                    {
                        // Ignore it!
                    }
                    // An undo step is added on every pick release with a selected entity, even
                    // when the mouse did not move.
                    this.AddUndoAction();
                    string key = m_weldObjects.FirstOrDefault(x => x.Value == SelectedEntity).Key;
                    if (!String.IsNullOrEmpty(key))
                    {
                        if (mainForm.ResizingShape)
                        {
                            Entity ent = m_weldObjects[key];
                            if (ent.EntityData is WeldShapesBase)
                            {
                                WeldShapesBase shape = (WeldShapesBase)ent.EntityData;
                                UpdateBlockReference(shape.Id, shape, ent, true,true, true);
                            }
                            mainForm.dataWindow.RefreshPropertyGrid();
                        }
                        else
                        {
                            Point3D endPosition;
                            viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out endPosition);
                            if (endPosition == null || moveFrom == null) return;
                            // The offset is measured from the press point, not from the last move.
                            // The entity was already translated on screen during MouseMove, and
                            // this step writes the same move into the shape's pose. For example, a
                            // center of (100,50,0) with an offset of (5,2,0) becomes (105,52,0)
                            // before TrimValue.
                            Vector3D mouseOffset = Vector3D.Subtract(endPosition, moveFromOriginal);

                            if (m_weldObjects[key] is BlockReference)
                            {
                                Entity ent = m_weldObjects[key];
                                if (ent.EntityData is WeldShapesBase)
                                {
                                    WeldShapesBase shape = (WeldShapesBase)ent.EntityData;
                                    if (!shape.Locked)
                                    {
                                        Point3D np = shape.ObjectPose.Center;
                                        np = np + mouseOffset;
                                        np = DaltaNix.Helpers.Utils.TrimValue(np);
                                        shape.ObjectPose.Center = np;
                                        UpdateJobStore(key);
                                        mainForm.dataWindow.RefreshPropertyGrid();
                                        mouseSelectedEntity = null;
                                    }
                                }
                            }
                            else
                            {
                                UpdateJobStore(key);
                            }
                        }
                    }
                    SelectedEntity = null;
                }
                // Both drag origins go back to Origin on every release that reaches this point, so
                // the next drag starts fresh.
                moveFrom = Point3D.Origin;
                moveFromOriginal = Point3D.Origin;
            }
            catch (Exception ex)
            {
                LogEvent("viewportLayout_MouseUp - " + ex.Message, EventsMsgType.Error);
            }
        }
        /// <summary>
        /// In park-at mode a left-button drag goes to ParkAtOnMouseEvent unless a scan camera view
        /// is in progress. Otherwise, only a left-button drag in pick mode that began on an entity
        /// does anything: it moves a trajectory point, or moves or resizes an unlocked weld.
        /// </summary>
        private void viewportLayout_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (mainForm.bParkAt && !Globals.ScanCameraViewInProgress && e.Button == MouseButtons.Left)
                {
                    ParkAtOnMouseEvent(e);
                    return;
                }

                if (viewportLayout.ActionMode != actionType.SelectVisibleByPick)
                    return;

                if (entityIndex != -1 && e.Button == MouseButtons.Left)
                {
                    try
                    {
                        viewportLayout.ScreenToPlane(e.Location, viewportLayout.ScanningPlane, out Point3D newMoveTo);
                        if (newMoveTo == null || moveFrom == null)
                            return;

                        // Ctrl keeps X fixed so the drag follows Y only, and Shift keeps Y fixed.
                        // Because the test checks for an exact match, Ctrl+Shift together applies
                        // neither constraint.
                        if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                        {
                            newMoveTo.X = moveFrom.X;
                        }
                        else if (System.Windows.Forms.Control.ModifierKeys == Keys.Shift)
                        {
                            newMoveTo.Y = moveFrom.Y;
                        }

                        // CurrentDelta is the step since the previous move event, because moveFrom
                        // is advanced at the end of each event.
                        Vector3D CurrentDelta = Vector3D.Subtract(newMoveTo, moveFrom);

                        if (mouseSelectedEntity == null || mouseSelectedEntity.EntityData == null)
                            return;

                        bool isWeld = mouseSelectedEntity.EntityData is WeldShapesBase;
                        bool isTrajectoryPoint = (mouseSelectedEntity is SimulatedTrajectoryPoint);
                        if (!isWeld && !isTrajectoryPoint)
                            return;

                        if (isTrajectoryPoint)
                        {
                            // Trajectory points are moved as a selection through Srtm; the weld
                            // Locked flag plays no part for them.
                            Srtm.TranslateSelected(CurrentDelta);
                        }
                        else if (!((WeldShapesBase)mouseSelectedEntity.EntityData).Locked)
                        {
                            // The scale factor is the XY distance from the shape center (object
                            // center plus global center) to the new mouse point, divided by the
                            // distance to the previous point. With the center at (0,0), a previous
                            // point at (10,0) and a new point at (12,0), the factor is 12/10 =
                            // 1.2; Z is ignored.
                            if (mainForm.ResizingShape)
                            {
                                var weld = ((WeldShapesBase)mouseSelectedEntity.EntityData);
                                var center = weld.ObjectPose.Center + weld.GlobalPose.Center;
                                var currentDelta = Vector3D.Subtract(center, moveFrom);
                                var newDelta = Vector3D.Subtract(center, newMoveTo);
                                weld.Resize((float)(Math.Sqrt(newDelta.Y * newDelta.Y + newDelta.X * newDelta.X) / Math.Sqrt(currentDelta.Y * currentDelta.Y + currentDelta.X * currentDelta.X)));
                                UpdateBlockReference(weld.Id, weld, mouseSelectedEntity, true, false, false);
                            }
                            else
                            {
                                mouseSelectedEntity.Translate(CurrentDelta);
                            }
                            viewportLayout.RefreshScene();
                        }

                        // moveFrom advances even when the weld is locked, so the next delta is
                        // measured from the current cursor position.
                        moveFrom = newMoveTo;
                    }
                    catch (Exception ex)
                    {
                        LogEvent("Mouse Move - " + ex.Message, EventsMsgType.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                LogEvent("viewportLayout_MouseMove - " + ex.Message, EventsMsgType.Error);
            }
        }

        /// <summary>
        /// Rebuilds each shape's block reference from its pose and saves it to the job store. The
        /// job is marked dirty only when the list is not empty, but the scene is refreshed in every
        /// case.
        /// </summary>
        internal void ApplyOffsetWeldShapes(List<WeldShapesBase> shapesToOffset)
        {
            foreach (var weldShape in shapesToOffset)
            {
                weldShape.UpdateBlockReferenceByPose();
                UpdateJobStore(weldShape.Id);
            }
            if (shapesToOffset.Count != 0)
                JobIsDirty = true;
            viewportLayout.RefreshScene();
        }

        /// <summary>
        /// Does nothing during a partial camera scan or while a location selection is in progress.
        /// With an entity, it finds its weld id, expands the tree path and, for weld nodes, fills
        /// the data window, selects the node and stores SelectedEntity, which MouseUp later uses.
        /// With no entity outside SelectByPick mode, it clears the data window, moves the tree
        /// selection to the parent and unselects all entities.
        /// </summary>
        private void viewportLayout_ElementSelected(object sender, EventArgs e)
        {
            if (CameraScanViewPartial)
                return;

            if (bLocationSelectionInProgress)
                return;

            ElementSelectedEventArgs tmpEntity = e as ElementSelectedEventArgs;
            if (tmpEntity != null)
            {
                // it's possible this is a trajectory block and passed this far
                // so return if it is
                if (tmpEntity.Entity is SimulatedTrajectoryPoint)
                    return;

                String id = m_weldObjects.FirstOrDefault(x => x.Value == tmpEntity.Entity).Key;
                System.Diagnostics.Trace.WriteLine("ElementSelected: " + id);
                if (id == null)
                {
                    // No associated id means entity is not in file (for example: calibration pictures have no weld id)
                    LogEvent(Properties.Resources.ElementWithNullWeldID, EventsMsgType.Error);
                    return;
                }
                TreeNode node = H.HelperMethods.GetNodeById(Guid.Parse(id), this.JobTreeView.Nodes);

                if (node != null)
                {
                    H.HelperMethods.ExpandPath(node);
                    if ((NodeType)node.Tag == NodeType.WeldNode)
                    {
                        GetEntityFromTreeNode(node.Name, "");

                        this.mainForm.dataWindow.SetData(new List<TreeNode> { node });
                        this.JobTreeView.SelectedNode = node;

                        SelectedEntity = m_weldObjects[id];
                    }
                }

            }
            else
            {
                if (viewportLayout.ActionMode != actionType.SelectByPick)
                {
                    this.mainForm.dataWindow.SetData();
                    if (JobTreeView.SelectedNode.Parent != null)
                    {
                        this.JobTreeView.SelectedNode = JobTreeView.SelectedNode.Parent;
                    }
                    this.UnSelectAllEntities();
                }
            }
        }
        #endregion
        /// <summary>
        /// A name is valid only when no node in the tree already uses it.
        /// </summary>
        private bool CheckNextNodeNameValid(string nodeName)
        {
            return !JobTreeView.NodeNames.Contains(nodeName);
        }



        /// <summary>
        /// Adds an undo step, picks a free name, stores the serialized entity as a new weld in the
        /// group and, on success, adds a weld node under the group. It can also expand the selected
        /// node and add the entity to the viewport. On failure it removes the entity from the
        /// viewport, shows an error and returns an empty name with a null node.
        /// </summary>
        private string AddElement(string weldFigureTag, Entity entity, WeldingData weldingData, TreeNode groupNode, out TreeNode newNode, bool bAddEntity = true, string nodeText = "", bool expandNode = true)
        {
            AddUndoAction();
            bool bInsertStatus = false;

            // The default name is the tag plus the group's weld count plus one, increased until it
            // is unused anywhere in the tree. For example, tag "Line" with 3 welds tries "Line4",
            // then "Line5" if "Line4" exists.
            int weldCount = jobStore.GetWeldFigureCount(Guid.Parse(groupNode.Name), weldFigureTag);

            while (true)
            {
                if (CheckNextNodeNameValid(string.Format(weldFigureTag + "{0}", weldCount + 1)))
                    break;
                else
                    weldCount++;
            }

            string newNodeName = string.Format(weldFigureTag + "{0}", weldCount + 1);
            // A given nodeText is checked only within the group. If "Seam" is taken, the name
            // becomes "Seam(1)", then "Seam(2)" and so on.
            if (!string.IsNullOrEmpty(nodeText))
            {
                newNodeName = nodeText;
                var suffix = 1;
                while (jobStore.IsWeldIdPresentInGroup(Guid.Parse(groupNode.Name), newNodeName))
                {
                    newNodeName = nodeText + "(" + suffix.ToString() + ")";
                    suffix++;
                } 
            }
            weldingData.WeldName = newNodeName;
            // bInsertStatus is set by the job store and decides between the success and failure
            // branches below.
            var newWeldId = jobStore.AddNewWeld(newNodeName, Guid.Parse(groupNode.Name), weldFigureTag, HelperMethods.ObjectToByteArray(entity, true), ref bInsertStatus);

            if (bInsertStatus)
            {
                ((WeldShapesBase)(entity.EntityData)).Id = newWeldId.ToString();
                TreeNode childNode = new TreeNode();
                childNode.Text = newNodeName;
                childNode.Name = newWeldId.ToString();
                childNode.Tag = NodeType.WeldNode;
                SelectImageIndex(childNode);
                groupNode.Nodes.Add(childNode);

                if (expandNode == true)
                {
                    // The node expanded here is the tree's currently selected node, not
                    // necessarily groupNode.
                    this.JobTreeView.SelectedNode.Expand();
                }

                if (bAddEntity == true)
                {
                    AddEntity(newWeldId.ToString(), entity);
                }
                newNode = childNode;
                return newNodeName;
            }
            else
            {
                if (viewportLayout.Entities.Contains(entity))
                    viewportLayout.Entities.Remove(entity);

                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Properties.Resources.ErrorCreatingNewWeld);

                newNode = null;
                return String.Empty;
            }
        }

        /// <summary>
        /// Registers the entity under its weld id and adds it to the viewport with its own color. A
        /// duplicate id makes Dictionary.Add throw before the entity reaches the viewport. Passing
        /// false for bSetDirty adds the entity without marking the job changed.
        /// </summary>
        public void AddEntity(string id, Entity entity, bool bSetDirty = true)
        {
            if (bSetDirty)
                JobIsDirty = true;
            m_weldObjects.Add(id, entity);
            entity.Color = this.entityColor;
            entity.ColorMethod = colorMethodType.byEntity;
            viewportLayout.Entities.Add(entity);

            viewportLayout.Invalidate();
        }
    }
}
