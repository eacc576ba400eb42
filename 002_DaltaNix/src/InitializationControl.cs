using System;
using System.Threading;
using System.Windows.Forms;
using ScanPackHelper;
using DaltaNix.Helpers;
using DaltaNix.ExternalControl;
using DaltaNix.ExternalControl.Fieldbus;

namespace DaltaNix
{
    /// <summary>
    /// Clas is responsible for the system checks and initialization logic
    /// </summary>
    internal class InitializationControl : IDisposable
    {
        /// <summary>
        /// Sample time in milliseconds.
        /// </summary>
        internal const int SAMPLE_RATE = 50;

        /// <summary>
        /// Indicates no active initializations for the EnableLow signal monitors.
        /// </summary>
        private const uint NO_ACTIVE_INITIALIZATIONS = 0;

        /// <summary>
        /// Maximum number of delegate operations allowed to be pended before the invoking thread is throttled.
        /// <para>The high and low watermarks are calculated form this value.</para>
        /// </summary>
        private const int DELEGATE_POOL_LIMIT = 16;

        /// <summary>
        /// Handle to the MainForm that created this instance.
        /// </summary>
        private MainForm mainform;

        /// <summary>
        /// Keep the state machine going.
        /// </summary>
        private bool keepGoing;

        /// <summary>
        /// Remembers prior failure to prevent repeated error messages to UI.
        /// </summary>
        private bool getEnableFailed;

        /// <summary>
        /// If force initialization requested from GUI, the GUI thread sets this flag to true.
        /// <para>The state machine will consume this flag and clear it once it has been processed.</para>
        /// </summary>
        private bool guiInitializationFlag;

        /// <summary>
        /// If ResetFeedback requested from GUI, the GUI thread sets this flag to true.
        /// <para>The state machine will consume this flag and clear it once it has been processed.</para>
        /// </summary>
        private bool guiResetFlag;

        /// <summary>
        /// Remembers feedback signal status
        /// </summary>
        private bool feedbackActive;

        /// <summary>
        /// Enume<para>.</para>
        /// Stores the current state of the System Enable Signal.
        /// </summary>
        private EnableStates enableState;

        /// <summary>
        /// Enumeration<para>.</para>
        /// Stores the current state of the internal state machine that leads into what actions to perform.
        /// </summary>
        private enum SystemStates
        {
            Idle,
            Initialization,
            Ready,
            Reset,
            GuiReset,
            GuiInitialization,
        }

        /// <summary>
        /// Enumeration<para>.</para>
        /// Stores the state of the enable signal in the traditional boolean values, but
        /// also indicates the rising and falling edges that were actually intended
        /// to be captured in this routine by comparing two states that are taken in the most recent sample time.
        /// </summary>
        private enum EnableStates
        {
            Low,
            Rising,
            High,
            Falling
        }

        /// <summary>
        /// Spawns the state machine that will control orchestrate ScanController initialization and reset 
        /// upon the EnableSignalState.
        /// </summary>
        private System.Threading.Thread stateMachineThread;

        /// <summary>
        /// Gets if the StateMachine is in the process of starting.
        /// </summary>
        public bool IsStateMachineStarted
        {
            get
            {
                // True from Start until Stop, even before the thread has taken its first sample.
                return keepGoing;
            }
        }

        /// <summary>
        /// Gets if the StateMachine has confirmed to stop.
        /// </summary>
        public bool IsStateMachineStopped
        {
            get;
            private set;
        }

        /// <summary>
        /// Single-ton class instance determines the system readiness to execute actions during <tt>SystemStates.Ready</tt> state.
        /// </summary>
        private static InitializationControl _instance;

        /// <summary>
        /// Indicates if the scan system is ready to execute actions.
        /// </summary>
        public bool IsReady
        {
            get
            {
                // Only Ready counts; during Initialization or the GUI states the system reports
                // not ready.
                return StateIsReady(CurrentState);
            }
        }

        /// <summary>
        /// Accessor to the SystemStates static instance for the MainForm.
        /// </summary>
        public static InitializationControl Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new InitializationControl();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Last sampled state of the enable signal; false if the environment is not set up.
        /// </summary>
        private bool LastEnableState
        {
            get
            {
                return EnvironmentSetup && mainform.scanPack.LastEnableSignalState;
            }
            set
            {
                if (EnvironmentSetup)
                {
                    mainform.scanPack.LastEnableSignalState = value;
                }
            }
        }

        /// <summary>
        /// Getter/Setter for the current system state to indicate to the rest of the class what is happening.
        /// </summary>
        private volatile SystemStates _currentState;

        /// <summary>
        /// Getter/Setter for the current system state to indicate to the rest of the class what is happening.
        /// Volatile reading/writing.
        /// </summary>
        private SystemStates CurrentState
        {
            get
            {
                return _currentState; // Reads are always 'volatile reads'
            }
            set
            {
                _currentState = value; // Writes are always 'volatile writes'
            }
        }

        /// <summary>
        /// Determines if the enable state is correctly setup or not.
        /// <para>The <tt>mainform</tt> is checked for <tt>null</tt> and the <tt>mainform.scanPack</tt> as well
        /// to verify that the <tt>mainform</tt> is setup and the <tt>scanPack</tt> is setup properly
        /// to safely call the getter/setter.
        /// </para>
        /// </summary>
        /// <returns>True if environment is setup and ready, false if otherwise.</returns>
        private bool EnvironmentSetup
        {
            get
            {
                return mainform != null && mainform.scanPack != null;
            }
        }

        /// <summary>
        /// Default constructor to keep outside instantiations from invoking a new object.
        /// </summary>
        private InitializationControl()
        {
            mainform = null;
            CurrentState = SystemStates.Idle;
        }

        /// <summary>
        /// Start the state machine and monitoring of the enable state signal.
        /// Must only be called once.
        /// </summary>
        public void Start(MainForm mainform)
        {
            // Only the first form passed is kept; later calls reuse it.
            if (this.mainform == null)
            {
                this.mainform = mainform;
            }

            // Seeding the last state from the live input means an enable that is already high at
            // start is seen as High, not Rising. The first pass therefore does not initialize the
            // scanner.
            LastEnableState = GetEnable();
            enableState = LastEnableState ? (EnableStates.High) : (EnableStates.Low);

            // keepGoing must be true before the thread starts, or the loop would exit on its first
            // check.
            InitializeVariables();

            if (!mainform.IsTerminatingWithExtremePrejudice)
            {
                stateMachineThread = new Thread(StateMachine);
                stateMachineThread.Name = "StateMachineThread";
                // A background thread does not keep the process alive on exit.
                stateMachineThread.IsBackground = true;
                stateMachineThread.Start();
            }
            else
            {
                // No thread runs during forced termination, so the machine is marked stopped at
                // once for anyone waiting on IsStateMachineStopped.
                IsStateMachineStopped = true;
            }
        }

        /// <summary>
        /// Stop the state machine and monitoring of the enable state signal.
        /// </summary>
        public void Stop()
        {
            keepGoing = false;
        }

        /// <summary>
        /// Initialize the Scanner Controller and SmartCore emulator interface.
        /// </summary>
        public void Initialize()
        {
            // The request is ignored without a connected scanner. Feedback is turned on here at
            // once, before the state machine picks up the flag.
            if (EnvironmentSetup && mainform.scanPack.IsConnected())
            {
                guiInitializationFlag = true;
                SetFeedbackSignals(true);
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// ResetFeedback via GUI.
        /// </summary>
        public void ResetFeedback()
        {
            // A reset is refused while welding is in progress.
            if (EnvironmentSetup && mainform.scanPack.IsConnected() && !Globals.WeldingInProgress)
            {
                guiResetFlag = true;
            }
        }

        /// <summary>
        /// Monitors the system enable state and initiates initialization or resetting of the 
        /// Scan Controller & its resources and then the SmartCore and all IO devices.
        /// <para>This method should be placed in a background process to continually monitor the state of the Enable signal and act accordingly.</para>
        /// </summary>
        private void StateMachine()
        {
            // Stop only clears keepGoing, so the loop ends after the current pass, which may block
            // in a reset or initialization. IsStateMachineStopped is set only once the loop has
            // exited.
            while (keepGoing && !mainform.IsTerminatingWithExtremePrejudice)
            {
                // The edge is computed against the previous sample before LastEnableState is
                // overwritten. Swapping these lines would make every sample look High or Low, so
                // no edge would ever be seen. Example: previous false and now true gives Rising,
                // and the next true sample gives High.
                bool enableValue = GetEnable();
                enableState = DetermineEnableState(enableValue);
                LastEnableState = enableValue;
                CurrentState = DetermineSystemState(enableState);

                switch (CurrentState)
                {
                    case SystemStates.Initialization:
                        InitializeScanController();
                        break;

                    case SystemStates.Reset:
                        ResetState();
                        break;

                    case SystemStates.GuiReset:
                        ResetState();
                        break;

                    case SystemStates.GuiInitialization:
                        // The reset runs first, so a running job is aborted and feedback cleared
                        // before the scanner is initialized.
                        ResetState();
                        InitializeScanController();
                        break;
                }

                SetFeedbackSignals();

                if (keepGoing && !mainform.IsTerminatingWithExtremePrejudice)
                {
                    Sleep();
                }
            }

            IsStateMachineStopped = true;
        }

        /// <summary>
        /// Set feedback signals based on current state
        /// </summary>
        private void SetFeedbackSignals()
        {
            // GuiReset and GuiInitialization leave feedback unchanged; the next sample, as Ready
            // or Idle, sets it.
            switch (CurrentState)
            {
                case SystemStates.Initialization:
                case SystemStates.Ready:
                    SetFeedbackSignals(false);
                    break;
                case SystemStates.Idle:
                case SystemStates.Reset:
                    SetFeedbackSignals(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets both feedback signals on or off.
        /// </summary>
        /// <param name="turnOnFeedback">Turns feedback signals on if true, off otherwise.</param>
        public void SetFeedbackSignals(bool turnOnFeedback)
        {
            SPK_RC failurereason, erroredSignal, busFaultSignal;
            // Hardware is written only when the request differs from feedbackActive. That field
            // changes only on Success, so a failed write is retried on the next call.
            // feedbackActive starts false, so a first request to turn feedback off writes nothing.
            if (feedbackActive != turnOnFeedback && ExternalControlDriver.Instance.SetPortF(turnOnFeedback, turnOnFeedback, turnOnFeedback, out busFaultSignal, out failurereason, out erroredSignal) == ECD_RC.Pass)
            {
                feedbackActive = turnOnFeedback;
            }
        }

        /// <summary>
        /// If currently welding, this stops the welding job (internally), waits for the job to stop, then resets all feedback signals.
        /// If welding not in progress, then proceeds to reset all feedback signals.
        /// </summary>
        private void ResetState()
        {
            if (Globals.WeldingInProgress)
            {
                EventHelper.SyncFire(MainForm.LogEventMessage, Properties.Resources.EnableLowAbortingJob, ThreeDScanning.EventsMsgType.Error);

                // abort if job is still running
                mainform.AbortRunningJob();
                // This polls every 100 ms with no timeout. Until the job stops, the enable signal
                // is not sampled and Stop is not honored.
                while (Globals.WeldingInProgress == true)
                {
                    Thread.Sleep(100);
                }
            }
            ResetAllFeedback();
        }

        /// <summary>
        /// Performs hard resets of various subsystems.
        /// </summary>
        public void ResetAllFeedback()
        {
            ResetScanControllerHardwareErrors();
            FieldbusHelper.ResetAllFeedback();
            ExternalControlDriver.Instance.ResetAllAlarmMangerAlarms();
            mainform.ResetSignalMonitorSignals();
        }

        /// <summary>
        /// Clears hardware fault errors from the Scan Controller
        /// </summary>
        private bool ResetScanControllerHardwareErrors() 
        {
            SPK_RC failureReason, erroredSignal, busFaultSignal;
            // The return code of SetPortF is not used here. Failure is judged from failureReason
            // and erroredSignal only, and busFaultSignal is not checked.
            ExternalControlDriver.Instance.SetPortF(null, null, false, out busFaultSignal, out failureReason, out erroredSignal);
            if (failureReason != SPK_RC.OK)
            {
                mainform.LogMsg(string.Format(Properties.Resources.CouldNotClearScannerHardwareErrors, failureReason.ToString()), ThreeDScanning.EventsMsgType.Error);                
                return false;
            }
            if (erroredSignal != SPK_RC.OK)
            {
                mainform.LogMsg(string.Format(Properties.Resources.CouldNotClearScannerHardwareErrors, erroredSignal.ToString()), ThreeDScanning.EventsMsgType.Error);
                return false;
            }
            return true;
        }

        private void UpdateStatusBarInitializationStatus(bool initializing)
        {
            if (initializing)
            {
                // BeginInvoke queues the update on the UI thread without waiting, so this thread
                // never blocks on the GUI. Both updates run in the order posted, so Idle follows
                // Initializing.
                mainform.BeginInvoke((MethodInvoker)delegate { mainform.UpdateStatusBarStatus(Properties.Resources.InitializingScanner); });
            }
            else
            {
                mainform.BeginInvoke((MethodInvoker)delegate { mainform.UpdateStatusBarStatus(Properties.Resources.Idle); });
            }
        }
        /// <summary>
        /// Changes some GUI settings, performs initialization, then reverts the GUI back to its original settings.
        /// </summary>
        private void InitializeScanController()
        {
            // Initialization is skipped during forced termination.
            if (!mainform.IsTerminatingWithExtremePrejudice)
            {
                UpdateStatusBarInitializationStatus(true);
                RunInitialization();   
                UpdateStatusBarInitializationStatus(false);
            }
        }


        private void RunInitialization()
        {
            // initialize scanpack
            mainform.scanPack.InitScanner();
            mainform.scanPack.WaitForFIFOToBeEmpty(true);
        }

        /// <summary>
        /// Determines the internal state based on the current state of the enable signal.
        /// </summary>
        /// <param name="enableState">State of the enable signal for the last 2 sample checks as determined by the <tt>DetermineEnableState</tt> method.</param>
        /// <returns>Returns the internal <tt>SystemState</tt> that corresponds to the enable state.</returns>
        private SystemStates DetermineSystemState(EnableStates enableState)
        {
            // handle resets/initializations from the GUI
            if (guiInitializationFlag)
            {
                // The flag is cleared even when enable is low or falling, so a GUI initialization
                // request in that state is dropped, not deferred. While this flag is set, a
                // pending reset flag waits for the next sample.
                guiInitializationFlag = false;
                if (enableState == EnableStates.Rising || enableState == EnableStates.High)
                {
                    // On a Rising sample this replaces the plain Initialization, so the scanner is
                    // initialized once, after a reset.
                    return SystemStates.GuiInitialization;
                }
            }
            else if (guiResetFlag)
            {
                guiResetFlag = false;
                // A GUI reset is returned whatever the enable state. An edge seen on this same
                // sample is not acted on afterwards, because the next sample reads High or Low.
                return SystemStates.GuiReset;
            }

            switch (enableState)
            {
                case EnableStates.Rising:
                    return SystemStates.Initialization;
                case EnableStates.High:
                    return SystemStates.Ready;
                case EnableStates.Falling:
                    return SystemStates.Reset;
                case EnableStates.Low:
                default:
                    return SystemStates.Idle;
            }
        }

        /// <summary>
        /// Identifies the type of enable signal state change.
        /// </summary>
        /// <param name="enableValue">Current sample of the signal value.</param>
        /// <returns></returns>
        private EnableStates DetermineEnableState(bool enableValue)
        {
            // Compared with the previous sample: both true is High, both false is Low, false to
            // true is Rising, and true to false is Falling.
            if (enableValue && LastEnableState)
            {
                return EnableStates.High;
            }
            else if (!enableValue && !LastEnableState)
            {
                return EnableStates.Low;
            }
            else if (enableValue && !LastEnableState)
            {
                return EnableStates.Rising;
            }
            else
            {
                return EnableStates.Falling;
            }
        }

        /// <summary>
        /// Initializes any local variables.
        /// </summary>
        private void InitializeVariables()
        {
            keepGoing = true;
            getEnableFailed = false;
            guiInitializationFlag = false;
            guiResetFlag = false;
            IsStateMachineStopped = false;
        }

        /// <summary>
        /// Gets the enable and bus-fault status of the Enable.
        /// </summary>
        /// <returns>Enable state of the system.</returns>
        private bool GetEnable()
        {
            ECD_RC signalCheckResult = ExternalControlDriver.Instance.GetEnableInputState(out bool enableState, out SPK_RC failureReason);

            if (signalCheckResult == ECD_RC.Pass)
            {
                // Clearing the flag on success lets the next failure be logged again.
                getEnableFailed = false;
                return enableState;
            }
            else if (!getEnableFailed && signalCheckResult != ECD_RC.ScannerNotConnected)
            {
                try
                {
                    EventHelper.SyncFire(MainForm.LogEventMessage, string.Format(Properties.Resources.GetEnableFailed, signalCheckResult == ECD_RC.ScanPackError ? failureReason.ToString() : signalCheckResult.ToString()), ThreeDScanning.EventsMsgType.Error);
                    getEnableFailed = true;
                }
                catch (Exception ex)
                {
                    // getEnableFailed stays false here, so logging is tried again on the next
                    // failed sample.
                    ProblemReporter.ReportException(ex, false);
                }
            }
            // A failed read counts as low. A read failure while enable is high is therefore seen
            // as a falling edge and leads to Reset, which aborts a running job.
            return false;
        }

        /// <summary>
        /// Determines if the system is ready to execute actions or not.
        /// </summary>
        /// <param name="state">Current internal state of the clas.</param>
        /// <returns>True if the system is ready, false otherwise.</returns>
        private bool StateIsReady(SystemStates state)
        {
            return state == SystemStates.Ready;
        }

        /// <summary>
        /// Puts the thread to sleep at a given rate, so the forever loop doesn't consume all CPU time.
        /// </summary>
        private void Sleep()
        {
            // Samples are 50 ms apart plus the work of each pass. An enable pulse that goes high
            // and low again between two samples is never seen.
            Thread.Sleep(SAMPLE_RATE);
        }

    }
}
