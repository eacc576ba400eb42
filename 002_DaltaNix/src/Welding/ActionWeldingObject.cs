/*
 * Runs one configured WeldAction as a step of a welding sequence and reports the outcome to the
 * sequence runner. Execute gives the action its encoding, scan pack and PLC list, adds group data
 * for LDD actions, and runs it synchronously. It then reads back a next-group target or posts a
 * timeline update. AbortOperation reaches the action only while Execute has it running, and
 * ExpectedCycleTime adds a fixed margin to the action's own estimate.
 */
using DaltaNix.Devices.PLC;
using DaltaNix.Helpers;
using System.Collections.Generic;
using System.Text;
using DaltaNix.Shapes;
using DaltaNix.Welding.Actions;

namespace DaltaNix.Welding
{
    public class ActionWeldingObject : WeldingObject
    {
        public WeldAction Action { get; set; } //Action to be executed.
        protected ScanPack scanPack; //Instance of the scan pack. Used for talking with the Laser Scanner.
        protected Encoding encoding; //Instnace of the encoding. Used for ASCII/Hex conversions.
        protected List<PLC> PLCs; //Instance of all the PLCs.
        private bool actionRunning;

        public ActionWeldingObject(ScanPack _scanPack, WeldShapesBase weldShape, string name, Encoding _encoding, List<PLC> plcs, string groupName, bool runUiAnimations)
            : base(name, weldShape, groupName, runUiAnimations, "")
        {
            scanPack = _scanPack;
            encoding = _encoding;
            PLCs = plcs;
        }

        /// <summary>
        /// Action is expected to be assigned before this runs. The start and end times are reset to
        /// -1 so values from an earlier run are not reported. Returns false only when the action's
        /// own Execute returns false, and Stopped is called on both paths.
        /// </summary>
        public override bool Execute()
        {
            Action.ScanPackStartTime = -1;
            Action.ScanPackEndTime = -1;
            Action.SetEncoding(encoding);
            Action.SetScanPack(scanPack);
            Action.SetPLCs(PLCs);
            WeldingObjectUI.Active = true;
            bool result = true;
            actionRunning = true;
            WeldingObjectUI.Active = true;

            //Some Actions need extra information
            if (Action is LDDAction)
            {
                ((LDDAction)Action).GroupName = GroupName;
                ((LDDAction)Action).GroupId = GroupId;
                ((LDDAction)Action).SequenceGuid = WeldShape.Id;
            }

            

            if (Action.Execute())
            {
                // A go-to-group action redirects the sequence, so its NextGroupId is copied for
                // the caller to jump to that group.
                if (Action is GoToGroupActionBase)
                {
                    GoToGroupActionBase action = (GoToGroupActionBase)Action;
                    NextGroupId = action.NextGroupId;
                }
                else if (Action is DelayAction)
                {
                    // A delay action posts a timeline update carrying this object once it has
                    // finished.
                    scanPack.OnTimeLineActionUpdateEvent(scanPack, new TimeLineActionUpdateEventArgs(this));
                }
                WeldingObjectUI.Active = false;
                actionRunning = false;
            }
            else
            {
                actionRunning = false;
                result = false;
            }
            Action.Stopped();
            WeldingObjectUI.Active = false;
            return result;
        }

        public override void AbortOperation()
        {
            // Forwards the abort only while Execute is inside the action; the UI is deactivated in
            // either case.
            if (actionRunning)
            {
                if (Action != null)
                {
                    Action.AbortOperation();
                }
            }
            if (WeldingObjectUI != null)
            {
                WeldingObjectUI.Active = false;
            }
        }

        public override double ExpectedCycleTime()
        {
            double expectedTime = 0;
            if (Action != null)
            {
                // Each action adds a 0.05 margin; for example, an action estimating 1.2 gives
                // 1.25, and no action gives 0.
                expectedTime += Action.ExpectedCycleTime() + 0.05;
            }
            return expectedTime;
        }
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
