/*
 * Handles the job window's editing, tracking and trajectory work. It deletes welds and groups from
 * the job tree and keeps the tree, the viewport, the job store, the group cache and Srtm in step,
 * with group deletion asking the operator what to do with the group's contents. It builds job and
 * group data snapshots. It polls the stage and the robot on thread-pool loops that marshal each
 * reading onto the UI thread. It draws recorded or simulated robot trajectories as point entities
 * in one shared list that is cleared before each redraw, runs dry runs through DoWelding with the
 * job root selected, and starts alignment-object tests for the selected tree nodes.
 */
using DigitalRune.Windows.Docking;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.ExternalControl;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.StoredJobs;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Objects.AlignmentObjects;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        #region Public Methods

        /// <summary>
        /// Deletes every selected weld and static group node, with one undo step recorded for the
        /// whole batch. Group nodes go through DeleteGroup with moving turned off, so their welds
        /// are deleted too. Nodes that fail ValidateTreeNodeSelectionForWeld or are of any other
        /// type are skipped.
        /// </summary>
        public void DeleteWeld()
        {
            // The selection is copied first because deleting nodes can change
            // JobTreeView.SelectedNodes while the loop is still reading it.
            List<TreeNode> currentSelection = new List<TreeNode>(JobTreeView.SelectedNodes);

            AddUndoAction();
            // SetFlag returns a token that must be handed back to ClearFlag after the loop. Every
            // deletion in the batch runs while ignoreSrtmSelectionChanges is raised.
            int flag = ignoreSrtmSelectionChanges.SetFlag();
            for (int i = 0; i < currentSelection.Count; i++)
            {
                TreeNode currentTreeNode = currentSelection[i];

                if (!ValidateTreeNodeSelectionForWeld(currentTreeNode)) { continue; }
                switch ((NodeType)currentTreeNode.Tag)
                {
                    case NodeType.GroupNodeStatic:
                        DeleteGroup(currentTreeNode, false);
                        break;
                    case NodeType.WeldNode:
                        DeleteNode(currentTreeNode);
                        break;
                }
            }
            // Barcodes and the on-the-fly trigger control are refreshed once, after all deletions,
            // rather than per node.
            UpdateAllBarcodesForFillGroup();
            ignoreSrtmSelectionChanges.ClearFlag(flag);
            UpdateOtfTriggerActionControl();

            SelectJobNode();

            this.UpdateSensorOverrideButton();
            this.UpdateAOCSVToostripButton();
        }




        /// <summary>
        /// Deletes the group whose tree node Name parses to groupGuid. If the group still holds
        /// process objects, the operator picks Move, Delete or Cancel. With "don't ask again", that
        /// choice is stored in deleteGroupHandleWeldsDoMove and reused silently on later calls.
        /// </summary>
        public void DeleteGroup(Guid groupGuid)
        {
            // fast exit if we would delete the last group
            if (this.JobTreeView.Nodes[0].Nodes.Count == 1)
                return;

            // Only direct children of the root are searched. Every group node Name must parse as a
            // Guid, or Guid.Parse throws.
            foreach (TreeNode groupNode in JobTreeView.Nodes[0].Nodes)
            {
                if (Guid.Parse(groupNode.Name) == groupGuid)
                {
                    bool moveWeldsToAdjacentGroup;
                    if (!deleteGroupHandleWeldsDontAskAgain)
                    {
                        if (groupNode.Nodes.Count > 0)
                        {
                            DialogResult result = OperatorInputDialog.ShowOperatorInputDialog(true,
                                new List<string>() { Resources.Move, Resources.Delete, Resources.Cancel }, MessageBoxIcon.Question,
                                String.Format(Resources.HowToHandleProcessObjectsOfDeletingGroup, groupNode.Text), out bool dontAskAgain);

                            // Yes maps to the first button (Move) and No to the second (Delete).
                            // Any other result, including Cancel, leaves without deleting and
                            // without reselecting the job node.
                            if (result == DialogResult.Yes)
                            {
                                moveWeldsToAdjacentGroup = true;
                                deleteGroupHandleWeldsDontAskAgain = dontAskAgain;
                            }
                            else if (result == DialogResult.No)
                            {
                                moveWeldsToAdjacentGroup = false;
                                deleteGroupHandleWeldsDontAskAgain = dontAskAgain;
                            }
                            else
                            {
                                return;
                            }
                            // The remembered move choice is updated only when the dialog was
                            // shown. An empty group is deleted without asking and leaves the
                            // stored choice unchanged.
                            deleteGroupHandleWeldsDoMove = moveWeldsToAdjacentGroup;
                        }
                        else
                        {
                            moveWeldsToAdjacentGroup = false;
                        }
                    }
                    else
                    {
                        moveWeldsToAdjacentGroup = deleteGroupHandleWeldsDoMove;
                    }
                    // The loop ends right after the deletion, so the node collection is not
                    // enumerated again after it has changed.
                    this.DeleteGroup(groupNode, moveWeldsToAdjacentGroup);
                    break;
                }
            }
            this.SelectJobNode();
        }

        /// <summary>
        /// Removes a static group node. Its welds are either moved into a neighbouring group or
        /// deleted one by one. The group itself is removed only while at least one other group
        /// remains under the same parent. Any other node type throws NotSupportedException.
        /// </summary>
        public void DeleteGroup(TreeNode groupNode, bool moveWeldsToAdjacentGroup)
        {
            if ((NodeType)groupNode.Tag != NodeType.GroupNodeStatic)
                throw new NotSupportedException($"nodes of type {groupNode.Tag} are not supported.");

            if (moveWeldsToAdjacentGroup)
            {
                Guid currentGroupId = Guid.Parse(groupNode.Name);
                // The target is the previous sibling group, or the next one when the deleted group
                // is first in the list.
                Guid targetGroupId = groupNode.PrevNode == null ? Guid.Parse(groupNode.NextNode.Name) : Guid.Parse(groupNode.PrevNode.Name);
                MoveWeldsToAnotherGroup(currentGroupId, targetGroupId);
            }
            else
            {
                // The child count is read once before the loop, so the number of iterations stays
                // fixed. Each pass always takes the child at index 0.
                for (int i = groupNode.Nodes.Count, j = 0; j < i; j++)
                {
                    DeleteNode(groupNode.Nodes[0]);
                }
            }

            // The last remaining group is never removed, although its welds may already have been
            // moved or deleted above. When removal happens, the viewport envelope, tree node,
            // job-store entry, cached GroupData and Srtm point are all dropped under the same
            // Guid.
            if (groupNode.Parent.Nodes.Count > 1)
            {
                this.viewportLayout.RemoveGroupEnvelope(groupNode.Name);
                groupNode.Remove();
                jobStore.DeleteGroup(Guid.Parse(groupNode.Name));
                if (m_groupData.ContainsKey(groupNode.Name)) { m_groupData.Remove(groupNode.Name); }
                Srtm.PointDelete(Guid.Parse(groupNode.Name));
            }
        }

        /// <summary>
        /// Builds a JobData snapshot from the window's current job properties. FieldbusJobIds holds
        /// the comma-joined fieldbus ids for this job name, and the trajectory name follows
        /// GetRobotTrajectoryNameDisplay.
        /// </summary>
        public JobData GetJobData()
        {
            string robotTrajectoryName = CollectFieldbusJobIds();

            JobData jobData = new JobData()
            {
                JobName = this.JobName,
                JobNameWithPath = this.JobNameWithPath,
                JobNote = this.JobNote,
                JobUnit = this.JobUnit,
                JobType = this.JobType,
                JobOperation = this.JobOperation,
                LaserOptimization = this.LaserOptimization,
                LoopGroupActions = this.LoopGroupActions,
                PreProcessActions = this.PreProcessActions,
                PostProcessActions = this.PostProcessActions,
                InitPointAndShootActions = this.InitPointAndShootActions,
                ShowScannerGraphic = this.ShowScannerGraphic,
                ScannerGraphicColor = this.ScannerGraphicColor,
                ScannerGraphicVisibility = this.ScannerGraphicVisibility,
                RotaryOverride = RotaryOverride,
                RotaryRadius = RotaryRadius,
                RotaryWidth = RotaryWidth,
                ProcessingDataHandshake = ProcessingDataHandshake,
                ProcessingDataHandshakeIPAddress = ProcessingDataHandshakeIPAddress,
                ProcessingDataHandshakePort = ProcessingDataHandshakePort,
                OtfTriggerDelay = OtfTriggerDelay,
                WaitForGroupLoaded = WaitForGroupLoaded,
                SignalMonitorData = this.SignalMonitorData,
                FieldbusJobIds = robotTrajectoryName,
                RobotTrajectoryFileName = GetRobotTrajectoryNameDisplay()
            };

            return jobData;
        }

        /// <summary>
        /// On-the-fly jobs report the recorded trajectory's file name, and other job types report
        /// the simulated-trajectory label. An on-the-fly job without a recorded trajectory gets the
        /// no-trajectory label, even if a simulated one exists.
        /// </summary>
        internal string GetRobotTrajectoryNameDisplay()
        {
            if ((JobType == JobType.OnTheFly) && RecordedRobotTrajectoryExists())
                return recordedRobotTrajectory.TrajectoryFileName;
            if ((JobType != JobType.OnTheFly) && SimulatedRobotTrajectoryExists())
                return Resources.SimulatedRobotTrajectoryFileName;
            else
                return Resources.NoRobotTrajectoryFileName;
        }

        /// <summary>
        /// Turns the job's fieldbus ids into display text, for example ids 3 and 7 become "3,
        /// 5"-style text "3, 7". With no matching id the text is "---".
        /// </summary>
        private string CollectFieldbusJobIds()
        {
            List<uint> fieldbusJobIds = GetFieldbusJobIds();

            if (fieldbusJobIds.Count > 0)
            {
                return String.Join(", ", fieldbusJobIds);
            }
            else
            {
                return "---";
            }
        }

        internal bool HasFieldbusJobId()
        {
            return GetFieldbusJobIds().Count > 0 ? true : false;
        }

        /// <summary>
        /// Reverse lookup in the configured JobIdLookupTable: every key whose value equals JobName
        /// is collected, in the dictionary's enumeration order. For example, {1:"A", 4:"B", 9:"A"}
        /// with JobName "A" yields [1, 9]. A null table gives an empty list.
        /// </summary>
        private List<uint> GetFieldbusJobIds()
        {
            List<uint> jobIds = new List<uint>();

            Dictionary<uint, string> jidLookupTable = mainForm.DaltaNixConfig.JobIdLookupTable.JidLookup;
            if (jidLookupTable != null)
            {
                // ContainsValue is a quick check that skips the key scan when the job name is not
                // in the table at all.
                if (jidLookupTable.ContainsValue(JobName))
                {
                    foreach (uint jid in jidLookupTable.Keys)
                    {
                        if (JobName.Equals(jidLookupTable[jid]))
                        {
                            jobIds.Add(jid);
                        }
                    }
                }
            }

            return jobIds;
        }

        /// <summary>
        /// Returns group data from the m_groupData cache, keyed by group name, and reads the job
        /// store on a cache miss.
        /// </summary>
        public GroupData GetGroupData(string groupName, bool loadFromJobStore = false)
        {
            // Create as empty
            if (m_groupData.ContainsKey(groupName))
            {
                // With loadFromJobStore the cached entry is evicted, so the stored bytes are
                // deserialized again.
                if (loadFromJobStore)
                    m_groupData.Remove(groupName);
                else
                    return m_groupData[groupName];
            }

            GroupData groupData = new GroupData();

            // When the store has no bytes for this name, a fresh GroupData is returned. It is not
            // cached and its Id is not set, so the next call reads the store again.
            byte[] bGroupData = jobStore.GetGroupData(groupName);
            if (bGroupData != null)
            {
                groupData = (GroupData)HelperMethods.ByteArrayToObject(bGroupData);
                // The Id is overwritten with the requested name so the cache key always matches
                // the lookup key. Scale defaults to (1, 1, 1) and Pose to a new WeldShapePose when
                // the stored object lacks them.
                groupData.Id = groupName;
                if (groupData.Scale == null)
                {
                    groupData.Scale = new Point3D(1.0, 1.0, 1.0);
                }
                if (groupData.Pose == null)
                {
                    groupData.Pose = new WeldShapePose();
                }
                m_groupData.Add(groupData.Id, groupData);
            }

            return groupData;
        }


        public Point3D GetLastParkAtLocation()
        {
            return lastPArkAtLocation;
        }


        /// <summary>
        /// Shows the park-at marker, with the on-the-fly flag passed to the viewport. It then
        /// raises the main form's parked-at event and remembers the location, which
        /// GetLastParkAtLocation returns.
        /// </summary>
        public void AddParkAtMesh(Point3D location)
        {
            this.viewportLayout.AddParkAtMesh(location, JobType == JobType.OnTheFly);
            mainForm.FireParkedAtEvent(location);
            lastPArkAtLocation = location;
        }

        public void RemoveParkAtMesh()
        {
            this.viewportLayout.RemoveParkAtMesh();
        }

        public void AddP1Mesh(Point3D location)
        {
            this.viewportLayout.AddP1Mesh(location);
        }
        public void RemoveP1Mesh()
        {
            this.viewportLayout.RemoveP1Mesh();
        }
        public void AddP2Mesh(Point3D location)
        {
            this.viewportLayout.AddP2Mesh(location);
        }
        public void RemoveP2Mesh()
        {
            this.viewportLayout.RemoveP2Mesh();
        }

        #endregion


        #region Stage Tracking
        /// <summary>
        /// Turns stage tracking on or off. Turning it on raises bStageTrackingInProgress and queues
        /// the polling loop on the thread pool. Turning it off only clears the flag, and the loop
        /// stops at its next check. The stage envelope's visibility always follows the argument.
        /// </summary>
        public void StageTracking(bool bStageTracking)
        {
            if (bStageTracking)
            {
                bStageTrackingInProgress = true;
                ThreadPool.QueueUserWorkItem(new WaitCallback(StageTrackingWorker_DoWork), new object[] { this });
            }
            else
            {
                bStageTrackingInProgress = false;
            }
            this.viewportLayout.StageEnvelopeVisible(bStageTracking);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any exception escaping the polling loop, for example from
        /// Invoke, is logged instead of being thrown on the worker.
        /// </summary>
        private void StageTrackingWorker_DoWork(object aParameters)
        {
            #region Exception

            try
            {
                StartStageTracking();
            }
            catch (Exception e)
            {
                LogEvent("Stage Tracking Error - " + e.Message, EventsMsgType.Error);
            }

            #endregion
        }

        /// <summary>
        /// Polls the stage position about every 200 ms for as long as bStageTrackingInProgress is
        /// true. Each poll runs on the UI thread through Invoke, which blocks this worker until the
        /// delegate finishes.
        /// </summary>
        public void StartStageTracking()
        {
            // Both points start as default-constructed points, so the first move and redraw happen
            // only when the reported position differs from that starting value.
            Point3D stageLocationOld = new Point3D();
            Point3D stageLocation = new Point3D();
            while (bStageTrackingInProgress)
            {
                base.Invoke(new MethodInvoker(delegate ()
                {
                    #region Exception
                    try
                    {
                        float x_pos_stage = 0, y_pos_stage = 0, z_pos_stage = 0;
                        mainForm.scanPack.GetStagePosition(ref x_pos_stage, ref y_pos_stage, ref z_pos_stage);

                        stageLocation.X = x_pos_stage;
                        stageLocation.Y = y_pos_stage;
                        stageLocation.Z = z_pos_stage;

                        // The envelope is moved and the scene refreshed only when the position has
                        // changed, which avoids redrawing on every poll.
                        if (stageLocationOld != stageLocation)
                        {
                            this.viewportLayout.TranslateStageEnvelope(stageLocation.X, stageLocation.Y, stageLocation.Z);
                            this.viewportLayout.RefreshScene();

                            // stageLocation is reused and changed on every poll. The previous
                            // position is therefore kept by copying its coordinates into a
                            // separate object; pointing stageLocationOld at stageLocation would
                            // make both names refer to the same point.
                            stageLocationOld.X = stageLocation.X;
                            stageLocationOld.Y = stageLocation.Y;
                            stageLocationOld.Z = stageLocation.Z;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error inside the poll stops tracking, which hides the envelope and
                        // ends the loop, and is shown to the operator.
                        StageTracking(false);
                        OperatorInputDialog.ShowExceptionMessage(ex);
                    }
                    #endregion
                }));

                Thread.Sleep(200); //5 hz
            }
        }
        #endregion


        #region Robot Tracking
        /// <summary>
        /// Same on/off scheme as StageTracking, using bRobotTrackingInProgress and the robot
        /// envelope.
        /// </summary>
        public void RobotTracking(bool bRobotTracking)
        {
            if (bRobotTracking)
            {
                bRobotTrackingInProgress = true;
                ThreadPool.QueueUserWorkItem(new WaitCallback(RobotTrackingWorker_DoWork), new object[] { this });
            }
            else
            {
                bRobotTrackingInProgress = false;
            }
            this.viewportLayout.RobotEnvelopeVisible(bRobotTracking);
        }

        private void RobotTrackingWorker_DoWork(object aParameters)
        {
            #region Exception
            try
            {
                StartRobotTracking();
            }
            catch (Exception e)
            {
                LogEvent("Robot Tracking Error - " + e.Message, EventsMsgType.Error);
            }
            #endregion
        }

        /// <summary>
        /// Polls the robot's position and rotation about every 200 ms on the UI thread. The
        /// envelope is redrawn only when either one differs from the values kept in
        /// robotLocationOld and robotLocationRollOld.
        /// </summary>
        public void StartRobotTracking()
        {
            while (bRobotTrackingInProgress)
            {
                base.Invoke(new MethodInvoker(delegate ()
                {
                    #region Exception
                    try
                    {
                        Point3D robotLocationRoll = new Point3D();
                        // GetCurrentLocation returns the position and fills robotLocationRoll
                        // through the ref parameter. Both objects are new on each poll, so storing
                        // their references as the old values is enough.
                        Point3D robotLocation = mainForm.Robot.GetCurrentLocation(ref robotLocationRoll);
                        if (robotLocationRollOld != robotLocationRoll || robotLocationOld != robotLocation)
                        {
                            robotLocationRollOld = robotLocationRoll;
                            robotLocationOld = robotLocation;

                            // The pose goes through RobotCSVReader.GetTrajAndPose to get a
                            // trajectory entry. The entry's Transform, converted by
                            // KinematicsHelper, places the envelope, and its CurrentPose rotation
                            // is passed alongside.
                            RobotTrajectoryEntry tagSplitOutput = RobotCSVReader.GetTrajAndPose(new RobotPose()
                            {
                                X = robotLocation.X,
                                Y = robotLocation.Y,
                                Z = robotLocation.Z,
                                RX = robotLocationRoll.X,
                                RY = robotLocationRoll.Y,
                                RZ = robotLocationRoll.Z
                            });

                            this.viewportLayout
                                .TransformRobotEnvelope(
                                                        KinematicsHelper.ConvertTransform(tagSplitOutput.Transform),
                                                        new Point3D(tagSplitOutput.CurrentPose.RX, tagSplitOutput.CurrentPose.RY, tagSplitOutput.CurrentPose.RZ));
                            this.viewportLayout.RefreshScene();
                        }
                    }
                    catch (Exception ex)
                    {
                        RobotTracking(false);
                        OperatorInputDialog.ShowExceptionMessage(ex);
                    }
                    #endregion
                }));

                Thread.Sleep(200); //5 hz
            }
        }
        #endregion

        #region On-The-Fly Robot Trajectory
        /// <summary>
        /// Clears the recorded robot trajectory from the viewport, the trajectory object and the
        /// time list. When the window is not closing, the emptied trajectory is also saved to the
        /// job store, the job is marked dirty, the scan pack's trajectory is cleared and the
        /// display is rebuilt for the job type. The on-the-fly offset delay action is removed in
        /// every case.
        /// </summary>
        public void ClearRobotTrajectory(bool bClosing = false, bool userBtnPress = false)
        {
            ClearRobotTrajectoryPointsInViewport();
            recordedRobotTrajectory.ClearTrajectory();
            robotTrajectoryTimes.Clear();
            if (!bClosing)
            {
                SaveRecordedRobotTrajectoryInJobStore();
                JobIsDirty = true;
                mainForm.scanPack.ClearRobotTrajectory();

                ShowTimeLinePanel(false);
                DisplayTrajectoryBasedOnJobType();
            }
            RemoveOtfOffsetDelayAction();
        }
        
        /// <summary>
        /// robotTrajectoryPoints is the one list of trajectory entities shared by the recorded and
        /// simulated displays. Removing its entities from the viewport before clearing it keeps
        /// redraws from leaving duplicates behind.
        /// </summary>
        private void ClearRobotTrajectoryPointsInViewport()
        {
            foreach (devDept.Eyeshot.Entities.Point pt in robotTrajectoryPoints)
            {
                this.viewportLayout.Entities.Remove(pt);
            }
            robotTrajectoryPoints.Clear();
        }

        /// <summary>
        /// Loads the file using the robot type from the settings, saves the result in the job store
        /// and then redraws.
        /// </summary>
        public void LoadRobotTrajectory(string trajectoryFileName)
        {
            recordedRobotTrajectory.LoadTrajectory(trajectoryFileName, mainForm.DaltaNixConfig.RobotSettings.Robot);
            SaveRecordedRobotTrajectoryInJobStore();
            DisplayTrajectoryBasedOnJobType();
        }

        private void SaveRecordedRobotTrajectoryInJobStore()
        {
            recordedRobotTrajectory.SaveTrajectoryToJobStore(jobStore);
        }

        private void ResetTrajectoryInformation()
        {
            if (timeLineStrip != null)
            {
                timeLineStrip.ClearTimeLine();
            }
        }

        /// <summary>
        /// Depending on the value of displayRecordedTrajectory the recorded robot trajectory or the simulated robot trajectory is loaded into the viewport.
        /// </summary>
        /// <param name="displayRecordedTrajectory">if true, it will load the recorded robot trajectory into the environment, otherwise the simulated one will be loaded</param>
        public void DisplayTrajectory(bool displayRecordedTrajectory)
        {
            timeLineStrip.ClearTimeLine();
            ClearRobotTrajectoryPointsInViewport();

            DisplayTrajectoryBasedOnJobType();

            //we want to see the robot trajectory as well
            this.viewportLayout.ZoomFit();

            mainForm.CheckForAnyTrajectory();
        }

        /// <summary>
        /// Creates a dialog showing the z- and y-velocity over time.
        /// </summary>
        public void AnalyzeTrajectory()
        {
            // The pattern match skips the analysis when the store returns null. The bytes are
            // deserialized as a list of RobotTrajectoryEntry.
            if (jobStore.GetRobotTrajectory() is byte[] rawTraj)
            {
                var traj = (List<RobotTrajectoryEntry>)HelperMethods.ByteArrayToObject(rawTraj);
                var analysis = new DaltaNix.Devices.Robot.Analyze_Trajectory();
                analysis.TrajectoryEntries = traj;
                // The detailed timeline is updated from the analysis before the dialog opens
                // modally.
                UpdateDetailedTimeLine(analysis.Info);
                analysis.ShowDialog();
            }
        }

        /// <summary>
        /// Head view zooms to the scanning surface and refreshes the scene. Otherwise the view is
        /// zoom-fitted. m_headView records which mode is active.
        /// </summary>
        public void SetHeadCoordinateView(bool headView)
        {
            if (headView)
            {
                viewportLayout.ZoomToScanningSurface();
                viewportLayout.RefreshScene();
            }
            else
            {
                viewportLayout.ZoomFit();
            }

            m_headView = headView;
        }

        /// <summary>
        /// A job counts as loaded when the tree has a root and that root has at least one group.
        /// </summary>
        private bool JobLoaded() => 0 < JobTreeView.Nodes.Count && 0 < JobTreeView.Nodes[0].Nodes.Count;

        /// <summary>
        /// Draws the recorded trajectory as small points whose colour changes at every change in
        /// the entries' Flags. Each change is also marked on the timeline.
        /// </summary>
        private void DisplayRecordedTrajectory()
        {
            if (!JobLoaded())
                return;

            // Both Srtm-ignore flags stay raised across the offset update and the redraw. They are
            // cleared in reverse order with the tokens returned here.
            int trajectoryFlag = ignoreSrtmTrajectoryUpdates.SetFlag();
            int selectionFlag = ignoreSrtmSelectionChanges.SetFlag();

            ApplyTrajectoryOffset();

            if (RecordedRobotTrajectoryExists())
            {
                ClearRobotTrajectoryPointsInViewport();
                ShowTimeLinePanel(true);


                // Starting with the first entry's Flags means the first point never counts as a
                // change. For example, Flags 0,0,1,1,0 give colours C,C,R1,R1,R2, where C is the
                // configured colour and R1 and R2 are random. Entries 2 and 4 become flag markers.
                uint flags = recordedRobotTrajectory.Trajectory.ElementAt(0).Flags;
                Color colorChange = mainForm.DaltaNixConfig.Settings.RobotTrajectoryColor;
                List<RobotTrajectoryEntry> flaggedPoints = new List<RobotTrajectoryEntry>();
                foreach (RobotTrajectoryEntry traj in recordedRobotTrajectory.Trajectory)
                {
                    RobotTrajectoryEntry traj2 = traj;

                    devDept.Eyeshot.Entities.Point pt = new devDept.Eyeshot.Entities.Point(new Point3D(traj2.CurrentPose.X, traj2.CurrentPose.Y, traj2.CurrentPose.Z));
                    pt.PointSize = 2;
                    if (flags != traj2.Flags)
                    {
                        colorChange = HelperMethods.GetRandomColor();
                        flags = traj2.Flags;
                        flaggedPoints.Add(traj2);
                    }
                    pt.Color = colorChange;
                    pt.ColorMethod = colorMethodType.byEntity;
                    pt.Selectable = false;
                    pt.EntityData = "RobotTraj";
                    robotTrajectoryPoints.Add(pt);
                }
                this.viewportLayout.Entities.AddRange(robotTrajectoryPoints);

                flaggedPoints.ForEach(e =>
                {
                    timeLineStrip.AddFlagObject(e.Time);
                });

                // The timeline range comes from robotTrajectoryTimes, not from the entries' own
                // Time values.
                timeLineStrip.MinimumValue = robotTrajectoryTimes.First();
                timeLineStrip.MaximumValue = robotTrajectoryTimes.Last();

                // Selecting index 0 places the timeline cursor on the trajectory's start point.
                SelectTrajectoryPoint(0); //set to start point of trajectory
            }

            ignoreSrtmSelectionChanges.ClearFlag(selectionFlag);
            ignoreSrtmTrajectoryUpdates.ClearFlag(trajectoryFlag);
        }

        /// <summary>
        /// Draws Srtm's interpolated trajectory, with nothing drawn when no simulated trajectory
        /// exists.
        /// </summary>
        private void DisplaySimulatedTrajectory()
        {
            if (!SimulatedRobotTrajectoryExists())
                return;


            // The interpolation is refreshed first, so InterpolatedTrajectory matches the current
            // programmed points before they are drawn.
            ForceSimulatedTrajectoryToInterpolateIfRequired(true);

            ClearRobotTrajectoryPointsInViewport();
            ShowTimeLinePanel(true);

            foreach (InterpolatedTrajectoryPoint traj in Srtm.InterpolatedTrajectory)
            {
                InterpolatedTrajectoryPoint traj2 = traj;

                // User-programmed points are drawn at size 6 and interpolated points at size 2, so
                // programmed points stand out.
                devDept.Eyeshot.Entities.Point pt = new devDept.Eyeshot.Entities.Point(new Point3D(
                    traj2.TrajectoryEntry.CurrentPose.X,
                    traj2.TrajectoryEntry.CurrentPose.Y,
                    traj2.TrajectoryEntry.CurrentPose.Z),
                    (traj2.InterpolatedPointType == InterpolatedPointEnum.USER_PROGRAMMED)
                    ? 6 : 2);
                pt.ColorMethod = colorMethodType.byEntity;
                pt.Selectable = false;
                pt.EntityData = "SimRobotTraj";
                robotTrajectoryPoints.Add(pt);
            }

            this.viewportLayout.Entities.AddRange(robotTrajectoryPoints);

            // The timeline spans the first to the last interpolated Time, and 0 to 0 when the list
            // is empty.
            if (Srtm.InterpolatedTrajectory.Count > 0)
            {
                timeLineStrip.MinimumValue = Srtm.InterpolatedTrajectory.First().TrajectoryEntry.Time;
                timeLineStrip.MaximumValue = Srtm.InterpolatedTrajectory.Last().TrajectoryEntry.Time;
            }
            else
            {
                timeLineStrip.MinimumValue = 0;
                timeLineStrip.MaximumValue = 0;
            }

            UpdateViewportForSimulatedTrajectory();
        }
        #endregion

        #region Refresh scan pack's data
        /// <summary>
        /// Writes the time elapsed since the previous call to the debug output. lastTime is read
        /// again after writing, so the time spent writing is left out of the next interval.
        /// </summary>
        public void WriteHowLongSinceLastTime(string message)
        {
            DateTime currentTime = DateTime.Now;
            System.Diagnostics.Debug.WriteLine(message + ": " + (currentTime - lastTime).ToString());
            lastTime = DateTime.Now;
        }
        #endregion

        #region Local Streaming
        /// <summary>
        /// uses the local 'viewport layout' as teh target to dry-run against
        /// </summary>
        public void AutoDryRun(bool storedJobs = false, bool saveVDFXYZ = false, StoredJobsOperationContext storedJobsOperationContext = null)
        {
            // The whole run executes on the UI thread, and Invoke blocks the caller until it
            // finishes. Nothing runs when the scan pack is not connected.
            base.Invoke(new MethodInvoker(
                delegate ()
                {
                    if (!mainForm.scanPack.IsConnected())
                        return;

                    JobTreeView.SelectedNode = JobTreeView.Nodes[0];  //"ldown" has dependency that this (root element) of the job tree is selected/active!

                    // AutoStart is forced on for DoWelding and then set back to the caller's
                    // value.
                    bool beginAutoStart = AutoStart;
                    AutoStart = true;
                    // A missing signal monitor is taken from the main form, and monitoring is
                    // switched off for the dry run.
                    if (TheSignalMonitor == null)
                    {
                        TheSignalMonitor = mainForm.signalMonitorController;
                    }
                    TheSignalMonitor.TheMonitoringMode = SignalMonitorController.MonitoringMode.None;
                    bool success = DoWelding(true, false, saveVDFXYZ, false, string.Empty, 0.0f, false, true, false, storedJobs, "", null, false, storedJobsOperationContext);
                    AutoStart = beginAutoStart;
                }
                ));
        }

        /// <summary>
        /// Same as AutoDryRun, except that the signal monitor is only switched off when one is
        /// already assigned, and no stored-jobs context is passed.
        /// </summary>
        public void TimelineRun(bool storedJobs = false, bool saveVDFXYZ = false)
        {
            base.Invoke(new MethodInvoker(
                delegate ()
                {
                    if (!mainForm.scanPack.IsConnected())
                        return;

                    JobTreeView.SelectedNode = JobTreeView.Nodes[0];  //"ldown" has dependency that this (root element) of the job tree is selected/active!

                    bool beginAutoStart = AutoStart;
                    AutoStart = true;
                    if (TheSignalMonitor != null)
                        TheSignalMonitor.TheMonitoringMode = SignalMonitorController.MonitoringMode.None;
                    bool success = DoWelding(true, false, saveVDFXYZ, false, string.Empty, 0.0f, false, true, false, storedJobs, "", null);
                    AutoStart = beginAutoStart;
                }
                ));
        }

        /// <summary>
        /// Runs the job once for overhead measurement on the UI thread and returns DoWelding's
        /// result. The result is false when the scan pack is not connected.
        /// </summary>
        public bool RunJobForOverheadMeasurement()
        {
            bool success = false;
            base.Invoke(new MethodInvoker(
                delegate ()
                {
                    if (!mainForm.scanPack.IsConnected())
                        return;

                    JobTreeView.SelectedNode = JobTreeView.Nodes[0];  //"ldown" has dependency that this (root element) of the job tree is selected/active!

                    // The monitoring mode is saved and switched off for the run, then restored
                    // only when a monitor existed to save it from.
                    SignalMonitorController.MonitoringMode? beginMonitoringSetting = null;
                    if (TheSignalMonitor != null)
                    {
                        beginMonitoringSetting = TheSignalMonitor.TheMonitoringMode;
                        TheSignalMonitor.TheMonitoringMode = SignalMonitorController.MonitoringMode.None;
                    }
                                
                    success = DoWelding(true, false, false, false, string.Empty, 1.0f, false, false, false, 
                        false, "", mainForm, true, null);

                    if (TheSignalMonitor != null && beginMonitoringSetting.HasValue)
                        TheSignalMonitor.TheMonitoringMode = (SignalMonitorController.MonitoringMode)beginMonitoringSetting;
                }
                ));
            // Invoke is synchronous, so success already holds the delegate's result here.
            return success;
        }

        /// <summary>
        /// Returns the error-signal state from the external control driver's out parameter. The
        /// driver's return code is not checked.
        /// </summary>
        private bool GetErrorSignal()
        {
            bool response;
            SPK_RC returnCode;
            ExternalControlDriver.Instance.GetErrorSignal(out response, out returnCode);
            return response;
        }

        /// <summary>
        /// Returns the enable-input state from the external control driver in the same way, also
        /// without checking the return code.
        /// </summary>
        private bool GetEnableSignal()
        {
            bool response;
            SPK_RC returnCode;
            ExternalControlDriver.Instance.GetEnableInputState(out response, out returnCode);
            return response;
        }

        #endregion

        #region Alignment Objects
        /// <summary>
        /// Fills alignmentObjectShapes from the selected tree nodes and returns that same list.
        /// Each call clears and reuses the field, so a list returned earlier changes too.
        /// </summary>
        public List<AlignmentObjectShape> GetAlignmentObjects()
        {
            if (alignmentObjectShapes == null)
            {
                alignmentObjectShapes = new List<AlignmentObjectShape>();
            }

            alignmentObjectShapes.Clear();
            if ((JobTreeView == null) || JobTreeView.IsDisposed || (JobTreeView.Nodes == null) || (JobTreeView.Nodes.Count == 0))
            {
                return alignmentObjectShapes;
            }

            //all selected nodes
            List<TreeNode> nodes = JobTreeView.SelectedNodes ?? new List<TreeNode>();
            // Without a multi-selection, the single selected node is used, or the job root when
            // nothing is selected.
            if (nodes.Count == 0)
            {
                if (JobTreeView.SelectedNode != null)
                    nodes.Add(JobTreeView.SelectedNode);
                else if (JobTreeView.Nodes[0] != null)
                    nodes.Add(JobTreeView.Nodes[0]);
            }

            nodes
                .Where(node => node != null && node.Tag != null)
                .ToList()
                .ForEach(node =>
                {
                    // Job, group and weld nodes each add their own alignment objects. A weld node
                    // is skipped when it has no parent group, and other node types are ignored.
                    switch ((NodeType)node.Tag)
                    {
                        case NodeType.JobNode:
                            UpdateJobAlignmentObjectList(node);
                            break;
                        case NodeType.GroupNodeStatic:
                            UpdateGroupAlignmentObjectList(node);
                            break;
                        case NodeType.WeldNode:
                            if (node.Parent != null)
                            {
                                UpdateWeldAlignmentObjectList(node, node.Parent);
                            }
                            break;
                        default:
                            break;
                    }
                });

            return alignmentObjectShapes;
        }

        /// <summary>
        //Execute the alignment objects test
        /// </summary>
        public void DoAlignmentObjectsTest()
        {
            // The shape list is rebuilt from the current selection. An empty result ends the test
            // with a warning.
            GetAlignmentObjects();

            if (alignmentObjectShapes.Count == 0)
            {
                alignmentObjectsTestInProgress = false;
                LogEvent(Resources.NoAlignmentObjectsToTest, EventsMsgType.Warning);
                return;
            }

            // The handler is subscribed before the hardware check, so every early exit after this
            // point must unsubscribe it again.
            this.OnViewportUpdateReady += UpdateBufferedShapes;

            // Scanning reference planes and points and precise recognition planes need the camera
            // hardware, so it is initialised only when one of these is present.
            var hasOpticalAligmentObjects = alignmentObjectShapes.Any(
                 shape => shape.Alignment is ScanningReferencePlane ||
                 shape.Alignment is ScanningReferencePoint ||
                 shape.Alignment is PreciseRecognitionPlane);

              if (hasOpticalAligmentObjects && !mainForm.InitializeHardwareForAO())
              {
                  alignmentObjectsTestInProgress = false;
                  this.OnViewportUpdateReady -= UpdateBufferedShapes;

                  // The error names a missing camera setup when no camera is configured, and a
                  // failed connection otherwise.
                  string logMessage = (mainForm.DaltaNixConfig.CameraSettings.Camera == CameraType.None) ?
                      Resources.CameraIsNotSetup : Resources.CameraCouldNotBeConnectedError;

                  LogEvent(logMessage, EventsMsgType.Error);
                  return;
              }
            

            // pendingAlignments is set to the number of objects being started, and then every
            // alignment object is started.
            this.pendingAlignments = this.alignmentObjectShapes.Count;
            LogEvent(string.Format(Resources.AlignmentObjectsTestStarted, jobName), EventsMsgType.Info);

            alignmentObjectShapes.ForEach(t => t.Alignment.Start());
        }
        #endregion
    }
}
