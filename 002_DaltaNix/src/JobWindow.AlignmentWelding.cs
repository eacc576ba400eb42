/*
 * Turns the results of a finished alignment object into a background-image overlay in the
 * viewport. It also rebuilds the shared welding sequence from the job tree and runs alignment
 * welding in a modal welding window. For the overlay, camera-sensor bitmaps are collected on the
 * calling thread and converted to pictures on a cancellable worker task. A version counter decides
 * which result reaches the UI thread; every other set of pictures is disposed. DoAlignmentWelding
 * checks the enable and error signals, then calls UpdateWeldingList to refill WeldingList,
 * GroupList and GroupsContainProcessShapes on mainForm.weldingSequence. It then loads the recorded
 * robot path into the scan pack and shows the window, and its finally block always ends with
 * RestoreAllGroupData.
 */
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using DigitalRune.Windows.Docking;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using DaltaNix.Welding.Actions;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        #region Event Handlers
        /// <summary>
        /// Rebuilds the vision overlay from ao. It clears the old overlay, draws each SensorCamera,
        /// turns camera bitmaps into pictures off the UI thread and shows only the newest set.
        /// </summary>
        private void AlignmentObject_ExecutionCompleted(IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentObject ao)
        {
            if (ao == null)
                return;

            // Don't inject overlays while welding is in progress
            if (Globals.WeldingInProgress)
                return;

            // Prepare CAD layout
            ClearVisionOverlayObjects();

            // Early exit if no camera sensors are present
            if (ao.Sensors == null || ao.Sensors.Count == 0)
            {
                // With no sensors an empty list is still posted, so ShowSensorPictures clears and
                // regenerates the viewport. The handle checks keep BeginInvoke from being called
                // on a form that has no window or is disposed.
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new Action(() => ShowSensorPictures(new List<Picture>())));

                return;
            }

            // Collect bitmaps quickly on the calling thread
            var images = new List<IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.BitmapInfo>(ao.Sensors.Count);
            foreach (var component in ao.Sensors)
            {
                // Only components that implement ICameraSensor are considered. A camera whose
                // results are not ProcessingComponentResults2D adds no image but may still be
                // drawn below.
                if (!(component is ICameraSensor))
                    continue;

                var processingResults = component.ComponentResults as ProcessingComponentResults2D;
                if (processingResults != null)
                {
                    var bitmapInfo = processingResults.BitmapInfo;
                    if (bitmapInfo != null && bitmapInfo.BitmapByteArray != null)
                        images.Add(bitmapInfo);
                }

                var sensorCamera = component as SensorCamera;
                if (sensorCamera != null)
                    DrawSensorVisualization(sensorCamera);
            }

            // The overlay was already cleared above, so cameras without bitmaps leave the viewport
            // empty and start no task.
            if (images.Count == 0)
                return;

            // Cancel any previous rendering and start a new one
            var newCts = new CancellationTokenSource();
            // Swapping in the new source atomically and cancelling the old one stops an earlier
            // picture-building task between bitmaps. That task's ThrowIfCancellationRequested then
            // ends it as canceled.
            var oldCts = Interlocked.Exchange(ref _sensorRenderCts, newCts);
            oldCts.Cancel();
            oldCts.Dispose();

            // The version stamp covers results that cancellation misses. A task that finished
            // building still compares its stamp, so only the most recent call's pictures are
            // shown. Example: calls stamped 5 and 6; when task 5 completes the counter already
            // reads 6, so its pictures are disposed.
            int myVersion = Interlocked.Increment(ref _sensorRenderVersion);

            // Create pictures off the UI thread (cancellable), then marshal to UI for display
            Task.Run(() =>
            {
                var token = newCts.Token;
                var pics = new List<Picture>(images.Count);
                foreach (var bi in images)
                {
                    token.ThrowIfCancellationRequested();
                    pics.Add(CreatePictureFromBitmapInfo(bi));
                }
                return pics;
            }, newCts.Token)
            .ContinueWith(t =>
            {
                // Reading t.Result on a canceled or faulted task would rethrow, so those outcomes
                // just end here.
                if (t.IsCanceled || t.IsFaulted)
                    return;

                var pics = t.Result;

                // Only apply if this is the latest version
                if (myVersion != _sensorRenderVersion)
                {
                    DisposePictures(pics);
                    return;
                }

                // The continuation runs on the thread pool (TaskScheduler.Default), so display is
                // marshalled with BeginInvoke. If the form has no handle or is disposed, nothing
                // will take the pictures, so they are disposed here.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new Action(() => ShowSensorPictures(pics)));
                }
                else
                {
                    DisposePictures(pics);
                }
            }, TaskScheduler.Default);
        }

        /// <summary>
        /// Builds a red point entity, with size argument 5, at the camera's effective X and Y
        /// position with Z set to 0, then invalidates the viewport. The FOV values are read from
        /// the camera settings in the configuration.
        /// </summary>
        private void DrawSensorVisualization(SensorCamera sensorCamera)
        {
            if (sensorCamera == null)
                return;

            // Read the camera field of view from the configuration
            float fovWidth = mainForm.DaltaNixConfig.CameraSettings.CameraFOVWidth;
            float fovHeight = mainForm.DaltaNixConfig.CameraSettings.CameraFOVHeight;

            // Calculate center coordinates  
            Point3d position = sensorCamera.Location3d.EffectivePoint;
            float centerX = position.X;
            float centerY = position.Y;
            Point3D pt = new Point3D(centerX, centerY, 0);

            List<Entity> cameraEntityList = new List<Entity>();
            
            devDept.Eyeshot.Entities.Point point = new devDept.Eyeshot.Entities.Point(pt, 5);
            point.Color = Color.Red;  // Red for camera
            point.ColorMethod = colorMethodType.byLayer;
            cameraEntityList.Add(point);

            viewportLayout.Invalidate();
        }

        /// <summary>
        /// Each picture's Bitmap is found through EntityData, where CreatePictureFromBitmapInfo
        /// stores it, and is disposed before the picture itself. Null entries are passed over by
        /// the null-conditional operators. An exception is swallowed per picture, so the rest of
        /// the list is still released.
        /// </summary>
        private static void DisposePictures(IEnumerable<Picture> pics)
        {
            if (pics == null) return;
            foreach (var pic in pics)
            {
                try
                {
                    if (pic?.EntityData is Bitmap bmp) bmp.Dispose();
                    if (pic?.EntityData != null) pic.EntityData = null;
                    pic?.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns null when there are no bytes. Otherwise it builds a grayscale bitmap from the
        /// raw bytes and wraps it in a picture centred on the origin. The picture is then mirrored
        /// in Y, placed by the bitmap's own transform and scaled by the configured adjustment
        /// factors.
        /// </summary>
        private Picture CreatePictureFromBitmapInfo(IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.BitmapInfo bitmapInfo)
        {
            if (bitmapInfo?.BitmapByteArray == null)
                return null;

            Bitmap originalBitmap = IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.ImageHelper
                .ByteArrayToGrayscaleBitmap(bitmapInfo.BitmapByteArray, bitmapInfo.Width, bitmapInfo.Height);

            Transformation transformation =
                IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.HelperMethods
                    .Xform_3d_type_To_Transformation(bitmapInfo.Transform);

            float bitmapWidthInPixels = originalBitmap.Width;
            float bitmapHeightInPixels = originalBitmap.Height;


            // Center image at origin before transformation
            Point3D originPoint = new Point3D(
                -bitmapWidthInPixels / 2,
                -bitmapHeightInPixels / 2,
                0
            );

            // Centring puts the middle of the image at the origin so the later transforms act
            // about that middle. Example: a 640x480 bitmap gets origin (-320, -240) and spans
            // -320..320 by -240..240. EntityData holds the bitmap so DisposePictures can free it.
            Picture backgroundPicture = new Picture(
                plane: Plane.XY,
                origin: originPoint,
                width: bitmapWidthInPixels,
                height: bitmapHeightInPixels,
                img: originalBitmap,
                maintainAspectRatio: true
            )
            {
                DrawEdge = false,
                Selectable = false,
                Lighted = false,
                EntityData = originalBitmap
            };

            // Apply Y-axis flip transformation
            var flipTransform = new Transformation(1.0);
            // Setting entry [1,1] of the identity matrix to -1 maps y to -y and leaves X and Z
            // unchanged.
            flipTransform.Matrix[1, 1] = -1;

            // The bitmap's transform is the left operand and the flip the right one, and the scale
            // below is put on the left of both. Matrix products do not commute, so swapping
            // operands gives a different placement.
            Transformation combinedTransform = transformation * flipTransform;
            // Apply camera adjustment factors (scaling)
            float adjFactorX = mainForm.DaltaNixConfig.CameraSettings.ScanAdjustmentFactorX;
            float adjFactorY = mainForm.DaltaNixConfig.CameraSettings.ScanAdjustmentFactorY;
            var factorTransform = new Transformation(1.0);
            factorTransform.Scale(adjFactorX, adjFactorY, 1); // Changing this is the number to change the size of the background image in the alignment algorithm
            // Scaling acts only on X and Y with Z factor 1. Factors of 1 leave the transformed
            // picture unchanged, and 1.05 in X stretches it by 5% along X.
            combinedTransform = factorTransform * combinedTransform;

            // Transform image to projection coordinates
            backgroundPicture.TransformBy(combinedTransform);

            return backgroundPicture;
        }

        /// <summary>
        /// Safe to call from any thread in the sense that the work is done by the local function on
        /// the UI thread, directly or posted with BeginInvoke. A null list does nothing, while an
        /// empty list still clears the overlay.
        /// </summary>
        private void ShowSensorPictures(List<Picture> pictures)
        {
            if (pictures == null)
                return;

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ShowInternal));
            }
            else
            {
                ShowInternal();
            }
                

            void ShowInternal()
            {
                // Clear any previous pictures, then add the new one
                ClearVisionOverlayObjects();
                // Clearing first means only the latest set of sensor pictures is in the viewport.
                // Regen rebuilds the entities' graphics before Invalidate repaints.
                AddSensorPictures(pictures);

                viewportLayout.Entities.Regen();
                viewportLayout.Invalidate();
            }
        }



        /// <summary>
        /// Calculates and applies the group execution times.
        /// </summary>
        private void CalculateAndApplyGroupExecutionTimes()
        {
            // Only simulated trajectories in point-and-shoot jobs get group times. Skip(2) drops
            // the first two GroupList entries, which UpdateWeldingList adds as the init and loop
            // groups before any real group. Each remaining Id is parsed as a Guid: a non-Guid Id
            // throws FormatException, and two entries with the same Id make ToDictionary throw
            // ArgumentException.
            if (CheckForTrajectory() == TrajectoryTypes.Simulated &&
                this.JobType == DaltaNix.Helpers.JobType.PointAndShoot)
            {
                // Load the scan pack execution times. A concatenated job keys its list by the
                // merged id; each group data has its own id back after RestoreAllGroupData.
                Dictionary<Guid, double> ScanPackExecutionTimes =
                    mainForm.weldingSequence.GroupList.Skip(2)
                        .ToDictionary(gl => Guid.Parse(gl.Value.Id), gl => gl.Value.ScanPackExecutionTime);
                // Apply the scan pack execution times
                Srtm.UpdateGroupExecutionTimes(ScanPackExecutionTimes);
            }
        }

        /// <summary>
        /// Returns the part of the gap between groups that the current group's interpolated travel
        /// time does not cover. Example: start 12.5, previous end 4 and travel 3 give 5.5. The
        /// result goes negative when travel exceeds the gap. Negative inputs, or a start before the
        /// previous end, throw ArgumentException.
        /// </summary>
        private double CalculateMissingTimeBetweenGroups(double scanPackStartTime, double previousGroupEndingTime, Guid currentGroupGuid)
        {
            if (scanPackStartTime < 0)
            {
                throw new ArgumentException(String.Format("Argument scanPackStartTime cannot be less than 0 ({0}).", scanPackStartTime));
            }

            if (previousGroupEndingTime < 0)
            {
                throw new ArgumentException(String.Format("Argument previousGroupEndingTime cannot be less than 0 ({0}).", previousGroupEndingTime));
            }

            if (scanPackStartTime < previousGroupEndingTime)
            {
                throw new ArgumentException(String.Format("Argument scanPackStartTime ({0}) cannot be less than argument previousGroupEndingTime ({1}).", scanPackStartTime, previousGroupEndingTime));
            }

            double currentGroupTime = Srtm.InterpolatedTravelTimes[currentGroupGuid];

            double missingTimeBetween = scanPackStartTime - previousGroupEndingTime - currentGroupTime;

            return missingTimeBetween;
        }

        /// <summary>
        /// True only for a non-null recorded trajectory with at least one point; DoAlignmentWelding
        /// uses it to guard loading and the robot-time thread.
        /// </summary>
        private bool RecordedRobotTrajectoryExists()
        {
            return recordedRobotTrajectory != null &&
                   recordedRobotTrajectory.Trajectory != null &&
                   recordedRobotTrajectory.Trajectory.Count > 0;
        }

        private bool SimulatedRobotTrajectoryExists()
        {
            // Same rule for the simulated trajectory, with Srtm itself allowed to be null.
            return Srtm != null && Srtm.SimulatedRobotTrajectory != null && Srtm.SimulatedRobotTrajectory.Count > 0;
        }

        // Parameter added to allow unit testing without job UI updates thus avoiding STA thread problems encountered with dedicated UI test application.
        private void ForceSimulatedTrajectoryToInterpolateIfRequired(bool preventUpdates)
        {
            // SetFlag returns a value that is handed back to ClearFlag, so the two calls pair up
            // around the single read below. That read is the method's only work.
            int flag = 0;

            if (preventUpdates)
            {
                flag = ignoreSrtmTrajectoryUpdates.SetFlag();
            }

            // A null Srtm or a null InterpolatedTrajectory is tolerated and gives a count of 0.
            int count = Srtm != null && Srtm.InterpolatedTrajectory != null ? Srtm.InterpolatedTrajectory.Count : 0;

            if (preventUpdates)
            {
                ignoreSrtmTrajectoryUpdates.ClearFlag(flag);
            }
        }

        private bool TrajectoryExists()
        {
            return CurrentTrajectory.Count > 0;
        }

        private bool AbleToOpenProcessingWindow(bool storedJobsEnable = false)
        {
            // Enable on and error on blocks processing. Enable on without error allows it. Enable
            // off allows it only when storedJobsEnable is true. Each refusal logs a fatal event
            // before returning false.
            if (GetEnableSignal())
            {
                if (GetErrorSignal())
                {
                    EventHelper.SyncFire<string, EventsMsgType>(MainForm.LogEventMessage, DaltaNix.Properties.Resources.UnableToStartProcessingWithError, EventsMsgType.Fatal);
                    return false;
                }
            }
            else
            {
                if (!storedJobsEnable)
                {
                    EventHelper.SyncFire<string, EventsMsgType>(MainForm.LogEventMessage, DaltaNix.Properties.Resources.UnableToStartProcessingWithoutEnable, EventsMsgType.Fatal);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the whole alignment welding pass. It checks signals and modes, rebuilds the welding
        /// list and collects weld shapes. It then refills the scan pack trajectory, optionally
        /// starts the robot-time thread and shows the welding window modally.
        /// </summary>
        public void DoAlignmentWelding(ScanPack scanPack)
        {
            try
            {
                // Every early return below still runs the finally block, so group data is restored
                // even when nothing is processed.
                if (!AbleToOpenProcessingWindow())
                    return;

                // Do not show the processing window if scanning from a vision group is in progress (from an EtherNetIP interlock)
                if (Globals.ScanCameraViewInProgress)
                    return;

                // Do not allow this if we are in world view mode
                if (WorldView)
                {
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK,
                        MessageBoxIcon.Hand,
                        DaltaNix.Properties.Resources.CantPerformThisActionWhileInWorldView);
                    return;
                }

                // Determine if we're processing the whole job (to allow StopOutput GoToGroup support)
                List<TreeNode> theNodes = this.JobTreeView.SelectedNodes;
                // Full-job execution is detected by the first selected node being the job root,
                // and this drives the group jump support during output. An empty selection is
                // treated as not full-job execution.
                mainForm.weldingSequence.FullJobExecution = theNodes.Count > 0 && theNodes[0] == this.JobTreeView.Nodes[0];
                
                mainForm.UpdateStatusBarStatus(DaltaNix.Properties.Resources.GeneratingVectorsStarted);
                // DoEvents lets the status text paint before the UpdateWeldingList rebuild blocks
                // the UI thread.
                Application.DoEvents();
                UpdateWeldingList();
                mainForm.UpdateStatusBarStatus(DaltaNix.Properties.Resources.Idle);

                // Get all weld shapes for the selected job
                int weldShapeCount = 0;
                List<ShapeWeldingObject> shapesToUseForAlignment = new List<ShapeWeldingObject>();
                // Collects every ShapeWeldingObject from all groups of the rebuilt list. Other
                // welding objects, such as actions, are ignored, so weldShapeCount always equals
                // shapesToUseForAlignment.Count.
                mainForm.weldingSequence.WeldingList.Keys.ToList().ForEach(
                    groupName => mainForm.weldingSequence.WeldingList[groupName].ForEach(
                        wo =>
                        {
                            if (wo is ShapeWeldingObject)
                            {
                                shapesToUseForAlignment.Add((ShapeWeldingObject)wo);
                                weldShapeCount++;
                            }
                        }));

                // Make sure one or more weld shapes are present
                if (weldShapeCount == 0)
                {
                    LogEvent(DaltaNix.Properties.Resources.NoWeldShapeIsSelectedForWelding,
                        EventsMsgType.Fatal);
                    return;
                }


                //Initialize Scanpack robot trajectory
                //===============================================================================
                mainForm.scanPack.ClearRobotTrajectory();
                // The scan pack's robot trajectory is refilled from the recorded path in recorded
                // order. The loop is skipped when no recorded trajectory exists.
                if (RecordedRobotTrajectoryExists())
                {
                    // Each recorded point is passed with its own time and flags. The transform is
                    // copied into a local because AddRobotTrajectoryPoint takes it by ref.
                    foreach (var trajectory in recordedRobotTrajectory.Trajectory)
                    {
                        Xform_3d_type xform = trajectory.Transform;
                        mainForm.scanPack.AddRobotTrajectoryPoint(ref xform, trajectory.Time, trajectory.Flags);
                    }
                }

                //If we have a trajectory, start the thread that updates the UI during welding.
                if (RecordedRobotTrajectoryExists() && mainForm.DaltaNixConfig.RobotSettings.UpdateRobotPositionDuringProcess)
                {
                    // The thread first sets the timeline to the first recorded time, then runs
                    // GetRobotTimeThreadProc. The stop flag is cleared before Start so the
                    // procedure does not see a stale stop request. As a background thread it does
                    // not keep the process alive.
                    getRobotTimeThread = new System.Threading.Thread(() =>
                    {
                        timeLineStrip.Value = recordedRobotTrajectory.Trajectory.ElementAt(0).Time;
                        GetRobotTimeThreadProc(null);
                    });
                    stopGetRobotTimeThread = false;
                    getRobotTimeThread.IsBackground = true;
                    getRobotTimeThread.Start();
                }

                // A fresh pose is set before each run so no fast-mode offset from an earlier run
                // carries over.
                Globals.FastModeXFormPose = new WeldShapePose();

                // Generate the vectors for the selected job only
                WeldingWindow weldingWindowAlignment = new WeldingWindow(mainForm);
                weldingWindowAlignment.FileName = JobName;
                weldingWindowAlignment.ScanPack = scanPack;
                weldingWindowAlignment.AutoStart = AutoStart;
                weldingWindowAlignment.WeldingSequence = mainForm.weldingSequence;


                mainForm.WeldingWindowUpdate(true);
                // ShowDialog blocks until the welding window closes, with
                // WeldingWindowUpdate(true) and (false) around it. The stop flag and CleanUp
                // follow only a normal return; an exception skips them but still reaches
                // RestoreAllGroupData.
                weldingWindowAlignment.ShowDialog();
                mainForm.WeldingWindowUpdate(false);

                // After processing, stop the robot time thread
                stopGetRobotTimeThread = true;

                CleanUp();
            }
            finally
            {
                RestoreAllGroupData();
            }

        }

        /// <summary>
        /// Points the given window at the main form's shared welding sequence, the same instance
        /// DoAlignmentWelding assigns.
        /// </summary>
        public void UpdateWeldingSequence(WeldingWindow weldingWindowAlignment)
        {
            weldingWindowAlignment.WeldingSequence = mainForm.weldingSequence;
        }

        /// <summary>
        /// Updates the welding list, welding sequence, and overall processing.
        /// </summary>
        /// <param name="useFieldbusLoopGroupActions">Whether to use the fieldbus group actions.</param>
        /// <param name="injectOverheadActions">Whether to apply overhead actions.</param>
        /// <param name="forceKeepGroupsSeparated">Whether to keep groups separated.</param>
        /// <param name="bypassGroupDataCheck">Whether to confirm that group data has been restored.</param>
        public void UpdateWeldingList(bool useFieldbusLoopGroupActions = false, bool injectOverheadActions = false, bool forceKeepGroupsSeparated = false, bool bypassGroupDataCheck = false)
        {
            // Save the selected nodes
            List<TreeNode> selNodes = JobTreeView.SelectedNodes;

            // Clear the welding list
            mainForm.weldingSequence.WeldingList.Clear();
            // All three shared collections start empty, so every call builds the sequence from
            // scratch. The concatenation step and the group loop below can then add ids freshly.
            mainForm.weldingSequence.GroupList.Clear();
            mainForm.weldingSequence.GroupsContainProcessShapes.Clear();

            // Validate group data has been restored
            if (groupDataModified)
            {
                // Don't require check if this is a welding test
                ValidateGroupDataHasBeenRestored(!bypassGroupDataCheck, false);
            }

            // Check if we need to modify 'GroupDelay', 'OutputDurationMM', 'OutputDurationS', 'PointToPointVelocity', and 'PointToPointVelocityRef' and 'EtherNetIpMessageDelayMS'
            if (forceKeepGroupsSeparated == false && JobShouldBeConcatenated(selNodes))
            {
                // Group data is changed for concatenation before any group is registered.
                // UpdateWeldingSequenceDictionariesForGroupData therefore already sees the merged
                // ids.
                ModifiyAllGroupDataToBeConcatenated(bypassGroupDataCheck);
            }

            // Create the point and shoot init group
            GroupData initArmGroupData = new GroupData(POINT_AND_SHOOT_INIT_GROUP_ID);
            // Both group data objects are created for every job type but entered into the lists
            // only for point and shoot. The same loopGroupGroupData instance backs the loop entry
            // and the loop actions added later.
            GroupData loopGroupGroupData = new GroupData(POINT_AND_SHOOT_LOOP_GROUP_ID);
            if (JobType == DaltaNix.Helpers.JobType.PointAndShoot)
            {
                mainForm.weldingSequence.WeldingList.Add(DaltaNix.Properties.Resources.JobInitPointAndShootActions,
                    new List<WeldingObject>());
                mainForm.weldingSequence.GroupList.Add(DaltaNix.Properties.Resources.JobInitPointAndShootActions, initArmGroupData);
            }

            // Calculate the total number of weld groups
            foreach (TreeNode jobNode in JobTreeView.Nodes)
            {
                // Add the point and shoot loop group
                if (JobType == DaltaNix.Helpers.JobType.PointAndShoot)
                {
                    // The loop group is added before the job's own groups. Together with the
                    // earlier init group, this gives the ordering that
                    // CalculateAndApplyGroupExecutionTimes skips over.
                    mainForm.weldingSequence.WeldingList.Add(DaltaNix.Properties.Resources.JobLoopGroupActions, new List<WeldingObject>());
                    mainForm.weldingSequence.GroupList.Add(DaltaNix.Properties.Resources.JobLoopGroupActions, loopGroupGroupData);
                }

                // Highest GroupId among the job's static groups, or 0 when it has none. It is
                // passed by ref so renumbered duplicates go above it. Example: ids 1, 2, 2 give 2,
                // and the second group with id 2 becomes 3.
                int maxGroupId = (from x in jobNode.Nodes.Cast<TreeNode>()
                                  where (NodeType)x.Tag == NodeType.GroupNodeStatic
                                  select GetGroupData(x.Name).GroupId).DefaultIfEmpty(0).Max();

                foreach (TreeNode groupNode in jobNode.Nodes)
                {
                    if ((NodeType)groupNode.Tag != NodeType.GroupNodeStatic)
                        continue;

                    // Update the welding sequence instance variables
                    UpdateWeldingSequenceDictionariesForGroupData(groupNode.Name, ref maxGroupId);

                    // Update the simulated welding arm position
                    GetGroupData(groupNode.Name).UpdateSimulatedPointXform();
                }
            } // loop - foreach job
            


            // Add the optional init arm point and shoot actions
            if (JobType == DaltaNix.Helpers.JobType.PointAndShoot)
            {
                // Init actions are added only after all groups are registered, under the init
                // group's key and with the label "Init".
                AddPointAndShootActions(InitPointAndShootActions,
                    initArmGroupData,
                    DaltaNix.Properties.Resources.JobInitPointAndShootActions,
                    "Init");
            }
            // and the loop group actions
            selNodes.ForEach(node =>
            {
                // Only the selected nodes decide which welding objects are added. A job node adds
                // its loop actions and the whole job, a static group node adds its group, and a
                // weld node adds that weld. Other tags are ignored.
                switch ((NodeType)node.Tag)
                {
                    case NodeType.JobNode:

                        // Add the optional loop group point and shoot actions
                        if (JobType == DaltaNix.Helpers.JobType.PointAndShoot)
                        {
                            // The loop actions come from the fieldbus configuration when
                            // requested, otherwise from the job's own LoopGroupActions.
                            if (useFieldbusLoopGroupActions)
                            {
                                AddPointAndShootActions(mainForm.DaltaNixConfig.FieldbusControlOptions.FieldbusLoopGroupActions,
                                    loopGroupGroupData,
                                    DaltaNix.Properties.Resources.JobLoopGroupActions,
                                    "Loop");
                            }
                            else
                            {
                                AddPointAndShootActions(LoopGroupActions,
                                    loopGroupGroupData,
                                    DaltaNix.Properties.Resources.JobLoopGroupActions,
                                    "Loop");
                            }
                        }

                        UpdateJobWeldingList(node, mainForm.scanPack, mainForm.weldingSequence, loopGroupGroupData, injectOverheadActions);
                        break;
                    case NodeType.GroupNodeStatic:
                        UpdateGroupWeldingList(node, mainForm.scanPack, mainForm.weldingSequence);
                        break;
                    case NodeType.WeldNode:
                        UpdateWeldWeldingList(node, mainForm.scanPack, mainForm.weldingSequence, node);
                        break;
                    default: break;
                }

                
            });
        }

        /// <summary>
        /// Builds the older alignment welding object for one shape and group. WeldingData takes the
        /// Clone of the global parameters for the current fast-mode key rather than the shared
        /// entry; the as cast yields null if Clone returns another type.
        /// </summary>
        public AlignmentWeldingObjectObsolete CreateAlignmentWeldingObject(ScanPack scanPack, string groupGUID, string groupNameText, WeldShapesBase shape)
        {
            return new AlignmentWeldingObjectObsolete(
                scanPack, shape, groupGUID, groupNameText,
                            mainForm.DaltaNixConfig.Settings.EnableProcessingWindowAnimations)
            {
                WeldingData =
                                Helpers.Globals.WeldParameters[mainForm.FastModeString]
                                    .Clone() as WeldingData,
                IconImage = shape.IconImage,
                IPAddress = mainForm.DaltaNixConfig.LDD.LDDIPAddress,
                Port = mainForm.DaltaNixConfig.LDD.DDOPort.ToString()
            };
        }

        /// <summary>
        /// Registers one group in the three shared collections. When groups are concatenated,
        /// several groups share one Id or GroupId, and only the first adds each entry. Without
        /// concatenation every group adds its entries, and a repeated GroupId is renumbered.
        /// </summary>
        private void UpdateWeldingSequenceDictionariesForGroupData(string groupGuid, ref int maxGroupId)
        {
            bool concatenateGroups = this.GroupDataAdjustedForCompleteJobProcessing();
            GroupData thisGroupData = GetGroupData(groupGuid);
            string id = thisGroupData.Id;

            // Add the weld shapes in the group to the welding dictionary
            if (concatenateGroups == false || (concatenateGroups && !mainForm.weldingSequence.WeldingList.ContainsKey(id)))
            {
                mainForm.weldingSequence.WeldingList.Add(id, new List<WeldingObject>());
            }

            // Add the entire group to the group list
            if (concatenateGroups == false || (concatenateGroups && !mainForm.weldingSequence.GroupList.ContainsKey(id)))
            {
                mainForm.weldingSequence.GroupList.Add(id, thisGroupData);
            }

            if (concatenateGroups == false || (concatenateGroups && !mainForm.weldingSequence.GroupsContainProcessShapes.ContainsKey(thisGroupData.GroupId)))
            {
                // The catch is reached only without concatenation, since the ContainsKey checks
                // skip duplicates otherwise. The group gets ++maxGroupId, so successive collisions
                // take 3, then 4, and so on above the job's maximum.
                try
                {
                    mainForm.weldingSequence.GroupsContainProcessShapes.Add(thisGroupData.GroupId, false);
                }
                catch (ArgumentException)
                {
                    // The renumbered group is marked dirty, replaced in m_groupData under the same
                    // key and written to the job store. The new GroupId therefore persists with
                    // the job.
                    JobIsDirty = true;
                    thisGroupData.GroupId = ++maxGroupId;
                    mainForm.weldingSequence.GroupsContainProcessShapes.Add(thisGroupData.GroupId, false);
                    m_groupData.Remove(groupGuid);
                    m_groupData.Add(groupGuid, thisGroupData);
                    jobStore.SetGroupData(Guid.Parse(groupGuid), DaltaNix.Helpers.HelperMethods.ObjectToByteArray(thisGroupData, false));
                }
            }
        }

        /// <summary>
        /// Builds the alignment-object welding object with the selected job's name and the dry-run
        /// flag. Its WeldingData is a clone of the fast-mode parameters, as in
        /// CreateAlignmentWeldingObject.
        /// </summary>
        public AlignmentObjectWeldingObject CreateAlignmentObjectWeldingObject(ScanPack scanPack,
            string groupGUID, string groupNameText, WeldShapesBase shape, bool isDryRun = false)
        {
            return new AlignmentObjectWeldingObject(
                scanPack, shape, groupGUID, groupNameText, mainForm.DaltaNixConfig.Settings.EnableProcessingWindowAnimations, mainForm.SelectedJob.jobName, isDryRun)
            {
                WeldingData =
                    Helpers.Globals.WeldParameters[mainForm.FastModeString].Clone() as
                        WeldingData,
                IconImage = shape.IconImage
            };
        }

        /// <summary>
        /// Adds the global fast-mode offset to a weld shape's stored pose and moves its entity the
        /// same way. Entities whose EntityData is not a WeldShapesBase are left alone.
        /// </summary>
        public void UpdateFastModeXFormPoseForNode(TreeNode node)
        {
            Entity entity = GetEntityFromTreeNode(node.Name);

            if (entity.EntityData is WeldShapesBase)
            {
                WeldShapesBase weldShape = (WeldShapesBase)entity.EntityData;

                // Update the center position

                weldShape.ObjectPose.Center.X += Globals.FastModeXFormPose.Center.X;
                // Offsets accumulate: a center X of 10 with an offset of 2 becomes 12, and a
                // second call makes it 14.
                weldShape.ObjectPose.Center.Y += Globals.FastModeXFormPose.Center.Y;
                weldShape.ObjectPose.Center.Z += Globals.FastModeXFormPose.Center.Z;


                // Update the rotation

                weldShape.ObjectPose.Rotation.X += Globals.FastModeXFormPose.Rotation.X;
                weldShape.ObjectPose.Rotation.Y += Globals.FastModeXFormPose.Rotation.Y;
                weldShape.ObjectPose.Rotation.Z += Globals.FastModeXFormPose.Rotation.Z;

                // Transform the entity

                entity.Translate(Globals.FastModeXFormPose.Center.X, Globals.FastModeXFormPose.Center.Y, Globals.FastModeXFormPose.Center.Z);

                // Degrees are converted to radians, for example 90 to π/2. The rotations happen
                // after the translation, in X, Y, Z order, each about the offset's Center point.
                // Changing that order changes the final pose.
                entity.Rotate(Globals.FastModeXFormPose.Rotation.X * (Math.PI / 180.0), Vector3D.AxisX, Globals.FastModeXFormPose.Center);
                entity.Rotate(Globals.FastModeXFormPose.Rotation.Y * (Math.PI / 180.0), Vector3D.AxisY, Globals.FastModeXFormPose.Center);
                entity.Rotate(Globals.FastModeXFormPose.Rotation.Z * (Math.PI / 180.0), Vector3D.AxisZ, Globals.FastModeXFormPose.Center);

                // After the move the entity is recoloured with entityColor, and the job store
                // record for the node is then updated.
                entity.Color = entityColor;

                // Update the welding database record

                UpdateJobStore(node.Name);
            }
        }

        /// <summary>
        /// Searches only the first job node's groups, two levels deep, and returns true at the
        /// first GoToGroupAction. Entities whose EntityData is not an ActionControl are skipped.
        /// </summary>
        private bool JobContainsGoToGroup()
        {
            foreach (TreeNode groupNode in JobTreeView.Nodes[0].Nodes)
            {
                foreach (TreeNode weldNode in groupNode.Nodes)
                {
                    Entity entity = GetEntityFromTreeNode(weldNode.Name);
                    if (entity.EntityData is ActionControl && ((ActionControl)entity.EntityData).Action is GoToGroupAction)
                        return true;
                }
            }

            return false;
        }
        #endregion
    }
}
