/*
 * Runs one pass of a job on the scanner. It starts from the first entry of WeldingList and
 * executes each group's welding objects in list order. It then picks the next group either by key
 * position or by the group id that the last executed object asks for. Around each group it can
 * exchange a CSV handshake over TCP, sets up signal monitoring and the scanner group id, checks
 * alignment transforms and closes the group on the scanner. Abort and exit requests from the alarm
 * manager, the fieldbus and AbortOperation are kept in shared flags that Execute polls between
 * objects and groups, while events report progress to listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

using System.Threading;
using ScanPackHelper;

using devDept.Geometry;

using DaltaNix.Shapes;
using DaltaNix.Helpers;

using ThreeDScanning;

using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;
using static DaltaNix.ExternalControl.Fieldbus.FieldbusControl.ProcessControl;
using DaltaNix.Welding.Actions;
using DaltaNix.Factories;

namespace DaltaNix.Welding
{
    public class WeldingSequence : IDisposable
    {
        /// <summary>
        /// Static, so the per-object execution section in Execute is serialized across every
        /// WeldingSequence instance, not only within one.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// flag for executing actions in 'save to job file' mode, where scanner waits for host to acknowledge it has finished reading
        /// before scanner PPQDepth being reset to 1
        /// </summary>
        public static bool SaveJobFileMode = false;

        private event GenericDelegate<string> m_groupStarted;
        /// <summary>
        /// Raised with the group name of the first object of each non-empty group, and once more
        /// with an empty name after Execute leaves its group loop.
        /// </summary>
        public event GenericDelegate<string> GroupStarted
        {
            add { m_groupStarted += value; }
            remove { m_groupStarted -= value; }
        }

        private event GenericDelegate<string> m_weldingObjectStarted;
        /// <summary>
        /// Raised with the object name just before an object is handled, with
        /// WeldingObjectCompleted raised after it; both fire even when dry-run filtering then skips
        /// the object or it fails.
        /// </summary>
        public event GenericDelegate<string> WeldingObjectStarted
        {
            add { m_weldingObjectStarted += value; }
            remove { m_weldingObjectStarted -= value; }
        }

        private event GenericDelegate<string> m_weldingObjectCompleted;
        public event GenericDelegate<string> WeldingObjectCompleted
        {
            add { m_weldingObjectCompleted += value; }
            remove { m_weldingObjectCompleted -= value; }
        }

        private event GenericDelegate<LogEventArgs> logEvent;

        /// <summary>
        /// Log event will be fired when:
        /// 1. Log some event.
        /// 2. Exception occured
        /// </summary>
        public event GenericDelegate<LogEventArgs> LogEvent
        {
            add { logEvent += value; }
            remove { logEvent -= value; }
        }

        private event GenericDelegate jobStartEvent;
        /// <summary>
        /// Inform clients of the job start
        /// </summary>
        public event GenericDelegate JobStartEvent
        {
            add { jobStartEvent += value; }
            remove { jobStartEvent -= value; }
        }

        private event GenericDelegate lddTeachEvent;
        /// <summary>
        /// Permit a teaching stage for lateral deviation detection
        /// </summary>
        public event GenericDelegate LddTeachEvent
        {
            add { lddTeachEvent += value; }
            remove { lddTeachEvent -= value; }
        }

        /// <summary>
        /// Receives the elapsed time from the run's HiResTimer and the run's overall result; raised
        /// on the normal end and on the early return after a missing transform.
        /// </summary>
        private event GenericDelegate<double, bool> jobCompletedEvent;
        /// <summary>
        /// Fire an event when the job finished execution
        /// </summary>
        public event GenericDelegate<double, bool> JobCompletedEvent
        {
            add { jobCompletedEvent += value; }
            remove { jobCompletedEvent -= value; }
        }

        /// <summary>
        /// Raised before a group's handshake text is sent; the Done event follows only when a
        /// confirmation reply is actually awaited.
        /// </summary>
        private event GenericDelegate waitingForPLCHandshakeEvent;
        /// <summary>
        /// Occurs when waiting for plc handshake.
        /// </summary>
        public event GenericDelegate WaitingForPLCHandshakeEvent
        {
            add { waitingForPLCHandshakeEvent += value; }
            remove { waitingForPLCHandshakeEvent -= value; }
        }

        private event GenericDelegate waitingForPLCHandshakeDoneEvent;
        /// <summary>
        /// Occurs when waiting for plc handshake done.
        /// </summary>
        public event GenericDelegate WaitingForPLCHandshakeDoneEvent
        {
            add { waitingForPLCHandshakeDoneEvent += value; }
            remove { waitingForPLCHandshakeDoneEvent -= value; }
        }

        /// <summary>
        /// Keyed by group name. The position of a key in the key order drives sequential group
        /// advance, and GroupList must hold an entry for every key when a jump to a group id is
        /// followed.
        /// </summary>
        public Dictionary<string, List<WeldingObject>> WeldingList { get; set; }
        public Dictionary<string, GroupData> GroupList { get; set; }
        /// <summary>
        /// Keyed by group number; ExecutionRequiresWaitForGroupLoaded treats a missing key the same
        /// as a group with no process shapes.
        /// </summary>
        internal Dictionary<int, bool> GroupsContainProcessShapes { get; set; }

        public string CurrentObjectName { get { return currentObjectName; } }
        public string CurrentGroupName { get { return currentGroupName; } }

        /// <summary>
        /// Set true at the start of Execute and cleared by any failure or abort; AbortOperation can
        /// also clear it from outside a run.
        /// </summary>
        public bool LastRunSuccessful { get; set; }

        /// <summary>
        /// When false, goto-group actions are never executed. When true they run, and once one is
        /// reached the remaining objects of that group are skipped.
        /// </summary>
        public bool FullJobExecution { get; set; }

        /// <summary>
        /// Maps the 'weldID' for each group as it gets executed.  We use this map to populate the FIFO messages weldID property, so we can then map the FIFO
        /// message back to the actual Welding Object
        /// </summary>
        public Dictionary<uint, string> WeldIDToNameMap { get; set; }

        /// <summary>
        /// Maps the 'GroupID' for each group that's executed, so we can display the current Group as it executes
        /// </summary>
        public Dictionary<uint, string> GroupIDToNameMap { get; set; }

        public object WeldingListLock { get; set; }

        /// <summary>
        /// for consecutive "Same Group Execution" detection, while JobSessionExecutor.DispatchToScan() before it dispatch the job
        /// </summary>
        public bool ConsecutiveSameGroupDetected { get; private set; }

        /// <summary>
        /// Folded into the packed group number by SetGroupIDAction; in SignalMonitorMonitoringMode
        /// it also makes the scanner wait for idle after each group id is set.
        /// </summary>
        internal ProcessControlModifiers CurrentProcessControl { get; set; }

        /// <summary>
        /// Index, in key order, of the group to take when no jump is requested. Execute sets it to
        /// 1 because the first group is index 0, and sets it to -1 when a run ends.
        /// </summary>
        int PrevGroupId = -1;
        string currentObjectName = "";
        string currentGroupName = "";

        /// <summary>
        /// Hand-off for the handshake reply: ListeningThread fills tcpReadData on a pool thread and
        /// signals this event, and Read returns the text once it is signalled.
        /// </summary>
        private AutoResetEvent tcpWaitCompleteEvent = new AutoResetEvent(false);
        private string tcpReadData = "";

        /// <summary>
        /// last groupID from the 1st Actual Completed Shape in the list
        /// </summary>
        private uint _lastGroupIdSent = uint.MaxValue; 

        /// <summary>
        /// The two static event subscriptions keep this instance reachable and reacting to alarms
        /// and queue exits until Dispose removes them.
        /// </summary>
        public WeldingSequence(ScanPack _scanPack, MainForm mainfrm)
        {
            WeldingList = new Dictionary<string, List<WeldingObject>>();
            GroupList = new Dictionary<string, GroupData>();
            GroupsContainProcessShapes = new Dictionary<int, bool>();
            scanPack = _scanPack;
            mainForm = mainfrm;

            AlarmManager.AlarmManager.AlarmManagerStopJobEvent += AlarmManager_AlarmManagerStopJobEvent;
            FieldbusStatusController.Instance.QueueExit += Fieldbus_QueueExit;

            this.WeldIDToNameMap = new Dictionary<uint, string>();
            this.GroupIDToNameMap = new Dictionary<uint, string>();
            this.WeldingListLock = new object();
        }

        /// <summary>
        /// An alarm stop-job request runs the same abort path as a direct call to AbortOperation.
        /// </summary>
        void AlarmManager_AlarmManagerStopJobEvent()
        {
            AbortOperation();
        }

        /// <summary>
        /// Monitoring and Training optionally park at the origin and arm the start monitor;
        /// Training also arms the calculation, while Monitoring disarms it. Every other mode
        /// disarms both. Execute passes parkAtOrigin as true for every job that is not on-the-fly.
        /// </summary>
        internal void ConfigureScanPackForSignalMonitor(SignalMonitorController.MonitoringMode monitoringMode, bool parkAtOrigin)
        {
            if ((monitoringMode == SignalMonitorController.MonitoringMode.Monitoring) || (monitoringMode == SignalMonitorController.MonitoringMode.Training))
            {
                if (parkAtOrigin)
                {
                    scanPack.ParkAt(new Point3D(), false);
                }
                scanPack.ArmMonitorStart();
                if (monitoringMode == SignalMonitorController.MonitoringMode.Training)
                {
                    scanPack.ArmMonitorCalc();
                }
                else
                {
                    scanPack.DisArmCalc();
                }
            }
            else
            {
                scanPack.DisArmCalc();
                scanPack.DisArmStart();
            }
        }

        /// <summary>
        /// Returns true only when no group is missing, no transform is unavailable, no object fails
        /// or has empty text, no goto target is missing, no register is invalid and no abort
        /// occurs. WeldingList must hold at least one group, because the first group is taken with
        /// ElementAt(0), which throws on an empty dictionary.
        /// </summary>
        public bool Execute(JobWindow job, bool dryRun = false)
        {
            exitGroup = false;

            bool infiniteLoop = false;

            if (job != null)
            {
                job.IncrementLoopCount();
            }

            HiResTimer sw = new HiResTimer();
            sw.Reset();
            sw.Start();

            // Fired asynchronously, so listeners may still be handling the start while the first
            // group is being prepared.
            if (jobStartEvent != null) EventHelper.AsyncFire(jobStartEvent);

            abortedOperation = false;
            LastRunSuccessful = true;
            ResetConsecutiveGroupDetection();
            // Copies only the dictionary, so the lists and welding objects are shared with
            // WeldingList; AbortOperation, which walks WeldingList, therefore reaches the same
            // objects this run executes.
            var tempWeldingList = new Dictionary<string, List<WeldingObject>>(WeldingList);
            var bReturn = true;
            var NextGroupId = -1;
            // Example with groups A, B and C and no jumps: A runs from index 0. PrevGroupId 1 then
            // selects B and becomes 2, then C and 3, and 3 >= 3 ends the run.
            PrevGroupId = 1;

            // weldIndex keys WeldIDToNameMap and keeps counting across the whole run, while weldID
            // is reset to 1 in every group before it is passed to SetWeldID.
            uint weldIndex = 1;
            uint weldID = 1;

            //This brings up the next group of welding objects to be processed
            List<WeldingObject> nextGroup = tempWeldingList[tempWeldingList.Keys.ElementAt(0)];

            TcpClient client = null;
            HashSet<int> transformsLookup = new HashSet<int>();
            // Only an on-the-fly job starts with this flag true. For that first group the scanner
            // signal-monitor setup, SetGroupId and the wait for group loaded are skipped, and the
            // flag is cleared after the first non-empty group.
            bool firstExecution = WeldShapesBase.JobType == JobType.OnTheFly;

            this.WeldIDToNameMap.Clear();
            this.GroupIDToNameMap.Clear();

            //in SaveJobFileMode, the FIFO would be cleaned out, but host isn't going to provide input
            if (SaveJobFileMode)
            {
                // The argument true is passed so the wait completes without host input, as the
                // flag's summary describes.
                scanPack.WaitForFIFOToBeEmpty(true);
            }

            // The override applies only if the scanner reports rotary enabled and the job gives
            // both a radius and a width above zero. In every other case a warning is logged and
            // the scanner's rotary configuration is left as it was.
            if (job.RotaryOverride)
            {
                Rotary_Config_type rot = new Rotary_Config_type();
                scanPack.GetRotaryConfig(ref rot);

                if (rot.Enable > 0)
                {
                    //logic added so that .ipg file Rotor configuration is followed if specified.
                    //i.e. 0 for Radius and Width will disable Rotor override for that particular job => .ipg file is followed
                    if (job.RotaryRadius > 0 && job.RotaryWidth > 0)
                    {
                        rot.Radius = (float)job.RotaryRadius;
                        rot.Width = (float)job.RotaryWidth;
                        scanPack.SetRotaryConfig(ref rot);

                        // Invoke runs GetCanvasSize on the form's UI thread and blocks this thread
                        // until it returns, so the canvas reflects the new rotary size before any
                        // group runs.
                        mainForm.Invoke(new System.Windows.Forms.MethodInvoker(() => mainForm.GetCanvasSize()));
                    }
                    else
                    {
                        EventHelper.AsyncFire<LogEventArgs>(logEvent, new LogEventArgs(DaltaNix.Properties.Resources.CantOverrideRotaryCheckJobSettings, EventsMsgType.Warning));
                    }
                }
                else
                {
                    EventHelper.AsyncFire<LogEventArgs>(logEvent, new LogEventArgs(DaltaNix.Properties.Resources.CantOverrideRotaryCheckScannerConfiguration, EventsMsgType.Warning));
                }
            }

            // One connection is opened per run and reused for every group; Connect throws if the
            // peer is unreachable, before any group executes.
            if (job.ProcessingDataHandshake)
            {
                client = new TcpClient();
                client.Connect(job.ProcessingDataHandshakeIPAddress, job.ProcessingDataHandshakePort);
            }

            scanPack.Delay(0);

            // execute each group of the job
            //////////////////////////////////////////////////////////////////////////
            while (nextGroup != null)
            {
                // Set by the fieldbus queue-exit event and checked here between groups and again
                // before each object, so a group already under way finishes its loop without
                // executing further objects.
                if (exitGroup == true)
                {
                    nextGroup = null;
                    break;
                }

                // For point-and-shoot jobs this also records currentGroupData, which the end of
                // this iteration uses to read the group end time.
                UpdateWork2WorldXformForPointAndShoot(nextGroup, job.JobType);
               
                bool bDoneWithThisGroup = false;
                // groupContainsShape is set when any ShapeWeldingObject passes the group-OK check;
                // it gates the extra scanner wait, the training park and the calculation poll
                // after the group.
                int groupId = -1;
                var groupContainsShape = false;

                if (nextGroup.Count > 0)
                {
                    EventHelper.AsyncFire(m_groupStarted, nextGroup[0].GroupName);
                }

                bool groupOKToProcess = true;

                //Finds the first object that is not in an internal point and shoot group - to get the group Id and Group name for future operations
                int i;
                // Finds the first object whose GroupId is none of 98765 to 98769. If none exists,
                // groupId stays -1, and ConfigureSignalMonitor then does no monitoring setup for
                // this group.
                for (i = 0; i < nextGroup.Count; ++i)
                {
                    if (nextGroup[i].GroupId != 98765 && nextGroup[i].GroupId != 98766 && nextGroup[i].GroupId != 98767
                        && nextGroup[i].GroupId != 98768 && nextGroup[i].GroupId != 98769) break;
                }
                if (i < nextGroup.Count)
                {
                    groupId = nextGroup[i].GroupId;
                    var groupName = nextGroup[i].GroupName;
                }
                else
                {
                    // A group made up only of reserved-id objects is exempt from the not-found
                    // report.
                    if (nextGroup.Count > 0 && nextGroup[0].GroupId != 98765
                       && nextGroup[0].GroupId != 98766 && nextGroup[0].GroupId != 98767
                       && nextGroup[0].GroupId != 98768 && nextGroup[0].GroupId != 98769)
                    {
                        EventHelper.AsyncFire<LogEventArgs>(logEvent, new LogEventArgs(DaltaNix.Properties.Resources.GroupNotFound, EventsMsgType.Detail));
                        bReturn = false;
                    }
                }

                if (job.ProcessingDataHandshake)
                {
                    // The handshake is skipped once the run is aborted, when the socket reports
                    // not connected, or for an empty group; groupOKToProcess then stays true.
                    if (!abortedOperation && client.Connected && nextGroup.Count > 0)
                    {
                        string handshakeString = "";
                        NetworkStream stream = client.GetStream();
                        // ActionControl, STLShape and STEPShape objects are left out of the
                        // handshake text. A group with no other objects sends nothing and keeps
                        // groupOKToProcess true.
                        nextGroup.ForEach(weldObject =>
                        {
                            if (!(weldObject.WeldShape is ActionControl) && !(weldObject.WeldShape is STLShape) && !(weldObject.WeldShape is STEPShape))
                            {
                                handshakeString += weldObject.Name + "," + weldObject.WeldShape.WeldingData.ToCSVHandShakeString() + Environment.NewLine;
                            }
                        });

                        if (!string.IsNullOrEmpty(handshakeString))
                        {
                            if (waitingForPLCHandshakeEvent != null)
                            {
                                EventHelper.AsyncFire(waitingForPLCHandshakeEvent);
                            }
                            // Example for group 4 with objects W1 and W2: a line "BeginGroup:4",
                            // then one "name,data" line per object, then a line "EndGroup", each
                            // ending with Environment.NewLine.
                            handshakeString = "BeginGroup:" + groupId.ToString() + Environment.NewLine + handshakeString;
                            handshakeString += "EndGroup" + Environment.NewLine;
                            Write(stream, handshakeString);
                            if (!mainForm.DaltaNixConfig.Settings.BypassProcessHandshakeConfirmation)
                            {
                                // The whole reply, lowercased, must equal "ok" plus
                                // Environment.NewLine. Extra text after the newline or any other
                                // word refuses the group, and a reply cut short by an abort fails
                                // too. A refused group only runs objects whose group id is 98769.
                                if (Read(stream).ToLower() == "ok" + Environment.NewLine)
                                {
                                    groupOKToProcess = true;
                                }
                                else
                                {
                                    groupOKToProcess = false;
                                }
                                if (waitingForPLCHandshakeDoneEvent != null)
                                {
                                    EventHelper.AsyncFire(waitingForPLCHandshakeDoneEvent);
                                }
                            }
                        }
                    }
                }

                // Returns early without setup when the group was refused, groupId is -1 or the run
                // is already aborted.
                ConfigureSignalMonitor(job, nextGroup, firstExecution, groupOKToProcess, groupId);
               
                var groupID = 0u;
                // The scanner weld id restarts at 1 for each group, and groupID starts at 0 until
                // SetGroupId finds a group id.
                weldID = 1;

                if (job.TheSignalMonitor != null)
                {
                    if (!firstExecution)
                    {
                        ConfigureScanPackForSignalMonitor(job.TheSignalMonitor.TheMonitoringMode, !(job.JobType == JobType.OnTheFly));
                    }
                }

                if (firstExecution == false)
                {
                    // When this is skipped, or no object lies outside the reserved ids, groupID
                    // stays 0.
                    SetGroupId(nextGroup, ref groupID); // set groupID
                }

                // A groupID still at 0 is tracked like any other value unless it appears in the
                // reserved list.
                if (!JobWindow.RESERVED_POINT_AND_SHOOT_GROUP_IDS.Contains((int) groupID)) 
                {
                    TrackGroupId(groupID);
                }

                if (ExecutionRequiresWaitForGroupLoaded(firstExecution, groupId))
                {
                    scanPack.SetWaitOnEvent(ScanPackHelper.ScanPackLib.WAIT_EVENT_TYPES.WAIT_ON_GROUP_LOADED);
                }

                
                // if transform not found, transform will be identity transform
                // if any exceptions for the WeldingObjects, log
                var bAlignmentObjectPresent = false;
                // Alignment objects register their destination transform in transformsLookup,
                // which persists across groups for the whole run. A shape that applies a transform
                // needs that transform registered by an alignment object earlier in this group's
                // list or in an earlier group. Because the check runs in list order, an alignment
                // object placed after the shape does not satisfy it.
                nextGroup.ForEach(weldObject =>
                {
                    if (weldObject.WeldShape is AlignmentObjectShape alignmentObjectShape)
                    {
                        if (!transformsLookup.Contains(alignmentObjectShape.Alignment.DestinationTransform))
                        {
                            transformsLookup.Add(alignmentObjectShape.Alignment.DestinationTransform);
                        }
                        bAlignmentObjectPresent = true;
                    }
                    else
                    {
                        if (weldObject.WeldShape is WeldShapesBase ws && ws.ApplyTransform && !transformsLookup.Contains(ws.VariableTransform))
                        {
                            EventHelper.AsyncFire<LogEventArgs>(logEvent, new LogEventArgs(string.Format(DaltaNix.Properties.Resources.TransformUnavailable, BindableTransform.Transforms[ws.VariableTransform].Name, weldObject.Name), EventsMsgType.Detail));
                            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.TransformUnavailable, true);
                            abortedOperation = true;
                            LastRunSuccessful = false;
                            bReturn = false;
                        }
                    }
                });

                // A missing transform ends the run here, before any object of this group executes:
                // completion is reported with false, and PrevGroupId and the name fields are reset
                // while abortedOperation stays set.
                if (!bReturn)
                {
                    sw.Stop();
                    if (jobCompletedEvent != null) EventHelper.AsyncFire<double, bool>(jobCompletedEvent, sw.Duration, bReturn);
                    System.Windows.Forms.Application.DoEvents();

                    PrevGroupId = -1;
                    currentObjectName = "";
                    currentGroupName = "";
                    return bReturn;
                }
                
                nextGroup.ForEach(weldObject =>
                {
                    if (exitGroup == false)
                    {
                        // A group refused by the handshake still runs objects whose GroupData id
                        // is 98769.
                        if ((groupOKToProcess == true) || (weldObject.WeldShape.GroupData.GroupId == 98769))
                        {
                            if (weldObject is AlignmentObjectWeldingObject)
                            {
                                mainForm.scanPack.SetActive(true);
                            }
                            if (weldObject is ShapeWeldingObject)
                            {
                                groupContainsShape = true;
                            }

                            // Once the abort flag is set, each remaining object here and in later
                            // groups only sets the result to false and clears NextGroupId. The run
                            // then walks on by key position to the end of the list without
                            // executing anything.
                            lock (lockObject)
                            {
                                if (abortedOperation == false)
                                {
                                    bool execute = true;
                                    //Skip in final execution only
                                    if (!FullJobExecution && weldObject is ActionWeldingObject)
                                    {

                                        if ((weldObject as ActionWeldingObject).Action is GoToGroupActionBase)
                                        {
                                            execute = false;
                                        }
                                    }

                                    // NextGroupId is cleared before each executed object and set
                                    // from it afterwards, so the last executed object in the group
                                    // decides the jump target; -1 means continue by key position.
                                    if (execute && !bDoneWithThisGroup)
                                    {
                                        EventHelper.AsyncFire(m_weldingObjectStarted, weldObject.Name);
                                        
                                        bool success = false; //for serialization
                                        bool invalidMessage = false; //for serialization

                                        // Text, Hershey text and barcode shapes apply their
                                        // serializer first. A successful result with non-empty
                                        // text refreshes the block reference and recomputes the
                                        // weld line segments. Empty text marks the message
                                        // invalid, which aborts the run after the weld id and map
                                        // entry are still assigned.
                                        if (weldObject.WeldShape is TextShape ts)
                                        {
                                            success = ts.TextProperties.ApplySerializer(master: true);
                                            //Check text count
                                            if (string.IsNullOrEmpty(ts.TextProperties.Text))
                                            {
                                                EventHelper.AsyncFire(logEvent, new LogEventArgs(string.Format(DaltaNix.Properties.Resources.EmptyStringTextShape, weldObject.Name),  EventsMsgType.Detail));
                                                invalidMessage = true;
                                            }
                                        }
                                        else if (weldObject.WeldShape is HersheyTextShape hts)
                                        {
                                            success = hts.HFonts.ApplySerializer(master: true);

                                            //Check text count
                                            if (string.IsNullOrEmpty(hts.HFonts.FontString))
                                            {
                                                EventHelper.AsyncFire(logEvent, new LogEventArgs(string.Format(DaltaNix.Properties.Resources.EmptyStringTextShape, weldObject.Name), EventsMsgType.Detail));
                                                invalidMessage = true;
                                            }
                                        }
                                        else if (weldObject.WeldShape is BarcodeShape bs)
                                        {
                                            success = bs.ApplySerializer(increment: true);

                                            if (string.IsNullOrEmpty(bs.MarkText))
                                            {
                                                EventHelper.AsyncFire(logEvent, new LogEventArgs(string.Format(DaltaNix.Properties.Resources.EmptyStringTextShape, weldObject.Name), EventsMsgType.Detail));
                                                invalidMessage = true;
                                            }
                                        }

                                        if (success == true && invalidMessage == false)
                                        {
                                            //Update block reference, for a serialized shape
                                            job.UpdateBlockReference(weldObject.WeldShape);

                                            //update welding segments, since IsSerialized, starting point would be higher than 0
                                            var operatingMode = OperatingMode.Vectors;
                                            (weldObject as ShapeWeldingObject).WeldingData.WeldingLineSegments = job.GetWeldLineSegments(Guid.Parse(weldObject.WeldShape.Id), out operatingMode);
                                        }

                                        currentGroupName = weldObject.GroupName;
                                        currentObjectName = weldObject.Name;
                                        NextGroupId = -1;

                                        // Each handled object gets the next scanner weld id in its
                                        // group and a run-wide index entry that maps back to its
                                        // name.
                                        scanPack.SetWeldID(weldID++);
                                        WeldIDToNameMap.Add(weldIndex++, weldObject.Name);

                                        if (invalidMessage == false)
                                        {
                                            var executeSelectedObject = true;

                                            // In a dry run without LDD recording, the following
                                            // are not executed: waits on strobe or port A bit;
                                            // Ethernet, exit, goto, load register, serial port,
                                            // user and write register actions; and a scanner
                                            // SetWaitOnEvent for LDD. Their started and completed
                                            // events still fire.
                                            if (dryRun && !Globals.SequenceData.LDDRecordingDryRunEnabled)
                                            {
                                                if (weldObject.WeldShape is ActionControl ac && ac.ActionType == WeldActionType.WaitAction)
                                                {
                                                    if ((ac.Action as WaitAction).WaitForMethodTypes == WaitForMethodTypes.WaitForStrobe
                                                        || (ac.Action as WaitAction).WaitForMethodTypes == WaitForMethodTypes.PortABitAction)
                                                    {
                                                        executeSelectedObject = false;
                                                    }
                                                }
                                                else if ((weldObject.WeldShape is ActionControl s && s.Action is EthernetAction)
                                                        || (weldObject.WeldShape is ActionControl t && t.Action is ExitAction)
                                                        || (weldObject.WeldShape is ActionControl v && v.Action is EthernetAction)
                                                        || weldObject.WeldShape is ActionControl z && z.Action is GoToGroupActionBase
                                                        || weldObject.WeldShape is ActionControl x && x.Action is LoadRegisterAction
                                                        || weldObject.WeldShape is ActionControl y && y.Action is SerialPortAction
                                                        || weldObject.WeldShape is ActionControl u && u.Action is UserAction
                                                        || weldObject.WeldShape is ActionControl q && q.Action is WriteRegisterAction)
                                                {
                                                    executeSelectedObject = false;
                                                }
                                                else if (weldObject.WeldShape is ActionControl w && w.Action is ScanPackAction)
                                                {
                                                    var scanPackAction = (ScanPackAction)w.Action;
                                                    if (scanPackAction.FunctionCall == ScanPackActionMethods.SetWaitOnEvent)
                                                    {
                                                        var setWaitOnEventParam = (ScanPackAction.SetWaitOnEventParameter)scanPackAction.FunctionParameter;
                                                        if (setWaitOnEventParam.Event == WaitEvents.WaitForLDD)
                                                        {
                                                            executeSelectedObject = false;
                                                        }
                                                    }
                                                }
                                            }

                                            // Outside a dry run, a goto target is resolved here
                                            // only to detect a jump back to the current group.
                                            // When LDD recording dry runs are enabled,
                                            // non-constant gotos are skipped instead.
                                            if (weldObject.WeldShape is ActionControl && !dryRun)
                                            {
                                                var ap = (weldObject.WeldShape as ActionControl).Action;

                                                if (ap is GoToGroupAction)
                                                {
                                                    var p = ap as GoToGroupAction;

                                                    //If dry run, execute all only if the go to group is constant.
                                                    if (Globals.SequenceData.LDDRecordingDryRunEnabled)
                                                    {
                                                        if (!(p.GoToGroupMethod is GoToGroupConstant))
                                                        {
                                                            executeSelectedObject = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Example: inside group 5, a goto resolving to 5
                                                        // sets infiniteLoop, which skips the after-shapes
                                                        // scanPack.Wait(0) for this group unless the run was
                                                        // aborted. The flag keeps its value across groups
                                                        // until another goto is resolved.
                                                        var GoTo = -1;
                                                        if (p.GoToGroupMethod is GoToGroupConstant)
                                                        {
                                                            //constant
                                                            GoTo = (p.GoToGroupMethod as GoToGroupConstant).GoTo;
                                                        }
                                                        else if (p.GoToGroupMethod is GoToGroupRegister)
                                                        {
                                                            //by register
                                                            var r = p.GoToGroupMethod as GoToGroupRegister;
                                                            // The variable's value must parse as Int32.
                                                            // Otherwise the goto is not executed, the fieldbus
                                                            // invalid-register status is raised and the run
                                                            // aborts; a successful parse clears that status.
                                                            var result = Int32.TryParse(MainForm.Variables[r.GoToRegVar].Value, out GoTo); //source register or variable (assume int)

                                                            //sync error with scanner status if desired
                                                            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !result);

                                                            executeSelectedObject &= result;
                                                            if (!result)
                                                            {
                                                                LoadRegisterAction.OnLogEvent(null, new LogEventArgs(String.Format(DaltaNix.Properties.Resources.InvalidRegisterValue, r.GoTo), EventsMsgType.Error));
                                                                abortedOperation = true;
                                                                LastRunSuccessful = false;
                                                                bReturn = false;
                                                            }
                                                        }
                                                        else if (p.GoToGroupMethod is GoToGroupConditional)
                                                        {
                                                            //conditional
                                                            var c = p.GoToGroupMethod as GoToGroupConditional;
                                                            var result = c.CheckCondition();
                                                            GoTo = (result ? c.PassGoTo : c.FailGoTo);
                                                        }

                                                        //compare to the current group ID							
                                                        if (groupID == GoTo)
                                                        {
                                                            infiniteLoop = true;
                                                        }
                                                        else
                                                        {
                                                            infiniteLoop = false;
                                                        }
                                                    }
                                                }
                                            }

                                            // Execute runs only for objects that passed the
                                            // filtering above; a false return aborts the run.
                                            if (executeSelectedObject && !weldObject.Execute())
                                            {
                                                abortedOperation = true;
                                                LastRunSuccessful = false;
                                                bReturn = false;
                                            }
                                        }
                                        else
                                        {
                                            abortedOperation = true;
                                            LastRunSuccessful = false;
                                            bReturn = false;
                                        }

                                        EventHelper.AsyncFire(m_weldingObjectCompleted, weldObject.Name);

                                        NextGroupId = weldObject.NextGroupId;
                                    }

                                    // With FullJobExecution, the first goto-type object reached
                                    // marks the group done, whether or not dry-run filtering let
                                    // it execute.
                                    if (FullJobExecution && weldObject is ActionWeldingObject)
                                    {
                                        if ((weldObject as ActionWeldingObject).Action is GoToGroupActionBase)
                                        {
                                            bDoneWithThisGroup = true;
                                        }
                                    }
                                }
                                else
                                {
                                    bReturn = false;
                                    NextGroupId = -1;
                                }
                            }
                        }
                    }
                });

                // wait for alignment welding objects in this group
                if (nextGroup.Count() > 0)
                {
                    // Blocks on each alignment object of the group in turn and folds any failed
                    // shape into the result.
                    bReturn &= WaitForAllAlignmentObjects(nextGroup);
                    if (!bReturn)
                    {
                        LastRunSuccessful = false;
                    }

                    firstExecution = false;

                    //only for non Alignment groups
                    if (groupContainsShape)
                    {
                        // Waits for the scanner after shapes unless a goto loops back to this same
                        // group and the run is not aborted.
                        if (!infiniteLoop || abortedOperation)
                        {
                            scanPack.Wait(0);
                        }
                    }

                    // Weld id 0 is set once the group's objects are done; the end-of-group marker
                    // is sent only when the run is not aborted.
                    scanPack.SetWeldID(0);

                    if (!abortedOperation)
                    {
                        scanPack.SetEndOfGroup();
                    }

                    scanPack.Wait(0);

                    scanPack.SetMonitorEndTime();

                    if (groupContainsShape)
                    {
                        if (job.TheSignalMonitor != null && job.TheSignalMonitor.TheMonitoringMode == SignalMonitorController.MonitoringMode.Training &&
                        job.JobType != JobType.OnTheFly && abortedOperation == false)
                        {
                            scanPack.ParkAt(new Point3D(), false);
                        }

                        // Polls every 100 ms while the calculation stays armed, for jobs that are
                        // not on-the-fly; an abort ends the wait.
                        while (scanPack.CalcArmed() && (abortedOperation == false) && (job.JobType != JobType.OnTheFly))
                        {
                            Thread.Sleep(100);
                        }
                    }
                }


                // currentGroupData is only set by UpdateWork2WorldXformForPointAndShoot, so the
                // end time is read only for point-and-shoot groups that had a non-reserved object
                // with group data.
                if (currentGroupData != null)
                {
                    // Get the value of the tracker at the end of the group by requesting a NOP with the group data
                    scanPack.GetGroupEndTime(currentGroupData);
                    currentGroupData = null;
                }

                // determine next group to be executed
                if (NextGroupId == -999)
                {
                    // A requested next group id of -999 ends the run after this group.
                    nextGroup = null;
                }
                else if (tempWeldingList.Count == 1 && tempWeldingList.ElementAt(0).Key == "AlignmentGroup")
                {
                    // A job whose only group is keyed "AlignmentGroup" ends after one pass,
                    // whatever NextGroupId holds.
                    nextGroup = null;
                }
                else if (NextGroupId == -1)
                {                    
                    // With no jump requested, the run moves to the next key position and ends
                    // after the last one.
                    if (PrevGroupId >= tempWeldingList.Keys.Count)
                    {
                        nextGroup = null;
                    }
                    else
                    {
                        nextGroup = tempWeldingList[tempWeldingList.Keys.ElementAt(PrevGroupId)];
                        PrevGroupId++;
                    }
                }
                else
                {
                    //iterate through groups until group ID is found; a group ID that is not in the job ends the run as failed
                    nextGroup = null;
                    // Every entry is checked, so if several groups share the id, the last one in
                    // key order wins. PrevGroupId is set one past it, so a later -1 continues
                    // after the target. No match leaves nextGroup null, logs an error and ends the
                    // run as failed.
                    tempWeldingList.ToList().ForEach(list =>
                    {
                        if (GroupList[list.Key].GroupId == NextGroupId)
                        {
                            nextGroup = tempWeldingList[list.Key];
                            PrevGroupId = tempWeldingList.Keys.ToList().IndexOf(list.Key) + 1;
                        }
                    });
                    if (nextGroup == null)
                    {
                        EventHelper.AsyncFire<LogEventArgs>(logEvent, new LogEventArgs(DaltaNix.Properties.Resources.GroupNotFound, EventsMsgType.Error));
                        LastRunSuccessful = false;
                        bReturn = false;
                    }
                }

                // turn off the laser during non-alignment object welding
                if (bAlignmentObjectPresent)
                {
                    // Alignment objects switch the laser on through mainForm.scanPack; this
                    // switches it off once the group is finished.
                    mainForm.scanPack.SetActive(false);
                }

            }
            // execute each group

            if (job.ProcessingDataHandshake && client.Connected)
            {
                // The handshake socket opened at the start of the run is closed after the last
                // group when it is still connected.
                client.Close();
            }

            //Control knows when it's done to turn off the Processing Relay
            EventHelper.AsyncFire(m_groupStarted, "");
            tempWeldingList.Clear();
          
            // LastRunSuccessful and the return value keep the run's outcome after the abort flag
            // is cleared here.
            abortedOperation = false;
           
            sw.Stop();
            if (jobCompletedEvent != null) EventHelper.AsyncFire<double, bool>(jobCompletedEvent, sw.Duration, bReturn);
            System.Windows.Forms.Application.DoEvents();

            PrevGroupId = -1;
            currentObjectName = "";
            currentGroupName = "";
            return bReturn;
        }

        /// <summary>
        /// Returns false if any alignment shape in the group reports Failed after its wait; a group
        /// without alignment objects returns true at once.
        /// </summary>
        private bool WaitForAllAlignmentObjects(List<WeldingObject> nextGroup)
        {
            var bReturn = true;
            foreach (var weldingObject in nextGroup)
            {
                if (weldingObject is AlignmentObjectWeldingObject alignmentObject)
                {
                    alignmentObject.WaitAlignmentObjectCompleted();
                    bReturn &= !weldingObject.WeldShape.Failed;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Only for point-and-shoot jobs. Takes the first non-null object outside the reserved ids
        /// that has group data, reads its group start time and remembers that group data for the
        /// end-time read in Execute. It then loads the cached trajectory point transform as the
        /// work-to-world transform. A group with no such object leaves the transform and
        /// currentGroupData unchanged.
        /// </summary>
        private void UpdateWork2WorldXformForPointAndShoot(List<WeldingObject> weldingObjectsInGroup, JobType jobType)
        {
            //Update the work2world xform to that of the 1st Welding Object, if it is not one of the Special 'Point and Shoot' Groups
            if (jobType == JobType.PointAndShoot)
            {
                foreach (var weldingObject in weldingObjectsInGroup)
                {
                    if (weldingObject != null
                    && JobWindow.RESERVED_POINT_AND_SHOOT_GROUP_IDS.Contains(weldingObject.GroupId) == false
                    && weldingObject.WeldShape != null
                    && weldingObject.WeldShape.GroupData != null)
                    {
                        // Get the tracker NOP data before and after the group
                        scanPack.GetGroupStartTime(weldingObject.WeldShape.GroupData);
                        currentGroupData = weldingObject.WeldShape.GroupData;

                        var xform = weldingObject.WeldShape.GroupData.CachedSimulatedTrajectoryPointXform;
                        scanPack.SetWork2WorldXform(ref xform);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the first object outside the reserved point-and-shoot ids. When one is found, its
        /// id goes to the scanner through SetGroupIDAction and its name is recorded the first time
        /// the id is seen. Otherwise groupID is left as passed in; Execute ignores the return
        /// value.
        /// </summary>
        private bool SetGroupId(List<WeldingObject> weldingObjectsInGroup, ref uint groupID)
        {
            var groupIdFound = false;
            var currentGroupId = 0U;
            var groupName = string.Empty;
            
            foreach (var weldingObject in weldingObjectsInGroup)
            {
                if (JobWindow.RESERVED_POINT_AND_SHOOT_GROUP_IDS.Contains(weldingObject.GroupId) == false)
                {
                    currentGroupId = (uint)(weldingObject).GroupId;
                    groupName = weldingObject.GroupName;
                    groupIdFound = true;
                    groupID = currentGroupId;
                    break;
                }
            }

            if (groupIdFound == true)
            {
                SetGroupIDAction(currentGroupId);

                if (GroupIDToNameMap.ContainsKey(currentGroupId) == false)
                {
                    GroupIDToNameMap.Add(currentGroupId, groupName);
                }
            }
       
            return groupIdFound;
        }

        /// <summary>
        /// Acts only for Training or Monitoring on a group with at least one ShapeWeldingObject.
        /// Training starts group training with an expected time: the last trajectory time for
        /// on-the-fly jobs, otherwise the sum of each shape's expected cycle time. Monitoring,
        /// unless the group holds an ExitAction, sets the fieldbus not-trained status from whether
        /// the group is trained.
        /// </summary>
        private void ConfigureSignalMonitor(JobWindow job, List<WeldingObject> weldingObjectsInGroup, bool firstGroupOtf, bool groupOKToProcess, int groupNumber)
        {
            if (!groupOKToProcess)
            {
                return;
            }

            if (groupNumber == -1)
            {
                return;
            }

            //for abort scenario, no monitoring in effect anyway
            if (abortedOperation)
            {
                return;
            }

            SignalMonitorController monitor = job.TheSignalMonitor;
            if (monitor != null && (monitor.TheMonitoringMode == SignalMonitorController.MonitoringMode.Training ||
                                    monitor.TheMonitoringMode == SignalMonitorController.MonitoringMode.Monitoring))
            {
                // if there are actual shapes to be processed in this group, set up the monitor for start and end

                if (weldingObjectsInGroup.Count > 0)
                {
                    bool groupContainsProcessObject = false;
                    bool groupContainsExit = false;

                    double expectedTotalGroupTime = 0;
                    foreach (WeldingObject weldingObject in weldingObjectsInGroup)
                    {
                        if (weldingObject is ShapeWeldingObject)
                        {
                            groupContainsProcessObject = true;
                            if (monitor.TheMonitoringMode == SignalMonitorController.MonitoringMode.Training)
                            {
                                if(job.JobType == JobType.OnTheFly)
                                {
                                    expectedTotalGroupTime = GetFinalTrajectoryTime(job.CurrentTrajectory);
                                    break;
                                }
                                else
                                {
                                    expectedTotalGroupTime += weldingObject.ExpectedCycleTime();
                                }
                            }
                        }
                        else if (weldingObject is ActionWeldingObject ao)
                        {
                            if(ao.Action is ExitAction)
                            {
                                groupContainsExit = true;
                            }
                        }
                    }
                    if (groupContainsProcessObject)
                    {
                        if ((monitor.TheMonitoringMode == SignalMonitorController.MonitoringMode.Training) && (!abortedOperation))
                        {
                            monitor.StartGroupTraining(job.JobName, groupNumber, expectedTotalGroupTime, weldingObjectsInGroup[0].GroupName);
                        }
                        if((monitor.TheMonitoringMode == SignalMonitorController.MonitoringMode.Monitoring) && (!abortedOperation) && !groupContainsExit)
                        {
                            var groupIsTrainedForSignalMonitoring = job.IsGroupTrainedForSignalMonitoring(groupNumber);
                            FieldbusStatusController.Instance.SetStatusState(FieldbusStatusCodes.SelectedProcessingObjectsNotTrained, !groupIsTrainedForSignalMonitoring);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the completion time of the trajectory:  Really means how long will it take to execute the entire trajectory, (based on frame rate and frequency of the objects)
        /// </summary>
        /// <param name="currentTrajectory"></param>
        /// <returns></returns>
        private double GetFinalTrajectoryTime(List<RobotTrajectoryEntry> currentTrajectory)
        {
            // Example: entries timed 0, 1.2 and 3.5 give 3.5, since the last entry is taken
            // without scanning for a maximum; a null or empty list gives 0.
            if (currentTrajectory == null)
            {
                return 0;
            }
            else if (currentTrajectory.Count <= 0)
            {
                return 0;
            }
            return currentTrajectory.Last().Time;
        }

        /// <summary>
        /// True only when the run is not aborted, this is not the first on-the-fly group, the
        /// scanner's start is armed, and GroupsContainProcessShapes maps this group number to true.
        /// </summary>
        private bool ExecutionRequiresWaitForGroupLoaded(bool firstGroupOtf, int groupNumber)
        {

            //Wait for the start of the group as specified in the wizard
            if (!abortedOperation && !firstGroupOtf && scanPack.StartArmed() && GroupsContainProcessShapes.ContainsKey(groupNumber))
            {
                if (GroupsContainProcessShapes[groupNumber])
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the flags without taking lockObject; Execute sees them at its next check. Every
        /// object in every group of WeldingList is told to abort, then the laser is switched off.
        /// </summary>
        public void AbortOperation()
        {
            abortedOperation = true;
            LastRunSuccessful = false;

            //Propagate abort to any welding object, whose action may override (specifically wait for strobe has override)
            if (WeldingList != null)
            {
                WeldingList.Keys.ToList().ForEach(groupName =>
                {
                    WeldingList[groupName].ForEach(wo => wo.AbortOperation());
                });
            }

            //Turn off laser
            scanPack.SetActive(false);
        }

        /// <summary>
        /// First clears the scanner group id to 0 and ends that group with a wait. It then packs
        /// groupID with the job id and process-control bits using the scanner's masks and shifts,
        /// and sets the packed value. In signal-monitor monitoring mode the scanner also waits for
        /// idle before the final wait.
        /// </summary>
        internal void SetGroupIDAction(uint groupID)
        {
            scanPack.SetGroupID(0);
            scanPack.SetEndOfGroup();
            scanPack.Wait(0);

            BitMaskShift weldingModeShift;
            BitMaskShift signalMonitorShift;
            BitMaskShift progControlShift;
            mainForm.GetScannerMasksAndShifts(out weldingModeShift, out signalMonitorShift, out progControlShift);

            UInt32 jobJID;
            mainForm.GetJID(false, out jobJID);

            //this the groupID number that will get stored in the PacketHdr
            UInt32 groupNumber = MainForm.GetFinishdGroupId(groupID, jobJID, CurrentProcessControl, weldingModeShift, signalMonitorShift, progControlShift);

            scanPack.SetGroupID(groupNumber);
            if (CurrentProcessControl == ProcessControlModifiers.SignalMonitorMonitoringMode)
            {
                scanPack.SetWaitOnEvent(ScanPackHelper.ScanPackLib.WAIT_EVENT_TYPES.WAIT_ON_IDLE);
            }
            scanPack.Wait(0);
        }

        /// <summary>
        /// Only sets exitGroup; Execute clears it at its start, so a request arriving between runs
        /// has no effect on the next run.
        /// </summary>
        void Fieldbus_QueueExit(object sender, EventArgs e)
        {
            exitGroup = true;
        }

        ScanPack scanPack;
        MainForm mainForm;
        /// <summary>
        /// Written by Execute, AbortOperation and the alarm handler, and read by the handshake
        /// reader on a pool thread to stop waiting.
        /// </summary>
        bool abortedOperation;
        bool exitGroup;
        GroupData currentGroupData;

        /// <summary>
        /// Encodes with the configured encoding and writes the caller's text in one call, adding no
        /// terminator of its own.
        /// </summary>
        private void Write(NetworkStream stream, string sendData)
        {
            Byte[] sendBytes = mainForm.DaltaNixConfig.Settings.GetEncoding().GetBytes(sendData);
            stream.Flush();
            stream.Write(sendBytes, 0, sendBytes.Length);
        }

        private string Read(NetworkStream stream)
        {
            // The reply is read on a pool thread while this thread blocks; the reader ends on a
            // newline or an abort. A peer that closes without a newline keeps the reader spinning
            // until an abort.
            // Reset runs before queueing, so a reply completing very fast is not cleared.
            tcpWaitCompleteEvent.Reset();
            ThreadPool.QueueUserWorkItem(new WaitCallback(ListeningThread), stream);

            tcpWaitCompleteEvent.WaitOne();
            return tcpReadData;
        }

        /// <summary>
        /// Reads up to 1024 bytes per pass, decodes each chunk with the configured encoding and
        /// appends it. It stops as soon as the accumulated text contains a newline, so any bytes
        /// after the newline in the same chunk stay in the reply.
        /// </summary>
        private void ListeningThread(object o)
        {
            NetworkStream stream = (NetworkStream)o;
            tcpReadData = "";
            while (!tcpReadData.Contains(Environment.NewLine) && !abortedOperation)
            {
                if (stream.DataAvailable)
                {
                    Byte[] recBytes = new Byte[1024];
                    int bytesRead = stream.Read(recBytes, 0, recBytes.Length);
                    string readString = mainForm.DaltaNixConfig.Settings.GetEncoding().GetString(recBytes, 0, bytesRead);
                    tcpReadData += readString;
                }
            }
            tcpWaitCompleteEvent.Set();
        }

        /// <summary>
        /// Removes the constructor's two static subscriptions; it leaves sockets and the scanner
        /// untouched.
        /// </summary>
        public void Dispose()
        {
            AlarmManager.AlarmManager.AlarmManagerStopJobEvent -= AlarmManager_AlarmManagerStopJobEvent;
            FieldbusStatusController.Instance.QueueExit -= Fieldbus_QueueExit;
        }

        /// <summary>
        /// uint.MaxValue is the value for "nothing sent yet", so the first tracked group of a run
        /// is never reported as a repeat.
        /// </summary>
        private void ResetConsecutiveGroupDetection()
        {
            ConsecutiveSameGroupDetected = false;
            _lastGroupIdSent = uint.MaxValue;
        }

        /// <summary>
        /// Example: ids 3 then 3 set the flag, while 3, 4, 3 do not, since only back-to-back equal
        /// ids count. Once set, the flag stays true until the next run resets it.
        /// </summary>
        private void TrackGroupId(uint groupID)
        {
            if (groupID == _lastGroupIdSent)
            {
                ConsecutiveSameGroupDetected = true;
            }

            _lastGroupIdSent = groupID;
        }
    }
}
