/*
 * Runs a focus search at a configured 2D point and stores the value it reports in the destination
 * register. Execute subscribes to the main form's completion event and raises the static
 * FindFocusEvent with AtPoint. It then blocks on an AutoResetEvent until either the completion
 * handler or AbortOperation signals it. The handler or AbortOperation writes the outcome to
 * actionResult, which Execute returns once it is released.
 */
using System;
using System.Drawing.Design;
using ThreeDScanning;
using System.ComponentModel;
using DaltaNix.Helpers;
using devDept.Geometry;
using System.Threading;
using DaltaNix.Helpers.UITypeEditors;

namespace DaltaNix.Welding.Actions
{
    [Serializable]
    public class LoadRegisterFromFindFocus : LoadRegisterFromMethod
    {
        /// <summary>
        /// The backing delegate is static, so every handler added through FindFocusEvent receives
        /// the request raised by any instance of this action.
        /// </summary>
        private static GenericDelegate<Point2D> findFocusEvent;
        public static event GenericDelegate<Point2D> FindFocusEvent
        {
            add
            {
                findFocusEvent += value;
            }
            remove
            {
                findFocusEvent -= value;
            }
        }

        /// <summary>
        /// The constructor sets this to the origin, and it is the only argument passed to the focus
        /// request.
        /// </summary>
        [Editor(typeof(VectorOrPointEditor), typeof(UITypeEditor))]
        [DescriptionLocalized(typeof(Resources), "AtPointDescription")]
        [DisplayNameLocalized(typeof(Resources), "AtPoint")]
        public Point2D AtPoint { get; set; }


        /// <summary>
        /// The completion handler and AbortOperation write this flag on another path, and Execute
        /// reads it after the wait ends.
        /// </summary>
        private bool actionResult = true;

        public LoadRegisterFromFindFocus(LoadRegisterAction parent):base(parent)
        {
            AtPoint = Point2D.Origin;
        }

        public override bool Execute()
        {
            base.Execute();
            // The event is created before the request is fired, so a completion raised before the
            // fire returns sets this run's event.
            waitCompleteEvent = new AutoResetEvent(false);
            waitCompleteEvent.Reset();
            // Subscribing before the request is fired means a completion raised during the fire is
            // still handled.
            MainForm.FindFocusCompletedEvent += MainForm_FindFocusCompletedEvent;
            EventHelper.SyncFire(findFocusEvent, AtPoint);

            // This wait has no timeout, so the calling thread stays blocked until the handler or
            // AbortOperation calls Set.
            waitCompleteEvent.WaitOne();
            MainForm.FindFocusCompletedEvent -= MainForm_FindFocusCompletedEvent;
            return actionResult;
        }

        /// <summary>
        /// Detaches the handler, marks the run failed and releases the waiting Execute, so that
        /// Execute returns false.
        /// </summary>
        public override void AbortOperation()
        {
            MainForm.FindFocusCompletedEvent -= MainForm_FindFocusCompletedEvent;
            actionResult = false;
            waitCompleteEvent.Set();
            abortFlag = true;
        }

        private void MainForm_FindFocusCompletedEvent(bool result, double t)
        {
            // When the result is true, t is stored using ToString, which formats it with the
            // current culture.
            actionResult = result;
            if (actionResult == true)
            {
                MainForm.Variables[DestinationRegisterRegVar].Value = t.ToString();
            }
            else
            {
                // Clearing the register on failure keeps a value from an earlier run from being
                // read as this run's result.
                MainForm.Variables[DestinationRegisterRegVar].Value = "";
                LoadRegisterAction.OnLogEvent(null, new LogEventArgs(Resources.LoadRegisterUsingFindFocusFailed, EventsMsgType.Error));
            }
            MainForm.FindFocusCompletedEvent -= MainForm_FindFocusCompletedEvent;
            // Set comes after the register write, so Execute returns only once the register holds
            // this run's value.
            waitCompleteEvent.Set();
        }
    }
}
