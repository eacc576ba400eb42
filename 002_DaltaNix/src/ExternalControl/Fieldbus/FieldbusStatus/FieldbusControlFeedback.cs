using System;

namespace DaltaNix.ExternalControl.Fieldbus.FieldbusStatus
{
   /// <summary>
   /// Singleton that echoes the command read from port A back on port C, in the same layout (job id,
   /// group id, process control). A part that was not accepted is echoed with all its bits set, and the
   /// command feedback is then marked invalid, which raises the error signal until the feedback is reset.
   /// </summary>
   internal class FieldbusControlFeedback
   {
      private static FieldbusControlFeedback _instance;

      private static readonly uint FEEDBACK_MASK = FieldbusHelper.ShiftAndMaskLeft(uint.MaxValue, FieldbusHelper.JidBitRange)
                                                 | FieldbusHelper.ShiftAndMaskLeft(uint.MaxValue, FieldbusHelper.GidBitRange)
                                                 | FieldbusHelper.ShiftAndMaskLeft(uint.MaxValue, FieldbusHelper.ProcCtrlBitRange);

      private MainForm mainform;

      /// <summary>Subscribed by the log window like the other fieldbus parts; the feedback reports only write failures, through ErrorOccurred.</summary>
      public event EventHandler<string> CommandReceived;
      public event EventHandler<string> ErrorOccurred;

      public static FieldbusControlFeedback Instance
      {
         get
         {
            if (_instance == null)
            {
               _instance = new FieldbusControlFeedback();
            }

            return _instance;
         }
      }

      private FieldbusControlFeedback()
      {
      }

      public void Init(MainForm mainform)
      {
         this.mainform = mainform;
      }

      public void Stop()
      {
         mainform = null;
      }

      /// <summary>Echoes an accepted command.</summary>
      public void SetFeedback(uint procControlRaw, uint jid, uint gid)
      {
         WriteFeedback(procControlRaw, jid, gid, true);
      }

      /// <summary>The job id and process control were accepted, the group id was not.</summary>
      public void SetInvalidGid(uint procControlRaw, uint jid)
      {
         WriteFeedback(procControlRaw, jid, FieldbusHelper.INVALID_FEEDBACK, false);
      }

      /// <summary>The process control was accepted, the job id was not (so no group id is looked at).</summary>
      public void SetInvalidJid(uint procControlRaw)
      {
         WriteFeedback(procControlRaw, FieldbusHelper.INVALID_FEEDBACK, FieldbusHelper.INVALID_FEEDBACK, false);
      }

      public void SetInvalidProcCtrl()
      {
         WriteFeedback(FieldbusHelper.INVALID_FEEDBACK, FieldbusHelper.INVALID_FEEDBACK, FieldbusHelper.INVALID_FEEDBACK, false);
      }

      private void WriteFeedback(uint procControlRaw, uint jid, uint gid, bool valid)
      {
         if (mainform == null)
         {
            return;
         }

         uint value = FieldbusHelper.ShiftAndMaskLeft(jid, FieldbusHelper.JidBitRange)
                    | FieldbusHelper.ShiftAndMaskLeft(gid, FieldbusHelper.GidBitRange)
                    | FieldbusHelper.ShiftAndMaskLeft(procControlRaw, FieldbusHelper.ProcCtrlBitRange);

         ScanPackHelper.SPK_RC rc = mainform.scanPack.ClearPortCMessage(FEEDBACK_MASK);
         if (rc == ScanPackHelper.SPK_RC.OK)
         {
            rc = mainform.scanPack.SetPortCMessage(value);
         }

         if (rc != ScanPackHelper.SPK_RC.OK)
         {
            ErrorOccurred?.Invoke(this, mainform.scanPack.ScanPackFailedMessage(rc));
         }

         FieldbusStatusController.Instance.SetFeedbackValidity(valid);
      }
   }
}
