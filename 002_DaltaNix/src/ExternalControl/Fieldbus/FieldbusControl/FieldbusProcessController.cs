/*
 * Runs jobs on the scanner for a fieldbus host through a strobe and ready handshake on port A of
 * the ExternalControlDriver. A background thread (FbIdleThread) polls while fieldbus mode is
 * enabled, and outside code calls GID() to pull the next group id. When a new command is needed,
 * both paths read the port word into the gid, jid and process-control fields. ProcessCommand then
 * validates those fields, opens the job (closing least recently used jobs to stay within
 * OpenJobLimit) and starts a job, a group or an internal command. The flags needNewCmd, abortRead,
 * exitJob and valuesValid are plain fields shared by both paths, while the jid-to-group map and
 * the used-jobs list are guarded by locks. Init must be given the main form before anything runs,
 * and Stop undoes it.
 */
using DaltaNix.ExternalControl.Fieldbus.FieldbusStatus;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ThreeDScanning;
using DaltaNix.Helpers;
using DaltaNix.Welding;

using FieldbusControlOptionsClass = DaltaNix.DaltaNixConfig.FieldbusControlOptionsClass;

namespace DaltaNix.ExternalControl.Fieldbus.FieldbusControl
{
	internal class FieldbusProcessController
	{
		/// <summary>
		/// Raised with a readable description of each command accepted from the host.
		/// </summary>
		public event EventHandler<string> CommandReceived;
		/// <summary>
		/// Raised with a formatted message whenever a driver call fails or a fieldbus value is
		/// rejected.
		/// </summary>
		public event EventHandler<string> ErrorOccurred;
		/// <summary>
		/// Fired synchronously through EventHelper with a job name when a job is opened while the
		/// remote mode lock window is visible.
		/// </summary>
		private event GenericDelegate<string> addJobToRemoteDialog;
		public event GenericDelegate<string> AddJobToRemoteDialog
		{
			add { addJobToRemoteDialog += value; }
			remove { addJobToRemoteDialog -= value; }
		}
		/// <summary>
		/// Set to true when a new port read starts, and back to false when a valid command is about
		/// to run or the values are rejected.
		/// </summary>
		public bool WaitingForNewCmdState { get; private set; }

		/// <summary>
		/// Delay between handshake polls and between passes of the idle loop.
		/// </summary>
		private const int POLL_RATE_MS = 50;
		/// <summary>
		/// Sentinel that GetJidToClose returns when no used job is recorded.
		/// </summary>
		private static readonly UInt32 NO_JID_AVILABLE_TO_CLOSE = FieldbusHelper.INVALID_FEEDBACK;
		/// <summary>
		/// The name also lets Stop recognise that it is running on this thread.
		/// </summary>
		private const string FB_THREAD_NAME = "FbIdleThread";

		private static FieldbusProcessController _instance = null;

		private MainForm mainform = null;

		/// <summary>
		/// lastJid and lastProcCtrl hold the jid and process control of the last job opened or
		/// started; while welding, a command that differs from them ends the current job instead of
		/// continuing it.
		/// </summary>
		private UInt32 lastJid = 0;

		private ProcessControl.ProcessControlModifiers lastProcCtrl = ProcessControl.ProcessControlModifiers.NotDefined;
		/// <summary>
		/// Set when the current job should stop taking groups; GID() returns -1 while it is set.
		/// </summary>
		private bool exitJob = false;
		/// <summary>
		/// When false, the next pass reuses the gid, jid and process control already parsed instead
		/// of waiting for another strobe edge.
		/// </summary>
		private bool needNewCmd = true;
		/// <summary>
		/// Set by AbortRead and consumed by HandleAbortRead.
		/// </summary>
		private bool abortRead = false;
		/// <summary>
		/// Cleared by any rejected value or failed start; GID() hands out a group only while it is
		/// true.
		/// </summary>
		private bool valuesValid= true;

		private UInt32 gid = 0;
		private UInt32 jid = 0;
		private UInt32 procControlRaw = 0;
		private ProcessControl.ProcessControlModifiers procControl = ProcessControl.ProcessControlModifiers.NotDefined;

		private System.Threading.Thread fbIdleThread;

		private bool keepGoing = true;

		/// <summary>
		/// Jids ordered from most to least recently used: index 0 is the newest, and the last entry
		/// is the first candidate for closing.
		/// </summary>
		private List<UInt32> jobsInteractedWith = new List<UInt32>(32);

		/// <summary>
		/// For each jid of an open job, maps the job's group ids to the group node text; used to
		/// validate a gid and to find the group name to run.
		/// </summary>
		Dictionary<UInt32, Dictionary<int, string>> jidToGidToGrpName = new Dictionary<UInt32, Dictionary<int, string>>();

		/// <summary>
		/// A failed connection query is reported through ErrorOccurred, but the out value is still
		/// returned.
		/// </summary>
		private bool ScConnected
		{ get
			{
				bool connectionStatus;
                ECD_RC rc = ExternalControlDriver.Instance.GetScannerConnectedStatus(out connectionStatus);
				if (rc != ECD_RC.Pass)
				{
					OnErrorOccured(string.Format(Properties.Resources.GetScannerConnectedStatusFailed, rc.ToString()));
				}
				return connectionStatus;
			}
		}
		
		/// <summary>
		/// Null until Init has set the main form.
		/// </summary>
		private FieldbusControlOptionsClass FbOptions { get => mainform?.DaltaNixConfig?.FieldbusControlOptions; }

		private Dictionary<UInt32, string> JobIdLookupTable { get => mainform?.DaltaNixConfig?.JobIdLookupTable?.JidLookup; }

		private FieldbusProcessController()
		{
			abortRead = false;
		}

		public static FieldbusProcessController Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new FieldbusProcessController();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Only the first call after construction or Stop has any effect, because the body is
		/// guarded by mainform being null.
		/// </summary>
		public void Init(MainForm mainform)
		{
			if (this.mainform == null)
			{
				this.mainform = mainform;
				lock (jobsInteractedWith)
				{
					// With an OpenJobLimit of zero or less the list starts at capacity 32. If the
					// options are missing, the lifted comparison is false and a default list is
					// used. Otherwise the capacity equals the limit.
					jobsInteractedWith = FbOptions?.OpenJobLimit <= 0 ? new List<UInt32>(32) : FbOptions != null ? new List<UInt32>(FbOptions.OpenJobLimit) : new List<UInt32>();
				}

				MainForm.OpenJobsChanged += MainForm_OpenJobsChanged;
				mainform.FormClosing += Mainform_FormClosing;

				// Builds the group map for jobs that are already open.
				UpdateAllJidsInGroupMap();

				keepGoing = true;

				// A thread that is still alive is kept rather than started a second time.
				if (fbIdleThread == null || (fbIdleThread != null && !fbIdleThread.IsAlive))
				{
					fbIdleThread = new Thread(FbIdleThread);
					fbIdleThread.Name = FB_THREAD_NAME;
					fbIdleThread.IsBackground = true;
					fbIdleThread.Start();
				}
			}
		}

		/// <summary>
		/// Only sets flags; the handshake loop and GID() see abortRead on their next check and call
		/// HandleAbortRead.
		/// </summary>
		public void AbortRead()
		{
			abortRead = true;
			needNewCmd = true;
		}

		public void Stop()
		{
			// Clearing keepGoing first lets the idle loop and the handshake loop end before the
			// ready output is dropped.
			keepGoing = false;
			
			ShutDown();

			if (mainform != null)
			{
				MainForm.OpenJobsChanged -= MainForm_OpenJobsChanged;
				mainform.FormClosing -= Mainform_FormClosing;
			}

			if (fbIdleThread != null)
			{
				EventHelper.SyncFire<string, EventsMsgType>(MainForm.LogEventMessage, "Stopping Fieldbus Thread.", EventsMsgType.Info);
				// Waiting for the fieldbus thread from inside that same thread would never end, so
				// the wait is skipped there.
				bool runningOnFbThread = !String.IsNullOrEmpty(Thread.CurrentThread.Name) && Thread.CurrentThread.Name.Equals(FB_THREAD_NAME);
				while (fbIdleThread != null && fbIdleThread.IsAlive && !runningOnFbThread)
				{
					Thread.Sleep(100);
				}
			}
			fbIdleThread = null;
			// Clearing mainform lets a later Init run again.
			mainform = null;
		}

		/// <summary>
		/// Adds one group under every jid mapped to the job. If the group id already exists, or a
		/// jid has no entry yet, the whole job entry is rebuilt from the job tree instead and the
		/// loop stops, because that rebuild covers all of the job's jids. Does nothing before Init.
		/// </summary>
		public  void AddGroupToDictionary(string jobName, Int32 gid, string groupName)
		{
			if (mainform == null)
			{
				return;
			}

			foreach (UInt32 jid in JobIdLookupTableHelper.Instance.GetJids(jobName))
			{
				lock (jidToGidToGrpName)
				{
					if (jidToGidToGrpName.ContainsKey(jid))
					{
						if (!jidToGidToGrpName[jid].ContainsKey(gid))
						{
							jidToGidToGrpName[jid].Add(gid, groupName);
						}
						else
						{
							UpdateJidInGroupMap(jobName);
							return;
						}
					}
					else
					{
						UpdateJidInGroupMap(jobName);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Moves the group name from oldGid to newGid under each of the job's jids. In an existing
		/// entry, oldGid must be present and newGid must be free, or the dictionary throws. A jid
		/// without an entry triggers a full map rebuild and the loop moves on, so later jids may
		/// then be found.
		/// </summary>
		public void UpdateGroupId(string jobName, Int32 oldGid, Int32 newGid)
		{
			foreach (UInt32 jid in JobIdLookupTableHelper.Instance.GetJids(jobName))
			{
				lock (jidToGidToGrpName)
				{
					if (jidToGidToGrpName.ContainsKey(jid))
					{
						string grpName = jidToGidToGrpName[jid][oldGid];
						jidToGidToGrpName[jid].Remove(oldGid);
						jidToGidToGrpName[jid].Add(newGid, grpName);
					}
					else
					{
						UpdateAllJidsInGroupMap();
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Renames every group whose text equals oldName (case-sensitive) under each jid of the
		/// job; the keys are copied to a list before the values are reassigned.
		/// </summary>
		internal void UpdateGroupName(string jobName, string oldName, string newName)
		{
			foreach (UInt32 jid in JobIdLookupTableHelper.Instance.GetJids(jobName))
			{
				lock (jidToGidToGrpName)
				{
					if (jidToGidToGrpName.ContainsKey(jid))
					{
						List<Int32> keys = jidToGidToGrpName[jid].Keys.ToList();
						for (int i = 0; i < keys.Count; i++)
						{
							if (jidToGidToGrpName[jid][keys[i]].Equals(oldName))
							{
								jidToGidToGrpName[jid][keys[i]] = newName;
							}
						}
					}
					else
					{
						UpdateAllJidsInGroupMap();
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Brings the map in line with the open job windows: jobs with an unseen jid get their
		/// entry rebuilt, and entries for jids of jobs that are no longer open are removed. Does
		/// nothing before Init.
		/// </summary>
		internal void UpdateAllJidsInGroupMap()
		{
			if (mainform == null)
			{
				return;
			}
			lock (jidToGidToGrpName)
			{
				List<UInt32> allOpenJids = new List<UInt32>();

				foreach (JobWindow jw in mainform.OpenJobs)
				{
					List<UInt32> jids = JobIdLookupTableHelper.Instance.GetJids(jw.JobName);
					//New job has been opened --> update
					if (jids.Except(jidToGidToGrpName.Keys.ToList()).ToList().Count > 0)
					{
						UpdateJidInGroupMap(jw.JobName);
					}
					allOpenJids.AddRange(jids);
				}

				//Job has been closed
				foreach (UInt32 jid in jidToGidToGrpName.Keys.ToList().Except(allOpenJids).ToList())
				{
					jidToGidToGrpName.Remove(jid);
				}
			}
		}

		/// <summary>
		/// Returns the next group id for the caller to run. It returns -1 when an abort was
		/// requested, the handshake failed, ProcessCommand chose to exit the job, or the values
		/// were rejected. A run-full-job gid always forces a fresh handshake first. When needNewCmd
		/// is false, the values parsed earlier are processed again without waiting for a strobe.
		/// </summary>
		internal int GID()
		{
			int groupId = -1;
			if (!abortRead)
			{
				if (FieldbusHelper.IsRunFullJobGid(gid))
				{
					needNewCmd = true;
				}
				bool ok = !needNewCmd;
				if (needNewCmd)
				{
					// False keeps the handshake waiting even while a job is welding.
					ok = ReadNewValues(false);
				}

				if (ok)
				{
					ProcessCommand();
				}
				else
				{
					exitJob = true;
				}

				if (!exitJob && valuesValid)
				{
					OnCommandReceived(string.Format(Properties.Resources.FieldbusRunGroup, gid.ToString())); //Console!!!
					// After a group is handed out, ready is dropped and the next call waits for a
					// new strobe edge.
					SetReady(false);

					needNewCmd = true;
					groupId = (int)gid;
				}
			}

			// An abort raised during this call is consumed here so the next call starts clean.
			if (abortRead)
			{
				HandleAbortRead();
			}
			return groupId;
		}

		private void Mainform_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A close that an open job cancelled leaves the fieldbus running.
			if (!e.Cancel)
				Stop();
		}

		/// <summary>
		/// The order matters: the map is refreshed first, the cleanup then drops used jids that
		/// have left it, and TrackNewJobs adds the jids not seen yet.
		/// </summary>
		private void MainForm_OpenJobsChanged(List<JobWindow> t)
		{
			UpdateAllJidsInGroupMap();
			CleanUpJobsInteractedList();
			TrackNewJobs();
		}

		private void OnCommandReceived(string command)
		{
			CommandReceived?.Invoke(this, command);
		}

		private void OnErrorOccured(string error)
		{
			ErrorOccurred?.Invoke(this, error);
		}

		private void OnAddJobToRemoteDialog(string jobName)
		{
			EventHelper.SyncFire<string>(addJobToRemoteDialog, jobName);
		}

		private void ShutDown()
		{
			SetReady(false);
		}

		/// <summary>
		/// Each pass, if the scanner is connected, no welding runs and the error signal is clear,
		/// it waits for a command when one is needed and processes it, then sleeps 50 ms. It ends
		/// when Stop clears keepGoing or fieldbus mode is disabled in the options.
		/// </summary>
		private void FbIdleThread() //To be done on a different thread to allow processing of incoming commands when SC connected but does not send command
		{
			while (keepGoing && FbOptions?.EnableFieldbusMode == true)
			{
				if (ScConnected && !Globals.WeldingInProgress)
				{
					ECD_RC returnCode = ExternalControlDriver.Instance.GetErrorSignal(out bool error, out ScanPackHelper.SPK_RC errorReturnCode);
					if (returnCode == ECD_RC.Pass && errorReturnCode == ScanPackHelper.SPK_RC.OK && !error)
					{
						bool ok = true;
						if (needNewCmd)
						{
							// True makes the handshake give up as soon as welding starts or the
							// system is busy, so this loop does not hold the handshake during a
							// run.
							ok = ReadNewValues(true);
						}

						if (ok)
						{
							try
							{
								ProcessCommand();
							}
							catch (InvalidOperationException)
							{
								// needNewCmd is already set, so the next pass reads values again.
							}
						}
					}
				}
				PollSleep();
			}
		}

		/// <summary>
		/// Marks the controller as waiting, then on a strobe rising edge reads port A once and
		/// parses gid, jid and process control from that one word. On any failure, ready is
		/// dropped, false is returned and the previous values are kept.
		/// </summary>
		private bool ReadNewValues(bool exitIfJobRunning)
		{
			if (!WaitingForNewCmdState)
			{
				WaitingForNewCmdState = true;
			}
			if (WaitForSystemAndStrobe(exitIfJobRunning) && GetPortA(out uint portAVal))
			{
				ParseGid(portAVal);
				ParseJid(portAVal);
				ParseProcControl(portAVal);
				return true;
			}
			else
			{
				SetReady(false);
				return false;
			}
		}

		/// <summary>
		/// While the strobe bit is low, ready is raised; a low-to-high change returns true; while
		/// the bit stays high, ready is held low. prevStrobeState starts true so that a strobe
		/// already high is not taken as an edge. For example, readings high, low, high give ready
		/// false, then ready true, then a return. An error signal, lost initialization, an abort or
		/// a failed port read ends the wait through HandleAbortRead.
		/// </summary>
		private bool WaitForSystemAndStrobe(bool exitIfJobRunning)
		{
			bool strobeState;
			bool prevStrobeState = true;

			while (keepGoing)
			{
				if (CheckErrorSignal())
				{
					HandleAbortRead();
					return false;
				}
				if (!InitializationControl.Instance.IsReady || abortRead)
				{
					HandleAbortRead();
					return false;
				}
				if (exitIfJobRunning && Globals.WeldingInProgress)
				{
					return false;
				}
				if (exitIfJobRunning && SystemStateManager.GetInstance().IsBusy())
				{
					return false;
				}
				if (!GetStrobe(out strobeState))
				{
					HandleAbortRead();
					return false;
				}

				if (strobeState == false)
				{
					SetReady(true);
				}
				else if(strobeState == true && prevStrobeState == false)
				{
					return true;
				}
				else
				{
					SetReady(false);
				}
				prevStrobeState = strobeState;
				PollSleep();
			}
			// Reached only after Stop clears keepGoing.
			return false;
		}

		/// <summary>
		/// Returns true when the driver call fails, when the scan pack code is not OK, or when the
		/// error input is set; only the first two cases are reported.
		/// </summary>
		private bool CheckErrorSignal()
		{
			ECD_RC rc = ExternalControlDriver.Instance.GetErrorSignal(out bool enable, out ScanPackHelper.SPK_RC errorcode);
			if (rc == ECD_RC.Pass)
			{
				if (errorcode != ScanPackHelper.SPK_RC.OK)
				{
					OnErrorOccured(string.Format(Properties.Resources.ErrorGettingErrorSignal, errorcode));
					return true;
				}
				else if (enable)
				{
					return true;
				}
			}
			else
			{
				OnErrorOccured(string.Format(Properties.Resources.ErrorGettingErrorSignal, rc));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false without touching the output when there is no scan pack or initialization
		/// is not ready. A driver failure reports the scan pack code if the failure came from the
		/// scan pack, otherwise the driver code.
		/// </summary>
		private bool SetReady(bool state)
		{
			if (mainform?.scanPack == null)
			{
				return false;
			}

			if (!InitializationControl.Instance.IsReady)
			{
				return false;
			}

			ECD_RC rc = ExternalControlDriver.Instance.SetReadySignal(state, out ScanPackHelper.SPK_RC errorcode);

			if (rc != ECD_RC.Pass)
			{
				OnErrorOccured(string.Format(Properties.Resources.FieldbusErrorFailedToSetReady, (rc == ECD_RC.ScanPackError ? errorcode.ToString() : rc.ToString())));
				return false;
			}

			if (errorcode != ScanPackHelper.SPK_RC.OK)
			{
				OnErrorOccured(string.Format(Properties.Resources.ScanPackWaitFailed, errorcode.ToString()));
				return false;
			}

			return rc == ECD_RC.Pass;
		}

		/// <summary>
		/// Returns to the idle state: ready low, the current job marked to exit, the abort consumed
		/// and a fresh read required.
		/// </summary>
		private void HandleAbortRead()
		{
			SetReady(false);
			exitJob = true;
			abortRead = false;
			needNewCmd = true;
		}

		/// <summary>
		/// Values are validated in the order process control, jid, gid, and the first failure is
		/// reported and marks the values invalid. While welding, a command with the same jid and
		/// process control as the last job continues that job, and any change sets exitJob. When
		/// idle, the job is opened first. Throws InvalidOperationException when a valid command
		/// arrives while a job that is not point-and-shoot is welding.
		/// </summary>
		private void ProcessCommand()
		{
			// Clears any pending abort and drops ready before the flags below are set for this
			// command.
			HandleAbortRead();

			bool shouldOpenJob = false;
			valuesValid = true;
			exitJob = false;
			needNewCmd = false;

			FbParamResults validationResults = ValidateProcControl();
			if (validationResults == FbParamResults.Valid)
			{
				validationResults = ValidateJid();
				if (validationResults == FbParamResults.Valid)
				{
					if (JobIsRunning()) //Can't change job if welding is in progress
					{
						if (!ProcessCtrlChanged())
						{
							if (!JidChanged()) //If job changed while job was running
							{
								shouldOpenJob = true;
							}
							else
							{
								exitJob = true;
							}
						}
						else
						{
							exitJob = true;
						}
					}
					else
					{
						if (OpenJob())
						{
							shouldOpenJob = true;
						}
					}
				}
				else
				{
					SetInvalidJid(validationResults);
				}
			}
			else
			{
				SetInvalidProcControl(validationResults);
			}

			if (shouldOpenJob)
			{
				validationResults = ValidateGid();
				if (validationResults == FbParamResults.Valid)
				{
					WaitingForNewCmdState = false; //ProcessControl Set, indicating we are about process a new command, this flag needs to be set to false
					// Hands the accepted raw process control, jid and gid to the feedback
					// singleton before acting on them.
					FieldbusControlFeedback.Instance.SetFeedback(procControlRaw, jid, gid);

					bool pointAndShootJob = JidIsPointAndShoot();

					// While welding, a point-and-shoot job leaves needNewCmd false so GID() can
					// hand out this gid.
					if (JobIsRunning()) //Can't change job if welding is in progress
					{
						if (!pointAndShootJob)
						{
							//Since we cannot run the job at this time, set needNewCmd to true to repeat the process running this method, so the job can be run later
							needNewCmd = true;
							SetReady(false);
							throw new InvalidOperationException("Can't process new command while a non-point and shoot job is running");
						}
					}
					else
					{
						SetReady(false);

						if (JidIsEvrariaCommand())
						{
							needNewCmd = true;
							RunDaltaNixCommand();
						}
						else if (gid == FieldbusHelper.OpenJobCmd)
						{
							needNewCmd = true;
						}
						else if (pointAndShootJob)
						{
							if (!RunJob())
							{
								valuesValid = false;
							}
						}
						else
						{
							needNewCmd = true;
							if (FieldbusHelper.IsRunFullJobGid(gid))
							{
								// The run-full-job gid is stored on the selected job before the
								// job starts.
								mainform.SelectedJob.RunWholeJobGroupId = gid;
								
								if (!RunJob())
								{
									valuesValid = false;
								}
							}
							else if (!RunJobWithGroup()) //Group Jobs can only be run as point and shoot from fieldbus
							{
								valuesValid = false;
							}
						}
					}
				}
				else
				{
					SetInvalidGid(validationResults);
				}
			}

			// A rejected value or failed start drops ready and forces a new read.
			if (!valuesValid)
			{
				WaitingForNewCmdState = false;
				SetReady(false);
				needNewCmd = true;
			}

			if (!needNewCmd) //If job running, check error signal, job can get aborted this way
			{
				// Only a passing read with the error input set, or a disconnected scanner, forces
				// a new read; other return codes leave needNewCmd unchanged.
				switch (ExternalControlDriver.Instance.GetErrorSignal(out bool errors, out ScanPackHelper.SPK_RC errCode))
				{
					case ECD_RC.Pass:
						if (errors)
						{
							needNewCmd = true;
						}
						break;
					case ECD_RC.ScannerNotConnected:
						needNewCmd = true;
						break;
				}
			}
		}

		private bool JobIsRunning()
		{
			return Globals.WeldingInProgress;
		}

		/// <summary>
		/// Runs only the group that gid names in the current jid's job. The name comes from the
		/// group map, and a missing name is reported without calling the driver. Jid and process
		/// control are recorded before the start so a running job can detect a changed command.
		/// </summary>
		private bool RunJobWithGroup()
		{
			bool success = true;

			OnCommandReceived(string.Format(Properties.Resources.FieldbusRunJobGroup, jid.ToString(), gid.ToString()));

			string grpName = string.Empty;
			lock (jidToGidToGrpName)
			{
				if (jidToGidToGrpName.ContainsKey(jid))
				{
					if (jidToGidToGrpName[jid].ContainsKey((int)gid))
					{
						grpName = jidToGidToGrpName[jid][(int)gid];
					}
				}
			}
			if (!String.IsNullOrEmpty(grpName))
			{
				lastJid = jid;
				lastProcCtrl = procControl;

				ProcessProcControl(out SignalMonitorController.MonitoringMode monitoringMode, out bool useGuideBeam);

                ECD_RC rc = ExternalControlDriver.Instance.StartJobComplete(
					JobIdLookupTable[jid],
					useGuideBeam,
					false,
					grpName,
					false,
					true,
					monitoringMode
				);

				if (rc != ECD_RC.Pass)
				{
					OnErrorOccured(string.Format(Properties.Resources.RunJobFailed, rc.ToString()));
					success = false;
				}
			}
			else
			{
				OnErrorOccured(Properties.Resources.CouldNotFindGroupName);
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Only UseGuideBeam and SignalMonitorMonitoringMode change the defaults of no guide beam
		/// and no monitoring.
		/// </summary>
		private void ProcessProcControl(out SignalMonitorController.MonitoringMode monitoringMode, out bool useGuideBeam)
		{
			monitoringMode = SignalMonitorController.MonitoringMode.None;
			useGuideBeam = false;
			switch (procControl)
			{
				case ProcessControl.ProcessControlModifiers.UseGuideBeam:
					useGuideBeam = true;
					break;
				case ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode:
					monitoringMode = SignalMonitorController.MonitoringMode.Monitoring;
					break;
			}
		}

		/// <summary>
		/// Starts the whole job with an empty group name after recording jid and process control;
		/// returns whether the driver call passed.
		/// </summary>
		private bool RunJob()
		{
			OnCommandReceived(string.Format(Properties.Resources.FieldbusRunJob, jid.ToString()));
			lastJid = jid;
			lastProcCtrl = procControl;

			ProcessProcControl(out SignalMonitorController.MonitoringMode monitoringMode, out bool useGuideBeam);

			ECD_RC rc = ExternalControlDriver.Instance.StartJobComplete(
					JobIdLookupTable[jid],
					useGuideBeam,
					false,
					string.Empty,
					false,
					true,
					monitoringMode
				);
            if (rc != ECD_RC.Pass)
			{
				OnErrorOccured(string.Format(Properties.Resources.RunJobFailed, rc.ToString()));
			}
			return rc == ECD_RC.Pass;
		}

		private void TrackCurrentCmd()
		{
			lastJid = jid;
			lastProcCtrl = procControl;
			
			TrackJob();
		}

		private void TrackJob()
		{
			TrackJob(jid);
		}

		/// <summary>
		/// Moves trackedId to the front and removes any older copy; for example, [4, 7, 1] with 1
		/// becomes [1, 4, 7].
		/// </summary>
		private void TrackJob(UInt32 trackedId)
		{
			lock (jobsInteractedWith)
			{
				if (jobsInteractedWith.Count > 0 && jobsInteractedWith[0] == trackedId)
				{
					//only add if not already the last time
					return;
				}
				if (jobsInteractedWith.Contains(trackedId))
				{
					jobsInteractedWith.Remove(trackedId);
				}
				jobsInteractedWith.Insert(0, trackedId);
			}
		}

		/// <summary>
		/// Matches the job name case-insensitively against the open windows; internal commands and
		/// jobs that are not open count as not point-and-shoot.
		/// </summary>
		private bool JidIsPointAndShoot()
		{
			if (JidIsEvrariaCommand())
			{
				return false;
			}
			string jobName = JobIdLookupTable[jid].ToLower();
			foreach (JobWindow jobWindow in mainform.OpenJobs)
			{
				if (jobWindow.JobName.ToLower().Equals(jobName))
				{
					return jobWindow.JobType == JobType.PointAndShoot;
				}
			}
			return false;
		}

		private void RunDaltaNixCommand()
		{
			FieldbusDaltaNixCommand.Instance.RunCommand(gid);
		}

		private bool JidIsEvrariaCommand()
		{
			return jid == FieldbusHelper.DaltaNixCmd;
		}

		/// <summary>
		/// For an internal command, the gid must be one the command handler accepts. Otherwise:
		/// gids above OpenJobCmd are reserved; OpenJobCmd is reserved during welding and valid when
		/// idle; run-full-job gids are valid; any other gid must be a group of the jid's job in the
		/// map.
		/// </summary>
		private FbParamResults ValidateGid()
		{

			if (JidIsEvrariaCommand())
			{
				if (!FieldbusDaltaNixCommand.Instance.ValidCommand(gid))
				{
					return FbParamResults.NotDefined;
				}
			}
			else
			{
				if (gid > FieldbusHelper.OpenJobCmd)
				{
					return FbParamResults.ReservedValue;
				}
				else if(gid == FieldbusHelper.OpenJobCmd && Globals.WeldingInProgress)
				{ 
					return FbParamResults.ReservedValue;
				}
				else if (gid == FieldbusHelper.OpenJobCmd)
				{
					return FbParamResults.Valid;
				}
				else if (FieldbusHelper.IsRunFullJobGid(gid))
				{
					return FbParamResults.Valid;
				}
				else
				{
					lock (jidToGidToGrpName)
					{
						if (!jidToGidToGrpName.ContainsKey(jid) || !jidToGidToGrpName[jid].ContainsKey((int)gid))
						{
							return FbParamResults.NotDefined;
						}
					}
				}
			}

			return FbParamResults.Valid;
		}

		private bool JidChanged()
		{
			return jid != lastJid;
		}

		private bool ProcessCtrlChanged()
		{
			return procControl != lastProcCtrl;
		}

		private FbParamResults ValidateJid()
		{
			//validate JID
			if (jid > FieldbusHelper.DaltaNixCmd)
			{
				// Values above DaltaNixCmd are reserved. DaltaNixCmd itself skips the lookup
				// table.
				return FbParamResults.ReservedValue;
			}
			if (jid == FieldbusHelper.DaltaNixCmd)
			{
				return FbParamResults.Valid;
			}
			// Below DaltaNixCmd, a jid must be in the lookup table and its job file must exist.
			if (JobIdLookupTable.ContainsKey(jid))
			{
				if (!HelperMethods.CheckIfJobExists(JobIdLookupTable[jid]))
				{
					return FbParamResults.JidFileDoesNotExist;
				}
			}
			else
			{
				return FbParamResults.NotDefined;
			}

			return FbParamResults.Valid;
		}

		/// <summary>
		/// Monitoring mode is rejected unless monitoring is enabled in the settings.
		/// </summary>
		private FbParamResults ValidateProcControl()
		{
			if (procControl == ProcessControl.ProcessControlModifiers.NotDefined)
			{
				return FbParamResults.NotDefined;
			}
			else if (procControl == ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode && !mainform.DaltaNixConfig.Settings.MonitorEnable)
			{
				return FbParamResults.MonitorNotEnabled;
			}
			return FbParamResults.Valid;
		}

		/// <summary>
		/// Marks the values invalid, reports only the NotDefined and ReservedValue cases, and flags
		/// the gid as invalid in the feedback singleton.
		/// </summary>
		private void SetInvalidGid(FbParamResults validationResults)
		{
			valuesValid = false;
			switch (validationResults)
			{
				case FbParamResults.NotDefined:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusGidDoesNotExist, gid.ToString()));
					break;
				case FbParamResults.ReservedValue:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusGidReserved, gid.ToString()));
					break;
			}
			FieldbusControlFeedback.Instance.SetInvalidGid(procControlRaw, jid);
		}

		/// <summary>
		/// Exact, case-sensitive comparison of open job names with the jid's job name.
		/// </summary>
		private bool JidIsOpen()
		{
			return mainform.OpenJobs.Select(j => j.JobName).Contains(JobIdLookupTable[jid]);
		}

		/// <summary>
		/// A limit of zero or less means no limit. With a limit of 3 and three jobs with ids open,
		/// a requested job that is not open gives a target of 2, so one least recently used job is
		/// closed; if the requested job is already open, the target stays 3 and nothing closes.
		/// Returns false if a close fails.
		/// </summary>
		private bool MakeRoomForJid()
		{
			if (FbOptions.OpenJobLimit <= 0)
			{
				return true;
			}

			int targetNumberOfOpenJobsWithJobIds;
			//maintain faster than limit so perform at least one close, provided there are suffiently many jobs open
			//keep only one job open, regardless of whether the desire job is open, hence subtract one
			if (JidIsOpen())
			{
				targetNumberOfOpenJobsWithJobIds = FbOptions.OpenJobLimit;
			}
			else
			{
				targetNumberOfOpenJobsWithJobIds = FbOptions.OpenJobLimit - 1;
			}
			//no need to make room
			if (targetNumberOfOpenJobsWithJobIds < 0)
			{
				return true;
			}

			bool closeStillPossible = true;
			// The open count is read again after every close.
			while (closeStillPossible && GetNumberOfOpenJobsWithJobIds() > targetNumberOfOpenJobsWithJobIds)
			{
				switch (CloseLastUsedJob())
				{
					case JobCloseResult.NotSuccessful:
						return false;
					case JobCloseResult.NoJobAvailable:
						closeStillPossible = false;
						break;
				}
			}
			return true;
		}

		/// <summary>
		/// Internal commands need no job. Room is made first, whatever that step returns, and then
		/// the job is opened.
		/// </summary>
		private bool OpenJob()
		{
			if (JidIsEvrariaCommand())
			{
				return true;
			}

			OnCommandReceived(string.Format(Properties.Resources.FieldbusOpenJob, jid.ToString())); //Console!!!

			MakeRoomForJid();
			if (!DoOpenJob())
			{
				return false;
			}

			// DoOpenJob already put this jid at the front, so this second tracking call returns
			// early.
			TrackCurrentCmd();

			return true;
		}

		/// <summary>
		/// On success, the job is added to the lock window and tracked. On failure, only
		/// FailedToOpen, JobInProgress and JobNotFound add a detail message; other codes leave it
		/// empty.
		/// </summary>
		private bool DoOpenJob()
		{
            ECD_RC rc = ExternalControlDriver.Instance.OpenJob(JobIdLookupTable[jid], true, out Exception exc);
			if (rc == ECD_RC.Pass)
			{
				AddJobToRemoteModeLockWindow(JobIdLookupTable[jid]);
				TrackCurrentCmd(); //Consider a successfully opened job "used"
				return true;
			}

			string excMsg = string.Empty;
			switch (rc)
			{
				case ECD_RC.FailedToOpen:
					if (exc != null && exc.Message != null)
					{
						excMsg = exc.Message;
					}
					break;
				case ECD_RC.JobInProgress:
					excMsg = Properties.Resources.JobInProgress;
					break;
				case ECD_RC.JobNotFound:
					excMsg = string.Format(Properties.Resources.JobNotFound, JobIdLookupTable[jid]);
					break;
			}
			SetInvalidJid(FbParamResults.JobOpenFailed, excMsg);
			return false;
		}

		private void AddJobToRemoteModeLockWindow(string v)
		{
			if (RemoteModeLockWindow.GetInstance().Visible)
			{
				OnAddJobToRemoteDialog(v);
			}
		}

		private void RemoveJobFromRemoteModeLockWindow(string v)
		{
			//Must be threaded - is run on FieldbusThread. RemoteMode Lock window is bad and runs stuff on the UI thread - the UI thread is waiting in the above method.
			Thread t = new Thread(() => RemoteModeLockWindow.GetInstance().Remove(v)) { Name = "Remove Job from RemoteModeLockWindow" };
			t.Start();
		}

		/// <summary>
		/// A jid missing from the lookup table leaves rc at Fail, so NotSuccessful is returned. On
		/// a successful close, the job is removed from the lock window on a separate thread.
		/// </summary>
		private JobCloseResult CloseLastUsedJob()
		{
			ECD_RC rc = ECD_RC.Fail;

			UInt32 jidToClose = GetJidToClose();
			if (jidToClose == NO_JID_AVILABLE_TO_CLOSE)
			{
				return JobCloseResult.NoJobAvailable;
			}

			if (JobIdLookupTable.ContainsKey(jidToClose))
			{
				rc = ExternalControlDriver.Instance.CloseJob(JobIdLookupTable[jidToClose]);
			}
			else
			{
				OnErrorOccured(string.Format(Properties.Resources.JidNotFound, jidToClose.ToString()));
			}

			if (rc != ECD_RC.Pass)
			{
				OnErrorOccured(string.Format(Properties.Resources.CloseJobFailed, rc.ToString()));
			}
			else
			{
				RemoveJobFromRemoteModeLockWindow(JobIdLookupTable[jidToClose]);
			}
			return rc == ECD_RC.Pass ? JobCloseResult.Successful : JobCloseResult.NotSuccessful;
		}

		/// <summary>
		/// The last entry is the least recently used. If it is the current jid and another entry
		/// exists, the one before it is chosen; for example, [5, 9, 2] with jid 2 returns 9.
		/// </summary>
		private UInt32 GetJidToClose()
		{
			if (jobsInteractedWith.Count <= 0)
			{
				return NO_JID_AVILABLE_TO_CLOSE;
			}
			//rule to avoid always closing a job which is open and was also used last time
			//providing at least two jobs are known, which have been used
			if (jid == jobsInteractedWith.Last() && jobsInteractedWith.Count > 1)
			{
				return jobsInteractedWith[jobsInteractedWith.Count - 2];
			}
			return jobsInteractedWith.Last();
		}

		/// <summary>
		/// Counts open windows whose name exactly equals a lookup table value, so jobs without a
		/// jid do not count toward OpenJobLimit.
		/// </summary>
		private int GetNumberOfOpenJobsWithJobIds()
		{
			int numOpenJobs = 0;
			List<string> jobIdJobNames = JobIdLookupTable.Values.ToList();
			foreach (JobWindow jw in mainform.OpenJobs)
			{
				if (jobIdJobNames.Contains(jw.JobName))
				{
					numOpenJobs++;
				}
			}
			return numOpenJobs;
		}

		/// <summary>
		/// Marks the values invalid, reports the given case (JobOpenFailed appends exceptionMsg),
		/// and flags the jid as invalid in the feedback singleton.
		/// </summary>
		private void SetInvalidJid(FbParamResults validationResults, string exceptionMsg = "")
		{
			valuesValid = false;
			switch (validationResults)
			{
				case FbParamResults.NotDefined:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusJidDoesNotExist, jid));
					break;
				case FbParamResults.JidFileDoesNotExist:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusJidFileDoesNotExist, jid, JobIdLookupTable[jid]));
					break;
				case FbParamResults.JobOpenFailed:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusErrorOccuredWhileOpeningJob, jid.ToString(), exceptionMsg));
					break;
				case FbParamResults.ReservedValue:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusJidReserved, jid.ToString()));
					break;
			}
			FieldbusControlFeedback.Instance.SetInvalidJid(procControlRaw);
		}

		private void ParseGid(UInt32 portAVal)
		{
			// All three Parse methods read fields from the same port word, using bit ranges
			// defined in FieldbusHelper.
			gid = FieldbusHelper.ShiftAndMaskRight(portAVal, FieldbusHelper.GidBitRange);
		}

		private void ParseJid(UInt32 portAVal)
		{
			jid = FieldbusHelper.ShiftAndMaskRight(portAVal, FieldbusHelper.JidBitRange);
		}

		private void ParseProcControl(UInt32 portAVal)
		{
			procControlRaw = FieldbusHelper.ShiftAndMaskRight(portAVal, FieldbusHelper.ProcCtrlBitRange);
			procControl = ProcessControl.UintToModifier(procControlRaw);
		}

		private void SetInvalidProcControl(FbParamResults validationResults)
		{
			valuesValid = false;
			switch (validationResults)
			{
				case FbParamResults.NotDefined:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusInvalidProcCtrl, procControlRaw));
					break;
				case FbParamResults.MonitorNotEnabled:
					OnErrorOccured(string.Format(Properties.Resources.FieldbusMonitoringNotEnabled, procControl));
					break;
			}
			FieldbusControlFeedback.Instance.SetInvalidProcCtrl();
		}

		private void PollSleep()
		{
			Thread.Sleep(POLL_RATE_MS);
		}

		private bool GetEnableBit(out bool bit)
		{
			ECD_RC rc = ExternalControlDriver.Instance.GetEnableInputState(out bit, out ScanPackHelper.SPK_RC errorcode);
			if (rc != ECD_RC.Pass)
			{
				OnErrorOccured(string.Format(Properties.Resources.GetEnableFailed, (rc == ECD_RC.ScanPackError ? errorcode.ToString() : rc.ToString())));
			}
			return rc == ECD_RC.Pass;
		}

		/// <summary>
		/// The strobe is bit 0 of port A; for example, a port value of 0x0005 gives true.
		/// </summary>
		private bool GetStrobe(out bool bit)
		{
			bit = false;
			if (!GetPortA(out uint portAVal))
			{
				return false;
			}
			bit = Convert.ToBoolean(portAVal & 0x0001);
			return true;
		}

		private bool GetPortA(out uint portAVal)
		{
			ECD_RC rc = ExternalControlDriver.Instance.GetPortA(out portAVal, out ScanPackHelper.SPK_RC errorcode);
			if (rc != ECD_RC.Pass)
			{
				OnErrorOccured(string.Format(Properties.Resources.GetPortAFailed, (rc == ECD_RC.ScanPackError ? errorcode.ToString() : rc.ToString())));
			}
			return rc == ECD_RC.Pass;
		}
		
		/// <summary>
		/// Replaces the map entry of each of the job's jids with a map built from the open window's
		/// tree; the window is found by a case-insensitive name match.
		/// </summary>
		private void UpdateJidInGroupMap(string jobName)
		{
			if (mainform == null)
			{
				return;
			}
			lock (jidToGidToGrpName)
			{
				List<UInt32> jids = JobIdLookupTableHelper.Instance.GetJids(jobName);
				JobWindow jw = mainform.OpenJobs.Find(oj => oj.JobName.ToLower().Equals(jobName.ToLower()));
				foreach (UInt32 jid in jids)
				{
					if (jidToGidToGrpName.ContainsKey(jid))
					{
						jidToGidToGrpName.Remove(jid);
					}
					jidToGidToGrpName.Add(jid, GetGidToGrpNameMap(jw));
				}
			}
		}

		/// <summary>
		/// Drops used jids that no longer have a group map entry. It collects them first and
		/// removes them afterwards, so the list is not changed while it is being scanned.
		/// </summary>
		private void CleanUpJobsInteractedList()
		{
			System.Collections.Generic.List<UInt32> jidsToRemove = new System.Collections.Generic.List<UInt32>(jobsInteractedWith.Count);
			for (int i = jobsInteractedWith.Count - 1; i >= 0; i--)
			{
				UInt32 jid = jobsInteractedWith[i];
				if (!jidToGidToGrpName.ContainsKey(jid)) //This check also covers the id 255 and 0 since they can never be in the dictionary due to validation methods.
				{
					jidsToRemove.Add(jid);
				}
			}
			foreach (UInt32 jidToRemove in jidsToRemove)
			{
				jobsInteractedWith.Remove(jidToRemove);
			}
		}

		private Dictionary<Int32, string> GetGidToGrpNameMap(JobWindow jw)
		{
			Dictionary<Int32, string> gidToGpMap = new Dictionary<Int32, string>();
			// Only group nodes under the first root node count. Two groups with the
			// same GroupId make Add throw.
			foreach (TreeNode grpName in jw.JobTreeView.Nodes[0].Nodes)
			{
				// Each node's Tag is cast to NodeType. For group nodes, GroupData is looked up by
				// node name, and its GroupId becomes the key for the node text.
				NodeType nodeType = (NodeType)grpName.Tag;
				if (nodeType.IsGroupNode())
				{
					GroupData grpData = jw.GetGroupData(grpName.Name, false);
					gidToGpMap.Add(grpData.GroupId, grpName.Text);
				}
			}
			return gidToGpMap;
		}

		/// <summary>
		/// Puts each mapped jid that is not tracked yet at the front of the used list, so newly
		/// opened jobs count as recently used.
		/// </summary>
		private void TrackNewJobs()
		{
			foreach(UInt32 jid in jidToGidToGrpName.Keys.ToList())
			{
				if (!jobsInteractedWith.Contains(jid))
				{
					TrackJob(jid);
				}
			}
		}
	}
}
