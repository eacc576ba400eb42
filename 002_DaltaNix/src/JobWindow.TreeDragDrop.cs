/*
 * Implements the job window's entity operations and the job tree's drag-and-drop, keeping three
 * views of a job in step: the Eyeshot viewport entities, the `m_weldObjects` dictionary keyed by
 * weld GUID string, and the persisted `jobStore`. Entity edits (colour, move, scale, remove)
 * change the viewport entity, then serialize it back into `jobStore` and set `JobIsDirty`. A tree
 * drop runs `GetNodesForDragDrop`, then `ValidateDragDropObjects`, then `DragDropNodes`, which
 * moves each tree node, mirrors the move into `jobStore` and reassigns a weld's group when its
 * parent changes. Undo recording is switched off with `UndoQueuActive` during batch edits, and one
 * undo action is added at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using Point = System.Drawing.Point;
using devDept.Geometry;
using devDept.Eyeshot.Entities;
using ThreeDScanning;
using DaltaNix.Helpers;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        public void UpdateEntitiesColor(Color color)
        {
            // Turning the undo queue off makes the whole recolour one undo step, which is recorded
            // by the `AddUndoAction` call after the loop.
            UndoQueuActive = false;
            // The loop runs over a snapshot of the values, so updating block references cannot
            // disturb the dictionary while it is enumerated. Entries whose data is not a
            // `WeldShapesBase` are skipped.
            m_weldObjects.Values.ToList().ForEach(e =>
               {
                   if (e.EntityData is WeldShapesBase)
                   {
                       var entity = ((WeldShapesBase)e.EntityData);
                       entityColor = color;
                       e.Color = entityColor;
                       // The key is found by searching for the entry whose value is this entity,
                       // which is a linear scan for each entity.
                       var id = m_weldObjects.FirstOrDefault(x => x.Value == e).Key;
                       UpdateBlockReference(id, entity, e, true, true, true);
                   }
               });
         
            UndoQueuActive = true;
            JobIsDirty = true;
            AddUndoAction();
        }

        public void RemoveAllEntities()
        {
            ignoreDirtyFlagChange = true;
            // The undo action is recorded before any entity is removed.
            AddUndoAction();
            // The keys are copied to a list first because `RemoveEntity` deletes from
            // `m_weldObjects` while this loop runs.
            m_weldObjects.Keys.ToList().ForEach(e => RemoveEntity(e));
            ignoreDirtyFlagChange = false;
            JobIsDirty = true;
        }

        /// <summary>
        /// Returns the removed entity, or null when the id is not a key. Either way the job is
        /// marked dirty and the viewport is redrawn.
        /// </summary>
        public devDept.Eyeshot.Entities.Entity RemoveEntity(string id)
        {
            Entity entity = null;
            JobIsDirty = true;

            if (m_weldObjects.ContainsKey(id))
            {
                entity = GetEntityFromID(id);
                viewportLayout.Entities.Remove(entity);
                m_weldObjects.Remove(id);
            }

            viewportLayout.Invalidate();
            return entity;
        }

        /// <summary>
        /// The id must resolve through `GetEntityFromID`. An unknown id gives null, and setting
        /// `Selected` on it then throws.
        /// </summary>
        public void SelectEntity(string id, bool unselectAll = true)
        {
            if (unselectAll)
                UnSelectAllEntities();

            Entity entity = GetEntityFromID(id);
            entity.Selected = true;
            this.UnSelectPicture(entity);
            SelectedEntity = entity;
        }

        public void UnSelectAllEntities()
        {
            // Clears the selection on every viewport entity and on the simulated trajectory
            // points, so no selection is left over from either source.
            viewportLayout.Entities.ToList().ForEach(e => e.Selected = false);
            this.DeselectAllSimulatedTrajectoryPoints(true);
            this.DeselectAllSimulatedPoints();
            SelectedEntity = null;
        }

        public void MoveEntity(string id, Vector3D v, Vector3D rv)
        {
            // The centre is worked out before the translation and then moved with the shape, so
            // the rotations turn about the moved centre.
            Entity entity = GetEntityFromID(id);
            Point3D center = viewportLayout.CalcWeldCenter(entity);

            entity.Translate(v);
            center = center + v;

            // The rotations are applied in the order X, Y, Z, each about the same moved centre.
            // Because rotations do not commute, changing this order changes the resulting pose.
            entity.Rotate(rv.X.ToRad(), Vector3D.AxisX, center);
            entity.Rotate(rv.Y.ToRad(), Vector3D.AxisY, center);
            entity.Rotate(rv.Z.ToRad(), Vector3D.AxisZ, center);
            // The entities are regenerated before the pose is serialized into the job store.
            viewportLayout.Entities.Regen();
            UpdateJobStore(id);
        }

        /// <summary>
        /// The entity id must parse as a Guid, or `Guid.Parse` throws.
        /// </summary>
        public void UpdateJobStore(string entityID)
        {
            JobIsDirty = true;
            Entity entity = GetEntityFromID(entityID);
            switch (entity.EntityData)
            {
                case STLShape stl:
                    // The stream of an STL shape is loaded just for the serialization and released
                    // straight after, so the bytes stored include the mesh data.
                    stl.LoadStream();
                    jobStore.SetWeldObject(Guid.Parse(entityID), entity.ObjectToByteArray(true));
                    stl.ReleaseStream();
                    break;
                default:
                    jobStore.SetWeldObject(Guid.Parse(entityID), entity.ObjectToByteArray(true));
                    break;
            }
        }

        /// <summary>
        /// Looks first for a dictionary key equal to the id. Otherwise it scans every entry for a
        /// shape whose own `Id` matches, and the last match wins. It returns null when neither
        /// search finds the id. In the fallback scan, every entry's data must be a
        /// `WeldShapesBase`, or the cast throws.
        /// </summary>
        Entity GetEntityFromID(string id)
        {
            Entity entity = null;

            if (m_weldObjects.Keys.Contains(id))
            {
                entity = m_weldObjects[id];
            }
            else
            {
                foreach (var key in m_weldObjects.Keys)
                {
                    if (((WeldShapesBase)m_weldObjects[key].EntityData).Id == id)
                    {
                        entity = m_weldObjects[key];
                    }
                }
            }

            return entity;
        }

        /// <summary>
        /// `p` is used as three per-axis scale factors about the weld centre, not as a position.
        /// For example, (2, 1, 1) doubles the shape along X only.
        /// </summary>
        public void ScaleEntity(string id, Point3D p)
        {
            Entity entity = GetEntityFromID(id);
            Point3D center = viewportLayout.CalcWeldCenter(entity);
            Vector3D v = new Vector3D(center, p);

            entity.Scale(center, p.X, p.Y, p.Z);
            viewportLayout.Entities.Regen();
            UpdateJobStore(id);
        }

        /// <summary>
        /// The id must be a key of `m_weldObjects`, or the indexer throws. A shape with `Weld`
        /// false gives an empty list, and `opMode` stays `Vectors`. Entity data that is not a
        /// `WeldShapesBase` throws.
        /// </summary>
        public List<ScanPackHelper.LineSegment> GetWeldLineSegments(Guid weldid, out OperatingMode opMode)
        {
            opMode = OperatingMode.Vectors;
            var lineSegments = new List<ScanPackHelper.LineSegment>();
            Entity entity = m_weldObjects[weldid.ToString()];
            if (entity.EntityData is WeldShapesBase)
            {
                var weldShapeBase = (WeldShapesBase)entity.EntityData;
                if (weldShapeBase.Weld)
                {
                    lineSegments = weldShapeBase.ToLineSegments(viewportLayout);

                    opMode = weldShapeBase.OperatingMode;
                }
            }
            else
            {
                throw new Exception();
            }

            return lineSegments;
        }



        private void tvJob_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete only removes welds when the current user holds the `Edit_Job` right.
            if (e.KeyCode == Keys.Delete)
                if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
                    DeleteWeld();

        }

        private void tvJob_DragEnter(object sender, DragEventArgs e)
        {
            // The Move effect is offered only to users allowed to edit the job. The drop handler
            // checks the same right again.
            if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
                e.Effect = DragDropEffects.Move;
        }




        /// <summary>
        /// Changes `currentPose` in place and also returns it. Each axis is passed through
        /// `MassageAngle` against the former pose.
        /// </summary>
        private WeldShapePose MassageRotation(WeldShapePose formerPose, WeldShapePose currentPose)
        {
            currentPose.Rotation.X = MassageAngle(formerPose.Rotation.X, currentPose.Rotation.X);
            currentPose.Rotation.Y = MassageAngle(formerPose.Rotation.Y, currentPose.Rotation.Y);
            currentPose.Rotation.Z = MassageAngle(formerPose.Rotation.Z, currentPose.Rotation.Z);

            return currentPose;
        }

        /// <summary>
        /// Settles the 180/-180 ambiguity. Both angles are expanded to integers at the rotation
        /// display precision. If both have the magnitude of 180 but opposite signs, the current
        /// value takes the former sign. For example, a former 180.0 and a current -180.0 return
        /// 180.0. Any other pair returns the current angle contracted back from the integer form,
        /// so it is rounded to that precision.
        /// </summary>
        private double MassageAngle(double rotationAngleFormer, double rotationAngleCurrent)
        {
            // convert to double point 4
            int precision = DataConvertersPropertyDescriptorDoubleFormattedConverterRotation.Precision;
            int rFormer = Point3DTypeRotationTruncatingConverter.ExpandValue(rotationAngleFormer, precision);
            int rCurrent = Point3DTypeRotationTruncatingConverter.ExpandValue(rotationAngleCurrent, precision);

            // test+fix 180:-180
            if (Math.Abs(rFormer) == Math.Abs(rCurrent) && Math.Abs(rFormer) == Point3DTypeRotationTruncatingConverter.ExpandValue(180.0, precision) && Math.Sign(rFormer) != Math.Sign(rCurrent))
                rCurrent *= -1;

            return Point3DTypeRotationTruncatingConverter.ContractValue(rCurrent, precision);
        }

        /// <summary>
        /// This only acts for OnTheFly (robot) and PointAndShoot jobs. For any other job type the shape's
        /// poses are left as they are.
        /// </summary>
        void FrameTransformation(WeldShapesBase shape, GroupData groupData, JobType jobType, bool transformBecauseCopyPasteIsInterGroup)
        {
            // Both branches below apply only to these two job types.
            if (jobType == JobType.OnTheFly || jobType == JobType.PointAndShoot)
            {
                // The former object pose is captured before `ObjectPose` is replaced, so
                // `MassageRotation` can keep each axis on the side of ±180 it had before the group
                // change.
                if (transformBecauseCopyPasteIsInterGroup)
                {
                    // object pose from src -> world, thats what we want to freeze
                    WeldShapePose formerPose = (WeldShapePose)shape.ObjectPose.Clone();

                    // recalculate the object pose taking in account the group transform
                    WeldShapePose objPose = KinematicsHelper.FrameTransformation(shape.GlobalPose, groupData.WorldViewPose, shape.ObjectPose);

                    // massage from -180..180
                    shape.ObjectPose = MassageRotation(formerPose, (WeldShapePose)objPose.Clone());
                }

                // always update group pose
                shape.GlobalPose = (WeldShapePose)groupData.WorldViewPose.Clone();
            }
        }

        private void tvJob_DragDrop(object sender, DragEventArgs e)
        {
            if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
            {
                try
                {
                    TreeNode destinationNode;
                    List<TreeNode> selectedNodes;
                    // The drop point arrives in screen coordinates. The destination can be null
                    // when nothing lies under the cursor, and validation then rejects the drop.
                    GetNodesForDragDrop(new Point(e.X, e.Y), out destinationNode, out selectedNodes);

                    // Any failure, including the exception from
                    // `ValidateGroupDataHasBeenRestored`, is reported here and does not reach
                    // WinForms.
                    DragDropNodes(selectedNodes, destinationNode, addToUndoStack: true, validateSelectedNodes: true);
                }
                catch (Exception ex)
                {
                    ProblemReporter.ReportException(ex, false);
                }
            }
        }

        /// <summary>
        /// Convenience overload that wraps one node in a list.
        /// </summary>
        private void DragDropNodes(TreeNode selectedNode, TreeNode destinationNode, bool addToUndoStack, bool validateSelectedNodes)
        {
            DragDropNodes(new List<TreeNode> { selectedNode }, destinationNode, addToUndoStack, validateSelectedNodes);
        }

        private void DragDropNodes(List<TreeNode> selectedNodes, TreeNode destinationNode, bool addToUndoStack, bool validateSelectedNodes)
        {
            // Called outside the try block, so invalid group data throws to the caller before the
            // tree is touched.
            this.ValidateGroupDataHasBeenRestored(writeLogMessage: false, throwException: true);

            int flag = 0;

            try
            {
                // `SetFlag` returns a token that the finally block passes back to `ClearFlag`, so
                // the flag is cleared on every path, including the early return and exceptions.
                flag = ignoreSrtmSelectionChanges.SetFlag();

                if (validateSelectedNodes)
                {
                    if (ValidateDragDropObjects(destinationNode, selectedNodes) == false)
                    {
                        // On a rejected drop, the selection is restored and nothing is moved. The
                        // finally block still runs.
                        SetSelectedTreeNodes(selectedNodes);
                        return;
                    }
                }

                UndoQueuActive = false;
                // Sorting into tree order (group index, then index within the group) keeps the
                // moved nodes in their original relative order at the drop position.
                SortSelectedNodes(ref selectedNodes);

                Guid destinationGuid = Guid.Parse(destinationNode.Name);
                // A node dropped onto a node one level up (for example a weld onto a group) goes
                // into that node. A node dropped onto a node at its own level becomes that node's
                // sibling.
                TreeNode targetParent = (selectedNodes[0].Level != destinationNode.Level)
                    ? destinationNode
                    : destinationNode.Parent;

                // Each node is inserted just after `destinationGuid`, and that GUID is then moved
                // to the node just inserted. The nodes therefore form a run in order: A after the
                // destination, B after A, and so on.
                for (int i = 0; i < selectedNodes.Count; i++)
                {
                    string orignalGroupGuid = selectedNodes[i].Parent.Name;

                    // for better undo
                    int formerLevel = selectedNodes[i].Level;

                    // pulling it out of tree
                    selectedNodes[i].Remove();

                    // put it back in tree at new position
                    if (formerLevel > destinationNode.Level && i == 0)
                    {
                        // to handle node drag to just above 1st node (also a weld)
                        destinationNode.Nodes.Insert(0, selectedNodes[i]);
                    }
                    else
                    {
                        // standard case
                        targetParent.Nodes.Insert(HelperMethods.GetNodeById(destinationGuid, JobTreeView.Nodes).Index + 1, selectedNodes[i]);
                    }

                    destinationGuid = Guid.Parse(selectedNodes[i].Name);

                    DragDropInsertDirection insertDirection = DragDropInsertDirection.None;
                    // deep copy the guid in case we dont find anything to insert into the job store
                    Guid jobStoreMove = destinationGuid;

                    // Placement in the job store mirrors the tree. The node goes below its
                    // previous sibling, or above its next sibling when it is first. When it has no
                    // siblings, the job store order is not changed.
                    Guid prevNodeOrNextNodeGuid = Guid.Empty;
                    if (selectedNodes[i].PrevNode != null)
                    {
                        insertDirection = DragDropInsertDirection.Below;
                        prevNodeOrNextNodeGuid = Guid.Parse(selectedNodes[i].PrevNode.Name);
                    }
                    else if (selectedNodes[i].NextNode != null)
                    {
                        insertDirection = DragDropInsertDirection.Above;
                        prevNodeOrNextNodeGuid = Guid.Parse(selectedNodes[i].NextNode.Name);
                    }

                    switch (insertDirection)
                    {
                        case DragDropInsertDirection.Above:
                            if (NodeIsGroupNode(selectedNodes[i]))
                            {
                                jobStore.InsertGroupAbove(jobStoreMove, prevNodeOrNextNodeGuid);
                            }
                            else
                            {
                                jobStore.InsertWeldAbove(jobStoreMove, prevNodeOrNextNodeGuid);
                            }
                            break;
                        case DragDropInsertDirection.Below:
                            if (NodeIsGroupNode(selectedNodes[i]))
                            {
                                jobStore.InsertGroupBelow(jobStoreMove, prevNodeOrNextNodeGuid);
                            }
                            else
                            {
                                jobStore.InsertWeldBelow(jobStoreMove, prevNodeOrNextNodeGuid);
                            }
                            break;
                        case DragDropInsertDirection.None:
                            break;
                    }

                    // if group changed
                    if (NodeIsGroupNode(selectedNodes[i]) == false)
                    {
                        if (orignalGroupGuid.Equals(selectedNodes[i].Parent.Name) == false)  // if we moved to a different node, do all this work.
                        {
                            ChangeWeldShapesBaseGroup(selectedNodes[i].Name, selectedNodes[i].Parent.Name);
                        }
                    }
                }

                if (targetParent.IsExpanded == false)
                    targetParent.Expand();

                // When a selected node is no longer in the tree, the job node is selected instead.
                // Otherwise the viewport is refreshed from the last selected node.
                if (!AllSelectedNodesExist()) // drop since node was removed
                    SelectJobNode();
                else  // push shape pose changes back into srtm, update otf controls if needed.
                {
                    if (JobTreeView.SelectedNodes.Count > 0)
                    {
                        var lastSelectedNode = JobTreeView.SelectedNodes.Last();
                        UpdateViewportForSelectedNode(lastSelectedNode);
                    }
                }
                // After the tree has changed, the simulated trajectory's group order is brought
                // into line with the tree's group order.
                Srtm.MatchGroupOrder(GetGroupGuids());
                SetSelectedSimulatedTrajectoryEntries(JobTreeView.SelectedNodes);
                UpdateOtfTriggerActionControl();

                JobIsDirty = true;
                // The undo queue is turned back on before `AddUndoAction`, so the whole drop
                // becomes a single undo entry.
                UndoQueuActive = true;

                if (addToUndoStack)
                    AddUndoAction();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
            finally
            {
                // Repeated so that the undo queue is never left disabled after an exception or an
                // early return.
                UndoQueuActive = true;
                ignoreSrtmSelectionChanges.ClearFlag(flag);
            }
        }

        /// <summary>
        /// Treats group data as not restored when `groupDataModified` is set, or when two groups
        /// share a `GroupId`. For example, ids 1, 2, 2 give 2 distinct values out of 3, so the data
        /// is invalid. The two flags choose whether a failure is logged and whether it throws.
        /// </summary>
        private bool ValidateGroupDataHasBeenRestored(bool writeLogMessage, bool throwException)
        {
            bool isValid = true;
            if (this.groupDataModified)
            {
                // Current file load was in memory
                isValid = false;
            }
            else
            {
                // Doublecheck that m_groupData only contain one instance of a given GroupId.
                List<int> originalGroupIdList = m_groupData.Values.Select(g => g.GroupId).ToList();
                List<int> distinctGroupIdList = originalGroupIdList.Distinct().ToList();
                if (originalGroupIdList.Count != distinctGroupIdList.Count)
                {
                    isValid = false;
                }
            }

            if (isValid == false)
            {
                string invalidGroupDataMessage = "groupdata not restored";
                if (writeLogMessage)
                {
                    MainForm.LogEventMessage.SyncFire(invalidGroupDataMessage, EventsMsgType.Error);
                }

                if (throwException)
                {
                    throw new System.InvalidOperationException(invalidGroupDataMessage);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Each selected node is searched for by name: a group among the children of the root, and
        /// a weld among the children of each group. This relies on the tree layout of job node,
        /// then groups, then welds. A job node in the selection always counts as present. The
        /// method returns false at the first node it cannot find.
        /// </summary>
        private bool AllSelectedNodesExist()
        {
            bool bFound = false;
            int cntParent = 0;                       // first level
            int cntChild = 0;                        // second level
            foreach (TreeNode node in this.JobTreeView.SelectedNodes)
            {
                switch ((NodeType)node.Tag)
                {
                    case NodeType.GroupNodeStatic:
                    case NodeType.GroupNodeOTF:
                        // find in first level
                        bFound = false;
                        cntParent = 0;
                        while ((bFound == false) &&
                               (cntParent < this.JobTreeView.Nodes[0].Nodes.Count))
                        {
                            if (this.JobTreeView.Nodes[0].Nodes[cntParent++].Name
                                .Equals(node.Name) == true)
                            {
                                bFound = true;
                            }
                        }
                        if (bFound == false) return false;   // node not found
                        break;
                    case NodeType.WeldNode:
                        // find in second level
                        bFound = false;
                        cntParent = 0;
                        cntChild = 0;
                        while ((bFound == false) &&
                               (cntParent < this.JobTreeView.Nodes[0].Nodes.Count))
                        {
                            cntChild = 0;
                            TreeNode parentNode =
                                this.JobTreeView.Nodes[0].Nodes[cntParent++];
                            while ((bFound == false) &&
                                   (cntChild < parentNode.Nodes.Count))
                            {
                                if (parentNode.Nodes[cntChild++].Name.Equals(node.Name) == true)
                                {
                                    bFound = true;
                                }
                            }
                        }
                        if (bFound == false) return false;  // node not found
                        break;
                    case NodeType.JobNode:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// True only for a selection of exactly one node whose text equals the OTF offset delay
        /// action name. Null or multi-node selections give false.
        /// </summary>
        bool NodesContainsOnlyTriggerDelay(List<TreeNode> selectedNodes)
        {
            if (selectedNodes == null) return false;
            if (selectedNodes.Count != 1) return false;

            return selectedNodes[0].Text.Equals(GetOtfOffsetDelayActionName());
        }

        /// <summary>
        /// True when the destination is a group and at least one selected node is a weld.
        /// </summary>
        private bool DragWeldNodeToGroupNode(List<TreeNode> selectedNodes, TreeNode destinationNode)
        {
            var nType = (NodeType)destinationNode.Tag;

            if (!nType.IsGroupNode())
            {
                return false;
            }

            foreach (var node in selectedNodes)
            {
                if ((NodeType)node.Tag == NodeType.WeldNode)
                {
                    return true;
                }
            }

            return false;
        }

        private void SetGroupData(WeldShapesBase shape, GroupData group)
        {
            shape.GroupData = group;
            // The group's simulated trajectory point is looked up again from `Srtm` by group id
            // each time a group is assigned.
            shape.GroupData.SimulatedTrajectoryPoint = Srtm.GetPointByGroupGuid(group.Id);
        }

        private void SortSelectedNodes(ref List<TreeNode> selectedNodes)
        {
            selectedNodes = selectedNodes.OrderBy(p => p.Parent.Index).ThenBy(n => n.Index).ToList();
        }

        /// <summary>
        /// The cast to uint folds the two allowed cases into one comparison: a difference of 0
        /// (same level) or 1 (one level below the destination). A negative difference, such as a
        /// group at level 1 dropped on a weld at level 2 (-1), wraps to a large unsigned value and
        /// is rejected. A difference of 2 or more is also rejected.
        /// </summary>
        internal static bool DragDropNodeLevelCheck(TreeNode selectedNode, TreeNode destinationNode)
        {
            if (selectedNode is null || destinationNode is null)
            {
                return false;
            }

            int levelDiff = selectedNode.Level - destinationNode.Level;

            if ((uint)levelDiff <= 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure is logged and ends validation.
        /// The empty-list check must come before `AllNodesSameNodeType`, which reads element 0.
        /// </summary>
        private bool ValidateDragDropObjects(TreeNode destinationNode, List<TreeNode> selectedNodes)
        {
            if (destinationNode is null)
            {
                LogDragDropError(Resources.DragDropNoDestination);
                return false;
            }

            if (selectedNodes is null)
            {
                LogDragDropError(Resources.DragDropNoSelectedNodes);
                return false;
            }

            if (selectedNodes.Count == 0)
            {
                LogDragDropError(Resources.DragDropNoSelectedNodes);
                return false;
            }

            if (selectedNodes.Select(n => (NodeType)n.Tag).Contains(NodeType.JobNode))
            {
                LogDragDropError(Resources.DragDropCannotDragJobNode);
                return false;
            }

            NodeType nodesType;
            if (!AllNodesSameNodeType(selectedNodes, out nodesType))
            {
                LogDragDropError(Resources.DragDropCannotDragNodesOfMultipleTypes);
                return false;
            }

            if(DragDropNodeLevelCheck(selectedNodes[0], destinationNode) == false)
            {
                LogDragDropError(Resources.DragDropInvalidDestination);
                return false;
            }

            if (AnyLockedNodes(selectedNodes))
            {
                LogDragDropError(Resources.DragDropLockedNodeSelected);
                return false;
            }

            // Rejects dropping a node onto itself or onto another node in the same selection.
            if (selectedNodes.Select(n => n.Name).Contains(destinationNode.Name))
            {
                LogDragDropError(Resources.DragDropDestinationIsInSelectedNodes);
                return false;
            }

            if (NodeTypeIsGroup(nodesType) && (NodeType)destinationNode.Tag == NodeType.WeldNode)
            {
                LogDragDropError(Resources.DragDropGroupNodeOntoWeldNode);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Each message is prefixed with the drag-drop error resource and a space, and is logged as
        /// an error.
        /// </summary>
        private void LogDragDropError(string error)
        {
            MainForm.LogEventMessage.SyncFire(Resources.DragDropError + " " + error, EventsMsgType.Error);
        }

        private bool NodeIsGroupNode(TreeNode node)
        {
            NodeType nType = (NodeType)node.Tag;
            return NodeTypeIsGroup(nType);
        }

        private bool NodeTypeIsGroup(NodeType nodeType)
        {
            return nodeType.IsGroupNode();
        }

        private bool AnyLockedNodes(List<TreeNode> allNodes)
        {
            foreach (TreeNode node in allNodes)
            {
                if (NodeLocked(node))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Assumes a non-empty list. The type of the first node is returned through
        /// `nodeTypeOfSelection` even when the result is false.
        /// </summary>
        private bool AllNodesSameNodeType(List<TreeNode> selectedNodes, out NodeType nodeTypeOfSelection)
        {
            nodeTypeOfSelection = (NodeType)selectedNodes[0].Tag;
            for (int i = 1; i < selectedNodes.Count; ++i)
            {
                if (nodeTypeOfSelection != (NodeType)selectedNodes[i].Tag)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only welds can be locked. The shape lookup returns null for an unknown GUID, which would
        /// throw here.
        /// </summary>
        private bool NodeLocked(TreeNode node)
        {
            if ((NodeType)node.Tag == NodeType.WeldNode && GetWeldShapesBaseFromNode(node.Name).Locked)
            {
                return true;
            }

            return false;
        }

        private WeldShapesBase GetWeldShapesBaseFromNode(string nodeGuid)
        {
            if (m_weldObjects.ContainsKey(nodeGuid))
            {
                return (WeldShapesBase)this.m_weldObjects[nodeGuid].EntityData;
            }
            else return null;
        }

        private void GetNodesForDragDrop(Point draggedTarget, out TreeNode destinationNode, out List<TreeNode> selectedNodes)
        {
            Point targetPoint = JobTreeView.PointToClient(draggedTarget);
            destinationNode = JobTreeView.GetNodeAt(targetPoint);
            selectedNodes = new List<TreeNode>(JobTreeView.SelectedNodes);
        }

        /// <summary>
        /// Searches only the group level under the root, without recursion. A GUID that is not
        /// found there throws `ArgumentException`, which `MoveWeldsToAnotherGroup` turns into a
        /// logged warning.
        /// </summary>
        private TreeNode GetGroupTreeNode(Guid targetGroupGuid)
        {
            var destinationNode = JobTreeView.Nodes[0].Nodes.Find(targetGroupGuid.ToString(), false).FirstOrDefault();
            if (destinationNode == null)
            {
                throw new ArgumentException($"group {targetGroupGuid} could not be found.");
            }

            return destinationNode;
        }

        /// <summary>
        /// Returns false, after logging a warning, when either group is missing or the source group
        /// holds a locked weld. The locked check covers every weld before any is moved, so a
        /// refusal never leaves a partial move.
        /// </summary>
        private bool MoveWeldsToAnotherGroup(Guid sourceGroupGuid, Guid destinationGroupGuid)
        {
            TreeNode sourceGroupNode;
            try
            {
                sourceGroupNode = GetGroupTreeNode(sourceGroupGuid);
            }
            catch (ArgumentException)
            {
                LogEvent($"{string.Format(Resources.CantFindSourceGroup, sourceGroupGuid.ToString())}", EventsMsgType.Warning);
                return false;
            }

            TreeNode destinationGroupNode;
            try
            {
                destinationGroupNode = GetGroupTreeNode(destinationGroupGuid);
            }
            catch (ArgumentException)
            {
                LogEvent($"{string.Format(Resources.CantFindDestinationGroup, destinationGroupGuid.ToString())}", EventsMsgType.Warning);
                return false;
            }

            foreach (var node in sourceGroupNode.Nodes)
            {
                var shape = ((WeldShapesBase)m_weldObjects[((TreeNode)node).Name].EntityData);
                if (shape.Locked)
                {
                    LogEvent(string.Format(Resources.CantDeleteGroupContainsLockedProcessObject, sourceGroupNode.Text), EventsMsgType.Warning);
                    return false;
                }
            }

            int insertIndex = 0;

            // The first child is taken each time because `Remove` shifts the rest down. When the
            // source group lies above the destination, the welds go to the top of the destination
            // in their original order, at indices 0, 1, 2 and so on. Otherwise they are appended
            // after its existing welds.
            while (sourceGroupNode.Nodes.Count > 0)
            {
                var currentNode = sourceGroupNode.Nodes[0];
                currentNode.Remove();
                if (sourceGroupNode.Index < destinationGroupNode.Index)
                {
                    destinationGroupNode.Nodes.Insert(insertIndex++, currentNode);
                }
                else
                {
                    destinationGroupNode.Nodes.Add(currentNode);
                }

                ChangeWeldShapesBaseGroup(currentNode.Name, destinationGroupGuid.ToString());
            }

            if (destinationGroupNode.IsExpanded == false)
                destinationGroupNode.Expand();

            return true;
        }

        /// <summary>
        /// Updates both the persisted group id in the job store and the in-memory shape's
        /// `GroupData`, so the two stay consistent. Both GUID strings must parse.
        /// </summary>
        private void ChangeWeldShapesBaseGroup(string weldShapesBaseGuid, string destinationGroupGuid)
        {
            jobStore.UpdateGroupId(Guid.Parse(weldShapesBaseGuid), Guid.Parse(destinationGroupGuid));
            ((WeldShapesBase)m_weldObjects[weldShapesBaseGuid].EntityData).GroupData = GetGroupData(destinationGroupGuid, false);
        }

        private void tvJob_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts the drag with the dragged item as the data and Move as the only allowed
            // effect.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }


        private void tvJob_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Raises the main form's rename flag as soon as label editing starts on a tree node.
            this.mainForm.RenameFlag = true;
        }




    }
}
