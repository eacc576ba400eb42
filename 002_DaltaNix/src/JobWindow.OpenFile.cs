using DigitalRune.Windows.Docking;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DriverClasses;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.CognexHelpers.Infrastructure;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using ThreeDScanning;
#if X64CODE
using devDept.Geometry;
using devDept.Eyeshot.Entities;
#else
using devDept.Geometry;
using devDept.Eyeshot.Entities;
#endif
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Welding.Actions;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        public bool OpenFile(string fileName, bool openAlreadyOpenFile = false, bool remoteOpen = false)
        {
            string errorStr = null;
            List<BarcodeShape> barCodeshapes;
            TreeNode node;
            Version versionSaved;
            SimulatedTrajectoryJobImportChange simulatedTrajectoryJobImportChange = SimulatedTrajectoryJobImportChange.None;
            bool ret = true;

            try
            {
                RemoteOpen = remoteOpen;
                UndoQueuActive = false;
                ClearJob(openAlreadyOpenFile);

                ignoreDirtyFlagChange = true;

                barCodeshapes = new List<BarcodeShape>();

                if (!openAlreadyOpenFile)
                {
                    JobName = Path.GetFileNameWithoutExtension(fileName);
                    JobNameWithPath = fileName;
                }

                bool jobIsDirty = false;
                if (jobStore.DeserializeWeldingJobStore(fileName))
                {
                    if (!openAlreadyOpenFile)
                    {
                        InitialSetUp(false);
                    }

                    if (JobName != jobStore.GetJobName())
                    {
                        jobStore.SetJobName(JobName);
                    }

                    JobNote = jobStore.GetJobNote();
                    LaserOptimization = jobStore.GetLaserOptimization();

                    byte[] serializedActions = jobStore.GetLoopGroupActions();
                    if (serializedActions == null)
                    {
                        LoopGroupActions = mainForm.DefaultLoopGroupActions;
                    }
                    else
                    {
                        LoopGroupActions = (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(serializedActions);
                    }

                    serializedActions = jobStore.GetPreProcessActions();
                    if (serializedActions == null)
                    {
                        PreProcessActions = mainForm.DefaultPreProcessActions;
                    }
                    else
                    {
                        PreProcessActions = (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(serializedActions);
                    }

                    serializedActions = jobStore.GetPostProcessActions();
                    if (serializedActions == null)
                    {
                        PostProcessActions = mainForm.DefaultPostProcessActions;
                    }
                    else
                    {
                        PostProcessActions = (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(serializedActions);
                    }

                    serializedActions = jobStore.GetInitPointAndShootActions();
                    if (serializedActions == null)
                    {
                        InitPointAndShootActions = mainForm.DefaultInitPointAndShootActions;
                    }
                    else
                    {
                        InitPointAndShootActions = (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(serializedActions);
                    }

                    JobOperation = (OperationType)jobStore.GetJobOperation();
                    JobType = (JobType)jobStore.GetJobType();

                    if (!Version.TryParse(jobStore.GetVersionSaved(), out versionSaved))
                    {
                        versionSaved = new Version(0, 0, 0, 0);
                    }

                    //Get the Robot Trajectory
                    string robotTrajectoryFileName = jobStore.GetRobotTrajectoryFileName();
                    if (string.IsNullOrEmpty(robotTrajectoryFileName))
                    {
                        robotTrajectoryFileName = string.Empty;
                    }

                    //Robot recorded trajectory
                    var robotTrajBytes = jobStore.GetRobotTrajectory();
                    if (robotTrajBytes != null)
                    {
                        recordedRobotTrajectory.LoadTrajectory(((List<RobotTrajectoryEntry>)HelperMethods.ByteArrayToObject(robotTrajBytes)), robotTrajectoryFileName);
                    }

                    //Get the simulated trajectory and load it into Srtm
                    var srtBytes = jobStore.GetRobotSimulatedTrajectory();
                    if (srtBytes != null)
                    {
                        var srte = (List<SimulatedRobotTrajectoryEntry>)HelperMethods.ByteArrayToObject(srtBytes);
                        if (srte.Count > 0)
                        {
                            //Backward simulated robot trajectory compatibility
                            if (versionSaved <= FILE_SAVED_VERSION_CONTAINS_BOTH_RECORDED_AND_SIMULATED_ROBOT_TRAJECTORY)
                            {
                                recordedRobotTrajectory.ClearTrajectory();
                                recordedRobotTrajectory.SaveTrajectoryToJobStore(jobStore);
                            }

                            Srtm = new SimulatedRobotTrajectoryManager(this, mainForm.scanPack, mainForm.DaltaNixConfig.RobotSettings, srte);
                            AttachSimulatedRobotTrajectoryManagerEvents(true);
                        }
                        else
                        {
                            mainForm.CheckForAnyTrajectory();
                        }
                    }

                    node = CreateJobNode(NodeType.JobNode, jobStore.GetJobName(), jobStore.GetJobId().ToString());
                    List<string> groupNames = jobStore.GetGroupNames(jobStore.GetJobId());
                    WeldShapesBase.JobType = (JobType)jobStore.GetJobType();
                    WeldShapesBase.JobUnit = JobUnit;

                    viewportLayout.RemoveAllGroupEnvelopes();

                    int groupDataCounter = 0;
                    groupNames.ToList().ForEach(
                        groupname =>
                        {
                            TreeNode groupnode = new TreeNode();
                            string id = jobStore.GetGroupId(groupname).ToString();
                            groupnode.Name = id;
                            groupnode.Text = groupname;
                            groupnode.Tag = NodeType.GroupNodeStatic;
                            SelectImageIndex(groupnode);
                            node.Nodes.Add(groupnode);
                            List<Guid> weldIds = jobStore.GetWeldIdsInGroup(Guid.Parse(groupnode.Name));

                            GroupData groupData = GetGroupData(groupnode.Name, true);
                            bool jobStoreChanged = false;
                            if (groupData.WorldViewPose == null)
                            {
                                groupData.WorldViewPose = new WeldShapePose();
                                jobStoreChanged = true;
                            }

                            if (groupData.Scale == null)
                            {
                                groupData.Scale = Point3D.Origin;
                                jobStoreChanged = true;
                            }

                            if (groupData.Pose == null)
                            {
                                groupData.Pose = new WeldShapePose();
                                jobStoreChanged = true;
                            }

                            if (jobStoreChanged)
                            {
                                jobStore.SetGroupData(Guid.Parse(groupData.Id), HelperMethods.ObjectToByteArray(groupData));
                            }

                            viewportLayout.AddGroupEnvelope(groupnode.Name, groupData.WorldViewPose.Center, groupData.WorldViewPose.Rotation);

                            if (mainForm.DaltaNixConfig.FieldbusControlOptions.AllowReservedFieldbusGroupIdWarnings && FieldbusHelper.IsGidReserved(groupData.GroupId))
                            {
                                MainForm.LogEventMessage.SyncFire(string.Format(Properties.Resources.FieldbusReservedGroupIdLogWarningGroupName, groupData.GroupId.ToString(), groupname, JobName), EventsMsgType.Warning);
                            }


                            if (groupDataCounter >= Srtm.SimulatedRobotTrajectory.Count)
                            {
                                Srtm.AddSRTE(false);
                                simulatedTrajectoryJobImportChange = SimulatedTrajectoryJobImportChange.SimulatedPointsAdded;
                            }
                            UpdateGroupAndSimulatedPointAssociation(groupDataCounter, Guid.Parse(groupData.Id), groupname);
                            weldIds.ForEach(
                                weld =>
                                {
                                    TreeNode weldNode = new TreeNode();
                                    weldNode.Name = weld.ToString();
                                    weldNode.Text = jobStore.GetWeldNameById(weld);
                                    weldNode.Tag = NodeType.WeldNode;
                                    SelectImageIndex(weldNode);
                                    groupnode.Nodes.Add(weldNode);
                                    bool isAlign = jobStore.GetWeldType(Guid.Parse(weldNode.Name)).Equals("AlignmentObject");
                                    Entity entity = ImportWeldObjectAndShow(weld, Guid.Parse(groupnode.Name), weldNode, isAlign);
                                    if (entity?.EntityData is WeldShapesBase)
                                    {
                                        WeldShapesBase weldShape = entity.EntityData as WeldShapesBase;
                                        if (weldShape.Id == null)
                                        {
                                            weldShape.Id = weld.ToString();
                                        }
                                        else if (weldShape.Id != weld.ToString())
                                        {
                                            weldShape.Id = weld.ToString();
                                        }

                                        UpdateTransformedShapes(weldShape, weld.ToString(), false);

                                        if (weldShape.RingEnergyOffset == null)
                                        {
                                            if (weldShape.EnergyOffset == null)
                                            {
                                                weldShape.EnergyOffset = new List<int>();
                                            }

                                            weldShape.RingEnergyOffset = new List<int>(new int[weldShape.EnergyOffset.Count]);
                                        }

                                        if (weldShape.MoreFills == null)
                                        {
                                            weldShape.MoreFills = new List<FillOptions>();
                                        }

                                        if (weldShape is BarcodeShape)
                                        {
                                            barCodeshapes.Add(weldShape as BarcodeShape);
                                        }

                                        if (weldShape is PointsAlignmentShape)
                                        {
                                            PointsAlignmentShape pointShape = weldShape as PointsAlignmentShape;
                                            pointShape.Alignment.JobName = JobName;
                                        }
                                        else if (weldShape is LinesAlignmentShape)
                                        {
                                            LinesAlignmentShape lineShape = weldShape as LinesAlignmentShape;
                                            lineShape.Alignment.JobName = JobName;
                                        }
                                        else if (weldShape is AlignmentObjectShape)
                                        {
                                            AlignmentObjectShape objectShape = weldShape as AlignmentObjectShape;
                                            objectShape.JobName = JobName;

                                            if (objectShape.AlignmentObjectSensorColor.IsEmpty || objectShape.AlignmentObjectSensorColor.ToArgb() != alignmentEntityColor.ToArgb())
                                            {
                                                objectShape.AlignmentObjectSensorColor = alignmentEntityColor;
                                                UpdateBlockReference(weld.ToString(), objectShape, entity);
                                            }
                                        }

                                        if (weldShape.PointEnergyTable == null)
                                        {
                                            weldShape.PointEnergyTable = new List<int>();
                                        }

                                        if (weldShape.PointRingEnergyTable == null)
                                        {
                                            weldShape.PointRingEnergyTable = new List<int>();
                                        }

                                        if (weldShape.WeldingData.Vectors.Vectors.WeldPulseShapingProperties == null)
                                        {
                                            weldShape.WeldingData.Vectors.Vectors.WeldPulseShapingProperties = new PulseShapeVectorsProperties();
                                        }

                                        if (weldShape.WeldingData.Points.Points.PointsWeldPulseShapingProperties == null)
                                        {
                                            weldShape.WeldingData.Points.Points.PointsWeldPulseShapingProperties = new PulseShapePointsProperties();
                                        }
                                        if (versionSaved < VERSION_TRANSPARENCY_SCALE_CHANGED)
                                        {
                                            if (weldShape is STLShape)
                                            {
                                                STLShape stlShape = (STLShape)weldShape;
                                                stlShape.Transparency = stlShape.Transparency * 100 /255;
                                                UpdateBlockReference(weldShape);
                                            }
                                            else if (weldShape is DXFShape)
                                            {
                                                DXFShape dxfShape = (DXFShape)weldShape;
                                                dxfShape.Transparency = dxfShape.Transparency * 100 / 255;
                                                UpdateBlockReference(weldShape);
                                            }
                                            else if (weldShape is STEPShape)
                                            {
                                                STEPShape stepShape = (STEPShape)weldShape;
                                                stepShape.Transparency = stepShape.Transparency * 100 / 255;
                                                UpdateBlockReference(weldShape);
                                            }
                                            else if (weldShape is SVGShape)
                                            {
                                                SVGShape svgShape = (SVGShape)weldShape;
                                                svgShape.Transparency = svgShape.Transparency * 100 / 255;
                                                UpdateBlockReference(weldShape);
                                            }
                                        }
                                        if (versionSaved <= VERSION_REGISTER_FORMAT_CHANGED)
                                        {
                                            if (weldShape is ActionControl)
                                            {
                                                if (((ActionControl)weldShape).Action is Welding.Actions.LoadRegisterAction)
                                                {
                                                    var action = (Welding.Actions.LoadRegisterAction)((ActionControl)weldShape).Action;
                                                    action.LoadRegisterMethod.DestinationRegisterRegVar = (int)action.LoadRegisterMethod.DestinationRegister;
                                                    switch (action.LoadRegisterUsingType)
                                                    {
                                                        case LoadRegisterFromTypes.PortA:
                                                            var loadRegisterFromPortA = (Welding.Actions.LoadRegisterFromPortA)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.SerialPort:
                                                            var loadRegisterFromSerialPort = (Welding.Actions.LoadRegisterFromSerialPort)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.User:
                                                            var loadRegisterFromUser = (Welding.Actions.LoadRegisterFromUser)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.Ethernet:
                                                            var loadRegisterFromEthernet = (Welding.Actions.LoadRegisterFromEthernet)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.Constant:
                                                            var loadRegisterFromConstant = (Welding.Actions.LoadRegisterFromConstant)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.Concatenate:
                                                            var loadRegisterFromConcatenate = (Welding.Actions.LoadRegisterFromConcatenate)action.LoadRegisterMethod;
                                                            loadRegisterFromConcatenate.Operand1RegisterRegVar = (int)loadRegisterFromConcatenate.Operand1Register;
                                                            loadRegisterFromConcatenate.Operand2RegisterRegVar = (int)loadRegisterFromConcatenate.Operand2Register;
                                                            break;
                                                        case LoadRegisterFromTypes.RegEx:
                                                            var loadRegisterFromRegEx = (Welding.Actions.LoadRegisterFromRegEx)action.LoadRegisterMethod;
                                                            loadRegisterFromRegEx.SourceRegisterRegVar = (int)loadRegisterFromRegEx.SourceRegister;
                                                            break;
                                                        case LoadRegisterFromTypes.Math:
                                                            var LoadRegisterFromMathFunction = (Welding.Actions.LoadRegisterFromMathFunction)action.LoadRegisterMethod;
                                                            LoadRegisterFromMathFunction.Operand1RegisterRegVar = (int)LoadRegisterFromMathFunction.Operand1Register;
                                                            LoadRegisterFromMathFunction.Operand2RegisterRegVar = (int)LoadRegisterFromMathFunction.Operand2Register;
                                                            break;
                                                        case LoadRegisterFromTypes.Increment:
                                                            var loadRegisterByIncrement = (Welding.Actions.LoadRegisterByIncrement)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.Date:
                                                            var loadRegisterByDate = (Welding.Actions.LoadRegisterByDate)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.Time:
                                                            var loadRegisterByTime = (Welding.Actions.LoadRegisterByTime)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.CustomDateTime:
                                                            var loadRegisterByCustomDateTime = (Welding.Actions.LoadRegisterByCustomDateTime)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.Timer:
                                                            var loadRegisterByTimer = (Welding.Actions.LoadRegisterByTimer)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.FromXML:
                                                            var loadRegisterFromXML = (Welding.Actions.LoadRegisterFromXML)action.LoadRegisterMethod;
                                                            loadRegisterFromXML.XMLPathRegVar = (int)loadRegisterFromXML.XMLPath;
                                                            loadRegisterFromXML.IDValueRegVar = (int)loadRegisterFromXML.IDValue;
                                                            break;
                                                        case LoadRegisterFromTypes.TCPClient:
                                                            var loadRegisterFromTCPClient = (Welding.Actions.LoadRegisterFromTCPClient)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.SiemensPLC:
                                                            var loadRegisterFromSiemensPLC = (Welding.Actions.LoadRegisterFromSiemensPLC)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.FindFocus:
                                                            var loadRegisterFromFindFocus = (Welding.Actions.LoadRegisterFromFindFocus)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.Vision:
                                                            var loadRegisterFromVision = (Welding.Actions.LoadRegisterFromVision)action.LoadRegisterMethod;
                                                            loadRegisterFromVision.LocationXRegisterRegVar = (int)loadRegisterFromVision.LocationXRegister;
                                                            loadRegisterFromVision.LocationYRegisterRegVar = (int)loadRegisterFromVision.LocationYRegister;
                                                            loadRegisterFromVision.LocationZRegisterRegVar = (int)loadRegisterFromVision.LocationZRegister;
                                                            loadRegisterFromVision.MeasuredAngleRegisterRegVar = (int)loadRegisterFromVision.MeasuredAngleRegister;
                                                            loadRegisterFromVision.MeasuredDistanceRegisterRegVar = (int)loadRegisterFromVision.MeasuredDistanceRegister;
                                                            loadRegisterFromVision.MeasuredDistanceXRegisterRegVar = (int)loadRegisterFromVision.MeasuredDistanceXRegister;
                                                            loadRegisterFromVision.MeasuredDistanceYRegisterRegVar = (int)loadRegisterFromVision.MeasuredDistanceYRegister;
                                                            break;
                                                        case LoadRegisterFromTypes.Script:
                                                            var loadRegisterFromScript = (Welding.Actions.LoadRegisterFromScript)action.LoadRegisterMethod;
                                                            break;
                                                        case LoadRegisterFromTypes.LaserStatus:
                                                            var loadRegisterFromLaserStatus = (Welding.Actions.LoadRegisterFromLaserStatus)action.LoadRegisterMethod;
                                                            loadRegisterFromLaserStatus.CodeRegisterRegVar = (int)loadRegisterFromLaserStatus.CodeRegister;
                                                            loadRegisterFromLaserStatus.MessageRegisterRegVar = (int)loadRegisterFromLaserStatus.MessageRegister;
                                                            break;
                                                        case LoadRegisterFromTypes.Offset:
                                                            var loadRegisterFromOffsets = (Welding.Actions.LoadRegisterFromOffsets)action.LoadRegisterMethod;
                                                            loadRegisterFromOffsets.Int16_0_DestinationRegisterRegVar = loadRegisterFromOffsets.Int16_0_DestinationRegister == null ? 1 : (int)loadRegisterFromOffsets.Int16_0_DestinationRegister;
                                                            loadRegisterFromOffsets.Int16_1_DestinationRegisterRegVar = loadRegisterFromOffsets.Int16_1_DestinationRegister == null ? 2 : (int)loadRegisterFromOffsets.Int16_1_DestinationRegister;
                                                            loadRegisterFromOffsets.Int32_0_DestinationRegisterRegVar = loadRegisterFromOffsets.Int32_0_DestinationRegister == null ? 1 : (int)loadRegisterFromOffsets.Int32_0_DestinationRegister;
                                                            loadRegisterFromOffsets.Int8_0_DestinationRegisterRegVar = loadRegisterFromOffsets.Int8_0_DestinationRegister == null ? 1 : (int)loadRegisterFromOffsets.Int8_0_DestinationRegister;
                                                            loadRegisterFromOffsets.Int8_1_DestinationRegisterRegVar = loadRegisterFromOffsets.Int8_1_DestinationRegister == null ? 2 : (int)loadRegisterFromOffsets.Int8_1_DestinationRegister;
                                                            loadRegisterFromOffsets.Int8_2_DestinationRegisterRegVar = loadRegisterFromOffsets.Int8_2_DestinationRegister == null ? 3 : (int)loadRegisterFromOffsets.Int8_2_DestinationRegister;
                                                            loadRegisterFromOffsets.Int8_3_DestinationRegisterRegVar = loadRegisterFromOffsets.Int8_3_DestinationRegister == null ? 4 : (int)loadRegisterFromOffsets.Int8_3_DestinationRegister;
                                                            break;
                                                        case LoadRegisterFromTypes.FromLDD:
                                                            var loadRegisterFromLDD = (Welding.Actions.LoadRegisterFromLDD)action.LoadRegisterMethod;
                                                            loadRegisterFromLDD.HeightRegVar = (int)loadRegisterFromLDD.Height;
                                                            loadRegisterFromLDD.RotationXRegVar = (int)loadRegisterFromLDD.RotationX;
                                                            loadRegisterFromLDD.RotationYRegVar = (int)loadRegisterFromLDD.RotationY;
                                                            break;
                                                    }
                                                }
                                                else if (((ActionControl)weldShape).Action is Welding.Actions.GoToGroupAction)
                                                {
                                                    var action = (Welding.Actions.GoToGroupAction)((ActionControl)weldShape).Action;
                                                    if (action.GoToGroupMethod is Welding.Actions.GoToGroupRegister)
                                                    {
                                                        var actionGoTo = (Welding.Actions.GoToGroupRegister)action.GoToGroupMethod;
                                                        actionGoTo.GoToRegVar = (int)actionGoTo.GoTo;
                                                    }
                                                }
                                                else if (((ActionControl)weldShape).Action is Welding.ParkAtAction)
                                                {
                                                    var action = (Welding.ParkAtAction)((ActionControl)weldShape).Action;
                                                    action.ParkAtXRegisterRegVar = (int)action.ParkAtXRegister;
                                                    action.ParkAtYRegisterRegVar = (int)action.ParkAtYRegister;
                                                    action.ParkAtZRegisterRegVar = (int)action.ParkAtZRegister;
                                                }
                                                else if (((ActionControl)weldShape).Action is ScanPackAction)
                                                {
                                                    var action = (ScanPackAction)((ActionControl)weldShape).Action;
                                                    if (action.FunctionCall == ScanPackActionMethods.ParkAt)
                                                    {
                                                        if (action.FunctionParameter is ScanPackAction.ParkAtParameter)
                                                        {
                                                            var parameter = (ScanPackAction.ParkAtParameter)action.FunctionParameter;
                                                            parameter.ParkAtXRegisterRegVar = (int)parameter.ParkAtXRegister;
                                                            parameter.ParkAtYRegisterRegVar = (int)parameter.ParkAtYRegister;
                                                            parameter.ParkAtZRegisterRegVar = (int)parameter.ParkAtZRegister;
                                                        }
                                                    }
                                                }
                                                else if (((ActionControl)weldShape).Action is WriteRegisterAction)
                                                {
                                                    var action = (WriteRegisterAction)((ActionControl)weldShape).Action;
                                                    action.WriteFromRegVar = (int)action.WriteFrom;
                                                }
                                            }
                                            else if (weldShape != null)
                                            {
                                                foreach (OffsetSelector offSel in weldShape.Offsets)
                                                {
                                                    offSel.VariableRegVar = (int)offSel.Variable;
                                                }
                                            }
                                            UpdateBlockReference(weldShape);
                                        }
                                    }
                                });
                            weldIds.Clear();

                            groupDataCounter++;
                        }
                        );

                    groupNames.Clear();

                    if (HasOutOfRangeGroupIds(out string allOutOfRangeGroupNames))
                    {
                        MainForm.LogEventMessage.SyncFire(string.Format(Properties.Resources.GroupIdOutOfRangeLogWarning, JobName, 0, 255, allOutOfRangeGroupNames), EventsMsgType.Warning);
                    }
                    UpdateAOCSVToostripButton();
                    UpdateAllBarcodesForFillGroup(barCodeshapes);
                    barCodeshapes.Clear();

                    ActionControl actionControl = null;
                    bool weldingDataOK = true;
                    bool validMeasSrcsOK = true;
                    if (!openAlreadyOpenFile)
                    {
                        foreach (Entity entity in m_weldObjects.Values)
                        {
                            if (entity.EntityData is WeldShapesBase && !(entity.EntityData is ActionControl) && !(entity.EntityData is STLShape) && !(entity.EntityData is STEPShape) && !(entity.EntityData is AlignmentObjectShape))
                            {
                                WeldShapesBase shape = (WeldShapesBase)entity.EntityData;
                                WeldingData wd = (WeldingData)shape.WeldingData.Clone();
                                bool needsFix = mainForm.ValidateWeldingData(wd, shape, false);
                                UpdateAllAlignmentJobGuid();
                                wd.Dispose();
                                wd = null;
                                if (!needsFix)
                                {
                                    continue;
                                }
                                weldingDataOK = false;
                                break;
                            }
                            else if (entity.EntityData is AlignmentObjectShape)
                            {
                                UpdateAllAlignmentJobGuid();
                            }
                            if (entity.EntityData is ActionControl)
                            {
                                actionControl = (ActionControl)entity.EntityData;
                                mainForm.ValidateActionControl(ref actionControl);
                            }
                        }
                        mainForm.scanPack.Wait(0);

                        foreach (string key in m_weldObjects.Keys)
                        {
                            if (m_weldObjects[key].EntityData is WeldShapesBase && !(m_weldObjects[key].EntityData is ActionControl))
                            {
                                if (ValidateOffsets((WeldShapesBase)m_weldObjects[key].EntityData) || corruptedGUIDs.Contains(key))
                                {
                                    UpdateJobStore(key);
                                }
                            }
                        }

                        //backward compatability for jobs that are saved without the WaitForGroupLoaded properties value - e.g. didnt exist
                        if (versionSaved <= VERSION_WAIT_FOR_GROUP_LOADED_INTRODUCED)
                        {
                            WaitForGroupLoaded = true;
                        }

                        corruptedGUIDs.Clear();
                        
                        if (!weldingDataOK || !validMeasSrcsOK)
                        {
                            bool fixItUp = false;

                            if (!remoteOpen) //is remote open - do not prompt user
                            {
                                if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
                                {
                                    DialogResult dialog = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, string.Format(Properties.Resources.OpenFileInvalidWeldingDataUserPrompt, JobName));
                                    if (dialog == DialogResult.Yes)
                                    {
                                        fixItUp = true;
                                    }
                                }
                                else
                                {
                                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Question, string.Format(Properties.Resources.OpenFileInvalidWeldingDataUserPromptNotAuthorized, JobName));
                                }
                            }
                            else
                            {
                                fixItUp = true;
                            }

                            if (fixItUp)
                            {
                                foreach (string key in m_weldObjects.Keys)
                                {
                                    if (m_weldObjects[key].EntityData is WeldShapesBase && !(m_weldObjects[key].EntityData is ActionControl) && !(m_weldObjects[key].EntityData is STLShape) && !(m_weldObjects[key].EntityData is STEPShape))
                                    {
                                        WeldShapesBase shape = (WeldShapesBase)m_weldObjects[key].EntityData;
                                        mainForm.ValidateWeldingData(shape.WeldingData, shape, true);
                                        UpdateJobStore(key);
                                    }
                                }
                                mainForm.scanPack.Wait(0);
                                jobIsDirty = true;
                                if (remoteOpen)
                                {
                                    jobIsDirty = false;
                                }
                            }
                        }
                    }

                    simulatedTrajectoryJobImportChange |= ImportJobInformationForExpandedSimulatedTrajectories();

                    UpdateSimulatedTrajectoryPointInAllGroupData();

                    switch (simulatedTrajectoryJobImportChange)
                    {
                        case SimulatedTrajectoryJobImportChange.GroupsAdded:
                            LogEvent(Properties.Resources.GroupsAddedToMatchSimulatedTrajectory, EventsMsgType.Info);
                            jobIsDirty = true;
                            goto case SimulatedTrajectoryJobImportChange.None;
                        case SimulatedTrajectoryJobImportChange.SimulatedPointsAdded:
                            LogEvent(Properties.Resources.SimulatedPointsAddedToMatchGroups, EventsMsgType.Info);
                            jobIsDirty = true;
                            goto case SimulatedTrajectoryJobImportChange.None;
                        case SimulatedTrajectoryJobImportChange.None:
                            JobTreeView.ExpandAll();
                            SelectJobNode();
                            JobTreeView.Nodes[0].EnsureVisible();

                            mainForm.signalMonitorController.UpdateJobLimitFileNames();

                            viewportLayout.ShowHideFOV(false);
                            viewportLayout.RefreshScene();

                            //Backward trajectory jobtype compatibility
                            if (JobType == JobType.NotSet)
                            {
                                if (RecordedRobotTrajectoryExists())
                                {
                                    JobType = JobType.OnTheFly;
                                }
                                else
                                {
                                    JobType = JobType.Default;
                                }
                            }

                            var scannerGraphicColor = ScannerGraphicColor;

                            //Backward scanning mode compatibility
                            if (JobOperation == OperationType.NotSet)
                            {
                                JobOperation = mainForm.DaltaNixConfig.Settings.DefaultOperation;
                            }

                            UpdateHysteresis();

                            // storing and restoring view per JobWindow-instance.
                            var camera = jobStore.GetCamera();
                            if (camera != null)
                            {
                                var cam = ((CameraSerializable)HelperMethods.ByteArrayToObject(camera)).GetCamera();
                                if (cam != null)
                                {
                                    viewportLayout.Viewports[0].RestoreView(cam);
                                }
                            }
                            LoadScan();
                            toolStripButtonShowScannerGraphic.Checked = ShowScannerGraphic;
                            break;
                        default:
                            throw new NotSupportedException(string.Format("Enum SimulatedTrajectoryJobImportChange case {0} not supported.", simulatedTrajectoryJobImportChange));
                    }
                }
                else
                {
                    throw new Exception("DeserializeWeldingJobStore failed!!! Weld Object might be missing.");
                }

                ignoreDirtyFlagChange = false;
                DisplayTrajectoryBasedOnJobType();
                JobIsDirty = jobIsDirty;

                Logger.TraceInformation(this, "OpenFile", string.Format("User {0} opened a job - {1}", AccessControl.CurIdentity != null ? AccessControl.CurIdentity.Name : " - ", JobNameWithPath));

                if (ContainCognexAlignmentComponents())
                {
                    if (!CognexLicenseHelper.FullyLicensed(ref errorStr))
                    {
                        LogEvent(errorStr, EventsMsgType.Error);
                        FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.CognexFeatureNotLicensed, true);
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                if (!RemoteOpen)
                {
                    ProblemReporter.ReportException(ex);
                }
                else
                {
                    throw ex;
                }
            }
            finally
            {
                ignoreDirtyFlagChange = false;
                UndoQueuActive = true;
            }
            return ret;
        }
    } //public partial class JobWindow : DockableForm, ILocationSelectionHost
}
