/*
 * Pauses a weld job for one step by asking the scan pack to wait or delay for a computed amount.
 * Execute first runs the base step setup. For jobs that are not on-the-fly, it calls the scan
 * pack's control start-time and end-time methods before and after the pause. For on-the-fly jobs,
 * it copies the robot start and end times into ScanPackStartTime and ScanPackEndTime instead. In
 * absolute mode, PrevShape's scan pack end time is subtracted from the set Delay.
 */
using System;
using System.ComponentModel;
using DaltaNix.Helpers;
using DaltaNix.Shapes;

namespace DaltaNix.Welding
{
    [Serializable]
    [DisplayNameLocalized(typeof(Resources), "DelayAction", false)]
    public class DelayAction : WeldAction
    {
        /* Class variables/fields */
        public enum DelayTypeEnum
        {
            SpkWait,
            SpkDelay
        }

        /// <summary>
        /// Not serialized, so it has to be assigned again after loading; while it is null, absolute
        /// mode falls back to the plain Delay.
        /// </summary>
        [NonSerialized]
        public WeldShapesBase PrevShape;
        [DisplayNameLocalized(typeof(Resources), "Delay", false)]
        [DescriptionLocalized(typeof(Resources), "DelayDescription")]
        public float Delay { get; set; }
        [DisplayNameLocalized(typeof(Resources), "DelayAbsoulute", false)]
        [DescriptionLocalized(typeof(Resources), "DelayAbsouluteDescription")]
        public bool Absoulute { get; set; }

        public override bool ContributesStoredJobsOutput { get { return true; } }

        [Browsable(false)]
        public DelayTypeEnum DelayType { get; set; }

        /// <summary>
        /// Class default constructor.
        /// </summary>
        public DelayAction()
            : base()
        {
            DelayType = DelayTypeEnum.SpkWait;
        }

        public override bool Execute()
        {
            base.Execute();
            Globals.SequenceData.WeldIndeterminateStartTime = true;

            bool onTheFlyJob = WeldShapesBase.JobType == JobType.OnTheFly;

            if (!onTheFlyJob)
            {
                scanPack.GetWeldActionControlStartTime(this);
            }

            float delay;
            float prevEndTime = 0;

            if (Absoulute && PrevShape != null)
                prevEndTime = (float)PrevShape.ScanPackEndTime;

            // prevEndTime stays 0 unless absolute mode has a previous shape, so Delay passes
            // through unchanged. Example: Delay 5 with a previous end time of 2 gives a pause of
            // 3.
            delay = Delay - prevEndTime;

            ScanPackHelper.SPK_RC rc = ScanPackHelper.SPK_RC.ERROR; //init just in case we do not get an rc in the next switch

            switch (DelayType)
            {
                case DelayTypeEnum.SpkWait:
                    rc = scanPack.Wait(delay);
                    break;
                case DelayTypeEnum.SpkDelay:
                    rc = scanPack.Delay(delay);
                    break;
            }

            // A failed call reports the scan pack's message and returns before any end time is
            // recorded.
            if (rc != ScanPackHelper.SPK_RC.OK)
            {
                FireWeldActionErrorMessage(scanPack.ScanPackFailedMessage(rc));
                return false;
            }

            if (!onTheFlyJob)
            {
                scanPack.GetWeldActionControlEndTime(this);
            }

            if (onTheFlyJob)
            {
                double start = 0;
                double end = 0;

                scanPack.GetWeldRobotStartTime(ref start);
                scanPack.GetWeldRobotEndTime(ref end);

                ScanPackStartTime = start;
                ScanPackEndTime = end;
            }

            return true;
        }

        public override void AbortOperation()
        {
            base.AbortOperation();
            scanPack.AbortOperation = true;
        }

        /// <summary>
        /// Returns the expected cycle time.
        /// </summary>
        public override double ExpectedCycleTime()
        {
            // Reports the configured Delay, not the amount reduced by the previous shape's end
            // time in absolute mode.
            return Delay;
        }
    }
}
