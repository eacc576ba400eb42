/*
 * Manages the job tree of the window: it checks and applies node renames, reacts to selection
 * changes, opens alignment editors on double-click, and keeps a file-based undo stack. Tree nodes
 * store their NodeType in Tag, and group and weld nodes store a Guid string in Name, which many
 * methods here parse. The tree has a fixed shape: JobTreeView.Nodes[0] is the job node, its
 * children are groups, and their children are welds. Selection changes update the viewport, the
 * group envelopes, the simulated robot trajectory and the toolbar state, then fire
 * jobNodeSelectedEvent. Each undo step is a temporary file written by SaveFile and read back
 * through OpenFile.
 */
using DigitalRune.Windows.Docking;
using devDept.Geometry;
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeldingJobStore;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        #region Initialisation

        /// <summary>
        /// Checks a label the user has just edited. If it is accepted, the new name goes to the job
        /// store, and group names also go to Srtm and the fieldbus controller, before an undo step
        /// is recorded. If it is rejected, the edit is cancelled, the reason is logged and editing
        /// starts again so the user can retry.
        /// </summary>
        private void tvJob_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // A null Label means the edit ended without a new label, so the only thing that
                // runs is the finally block that clears RenameFlag.
                if (e.Label != null)
                {
                    if (e.Label.Length > 0)
                    {
                        // A label is rejected if it holds '@', '.', ',' or '!'. For example,
                        // "Weld.1" fails here.
                        bool containsBadChars = (e.Label.IndexOfAny(new[] { '@', '.', ',', '!' }) != -1);
                        // This check runs for every node type being renamed. It compares only
                        // against weld texts, so a job or group cannot take a name that a weld
                        // already has.
                        bool duplicateNode = !NoDuplicateWelds(e.Label);

                        if (!containsBadChars && !duplicateNode)
                        {
                            // EndEdit(false) ends the edit without cancelling it, so the tree
                            // keeps the new label.
                            e.Node.EndEdit(false);

                            // Node types with no case here, such as GroupNodeOTF, change nothing
                            // in the store, but they still reach AddUndoAction below.
                            switch ((NodeType)e.Node.Tag)
                            {
                                case NodeType.JobNode:
                                    jobStore.SetJobName(e.Label);
                                    break;
                                case NodeType.GroupNodeStatic:
                                    // Group names must be unique within the parent job node, whose
                                    // Name holds the job Guid set in CreateJobNode.
                                    var groupNames = jobStore.GetGroupNames(Guid.Parse(e.Node.Parent.Name));
                                    if (groupNames.Contains(e.Label))
                                    {
                                        // CancelEdit keeps the old text, and BeginEdit reopens the
                                        // editor so the user can type again.
                                        e.CancelEdit = true;
                                        LogEvent(Resources.GroupNameUniqueError, EventsMsgType.Error);
                                        e.Node.BeginEdit();
                                    }
                                    else
                                    {
                                        jobStore.SetGroupName(Guid.Parse(e.Node.Name), e.Label);
                                        Srtm.UpdateGroupName(Guid.Parse(e.Node.Name), e.Label);
                                        // The current node text is passed as the old name,
                                        // together with the new label.
                                        FieldbusProcessController.Instance.UpdateGroupName(JobName, e.Node.Text, e.Label);
                                    }
                                    groupNames.Clear();
                                    break;
                                case NodeType.WeldNode:
                                    // m_weldObjects is keyed by the weld node's Name. A missing
                                    // key throws, and the catch below reports it.
                                    var shape = m_weldObjects[e.Node.Name].EntityData;
                                    if (shape is WeldShapesBase)
                                    {
                                        var weldEntity = shape as WeldShapesBase;
                                        weldEntity.WeldingData.WeldName = e.Label;

                                        //Also Update the Alignment Info
                                        var alignShape = weldEntity as AlignmentObjectShape;
                                        // Alignment object shapes also carry an Alignment whose
                                        // name is kept equal to the weld name.
                                        if (alignShape != null)
                                            alignShape.Alignment.UpdateName(weldEntity.WeldingData.WeldName);
                                    }
                                    jobStore.SetWeldName(Guid.Parse(e.Node.Name), e.Label);
                                    JobIsDirty = true;
                                    break;
                            }
                            // This runs after the store has been updated, so the saved snapshot
                            // already holds the new name.
                            AddUndoAction();
                        }
                        else
                        {
                            // The label was either invalid or a duplicate. Invalid characters are
                            // reported first when both apply.
                            e.CancelEdit = true;
                            if (containsBadChars)
                            {
                                LogEvent(Resources.Node_Label_Edit_Invalid_Characters, EventsMsgType.Error);
                            }
                            else if (duplicateNode)
                            {
                                LogEvent(Resources.Node_Label_Edit_Duplicate_Node, EventsMsgType.Error);
                            }
                            e.Node.BeginEdit();
                        }
                    }
                    else
                    {
                        // An empty string counts as a blank name and is refused the same way.
                        e.CancelEdit = true;
                        LogEvent(Resources.Node_Label_Edit_Blank_Node, EventsMsgType.Error);
                        e.Node.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported here and go no further.
                ProblemReporter.ReportException(ex, false);
            }
            finally
            {
                // RenameFlag on the main form is cleared on every path, including a null label and
                // an exception.
                mainForm.RenameFlag = false;
            }
        }

        private void tvJob_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {

        }

        /// <summary>
        /// Reacts to a new tree selection. It may first close the points-alignment configuration
        /// window, then hides the beam tracker and the triad. Each node type then updates the
        /// viewport selection, weld visibility, group envelopes, simulated trajectory state and
        /// tool enablement, and fires jobNodeSelectedEvent with the node type, group text and weld
        /// text.
        /// </summary>
        private void tvJob_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                //this avoids having too many drawing in the graphic panel
                if (bLocationSelectionInProgress)
                    return;

                //This Additional Check has been added so that User can configure the Seperate Instance for each Points/Lines Alignment
                //And Module level location selection is not Applicable here
                if (pointsAlignmentConfigurationWindow != null)
                {
                    // Ends up true when the open window should be closed. That happens when its
                    // parent points shape has an empty Id, or when the parent points or lines
                    // shape has a weld name that differs from the selected node's text. For
                    // example, a window opened for "W1" closes when "W2" is selected.
                    bool AlignmentObjectSameAsCurrentSelection = false;
                    if (pointsAlignmentConfigurationWindow.AlignmentObject.parentPointsAlignmentShape != null && string.IsNullOrEmpty(pointsAlignmentConfigurationWindow.AlignmentObject.parentPointsAlignmentShape.Id))
                        AlignmentObjectSameAsCurrentSelection = true;
                    else if (pointsAlignmentConfigurationWindow.AlignmentObject.parentPointsAlignmentShape != null)
                        AlignmentObjectSameAsCurrentSelection = !string.Equals(pointsAlignmentConfigurationWindow.AlignmentObject.parentPointsAlignmentShape.WeldingData.WeldName, JobTreeView.SelectedNode.Text);
                    else if (pointsAlignmentConfigurationWindow.AlignmentObject.parentLinesAlignmentShape != null)
                        AlignmentObjectSameAsCurrentSelection = !string.Equals(pointsAlignmentConfigurationWindow.AlignmentObject.parentLinesAlignmentShape.WeldingData.WeldName, JobTreeView.SelectedNode.Text);

                    if (AlignmentObjectSameAsCurrentSelection)
                    {
                        pointsAlignmentConfigurationWindow.Close();
                        pointsAlignmentConfigurationWindow = null;
                    }
                }

                ShowBeamTrackerPanel(false);
                ShowTriad(false);
                // With nothing selected, control falls back to SelectJobNode and returns before
                // SelectedNodeType is set and the viewport is invalidated.
                if (JobTreeView.SelectedNodes.Count == 0)
                {
                    SelectJobNode();
                    return;
                }

                //If show 'Selected' radio is set then Hide All the shapes
                if (WeldShapeDisplayMode == WeldShapeDisplayMode.SelectedOnly)
                {
                    // In SelectedOnly mode every weld is hidden first. The job-node branch below
                    // then shows them all again.
                    ChangeAllWeldVisibility(false);
                }

                switch ((NodeType)e.Node.Tag)
                {
                    case NodeType.JobNode:
                        // Selecting the job clears every shape selection, zooms to fit and shows
                        // all welds. In world view an empty group id is passed for the envelope.
                        IsNonShapeSelected = true;
                        UnSelectAllEntities();
                        viewportLayout.UnSelectAll();
                        mainForm.dataWindow.SetData(this);
                        viewportLayout.ZoomFit();
                        ChangeAllWeldVisibility(true);

                        if (WorldView)
                            viewportLayout.SelectGroupEnvelope(string.Empty, true);

                        toolStripButtonSelectAllShapes.Enabled = true;
                        toolStripButtonProjectMultishapeToSTL.Enabled = false;
                        partAlignmentToolStripMenuItem.Enabled = false;
                        // Both name arguments are empty for the job node.
                        jobNodeSelectedEvent.SyncFire(NodeType.JobNode, string.Empty, string.Empty);
                        break;

                    case NodeType.GroupNodeStatic:
                        IsNonShapeSelected = true;
                        // The group's envelope is highlighted only in world view. The timeline is
                        // moved to the group only when the trajectory is simulated.
                        SetSelectedGroupNodes();
                        viewportLayout.ShowHideFOV(true);

                        if (WorldView)
                        {
                            GroupData groupData = GetGroupData(e.Node.Name);
                            viewportLayout.SelectGroupEnvelope(groupData.Id, true);
                        }
                        if (CheckForTrajectory() == TrajectoryTypes.Simulated)
                        {
                            UpdateViewportForSelectedGroupNode(Guid.Parse(e.Node.Name));
                        }
                        // Marks the first trajectory entry of each selected group as selected.
                        SetSelectedSimulatedTrajectoryEntries(JobTreeView.SelectedNodes);

                        toolStripButtonSelectAllShapes.Enabled = false;
                        toolStripButtonProjectMultishapeToSTL.Enabled = false;
                        partAlignmentToolStripMenuItem.Enabled = false;
                        jobNodeSelectedEvent.SyncFire<NodeType, string, string>(NodeType.GroupNodeStatic, tvJob.SelectedNode.Text, string.Empty);
                        break;

                    case NodeType.WeldNode:

                        SetSelectedWeldNodes();
                        DeselectAllSimulatedPoints();

                        if (WorldView)
                        {
                            // A weld's group is its parent node, so the parent's Name gives the
                            // group data.
                            GroupData groupData = GetGroupData(e.Node.Parent.Name);
                            viewportLayout.SelectGroupEnvelope(groupData.Id, true);
                        }

                        // Only PointAndShoot jobs move the viewport to the weld's group here.
                        if (this.JobType == JobType.PointAndShoot)
                        {
                            UpdateViewportForSelectedGroupNode(Guid.Parse(e.Node.Parent.Name));
                        }

                        // CheckSelectedShapes fills these flags by reference. Only canProject and
                        // canPartAlign are read afterwards.
                        bool bNonShapeSelected = false;
                        bool canProject = true, canModify = true, canPartAlign = true, canLineAlign = true;
                        bool bPointsAlignSelected = false, bLinesAlignSelected = false;

                        CheckSelectedShapes(ref bNonShapeSelected, ref canProject, ref canModify, ref canPartAlign, ref bPointsAlignSelected, ref canLineAlign, ref bLinesAlignSelected);

                        toolStripButtonSelectAllShapes.Enabled = false;
                        // Projection needs both the selected shapes to allow it and the button's
                        // IsOperationallyEnabled. The menu item copies the result.
                        toolStripButtonProjectMultishapeToSTL.Enabled = (canProject && toolStripButtonProjectMultishapeToSTL.IsOperationallyEnabled);
                        projectMultiShapeToSTLToolStripMenuItem.Enabled = toolStripButtonProjectMultishapeToSTL.Enabled;
                        partAlignmentToolStripMenuItem.Enabled = canPartAlign;
                        jobNodeSelectedEvent.SyncFire<NodeType, string, string>(NodeType.WeldNode, tvJob.SelectedNode.Parent.Text, tvJob.SelectedNode.Text);

                        // The beam tracker is updated only when all of these hold: the projection
                        // volume is on, the weld object exists, and the job is not OnTheFly. The
                        // shape must also be a WeldShapesBase that is not an ActionControl, STL or
                        // STEP shape.
                        if (ProjectionVolume && m_weldObjects.ContainsKey(tvJob.SelectedNode.Name) && JobType != JobType.OnTheFly)
                        {
                            var selectedShape = m_weldObjects[tvJob.SelectedNode.Name].EntityData;
                            if (selectedShape is WeldShapesBase && !(selectedShape is ActionControl) && !(selectedShape is STLShape) && !(selectedShape is STEPShape))
                            {
                                UpdateBeamTrackerWindow(selectedShape as WeldShapesBase);
                            }
                        }
                        break;
                }
                // This is recorded for any node type, including types with no case above.
                SelectedNodeType = (NodeType)e.Node.Tag;
                viewportLayout.Invalidate();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Returns true when no weld under any group has exactly this text. The comparison is
        /// ordinal and case-sensitive, and only the two levels below the root are scanned. For
        /// example, with an existing "Weld1", the name "weld1" passes and "Weld1" fails.
        /// </summary>
        private bool NoDuplicateWelds(string nodeName)
        {
            foreach (TreeNode group in JobTreeView.Nodes[0].Nodes)
            {
                foreach (TreeNode weld in group.Nodes)
                {
                    if (string.Equals(weld.Text, nodeName, StringComparison.Ordinal))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sets the selected state in Srtm: the first trajectory index of each selected group is
        /// selected, and every other index is deselected. If any selected node is not a group node,
        /// it returns before changing anything.
        /// </summary>
        private void SetSelectedSimulatedTrajectoryEntries(List<TreeNode> selectedNodes)
        {
            List<int> trajectoryIndexList = new List<int>();

            foreach (TreeNode treeNode in selectedNodes)
            {
                if (!((NodeType)treeNode.Tag).IsGroupNode())
                {
                    return;
                }

                int firstTrajectoryEntryOfNodesGroup = Srtm.GetPointIndexByGroupGuid(Guid.Parse(treeNode.Name));
                trajectoryIndexList.Add(firstTrajectoryEntryOfNodesGroup);
            }

            // Example: with 5 trajectory entries and selected groups starting at 0 and 3, the
            // selected set is {0,3} and the deselected set is {1,2,4}.
            var nonSelectedIndexList = Enumerable.Range(0, Srtm.SimulatedRobotTrajectory.Count).Except(trajectoryIndexList).ToList();

            Srtm.SetSRTESelectedState(trajectoryIndexList, true, THIS_TYPE);
            Srtm.SetSRTESelectedState(nonSelectedIndexList, false, THIS_TYPE);

        }


        /// <summary>
        /// Finds the group node for the selected node, which is the node itself or the weld's
        /// parent, and moves the viewport to that group. It does nothing for the job node.
        /// </summary>
        private void UpdateViewportForSelectedNode(TreeNode selectedNode)
        {
            TreeNode groupNodeToSelect = null;

            switch ((NodeType)selectedNode.Tag)
            {
                case NodeType.JobNode:
                    return;
                case NodeType.GroupNodeStatic:
                case NodeType.GroupNodeOTF:
                    groupNodeToSelect = selectedNode;
                    break;
                case NodeType.WeldNode:
                    groupNodeToSelect = selectedNode.Parent;
                    break;
            }

            UpdateViewportForSelectedGroupNode(Guid.Parse(groupNodeToSelect.Name));
        }

        /// <summary>
        /// Acts only when the trajectory is simulated. It finds the first interpolated index
        /// belonging to the group and moves the timeline to that entry's time. If no index is
        /// found, nothing changes.
        /// </summary>
        private void UpdateViewportForSelectedGroupNode(Guid groupGuid)
        {
            if (CheckForTrajectory() == TrajectoryTypes.Simulated)
            {
                // This is reset before the timeline moves and checked again afterwards. The
                // surface update and scene refresh run only if it is still false.
                scanningSurfaceUpdated = false;
                int firstIndexWithGivenGroupId;

                if (Srtm.GetInterpolatedIndexOfGroup(groupGuid, out firstIndexWithGivenGroupId))
                {
                    timeLineStrip.Value = CurrentTrajectory[firstIndexWithGivenGroupId].Time;

                    if (!scanningSurfaceUpdated)
                    {
                        //Based on user choice and availability of robot location on certain index, the surface will be updated 
                        UpdateLocationOfScanningSurface(firstIndexWithGivenGroupId);
                        viewportLayout.RefreshScene();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the trajectory is simulated and a node is selected. A group or weld
        /// that has a parent moves the view to its group. The job node, or a group with no parent,
        /// selects trajectory point 0. It returns false and does nothing otherwise.
        /// </summary>
        private bool UpdateViewportForSimulatedTrajectory()
        {
            if (CheckForTrajectory() == TrajectoryTypes.Simulated)
            {
                TreeNode selectedNode = JobTreeView.SelectedNode;

                if (selectedNode != null)
                {
                    NodeType tag = (NodeType)selectedNode.Tag;
                    Guid guidToLookFor = Guid.Empty;

                    switch (tag)
                    {
                        case NodeType.GroupNodeStatic:
                        case NodeType.GroupNodeOTF:
                            // Without a parent, guidToLookFor stays Guid.Empty, which leads to
                            // point 0 below.
                            if (selectedNode.Parent != null)
                            {
                                guidToLookFor = Guid.Parse(selectedNode.Name);
                            }
                            break;
                        case NodeType.WeldNode:
                            if (selectedNode.Parent != null)
                            {
                                guidToLookFor = Guid.Parse(selectedNode.Parent.Name);
                            }
                            break;
                    }

                    if (guidToLookFor != Guid.Empty)
                    {
                        UpdateViewportForSelectedGroupNode(guidToLookFor);
                    }
                    else
                    {
                        SelectTrajectoryPoint(0);
                    }
                    return true;
                }
            }
            return false;
        }

        private void tvJob_DoubleClick(object sender, EventArgs e)
        {
            // With LockWhileDataEntry set, the tree is enabled again through the security helper
            // before the shape checks.
            if (mainForm.DaltaNixConfig.Settings.LockWhileDataEntry)
            {
                DaltaNixSecurity1.SetCanEnable(JobTreeView, true);
            }

            if ((NodeType)JobTreeView.SelectedNodes[0].Tag == NodeType.WeldNode)
            {
                bool allNodesSelected = false;
                // By position, canNPtsAlign and canEditAlignmentObject receive the fifth and
                // seventh ref arguments of CheckSelectedShapes.
                bool canProject = true, canModify = true, canPartAlign = true, canNPtsAlign = false, canVEAlign = false, canEditAlignmentObject = false;

                CheckSelectedShapes(ref allNodesSelected, ref canProject, ref canModify, ref canPartAlign, ref canNPtsAlign, ref canVEAlign, ref canEditAlignmentObject);

                // The alignment object editor takes precedence. The N-point configuration window
                // opens only when the editor flag is false.
                if (canEditAlignmentObject)
                {
                    this.OpenAlignmentObjectEditor();
                }
                else if (canNPtsAlign)
                {
                    this.OpenAlignmentConfigurationWindowObsolete();
                }
            }
        }

        #endregion

        #region Job File Handling

        /// <summary>
        /// Only while UndoQueuActive, it marks the job dirty, saves a snapshot to a new temporary
        /// file and pushes that path. When Push returns a non-empty path, that file is deleted.
        /// </summary>
        public void AddUndoAction()
        {
            if (UndoQueuActive)
            {
                JobIsDirty = true;
                string fName = Path.GetTempFileName();
                var oldFile = undoStack.Push(fName);
                if (!string.IsNullOrEmpty(oldFile))
                {
                    File.Delete(oldFile);
                }
                SaveFile(fName, false);
            }
        }

        /// <summary>
        /// Pops the newest snapshot path, reloads the job from it and deletes the file. An empty
        /// stack does nothing.
        /// </summary>
        public void UndoAction()
        {
            if (undoStack.Count == 0)
            {
                return;
            }

            // Turned off while the file loads, so any AddUndoAction reached during OpenFile
            // records nothing. It is turned back on at the end.
            UndoQueuActive = false;
            string fName = undoStack.Pop();
            OpenFile(fName, true, false);
            File.Delete(fName);
            JobIsDirty = true;
            UndoQueuActive = true;
        }

        /// <summary>
        /// Pops and deletes every snapshot file, leaving the stack empty.
        /// </summary>
        public void ClearUndoList()
        {
            while (undoStack.Count > 0)
            {
                File.Delete(undoStack.Pop());
            }
        }

        /// <summary>
        /// With true, it removes every group and its welds from the tree and the store but keeps
        /// the job node. With false, it makes sure a store exists, clears the whole tree and
        /// removes all viewport entities. Both paths leave m_groupData empty.
        /// </summary>
        public void ClearJob(bool clearingExistingJob)
        {
            if (clearingExistingJob)
            {
                var wProp = JobTreeView.Nodes[0];
                // The counts are taken before the loops, and index 0 is used on every pass because
                // each removal shifts the remaining nodes. For example, 3 groups means 3 passes
                // over Nodes[0]. The inner loop moves on only if DeleteNode removes the node from
                // gr.Nodes.
                int groupIndex = wProp.Nodes.Count;
                for (int i = 0; i < groupIndex; i++)
                {
                    TreeNode gr = wProp.Nodes[0];
                    int weldIndex = gr.Nodes.Count;
                    for (int j = 0; j < weldIndex; j++)
                    {
                        DeleteNode(gr.Nodes[0]);
                    }
                    // The group is detached from the tree first. Its Name still holds the Guid
                    // passed to DeleteGroup.
                    gr.Remove();

                    jobStore.DeleteGroup(Guid.Parse(gr.Name));
                }
            }
            else
            {
                if (jobStore == null)
                {
                    jobStore = new JobStore();
                }

                JobTreeView.Nodes.Clear();
                RemoveAllEntities();
            }

            if (m_groupData != null)
                m_groupData.Clear();
            else
                m_groupData = new Dictionary<string, GroupData>();
        }

        private void InitialSetUp(bool justUpdateCanvas = false)
        {
            // Each configured bound passes through ConvertDimension before being stored as float
            // canvas, in-view and grid values for the viewport.
            float XSt = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.XStart);
            float XEn = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.XEnd);
            float YSt = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.YStart);
            float YEn = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.YEnd);
            float ZSt = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.ZStart);
            float ZEn = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.ZEnd);
            float IVXSt = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.InViewXStart);
            float IVXEn = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.InViewXEnd);
            float IVYSt = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.InViewYStart);
            float IVYEn = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.InViewYEnd);
            float IVZSt = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.InViewZStart);
            float IVZEn = (float)ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.InViewZEnd);
            viewportLayout.CanvasStart = new Point3D(XSt, YSt, ZSt);
            viewportLayout.CanvasEnd = new Point3D(XEn, YEn, ZEn);
            viewportLayout.HysteresisStart = new Point3D(IVXSt, IVYSt, IVZSt);
            viewportLayout.HysteresisEnd = new Point3D(IVXEn, IVYEn, IVZEn);
            viewportLayout.HystColorLevel = mainForm.DaltaNixConfig.WeldingSurface.InViewColorLevel;
            viewportLayout.GridStep = ConvertDimension(mainForm.DaltaNixConfig.Settings.ViewportGridStep);
            viewportLayout.GridSize = new Point2D(
                ConvertDimension(mainForm.DaltaNixConfig.Settings.ViewportGridSize.X),
                ConvertDimension(mainForm.DaltaNixConfig.Settings.ViewportGridSize.Y));
            viewportLayout.SelectedGroupShading = mainForm.DaltaNixConfig.Settings.SelectedGroupShading;

            float tempOffsetX = 0.0f;
            float tempOffsetY = 0.0f;
            float tempRotation = 0.0f;
            float tempScale = 0.0f;
            // The four temporary values start at zero and are filled by reference alongside the
            // head model stream.
            viewportLayout.ScannerModelStream = HeadModelsData.HeadModelsData.GetData(mainForm.scannerModelName, ref tempOffsetX, ref tempOffsetY, ref tempRotation, ref tempScale);
            viewportLayout.ScannerModelRotation = tempRotation;
            viewportLayout.ScannerModelScale = tempScale;
            viewportLayout.ScannerModelTranslation = new Point2D(tempOffsetX, tempOffsetY);
            // justUpdateCanvas is passed on unchanged to the viewport's own setup.
            viewportLayout.InitialSetUp(justUpdateCanvas);
        }

        /// <summary>
        /// Applies a new scanner head model the same way InitialSetUp does. It also stores the name
        /// on mainForm, so later InitialSetUp calls use it, and always passes true for the
        /// canvas-only setup.
        /// </summary>
        public void SetScannerModel(string model)
        {
            float tempOffsetX = 0.0f;
            float tempOffsetY = 0.0f;
            float tempRotation = 0.0f;
            float tempScale = 0.0f;
            mainForm.scannerModelName = model;
            viewportLayout.ScannerModelStream = HeadModelsData.HeadModelsData.GetData(model, ref tempOffsetX, ref tempOffsetY, ref tempRotation, ref tempScale);
            viewportLayout.ScannerModelRotation = tempRotation;
            viewportLayout.ScannerModelScale = tempScale;
            viewportLayout.ScannerModelTranslation = new Point2D(tempOffsetX, tempOffsetY);
            viewportLayout.InitialSetUp(true);
        }
        /// <summary>     
        /// Create New JobTreeView     
        /// </summary>     
        public void CreateNewFile()
        {
            // ClearJob(false) makes sure jobStore exists before CreateNewJob is called.
            // ignoreDirtyFlagChange stays set while the defaults are applied and is cleared before
            // JobIsDirty is set.
            ClearJob(false);
            ignoreDirtyFlagChange = true;
            if (jobStore.CreateNewJob(JobName))
            {
                // The job node's Name receives the job Guid string, which group renames later
                // parse from the parent node.
                CreateJobNode(NodeType.JobNode, jobStore.GetJobName(), jobStore.GetJobId().ToString());
                SelectedNodeType = NodeType.JobNode;
                // The version of the executing assembly is recorded as the version the job was
                // created with.
                jobStore.SetVersionCreated(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
            else
            {
                LogEvent(Resources.CreateNewFileError, EventsMsgType.Error);
            }

            Initialize();
            ShowScannerGraphic = false;
            ScannerGraphicVisibility = 100;
            ScannerGraphicColor = Color.Gray;
            JobUnit = mainForm.DaltaNixConfig.Settings.UserUnits;
            // A new job is OnTheFly when a robot is present, and PointAndShoot otherwise.
            JobType = WeldShapesBase.RobotPresent ? JobType.OnTheFly : JobType.PointAndShoot;
            JobOperation = mainForm.DaltaNixConfig.Settings.DefaultOperation;
            viewportLayout.ShowTriad = true;
            InitialSetUp();
            var cam = mainForm.DaltaNixConfig.WeldingSurface.DefaultCanvasOrientation.GetCamera();
            // The camera is restored only when the configured default orientation yields one.
            if (cam != null)
            {
                viewportLayout.Viewports[0].RestoreView(cam);
            }
            // The undo queue starts only after setup is done, so the defaults are not recorded as
            // an undo step.
            UndoQueuActive = true;
            ignoreDirtyFlagChange = false;
            JobIsDirty = true;
        }

        #endregion

        /// <summary>
        /// Returns true at the first group whose node Name is reported as trained. It is false with
        /// no groups, and also when the scan pack is disconnected.
        /// </summary>
        internal bool AnyGroupTrainedForSignalMonitoring()
        {
            foreach (TreeNode groupNode in JobTreeView.Nodes[0].Nodes)
            {
                if (IsGroupTrainedForSignalMonitoring(groupNode.Name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty group name stands for the whole job and maps to RunWholeJobGroupId.
        /// </summary>
        internal bool IsJobTrainedForSignalMonitoring()
        {
            return this.IsGroupTrainedForSignalMonitoring(string.Empty);
        }

        public bool IsGroupTrainedForSignalMonitoring(string groupName)
        {
            bool isgroupTrainedForSignalMonitoring = false;
            // With the scan pack disconnected, the result is false without asking the controller.
            if (mainForm.scanPack.IsConnected())
            {
                if (string.IsNullOrEmpty(groupName))
                {
                    isgroupTrainedForSignalMonitoring = IsGroupTrainedForSignalMonitoring((int)RunWholeJobGroupId);
                }
                else
                {
                    // The name is resolved through GetGroupData to its numeric GroupId.
                    GroupData gd = GetGroupData(groupName);
                    isgroupTrainedForSignalMonitoring = IsGroupTrainedForSignalMonitoring(gd.GroupId);
                }
            }
            return isgroupTrainedForSignalMonitoring;
        }

        /// <summary>
        /// Asks the signal monitor controller, keyed by job name and numeric group id.
        /// </summary>
        public bool IsGroupTrainedForSignalMonitoring(int groupId)
        {
            return mainForm.signalMonitorController.IsGroupTrainedForSignalMonitoring(this.JobName, groupId);
        }

        public void SelectImageIndex(TreeNode treeNode)
        {
            // Chooses the tree icon from the node type. Weld icons depend on the type string
            // stored for the weld, and the comparison is case-sensitive. Other node types, such as
            // GroupNodeOTF, leave ImageIndex unchanged.
            switch ((NodeType)treeNode.Tag)
            {
                case NodeType.JobNode:
                    // The job node uses the value of WM_CLOSE as its image index.
                    treeNode.ImageIndex = WM_CLOSE;
                    break;
                case NodeType.GroupNodeStatic:
                    treeNode.ImageIndex = 15;
                    break;
                case NodeType.WeldNode:
                    String weldType = jobStore.GetWeldType(Guid.Parse(treeNode.Name));
                    switch (weldType)
                    {
                        case "Circle":
                            treeNode.ImageIndex = 3;
                            break;
                        case "Point":
                            treeNode.ImageIndex = 1;
                            break;
                        case "Line":
                            treeNode.ImageIndex = 2;
                            break;
                        case "Polyline":
                            treeNode.ImageIndex = 4;
                            break;
                        case "Text":
                            treeNode.ImageIndex = 7;
                            break;
                        case "HText":
                            treeNode.ImageIndex = 8;
                            break;
                        case "Spline":
                            treeNode.ImageIndex = 5;
                            break;
                        case "Spiral":
                            treeNode.ImageIndex = 9;
                            break;
                        case "PointArray":
                            treeNode.ImageIndex = 10;
                            break;
                        case "DXF":
                            treeNode.ImageIndex = 6;
                            break;
                        case "Rectangle":
                            treeNode.ImageIndex = 11;
                            break;
                        case "CShape":
                            treeNode.ImageIndex = 12;
                            break;
                        case "SShape":
                            treeNode.ImageIndex = 13;
                            break;
                        case "Multi":
                            treeNode.ImageIndex = 14;
                            break;
                        case "STL":
                            treeNode.ImageIndex = 18;
                            break;
                        case "ZigZag":
                        // "ZigZag" and "ZigZagShape" share one icon.
                        case "ZigZagShape":
                            treeNode.ImageIndex = 20;
                            break;
                        case "ActionControl":
                            treeNode.ImageIndex = 21;
                            break;
                        case "Image":
                            treeNode.ImageIndex = 22;
                            break;
                        case "Barcode":
                            treeNode.ImageIndex = 23;
                            break;
                        case "Points":
                            treeNode.ImageIndex = 24;
                            break;
                        case "STEP":
                            treeNode.ImageIndex = 25;
                            break;
                        case "SVG":
                            treeNode.ImageIndex = 26;
                            break;
                        case "SineWave":
                            treeNode.ImageIndex = 28;
                            break;
                        case "PointsAlignment":
                            treeNode.ImageIndex = 29;
                            break;
                        case "LinesAlignment":
                            treeNode.ImageIndex = 30;
                            break;
                        case "AlignmentObject":
                            treeNode.ImageIndex = 31;
                            break;
                        default:
                            // Any weld type string not listed throws, with the type named in the
                            // message.
                            throw new Exception("'" + weldType + "' is Unsupported Shape!!!");
                    }
                    break;
            }
        }
    }
}
