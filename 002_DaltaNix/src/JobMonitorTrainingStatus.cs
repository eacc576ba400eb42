/*
 * Dialog that shows which groups of the selected job are trained for signal monitoring and clears
 * training for the entries the user checks. On load it lists entire-job commands first, when the
 * job can be concatenated, and then every group of the job, splitting them into a checkable
 * trained list and a plain untrained list. While doing so it records which trained-list positions
 * hold entire-job entries. The clear handler uses those positions to choose how to turn each
 * checked entry into a group id, then deletes that group's limit files.
 */
using DaltaNix.ExternalControl.Fieldbus;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Welding;
using ScanPackHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix
{
    public partial class JobMonitorTrainingStatus : Form
    {
        private MainForm mainForm;
        private JobWindow job;
        /// <summary>
        /// Positions in lbTrained that hold entire-job entries rather than group names; the load
        /// handler fills it and the clear handler reads it to choose how to map an entry to a group
        /// id.
        /// </summary>
        List<int> entireJobIndexesInTrainedList;

        public JobMonitorTrainingStatus(MainForm mf)
        {
            InitializeComponent();
            mainForm = mf;
            // The job is captured once here, so the lists reflect the job that was selected when
            // the dialog was created.
            job = mainForm.SelectedJob;
            entireJobIndexesInTrainedList = new List<int>(); 
        }

        private void daltaNixButtonClose_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            Close();
        }

        private void daltaNixButtonClearTraining_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // lets get a list of the train groups to clear
            List<int> groupIdsToClear = new List<int>();
            // Checked entries whose position is not recorded as entire-job are group names looked
            // up in the job store; the rest carry their group id in parentheses.
            foreach (int index in lbTrained.CheckedIndices)
            {
                string item = lbTrained.Items[index].ToString();
                if (!entireJobIndexesInTrainedList.Contains(index))
                {
                    Guid groupId = job.jobStore.GetGroupId(item);
                    GroupData grp = job.GetGroupData(groupId.ToString(), false);
                    groupIdsToClear.Add(grp.GroupId);
                }
                else
                {
                    // A malformed entire-job string is logged as fatal and skipped, and the
                    // remaining checked entries are still processed.
                    try
                    {
                        int entireJobGroupId = GetEntireJobGroupIdFromString(item);
                        groupIdsToClear.Add(entireJobGroupId);
                    }
                    catch (ArgumentNullException ex)
                    {
                        UnableToClearTraining(item, ex);
                    }
                    catch (ArgumentException ex)
                    {
                        UnableToClearTraining(item, ex);
                    }
                }
            }
            // call ClearTraining from here, first we need to generate a list of file names to clear
            List<string> limitFilesToDelete = new List<string>();
            // The dialog closes only when at least one group id was collected; with nothing
            // checked it stays open.
            if (groupIdsToClear.Count > 0)
            {
                foreach (int groupId in groupIdsToClear)
                {
                    // The out list is replaced on each pass, so each pass clears only that group's
                    // limit files, both in the scan pack and in the job's signal-monitor data.
                    SignalMonitorController.GetJobLimitFileNames(job.JobName, groupId, out limitFilesToDelete, job.SignalMonitorData);
                    mainForm.scanPack.ClearTraining(limitFilesToDelete);
                    mainForm.SelectedJob.SignalMonitorData.ClearLimitFileNames(limitFilesToDelete);
                }
                Close();
            }
            Cursor.Current = Cursors.Default;
        }

        private void UnableToClearTraining(string item, Exception e)
        {
            EventHelper.SyncFire(MainForm.LogEventMessage, string.Format(Properties.Resources.CouldNotClearTrainingException, item, e.Message), ThreeDScanning.EventsMsgType.Fatal);
        }

        private void daltaNixButtonSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbTrained.Items.Count; i++)
            {
                // Only the trained list is checkable; checking every entry makes a following clear
                // cover all trained groups and entire-job entries.
                lbTrained.SetItemChecked(i, true);
            }
        }

        private void JobMonitorTrainingStatus_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Dictionary<string, bool> trainedNames = new Dictionary<string, bool>();
            // Entire-job entries are added before any group name, so the trained ones come first
            // in lbTrained; the indexes recorded below count 0, 1, 2 on that basis.
            if (job.JobCanBeConcatenated(false))
            {
                foreach (uint groupId in FieldbusHelper.RunFullJobCmds)
                {
                    bool isTrained = mainForm.signalMonitorController.IsGroupTrainedForSignalMonitoring(job.JobName, (int)groupId);
                    // The whole-job group id is always listed, in one list or the other, while
                    // other full-job commands appear only when they are trained.
                    if (groupId == job.RunWholeJobGroupId || (groupId != job.RunWholeJobGroupId && isTrained))
                    {
                        trainedNames.Add(GetEntireJobString(groupId), isTrained);
                        if ( isTrained && entireJobIndexesInTrainedList.Count == 0)
                        {
                            entireJobIndexesInTrainedList.Add(0);
                        }
                        else if (isTrained)
                        {
                            entireJobIndexesInTrainedList.Add(entireJobIndexesInTrainedList.Last() + 1);
                        }
                    }
                }
            }
            // Dictionary.Add throws if a group name repeats or equals an entire-job string already
            // added.
            foreach (Guid groupId in job.jobStore.GetGroupsIds(job.jobStore.GetJobId()))
            {
                GroupData grp = job.GetGroupData(groupId.ToString(), false);
                bool isTrained = mainForm.signalMonitorController.IsGroupTrainedForSignalMonitoring(job.JobName, grp.GroupId);
                trainedNames.Add(job.jobStore.GetGroupName(groupId), isTrained);
            }
            foreach (var i in trainedNames)
            {
                if (i.Value)
                {
                    lbTrained.Items.Add(i.Key);
                }
                else
                {
                    lbUntrained.Items.Add(i.Key);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private string GetEntireJobString(uint groupId)
        {
            // For group id 5 this yields the EntireJob resource text followed by " (5)", the form
            // that GetEntireJobGroupIdFromString parses back.
            return $"{Properties.Resources.EntireJob} ({groupId})";
        }

        private int GetEntireJobGroupIdFromString(string inputString)
        {
            // Check if the input is null
            if (inputString == null)
            {
                throw new ArgumentNullException("Input string is null.");
            }

            // Check if the input is empty
            if (string.IsNullOrEmpty(inputString))
            {
                throw new ArgumentException("Input string does not match the expected format.");
            }

            // Split the string based on the delimiters '(' and ')'
            var parts = inputString.Split(new[] { '(', ')' });

            // Ensure the string can be parsed correctly
            if (parts.Length != 3)
            {
                throw new ArgumentException("Input string does not match the expected format.");
            }

            // Convert the extracted value to an integer
            try
            {
                // Splitting "X (5)" on both parentheses gives "X ", "5" and an empty string, so
                // the id is the middle part; any extra parenthesis changes the part count and is
                // rejected above.
                return Convert.ToInt32(parts[1]);
            }
            catch (FormatException e)
            {
                // Parse failures are rethrown as ArgumentException so that the clear handler's
                // catch logs them, with the original kept as the inner exception.
                throw new ArgumentException("Input string does not match the expected format.", e);
            }
            catch (OverflowException e)
            {
                throw new ArgumentException("Input string does not match the expected format.", e);
            }
        }
    }
}
