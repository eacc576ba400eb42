/*
 * Runs a loaded job on the scanner from a processing window that lists each welding object and
 * lets the operator choose loop, guide beam, dry run, parameter override, signal monitor mode and
 * vector dump saving. A start click sets the state to Busy and launches DoWelding on a separate
 * thread. DoWelding configures the scanner for the job type and then does one of three things: it
 * executes the sequence once, repeats it until stopped, or, in stored-jobs mode, records each part
 * into vector dump files and sends them with an XML description to the scanner. Scanner state and
 * bridge events, polling of ports C, F and S, alarms and sequence events feed the status labels
 * and the red errors and blue waiting-for panels, mostly marshalled onto the UI thread. The owner
 * sets WeldingSequence and ScanPack after construction and before the window loads, because the
 * setters hook events that buttonClose_Click and FormClosing later unhook and dispose.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using devDept.Geometry;
using DaltaNix.Devices.PLC;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Localization;
using DaltaNix.Security;
using Utilities;
using static ScanPackHelper.ScanPackLib;
using DaltaNix.Welding;
using DaltaNix.ExternalControl;
using DaltaNix.StoredJobs;
using System.Linq;
using System.Drawing;
using DaltaNix.Shapes;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using ScanPackHelper;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers.UIControls;
using System.IO;

#endregion

namespace DaltaNix
{
    /// <summary>
    /// Processing window form whose weldingState flag moves to Busy in buttonAction_Click and back
    /// to Idle or Busy from ScanPack_WeldingStateEvent; that flag decides what the action button,
    /// Escape key and FormClosing do.
    /// </summary>
    public class WeldingWindow : Form
    {
        /// <summary>
        /// Chooses the layout applied in ApplyDisplayModeLayout: Standard keeps the full option
        /// set, OverheadMeasurement hides most options and the LDD group and shows the laser type
        /// selector.
        /// </summary>
        public enum WeldingWindowDisplayMode
        {
            Standard,
            OverheadMeasurement
        }

        private const bool EnableOverheadLaserSelection = true;

        // To detect redundant calls
        private bool isDisposed;
        /// <summary>
        /// Created anew each time the WeldingSequence setter runs, only to carry the LDD teach
        /// start tooltip.
        /// </summary>
        private ToolTip toolTip;

        #region Fields

        /// <summary>
        /// Scanner interface assigned through the ScanPack property; Load, DoWelding and every
        /// handler that talks to hardware use it, so it must be set before the form loads.
        /// </summary>
        ScanPack scanPack;

        /// <summary>
        /// Sequence that Execute runs for normal and loop runs; its events are hooked in the
        /// WeldingSequence setter and unhooked in buttonClose_Click.
        /// </summary>
        DaltaNix.Welding.WeldingSequence weldingSequence;
        /// <summary>
        /// One single-group WeldingSequence per group name, built by the WeldingSequence setter;
        /// stored-job generation runs these one at a time, and FormClosing disposes every object in
        /// them.
        /// </summary>
        Dictionary<string, DaltaNix.Welding.WeldingSequence> saveGroupSequence;
        /// <summary>
        /// Idle or Busy; buttonAction_Click sets Busy before starting the worker thread, and
        /// ScanPack_WeldingStateEvent sets the state reported by the scanner.
        /// </summary>
        WeldingState weldingState;
        /// <summary>
        /// Read by the loop branch of DoWelding after each pass; set by the action button while
        /// Busy, by abort, or by a failed Execute, and the loop ends after the pass in progress
        /// finishes.
        /// </summary>
        bool stopLoop;
        MainForm m_mainForm;

        /// <summary>
        /// Expected Cycle Time.
        /// </summary>
        double expectedCycleTime;
        /// <summary>
        /// Option states saved by buttonPreview_Click so the Idle branch of
        /// ScanPack_WeldingStateEvent can restore guide and box-only after a preview run.
        /// </summary>
        bool previousGuideCheck;
        bool previousLoopCheck;
        bool previousBoxOnly;
        /// <summary>
        /// True between a preview click and the next Idle state; only then are the saved option
        /// states put back.
        /// </summary>
        bool bPreviewing;
        /// <summary>
        /// Last warning and wait-event words seen in ScanPack_BridgeStatusEvent; the bit decoding
        /// reruns only when a new word differs from these.
        /// </summary>
        uint warningOld = 0;
        uint waitEventOld = 0;
        /// <summary>
        /// Read once in Load; when null the heartbeat LED is never updated and its panel stays
        /// hidden.
        /// </summary>
        HeartbeatConfigInformation heartbeatConfigInfo;

        /// <summary>
        /// Previous value of each decoded bridge warning bit, compared against the new bit so a
        /// label is added or removed only on a change.
        /// </summary>
        private bool warningLaserONErrorOld = false;
        private bool warningExtIOErrorOld = false;
        private bool warningXYErrorOld = false;
        private bool warningClippingOld = false;
        private bool warningFIFOFullOld = false;
        private bool warningFIFOEmptyOld = false;
        private bool warningFIFOOverrunOld = false;
        private bool warningFIFOUnderrunOld = false;
        private bool warningCMDErrorOld = false;
        private bool warningWaitingOld = false;
        private bool warningStalledOld = false;

        /// <summary>
        /// port S status.
        /// </summary>
        private uint portSOld = 0;

        /// <summary>
        /// port C status.
        /// </summary>
        private uint portCOld = 0;

        /// <summary>
        /// Last IO error state from port F polling, so the IO Error label and the laser check run
        /// only on a change.
        /// </summary>
        private bool ioErrorOld = false;
        /// <summary>
        /// Set from the port F error bit; if still set when the form closes, closing waits about a
        /// second in DelayClosingForSignalMonitorStatus.
        /// </summary>
        bool errorSignalOn = false;

        /// <summary>
        /// Full paths returned by StoredJobsHelper.OpenVdf during stored-job generation; the init,
        /// reset and invalid-command names go into the XML configuration, and the guide and focus
        /// names go into JobToSend entries.
        /// </summary>
        string initFileName = null;
        string guideOnFileName = null;
        string guideOffFileName = null;
        string focusOnFileName = null;
        string focusOffFileName = null;
        string resetFeedbackFileName = null;
        string invalidCommandFeedbackFileName = null;

        /// <summary>
        /// Coordination parameters read at the start of DoWelding; WeldingWindowCleanup restores
        /// only their Mode and clears the flags afterwards.
        /// </summary>
        Coordination_params_type prevCcoordinationParam;

        /// <summary>
        /// Filled by GetScannerMasksAndShifts in the stored-jobs branch; GetStoredJobsIndex and the
        /// jobIds value depend on them, so neither is meaningful before that call.
        /// </summary>
        BitMaskShift groupIdMaskShift;
        BitMaskShift jobIdMaskShift;
        BitMaskShift procCtrlMaskShift;

        /// <summary>
        /// Being null, a comparison against this in ValidateVdfFileName matches exactly a null file
        /// name.
        /// </summary>
        const string OUTPUT_VDF_ABORT = null;

        /// <summary>
        /// Texts of every error label added by alarms and action failures; the next start removes
        /// these labels from the panel, while the list itself keeps growing.
        /// </summary>
        List<string> errorConditions = new List<string>();

        /// <summary>
        /// One latched flag per monitored signal, indexed like SignalMonitorData.Signals; Check
        /// methods set an entry when its signal first turns on, and only ResetSignalMonitorErrors
        /// clears it.
        /// </summary>
        List<bool> signalMonitorErrorsOld = new List<bool>();

        /// <summary>
        /// Collects every file description to send in stored-jobs mode: guide, focus, entire job
        /// and group files, in the order they were made.
        /// </summary>
        List<JobToSend> JobsToSendDescription = new List<JobToSend>();

        /// <summary>
        /// Cleared when executing a sequence into a VDF fails, which blocks the send step at the
        /// end of the stored-jobs branch.
        /// </summary>
        bool sendFilesToScanner = true;

        /// <summary>
        /// True unless buttonClose_Click is the path that closes the form; FormClosing uses it to
        /// tell a close from elsewhere, which then needs abort, cleanup and unhooking.
        /// </summary>
        bool bClosingFromTaskbar = true;

        /// <summary>
        /// Static so status listeners can subscribe before any window exists; fired synchronously
        /// with progress text during stored-job generation.
        /// </summary>
        public static GenericDelegate<string> storedJobStatusChanged;

        #endregion Fields

        // Declarations
        private Button buttonAction;
        private Label labellableObjectName;
        private BlurringLabel labelCurrentObjectName;
        private BlurringLabel blurringLabelStatus;
        private Button buttonClose;
        private Panel panelWeldingWindow;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// When true, the window closes itself once the scanner reports Idle (unless training) or
        /// when a start is refused because of the error signal.
        /// </summary>
        public bool AutoClose { get; set; }
        /// <summary>
        /// Initial values copied into the guide, dry run and save checkboxes in Load, which also
        /// fires their CheckedChanged handlers.
        /// </summary>
        public bool RunGuide { get; set; }
        public bool DryRun { get; set; }
        public bool SaveFileEnable { get; set; }
        /// <summary>
        /// Read in Load and by the LDD and laser type handlers; set it before the form loads.
        /// </summary>
        public WeldingWindowDisplayMode DisplayMode { get; set; }
        /// <summary>
        /// Matched case-insensitively as a substring against the weld parameter names at the start
        /// of DoWelding; the first matching name becomes the override.
        /// </summary>
        public string OverrideProcessingParameter { get; set; }
        FlowLayoutPanel flowLayoutPanelWelding;
        private GroupBox groupBoxWelds;
        private CheckBox checkBoxLoop;
        private Button buttonAbort;
        private CheckBox checkBoxFastMode;
        private CheckBox checkBoxGuide;
        private CheckBox checkBoxKeyboardOffset;
        private BlurringLabel labelLastCycleStatus;
        private Label labellableExpectedCycleTime;
        private CheckBox checkBoxDryRun;
        private GroupBox groupBoxKeyboard;
        private TextBox textBoxKBOffsetCount;
        private DaltaNixSecurity DaltaNixSecurity1;
        private Button buttonPreview;
        private CheckBox checkBoxBoxOnly;
        private ToolTip toolTip1;
        private Label labelCurrentGroupLabel;
        private BlurringLabel labelCurrentGroup;
        private GroupBox groupBoxOverrideProcessingParameter;
        private ComboBox comboBoxProcessingParameter;
        private BlurringLabel blurringLabelProcessingGroup;
        private Label labelProcessingGroup;
        private Label labelProcessingObject;
        private BlurringLabel blurringLabelProcessingObject;
        private GroupBox groupBoxLastCycle;
        private GroupBox groupBoxProcessing;
        private GroupBox groupBoxQueueing;
        private GroupBox groupBoxHeatBeat;
        private LEDBulb ledBulbGPO16;
        private GroupBox groupBox3;
        private FlowLayoutPanel flowLayoutPanelErrors;
        private GroupBox groupBox2;
        private FlowLayoutPanel flowLayoutPanelWaitingFor;
        private GroupBox groupBox4;
        private GroupBox groupBoxSignalMonitor;
        private RadioButton radioButtonSignalMonitorMonitor;
        private RadioButton radioButtonSignalMonitorTrain;
        private RadioButton radioButtonSignalMonitorOff;
        private GroupBox groupBoxLaserType;
        private RadioButton radioButtonLaserTypeLaser;
        private RadioButton radioButtonLaserTypeTrace;
        private GroupBox groupBoxSave;
        private CheckBox checkBoxSaveVectorDumpFile;
        private GroupBox lddGroupBox;
        private Button lddTeachStart;
        private Button lddTeachStop;
        private Button lddTeachAbort;
        /// <summary>
        /// Appends to the current caption: a caption "Run" becomes "Run - part1", and a second set
        /// appends again.
        /// </summary>
        public string FileName
        {
            set
            {
                Text = Text + " - " + value;
            }
        }
        /// <summary>
        /// Besides storing the scanner, this turns alignment mode off and subscribes the weld and
        /// state handlers, which buttonClose_Click removes.
        /// </summary>
        public ScanPack ScanPack
        {
            set
            {
                scanPack = value;
                scanPack.AlignmentMode = false;
                scanPack.WeldEvent += ScanPack_WeldEvent;
                scanPack.WeldingStateEvent += ScanPack_WeldingStateEvent;
            }
        }

        public List<PLC> PLCs { get; set; }

        /// <summary>
        /// When true, WeldingWindow_Shown clicks the action button as soon as the window appears.
        /// </summary>
        public bool AutoStart { get; set; }

        /// <summary>
        /// Passed to SendStoredJobToScanner; when its measurement information asks for a
        /// measurement, a measuring status message is fired first.
        /// </summary>
        internal StoredJobsOperationContext StoredJobsOperationContext { get; set; }

        /// <summary>
        /// Setting this rebuilds the per-group sequences, fills the weld list panel and hooks the
        /// sequence, alarm, action and LDD events; m_mainForm must already be set by the
        /// constructor.
        /// </summary>
        public DaltaNix.Welding.WeldingSequence WeldingSequence
        {
            get
            {
                return weldingSequence;
            }
            set
            {
                weldingSequence = value;
                // Replaces any earlier per-group split and resets the cycle time sum, so the value
                // reflects only the new sequence.
                saveGroupSequence = new Dictionary<string, DaltaNix.Welding.WeldingSequence>();
                expectedCycleTime = 0.0;

                // One random generator for the whole call, so each group draws a new color from
                // the same sequence.
                Random rnd = new Random();

                weldingSequence.WeldingList.Keys
                    .ToList()
                    .ForEach(groupName =>
                    {
                        // Each group gets its own sequence holding only that group, so stored-job
                        // generation can run one group without the others.
                        DaltaNix.Welding.WeldingSequence groupWeldingSecquence = new DaltaNix.Welding.WeldingSequence(m_mainForm.scanPack, m_mainForm);

                        groupWeldingSecquence.GroupList.Add(groupName, weldingSequence.GroupList[groupName]);
                        groupWeldingSecquence.WeldingList.Add(groupName, new List<WeldingObject>());

                        // Alpha 64 with random RGB, shared by all objects of the group so their
                        // panel entries read as one block.
                        Color randomColor = Color.FromArgb(64, rnd.Next(256), rnd.Next(256), rnd.Next(256));

                        // Tracks the last non-action shape in this group; it restarts at null for
                        // every group, so an absolute delay at the start of a group gets no
                        // previous shape.
                        WeldShapesBase prevShape = null;

                        weldingSequence.WeldingList[groupName].ForEach(wo =>
                        {
                            // Only absolute DelayActions are linked to the preceding shape; for
                            // shapes A, a delay and B, the delay receives A.
                            if (wo.WeldShape is ActionControl
                                && ((ActionControl)wo.WeldShape).Action is DelayAction &&
                                ((DelayAction)((ActionControl)wo.WeldShape).Action).Absoulute)
                            {
                                ((DelayAction)((ActionControl)wo.WeldShape).Action).PrevShape = prevShape;
                            }

                            wo.WeldingObjectUI.MyBackColor = randomColor;
                            flowLayoutPanelWelding.Controls.Add(wo.WeldingObjectUI);
                            // expectedCycleTime ends as the sum over every object in every group,
                            // e.g. 1.5 + 2.0 + 0.5 gives 4.0.
                            expectedCycleTime += wo.ExpectedCycleTime();

                            // Action controls are skipped so a delay after another action still
                            // points back to the last real shape.
                            if (wo.WeldShape is ActionControl == false)
                            {
                                prevShape = wo.WeldShape;
                            }

                            groupWeldingSecquence.WeldingList[groupName].Add(wo);
                        });

                        // The group name is the key, so names must be unique, or Add throws.
                        saveGroupSequence.Add(groupName, groupWeldingSecquence);
                    });
                    
                // Handlers are added on each set; buttonClose_Click removes one subscription of
                // each.
                weldingSequence.GroupStarted += WeldingSequence_GroupStarted;
                weldingSequence.WeldingObjectStarted += WeldingSequence_WeldingObjectStarted;
                weldingSequence.WeldingObjectCompleted += WeldingSequence_WeldingObjectCompleted;
                weldingSequence.WaitingForPLCHandshakeDoneEvent += WeldingSequence_WaitingForPLCHandshakeDoneEvent;
                weldingSequence.WaitingForPLCHandshakeEvent += WeldingSequence_WaitingForPLCHandshakeEvent;
                weldingSequence.JobStartEvent += WeldingSequence_JobStartEvent;
                weldingSequence.JobCompletedEvent += WeldingSequence_JobCompletedEvent;
                AlarmManager.AlarmManager.AlarmSetEvent += AlarmManager_AlarmSetEvent;
                AlarmManager.AlarmManager.AlarmResetEvent += AlarmManager_AlarmResetEvent;
                WeldAction.WeldActionFailedMessage += WeldAction_WeldActionFailedMessage;
                WeldAction.WeldActionTimedOutMessage += WeldAction_WeldActionTimedOutMessage;
                // Keeps the LDD teach buttons in step with the main form's teach status while this
                // window is open.
                m_mainForm.lddTeachStatusChanged += UpdateLDDTeachVisibility;
                // The LDD buttons are kept out of tab order alongside the tooltip setup, as the
                // other action buttons are in the constructor.
                toolTip = new ToolTip();
                toolTip.SetToolTip(lddTeachStart, DaltaNix.Properties.Resources.LDDTeachString);
                lddTeachStart.TabStop = false;
                lddTeachStop.TabStop = false;
                lddTeachAbort.TabStop = false;
            }
        }
        /// <summary>
        /// The label text is also its key in AddRemoveLabel, so the add here and the remove in the
        /// done handler must use the same string.
        /// </summary>
        private void WeldingSequence_WaitingForPLCHandshakeEvent()
        {
            AddRemoveLabel(flowLayoutPanelWaitingFor, true, "Processing Parameter Handshake");
        }

        private void WeldingSequence_WaitingForPLCHandshakeDoneEvent()
        {
            AddRemoveLabel(flowLayoutPanelWaitingFor, false, "Processing Parameter Handshake");
        }

        /// <summary>
        /// In overhead mode the LDD group stays hidden; otherwise Start shows while not teaching
        /// and Stop and Abort show while teaching.
        /// </summary>
        private void UpdateLDDTeachVisibility(object sender, EventArgs e)
        {
            if (IsOverheadMeasurementMode())
            {
                lddGroupBox.Visible = false;
                return;
            }

            lddGroupBox.Visible = Globals.LDDEnable;

            lddTeachStart.Visible = !m_mainForm.lddTeachStatus;
            lddTeachAbort.Visible = m_mainForm.lddTeachStatus;
            lddTeachStop.Visible = m_mainForm.lddTeachStatus;
        }

        /// <summary>
        /// Public counterpart of the teach visibility handler that also marks the process window
        /// open and closes the main form's LDD pop-up in both display modes.
        /// </summary>
        public void UpdateLDDTeachGroupVisability ()
        {
            if (IsOverheadMeasurementMode())
            {
                lddGroupBox.Visible = false;
                m_mainForm.processWindowOpen = true;
                m_mainForm.CloseLddPopUp();
            }
            else
            {
                lddGroupBox.Visible = Globals.LDDEnable;

                lddTeachStart.Visible = !m_mainForm.lddTeachStatus;
                lddTeachAbort.Visible = m_mainForm.lddTeachStatus;
                lddTeachStop.Visible = m_mainForm.lddTeachStatus;
                m_mainForm.processWindowOpen = true;
                m_mainForm.CloseLddPopUp();
            }
        }

        /// <summary>
        /// Adds to errorConditions as well as the panel, so the next start clears this label.
        /// </summary>
        private void WeldAction_WeldActionTimedOutMessage()
        {
            errorConditions.Add("Action TimedOut");
            AddRemoveLabel(flowLayoutPanelErrors, true, "Action TimedOut");
        }

        private void WeldAction_WeldActionFailedMessage()
        {
            errorConditions.Add("Action Failed");
            AddRemoveLabel(flowLayoutPanelErrors, true, "Action Failed");
        }

        /// <summary>
        /// Removes only the label; the text stays in errorConditions.
        /// </summary>
        private void AlarmManager_AlarmResetEvent(string t)
        {
            AddRemoveLabel(flowLayoutPanelErrors, false, t);
        }

        /// <summary>
        /// The second argument is not used; only the alarm text becomes a label.
        /// </summary>
        private void AlarmManager_AlarmSetEvent(string t, string u)
        {
            errorConditions.Add(t);
            AddRemoveLabel(flowLayoutPanelErrors, true, t);
        }

        private void WeldingSequence_GroupStarted(string t)
        {
            labelCurrentGroup.Text = t;
        }

        /// <summary>
        /// The object name shows both as the current object and as a blue waiting-for entry until
        /// the completed event removes it.
        /// </summary>
        private void WeldingSequence_WeldingObjectStarted(string t)
        {
            labelCurrentObjectName.Text = t;
            AddRemoveLabel(flowLayoutPanelWaitingFor, true, t);
        }

        private void WeldingSequence_WeldingObjectCompleted(string t)
        {
            labelCurrentObjectName.Text = t;
            AddRemoveLabel(flowLayoutPanelWaitingFor, false, t);
        }

        /// <summary>
        /// Resets the queueing labels to "-" and shows OK or Failed; the label's TextChanged
        /// handler then colors it.
        /// </summary>
        private void WeldingSequence_JobCompletedEvent(double duration, bool bStatus)
        {
            labelCurrentGroup.Text = "-";
            labelCurrentObjectName.Text = "-";
            labelLastCycleStatus.Text = bStatus ? DaltaNix.Properties.Resources.LastSequenceStatusOK : DaltaNix.Properties.Resources.LastSequenceStatusFailed;
        }

        private void WeldingSequence_JobStartEvent()
        {
        }

        /// <summary>
        /// Scanner state changes may come from another thread, so the work is queued to the UI
        /// thread with BeginInvoke.
        /// </summary>
        private void ScanPack_WeldingStateEvent(object source, WeldingStateEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(delegate
            {
                WeldingState newWeldingState = e.GetWeldingState();

                switch (newWeldingState)
                {
                    case WeldingState.Idle:

                        panelWeldingWindow.BackColor = Color.White;
                        weldingState = WeldingState.Idle;
                        // After a preview run ends, the loop is switched off and guide and
                        // box-only return to their saved values; the preview button is enabled
                        // again.
                        if (bPreviewing)
                        {
                            checkBoxLoop.Checked = false;
                            checkBoxGuide.Checked = previousGuideCheck;
                            checkBoxBoxOnly.Checked = previousBoxOnly;
                            DaltaNixSecurity1.SetCanEnable(buttonPreview, true);
                            bPreviewing = false;
                            Application.DoEvents();
                        }
                        // EnableControls returns early while training is selected, so Start stays
                        // unavailable after a training run.
                        EnableControls(true);
                        m_mainForm.UpdateStatusBarStatus(DaltaNix.Properties.Resources.Idle);
                        blurringLabelStatus.Text = DaltaNix.Properties.Resources.Idle;

                        // In training mode the status bar shows the recording message instead of
                        // Idle.
                        if (radioButtonSignalMonitorTrain.Checked)
                        {
                            m_mainForm.UpdateStatusBarStatus(DaltaNix.Properties.Resources.RecordingSignalData);
                        }

                        // Training mode keeps the window open here; WeldingWindowCleanup closes it
                        // after the training data wait instead.
                        if (AutoClose && !radioButtonSignalMonitorTrain.Checked)
                        {
                            buttonClose_Click(null, null);
                        }

                        break;
                    case WeldingState.Busy:

                        weldingState = WeldingState.Busy;
                        EnableControls(false);
                        string message = DaltaNix.Properties.Resources.Welding;                        
                        // Status text follows the job's operation type; any other type keeps the
                        // welding text.
                        switch (m_mainForm.SelectedJob.JobOperation)
                        {
                            case OperationType.Welding:
                                message = DaltaNix.Properties.Resources.Welding;
                                break;
                            case OperationType.Cleaning:
                                message = DaltaNix.Properties.Resources.Cleaning;
                                break;
                            case OperationType.Marking:
                                message = DaltaNix.Properties.Resources.Marking;
                                break;
                        }
                        m_mainForm.UpdateStatusBarStatus(message);
                        blurringLabelStatus.Text = message;
                        break;
                }
            }));
        }

        /// <summary>
        /// Static event accessor over the storedJobStatusChanged delegate, so listeners attach
        /// without a window instance.
        /// </summary>
        public static event GenericDelegate<String> StoredJobStatusChanged
        {
            add { storedJobStatusChanged += value; }
            remove { storedJobStatusChanged -= value; }
        }

        /// <summary>
        /// Order matters: the localizable form is registered and the discovery monitor stopped
        /// before controls exist, and m_mainForm is set before its language setting is read;
        /// Dispose restarts the monitor.
        /// </summary>
        public WeldingWindow(MainForm mainForm)
        {            
            ResourceLib.RegisterLocalizableForm(this);
            mainForm.StartStopEvrariaLaserDiscoveryMonitor(false);
            InitializeComponent();
            m_mainForm = mainForm;

            var newCulture = new System.Globalization.CultureInfo(m_mainForm.DaltaNixConfig.Settings.Language);
            ResourceLib.UpdateCulture(newCulture, (Form)this);
            AutoClose = false;
            buttonAbort.TabStop = false;
            buttonAction.TabStop = false;
            buttonClose.TabStop = false;
            buttonPreview.TabStop = false;
            // BoxOnly is static and shared by all shapes, so it is cleared here and again on close
            // to keep it from leaking into other windows.
            WeldShapesBase.BoxOnly = false;

            // A default of 0 or less leaves the designer value in the offset box.
            if (m_mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault > 0)
            {
                textBoxKBOffsetCount.Text = m_mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault.ToString();
            }

            // The signal monitor options show only when monitoring is enabled in settings, the job
            // has monitor data and a real scanner is connected; otherwise Off is forced, which
            // also turns monitoring off through its handler.
            if (mainForm.DaltaNixConfig.Settings.MonitorEnable &&
                mainForm.SelectedJob.SignalMonitorData != null && m_mainForm.MostRecentConnectionStatusChangedArgs.IsNOTEmulatorAndIsConnected)
            {
                // Monitor is preselected when the main form is already monitoring, else Off;
                // checking either fires its CheckedChanged handler.
                if (m_mainForm.IsLaserMonitorMonitoring())
                {
                    radioButtonSignalMonitorMonitor.Checked = true;
                }
                else
                {
                    radioButtonSignalMonitorOff.Checked = true;
                }

                if (radioButtonSignalMonitorTrain.Checked && !mainForm.SelectedJob.SignalMonitorData.IsTrainable())
                {
                    m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.JobIsNotTrainable, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.Warning);
                    radioButtonSignalMonitorOff.Checked = true;
                    this.groupBoxSignalMonitor.Visible = false;
                }
            }
            else
            {
                if (radioButtonSignalMonitorTrain.Checked)
                {
                    m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.JobIsNotTrainable, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.Warning);
                }
                radioButtonSignalMonitorOff.Checked = true;
                this.groupBoxSignalMonitor.Visible = false;
            }

            // Sizes the latched error list to MaxSignal entries before any port update can index
            // it.
            ResetSignalMonitorErrors();
        }

        // This method will add an element to the signalMonitorErrorsOld for each of the signals
        // That are being monitored. They all get initialize to false
        public void ResetSignalMonitorErrors()
        {
            // Clearing first keeps the count at exactly MaxSignal, so calling this again does not
            // grow the list.
            signalMonitorErrorsOld.Clear();
            for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
            {
                signalMonitorErrorsOld.Add(false);
            }
        }

        /// <summary>
        /// Prepares the scanner before each run or recorded file: transform reset, monitor setup,
        /// reset of group and weld ids, then job-type specific coordination; the two flags let
        /// stored-job recording skip the wait commands.
        /// </summary>
        void SetupScanPackForJobType(Welding.WeldingSequence groupIdSequence = null, bool emitWaitForGroupLoaded = true, bool emitWaitForStart = true)
        {
            // The work-to-world transform is reset on every setup, so keyboard offsets do not
            // carry into the next run through this path.
            scanPack.ResetWork2WorldXform();
            ConfigureScanPackForSignalMonitor();
            ResetFinishedObjectAndGroup();

            // groupIdSequence lets GenerateVdf set the first group id of the sequence it records;
            // null falls back to the main sequence.
            if (m_mainForm.SelectedJob.JobType == JobType.OnTheFly)
            {
                SetFirstGroupId(groupIdSequence ?? weldingSequence);
            }

            // A wait-on-event is issued for on-the-fly jobs when the job waits for group loading
            // or StartArmed returns true, unless the caller turned the wait off.
            if (emitWaitForGroupLoaded && m_mainForm.SelectedJob.JobType == JobType.OnTheFly)
            {
                if (m_mainForm.SelectedJob.WaitForGroupLoaded || scanPack.StartArmed())
                {
                    scanPack.SetWaitOnEvent(WAIT_EVENT_TYPES.Wait_For_Event_Timeout);
                }
            }

            // Point-and-shoot uses drive/pause coordination; on-the-fly uses track/move and resets
            // tracking with the coordination flags cleared.
            switch (m_mainForm.SelectedJob.JobType)
            {
                case JobType.PointAndShoot:                                  
                    scanPack.SetCoOrdinationMode(COORDINATI0N_MODE.Drive_Pause);
                    break;
                case JobType.OnTheFly:
                    scanPack.SetCoOrdinationMode(COORDINATI0N_MODE.Track_Move);
                    // LDD dry-run recording or a caller that asked for no start wait uses the
                    // reset variant without a start wait.
                    if (Globals.SequenceData.LDDRecordingDryRunEnabled || !emitWaitForStart)
                    {
                        scanPack.ResetTrackingNoWaitForStart();
                    }
                    else
                    {
                        scanPack.ResetTracking();
                    }
                    scanPack.SetCoordinationFlags(0);
                    break;
            }
        }

        /// <summary>
        /// Scans group lists in dictionary order and takes ids outside the reserved point-and-shoot
        /// set; within the first list holding such an id the inner loop runs to its end, so the
        /// last qualifying id in that list is used. With none found, 0 is set.
        /// </summary>
        void SetFirstGroupId(DaltaNix.Welding.WeldingSequence groupIdSequence)
        {
            var isIdFound = false;
            uint firstGroupId = 0;

            foreach (var groupObjects in groupIdSequence.WeldingList.Values)
            {
                if (isIdFound) break;

                if (groupObjects.Count > 0)
                {
                    foreach (var weldObject in groupObjects)
                    {
                        // Example: a list with ids 5 and 7, neither reserved, yields 7; the outer
                        // loop then stops.
                        if (JobWindow.RESERVED_POINT_AND_SHOOT_GROUP_IDS.Contains(weldObject.GroupId) == false)
                        {
                            firstGroupId = (uint)weldObject.GroupId;
                            isIdFound = true;
                        }
                    }
                }
            }
            groupIdSequence.SetGroupIDAction(firstGroupId);
        }

        /// <summary>
        /// Does nothing when the job has no signal monitor; otherwise applies that monitor's mode
        /// to the scanner through the main sequence.
        /// </summary>
        void ConfigureScanPackForSignalMonitor()
        {
            if (m_mainForm.SelectedJob.TheSignalMonitor != null)
            {
                weldingSequence.ConfigureScanPackForSignalMonitor(m_mainForm.SelectedJob.TheSignalMonitor.TheMonitoringMode, true);
            }
        }

        /// <summary>
        /// Group and weld id 0, an end-of-group marker and a zero wait are queued so the new run
        /// starts from a known id state.
        /// </summary>
        void ResetFinishedObjectAndGroup()
        {
            scanPack.SetGroupID(0u);
            scanPack.SetWeldID(0u);
            scanPack.SetEndOfGroup();
            scanPack.Wait(0.0f);
        }

        /// <summary>
        /// Weld event text is shown on the UI thread via BeginInvoke.
        /// </summary>
        private void ScanPack_WeldEvent(object source, WeldEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(delegate
            {
                blurringLabelStatus.Text = e.GetEventString();
            }));
        }

        /// <summary>
        /// Waits for the scanner FIFO to drain before closing, so the dump file holds everything
        /// queued; dry runs add one extra second first.
        /// </summary>
        void CloseVectorDumpFile()
        {
            scanPack.WaitForFIFOToBeEmpty(true);

            if (checkBoxDryRun.Checked)
            {
                Thread.Sleep(1000);
            }

            scanPack.CloseVectorDumpFile();
        }

        /// <summary>
        /// Runs on the worker thread started by buttonAction_Click; UI controls are read directly
        /// but written through Invoke, and the finally block runs WeldingWindowCleanup on every
        /// exit, including the early returns in stored-jobs mode.
        /// </summary>
        private void DoWelding(object o)
        {
            m_mainForm.SelectedJob.ClearVisionOverlayObjects();
            ResetSignalMonitorErrors();

            // A missing job ends the run without touching the scanner, closing the window first if
            // AutoClose is set.
            if (m_mainForm.SelectedJob == null)
            {
                if (AutoClose)
                {
                    buttonClose_Click(null, null);
                }
                return;
            }

            var bException = false;

            // The dump name is the job name plus a timestamp, e.g. job "Bracket" at 14:05:09 on 3
            // July 2024 gives "Bracket_07032024_140509" in the vector dump folder.
            if (checkBoxSaveVectorDumpFile.Checked)
            {
                var fileName = Path.Combine(m_mainForm.VectorDumpFolder, m_mainForm.SelectedJob.JobName + System.DateTime.Now.ToString("_MMddyyyy_HHmmss"));
                scanPack.OpenVectorDumpFile(fileName, !WeldingSequence.SaveJobFileMode, true);
            }

            // Box-only is copied into the static shape flag so every shape draws in that mode for
            // this run.
            WeldShapesBase.BoxOnly = checkBoxBoxOnly.Checked;

            // Reset to true so a later close from the title bar or taskbar is treated as an
            // outside close until buttonClose_Click clears it.
            bClosingFromTaskbar = true;
            try
            {
                // The current coordination parameters are saved so cleanup can restore the mode
                // after the job changes it.
                scanPack.GetCoordinationParameteres(ref prevCcoordinationParam);
                m_mainForm.logsWindow.LogEvent(string.Format(DaltaNix.Properties.Resources.JobStarted, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.JobExecution);

                // Override lookup: with keys "Steel Fast" and "Alu Slow" and an override of
                // "fast", the first key containing it, "Steel Fast", is used; no match leaves the
                // override untouched.
                if (!string.IsNullOrEmpty(OverrideProcessingParameter))
                {
                    var found = Globals.WeldParameters.Keys.FirstOrDefault(s => s.ToLower().Contains(OverrideProcessingParameter.ToLower()));
                    if (!string.IsNullOrEmpty(found))
                    {
                        Globals.OverrideWeldingData = Globals.WeldParameters[found];
                        if (this.IsHandleCreated)
                        {
                            // The combo handler is detached while its text changes so selecting
                            // the found name does not replace the override that was just set.
                            this.Invoke(
                                new MethodInvoker(delegate
                                {
                                    comboBoxProcessingParameter.SelectedIndexChanged -= comboBoxProcessingParameter_SelectedIndexChanged;
                                    comboBoxProcessingParameter.Text = found;
                                    comboBoxProcessingParameter.SelectedIndexChanged += comboBoxProcessingParameter_SelectedIndexChanged;
                                }));
                        }
                    }
                }

                // Any override, from the combo, fast mode or the name match, has its operating
                // mode set from the job operation and is then validated.
                if (Globals.OverrideWeldingData != null)
                {
                    switch (m_mainForm.SelectedJob.JobOperation)
                    {
                        case OperationType.Welding:
                            Globals.OverrideWeldingData.OperatingMode = OperatingMode.Vectors;
                            break;
                        case OperationType.Cleaning:
                            Globals.OverrideWeldingData.OperatingMode = OperatingMode.VectorsClean;
                            break;
                        case OperationType.Marking:
                            Globals.OverrideWeldingData.OperatingMode = OperatingMode.VectorsMark;
                            break;
                    }
                    m_mainForm.ValidateWeldingData(Globals.OverrideWeldingData, null, true);
                }

                // Dry run, laser optimization and process control are set before
                // SetupScanPackForJobType, which in turn precedes StartJobPrep.
                scanPack.DryRun(checkBoxDryRun.Checked);
                scanPack.LaserOptimization = m_mainForm.SelectedJob.LaserOptimization;
                SetWeldingSequenceProcessControl();
                // In stored-jobs mode both wait steps are skipped, since the recorded files must
                // not include them.
                SetupScanPackForJobType(null, !WeldingSequence.SaveJobFileMode, !WeldingSequence.SaveJobFileMode);

                // A failed job preparation jumps straight to the catch block, which logs the
                // failure and shows the message.
                if (!scanPack.StartJobPrep(m_mainForm.SelectedJob.JobUnit))
                {
                    throw new Exception("StartJobPrep failed!");
                }

                // Without loop, either stored job files are generated or the sequence runs once;
                // with loop, the else branch repeats execution.
                if (!checkBoxLoop.Checked)
                {
                    if (WeldingSequence.SaveJobFileMode)
                    {
                        // Mask and shift values must be fetched before any stored job index is
                        // computed below.
                        m_mainForm.GetScannerMasksAndShifts(out groupIdMaskShift, out jobIdMaskShift, out procCtrlMaskShift);
                        var storedJobsConfiguration = m_mainForm.SelectedJob.StoredJobsConfiguration;
                        // A job without stored-job configuration, or without a parseable job id,
                        // ends the run quietly; cleanup still runs in finally.
                        if (storedJobsConfiguration == null)
                        {
                            return;
                        }

                        uint jobId;
                        var jobIdParsed = m_mainForm.GetJID(true, out jobId);

                        if (!jobIdParsed)
                        {
                            return;
                        }

                        // Points the helper at the dump folder and scanner so every OpenVdf call
                        // below writes there.
                        StoredJobsHelper.SetEnvironment(m_mainForm.VectorDumpFolder, scanPack);

                        // Generate each stored job file if enabled

                        // Generate init file
                        EventHelper.SyncFire(storedJobStatusChanged, Properties.Resources.StoredJobsCreatingInitFile);
                        // Each system file is opened, given its commands, ended with a zero wait
                        // and closed; CloseVectorDumpFile drains the FIFO before closing.
                        initFileName = StoredJobsHelper.OpenVdf("init", false, false);
                        scanPack.InitScanner();
                        scanPack.ClearPortS(0x00FF0000u);
                        scanPack.Wait(0.0f);
                        CloseVectorDumpFile();

                        // The reset feedback file holds the feedback reset and feedback signal
                        // commands issued between its open and close.
                        resetFeedbackFileName = StoredJobsHelper.OpenVdf("ResetFeedback", false, false);
                        InitializationControl.Instance.ResetAllFeedback();
                        InitializationControl.Instance.SetFeedbackSignals(true);

                        scanPack.Wait(0.0f);
                        CloseVectorDumpFile();

                        // The invalid command file holds the port C and port F error signal
                        // commands that follow.
                        invalidCommandFeedbackFileName = StoredJobsHelper.OpenVdf("InvalidCommandFeedback", false, false);

                        scanPack.SetPortC(0xFFFF0000u);
                        scanPack.SetPortF(PortFSignals.Error);
                        scanPack.Wait(0.0f);
                        CloseVectorDumpFile();

                        // Abort is checked between stages so a stop during generation ends before
                        // further files are made.
                        if (m_mainForm.scanPack.AbortOperation == true)
                        {
                            return;
                        }

                        string jobIdText;
                        // Guide on and off files and their descriptions are added only when the
                        // configuration asks for guide beam controls.
                        if (storedJobsConfiguration.IncludeGuideBeamControls)
                        {
                            EventHelper.SyncFire(storedJobStatusChanged, Properties.Resources.StoredJobsCreatingGuideFiles);
                            GenerateGuideBeamVdfFiles();

                            JobToSend guideOnJobToSend;
                            JobToSend guideOffJobToSend;
                            GetGuideBeamVdfJobToSend(out guideOnJobToSend, out guideOffJobToSend);

                            JobsToSendDescription.Add(guideOnJobToSend);
                            JobsToSendDescription.Add(guideOffJobToSend);
                        }

                        if (m_mainForm.scanPack.AbortOperation == true)
                        {
                            return;
                        }
                        
                        // Focus assist files follow the same pattern as the guide files, using the
                        // focus laser.
                        if (storedJobsConfiguration.IncludeFocusAssistControls)
                        {
                            EventHelper.SyncFire(storedJobStatusChanged, Properties.Resources.StoredJobsCreatingFocusFiles);
                            GenerateFocusAssistVdfFiles();

                            JobToSend focusOnJobToSend;
                            JobToSend focusOffJobToSend;
                            GetFocusAssistVdfJobToSend(out focusOnJobToSend, out focusOffJobToSend);

                            JobsToSendDescription.Add(focusOnJobToSend);
                            JobsToSendDescription.Add(focusOffJobToSend);
                        }

                        // Generate entire job
                        jobIdText = Properties.Resources.EntireJob.Replace(" ", "_");
                        // The entire job file is made only when at least one object produces
                        // stored-job output, one file per configured process control.
                        if (storedJobsConfiguration.EntireJob)
                        {
                            if (WeldingObjectsContributeStoredJobsOutput(weldingSequence.WeldingList.Values.SelectMany(list => list)))
                            {
                                // Example: process controls RegularOperation and UseGuideBeam give
                                // two entire-job files, the second recorded with the guide laser
                                // as default.
                                foreach (var processControl in storedJobsConfiguration.ProcessControls)
                                {
                                    OnStoredJobStatusChangedEntireJob(processControl);
                                    string vdfFileName;

                                    if (GenerateEntireJobVdf(processControl, out vdfFileName))
                                    {
                                        ValidateVdfFileName(vdfFileName);
                                        // The index combines the whole-job group id, the job id
                                        // and the process control through the masks fetched above.
                                        JobToSend entireJobToSend = new JobToSend(
                                            GetStoredJobsIndex(m_mainForm.SelectedJob.RunWholeJobGroupId, jobId, processControl),
                                            Properties.Resources.EntireJob,
                                            m_mainForm.SelectedJob.JobName,
                                            vdfFileName,
                                            processControl);
                                        JobsToSendDescription.Add(entireJobToSend);
                                    }
                                    else
                                    {
                                        // Any failed file stops generation here; nothing is sent,
                                        // and the notification goes to the log and status
                                        // listeners.
                                        NotifyStoredJobFileCreationFailed();
                                        return;
                                    }
                                }
                            }
                        }

                        // Generate individual groups
                        if (storedJobsConfiguration.IndividualGroups)
                        {
                            // When the job's group data was adjusted for complete-job processing,
                            // the sequences are rebuilt so each group file uses its own data.
                            if (m_mainForm.SelectedJob.GroupDataAdjustedForCompleteJobProcessing())
                            {
                                UpdateWeldingSequencesForIndividualGroups();
                            }

                            // Iterates the per-group sequences from the setter; the init and loop
                            // action groups are skipped, and so is any group whose objects produce
                            // no stored-job output.
                            foreach (var groupName in saveGroupSequence.Keys)
                            {
                                if (m_mainForm.scanPack.AbortOperation == true)
                                {
                                    return;
                                }

                                // Skip the default groups
                                if (!groupName.Equals(Properties.Resources.JobInitPointAndShootActions) &&
                                    !groupName.Equals(Properties.Resources.JobLoopGroupActions))
                                {
                                    if (WeldingObjectsContributeStoredJobsOutput(saveGroupSequence[groupName].WeldingList.Values.SelectMany(list => list)))
                                    {
                                        // The display text of the group names both the JobToSend
                                        // entry and the recorded file.
                                        jobIdText = m_mainForm.SelectedJob.GetGroupNameText(groupName);
                                        foreach (var processControl in storedJobsConfiguration.ProcessControls)
                                        {
                                            OnStoredJobStatusChangedIndividualGroup(processControl, jobIdText);
                                            string vdfFileName;

                                            if (GenerateGroupVdf(saveGroupSequence[groupName], processControl, jobIdText, out vdfFileName))
                                            {
                                                ValidateVdfFileName(vdfFileName);
                                                // The group id in the index comes from the job's
                                                // group data, not from the sequence objects.
                                                var groupId = (uint)m_mainForm.SelectedJob.GetGroupData(groupName, false).GroupId;
                                                JobToSend groupJobToSend = new JobToSend(
                                                    GetStoredJobsIndex((groupId), jobId, processControl),
                                                    jobIdText,
                                                    m_mainForm.SelectedJob.JobName,
                                                    vdfFileName,
                                                    processControl);
                                                JobsToSendDescription.Add(groupJobToSend);
                                            }
                                            else
                                            {
                                                NotifyStoredJobFileCreationFailed();
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Sending happens only when no recording failed and no abort was
                        // requested.
                        if (sendFilesToScanner && m_mainForm.scanPack.AbortOperation == false)
                        {
                            if (StoredJobsOperationContext != null && StoredJobsOperationContext.MeasurementInformation != null && StoredJobsOperationContext.MeasurementInformation.DoMeasurement)
                            {
                                EventHelper.SyncFire(storedJobStatusChanged, Properties.Resources.StoredJobsMeasuringFiles);
                            }

                            if (sendFilesToScanner)
                            {
                                EventHelper.SyncFire(storedJobStatusChanged, Properties.Resources.StoredJobsSendingFilesToScanner);

                                // A missing fieldbus statuses file is first written from the
                                // current configuration; if it still does not exist an exception
                                // ends the run.
                                var fieldbusStatusesFile = FieldbusFileIO.FIELDBUS_STATUSES_FILE_PATH;
                                var fieldbusStatusesFileName = Path.GetFileName(FieldbusFileIO.FIELDBUS_STATUSES_FILE_PATH);
                                if (!File.Exists(fieldbusStatusesFile))
                                {
                                    // create the file if it doesn't yet exist
                                    FieldbusFileIO.SaveFieldbusConfigurations(m_mainForm.DaltaNixConfig.FieldbusControlOptions);
                                }

                                if (File.Exists(fieldbusStatusesFile))
                                {
                                    System.IO.File.Copy(fieldbusStatusesFile, Path.Combine(m_mainForm.VectorDumpFolder, fieldbusStatusesFileName), overwrite: true);
                                }
                                else
                                {
                                    throw new Exception(Properties.Resources.MissingFieldbusStatusesFile);
                                }

                                // Get the job id and call mask on the job id
                                uint jobIds = (groupIdMaskShift.Mask | jobIdMaskShift.Mask | procCtrlMaskShift.Mask) >> groupIdMaskShift.Shift;

                                // jobIds is the OR of the three masks shifted down by the group id
                                // shift, e.g. masks 0xFF00, 0xFF0000 and 0xFF000000 with shift 8
                                // give 0xFFFFFF.
                                StoredJobsXmlConfiguration storedJobsXmlConfiguration = new StoredJobsXmlConfiguration(
                                    initFileName,
                                    resetFeedbackFileName,
                                    invalidCommandFeedbackFileName,
                                    m_mainForm.DaltaNixConfig.Settings.DirtyWindowSensorWarningThreashold,
                                    m_mainForm.DaltaNixConfig.Settings.DirtyWindowSensorAbortThreashold,
                                    m_mainForm.DaltaNixConfig.Settings.InterfaceBoard,
                                    m_mainForm.DaltaNixConfig.FieldbusControlOptions.EnableFieldbusMode,
                                    storedJobsConfiguration.StoredJobsType,
                                    jobIds,
                                    groupIdMaskShift.Mask,
                                    jobIdMaskShift.Mask,
                                    procCtrlMaskShift.Mask);

                                List<string> filesNotOnController;
                                // On failure the names of files missing on the controller are
                                // reported through the transfer notifier instead of the success
                                // message.
                                if (m_mainForm.scanPack.SendStoredJobToScanner(
                                    JobsToSendDescription,
                                    storedJobsXmlConfiguration,
                                    m_mainForm.VectorDumpFolder, StoredJobsOperationContext,
                                    out filesNotOnController))
                                {
                                    EventHelper.SyncFire(storedJobStatusChanged, Properties.Resources.StoredJobsSendingFilesToScannerSuccess);
                                }
                                else
                                {
                                    ScannerFileTransferNotifier.NotifyFilesNotPresentOnController(filesNotOnController);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failed single run is logged here, and the completion message below is
                        // still logged.
                        if (!weldingSequence.Execute(m_mainForm.SelectedJob, checkBoxDryRun.Checked))
                        {
                            m_mainForm.logsWindow.LogEvent(string.Format(DaltaNix.Properties.Resources.JobFailed, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.Error);
                        }
                    }
                }
                else
                {
                    // Each pass runs Execute, stops on failure or stopLoop, then sleeps briefly
                    // and sets the scanner up again for the next pass.
                    stopLoop = false;
                    while (true)
                    {
                        if (!weldingSequence.Execute(m_mainForm.SelectedJob, checkBoxDryRun.Checked))
                        {
                            m_mainForm.logsWindow.LogEvent(string.Format(DaltaNix.Properties.Resources.JobFailed, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.Error);
                            stopLoop = true;
                        }
                        if (stopLoop) break;

                        // Setup for the next pass uses the main sequence and the default wait
                        // flags.
                        HelperMethods.PreciseSleep(10);
                        SetupScanPackForJobType(null);
                    }
                }

                m_mainForm.logsWindow.LogEvent(string.Format(DaltaNix.Properties.Resources.JobCompleted, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.JobExecution);                     
            }
            catch (Exception ex)
            {
                // Marks the exception so cleanup does not try to close the vector dump file
                // normally.
                bException = true;
                m_mainForm.logsWindow.LogEvent(string.Format(DaltaNix.Properties.Resources.JobFailed, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.Error);
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
            finally
            {              
                // Cleanup runs after every outcome, including returns from inside the try block.
                WeldingWindowCleanup(bException);
            }
        }

        // validates the filename, throws an exception if invalid
        private void ValidateVdfFileName(string vdfFileName)
        {
            // Checks in order: null name, empty name, and that the file exists on disk; each
            // failure throws InvalidOperationException and so reaches the catch block in
            // DoWelding.
            if (vdfFileName == OUTPUT_VDF_ABORT)
            {
                throw new InvalidOperationException("Argument vdfFileName is equal to OUTPUT_VDF_ABORT");
            }
            if (String.IsNullOrEmpty(vdfFileName))
            {
                throw new InvalidOperationException("Argument vdfFileName is null or empty.");
            }
            if (!System.IO.File.Exists(vdfFileName))
            {
                throw new InvalidOperationException("File \"" + vdfFileName + "\" does not exist.");
            }
        }

        // Handle unsuccessful stored job creation
        private void NotifyStoredJobFileCreationFailed()
        {
            // One message formatted with the job name goes both to the error log and to
            // storedJobStatusChanged listeners.
            var strFailToCreate = string.Format(DaltaNix.Properties.Resources.StoredJobsFailedToCreateFiles, m_mainForm.SelectedJob.JobName);
            m_mainForm.logsWindow.LogEvent(strFailToCreate, ThreeDScanning.EventsMsgType.Error);
            EventHelper.SyncFire(storedJobStatusChanged, strFailToCreate);
        }

        /// <summary>
        /// Status for an entire-job file, with a guide or signal monitor suffix added by
        /// OnStoredJobStatusChanged.
        /// </summary>
        void OnStoredJobStatusChangedEntireJob(ProcessControl.ProcessControlModifiers processControl)
        {
            OnStoredJobStatusChanged(processControl, Properties.Resources.StoredJobsCreatingFullJobFiles);
        }

        static bool WeldingObjectsContributeStoredJobsOutput(IEnumerable<WeldingObject> weldingObjects)
        {
            // Null input gives false, and null objects or shapes count as contributing nothing.
            if (weldingObjects != null)
            {
                // If any of the shapes in a group contribute output to the stored jobs file then the group will not be empty
                return weldingObjects.Any(wo => wo?.WeldShape?.ContributesStoredJobsOutput == true);
            }

            return false;
        }

        /// <summary>
        /// Status text for a group file, e.g. the group text "Group 2" inserted into the group
        /// status format.
        /// </summary>
        private void OnStoredJobStatusChangedIndividualGroup(ProcessControl.ProcessControlModifiers processControl, string groupName)
        {
            OnStoredJobStatusChanged(
                processControl,
                string.Format(Properties.Resources.StoredJobsCreatingGroupFiles, groupName));
        }

        /// <summary>
        /// Guide beam and signal monitor runs append " - " and the mode name to the root text;
        /// every other process control fires the root text unchanged.
        /// </summary>
        private void OnStoredJobStatusChanged(ProcessControl.ProcessControlModifiers processControl, string rootString)
        {
            switch (processControl)
            {
                case ProcessControl.ProcessControlModifiers.UseGuideBeam:
                    EventHelper.SyncFire(storedJobStatusChanged, rootString + " - " + Properties.Resources.StoredJobStatusGuide);
                    break;
                case ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode:
                    EventHelper.SyncFire(storedJobStatusChanged, rootString + " - " + Properties.Resources.StoredJobStatusSignalMonitor);
                    break;
                default:
                    EventHelper.SyncFire(storedJobStatusChanged, rootString);
                    break;
            }
        }

        /// <summary>
        /// Restores group data and rebuilds the job's welding list, then re-assigns WeldingSequence
        /// on the UI thread so saveGroupSequence is rebuilt from the new list.
        /// </summary>
        private void UpdateWeldingSequencesForIndividualGroups()
        {
            m_mainForm.SelectedJob.RestoreAllGroupData();
            m_mainForm.SelectedJob.UpdateWeldingList(false, false, true, false);
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    WeldingSequence = m_mainForm.weldingSequence;
                }));
            }
        }
                
        /// <summary>
        /// Adds the process-control suffix to the group name and records the group's own sequence
        /// with full scanner setup.
        /// </summary>
        private bool GenerateGroupVdf(
            DaltaNix.Welding.WeldingSequence weldingSequence,
            ProcessControl.ProcessControlModifiers processControl,
            string groupName, out string vdfFileName)
        {
            string groupNameWithProcessControl = GetGroupNameWithProcessControl(groupName, processControl);
            return GenerateVdf(weldingSequence, processControl, groupNameWithProcessControl, true, out vdfFileName);
        }

        /// <summary>
        /// Guide beam and signal monitor modes append an underscore and the mode text with spaces
        /// replaced, e.g. "Group_1" plus a mode text "Guide Beam" gives "Group_1_Guide_Beam"; other
        /// modes add nothing.
        /// </summary>
        string GetGroupNameWithProcessControl(string groupName, ProcessControl.ProcessControlModifiers processControlModifiers)
        {
            string processControlSuffix;
            switch (processControlModifiers)
            {
                case ProcessControl.ProcessControlModifiers.UseGuideBeam:
                    processControlSuffix = "_" + Properties.Resources.StoredJobStatusGuide.ToString().Replace(" ", "_");
                    break;
                case ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode:
                    processControlSuffix = "_" + Properties.Resources.StoredJobStatusSignalMonitor.ToString().Replace(" ", "_");
                    break;
                default:
                    processControlSuffix = "";
                    break;
            }
            return groupName + processControlSuffix;
        }

        /// <summary>
        /// Wraps a single sequence in a list for the general overload.
        /// </summary>
        private bool GenerateVdf(
            DaltaNix.Welding.WeldingSequence weldingSequence, 
            ProcessControl.ProcessControlModifiers processControlModifiers,
            string groupName, 
            bool setupScanPackForJobType,
            out string vdfFileName)
        {
            return GenerateVdf(new List<DaltaNix.Welding.WeldingSequence> { weldingSequence }, processControlModifiers, groupName, setupScanPackForJobType, out vdfFileName);
        }

        /// <summary>
        /// Opens one uniquely named VDF and records every given sequence into it, then parks at the
        /// origin and closes it; the out name stays null on any failure or abort.
        /// </summary>
        private bool GenerateVdf(
            List<DaltaNix.Welding.WeldingSequence> weldingSequences,
            ProcessControl.ProcessControlModifiers processControlModifiers, 
            string groupName, 
            bool setupScanPackForJobType,
            out string vdfFileName)
        {
            vdfFileName = null;

            string vdfFileFullName = StoredJobsHelper.OpenVdf(StoredJobsHelper.GenerateUniqueVdfBaseName(), true, true);

            foreach (var weldingSequenceIter in weldingSequences)
            {
                // The process control goes on the sequence being recorded, not on the main one.
                weldingSequenceIter.CurrentProcessControl = processControlModifiers;

                // Guide beam recordings make the guide laser the default while the sequence runs;
                // it is switched back to false after each sequence.
                SetDefaultLaser(processControlModifiers == ProcessControl.ProcessControlModifiers.UseGuideBeam);
                if (setupScanPackForJobType)
                {
                    SetupScanPackForJobType(weldingSequenceIter);
                }

                // An abort returns false without closing the opened VDF.
                if (m_mainForm.scanPack.AbortOperation == true)
                {
                    return false;
                }

                // The first group list is checked; with no objects nothing executes, and the file
                // still receives the park and close commands.
                if (weldingSequenceIter.WeldingList.Values.ElementAt(0).Count > 0)
                {
                    if (!weldingSequenceIter.Execute(m_mainForm.SelectedJob, checkBoxDryRun.Checked))
                    {
                        m_mainForm.logsWindow.LogEvent(string.Format(DaltaNix.Properties.Resources.JobFailed, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.Error);
                        // A failed execution blocks the later send and closes the file with the
                        // default laser set to guide before returning false.
                        sendFilesToScanner = false;
                        SetDefaultLaser(true);
                        CloseVectorDumpFile();
                        return false;
                    }
                }

                // Guide beam recordings also end with a laser shutdown so the stored file does not
                // leave the guide on.
                SetDefaultLaser(false);

                if (processControlModifiers == ProcessControl.ProcessControlModifiers.UseGuideBeam)
                {
                    scanPack.ShutdownLaser();
                }

            }


            // Parking at the origin is the last command recorded in each VDF before it is closed.
            scanPack.ParkAt(Point3D.Origin);
            CloseVectorDumpFile();
            vdfFileName = vdfFileFullName;
            return true;
        }        

        /// <summary>
        /// Builds the focus on and off entries from the names set by GenerateFocusAssistVdfFiles,
        /// so that method must run first.
        /// </summary>
        private void GetFocusAssistVdfJobToSend(out JobToSend focusOnJobToSend, out JobToSend focusOffJobToSend)
        {
            uint focusOnIndex, focusOffIndex;
            GetFocusAssistVdfIndexes(out focusOnIndex, out focusOffIndex);

            focusOnJobToSend = new JobToSend(
                focusOnIndex,
                Properties.Resources.FocusOn,
                Properties.Resources.SystemCommands,
                focusOnFileName,
                SignalMonitorMethod.None);

            focusOffJobToSend = new JobToSend(
                focusOffIndex,
                Properties.Resources.FocusOff,
                Properties.Resources.SystemCommands,
                focusOffFileName,
                SignalMonitorMethod.None);
        }

        /// <summary>
        /// Focus indexes come from the fieldbus command enum values, mapped through the command job
        /// id.
        /// </summary>
        private void GetFocusAssistVdfIndexes(out uint focusOnIndex, out uint focusOffIndex)
        {
            focusOnIndex = GetDaltaNixCommandVdfIndex(FieldbusDaltaNixCommandsEnum.TurnOnFocusAssist);
            focusOffIndex = GetDaltaNixCommandVdfIndex(FieldbusDaltaNixCommandsEnum.TurnOffFocusAssist);
        }

        /// <summary>
        /// Same pattern as the focus entries, using the guide file names and guide command indexes.
        /// </summary>
        private void GetGuideBeamVdfJobToSend(out JobToSend guideOnJobToSend, out JobToSend guideOffJobToSend)
        {
            uint guideOnIndex, guideOffIndex;
            GetGuideBeamVdfIndexes(out guideOnIndex, out guideOffIndex);

            guideOnJobToSend = new JobToSend(
                guideOnIndex,
                Properties.Resources.GuideOn,
                Properties.Resources.SystemCommands,
                guideOnFileName,
                SignalMonitorMethod.None);

            guideOffJobToSend = new JobToSend(
                guideOffIndex,
                Properties.Resources.GuideOff,
                Properties.Resources.SystemCommands,
                guideOffFileName,
                SignalMonitorMethod.None);
        }

        private void GetGuideBeamVdfIndexes(out uint guideOnIndex, out uint guideOffIndex)
        {
            guideOnIndex = GetDaltaNixCommandVdfIndex(FieldbusDaltaNixCommandsEnum.TurnOnGuideBeam);
            guideOffIndex = GetDaltaNixCommandVdfIndex(FieldbusDaltaNixCommandsEnum.TurnOffGuideBeam);
        }

        /// <summary>
        /// System command files use the command enum value as group id, the fixed command job id
        /// and regular operation.
        /// </summary>
        private uint GetDaltaNixCommandVdfIndex(FieldbusDaltaNixCommandsEnum daltaNixCommand)
        {
            return GetStoredJobsIndex(
                (uint) daltaNixCommand,
                FieldbusHelper.DaltaNixCmd,
                ProcessControl.ProcessControlModifiers.RegularOperation);
        }

        /// <summary>
        /// Delegates to MainForm with the mask and shift fields, which GetScannerMasksAndShifts
        /// must have filled.
        /// </summary>
        private uint GetStoredJobsIndex(uint groupId, uint jobId, ProcessControl.ProcessControlModifiers processControl)
        {
            return MainForm.GetStoredJobsIndex(
                groupId, jobId, processControl,
                groupIdMaskShift, jobIdMaskShift, procCtrlMaskShift);
        }

        /// <summary>
        /// The whole job must sit in a single group sequence; more than one throws, and zero
        /// entries produce a file holding only the park command.
        /// </summary>
        private bool GenerateEntireJobVdf(ProcessControl.ProcessControlModifiers processControl,
            out string vdfFileName)
        {
            if (saveGroupSequence.Count > 1)
            {
                throw new InvalidOperationException("There is more than one saved job sequence when there is expected to be only one sequence for the entire job.");
            }

            // The resource text with spaces replaced is the base name, e.g. "Entire Job" becomes
            // "Entire_Job" before the process control suffix.
            string groupName = Properties.Resources.EntireJob.Replace(" ", "_");
            string groupNameWithProcessControl = GetGroupNameWithProcessControl(groupName, processControl);
            return GenerateVdf(saveGroupSequence.Values.ToList(), processControl, groupNameWithProcessControl, true, out vdfFileName);
        }

        /// <summary>
        /// Each file is opened, given one laser command and closed: focus_on turns the focus laser
        /// on, focus_off turns the laser off; the laser is switched off before each open.
        /// </summary>
        private void GenerateFocusAssistVdfFiles()
        {            
            scanPack.TurnOffLaser();
            focusOnFileName = StoredJobsHelper.OpenVdf("focus_on", true, false);            
            scanPack.TurnOnLaser(LASER_SELECT.FOCUS_LASER);
            CloseVectorDumpFile();

            scanPack.TurnOffLaser();
            focusOffFileName = StoredJobsHelper.OpenVdf("focus_off", true, false);
            scanPack.TurnOffLaser();
            CloseVectorDumpFile();
        }

        /// <summary>
        /// Same sequence as the focus files, with the guide laser in guide_on.
        /// </summary>
        private void GenerateGuideBeamVdfFiles()
        {
            scanPack.TurnOffLaser();
            guideOnFileName = StoredJobsHelper.OpenVdf("guide_on", true, false);            
            scanPack.TurnOnLaser(LASER_SELECT.GUIDE_LASER);
            CloseVectorDumpFile();

            scanPack.TurnOffLaser();
            guideOffFileName = StoredJobsHelper.OpenVdf("guide_off", true, false);
            scanPack.TurnOffLaser();
            CloseVectorDumpFile();
        }

        /// <summary>
        /// Monitor mode takes precedence over the guide checkbox; with neither, regular operation
        /// is used.
        /// </summary>
        private void SetWeldingSequenceProcessControl()
        {
            if (radioButtonSignalMonitorMonitor.Checked)
            {
                weldingSequence.CurrentProcessControl = ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode;
            }
            else if (checkBoxGuide.Checked)
            {
                weldingSequence.CurrentProcessControl = ProcessControl.ProcessControlModifiers.UseGuideBeam;
            }
            else
            {
                weldingSequence.CurrentProcessControl = ProcessControl.ProcessControlModifiers.RegularOperation;
            }
        }

        /// <summary>
        /// Restores the coordination mode and clears flags for both job types, ends dry run and the
        /// job, closes the dump file unless an exception occurred, and in training mode waits for
        /// training data and closes the window.
        /// </summary>
        private void WeldingWindowCleanup(bool bException)
        {
            if (m_mainForm.SelectedJob.JobType == JobType.OnTheFly || m_mainForm.SelectedJob.JobType == JobType.PointAndShoot)
            {
                Coordination_params_type coorParam = new Coordination_params_type();
                scanPack.GetCoordinationParameteres(ref coorParam);
                coorParam.Flags = 0u;
                coorParam.Mode = prevCcoordinationParam.Mode;
                scanPack.SetCoordinationParameteres(ref coorParam);
            }

            // Dry run is switched off before EndJob regardless of the checkbox.
            scanPack.DryRun(false);
            scanPack.EndJob();

            // On an exception the dump file is not closed through this path.
            if (checkBoxSaveVectorDumpFile.Checked && !bException)
            {
                scanPack.WaitForFIFOToBeEmpty(true);

                if (checkBoxDryRun.Checked)
                {
                    Thread.Sleep(1000);
                }
                scanPack.CloseVectorDumpFile(true);
            }

            // Unless aborted, training waits up to the monitor's training time for the CSV
            // complete event, then clears it; that null makes the same wait in buttonClose_Click
            // return at once.
            if (radioButtonSignalMonitorTrain.Checked)
            {
                if (!scanPack.AbortOperation)
                {
                    SystemStateManager.GetInstance().SetActivity(SystemActivities.FetchingSMTraining);
                    if(Globals.trainingCSVCompleteEvent != null)
                    {
                        Globals.trainingCSVCompleteEvent.WaitOne(m_mainForm.SelectedJob.TheSignalMonitor.TrainingExecutionTimeMS);
                    }
                    Globals.trainingCSVCompleteEvent = null;
                }

                // Closing runs on the UI thread because cleanup is called from the worker thread.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        buttonClose_Click(null, null);
                    }));
                }
            }
        }

        /// <summary>
        /// True makes the guide laser the scanner default, false the process laser.
        /// </summary>
        private void SetDefaultLaser(bool val)
        {
            scanPack.DefaultLaserGuide = val;
        }

        /// <summary>
        /// Switches between the idle layout, where the action button reads Start, and the busy
        /// layout, where it reads Stop in yellow and Abort is visible; runs on the UI thread
        /// through Invoke.
        /// </summary>
        private void EnableControls(bool bEnable)
        {
            // In training mode controls are never re-enabled, so options cannot change until the
            // window closes.
            if (bEnable && radioButtonSignalMonitorTrain.Checked)
            {
                return;
            }

            this.Invoke(new MethodInvoker(delegate
            {
                DaltaNixSecurity1.SetCanEnable(buttonPreview, bEnable);
                DaltaNixSecurity1.SetCanEnable(buttonClose, bEnable);

                // Close stays disabled throughout training regardless of bEnable.
                if (radioButtonSignalMonitorTrain.Checked)
                {
                    DaltaNixSecurity1.SetCanEnable(buttonClose, false);
                }

                DaltaNixSecurity1.SetCanEnable(checkBoxLoop, bEnable);
                DaltaNixSecurity1.SetCanEnable(checkBoxGuide, bEnable);
                DaltaNixSecurity1.SetCanEnable(checkBoxKeyboardOffset, bEnable);
                DaltaNixSecurity1.SetCanEnable(checkBoxDryRun, bEnable);
                DaltaNixSecurity1.SetCanEnable(checkBoxSaveVectorDumpFile, bEnable);
                DaltaNixSecurity1.SetCanEnable(checkBoxFastMode, bEnable);
                DaltaNixSecurity1.SetCanEnable(checkBoxBoxOnly, bEnable);
                DaltaNixSecurity1.SetCanEnable(groupBoxOverrideProcessingParameter, bEnable);
                DaltaNixSecurity1.SetCanEnable(groupBoxKeyboard, bEnable);
                buttonAbort.Visible = !bEnable;
                this.groupBoxSignalMonitor.Enabled = bEnable;

                // In loop mode the action button stays visible while busy so Stop can end the
                // loop; outside loop mode it hides while busy.
                if (bEnable)
                {
                    if (!checkBoxLoop.Checked)
                    {
                        buttonAction.Visible = true;
                    }

                    var functions = new List<Function>();

                    functions.Add(Function.Start_Process);
                    DaltaNixSecurity1.SetFunctionGroup(buttonAction, functions.ToArray());

                    buttonAction.Text = DaltaNix.Properties.Resources.Start;
                    buttonAction.BackColor = Color.White;
                }
                else
                {
                    if (!checkBoxLoop.Checked)
                    {
                        buttonAction.Visible = false;
                    }
                    var functions = new List<Function>();

                    functions.Add(Function.Stop_Process);
                    DaltaNixSecurity1.SetFunctionGroup(buttonAction, functions.ToArray());

                    buttonAction.Text = DaltaNix.Properties.Resources.Stop;
                    buttonAction.BackColor = Color.Yellow;
                }
            }));
            // Pumps pending messages so the new control states paint before the caller continues.
            Application.DoEvents();
        }

        /// <summary>
        /// Idle: checks training job id and external error signal, then sets Busy, clears earlier
        /// error labels and starts DoWelding on a foreground thread above normal priority. Busy:
        /// requests the loop to stop.
        /// </summary>
        private void buttonAction_Click(object sender, EventArgs e)
        {
            this.Focus();
            switch (weldingState)
            {
                case WeldingState.Idle:
                    uint jobId;
                    // Training needs a valid job id; without one the click does nothing.
                    if (radioButtonSignalMonitorTrain.Checked && !m_mainForm.GetJID(true, out jobId))
                    {
                        return;
                    }

                    if (radioButtonSignalMonitorTrain.Checked)
                    {
                        DaltaNixSecurity1.SetCanEnable(buttonClose, false);
                    }

                    // Outside dry run, an active external error signal refuses the start, logs an
                    // error and closes the window if AutoClose is set.
                    if (!checkBoxDryRun.Checked)
                    {
                        var errorSignalOn = false;
                        SPK_RC rc;
                        ExternalControlDriver.Instance.GetErrorSignal(out errorSignalOn,  out rc);
                        if (errorSignalOn)
                        {
                            EventHelper.SyncFire(MainForm.LogEventMessage,
                                DaltaNix.Properties.Resources.UnableToStartProcessingWithError,
                                ThreeDScanning.EventsMsgType.Error);

                            if (AutoClose)
                            {
                                buttonClose_Click(null, null);
                            }

                            return;
                        }
                    }

                    // State becomes Busy before the thread starts so a second click goes to the
                    // stop branch.
                    weldingState = WeldingState.Busy;
                    panelWeldingWindow.BackColor = Color.MistyRose;
                    // Removes every label listed in errorConditions from the errors panel.
                    errorConditions.ForEach(errorCondition =>
                    {
                        AddRemoveLabel(flowLayoutPanelErrors, false, errorCondition);
                    });

                    (new Thread(new ThreadStart(() => { DoWelding(null); })) { IsBackground = false, Priority = ThreadPriority.AboveNormal }).Start();
                    break;
                case WeldingState.Busy:
                    // While the remote mode lock window is visible, only calls with the main form
                    // as sender can stop a job.
                    if (RemoteModeLockWindow.GetInstance().Visible == true && sender != m_mainForm)
                    {
                        return;
                    }

                    // Only sets stopLoop; a single run continues to the end, and the grey
                    // background marks that a stop was requested.
                    stopLoop = true;
                    panelWeldingWindow.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
                    break;
            }
            this.Focus();
        }

        /// <summary>
        /// Stops the loop, exits scanner output, aborts the sequence, raises a "Job Aborted" alarm
        /// and aborts any LDD recording; the remote lock rule is the same as for Stop.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            if (RemoteModeLockWindow.GetInstance().Visible == true && sender != m_mainForm)
            {
                return;
            }

            this.Focus();
            stopLoop = true;
            // Scanner output is exited before the sequence abort, so queued output ends first.
            scanPack.ExitOutput();
            weldingSequence.AbortOperation();

            if (weldingState == WeldingState.Idle)
            {
                panelWeldingWindow.BackColor = Color.White;
            }
            else
            {
                panelWeldingWindow.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
            }

            this.Focus();
            // The alarm label lands in the errors panel through AlarmManager_AlarmSetEvent.
            AlarmManager.AlarmManager.GetInstance().SetAlarm("Job Aborted", "");

            if (m_mainForm.lddTeachStatus == true)
            {
                m_mainForm.AbortLDDRecording();
            }
        }

        /// <summary>
        /// Preview saves guide, loop and box-only, switches on loop and fast mode (and box-only for
        /// marking jobs), then starts the run; the Idle state handler restores the saved guide and
        /// box-only values.
        /// </summary>
        private void buttonPreview_Click(object sender, EventArgs e)
        {
            previousGuideCheck = checkBoxGuide.Checked;
            previousLoopCheck = checkBoxLoop.Checked;
            previousBoxOnly = checkBoxBoxOnly.Checked;
            bPreviewing = true;

            DaltaNixSecurity1.SetCanEnable(buttonPreview, false);
            DaltaNixSecurity1.SetCanEnable(checkBoxGuide, true);
            // Checking loop also checks guide and clears dump saving through
            // checkBoxLoop_CheckedChanged.
            checkBoxLoop.Checked = true;
            checkBoxFastMode.Checked = true;
            if (m_mainForm.SelectedJob.JobOperation == OperationType.Marking)
            {
                checkBoxBoxOnly.Checked = true;
            }
            // Called with buttonAction as sender, so the remote lock check does not apply because
            // the job is idle.
            buttonAction_Click(buttonAction, new EventArgs());
        }

        /// <summary>
        /// Unhooks every event hooked by the property setters, finishes training upload, saves the
        /// keyboard offset default if it changed, closes the monitoring alert and closes the form.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Focus();

            weldingSequence.GroupStarted -= WeldingSequence_GroupStarted;
            weldingSequence.WeldingObjectStarted -= WeldingSequence_WeldingObjectStarted;
            weldingSequence.WeldingObjectCompleted -= WeldingSequence_WeldingObjectCompleted;
            weldingSequence.WaitingForPLCHandshakeDoneEvent -= WeldingSequence_WaitingForPLCHandshakeDoneEvent;
            weldingSequence.WaitingForPLCHandshakeEvent -= WeldingSequence_WaitingForPLCHandshakeEvent;
            weldingSequence.JobStartEvent -= WeldingSequence_JobStartEvent;
            weldingSequence.JobCompletedEvent -= WeldingSequence_JobCompletedEvent;
            scanPack.WeldEvent -= ScanPack_WeldEvent;
            scanPack.WeldingStateEvent -= ScanPack_WeldingStateEvent;
            AlarmManager.AlarmManager.AlarmSetEvent -= AlarmManager_AlarmSetEvent;
            AlarmManager.AlarmManager.AlarmResetEvent -= AlarmManager_AlarmResetEvent;
            WeldAction.WeldActionFailedMessage -= WeldAction_WeldActionFailedMessage;
            WeldAction.WeldActionTimedOutMessage -= WeldAction_WeldActionTimedOutMessage;
            m_mainForm.lddTeachStatusChanged -= UpdateLDDTeachVisibility;
            m_mainForm.processWindowOpen = false;
            // Tells signal monitor listeners that monitoring display is off.
            EventHelper.SyncFire(SignalMonitorController.monitorMonitorEvent, false);

            // Unless aborted, training waits for the training CSV event, clears it and writes the
            // job's training limit files; the probe definition is restored in every training case.
            if (radioButtonSignalMonitorTrain.Checked)
            {
                if (!scanPack.AbortOperation)
                {
                    m_mainForm.UpdateStatusBarStatus(DaltaNix.Properties.Resources.UploadingTrainingFilesToScanner);
                    Application.DoEvents();

                    SystemStateManager.GetInstance().SetActivity(SystemActivities.FetchingSMTraining);
                    if(Globals.trainingCSVCompleteEvent != null)
                    {
                        Globals.trainingCSVCompleteEvent.WaitOne(m_mainForm.SelectedJob.TheSignalMonitor.TrainingExecutionTimeMS);
                    }
                    Globals.trainingCSVCompleteEvent = null;
                    m_mainForm.SelectedJob.TheSignalMonitor.JobLimitFiles(SignalMonitorController.MonitoringMode.Training);
                }
                scanPack.RestoreOriginalProbeDefToScanner();
            }

            WeldShapesBase.BoxOnly = false;

            double kbOffset = 0;
            // Text that fails to parse gives 0, which then becomes the saved default if different.
            double.TryParse(textBoxKBOffsetCount.Text, out kbOffset);

            if (m_mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault != (float)kbOffset)
            {
                m_mainForm.DaltaNixConfig.Settings.KeyboardOffsetDefault = (float)kbOffset;
                m_mainForm.SaveConfiguration();
            }

            // The alert window is closed only if it was created and not disposed.
            if (MonitoringAlertWndow.GetInstance().IsHandleCreated && !MonitoringAlertWndow.GetInstance().IsDisposed)
            {
                MonitoringAlertWndow.GetInstance().CloseDialog();
            }
            // Cleared just before Close so FormClosing skips its outside-close path.
            bClosingFromTaskbar = false;

            if (m_mainForm.lddTeachStatus == true)
            {
                m_mainForm.OpenLddPopUp();
            }

            Close();
        }

        /// <summary>
        /// Clears any parameter override, sets the process laser as default, hooks main form,
        /// bridge and port polling events, copies initial options to checkboxes, fills the
        /// parameter list and decides heartbeat panel visibility.
        /// </summary>
        private void WeldingWindow_Load(object sender, EventArgs e)
        {
            Globals.OverrideWeldingData = null;
            SetDefaultLaser(false);
            // Standard mode clears the overhead laser type so runs do not use overhead
            // measurement.
            if (DisplayMode == WeldingWindowDisplayMode.Standard)
            {
                scanPack.OverheadMeasurementLaserType = null;
            }
            m_mainForm.AbortRunningJobEvent += M_mainForm_AbortRunningJobEvent;
            m_mainForm.StopRunningJobEvent += M_mainForm_StopRunningJobEvent;
            m_mainForm.scanPack.BridgeStatusEvent += ScanPack_BridgeStatusEvent;
            ScannerPolling.PortCUpdateEvent += ScannerPolling_PortCUpdateEvent;
            ScannerPolling.PortFUpdateEvent += ScannerPolling_PortFUpdateEvent;
            ScannerPolling.portSUpdateEvent += ScannerPolling_PortSUpdateEvent;

            // Setting these fires the checkbox handlers, so RunGuide also shows fast mode and
            // keyboard options, and SaveFileEnable clears guide, loop, dry run, fast mode and
            // box-only.
            checkBoxGuide.Checked = RunGuide;
            checkBoxDryRun.Checked = DryRun;
            checkBoxSaveVectorDumpFile.Checked = SaveFileEnable;
            // "None" is the first item and means no override in
            // comboBoxProcessingParameter_SelectedIndexChanged.
            comboBoxProcessingParameter.Items.Add("None");
            comboBoxProcessingParameter.Items.AddRange(Globals.WeldParameters.Keys.ToArray());
            comboBoxProcessingParameter.Text = "None";
            flowLayoutPanelErrors.Controls.Clear();
            flowLayoutPanelWaitingFor.Controls.Clear();
            heartbeatConfigInfo = scanPack.GetHeartbeatConfigInformation();
            
            // The heartbeat panel shows only with heartbeat information, heartbeat enabled, and a
            // fieldbus or extended IO interface board.
            var showHeatBeatPanel = heartbeatConfigInfo != null && scanPack.GetHeartBeatEnabled() 
                && (m_mainForm.DaltaNixConfig.Settings.InterfaceBoard == InterfaceBoards.Fieldbus
                    || m_mainForm.DaltaNixConfig.Settings.InterfaceBoard == InterfaceBoards.ExtendedIO);
            groupBoxHeatBeat.Visible = showHeatBeatPanel;
            ApplyDisplayModeLayout();
            this.Focus();            
        }

        private bool IsOverheadMeasurementMode()
        {
            return DisplayMode == WeldingWindowDisplayMode.OverheadMeasurement;
        }

        /// <summary>
        /// Standard mode hides the laser type group and clears the overhead laser type; overhead
        /// mode applies its own layout.
        /// </summary>
        private void ApplyDisplayModeLayout()
        {
            if (IsOverheadMeasurementMode())
            {
                ApplyOverheadMeasurementLayout();
            }
            else
            {
                groupBoxLaserType.Visible = false;
                scanPack.OverheadMeasurementLaserType = null;
            }
        }

        /// <summary>
        /// Hides the standard options, shows the laser type group, selects the radio button
        /// matching the scanner's current overhead laser type (Trace when none) and writes the
        /// choice back.
        /// </summary>
        private void ApplyOverheadMeasurementLayout()
        {
            this.checkBoxGuide.Visible = false;
            this.groupBoxSave.Visible = false;
            this.groupBoxOverrideProcessingParameter.Visible = false;
            this.checkBoxBoxOnly.Visible = false;
            this.buttonPreview.Visible = false;
            this.groupBoxKeyboard.Visible = false;
            this.checkBoxDryRun.Visible = false;
            this.checkBoxFastMode.Visible = false;
            this.checkBoxLoop.Visible = false;
            this.lddGroupBox.Visible = false;
            this.groupBoxSignalMonitor.Visible = false;
            this.groupBoxLaserType.Visible = true;
                        
            if (scanPack.OverheadMeasurementLaserType.HasValue)
            {
                //Setup GUI radio buttons state
                if (scanPack.OverheadMeasurementLaserType.Value == Laser.Marking)
                {
                    radioButtonLaserTypeLaser.Checked = true;
                }
                else
                {
                    radioButtonLaserTypeTrace.Checked = true;
                }                
            }
            else
            {
                radioButtonLaserTypeTrace.Checked = true;
            }

            // Setup scanner library
            if (radioButtonLaserTypeTrace.Checked)
            {
                // Writing back makes the scanner hold Trace when it had no value before.
                scanPack.OverheadMeasurementLaserType = Laser.Trace;
            }
            else if (radioButtonLaserTypeLaser.Checked)
            {
                scanPack.OverheadMeasurementLaserType = Laser.Marking;
            }
        }

        /// <summary>
        /// Port F polling: on a change of the error bit the IO Error label and errorSignalOn follow
        /// it; when the error turns on and port H has bit 0x100000 set, a not-ready label is added
        /// and the job aborted.
        /// </summary>
        private void ScannerPolling_PortFUpdateEvent(PortIOStatus io)
        {
            if (ioErrorOld != io.Error)
            {
                errorSignalOn = io.Error;
                AddRemoveLabel(flowLayoutPanelErrors, io.Error, "IO Error");
                ioErrorOld = io.Error;

                if (io.Error)
                {
                    uint portHValue = 0u;
                    // The port H test runs only if reading port H succeeds.
                    if (scanPack.GetPortH(0, ref portHValue) == SPK_RC.OK && Convert.ToBoolean(portHValue & 0x100000u))
                    {
                        AddRemoveLabel(flowLayoutPanelErrors, true, Properties.Resources.LaserNotReady);
                        buttonAbort_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Checks signal i on port S when it has a probe and is mapped to port S; the bit tested is
        /// the fieldbus status bit offset plus the configured bit.
        /// </summary>
        private void CheckPortSValue(uint portS, int i)
        {
            if (!string.IsNullOrEmpty(m_mainForm.SelectedJob.SignalMonitorData.Signals[i].ProbeName))
            {
                if (m_mainForm.DaltaNixConfig.SignalMonitor.Ports[i] == 'S')
                {
                    var displayName = SignalMonitorDefaultsReader.GetDisplayNameFromProbeName(m_mainForm.SelectedJob.SignalMonitorData.Signals[i].ProbeName);
                    // Example: a status bit offset of 16 and bit 3 test 1 << 19 of portS.
                    var isErrorSignalOn = Convert.ToBoolean(portS & (1 << (int)(DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.StatusBitOffset + m_mainForm.DaltaNixConfig.SignalMonitor.Bits[i])));

                    // Only a rising edge acts; the latch then stays set until
                    // ResetSignalMonitorErrors, so a signal reports once per run.
                    if (isErrorSignalOn && (signalMonitorErrorsOld[i] != isErrorSignalOn))
                    {
                        // Signals flagged ErrorOrWarning log the error text and raise the signal's
                        // alarm on the main form; others only log the warning text.
                        if (m_mainForm.SelectedJob.SignalMonitorData.Signals[i].ErrorOrWarning)
                        {
                            m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.SignalMonitorError, (i + 1).ToString(), displayName),
                                    ThreeDScanning.EventsMsgType.Warning);

                            m_mainForm.SetSignalMonitorErrorAlarm(i);
                        }
                        else
                        {
                            m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.SignalMonitorWarning, (i + 1).ToString(), displayName),
                                ThreeDScanning.EventsMsgType.Error);
                        }

                        // Latches the flag and mirrors it to the fieldbus status code for input i,
                        // counted from SignalMonitorInput1.
                        signalMonitorErrorsOld[i] = isErrorSignalOn;
                        DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SignalMonitorInput1 + i, isErrorSignalOn);

                    }
                }
            }
        }

        /// <summary>
        /// Port C version of the check: the bit is the configured bit without an offset, e.g. bit 5
        /// tests 1 &lt;&lt; 5.
        /// </summary>
        private void CheckPortCValue(uint portC, int i)
        {
            if (!string.IsNullOrEmpty(m_mainForm.SelectedJob.SignalMonitorData.Signals[i].ProbeName))
            {
                if (m_mainForm.DaltaNixConfig.SignalMonitor.Ports[i] == 'C')
                {
                    var displayName = SignalMonitorDefaultsReader.GetDisplayNameFromProbeName(m_mainForm.SelectedJob.SignalMonitorData.Signals[i].ProbeName);
                    var isErrorSignalOn = Convert.ToBoolean(portC & (1 << (int)m_mainForm.DaltaNixConfig.SignalMonitor.Bits[i]));

                    if (isErrorSignalOn && (signalMonitorErrorsOld[i] != isErrorSignalOn))
                    {
                        if (m_mainForm.SelectedJob.SignalMonitorData.Signals[i].ErrorOrWarning)
                        {
                            m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.SignalMonitorError, (i + 1).ToString(), displayName),
                                    ThreeDScanning.EventsMsgType.Warning);

                            m_mainForm.SetSignalMonitorErrorAlarm(i);
                        }
                        else
                        {
                            m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.SignalMonitorWarning, (i + 1).ToString(), displayName),
                                ThreeDScanning.EventsMsgType.Error);
                        }

                        signalMonitorErrorsOld[i] = isErrorSignalOn;
                        DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SignalMonitorInput1 + i, isErrorSignalOn);
                    }
                }
            }
        }

        /// <summary>
        /// Signals are rechecked only when port S changed and monitoring is enabled for a job with
        /// monitor data; the stored value is updated only in that case.
        /// </summary>
        private void ScannerPolling_PortSUpdateEvent(uint portS)
        {
            if ((portSOld != portS) && m_mainForm.DaltaNixConfig.Settings.MonitorEnable &&
                m_mainForm.SelectedJob.SignalMonitorData != null)
            {
                for (var i = 0; i < SignalMonitorController.MaxSignal; i++)
                {
                    CheckPortSValue(portS, i);
                }

                portSOld = portS;
            }
        }

        /// <summary>
        /// Updates the heartbeat LED from port C on every poll, then checks signal monitor inputs
        /// when port C changed.
        /// </summary>
        private void ScannerPolling_PortCUpdateEvent(PortIOStatus io, uint portC)
        {

            if (heartbeatConfigInfo != null)
            {
                // Example: OutputBit 16 tests mask 0x10000 of the port C value; the LED is written
                // only when its state differs.
                var bit = (io.PortCValue & (1 << heartbeatConfigInfo.OutputBit)) != 0;
                if (ledBulbGPO16.On != bit)
                {
                    ledBulbGPO16.On = bit;
                }
            }

            // Port C values are compared with the last checked value, so an unchanged port skips
            // the per-signal loop.
            if ((portCOld != portC) && m_mainForm.DaltaNixConfig.Settings.MonitorEnable &&
                m_mainForm.SelectedJob.SignalMonitorData != null)
            {
                for (var i = 0; i < SignalMonitorController.MaxSignal; i++)
                {
                    CheckPortCValue(portC, i);
                }

                portCOld = portC;
            }
        }

        /// <summary>
        /// Bridge status updates the processing object and group names and turns wait and warning
        /// bits into labels on the UI thread; any exception from queueing is swallowed.
        /// </summary>
        private void ScanPack_BridgeStatusEvent(BridgeStatusEventArgs e)
        {
            Bridge_status_t status = e.GetBridgeStatus();

            try
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    // Names are looked up only while port IO status is active; ids missing from
                    // the maps leave the previous text, and inactive status shows "-".
                    if (m_mainForm.laserStatusWindow.PortIOStatus.Active)
                    {
                        string namep;
                        if (weldingSequence.WeldIDToNameMap.TryGetValue(status.ObjectID, out namep))
                        {
                            blurringLabelProcessingObject.Text = namep;
                        }

                        string nameg;
                        if (weldingSequence.GroupIDToNameMap.TryGetValue(status.JobID, out nameg))
                        {
                            blurringLabelProcessingGroup.Text = nameg;
                        }
                    }
                    else
                    {
                        blurringLabelProcessingObject.Text = "-";
                        blurringLabelProcessingGroup.Text = "-";
                    }

                    uint newWarning = status.Warning;
                    uint newWaitState = status.WaitEventStatus;

                    // Wait bits are decoded only when the word changed; groups of three bits fold
                    // into one flag, e.g. any of 0x1000000, 0x2000000 or 0x4000000 sets move done.
                    if (waitEventOld != newWaitState)
                    {
                        bool ECM_WAITING_FOR_MOVE_DONE = (newWaitState & 0x4000000u) != 0 ||
                                                         (newWaitState & 0x2000000u) != 0 ||
                                                         (newWaitState & 0x1000000u) != 0;
                        bool ECM_WAITING_FOR_ENC_RESET = (newWaitState & 0x400000u) != 0 ||
                                                         (newWaitState & 0x200000u) != 0 ||
                                                         (newWaitState & 0x100000u) != 0;
                        bool ECM_WAITING_FOR_COORDINATION_DONE = (newWaitState & 0x80000u) != 0;
                        bool ECM_WAITING_FOR_IN_VIEW = (newWaitState & 0x40000u) != 0 ||
                                                        (newWaitState & 0x20000u) != 0 ||
                                                        (newWaitState & 0x10000u) != 0;
                        bool ECM_WAITING_FOR_STROBE = (newWaitState & 0x100u) != 0;
                        bool ECM_WAITING_FOR_SOFTWARE = (newWaitState & 0x40u) != 0;
                        bool ECM_WAITING_FOR_INTERLOCK = (newWaitState & 0x20u) != 0;
                        bool ECM_WAITING_FOR_LASER_OK = (newWaitState & 0x10u) != 0;
                        bool ECM_WAITING_FOR_ENABLE = (newWaitState & 0x8u) != 0;
                        bool ECM_WAITING_FOR_START = (newWaitState & 0x4u) != 0;
                        bool ECM_WAITING_FOR_TIMER = (newWaitState & 0x2u) != 0;
                        bool ECM_WAITING_FOR_XYPOSITION = (newWaitState & 0x1u) != 0;

                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_MOVE_DONE, DaltaNix.Properties.Resources.WaitingForMoveDone);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_ENC_RESET, DaltaNix.Properties.Resources.WaitingForENCReset);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_COORDINATION_DONE, DaltaNix.Properties.Resources.WaitingForCoordination_Done);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_IN_VIEW, DaltaNix.Properties.Resources.WaitingForInView);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_STROBE, DaltaNix.Properties.Resources.WaitingForStrobe);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_INTERLOCK, DaltaNix.Properties.Resources.WaitingForInterlockOK);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_SOFTWARE, DaltaNix.Properties.Resources.WaitingForSoftware);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_LASER_OK, DaltaNix.Properties.Resources.WaitingForLaserOK);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_ENABLE, DaltaNix.Properties.Resources.WaitingForEnable);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_START, DaltaNix.Properties.Resources.WaitingForStart);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_TIMER, DaltaNix.Properties.Resources.WaitingForTimer);
                        AddRemoveLabel(flowLayoutPanelWaitingFor, ECM_WAITING_FOR_XYPOSITION, DaltaNix.Properties.Resources.WaitingForXYPoisition);
                    }

                    // Warnings follow the same change test; only extended IO, galvo position,
                    // clipping, FIFO overrun, FIFO underrun and command error change the errors
                    // panel, while the other decoded bits are only stored.
                    if (warningOld != newWarning)
                    {

                        var warningLaserONError = (newWarning & 0x4000u) != 0;

                        var warningExtIOError = (newWarning & 0x2000u) != 0;

                        // Either of the two bits 0x100 and 0x200 counts as a galvo position
                        // warning.
                        var warningXYError = (newWarning & 0x200u) != 0 ||
                                           (newWarning & 0x100u) != 0;

                        var warningClipping = (newWarning & 0x80u) != 0;

                        var warningFIFOFull = (newWarning & 0x40u) != 0;

                        var warningFIFOEmpty = (newWarning & 0x20u) != 0;

                        var warningFIFOOverrun = (newWarning & 0x10u) != 0;

                        var warningFIFOUnderrun = (newWarning & 0x8u) != 0;

                        var warningCMDError = (newWarning & 0x4u) != 0;

                        var warningWaiting = (newWarning & 0x2u) != 0;

                        var warningStalled = (newWarning & 0x1u) != 0;

                        if (warningExtIOError != this.warningExtIOErrorOld)
                        {
                            AddRemoveLabel(flowLayoutPanelErrors, warningExtIOError, "Extended IO");
                        }
                        if (warningXYError != this.warningXYErrorOld)
                        {
                            AddRemoveLabel(flowLayoutPanelErrors, warningXYError, "Galvo Position");
                        }

                        if (warningClipping != this.warningClippingOld)
                        {
                            AddRemoveLabel(flowLayoutPanelErrors, warningClipping, "Clipping");
                        }

                        if (warningFIFOOverrun != this.warningFIFOOverrunOld)
                        {
                            AddRemoveLabel(flowLayoutPanelErrors, warningFIFOOverrun, "FIFO Overrun");
                        }

                        if (warningFIFOUnderrun != this.warningFIFOUnderrunOld)
                        {
                            AddRemoveLabel(flowLayoutPanelErrors, warningFIFOUnderrun, "FIFO Underrun");
                        }

                        if (warningCMDError != this.warningCMDErrorOld)
                        {
                            AddRemoveLabel(flowLayoutPanelErrors, warningCMDError, "Command Error");
                        }

                        // All previous flags are stored after the labels update, so the next
                        // change compares against this status.
                        this.warningLaserONErrorOld = warningLaserONError;
                        this.warningExtIOErrorOld = warningExtIOError;
                        this.warningXYErrorOld = warningXYError;
                        this.warningClippingOld = warningClipping;
                        this.warningFIFOFullOld = warningFIFOFull;
                        this.warningFIFOEmptyOld = warningFIFOEmpty;
                        this.warningFIFOOverrunOld = warningFIFOOverrun;
                        this.warningFIFOUnderrunOld = warningFIFOUnderrun;
                        this.warningCMDErrorOld = warningCMDError;
                        this.warningWaitingOld = warningWaiting;
                        this.warningStalledOld = warningStalled;
                    }
                    // Both words are stored on every update, after the change checks above.
                    warningOld = status.Warning;
                    waitEventOld = status.WaitEventStatus;
                }));
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides one label per condition: the error panel uses red labels, any other panel
        /// blue, all with white text.
        /// </summary>
        private void AddRemoveLabel(Control control, bool add, string text)
        {
            Color color = Color.White;
            if (control == flowLayoutPanelErrors)
            {
                color = Color.Red;
            }
            else
            {
                color = Color.Blue;
            }

            // The key is the text without spaces, e.g. "Action Failed" becomes "ActionFailed"; a
            // second add with the same key does nothing, and removing an absent key does nothing.
            string name = text.Replace(" ", "");
            if (add)
            {
                if (!control.Controls.ContainsKey(name))
                {
                    control.Controls.Add(new Label() { AutoSize = true, Text = text, ForeColor = Color.White, BackColor = color, Name = name });
                }
            }
            else
            {
                if (control.Controls.ContainsKey(name))
                {
                    control.Controls.Remove(control.Controls[name]);
                }
            }
        }

        /// <summary>
        /// Guide mode sets the guide laser as default, shows fast mode and keyboard offset options
        /// and unchecks fast mode; unchecking hides them.
        /// </summary>
        private void checkBoxGuide_CheckedChanged(object sender, EventArgs e)
        {
            SetDefaultLaser(checkBoxGuide.Checked);
            checkBoxFastMode.Visible = checkBoxGuide.Checked;
            groupBoxKeyboard.Visible = checkBoxGuide.Checked;
            if (checkBoxGuide.Checked)
            {
                checkBoxFastMode.Checked = false;
            }
        }

        /// <summary>
        /// Fast mode uses the weld parameters stored under the main form's fast mode name; the
        /// combo text change then applies the same override through its own handler.
        /// </summary>
        private void checkBoxFastMode_CheckedChanged(object sender, EventArgs e)
        {
            Globals.OverrideWeldingData = checkBoxFastMode.Checked ?
                Globals.WeldParameters[m_mainForm.FastModeString] : null;
            comboBoxProcessingParameter.Text = checkBoxFastMode.Checked ? m_mainForm.FastModeString : "None";
        }

        /// <summary>
        /// "None" clears the override; any other name selects that weld parameter set.
        /// </summary>
        private void comboBoxProcessingParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            Globals.OverrideWeldingData = comboBoxProcessingParameter.Text == "None" ?
                null : Globals.WeldParameters[comboBoxProcessingParameter.Text];
        }

        /// <summary>
        /// Process a command key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the window when idle or aborts when busy, but only while the form has
            // zero opacity and keyboard offset is off; with keyboard offset off any other key goes
            // straight to the base handler.
            if (!checkBoxKeyboardOffset.Checked && keyData == Keys.Escape && (Opacity == 0))
            {
                switch (weldingState)
                {
                    case WeldingState.Idle:
                        buttonClose_Click(null, null);
                        break;
                    case WeldingState.Busy:
                        buttonAbort_Click(null, null);
                        break;
                }
            }
            else if (!checkBoxKeyboardOffset.Checked)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // With keyboard offset on, arrow and page keys move the fast mode pose by the offset
            // count and apply it to the scanner.
            double offsetCount = 0;

            // Text that does not parse leaves the step at 0, so key presses change nothing in the
            // pose.
            try
            {
                double.TryParse(textBoxKBOffsetCount.Text, out offsetCount);
            }
            catch
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // Up and Down act on Y, Left and Right on X, PageUp and PageDown on Z; Shift moves
            // rotation instead of center, e.g. a count of 0.5 and Right add 0.5 to Center.X.
            switch (keyData)
            {
                case Keys.Up:
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        Globals.FastModeXFormPose.Rotation.Y += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Y += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.Down:
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        Globals.FastModeXFormPose.Rotation.Y -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Y -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.Left:
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        Globals.FastModeXFormPose.Rotation.X -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.X -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.Right:
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        Globals.FastModeXFormPose.Rotation.X += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.X += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.PageDown:
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        Globals.FastModeXFormPose.Rotation.Z -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Z -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.PageUp:
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        Globals.FastModeXFormPose.Rotation.Z += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Z += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// KeyDown path: Ctrl+R toggles LDD recording when LDD integration is enabled, with Shift
        /// selecting stop; other keys move the pose only while keyboard offset is on.
        /// </summary>
        private void WeldingWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_mainForm.DaltaNixConfig.Settings.EnableLDDIntegration && e.Control && e.KeyCode == Keys.R)
            {
                m_mainForm.EnableLDDRecording(!e.Shift, false);
                return;
            }

            if (!checkBoxKeyboardOffset.Checked)
            {
                return;
            }

            double offsetCount = 0;

            // An unparseable step gives 0, so the pose does not move.
            double.TryParse(textBoxKBOffsetCount.Text, out offsetCount);

            // Same axes as ProcessCmdKey, but the Control modifier rather than Shift selects
            // rotation.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Globals.FastModeXFormPose.Rotation.Y += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Y += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.Down:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Globals.FastModeXFormPose.Rotation.Y -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Y -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.Left:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Globals.FastModeXFormPose.Rotation.X -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.X -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.Right:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Globals.FastModeXFormPose.Rotation.X += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.X += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.PageDown:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Globals.FastModeXFormPose.Rotation.Z -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Z -= offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
                case Keys.PageUp:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        Globals.FastModeXFormPose.Rotation.Z += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    else
                    {
                        Globals.FastModeXFormPose.Center.Z += offsetCount;
                        scanPack.ApplyXFormPose(Globals.FastModeXFormPose);
                    }
                    break;
            }
        }

        /// <summary>
        /// Marks the processing window open for system state and fieldbus, clears vision overlays,
        /// optionally autostarts, and stores the window location.
        /// </summary>
        private void WeldingWindow_Shown(object sender, EventArgs e)
        {
            SystemStateManager.GetInstance().SetActivity(SystemActivities.ProcessingWindowOpen);
            DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.ProcessingWindowOpen, true);
            m_mainForm.SelectedJob.ClearVisionOverlayObjects();

            if (AutoStart)
            {
                buttonAction_Click(buttonAction, new EventArgs());
            }

            MainForm.WeldingWindowLocation = Location;
        }

        /// <summary>
        /// A close from outside buttonClose_Click aborts a busy job, runs cleanup and the close
        /// logic; every close then unhooks polling and main form events, resets the transform and
        /// disposes the per-group sequences.
        /// </summary>
        private void WeldingWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bClosingFromTaskbar)
            {
                if (weldingState != WeldingState.Idle)
                {
                    buttonAbort_Click(null, null);
                }

                WeldingWindowCleanup(false);
                buttonClose_Click(null, null);
            }

            // While the IO error signal is on, closing waits first.
            if (errorSignalOn)
            {
                DelayClosingForSignalMonitorStatus();
            }

            SystemStateManager.GetInstance().ClearActivity(SystemActivities.ProcessingWindowOpen);
            SystemStateManager.GetInstance().ClearActivity(SystemActivities.FetchingSMTraining);
            // Each handler hooked in Load is removed here, so polling stops updating this form
            // once it closes.
            m_mainForm.AbortRunningJobEvent -= M_mainForm_AbortRunningJobEvent;
            m_mainForm.StopRunningJobEvent -= M_mainForm_StopRunningJobEvent;
            ScannerPolling.PortCUpdateEvent -= ScannerPolling_PortCUpdateEvent;
            ScannerPolling.PortFUpdateEvent -= ScannerPolling_PortFUpdateEvent;
            ScannerPolling.portSUpdateEvent -= ScannerPolling_PortSUpdateEvent;
            m_mainForm.scanPack.BridgeStatusEvent -= ScanPack_BridgeStatusEvent;
            scanPack.ResetWork2WorldXform();

            // Every welding object in every per-group sequence is disposed and each list and group
            // map set to null, so these sequences are unusable afterwards.
            saveGroupSequence.Values.ToList().ForEach(ws =>
            {
                ws.GroupList.Keys.ToList().ForEach(k =>
                {
                });

                ws.GroupList.Clear();
                ws.GroupList = null;

                ws.WeldingList.Keys.ToList().ForEach(k =>
                {
                    ws.WeldingList[k].ForEach(wo =>
                    {
                        if (wo is ShapeWeldingObject)
                        {
                            ((ShapeWeldingObject)wo).Dispose();
                        }
                        else
                        {
                            wo.Dispose();
                        }
                    });
                    ws.WeldingList[k] = null;
                });

                ws.WeldingList.Clear();
                ws.WeldingList = null;
                ws.Dispose();
                ws = null;
            });

            saveGroupSequence.Clear();
        }

        void DelayClosingForSignalMonitorStatus()
        {
            if (errorSignalOn == false)
            {
                return;
            }

            // The delay is Math.Max(500, 250) * 2 = 1000 ms.
            Thread.Sleep(Math.Max(500, 250) * 2);
        }

        /// <summary>
        /// Loop mode checks guide and turns dump saving off and disabled; clearing loop enables
        /// dump saving again.
        /// </summary>
        private void checkBoxLoop_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLoop.Checked)
            {
                checkBoxSaveVectorDumpFile.Checked = false;
                checkBoxGuide.Checked = true;
            }
            DaltaNixSecurity1.SetCanEnable(checkBoxSaveVectorDumpFile, !checkBoxLoop.Checked);
        }

        /// <summary>
        /// The second SetCanEnable call decides the final state: guide is enabled only when
        /// box-only is off.
        /// </summary>
        private void checkBoxBoxOnly_CheckedChanged(object sender, EventArgs e)
        {
            DaltaNixSecurity1.SetCanEnable(checkBoxGuide, checkBoxBoxOnly.Checked);
            DaltaNixSecurity1.SetCanEnable(checkBoxGuide, !checkBoxBoxOnly.Checked);
            WeldShapesBase.BoxOnly = checkBoxBoxOnly.Checked;
            // The static box-only flag is set before the welding list is refreshed so shapes
            // rebuild in the new mode.
            m_mainForm.SelectedJob.UpdateWeldingList(false, false, false, true);
        }

        private void WeldingWindow_Move(object sender, EventArgs e)
        {
            MainForm.WeldingWindowLocation = Location;
        }

        /// <summary>
        /// Only the exact OK and Failed texts change the color; any other text keeps the current
        /// color.
        /// </summary>
        private void labelLastCycleStatus_TextChanged(object sender, EventArgs e)
        {
            if (labelLastCycleStatus.Text == DaltaNix.Properties.Resources.LastSequenceStatusOK)
            {
                labelLastCycleStatus.ForeColor = Color.Green;
            }
            else if (labelLastCycleStatus.Text == DaltaNix.Properties.Resources.LastSequenceStatusFailed)
            {
                labelLastCycleStatus.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// A non-null flag overrides AutoClose; the main form is passed as sender so the remote
        /// lock check allows the abort.
        /// </summary>
        private void M_mainForm_AbortRunningJobEvent(bool? autoClose)
        {
            if (autoClose != null)
            {
                AutoClose = autoClose.Value;
            }
            buttonAbort_Click(m_mainForm, null);
        }

        /// <summary>
        /// A stop request from the main form acts only while busy and sets AutoClose so the window
        /// closes when the scanner reports Idle.
        /// </summary>
        private void M_mainForm_StopRunningJobEvent()
        {
            if (weldingState == WeldingState.Busy)
            {
                AutoClose = true;
                buttonAction_Click(m_mainForm, null);
            }
        }

        /// <summary>
        /// Training is refused, reverting to Off, when laser optimization is on or a shape uses the
        /// guide; a job that is not trainable also switches back to Off.
        /// </summary>
        private void radioButtonSignalMonitorTrain_CheckedChanged(object sender, EventArgs e)
        {
            if (IsOverheadMeasurementMode())
            {
                return;
            }

            if (radioButtonSignalMonitorTrain.Checked)
            {
                if (m_mainForm.SelectedJob.LaserOptimization == true)
                {
                    radioButtonSignalMonitorOff.Checked = true;
                    m_mainForm.logsWindow.LogEvent(DaltaNix.Properties.Resources.CantTrainLaserOptimizationIsOn, ThreeDScanning.EventsMsgType.Error);
                    return;
                }

                if (!m_mainForm.SelectedJob.SignalMonitorData.IsTrainable())
                {
                    m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.JobIsNotTrainable, m_mainForm.SelectedJob.JobName), ThreeDScanning.EventsMsgType.Warning);
                    radioButtonSignalMonitorOff.Checked = true;
                }

                if (m_mainForm.SelectedJob.IsAnyShapeUsingGuide())
                {
                    radioButtonSignalMonitorOff.Checked = true;
                    m_mainForm.logsWindow.LogEvent(DaltaNix.Properties.Resources.CantTrainLaserOnMonitorWhenUsingGuide, ThreeDScanning.EventsMsgType.Error);
                    return;
                }

                // Training clears dry run and marks every signal for training before asking about
                // retraining.
                checkBoxDryRun.Checked = false;

                // For each signal with a probe that asks before retraining, a No answer clears
                // TrainConfirm so that signal keeps its previous training.
                for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
                {
                    m_mainForm.SelectedJob.SignalMonitorData.Signals[i].TrainConfirm = true;

                    if (!string.IsNullOrEmpty(m_mainForm.SelectedJob.SignalMonitorData.Signals[i].ProbeName) &&
                        m_mainForm.SelectedJob.SignalMonitorData.Signals[i].PromptForReTrain)
                    {
                        var dr = new OperatorInputDialog()
                        {
                            ShowDontAskAgain = false,
                            Buttons = MessageBoxButtons.YesNo,
                            MessageIcon = MessageBoxIcon.Question,
                            Message = String.Format(DaltaNix.Properties.Resources.DoYouWantToRetrain, m_mainForm.SelectedJob.SignalMonitorData.Signals[i].DisplayName)
                        }.ShowDialog();

                        if (dr == DialogResult.No)
                        {
                            m_mainForm.SelectedJob.SignalMonitorData.Signals[i].TrainConfirm = false;
                        }
                        else
                        {
                            m_mainForm.logsWindow.LogEvent(String.Format(DaltaNix.Properties.Resources.SignalWillBeRetrained, m_mainForm.SelectedJob.SignalMonitorData.Signals[i].DisplayName), ThreeDScanning.EventsMsgType.Info);
                        }
                    }
                }

                // After the prompts, the main form is switched into training mode.
                m_mainForm.SetSignalMonitorToTrain();
            }
        }

        /// <summary>
        /// Off turns signal monitoring off on the main form; it is also triggered when dry run or a
        /// refused training forces Off.
        /// </summary>
        private void radioButtonSignalMonitorOff_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSignalMonitorOff.Checked)
            {
                m_mainForm.TurnOffSignalMonitor();
            }
        }

        /// <summary>
        /// Monitoring forbids dry run, then switches the main form to monitor mode.
        /// </summary>
        private void radioButtonSignalMonitorMonitor_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSignalMonitorMonitor.Checked)
            {
                checkBoxDryRun.Checked = false;
                m_mainForm.SetSignalMonitorToMonitor();
            }
        }

        /// <summary>
        /// Only in overhead mode do the laser type buttons change the scanner's overhead laser
        /// type.
        /// </summary>
        private void radioButtonLaserTypeTrace_CheckedChanged(object sender, EventArgs e)
        {
            if (IsOverheadMeasurementMode() &&  radioButtonLaserTypeTrace.Checked)
            {
                scanPack.OverheadMeasurementLaserType = Laser.Trace;
            }
        }

        private void radioButtonLaserTypeLaser_CheckedChanged(object sender, EventArgs e)
        {
            if (IsOverheadMeasurementMode() && radioButtonLaserTypeLaser.Checked)
            {
                scanPack.OverheadMeasurementLaserType = Laser.Marking;
            }
        }

        /// <summary>
        /// Dry run forces the monitor to Off.
        /// </summary>
        private void checkBoxDryRun_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxDryRun.Checked)
            {
                radioButtonSignalMonitorOff.Checked = true;
            }
        }

        /// <summary>
        /// Clears the fieldbus processing-window status and turns alignment laser processing off.
        /// </summary>
        private void WeldingWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            DaltaNix.ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.ProcessingWindowOpen, false);

            scanPack.AlignmentLaserProcessing = false;
        }

        /// <summary>
        /// Keyboard offset on turns alignment laser processing on, so the pose changes from the key
        /// handlers can be seen.
        /// </summary>
        private void checkBoxKeyboardOffset_CheckedChanged(object sender, EventArgs e)
        {
            scanPack.AlignmentLaserProcessing = checkBoxKeyboardOffset.Checked;
        }

        /// <summary>
        /// Saving a dump file clears guide, loop, dry run, fast mode and box-only, leaving a plain
        /// recording run.
        /// </summary>
        private void checkBoxSaveVectorDumpFile_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSaveVectorDumpFile.Checked)
            {
                checkBoxGuide.Checked = false;
                checkBoxLoop.Checked = false;
                checkBoxDryRun.Checked = false;
                checkBoxFastMode.Checked = false;
                checkBoxBoxOnly.Checked = false;
            }
        }

        /// <summary>
        /// The isDisposed guard lets the release steps run once; managed release disposes
        /// components and restarts the discovery monitor stopped in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            UtilityMethods.DisposeImplementation(
                disposing,
                ref isDisposed,
                releaseManagedResources: () =>
                {
                    components?.Dispose();

                    m_mainForm.StartStopEvrariaLaserDiscoveryMonitor(true);
                },
                releaseUnmanagedResources: () =>
                {
                    base.Dispose(disposing);
                },
                releaseLargeFields: null);
        }

        /// <summary>
        /// Holding Control while clicking Start passes selectJob true to LDD recording and to the
        /// button image.
        /// </summary>
        private void lddTeachStart_Click(object sender, EventArgs e)
        {
            bool selectJob = (Control.ModifierKeys & Keys.Control) != 0;
            m_mainForm.EnableLDDRecording(true, selectJob);
            m_mainForm.SetLDDRecordButtonImage(selectJob);
        }

        /// <summary>
        /// Abort and Stop both end LDD recording on the main form, Abort discarding through
        /// AbortLDDRecording, Stop through EnableLDDRecording(false, false).
        /// </summary>
        private void lddTeachAbort_Click(object sender, EventArgs e)
        {
            m_mainForm.AbortLDDRecording();
        }

        private void lddTeachStop_Click(object sender, EventArgs e)
        {
            m_mainForm.EnableLDDRecording(false, false);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: buttonAction is the accept button and buttonClose the cancel button, so
        /// Enter and Escape reach them; KeyPreview lets the form see keys before its controls; the
        /// load, shown, closing, closed, key and move handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldingWindow));
            this.buttonAction = new System.Windows.Forms.Button();
            this.labellableObjectName = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxFastMode = new System.Windows.Forms.CheckBox();
            this.checkBoxLoop = new System.Windows.Forms.CheckBox();
            this.panelWeldingWindow = new System.Windows.Forms.Panel();
            this.lddGroupBox = new System.Windows.Forms.GroupBox();
            this.lddTeachStart = new System.Windows.Forms.Button();
            this.lddTeachStop = new System.Windows.Forms.Button();
            this.lddTeachAbort = new System.Windows.Forms.Button();
            this.groupBoxSave = new System.Windows.Forms.GroupBox();
            this.checkBoxSaveVectorDumpFile = new System.Windows.Forms.CheckBox();
            this.groupBoxSignalMonitor = new System.Windows.Forms.GroupBox();
            this.radioButtonSignalMonitorMonitor = new System.Windows.Forms.RadioButton();
            this.radioButtonSignalMonitorTrain = new System.Windows.Forms.RadioButton();
            this.radioButtonSignalMonitorOff = new System.Windows.Forms.RadioButton();
            this.groupBoxLaserType = new System.Windows.Forms.GroupBox();
            this.radioButtonLaserTypeLaser = new System.Windows.Forms.RadioButton();
            this.radioButtonLaserTypeTrace = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.blurringLabelStatus = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelErrors = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelWaitingFor = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxHeatBeat = new System.Windows.Forms.GroupBox();
            this.ledBulbGPO16 = new DaltaNix.Helpers.UIControls.LEDBulb();
            this.groupBoxLastCycle = new System.Windows.Forms.GroupBox();
            this.labellableExpectedCycleTime = new System.Windows.Forms.Label();
            this.labelLastCycleStatus = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.groupBoxProcessing = new System.Windows.Forms.GroupBox();
            this.labelProcessingObject = new System.Windows.Forms.Label();
            this.blurringLabelProcessingObject = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.labelProcessingGroup = new System.Windows.Forms.Label();
            this.blurringLabelProcessingGroup = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.groupBoxQueueing = new System.Windows.Forms.GroupBox();
            this.labelCurrentGroupLabel = new System.Windows.Forms.Label();
            this.labelCurrentObjectName = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.labelCurrentGroup = new DaltaNix.Helpers.UIControls.BlurringLabel();
            this.groupBoxOverrideProcessingParameter = new System.Windows.Forms.GroupBox();
            this.comboBoxProcessingParameter = new System.Windows.Forms.ComboBox();
            this.checkBoxBoxOnly = new System.Windows.Forms.CheckBox();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.groupBoxKeyboard = new System.Windows.Forms.GroupBox();
            this.textBoxKBOffsetCount = new System.Windows.Forms.TextBox();
            this.checkBoxKeyboardOffset = new System.Windows.Forms.CheckBox();
            this.checkBoxDryRun = new System.Windows.Forms.CheckBox();
            this.checkBoxGuide = new System.Windows.Forms.CheckBox();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.groupBoxWelds = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelWelding = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DaltaNixSecurity1 = new DaltaNix.Security.DaltaNixSecurity(this.components);
            this.panelWeldingWindow.SuspendLayout();
            this.lddGroupBox.SuspendLayout();
            this.groupBoxSave.SuspendLayout();
            this.groupBoxSignalMonitor.SuspendLayout();
            this.groupBoxLaserType.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxHeatBeat.SuspendLayout();
            this.groupBoxLastCycle.SuspendLayout();
            this.groupBoxProcessing.SuspendLayout();
            this.groupBoxQueueing.SuspendLayout();
            this.groupBoxOverrideProcessingParameter.SuspendLayout();
            this.groupBoxKeyboard.SuspendLayout();
            this.groupBoxWelds.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAction
            // 
            resources.ApplyResources(this.buttonAction, "buttonAction");
            this.buttonAction.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixSecurity1.SetCanEnable(this.buttonAction, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.buttonAction, new DaltaNix.Security.Function[1]);
            this.buttonAction.Name = "buttonAction";
            this.toolTip1.SetToolTip(this.buttonAction, resources.GetString("buttonAction.ToolTip"));
            this.buttonAction.UseVisualStyleBackColor = true;
            this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
            // 
            // labellableObjectName
            // 
            resources.ApplyResources(this.labellableObjectName, "labellableObjectName");
            this.labellableObjectName.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.labellableObjectName, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.labellableObjectName, new DaltaNix.Security.Function[1]);
            this.labellableObjectName.Name = "labellableObjectName";
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.buttonClose, true);
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DaltaNixSecurity1.SetFunctionGroup(this.buttonClose, new DaltaNix.Security.Function[1]);
            this.buttonClose.Name = "buttonClose";
            this.toolTip1.SetToolTip(this.buttonClose, resources.GetString("buttonClose.ToolTip"));
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // checkBoxFastMode
            // 
            resources.ApplyResources(this.checkBoxFastMode, "checkBoxFastMode");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxFastMode, true);
            this.checkBoxFastMode.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxFastMode.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxFastMode, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.checkBoxFastMode.Name = "checkBoxFastMode";
            this.toolTip1.SetToolTip(this.checkBoxFastMode, resources.GetString("checkBoxFastMode.ToolTip"));
            this.checkBoxFastMode.UseVisualStyleBackColor = true;
            this.checkBoxFastMode.CheckedChanged += new System.EventHandler(this.checkBoxFastMode_CheckedChanged);
            // 
            // checkBoxLoop
            // 
            resources.ApplyResources(this.checkBoxLoop, "checkBoxLoop");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxLoop, true);
            this.checkBoxLoop.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxLoop.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxLoop, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.checkBoxLoop.Name = "checkBoxLoop";
            this.toolTip1.SetToolTip(this.checkBoxLoop, resources.GetString("checkBoxLoop.ToolTip"));
            this.checkBoxLoop.UseVisualStyleBackColor = true;
            this.checkBoxLoop.CheckedChanged += new System.EventHandler(this.checkBoxLoop_CheckedChanged);
            // 
            // panelWeldingWindow
            // 
            this.panelWeldingWindow.BackColor = System.Drawing.Color.White;
            this.panelWeldingWindow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DaltaNixSecurity1.SetCanEnable(this.panelWeldingWindow, true);
            this.panelWeldingWindow.Controls.Add(this.lddGroupBox);
            this.panelWeldingWindow.Controls.Add(this.buttonClose);
            this.panelWeldingWindow.Controls.Add(this.groupBoxSave);
            this.panelWeldingWindow.Controls.Add(this.groupBoxSignalMonitor);
            this.panelWeldingWindow.Controls.Add(this.groupBoxLaserType);
            this.panelWeldingWindow.Controls.Add(this.groupBox4);
            this.panelWeldingWindow.Controls.Add(this.groupBox3);
            this.panelWeldingWindow.Controls.Add(this.groupBox2);
            this.panelWeldingWindow.Controls.Add(this.groupBoxHeatBeat);
            this.panelWeldingWindow.Controls.Add(this.groupBoxLastCycle);
            this.panelWeldingWindow.Controls.Add(this.groupBoxProcessing);
            this.panelWeldingWindow.Controls.Add(this.groupBoxQueueing);
            this.panelWeldingWindow.Controls.Add(this.groupBoxOverrideProcessingParameter);
            this.panelWeldingWindow.Controls.Add(this.checkBoxBoxOnly);
            this.panelWeldingWindow.Controls.Add(this.buttonPreview);
            this.panelWeldingWindow.Controls.Add(this.groupBoxKeyboard);
            this.panelWeldingWindow.Controls.Add(this.checkBoxDryRun);
            this.panelWeldingWindow.Controls.Add(this.checkBoxGuide);
            this.panelWeldingWindow.Controls.Add(this.buttonAbort);
            this.panelWeldingWindow.Controls.Add(this.checkBoxFastMode);
            this.panelWeldingWindow.Controls.Add(this.checkBoxLoop);
            this.panelWeldingWindow.Controls.Add(this.groupBoxWelds);
            this.panelWeldingWindow.Controls.Add(this.buttonAction);
            resources.ApplyResources(this.panelWeldingWindow, "panelWeldingWindow");
            this.DaltaNixSecurity1.SetFunctionGroup(this.panelWeldingWindow, new DaltaNix.Security.Function[1]);
            this.panelWeldingWindow.Name = "panelWeldingWindow";
            // 
            // lddGroupBox
            // 
            resources.ApplyResources(this.lddGroupBox, "lddGroupBox");
            this.DaltaNixSecurity1.SetCanEnable(this.lddGroupBox, true);
            this.lddGroupBox.Controls.Add(this.lddTeachStart);
            this.lddGroupBox.Controls.Add(this.lddTeachStop);
            this.lddGroupBox.Controls.Add(this.lddTeachAbort);
            this.DaltaNixSecurity1.SetFunctionGroup(this.lddGroupBox, new DaltaNix.Security.Function[1]);
            this.lddGroupBox.Name = "lddGroupBox";
            this.lddGroupBox.TabStop = false;
            // 
            // lddTeachStart
            // 
            this.lddTeachStart.BackColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetCanEnable(this.lddTeachStart, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.lddTeachStart, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.lddTeachStart, "lddTeachStart");
            this.lddTeachStart.Name = "lddTeachStart";
            this.lddTeachStart.UseVisualStyleBackColor = false;
            this.lddTeachStart.Click += new System.EventHandler(this.lddTeachStart_Click);
            // 
            // lddTeachStop
            // 
            this.lddTeachStop.BackColor = System.Drawing.Color.LightGreen;
            this.DaltaNixSecurity1.SetCanEnable(this.lddTeachStop, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.lddTeachStop, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.lddTeachStop, "lddTeachStop");
            this.lddTeachStop.Name = "lddTeachStop";
            this.lddTeachStop.UseVisualStyleBackColor = false;
            this.lddTeachStop.Click += new System.EventHandler(this.lddTeachStop_Click);
            // 
            // lddTeachAbort
            // 
            this.lddTeachAbort.BackColor = System.Drawing.Color.Salmon;
            this.DaltaNixSecurity1.SetCanEnable(this.lddTeachAbort, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.lddTeachAbort, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.lddTeachAbort, "lddTeachAbort");
            this.lddTeachAbort.Name = "lddTeachAbort";
            this.lddTeachAbort.UseVisualStyleBackColor = false;
            this.lddTeachAbort.Click += new System.EventHandler(this.lddTeachAbort_Click);
            // 
            // groupBoxSave
            // 
            resources.ApplyResources(this.groupBoxSave, "groupBoxSave");
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxSave, true);
            this.groupBoxSave.Controls.Add(this.checkBoxSaveVectorDumpFile);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxSave, new DaltaNix.Security.Function[1]);
            this.groupBoxSave.Name = "groupBoxSave";
            this.groupBoxSave.TabStop = false;
            // 
            // checkBoxSaveVectorDumpFile
            // 
            resources.ApplyResources(this.checkBoxSaveVectorDumpFile, "checkBoxSaveVectorDumpFile");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxSaveVectorDumpFile, true);
            this.checkBoxSaveVectorDumpFile.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxSaveVectorDumpFile.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxSaveVectorDumpFile, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.checkBoxSaveVectorDumpFile.Name = "checkBoxSaveVectorDumpFile";
            this.toolTip1.SetToolTip(this.checkBoxSaveVectorDumpFile, resources.GetString("checkBoxSaveVectorDumpFile.ToolTip"));
            this.checkBoxSaveVectorDumpFile.UseVisualStyleBackColor = true;
            this.checkBoxSaveVectorDumpFile.CheckedChanged += new System.EventHandler(this.checkBoxSaveVectorDumpFile_CheckedChanged);
            // 
            // groupBoxSignalMonitor
            // 
            resources.ApplyResources(this.groupBoxSignalMonitor, "groupBoxSignalMonitor");
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxSignalMonitor, true);
            this.groupBoxSignalMonitor.Controls.Add(this.radioButtonSignalMonitorMonitor);
            this.groupBoxSignalMonitor.Controls.Add(this.radioButtonSignalMonitorTrain);
            this.groupBoxSignalMonitor.Controls.Add(this.radioButtonSignalMonitorOff);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxSignalMonitor, new DaltaNix.Security.Function[1]);
            this.groupBoxSignalMonitor.Name = "groupBoxSignalMonitor";
            this.groupBoxSignalMonitor.TabStop = false;
            // 
            // radioButtonSignalMonitorMonitor
            // 
            resources.ApplyResources(this.radioButtonSignalMonitorMonitor, "radioButtonSignalMonitorMonitor");
            this.DaltaNixSecurity1.SetCanEnable(this.radioButtonSignalMonitorMonitor, true);
            this.radioButtonSignalMonitorMonitor.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.radioButtonSignalMonitorMonitor, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.radioButtonSignalMonitorMonitor.Name = "radioButtonSignalMonitorMonitor";
            this.radioButtonSignalMonitorMonitor.UseVisualStyleBackColor = true;
            this.radioButtonSignalMonitorMonitor.CheckedChanged += new System.EventHandler(this.radioButtonSignalMonitorMonitor_CheckedChanged);
            // 
            // radioButtonSignalMonitorTrain
            // 
            resources.ApplyResources(this.radioButtonSignalMonitorTrain, "radioButtonSignalMonitorTrain");
            this.DaltaNixSecurity1.SetCanEnable(this.radioButtonSignalMonitorTrain, true);
            this.radioButtonSignalMonitorTrain.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.radioButtonSignalMonitorTrain, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.radioButtonSignalMonitorTrain.Name = "radioButtonSignalMonitorTrain";
            this.radioButtonSignalMonitorTrain.UseVisualStyleBackColor = true;
            this.radioButtonSignalMonitorTrain.CheckedChanged += new System.EventHandler(this.radioButtonSignalMonitorTrain_CheckedChanged);
            // 
            // radioButtonSignalMonitorOff
            // 
            resources.ApplyResources(this.radioButtonSignalMonitorOff, "radioButtonSignalMonitorOff");
            this.DaltaNixSecurity1.SetCanEnable(this.radioButtonSignalMonitorOff, true);
            this.radioButtonSignalMonitorOff.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.radioButtonSignalMonitorOff, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.radioButtonSignalMonitorOff.Name = "radioButtonSignalMonitorOff";
            this.radioButtonSignalMonitorOff.UseVisualStyleBackColor = true;
            this.radioButtonSignalMonitorOff.CheckedChanged += new System.EventHandler(this.radioButtonSignalMonitorOff_CheckedChanged);
            // 
            // groupBoxLaserType
            // 
            this.groupBoxLaserType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxLaserType, true);
            this.groupBoxLaserType.Controls.Add(this.radioButtonLaserTypeLaser);
            this.groupBoxLaserType.Controls.Add(this.radioButtonLaserTypeTrace);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxLaserType, new DaltaNix.Security.Function[1]);
            this.groupBoxLaserType.Location = new System.Drawing.Point(11, 431);
            this.groupBoxLaserType.Name = "groupBoxLaserType";
            this.groupBoxLaserType.Size = new System.Drawing.Size(100, 102);
            this.groupBoxLaserType.TabIndex = 42;
            this.groupBoxLaserType.TabStop = false;
            this.groupBoxLaserType.Text = "Laser Type";
            this.groupBoxLaserType.Visible = false;
            // 
            // radioButtonLaserTypeLaser
            // 
            this.radioButtonLaserTypeLaser.Appearance = System.Windows.Forms.Appearance.Button;
            this.DaltaNixSecurity1.SetCanEnable(this.radioButtonLaserTypeLaser, true);
            this.radioButtonLaserTypeLaser.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.radioButtonLaserTypeLaser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DaltaNixSecurity1.SetFunctionGroup(this.radioButtonLaserTypeLaser, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.radioButtonLaserTypeLaser.Location = new System.Drawing.Point(7, 58);
            this.radioButtonLaserTypeLaser.Name = "radioButtonLaserTypeLaser";
            this.radioButtonLaserTypeLaser.Size = new System.Drawing.Size(86, 27);
            this.radioButtonLaserTypeLaser.TabIndex = 1;
            this.radioButtonLaserTypeLaser.Text = "Laser";
            this.radioButtonLaserTypeLaser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonLaserTypeLaser.UseVisualStyleBackColor = true;
            this.radioButtonLaserTypeLaser.CheckedChanged += new System.EventHandler(this.radioButtonLaserTypeLaser_CheckedChanged);
            // 
            // radioButtonLaserTypeTrace
            // 
            this.radioButtonLaserTypeTrace.Appearance = System.Windows.Forms.Appearance.Button;
            this.DaltaNixSecurity1.SetCanEnable(this.radioButtonLaserTypeTrace, true);
            this.radioButtonLaserTypeTrace.Checked = true;
            this.radioButtonLaserTypeTrace.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.radioButtonLaserTypeTrace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DaltaNixSecurity1.SetFunctionGroup(this.radioButtonLaserTypeTrace, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.radioButtonLaserTypeTrace.Location = new System.Drawing.Point(7, 22);
            this.radioButtonLaserTypeTrace.Name = "radioButtonLaserTypeTrace";
            this.radioButtonLaserTypeTrace.Size = new System.Drawing.Size(86, 27);
            this.radioButtonLaserTypeTrace.TabIndex = 0;
            this.radioButtonLaserTypeTrace.TabStop = true;
            this.radioButtonLaserTypeTrace.Text = "Trace";
            this.radioButtonLaserTypeTrace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonLaserTypeTrace.UseVisualStyleBackColor = true;
            this.radioButtonLaserTypeTrace.CheckedChanged += new System.EventHandler(this.radioButtonLaserTypeTrace_CheckedChanged);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.DaltaNixSecurity1.SetCanEnable(this.groupBox4, true);
            this.groupBox4.Controls.Add(this.blurringLabelStatus);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBox4, new DaltaNix.Security.Function[1]);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // blurringLabelStatus
            // 
            this.blurringLabelStatus.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.blurringLabelStatus, true);
            this.blurringLabelStatus.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelStatus.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.blurringLabelStatus, "blurringLabelStatus");
            this.DaltaNixSecurity1.SetFunctionGroup(this.blurringLabelStatus, new DaltaNix.Security.Function[1]);
            this.blurringLabelStatus.IsMultiline = false;
            this.blurringLabelStatus.Name = "blurringLabelStatus";
            this.blurringLabelStatus.Timeout = 1000;
            // 
            // groupBox3
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.groupBox3, true);
            this.groupBox3.Controls.Add(this.flowLayoutPanelErrors);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBox3, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // flowLayoutPanelErrors
            // 
            resources.ApplyResources(this.flowLayoutPanelErrors, "flowLayoutPanelErrors");
            this.flowLayoutPanelErrors.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanelErrors, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanelErrors, new DaltaNix.Security.Function[1]);
            this.flowLayoutPanelErrors.Name = "flowLayoutPanelErrors";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.DaltaNixSecurity1.SetCanEnable(this.groupBox2, true);
            this.groupBox2.Controls.Add(this.flowLayoutPanelWaitingFor);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBox2, new DaltaNix.Security.Function[1]);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // flowLayoutPanelWaitingFor
            // 
            resources.ApplyResources(this.flowLayoutPanelWaitingFor, "flowLayoutPanelWaitingFor");
            this.flowLayoutPanelWaitingFor.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanelWaitingFor, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanelWaitingFor, new DaltaNix.Security.Function[1]);
            this.flowLayoutPanelWaitingFor.Name = "flowLayoutPanelWaitingFor";
            // 
            // groupBoxHeatBeat
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxHeatBeat, true);
            this.groupBoxHeatBeat.Controls.Add(this.ledBulbGPO16);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxHeatBeat, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.groupBoxHeatBeat, "groupBoxHeatBeat");
            this.groupBoxHeatBeat.Name = "groupBoxHeatBeat";
            this.groupBoxHeatBeat.TabStop = false;
            // 
            // ledBulbGPO16
            // 
            resources.ApplyResources(this.ledBulbGPO16, "ledBulbGPO16");
            this.ledBulbGPO16.AutSizedFont = false;
            this.ledBulbGPO16.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.ledBulbGPO16, true);
            this.ledBulbGPO16.Color = System.Drawing.Color.Gold;
            this.ledBulbGPO16.DarkDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.DaltaNixSecurity1.SetFunctionGroup(this.ledBulbGPO16, new DaltaNix.Security.Function[1]);
            this.ledBulbGPO16.Name = "ledBulbGPO16";
            this.ledBulbGPO16.On = false;
            this.ledBulbGPO16.TextString = "";
            // 
            // groupBoxLastCycle
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxLastCycle, true);
            this.groupBoxLastCycle.Controls.Add(this.labellableExpectedCycleTime);
            this.groupBoxLastCycle.Controls.Add(this.labelLastCycleStatus);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxLastCycle, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.groupBoxLastCycle, "groupBoxLastCycle");
            this.groupBoxLastCycle.Name = "groupBoxLastCycle";
            this.groupBoxLastCycle.TabStop = false;
            // 
            // labellableExpectedCycleTime
            // 
            resources.ApplyResources(this.labellableExpectedCycleTime, "labellableExpectedCycleTime");
            this.labellableExpectedCycleTime.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.labellableExpectedCycleTime, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.labellableExpectedCycleTime, new DaltaNix.Security.Function[1]);
            this.labellableExpectedCycleTime.Name = "labellableExpectedCycleTime";
            // 
            // labelLastCycleStatus
            // 
            this.labelLastCycleStatus.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.labelLastCycleStatus, true);
            this.labelLastCycleStatus.ColorToChange = System.Drawing.Color.Gold;
            this.labelLastCycleStatus.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(this.labelLastCycleStatus, "labelLastCycleStatus");
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelLastCycleStatus, new DaltaNix.Security.Function[1]);
            this.labelLastCycleStatus.IsMultiline = false;
            this.labelLastCycleStatus.Name = "labelLastCycleStatus";
            this.labelLastCycleStatus.Timeout = 1000;
            this.labelLastCycleStatus.TextChanged += new System.EventHandler(this.labelLastCycleStatus_TextChanged);
            // 
            // groupBoxProcessing
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxProcessing, true);
            this.groupBoxProcessing.Controls.Add(this.labelProcessingObject);
            this.groupBoxProcessing.Controls.Add(this.blurringLabelProcessingObject);
            this.groupBoxProcessing.Controls.Add(this.labelProcessingGroup);
            this.groupBoxProcessing.Controls.Add(this.blurringLabelProcessingGroup);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxProcessing, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.groupBoxProcessing, "groupBoxProcessing");
            this.groupBoxProcessing.Name = "groupBoxProcessing";
            this.groupBoxProcessing.TabStop = false;
            // 
            // labelProcessingObject
            // 
            resources.ApplyResources(this.labelProcessingObject, "labelProcessingObject");
            this.labelProcessingObject.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.labelProcessingObject, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelProcessingObject, new DaltaNix.Security.Function[1]);
            this.labelProcessingObject.Name = "labelProcessingObject";
            // 
            // blurringLabelProcessingObject
            // 
            resources.ApplyResources(this.blurringLabelProcessingObject, "blurringLabelProcessingObject");
            this.blurringLabelProcessingObject.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.blurringLabelProcessingObject, true);
            this.blurringLabelProcessingObject.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelProcessingObject.ColorToRetain = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.blurringLabelProcessingObject, new DaltaNix.Security.Function[1]);
            this.blurringLabelProcessingObject.IsMultiline = false;
            this.blurringLabelProcessingObject.Name = "blurringLabelProcessingObject";
            this.blurringLabelProcessingObject.Timeout = 1000;
            // 
            // labelProcessingGroup
            // 
            resources.ApplyResources(this.labelProcessingGroup, "labelProcessingGroup");
            this.DaltaNixSecurity1.SetCanEnable(this.labelProcessingGroup, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelProcessingGroup, new DaltaNix.Security.Function[1]);
            this.labelProcessingGroup.Name = "labelProcessingGroup";
            // 
            // blurringLabelProcessingGroup
            // 
            resources.ApplyResources(this.blurringLabelProcessingGroup, "blurringLabelProcessingGroup");
            this.blurringLabelProcessingGroup.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.blurringLabelProcessingGroup, true);
            this.blurringLabelProcessingGroup.ColorToChange = System.Drawing.Color.Gold;
            this.blurringLabelProcessingGroup.ColorToRetain = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.blurringLabelProcessingGroup, new DaltaNix.Security.Function[1]);
            this.blurringLabelProcessingGroup.IsMultiline = false;
            this.blurringLabelProcessingGroup.Name = "blurringLabelProcessingGroup";
            this.blurringLabelProcessingGroup.Timeout = 1000;
            // 
            // groupBoxQueueing
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxQueueing, true);
            this.groupBoxQueueing.Controls.Add(this.labelCurrentGroupLabel);
            this.groupBoxQueueing.Controls.Add(this.labelCurrentObjectName);
            this.groupBoxQueueing.Controls.Add(this.labellableObjectName);
            this.groupBoxQueueing.Controls.Add(this.labelCurrentGroup);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxQueueing, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.groupBoxQueueing, "groupBoxQueueing");
            this.groupBoxQueueing.Name = "groupBoxQueueing";
            this.groupBoxQueueing.TabStop = false;
            // 
            // labelCurrentGroupLabel
            // 
            resources.ApplyResources(this.labelCurrentGroupLabel, "labelCurrentGroupLabel");
            this.DaltaNixSecurity1.SetCanEnable(this.labelCurrentGroupLabel, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelCurrentGroupLabel, new DaltaNix.Security.Function[1]);
            this.labelCurrentGroupLabel.Name = "labelCurrentGroupLabel";
            // 
            // labelCurrentObjectName
            // 
            resources.ApplyResources(this.labelCurrentObjectName, "labelCurrentObjectName");
            this.labelCurrentObjectName.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.labelCurrentObjectName, true);
            this.labelCurrentObjectName.ColorToChange = System.Drawing.Color.Gold;
            this.labelCurrentObjectName.ColorToRetain = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelCurrentObjectName, new DaltaNix.Security.Function[1]);
            this.labelCurrentObjectName.IsMultiline = false;
            this.labelCurrentObjectName.Name = "labelCurrentObjectName";
            this.labelCurrentObjectName.Timeout = 1000;
            // 
            // labelCurrentGroup
            // 
            resources.ApplyResources(this.labelCurrentGroup, "labelCurrentGroup");
            this.labelCurrentGroup.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.labelCurrentGroup, true);
            this.labelCurrentGroup.ColorToChange = System.Drawing.Color.Gold;
            this.labelCurrentGroup.ColorToRetain = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.labelCurrentGroup, new DaltaNix.Security.Function[1]);
            this.labelCurrentGroup.IsMultiline = false;
            this.labelCurrentGroup.Name = "labelCurrentGroup";
            this.labelCurrentGroup.Timeout = 1000;
            // 
            // groupBoxOverrideProcessingParameter
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxOverrideProcessingParameter, true);
            this.groupBoxOverrideProcessingParameter.Controls.Add(this.comboBoxProcessingParameter);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxOverrideProcessingParameter, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.groupBoxOverrideProcessingParameter, "groupBoxOverrideProcessingParameter");
            this.groupBoxOverrideProcessingParameter.Name = "groupBoxOverrideProcessingParameter";
            this.groupBoxOverrideProcessingParameter.TabStop = false;
            // 
            // comboBoxProcessingParameter
            // 
            this.comboBoxProcessingParameter.BackColor = System.Drawing.Color.Gainsboro;
            this.DaltaNixSecurity1.SetCanEnable(this.comboBoxProcessingParameter, true);
            this.comboBoxProcessingParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxProcessingParameter, "comboBoxProcessingParameter");
            this.comboBoxProcessingParameter.FormattingEnabled = true;
            this.DaltaNixSecurity1.SetFunctionGroup(this.comboBoxProcessingParameter, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.comboBoxProcessingParameter.Name = "comboBoxProcessingParameter";
            this.comboBoxProcessingParameter.SelectedIndexChanged += new System.EventHandler(this.comboBoxProcessingParameter_SelectedIndexChanged);
            // 
            // checkBoxBoxOnly
            // 
            resources.ApplyResources(this.checkBoxBoxOnly, "checkBoxBoxOnly");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxBoxOnly, true);
            this.checkBoxBoxOnly.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxBoxOnly.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxBoxOnly, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.checkBoxBoxOnly.Name = "checkBoxBoxOnly";
            this.toolTip1.SetToolTip(this.checkBoxBoxOnly, resources.GetString("checkBoxBoxOnly.ToolTip"));
            this.checkBoxBoxOnly.UseVisualStyleBackColor = true;
            this.checkBoxBoxOnly.CheckedChanged += new System.EventHandler(this.checkBoxBoxOnly_CheckedChanged);
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.BackColor = System.Drawing.Color.Transparent;
            this.DaltaNixSecurity1.SetCanEnable(this.buttonPreview, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.buttonPreview, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.buttonPreview.Name = "buttonPreview";
            this.toolTip1.SetToolTip(this.buttonPreview, resources.GetString("buttonPreview.ToolTip"));
            this.buttonPreview.UseVisualStyleBackColor = false;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // groupBoxKeyboard
            // 
            resources.ApplyResources(this.groupBoxKeyboard, "groupBoxKeyboard");
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxKeyboard, true);
            this.groupBoxKeyboard.Controls.Add(this.textBoxKBOffsetCount);
            this.groupBoxKeyboard.Controls.Add(this.checkBoxKeyboardOffset);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxKeyboard, new DaltaNix.Security.Function[1]);
            this.groupBoxKeyboard.Name = "groupBoxKeyboard";
            this.groupBoxKeyboard.TabStop = false;
            // 
            // textBoxKBOffsetCount
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.textBoxKBOffsetCount, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.textBoxKBOffsetCount, new DaltaNix.Security.Function[1]);
            resources.ApplyResources(this.textBoxKBOffsetCount, "textBoxKBOffsetCount");
            this.textBoxKBOffsetCount.Name = "textBoxKBOffsetCount";
            // 
            // checkBoxKeyboardOffset
            // 
            resources.ApplyResources(this.checkBoxKeyboardOffset, "checkBoxKeyboardOffset");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxKeyboardOffset, true);
            this.checkBoxKeyboardOffset.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxKeyboardOffset.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxKeyboardOffset, new DaltaNix.Security.Function[1]);
            this.checkBoxKeyboardOffset.Name = "checkBoxKeyboardOffset";
            this.toolTip1.SetToolTip(this.checkBoxKeyboardOffset, resources.GetString("checkBoxKeyboardOffset.ToolTip"));
            this.checkBoxKeyboardOffset.UseVisualStyleBackColor = true;
            this.checkBoxKeyboardOffset.CheckedChanged += new System.EventHandler(this.checkBoxKeyboardOffset_CheckedChanged);
            // 
            // checkBoxDryRun
            // 
            resources.ApplyResources(this.checkBoxDryRun, "checkBoxDryRun");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxDryRun, true);
            this.checkBoxDryRun.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxDryRun.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxDryRun, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.checkBoxDryRun.Name = "checkBoxDryRun";
            this.toolTip1.SetToolTip(this.checkBoxDryRun, resources.GetString("checkBoxDryRun.ToolTip"));
            this.checkBoxDryRun.UseVisualStyleBackColor = true;
            this.checkBoxDryRun.CheckedChanged += new System.EventHandler(this.checkBoxDryRun_CheckedChanged);
            // 
            // checkBoxGuide
            // 
            resources.ApplyResources(this.checkBoxGuide, "checkBoxGuide");
            this.DaltaNixSecurity1.SetCanEnable(this.checkBoxGuide, true);
            this.checkBoxGuide.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.checkBoxGuide.FlatAppearance.CheckedBackColor = System.Drawing.Color.GreenYellow;
            this.DaltaNixSecurity1.SetFunctionGroup(this.checkBoxGuide, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Process_Options});
            this.checkBoxGuide.Name = "checkBoxGuide";
            this.toolTip1.SetToolTip(this.checkBoxGuide, resources.GetString("checkBoxGuide.ToolTip"));
            this.checkBoxGuide.UseVisualStyleBackColor = true;
            this.checkBoxGuide.CheckedChanged += new System.EventHandler(this.checkBoxGuide_CheckedChanged);
            // 
            // buttonAbort
            // 
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.BackColor = System.Drawing.Color.Red;
            this.DaltaNixSecurity1.SetCanEnable(this.buttonAbort, true);
            this.buttonAbort.ForeColor = System.Drawing.Color.White;
            this.DaltaNixSecurity1.SetFunctionGroup(this.buttonAbort, new DaltaNix.Security.Function[] {
            DaltaNix.Security.Function.Abort_Process});
            this.buttonAbort.Name = "buttonAbort";
            this.toolTip1.SetToolTip(this.buttonAbort, resources.GetString("buttonAbort.ToolTip"));
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // groupBoxWelds
            // 
            resources.ApplyResources(this.groupBoxWelds, "groupBoxWelds");
            this.DaltaNixSecurity1.SetCanEnable(this.groupBoxWelds, true);
            this.groupBoxWelds.Controls.Add(this.flowLayoutPanelWelding);
            this.DaltaNixSecurity1.SetFunctionGroup(this.groupBoxWelds, new DaltaNix.Security.Function[1]);
            this.groupBoxWelds.Name = "groupBoxWelds";
            this.groupBoxWelds.TabStop = false;
            // 
            // flowLayoutPanelWelding
            // 
            resources.ApplyResources(this.flowLayoutPanelWelding, "flowLayoutPanelWelding");
            this.flowLayoutPanelWelding.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DaltaNixSecurity1.SetCanEnable(this.flowLayoutPanelWelding, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.flowLayoutPanelWelding, new DaltaNix.Security.Function[1]);
            this.flowLayoutPanelWelding.Name = "flowLayoutPanelWelding";
            // 
            // toolTip1
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.toolTip1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.toolTip1, new DaltaNix.Security.Function[1]);
            // 
            // DaltaNixSecurity1
            // 
            this.DaltaNixSecurity1.SetCanEnable(this.DaltaNixSecurity1, true);
            this.DaltaNixSecurity1.SetFunctionGroup(this.DaltaNixSecurity1, new DaltaNix.Security.Function[1]);
            // 
            // WeldingWindow
            // 
            this.AcceptButton = this.buttonAction;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CancelButton = this.buttonClose;
            this.DaltaNixSecurity1.SetCanEnable(this, true);
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelWeldingWindow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.DaltaNixSecurity1.SetFunctionGroup(this, new DaltaNix.Security.Function[1]);
            this.KeyPreview = true;
            this.Name = "WeldingWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeldingWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WeldingWindow_FormClosed);
            this.Load += new System.EventHandler(this.WeldingWindow_Load);
            this.Shown += new System.EventHandler(this.WeldingWindow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WeldingWindow_KeyDown);
            this.Move += new System.EventHandler(this.WeldingWindow_Move);
            this.panelWeldingWindow.ResumeLayout(false);
            this.lddGroupBox.ResumeLayout(false);
            this.groupBoxSave.ResumeLayout(false);
            this.groupBoxSignalMonitor.ResumeLayout(false);
            this.groupBoxLaserType.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBoxHeatBeat.ResumeLayout(false);
            this.groupBoxLastCycle.ResumeLayout(false);
            this.groupBoxLastCycle.PerformLayout();
            this.groupBoxProcessing.ResumeLayout(false);
            this.groupBoxProcessing.PerformLayout();
            this.groupBoxQueueing.ResumeLayout(false);
            this.groupBoxQueueing.PerformLayout();
            this.groupBoxOverrideProcessingParameter.ResumeLayout(false);
            this.groupBoxKeyboard.ResumeLayout(false);
            this.groupBoxKeyboard.PerformLayout();
            this.groupBoxWelds.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
