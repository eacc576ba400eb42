/*
 * Handles the viewport side of the job window: parking the scan head at a picked point, checking
 * group and sequence IDs for uniqueness, showing weld shapes and their transformed copies,
 * managing camera and sensor pictures, and saving or loading scanned images. Shapes live in
 * m_weldObjects, keyed by tree node name, and are drawn as entities of viewportLayout. Each
 * shape's transformed copies are built from its block and kept in its transformedShapesEntities
 * list. During a camera scan that runs an alignment test, these copies collect in shapesBuffer
 * until UpdateBufferedShapes moves them into the viewport. Picture lists own their pictures until
 * ClearPictureList disposes them. Camera scans are gated by Globals.ScanCameraViewInProgress and
 * the current camera operation, then run on the thread pool through Worker_DoWork.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DigitalRune.Windows.Docking;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Units;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using ThreeDScanning;
using Point3D = devDept.Geometry.Point3D;
using UserUnits = ScanPackHelper.UserUnits;
using static DaltaNix.Helpers.Globals;
using static DaltaNix.Helpers.HelperMethods;
namespace DaltaNix
{
   public partial class JobWindow : DockableForm, ILocationSelectionHost
   {
       #region Implementation of ILocationSelectionHost

       /// <summary>
       /// Converts the welding surface limits with ConvertDimension and parks only if the point
       /// lies strictly inside them. The comparisons are strict, so with converted X limits of 0
       /// and 254, a point at X = 254 is rejected just like one at 300.
       /// </summary>
       public void ParkAtLocation(Point3D location)
       {
           float xStart = (float) ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.XStart);
           float xEnd = (float) ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.XEnd);
           float ystart = (float) ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.YStart);
           float yEnd = (float) ConvertDimension(mainForm.DaltaNixConfig.WeldingSurface.YEnd);
           if (location.X > xStart &&
               location.X < xEnd &&
               location.Y > ystart &&
               location.Y < yEnd)
           {
               // The scan pack units are set to the job unit before parking, so the location,
               // which is in job units, is read in the same unit.
               mainForm.scanPack.SetUnits((uint) JobUnit);
               mainForm.scanPack.ParkAt(location, true);
               // The marker mesh is added only after the park request has been sent.
               AddParkAtMesh(location);
           }
           else
           {
               // A point outside the area only logs a warning; nothing moves and no marker is
               // drawn.
               LogEvent(Properties.Resources.SelectPointWithinWorkArea, EventsMsgType.Warning);
           }
       }

       /// <summary>
       /// Only the marker mesh is updated here; the scan pack is not called, so no hardware move is
       /// requested.
       /// </summary>
       public void MoveBeamTrackerAtLocation(Point3D location)
       {
           AddParkAtMesh(location);
       }

       #endregion

       /// <summary>
       /// Treats value as inches and converts it to the current JobUnit; ParkAtLocation uses it for
       /// the welding surface limits.
       /// </summary>
       public double ConvertDimension(double value)
       {
           return DimensionConverter.ConvertDimension(UserUnits.Inches, value, JobUnit);
       }

        /// <summary>
        /// Passes CHECK_ALL_GROUPS so that no group is skipped in the comparison.
        /// </summary>
        public bool ValidateGroupDataGroupId(int gid, out string duplicateGroups)
        {
            return ValidateGroupDataGroupId(gid, CHECK_ALL_GROUPS, out duplicateGroups);
        }

        /// <summary>
        /// Returns true when no group of the current job uses gid. On the first group that does,
        /// its name is appended to duplicateGroups and the scan stops, so at most one name is
        /// reported. A group whose GUID equals guidToSkip is ignored, unless guidToSkip is null,
        /// empty or CHECK_ALL_GROUPS; this lets a group being edited check a new ID without
        /// clashing with its own stored one.
        /// </summary>
        public bool ValidateGroupDataGroupId(int gid, string guidToSkip, out string duplicateGroups)
        {
            duplicateGroups = string.Empty;

            var area = true;
            foreach (var groupGuid in jobStore.GetGroupsIds(jobStore.GetJobId()))
            {
                var guid = groupGuid.ToString();
                if (!string.IsNullOrEmpty(guidToSkip) && !guidToSkip.Equals(CHECK_ALL_GROUPS))
                {
                    if (guidToSkip.Equals(guid))
                        continue;
                }
                var groupData = GetGroupData(guid, false);

                if (groupData.GroupId != gid) continue;
                duplicateGroups += jobStore.GetGroupName(groupGuid);
                area = false;
                break;
            }
            return area;
        }

        /// <summary>
        /// Tries every ID from 0 to 255 and returns false as soon as one is free, so it returns
        /// true only when all 256 are taken. In the worst case that is 256 full passes over the
        /// job's groups.
        /// </summary>
        private bool AllGroupIdsInUse()
        {
            for (int gid = 0; gid <= 255; gid++)
            {
                string duplicateGroups;
                if (ValidateGroupDataGroupId(gid, out duplicateGroups))
                {
                    return false;
                }
            }

            // All group IDs are taken
            return true;
        }

        /// <summary>
        ///     Check if there is any group with an out-of-range Group ID (&lt; 0 or &gt; 255)
        /// </summary>
        /// <returns>True if any group Id is out of range; False otherwise</returns>
        public bool HasOutOfRangeGroupIds()
        {
            // Stops at the first group whose ID fails GroupData.IsGidOutOfRange, so no names are
            // built.
            foreach (var groupGuid in jobStore.GetGroupsIds(jobStore.GetJobId()))
            {
                var groupData = GetGroupData(groupGuid.ToString(), false);
                if (GroupData.IsGidOutOfRange(groupData.GroupId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///     Check if there is any group with an out-of-range Group ID (&lt; 0 or &gt; 255)
        /// </summary>
        /// <returns>True if any group Id is out of range; False otherwise</returns>
        public bool HasOutOfRangeGroupIds(out string outOfRangeGroups)
        {
            // Collects every offending group as "Name (id)", joined with ", ". For example, group
            // A with ID 300 and group B with ID -1 give "A (300), B (-1)". With none, the output
            // is an empty string and the method returns false.
            var outOfRangess = new List<string>();
            foreach (var groupGuid in jobStore.GetGroupsIds(jobStore.GetJobId()))
            {
                var groupData = GetGroupData(groupGuid.ToString(), false);
                if (GroupData.IsGidOutOfRange(groupData.GroupId))
                {
                    outOfRangess.Add($"{jobStore.GetGroupName(groupGuid)} ({groupData.GroupId})");
                }
            }

            outOfRangeGroups = string.Join(", ", outOfRangess);
            return outOfRangess.Count > 0;
        }

        public void UpdateGlobalSequenceId()
        {
            // Moves SequenceData.SequenceIndex up until no start-recording sequence uses it.
            // Because the name passed is empty, any sequence with that ID counts as a clash unless
            // its own name is also empty. For example, with sequences using 3 and 4 and an index
            // of 3, the index ends at 5.
            while (!ValidateSequenceId(SequenceData.SequenceIndex, string.Empty))
            {
                SequenceData.SequenceIndex++;
            }
        }
        /// <summary>
        /// Checks id the passed Id is unique
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="sequenceName"></param>
        /// <returns>true -> if the passed sequence Id is unique</returns>
        public bool ValidateSequenceId(int sid,string sequenceName)
        {
            // Walks every weld object and keeps only those whose EntityData is an ActionControl
            // holding an LDDAction whose LDDMethod is a StartRecordingSequence. A match with the
            // same ID but the same name is not a clash, so a sequence rechecking its own ID still
            // passes.
            bool area = true;
            for (int i = 0; i < m_weldObjects.Values.Count; i++)
            {
                object iobj = m_weldObjects.Values.ElementAt(i).EntityData;

                if (!(iobj is ActionControl)) continue;

                ActionControl control_i = iobj as ActionControl;
                if (!(control_i.Action is LDDAction)) continue;

                LDDAction action_i = control_i.Action as LDDAction;
                if (!(action_i.LDDMethod is StartRecordingSequence)) continue;

                StartRecordingSequence seqLddAction_i = action_i.LDDMethod as StartRecordingSequence;
                if( seqLddAction_i.SequenceId == sid && sequenceName != seqLddAction_i.SequenceName)
                {
                    area = false;
                    break;
                }
            }

            return area;
        }
        /// <summary>
        /// Checks if there is any duplicate sequence 
        /// </summary>
        /// <returns></returns>
        public bool IsThereDuplicateSequence()
        {
            // Tracks IDs and names in separate lists and returns true on the first repeat of
            // either. Two sequences sharing a name but not an ID still count as duplicates.
            List<int> existingEntries = new List<int>();
            List<string> existingEntriesNames = new List<string>();
            for (int i = 0; i < m_weldObjects.Values.Count; i++)
            {
                object iobj = m_weldObjects.Values.ElementAt(i).EntityData;

                if (!(iobj is ActionControl)) continue;

                ActionControl control_i = iobj as ActionControl;
                if (!(control_i.Action is LDDAction)) continue;

                LDDAction action_i = control_i.Action as LDDAction;
                if (!(action_i.LDDMethod is StartRecordingSequence)) continue;

                StartRecordingSequence seqLddAction_i = action_i.LDDMethod as StartRecordingSequence;
                if (existingEntries.Contains(seqLddAction_i.SequenceId)) return true;
                if (existingEntriesNames.Contains(seqLddAction_i.SequenceName)) return true;
                existingEntries.Add(seqLddAction_i.SequenceId);
                existingEntriesNames.Add(seqLddAction_i.SequenceName);
            }

            return false;
        }
        /// <summary>
        /// This method determines if the job contains any sequence objects. For backward compatibility.
        /// </summary>
        /// <returns>true -> if the job contains at least one sequence start action</returns>
        public bool ContainsStartSequence()
        {
            // Uses the same filter chain as ValidateSequenceId and returns true on the first
            // start-recording action found; an empty job gives false.
            bool area = false;
            for (int i = 0; i < m_weldObjects.Values.Count; i++)
            {
                object iobj = m_weldObjects.Values.ElementAt(i).EntityData;

                if (!(iobj is ActionControl)) continue;

                ActionControl control_i = iobj as ActionControl;
                if (!(control_i.Action is LDDAction)) continue;

                LDDAction action_i = control_i.Action as LDDAction;
                if (!(action_i.LDDMethod is StartRecordingSequence)) continue;
                area = true;
                break;
            }

            return area;
        }

        /// <summary>
        /// Set the appropriate treeview nodes
        /// </summary>
        private void SetSelectedWeldNodes()
        {
            var selectedNodesData = new List<TreeNode>();

            // Clears the previous entity selection first, so only the nodes selected now end up
            // selected in the viewport.
            UnSelectAllEntities();

            JobTreeView.SelectedNodes.ToList().ForEach(node =>
            {
                selectedNodesData.Add(node);
                // The node name must be a GUID string, since Guid.Parse throws FormatException
                // otherwise. The parse and ToString round trip turns the name into the lower-case
                // hyphenated form used as the entity key.
                SelectEntity(Guid.Parse(node.Name).ToString(), false);

                if (m_weldObjects.ContainsKey(node.Name))
                {
                    m_weldObjects[node.Name].Visible = true;
                    IsNonShapeSelected = (WeldShapesBase)m_weldObjects[node.Name].EntityData is ActionControl;

                    var weldShape = m_weldObjects[node.Name].EntityData as WeldShapesBase;
                    // Only weld shapes get the display-mode handling; other entity data is just
                    // made visible.
                    if (weldShape != null)
                    {
                        ShowHideShapeAndTransformedShape(weldShape, node.Name);
                    }
                }
            });

            // The scene is refreshed once after all nodes are handled, which is why
            // ShowHideShapeAndTransformedShape is told not to invalidate.
            viewportLayout.RefreshScene();

            mainForm.dataWindow.SetData(selectedNodesData);
        }
        /// <summary>
        /// Deselect all simulated points.
        /// On load a Group Dialog Form will form a one selected Group based on the loaded data (FormProperties class)
        /// which can cause the creation of selected simulated points (given the data).
        /// To avoid this, making it appear after the job was loaded, all simulated points
        /// are removed after the load is completed. 
        /// </summary>
        private void DeselectAllSimulatedPoints()
        {
            // Removes all simulated points
            Srtm.SetSRTESelectedState(false, THIS_TYPE);
        }
        /// <summary>
        /// Set the appropriate treeview nodes
        /// </summary>
        internal void SetSelectedGroupNodes()
        {
            ValidateGroupDataHasBeenRestored(false, true);

            // Sets grid data based on the selection. One group or more groups or partial contents of one group
            // At least all contents of one group must be selected
            foreach (TreeNode nodeData in JobTreeView.SelectedNodes)   
            {
                // If any selected node is not a group node, the data window is cleared and
                // simulated points are deselected. The method returns before any group data or
                // shape is touched, so a mixed selection behaves like a non-group one.
                if (!((NodeType) nodeData.Tag).IsGroupNode())
                {
                    mainForm.dataWindow.SetData();
                    DeselectAllSimulatedPoints();
                    return;
                }
            }

            var groupData = new Dictionary<string, GroupData>();
            // Set Dialog form data based on the selected Group node(s)
            foreach (TreeNode nodeData in JobTreeView.SelectedNodes)
            {
                // The dictionary is keyed by the node's display text, so selected groups must have
                // distinct names; Dictionary.Add throws on a repeated key.
                var data = GetGroupData(nodeData.Name, false);

                // Attaches the group's simulated trajectory point so the data window can show it
                // with the group.
                data.SimulatedTrajectoryPoint = Srtm.GetPointByGroupGuid(nodeData.Name);

                groupData.Add(nodeData.Text, data);
            }
            mainForm.dataWindow.SetGroupData(groupData);

            JobTreeView.SelectedNodes.ToList().ForEach(node =>
            {
                // Only direct children of each selected group are visited. Children missing from
                // m_weldObjects, or whose data is not a weld shape, are skipped.
                foreach (var childNode in node.Nodes)
                {
                    var childNodeClass = childNode as TreeNode;

                    if (m_weldObjects.ContainsKey(childNodeClass.Name))
                    {
                        var weldShape = m_weldObjects[childNodeClass.Name].EntityData as WeldShapesBase;
                        if (weldShape != null)
                        {
                            ShowHideShapeAndTransformedShape(weldShape, childNodeClass.Name);
                        }
                    }
                }
            });

            viewportLayout.RefreshScene();
        }
        /// <summary>
        /// ShowAll and SelectedOnly show the original shape and refresh its transformed copy;
        /// UpdateTransformedShapes itself removes the copy when no transform applies. ShowOutput
        /// shows only the transformed result when a transform applies and hides the original;
        /// without a transform it shows the original and drops any copies. None changes nothing.
        /// Repainting is left to the caller.
        /// </summary>
        void ShowHideShapeAndTransformedShape(WeldShapesBase wsb, string key)
        {
            switch (WeldShapeDisplayMode)
            {
                case WeldShapeDisplayMode.ShowAll:
                case WeldShapeDisplayMode.SelectedOnly:
                    // Show the mother shape
                    m_weldObjects[key].Visible = true;

                    // See if it has a transform with it
                    UpdateTransformedShapes(wsb, key, false); // false: do not invalidate
                    break;
                case WeldShapeDisplayMode.ShowOutput:
                    // If there is a transform, show the transformed shape only
                    if (wsb.ApplyTransform)
                    {
                        UpdateTransformedShapes(wsb, key, false); // false: do not invalidate
                        m_weldObjects[key].Visible = false;
                    }
                    else // Show the mother shape
                    {
                        RemoveTransformedShapesEntities(wsb);
                        m_weldObjects[key].Visible = true;
                    }
                    break;
                case WeldShapeDisplayMode.None:
                    break;
            }
        }

        /// <summary>
        /// Drops the transformed copies of every weld object, leaving the original shapes in place.
        /// </summary>
        public void RemoveAllTransformedShapesEntities()
        {
            // Clean out any old transform shapes
            foreach(var key in m_weldObjects.Keys)
            {
                var weldShape = m_weldObjects[key].EntityData as WeldShapesBase;
                RemoveTransformedShapesEntities(weldShape);
            }
        }

        /// <summary>
        /// A null list means no copies were ever made for this shape. Otherwise each copy is
        /// removed from the viewport, and the list is emptied but kept for reuse.
        /// </summary>
        public void RemoveTransformedShapesEntities(WeldShapesBase wsb)
        {
            if (wsb.transformedShapesEntities == null)
                return;

            // Clean out any old transform shapes
            wsb.transformedShapesEntities.ForEach(i => viewportLayout.Entities.Remove(i));
            wsb.transformedShapesEntities.Clear();
        }

        /// <summary>
        /// Makes sure the overlay layer exists; if it already existed, the old copies are removed
        /// first. It then rebuilds copies for every non-alignment shape that has ApplyTransform set
        /// and repaints once at the end, not once per shape.
        /// </summary>
        public void UpdateAllTransformedShapes ()
        {
            string transformedShapesLayerName = "AlignmentTransformedShapesOverlayLayer";
            var transformedShapesLayer = viewportLayout.Layers.FirstOrDefault(x => x.Name == transformedShapesLayerName);
            if (transformedShapesLayer == null)
            {
                transformedShapesLayer = new Layer(transformedShapesLayerName);
                viewportLayout.Layers.Add(transformedShapesLayer);
            }
            else
            {
                RemoveAllTransformedShapesEntities();
            }

            foreach (var key in m_weldObjects.Keys)
            {
                var weldShape = m_weldObjects[key].EntityData as WeldShapesBase;
                if (weldShape.IsAlignment)
                    continue;

                if (!weldShape.ApplyTransform)
                    continue;

                UpdateTransformedShapes(weldShape, key, false);
            }

            viewportLayout.Invalidate();
        }

        public void UpdateTransformedShapes(WeldShapesBase wsb, string weldShapeId, bool bInvalidate = true)
        {
            string transformedShapesLayerName;
            // When ApplyTransform is off, the else branch only removes the existing copies.
            if (wsb.ApplyTransform)
            {
                transformedShapesLayerName = "AlignmentTransformedShapesOverlayLayer";
                float[] pattern2 = { 0f, -0.1f };
                var transformedShapesLayer = viewportLayout.Layers.FirstOrDefault(x => x.Name == transformedShapesLayerName);
                if (transformedShapesLayer == null)
                {
                    transformedShapesLayer = new Layer(transformedShapesLayerName);
                    viewportLayout.Layers.Add(transformedShapesLayer);
                }

                // Alignment shapes never get transformed copies.
                if (!wsb.IsAlignment && wsb.ApplyTransform)
                {
                    // The transform is looked up by the shape's VariableTransform key. The weld
                    // object must be a BlockReference, whose block entities and placement are used
                    // below.
                    var transformation = BindableTransform.Transforms[wsb.VariableTransform].ToTransformation();
                    var blockName = ((BlockReference)m_weldObjects[weldShapeId]).BlockName;
                    var mother = ((BlockReference)m_weldObjects[weldShapeId]).Transformation;

                    // On later calls the previous copies are removed first, so repeated updates
                    // replace the copies instead of stacking them.
                    if (wsb.transformedShapesEntities == null)
                        wsb.transformedShapesEntities = new List<Entity>();
                    else
                        RemoveTransformedShapesEntities(wsb);

                    // Create transformed shape(s)
                    foreach (Entity blockEntity in viewportLayout.Blocks[blockName].Entities)
                    {
                        Entity oe = (Entity)blockEntity.Clone();
                        // Each cloned block entity is multiplied by the alignment transform and
                        // the reference's own placement; with column-vector matrices, the
                        // placement is applied first and the alignment transform second.
                        oe.TransformBy(transformation * mother);
                        oe.Color = mainForm.DaltaNixConfig.Settings.TransformedShapeColor;
                        oe.ColorMethod = colorMethodType.byLayer;
                        oe.LineTypeMethod = colorMethodType.byLayer;
                        oe.LineTypePattern = pattern2;
                        oe.LineWeightMethod = colorMethodType.byLayer;
                        oe.LineWeight = mainForm.DaltaNixConfig.Settings.TransformedShapeThickness;
                        // Copies cannot be selected, so picks in the viewport reach only the
                        // original shapes.
                        oe.Selectable = false;

                        wsb.transformedShapesEntities.Add(oe);
                    }

                    // Buffer the new shapes instead of refreshing the UI
                    if (mainForm.DaltaNixConfig.CameraSettings.Scan && alignmentObjectsTestInProgress)
                    {
                        // While a scan runs an alignment test, copies are only buffered, and
                        // UpdateBufferedShapes adds the whole batch later.
                        shapesBuffer.AddRange(wsb.transformedShapesEntities);
                    }
                    else
                    {
                        // Invoke runs the add on the UI thread and blocks until it is done, so
                        // this method can be called from a worker thread.
                        Invoke((MethodInvoker)(() =>
                        {
                            viewportLayout.Entities.AddRange(wsb.transformedShapesEntities, transformedShapesLayerName);
                        }));

                        // Callers that update many shapes pass false and repaint once themselves.
                        if (bInvalidate)
                        {
                            viewportLayout.Invalidate();
                        }
                    }
                }
            }
            else
            {
                RemoveTransformedShapesEntities(wsb);
            }
        }
        internal void UpdateBufferedShapes()
        {
            // An empty buffer leaves the previous batch on screen untouched.
            if(shapesBuffer.Count == 0) return;

            string transformedShapesLayerName = "AlignmentTransformedShapesOverlayLayer";
            // On the UI thread, the batch shown last time is removed before the new one is added.
            // For example, if the first flush showed 4 copies, the second flush removes those 4
            // and shows its own.
            Invoke((MethodInvoker)(() =>
            {
                foreach (Entity entity in lastTransformedShapesInBuffer)
                {
                    viewportLayout.Entities.Remove(entity);
                }
                viewportLayout.Entities.AddRange(shapesBuffer, transformedShapesLayerName);
                viewportLayout.Invalidate();
            }));

            // The buffer is copied before it is cleared, so the next flush still knows which
            // entities to remove. This runs after the synchronous Invoke has finished.
            lastTransformedShapesInBuffer = new List<Entity>(shapesBuffer);
            shapesBuffer.Clear();
        }
       /// <summary>
       /// Clears the pictures shown last time and then inserts the new alignment-test pictures.
       /// Their visibility follows AlignmentObjectShape.ShowCameraImage. Each is recorded in
       /// lastPicturesAddedAOTest so the next call disposes it. sensorPicturesAOTest is only
       /// emptied, not disposed, because its pictures now stay in the viewport.
       /// </summary>
       private void DisplaySensorImagesFromAOTest()
        {
            System.Action actionOnInvoke = new System.Action(() =>
            {
                ClearPictureList(lastPicturesAdded);
                ClearPictureList(lastPicturesAddedAOTest);

                foreach (Picture singlePicture in sensorPicturesAOTest)
                {
                    if (singlePicture != null)
                    {
                        singlePicture.Visible = AlignmentObjectShape.ShowCameraImage;
                        viewportLayout.Entities.Insert(0, singlePicture); // to allow scan frame or toolpaths to be later, e.g.
                        lastPicturesAddedAOTest.Add(singlePicture);
                    }
                }

                sensorPicturesAOTest.Clear();
                viewportLayout.Invalidate();
            });
            //Prevent Cross thread error if called by background tasks
            if (InvokeRequired)
            {
                // BeginInvoke only posts the work to the UI thread, so the method returns before
                // the pictures appear.
                BeginInvoke(actionOnInvoke);
            }
            else
            {
                actionOnInvoke();
            }
        }
       
        /// <summary>
        /// Creates the vision overlay layer on first use. Each entity is recorded so that
        /// ClearVisionOverlayObjects can remove it later. No repaint happens here.
        /// </summary>
        public void AddVisionOverlayObject(Entity e)
        {
            string visionOverlayLayerName = "VisionOverlayLayer";
            var visionOverlayLayer = viewportLayout.Layers.FirstOrDefault(x => x.Name == visionOverlayLayerName);
            if (visionOverlayLayer == null)
            {
                visionOverlayLayer = new Layer(visionOverlayLayerName);
                viewportLayout.Layers.Add(visionOverlayLayer);
            }
            viewportLayout.Entities.Add(e, visionOverlayLayerName);

            visionOverlayObjects.Add(e);
        }

        public void ClearVisionOverlayObjects()
        {
            // The viewport is repainted only when there was something to remove.
            if (visionOverlayObjects.Count > 0)
            {
                visionOverlayObjects.ForEach(i => viewportLayout.Entities.Remove(i));
                visionOverlayObjects.Clear();
                viewportLayout.Invalidate();
            }
        }

        /// <summary>
        /// Clear all images in the work area and the remembered images and transforms
        /// </summary>
        public void ClearScan(bool clearSavedBitmaps = true)
        {
            // Pictures are removed and disposed. The saved bitmap map, from file name to
            // transformation as read by SaveScan, is kept when clearSavedBitmaps is false.
            ClearPictureList(workAreaImages);
            if(clearSavedBitmaps)
                workAreaSavedBitmaps.Clear();
            viewportLayout.Invalidate();
        }

        public void ClearAlignmentSensorImages()
        {
            // Clears all four sensor picture lists, including pending alignment-test pictures.
            ClearPictureList(sensorPictures);
            ClearPictureList(sensorPicturesAOTest);
            ClearPictureList(lastPicturesAdded);
            ClearPictureList(lastPicturesAddedAOTest);
            viewportLayout.Invalidate();
        }

        /// <summary>
        /// Dispose and remove from viewport, causing stuttering effects
        /// </summary>
        private void ClearDisplayedAlignmentSensorImages()
        {
            // Leaves sensorPicturesAOTest untouched, so pictures waiting for
            // DisplaySensorImagesFromAOTest are not lost.
            ClearPictureList(sensorPictures);
            ClearPictureList(lastPicturesAdded);
            ClearPictureList(lastPicturesAddedAOTest);

            viewportLayout.Invalidate();
        }

        private void ClearPictureList(List<Picture> pictureList)
        {
            // Disposes every picture and then empties the list, so the list itself can be reused.
            foreach (var p in pictureList)
            {
                ClearPicture(p);
            }
            pictureList.Clear();
        }

        private void ClearPicture(Picture picture)
        {
            // The picture is removed from the viewport before it is disposed. The bitmap kept in
            // EntityData, as LoadScan stores it, is disposed and the reference is dropped.
            viewportLayout.Entities.Remove((Entity)picture);
            (picture.EntityData as System.Drawing.Bitmap)?.Dispose();
            picture.EntityData = null;
            picture.Dispose();
        }

        #region Preferences - Save/load

        /// <summary>
        /// Save all images captured in the jobstore.
        /// </summary>
        public void SaveScan()
        {
            // Skipped entirely unless saving scan images is enabled. Each file name key is loaded
            // into a new Bitmap, which throws ArgumentException if the file is missing, and paired
            // with its transformation. The map is then serialized and stored in the job store, and
            // the job is marked dirty.
            if (mainForm.DaltaNixConfig.CameraSettings.SaveCameraScanImages && workAreaSavedBitmaps != null)
            {
                var imagesToBeSerialized 
                    = new Dictionary<System.Drawing.Bitmap, Transformation>();

                workAreaSavedBitmaps.Keys.ToList().ForEach(bitmapFileName =>
                {
                    imagesToBeSerialized.Add(new System.Drawing.Bitmap(bitmapFileName), workAreaSavedBitmaps[bitmapFileName]);
                });

                // Serialize
                byte[] serializedBitmaps = imagesToBeSerialized.ObjectToByteArray(true);

                // Null
                imagesToBeSerialized.ToList().ForEach(item =>
                {
                    // Once serialized, the bytes hold the image data, so the bitmaps loaded from
                    // file are released.
                    item.Key.Dispose();
                });
                imagesToBeSerialized.Clear();
                imagesToBeSerialized = null;

                jobStore.SetCameraScanImages(serializedBitmaps);
                JobIsDirty = true;

                // Dispose and set to null
                serializedBitmaps = null;
            }
        }

        /// <summary>
        /// Does nothing when the job store holds no scan images. Otherwise it restores the
        /// bitmap-to-transformation map using the version the job was saved with, and clears the
        /// current work area first.
        /// </summary>
        public void LoadScan()
        {
            Dictionary<System.Drawing.Bitmap, Transformation> images;

            images = new Dictionary<System.Drawing.Bitmap, Transformation>();

            var imagesBytes = jobStore.GetCameraScanImages();

            if (imagesBytes != null)
            {
                images
               = (Dictionary<System.Drawing.Bitmap, Transformation>)
               ByteArrayToObject(imagesBytes, new Version(jobStore.GetVersionSaved()));
                imagesBytes = null;

                ClearScan(); // For saved files that failed camera setup, be sure work area is cleared before loading in

                UpdateimageSize();

                for (int i = 0; i < images.Keys.Count; i++)
                {
                    // Get the image and transformation...
                    System.Drawing.Image image = images.ElementAt(i).Key;

                    float image_width = image.Width;
                    float image_height = image.Height;

                    // image is positioned so that its center is at (0, 0) before being transformed 
                    Point3D lowLeft = new Point3D(-image_width / 2, -image_height / 2, 0);

                    Picture p = new Picture(Plane.XY, lowLeft, image_width, image_height, image, true)
                    {
                        DrawEdge = false,
                        Selectable = false,
                        Lighted = false,
                        EntityData = image
                    };
                    
                    p.TransformBy(images.ElementAt(i).Value);

                    workAreaImages.Add(p);
                    // Inserting at index 0 puts the picture first in the entity list, ahead of
                    // shapes added later.
                    viewportLayout.Entities.Insert(0, p);
                }
                images.Clear();
                images = null;

                viewportLayout.Invalidate();

                // Forces a collection once the byte array and the deserialized map are no longer
                // referenced.
                GC.Collect();
            }
        }

        #endregion

        public void DimPreviousScan()
        {
            // LoadScan creates work area pictures with Lighted false; this switches every one of
            // them to lit rendering.
            foreach (var i in workAreaImages)
            {
                i.Lighted = true;
            }
        }

        /// <summary>
        /// Maps a camera operation to its localized name for messages. NoOperation and any unlisted
        /// value give the "unknown" text.
        /// </summary>
        private static string GetLocalizedCameraOperationName(CameraOperationKind operation)
        {
            switch (operation)
            {
                case CameraOperationKind.Connecting:
                    return Properties.Resources.CameraOperationConnecting;

                case CameraOperationKind.Reconfiguring:
                    return Properties.Resources.CameraOperationReconfiguring;

                case CameraOperationKind.AlignmentObject:
                    return Properties.Resources.CameraOperationAlignmentObject;

                case CameraOperationKind.CanvasScan:
                    return Properties.Resources.CameraOperationCanvasScan;

                case CameraOperationKind.LiveView:
                    return Properties.Resources.CameraOperationLiveView;

                case CameraOperationKind.FOVCalibration:
                    return Properties.Resources.CameraOperationFovCalibration;

                case CameraOperationKind.SetFov:
                    return Properties.Resources.CameraOperationSetFov;
                case CameraOperationKind.RotationAssist:
                    return Properties.Resources.CameraOperationRotationAssist;

                case CameraOperationKind.NoOperation:
                // fall-through

                default:
                    return Properties.Resources.CameraOperationUnknown;
            }
        }

        public void ScanCameraView()
        {
            // This test is needed to avoid running while the previous scan has not finished
            // because ScanCameraView is running at the rate the view is scrolling
            if (Globals.ScanCameraViewInProgress)
                return;

            // A scan starts only when the camera is idle, in live view or in rotation assist. Any
            // other operation logs a warning naming the busy operation.
            CameraOperationKind op = Singleton<DataCaptureController>.Instance.CurrentCameraOperation;
            switch (op)
            {
                case CameraOperationKind.NoOperation:
                case CameraOperationKind.LiveView:
                case CameraOperationKind.RotationAssist:
                    // Redefine the box in which to scan based on the weld surface
                    // rather than the previously scanned area, in case this is
                    // the first scan and nothing to build upon.
                    float wsXs = mainForm.DaltaNixConfig.WeldingSurface.XStart;
                    float wsXe = mainForm.DaltaNixConfig.WeldingSurface.XEnd;
                    float wsYs = mainForm.DaltaNixConfig.WeldingSurface.YStart;
                    float wsYe = mainForm.DaltaNixConfig.WeldingSurface.YEnd;

                    InitialMouseLocation = new Point3D(wsXs, wsYs);
                    FinalMouseLocation = new Point3D(wsXe, wsYe);

                    ScanCameraViewPartial();
                    break;

                default:
                    LogEvent(string.Format(Properties.Resources.CameraBusyWithOperation, 
                        GetLocalizedCameraOperationName(op)), EventsMsgType.Warning);
                    break;
            }
        }

        /// <summary>
        /// Scans whatever box InitialMouseLocation and FinalMouseLocation currently hold. The
        /// in-progress and camera checks are repeated because this method is also called directly.
        /// </summary>
        public void ScanCameraViewPartial()
        {
            // This test is needed to avoid running while the previous scan has not finished
            // because ScanCameraView is running at the rate the view is scrolling
            if (Globals.ScanCameraViewInProgress)
                return;

            CameraOperationKind op = Singleton<DataCaptureController>.Instance.CurrentCameraOperation;
            switch (op)
            {
                case CameraOperationKind.NoOperation:
                case CameraOperationKind.LiveView:
                case CameraOperationKind.RotationAssist:
                    // Worker_DoWork runs on a thread-pool thread with this form as the only array
                    // element. The method returns at once, before the scan has finished.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(Worker_DoWork), new object[] { this });
                    break;

                default:
                    LogEvent(string.Format(Properties.Resources.CameraBusyWithOperation, 
                        GetLocalizedCameraOperationName(op)), EventsMsgType.Warning);
                    break;
            }
        }
    }
}
