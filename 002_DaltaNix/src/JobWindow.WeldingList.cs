/*
 * Turns the job tree into the run-time welding list and handles the job window's print, panel,
 * trajectory and pose/copy-paste commands. UpdateJobWeldingList walks each group node, optionally
 * wraps it with port and wait actions and Point-and-Shoot pre/post/go-to actions, and hands every
 * weld node to UpdateWeldWeldingList, which appends welding objects to
 * mainForm.weldingSequence.WeldingList under the group's id. ModifiyAllGroupDataToBeConcatenated
 * and the jobConcatenated flag let a whole job run as one group, and UpdateWeldWeldingList then
 * labels every object with the entire-job name. The snap, copy and paste handlers edit the
 * selected nodes' shape or group data and refresh the property grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ThreeDScanning;
using DigitalRune.Windows.Docking;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using ScanPackHelper;
using DaltaNix.Welding.Actions;
using DaltaNix.Factories;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace DaltaNix
{
	public partial class JobWindow : DockableForm, ILocationSelectionHost
	{
		/// <summary>
		/// Converts one weld tree node into zero or more welding objects, chosen by the runtime
		/// type of the entity's shape data, and appends each one Loop times to the list for the
		/// shape's group id.
		/// </summary>
		private void UpdateWeldWeldingList(TreeNode selectedWeldNode, ScanPack scanPack, WeldingSequence weldingSequence, TreeNode node)
		{
			OperatingMode operatingMode = OperatingMode.Unknown;
			Entity weldEntity = GetEntityFromTreeNode(selectedWeldNode.Name);
			try
			{
				if (weldEntity.EntityData is WeldShapesBase)
				{
					string groupName;
					WeldShapesBase shapeData = (WeldShapesBase)weldEntity.EntityData;
					string groupId = shapeData.GroupData.Id;
					int groupIdAsInt = shapeData.GroupData.GroupId;
					// Once the job is concatenated, every object carries the entire-job label
					// instead of its own group's name.
					if (jobConcatenated)
					{
						groupName = Resources.EntireJob;
					}
					else
					{
						groupName = jobStore.GetGroupName(Guid.Parse(groupId));
					}
					// The OR keeps the flag true once any shape in the group is a processing type,
					// and it is set before the STL/STEP early return, so those shapes count too.
					mainForm.weldingSequence.GroupsContainProcessShapes[groupIdAsInt] |= !NON_PROCESSING_OBJECT_TYPES.Contains(shapeData.GetType());
					// STL and STEP shapes only mark the group above and add nothing to the welding
					// list.
					if (shapeData is STLShape || shapeData is STEPShape)
					{
						return;
					}
					else if (shapeData is ActionControl)
					{
						ActionWeldingObject weldObj = new ActionWeldingObject(scanPack, shapeData, selectedWeldNode.Text, mainForm.DaltaNixConfig.Settings.GetEncoding(), mainForm.PLCs, groupName, mainForm.DaltaNixConfig.Settings.EnableProcessingWindowAnimations);
						weldObj.Action = ((ActionControl)shapeData).Action;
						weldObj.IconImage = shapeData.IconImage;
						// The same instance is added Loop times, so Loop 3 gives three references
						// to one object and a Loop of 0 or less adds nothing.
						for (int i = 0; i < shapeData.Loop; i++)
						{
							mainForm.weldingSequence.WeldingList[groupId].Add(weldObj);
						}
					}
					else if (weldEntity.EntityData is AlignmentObjectShape)
					{
						//Create and populate an alignment welding object
						AlignmentObjectWeldingObject weldObj = CreateAlignmentObjectWeldingObject(scanPack, selectedWeldNode.Text, groupName, shapeData, _isTimeLineRun);

						for (int i = 0; i < shapeData.Loop; i++)
						{
							// The Weld flag is tested on each pass, so an alignment object with
							// Weld false is never added, whatever its Loop.
							if (shapeData.Weld)
							{
								mainForm.weldingSequence.WeldingList[groupId].Add(weldObj);
							}
						}
					}
					else if (weldEntity.EntityData is PointsAlignmentShape || weldEntity.EntityData is LinesAlignmentShape)
					{
						// The segment list is built here only to check that it is non-empty; a
						// shape with no segments is skipped.
						if (GetWeldLineSegments(Guid.Parse(selectedWeldNode.Name), out operatingMode).Count > 0)
						{
							var weldObj = CreateAlignmentWeldingObject(scanPack, selectedWeldNode.Text, groupName, shapeData);

							for (int i = 0; i < shapeData.Loop; i++)
							{
								mainForm.weldingSequence.WeldingList[groupId].Add(weldObj);
							}
						}
					}
					else
					{
						// Reset so the mode written below comes only from GetWeldLineSegments for
						// this node.
						operatingMode = OperatingMode.Unknown;

						//Create and populate a generic welding object
						List<LineSegment> lineSegments = GetWeldLineSegments(Guid.Parse(selectedWeldNode.Name), out operatingMode);

						if (lineSegments.Count > 0)
						{
							ShapeWeldingObject weldObj = new ShapeWeldingObject(scanPack, shapeData, selectedWeldNode.Text, groupName, mainForm.DaltaNixConfig.Settings.EnableProcessingWindowAnimations);

							// The welding object works on a clone rather than on the shape's own
							// WeldingData object, so the computed segments and mode are written to
							// the copy.
							weldObj.WeldingData = (WeldingData)shapeData.WeldingData.Clone();
							weldObj.WeldingData.WeldingLineSegments = lineSegments;
							weldObj.WeldingData.OperatingMode = operatingMode;
							weldObj.IconImage = shapeData.IconImage;

							for (int i = 0; i < shapeData.Loop; i++)
							{
								mainForm.weldingSequence.WeldingList[groupId].Add(weldObj);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged under the method name and swallowed, so a failing weld
				// node adds nothing while the caller's loop carries on with the next node.
				LogEvent("UpdateWeldWeldingList - " + ex.Message, EventsMsgType.Error);
			}
		}

		/// <summary>
		/// Adds every weld directly under one group node, in tree order, with no overhead or
		/// Point-and-Shoot actions.
		/// </summary>
		private void UpdateGroupWeldingList(TreeNode selectedGroupNode, ScanPack scanPack, WeldingSequence weldingSequence)
		{
			foreach (TreeNode weldNode in selectedGroupNode.Nodes)
			{
				UpdateWeldWeldingList(weldNode, scanPack, weldingSequence, weldNode.Parent);
			}
		}

		/// <summary>
		/// For each group under the job node, the list ends up in this order: SetPortF and wait,
		/// Point-and-Shoot pre actions, the welds, post actions, ClearPortF and wait, then the
		/// go-to action. The wrappers are skipped for a group that holds an exit action.
		/// </summary>
		private void UpdateJobWeldingList(TreeNode selNode, ScanPack scanPack, WeldingSequence weldingSequence, GroupData groupData, bool injectOverheadActions = false)
		{
			foreach (TreeNode node in selNode.Nodes)
			{
				bool goToAtJobEnd = false;
				// A group counts as ending the job if any child is an ActionControl whose Action
				// is an ExitAction; the scan stops at the first one.
				foreach (TreeNode childNodes in node.Nodes)
				{
					Entity entity = GetEntityFromTreeNode(childNodes.Name);
					WeldShapesBase shapeData = (WeldShapesBase)entity.EntityData;

					if (entity.EntityData is ActionControl && ((ActionControl)entity.EntityData).Action is ExitAction)
					{
						goToAtJobEnd = true;
						break;
					}
				}

				// Overhead actions are injected only when the caller asks for them and the group
				// has no exit action, so a group that ends the job is never wrapped.
				var injectOSFActions = injectOverheadActions && (!goToAtJobEnd);

				if (injectOSFActions)
				{
					var gd = GetGroupData(node.Name);

					// A ScanPack SetPortF action with mask 2u, followed by a relative SpkWait
					// delay of 0, goes ahead of the group's welds.
					ActionCollectionBase SpmPlusOutput = new ActionCollectionBase();
					SpmPlusOutput.ActionType = WeldActionType.ScanPackAction;
					((ScanPackAction)SpmPlusOutput.Action).FunctionCall = ScanPackActionMethods.SetPortF;
					((ScanPackAction.PortFParameter)((ScanPackAction)SpmPlusOutput.Action).FunctionParameter).Mask = 2u;
					AddOverheadActionToWeldingList(SpmPlusOutput, node.Text, gd);

					ActionCollectionBase SpmWait = new ActionCollectionBase();
					SpmWait.ActionType = WeldActionType.DelayAction;
					((DelayAction)SpmWait.Action).Absoulute = false;
					((DelayAction)SpmWait.Action).Delay = 0;
					((DelayAction)SpmWait.Action).DelayType = DelayAction.DelayTypeEnum.SpkWait;
					AddOverheadActionToWeldingList(SpmWait, node.Text, gd);
				}

				// Pre-process actions are added to this group's list but carry the fixed
				// Point-and-Shoot pre group data.
				if (JobType == JobType.PointAndShoot)
				{
					if (!goToAtJobEnd)
					{
						AddPointAndShootActions(PreProcessActions, new GroupData(POINT_AND_SHOOT_PRE_GROUP_ID), GetGroupData(node.Name).Id, node.Text);
					}
				}
				foreach (TreeNode weldNode in node.Nodes)
				{
					UpdateWeldWeldingList(weldNode, scanPack, weldingSequence, node);
				}
				// Post-process actions must follow the welds added in the loop above, so this
				// block stays after it.
				if (JobType == JobType.PointAndShoot)
				{
					if (!goToAtJobEnd)
					{
						AddPointAndShootActions(PostProcessActions, new GroupData(POINT_AND_SHOOT_POST_GROUP_ID), GetGroupData(node.Name).Id, node.Text);
					}
				}

				if (injectOSFActions)
				{
					var gd = GetGroupData(node.Name);

					// Mirrors the opening pair: ClearPortF with the same mask 2u, then the same
					// zero-delay SpkWait.
					ActionCollectionBase SpmPlusEnd = new ActionCollectionBase();
					SpmPlusEnd.ActionType = WeldActionType.ScanPackAction;
					((ScanPackAction)SpmPlusEnd.Action).FunctionCall = ScanPackActionMethods.ClearPortF;
					((ScanPackAction.PortFParameter)((ScanPackAction)SpmPlusEnd.Action).FunctionParameter).Mask = 2u;
					AddOverheadActionToWeldingList(SpmPlusEnd, node.Text, gd);

					ActionCollectionBase SpmEndWait = new ActionCollectionBase();
					SpmEndWait.ActionType = WeldActionType.DelayAction;
					((DelayAction)SpmEndWait.Action).Absoulute = false;
					((DelayAction)SpmEndWait.Action).Delay = 0;
					((DelayAction)SpmEndWait.Action).DelayType = DelayAction.DelayTypeEnum.SpkWait;
					AddOverheadActionToWeldingList(SpmEndWait, node.Text, gd);
				}

				// Comes last in the group's list so that the jump back to the loop group runs
				// after the closing port actions.
				if (JobType == JobType.PointAndShoot)
				{
					if (!goToAtJobEnd)
					{
						AddGoToGroupAction(new GroupData(POINT_AND_SHOOT_POST_GOTO_GROUP_ID), GetGroupData(node.Name).Id, "..");
					}
				}
			}
		}

		/// <summary>
		/// Wraps one overhead action in an ActionControl tied to the given group data and appends
		/// it to the list keyed by that group's Id. UpdateActionProperty is called before Action is
		/// read.
		/// </summary>
		private void AddOverheadActionToWeldingList(ActionCollectionBase acb, string groupText, GroupData groupData)
		{
			acb.UpdateActionProperty();
			ActionControl action = new ActionControl();
			action.ActionType = acb.ActionType;
			action.Action = acb.Action;
			action.GroupData = groupData;
			// Example: group text "Group1" with ScanPackAction gives "Group1.StreamingDataAction",
			// and DelayAction gives "Group1.DelayAction".
			string safeObjectId = groupText + "." + acb.ActionType.ToString().Replace("ScanPackAction", "StreamingDataAction");
			ActionWeldingObject weldObj = new ActionWeldingObject(mainForm.scanPack, action, safeObjectId, mainForm.DaltaNixConfig.Settings.GetEncoding(), mainForm.PLCs, groupText, mainForm.DaltaNixConfig.Settings.EnableProcessingWindowAnimations);
			weldObj.Action = action.Action;
			weldObj.IconImage = new Bitmap(Resources.Action);
			mainForm.weldingSequence.WeldingList[groupData.Id].Add(weldObj);
		}

		/// <summary>
		/// Sets up a whole-job run by giving every group one shared new Guid and the
		/// RunWholeJobGroupId value through BackupAndChangeGroupIdAndGuid, and it sets
		/// groupDataModified and jobConcatenated.
		/// </summary>
		private void ModifiyAllGroupDataToBeConcatenated(bool bypassGroupDataCheck)
		{
			bool showLogMessage = true;
			bool scanIsMakingMemoryUseOfGroups = false;

			showLogMessage &= !bypassGroupDataCheck;

			// If an earlier concatenation is still in effect, the restore check runs first,
			// logging only when bypassGroupDataCheck is false.
			if (GroupDataAdjustedForCompleteJobProcessing())
			{
				ValidateGroupDataHasBeenRestored(showLogMessage, scanIsMakingMemoryUseOfGroups);
			}

			var guid = Guid.NewGuid();
			// The unchecked cast wraps out-of-range values instead of throwing; a uint 0xFFFFFFFF
			// would become -1.
			var groupId = unchecked((int)RunWholeJobGroupId);

			groupDataModified = true;
			jobConcatenated = true;
			foreach (var item in m_groupData.Values)
			{
				// Inside the loop the check never logs, and it reports memory use of groups only
				// when bypassGroupDataCheck is false.
				showLogMessage = false;
				scanIsMakingMemoryUseOfGroups = true;

				scanIsMakingMemoryUseOfGroups &= !bypassGroupDataCheck;
				// A group whose backup-and-change returns false triggers the restore check; the
				// loop still goes on to the remaining groups.
				if (!item.BackupAndChangeGroupIdAndGuid(groupId, guid))
				{
					ValidateGroupDataHasBeenRestored(showLogMessage, scanIsMakingMemoryUseOfGroups);
				}
			}
		}

		/// <summary>
		/// Reports the flag set by ModifiyAllGroupDataToBeConcatenated.
		/// </summary>
		internal bool GroupDataAdjustedForCompleteJobProcessing()
		{
			return groupDataModified;
		}

		/// <summary>
		/// Returns true only for a single selected job node in a job that passes
		/// JobCanBeConcatenated, which may log a warning; null, empty or multiple selections give
		/// false.
		/// </summary>
		private bool JobShouldBeConcatenated(List<TreeNode> selectedNodes)
		{
			if (selectedNodes == null)
			{
				return false;
			}

			if (selectedNodes.Count == 1 && (NodeType)selectedNodes[0].Tag == NodeType.JobNode && JobCanBeConcatenated(showLogMessage: true))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Is the job capable of being concatenated?
		/// </summary>
		internal bool JobCanBeConcatenated(bool showLogMessage)
		{
			// Only Point-and-Shoot and On-The-Fly jobs qualify, and only when they have no go-to
			// group; every other job type returns false silently.
			if (JobType == JobType.PointAndShoot || JobType == JobType.OnTheFly)
			{
				if (JobContainsGoToGroup())
				{
					if (showLogMessage)
					{
						EventHelper.SyncFire<string, EventsMsgType>(MainForm.LogEventMessage,
							string.Format(Resources.CannotConcatenateJob, JobName), EventsMsgType.Warning);
					}
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Adds each action of the list, in list order, as an ActionWeldingObject to the list keyed
		/// by groupName. All of them share the one groupData instance passed in, whereas
		/// AddGoToGroupAction clones it.
		/// </summary>
		private void AddPointAndShootActions(List<ActionCollectionBase> list, GroupData groupData, string groupName, string actionHeaderText)
		{
			list.ForEach(a =>
			{
				a.UpdateActionProperty();
				ActionControl action = new ActionControl();
				action.ActionType = a.ActionType;
				action.Action = a.Action;
				action.GroupData = groupData;
				string safeObjectId = actionHeaderText + "." + a.ActionType.ToString().Replace("ScanPackAction", "StreamingDataAction");
				ActionWeldingObject weldObj = new ActionWeldingObject(mainForm.scanPack, action, safeObjectId, mainForm.DaltaNixConfig.Settings.GetEncoding(), mainForm.PLCs, actionHeaderText, mainForm.DaltaNixConfig.Settings.EnableProcessingWindowAnimations);
				weldObj.Action = action.Action;
				weldObj.IconImage = new Bitmap(Resources.Action);

				mainForm.weldingSequence.WeldingList[groupName].Add(weldObj);
			});
		}

		/// <summary>
		/// Appends a constant go-to action that jumps to POINT_AND_SHOOT_LOOP_GROUP_ID, so a
		/// Point-and-Shoot group cycles back after its post actions.
		/// </summary>
		private void AddGoToGroupAction(GroupData groupData, string groupName, string actionHeaderText)
		{
			GoToGroupAction goToGroup = new GoToGroupAction();
			goToGroup.GoToGroupMethodType = GoToGroupMethodTypes.Constant;
			((GoToGroupConstant)goToGroup.GoToGroupMethod).GoTo = POINT_AND_SHOOT_LOOP_GROUP_ID;

			ActionControl action = new ActionControl();
			action.ActionType = WeldActionType.GoToGroupAction;
			action.Action = goToGroup;
			// Cloned so the go-to action does not share group data with the caller's newly built
			// instance.
			action.GroupData = (GroupData)groupData.Clone();

			string safeObjectId = actionHeaderText + "." + WeldActionType.GoToGroupAction.ToString().Replace("ScanPackAction", "StreamingDataAction");
			ActionWeldingObject weldObj = new ActionWeldingObject(mainForm.scanPack, action, safeObjectId, mainForm.DaltaNixConfig.Settings.GetEncoding(), mainForm.PLCs, groupName, mainForm.DaltaNixConfig.Settings.EnableProcessingWindowAnimations);
			weldObj.Action = action.Action;
			weldObj.IconImage = new Bitmap(Resources.Action);

			mainForm.weldingSequence.WeldingList[groupName].Add(weldObj);
		}

		/// <summary>
		/// OriginAtMargins makes the page handler's drawing at 0,0 start at the top-left margin
		/// instead of the paper edge; failures from the dialog or printing are logged as warnings.
		/// </summary>
		public void Print()
		{
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = printDocument1;
			printDocument1.OriginAtMargins = true;
			try
			{
				if (printDialog.ShowDialog() == DialogResult.OK)
					printDocument1.Print();
			}
			catch (Exception ex)
			{
				LogEvent("Print - " + ex.Message, EventsMsgType.Warning);
			}
		}

		/// <summary>
		/// Uses the same print document and margin origin as Print, so the preview matches the
		/// printed page.
		/// </summary>
		public void PrintPreview()
		{
			PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
			printPreviewDialog.Document = printDocument1;
			printDocument1.OriginAtMargins = true;
			try
			{
				printPreviewDialog.ShowDialog();
			}
			catch (Exception ex)
			{
				LogEvent("PrintPreview - " + ex.Message, EventsMsgType.Warning);
			}
		}

		/// <summary>
		/// Prints one page holding a bitmap of the current viewport; HasMorePages is never set, and
		/// it defaults to false.
		/// </summary>
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			Bitmap bitmap = ((ViewportLayout)viewportLayout).RenderToBitmap(1);
			e.Graphics.DrawImage(bitmap, 0, 0);
		}

		/// <summary>
		/// The time-line row is collapsed to 0 height rather than removed, so the row indices used
		/// here stay valid.
		/// </summary>
		private void ShowTimeLinePanel(bool bShow)
		{
			if (bShow)
			{
				tableLayoutPanelRightPane.RowStyles[1].SizeType = SizeType.Absolute;
				tableLayoutPanelRightPane.RowStyles[1].Height = 32;
			}
			else
			{
				tableLayoutPanelRightPane.RowStyles[1].SizeType = SizeType.Absolute;
				tableLayoutPanelRightPane.RowStyles[1].Height = 0;
			}
		}

		/// <summary>
		/// Hiding also resets the beam tracker to 0 and clears selectedShapeLineSegments, so a
		/// later show starts from the beginning with no stale segments.
		/// </summary>
		private void ShowBeamTrackerPanel(bool bShow)
		{
			if (bShow)
			{
				tableLayoutPanelLeftPane.RowStyles[2].SizeType = SizeType.Absolute;
				tableLayoutPanelLeftPane.RowStyles[2].Height = 26;
			}
			else
			{
				timeLineStripBeamTracker.Value = 0;
				tableLayoutPanelLeftPane.RowStyles[2].SizeType = SizeType.Absolute;
				tableLayoutPanelLeftPane.RowStyles[2].Height = 0;
				selectedShapeLineSegments.Clear();
			}
		}

		private void HideBeamProjectionCone()
		{
			MainForm_ShowProjectionVolumeEvent(false);
			MainForm_ShowProjectionVolumeEvent(true);
		}

		/// <summary>
		/// Runs synchronously on the UI thread through Invoke, so it may be called from a worker
		/// thread. With no trajectory it returns without change; an index outside the trajectory
		/// makes ElementAt throw ArgumentOutOfRangeException.
		/// </summary>
		public void SelectTrajectoryPoint(int at)
		{
			Invoke(new MethodInvoker(() =>
			{
				if (!TrajectoryExists())
				{
					return;
				}
				RobotTrajectoryEntry entry = CurrentTrajectory.ElementAt(at);
				UpdateLocationOfScanningSurface(entry.Transform);
				// The "0.##" format shows at most two decimals: 1.5 shows as "1.5", 2.0 as "2" and
				// 1.234 as "1.23".
				blurringLabelRobottime.Text = entry.Time.ToString("0.##");
				string poseText = string.Format("-----DaltaNix Pose-----\nX: {0:N6}  \nY: {1:N6}  \nZ: {2:N6}\nRX, {3:N6}\nRY: {4:N6}\nRZ: {5:N6}\n-----Robot Pose:-----\nX: {6:N6}\nY: {7:N6}\nZ: {8:N6}\nRX, {9:N6}\nRY: {10:N6}\nRZ: {11:N6}",
					entry.CurrentPose.X, entry.CurrentPose.Y, entry.CurrentPose.Z,
					entry.CurrentPose.RX, entry.CurrentPose.RY, entry.CurrentPose.RZ,
					entry.RobotWorkspace.X, entry.RobotWorkspace.Y, entry.RobotWorkspace.Z,
					entry.RobotWorkspace.RX, entry.RobotWorkspace.RY, entry.RobotWorkspace.RZ);
				toolTip1.SetToolTip(blurringLabelRobottime, poseText);
				if (m_headView)
				{
					viewportLayout.ZoomToScanningSurface();
				}
				// Subscribers are notified before the scene refresh, so any changes they make are
				// drawn in the same repaint.
				EventHelper.SyncFire<int>(trajectoryPointSelected, at);
				viewportLayout.RefreshScene();
			}));
		}

		private void UpdateLocationOfScanningSurface(int trajectoryPointIndex)
		{
			RobotTrajectoryEntry entry = CurrentTrajectory.ElementAt(trajectoryPointIndex);
			UpdateLocationOfScanningSurface(entry.Transform);
		}

		/// <summary>
		/// Sets scanningSurfaceUpdated before moving the surface by the transform converted to the
		/// viewport's type.
		/// </summary>
		private void UpdateLocationOfScanningSurface(Xform_3d_type location)
		{
			scanningSurfaceUpdated = true;
			viewportLayout.TransformScanningSurface(KinematicsHelper.ConvertTransform(location));
		}

		/// <summary>
		/// Polls the robot time every 100 ms until stopGetRobotTimeThread is set; the flag is only
		/// read between polls, so stopping can take one sleep plus one call.
		/// </summary>
		private void GetRobotTimeThreadProc(object o)
		{
			while (!stopGetRobotTimeThread)
			{
				// Reset on each pass, so if GetRobotTime leaves the value unchanged the strip
				// shows 0.
				double robotTime = 0;
				mainForm.scanPack.GetRobotTime(ref robotTime);
				timeLineStrip.Value = robotTime;
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Copies the scanning surface pose into every selected weld node. The ZYX Euler angles
		/// come back in radians, in Z, Y, X order, and are stored in degrees in X, Y, Z order; with
		/// no surface transform it warns and stops.
		/// </summary>
		private void snapToViewportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Transformation transformation = viewportLayout.GetScanningSurfaceTransformation();
			if (transformation == null)
			{
				LogEvent(Resources.CantSnapToViewport, EventsMsgType.Warning);
				return;
			}

			Xform_3d_type xform = KinematicsHelper.ConvertTransform(transformation);
			float rotZ = 0;
			float rotY = 0;
			float rotX = 0;
			ScanPackLib.spk_xform_2_eul_zyx(ref rotZ, ref rotY, ref rotX, ref xform);
			Point3D location = new Point3D(xform.Dx, xform.Dy, xform.Dz);
			Point3D rotation = new Point3D(devDept.Geometry.Utility.RadToDeg(rotX), devDept.Geometry.Utility.RadToDeg(rotY), devDept.Geometry.Utility.RadToDeg(rotZ));

			IEnumerable<TreeNode> weldNodes = JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.WeldNode);
			// The undo queue is off during the batch, so all the node edits become a single undo
			// step recorded at the end.
			UndoQueuActive = false;
			weldNodes.ToList().ForEach(n =>
			{
				Entity entity = GetEntityFromTreeNode(n.Name);
				if (entity.EntityData is WeldShapesBase)
				{
					WeldShapesBase shapeData = (WeldShapesBase)entity.EntityData;
					shapeData.GlobalPose.Center = location;
					shapeData.GlobalPose.Rotation = rotation;
					UpdateJobStore(n.Name);
					UpdateBlockReference(shapeData.Id, shapeData, entity, true, true, true);
				}
			});
			mainForm.dataWindow.RefreshPropertyGrid();
			UndoQueuActive = true;
			JobIsDirty = true;
			AddUndoAction();
		}

		/// <summary>
		/// Same batch as the viewport snap, but the pose comes from the robot envelope and is
		/// already split into location and rotation.
		/// </summary>
		private void snapToRobotViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Point3D location = new Point3D();
			Point3D rotation = new Point3D();
			viewportLayout.GetRobotEnvelopePose(ref location, ref rotation);

			IEnumerable<TreeNode> weldNodes = JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.WeldNode);
			UndoQueuActive = false;
			weldNodes.ToList().ForEach(n =>
			{
				Entity entity = GetEntityFromTreeNode(n.Name);
				if (entity.EntityData is WeldShapesBase)
				{
					WeldShapesBase shapeData = (WeldShapesBase)entity.EntityData;
					shapeData.GlobalPose.Center = location;
					shapeData.GlobalPose.Rotation = rotation;
					UpdateJobStore(n.Name);
					UpdateBlockReference(shapeData.Id, shapeData, entity, true, true, true);
				}
			});
			mainForm.dataWindow.RefreshPropertyGrid();
			UndoQueuActive = true;
			JobIsDirty = true;
			AddUndoAction();
		}

		/// <summary>
		/// Acts only on the single SelectedNode, setting its group's world-view pose from the robot
		/// envelope.
		/// </summary>
		private void snapGroupToRobotViewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GroupData groupData = GetGroupData(JobTreeView.SelectedNode.Name);
			Point3D location = new Point3D();
			Point3D rotation = new Point3D();
			viewportLayout.GetRobotEnvelopePose(ref location, ref rotation);
			groupData.WorldViewPose.Center = location;
			groupData.WorldViewPose.Rotation = rotation;
			UpdateSelectedGroupData(groupData, null, null);
		}

		private void copyGroupWorldViewPoseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With several groups selected, each clone overwrites the last, so the last selected
			// group's pose is the one kept.
			JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.GroupNodeStatic).ToList().ForEach(n =>
			{
				GroupData groupData = GetGroupData(n.Name);
				mainForm.copiedGroupWorldViewPoseData = (WeldShapePose)groupData.WorldViewPose.Clone();
			});
		}

		private void pasteGroupWorldViewPoseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (mainForm.copiedGroupWorldViewPoseData == null)
			{
				return;
			}

			// Each group gets its own clone, so later edits to one group's pose do not reach the
			// others or the copied pose; the last node handled stays selected.
			JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.GroupNodeStatic).ToList().ForEach(n =>
			{
				GroupData groupData = GetGroupData(n.Name);
				groupData.WorldViewPose = (WeldShapePose)mainForm.copiedGroupWorldViewPoseData.Clone();
				UpdateGroupData(n, groupData, false);
				JobTreeView.SelectedNode = n;
			});
			mainForm.dataWindow.RefreshPropertyGrid();
		}

		private void copyProcessingDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With several welds selected, the last one's processing data is the one kept.
			JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.WeldNode).ToList().ForEach(n =>
			{
				Entity entity = GetEntityFromTreeNode(n.Name);
				if (entity.EntityData is WeldShapesBase)
				{
					WeldShapesBase shapeData = (WeldShapesBase)entity.EntityData;
					mainForm.copiedWeldingData = (WeldingData)shapeData.WeldingData.Clone();
				}
			});
		}

		/// <summary>
		/// Pasting is all or nothing: if any selected weld's operating mode differs from the copied
		/// data's mode, a warning is logged and no node is changed.
		/// </summary>
		private void pasteProcessingDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (mainForm.copiedWeldingData == null)
			{
				return;
			}

			IEnumerable<TreeNode> weldNodes = JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.WeldNode);
			bool OperatingModeMismatch = false;
			weldNodes.ToList().ForEach(n =>
			{
				Entity entity = GetEntityFromTreeNode(n.Name);
				if (entity.EntityData is WeldShapesBase && ((WeldShapesBase)entity.EntityData).WeldingData.OperatingMode != mainForm.copiedWeldingData.OperatingMode)
				{
					OperatingModeMismatch = true;
				}
			});

			if (OperatingModeMismatch)
			{
				LogEvent(Resources.CantPasteProcessingParametersWrongOperatingMode, EventsMsgType.Warning);
				return;
			}

			// The weldNodes query is lazy and is enumerated again here, so it reflects the
			// selection as it stands at this point.
			weldNodes.ToList().ForEach(n =>
			{
				Entity entity = GetEntityFromTreeNode(n.Name);
				if (entity.EntityData is WeldShapesBase)
				{
					((WeldShapesBase)entity.EntityData).WeldingData = (WeldingData)mainForm.copiedWeldingData.Clone();
					UpdateJobStore(n.Name);
				}
			});
			mainForm.dataWindow.RefreshPropertyGrid();
		}
	}
}
