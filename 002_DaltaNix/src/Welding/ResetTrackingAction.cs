/*
 * Sequence action that resets tracking on the scan pack and clears the indeterminate weld start
 * time flag.
 */
using DaltaNix.Helpers;
using System;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "ResetTrackingAction")]
    public class ResetTrackingAction : WeldAction
    {
        public override bool ContributesStoredJobsOutput => true;

        public ResetTrackingAction()
        {
        }

        public override bool Execute()
        {
            base.Execute();

            // Cleared before the dry-run check, so a dry run still clears the flag but skips the
            // reset.
            Globals.SequenceData.WeldIndeterminateStartTime = false;

            if (Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                return true;
            }

            scanPack.ResetTracking();
            return true;
        }

        public override void AbortOperation()
        {
            base.AbortOperation();
            scanPack.AbortOperation = true;
        }
    }
}
