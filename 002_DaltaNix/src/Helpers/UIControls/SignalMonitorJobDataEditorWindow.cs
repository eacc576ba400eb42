/*
 * Dialog that edits the four signal slots of a SignalMonitorJobData: each slot has a probe combo
 * box, an amplitude tolerance box with a unit label, an Error/Warning choice and a button that
 * opens the training visualizer. The caller sets SignalMonitorJobData before showing the form. On
 * Load the probe lists are filled, the controls are loaded from the data, and only then are the
 * change handlers attached. Picking a probe writes straight into the data, while OK copies the
 * tolerance and behaviour back through ToSignalMonitor. SMModified records any edit or training
 * change so that OK can warn about it.
 */
using DaltaNix.Security;
using DaltaNix.Welding;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaltaNix.Properties;

namespace DaltaNix.Helpers.UIControls
{
    public partial class SignalMonitorJobDataEditorWindow : Form
    {
        /// <summary>
        /// Set by SMModifiedHandler and by a visualizer that changed training; it is never reset
        /// while the form is open.
        /// </summary>
        private bool SMModified = false;

        public SignalMonitorJobData SignalMonitorJobData { get; set; }

        bool filterProbeList = true;

        /// <summary>
        /// The six lists run in parallel, and index i in each refers to the controls of signal i+1.
        /// The loops index them up to SignalMonitorController.MaxSignal, so that value must not
        /// exceed the four entries added in the constructor.
        /// </summary>
        List<ComboBox> signalnames = new List<ComboBox>();

        List<Label> units = new List<Label>();

        List<BlurringTextBox> ampltudeTolerances = new List<BlurringTextBox>();

        List<RadioButton> errors = new List<RadioButton>();

        List<RadioButton> warnings = new List<RadioButton>();

        List<DaltaNixButton> visualizers = new List<DaltaNixButton>();

        public SignalMonitorJobDataEditorWindow(string text)
        {
            InitializeComponent();

            // Replaces the designer title with the caller's text.
            Text = text;

            signalnames.Add(comboBoxSignal1);
            signalnames.Add(comboBoxSignal2);
            signalnames.Add(comboBoxSignal3);
            signalnames.Add(comboBoxSignal4);

            units.Add(labelSignal1Unit);
            units.Add(labelSignal2Unit);
            units.Add(labelSignal3Unit);
            units.Add(labelSignal4Unit);

            ampltudeTolerances.Add(blurringTextBoxAmplitudeToleranceSignal1);
            ampltudeTolerances.Add(blurringTextBoxAmplitudeToleranceSignal2);
            ampltudeTolerances.Add(blurringTextBoxAmplitudeToleranceSignal3);
            ampltudeTolerances.Add(blurringTextBoxAmplitudeToleranceSignal4);

            errors.Add(radioButtonErrorSignal1);
            errors.Add(radioButtonErrorSignal2);
            errors.Add(radioButtonErrorSignal3);
            errors.Add(radioButtonErrorSignal4);

            warnings.Add(radioButtonWarningSignal1);
            warnings.Add(radioButtonWarningSignal2);
            warnings.Add(radioButtonWarningSignal3);
            warnings.Add(radioButtonWarningSignal4);

            visualizers.Add(daltaNixButtonVisualizeSignal1);
            visualizers.Add(daltaNixButtonVisualizeSignal2);
            visualizers.Add(daltaNixButtonVisualizeSignal3);
            visualizers.Add(daltaNixButtonVisualizeSignal4);

            //If user is not allowed to edit job, only button available is "Cancel" to leave window.
            if (!DaltaNixSecurity.IsFunctionAuthorized(Function.Edit_Job))
            {
                // Users without edit rights can only leave with Cancel. The visualize buttons are
                // not in any of the lists passed to Disable below, so they keep the state that
                // FromSignalMonitor gives them.
                buttonOK.Enabled = false;
                //Name
                labelNameSignal1.Enabled = false;
                labelNameSignal2.Enabled = false;
                labelNameSignal3.Enabled = false;
                labelNameSignal4.Enabled = false;
                //Computation behavior
                labelBehaviourSignal1.Enabled = false;
                labelBehaviourSignal2.Enabled = false;
                labelBehaviourSignal3.Enabled = false;
                labelBehaviourSignal4.Enabled = false;
                //Amplitude tolerance
                labelToleranceSignal1.Enabled = false;
                labelToleranceSignal2.Enabled = false;
                labelToleranceSignal3.Enabled = false;
                labelToleranceSignal4.Enabled = false;

                signalnames.Disable();
                units.Disable();
                ampltudeTolerances.Disable();
                errors.Disable();
                warnings.Disable();
            }
        }

        /// <summary>
        /// Looks each slot up by the display name shown in its combo box. A slot whose name has no
        /// default, such as the empty first entry, is skipped and keeps whatever the selection
        /// handler already stored. The unit and PromptForReTrain come from the defaults, not from
        /// the controls.
        /// </summary>
        private void ToSignalMonitor()
        {
            for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
            {
                var signalDefault = SignalMonitorDefaultsReader.GetProbeDefaultFromDisplayName(signalnames[i].Text);
                if (signalDefault != null)
                {
                    SignalMonitorJobData.Signals[i].ProbeName = signalDefault.ProbeName;
                    SignalMonitorJobData.Signals[i].DisplayName = signalDefault.DisplayName;
                    // Parses with the current culture; text that is not a number throws
                    // FormatException, which the OK click catches to keep the dialog open.
                    SignalMonitorJobData.Signals[i].AmplitudeTolerance = float.Parse(ampltudeTolerances[i].Text);
                    // ErrorOrWarning is true when Error is checked and false when Warning is
                    // checked.
                    SignalMonitorJobData.Signals[i].ErrorOrWarning = errors[i].Checked;
                    SignalMonitorJobData.Signals[i].PromptForReTrain = signalDefault.PromptForReTrain;
                }
            }
        }

        /// <summary>
        /// Fills every slot's controls from the data. It also decides whether that slot's visualize
        /// button is usable, and it stores the limit file list in the button's Tag for the click
        /// handler.
        /// </summary>
        private void FromSignalMonitor()
        {
            for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
            {
                var signalDefault = SignalMonitorDefaultsReader.GetProbeDefaultFromProbeName(
                    SignalMonitorJobData.Signals[i].ProbeName, SignalMonitorJobData.Signals[i].DisplayName);

                // signalDefault is used without a null check, so the probe lookup must return an
                // entry for every stored slot.
                signalnames[i].Text = signalDefault.DisplayName;
                units[i].Text = signalDefault.Unit;
                // The value is formatted with the current culture, the same culture float.Parse
                // uses in ToSignalMonitor, so the text survives an unchanged OK.
                ampltudeTolerances[i].Text = SignalMonitorJobData.Signals[i].AmplitudeTolerance.ToString();
                errors[i].Checked = SignalMonitorJobData.Signals[i].ErrorOrWarning;
                warnings[i].Checked = !SignalMonitorJobData.Signals[i].ErrorOrWarning;

                // Every slot starts disabled with an empty-string Tag, and it is enabled only when
                // the first limit file exists.
                visualizers[i].Enabled = false;
                visualizers[i].Tag = "";

                if (SignalMonitorJobData.Signals[i].LimitFileNames != null)
                {
                    // The path checked is the accessible folder plus "SignalData" plus the first
                    // file name, for example <folder>\SignalData\<name>. Only the first entry in
                    // the list is tested for existence.
                    if (SignalMonitorJobData.Signals[i].LimitFileNames.Count > 0 
                        && !string.IsNullOrEmpty(SignalMonitorJobData.Signals[i].LimitFileNames[0])
                        && System.IO.File.Exists(
                            System.IO.Path.Combine(
                                MainForm.GetAccessibleFolder(), "SignalData", SignalMonitorJobData.Signals[i].LimitFileNames[0])))
                    {
                        visualizers[i].Enabled = true;
                        visualizers[i].Tag = SignalMonitorJobData.Signals[i].LimitFileNames;
                    }
                    // Applied only when LimitFileNames is not null. Otherwise the tolerance box
                    // keeps its previous enabled state.
                    ampltudeTolerances[i].Enabled = signalDefault.Editable;
                }

            }
        }

        private void RefreshProbes()
        {
            List<string> probelist = SignalMonitorDefaultsReader.GetProbeList();
            for (int i = 0; i < SignalMonitorController.MaxSignal; i++)
            {
                signalnames[i].Items.Clear();
                // The leading empty item lets the user choose "no signal", which the selection
                // handler treats as clearing the slot.
                signalnames[i].Items.Add("");
                // ForEach runs immediately, so the lambda reads the current value of i on each
                // pass.
                probelist.ForEach(probe =>
                {
                    signalnames[i].Items.Add(probe);
                });
            }

        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult is OK, so the form closes after this handler unless
                // the result is reset.
                ToSignalMonitor();
            }
            catch (FormatException)
            {
                // Setting None cancels the close that the OK button's DialogResult would otherwise
                // trigger. The user stays in the dialog with the invalid text.
                DialogResult = DialogResult.None;
                return;
            }

            // Shown only after the data has been written back successfully. The warning does not
            // stop the dialog from closing.
            if (SMModified)
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, Properties.Resources.SMModified, null);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        private void SignalMonitorEditorWindow_Load(object sender, EventArgs e)
        {
            RefreshProbes();

            FromSignalMonitor();

            // Handlers are attached only after FromSignalMonitor. If they were attached earlier,
            // filling the controls would mark the data as modified and would run the selection
            // handler, which empties each slot's LimitFileNames.
            comboBoxSignal1.SelectedIndexChanged += comboBoxSignal1_SelectedIndexChanged;
            comboBoxSignal2.SelectedIndexChanged += comboBoxSignal2_SelectedIndexChanged;
            comboBoxSignal3.SelectedIndexChanged += comboBoxSignal3_SelectedIndexChanged;
            comboBoxSignal4.SelectedIndexChanged += comboBoxSignal4_SelectedIndexChanged;

            comboBoxSignal1.SelectedIndexChanged += SMModifiedHandler;
            comboBoxSignal2.SelectedIndexChanged += SMModifiedHandler;
            comboBoxSignal3.SelectedIndexChanged += SMModifiedHandler;
            comboBoxSignal4.SelectedIndexChanged += SMModifiedHandler;

            blurringTextBoxAmplitudeToleranceSignal1.TextChanged += SMModifiedHandler;
            blurringTextBoxAmplitudeToleranceSignal2.TextChanged += SMModifiedHandler;
            blurringTextBoxAmplitudeToleranceSignal3.TextChanged += SMModifiedHandler;
            blurringTextBoxAmplitudeToleranceSignal4.TextChanged += SMModifiedHandler;

            radioButtonErrorSignal1.CheckedChanged += SMModifiedHandler;
            radioButtonErrorSignal2.CheckedChanged += SMModifiedHandler;
            radioButtonErrorSignal3.CheckedChanged += SMModifiedHandler;
            radioButtonErrorSignal4.CheckedChanged += SMModifiedHandler;
        }

        /// <summary>
        /// Shared by the combo boxes, tolerance boxes and Error radio buttons of all four slots.
        /// Warning buttons need no subscription because checking one unchecks its Error partner,
        /// which raises CheckedChanged there.
        /// </summary>
        private void SMModifiedHandler(object sender, EventArgs e)
        {
            SMModified = true;
        }

        private void comboBoxSignal1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSignal_SelectedIndexChanged(0, comboBoxSignal1.Text, blurringTextBoxAmplitudeToleranceSignal1, 
                daltaNixButtonVisualizeSignal1, labelSignal1Unit);
        }

        private void comboBoxSignal2_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSignal_SelectedIndexChanged(1, comboBoxSignal2.Text, blurringTextBoxAmplitudeToleranceSignal2, 
                daltaNixButtonVisualizeSignal2, labelSignal2Unit);
        }

        private void comboBoxSignal3_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSignal_SelectedIndexChanged(2, comboBoxSignal3.Text, blurringTextBoxAmplitudeToleranceSignal3, 
                daltaNixButtonVisualizeSignal3, labelSignal3Unit);
        }

        private void comboBoxSignal4_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxSignal_SelectedIndexChanged(3, comboBoxSignal4.Text, blurringTextBoxAmplitudeToleranceSignal4, 
                daltaNixButtonVisualizeSignal4, labelSignal4Unit);
        }

        /// <summary>
        /// Applies a probe choice to slot signalIndex immediately, not at OK. An empty choice
        /// clears ProbeName and DisplayName. A known name resets the tolerance to its default, sets
        /// the tolerance box's enabled state and sets the unit label. A name with no default
        /// changes neither the names nor the tolerance.
        /// </summary>
        private void comboBoxSignal_SelectedIndexChanged(int signalIndex, string comboBoxText, 
            BlurringTextBox amplitudeToleranceTextBox, DaltaNixButton visualizeButton, Label signalUnitLabel)
        {
            if (string.IsNullOrEmpty(comboBoxText))
            {
                SignalMonitorJobData.Signals[signalIndex].ProbeName = comboBoxText;
                SignalMonitorJobData.Signals[signalIndex].DisplayName = "";
            }
            else
            if (!string.IsNullOrEmpty(comboBoxText))
            {
                var signalDefault = SignalMonitorDefaultsReader.GetProbeDefaultFromDisplayName(comboBoxText);
                if (signalDefault != null)
                {
                    // Replacing the text also raises TextChanged, which marks the form as
                    // modified.
                    amplitudeToleranceTextBox.Text = signalDefault.AmplitudeTolerance.ToString();
                    SignalMonitorJobData.Signals[signalIndex].ProbeName = signalDefault.ProbeName;
                    SignalMonitorJobData.Signals[signalIndex].DisplayName = signalDefault.DisplayName;

                    amplitudeToleranceTextBox.Enabled = signalDefault.Editable;
                    signalUnitLabel.Text = signalDefault.Unit;
                }
            }

            // Every selection change, including choosing the same kind of probe again, discards
            // the slot's training. The visualize button is disabled and the file list is replaced
            // with an empty one.
            visualizeButton.Enabled = false;

            SignalMonitorJobData.Signals[signalIndex].LimitFileNames = new List<string>();

        }

        private void SignalMonitorJobDataEditorWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the handlers attached in Load, mirroring that list one for one.
            comboBoxSignal1.SelectedIndexChanged -= comboBoxSignal1_SelectedIndexChanged;
            comboBoxSignal2.SelectedIndexChanged -= comboBoxSignal2_SelectedIndexChanged;
            comboBoxSignal3.SelectedIndexChanged -= comboBoxSignal3_SelectedIndexChanged;
            comboBoxSignal4.SelectedIndexChanged -= comboBoxSignal4_SelectedIndexChanged;

            comboBoxSignal1.SelectedIndexChanged -= SMModifiedHandler;
            comboBoxSignal2.SelectedIndexChanged -= SMModifiedHandler;
            comboBoxSignal3.SelectedIndexChanged -= SMModifiedHandler;
            comboBoxSignal4.SelectedIndexChanged -= SMModifiedHandler;

            blurringTextBoxAmplitudeToleranceSignal1.TextChanged -= SMModifiedHandler;
            blurringTextBoxAmplitudeToleranceSignal2.TextChanged -= SMModifiedHandler;
            blurringTextBoxAmplitudeToleranceSignal3.TextChanged -= SMModifiedHandler;
            blurringTextBoxAmplitudeToleranceSignal4.TextChanged -= SMModifiedHandler;

            radioButtonErrorSignal1.CheckedChanged -= SMModifiedHandler;
            radioButtonErrorSignal2.CheckedChanged -= SMModifiedHandler;
            radioButtonErrorSignal3.CheckedChanged -= SMModifiedHandler;
            radioButtonErrorSignal4.CheckedChanged -= SMModifiedHandler;

            // Forces a full collection and waits for pending finalizers before the form finishes
            // closing.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void daltaNixButtonVisualizeSignal1_Click(object sender, EventArgs e)
        {
            // The cast expects the List stored by FromSignalMonitor. The button is enabled only
            // when that list was stored, so a disabled button with an empty-string Tag is never
            // clicked.
            ShowVisualizer(0, (List<string>)daltaNixButtonVisualizeSignal1.Tag);
        }

        private void daltaNixButtonVisualizeSignal2_Click(object sender, EventArgs e)
        {
            ShowVisualizer(1, (List<string>)daltaNixButtonVisualizeSignal2.Tag);
        }

        private void daltaNixButtonVisualizeSignal3_Click(object sender, EventArgs e)
        {
            ShowVisualizer(2, (List<string>)daltaNixButtonVisualizeSignal3.Tag);
        }

        private void daltaNixButtonVisualizeSignal4_Click(object sender, EventArgs e)
        {
            ShowVisualizer(3, (List<string>)daltaNixButtonVisualizeSignal4.Tag);
        }

        private void ShowVisualizer(int index, List<string> signalDataFileNames)
        {
            // The visualizer receives the slot's own Signals entry, the controller and the file
            // names.
            SignalMonitorLimitsVisualizer signalMonitorLimitsVisualizer = new SignalMonitorLimitsVisualizer(signalDataFileNames, SignalMonitorJobData.SignalMonitorController, SignalMonitorJobData.Signals[index]);

            if (signalMonitorLimitsVisualizer.ShowDialog() == DialogResult.OK)
            {
                // Reloads every slot after the visualizer returns OK, so the controls show
                // whatever it changed in the data.
                FromSignalMonitor();
            }

            SMModified |= signalMonitorLimitsVisualizer.TrainingIsModified;
            // Once training has changed, Cancel stays disabled for the rest of this dialog,
            // because the AND can never turn it back on. A logged message explains why.
            buttonCancel.Enabled = buttonCancel.Enabled && !signalMonitorLimitsVisualizer.TrainingIsModified;

            if (signalMonitorLimitsVisualizer.TrainingIsModified)
                listBoxLogs.Items.Add(Properties.Resources.LimitFilesHaveChangedCantCancel);
        }
    }
}
