/*
 * Links the job tree view, the job store and the viewport entities for the trajectory and fill
 * features of the job window. Weld shapes are looked up by group and name, turned into fill data
 * for barcode shapes, and recoloured or measured on demand. Selection of simulated trajectory
 * points is kept in step between the viewport and Srtm, and job groups can be reordered to match
 * the order of the simulated trajectory. When the trajectory changes, it is saved to jobStore and
 * redrawn for the current JobType. The on-the-fly trigger delay is kept as a locked delay action
 * node in the first processing group, and flags mute Srtm events while that node is removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Devices.Robot.SimulatedTrajectory.UI;
using ScanPackHelper;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using DaltaNix.Welding.Actions;
using Point = ScanPackHelper.Point_3D;
using EventsMsgType = ThreeDScanning.EventsMsgType;
using DigitalRune.Windows.Docking;

namespace DaltaNix
{
    /// <summary>
    /// The job window holds the specifics of the job,
    /// which include the welds used and the settings available.
    /// </summary>
    public partial class JobWindow : DockableForm, IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.ILocationSelectionHost
    {
        #region Methods

        /// <summary>
        /// Call to get the shape based on the name and weld.
        /// </summary>
        /// <param name="groupData"></param>
        /// <param name="shapeName"></param>
        /// <returns></returns>
        public WeldShapesBase GetShapeByName(GroupData groupData, string shapeName)
        {
            // The group id is parsed from groupData.Id, so it must be a GUID string. Each weld id
            // is resolved to its entity through the tree, and only entities whose data is a
            // WeldShapesBase are compared.
            List<Guid> weldIds = jobStore.GetWeldIds(Guid.Parse(groupData.Id));
            for (int i = 0; i < weldIds.Count; i++)
            {
                Guid id = weldIds.ElementAt(i);
                Entity entity = GetEntityFromTreeNode(id.ToString(), "");
                if (entity.EntityData is WeldShapesBase)
                {

                    WeldShapesBase weldShape = (WeldShapesBase)entity.EntityData;
                    // The name comes from jobStore by the shape's own Id, not from the tree node
                    // text. Both sides are lowercased, so a search for "Line1" also matches a
                    // stored "line1". The first match in the group's weld order wins.
                    if (jobStore.GetWeldNameById(Guid.Parse(weldShape.Id)).ToLower() == shapeName.ToLower())
                    {
                        return weldShape;
                    }
                }
            }
            // Null means no weld shape in the group has that name, and
            // UpdateLoadRegisterFromLDDForMeasureShape checks for it.
            return null;
        }

        /// <summary>
        /// Call to add group entities
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public List<FillData> GetGroupsEntities(string groupName)
        {
            // Builds one FillData per weld shape in the named group, in jobStore's weld order.
            // Entities that are not weld shapes add nothing, so an empty group gives an empty
            // list.
            List<FillData> fillData = new List<FillData>();
            Guid groupId = jobStore.GetGroupId(groupName);
            jobStore.GetWeldIds(groupId).ForEach(wid =>
            {
                Entity entity = GetEntityFromTreeNode(wid.ToString(), "");
                if (entity.EntityData is WeldShapesBase)
                {
                    WeldShapesBase weldShape = (WeldShapesBase)entity.EntityData;
                    FillData fd = new FillData();
                    fd.WeldingData = weldShape.WeldingData;
                    // A fresh segment list is assigned before filling, so this call's segments are
                    // not appended to any list held there before.
                    fd.WeldingData.WeldingLineSegments = new List<LineSegment>();
                    if (weldShape is PointShape)
                    {
                        // The mode is picked from JobOperation. Any value other than the three
                        // cases leaves fd.OperatingMode at its default.
                        switch (JobOperation)
                        {
                            case OperationType.Welding:
                                fd.OperatingMode = OperatingMode.Points;
                                break;
                            case OperationType.Cleaning:
                                fd.OperatingMode = OperatingMode.PointsClean;
                                break;
                            case OperationType.Marking:
                                fd.OperatingMode = OperatingMode.PointsMark;
                                break;
                        }
                        // Each point becomes a zero-length segment whose start and end are the
                        // same, with coordinates narrowed to float; a point at (1.5, 2, 0) gives
                        // the segment (1.5, 2, 0) to (1.5, 2, 0).
                        weldShape.Points.ForEach(p => fd.WeldingData.WeldingLineSegments.Add(
                            new LineSegment(new Point((float)p.X, (float)p.Y, (float)p.Z), new Point((float)p.X, (float)p.Y, (float)p.Z))));
                    }
                    else
                    {
                        switch (JobOperation)
                        {
                            case OperationType.Welding:
                                fd.OperatingMode = OperatingMode.Vectors;
                                break;
                            case OperationType.Cleaning:
                                fd.OperatingMode = OperatingMode.VectorsClean;
                                break;
                            case OperationType.Marking:
                                fd.OperatingMode = OperatingMode.VectorsMark;
                                break;
                        }
                        // Non-point shapes get their segments from ToLineSegments against the
                        // current viewportLayout.
                        fd.WeldingData.WeldingLineSegments.AddRange(weldShape.ToLineSegments(viewportLayout));
                    }
                    fillData.Add(fd);
                }
            });
            return fillData;
        }

        /// <summary>
        /// Call to select the job node.
        /// </summary>
        public void SelectJobNode()
        {
            // Expects the tree to have at least one root node.
            JobTreeView.SelectedNode = JobTreeView.Nodes[0];
        }

        public void UpdateLoadRegisterFromLDDForMeasureShape(LoadRegisterFromLDD lrfl)
        {
            // The group is found from the currently selected node's tag, and the measure shape is
            // then looked up by name inside that group.
            NodeType tagType = (NodeType)JobTreeView.SelectedNode.Tag;
            TreeNode m_groupNode = GetGroupNodeToAddObjectTo(tagType);
            GroupData m_groupData = GetGroupData(m_groupNode.Name, false);
            WeldShapesBase weldShape = GetShapeByName(m_groupData, lrfl.MeasureShape);
            // Only a LineShape supplies a length and an angle, the angle being the Z rotation of
            // its pose. A missing shape or a shape of another kind logs an error and leaves lrfl
            // unchanged.
            if (weldShape != null && weldShape is LineShape)
            {
                LineShape line = weldShape as LineShape;
                lrfl.Length = line.Length;
                lrfl.Angle = weldShape.ObjectPose.Rotation.Z;
            }
            else
            {
                LogEvent(Resources.MeasureShapeIsMissing, EventsMsgType.Error);
            }
        }

        public void UpdateBarcodeForFillGroup(BarcodeShape barcode)
        {
            barcode.FillData = new List<FillData>();
            // The fill data comes from the weld shapes of the group named by barcode.FillGroup.
            barcode.FillData = GetGroupsEntities(barcode.FillGroup);
        }
        /// <summary>
        /// Call to update the barcode for the fill group.
        /// </summary>
        /// <param name="barCodeshapes"></param>
        public void UpdateAllBarcodesForFillGroup(List<BarcodeShape> barCodeshapes)
        {
            // For each barcode the fill data is rebuilt first, then its block reference is
            // regenerated from that new data.
            barCodeshapes.ForEach(barcode =>
            {
                UpdateBarcodeForFillGroup(barcode);
                UpdateBlockReference(barcode);
            });
        }

        /// <summary>
        /// Call to update barcode for weld groups.
        /// </summary>
        public void UpdateAllBarcodesForFillGroup()
        {
            UndoQueuActive = false;
            // Unlike the list overload, this scans every object in WeldObjects and skips barcodes
            // with no FillGroup. The undo queue is off during the scan and turned back on
            // afterwards.
            for (int i = 0; i < WeldObjects.Values.Count; i++)
            {
                if (WeldObjects.ElementAt(i).Value.EntityData is BarcodeShape)
                {
                    var barcode = WeldObjects.ElementAt(i).Value.EntityData as BarcodeShape;
                    if (!string.IsNullOrEmpty(barcode.FillGroup))
                    {
                        UpdateBarcodeForFillGroup(barcode);
                        UpdateBlockReference(barcode);
                    }
                }
            }
            UndoQueuActive = true;
        }

        /// <summary>
        /// Call to show first and last vectors for each of the job entities.
        /// </summary>
        /// <param name="bShow"></param>
        public void ShowFirstAndLastVector(bool bShow)
        {
            // Walks three tree levels and recolours the entity of every third-level node whose
            // data is a weld shape. STL and STEP shapes are left alone.
            foreach (var groupNode in JobTreeView.Nodes)
            {
                foreach (var weldNode in ((TreeNode)groupNode).Nodes)
                {
                    foreach (TreeNode node in ((TreeNode)weldNode).Nodes)
                    {
                        Entity entity = GetEntityFromTreeNode(node.Name, "");
                        if ((entity.EntityData is WeldShapesBase) && !(entity.EntityData is STLShape ||
                            entity.EntityData is STEPShape))
                        {
                            WeldShapesBase weldShape = (WeldShapesBase)entity.EntityData;
                            if (bShow)
                            {
                                // When shown, the first entity is green and the last is red. When
                                // hidden, both go back to entityColor.
                                weldShape.UpdateFirstAndLastEntityColor(viewportLayout, Color.Green, Color.Red);
                            }
                            else
                            {
                                weldShape.UpdateFirstAndLastEntityColor(viewportLayout, entityColor, entityColor);
                            }
                        }
                    }
                }
            }
        }

        private void UpdateBeamTrackerWindow(WeldShapesBase shape)
        {
            OperatingMode operatingMode = OperatingMode.Unknown;
            // The shape's segments are cached in selectedShapeLineSegments, and the timeline is
            // only rebuilt when the shape has a positive weld length.
            this.selectedShapeLineSegments = GetWeldLineSegments(Guid.Parse(shape.Id), out operatingMode);
            if (shape.WeldLength > 0)
            {
                ShowBeamTrackerPanel(true);
                timeLineStripBeamTracker.ClearTimeLine();
                timeLineStripBeamTracker.BackColor = Color.Bisque;
                timeLineStripBeamTracker.Label = tvJob.SelectedNode.Text;
                timeLineStripBeamTracker.MaximumValue = shape.WeldLength;
                timeLineStripBeamTracker.ShapeStartTime = shape.ScanPackStartTime;
                timeLineStripBeamTracker.ShapeEndTime = shape.ScanPackEndTime;
                // Each segment becomes a timeline object spanning its cumulative distance along
                // the weld, labelled with its start. Segments of lengths 2 and 3 give objects 0 to
                // 2 labelled "0" and 2 to 5 labelled "2".
                float cuml = 0.0f;
                foreach (var item in selectedShapeLineSegments)
                {
                    timeLineStripBeamTracker.AddActionObject(String.Empty, cuml.ToString(), cuml, cuml + item.Length);
                    cuml = cuml + item.Length;
                }
                timeLineStripBeamTracker.Refresh();
            }
        }

        /// <summary>
        /// Call to get the selected weld length.
        /// </summary>
        public void GetSelectedWeldLength()
        {
            // Works only on a selected weld node whose shape is not an ActionControl.
            if ((NodeType)JobTreeView.SelectedNode.Tag != NodeType.WeldNode) return;
            WeldShapesBase weldShape = (WeldShapesBase)GetEntityFromTreeNode(JobTreeView.SelectedNode.Name, "").EntityData;
            if (weldShape is ActionControl) return;
            // Need to update the weld length if viewportlayout for shapes is different when we update the unit from preferences
            weldShape.ToLineSegments(viewportLayout);
            // Shows the length followed by JobUnit, for example "12.5" and the unit text.
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, $"{weldShape.WeldLength} {JobUnit}");
        }

        /// <summary>
        /// Each anchor's Key indexes simulateRobotTrajectory, and its Value becomes the new point's
        /// GUID. The result has one point per anchor, in anchor order, and no anchors gives an
        /// empty list. A Key outside the trajectory's range throws.
        /// </summary>
        public List<SimulatedTrajectoryPoint> UpdateSimulatedRobotTrajectory(List<RobotTrajectoryEntry> simulateRobotTrajectory, List<KeyValuePair<int, Guid>> anchorPoints)
        {
            List<SimulatedTrajectoryPoint> SimulatedTrajectory = new List<SimulatedTrajectoryPoint>();
            if (anchorPoints.Count > 0)
            {
                for (int i = 0; i < anchorPoints.Count; ++i)
                {
                    SimulatedTrajectory.Add(CreateSimulatedTrajectoryPoint(simulateRobotTrajectory[anchorPoints[i].Key], anchorPoints[i].Value));
                }
            }
            return SimulatedTrajectory;
        }

        public void SetSelectedSimulatedTrajectoryEntries(List<Guid> selectedEntries)
        {
            // Only points whose selected state differs from the wanted state are changed. The
            // scene is redrawn only when at least one changed.
            bool changed = false;

            foreach (var item in viewportLayout.Entities)
            {
                if (item != null && item is SimulatedTrajectoryPoint)
                {
                    var targetGuid = ((SimulatedTrajectoryPoint)item).GUID;

                    // A point is wanted as selected when its GUID is in selectedEntries. Contains
                    // is a linear search, so the cost grows with both list sizes.
                    if (selectedEntries.Contains(targetGuid) && !item.Selected)
                    {
                        SetPointSelected(item, true);
                        changed = true;
                    }
                    else if (!selectedEntries.Contains(targetGuid) && item.Selected)
                    {
                        SetPointSelected(item, false);
                        changed = true;
                    }
                }
            }

            if (changed)
            {
                viewportLayout.RefreshScene();
            }
        }

        /// <summary>
        /// Deselects every simulated trajectory point, each through SetPointSelected so Srtm is
        /// told too. refreshScene lets a caller defer the redraw.
        /// </summary>
        public void DeselectAllSimulatedTrajectoryPoints(bool refreshScene)
        {
            for (int i = 0; i < viewportLayout.Entities.Count; i++)
            {
                if (viewportLayout.Entities[i] is SimulatedTrajectoryPoint)
                {
                    SetPointSelected(viewportLayout.Entities[i], false);
                }
            }

            if (refreshScene)
            {
                viewportLayout.RefreshScene();
            }
        }

        /// <summary>
        /// Selects the simulated trajectory points in entities and deselects every other point in
        /// the viewport, then redraws once. Other entity kinds in the list are ignored.
        /// </summary>
        private void SetPointSelected(List<Entity> entities)
        {
            List<Guid> selectedEntities = new List<Guid>();

            foreach (var item in entities)
            {
                if (item != null && item is SimulatedTrajectoryPoint)
                {
                    Guid itemLink = ((SimulatedTrajectoryPoint)item).GUID;
                    selectedEntities.Add(itemLink);

                    SetPointSelected(itemLink, true);
                }
            }

            List<SimulatedTrajectoryPoint> unselectedEntities = viewportLayout.Entities.OfType<SimulatedTrajectoryPoint>().ToList();
            for (int i = 0; i < unselectedEntities.Count; i++)
            {
                Guid targetGuid = unselectedEntities[i].GUID;

                if (!selectedEntities.Contains(targetGuid))
                {
                    SetPointSelected(targetGuid, false);
                }
            }

            viewportLayout.RefreshScene();
        }

        /// <summary>
        /// Entities that are not simulated trajectory points are ignored.
        /// </summary>
        private void SetPointSelected(Entity entity, bool selected)
        {
            if (entity is SimulatedTrajectoryPoint)
            {
                var gui = ((SimulatedTrajectoryPoint)entity).GUID;
                SetPointSelected(gui, selected);
            }
        }

        private void SetPointSelected(Guid targetGuid, bool selected)
        {
            // Relies on the GUID belonging to a simulated trajectory point currently in
            // viewportLayout.Entities.
            int i = GetEntityIndexFromGuid(targetGuid);
            viewportLayout.Entities[i].Selected = selected;

            // Srtm is passed THIS_TYPE, the same type that Srtm_SelectionChanged compares the
            // sender against.
            Srtm.SetSRTESelectedState(targetGuid, selected, THIS_TYPE);
        }

        /// <summary>
        /// Linear search that returns the index of the first simulated trajectory point with this
        /// GUID, or -1 when none has it.
        /// </summary>
        private int GetEntityIndexFromGuid(Guid targetGuid)
        {
            for (int i = 0; i < viewportLayout.Entities.Count; i++)
            {
                if (viewportLayout.Entities[i] is SimulatedTrajectoryPoint)
                {
                    Guid guid = ((SimulatedTrajectoryPoint)viewportLayout.Entities[i]).GUID;
                    if (targetGuid.Equals(guid))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        internal void MatchGroupOrderToSimulatedTrajectoryOrder()
        {
            // Takes one group GUID per trajectory entry, in trajectory order.
            List<Guid> orderOfGroups = Srtm.SimulatedRobotTrajectory.Trajectory.Select(p => p.GroupGuid).ToList();

            // When the entry count differs from the group count, the job order is left unchanged
            // instead of raising the ArgumentException that ReArrangeGroupsToMatchList would
            // throw.
            if (orderOfGroups.Count != GetGroupGuids().Count)
            {
                return;
            }

            ReArrangeGroupsToMatchList(orderOfGroups);
        }

        private void ReArrangeGroupsToMatchList(List<Guid> targetGroupOrder)
        {
            // Both lists must have the same length and the same set of GUIDs, or an
            // ArgumentException is thrown before anything moves.
            List<Guid> groupGuids = GetGroupGuids();

            if (targetGroupOrder.Count != groupGuids.Count)
            {
                throw new ArgumentException("number of guids to match does not equal the number of groups.");
            }

            if (!HelperMethods.SameContent(targetGroupOrder, groupGuids))
            {
                throw new ArgumentException("targetGroupOrder has a different set of Guids than that of the job's groups.");
            }

            // Each pass finds the first index where the current order differs and takes the group
            // currently sitting there. It then moves that group down one slot at a time by
            // adjacent swaps, until it reaches the index the target list gives it. Passes repeat
            // until nothing differs.
            while (true)
            {
                int missmatchindex;
                // NO_GROUP_GUID marks that no mismatch was found, which ends the outer loop.
                Guid targetGuid = SimulatedRobotTrajectoryEntry.NO_GROUP_GUID;
                for (missmatchindex = 0; missmatchindex < targetGroupOrder.Count; ++missmatchindex)
                {
                    if (targetGroupOrder[missmatchindex] != groupGuids[missmatchindex])
                    {
                        targetGuid = groupGuids[missmatchindex];
                        break;
                    }
                }

                if (targetGuid != SimulatedRobotTrajectoryEntry.NO_GROUP_GUID)
                {
                    while (true)
                    {
                        // Trace for current A,B,C and target B,C,A: the mismatch is at 0 with
                        // group A. Swapping 0 and 1 gives B,A,C; target[1] is C, so the move goes
                        // on. Swapping 1 and 2 gives B,C,A; target[2] is A, so it stops. The next
                        // pass finds no mismatch.
                        this.ReArrangeGroups(groupGuids, missmatchindex, missmatchindex + 1);
                        if (targetGuid == targetGroupOrder[missmatchindex + 1])
                        {
                            break;
                        }
                        missmatchindex += 1;
                    }
                }
                else
                {
                    break;
                }
            }
        }

        private void ReArrangeGroups(List<Guid> guidList, int sourceIndex, int destIndex)
        {
            // The move is applied to the store and the tree first. The local list is then swapped
            // so it mirrors the new order for the next comparison.
            ReArrangeGroups(new KeyValuePair<int, Guid>(sourceIndex, guidList[sourceIndex]), new KeyValuePair<int, Guid>(destIndex, guidList[destIndex]));
            guidList.Swap(sourceIndex, destIndex); // this is the change the caller wants.
        }

        /// <summary>
        /// Call to rearrange the groups.
        /// </summary>
        /// <param name="sourceIndex"></param>
        /// <param name="destIndex"></param>
        private void ReArrangeGroups(KeyValuePair<int, Guid> sourceIndex, KeyValuePair<int, Guid> destIndex)
        {
            // The same index with the same GUID is a no-op. An index or a GUID matching without
            // the other throws ArgumentException, because both halves describe one group.
            if (sourceIndex.Key == destIndex.Key && sourceIndex.Value == destIndex.Value)
            {
                return;
            }
            else if (sourceIndex.Key == destIndex.Key && sourceIndex.Value != destIndex.Value)
            {
                throw new ArgumentException("tree indicies match but group guids do not match for ReArrangeGroup");
            }
            else if (sourceIndex.Key != destIndex.Key && sourceIndex.Value == destIndex.Value)
            {
                throw new ArgumentException("group guids match but tree indicies do not match for ReArrangeGroup");
            }

            // The store moves the source group below the target group, and the tree nodes under
            // the root are then moved to match.
            jobStore.InsertGroupBelow(sourceGroupId: sourceIndex.Value, targetGroupId: destIndex.Value);

            ReArrangeGroupTreeNodes(sourceIndex.Key, destIndex.Key);
        }

        private void ReArrangeGroupTreeNodes(int sourceIndex, int destIndex)
        {
            // Removal at the source index comes before insertion at the destination. For adjacent
            // indices 0 and 1 on A,B,C, removing A gives B,C and inserting at 1 gives B,A,C, a
            // swap.
            TreeNode newTreeNode = JobTreeView.Nodes[0].Nodes[sourceIndex];
            JobTreeView.Nodes[0].Nodes.RemoveAt(sourceIndex);
            JobTreeView.Nodes[0].Nodes.Insert(destIndex, newTreeNode);
        }

        private SimulatedTrajectoryPoint CreateSimulatedTrajectoryPoint(RobotTrajectoryEntry rte, Guid guid)
        {
            return new SimulatedTrajectoryPoint(rte, guid);
        }

        public void ShowSimulatedTrajectoryDataGrid()
        {
            // Only one grid exists at a time. While it is open, another call does nothing.
            if (this.simulatedTrajectoryDataGrid == null)
            {
                this.simulatedTrajectoryDataGrid = new SimulatedTrajectoryDataGrid(Srtm, JobName);
                this.simulatedTrajectoryDataGrid.StartPosition = FormStartPosition.CenterParent;
                this.simulatedTrajectoryDataGrid.FormClosed += this.SimulatedTrajectoryDataGrid_FormClosed;
                this.simulatedTrajectoryDataGrid.Show(this.mainForm); // parent is mainForm so that DockForm tabs will be accessible.
            }
        }

        private void SimulatedTrajectoryDataGrid_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooks the handler and clears the field, so the next
            // ShowSimulatedTrajectoryDataGrid call builds a new grid.
            simulatedTrajectoryDataGrid.FormClosed -= this.SimulatedTrajectoryDataGrid_FormClosed;
            simulatedTrajectoryDataGrid = null;
        }

        public void UpdateWeldShapes(List<WeldShapesBase> objects, bool bUpdateBlockReference = true)
        {
            // Every shape is validated and its block reference updated with the undo queue off.
            // Barcodes are refreshed afterwards, since their fill data is built from weld shapes.
            // One undo action is recorded for the whole batch.
            UndoQueuActive = false;
            objects.ToList().ForEach(o =>
            {
                mainForm.ValidateWeldingData(o);
                var guid = Guid.Parse(o.Id);
                WeldShapesBase weldShape = o;
                Entity entity = GetEntityFromTreeNode(o.Id, "");
                UpdateBlockReference(o.Id, weldShape, entity, bUpdateBlockReference, true, true);
            });
            UpdateAllBarcodesForFillGroup();
            UndoQueuActive = true;
            AddUndoAction();
        }

        public void UpdateWeldShape(WeldShapesBase shape, bool bUpdateBlockReference = true)
        {
            // The undo, block reference and barcode steps go through mainForm.SelectedJob, while
            // the entity is looked up in this window. Validation runs only when
            // bUpdateBlockReference is false.
            mainForm.SelectedJob.UndoQueuActive = false;
            if (!bUpdateBlockReference)
            {
                mainForm.ValidateWeldingData(shape);
            }
            var guid = Guid.Parse(shape.Id);
            WeldShapesBase weldShape = shape;
            Entity entity = GetEntityFromTreeNode(shape.Id, "");
            mainForm.SelectedJob.UpdateBlockReference(shape.Id, weldShape, entity, bUpdateBlockReference, true, true);
            mainForm.SelectedJob.UpdateAllBarcodesForFillGroup();
            mainForm.SelectedJob.UndoQueuActive = true;
            mainForm.SelectedJob.AddUndoAction();
        }
        private void Srtm_TrajectoryUpdated(object sender, EventArgs e)
        {
            // Skipped while the flag is set, which DisplayTrajectoryBasedOnJobType does around the
            // delay action removal.
            if (ignoreSrtmTrajectoryUpdates.FlagSet)
            {
                return;
            }
            TrajectoryUpdated();
            // The simulated trajectory is serialized to a byte array and stored in jobStore before
            // the display is rebuilt.
            this.jobStore.SetRobotSimulatedTrajectory(HelperMethods.ObjectToByteArray(this.Srtm.SimulatedRobotTrajectory.Trajectory, false));
            DisplayTrajectoryBasedOnJobType();
        }
        private void DisplayTrajectoryBasedOnJobType()
        {
            // Does nothing until a job is loaded.
            if (!JobLoaded())
            {
                return;
            }

            int if_tut, if_sc;
            // SetFlag returns a value that ClearFlag takes back. The finally block clears both
            // flags even if the removal throws, so Srtm events raised during the removal are
            // ignored by both handlers.
            if_tut = ignoreSrtmTrajectoryUpdates.SetFlag();
            if_sc = ignoreSrtmSelectionChanges.SetFlag();
            try
            {

                this.UndoQueuActive = false;
                // The delay action is removed for every job type, and nothing in this method adds
                // it back.
                RemoveOtfOffsetDelayAction();
            }
            finally
            {
                ignoreSrtmTrajectoryUpdates.ClearFlag(if_tut);
                ignoreSrtmSelectionChanges.ClearFlag(if_sc);
            }

            // Default clears trajectory points, hides the timeline, resets the scanning surface to
            // the identity transform and closes any open grid. PointAndShoot shows the simulated
            // trajectory. OnTheFly prefers the recorded trajectory, then the simulated one if it
            // has entries, and otherwise shows only the timeline panel. Other JobType values
            // change nothing here.
            switch (JobType)
            {
                case JobType.Default:
                    ClearRobotTrajectoryPointsInViewport();
                    ShowTimeLinePanel(false);
                    viewportLayout.TransformScanningSurface(KinematicsHelper.ConvertTransform(KinematicsHelper.IDENTITY_XFORM));
                    viewportLayout.RefreshScene();
                    if (this.simulatedTrajectoryDataGrid != null)
                    {
                        this.simulatedTrajectoryDataGrid.Close();
                    }
                    break;
                case JobType.PointAndShoot:
                    DisplaySimulatedTrajectory();
                    if (!ShowScannerGraphic)
                    {
                        ShowScannerGraphic = true;
                    }
                    break;
                case JobType.OnTheFly:
                    if (RecordedRobotTrajectoryExists())
                    {
                        DisplayRecordedTrajectory();
                    }
                    else if (Srtm.SimulatedRobotTrajectory.Count > 0)
                    {
                        DisplaySimulatedTrajectory();
                    }
                    else
                    {
                        ShowTimeLinePanel(true);
                    }

                    if (!ShowScannerGraphic)
                    {
                        ShowScannerGraphic = true;
                    }
                    break;
            }

            // update operatorinputdialog box only if job window is available and there is a selectednode and that is of nodetype weld node 
            if (this.tvJob != null && this.tvJob.SelectedNode != null && this.tvJob.SelectedNode.Tag != null && (NodeType)this.tvJob.SelectedNode.Tag == NodeType.WeldNode)
            {
                this.mainForm.dataWindow.SetData(this);
            }

            // This runs again after the redraw; Srtm_TrajectoryUpdated has already run it once
            // before saving.
            TrajectoryUpdated();

            this.UndoQueuActive = true;
        }

        private void TrajectoryUpdated()
        {
            // Trajectory times are recomputed before mainForm checks for any trajectory and before
            // subscribers are notified.
            UpdateRobotTrajectoryTimes();
            mainForm.CheckForAnyTrajectory();
            OnTrajectoryUpdated();
        }

        private void OnTrajectoryUpdated()
        {
            // With no subscribers, the null-conditional call does nothing.
            trajectoryUpdatedEvent?.Invoke();
        }

        private void Srtm_SelectionChanged(object sender, Dictionary<int, Guid> e)
        {
            if (ignoreSrtmSelectionChanges.FlagSet)
            {
                return;
            }

            // The sender is cast to Type, so any other kind of sender throws InvalidCastException.
            Type srtmType = (Type)sender;

            if (srtmType.Equals(THIS_TYPE))
            {
                // Selected entities already handled by the caller.
                return;
            }
        }

        /// <summary>
        /// Apply trajectory offset.
        /// </summary>
        private void ApplyTrajectoryOffset()
        {
            // Without a recorded trajectory, the offset, the action node and the dirty flag are
            // all left as they are.
            if (!RecordedRobotTrajectoryExists())
            {
                return;
            }

            // The offset comes from OtfTriggerDelay, and the action node is then brought in line
            // with that value.
            recordedRobotTrajectory.ApplyTrajectoryOffset(OtfTriggerDelay);
            UpdateOtfTriggerActionControl();
            JobIsDirty = true;
        }

        private void UpdateOtfTriggerActionControl()
        {
            if (!RecordedRobotTrajectoryExists())
            {
                return;
            }

            // When the delay node is already the first child of the first processing group and
            // holds the current delay, nothing is removed or rebuilt.
            if (OtfTriggerDelayCorrectPositionInTree() && OtfTriggerDelayValueMatches())
            {
                return;
            }

            // Any existing delay node is removed. A new one is added only for a positive delay, so
            // a delay of zero leaves no node.
            RemoveOtfOffsetDelayAction();

            if (OtfTriggerDelay > 0f)
            {
                AddOtfOffsetDelayAction();
            }
        }

        private bool OtfTriggerDelayValueMatches()
        {
            TreeNode triggerDelayNode = GetTriggerDelayNode();
            // The node's entity data must be an ActionControl holding a DelayAction. Its Delay is
            // compared exactly with OtfTriggerDelay cast to float.
            ActionControl action = triggerDelayNode == null ? null : GetEntityFromTreeNode(triggerDelayNode.Name, "")?.EntityData as ActionControl;
            return action != null && action.Action is DelayAction && ((DelayAction)action.Action).Delay == (float)this.OtfTriggerDelay;
        }

        private bool OtfTriggerDelayCorrectPositionInTree()
        {
            TreeNode triggerDelayNode = GetTriggerDelayNode();
            if (triggerDelayNode == null)
            {
                return false;
            }

            // Expects a group with a processing object to exist. A group with no child nodes
            // counts as a wrong position.
            TreeNode firstProcessingGroupNode = GetFirstGroupWithProcessingObject();
            bool correctPosition = false;
            if (firstProcessingGroupNode.Nodes.Count == 0)
            {
                return correctPosition;
            }

            // True only when the delay node is that group's first child.
            correctPosition = triggerDelayNode.Equals(firstProcessingGroupNode.Nodes[0]);

            return correctPosition;
        }

        private TreeNode GetTriggerDelayNode()
        {
            string otfOffsetDelayActionName = GetOtfOffsetDelayActionName();

            // Searches the groups under the root and their direct children by node text, returning
            // the first match, or null when the tree is missing or empty.
            if (JobTreeView != null && JobTreeView.Nodes.Count > 0)
            {
                foreach (TreeNode groupNode in JobTreeView.Nodes[0].Nodes)
                {
                    foreach (TreeNode itemNode in groupNode.Nodes)
                    {
                        if (itemNode.Text.Equals(otfOffsetDelayActionName))
                        {
                            return itemNode;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Validate the delay.
        /// </summary>
        /// <param name="value">The amount of time to delay.</param>
        /// <returns></returns>
        internal bool ValidateOtfTriggerDelay(double value)
        {
            // Passes the check to the recorded trajectory, so one must exist.
            return recordedRobotTrajectory.ValidateOtfTriggerDelay(value);
        }
        /// <summary>
        /// Get the name of the OtfOffsetDelayAction.
        /// </summary>
        /// <returns></returns>
        private string GetOtfOffsetDelayActionName()
        {
            // The same formatted text is used as the node text when adding and as the search key
            // in GetTriggerDelayNode, so both stay in step.
            return String.Format(Resources.OtfTriggerDelayTreeObject, Resources.OtfTriggerDelay);
        }
        /// <summary>
        /// Add the OtfOffsetDelayAction.
        /// </summary>
        private void AddOtfOffsetDelayAction()
        {
            string otfOffsetDelayActionName = GetOtfOffsetDelayActionName();

            TreeNode firstProcessingGroupNode = GetFirstGroupWithProcessingObject();

            // The action is locked, of SpkDelay type, and carries the current OtfTriggerDelay. It
            // is given the group data of the first processing group.
            ActionControl action = new ActionControl();
            action.ActionType = WeldActionType.DelayAction;
            action.Action = (DelayAction)Factory.Construct<WeldActionType>(WeldActionType.DelayAction);
            ((DelayAction)action.Action).Delay = (float)this.OtfTriggerDelay;
            ((DelayAction)action.Action).DelayType = DelayAction.DelayTypeEnum.SpkDelay;

            action.Locked = true;
            this.SetGroupData(action, GetGroupData(firstProcessingGroupNode.Name, false));

            TreeNode treeNode = null;
            BlockReference blockReference = action.ToBlockReference(string.Empty, viewportLayout, this.entityColor, this.alignmentEntityColor);
            ((Entity)blockReference).EntityData = action;
            AddElement(action.Name, blockReference, action.WeldingData, firstProcessingGroupNode, out treeNode,
                       nodeText: otfOffsetDelayActionName);
            
            // The current selection is copied before the node is dragged within its group. It is
            // restored only if every saved node is still in the tree.
            List<TreeNode> lastSelectedNodes = new List<TreeNode>(this.JobTreeView.SelectedNodes); // store 
            // OtfTriggerDelayCorrectPositionInTree checks for this node as the first child of the
            // group after the move.
            DragDropNodes(treeNode, firstProcessingGroupNode, false, false);

            if (TreeNodesExistsInJobTreeView(lastSelectedNodes))
            {
                SetSelectedTreeNodes(lastSelectedNodes); // restore
            }

            firstProcessingGroupNode.Expand();

        }

        private void SetSelectedTreeNodes(List<TreeNode> selectedNodes)
        {
            if(selectedNodes == null)
            {
                return;
            }

            // The AfterSelect handler is called directly with the last node. That needs a
            // non-empty list, because Last() throws on an empty one.
            this.JobTreeView.SelectedNodes = selectedNodes;
            this.tvJob_AfterSelect(this.JobTreeView, new TreeViewEventArgs(selectedNodes.Last()));
        }

        #endregion Methods
    }
}
