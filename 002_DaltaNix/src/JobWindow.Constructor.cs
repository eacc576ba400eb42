/*
 * Builds and wires up a job's dockable window, which holds an Eyeshot viewport, a job tree view
 * and timeline strips. The fields hold the job's weld objects, group data, pictures, trajectories
 * and undo history. The constructor reads colors, viewport options and units from the main form's
 * configuration, then adds a Reset to Top button to the viewport toolbar. It then subscribes to
 * events from the main form, the scan pack, the timeline strips and the static weld shape,
 * alignment and location selection events. Because those static events are shared by every open
 * job, most handlers first check that the job name matches and then pass UI work to the form's
 * thread.
 */
using System.Windows.Forms;
using DigitalRune.Windows.Docking;
using System;
using devDept.Graphics;
using devDept.Eyeshot;
using System.Collections.Generic;
using devDept.Geometry;
using ScanPackHelper;
using System.Threading;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.UIControls;
using System.Linq;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Localization;
using DaltaNix.Shapes;
using DaltaNix.Trajectories;
using DaltaNix.Welding;
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DriverClasses;
using DaltaNix.ExternalControl.Fieldbus;
using devDept.Eyeshot.Entities;
using DaltaNix.Security;
using DaltaNix.StoredJobs;
using Point = devDept.Eyeshot.Entities.Point;
using ToolBarButton = devDept.Eyeshot.ToolBarButton;

namespace DaltaNix {
    public partial class JobWindow : DockableForm, ILocationSelectionHost {
        private char dirtyChar = '*';
        private Keys specialKeyPressed = Keys.Escape;

        /// <summary>
        /// Static, so a subscriber gets updates raised for any JobWindow instance; the accessors
        /// only forward to the scanCameraViewUpdateEvent delegate.
        /// </summary>
        public static event GenericDelegate<int, int> ScanCameraViewUpdateEvent {
            add { scanCameraViewUpdateEvent += value; }
            remove { scanCameraViewUpdateEvent -= value; }
        }

        public static event GenericDelegate ScanCameraViewCompleteEvent {
            add { scanCameraViewCompleteEvent += value; }
            remove { scanCameraViewCompleteEvent -= value; }
        }

        public event GenericDelegate TrajectoryUpdatedEvent {
            add { trajectoryUpdatedEvent += value; }
            remove { trajectoryUpdatedEvent -= value; }
        }

        /// <summary>
        /// Backing delegate for TrajectoryPointSelected; the explicit accessors add to and remove
        /// from this field directly.
        /// </summary>
        private GenericDelegate<int> trajectoryPointSelected;
        public event GenericDelegate<int> TrajectoryPointSelected {
            add { trajectoryPointSelected += value; }
            remove { trajectoryPointSelected -= value; }
        }


        public event System.Action OnViewportUpdateReady;

        private GenericDelegate<DaltaNix.Helpers.NodeType, String, String> jobNodeSelectedEvent;
        public event GenericDelegate<DaltaNix.Helpers.NodeType, String, String> JobNodeSelectedEvent {
            add { jobNodeSelectedEvent += value; }
            remove { jobNodeSelectedEvent -= value; }
        }

        /// <summary>
        /// Undo history is kept as strings, and the stack is built with a limit of 100.
        /// </summary>
        private MaxStack<string> undoStack = new MaxStack<string>(100);

        /// <summary>
        /// Used as a format string in the constructor, where it is filled with the incremented
        /// defaultJobCount. For example, when the count is 0, the first window is named with 1.
        /// </summary>
        private string defaultJobName = Resources.UntitledJob;

        private string jobName = String.Empty;
        private string jobNameWithPath = String.Empty;

        /// <summary>
        /// Starts at -1 before any entity is indexed.
        /// </summary>
        private int entityIndex = -1;
        /// <summary>
        /// Weld objects keyed by string; WeldShapesBase_WeldShapeAlignmentPointEdited looks entries
        /// up by JobTreeView.SelectedNode.Name, so the keys are expected to match tree node names.
        /// </summary>
        private Dictionary<String, Entity> m_weldObjects = new Dictionary<string, Entity>();
        private Dictionary<String, GroupData> m_groupData = new Dictionary<string, GroupData>();
        private List<AlignmentObjectWeldingObject> m_alignmentObjectWeldingObjects = new List<AlignmentObjectWeldingObject>();
        private Point3D robotLocationRollOld = new Point3D();
        private Point3D robotLocationOld = new Point3D();
        private List<Picture> workAreaImages = new List<Picture>();
        private Dictionary<string, Transformation> workAreaSavedBitmaps = new Dictionary<string, Transformation>();
        private WeldShapeDisplayMode WeldShapeDisplayMode = WeldShapeDisplayMode.ShowAll;
        private Point3D pointToBeAddedToPointClipboard = Point3D.Origin;
        private List<AlignmentObjectShape> alignmentObjectShapes = new List<AlignmentObjectShape>();
        private readonly List<Entity> shapesBuffer = new List<Entity>();
        private List<Entity> lastTransformedShapesInBuffer = new List<Entity>();
        private List<Picture> lastPicturesAdded = new List<Picture>();
        private List<Picture> sensorPictures = new List<Picture>();
        private List<Picture> lastPicturesAddedAOTest = new List<Picture>();
        private List<Picture> sensorPicturesAOTest = new List<Picture>();
        private List<double> robotTrajectoryTimes = new List<double>();
        private List<Point> robotTrajectoryPoints = new List<Point>();

        private List<LineSegment> selectedShapeLineSegments = new List<LineSegment>();
        private List<String> corruptedGUIDs = new List<String>();

        public SignalMonitorController TheSignalMonitor { get; set; }

        public List<Point3D> cameraScanPositions = new List<Point3D>();

        public SimulatedRobotTrajectoryManager Srtm { get; set; }

        /// <summary>
        /// Flag index is the name of the flag
        /// </summary>
        private FlagMultipleSources ignoreSrtmSelectionChanges = new FlagMultipleSources();
        /// <summary>
        /// Checked through FlagSet, like ignoreSrtmSelectionChanges above, to suppress reactions to
        /// SimulatedRobotTrajectoryManager trajectory updates while the flag is set.
        /// </summary>
        private FlagMultipleSources ignoreSrtmTrajectoryUpdates = new FlagMultipleSources();

        [NonSerialized()] private List<Entity> visionOverlayObjects = new List<Entity>();

        private List<Entity> alignmentSelectedPointObjects = new List<Entity>();

        /// <summary>
        /// Defaults to FieldbusHelper.DEFAULT_RUN_FULL_JOB_GID until it is assigned.
        /// </summary>
        private UInt32 _runWholeJobGroupId = FieldbusHelper.DEFAULT_RUN_FULL_JOB_GID;
        internal UInt32 RunWholeJobGroupId {
            get => _runWholeJobGroupId;
            set => _runWholeJobGroupId = value;
        }

        /// <summary>
        /// Picks the source with CheckForTrajectory. A simulated trajectory gives a new list
        /// projected from Srtm.InterpolatedTrajectory, so changes to that list do not reach Srtm. A
        /// recorded trajectory returns recordedRobotTrajectory.Trajectory. Any other result gives a
        /// new empty list, so callers never get null from this property.
        /// </summary>
        internal List<RobotTrajectoryEntry> CurrentTrajectory {
            get {
                switch (CheckForTrajectory()) {
                    case TrajectoryTypes.Simulated:
                        return Srtm.InterpolatedTrajectory.Select(interpolatedPoint => interpolatedPoint.TrajectoryEntry).ToList();

                    case TrajectoryTypes.Recorded:
                        return recordedRobotTrajectory.Trajectory;
                }
                return new List<RobotTrajectoryEntry>();
            }
        }

        internal StoredJobsConfiguration StoredJobsConfiguration {
            get;
            set;
        }

        private readonly Dictionary<Entity, bool> _locationSelectionAlignmentObjectVisibility = new Dictionary<Entity, bool>();


        private Point3D lastPArkAtLocation = Point3D.Origin;


        /// <summary>
        /// Data used for the real time viewer.
        /// </summary>
        [NonSerialized()]
        public ManualResetEvent scanCompletedEvent = new ManualResetEvent(false);
        [NonSerialized()]
        private CancellationTokenSource _sensorRenderCts = new CancellationTokenSource();

        /// <summary>
        /// Starts at double.MinValue, which is below every finite end time.
        /// </summary>
        private double lastTimelineScanPackEndTime = double.MinValue;

        /// <summary>
        /// The change is queued with BeginInvoke onto the form's thread. The timeline button can
        /// then be enabled only while the scan controller reports a connection, and
        /// DaltaNixSecurity1 decides the final enabled state.
        /// </summary>
        private void ScanControllers1_ConnectionStatusChanged(object source, ThreeDScanning.ConnectionStatusChangedArgs e) {
            BeginInvoke(new System.Action(() => {
                DaltaNixSecurity1.SetCanEnable(toolStripButtonTimeLine, e.GetConnected());
            }));
        }

        /// <summary>
        /// Forwards tree view mouse events to the main form's data window, which handles the
        /// selection focus.
        /// </summary>
        private void JobTreeView_MouseUpTreeView(object sender, MouseEventArgs e) {
            mainForm.dataWindow.MouseUpTreeView(sender, e);
        }

        private void JobTreeView_MouseDownTreeView(object sender, MouseEventArgs e) {
            mainForm.dataWindow.MouseDownTreeView(sender, e);
        }

        /// <summary>
        /// Order matters here. The configuration colors are read before InitializeComponent, and
        /// InitializeComponent must run before viewportLayout, JobTreeView or the timeline strips
        /// are touched. Srtm and recordedRobotTrajectory must be created before their Attach
        /// methods subscribe to them.
        /// </summary>
        public JobWindow(MainForm mainForm, bool autoStart = false) {
            ResourceLib.RegisterLocalizableForm(this);

            RemoteOpen = false;
            AutoStart = autoStart;

            AllowUserDocking = false;
            this.mainForm = mainForm;

            entityColor = this.mainForm.DaltaNixConfig.Settings.WeldObjectColor;
            alignmentEntityColor = this.mainForm.DaltaNixConfig.Settings.AlignmentObjectColor;
            robotTrajectoryColor = this.mainForm.DaltaNixConfig.Settings.RobotTrajectoryColor;

            InitializeComponent();
            Load += JobWindow_Load;

            // Used to maintain some of the focus of the selected node when clicking on the tree view.
            this.JobTreeView.MouseDownTreeView += JobTreeView_MouseDownTreeView;
            this.JobTreeView.MouseUpTreeView += JobTreeView_MouseUpTreeView;

            viewportLayout.Unlock("YOUR-EYESHOT-LICENSE-KEY");
            viewportLayout.Viewports[0].Camera.ProjectionMode = projectionType.Perspective;

            viewportLayout.Viewports[0].SetView(viewType.Top);

            // Grows the toolbar by three slots. The existing buttons are copied first, then a
            // separator, the Top push button and another separator are appended. With 5 original
            // buttons the new array holds 8, and the Top button sits at index 6.
            ToolBarButton[] toolBarButtons = new ToolBarButton[viewportLayout.ToolBar.Buttons.Length + 3];

            for (int i = 0; i < viewportLayout.ToolBar.Buttons.Length; i++) {
                toolBarButtons[i] = viewportLayout.ToolBar.Buttons[i];
            }
            toolBarButtons[viewportLayout.ToolBar.Buttons.Length] = new ToolBarButton(null, "Separator", string.Empty, toolBarButtonStyleType.Separator, true); // separator for ResetToTop
            toolBarButtons[viewportLayout.ToolBar.Buttons.Length + 1] = new ToolBarButton(DaltaNix.Resources.Top, "Top", "Reset to Top", toolBarButtonStyleType.PushButton, true);
            toolBarButtons[viewportLayout.ToolBar.Buttons.Length + 2] = new ToolBarButton(null, "Separator", string.Empty, toolBarButtonStyleType.Separator, true); // separator for ResetToTop
            viewportLayout.ToolBar.Buttons = toolBarButtons;
            // Length - 2 picks the Top button between the two separators, so its Click runs
            // ResetToTopClickEventHandler.
            viewportLayout.ToolBar.Buttons[viewportLayout.ToolBar.Buttons.Length - 2].Click += ResetToTopClickEventHandler;

            this.viewportLayout.Viewports[0].Background.BottomColor = this.mainForm.DaltaNixConfig.Settings.BackgroundBottom;
            this.viewportLayout.Viewports[0].Background.TopColor = this.mainForm.DaltaNixConfig.Settings.BackgroundTop;

            this.viewportLayout.Grid.Visible = this.mainForm.DaltaNixConfig.Settings.ViewportGrid;
            this.viewportLayout.OriginSymbol.Visible = this.mainForm.DaltaNixConfig.Settings.ViewportOrigin;
            this.viewportLayout.CoordinateSystemIcon.Visible = this.mainForm.DaltaNixConfig.Settings.ViewportAxisIcon;
            this.viewportLayout.CoordinateSystemIcon.ArrowColorX = System.Drawing.Color.Red;
            this.viewportLayout.CoordinateSystemIcon.ArrowColorY = System.Drawing.Color.Green;
            this.viewportLayout.CoordinateSystemIcon.ArrowColorZ = System.Drawing.Color.Blue;
            this.viewportLayout.ShowRuler = this.mainForm.DaltaNixConfig.Settings.ViewportRuler;
            this.viewportLayout.Viewports[0].ToolBar.Position = this.mainForm.DaltaNixConfig.Settings.ViewportToolbarLocation;
            this.viewportLayout.Viewports[0].ViewCubeIcon.Visible = this.mainForm.DaltaNixConfig.Settings.ViewportViewCubeIcon;
            this.viewportLayout.Viewports[0].ViewCubeIcon.Size = this.mainForm.DaltaNixConfig.Settings.ViewportViewCubeIconSize;

            // A UserUnits value with no matching case leaves viewportLayout.userUnits as it was.
            switch (this.mainForm.DaltaNixConfig.Settings.UserUnits) {
                case ScanPackHelper.UserUnits.mm:
                    this.viewportLayout.userUnits = linearUnitsType.Millimeters;
                    break;
                case ScanPackHelper.UserUnits.Inches:
                    this.viewportLayout.userUnits = linearUnitsType.Inches;
                    break;
                case ScanPackHelper.UserUnits.Meter:
                    this.viewportLayout.userUnits = linearUnitsType.Meters;
                    break;
                case ScanPackHelper.UserUnits.METRIC_CM:
                    this.viewportLayout.userUnits = linearUnitsType.Centimeters;
                    break;
            }

            // Main form events are subscribed per window, and the handlers act on this window's
            // viewport and tree.
            mainForm.AllowPickChangedEvent += new GenericDelegate<actionType>(this.M_mainForm_AllowPickChangedEvent);
            mainForm.WeldShapeDisplayModeChangedEvent += new GenericDelegate<WeldShapeDisplayMode>(this.MainForm_WeldShapeDisplayModeChangedEvent);
            mainForm.WorldViewChangedEvent += new GenericDelegate<bool>(this.MainForm_WorldViewChangedEvent);
            mainForm.ShowProjectionVolumeEvent += new GenericDelegate<bool>(this.MainForm_ShowProjectionVolumeEvent);
            mainForm.ShowCameraRegionChangedEvent += new GenericDelegate<bool>(this.MainForm_ShowCameraRegionChangedEvent);
            mainForm.ShowCameraImageChangedEvent += new GenericDelegate<bool>(this.MainForm_ShowCameraImageChangedEvent);
            mainForm.dataWindow.PropertyGridData.EnteringDataEvent += new GenericDelegate<bool>(this.PropertyGridData_EnteringDataEvent);
            mainForm.ShowTriadChangedEvent += new GenericDelegate<bool>(this.MainForm_ShowTriadChangedEvent);
            LocationSelectionForm.LocationSelectionDisplayed += LocationSelectionForm_LocationSelectionDisplayed;

            // Gives each new window a distinct default name. defaultJobCount is pre-incremented,
            // so numbering starts one above its current value.
            this.JobName = string.Format(defaultJobName, ++defaultJobCount);

            // Both the timeline panel and the beam tracker panel start hidden.
            ShowTimeLinePanel(false);
            ShowBeamTrackerPanel(false);

            RobotCSVReader.SetScanPack(mainForm.scanPack);
            this.mainForm.scanPack.TimeLineActionUpdateEvent += this.ScanPack_TimeLineActionUpdateEvent;
            this.mainForm.scanPack.TimeLineShapeUpdateEvent += this.ScanPack_TimeLineShapeUpdateEvent;

            this.timeLineStripBeamTracker.ValueChangedEvent += this.TimeLineStripBeamTracker_ValueChangedEvent;
            this.timeLineStrip.ValueChangedEvent += this.TimeLineStrip_ValueChangedEvent;
            this.timeLineStrip.TimelinClearedEvent += this.TimeLineStrip_TimelinClearedEvent;

            // These events are static and are raised for every job. The handlers below compare the
            // jobName argument with this.JobName and ignore other jobs.
            WeldShapesBase.WeldShapeAlignmentPointSelected += WeldShapesBase_WeldShapeAlignmentPointSelected;
            WeldShapesBase.WeldShapePointSelectionClear += WeldShapesBase_WeldShapeAlignmentPointSelectionClear;
            WeldShapesBase.WeldShapeAlignmentPointEdited += WeldShapesBase_WeldShapeAlignmentPointEdited;
            WeldShapesBase.WeldShapeAlignmentPointEditingDone += WeldShapesBase_WeldShapeAlignmentPointEditingDone;
            DataInterface.AlignmentObjectEdited += DataInterface_AlignmentObjectEdited;

            // The close button is shown only when the current user has the role that the security
            // configuration requires for Function.Close_Job.
            UserRole currentUserRole = DaltaNixSecurity.Configuration[Function.Close_Job];
            this.CloseButton = AccessControl.HasAuthorizationLevel(currentUserRole);

            // The simulated trajectory manager is built from the main form's scan pack and robot
            // settings. Its events are attached right away so selection and trajectory changes
            // reach this window.
            Srtm = new SimulatedRobotTrajectoryManager(this, this.mainForm.scanPack, this.mainForm.DaltaNixConfig.RobotSettings);
            AttachSimulatedRobotTrajectoryManagerEvents(true);
            this.recordedRobotTrajectory = new RecordedTrajectory();
            AttachRecordedRobotTrajectoryEvents(true);

            this.viewportLayout.CameraRotation = mainForm.DaltaNixConfig.CameraSettings.CameraRotation;
        }

        /// <summary>
        /// First removes this job's selected alignment point markers through the selection clear
        /// handler. It then clears vision overlays on mainForm.SelectedJob, not on this instance.
        /// </summary>
        private void WeldShapesBase_WeldShapeAlignmentPointEditingDone(string jobName) {
            if (jobName != this.JobName) {
                return;
            }
            WeldShapesBase_WeldShapeAlignmentPointSelectionClear(jobName);
            mainForm.SelectedJob.ClearVisionOverlayObjects();
        }

        /// <summary>
        /// Acts only for this job and only while a tree node is selected. The selected node's name
        /// must be a key in m_weldObjects, and only PointsAlignmentShape data gets its block
        /// reference updated.
        /// </summary>
        private void WeldShapesBase_WeldShapeAlignmentPointEdited(String jobName) {
            if (jobName != this.JobName) {
                return;
            }
            if (JobTreeView.SelectedNode == null) {
                return;
            }
            if (m_weldObjects[JobTreeView.SelectedNode.Name].EntityData is PointsAlignmentShape) {
                PointsAlignmentShape ps = m_weldObjects[JobTreeView.SelectedNode.Name].EntityData as PointsAlignmentShape;
                UpdateBlockReference(ps);
            }
        }

        /// <summary>
        /// Finds the first weld object whose AlignmentObjectShape has an alignment named t. It
        /// refreshes that object's block reference, unsubscribes AlignmentObject_ExecutionCompleted
        /// and stops searching. Entries without alignment data, or with a null Alignment, are
        /// skipped. The two toolbar buttons are refreshed even when nothing matched.
        /// </summary>
        private void DataInterface_AlignmentObjectEdited(string t) {
            foreach (KeyValuePair<string, Entity> pair in m_weldObjects) {
                AlignmentObjectShape aos = pair.Value.EntityData as AlignmentObjectShape;
                if (aos is null) {
                    continue;
                }
                if (aos.Alignment?.Name != t) {
                    continue;
                }
                UpdateBlockReference(aos);
                aos.Alignment.ExecutionCompleted -= AlignmentObject_ExecutionCompleted;
                break;
            }
            UpdateSensorOverrideButton();
            UpdateAOCSVToostripButton();
        }

        /// <summary>
        /// The button may be updated from a non-UI thread. In that case the update is queued with
        /// BeginInvoke, so it runs later rather than before this method returns.
        /// </summary>
        private void UpdateSensorOverrideButton() {
            if (this.InvokeRequired) {
                this.BeginInvoke(new MethodInvoker(() => {
                    toolStripButtonSensorOverride.Visible = ContainsSensorOverriddenAlignmentObjects();
                }));
            }
            else {
                toolStripButtonSensorOverride.Visible = ContainsSensorOverriddenAlignmentObjects();
            }
        }

        /// <summary>
        /// Same thread handling as UpdateSensorOverrideButton, applied to the CSV write toolbar
        /// button.
        /// </summary>
        private void UpdateAOCSVToostripButton() {
            if (this.InvokeRequired) {
                this.BeginInvoke(new MethodInvoker(() => {
                    toolStripButtonDisableCSVWrite.Visible = ContainsCSVEnabledAlignmentObjects();
                }));
            }
            else {
                toolStripButtonDisableCSVWrite.Visible = ContainsCSVEnabledAlignmentObjects();
            }
        }

        /// <summary>
        /// Removes the marker entities from the viewport and empties the list. The view is zoomed
        /// and redrawn only when markers existed, so an empty list changes nothing.
        /// </summary>
        private void WeldShapesBase_WeldShapeAlignmentPointSelectionClear(String jobName) {
            if (jobName != this.JobName) {
                return;
            }
            if (alignmentSelectedPointObjects.Count > 0) {
                alignmentSelectedPointObjects.ForEach(i => viewportLayout.Entities.Remove(i));
                alignmentSelectedPointObjects.Clear();
                this.viewportLayout.ZoomFit();
                this.viewportLayout.Invalidate();
            }
        }

        /// <summary>
        /// t is true while the location selection form is shown. The flag, the alignment object
        /// visibility and the viewport's location selector follow it, and the selector is sized to
        /// half the preview width and height.
        /// </summary>
        private void LocationSelectionForm_LocationSelectionDisplayed(bool t) {
            bLocationSelectionInProgress = t;
            SetAlignmentObjectVisibilityForLocationSelection(t);
            viewportLayout.EnableLocationSelector(t, _locationPreviewWidth / 2, _locationPreviewHeight / 2, mainForm.DaltaNixConfig.Settings.AlignmentObjectColor);
            viewportLayout.RefreshScene();
        }

        /// <summary>
        /// When zoomToSelectedPoint is set, the view fits the alignment point markers only;
        /// otherwise it fits the whole scene.
        /// </summary>
        private void WeldShapesBase_WeldShapeAlignmentPointSelected(devDept.Geometry.Point3D t, float aoiX, float aoiY, bool zoomToSelectedPoint, String jobName) {
            if (jobName != this.JobName) {
                return;
            }

            if (zoomToSelectedPoint) {
                this.viewportLayout.ZoomFit(alignmentSelectedPointObjects, false);
            }
            else {
                this.viewportLayout.ZoomFit();
            }

            this.viewportLayout.Invalidate();
        }

        /// <summary>
        /// Pass true to subscribe and false to unsubscribe. Calling with true twice registers the
        /// handler twice, so the calls should be paired.
        /// </summary>
        private void AttachRecordedRobotTrajectoryEvents(bool attach) {
            if (attach) {
                this.recordedRobotTrajectory.TrajectoryUpdated += RecordedRobotTrajectory_TrajectoryUpdated;
            }
            else {
                this.recordedRobotTrajectory.TrajectoryUpdated -= RecordedRobotTrajectory_TrajectoryUpdated;
            }
        }


        /// <summary>
        /// Same pairing rule as AttachRecordedRobotTrajectoryEvents. Srtm must already be assigned,
        /// because both branches dereference it.
        /// </summary>
        private void AttachSimulatedRobotTrajectoryManagerEvents(bool attach) {
            if (attach) {
                this.Srtm.SelectionChanged += Srtm_SelectionChanged;
                this.Srtm.TrajectoryUpdated += Srtm_TrajectoryUpdated;
                this.Srtm.SimulatedPointsSelectedEvent += Srtm_SimulatedPointSelectedEvent;
            }
            else {
                this.Srtm.SelectionChanged -= Srtm_SelectionChanged;
                this.Srtm.TrajectoryUpdated -= Srtm_TrajectoryUpdated;
                this.Srtm.SimulatedPointsSelectedEvent -= Srtm_SimulatedPointSelectedEvent;
            }
        }

        /// <summary>
        /// Ignored while any source has ignoreSrtmSelectionChanges set, which stops tree selection
        /// from echoing back into Srtm.
        /// </summary>
        private void Srtm_SimulatedPointSelectedEvent(List<Guid> groupGuid) {
            if (ignoreSrtmSelectionChanges.FlagSet) {
                return;
            }

            SelectGroupNode(groupGuid);
        }

        /// <summary>
        /// An empty list selects the root node. Otherwise each non-empty GUID is matched against
        /// the names of the root's direct children, which are parsed with Guid.Parse and so must
        /// all be valid GUID strings. For example, a list holding only Guid.Empty has a count of 1,
        /// so the root is not added and nothing matches. SelectedNodes is then set to an empty list
        /// and tvJob_AfterSelect is not called.
        /// </summary>
        private void SelectGroupNode(List<Guid> groupGuid) {
            List<TreeNode> selectedNodes = new List<TreeNode>();
            if (groupGuid.Count <= 0) {
                selectedNodes.Add(JobTreeView.Nodes[0]);
            }
            foreach (Guid groupId in groupGuid) {
                if (groupId == Guid.Empty) {
                    continue;
                }

                foreach (TreeNode nodeToSearch in JobTreeView.Nodes[0].Nodes) {
                    if (Guid.Parse(nodeToSearch.Name) == groupId) {
                        selectedNodes.Add(nodeToSearch);
                    }
                }
            }
            
            // The selection is assigned before tvJob_AfterSelect runs, and the event is raised for
            // the last matched node only.
            JobTreeView.SelectedNodes = selectedNodes;

            if (selectedNodes.Count > 0) {
                tvJob_AfterSelect(JobTreeView, new TreeViewEventArgs(selectedNodes.Last()));
            }
        }

        /// <summary>
        /// Recorded and simulated trajectory updates share the same TrajectoryUpdated handling.
        /// </summary>
        private void RecordedRobotTrajectory_TrajectoryUpdated() {
            TrajectoryUpdated();
        }

        /// <summary>
        /// When LockWhileDataEntry is off, data entry never changes the tree's enabled state. When
        /// it is on, the tree is disabled while t is true.
        /// </summary>
        private void PropertyGridData_EnteringDataEvent(bool t) {
            if (this.mainForm.DaltaNixConfig.Settings.LockWhileDataEntry) {
                this.DaltaNixSecurity1.SetCanEnable(JobTreeView, !t);
            }
        }

        /// <summary>
        /// Shapes not in this job are ignored. Invoke runs the update on the UI thread and blocks
        /// the caller until it finishes. A shape whose start and end times are equal, or both -1,
        /// marks the timeline with an error and is not added.
        /// </summary>
        private void ScanPack_TimeLineShapeUpdateEvent(object source, TimeLineShapeUpdateEventArgs e) {
            WeldShapesBase ws = e.GetWeldShape();
            if (!ContainsShape(ws)) {
                return;
            }

            this.Invoke(new MethodInvoker(() => {
                if (ws.ScanPackStartTime == ws.ScanPackEndTime) {
                    timeLineStrip.SetError(true);
                    return;
                }
                if (ws.ScanPackStartTime == -1 && ws.ScanPackEndTime == -1) {
                    timeLineStrip.SetError(true);
                    return;
                }
                timeLineStrip.AddTimeLineObject(ws.Name, ws.Id, ws.ScanPackStartTime, ws.ScanPackEndTime, ws.ScanPackStartTime, ws.ScanPackEndTime, e.GetFailed(), null);
            }));
        }

        /// <summary>
        /// Only WaitAction and DelayAction items are drawn. They are added as action objects under
        /// their weld shape's Id when their start and end times differ and are not both -1.
        /// </summary>
        private void ScanPack_TimeLineActionUpdateEvent(object source, TimeLineActionUpdateEventArgs e) {
            ActionWeldingObject awo = e.GetActionWeldingObject();
            if (!ContainsAction(awo)) {
                return;
            }

            this.Invoke(new MethodInvoker(() => {
                if (awo.Action is WaitAction || awo.Action is DelayAction) {
                    if (awo.Action.ScanPackStartTime != awo.Action.ScanPackEndTime) {
                        if (awo.Action.ScanPackStartTime != -1 || awo.Action.ScanPackEndTime != -1) {
                            timeLineStrip.AddActionObject(awo.Name, awo.WeldShape.Id, awo.Action.ScanPackStartTime, awo.Action.ScanPackEndTime);
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// The mode is stored first, then the job node is reselected so the view redraws with the
        /// new display mode.
        /// </summary>
        private void MainForm_WeldShapeDisplayModeChangedEvent(WeldShapeDisplayMode weldShapeDisplayMode) {
            this.WeldShapeDisplayMode = weldShapeDisplayMode;
            this.SelectJobNode();
        }
    }
}
