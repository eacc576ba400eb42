/*
 * Sequence action that writes a configured coordination flag word to the scan pack.
 */
using DaltaNix.Helpers;
using System;
using System.ComponentModel;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "SetCoordinationFlagsAction")]
    public class SetCoordinationFlagsAction : WeldAction
    {
        /// <summary>
        /// Defaults to 0; the converter shows and parses the value as hex.
        /// </summary>
        [TypeConverter(typeof(UInt32ToHexTypeConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "CoordinationFlagsDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "CoordinationFlags")]
        public UInt32 CoordinationFlags { get; set; }

        public SetCoordinationFlagsAction()
        {
            CoordinationFlags = 0;
        }

        public override bool Execute()
        {
            base.Execute();

            // Here a dry run returns before the indeterminate start time flag is cleared, so the
            // flag is left unchanged.
            if (Globals.SequenceData.LDDRecordingDryRunEnabled)
            {
                return true;
            }

            Globals.SequenceData.WeldIndeterminateStartTime = false;
            scanPack.SetCoordinationFlags(CoordinationFlags);
            return true;
        }

        public override void AbortOperation()
        {
            base.AbortOperation();
            scanPack.AbortOperation = true;
        }
    }
}
