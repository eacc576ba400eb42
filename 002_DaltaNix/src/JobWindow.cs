/*
 * Part of the job window class: the fields that hold a job's view, selection, tracking and scan
 * state, and the properties that read and write job settings. Almost every setting property works
 * through jobStore: the getter returns a fixed fallback when no store is attached, and the setter
 * writes to the store and then sets JobIsDirty. Setting JobIsDirty to true updates the tab caption
 * and resets trajectory information, so a write through any of these properties has that effect.
 * Some setters also update static WeldShapesBase values, the tree view, the icon or the projection
 * volume. The last members scan m_weldObjects to find which groups contribute output to stored
 * jobs.
 */
using DigitalRune.Windows.Docking;
using DaltaNix.Devices.Robot.SimulatedTrajectory.UI;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Shapes;
using DaltaNix.Trajectories;
using DaltaNix.Welding;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.UIControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeldingJobStore;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        private const int WM_CLOSE = 16;
        private static int rendererTypeCheckScheduled;
        private System.Drawing.Color entityColor;
        private System.Drawing.Color alignmentEntityColor;
        private System.Drawing.Color robotTrajectoryColor;
        private int defaultGroupIdCount;
        private devDept.Eyeshot.Entities.Entity mouseSelectedEntity;
        private devDept.Geometry.Point3D moveFrom;
        private devDept.Geometry.Point3D moveFromOriginal;
        private devDept.Geometry.Point3D m_pivotTobeRotateFrom;
        /// <summary>
        /// Backing field for the jobStore property. Nearly every getter below checks it for null,
        /// and nearly every setter uses it directly, so it has to be assigned before any setting is
        /// written.
        /// </summary>
        private JobStore _wjobStore;
        /// <summary>
        /// Backing field for JobIsDirty. Writing it directly skips the caption update and the
        /// trajectory reset that the property setter performs.
        /// </summary>
        private bool m_bJobIsDirty;
        /// <summary>
        /// While this is true, the JobIsDirty setter returns at once, so both the flag and the
        /// caption stay as they are.
        /// </summary>
        private bool ignoreDirtyFlagChange;
        private MainForm mainForm;
        private devDept.Eyeshot.Entities.Entity m_selectedEntity;
        private NodeType selectedNodeType;
        private bool WorldView;
        private bool HeadView;
        private devDept.Geometry.Point3D InitialMouseLocation;
        private devDept.Geometry.Point3D FinalMouseLocation;
        private PointsAlignmentConfigurationWindow pointsAlignmentConfigurationWindow;
        private int pendingAlignments;
        /// <summary>
        /// WaitForGroupLoaded returns the same value, true, as a literal when no job store is
        /// attached.
        /// </summary>
        private const bool WAIT_FOR_GROUP_LOADED_FLAG_DEFAULT = true;
        private RecordedTrajectory recordedRobotTrajectory;
        private SimulatedTrajectoryDataGrid simulatedTrajectoryDataGrid;
        private bool bRobotTrackingInProgress;
        private bool bStageTrackingInProgress;
        private System.Threading.Thread getRobotTimeThread;
        private bool stopGetRobotTimeThread;
        private bool m_headView;
        private MultiShape selectedMultiShape;
        [NonSerialized]
        public bool StopFindingFocusForPoints;
        [NonSerialized]
        public bool IsNonShapeSelected;
        /// <summary>
        /// Fixed group ids for the point-and-shoot init, loop, pre, post and post-goto groups. Each
        /// one must stay distinct from the others and from OTF_OFFSET_DELAY_GROUP_ID.
        /// </summary>
        internal const int POINT_AND_SHOOT_INIT_GROUP_ID = 98765;
        internal const int POINT_AND_SHOOT_LOOP_GROUP_ID = 98766;
        internal const int POINT_AND_SHOOT_PRE_GROUP_ID = 98767;
        internal const int POINT_AND_SHOOT_POST_GROUP_ID = 98768;
        internal const int POINT_AND_SHOOT_POST_GOTO_GROUP_ID = 98769;
        private const int OTF_OFFSET_DELAY_GROUP_ID = 98789;
        private TimeLine2Window detailedTimeLineWindow;
        private TimeLine3Window detailedTimeLine3Window;
        private DateTime lastTime;
        private double timeLinIncrement;
        private int scanIndex;
        private int scanCount;
        private float fovWidth;
        private float fovHeight;
        private devDept.Geometry.Point2D imageSize;
        private bool deleteGroupHandleWeldsDontAskAgain;
        private bool deleteGroupHandleWeldsDoMove;
        private bool scanningSurfaceUpdated;
        private const int TRAJECTORY_POINT_DISPLAY_SIZE = 2;
        private const int SIMULATED_TRAJECTORY_POINT_DISPLAY_SIZE = 6;
        private bool groupDataModified;
        private bool jobConcatenated;
        internal AlignmentObjectEditor AlignmentObjectEditor;
        private Action<double, double> _locationCallback;
        private bool _locationSelectionModeIsOn;
        private float _locationPreviewWidth;
        private float _locationPreviewHeight;
        private AlignmentObject jobAO;
        [NonSerialized]
        private bool _isTimeLineRun;
        [NonSerialized]
        public bool alignmentObjectsTestInProgress;
        [NonSerialized]
        public bool abortAlignmentObjectsTest;
        [NonSerialized]
        public bool alignmentObjectsTestInProgressInLoop;
        private double cummulativeEndTime;
        private bool bLocationSelectionInProgress;
        [NonSerialized]
        private CancellationTokenSource _scanCameraViewCts;
        [NonSerialized]
        private int _sensorRenderVersion;
        private bool saveFileDialogInProgress;
        [NonSerialized]
        private bool _pendingTransformChange;
        /// <summary>
        /// Cache for SignalMonitorData. After it is filled, the getter returns it and no longer
        /// reads the store.
        /// </summary>
        private SignalMonitorJobData signalMonitor;
        private static GenericDelegate<int, int> scanCameraViewUpdateEvent;
        private static GenericDelegate scanCameraViewCompleteEvent;
        private GenericDelegate trajectoryUpdatedEvent;
        private System.ComponentModel.IContainer components;

        public bool IgnoreIsFunctionAuthorizedWhenClosing { get; set; }

        public bool ProjectionVolume { get; set; }

        public bool AutoStart { get; set; }

        /// <summary>
        /// Tracks unsaved changes and shows them as a "*" on the tab caption. Every property setter
        /// in this class that changes job data ends by setting this to true.
        /// </summary>
        public bool JobIsDirty {
            get => m_bJobIsDirty;
            set {
                // Returning here leaves the caption and the trajectory information untouched while
                // the suppression flag is set.
                if (this.ignoreDirtyFlagChange == true) return;

                m_bJobIsDirty = value;
                if (m_bJobIsDirty == true)
                {
                    // The check stops the marker from piling up on repeated sets. For example,
                    // "Job1" becomes "Job1*" once and stays "Job1*" after later sets.
                    if (!TabText.Contains(dirtyChar))
                        TabText = TabText + "*";
                    // Called on every true assignment, including when the job is already dirty, so
                    // any edit drops the trajectory information that was held.
                    ResetTrajectoryInformation();
                }
                else TabText = TabText.Replace(dirtyChar.ToString(), string.Empty);
                // Text is copied from TabText after both branches, so the window title always
                // matches the tab caption.
                this.Text = TabText;
            }
        }

        /// <summary>
        /// Setting the name also resets the tab caption and title to the plain name, which drops
        /// any dirty marker from the caption. The setter uses mainForm, so mainForm must already be
        /// assigned.
        /// </summary>
        public string JobName {
            get => jobName;
            set {
                jobName = value;
                TabText = jobName;
                this.Text = TabText;
                // Makes this window the selected job when it isn't already, so renaming a job also
                // moves the main form's selection to it.
                if (mainForm.SelectedJob != this)
                    mainForm.SelectedJob = this;
            }
        }

        /// <summary>
        /// With no store attached the note reads as an empty string. The setter writes through
        /// jobStore without a null check.
        /// </summary>
        public string JobNote {
            get {
                if (jobStore != null)
                {
                    return jobStore.GetJobNote();
                }
                else
                    return string.Empty;
            }
            set {
                jobStore.SetJobNote(value);
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// The store keeps the job type as an int and the getter casts it back. With no store, the
        /// fallback depends on whether a robot is present.
        /// </summary>
        public JobType JobType {
            get {
                if (jobStore != null)
                {
                    return (JobType)jobStore.GetJobType();
                }
                else
                {
                    // For example, with RobotPresent false and no store, the result is
                    // JobType.Default; with RobotPresent true it is OnTheFly.
                    if (WeldShapesBase.RobotPresent == false)
                        return JobType.Default;
                    else
                        return JobType.OnTheFly;
                }
            }
            // The order of steps matters: the static WeldShapesBase.JobType is set first so that
            // the hysteresis update and the trajectory redisplay that follow already see the new
            // type.
            set {
                WeldShapesBase.JobType = value;
                jobStore.SetJobType((int)value);
                UpdateHysteresis();
                // The trajectory is rebuilt only when a job is loaded; otherwise this step is
                // skipped.
                if (JobLoaded())
                {
                    ResetTrajectory();
                    DisplayTrajectoryBasedOnJobType();
                }

                // While the projection volume is shown, the beam projection cone is hidden after a
                // type change.
                if (ProjectionVolume)
                {
                    HideBeamProjectionCone();
                }

                mainForm.SetRobotMenuItemsState(value);
                // When no job is loaded, any selected tree node is cleared.
                if (!JobLoaded() && this.JobTreeView.SelectedNode != null)
                {
                    this.JobTreeView.SelectedNode = null;
                }
                // Assigns the current tree selection back to the tree view, after the clearing
                // above when no job is loaded.
                this.JobTreeView.SelectedNode = this.JobTreeView.SelectedNode;
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// Reads false when no store is attached. The setter writes straight to jobStore and marks
        /// the job dirty.
        /// </summary>
        public bool LaserOptimization {
            get {
                if (jobStore != null)
                    return jobStore.GetLaserOptimization();

                return false;
            }
            set {
                jobStore.SetLaserOptimization(value);
                JobIsDirty = true;
            }
        }

        public bool ShowScannerGraphic {
            get {
                if (jobStore != null)
                    return jobStore.GetShowScannerGraphic();

                return false;
            }
            // Like the other scanner graphic setters, this turns the projection volume off and
            // back on while it is visible, so the volume is rebuilt with the new value.
            set {
                jobStore.SetShowScannerGraphic(value);
                JobIsDirty = true;
                if (ProjectionVolume)
                {
                    MainForm_ShowProjectionVolumeEvent(false);
                    MainForm_ShowProjectionVolumeEvent(true);
                }
            }
        }

        /// <summary>
        /// Gray is returned when no store is attached.
        /// </summary>
        public System.Drawing.Color ScannerGraphicColor {
            get {
                if (jobStore != null)
                    return jobStore.GetScannerGraphicColor();

                return System.Drawing.Color.Gray;
            }
            set {
                jobStore.SetScannerGraphicColor(value);
                JobIsDirty = true;
                if (ProjectionVolume)
                {
                    MainForm_ShowProjectionVolumeEvent(false);
                    MainForm_ShowProjectionVolumeEvent(true);
                }
            }
        }

        /// <summary>
        /// The store holds this as a transparency value. With no store, the getter returns 16.
        /// </summary>
        public int ScannerGraphicVisibility {
            get {
                if (jobStore != null)
                {
                    return jobStore.GetScannerGraphicTransparency();
                }
                else
                    return 16;
            }
            set {
                jobStore.SetScannerGraphicTransparency(value);
                JobIsDirty = true;
                if (ProjectionVolume)
                {
                    MainForm_ShowProjectionVolumeEvent(false);
                    MainForm_ShowProjectionVolumeEvent(true);
                }
            }
        }

        /// <summary>
        /// The store holds the actions as a serialized byte array. Each read builds a new list from
        /// those bytes, so changes made to the returned list reach the store only when the list is
        /// assigned back through the setter.
        /// </summary>
        public List<ActionCollectionBase> LoopGroupActions {
            get {
                if (jobStore != null)
                {
                    byte[] loopGroupActions = jobStore.GetLoopGroupActions();
                    // When nothing is stored yet, the result of HelperMethods.Clone on the main
                    // form's default loop actions is returned. Nothing is written to the store, so
                    // the next read falls back to the defaults again.
                    if (loopGroupActions == null)
                    {
                        return (List<ActionCollectionBase>)HelperMethods.Clone(this.mainForm.DefaultLoopGroupActions);
                    }
                    else
                        return (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(loopGroupActions);
                }
                // Returns null, not the defaults, when no job store is attached.
                return null;
            }
            set {
                // A null value leaves the stored bytes unchanged, yet the job is still marked
                // dirty below.
                if (value != null)
                {
                    byte[] loopGroupActions = HelperMethods.ObjectToByteArray(value, false);
                    jobStore.SetLoopGroupActions(loopGroupActions);
                }
                // Runs for null values too, so clearing through the setter only flags the job as
                // dirty.
                JobIsDirty = true;
            }

        }

        /// <summary>
        /// Works the same way as LoopGroupActions, using the pre-process bytes in the store and the
        /// main form's default pre-process actions.
        /// </summary>
        public List<ActionCollectionBase> PreProcessActions {
            get {
                if (jobStore != null)
                {
                    byte[] preProcessActions = jobStore.GetPreProcessActions();
                    if (preProcessActions == null)
                    {
                        return (List<ActionCollectionBase>)HelperMethods.Clone(this.mainForm.DefaultPreProcessActions);
                    }
                    else
                        return (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(preProcessActions);
                }
                return null;
            }
            set {
                if (value != null)
                {
                    byte[] preProcessActions = HelperMethods.ObjectToByteArray(value, false);
                    jobStore.SetPreProcessActions(preProcessActions);
                }
                JobIsDirty = true;
            }
        }
        /// <summary>
        /// Works the same way as LoopGroupActions, using the post-process bytes and the main form's
        /// default post-process actions.
        /// </summary>
        public List<ActionCollectionBase> PostProcessActions {
            get {
                if (jobStore != null)
                {
                    byte[] postPostProcessActions = jobStore.GetPostProcessActions();
                    if (postPostProcessActions == null)
                    {
                        return (List<ActionCollectionBase>)HelperMethods.Clone(this.mainForm.DefaultPostProcessActions);
                    }
                    else
                        return (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(postPostProcessActions);
                }
                return null;
            }
            set {
                if (value != null)
                {
                    byte[] postPostProcessActions = HelperMethods.ObjectToByteArray(value, false);
                    jobStore.SetPostProcessActions(postPostProcessActions);
                }
                JobIsDirty = true;
            }
        }
        /// <summary>
        /// Works the same way as LoopGroupActions, using the init point-and-shoot bytes and the
        /// main form's matching defaults.
        /// </summary>
        public List<ActionCollectionBase> InitPointAndShootActions {
            get {
                if (jobStore != null)
                {
                    byte[] initPointAndShootActions = jobStore.GetInitPointAndShootActions();
                    if (initPointAndShootActions == null)
                    {
                        return (List<ActionCollectionBase>)HelperMethods.Clone(this.mainForm.DefaultInitPointAndShootActions);
                    }
                    else
                        return (List<ActionCollectionBase>)HelperMethods.ByteArrayToObject(initPointAndShootActions);
                }
                return null;
            }
            set {
                if (value != null)
                {
                    byte[] initPointAndShootActions = HelperMethods.ObjectToByteArray(value, false);
                    jobStore.SetInitPointAndShootActions(initPointAndShootActions);
                }
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// Welding is the fallback when no store is attached. The setter changes the shared static
        /// operation, the store, the window icon and the operating mode of every weld shape in the
        /// tree.
        /// </summary>
        public OperationType JobOperation {
            get {
                if (jobStore != null)
                {
                    return (OperationType)jobStore.GetJobOperation();
                }
                else
                {
                    return OperationType.Welding;
                }
            }
            set {
                // This static must be set before the loop below, because the switch inside the
                // loop reads WeldShapesBase.JobOperation rather than value.
                WeldShapesBase.JobOperation = value;
                jobStore.SetJobOperation((int)value);
                switch (value)
                {
                    case OperationType.Welding:
                        Icon = Resources.ApplicationWelding;
                        break;
                    case OperationType.Cleaning:
                        Icon = Resources.ApplicationCleaning;
                        break;
                    case OperationType.Marking:
                        Icon = Resources.ApplicationMarking;
                        break;
                }

                // Turns the MDI parent's ShowIcon off and back on after Icon changes, so the
                // parent picks up the new icon.
                MdiParent.ShowIcon = false;
                MdiParent.ShowIcon = true;
                // update all welding nodes type
                foreach (TreeNode node in Utils.GetTreeNodes(this.JobTreeView.Nodes))
                {
                    // Every tree node's Tag is cast to NodeType, so each node in the tree must
                    // carry a NodeType tag or the cast throws.
                    if ((NodeType)node.Tag == NodeType.WeldNode)
                    {
                        // The result is dereferenced on the next line without a null check, so
                        // every weld node must map to an entity.
                        devDept.Eyeshot.Entities.Entity entity = GetEntityFromTreeNode(node.Name, "");
                        if (entity.EntityData is DaltaNix.Shapes.WeldShapesBase shape)
                        {
                            // Each shape's mode moves to the family that matches the operation and
                            // keeps its kind, points or vectors. For example, switching to Welding
                            // turns PointsMark into Points and VectorsClean into Vectors. Modes
                            // outside these six values are left unchanged.
                            switch (WeldShapesBase.JobOperation)
                            {
                                case OperationType.Welding:
                                    if (shape.WeldingData.OperatingMode == OperatingMode.VectorsClean ||
                                        shape.WeldingData.OperatingMode == OperatingMode.VectorsMark)
                                    {
                                        shape.WeldingData.OperatingMode = OperatingMode.Vectors;
                                    }
                                    else if (shape.WeldingData.OperatingMode == OperatingMode.PointsMark ||
                                        shape.WeldingData.OperatingMode == OperatingMode.PointsClean)
                                    {
                                        shape.WeldingData.OperatingMode = OperatingMode.Points;
                                    }
                                    break;
                                // Under Cleaning, Vectors and VectorsMark become VectorsClean, and
                                // Points and PointsMark become PointsClean.
                                case OperationType.Cleaning:
                                    if (shape.WeldingData.OperatingMode == OperatingMode.Vectors ||
                                        shape.WeldingData.OperatingMode == OperatingMode.VectorsMark)
                                    {
                                        shape.WeldingData.OperatingMode = OperatingMode.VectorsClean;
                                    }
                                    else if (shape.WeldingData.OperatingMode == OperatingMode.PointsMark ||
                                        shape.WeldingData.OperatingMode == OperatingMode.Points)
                                    {
                                        shape.WeldingData.OperatingMode = OperatingMode.PointsClean;
                                    }
                                    break;
                                // Under Marking, Points and PointsClean become PointsMark, and
                                // Vectors and VectorsClean become VectorsMark.
                                case OperationType.Marking:
                                    if (shape.WeldingData.OperatingMode == OperatingMode.Points ||
                                        shape.WeldingData.OperatingMode == OperatingMode.PointsClean)
                                    {
                                        shape.WeldingData.OperatingMode = OperatingMode.PointsMark;
                                    }
                                    else if (shape.WeldingData.OperatingMode == OperatingMode.Vectors ||
                                        shape.WeldingData.OperatingMode == OperatingMode.VectorsClean)
                                    {
                                        shape.WeldingData.OperatingMode = OperatingMode.VectorsMark;
                                    }

                                    break;
                            }
                            // Marking data is filled with fixed defaults only when it is missing,
                            // so values that are already set are never overwritten, whatever the
                            // operation.
                            if (shape.WeldingData.MarkingData == null)
                            {
                                shape.WeldingData.MarkingData = new MarkingWeldingData();
                                shape.WeldingData.MarkingData.Marking.Energy = 0.00025f;
                                shape.WeldingData.MarkingData.Marking.Pitch = 0.05f;
                                shape.WeldingData.MarkingData.Marking.RelSpeed = 0.5f;
                                shape.WeldingData.MarkingData.Marking.Frequency = 0.0f;  // 0kHz default value
                            }
                            // A missing vectors-cleaning block gets a new properties object and
                            // fixed speed, acceleration, link and laser adjust values. An existing
                            // block is kept as it is.
                            if (shape.WeldingData.VectorsCleaning == null)
                            {
                                shape.WeldingData.VectorsCleaning = new VectorsCleaningWeldingData();
                                shape.WeldingData.VectorsCleaning.VectorsCleaning = new WeldVectorsCleaningProperties();
                                shape.WeldingData.VectorsCleaning.VectorsCleaning.VelocityInitial = 0.0f;
                                shape.WeldingData.VectorsCleaning.VectorsCleaning.VelocityMaximum = 1000.0f;
                                shape.WeldingData.VectorsCleaning.VectorsCleaning.Acceleration = 100.0f;
                                shape.WeldingData.VectorsCleaning.VectorsCleaning.LinkRate = 100.0f;
                                shape.WeldingData.VectorsCleaning.VectorsCleaning.LinkSettle = 0.0f;
                                shape.WeldingData.VectorsCleaning.VectorsCleaning.LaserOnAdjust = 0.0f;
                                shape.WeldingData.VectorsCleaning.VectorsCleaning.LaserOffAdjust = 0.0f;

                            }
                            // Each changed shape is written back to the job store by its node
                            // name, so the store matches the new modes before the job is marked
                            // dirty.
                            UpdateJobStore(node.Name);
                        }
                    }
                }
                // Set once after the loop, even when no weld nodes were found.
                JobIsDirty = true;
            }
        }

        public bool RotaryOverride {
            get {
                if (jobStore != null)
                    return jobStore.GetRotaryOverride();

                return false;
            }
            set {
                jobStore.SetRotaryOverride(value);
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// Reads -1.0 when no store is attached. RotaryWidth below uses the same fallback.
        /// </summary>
        public double RotaryRadius {
            get {
                if (jobStore != null)
                    return jobStore.GetRotaryRadius();
                else return -1.0;
            }
            set {
                jobStore.SetRotaryRadius(value);
                JobIsDirty = true;
            }
        }

        public double RotaryWidth {
            get {
                if (jobStore != null)
                    return jobStore.GetRotaryWidth();
                else return -1.0;
            }
            set {
                jobStore.SetRotaryWidth(value);
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// read/set the signal monitor data stored on JobWindow. Initialize the JobWindow.signalMonitor 
        /// out of jobStore stream in case of "get" when the JobWindow.signalMonitor is not alreasy initialized
        /// </summary>
        public SignalMonitorJobData SignalMonitorData {
            // Reads lazily. The cached object wins when it exists; otherwise the store's bytes are
            // deserialized once and cached.
            get {
                // Once this cache is filled, replacing jobStore doesn't refresh it, so reads keep
                // returning the old object until the setter assigns a new one.
                if (signalMonitor != null)      // normal scenario
                    return signalMonitor;
                else if (jobStore != null)      // specific scenario such as json import action
                {
                    byte[] arrayData = jobStore.GetSignalMonitor();
                    // With no stored bytes the getter returns null and caches nothing, so the next
                    // read checks the store again.
                    if (arrayData == null)
                        return null;
                    // Storing the deserialized object in the cache means later reads return the
                    // same instance.
                    signalMonitor = (SignalMonitorJobData)HelperMethods.ByteArrayToObject(arrayData);
                    return signalMonitor;
                }
                else
                    return null;
            }
            set {
                // A null value leaves both the cache and the store as they are, but the job is
                // still marked dirty.
                if (value != null)
                {
                    // Cache the signalMonitor data on JobWindow
                    signalMonitor = value;

                    // Convergence - keep the jobStore synchronized with JobWindow user interface for file save "save as"
                    byte[] val = HelperMethods.ObjectToByteArray(value, false);
                    jobStore.SetSignalMonitor(val);
                }
                JobIsDirty = true;
            }
        }


        /// <summary>
        /// Indicates the processing data receive handshake is needed for capture in the next scan.
        /// </summary>
        public bool ProcessingDataHandshake {
            get {
                if (jobStore != null)
                    return jobStore.GetProcessingDataHandshake();

                return false;
            }
            set {
                jobStore.SetProcessingDataHandshake(value);
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// Indicates the client IP address of the processing data receive handshake
        /// </summary>
        public string ProcessingDataHandshakeIPAddress {
            get {
                if (jobStore != null)
                    return jobStore.GetProcessingDataHandshakeIPAddress();

                return string.Empty;
            }
            set {
                jobStore.SetProcessingDataHandshakeIPAddress(value);
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// Indicates the port number of the processing data receive handshake client
        /// </summary>
        public int ProcessingDataHandshakePort {
            // Reads -1 when no store is attached.
            get {
                if (jobStore != null)
                    return jobStore.GetProcessingDataHandshakePort();

                return -1;
            }
            set {
                jobStore.SetProcessingDataHandshakePort(value);
                JobIsDirty = true;
            }
        }

        /// <summary>
        /// Stored in the job store as the OTF trajectory offset, a double, and returned as a float.
        /// </summary>
        public float OtfTriggerDelay {
            get {
                if (jobStore != null)
                {
                    double otfTrajectoryOffset = jobStore.GetOtfTrajectoryOffset();
                    // A stored value of double.MinValue, like a missing store, reads as 0.0f. Any
                    // larger value is cast to float.
                    if (otfTrajectoryOffset > double.MinValue)
                        return (float)otfTrajectoryOffset;
                }
                return 0.0f;
            }
            set {
                jobStore.SetOtfTrajectoryOffset(value);
                // The trajectory is redrawn right away with the new offset, before the job is
                // marked dirty.
                DisplayTrajectoryBasedOnJobType();
                JobIsDirty = true;
            }
        }
        /// <summary>
        /// Indicates whether the laser on/off waits for the group to be loaded by the scanner.
        /// </summary>
        public bool WaitForGroupLoaded {
            // Reads true when no store is attached.
            get {
                if (jobStore == null)
                    return true; // default value

                return jobStore.GetWaitForGroupLoaded();
            }
            set {
                jobStore.SetWaitForGroupLoaded(value);
                JobIsDirty = true;
            }
        }
        /// <summary>
        /// The store keeps the unit as its enum name text. Each read also updates PrevJobUnit to
        /// the unit that was read.
        /// </summary>
        public ScanPackHelper.UserUnits JobUnit {
            get {
                if (jobStore != null)
                {
                    ScanPackHelper.UserUnits unit = ScanPackHelper.UserUnits.mm;
                    // When the text doesn't parse, Enum.TryParse sets unit to the enum's default
                    // value, which replaces the mm value assigned on the line above. The return
                    // value of TryParse is ignored.
                    Enum.TryParse(jobStore.GetJobUnit(), out unit);
                    // A plain read of JobUnit therefore overwrites any earlier PrevJobUnit value
                    // with the stored unit.
                    PrevJobUnit = unit;
                    return unit;
                }
                else
                {
                    return ScanPackHelper.UserUnits.mm;
                }
            }
            // Sets the static WeldShapesBase.JobUnit and PrevJobUnit before writing to the store.
            // Unlike the other setters, this one doesn't set JobIsDirty.
            set {
                WeldShapesBase.JobUnit = value;
                //initialize PrevJobUnit
                PrevJobUnit = value;
                jobStore.SetJobUnit(value.ToString());
            }
        }

        /// <summary>
        /// Set by both the getter and the setter of JobUnit, so after either one it equals the
        /// current unit.
        /// </summary>
        public ScanPackHelper.UserUnits PrevJobUnit { get; set; }

        /// <summary>
        /// Setting the full path also sets the tab's tooltip to that path.
        /// </summary>
        public string JobNameWithPath {
            get => jobNameWithPath;
            set {
                jobNameWithPath = value;
                ToolTipText = jobNameWithPath;
            }
        }

        public MultiSelectTreeview JobTreeView {
            get => tvJob;
        }

        /// <summary>
        /// Plain access to the backing store field. Assigning it doesn't reload SignalMonitorData
        /// once that has been cached.
        /// </summary>
        public JobStore jobStore {
            get => _wjobStore;
            set => _wjobStore = value;
        }

        public devDept.Eyeshot.Entities.Entity SelectedEntity {
            get => m_selectedEntity;
            set => m_selectedEntity = value;
        }

        /// <summary>
        /// Each assignment is also passed on to the main form.
        /// </summary>
        public NodeType SelectedNodeType {
            get => selectedNodeType;
            set {
                selectedNodeType = value;
                this.mainForm.SetSelectedNodeType(selectedNodeType);
            }
        }

        public CADScanning.CADScanning viewportLayout {
            get {
                return viewportLayout1;
            }
        }

        public bool UndoQueuActive { get; set; }

        public bool StopScanCameraView { get; set; }

        public bool CameraScanViewPartial { get; set; }
        public bool CameraScanViewPartialZoom { get; set; }

        public bool StartScanCameraViewNow { get; set; }

        /// <summary>
        /// Gives direct access to the dictionary held in m_weldObjects. The members below read its
        /// values to work out stored jobs output.
        /// </summary>
        public Dictionary<string, devDept.Eyeshot.Entities.Entity> WeldObjects {
            get => m_weldObjects;
        }

        /// <summary>
        /// Checks if this job contains any steps that produce output into Stored Jobs - i.e. some 
        /// output group's Contribute to Stored Jobs Output in the jobstore are not exactly "No", but as "No with Name" or "Yes"
        /// </summary>
        /// <returns><c>true</c> if there is any part of this job that may produce output in stored jobs; otherwise <c>false</c>.</returns>
        internal bool HasStoredJobsOutput()
        {
            // A null dictionary counts as having no output. Null entities and entities whose
            // EntityData isn't a WeldShapesBase are skipped instead of throwing.
            if (m_weldObjects != null)
                return m_weldObjects.Values.Any(
                    entity =>
                    {
                        var storedJobBearing = entity?.EntityData as DaltaNix.Shapes.WeldShapesBase;
                        return storedJobBearing != null && storedJobBearing.ContributesStoredJobsOutput;
                    }
                );
            else return false;
        }

        /// <summary>
        /// Gets a full list of the groups and their stored jobs description, that this job will output as stored jobs. The list may be empty, but not null, in case no output to stored jobs will be produced.
        /// </summary>
        /// <returns>The stored jobs output groups.</returns>
        internal List<GroupData> GetStoredJobsOutputGroups()
        {
            if (m_weldObjects == null)
                return new List<GroupData>();
            // Keeps shapes that have group data and contribute output, drops the two action groups
            // whose Id matches the init point-and-shoot and loop group resource names, then keeps
            // the first GroupData for each Id. For example, shapes with Ids A, A and B give two
            // entries: the first A and B.
            return m_weldObjects.Values
                .Select(entity => entity?.EntityData as DaltaNix.Shapes.WeldShapesBase)
                .Where(shape => shape?.GroupData != null && shape.ContributesStoredJobsOutput && shape.GroupData.Id != Properties.Resources.JobInitPointAndShootActions && shape.GroupData.Id != Properties.Resources.JobLoopGroupActions)
                .GroupBy(shape => shape.GroupData.Id)
                .Select(group => group.First().GroupData)
                .ToList();
        }

        /// <summary>
        /// Gets the group IDs of the groups that will be output into the stored jobs. 
        /// The list may be empty, but not null, in case no output to stored jobs will be produced
        /// </summary>
        /// <returns>The stored jobs output group identifiers.</returns>
        internal List<int> GetStoredJobsOutputGroupIds()
        {
            // Ids are taken from GroupId, not Id, and Distinct collapses repeats. For example, two
            // groups with different Ids that share GroupId 3 give the single entry 3.
            return GetStoredJobsOutputGroups().Select(group => group.GroupId).Distinct().ToList();
        }

        /// <summary>
        /// Gets or sets whether the job was opened remotely.
        /// </summary>
        /// <value><c>true</c> if remotely opened; otherwise, <c>false</c>.</value>
        public bool RemoteOpen { get; set; }
    }
}
