/*
 * Defines a sequence action that starts or stops an LDD recording, together with the method
 * objects that do the work. Setting LDDMethodsTypes builds the matching method object, which keeps
 * a back-reference to the action for the group name, group id and sequence guid. When the action
 * executes, it hands its scan pack to the method. The method sets the scan pack sequence ID and
 * raises the static start or stop recording event synchronously.
 */
using System;
using System.ComponentModel;
using DaltaNix.Helpers;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "LDDAction")]
    public class LDDAction : WeldAction
    {
        #region Static Events
        /// <summary>
        /// The backing delegates are public so the method classes can fire them through
        /// EventHelper.SyncFire; the event wrappers only add and remove handlers.
        /// </summary>
        public static GenericDelegate<string, int, string, int, string> lDDStartRecordingEvent;
        public static event GenericDelegate<string, int, string, int, string> LDDStartRecordingEvent { add { lDDStartRecordingEvent += value; } remove { lDDStartRecordingEvent -= value; } }

        public static GenericDelegate lDDStopRecordingEvent;
        public static event GenericDelegate LDDStopRecordingEvent { add { lDDStopRecordingEvent += value; } remove { lDDStopRecordingEvent -= value; } }
        #endregion

        private LDDMethodTypes lDDMethodsTypes;
        [TypeConverter(typeof(EnumDataConverter))]
        [DescriptionLocalized(typeof(Properties.Resources), "LDDMethodsTypesDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LDDMethodsTypes")]
        public LDDMethodTypes LDDMethodsTypes
        {
            get
            {
                return lDDMethodsTypes;
            }
            // Each assignment replaces LDDMethod with a fresh object; a value with no case leaves
            // the previous method in place.
            set
            {
                lDDMethodsTypes = value;
                switch (lDDMethodsTypes)
                {

                    case LDDMethodTypes.StartRecordingSequence:
                        LDDMethod = new StartRecordingSequence(this);
                        break;

                    case LDDMethodTypes.StopRecordingSequence:
                        LDDMethod = new StopRecordingSequence(this);
                        break;
                }
            }
        }

        [DescriptionLocalized(typeof(Properties.Resources), "LDDMethod")]
        [DisplayNameLocalized(typeof(Properties.Resources), "LDDMethod")]
        [TypeConverter(typeof(LDDMethodDataConverter))]
        public LDDMethod LDDMethod { get; set; }

        /// <summary>
        /// Filled in by ActionWeldingObject just before Execute and passed on in the start
        /// recording event.
        /// </summary>
        public string GroupName;
        public int GroupId;
        public string SequenceGuid;

        /// <summary>
        /// Builds a StartRecordingSequence, so each new action takes an index from the global
        /// sequence counter.
        /// </summary>
        public LDDAction()
        {
            LDDMethodsTypes = LDDMethodTypes.StartRecordingSequence;
        }

        /// <summary>
        /// Marks the weld start time as indeterminate, then returns true whatever the method
        /// reports.
        /// </summary>
        public override bool Execute()
        {
            base.Execute();
            Globals.SequenceData.WeldIndeterminateStartTime = true;
            LDDMethod.ScanPack = scanPack;
            LDDMethod.Execute();
            return true;
        }

        public override void AbortOperation()
        {
            base.AbortOperation();
            LDDMethod.AbortOperation();
            scanPack.AbortOperation = true;
        }
    }

    [Serializable]
    public class LDDMethod
    {
        [NonSerialized]
        public ScanPack ScanPack;

        [Browsable(false)]
        public LDDAction Parent { get; set; }

        public LDDMethod(LDDAction p)
        {
            Parent = p;
        }

        public virtual bool Execute() { return true; }
        public virtual void AbortOperation() { }
    }

    [Serializable]
    public class StartRecordingSequence : LDDMethod
    {
        [DescriptionLocalized(typeof(Properties.Resources), "StartRecordingSequenceSequenceNameDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "StartRecordingSequenceSequenceName")]
        public string SequenceName { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "StartRecordingSequenceSequenceIdDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "StartRecordingSequenceSequenceId")]
        public int SequenceId { get; set; }

        /// <summary>
        /// Takes the next global index on construction; for example, with SequenceIndex at 4 this
        /// object gets 5 and the counter is left at 5. The name gets a timestamp suffix down to the
        /// second.
        /// </summary>
        public StartRecordingSequence(LDDAction p) : base(p)
        {
            var globalSequenceData = Globals.SequenceData;
            SequenceId = ++globalSequenceData.SequenceIndex;
            SequenceName = "Sequence " + DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        public override bool Execute()
        {
            // The scan pack is tagged with the global coordinate id, not SequenceId, before
            // listeners are told that recording started.
            ScanPack.SetSequenceID((UInt32)Globals.SequenceCoordinateId);
            EventHelper.SyncFire(LDDAction.lDDStartRecordingEvent, this.SequenceName, SequenceId, this.Parent.GroupName, this.Parent.GroupId, this.Parent.SequenceGuid);
            return true;
        }

        public override void AbortOperation() { }
    }

    [Serializable]
    public class StopRecordingSequence : LDDMethod
    {
        public StopRecordingSequence(LDDAction p) : base(p)
        {
        }

        public override bool Execute()
        {
            // Clearing the sequence ID to 0 ends the tagging before the stop event is raised.
            ScanPack.SetSequenceID(0);
            EventHelper.SyncFire(LDDAction.lDDStopRecordingEvent);
            return true;
        }

        public override void AbortOperation() { }
    }
}
