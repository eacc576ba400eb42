/*
 * Sequence action that switches the scan pack coordination mode, which defaults to 2D.
 */
using System;
using DaltaNix.Helpers;
using ScanPackHelper;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "SetCoordinationMode")]
    public class SetCoordinationModeAction : WeldAction
    {
        [DescriptionLocalized(typeof(Properties.Resources), "CoordinationModeDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CoordinationMode")]
        public ScanPackLib.COORDINATI0N_MODE CoordinationMode { get; set; }

        public SetCoordinationModeAction()
        {
            CoordinationMode = ScanPackLib.COORDINATI0N_MODE._2D;
        }

        public override bool Execute()
        {
            base.Execute();

            // Cleared even in a dry run, because this comes before the dry-run check.
            Globals.SequenceData.WeldIndeterminateStartTime = false;

            if (Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                return true;
            }

            // Read-modify-write: the current parameters are fetched first, so only Mode changes
            // and the other fields are written back with the values just read.
            ScanPackLib.Coordination_params_type param = new ScanPackLib.Coordination_params_type();
            scanPack.GetCoordinationParameteres(ref param);
            param.Mode = (UInt32)CoordinationMode;
            scanPack.SetCoordinationParameteres(ref param);
            return true;
        }

        public override void AbortOperation()
        {
            base.AbortOperation();

            scanPack.AbortOperation = true;

        }
    }
}
