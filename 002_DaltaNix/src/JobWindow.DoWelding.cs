/*
 * Runs a processing job from the job window and tracks alignment objects as they finish. DoWelding
 * first checks its preconditions, builds the welding list and prepares each welding object. It
 * then loads the robot trajectory into scanPack and shows a modal WeldingWindow. Afterwards it
 * fills the timeline from the recorded start and end times and may apply a fast-mode pose. The
 * alignment-test handler counts down the shared pendingAlignments field, and the call that reaches
 * zero runs the summary that may wait for a camera scan. Every completion handler recolors job
 * tree nodes through SetAOStateInJobTree, which queues its work on the window's UI thread.
 */
using DigitalRune.Windows.Docking;
using devDept.Eyeshot.Entities;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.StoredJobs;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DaltaNix
{
	public partial class JobWindow : DockableForm, ILocationSelectionHost
	{
		/// <summary>
		/// Completion handler for the alignment-object test. It recolors the object's node,
		/// collects a picture from each camera sensor whose results are 2D processing results, then
		/// counts the object off the pending total.
		/// </summary>
		private void Alignment_AOOnly_ExecutionCompleted(AlignmentObject t)
		{
			// The handler detaches itself, so a later run of the same object reaches it only if it
			// is subscribed again.
			t.ExecutionCompleted -= Alignment_AOOnly_ExecutionCompleted;
			SetAOStateInJobTree(t);
			t.Sensors.ToList().ForEach(delegate (SensorComponent sensor)
			{
				if (sensor is SensorCamera sensorCamera)
				{
					UpdateimageSize();
					// The camera position is the sensor's effective point shifted by the
					// configured camera X and Y offsets.
					double cameraX = sensorCamera.Location3d.EffectivePoint.X + mainForm.DaltaNixConfig.CameraSettings.XOffset;
					double cameraY = sensorCamera.Location3d.EffectivePoint.Y + mainForm.DaltaNixConfig.CameraSettings.YOffset;
					ConvertDimension(cameraX);
					ConvertDimension(cameraY);
					if (sensorCamera.ComponentResults is IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.ProcessingComponentResults2D)
					{
						sensorPicturesAOTest.Add(CreatePicture(sensorCamera));
					}
				}
			});
			// The atomic decrement means only one completion sees zero. With 3 pending, the third
			// call takes the count from 1 to 0 and alone starts the summary.
			if (Interlocked.Decrement(ref pendingAlignments) == 0)
			{
				OnAllAlignmentsObjectsCompleted();
			}
			// The failure warning comes after the countdown, so a failed object still counts
			// toward completion.
			if (t.AlignmentStatus == AlignmentStatus.ExecutionFailed || t.AlignmentStatus == AlignmentStatus.TargetNotFound)
			{
				LogEvent(DaltaNix.Properties.Resources.AlignmentObjectsTestLoopAOFailed + " - " + t.Name, ThreeDScanning.EventsMsgType.Warning);
			}
		}

		/// <summary>
		/// Summary step run once all test alignment objects have reported. It logs completion and
		/// may wait for a camera scan. It then shows the collected sensor images and clears the
		/// in-progress state.
		/// </summary>
		private async void OnAllAlignmentsObjectsCompleted()
		{
			LogEvent(string.Format(DaltaNix.Properties.Resources.AlignmentObjectsTestCompleted, jobName), ThreeDScanning.EventsMsgType.Info);
			if (mainForm.DaltaNixConfig.CameraSettings.Scan)
			{
				// The event is reset before the scan starts, so an earlier signal cannot count.
				// The wait runs on a pool thread so the UI thread stays free. The timeout is in
				// seconds, so ScanTimeOut 5 waits 5000 ms.
				scanCompletedEvent.Reset();
				mainForm.ScanCameraPartialZoom();
				bool signaled = await Task.Run(() => scanCompletedEvent.WaitOne(mainForm.DaltaNixConfig.CameraSettings.ScanTimeOut * 1000));
				// The viewport update fires whether the scan signaled or timed out.
				OnViewportUpdateReady?.Invoke();
				if (!signaled)
				{
					LogEvent(DaltaNix.Properties.Resources.ScanCameraFailedWithTimeout, ThreeDScanning.EventsMsgType.Error);
					// Setting the abort flag skips the looping delay below.
					abortAlignmentObjectsTest = true;
				}
			}
			DisplaySensorImagesFromAOTest();
			alignmentObjectsTestInProgress = false;
			// Detaching UpdateBufferedShapes here stops later viewport updates from reaching it
			// after the test.
			OnViewportUpdateReady -= UpdateBufferedShapes;
			// Only a looping test that was not aborted pauses 100 ms before returning.
			if (alignmentObjectsTestInProgressInLoop && !abortAlignmentObjectsTest)
			{
				await Task.Delay(100);
			}
			else
			{
				alignmentObjectsTestInProgress = false;
			}
		}

		/// <summary>
		/// Adds the alignment-object shape behind one weld tree node to alignmentObjectShapes and
		/// resets that node's colors. This happens only when the entity data is both a weld shape
		/// and an alignment-object shape with Weld set. The lookups before the try are outside it;
		/// Guid.Parse throws for a group node name that is not a GUID.
		/// </summary>
		private void UpdateWeldAlignmentObjectList(TreeNode selNode, TreeNode groupNode)
		{
			Entity entity = GetEntityFromTreeNode(selNode.Name);
			Guid gNodeId = Guid.Parse(groupNode.Name);
			string groupName = jobStore.GetGroupName(gNodeId);
			var groupId = GetGroupData(groupNode.Name).GroupId;
			try
			{
				if (entity.EntityData is WeldShapesBase weldShapesBase)
				{
					AlignmentObjectShape alignmentObjectShape = entity.EntityData as AlignmentObjectShape;
					if (alignmentObjectShape != null && weldShapesBase.Weld)
					{
						SetAOStateInJobTree(alignmentObjectShape.Alignment, bReset: true);
						alignmentObjectShapes.Add(alignmentObjectShape);
					}
				}
			}
			catch (Exception ex)
			{
				// Errors inside the try are logged as warnings and swallowed, so one bad node does
				// not stop the caller's loop.
				LogEvent("UpdateWeldAOList - " + ex.Message, ThreeDScanning.EventsMsgType.Warning);
			}
		}

		/// <summary>
		/// A group node's direct children are its weld nodes, each handled with this group as
		/// parent.
		/// </summary>
		private void UpdateGroupAlignmentObjectList(TreeNode selNode)
		{
			foreach (TreeNode node in selNode.Nodes)
			{
				UpdateWeldAlignmentObjectList(node, selNode);
			}
		}

		/// <summary>
		/// A job node holds groups and each group holds welds, so the walk is two levels deep.
		/// </summary>
		private void UpdateJobAlignmentObjectList(TreeNode selNode)
		{
			foreach (TreeNode groupNode in selNode.Nodes)
			{
				foreach (TreeNode weldNode in groupNode.Nodes)
				{
					UpdateWeldAlignmentObjectList(weldNode, groupNode);
				}
			}
		}

		/// <summary>
		/// Returns true only after the welding window has been shown and closed. Each blocked
		/// precondition, a failed alignment setup, an empty selection, a missing trajectory and
		/// onlyWriteXML all return false. The finally block restores group data on every exit,
		/// including exceptions.
		/// </summary>
		public bool DoWelding(bool autoClose = false, bool runGuide = false, bool saveFileEnable = false, bool useGroupIndex = false, string grpName = "", float opacity = 1f, bool onlyWriteXML = false, bool dryRun = false, bool useFieldbusActions = false, bool storedJobsEnable = false, string overrideProcessingParameter = "", Form dialogOwner = null, bool injectOverheadActions = false, StoredJobsOperationContext storedJobsOperationContext = null)
		{
			try
			{
				if (!AbleToOpenProcessingWindow(storedJobsEnable))
				{
					return false;
				}
				// Duplicate sequences are checked only when LDD recording is on. The fieldbus flag
				// is written either way, so a condition that has gone is cleared.
				bool duplicateSequenceFound = Globals.SequenceData.LDDRecordingEnabled && IsThereDuplicateSequence();
				FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.LDDDuplicateSequenceFound, duplicateSequenceFound);
				if (duplicateSequenceFound)
				{
					LogEvent(DaltaNix.Properties.Resources.FieldbusStatusLDDDuplicateSequenceFound, ThreeDScanning.EventsMsgType.Error);
					return false;
				}
				if (WorldView)
				{
					OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Hand, DaltaNix.Properties.Resources.CantPerformThisActionWhileInWorldView);
					return false;
				}
				if (Globals.ScanCameraViewInProgress)
				{
					return false;
				}
				// Group ids must fit in a byte, from 0 to 255. The bounds and the first offending
				// entity go into the message.
				if (HasOutOfRangeGroupIds(out var entityWithGroupIdOutOfRange))
				{
					LogEvent(string.Format(DaltaNix.Properties.Resources.GroupIdOutOfRangeProcessingBlocked, byte.MinValue, byte.MaxValue, entityWithGroupIdOutOfRange), ThreeDScanning.EventsMsgType.Warning);
					FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.GroupIdOutOfRange, true);
					return false;
				}
				// A default job is refused when the scan pack reports coordination mode 2.
				if (JobType == JobType.Default)
				{
					ScanPackHelper.ScanPackLib.Coordination_params_type coordinationParams = default(ScanPackHelper.ScanPackLib.Coordination_params_type);
					mainForm.scanPack.GetCoordinationParameteres(ref coordinationParams);
					if (coordinationParams.Mode == 2)
					{
						LogEvent(DaltaNix.Properties.Resources.DefaultJobFailedRobotTracking, ThreeDScanning.EventsMsgType.Error);
						return false;
					}
				}
				else if (JobType == JobType.OnTheFly)
				{
					// An on-the-fly job needs a robot trajectory. The missing-trajectory flag is
					// cleared or set to match.
					if (TrajectoryExists())
					{
						FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SPK_ROBOT_MISSING_TRAJ, false);
					}
					else
					{
						FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SPK_ROBOT_MISSING_TRAJ, true);
						LogEvent(DaltaNix.Properties.Resources.RobotTrajectoryIsMissing, ThreeDScanning.EventsMsgType.Error);
						return false;
					}
				}
				// A running animation is stopped and the timeline rewound before processing.
				if (timerAnimate.Enabled)
				{
					timerAnimate.Enabled = false;
					buttonAnimate.Image = DaltaNix.Resources.CameraStart;
					timeLineStrip.Value = 0.0;
				}
				// WeldingInProgress is set before the list is built and cleared again before each
				// later return.
				Globals.WeldingInProgress = true;
				// With an empty group name the job node is selected. Otherwise the first top-level
				// group whose text matches, ignoring case, becomes the selection; with no match
				// the selection stays as it was.
				if (useGroupIndex)
				{
					if (string.IsNullOrEmpty(grpName))
					{
						SelectJobNode();
					}
					else
					{
						TreeNode jobNode = JobTreeView.Nodes[0];
						int count = jobNode.Nodes.Count;
						for (int i = 0; i < count; i++)
						{
							TreeNode groupNode = jobNode.Nodes[i];
							if (groupNode.Text.ToLower() == grpName.ToLower())
							{
								JobTreeView.SelectedNode = groupNode;
								break;
							}
						}
					}
				}
				ResetTrajectoryInformation();
				// The selection is captured now, so the fast-mode pose below is applied to the
				// nodes selected at the start.
				List<TreeNode> selNodes = JobTreeView.SelectedNodes;
				// The run counts as a full job when the first selected node is the root job node.
				mainForm.weldingSequence.FullJobExecution = JobTreeView.SelectedNodes.Count > 0 && JobTreeView.SelectedNodes[0] == JobTreeView.Nodes[0];
				_isTimeLineRun = dryRun || injectOverheadActions;
				mainForm.UpdateStatusBarStatus(DaltaNix.Properties.Resources.GeneratingVectorsStarted);
				// DoEvents lets the status bar repaint before the long vector generation.
				Application.DoEvents();
				UpdateWeldingList(useFieldbusActions, injectOverheadActions, injectOverheadActions, false);
				mainForm.UpdateStatusBarStatus(DaltaNix.Properties.Resources.Idle);
				bool checkedLaserType = false;
				int weldShapeCount = 0;
				bool bAlignmentObjectPresent = false;
				bool bAOOk = true;
				// First pass over every group's welding list. It validates and prepares each
				// processable object and counts them.
				mainForm.weldingSequence.WeldingList.Keys.ToList().ForEach(delegate (string groupName)
				{
					mainForm.weldingSequence.WeldingList[groupName].ForEach(delegate (WeldingObject wo)
					{
						if (wo is ShapeWeldingObject || wo.WeldShape is ActionControl || wo is AlignmentWeldingObjectObsolete || wo is AlignmentObjectWeldingObject)
						{
							// Shape objects, except STL and STEP shapes, are validated. When
							// validation returns true, a clone of the welding data is stored on
							// the shape and the job marked dirty. The laser pulsing check runs at
							// most once per call. Times of -1 mark a shape as not yet timed, which
							// the timeline pass relies on.
							if (wo is ShapeWeldingObject && !(wo.WeldShape is STLShape) && !(wo.WeldShape is STEPShape))
							{
								if (mainForm.ValidateWeldingData(((ShapeWeldingObject)wo).WeldingData, wo.WeldShape, true))
								{
									wo.WeldShape.WeldingData = (WeldingData)((ShapeWeldingObject)wo).WeldingData.Clone();
									JobIsDirty = true;
								}
								if (((ShapeWeldingObject)wo).WeldingData.IsPulseShapingEnabled() && !checkedLaserType)
								{
									mainForm.CheckLaserCompatibleForPulsing();
									checkedLaserType = true;
								}
								wo.WeldShape.ScanPackStartTime = -1.0;
								wo.WeldShape.ScanPackEndTime = -1.0;
							}
							if (wo is AlignmentWeldingObjectObsolete)
							{
								if (mainForm.DaltaNixConfig.CameraSettings.Camera == CameraType.None)
								{
									bAOOk = false;
									LogEvent(DaltaNix.Properties.Resources.CameraSetToNoneCantProcessAlignmentObject, ThreeDScanning.EventsMsgType.Error);
									return;
								}
								// An obsolete alignment object needs a configured camera. Without
								// one, the rest of that object is skipped and the run stops after
								// the loops.
								mainForm.ConstructForAlignmentObject(wo.WeldShape);
								bAlignmentObjectPresent = true;
							}
							// New-style alignment objects are prepared only while no earlier
							// object has failed.
							if (bAOOk && wo is AlignmentObjectWeldingObject alignmentObjectWeldingObject)
							{
								wo.WeldShape.ScanPackStartTime = -1.0;
								wo.WeldShape.ScanPackEndTime = -1.0;
								if (alignmentObjectWeldingObject.WeldShape is AlignmentObjectShape alignmentObjectShape)
								{
									// Hardware is initialised only for objects with a camera
									// sensor. An object without one passes.
									if (alignmentObjectShape.Alignment.HasAnyCameraSensor())
									{
										if (mainForm.DaltaNixConfig.CameraSettings.Camera == CameraType.None)
										{
											mainForm.LogMsg(DaltaNix.Properties.Resources.CameraIsNotSetup, ThreeDScanning.EventsMsgType.Error);
											bAOOk = false;
										}
										else
										{
											bAOOk = mainForm.InitializeHardwareForAO();
										}
									}
									else
									{
										bAOOk = true;
									}
									if (!bAOOk)
									{
										return;
									}
									SetAOStateInJobTree(alignmentObjectShape.Alignment, bReset: true);
									// Each prepared object starts preloading, reports through
									// Alignment_ExecutionCompleted and is kept in
									// m_alignmentObjectWeldingObjects.
									alignmentObjectWeldingObject.StartPreload();
									alignmentObjectShape.Alignment.ExecutionCompleted += Alignment_ExecutionCompleted;
									m_alignmentObjectWeldingObjects.Add(alignmentObjectWeldingObject);
								}
							}
							// Objects that returned early above are not counted.
							weldShapeCount++;
							wo.WeldShape.GroupData.ScanPackStartTime = -1.0;
							wo.WeldShape.GroupData.ScanPackEndTime = -1.0;
						}
					});
				});
				mainForm.scanPack.Wait(0f);
				// bAOOk is false once any alignment object has failed; the later ones are then
				// not checked.
				if (!bAOOk)
				{
					CleanUp();
					Globals.WeldingInProgress = false;
					LogEvent(DaltaNix.Properties.Resources.CameraIsNotInitialized, ThreeDScanning.EventsMsgType.Error);
					return false;
				}
				// The fieldbus flag is raised exactly when nothing was counted.
				FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.NoObjectSelectedForProcessing, weldShapeCount <= 0);
				if (weldShapeCount == 0)
				{
					LogEvent(DaltaNix.Properties.Resources.NoWeldShapeIsSelectedForWelding, ThreeDScanning.EventsMsgType.Error);
					Globals.WeldingInProgress = false;
					return false;
				}
				// The trajectory is cleared and reloaded point by point. Each transform is copied
				// to a local because it is passed by ref.
				mainForm.scanPack.ClearRobotTrajectory();
				if (CurrentTrajectory == null)
				{
					CleanUp();
					Globals.WeldingInProgress = false;
					return false;
				}
				foreach (RobotTrajectoryEntry trajectoryEntry in CurrentTrajectory)
				{
					ScanPackHelper.Xform_3d_type transform = trajectoryEntry.Transform;
					mainForm.scanPack.AddRobotTrajectoryPoint(ref transform, trajectoryEntry.Time, trajectoryEntry.Flags);
				}
				// The robot-time thread is a background thread, so it does not keep the process
				// alive. Its stop flag is cleared before start and set again after the welding
				// window closes.
				if (TrajectoryExists() && mainForm.DaltaNixConfig.RobotSettings.UpdateRobotPositionDuringProcess)
				{
					getRobotTimeThread = new Thread(delegate ()
					{
						timeLineStrip.Value = CurrentTrajectory.ElementAt(0).Time;
						GetRobotTimeThreadProc(null);
					});
					stopGetRobotTimeThread = false;
					getRobotTimeThread.IsBackground = true;
					getRobotTimeThread.Start();
				}
				if (onlyWriteXML)
				{
					WriteXMLFromShapesPoses();
					Globals.WeldingInProgress = false;
					return false;
				}
				// A fresh fast-mode pose is set before the run; a non-origin pose afterwards
				// triggers the apply prompt below.
				Globals.FastModeXFormPose = null;
				Globals.FastModeXFormPose = new WeldShapePose();
				mainForm.scanPack.UpdatePointDataForGalvoTimeCalc();
				// ShowDialog blocks until the window closes, and using then disposes it.
				using (WeldingWindow weldingWnd = new WeldingWindow(mainForm))
				{
					if (injectOverheadActions)
					{
						weldingWnd.DisplayMode = WeldingWindow.WeldingWindowDisplayMode.OverheadMeasurement;
					}
					weldingWnd.FileName = JobName;
					weldingWnd.ScanPack = mainForm.scanPack;
					weldingWnd.PLCs = mainForm.PLCs;
					weldingWnd.AutoStart = AutoStart;
					weldingWnd.AutoClose = autoClose;
					weldingWnd.RunGuide = runGuide;
					weldingWnd.DryRun = dryRun;
					weldingWnd.SaveFileEnable = saveFileEnable;
					// SaveJobFileMode is set on the WeldingSequence type, not on this window's
					// instance.
					WeldingSequence.SaveJobFileMode = storedJobsEnable;
					weldingWnd.StoredJobsOperationContext = storedJobsOperationContext;
					weldingWnd.OverrideProcessingParameter = overrideProcessingParameter;
					weldingWnd.WeldingSequence = mainForm.weldingSequence;
					mainForm.WeldingWindowUpdate(true);
					weldingWnd.Opacity = opacity;
					weldingWnd.UpdateLDDTeachGroupVisability();
					if (dialogOwner != null)
					{
						weldingWnd.ShowDialog(dialogOwner);
					}
					else
					{
						weldingWnd.ShowDialog();
					}
				}
				mainForm.WeldingWindowUpdate(false);
				RestoreAllGroupData();
				if (TrajectoryExists())
				{
					// Only simulated trajectories have their group execution times calculated
					// here.
					if (CheckForTrajectory() == TrajectoryTypes.Simulated)
					{
						CalculateAndApplyGroupExecutionTimes();
					}
					mainForm.weldingSequence.WeldingList.Keys.ToList().ForEach(delegate (string groupName)
					{
						mainForm.weldingSequence.WeldingList[groupName].ForEach(delegate (WeldingObject wo)
						{
							if (wo is ShapeWeldingObject)
							{
								// A shape gets a timeline bar only when its start and end differ
								// and are not both -1. Start 1.5 and end 3.0 adds a bar; start 2.0
								// and end 2.0 only marks the timeline as failed.
								if (wo.WeldShape.ScanPackStartTime != wo.WeldShape.ScanPackEndTime && ((wo.WeldShape.ScanPackStartTime != -1.0) || (wo.WeldShape.ScanPackEndTime != -1.0)))
								{
									OperatingMode operatingMode = OperatingMode.Unknown;
									List<ScanPackHelper.LineSegment> weldLineSegments = GetWeldLineSegments(Guid.Parse(wo.WeldShape.Id), out operatingMode);
									timeLineStrip.AddTimeLineObject(wo.Name, wo.WeldShape.Id, wo.WeldShape.ScanPackStartTime, wo.WeldShape.ScanPackEndTime, wo.WeldShape.ScanPackStartTime, wo.WeldShape.ScanPackEndTime, wo.WeldShape.Failed, weldLineSegments);
									timeLineStrip.SetError(wo.WeldShape.Failed);
								}
								else
								{
									timeLineStrip.SetError(true);
								}
							}
							else if (wo is ActionWeldingObject)
							{
								ActionControl actionControl;
								// Among actions, only wait and delay actions with distinct
								// recorded times and a non-empty id appear on the timeline.
								if ((actionControl = wo.WeldShape as ActionControl) != null && ((actionControl.Action is WaitAction || actionControl.Action is DelayAction) && (actionControl.Action.ScanPackStartTime != actionControl.Action.ScanPackEndTime) && ((actionControl.Action.ScanPackStartTime != -1.0) || (actionControl.Action.ScanPackEndTime != -1.0)) && !string.IsNullOrEmpty(wo.WeldShape.Id)))
								{
									timeLineStrip.AddActionObject(wo.Name, wo.WeldShape.Id, actionControl.Action.ScanPackStartTime, actionControl.Action.ScanPackEndTime);
								}
							}
						});
					});
				}
				// After the run, every alignment-object shape refreshes its frames.
				foreach (string groupKey in mainForm.weldingSequence.WeldingList.Keys.ToList())
				{
					foreach (WeldingObject weldingObject in mainForm.weldingSequence.WeldingList[groupKey])
					{
						if (!(weldingObject is AlignmentObjectWeldingObject))
						{
							continue;
						}
						AlignmentObjectShape alignmentShape;
						if ((alignmentShape = weldingObject.WeldShape as AlignmentObjectShape) != null)
						{
							alignmentShape.Alignment.UpdateForFrames();
						}
					}
				}
				// Setting this flag is the signal for the robot-time thread to finish.
				stopGetRobotTimeThread = true;
				// A non-origin pose left by the run is offered to the operator. On Yes it is
				// applied to every weld under the captured selection, and on-the-fly groups are
				// skipped. The pose is reset to origin and sent to scanPack in both cases.
				if (!Globals.FastModeXFormPose.IsAtOrigin())
				{
					if (OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, string.Format(DaltaNix.Properties.Resources.FastModeXFormApply, Globals.FastModeXFormPose.ToString())) == DialogResult.Yes)
					{
						selNodes.ForEach(delegate (TreeNode node)
						{
							NodeType nodeType = (NodeType)node.Tag;
							switch (nodeType)
							{
							case NodeType.JobNode:
							{
								int groupCount = node.Nodes.Count;
								for (int groupIndex = 0; groupIndex < groupCount; groupIndex++)
								{
									int weldCount = node.Nodes[groupIndex].Nodes.Count;
									for (int weldIndex = 0; weldIndex < weldCount; weldIndex++)
									{
										UpdateFastModeXFormPoseForNode(node.Nodes[groupIndex].Nodes[weldIndex]);
									}
								}
								break;
							}
							case NodeType.GroupNodeStatic:
							{
								int weldCount = node.Nodes.Count;
								for (int j = 0; j < weldCount; j++)
								{
									UpdateFastModeXFormPoseForNode(node.Nodes[j]);
								}
								break;
							}
							case NodeType.WeldNode:
								UpdateFastModeXFormPoseForNode(node);
								break;
							case NodeType.GroupNodeOTF:
								break;
							}
						});
						viewportLayout.Entities.Regen();
						viewportLayout.Invalidate();
						mainForm.dataWindow.RefreshPropertyGrid();
					}
					Globals.FastModeXFormPose = new WeldShapePose();
					mainForm.scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
				}
				CleanUp();
				Globals.WeldingInProgress = false;
				return true;
			}
			finally
			{
				RestoreAllGroupData();
			}
		}

		/// <summary>
		/// Returns at once unless group data was adjusted for complete-job processing. Otherwise it
		/// restores each group's id and guid. It throws if any group lacks its backup, and the
		/// flags are cleared only after every group is restored.
		/// </summary>
		internal void RestoreAllGroupData()
		{
			if (!GroupDataAdjustedForCompleteJobProcessing())
			{
				return;
			}
			foreach (GroupData value in m_groupData.Values)
			{
				if (!value.RestoreGroupIdAndGuid())
				{
					throw new InvalidOperationException("groupdata is missing backup information.");
				}
			}
			groupDataModified = false;
			jobConcatenated = false;
		}

		/// <summary>
		/// Only a non-OK vision error code is logged, with the component name and the error text.
		/// </summary>
		private void LogComponentResult(AlignmentComponent component)
		{
			if (component.ComponentResults.Errorcode != VISION_ECR.OK)
			{
				MainForm.LogEventMessage.SyncFire(string.Format(DaltaNix.Properties.Resources.AlignmentComponentFailed, component.Name, IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.VisionErrorHelper.GetErrorString(component.ComponentResults.Errorcode)), ThreeDScanning.EventsMsgType.Error);
			}
		}

		private void Sensor_ComponentCompleted(AlignmentComponent component)
		{
		}

		/// <summary>
		/// 2D detector results are drawn on the camera window's thread when they carry drawing
		/// results. Any other result is tried as a Cognex result, and a result that is neither
		/// draws nothing.
		/// </summary>
		private void Detector_ComponentCompleted(AlignmentComponent component)
		{
			JobWindow.DetectorResultDisplay display = new JobWindow.DetectorResultDisplay();
			display.owner = this;
			display.result = component.ComponentResults as IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.DetectorComponentResults2D;
			if (display.result != null)
			{
				LogComponentResult(component);
				if (display.result.DrawingResults != null)
				{
					mainForm.cameraWindow.BeginInvoke(new MethodInvoker(display.DrawResults));
				}
			}
			else
			{
				JobWindow.CognexResultDisplay cognexDisplay = new JobWindow.CognexResultDisplay();
				cognexDisplay.detectorDisplay = display;
				cognexDisplay.cogResult = component.ComponentResults as IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.IDetectorCognexComponentResults;
				if (cognexDisplay.cogResult != null)
				{
					mainForm.cameraWindow.BeginInvoke(new MethodInvoker(cognexDisplay.DrawCognexResults));
				}
			}
		}

		/// <summary>
		/// Every status other than not-done or succeeded logs an error and raises the fieldbus
		/// alignment failure flag. The node is recolored in all cases.
		/// </summary>
		private void Alignment_ExecutionCompleted(AlignmentObject ao)
		{
			if (ao != null && ao.AlignmentStatus != AlignmentStatus.InspectionNotDone && ao.AlignmentStatus != AlignmentStatus.ExecutionSucceeded)
			{
				MainForm.LogEventMessage.SyncFire(string.Format(DaltaNix.Properties.Resources.AlignmentObjectFailed, ao.Name), ThreeDScanning.EventsMsgType.Error);
				FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.AlignmentObjectFailed, true);
			}
			SetAOStateInJobTree(ao);
		}

		/// <summary>
		/// BeginInvoke queues the recolor on the UI thread and returns at once. Succeeded shows
		/// lime green, failure and in-progress statuses salmon, and not-done white. Statuses not
		/// listed leave the node untouched. With bReset the tree's default colors are restored
		/// instead, but only for a status that maps to a color.
		/// </summary>
		private void SetAOStateInJobTree(AlignmentObject ao, bool bReset = false)
		{
			BeginInvoke(new MethodInvoker(delegate
			{
				TreeNode treeNode = null;
				Color? color = null;
				switch (ao.AlignmentStatus)
				{
				case AlignmentStatus.InspectionNotDone:
					color = Color.White;
					break;
				case AlignmentStatus.ExecutionSucceeded:
					color = Color.LimeGreen;
					break;
				case AlignmentStatus.ExecutionFailed:
				case AlignmentStatus.TargetNotFound:
				case AlignmentStatus.InspectionCancelled:
				case AlignmentStatus.ExecutionNotComplete:
				case AlignmentStatus.ExecutionInProgress:
					color = Color.LightSalmon;
					break;
				}
				if (color.HasValue)
				{
					treeNode = JobTreeView.FindNodeByName(ao.Name);
					if (treeNode != null)
					{
						if (bReset)
						{
							treeNode.BackColor = JobTreeView.BackColor;
							treeNode.ForeColor = JobTreeView.ForeColor;
						}
						else
						{
							treeNode.BackColor = color.Value;
							treeNode.ForeColor = JobTreeView.ForeColor;
						}
					}
				}
			}));
		}
	}
}
