/*
 * Base class for the steps of a weld job. It holds the optional timeout, the abort flag, and the
 * scan pack, PLC list and text encoding that steps use. It also holds the static events through
 * which every step reports messages. Because those collaborators are not serialized, SetScanPack,
 * SetPLCs and SetEncoding must supply them before a step that uses them runs. Execute clears the
 * abort flag and, when a timeout is set, starts a timer; when the timer expires it raises the
 * timed-out event and calls AbortOperation. Stopped detaches and stops that timer.
 */
using System;
using System.Collections.Generic;
using DaltaNix.Devices.PLC;
using System.Timers;
using DaltaNix.Helpers;
using System.Xml.Serialization;
using System.ComponentModel;

namespace DaltaNix.Welding
{
    [Serializable]
    public class WeldAction
    {
        /* Events */
        protected static GenericDelegate<string, ThreeDScanning.EventsMsgType> weldActionMessage;
        protected static GenericDelegate weldActionFailedMessage;
        protected static GenericDelegate weldActionTimedOutMessage;
        /* -End of events- */

        public static event GenericDelegate<string, ThreeDScanning.EventsMsgType> WeldActionMessage
        {
            add { weldActionMessage += value; }
            remove { weldActionMessage -= value; }
        }
        public static event GenericDelegate WeldActionFailedMessage
        {
            add { weldActionFailedMessage += value; }
            remove { weldActionFailedMessage -= value; }
        }
        public static event GenericDelegate WeldActionTimedOutMessage
        {
            add { weldActionTimedOutMessage += value; }
            remove { weldActionTimedOutMessage -= value; }
        }

        /// <summary>
        /// Action timeout value represented in seconds. 
        /// If -1 no timeout exists.
        /// </summary>
        [DisplayNameLocalized(typeof(Resources), "ActionTimeOut", false)]
        [DescriptionLocalized(typeof(Resources), "ActionTimeOutDescription")]
        public float ActionTimeOut { get; set; }

        [NonSerialized]
        protected bool abortFlag = false;
        [NonSerialized]
        protected ScanPack scanPack;
        [NonSerialized]
        protected System.Text.Encoding Encoding;
        [NonSerialized]
        protected List<PLC> PLCS;
        [NonSerialized]
        private EVRARIATimer actionTimer;

        /// <summary>
        /// A value of -1 means the time has not been filled in; DelayAction sets both times on
        /// on-the-fly jobs.
        /// </summary>
        [Browsable(false)]
        [NonSerialized]
        public double ScanPackStartTime = -1;
        [Browsable(false)]
        [NonSerialized]
        public double ScanPackEndTime = -1;

        [Browsable(false)]
        [XmlIgnore]
        [field: NonSerialized]
        internal GroupData GroupData { get; set; }
        [Browsable(false)]
        [XmlIgnore]
        public virtual bool ContributesStoredJobsOutput { get { return false; } }

        public WeldAction()
        {
            ActionTimeOut = -1;
        }

        public void FireWeldActionMessage(string message)
        {
            EventHelper.SyncFire(weldActionMessage, string.Format(Resources.WeldActionMessage, message), ThreeDScanning.EventsMsgType.Info);
        }

        /// <summary>
        /// Raises the argument-less failed event first, then sends the error text as an Error-type
        /// message.
        /// </summary>
        public void FireWeldActionErrorMessage(string error)
        {
            EventHelper.SyncFire(weldActionFailedMessage);
            EventHelper.SyncFire(weldActionMessage, string.Format(Resources.WeldActionErrorMessage, error), ThreeDScanning.EventsMsgType.Error);
        }

        public void SetScanPack(ScanPack sp)
        {
            scanPack = sp;
        }

        public void SetPLCs(List<PLC> plcs)
        {
            PLCS = plcs;
        }


        public void SetEncoding(System.Text.Encoding encoding)
        {
            Encoding = encoding;
        }
        public System.Text.Encoding GetEcoding()
        {
            return Encoding;
        }

        public virtual bool Execute()
        {
            // A step is run again on every run of its job, so an abort left over from an earlier
            // run is cleared before this one starts.
            abortFlag = false;
            if (ActionTimeOut != -1)
            {
                actionTimer = new EVRARIATimer();
                actionTimer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
                // Converts seconds to milliseconds: a timeout of 2.5 gives a 2500 ms interval. Any
                // value other than exactly -1 starts the timer.
                actionTimer.Interval = ActionTimeOut * 1000;
                actionTimer.Enabled = true;
            }
            return true;
        }

        public virtual void Stopped()
        {
            // actionTimer is null when no run of this step has started a timer.
            if (actionTimer != null)
            {
                actionTimer.Elapsed -= new ElapsedEventHandler(Timer_Elapsed);
                actionTimer.Stop();
            }
        }

        /// <summary>
        /// Handles the timeout event fired from the action timer.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Raises the timed-out event before aborting. The timer then disposes itself, so this
            // run's timeout fires only once.
            EventHelper.SyncFire(weldActionTimedOutMessage);
            AbortOperation();
            ((EVRARIATimer)sender).Dispose();
        }
        public virtual void AbortOperation()
        {
            abortFlag = true;
        }

        /// <summary>
        /// Returns the expected cycle time a particular action will take to complete 
        /// it's requested operation.
        /// </summary>
        public virtual double ExpectedCycleTime()
        {
            // Returns -1 when no timeout is set, so callers get -1 rather than a duration for
            // untimed steps.
            return ActionTimeOut;
        }
    }
}
