/*
 * Publishes application status to a fieldbus through one shared controller that writes bit fields
 * with mainform.scanPack: a definition ID, a status code and up to StatusBitCount status bits.
 * Statuses come from FbStatusCodeConfiguration. Setting one replaces the current code only if the
 * current status allows it to be overwritten, sets the status bit, and during a weld may abort the
 * running job or queue its exit. Latching codes and bits survive ordinary clears and are released
 * only by ResetStatusCodeAndBits(false). Init must run first, because nearly every member reads
 * configuration through mainform.
 */
using HelperClasses.DataClasses;
using DaltaNix.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix.ExternalControl.Fieldbus.FieldbusStatus
{
   internal class FieldbusStatusController
   {
      /// <summary>
      /// Masks built once in the constructor from uint.MaxValue and passed to ClearPortSMsg or
      /// ClearPortS, which zero a whole field before a new value is written.
      /// </summary>
      private readonly uint CLEAR_DEFINITION_ID_VALUE;
      private readonly uint CLEAR_STATUS_CODE_VALUE;
      private readonly uint CLEAR_STATUS_BITS_VALUE;

      internal static readonly FieldbusStatusCodes DEFAULT_STATUS = FieldbusStatusCodes.NO_STATUS;
      internal static readonly RangeInclusive DEFINITION_ID_RANGE = new RangeInclusive(4, 7);
      internal static readonly RangeInclusive DEFINITION_RANGE = new RangeInclusive(8, 23);
      internal static readonly RangeInclusive STATUS_CODE_RANGE = new RangeInclusive(8, 15);
      private const uint DEFINITION_1_STATUS_BIT_COUNT = 8;
      private const uint DEFINITION_1_STATUS_BIT_OFFSET = 16;

      /// <summary>
      /// Indexed by status bit number (0 to StatusBitCount - 1); true means the bit survives
      /// ordinary clears and only a reset clears it.
      /// </summary>
      private bool[] latchingStatusBit;
      /// <summary>
      /// Software copy of which status bits are set on the hardware; SetStatusBit and
      /// ClearStatusBit consult it so they skip writes that would change nothing.
      /// </summary>
      private bool[] currentStatusBitValues;
      private static FieldbusStatusController _instance;

      private FieldbusStatus currentStatus;

      //has to be accessed via Init/InitValues
      private MainForm mainform;
      private bool validCmdFeedback = true;

      public static FieldbusStatusController Instance
      {
         get
         {
            if (_instance == null)
            {
               _instance = new FieldbusStatusController();
            }

            return _instance;
         }
      }

      public uint StatusBitCount { get; private set; } = DEFINITION_1_STATUS_BIT_COUNT;
      internal uint StatusBitOffset { get; private set; } = DEFINITION_1_STATUS_BIT_OFFSET;

      private DaltaNixConfig.FieldbusControlOptionsClass FbOptions => mainform.DaltaNixConfig.FieldbusControlOptions;
      /// <summary>
      /// Reading this before mainform is set fails, because FbOptions dereferences it.
      /// </summary>
      private FieldbusStatus DefaultFieldbusStatus => FbOptions.FbStatusCodeConfiguration[DEFAULT_STATUS];

      private bool Initialized => mainform != null;
      /// <summary>
      /// Most public operations do nothing unless this is true, so with fieldbus mode disabled they
      /// make no port writes.
      /// </summary>
      private bool Configured => Initialized && FbOptions.EnableFieldbusMode;

      internal List<uint> AvailableStatusBits { get; private set; }

      public event EventHandler<string> CommandReceived;
      public event EventHandler<string> ErrorOccurred;
      public event EventHandler QueueExit;

      /// <summary>
      /// Each assignment keeps the default status's bit in step. The bit is set when the new status
      /// equals the default; otherwise it is cleared as a non-reset, so a latching default bit
      /// stays set.
      /// </summary>
      private FieldbusStatus CurrentStatus
      {
         get => currentStatus;
         set
         {
            currentStatus = value;
            if (currentStatus.Equals(DefaultFieldbusStatus))
            {
               SetStatusBit(DefaultFieldbusStatus.StatusBit);
            }
            else
            {
               ClearStatusBit(DefaultFieldbusStatus.StatusBit, false);
            }
         }
      }

      /// <summary>
      /// The auto-property initializers run before this body, so both arrays get StatusBitCount (8)
      /// entries and the bit mask is built from offset 16 and count 8.
      /// </summary>
      private FieldbusStatusController()
      {
         latchingStatusBit = new bool[StatusBitCount];
         currentStatusBitValues = new bool[StatusBitCount];

         CLEAR_DEFINITION_ID_VALUE = FieldbusHelper.ShiftAndMaskLeft(uint.MaxValue, DEFINITION_ID_RANGE);
         CLEAR_STATUS_CODE_VALUE = FieldbusHelper.ShiftAndMaskLeft(uint.MaxValue, STATUS_CODE_RANGE);
         CLEAR_STATUS_BITS_VALUE = FieldbusHelper.ShiftAndMaskLeft(uint.MaxValue, StatusBitOffset, StatusBitCount);
      }

      private void OnCommandReceived(string command)
      {
         CommandReceived?.Invoke(this, command);
      }

      private void OnErrorOccured(string error)
      {
         ErrorOccurred?.Invoke(this, error);
      }

      private void OnQueueExit()
      {
         QueueExit?.Invoke(this, new EventArgs());
      }

      /// <summary>
      /// Order matters: InitValues stores the form and forces DefinitionId to 1, then the ID is
      /// written, code and bits are wiped, and the default status is set. The FormClosing handler
      /// lets a completed close call Stop.
      /// </summary>
      public void Init(MainForm mainform)
      {
         InitValues(mainform);

         this.mainform.FormClosing += MainForm_FormClosing;

         WriteDefinitionId(FbOptions.DefinitionId);
         ResetStatusCodeAndBits(true);
         SetStatusState(DefaultFieldbusStatus.Code, true);
      }

      public void InitValues(MainForm mainform)
      {
         if (this.mainform == null) //values only can be (re-)initialized if not used by any job
         {
            this.mainform = mainform;
            // Assigning runs the setter, which writes the default status bit through scanPack
            // before Configured is ever checked.
            CurrentStatus = DefaultFieldbusStatus;

            if (FbOptions.DefinitionId != 1)
            {
               FbOptions.DefinitionId = 1;
            }

            // With StatusBitCount 8 this gives 0 through 7.
            AvailableStatusBits = Enumerable.Range(0, (int)StatusBitCount).Select(b => (uint)b).ToList();
            UpdateLatchingStatusBitArray();
         }
      }

      /// <summary>
      /// mainform is not cleared here, so a later InitValues will not take a new form.
      /// </summary>
      public void Stop()
      {
         if (mainform != null)
         {
            ShutDown();
            mainform.FormClosing -= MainForm_FormClosing;
         }
      }

      /// <summary>
      /// Does nothing unless Configured, and throws ArgumentException when the configuration yields
      /// null for the code. ApplyJobSignalMonitorType may first change the status's type, so error
      /// handling follows the selected job's signal monitor setting.
      /// </summary>
      public void SetStatusState(FieldbusStatusCodes code, bool state)
      {
         if (Configured)
         {
            FieldbusStatus targetStatus = FbOptions.FbStatusCodeConfiguration[code];
            if (targetStatus == null)
            {
               throw new ArgumentException(string.Format("FieldbusStatusCode {0} is not defined.", code));
            }

            ApplyJobSignalMonitorType(targetStatus);
            SetStatusState(targetStatus, state, isReset: false);
         }
      }

      /// <summary>
      /// true wipes the code and all bits on the hardware and in the software copy, then sets the
      /// default. false clears every non-Status status as a reset, which releases latching codes
      /// and bits. Status-type statuses are left alone.
      /// </summary>
      public void ResetStatusCodeAndBits(bool resetStatuses)
      {
         if (Configured)
         {
            if (resetStatuses)
            {
               mainform.scanPack.ClearPortS(CLEAR_STATUS_CODE_VALUE);
               mainform.scanPack.ClearPortS(CLEAR_STATUS_BITS_VALUE);
               // Replacing the array matches the hardware wipe above; the CurrentStatus assignment
               // that follows sets the default bit again.
               currentStatusBitValues = new bool[StatusBitCount];

               CurrentStatus = DefaultFieldbusStatus;
            }
            else
            {
               // Each call changes a code only if that status is current, and a bit only if it is
               // set, so entries that are not active are left as they are.
               foreach (var s in FbOptions.FbStatusCodeConfiguration)
               {
                  if (s.StatusType != FieldbusStatusTypeEnum.Status)
                  {
                     SetStatusState(s, state: false, isReset: true);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Invalid feedback raises the error signal; valid feedback lowers it whether or not the
      /// current status is an error.
      /// </summary>
      public void SetFeedbackValidity(bool valid)
      {
         validCmdFeedback = valid;
         UpdateErrorSignal(ErrorSettingEvents.CommandUpdate, !valid);
      }

      internal void RefreshLatchingArray()
      {
         UpdateLatchingStatusBitArray();
      }

      private enum ErrorSettingEvents
      {
         StatusReset,
         StatusUpdate,
         CommandUpdate
      }

      private void UpdateErrorSignal(ErrorSettingEvents errorSettingEvent)
      {
         UpdateErrorSignal(errorSettingEvent, false);
      }

      /// <summary>
      /// StatusUpdate can only raise the signal. It is lowered by a reset that clears the current
      /// code, or by valid command feedback.
      /// </summary>
      private void UpdateErrorSignal(ErrorSettingEvents errorSettingEvent, bool errorState)
      {
         switch (errorSettingEvent)
         {
            case ErrorSettingEvents.StatusReset:
               SetErrorSignal(false);
               break;
            case ErrorSettingEvents.StatusUpdate:
               if (CurrentStatus.IsError)
               {
                  SetErrorSignal(true);
               }
               break;
            case ErrorSettingEvents.CommandUpdate:
               SetErrorSignal(errorState);
               break;
            default:
               throw new NotSupportedException(string.Format("ErrorSettingEvents type {0} is not supported.", errorSettingEvent));
         }
      }

      /// <summary>
      /// Only entries for configured bits are written, and a StatusBit of StatusBitCount or more
      /// makes the indexing throw. Entries for bits no longer configured keep their earlier value.
      /// </summary>
      private void UpdateLatchingStatusBitArray()
      {
         foreach (var s in FbOptions.FbStatusCodeConfiguration)
         {
            if (s.StatusBit.HasValue)
            {
               latchingStatusBit[s.StatusBit.Value] = s.ResetBehavior == ResetBehaviorEnum.Latching;
            }
         }
      }

      /// <summary>
      /// The field is zeroed with the clear mask before the new value is set. Nothing is written
      /// when not Configured, so in that case ShutDown writes nothing either.
      /// </summary>
      private void WriteDefinitionId(uint id)
      {
         if (Configured)
         {
            uint definitionIdValue = FieldbusHelper.ShiftAndMaskLeft(id, DEFINITION_ID_RANGE);

            mainform.scanPack.ClearPortSMsg(CLEAR_DEFINITION_ID_VALUE);
            mainform.scanPack.SetPortSMsg(definitionIdValue);
         }
      }

      /// <summary>
      /// Resets the DefinitionId.
      /// </summary>
      /// <param name="scanPack"></param>
      public void ClearDefinitionId(ScanPack scanPack)
      {
         uint definitionIdValue = FieldbusHelper.ShiftAndMaskLeft(0, DEFINITION_ID_RANGE);
         scanPack.ClearPortSMsg(CLEAR_DEFINITION_ID_VALUE);
         scanPack.SetPortSMsg(definitionIdValue);
      }

      /// <summary>
      /// Set FieldbusStatusCode for Nok and Warning Blinding Alignment detection to "Warning" or "Error".
      /// </summary>
      /// <param name="targetStatus"></param>
      private void ApplyJobSignalMonitorType(FieldbusStatus targetStatus)
      {
         // A negative index marks a code not tied to a signal monitor, and its type stays as it
         // is.
         int index = FieldbusStatus.GetSignalMonitorIndex(targetStatus.Code);
         if (index < 0)
         {
            return;
         }

         var signals = mainform?.SelectedJob?.SignalMonitorData?.Signals;
         if (signals == null || index >= signals.Count)
         {
            return;
         }

         // A true ErrorOrWarning flag maps to Error and false to Warning.
         targetStatus.StatusType = signals[index].ErrorOrWarning ? FieldbusStatusTypeEnum.Error : FieldbusStatusTypeEnum.Warning;
      }

      private void SetStatusState(FieldbusStatus fbStatus, bool state, bool isReset)
      {
         if (state)
         {
            SetStatus(fbStatus);
         }
         else
         {
            ClearStatus(fbStatus, isReset);
         }
      }

      private void DoQueuedExit()
      {
         if (Globals.WeldingInProgress)
         {
            OnErrorOccured(Properties.Resources.FieldbusQueuedAbort);
            // Unlike the immediate exit, nothing is aborted here; subscribers to QueueExit decide
            // when the job stops.
            OnQueueExit();
         }
      }

      private void DoImmediateExit()
      {
         if (Globals.WeldingInProgress)
         {
            OnErrorOccured(Properties.Resources.FieldbusImmediateAbort);

            // The abort is posted to the form's UI thread and runs later, so this method returns
            // before the job has stopped.
            mainform.BeginInvoke((MethodInvoker)(() =>
            {
               mainform.AbortRunningJob(true);
            }));
         }
      }

      private void ClearStatusCode(FieldbusStatus fbStatus, bool isReset)
      {
         lock (CurrentStatus)
         {
            // Clearing a status that is not current changes no code; e.g. clearing status A while
            // B is shown leaves B's code in place.
            if (!CurrentStatus.Equals(fbStatus))
            {
               return;
            }

            // Status-type codes clear on any clear, latching ones only on reset. Other non-Status codes
            // stay until a higher status overwrites them or the status is reset.
            if (fbStatus.StatusType == FieldbusStatusTypeEnum.Status || (fbStatus.ResetBehavior == ResetBehaviorEnum.Latching && isReset))
            {
               SetStatusCodeOnHardware(DefaultFieldbusStatus.CodeUint);
               CurrentStatus = DefaultFieldbusStatus;

               if (isReset)
               {
                  UpdateErrorSignal(ErrorSettingEvents.StatusReset);
               }
            }
         }
      }

      private void SetStatusCode(FieldbusStatus fbStatus)
      {
         lock (CurrentStatus)
         {
            // Setting the current status again writes nothing. Otherwise the new status takes over
            // only if CanBeOverwritten allows it, and a refused status still gets its bit set by
            // SetStatus.
            if (CurrentStatus.Equals(fbStatus))
            {
               return;
            }

            if (CurrentStatus.CanBeOverwritten(fbStatus))
            {
               CurrentStatus = fbStatus;
               SetStatusCodeOnHardware(fbStatus.CodeUint);
               UpdateErrorSignal(ErrorSettingEvents.StatusUpdate);
            }
         }
      }

      private void SetStatusCodeOnHardware(uint code)
      {
         //Code is stored in LSW with bits 8-15
         uint codeValue = FieldbusHelper.ShiftAndMaskLeft(code, STATUS_CODE_RANGE);
         mainform.scanPack.ClearPortSMsg(CLEAR_STATUS_CODE_VALUE);
         mainform.scanPack.SetPortSMsg(codeValue);
      }

      private void SetStatusBit(uint? statusBit)
      {
         if (statusBit.HasValue)
         {
            if (!currentStatusBitValues[statusBit.Value])
            {
               // One bit is targeted at StatusBitOffset plus the status bit; e.g. status bit 3
               // with offset 16 targets port bit 19.
               uint bitValue = FieldbusHelper.ShiftAndMaskLeft(1, StatusBitOffset + statusBit.Value, 1);
               mainform.scanPack.SetPortSMsg(bitValue);
               currentStatusBitValues[statusBit.Value] = true;
            }
         }
      }

      private void ClearStatusBit(uint? statusBit, bool isReset)
      {
         bool clearBit = false;

         if (statusBit.HasValue)
         {
            if (currentStatusBitValues[statusBit.Value])
            {
               // A non-latching bit clears on any clear, a latching bit only when isReset is true.
               if (!latchingStatusBit[statusBit.Value])
               {
                  clearBit = true;
               }
               else if(isReset)
               {
                  clearBit = true;
               }

               if (clearBit == true)
               {
                  // E.g. status bit 2 gives 1u << 18, which is 0x40000.
                  uint bitValue = 1u << (int)(StatusBitOffset + statusBit.Value);
                  mainform.scanPack.ClearPortSMsg(bitValue);
                  currentStatusBitValues[statusBit.Value] = false;
               }
            }
         }
      }

      private void SetStatus(FieldbusStatus fbStatus)
      {
         SetStatusCode(fbStatus);
         SetStatusBit(fbStatus.StatusBit);

         // Exits are triggered only during a weld, and only after the code and bit writes above.
         if (Globals.WeldingInProgress)
         {
            switch (fbStatus.ErrorType)
            {
               case FieldbusErrorTypeEnum.Immediate:
                  DoImmediateExit();
                  break;
               case FieldbusErrorTypeEnum.Queued:
                  DoQueuedExit();
                  break;
               default:
                  break;
            }
         }
      }

      private void ClearStatus(FieldbusStatus fbStatus, bool isReset)
      {
         ClearStatusCode(fbStatus, isReset);
         ClearStatusBit(fbStatus.StatusBit, isReset);
      }

      private void ShutDown()
      {
         // Writes 0 as the definition ID, but only when Configured.
         WriteDefinitionId(0);
      }

      private void SetErrorSignal(bool state)
      {
         // Passes null for the first two arguments and the state as the third; all three outputs
         // are discarded.
         ExternalControlDriver.Instance.SetPortF(null, null, state, out _, out _, out _);
      }

      /// <summary>
      /// The list follows configuration order, and a bit shared by two statuses appears twice.
      /// </summary>
      internal List<uint> GetSoftwareStatusBitsInUse()
      {
         List<uint> usedBits = new List<uint>();
         foreach (var item in FbOptions.FbStatusCodeConfiguration)
         {
            if (item.StatusBit.HasValue)
            {
               usedBits.Add(item.StatusBit.Value);
            }
         }

         return usedBits;
      }

      private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         // A close that an open job cancelled leaves the status codes served.
         if (!e.Cancel)
            Stop();
      }
   }
}
