using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DigitalRune.Windows.Docking;
using Entity = devDept.Eyeshot.Entities.Entity;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Shapes;
using DaltaNix.Factories;
using HelperMethods = DaltaNix.Helpers.HelperMethods;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.ImageDatabase;
using IpgMarkingGraphicsLibrary.AlignmentObjects.UIControls;


namespace DaltaNix
{
    /// <summary>
    /// A <see cref="DockableForm"/> subclass for configuring a job and its weld shapes.
    /// </summary>
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        #region Interface Methods and Properties

        //  +===========================================================+
        //  !                   Interface Methods and Properties:       !
        //  +===========================================================+

        #region ILocationSelectionHost implementation

        #region Implemented Methods

        /// <summary>
        /// Initializes <see cref="IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.ILocationSelectionHost"/>
        /// for AlignmentObject location selection mode.
        /// </summary>
        public void BeginLocationSelection(Action<double, double> onLocationSelected)
        {
            // The preview size comes from the camera field of view in the configuration, so the
            // selection frame matches what the camera can see.
            _locationCallback = onLocationSelected;
            _locationSelectionModeIsOn = true;
            _locationPreviewWidth = mainForm.DaltaNixConfig.CameraSettings.CameraFOVWidth;
            _locationPreviewHeight = mainForm.DaltaNixConfig.CameraSettings.CameraFOVHeight;
        }

        /// <summary>
        /// Initializes <see cref="IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.ILocationSelectionHost"/>
        /// for AlignmentObject location selection mode using alternate specified preview dimensions.
        /// </summary>
        public void BeginLocationSelection(Action<double, double> onLocationSelected, float previewWidth, float previewHeight)
        {
            _locationCallback = onLocationSelected;
            _locationSelectionModeIsOn = true;
            _locationPreviewWidth = previewWidth;
            _locationPreviewHeight = previewHeight;
        }

        /// <summary>
        /// Updates the width and height of the preview layout used by <see cref="IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.ILocationSelectionHost"/>
        /// for AlignmentObject location selection.
        /// </summary>
        public void UpdateLocationSelectionDimensions(float previewWidth, float previewHeight)
        {
            _locationPreviewWidth = previewWidth;
            _locationPreviewHeight = previewHeight;

            // Disabling first and then re-enabling makes the selector pick up the new size; a
            // single enable call might keep the old frame. The selector is given half of each
            // dimension, so a 640 x 480 preview yields 320 and 240.
            viewportLayout.EnableLocationSelector(false, 0, 0, null);
            viewportLayout.EnableLocationSelector(
                true,
                _locationPreviewWidth / 2,
                _locationPreviewHeight / 2,
                mainForm.DaltaNixConfig.Settings.AlignmentObjectColor
            );
        }

        /// <summary>
        /// Queries live status of <see cref="IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.ILocationSelectionHost"/>
        /// for AlignmentObject location selection.
        /// </summary>
        internal bool LocationSelectionModeIsOn()
        {
            return _locationSelectionModeIsOn;
        }

        /// <summary>
        /// Ends <see cref="IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.ILocationSelectionHost"/>
        /// for AlignmentObject location selection.
        /// </summary>
        public void EndLocationSelection()
        {
            // Every piece of selection state is cleared here, so a later BeginLocationSelection
            // always starts from a blank callback and zero preview size.
            _locationCallback = null;
            _locationSelectionModeIsOn = false;
            _locationPreviewWidth = 0;
            _locationPreviewHeight = 0;
            bLocationSelectionInProgress = false;

            // Visibility of the alignment objects is restored before the selector is removed and
            // the scene redrawn, so the redraw shows them again.
            SetAlignmentObjectVisibilityForLocationSelection(hide: false);

            viewportLayout.EnableLocationSelector(false, 0, 0, null);
            viewportLayout.RefreshScene();
        }

        #endregion

        #endregion

        #endregion

        #region Private utility methods

        //  +===========================================================+
        //  !                   Private utility methods:                !
        //  +===========================================================+

        /// <summary>
        ///   <para>
        ///     Verifies that all the <see cref="TreeNode"/>s contained in the specified <paramref name="selectedNodes"/>
        ///     exist in the <see cref="JobTreeView"/> control.
        ///   </para>
        ///   <para>
        ///     This method should be called in order to ensure that the specified <paramref name="selectedNodes"/>
        ///     have not been detached from the <see cref="JobTreeView"/> (otherwise any data cached in these
        ///     nodes might be lost).
        ///   </para>
        /// </summary>
        /// <param name="selectedNodes">The list of the selected nodes to be verified.</param>
        /// <returns>True if all the selected nodes exist in the JobTreeView, false otherwise.</returns>
        /// <exception cref="System.NullReferenceException">
        /// If <paramref name="selectedNodes"/> is null.
        /// </exception>
        bool TreeNodesExistsInJobTreeView(List<TreeNode> selectedNodes)
        {
            foreach (TreeNode selectedNode in selectedNodes)
            {
                // Tag must hold a NodeType; any other value makes this cast throw. An empty list
                // returns true.
                switch ((NodeType) selectedNode.Tag)
                {
                    case NodeType.JobNode:
                        // Job node is always in the tree... unless for some reason it has no nodes.
                        if (JobTreeView.Nodes == null || JobTreeView.Nodes.Count <= 0) return false;
                        break;
                    case NodeType.GroupNodeOTF:
                    case NodeType.GroupNodeStatic:
                        if (!GroupNodeExistsInJobTreeView(selectedNode)) return false;
                        break;
                    case NodeType.WeldNode:
                        if (!WeldNodeExistsInJobTreeView(selectedNode)) return false;
                        break;
                    default:
                        // Unknown node types throw rather than being silently treated as missing.
                        throw new NotSupportedException(
                            String.Format("Node type \"{0}\" is not currently supported.", selectedNode.Tag)
                        );
                }
            }
            return true;
        }

        /// <summary>
        /// Determines if the specified TreeNode is a weld node and exists in the JobTreeView.
        /// </summary>
        /// <param name="targetNode">A TreeNode.</param>
        /// <returns>True if the specified TreeNode is a weld node and exists, false otherwise.</returns>
        bool WeldNodeExistsInJobTreeView(TreeNode targetNode)
        {
            // This guard allows only weld node types through, so a node whose Tag is any other
            // type returns false here.
            if ((NodeType)targetNode.Tag != NodeType.WeldNode) return false;

            if (JobTreeView == null) return false;
            if (JobTreeView.Nodes == null) return false;
            if (JobTreeView.Nodes.Count <= 0) return false;

            // Weld nodes are looked for one or two levels below the tree roots, and only by Name;
            // nodes nested deeper are not found.
            foreach (TreeNode nodeGroupNode in JobTreeView.Nodes)
            {
                if (nodeGroupNode.Nodes != null)
                {
                    foreach (TreeNode startStopNode in nodeGroupNode.Nodes)
                    {
                        if (startStopNode.Name.Equals(targetNode.Name)) return true;
                        foreach (TreeNode weldNode in startStopNode.Nodes)
                        {
                            if (weldNode.Name.Equals(targetNode.Name)) return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Determines if the specified TreeNode is a group node and exists in the JobTreeView.
        /// </summary>
        /// <param name="targetNode">A TreeNode.</param>
        /// <returns>True if the specified TreeNode is a group node and exists, false otherwise.</returns>
        bool GroupNodeExistsInJobTreeView(TreeNode targetNode)
        {
            if (!((NodeType)targetNode.Tag).IsGroupNode()) return false;

            if (JobTreeView == null) return false;
            if (JobTreeView.Nodes == null) return false;
            if (JobTreeView.Nodes.Count <= 0) return false;

            // The root level of the tree and the level below it are searched, and the match is by Name alone.
            foreach (TreeNode nodeGroupNode in JobTreeView.Nodes)
            {
                if (nodeGroupNode.Name.Equals(targetNode.Name)) return true;
                foreach (TreeNode childGroupNode in nodeGroupNode.Nodes)
                {
                    if (childGroupNode.Name.Equals(targetNode.Name)) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the first group with a processing object.
        /// </summary>
        /// <returns>Treenode</returns>
        TreeNode GetFirstGroupWithProcessingObject()
        {

            // The first group under the job node that contains any processing object is returned;
            // a group holding only non processing types is skipped.
            foreach (TreeNode group in JobTreeView.Nodes[0].Nodes)
            {//Top level group between the job and the weld object.
                foreach (TreeNode weldObj in group.Nodes)
                {
                    System.Type objectType = (this.GetEntityFromTreeNode(weldObj.Name.ToString(), "")).EntityData.GetType();
                    if (!NON_PROCESSING_OBJECT_TYPES.Contains(objectType))
                        return group;
                }
            }

            // If no group qualifies, the first group is returned instead. This throws when the job
            // node has no groups.
            return JobTreeView.Nodes[0].Nodes[0];
        }

        private void toolStripButtonLaserOnMonitorTrainingStatus_Click(object sender, EventArgs e)
        {
            JobMonitorTrainingStatus jobMonitorTrainingStatus = new JobMonitorTrainingStatus(this.mainForm);
            jobMonitorTrainingStatus.ShowDialog(this);
        }


        /// <summary>
        /// Removes an Offset Delay Action from the JobTree
        /// </summary>
        /// <remarks>
        /// The Offset Shape can be encased by a group or at the root directly one level below the "Job: " node.
        /// </remarks>
        private void RemoveOtfOffsetDelayAction()
        {
            string actionName = GetOtfOffsetDelayActionName();
            // The action name is read before this check; when the tree is empty there is nothing
            // to remove.
            if (JobTreeView.Nodes.Count <= 0) return;


            bool isDeletedAction = false;
            bool isDeletedOTF = false;
            // An action can be stored as a whole group named after the action, or as a node inside
            // a group. The first match of each kind is deleted, and the loop stops once both have
            // been found.
            foreach (TreeNode group in JobTreeView.Nodes[0].Nodes.Cast<TreeNode>().ToList())
            {
                if (!isDeletedOTF)
                {
                    if (group.Text.Equals(actionName))
                    {
                        DeleteGroup(group, false);
                        isDeletedOTF = true;
                        // A deleted group is not searched for child actions.
                        continue;
                    }
                }

               


                if (!isDeletedAction)
                {
                    //Get the only node in the list
                    foreach (TreeNode action in group.Nodes)
                    {
                        if (action.Text.Equals(actionName))
                        {
                            DeleteNode(action);
                            isDeletedAction = true;
                            break;
                        }
                    }
                }

                // both are done and the foreach can break.
                if (isDeletedOTF && isDeletedAction) break;
            }
        }

        /// <summary>
        /// Checks all the weld weldObjects in the current Job 
        /// to see if any of them are using any of the guide lasers
        /// for they reference system. This is used to start the guide
        /// lasers that are needed. 
        /// </summary>
        /// <returns></returns>
        public bool IsAnyShapeUsingGuide()
        {
            for (int i=0; i < m_weldObjects.Values.Count; ++i)
            {
                var shape = m_weldObjects.Values.ElementAt(i).EntityData;

                // Only weld shapes count here, and action controls and imported STL and STEP
                // models are excluded. A shape counts when its Laser index is 0.
                if (shape is WeldShapesBase && !(shape is ActionControl) && !(shape is STLShape) && !(shape is STEPShape) && (shape as WeldShapesBase).WeldingData.Laser == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Public entry point for access to increment loop count from inner weld shapes.
        /// </summary>
        public void IncrementLoopCount() 
        {  
            if (mainForm != null) mainForm.IncrementLoopCount();
        }

        internal void FocusOnSimulatedTrajectory()
        {
            if (simulatedTrajectoryDataGrid != null && simulatedTrajectoryDataGrid.Visible)
            {
                simulatedTrajectoryDataGrid.Focus();
            }
        }

        private void UpdateRobotTrajectoryTimes()
        {
            // The times are always rebuilt, and an empty list is used when no trajectory exists,
            // so robotTrajectoryTimes is never left holding times from an earlier trajectory.
            switch (CheckForTrajectory())
            {
                case TrajectoryTypes.Simulated:
                    robotTrajectoryTimes = Srtm.InterpolatedTrajectory.Select(interpolatedPoint => interpolatedPoint.TrajectoryEntry)
                        .Select(trajectoryEntry => trajectoryEntry.Time).ToList();
                    break;
                case TrajectoryTypes.Recorded:
                    robotTrajectoryTimes = recordedRobotTrajectory.Trajectory.Select(p => p.Time).ToList();
                    break;
                default:
                    robotTrajectoryTimes = new List<double>();
                    break;
            }
        }

        internal void UpdateSimulatedPointInDataWindow()
        {
            if (JobTreeView.SelectedNodes.Count > 0)
            {
                // The data window is refreshed only when every selected node is a group node; a
                // single non group node stops the update.
                foreach (TreeNode node in JobTreeView.SelectedNodes)
                    if (!((NodeType)node.Tag).IsGroupNode())
                        return;
                SetSelectedGroupNodes();
            }
        }

        internal void RestoreGroupIds(Welding.GroupData[] groupsToRestore)
        {
            foreach (Welding.GroupData g in groupsToRestore)
            {
                // Group IDs are read back from the stored serialized group data in jobStore. The
                // stored data is looked up by each entry's Id, and each entry must already have
                // that Id in m_groupData.
                m_groupData[g.Id].GroupId = ((Welding.GroupData)HelperMethods.ByteArrayToObject(jobStore.GetGroupData(g.Id))).GroupId;
            }
        }

        #endregion

        private void addCopy2DPointToPointsClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadRegisterUserControl loadRegisterUserControl = new LoadRegisterUserControl();

            string promptToEnterName = string.Format(Properties.Resources.PromptToEnterPointName, pointToBeAddedToPointClipboard);
            loadRegisterUserControl.Prompt = promptToEnterName;

            OperatorInputDialog operatorInputDialog = new OperatorInputDialog() { ShowDontAskAgain = false, Buttons = MessageBoxButtons.OK, MessageIcon = MessageBoxIcon.Question, Control = loadRegisterUserControl };
            operatorInputDialog.ShowDialog();

            // An empty name leaves the clipboard unchanged. An existing name is overwritten
            // instead of added again, so duplicates never raise an error.
            if (!string.IsNullOrEmpty(loadRegisterUserControl.RegisterValue))
            {
                if (Globals.PointsClipboard.ContainsKey(loadRegisterUserControl.RegisterValue.ToString()))
                    Globals.PointsClipboard[loadRegisterUserControl.RegisterValue.ToString()] = pointToBeAddedToPointClipboard;
                else
                    Globals.PointsClipboard.Add(loadRegisterUserControl.RegisterValue.ToString(), pointToBeAddedToPointClipboard);
            }
        }

        private void contextMenuStripPointClipboard_Opening(object sender, CancelEventArgs e)
        {
            // Both items are hidden first, so each opening shows only the item that fits the
            // current selection.
            addPointToAlignmentObjectToolStripMenuItem.Visible = false;
            addLineToLinesAlignmentToolStripMenuItem.Visible = false;

            // Only the first selected node decides the node type, while the entity is looked up
            // through SelectedNode.
            switch ((NodeType)JobTreeView.SelectedNodes[0].Tag)
            {
                case NodeType.JobNode:
                case NodeType.GroupNodeStatic:
                case NodeType.GroupNodeOTF:
                    break;
                case NodeType.WeldNode:
                    Entity selectedEntity = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name);
                    if (selectedEntity.EntityData is PointsAlignmentShape)
                    {
                        addPointToAlignmentObjectToolStripMenuItem.Visible = true;
                    }
                    else if (selectedEntity.EntityData is LinesAlignmentShape)
                    {
                        addLineToLinesAlignmentToolStripMenuItem.Visible = true;
                    }
                    break;
            }
        }

        private bool IsSelectedAlignmentObject()
        {
            Entity selectedEntity = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name);
            return (selectedEntity.EntityData is PointsAlignmentShape || 
                selectedEntity.EntityData is LinesAlignmentShape ||
                selectedEntity.EntityData is AlignmentObjectShape);
        }

        private void addPointToAlignmentObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is shown only for points alignment shapes, so the cast is expected to
            // succeed.
            PointsAlignmentShape PAShape = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name).EntityData as PointsAlignmentShape;
            PAShape.Alignment.AddPoint(pointToBeAddedToPointClipboard);
            UpdateWeldShape(PAShape);
            // An open points editor is told about the new point so its list stays in step.
            if (pointsAlignmentConfigurationWindow != null)
                pointsAlignmentConfigurationWindow.NewPointAdded();
        }

        private void addLineToLinesAlignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LinesAlignmentShape LAShape = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name).EntityData as LinesAlignmentShape;
            LAShape.Alignment.AddLine(pointToBeAddedToPointClipboard);
            UpdateWeldShape(LAShape);
        }

        private void editAlignmentPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenAlignmentConfigurationWindowObsolete();
        }

        private void editAlignmentObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenAlignmentObjectEditor();
        }

        public void OpenAlignmentObjectEditor()
        {
            AlignmentObjectShape PAShape = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name).EntityData as AlignmentObjectShape;

            if (PAShape != null)
            {
                // While the location selection form is open, the editor is not opened.
                if (LocationSelectionForm.IsOpen)
                {
                    return;
                }

                // Hardware is initialized only when the alignment uses a camera sensor and a
                // camera is configured.
                if (PAShape.Alignment.HasAnyCameraSensor() && mainForm.DaltaNixConfig.CameraSettings.Camera != CameraType.None)
                {
                    mainForm.InitializeHardwareForAO();
                }

                if (AlignmentObjectEditor != null)
                {
                    // When the editor already shows this same alignment, it is brought back
                    // instead of being built again.
                    if (AlignmentObjectEditor.AlignmentObject == PAShape.Alignment && AlignmentObjectEditor.Visible)
                    {
                        if (AlignmentObjectEditor.WindowState == FormWindowState.Minimized)
                        {
                            AlignmentObjectEditor.WindowState = FormWindowState.Normal;
                        }

                        AlignmentObjectEditor.Show();

                        return;
                    }

                    // An editor open for a different alignment is closed before a new one is made.
                    AlignmentObjectEditor.Close();
                    AlignmentObjectEditor = null;
                }

                mainForm.ChangeToSelectNone();

                // The parent group's text is used in the CSV name, so the selected node must have
                // a parent.
                string GroupForAO = JobTreeView.SelectedNode.Parent.Text;

                PAShape.Alignment.SetNameForCsv(jobName, GroupForAO);

                // A handler is added on each opening, so opening the same alignment again adds
                // another subscription.
                PAShape.Alignment.ExecutionCompleted += new IpgMarkingGraphicsLibrary.IPGCommon.Events.GenericDelegate<IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentObject>(AlignmentObject_ExecutionCompleted);

                // set a fresh reference to the passed AlignmentObject because deserialized object isn't always properly-initialized, e.g. EntityData.Segments
                AlignmentObjectEditor = new AlignmentObjectEditor(PAShape.Alignment);

                AlignmentObjectEditor.Show(this);

                var config = PAShape.Alignment.ImageDatabaseConfig;
                var database = PAShape.Alignment.aODatabase;

                // Auto run starts only in image database mode with at least one image group.
                if (config != null && 
                    config.Source == AcquisitionSource.ImageDatabase &&
                    database != null &&
                    database.ImageGroupsByTime != null && database.ImageGroupsByTime.Count > 0)
                {
                    AlignmentObjectEditor.AutoRunCurrentDbEntryIfInDbModeAsync();
                }
            }
        }

        private void OpenAlignmentConfigurationWindowObsolete()
        {
            if (GetEntityFromTreeNode(JobTreeView.SelectedNode.Name).EntityData is PointsAlignmentShape)
            {
                #region Old Points Alignment Object Editor / Calibration Function
                if (pointsAlignmentConfigurationWindow != null)
                {
                    pointsAlignmentConfigurationWindow.Close();
                    pointsAlignmentConfigurationWindow = null;
                }

                PointsAlignmentShape PAShape = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name).EntityData as PointsAlignmentShape;

                pointsAlignmentConfigurationWindow = new PointsAlignmentConfigurationWindow();

                // Setting the back reference to the owning shape comes before the alignment is
                // handed to the window.
                PAShape.Alignment.parentPointsAlignmentShape = PAShape;
                pointsAlignmentConfigurationWindow.AlignmentObject = PAShape.Alignment;
                pointsAlignmentConfigurationWindow.AlignmentPoints = PAShape.Alignment.AlignmentPoints;
                pointsAlignmentConfigurationWindow.mainForm = this.mainForm;
                pointsAlignmentConfigurationWindow.Title = JobTreeView.SelectedNode.Text;
                pointsAlignmentConfigurationWindow.StartPosition = FormStartPosition.Manual;
                // The window is centered over the main form by hand, because StartPosition is set
                // to Manual.
                pointsAlignmentConfigurationWindow.Location = new Point(mainForm.Location.X + (mainForm.Width - pointsAlignmentConfigurationWindow.Width) / 2, mainForm.Location.Y + (mainForm.Height - pointsAlignmentConfigurationWindow.Height) / 2);
                pointsAlignmentConfigurationWindow.Show();
                #endregion
            }
            else if (GetEntityFromTreeNode(JobTreeView.SelectedNode.Name).EntityData is LinesAlignmentShape)
            {
                LinesAlignmentShape selectedLinesAlignmentShape = GetEntityFromTreeNode(JobTreeView.SelectedNode.Name).EntityData as LinesAlignmentShape;
            }
        }

        private void ResetTrajectory()
        {
            if (TrajectoryExists())
            {
                Srtm.ClearTrajectoryModifications();
            }
        }

        private void toolStripButtonSensorOverride_Click(object sender, EventArgs e)
        {
            // Only alignment object shapes are reset; other entities are skipped by the null
            // conditional.
            m_weldObjects.Values.ToList().ForEach(entity => { (entity.EntityData as AlignmentObjectShape)?.Alignment.ResetSensorOverrideSettings(); });
            toolStripButtonSensorOverride.Visible = false;
        }

        private void toolStripButtonDisableCSVWrite_Click(object sender, EventArgs e)
        {
            bool setDirtyFlag = false;

            m_weldObjects.Values.ToList().ForEach(entity =>
            {
                AlignmentObjectShape aoShape = entity.EntityData as AlignmentObjectShape;

                // Only alignments that had logging on are changed and stored again, so the job is
                // marked dirty only when something really changed.
                if (aoShape != null && aoShape.Alignment.SaveMetricsToCSV)
                {
                    setDirtyFlag = true;
                    aoShape.Alignment.SaveMetricsToCSV = false;
                    this.UpdateJobStore(aoShape.Id);
                }
            });

            // The button is hidden whether or not any alignment was changed.
            toolStripButtonDisableCSVWrite.Visible = false;
            if (setDirtyFlag)
                this.JobIsDirty = setDirtyFlag;
        }

        private void SetAlignmentObjectVisibilityForLocationSelection(bool hide)
        {
            if (hide)
            {
                // Once a snapshot of visibility exists, another hide call must not overwrite it,
                // or the saved original states would be replaced by the hidden ones.
                if (_locationSelectionAlignmentObjectVisibility.Count > 0)
                {
                    return;
                }

                foreach (var entity in m_weldObjects.Values)
                {
                    if (entity?.EntityData is AlignmentObjectShape)
                    {
                        // The visibility is saved before the entity is hidden, so a later call
                        // with hide false can put back exactly what the user had.
                        _locationSelectionAlignmentObjectVisibility[entity] = entity.Visible;
                        entity.Visible = false;
                    }
                }
            }
            else
            {
                foreach (var pair in _locationSelectionAlignmentObjectVisibility)
                {
                    if (pair.Key != null)
                    {
                        pair.Key.Visible = pair.Value;
                    }
                }

                // Clearing the snapshot lets the next hide call take a new one.
                _locationSelectionAlignmentObjectVisibility.Clear();
            }
        }

        internal void ResetAOStatusInJobTree()
        {
            //Resets the OK or Not OK text of the alignment object whe running layers 
            m_weldObjects.Values.ToList().ForEach(entity =>
            {
                AlignmentObjectShape aoShape = entity.EntityData as AlignmentObjectShape;

                if (aoShape != null)
                {
                    SetAOStateInJobTree(aoShape.Alignment);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components can be null when the designer created none.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
