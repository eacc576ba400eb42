using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.ExternalControl;
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Helpers.UIControls.FieldbusControls;
using DaltaNix.Security;

namespace DaltaNix
{
    /// <summary>
    /// Edits the program settings (the configuration file), the job id table, the fieldbus statuses,
    /// the signal monitor and, for users allowed to, which role each function needs. OK checks the
    /// editors and saves them all, and passes a changed adapter transform or in-view on to the scanner
    /// and changed camera settings on to the camera; Cancel reloads the settings from the file. Set
    /// ZFOV opens its window.
    /// </summary>
    public class OptionsWindow : Form
    {
        private readonly MainForm mainForm;
        private readonly Dictionary<Function, UserRole> securityConfiguration;
        private readonly FieldbusJidLookupTable jidLookupTable;
        private readonly FieldbusStatusConfiguration fieldbusStatusConfiguration;
        private readonly SignalMonitorConfigEditorControl signalMonitorEditor;
        // The grid edits the live settings: what OK sends to the scanner or camera is told by these copies.
        private readonly DaltaNixConfig.AdapterTransformClass adapterTransform;
        private readonly float[] inView;
        private readonly double digitalGain, exposureTime;
        private readonly bool autoCameraGain;

        public OptionsWindow(MainForm mainForm)
        {
            this.mainForm = mainForm;
            DaltaNixConfig config = mainForm.DaltaNixConfig;
            bool canEditSettings = DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Settings);
            Text = Properties.Resources.Settings;
            Size = new Size(640, 720);
            StartPosition = FormStartPosition.CenterParent;
            adapterTransform = (DaltaNixConfig.AdapterTransformClass)config.AdapterTransform.Clone();
            inView = InView(config);
            digitalGain = config.CameraSettings.DigitalGain;
            exposureTime = config.CameraSettings.ExposureTime;
            autoCameraGain = config.CameraSettings.AutoCameraGain;

            PropertyGrid propertyGridSettings = new PropertyGrid
            {
                Dock = DockStyle.Fill,
                SelectedObject = config,
                Enabled = canEditSettings
            };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            AddPage(tabs, Properties.Resources.Settings, propertyGridSettings);

            List<string> jobs = Directory.GetFiles(mainForm.JobsFolder, "*.wjb").Select(Path.GetFileNameWithoutExtension).ToList();
            jidLookupTable = new FieldbusJidLookupTable(config.JobIdLookupTable, jobs, canEditSettings);
            AddPage(tabs, jidLookupTable.Text, jidLookupTable);
            // The status editor offers the bits of the status controller, which has them once
            // fieldbus control was prepared (fieldbus mode at the program's start).
            if (FieldbusStatusController.Instance.AvailableStatusBits != null)
            {
                fieldbusStatusConfiguration = new FieldbusStatusConfiguration(new FieldbusStatusArray(config.FieldbusControlOptions.FbStatusCodeConfiguration),
                    config.SignalMonitor.GetSoftwareStatusBitsInUse(), config.Settings.EnableStoredJobs, canEditSettings);
                AddPage(tabs, fieldbusStatusConfiguration.Text, fieldbusStatusConfiguration);
            }
            signalMonitorEditor = new SignalMonitorConfigEditorControl
            {
                Ports = new List<char>(config.SignalMonitor.Ports),
                Bits = new List<uint>(config.SignalMonitor.Bits),
                GPOBits = HelperMethods.GetBoardGpoBits(config.Settings.InterfaceBoard).ToList(),
                MonitorEnable = config.Settings.MonitorEnable,
                SoftwareStatusBitsUsedByFieldbus = FieldbusStatusBitsInUse(),
                HeartbeatReservedBit = mainForm.scanPack.IsConnected() ? HelperMethods.GetHeartbeatReservedPortCBit(mainForm.scanPack.GetHeartbeatConfigInformation()) : null,
                Enabled = canEditSettings
            };
            // Its bit lists are filled from the ports before it loads; loading then selects the saved bits.
            signalMonitorEditor.RefillAllBits();
            // Mono scales the editor's fixed layout down to the font here, leaving the signal boxes no
            // room for their lists, so the layout fills the page.
            signalMonitorEditor.Controls[0].Dock = DockStyle.Fill;
            AddPage(tabs, Properties.Resources.SettingsSignalMonitorConfig, signalMonitorEditor);
            // The status bits and the signal monitor's software status bits exclude each other.
            tabs.Selected += (s, e) =>
            {
                if (fieldbusStatusConfiguration == null)
                    return;
                if (e.TabPage == signalMonitorEditor.Parent)
                {
                    signalMonitorEditor.SoftwareStatusBitsUsedByFieldbus = FieldbusStatusBitsInUse();
                    signalMonitorEditor.RefillAllBits();
                }
                else if (e.TabPage == fieldbusStatusConfiguration.Parent)
                    fieldbusStatusConfiguration.UpdateAvailableBits(new DaltaNixConfig.SignalMonitorConfig { Ports = signalMonitorEditor.Ports, Bits = signalMonitorEditor.Bits }.GetSoftwareStatusBitsInUse());
            };

            if (DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Security_Settings))
            {
                securityConfiguration = new Dictionary<Function, UserRole>(DaltaNixSecurity.Configuration);
                TabPage pageSecurity = new TabPage("Security");
                pageSecurity.Controls.Add(new AuthorizationEditorControl(securityConfiguration, SecuritySettings.FunctionCategoryMap) { Dock = DockStyle.Fill });
                tabs.TabPages.Add(pageSecurity);
            }

            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel };
            Button buttonSetZFOV = new Button { Text = Properties.Resources.SetZFOV, AutoSize = true };
            buttonSetZFOV.Click += (s, e) => mainForm.SetZFOVToScanner();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonOk, buttonSetZFOV });
            Controls.Add(tabs);
            Controls.Add(buttons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        private static void AddPage(TabControl tabs, string title, Control editor)
        {
            TabPage page = new TabPage(title);
            editor.Dock = DockStyle.Fill;
            page.Controls.Add(editor);
            tabs.TabPages.Add(page);
        }

        private static float[] InView(DaltaNixConfig config)
        {
            DaltaNixConfig.WeldingSurfaceClass surface = config.WeldingSurface;
            return new[] { surface.InViewXStart, surface.InViewXEnd, surface.InViewYStart, surface.InViewYEnd, surface.InViewZStart, surface.InViewZEnd };
        }

        private List<uint> FieldbusStatusBitsInUse()
        {
            bool[] used = fieldbusStatusConfiguration?.GetSoftwareStatusBitsInUse() ?? new bool[0];
            return Enumerable.Range(0, used.Length).Where(bit => used[bit]).Select(bit => (uint)bit).ToList();
        }

        /// <summary>
        /// A status bit given twice, or a signal monitor entry left without a bit (the status bits
        /// took them all), keeps the window open to be fixed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult == DialogResult.OK && (fieldbusStatusConfiguration?.CheckValidConfiguration() == false || !signalMonitorEditor.CheckValidConfiguration()))
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Properties.Resources.FieldbusStatusFormFixError, this);
                e.Cancel = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            DaltaNixConfig config = mainForm.DaltaNixConfig;
            if (DialogResult == DialogResult.OK)
            {
                config.JobIdLookupTable.JidLookup = jidLookupTable.JidLookupTable;
                JobIdLookupTableHelper.Instance.WriteJobLookupTableXml();
                if (fieldbusStatusConfiguration != null)
                {
                    config.FieldbusControlOptions.FbStatusCodeConfiguration = fieldbusStatusConfiguration.FieldbusStatuses;
                    FieldbusFileIO.SaveFieldbusConfigurations(config.FieldbusControlOptions);
                }
                bool monitorEnableChanged = signalMonitorEditor.MonitorEnable != config.Settings.MonitorEnable;
                config.SignalMonitor.Ports = signalMonitorEditor.Ports;
                config.SignalMonitor.Bits = signalMonitorEditor.Bits;
                config.Settings.MonitorEnable = signalMonitorEditor.MonitorEnable;
                // A changed setting the camera is initialized with takes a new connection of the camera.
                bool cameraChanged = autoCameraGain != config.CameraSettings.AutoCameraGain;
                if (cameraChanged)
                    mainForm.DisconnectCameraForSettingChange();
                if (digitalGain != config.CameraSettings.DigitalGain || exposureTime != config.CameraSettings.ExposureTime)
                    mainForm.UpdateCameraSettings();
                mainForm.SaveConfiguration();
                if (!adapterTransform.Equals(config.AdapterTransform))
                    mainForm.SetAdapterXformToScanner();
                if (!inView.SequenceEqual(InView(config)))
                    mainForm.SetInviewSizeToScanner();
                if (cameraChanged)
                    _ = mainForm.ReconnectCameraForSettingChangeAsync();
                mainForm.InitializePLC();
                if (securityConfiguration != null)
                {
                    DaltaNixSecurity.Configuration = securityConfiguration;
                    mainForm.SaveSecurityConfiguration();
                }
                if (monitorEnableChanged)
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Information, Properties.Resources.MonitorEnableChangedRestart, mainForm);
            }
            else
            {
                // The grid edited the live settings, so they are read back from the file.
                mainForm.LoadConfiguration(false);
            }
            // The fieldbus statuses are kept in their own file, which a read of the settings leaves
            // out: they are read from it again, as at the start, and passed on to the polling.
            mainForm.LoadNonSerializedFieldbusOptions();
        }
    }
}
