/*
 * Runs the job tree's context menu and the timeline controls of the job window. When the menu
 * opens, the type of the first selected tree node decides which items are shown. Click handlers
 * find the selected shapes through m_weldObjects or GetEntityFromTreeNode, change their data, and
 * then call UpdateBlockReference and UpdateJobStore so the viewport and the stored job match the
 * edit. Pose copy and paste pass data through the shared mainForm.copiedPose list. On the
 * timeline, a timer steps the strip's value, and value-change events turn that value into a
 * selected trajectory point or a beam-tracker position along the selected shape's segments.
 */
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DigitalRune.Windows.Docking;
using DaltaNix.Helpers;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Shapes.STLAlignment;
using IpgMarkingGraphicsLibrary;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entities = devDept.Eyeshot.Entities;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        /// <summary>
        /// Stores a pose for every selected weld node, two entries per shape: the centre first and
        /// then the rotation. The clear at the start means only the latest copy is kept. The menu
        /// shows this item only when exactly one node is selected, so normally one pair is stored,
        /// and paste reads indexes 0 and 1.
        /// </summary>
        private void copyPoseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainForm.copiedPose.Clear();

            JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.WeldNode).ToList().ForEach(n =>
            {
                Entity entity = GetEntityFromTreeNode(n.Name, "");
                if (entity.EntityData is WeldShapesBase b)
                {
                    // Both points go through a Point2D cast and Clone, so the stored entries do
                    // not share an object with the shape's live GlobalPose.
                    mainForm.copiedPose.Add((Point3D)((Point2D)b.GlobalPose.Center).Clone());
                    mainForm.copiedPose.Add((Point3D)((Point2D)b.GlobalPose.Rotation).Clone());
                }
            });
        }

        /// <summary>
        /// Reorders the selected MultiShape's lines with the Fastest2Opt sort. The sort runs on a
        /// cloned list, and the shape gets the result only after SortAndWeldLines has filled it
        /// through the ref parameter. UpdateBlockReference then rebuilds what the viewport draws.
        /// </summary>
        private void sortMultiShapeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MultiShape selectedShape = m_weldObjects[JobTreeView.SelectedNode.Name].EntityData as MultiShape;

            List<Line> linesSorted = selectedShape.Lines.Clone();

            WeldShapesBase.SortAndWeldLines(ref linesSorted, entityColor, SortType.Fastest2Opt, false, 0, true);

            selectedShape.Lines = linesSorted;

            UpdateBlockReference(selectedShape);
        }

        private void projectMultiShapeToSTLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selection is kept in the selectedMultiShape field before the ProjectToSTL window
            // opens. The window is shown non-modally and owned by mainForm, so the user can still
            // work with the tree while it is open.
            selectedMultiShape = m_weldObjects[JobTreeView.SelectedNode.Name].EntityData as MultiShape;
            ProjectToSTL pToSTLChild = new ProjectToSTL(m_weldObjects, mainForm)
            {
                Location = tvJob.PointToScreen(new System.Drawing.Point(tvJob.Bounds.Left, tvJob.Bounds.Bottom))
            };
            pToSTLChild.Show(mainForm);
        }

        private void partAlignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes this window, the main form and the selected node's entity from m_weldObjects
            // to the alignment driver, which then runs the whole alignment process.
            STLAlignmentDriver alignment = new STLAlignmentDriver(this, mainForm, m_weldObjects[JobTreeView.SelectedNode.Name]);
            alignment.RunAlignmentProcess();
        }

        private void createMultiShapeFromSTLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens like the project-to-STL window, below the tree view and owned by mainForm, but
            // it gets no selected shape.
            CreateMultiShapeFromSTL pToSTLChild = new CreateMultiShapeFromSTL(mainForm)
            {
                Location = tvJob.PointToScreen(new System.Drawing.Point(tvJob.Bounds.Left, tvJob.Bounds.Bottom))
            };
            pToSTLChild.Show(mainForm);
        }


        private void convertToMultiShapeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The status text returns to Idle only when the conversion finishes. If an
                // exception is thrown, it is reported without a blocking prompt and the converting
                // message stays on the status bar.
                mainForm.UpdateStatusBarStatus(Resources.ConvertingSelectedToMultiShape);
                ConvertSelectedToMultiShape();
                mainForm.UpdateStatusBarStatus(Resources.Idle);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void convertToMultiPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same status and error handling as the MultiShape conversion above.
                mainForm.UpdateStatusBarStatus(Resources.ConvertingSelectedToMultiPoints);
                ConvertSelectedToMultiPoints();
                mainForm.UpdateStatusBarStatus(Resources.Idle);
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void zoomFitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ZoomFit fits the view to the scene, and Invalidate makes the viewport repaint
                // with the new camera.
                viewportLayout.ZoomFit(true);
                viewportLayout.Invalidate();
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        /// <summary>
        /// Opens the shape editor dialog on a copy of the selected MultiShape's lines. OK replaces
        /// the lines, while Cancel leaves the shape unchanged. The fill setting is saved first and
        /// restored after the dialog closes, whichever button was used.
        /// </summary>
        private void editMultiShapeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MultiShape selectedShape = m_weldObjects[JobTreeView.SelectedNode.Name].EntityData as MultiShape;
            var viewPort = new DrawShape();

            //Hide fill to improve performance while creating shapes
            bool filled = selectedShape.Fill;
            if (filled)
            {
                selectedShape.Fill = false;

                // The block reference is rebuilt without fill before the dialog opens, so the
                // viewport shows the unfilled shape during editing.
                UpdateBlockReference(selectedShape);
            }
            viewPort.WeldingSurface = mainForm.DaltaNixConfig.WeldingSurface;
            viewPort.Lines = selectedShape.Lines.Clone();
            viewPort.Unit = JobUnit;
            viewPort.JobViewPortLayout = viewportLayout;
            // CreatingMode false opens the dialog on an existing shape rather than starting a new
            // one.
            viewPort.CreatingMode = false;

            if (viewPort.ShowDialog() == DialogResult.OK)
            {
                selectedShape.Lines = viewPort.Lines;
                UpdateBlockReference(selectedShape);
            }

            // Fill is switched back on only if it was on before, and the block reference is
            // rebuilt again to draw it.
            if (filled)
            {
                selectedShape.Fill = true;
                UpdateBlockReference(selectedShape);
            }
        }

        private void editPointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works like the MultiShape editor but for a Points shape. The dialog gets a new list,
            // so edits only reach the shape if OK is pressed.
            Points selectedShape = m_weldObjects[JobTreeView.SelectedNode.Name].EntityData as Points;
            DrawPoints viewPort = new DrawPoints();
            viewPort.WeldingSurface = mainForm.DaltaNixConfig.WeldingSurface;
            viewPort.Points = new List<Entities.Point>();
            // X and Y are read through a Point2D cast and Z from the point itself. The size
            // argument 3 is the same one the MultiPoints conversion uses for the points it
            // creates.
            selectedShape.Points.ForEach(p => viewPort.Points.Add(new Entities.Point(new Point3D(((Point2D)p).X, ((Point2D)p).Y, p.Z), 3)));

            viewPort.Unit = JobUnit;
            viewPort.JobViewPortLayout = viewportLayout;
            if (viewPort.ShowDialog() == DialogResult.OK)
            {
                selectedShape.PointsList = viewPort.Points;
                UpdateBlockReference(selectedShape);
            }
        }

        private void exportToDXFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export runs only when the operator answers Yes. No owner form is passed to the
            // question dialog.
            if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Resources.ExportingMultiShapeToDXF, (Form)null) == DialogResult.Yes)
            {
                ExportFile();
            }
        }

        /// <summary>
        /// Merges the selected weld shapes into one new MultiShape and deletes the source nodes.
        /// Only nodes tagged as weld nodes count. The first of them decides the new node's parent,
        /// group data, welding data, offsets and transform flags. Every counted shape adds all its
        /// weld line segments. The lines are collected during the loop and added to the new shape
        /// only after it, followed by one redraw, one store update and a job-node reselection. If
        /// no weld node is selected, nothing is created.
        /// </summary>
        public void ConvertSelectedToMultiShape()
        {
            MultiShape offspring = null;
            List<Line> lineTobeAdded = new List<Line>();
            TreeNode offspringNode = null;

            for (int i = 0; i < JobTreeView.SelectedNodes.Count; i++)
            {
                TreeNode selectedNode = JobTreeView.SelectedNodes[i];
                if ((NodeType)selectedNode.Tag == NodeType.WeldNode)
                {
                    TreeNode toBeDeletedNode = selectedNode;
                    Entity selectedEntity = GetEntityFromTreeNode(selectedNode.Name, "");
                    WeldShapesBase selectedShape = ((WeldShapesBase)selectedEntity.EntityData).Clone() as WeldShapesBase;
                    // A block reference is built from a clone of each shape. Only the one built
                    // for the first weld node is used, as the new MultiShape's entity after its
                    // EntityData is replaced.
                    BlockReference brcNew = selectedShape.ToBlockReference("", viewportLayout, entityColor, alignmentEntityColor);
                    OperatingMode operatingMode = OperatingMode.Unknown;
                    if (offspring == null)
                    {
                        TreeNode parentNode = selectedNode.Parent;
                        offspring = new MultiShape();
                        offspring.Unit = JobUnit;
                        brcNew.EntityData = offspring;

                        if (offspring.GroupData == null)
                        {
                            // A new shape that has no group data takes the group data of the
                            // parent node it is added under.
                            SetGroupData(offspring, GetGroupData(parentNode.Name, false));
                        }

                        // AddElement gives back the new tree node through offspringNode. The final
                        // block is skipped if this node is null.
                        AddElement(offspring.Name, brcNew, selectedShape.WeldingData, parentNode, out offspringNode, true, "", true);

                        offspring.Lines = new List<Line>();
                        offspring.WeldingData = selectedShape.WeldingData;
                        // Offsets, ApplyOffsets and ApplyTransform come from the first shape only.
                        // Later shapes add their lines but none of these settings.
                        offspring.Offsets = selectedShape.Offsets;
                        offspring.ApplyOffsets = selectedShape.ApplyOffsets;
                        offspring.ApplyTransform = selectedShape.ApplyTransform;
                    }

                    //Get line segments of the shape
                    GetWeldLineSegments(Guid.Parse(selectedShape.Id), out operatingMode).ForEach(l =>
                    {
                        // Each segment is copied into a new Line with fresh Point3D ends, so the
                        // MultiShape does not share point objects with the segment list.
                        Line line = new Line(new Point3D(l.Start.X, l.Start.Y, l.Start.Z), new Point3D(l.End.X, l.End.Y, l.End.Z));
                        lineTobeAdded.Add(line);
                    });

                    //Delete current toBeDeletedNode
                    DeleteNode(toBeDeletedNode);
                }
            }

            if (offspring != null && offspringNode != null)
            {
                // For example, selecting a two-segment shape and a three-segment shape gives a
                // MultiShape with five lines, in selection order.
                lineTobeAdded.ForEach(l => offspring.Lines.Add(l));
                UpdateBlockReference(offspring);
                UpdateJobStore(offspringNode.Name);
                SelectJobNode();
            }
        }

        /// <summary>
        /// Follows the same merge steps as ConvertSelectedToMultiShape, but builds a Points shape.
        /// Each weld line segment adds only its start point. Offsets and transform flags are not
        /// copied, and the operating mode is set from the job's operation type.
        /// </summary>
        public void ConvertSelectedToMultiPoints()
        {
            Points offspring = null;
            List<Entities.Point> pointsTobeAdded = new List<Entities.Point>();
            TreeNode offspringNode = null;

            for (int i = 0; i < JobTreeView.SelectedNodes.Count; i++)
            {
                TreeNode selectedNode = JobTreeView.SelectedNodes[i];
                if ((NodeType)selectedNode.Tag == NodeType.WeldNode)
                {
                    TreeNode toBeDeletedNode = selectedNode;
                    Entity selectedEntity = GetEntityFromTreeNode(selectedNode.Name, "");
                    WeldShapesBase selectedShape = ((WeldShapesBase)selectedEntity.EntityData).Clone() as WeldShapesBase;
                    BlockReference brcNew = selectedShape.ToBlockReference("", viewportLayout, entityColor, alignmentEntityColor);
                    OperatingMode operatingMode = OperatingMode.Unknown;
                    if (offspring == null)
                    {
                        TreeNode parentNode = selectedNode.Parent;
                        offspring = new Points();
                        offspring.Unit = JobUnit;
                        brcNew.EntityData = offspring;

                        if (offspring.GroupData == null)
                        {
                            SetGroupData(offspring, GetGroupData(parentNode.Name, false));
                        }

                        AddElement(offspring.Name, brcNew, selectedShape.WeldingData, parentNode, out offspringNode, true, "", true);

                        offspring.PointsList = new List<Entities.Point>();
                        offspring.WeldingData = selectedShape.WeldingData;

                        // Welding, Marking and Cleaning map to Points, PointsMark and PointsClean.
                        // For any other operation, the mode copied from the first shape is left as
                        // it is.
                        if (JobOperation == OperationType.Welding)
                            offspring.WeldingData.OperatingMode = OperatingMode.Points;
                        else if (JobOperation == OperationType.Marking)
                            offspring.WeldingData.OperatingMode = OperatingMode.PointsMark;
                        else if (JobOperation == OperationType.Cleaning)
                            offspring.WeldingData.OperatingMode = OperatingMode.PointsClean;

                    }

                    //Get line segments of the shape
                    GetWeldLineSegments(Guid.Parse(selectedShape.Id), out operatingMode).ForEach(l =>
                    {
                        // A segment's end point is never used. For example, a closed square made
                        // of four segments gives four points, one at each corner, because each
                        // segment's end is the next segment's start.
                        Entities.Point point = new Entities.Point(new Point3D(l.Start.X, l.Start.Y, l.Start.Z), 3);
                        pointsTobeAdded.Add(point);
                    });

                    //Delete current toBeDeletedNode
                    DeleteNode(toBeDeletedNode);
                }
            }

            if (offspring != null && offspringNode != null)
            {
                pointsTobeAdded.ForEach(p => offspring.PointsList.Add(p));
                UpdateBlockReference(offspring);
                UpdateJobStore(offspringNode.Name);
                SelectJobNode();
            }
        }

        /// <summary>
        /// Applies the copied pose to every selected weld shape. Entry 0 sets the centre and entry
        /// 1 sets the rotation, and each is skipped if it is missing or null. With only one entry,
        /// only the centre changes. Undo recording is turned off during the loop and back on
        /// afterwards, so the whole paste becomes one undo action added at the end.
        /// </summary>
        private void pastePoseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mainForm.copiedPose != null)
            {
                IEnumerable<TreeNode> selected = JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.WeldNode);
                UndoQueuActive = false;
                selected.ToList().ForEach(n =>
                {
                    Entity entity = GetEntityFromTreeNode(n.Name, "");
                    if (entity.EntityData is WeldShapesBase b)
                    {
                        if (mainForm.copiedPose.Count > 0
                            && mainForm.copiedPose[0] != null)
                        {
                            b.GlobalPose.Center = ((Point2D)mainForm.copiedPose[0]).Clone() as Point3D;
                        }

                        if (mainForm.copiedPose.Count > 1
                            && mainForm.copiedPose[1] != null)
                        {
                            b.GlobalPose.Rotation = ((Point2D)mainForm.copiedPose[1]).Clone() as Point3D;
                        }

                        // The job store is updated before the block reference is rebuilt, for each
                        // shape in turn.
                        UpdateJobStore(n.Name);
                        UpdateBlockReference(b.Id, b, entity, true, true, true);
                    }
                });

                // The property grid is refreshed once, after all shapes are changed, so it shows
                // the pasted pose.
                mainForm.dataWindow.RefreshPropertyGrid();
                UndoQueuActive = true;
                JobIsDirty = true;

                AddUndoAction();
            }
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Label editing is switched on here, and BeginEdit starts editing the selected node's
            // text straight away.
            JobTreeView.LabelEdit = true;
            JobTreeView.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Public entry point that lets other code start a rename the same way as the menu item.
        /// </summary>
        public void RenameToolStripMenuItem()
        {
            renameToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JobTreeView.CollapseAll();
        }

        /// <summary>
        /// Selects every weld shape that sits directly under a group node, two levels below the
        /// root job node. Deeper nodes are not visited. Control actions, STL, STEP and alignment
        /// object shapes are left out. The list replaces the tree's selection and is also passed to
        /// the data window, so the property view matches the selection.
        /// </summary>
        private void selectAllWeldShapesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<TreeNode> selectedNodes = new List<TreeNode>();
            // Nodes[0] is used as the job root. Its children are walked as groups and their
            // children as welds.
            TreeNode jobNode = JobTreeView.Nodes[0];
            for (int i = 0; i < jobNode.Nodes.Count; i++)
            {
                TreeNode objTreeNode = jobNode.Nodes[i];

                for (int j = 0; j < objTreeNode.Nodes.Count; j++)
                {
                    TreeNode wldTreeNode = objTreeNode.Nodes[j];
                    Entity entity = GetEntityFromTreeNode(wldTreeNode.Name, "");

                    if (entity.EntityData is WeldShapesBase &&
                        !(entity.EntityData is ActionControl) &&
                        !(entity.EntityData is STLShape) &&
                        !(entity.EntityData is STEPShape) &&
                        !(entity.EntityData is AlignmentObjectShape))
                    {
                        selectedNodes.Add(wldTreeNode);
                    }
                }
            }
            JobTreeView.SelectedNodes = selectedNodes;
            mainForm.dataWindow.SetData(selectedNodes);
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the first selected node's type decides the layout, so a mixed selection is
            // shown with the menu for whatever node comes first. For a node type not listed below,
            // item visibility is left as the previous opening set it.
            NodeType activeNodeType = (NodeType)JobTreeView.SelectedNodes[0].Tag;

            switch (activeNodeType)
            {
                // The job root only offers collapse-all and select-all-weld-shapes.
                case NodeType.JobNode:
                    snapToViewportToolStripMenuItem.Visible = false;
                    snapToRobotViewToolStripMenuItem.Visible = false;
                    snapGroupToRobotViewToolStripMenuItem.Visible = false;
                    copyPoseToolStripMenuItem.Visible = false;
                    pastePoseToolStripMenuItem.Visible = false;
                    renameToolStripMenuItem.Visible = false;
                    deleteToolStripMenuItem.Visible = false;
                    copyToolStripMenuItem.Visible = false;
                    pasteToolStripMenuItem.Visible = false;
                    copyProcessingDataToolStripMenuItem.Visible = false;
                    pasteProcessingDataToolStripMenuItem.Visible = false;
                    editMultiShapeToolStripMenuItem.Visible = false;
                    editPointsToolStripMenuItem.Visible = false;
                    sortMultiShapeToolStripMenuItem.Visible = false;
                    exportToDXFToolStripMenuItem.Visible = false;
                    projectMultiShapeToSTLToolStripMenuItem.Visible = false;
                    createMultiShapeFromSTLToolStripMenuItem.Visible = false;
                    partAlignmentToolStripMenuItem.Visible = false;
                    collapseAllToolStripMenuItem.Visible = true;
                    selectAllWeldShapesToolStripMenuItem.Visible = true;
                    convertToMultiShapeToolStripMenuItem.Visible = false;
                    convertToMultiPointToolStripMenuItem.Visible = false;
                    zoomFitToolStripMenuItem.Visible = false;
                    pasteGroupWorldViewPoseToolStripMenuItem.Visible = false;
                    copyGroupWorldViewPoseToolStripMenuItem.Visible = false;
                    editAlignmentPointsToolStripMenuItem.Visible = false;
                    editAlignmentObjectToolStripMenuItem.Visible = false;
                    break;

                case NodeType.GroupNodeStatic:
                case NodeType.GroupNodeOTF:
                    snapToViewportToolStripMenuItem.Visible = false;
                    snapToRobotViewToolStripMenuItem.Visible = false;
                    // Snapping a group to the robot view needs live robot tracking, a Default or
                    // PointAndShoot job, and world view all at the same time.
                    snapGroupToRobotViewToolStripMenuItem.Visible = bRobotTrackingInProgress && (JobType == JobType.Default || JobType == JobType.PointAndShoot) && WorldView;
                    copyPoseToolStripMenuItem.Visible = false;
                    pastePoseToolStripMenuItem.Visible = false;
                    renameToolStripMenuItem.Visible = true;
                    deleteToolStripMenuItem.Visible = true;
                    copyToolStripMenuItem.Visible = false;
                    pasteToolStripMenuItem.Visible = true;
                    copyProcessingDataToolStripMenuItem.Visible = false;
                    pasteProcessingDataToolStripMenuItem.Visible = false;
                    editMultiShapeToolStripMenuItem.Visible = false;
                    sortMultiShapeToolStripMenuItem.Visible = false;
                    editPointsToolStripMenuItem.Visible = false;
                    exportToDXFToolStripMenuItem.Visible = false;
                    projectMultiShapeToSTLToolStripMenuItem.Visible = false;
                    partAlignmentToolStripMenuItem.Visible = false;
                    createMultiShapeFromSTLToolStripMenuItem.Visible = false;
                    collapseAllToolStripMenuItem.Visible = false;
                    selectAllWeldShapesToolStripMenuItem.Visible = true;
                    convertToMultiShapeToolStripMenuItem.Visible = false;
                    convertToMultiPointToolStripMenuItem.Visible = false;
                    zoomFitToolStripMenuItem.Visible = false;
                    pasteGroupWorldViewPoseToolStripMenuItem.Visible = WorldView;
                    copyGroupWorldViewPoseToolStripMenuItem.Visible = WorldView;
                    editAlignmentPointsToolStripMenuItem.Visible = false;
                    editAlignmentObjectToolStripMenuItem.Visible = false;
                    break;

                case NodeType.WeldNode:
                    // Some flags start true and some false. CheckSelectedShapes gets them by ref
                    // and sets them from the selected shapes, and the visibility rules below are
                    // built from the results.
                    bool shapeHasShapesInside = false, isMultiShape = true, isMultiPoint = true,
                         isAlignmentNode = true, isDrawingAlignmentShape = false, isProjectMultiShapeToSTL = true, isAlignmentObject = false;
                    bool onTheFlyMode = (JobType == JobType.OnTheFly);
                    CheckSelectedShapes(ref shapeHasShapesInside, ref isMultiShape, ref isMultiPoint,
                        ref isAlignmentNode, ref isDrawingAlignmentShape, ref isProjectMultiShapeToSTL, ref isAlignmentObject);

                    // Pose snapping and pose copy and paste are offered only in on-the-fly jobs,
                    // only for shapes that contain no other shapes, and never for alignment
                    // objects.
                    snapToViewportToolStripMenuItem.Visible = !shapeHasShapesInside && onTheFlyMode && !isAlignmentObject;
                    snapToRobotViewToolStripMenuItem.Visible = !shapeHasShapesInside && bRobotTrackingInProgress && !isAlignmentObject;
                    snapGroupToRobotViewToolStripMenuItem.Visible = false;
                    copyPoseToolStripMenuItem.Visible = !shapeHasShapesInside && JobTreeView.SelectedNodes.Count == 1 && onTheFlyMode && !isAlignmentObject;
                    pastePoseToolStripMenuItem.Visible = !shapeHasShapesInside && onTheFlyMode && !isAlignmentObject;

                    copyProcessingDataToolStripMenuItem.Visible = !shapeHasShapesInside && JobTreeView.SelectedNodes.Count == 1 && !isAlignmentObject;
                    pasteProcessingDataToolStripMenuItem.Visible = !shapeHasShapesInside  && !isAlignmentObject;

                    // Actions that need a single target (rename, copy, project to STL, part
                    // alignment, point edit and DXF export) are shown only when exactly one node
                    // is selected. Edit and sort for MultiShapes, delete and paste also allow
                    // several.
                    renameToolStripMenuItem.Visible = JobTreeView.SelectedNodes.Count == 1;
                    deleteToolStripMenuItem.Visible = true;
                    copyToolStripMenuItem.Visible = JobTreeView.SelectedNodes.Count == 1;
                    pasteToolStripMenuItem.Visible = true;
                    editMultiShapeToolStripMenuItem.Visible = isMultiShape;
                    projectMultiShapeToSTLToolStripMenuItem.Visible = isMultiShape && JobTreeView.SelectedNodes.Count == 1;
                    createMultiShapeFromSTLToolStripMenuItem.Visible = isAlignmentNode && JobTreeView.SelectedNodes.Count == 1;
                    partAlignmentToolStripMenuItem.Visible = isAlignmentNode && JobTreeView.SelectedNodes.Count == 1;
                    editPointsToolStripMenuItem.Visible = isMultiPoint && JobTreeView.SelectedNodes.Count == 1;
                    sortMultiShapeToolStripMenuItem.Visible = isMultiShape;
                    exportToDXFToolStripMenuItem.Visible = isMultiShape && JobTreeView.SelectedNodes.Count == 1;
                    collapseAllToolStripMenuItem.Visible = false;
                    selectAllWeldShapesToolStripMenuItem.Visible = false;
                    // Both conversions use the isProjectMultiShapeToSTL flag together with the
                    // no-nested-shapes check.
                    convertToMultiShapeToolStripMenuItem.Visible = !shapeHasShapesInside && isProjectMultiShapeToSTL;
                    convertToMultiPointToolStripMenuItem.Visible = !shapeHasShapesInside && isProjectMultiShapeToSTL;
                    zoomFitToolStripMenuItem.Visible = true;
                    pasteGroupWorldViewPoseToolStripMenuItem.Visible = false;
                    copyGroupWorldViewPoseToolStripMenuItem.Visible = false;
                    editAlignmentPointsToolStripMenuItem.Visible = isDrawingAlignmentShape;
                    editAlignmentObjectToolStripMenuItem.Visible = isAlignmentObject;
                    break;
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deleting is allowed only for users authorized for Edit_Job. Otherwise the click does
            // nothing and shows no message.
            if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
            {
                DeleteWeld();
            }
        }

        /// <summary>
        /// Public entry point that runs the same authorization check and delete as the menu click.
        /// </summary>
        public void DeleteToolStripMenuItem_Click()
        {
            deleteToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copy and paste use the same Edit_Job check and also do nothing silently when it
            // fails.
            if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
            {
                CopyWeld();
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
            {
                PasteWeld();
            }
        }

        private void TimeLineStrip_TimelinClearedEvent()
        {
            // When the timeline is cleared, its value goes back to 0 unless the current trajectory
            // is a simulated one.
            if (CheckForTrajectory() != TrajectoryTypes.Simulated)
            {
                timeLineStrip.Value = 0;
            }
        }

        /// <summary>
        /// Moves the selection to the trajectory point whose time is closest to the timeline value,
        /// then moves the beam tracker to the point the strip passed in. For example, with times 0,
        /// 1.5 and 3 and a value of 2, the distances are 2, 0.5 and 1, so 1.5 is chosen. When two
        /// times are equally close, the earlier one in the list wins because OrderBy is stable.
        /// </summary>
        private void TimeLineStrip_ValueChangedEvent(double timeLineValue, double startTime, Point3D point)
        {
            if (robotTrajectoryTimes == null)
                return;

            if (robotTrajectoryTimes.Count <= 0)
                return;

            double closestMatch = robotTrajectoryTimes.OrderBy(v => Math.Abs(v - timeLineValue)).First();

            // The lookup compares time values exactly. It only works because closestMatch was
            // taken from robotTrajectoryTimes, so it is expected to match a trajectory entry's
            // Time. If no entry matches, nothing is selected.
            int idx = CurrentTrajectory.FindIndex(rte => rte.Time == closestMatch);

            if (idx != -1)
            {
                SelectTrajectoryPoint(idx);
                MoveBeamTrackerAtLocation(point);
            }
        }

        /// <summary>
        /// Treats the timeline value as a distance travelled along the selected shape's segments
        /// and moves the beam tracker to that spot. Segment lengths are added up until the total
        /// reaches the value. The remainder is then measured along that segment's unit direction.
        /// For example, with lengths 3 and 4 and a value of 5, the first segment ends at 3, so the
        /// point lies 2 units along the second segment. A value beyond the total length matches no
        /// segment and the tracker does not move.
        /// </summary>
        private void TimeLineStripBeamTracker_ValueChangedEvent(double timeLineValue, double startTime, Point3D point)
        {
            double overallTravelLength = 0, previousOverallTravelLength = 0;
            double passwindow = 0;
            Point3D newPoint = Point3D.Origin;
            Point3D pA = Point3D.Origin;
            Point3D pB = Point3D.Origin;

            foreach (LineSegment ls in selectedShapeLineSegments)
            {
                overallTravelLength += ls.Length;
                if (overallTravelLength >= timeLineValue)
                {
                    // previousOverallTravelLength holds the total length of the segments already
                    // passed, so passwindow is the distance into the current segment.
                    passwindow = timeLineValue - previousOverallTravelLength;
                    pA = new Point3D(ls.Start.X, ls.Start.Y, ls.Start.Z);
                    pB = new Point3D(ls.End.X, ls.End.Y, ls.End.Z);

                    double magnitude = Math.Sqrt(Math.Pow(pA.X - pB.X, 2) + Math.Pow(pA.Y - pB.Y, 2) + Math.Pow(pA.Z - pB.Z, 2));

                    // Dividing the direction by its magnitude makes it a unit vector, so
                    // passwindow is an actual distance and not a fraction of the segment.
                    newPoint.X = pA.X + passwindow * (pB.X - pA.X) / magnitude;
                    newPoint.Y = pA.Y + passwindow * (pB.Y - pA.Y) / magnitude;
                    newPoint.Z = pA.Z + passwindow * (pB.Z - pA.Z) / magnitude;

                    MoveBeamTrackerAtLocation(newPoint);
                    break;
                }
                else
                {
                    previousOverallTravelLength += ls.Length;
                }
            }
        }


        /// <summary>
        /// The hysteresis display is shown only for on-the-fly jobs and hidden for Default and
        /// PointAndShoot. Any other job type leaves it unchanged.
        /// </summary>
        public void UpdateHysteresis()
        {
            switch (JobType)
            {
                case JobType.Default:
                case JobType.PointAndShoot:
                    viewportLayout.HysteresisVisible(false);
                    break;

                case JobType.OnTheFly:
                    viewportLayout.HysteresisVisible(true);
                    break;
            }
        }

        private void buttonZoomTimeLine_Click(object sender, EventArgs e)
        {
            // A detached timeline window is opened only when the strip is not already zoomed. The
            // window gets the layout panel and the strip itself.
            if (!timeLineStrip.Zoomed)
            {
                TimeLineWindow timelineWin = new TimeLineWindow(this.tableLayoutPanelTimeLine, this.timeLineStrip);
                timelineWin.Show(this);
            }
        }

        /// <summary>
        /// Lets outside code set its own step size before toggling playback. It returns whether the
        /// animation is running after the toggle.
        /// </summary>
        public bool ToggleAnimateTimeline(double incr)
        {
            timeLinIncrement = incr;
            buttonPlay_Click(null, null);
            return timerAnimate.Enabled;
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            // A null sender means the call came from ToggleAnimateTimeline, which already set the
            // step. A button click sets the step to one hundredth of the strip's maximum, so a
            // full pass takes 100 ticks.
            if(sender != null)
                timeLinIncrement = timeLineStrip.MaximumValue / 100;
            timerAnimate.Enabled = !timerAnimate.Enabled;
            if (timerAnimate.Enabled)
            {
                buttonAnimate.Image = Resources.CameraStop;
            }
            else
            {
                buttonAnimate.Image = Resources.CameraStart;
            }
            // The detailed timeline window, if one is open, is told the new state so its play
            // button matches this one.
            if (detailedTimeLine3Window != null)
            {
                detailedTimeLine3Window.UpdateAnimationButton(timerAnimate.Enabled);
            }
        }

        private void timerAnimate_Tick(object sender, EventArgs e)
        {
            // Playback wraps around. With a maximum of 10 and a step of 0.1, a value of 9.95 would
            // go past 10, so it goes back to 0 instead of stopping at the end.
            if (timeLineStrip.Value + timeLinIncrement > timeLineStrip.MaximumValue)
            {
                timeLineStrip.Value = 0;
            }
            else
            {
                timeLineStrip.Value += timeLinIncrement;
            }

            timeLineStrip.Refresh();
        }

        /// <summary>
        /// Resizing the canvas reruns the window's initial setup with true passed in.
        /// </summary>
        public void UpdateCanvasSize()
        {
            InitialSetUp(true);
        }
    }
}
