/*
 * Hosts a dock panel of eleven status sub-windows and routes live scanner data into them. The
 * constructor creates every sub-window once and sets HideOnClose, so closing one only hides it and
 * the Show methods can dock the same instance again. On Load the layout is restored from a
 * per-user XML file, or a default arrangement is built, and handlers are attached to the
 * bridge-status and temperature events; FormClosing detaches them. Bridge status is marshalled to
 * the UI thread and pushed only into visible windows, while the Set methods forward values
 * straight to the dirty-sensor and overview windows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DaltaNix.SystemStatus;
using ScanPackHelper;
using DaltaNix.Helpers;
using DigitalRune.Windows.Docking;


namespace DaltaNix
{
	/// <summary>
	/// SystemStatus window that keeps track of opened system status windows
	/// </summary>
	public class SystemStatusWindow : ToolWindow
    {
        #region global members
        /// <summary>
        /// Main form
        /// </summary>
        private MainForm mainForm;
        #endregion

        #region component
        /// <summary>
        /// Dock panel choose
        /// </summary>

        private DeserializeDockableForm deserializeDockContent;
        #endregion

        #region system status windows
        /// <summary>
        /// Event statuse
        /// </summary>
        private SystemStatusEventStatusWindow systemStatusEventStatusWindow;
        /// <summary>
        /// Status byte
        /// </summary>
        private SystemStatusStatusBytesWindow systemStatusStatusBytesWindow;
        /// <summary>
        /// Wait event status
        /// </summary>
        private SystemStatusWaitEventStatusWindow systemStatusWaitEventStatusWindow;
        /// <summary>
        /// Warnings
        /// </summary>
        private SystemStatusWarningWindow systemStatusWarningWindow;
        /// <summary>
        /// Register
        /// </summary>
        private SystemStatusRegistersWindow systemStatusRegistersWindow;
        /// <summary>
        /// Overview
        /// </summary>
        private SystemStatusOverviewWindow systemStatusOverviewWindow;
        /// <summary>
        /// IO 
        /// </summary>
        private SystemStatusIOWindow systemStatusIOWindow;
        /// <summary>
        /// Window sensor
        /// </summary>
        private SystemStatusDirtyWindowSensorWindow systemStatusDirtyWindowSensorWindow;
        /// <summary>
        /// Stage position
        /// </summary>
        private SystemStatusStagePositions systemStatusStagePositionsWindow;
        /// <summary>
        /// Field bus
        /// </summary>
        private SystemStatusFieldbusDefinition systemStatusFieldbusDefinition;
        /// <summary>
        /// Transform definition
        /// </summary>
        private SystemStatusTransformsWindow systemStatusTransformsWindow;
        #endregion

        #region components
        /// <summary>
        /// Containers componenets
        /// </summary>
        private IContainer components;
        #endregion

        #region controls
        /// <summary>
        /// Dock panel control
        /// </summary>
        private DigitalRune.Windows.Docking.DockPanel dockPanel;
		/// <summary>
		/// Shown in place of the dock panel while disconnected; the write-only Connected property
		/// always sets the two visibilities to opposite values, so exactly one of them is visible
		/// after any assignment.
		/// </summary>
		private System.Windows.Forms.Label labelDisconnected;
		#endregion

		#region public
		/// <summary>
		/// Set/get bool if connected
		/// </summary>
		public bool Connected { set { dockPanel.Visible = value; labelDisconnected.Visible = !value; }	}
		#endregion

		/// <summary>
		/// Every sub-window is created here, before any docking, so GetContentFromPersistString and
		/// the Show methods always have a live instance to return; none of them is placed in the
		/// dock panel until Load or a Show call.
		/// </summary>
		public SystemStatusWindow(MainForm mainform)
        {
            // mainform is dereferenced below for scanPack and
            // DaltaNixConfig.FieldbusControlOptions, so a null form or options object throws
            // during construction.
            mainForm = mainform;

            // Creates dockPanel and labelDisconnected, which Connected, Load and every Show method
            // dereference.
            InitializeComponent();

            // Stored as a delegate so LoadFromXml can map each saved layout entry back to the
            // instances created below rather than building new ones.
            deserializeDockContent = GetContentFromPersistString;
            systemStatusEventStatusWindow = new SystemStatusEventStatusWindow();
            systemStatusStatusBytesWindow = new SystemStatusStatusBytesWindow();
            systemStatusWaitEventStatusWindow = new SystemStatusWaitEventStatusWindow();
            systemStatusWarningWindow = new SystemStatusWarningWindow();
            systemStatusRegistersWindow = new SystemStatusRegistersWindow();
			systemStatusTransformsWindow = new SystemStatusTransformsWindow();
			systemStatusOverviewWindow = new SystemStatusOverviewWindow();
            // The IO window receives only the scan pack, while the dirty-window sensor window
            // below receives the whole main form.
            systemStatusIOWindow = new SystemStatusIOWindow(mainform.scanPack);
            systemStatusDirtyWindowSensorWindow = new SystemStatusDirtyWindowSensorWindow(mainform);
            systemStatusStagePositionsWindow = new SystemStatusStagePositions();
            // The fieldbus definition id and status-bit dictionary are read once, here, and passed
            // in as values at construction.
            systemStatusFieldbusDefinition = new SystemStatusFieldbusDefinition(mainform.DaltaNixConfig.FieldbusControlOptions.DefinitionId, mainform.DaltaNixConfig.FieldbusControlOptions.FbStatusCodeConfiguration.GetStatusBitsAsDictionary());


            // With HideOnClose set, a user closing a pane hides it instead of destroying it, which
            // keeps these fields valid for the Show methods and for the bridge-status updates.
            systemStatusEventStatusWindow.HideOnClose = true;
            systemStatusStatusBytesWindow.HideOnClose = true;
            systemStatusWaitEventStatusWindow.HideOnClose = true;
            systemStatusWarningWindow.HideOnClose = true;
            systemStatusRegistersWindow.HideOnClose = true;
            systemStatusTransformsWindow.HideOnClose = true;
            systemStatusOverviewWindow.HideOnClose = true;
            systemStatusIOWindow.HideOnClose = true;
            systemStatusDirtyWindowSensorWindow.HideOnClose = true;
            systemStatusStagePositionsWindow.HideOnClose = true;
            systemStatusFieldbusDefinition.HideOnClose = true;
        }

        #region event handler
        /// <summary>
        /// Form loas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemStatusWindow_Load(object sender, EventArgs e)
        {
            // Resolves to <accessible folder>\Users\<OS user name>\SystemStatusDockPanel.config,
            // so each Windows account keeps its own layout file.
            string systemStatusConfigFile = Path.Combine(Path.Combine(MainForm.GetAccessibleFolder(), "Users", Environment.UserName), "SystemStatusDockPanel.config");

            // A saved layout takes precedence; any saved entry whose persist string matches none
            // of the eleven types resolves to null in GetContentFromPersistString.
            if (File.Exists(systemStatusConfigFile))
                this.dockPanel.LoadFromXml(systemStatusConfigFile, this.deserializeDockContent);
            else
            {
                // Default layout, built in order because each Show docks relative to a pane
                // created by an earlier call: warning docked left, wait-event split off its left
                // side, event status above that. Transforms and fieldbus are not placed here and
                // appear only when their Show methods are called.
                this.systemStatusWarningWindow.Show(this.dockPanel, DigitalRune.Windows.Docking.DockState.DockLeft);
                // Each fraction sets the size of the new pane relative to the target pane, e.g.
                // .43 of the warning pane goes to wait-event status.
                this.systemStatusWaitEventStatusWindow.Show(this.systemStatusWarningWindow.Pane, DigitalRune.Windows.Docking.DockPaneAlignment.Left, .43);
                this.systemStatusEventStatusWindow.Show(this.systemStatusWaitEventStatusWindow.Pane, DigitalRune.Windows.Docking.DockPaneAlignment.Top, .50);
                // Status bytes becomes the document area; registers (.54), then overview (.64),
                // are split to its right in a chain, and the dirty-window sensor (.74) also splits
                // from the status-bytes pane.
                this.systemStatusStatusBytesWindow.Show(this.dockPanel, DigitalRune.Windows.Docking.DockState.Document);
                this.systemStatusRegistersWindow.Show(this.systemStatusStatusBytesWindow.Pane, DigitalRune.Windows.Docking.DockPaneAlignment.Right, .54);
                this.systemStatusOverviewWindow.Show(this.systemStatusRegistersWindow.Pane, DigitalRune.Windows.Docking.DockPaneAlignment.Right, .64);
                this.systemStatusDirtyWindowSensorWindow.Show(this.systemStatusStatusBytesWindow.Pane, DigitalRune.Windows.Docking.DockPaneAlignment.Right, .74);
                // Stage positions (.3) and then IO (.2) are both split off the right side of the
                // warning pane.
                this.systemStatusStagePositionsWindow.Show(this.systemStatusWarningWindow.Pane, DigitalRune.Windows.Docking.DockPaneAlignment.Right, .3);
                this.systemStatusIOWindow.Show(this.systemStatusWarningWindow.Pane, DigitalRune.Windows.Docking.DockPaneAlignment.Right, .2);

                // The dirty-window sensor is docked so it has a slot in the layout, then hidden;
                // ShowDirtySensor brings it back into that slot.
                this.systemStatusDirtyWindowSensorWindow.Hide();
            }

            // Handlers are attached on every Load and removed in FormClosing; ScannerPolling's
            // event is static, so without that removal it would keep this window referenced.
            this.mainForm.scanPack.BridgeStatusEvent += ScanPack_BridgeStatusEvent;
			ScannerPolling.TemperatureUpdateEvent += ScannerPolling_TemperatureUpdateEvent;
		}

		/// <summary>
		/// Forwards each polled temperature to the overview window through SetTemperature.
		/// </summary>
		private void ScannerPolling_TemperatureUpdateEvent(float t)
		{
            this.SetTemperature(t);
		}

		private void ScanPack_BridgeStatusEvent(BridgeStatusEventArgs e)
        {
            // BeginInvoke needs a window handle, so events arriving before the form is created are
            // dropped rather than queued.
            if (!this.Created)
                return;

            // Marshals the work onto the UI thread and returns immediately, so the raising thread
            // never waits on the sub-windows.
            this.BeginInvoke((MethodInvoker) 
                (() =>
                {
                    // Fetched once per event inside the UI-thread delegate and shared by all five
                    // updates below.
                    ScanPackLib.Bridge_status_t bridgeStatus = e.GetBridgeStatus();

                    // Only visible windows are refreshed; a hidden window keeps its last values
                    // until the first event after it is shown again. Overview, IO, sensor, stage,
                    // fieldbus and transforms windows are not fed from this event.
                    if (this.systemStatusEventStatusWindow.Visible)
                        this.systemStatusEventStatusWindow.Update(bridgeStatus.EventStatus);

                    if (this.systemStatusStatusBytesWindow.Visible)
                        this.systemStatusStatusBytesWindow.Update(bridgeStatus);

                    if (this.systemStatusWaitEventStatusWindow.Visible)
                        this.systemStatusWaitEventStatusWindow.Update(bridgeStatus.WaitEventStatus);

                    if (this.systemStatusWarningWindow.Visible)
                        this.systemStatusWarningWindow.Update(bridgeStatus.Warning);

                    if (this.systemStatusRegistersWindow.Visible)
                        this.systemStatusRegistersWindow.Update(bridgeStatus);
                })
            );
        }
        #endregion

        /// <summary>
        /// Mirrors the two subscriptions made in Load.
        /// </summary>
        private void SystemStatusWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mainForm.scanPack.BridgeStatusEvent -= ScanPack_BridgeStatusEvent;
			ScannerPolling.TemperatureUpdateEvent -= ScannerPolling_TemperatureUpdateEvent;
		}

        private void dockPanel_ActiveContentChanged(object sender, EventArgs e) { }

        private void SystemStatusWindow_VisibleChanged(object sender, EventArgs e) { }

        private void SystemStatusWindow_TextChanged(object sender, EventArgs e) { }

        #region methods
        /// <summary>
        /// Show event status window
        /// </summary>
        public void ShowEventStatus()
        {
            // Each Show method first shows the host, then attaches the sub-window to this dock
            // panel before showing it, so a window that was never docked by Load (such as
            // transforms or fieldbus) still has a panel to appear in.
            this.Show();
            this.systemStatusEventStatusWindow.DockPanel = this.dockPanel;
            this.systemStatusEventStatusWindow.Show();
        }

        /// <summary>
        /// Show status bytes
        /// </summary>
        public void ShowStatusBytes()
        {
            this.Show();
            this.systemStatusStatusBytesWindow.DockPanel = this.dockPanel;
            this.systemStatusStatusBytesWindow.Show();
		}

        /// <summary>
        /// Show register
        /// </summary>
        public void ShowRegisters()
        {
            this.Show();
            this.systemStatusRegistersWindow.DockPanel = this.dockPanel;
            this.systemStatusRegistersWindow.Show();
        }

		/// <summary>
		/// Show a seperate Transforms debug window
		/// </summary>
		public void ShowTransforms()
		{
			this.Show();
			this.systemStatusTransformsWindow.DockPanel = this.dockPanel;
			this.systemStatusTransformsWindow.Show();
		}

		/// <summary>
		/// Show overview
		/// </summary>
		public void ShowOverview()
        {
            this.Show();
            this.systemStatusOverviewWindow.DockPanel = this.dockPanel;
            this.systemStatusOverviewWindow.Show();
        }

        /// <summary>
        /// Show window sensor
        /// </summary>
        public void ShowDirtySensor()
        {
            this.Show();
            this.systemStatusDirtyWindowSensorWindow.DockPanel = this.dockPanel;
            this.systemStatusDirtyWindowSensorWindow.Show();
        }

        /// <summary>
        /// Show stage positions
        /// </summary>
        public void ShowStagePositions()
        {
            this.Show();
            this.systemStatusStagePositionsWindow.DockPanel = this.dockPanel;
            this.systemStatusStagePositionsWindow.Show();
        }

        /// <summary>
        /// Hide stage positions
        /// </summary>
        public void HideStagePositions()
        {
            // Hides only the stage-positions pane; the host window and the other panes keep their
            // state.
            this.systemStatusStagePositionsWindow.Hide();
        }

        /// <summary>
        /// Show io
        /// </summary>
        public void ShowIO()
        {
            this.Show();
            this.systemStatusIOWindow.DockPanel = this.dockPanel;
            this.systemStatusIOWindow.Show();
        }

        /// <summary>
        /// Shows the same overview window as ShowOverview; no separate air-flow window exists here.
        /// </summary>
        public void ShowAirFlow()
        {
            this.Show();
            this.systemStatusOverviewWindow.DockPanel = this.dockPanel;
            this.systemStatusOverviewWindow.Show();
        }

        /// <summary>
        /// Show wait event status
        /// </summary>
        public void ShowWaitEventStatus()
        {
            this.Show();
            this.systemStatusWaitEventStatusWindow.DockPanel = this.dockPanel;
            this.systemStatusWaitEventStatusWindow.Show();
        }

        /// <summary>
        /// Show warning
        /// </summary>
        public void ShowWarning()
        {
            this.Show();
            this.systemStatusWarningWindow.DockPanel = this.dockPanel;
            this.systemStatusWarningWindow.Show();
        }

        /// <summary>
        /// Show field bus status
        /// </summary>
        public void ShowFieldbusDefinition()
        {
            this.Show();
            this.systemStatusFieldbusDefinition.DockPanel = this.dockPanel;
            this.systemStatusFieldbusDefinition.Show();
        }
       
        /// <summary>
        /// Sets dirty window sensor's alarm threashold
        /// </summary>
        /// <param name="t">threashold</param>
        public void SetDirtyWindowSensorAbortThreashold(float t)
        {
            // Forwarded whether or not the sensor window is visible, so thresholds are current
            // when it is shown.
            this.systemStatusDirtyWindowSensorWindow.UpdateAbortThreashold(t);
        }
        /// <summary>
        /// Sets dirty window sensor's max clean value
        /// </summary>
        /// <param name="t"></param>
        public void SetDirtyWindowSensorMaxClean(float t)
        {
            this.systemStatusDirtyWindowSensorWindow.UpdateMaxClean(t);
        }

        /// <summary>
        /// Sets dirty window sensor's warning threashold
        /// </summary>
        /// <param name="t"></param>
        public void SetDirtyWindowSensorWarningThreashold(float t)
        {
            this.systemStatusDirtyWindowSensorWindow.UpdateWarningThreashold(t);
        }

        /// <summary>
        /// Sets dirty window sensor's value
        /// </summary>
        /// <param name="t"></param>
        public void SetDirtyWindowSensorValue(float t)
        {
            // Unlike bridge status, sensor values reach the window whether it is visible or
            // hidden.
            this.systemStatusDirtyWindowSensorWindow.Update(t);
        }

        /// <summary>
        /// Resets dirty win sensor's running max
        /// </summary>
        public void ResetDirtyWindowSensorRunningMax()
        {
            // Only the running maximum is reset, inside the sensor window itself.
            this.systemStatusDirtyWindowSensorWindow.ResetRunningMax();
        }

        public void AirFlowStatus(bool b)
        {
            // Air-flow state lives on the overview window, as do temperature and window amp below.
            this.systemStatusOverviewWindow.AirFlowStatus = b;
        }

        /// <summary>
        /// Set temperature
        /// </summary>
        /// <param name="t">temperature</param>
        public void SetTemperature(float t)
        {
            // Both the polling event handler and external callers write this same property, so the
            // last caller wins.
            this.systemStatusOverviewWindow.Temperature = t;
        }

        /// <summary>
        /// Set window amp
        /// </summary>
        /// <param name="t"></param>
        public void SetWindowAmp(float t)
        {
            // Sets the overview window's WindowAmp; like the other setters it does not check
            // visibility.
            this.systemStatusOverviewWindow.WindowAmp = t;
        }
        #endregion
       
        #region private
        /// <summary>
        /// Gets content from text of dock panel.
        /// </summary>
        /// <param name="persistString">text</param>
        /// <returns>Dockable form</returns>
        private IDockableForm GetContentFromPersistString(string persistString)
        {
            // Persist strings are compared with the namespace-qualified type name that
            // Type.ToString returns, one type after another; each type maps to its single
            // instance, so a layout can never create a second copy of a window.
            if (persistString == typeof(SystemStatusEventStatusWindow).ToString())
                return this.systemStatusEventStatusWindow;
            if (persistString == typeof(SystemStatusStatusBytesWindow).ToString())
                return this.systemStatusStatusBytesWindow;
            if (persistString == typeof(SystemStatusWaitEventStatusWindow).ToString())
                return this.systemStatusWaitEventStatusWindow;
            if (persistString == typeof(SystemStatusWarningWindow).ToString())
                return this.systemStatusWarningWindow;
            if (persistString == typeof(SystemStatusRegistersWindow).ToString())
                return this.systemStatusRegistersWindow;
            if (persistString == typeof(SystemStatusOverviewWindow).ToString())
                return this.systemStatusOverviewWindow;
            if (persistString == typeof(SystemStatusIOWindow).ToString())
                return this.systemStatusIOWindow;
            if (persistString == typeof(SystemStatusDirtyWindowSensorWindow).ToString())
                return this.systemStatusDirtyWindowSensorWindow;
            if (persistString == typeof(SystemStatusFieldbusDefinition).ToString())
                return this.systemStatusFieldbusDefinition;
            if (persistString == typeof(SystemStatusStagePositions).ToString())
                return this.systemStatusStagePositionsWindow;
            if (persistString == typeof(SystemStatusTransformsWindow).ToString())
                return this.systemStatusTransformsWindow;
            
            // Any string that matches none of the eleven types yields null.
            return null;
        }

        /// <summary>
        /// Save layout
        /// </summary>
        /// <param name="systemStatusConfigFile">Configuration file of dock panel</param>
        public void SaveLayout(string systemStatusConfigFile)
        {
            // Writes the current arrangement of all docked panes; for Load to restore it, the
            // caller must pass the same per-user path that Load builds.
            this.dockPanel.SaveAsXml(systemStatusConfigFile);
        }
        #endregion

        #region component
        /// <summary>
        /// Dispose windows
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check skips it, and
            // base.Dispose still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows form designer generated code
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemStatusWindow));
			this.dockPanel = new DigitalRune.Windows.Docking.DockPanel();
			this.labelDisconnected = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// dockPanel
			// 
			this.dockPanel.ActiveAutoHideContent = null;
			this.dockPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dockPanel.DefaultFloatingWindowSize = new System.Drawing.Size(300, 300);
			resources.ApplyResources(this.dockPanel, "dockPanel");
			this.dockPanel.Name = "dockPanel";
			this.dockPanel.ShowDocumentIcon = true;
			this.dockPanel.ShowScrollButtons = false;
			this.dockPanel.ActiveContentChanged += new System.EventHandler(this.dockPanel_ActiveContentChanged);
			// 
			// labelDisconnected
			// 
			resources.ApplyResources(this.labelDisconnected, "labelDisconnected");
			this.labelDisconnected.BackColor = System.Drawing.Color.Transparent;
			this.labelDisconnected.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelDisconnected.Name = "labelDisconnected";
			// 
			// SystemStatusWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelDisconnected);
			this.Controls.Add(this.dockPanel);
			this.DockAreas = ((DigitalRune.Windows.Docking.DockAreas)((((((DigitalRune.Windows.Docking.DockAreas.Float | DigitalRune.Windows.Docking.DockAreas.DockLeft) 
            | DigitalRune.Windows.Docking.DockAreas.DockRight) 
            | DigitalRune.Windows.Docking.DockAreas.DockTop) 
            | DigitalRune.Windows.Docking.DockAreas.DockBottom) 
            | DigitalRune.Windows.Docking.DockAreas.Document)));
			this.Name = "SystemStatusWindow";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemStatusWindow_FormClosing);
			this.Load += new System.EventHandler(this.SystemStatusWindow_Load);
			this.TextChanged += new System.EventHandler(this.SystemStatusWindow_TextChanged);
			this.VisibleChanged += new System.EventHandler(this.SystemStatusWindow_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
