/*
 * Saves a job to disk, exports it as XML, CSV or DXF, and creates new groups, keeping three views
 * of each group in step: its node under the tree root, its GroupData in m_groupData keyed by the
 * group guid string, and its point in the simulated robot trajectory. A group node carries its
 * guid as Name and its label as Text. The helpers read groups in tree order, so the n-th group
 * node pairs with the n-th trajectory point when an import re-links them. Saving first puts the
 * camera, assembly version and trajectory into jobStore, then serializes it. Save As also
 * refreshes the job name, the alignment job guids and the source job info before it writes.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using DigitalRune.Windows.Docking;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Interfaces;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm,ILocationSelectionHost
    {
        #region Private Methods
        /// <summary>
        /// Walks the weld objects under each group node and returns true at the first alignment
        /// object whose detectors include a Cognex detector. Children whose entity data is not an
        /// AlignmentObjectShape are skipped.
        /// </summary>
        private bool ContainCognexAlignmentComponents()
        {
            // Nodes[0] is the job root, its children are group nodes, and their children are the
            // weld object nodes checked here.
            foreach (TreeNode node in this.JobTreeView.Nodes[0].Nodes)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    Entity childEntity = GetEntityFromTreeNode(child.Name, String.Empty);
                    AlignmentObjectShape alignmentObjectShape = childEntity.EntityData as AlignmentObjectShape;
                    if (alignmentObjectShape != null)
                    {
                        foreach (var component in alignmentObjectShape.Alignment.Detectors)
                        {
                            if (component is ICognexDetector)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reports whether any weld object is an alignment object set to override sensors with
        /// master images or with database images.
        /// </summary>
        private bool ContainsSensorOverriddenAlignmentObjects()
        {
            bool bReturn = false;
            // The ForEach runs over a snapshot list of the dictionary values, so every entity is
            // visited.
            m_weldObjects.Values.ToList().ForEach(entity =>
            {
                var alignmentObject = entity.EntityData as AlignmentObjectShape;
                if (alignmentObject != null)
                {
                    if (alignmentObject.Alignment.ImageDatabaseConfig.OverrideSensorsWithMasterImages ||
                        alignmentObject.Alignment.ImageDatabaseConfig.OverrideSensorsWithDB)
                    {
                        bReturn = true;
                        // This return leaves only the current lambda call, not the loop. The
                        // remaining entities are still checked, but once bReturn is set to true
                        // nothing sets it back.
                        return;
                    }
                }
            });
            return bReturn;
        }
        /// <summary>
        /// Reports whether any weld object is an alignment object with CSV metric saving enabled.
        /// It uses the same snapshot-and-flag pattern as the sensor override check above.
        /// </summary>
        private bool ContainsCSVEnabledAlignmentObjects()
        {
            bool bReturn = false;
            m_weldObjects.Values.ToList().ForEach(entity =>
            {
                var alignmentObject = entity.EntityData as AlignmentObjectShape;
                if (alignmentObject != null)
                {
                    if (alignmentObject.Alignment.SaveMetricsToCSV)
                    {
                        bReturn = true;
                        return;
                    }
                }
            });
            return bReturn;
        }

        /// <summary>
        /// Re-reads each group's trajectory point from the trajectory manager by looking it up with
        /// the group's guid key. Entries whose guid has no point get whatever that lookup returns.
        /// </summary>
        private void UpdateSimulatedTrajectoryPointInAllGroupData()
        {
            foreach (string itemGuid in m_groupData.Keys)
            {
                m_groupData[itemGuid].SimulatedTrajectoryPoint = Srtm.GetPointByGroupGuid(itemGuid);
            }
        }

        private SimulatedTrajectoryJobImportChange ImportJobInformationForExpandedSimulatedTrajectories()
        {
            // Updates from the simulated trajectory are ignored while groups and points are
            // balanced and re-linked, so the points added here do not feed back into the group
            // data mid-import. The flag is cleared even when a step throws.
            int flagId = this.ignoreSrtmTrajectoryUpdates.SetFlag();
            try
            {
                // The counts are balanced before linking because the association step throws when
                // the number of groups and the number of trajectory points differ.
                SimulatedTrajectoryJobImportChange changeMade = BalanceGroupsAndSimulatedPoints();
                AssociateGroupsWithUnassociatedSimulatedPoints();
                return changeMade;
            }
            finally
            {
                this.ignoreSrtmTrajectoryUpdates.ClearFlag(flagId);
            }
        }

        /// <summary>
        /// Pairs groups with trajectory points by position: the i-th group node in tree order is
        /// tied to the i-th trajectory point, and the point is told the group's guid and name.
        /// </summary>
        private void AssociateGroupsWithUnassociatedSimulatedPoints()
        {
            // Both lists come from the same tree walk, so index i in groupGuids and index i in
            // groupNames describe the same node.
            List<Guid> groupGuids = GetGroupGuids();
            List<string> groupNames = GetGroupNames();

            // Balancing runs first in an import, so a mismatch here means a group or point could
            // not be added, for example when CreateNewGroup returned early.
            if (this.Srtm.SimulatedRobotTrajectory.Count != groupGuids.Count)
            {
                throw new InvalidOperationException($"The number of groups ({groupGuids.Count}) does not match the number of simulated points ({Srtm.SimulatedRobotTrajectory.Count}).");
            }

            for (int i = 0; i < groupGuids.Count; i++)
            {
                this.UpdateGroupAndSimulatedPointAssociation(i, groupGuids[i], groupNames[i]);
            }
        }

        /// <summary>
        /// Links in both directions. The trajectory point records the group guid and name, and the
        /// group's GroupData holds a reference to that point.
        /// </summary>
        private void UpdateGroupAndSimulatedPointAssociation(int simulatedPointIndex, Guid groupGuid, string groupName)
        {
            this.Srtm.SimulatedRobotTrajectory[simulatedPointIndex].UpdateGroupAssociation(groupGuid, groupName);
            m_groupData[groupGuid.ToString()].SimulatedTrajectoryPoint = this.Srtm.SimulatedRobotTrajectory[simulatedPointIndex];
        }

        /// <summary>
        /// Pads whichever side is shorter so that groups and trajectory points end up equal in
        /// count, and reports which side grew. Example: 5 points and 3 groups add 2 groups and
        /// return GroupsAdded, while 2 points and 4 groups add 2 points and return
        /// SimulatedPointsAdded. Equal counts return None.
        /// </summary>
        private SimulatedTrajectoryJobImportChange BalanceGroupsAndSimulatedPoints()
        {
            SimulatedTrajectoryJobImportChange changesMade = SimulatedTrajectoryJobImportChange.None;

            int numberOfSimulatedPoints = this.Srtm.SimulatedRobotTrajectory.Count;
            int numberOfGroups = this.GetGroupGuids().Count;

            if (numberOfSimulatedPoints > numberOfGroups)
            {
                this.AddGroups(numberOfSimulatedPoints - numberOfGroups);
                changesMade = SimulatedTrajectoryJobImportChange.GroupsAdded;
            }
            else if (numberOfGroups > numberOfSimulatedPoints)
            {
                this.AddSimulatedPoints(numberOfGroups - numberOfSimulatedPoints);
                changesMade = SimulatedTrajectoryJobImportChange.SimulatedPointsAdded;
            }

            return changesMade;
        }

        /// <summary>
        /// Appends the given number of trajectory points, doing nothing for zero or negative
        /// counts.
        /// </summary>
        private void AddSimulatedPoints(int numberOfPoints)
        {
            if (numberOfPoints <= 0) { return; }

            for (int i = 0; i < numberOfPoints; i++)
            {
                int currentIndex = this.Srtm.SimulatedRobotTrajectory.Count;

                // The flag passed to AddSRTE is true only on the final iteration, so only the last
                // added point is marked.
                this.Srtm.AddSRTE(i == numberOfPoints - 1);
            }

        }

        private void AddGroups(int numberOfGroups)
        {
            // If we need to create a new group for each point in the simulated trajectory, the create group function
            // can be used since it will create those data structures.  We will be readjusting what group they are assoicated with
            // later on.
            for (int i = 0; i < numberOfGroups; i++)
            {
                // No trajectory point is created here, because the points already exist and the
                // groups are paired with them afterwards by position. If CreateNewGroup exits
                // early, for example on cancel or when the ids run out, fewer groups are added.
                CreateNewGroup(selectNewGroup: false, treeIndex: -1, createNewSimulatedTrajectoryPoint: false);
            }
        }

        /// <summary>
        /// Returns the guids of the group nodes in tree order. It relies on each group node's Name
        /// holding a guid string, as CreateNewGroup sets it.
        /// </summary>
        private List<Guid> GetGroupGuids()
        {
            List<Guid> groupGuids = new List<Guid>();

            foreach (TreeNode oNode in this.JobTreeView.Nodes[0].Nodes)
            {
                groupGuids.Add(Guid.Parse(oNode.Name));
            }

            return groupGuids;
        }

        /// <summary>
        /// Returns the group labels in the same tree order as GetGroupGuids.
        /// </summary>
        private List<string> GetGroupNames()
        {
            List<string> groupNames = new List<string>();

            foreach (TreeNode oNode in this.JobTreeView.Nodes[0].Nodes)
            {
                groupNames.Add(oNode.Text);
            }

            return groupNames;
        }

        /// <summary>
        /// Collects each group's world view pose in tree order, reading the GroupData by the node's
        /// guid name.
        /// </summary>
        private List<WeldShapePose> GetWorldViewPoses()
        {
            List<WeldShapePose> oRet = new List<WeldShapePose>();

            foreach (TreeNode oNode in this.JobTreeView.Nodes[0].Nodes)
            {
                GroupData oGD = GetGroupData(oNode.Name, false);
                oRet.Add(oGD.WorldViewPose);
            }
            return oRet;
        }

        /// <summary>
        /// Moves the separate OffsetX, OffsetY, OffsetZ and OffsetRotation flags into entries of
        /// the shape's Offsets list. Each flag that is set adds one OffsetSelector that targets the
        /// matching object pose component and carries that axis's register variable, and the flag
        /// is then cleared. The method returns true if any flag was moved. Example: with only
        /// OffsetY and OffsetRotation set, two selectors are appended and the result is true.
        /// Clearing the flags means a second call adds nothing.
        /// </summary>
        private bool ValidateOffsets(WeldShapesBase shape)
        {
            bool bReturn = false;
            // Action control shapes are never migrated and always report false.
            if (shape is ActionControl)
                return false;

            if (shape.OffsetX)
            {
                OffsetSelector offset = new OffsetSelector();
                offset.OffsetTo = OFFSET_TO.Object_Pose_Center_X;
                offset.VariableRegVar = shape.OffsetXRegisterRegVar;
                // The list is created on first use, so a shape with a null Offsets gets a new list
                // holding just this selector.
                if (shape.Offsets == null)
                {
                    shape.Offsets = new List<OffsetSelector>();
                    shape.Offsets.Add(offset);
                }
                else
                {
                    shape.Offsets.Add(offset);
                }
                shape.OffsetX = false;
                bReturn = true;
            }
            if (shape.OffsetY)
            {
                OffsetSelector offset = new OffsetSelector();
                offset.OffsetTo = OFFSET_TO.Object_Pose_Center_Y;
                offset.VariableRegVar = shape.OffsetYRegisterRegVar;
                if (shape.Offsets == null)
                {
                    shape.Offsets = new List<OffsetSelector>();
                    shape.Offsets.Add(offset);
                }
                else
                {
                    shape.Offsets.Add(offset);
                }
                shape.OffsetY = false;
                bReturn = true;
            }
            if (shape.OffsetZ)
            {
                OffsetSelector offset = new OffsetSelector();
                offset.OffsetTo = OFFSET_TO.Object_Pose_Center_Z;
                offset.VariableRegVar = shape.OffsetZRegisterRegVar;
                if (shape.Offsets == null)
                {
                    shape.Offsets = new List<OffsetSelector>();
                    shape.Offsets.Add(offset);
                }
                else
                {
                    shape.Offsets.Add(offset);
                }
                shape.OffsetZ = false;
                bReturn = true;
            }
            if (shape.OffsetRotation)
            {
                OffsetSelector offset = new OffsetSelector();
                offset.OffsetTo = OFFSET_TO.Object_Pose_Rotation_Z;
                offset.VariableRegVar = shape.OffsetRotationRegisterRegVar;
                if (shape.Offsets == null)
                {
                    shape.Offsets = new List<OffsetSelector>();
                    shape.Offsets.Add(offset);
                }
                else
                {
                    shape.Offsets.Add(offset);
                }
                shape.OffsetRotation = false;
                bReturn = true;
            }
            return bReturn;
        }


        #endregion


        #region Save and Load Job
        /// <summary>
        /// Saves to the current job path. A job with no path goes through Save As. If the file at
        /// the recorded path is gone, the operator may choose Save As; choosing No returns an empty
        /// string and saves nothing.
        /// </summary>
        public string SaveFile()
        {
            if (string.IsNullOrEmpty(JobNameWithPath))
            {
                return SaveAsFile();
            }
            else
            {
                // ensure the path sitll exists
                if (!File.Exists(JobNameWithPath))
                {                   
                    if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, String.Format(Properties.Resources.JobPathDoesNotExist, JobNameWithPath)) == DialogResult.Yes)
                    {
                        return SaveAsFile();
                    }
                    else
                        return String.Empty;
                }
                return SaveFile(JobNameWithPath);
            }
        }

        /// <summary>
        /// Writes the whole job store to fileName and returns the current job path, which is not
        /// necessarily fileName. The log argument only controls the trace entry.
        /// </summary>
        public string SaveFile(string fileName, bool log = true)
        {
            Camera CurCameraPosition = new Camera();
            // The first viewport's camera is captured so that reopening the job restores the view.
            viewportLayout.Viewports[0].SaveView(ref CurCameraPosition);

            CameraSerializable camera = new CameraSerializable(CurCameraPosition);
            jobStore.SetCamera(HelperMethods.ObjectToByteArray(camera,false));
            jobStore.SetVersionSaved(Assembly.GetExecutingAssembly().GetName().Version.ToString());

            // The simulated trajectory is stored as bytes in the job store, alongside the camera
            // and the version.
            jobStore.SetRobotSimulatedTrajectory(HelperMethods.ObjectToByteArray(Srtm.SimulatedRobotTrajectory.Trajectory, false));

            //Deleting files if they aren't checked to be used
            if(SignalMonitorData!=null)
                SignalMonitorData.ClearLimitFileNames();

            //save each weld object node
            m_weldObjects.Values.ToList().ForEach(entity => {
                // Only STL shapes are written through SetWeldObject in this loop, keyed by the
                // guid parsed from the shape's Id.
                if (entity.EntityData is STLShape)
                {
                    STLShape stlShape = entity.EntityData as STLShape;
                    // The shape's stream is loaded before the entity is turned into bytes and
                    // released right after, so the mesh data is available only for the length of
                    // serialization.
                    stlShape.LoadStream();
                    byte[] binaryData = HelperMethods.ObjectToByteArray(entity, true);
                    jobStore.SetWeldObject(Guid.Parse(stlShape.Id), binaryData);
                    stlShape.ReleaseStream();
                }
            } );
            
            jobStore.SerializeWeldingJobStore(fileName);
            // Undo history and the dirty flag are reset only when saving to the job's own path.
            // Writing a copy elsewhere leaves both as they were.
            if (fileName == jobNameWithPath)
            {
                ClearUndoList();
                JobIsDirty = false;
            }

            if (log)
            {
                Logger.TraceInformation(this, "SaveFile", String.Format("User {0} saved a job - {1}", AccessControl.CurIdentity==null?" - ": AccessControl.CurIdentity.Name, JobNameWithPath));
            }

            return JobNameWithPath;
        }

        /// <summary>
        /// Asks for a new .wjb path in the jobs folder, renames the job after the chosen file, and
        /// saves to it. It returns the job path, which is unchanged if the dialog is cancelled.
        /// </summary>
        public string SaveAsFile()
        {
            // A dialog that is already open makes a second call return at once instead of opening
            // another one.
            if (saveFileDialogInProgress)
            {
                return JobNameWithPath;
            }

            // Group data is checked to have been restored before the job is written under a new
            // name.
            ValidateGroupDataHasBeenRestored(false, true);

            saveFileDlg.Filter = "WJB file (*.wjb)|*.wjb";
            saveFileDlg.FilterIndex = 1;
            saveFileDlg.InitialDirectory = mainForm.JobsFolder;
            saveFileDlg.FileName = "*.wjb";
            try
            {
                saveFileDialogInProgress = true;

                if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    JobName = Path.GetFileNameWithoutExtension(saveFileDlg.FileName);
                    JobTreeView.Nodes[0].Text = JobName;
                    jobStore.SetJobName(jobName);
                    // Alignment objects take the job store's id before the new path is set. The
                    // source job info update below runs after the path is set, because it reads
                    // JobNameWithPath.
                    UpdateAllAlignmentJobGuid();
                    JobNameWithPath = saveFileDlg.FileName;
                    UpdateAlignmentObjectDatabaseJobInfo();
                    SaveFile(saveFileDlg.FileName);
                    // closeFormBool tells the main form whether the save went ahead: true after a
                    // confirmed save, false on cancel.
                    mainForm.closeFormBool = true;
                }
                else
                    mainForm.closeFormBool = false;
            }
            finally
            {
                // Cleared in finally so that an exception from the dialog or the save does not
                // block later Save As calls.
                saveFileDialogInProgress = false;
            }

            return JobNameWithPath;
        }
        #endregion

        #region Job Export
        /// <summary>
        /// Points every alignment object at the job store's current job id, then refreshes their
        /// available components.
        /// </summary>
        void UpdateAllAlignmentJobGuid()
        {
            var listAlignment = new List<AlignmentObject>();
            foreach (var entity in m_weldObjects.Values)
            {
                AlignmentObjectShape alignmentObjectShape = entity.EntityData as AlignmentObjectShape;
                if (alignmentObjectShape != null)
                {
                    alignmentObjectShape.Alignment.UpdateParentJobGuid(jobStore.GetJobId());
                    listAlignment.Add(alignmentObjectShape.Alignment);
                }
            }

            //After Job Guid is Updated, update the components available in Database Navigator
            for (int i = 0; i < listAlignment.Count; i++)
            {
                listAlignment[i].RefreshAvailableComponents();
            }
        }

        /// <summary>
        /// Gives each alignment object the current job name and path. Alignment objects with a null
        /// Alignment are skipped by the null-conditional call.
        /// </summary>
        private void UpdateAlignmentObjectDatabaseJobInfo()
        {
            foreach (var entity in m_weldObjects.Values)
            {
                if (entity.EntityData is AlignmentObjectShape alignmentObjectShape)
                {
                    alignmentObjectShape.Alignment?.UpdateSourceJobInfo(JobName, JobNameWithPath);
                }
            }
        }

        /// <summary>
        /// Creates a group with an id from 0 to 255 and a name "G" plus the id, adds it to the job
        /// store, m_groupData, the viewport envelopes and the tree, and by default also a matching
        /// trajectory point. A treeIndex that is negative or past the end appends the node. Any
        /// failed check shows a message and creates nothing.
        /// </summary>
        public void CreateNewGroup(bool selectNewGroup = true, int treeIndex = -1, bool createNewSimulatedTrajectoryPoint = true)
        {
            // Create new tree node in specified tree location
            bool bSuccess = false;
            string nodeName = string.Empty;

            Point3D zero = new Point3D();

            // Exits before any prompt if there is no free id left in the range.
            if(AllGroupIdsInUse())
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, string.Format(Properties.Resources.GroupIdRangeExhausted, 0, 255));
                return;
            }

            //get a valid group id
            if (mainForm.DaltaNixConfig.Settings.PromptUserIdOnCreate)
            {
                PromptForUserID pGroupId = new PromptForUserID();
                // The suggested id is one past the last id used or allocated.
                pGroupId.GroupID = defaultGroupIdCount + 1;
                // The dialog repeats until the operator cancels or enters an id inside the range.
                // Other checks come after the loop and end the call instead of re-prompting.
                while (true)
                {
                    if (pGroupId.ShowDialog() == DialogResult.Cancel)
                    {                        
                        return;
                    }
                    else if (GroupData.IsGidOutOfRange(pGroupId.GroupID))
                    {
                        OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, string.Format(Properties.Resources.GroupIdOutOfRangePrompt, pGroupId.GroupID, 0, 255));
                    }
                    else
                    {
                        break;
                    }
                }
                // The entered id becomes the new counter, so the next suggestion follows it.
                defaultGroupIdCount = pGroupId.GroupID;
                bool valid = true;
                string reason;
                // An id is rejected if its validation fails or if the store already has a group
                // named "G" plus that id.
                if (ValidateGroupDataGroupId(defaultGroupIdCount, out reason))
                {
                    nodeName = string.Format("G{0}", defaultGroupIdCount);
                    if (jobStore.GetGroupNames(jobStore.GetJobId()).Contains(nodeName))
                    {
                        valid = false;
                    }
                }
                else
                {
                    valid = false;
                }

                if (!valid)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Properties.Resources.GroupIDEnteredIsNotValid);
                    return;
                }
            }
            else
            {
                // get next available group id
                while (defaultGroupIdCount < 255 && (!ValidateGroupDataGroupId(defaultGroupIdCount + 1, out string reason)))
                {
                    defaultGroupIdCount++;
                }

                nodeName = string.Format("G{0}", ++defaultGroupIdCount);
                // A name clash with an existing group moves on to the next id. The counter can
                // pass 255 here, which the range check below then rejects.
                while (defaultGroupIdCount <= 255 && jobStore.GetGroupNames(jobStore.GetJobId()).Contains(nodeName))
                {
                    nodeName = string.Format("G{0}", ++defaultGroupIdCount);
                }

                if (GroupData.IsGidOutOfRange(defaultGroupIdCount))
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, string.Format(Properties.Resources.GroupIdRangeExhausted, 0, 255));
                    return;
                }
            }

            GroupData groupData = new GroupData(defaultGroupIdCount);
            byte[] groupDataBytes = HelperMethods.ObjectToByteArray(groupData, false);
            // The group is added to the store as STATIC with its serialized GroupData. The
            // returned guid becomes the key for m_groupData and, through the store, the node's
            // Name.
            Guid result = jobStore.AddNewGroup(nodeName, "STATIC", groupDataBytes, ref bSuccess);
            if (bSuccess)
            {
                groupData.Id = result.ToString();
                m_groupData.Add(result.ToString(), groupData);

                TreeNode oNewNode = new TreeNode();
                oNewNode.Text = nodeName;
                oNewNode.Name = jobStore.GetGroupId(nodeName).ToString();

                // An envelope with both corners at the origin is registered under the group guid
                // and shown in the world view.
                viewportLayout.AddGroupEnvelope(oNewNode.Name, zero, zero);
                viewportLayout.ShowGroupEnvelope(oNewNode.Name, WorldView);

                oNewNode.Tag = NodeType.GroupNodeStatic;
                SelectImageIndex(oNewNode);
                int iInsertTreeIndex = treeIndex;
                // Out-of-range indexes append. An insert inside the list also reorders the store,
                // because AddNewGroup placed the group last.
                if (iInsertTreeIndex < 0 || iInsertTreeIndex >= JobTreeView.Nodes[0].Nodes.Count)
                {
                    JobTreeView.Nodes[0].Nodes.Add(oNewNode);
                }
                else
                {
                    JobTreeView.Nodes[0].Nodes.Insert(iInsertTreeIndex, oNewNode);
                    MoveGroupInStoreToTreePosition(oNewNode);
                }

                JobTreeView.Nodes[0].Expand();

                if (createNewSimulatedTrajectoryPoint)
                {
                    // The point is inserted at the same index given to the tree, so the trajectory
                    // order follows the tree order.
                    SimulatedRobotTrajectoryEntry newPoint = Srtm.PointInsert
                        (
                        iInsertTreeIndex,
                        Guid.Parse(oNewNode.Name),
                        oNewNode.Text
                        );

                    m_groupData[result.ToString()].SimulatedTrajectoryPoint = newPoint;
                }

                if (selectNewGroup)
                {
                    JobTreeView.SelectedNode = oNewNode; //trigger seleted node change event
                }
                oNewNode.EnsureVisible();

                // The new group is also registered with the fieldbus controller under the job
                // name, group id and node name.
                FieldbusProcessController.Instance.AddGroupToDictionary(jobName, groupData.GroupId, nodeName);

                JobIsDirty = true;
            }
            else
            {
                LogEvent(Properties.Resources.ErrorCreatingGroup, EventsMsgType.Fatal);
            }
        }

        /// <summary>
        /// Database reordering happens after database addition, so the group of a node inserted into
        /// the tree is moved below its previous node, or above its next one when it is first; the
        /// only node needs no move.
        /// </summary>
        private void MoveGroupInStoreToTreePosition(TreeNode groupNode)
        {
            Guid guidNewNodeGroup = Guid.Parse(groupNode.Name);
            if (groupNode.PrevNode != null)
                jobStore.InsertGroupBelow(guidNewNodeGroup, Guid.Parse(groupNode.PrevNode.Name));
            else if (groupNode.NextNode != null)
                jobStore.InsertGroupAbove(guidNewNodeGroup, Guid.Parse(groupNode.NextNode.Name));
        }

        /// <summary>
        /// Creates a group with a given name, id and tree position. It follows the same steps as
        /// the public overload, except that it always creates a trajectory point and reports
        /// problems by logging instead of showing dialogs.
        /// </summary>
        private void CreateNewGroup(string groupName, int groupId, int treeLocation, bool selectNewGroup)
        {
            bool bSuccess = false;
            string violationDescription;
            if (!ValidateGroupDataGroupId(groupId, out violationDescription))
            {
                LogEvent(Properties.Resources.ErrorCreatingGroup, EventsMsgType.Fatal);
            }

            if (jobStore.GetGroupNames(jobStore.GetJobId()).Contains(groupName))
            {
                LogEvent(Properties.Resources.ErrorCreatingGroup, EventsMsgType.Fatal);
            }

            GroupData groupData = new GroupData(groupId);
            byte[] groupDataBytes = HelperMethods.ObjectToByteArray(groupData, false);
            Guid result = jobStore.AddNewGroup(groupName, "STATIC", groupDataBytes, ref bSuccess);

            if (bSuccess)
            {
                groupData.Id = result.ToString();
                m_groupData.Add(result.ToString(), groupData);

                TreeNode oNewNode = new TreeNode();
                oNewNode.Text = groupName;
                oNewNode.Name = jobStore.GetGroupId(groupName).ToString();

                viewportLayout.AddGroupEnvelope(oNewNode.Name, new Point3D(), new Point3D());
                viewportLayout.ShowGroupEnvelope(oNewNode.Name, WorldView);

                oNewNode.Tag = NodeType.GroupNodeStatic;
                SelectImageIndex(oNewNode);

                // The trajectory point is always created here, and its position follows the tree
                // position chosen below.
                SimulatedRobotTrajectoryEntry newPoint;

                // An index at or past the end appends. In that case -1 is passed so the point
                // is appended to the trajectory as well.
                if (treeLocation >= JobTreeView.Nodes[0].Nodes.Count)
                {
                    JobTreeView.Nodes[0].Nodes.Add(oNewNode);
                    newPoint = Srtm.PointInsert(-1, result, groupName);
                }
                else
                {
                    JobTreeView.Nodes[0].Nodes.Insert(treeLocation, oNewNode);
                    MoveGroupInStoreToTreePosition(oNewNode);
                    newPoint = Srtm.PointInsert(treeLocation, result, groupName);
                }

                m_groupData[result.ToString()].SimulatedTrajectoryPoint = newPoint;
                JobTreeView.Nodes[0].Expand();

                if (selectNewGroup)
                {
                    JobTreeView.SelectedNode = oNewNode; //trigger selected node change event
                }
                oNewNode.EnsureVisible();

                JobIsDirty = true;
            }
            else
            {
                LogEvent(Properties.Resources.ErrorCreatingGroup, EventsMsgType.Fatal);
            }
        }

        /// <summary>
        /// Builds a &lt;Shapes&gt; document from every weld shape under every group, in tree order,
        /// skipping action controls. Each shape is serialized on its own and its XML declaration is
        /// stripped, so the fragments can sit inside one root.
        /// </summary>
        public void ExportJobToXML(out string xml)
        {
            mainForm.UpdateStatusBarStatus(Properties.Resources.ExportingXML);

            xml = "<Shapes>" + Environment.NewLine;
            TreeNode node = JobTreeView.Nodes[0];
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode group = node.Nodes[i];
                for (int j = 0; j < group.Nodes.Count; j++)
                {
                    TreeNode child = group.Nodes[j];
                    object o = GetEntityFromTreeNode(child.Name, String.Empty);
                    if (o is Entity && (o as Entity).EntityData is WeldShapesBase && !((o as Entity).EntityData is ActionControl))
                    {
                        WeldShapesBase shape = (o as Entity).EntityData as WeldShapesBase;
                        // A new writer per shape means each fragment starts with its own
                        // declaration, which the Replace below removes.
                        using (StringWriter textWriter = new StringWriter())
                        {
                            using (XmlWriter writer = XmlWriter.Create(textWriter))
                            {
                                try
                                {
                                    weldSerializer.Serialize(writer, shape);
                                    // StringWriter reports UTF-16, so the writer's declaration
                                    // names utf-16. That is the exact text removed here.
                                    xml += textWriter.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "") + Environment.NewLine;
                                }
                                catch(Exception ex)
                                {
                                    // The status bar is set back to Idle before rethrowing. The
                                    // new exception's message adds the shape name and the inner
                                    // message, and it keeps the original exception as its inner
                                    // one.
                                    mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
                                    throw new Exception(ex.Message + " - " + shape.Name+ " - "+(ex.InnerException==null?string.Empty: ex.InnerException.Message), ex);
                                }
                            }
                        }
                    }
                }
            }
            xml += "</Shapes>" + Environment.NewLine;

            mainForm.UpdateStatusBarStatus(Properties.Resources.Idle);
        }

        /// <summary>
        /// Asks for an .xml path in the user's documents folder, named after the job, and writes
        /// the document built by the overload above. Nothing is written on cancel.
        /// </summary>
        public void ExportJobToXML()
        {
            saveFileDlg.Filter = "XML Files (*.xml)|*.xml";
            saveFileDlg.FilterIndex = 1;
            saveFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDlg.FileName = JobName + ".xml";
            if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (StreamWriter outputFile = File.CreateText(saveFileDlg.FileName))
                {
                    string xml = string.Empty;
                    ExportJobToXML(out xml);
                    outputFile.WriteLine(xml);
                }
            }
        }

        /// <summary>
        /// Writes one CSV row per weld shape, skipping action controls, in tree order. Each row
        /// gives the node label, group label, execute flag, weld length, pose centre X, Y and Z,
        /// and the shape's welding data columns.
        /// </summary>
        public void ExportJobToCSV()
        {
            saveFileDlg.Filter = "CSV Files (*.csv)|*.csv";
            saveFileDlg.FilterIndex = 1;
            saveFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDlg.FileName = JobName + ".csv";
            bool first = false;
            if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (StreamWriter outputFile = File.CreateText(saveFileDlg.FileName))
                {
                    TreeNode node = JobTreeView.Nodes[0];
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        TreeNode group = node.Nodes[i];
                        for (int j = 0; j < group.Nodes.Count; j++)
                        {
                            TreeNode child = group.Nodes[j];
                            object o = GetEntityFromTreeNode(child.Name, String.Empty);
                            if (o is Entity && (o as Entity).EntityData is WeldShapesBase && !((o as Entity).EntityData is ActionControl))
                            {
                                WeldShapesBase shape = (o as Entity).EntityData as WeldShapesBase;
                                // The header comes from the first exported shape's welding data,
                                // so later rows are assumed to share its columns. A job with no
                                // eligible shape produces an empty file.
                                if (!first)
                                {
                                    outputFile.WriteLine("Name, Group, Execute, Length, X, Y, Z, " + shape.WeldingData.ToCSVHeaderString());
                                    first = true;
                                }
                                outputFile.WriteLine(child.Text + ", " + group.Text + ", " + shape.Weld.ToString() + ", " + shape.WeldLength.ToString() + ", " + shape.ObjectPose.Center.X.ToString() + ", " + shape.ObjectPose.Center.Y.ToString() + ", " + shape.ObjectPose.Center.Z.ToString() + ", " + shape.WeldingData.ToCSVString());
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Exports the selected entities to a DXF file whose units match the job's units.
        /// Cancelling the dialog writes nothing.
        /// </summary>
        public void ExportFile()
        {
            saveFileDlg.Filter = "DXF file (*.dxf)|*.dxf";
            saveFileDlg.FilterIndex = 1;
            saveFileDlg.InitialDirectory = mainForm.JobsFolder;
            saveFileDlg.FileName = "*.dxf";

            if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                linearUnitsType fileUnitsType = linearUnitsType.millimeters;

                switch(JobUnit)
                {
                    case UserUnits.mm:
                        fileUnitsType = linearUnitsType.millimeters;
                        break;
                    case UserUnits.METRIC_CM:
                        fileUnitsType = linearUnitsType.centimeters;
                        break;
                    case UserUnits.Inches:
                        fileUnitsType = linearUnitsType.inches;
                        break;
                    // Feet cover both the imperial foot unit and any unit not listed above.
                    case UserUnits.IMPERIAL_FOOT:
                    default: //should never get here
                        fileUnitsType = linearUnitsType.feet;
                        break;
                }

                // onlySelected: true limits the export to entities selected in the viewport.
                var exporter = new WriteAutodesk(viewportLayout, saveFileDlg.FileName, fileUnitsType, onlySelected: true);
                exporter.DoWork();
            }
        }
    }
}
