/*
 * Builds a dialog whose rows are added through AddRow, then preselects the job's stored
 * configuration with ShowConfiguration. The group ID row depends on fieldbusMode: a list of the
 * fieldbus's reserved IDs, or a free number from 0 to 255. OK calls CheckChoices. That method
 * returns the first missing choice as a message, which leaves the dialog open, or builds the
 * StoredJobsConfiguration that becomes Result before the dialog closes with OK. Process controls,
 * modes and yes/no answers are all mapped by list index, so list order and the arrays behind them
 * must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.Helpers;
using static DaltaNix.ExternalControl.Fieldbus.FieldbusControl.ProcessControl;

namespace DaltaNix.StoredJobs
{
    /// <summary>
    /// Asks which stored jobs files are made for the selected job before they go to the controller: the
    /// controller run mode, the entire job (under which group ID) and/or the individual groups, the
    /// process controls to make files for and whether the guide beam and focus assist commands are
    /// included. The job's last configuration is shown first. With OK, Result holds the choice.
    /// </summary>
    internal class StoredJobsConfigurationForm : Form
    {
        /// <summary>
        /// The order here sets the order of the check list and the index mapping used in
        /// ShowConfiguration and CheckChoices.
        /// </summary>
        private static readonly ProcessControlModifiers[] PROCESS_CONTROLS =
        {
            ProcessControlModifiers.RegularOperation,
            ProcessControlModifiers.UseGuideBeam,
            ProcessControlModifiers.SignalMonitorMonitoringMode
        };

        private readonly JobWindow job;
        private readonly bool fieldbusMode;

        private readonly ComboBox comboBoxMode = NewComboBox();
        private readonly CheckBox checkBoxEntireJob = new CheckBox { Text = Resources.EntireJob, AutoSize = true };
        private readonly ComboBox comboBoxEntireJobGroupId = NewComboBox();
        private readonly NumericUpDown numericUpDownEntireJobGroupId = new NumericUpDown { Minimum = 0, Maximum = 255 };
        private readonly CheckBox checkBoxIndividualGroups = new CheckBox { Text = Resources.Groups, AutoSize = true };
        private readonly CheckedListBox checkedListBoxProcessControls = new CheckedListBox { CheckOnClick = true, Height = 60, Width = 260 };
        private readonly ComboBox comboBoxGuideBeam = NewComboBox();
        private readonly ComboBox comboBoxFocusAssist = NewComboBox();

        internal StoredJobsConfiguration Result { get; private set; }

        internal StoredJobsConfigurationForm(JobWindow job, string scannerName, bool fieldbusMode)
        {
            this.job = job;
            this.fieldbusMode = fieldbusMode;

            Text = Resources.StoredJobsConfiguration + " - " + job.JobName + " (" + scannerName + ")";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Mode items follow Enum.GetValues order, and both ShowConfiguration and CheckChoices
            // convert between index and enum value through that order.
            comboBoxMode.Items.AddRange(Enum.GetValues(typeof(StoredJobsType)).Cast<object>().Select(t => StoredJobsExecutionModeHelper.ToDisplayString((StoredJobsType)t)).ToArray());
            // In fieldbus mode the entire job runs under one of the group IDs the fieldbus reserves for it.
            comboBoxEntireJobGroupId.Items.AddRange(FieldbusHelper.RunFullJobCmds.Cast<object>().ToArray());
            checkedListBoxProcessControls.Items.AddRange(PROCESS_CONTROLS.Select(p => StoredJobsProcessControlHelper.ToDisplayString(ModifierToUint(p))).ToArray());
            foreach (ComboBox yesNo in new[] { comboBoxGuideBeam, comboBoxFocusAssist })
            {
                // Index 0 means yes and index 1 means no, both when loading a configuration and
                // when building one.
                yesNo.Items.AddRange(new object[] { Resources.BoolTrueString, Resources.BoolFalseString });
            }

            // DialogResult None keeps the form open when a check fails; ButtonOk_Click sets OK
            // itself on success.
            Button buttonOk = new Button { Text = Resources.VISION_OK, DialogResult = DialogResult.None };
            Button buttonCancel = new Button { Text = Resources.Cancel, DialogResult = DialogResult.Cancel };
            buttonOk.Click += ButtonOk_Click;
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            AddRow(table, Resources.StoredJobsExecutionMode, comboBoxMode);
            AddRow(table, null, checkBoxEntireJob);
            // Only one of the two group ID controls is placed, but both receive values in
            // ShowConfiguration.
            AddRow(table, Resources.GroupId, fieldbusMode ? (Control)comboBoxEntireJobGroupId : numericUpDownEntireJobGroupId);
            AddRow(table, null, checkBoxIndividualGroups);
            AddRow(table, null, checkedListBoxProcessControls);
            AddRow(table, Resources.GuideOn + " / " + Resources.GuideOff, comboBoxGuideBeam);
            AddRow(table, Resources.FocusOn + " / " + Resources.FocusOff, comboBoxFocusAssist);
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOk);
            // Once every AddRow call has advanced RowCount, it names the next free row, so the
            // buttons go below the last row.
            table.Controls.Add(buttons, 0, table.RowCount);
            table.SetColumnSpan(buttons, 2);
            Controls.Add(table);

            // Both group ID controls follow the Entire job box, whichever one is shown.
            checkBoxEntireJob.CheckedChanged += (s, e) => comboBoxEntireJobGroupId.Enabled = numericUpDownEntireJobGroupId.Enabled = checkBoxEntireJob.Checked;
            ShowConfiguration(job.StoredJobsConfiguration);
        }

        private static ComboBox NewComboBox()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        }

        private static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            // The post-increment returns the old count; for example the first call fills row 0 and
            // leaves RowCount at 1.
            int row = table.RowCount++;
            if (label != null)
            {
                table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            }
            table.Controls.Add(control, 1, row);
        }

        /// <summary>Without an earlier configuration nothing is chosen, so each choice is made on purpose.</summary>
        private void ShowConfiguration(StoredJobsConfiguration configuration)
        {
            // Disabled up front because CheckedChanged fires only on a change; a configuration
            // with EntireJob set checks the box and so enables them again.
            comboBoxEntireJobGroupId.Enabled = numericUpDownEntireJobGroupId.Enabled = false;
            if (configuration == null)
            {
                return;
            }

            // A type missing from the enum gives -1, which leaves no mode selected.
            comboBoxMode.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(StoredJobsType)), configuration.StoredJobsType);
            checkBoxEntireJob.Checked = configuration.EntireJob;
            comboBoxEntireJobGroupId.SelectedItem = configuration.EntireJobGroupId;
            // Capped at the spinner maximum because a larger value would throw; for example 300
            // shows as 255.
            numericUpDownEntireJobGroupId.Value = Math.Min(configuration.EntireJobGroupId, numericUpDownEntireJobGroupId.Maximum);
            checkBoxIndividualGroups.Checked = configuration.IndividualGroups;
            for (int i = 0; i < PROCESS_CONTROLS.Length; i++)
            {
                // Items are checked by value, so the stored order of process controls does not
                // matter.
                checkedListBoxProcessControls.SetItemChecked(i, configuration.ProcessControls.Contains(PROCESS_CONTROLS[i]));
            }
            comboBoxGuideBeam.SelectedIndex = configuration.IncludeGuideBeamControls ? 0 : 1;
            comboBoxFocusAssist.SelectedIndex = configuration.IncludeFocusAssistControls ? 0 : 1;
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // On failure the out configuration stays null.
            string error = CheckChoices(out StoredJobsConfiguration configuration);
            if (error != null)
            {
                // Shown with this form as owner; the form stays open for a correction.
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Warning, error, this);
                return;
            }

            Result = configuration;
            DialogResult = DialogResult.OK;
        }

        /// <summary>The first missing choice, or null with the configuration made.</summary>
        private string CheckChoices(out StoredJobsConfiguration configuration)
        {
            configuration = null;
            // The order of these checks decides which single message the operator sees first.
            if (comboBoxMode.SelectedIndex < 0)
                return Resources.StoredJobsConfigurationMustChooseMode;
            if (!checkBoxEntireJob.Checked && !checkBoxIndividualGroups.Checked)
                return Resources.StoredJobsConfigurationMustChooseProcessingEntity;
            // Only the fieldbus list can be left empty; the number spinner always has a value.
            if (checkBoxEntireJob.Checked && fieldbusMode && comboBoxEntireJobGroupId.SelectedIndex < 0)
                return Resources.StoredJobsConfigurationMustChooseEntireJobGroupId;
            if (checkedListBoxProcessControls.CheckedIndices.Count == 0)
                return Resources.StoredJobsConfigurationMustChooseProcessControl;
            if (comboBoxGuideBeam.SelectedIndex < 0)
                return Resources.StoredJobsConfigurationMustChooseGuideBeam;
            if (comboBoxFocusAssist.SelectedIndex < 0)
                return Resources.StoredJobsConfigurationMustChooseFocusAssist;

            // Without fieldbus, the spinner's value is stored even when Entire job is unchecked.
            // With fieldbus and no entire job, the default group ID is stored instead.
            uint entireJobGroupId = fieldbusMode
                ? (checkBoxEntireJob.Checked ? (uint)comboBoxEntireJobGroupId.SelectedItem : FieldbusHelper.DEFAULT_RUN_FULL_JOB_GID)
                : (uint)numericUpDownEntireJobGroupId.Value;
            // CheckedIndices run in ascending order, so the list keeps the PROCESS_CONTROLS order.
            List<ProcessControlModifiers> processControls = checkedListBoxProcessControls.CheckedIndices.Cast<int>().Select(i => PROCESS_CONTROLS[i]).ToList();

            // Files for the signal monitoring process control can only be made for trained entities.
            if (processControls.Contains(ProcessControlModifiers.SignalMonitorMonitoringMode)
                && ((checkBoxEntireJob.Checked && !job.IsGroupTrainedForSignalMonitoring((int)entireJobGroupId))
                    || (checkBoxIndividualGroups.Checked && job.GetStoredJobsOutputGroupIds().Any(g => !job.IsGroupTrainedForSignalMonitoring(g)))))
                return Resources.StoredJobsConfigurationUntrainedSignalMonitorEntities;

            // The selected mode index is mapped back to its enum value through the same
            // Enum.GetValues order used to fill the list.
            configuration = new StoredJobsConfiguration(
                (StoredJobsType)Enum.GetValues(typeof(StoredJobsType)).GetValue(comboBoxMode.SelectedIndex),
                checkBoxEntireJob.Checked,
                checkBoxIndividualGroups.Checked,
                entireJobGroupId,
                processControls,
                comboBoxGuideBeam.SelectedIndex == 0,
                comboBoxFocusAssist.SelectedIndex == 0);
            // Null tells ButtonOk_Click that every check passed and configuration is set.
            return null;
        }
    }
}
