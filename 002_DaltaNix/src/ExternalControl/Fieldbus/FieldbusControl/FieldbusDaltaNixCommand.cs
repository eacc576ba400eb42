/*
 * Turns a numeric fieldbus command into an application action through one lazily created shared
 * instance. RunCommand checks the number against FieldbusDaltaNixCommandsEnum, drops it while a
 * weld is running, and hands it to a private handler. Each handler first raises CommandReceived
 * with a resource text naming the command. It then either calls ExternalControlDriver directly
 * (guide beam, focus assist) or fires a lock, unlock or LDD recording event synchronously through
 * EventHelper.SyncFire, so subscribers carry it out.
 */
using System;
using System.Collections.Generic;
using DaltaNix.Helpers;

namespace DaltaNix.ExternalControl.Fieldbus.FieldbusControl
{
   internal class FieldbusDaltaNixCommand
   {
      private static FieldbusDaltaNixCommand instance;

      //has to be accessed via Init/InitValues
      private MainForm mainform;

      /// <summary>
      /// Created on first access and then reused; the constructor is private, so this property is
      /// the only way to get an instance.
      /// </summary>
      internal static FieldbusDaltaNixCommand Instance
      {
         get { 
            if (instance == null) { 
               instance = new FieldbusDaltaNixCommand(); 
            } 
            return instance; 
         }
      }

      public event EventHandler<string> CommandReceived;
      public event EventHandler<string> ErrorOccurred;
      public event GenericDelegate<List<string>> LockDaltaNixEvent;
      public event GenericDelegate<bool> UnlockDaltaNixEvent;
      public event GenericDelegate<bool, bool> SetLDDRecordingEvent;

      private FieldbusDaltaNixCommand()
      {
      }

      private void OnCommandReceived(string command)
      {
         CommandReceived?.Invoke(this, command);
      }

      private void OnErrorOccured(string error)
      {
         ErrorOccurred?.Invoke(this, error);
      }

      private void OnLockDaltaNixEvent(List<string> openJobs)
      {
         EventHelper.SyncFire(LockDaltaNixEvent, openJobs);
      }

      private void OnUnlockDaltaNixEvent()
      {
         EventHelper.SyncFire(UnlockDaltaNixEvent, true);
      }

      private void OnSetLDDRecordingEvent(bool bEnable,bool dryRun)
      {
         EventHelper.SyncFire(SetLDDRecordingEvent, bEnable, dryRun);
      }

      internal void Init(MainForm mainform)
      {
         InitValues(mainform);
      }

      /// <summary>
      /// Only the first non-null form is kept; a later call, or Init after InitValues, leaves the
      /// stored form unchanged.
      /// </summary>
      internal void InitValues(MainForm mainform)
      {
         if (this.mainform == null) //values only can be (re-)initialized if not used by any job
         {
            this.mainform = mainform;
         }
      }

      internal void Stop()
      {

      }

      /// <summary>
      /// The command is compared as an int against the enum's defined values, so any number without
      /// a matching member is rejected.
      /// </summary>
      internal bool ValidCommand(uint command)
      {
         return Enum.IsDefined(typeof(FieldbusDaltaNixCommandsEnum), (int)command);
      }

      /// <summary>
      /// Passes an empty list so that a lock command sent through this overload hands subscribers
      /// an empty job list rather than null.
      /// </summary>
      internal void RunCommand(uint command)
      {
         RunCommand(command, new List<string>());
      }

      internal void RunCommand(uint command, List<string> openJobs)
      {
         if (!ValidCommand(command))
         {
            return;
         }

         // Commands that arrive during a weld are discarded, not queued; nothing records them for
         // later.
         if (Globals.WeldingInProgress)
         {
            return;
         }

         FieldbusDaltaNixCommandsEnum fieldbusCommand = (FieldbusDaltaNixCommandsEnum)command;
         switch (fieldbusCommand)
         {
            // On/off pairs share one handler, and the bool is true only for the On member; e.g.
            // TurnOffGuideBeam becomes SetGuideBeam(false).
            case FieldbusDaltaNixCommandsEnum.TurnOnGuideBeam:
            case FieldbusDaltaNixCommandsEnum.TurnOffGuideBeam:
               SetGuideBeam(fieldbusCommand == FieldbusDaltaNixCommandsEnum.TurnOnGuideBeam);
               break;
            case FieldbusDaltaNixCommandsEnum.TurnOnFocusAssist:
            case FieldbusDaltaNixCommandsEnum.TurnOffFocusAssist:
               SetFocusAssist(fieldbusCommand == FieldbusDaltaNixCommandsEnum.TurnOnFocusAssist);
               break;
            case FieldbusDaltaNixCommandsEnum.LockDaltaNix:
               LockDaltaNix(openJobs);
               break;
            case FieldbusDaltaNixCommandsEnum.UnlockDaltaNix:
               UnlockDaltaNix();
               break;
            case FieldbusDaltaNixCommandsEnum.EnableLDDRecording:
               SetLDDRecording(true,false);
               break;
            case FieldbusDaltaNixCommandsEnum.DisableLDDRecording:
               SetLDDRecording(false,false);
               break;
            case FieldbusDaltaNixCommandsEnum.EnableLDDRecordingDryRun:
               SetLDDRecording(true, true);
               break;
            // A defined enum member without a case here passes validation but does nothing.
            default:
               break;
         }
      }

      /// <summary>
      /// The notification is raised before the driver call, so listeners see the command even if
      /// the driver call then throws.
      /// </summary>
      private void SetGuideBeam(bool targetGuideState)
      {
         if (targetGuideState)
         {
            OnCommandReceived(Properties.Resources.DaltaNixCommandTurnOnGuide);
         }
         else
         {
            OnCommandReceived(Properties.Resources.DaltaNixCommandTurnOffGuide);
         }

         ExternalControlDriver.Instance.SetGuideBeam(targetGuideState);
      }

      private void SetFocusAssist(bool targetFocusAssistState)
      {
         if (targetFocusAssistState)
         {
            OnCommandReceived(Properties.Resources.DaltaNixCommandTurnOnFocusAssist);
         }
         else
         {
            OnCommandReceived(Properties.Resources.DaltaNixCommandTurnOffFocusAssist);
         }

         ExternalControlDriver.Instance.SetFocusAssist(targetFocusAssistState);
      }

      /// <summary>
      /// The open-job list goes unchanged to LockDaltaNixEvent subscribers; RunCommand(uint)
      /// supplies an empty one.
      /// </summary>
      private void LockDaltaNix(List<string> openJobs)
      {
         OnCommandReceived(Properties.Resources.DaltaNixCommandLockDaltaNix);
         OnLockDaltaNixEvent(openJobs);
      }
      
      private void UnlockDaltaNix()
      {
         OnCommandReceived(Properties.Resources.DaltaNixCommandUnlockDaltaNix);
         OnUnlockDaltaNixEvent();
      }

      /// <summary>
      /// Public, so it can be called outside RunCommand, and then the welding check is skipped.
      /// Disabling shows the same Off text whether or not dryRun is set, but dryRun still reaches
      /// SetLDDRecordingEvent; e.g. (false, true) shows Off and fires the event with (false, true).
      /// </summary>
      public void SetLDDRecording(bool bEnable,bool dryRun)
      {
         if (dryRun)
         {
            OnCommandReceived(bEnable ? Properties.Resources.DaltaNixCommandSetLDDRecordingOnDryRun : Properties.Resources.DaltaNixCommandSetLDDRecordingOff);
         }
         else
         {
            OnCommandReceived(bEnable ? Properties.Resources.DaltaNixCommandSetLDDRecordingOn : Properties.Resources.DaltaNixCommandSetLDDRecordingOff);
         }
         OnSetLDDRecordingEvent(bEnable,dryRun);
      }
   }
}
