/*
 * Connects to a robot controller through the FRRobot SDK, reads its Cartesian pose, and records a
 * pose trajectory with digital output flags on a background thread. SendFlags must run first: it
 * looks up the clock, the six pose variables, the pose-enable variable and the start and flag
 * output signals, then groups them into one scattered access. PrepareForRecording then resets the
 * timestamp predictor and the sample list. DoRecordTrajectory switches pose enable on and starts
 * the polling thread, which appends samples under a lock until the start signal falls or recording
 * is ended. TimeAdjustment turns each raw clock value into a smoothed elapsed time.
 */
using FRRobot;
using DaltaNix.Factories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using devDept.Geometry;
using RobotMachineControl;
using static DaltaNix.Devices.Robot.CSVutil;

namespace DaltaNix.Devices.Robot
{
    /// <summary>
    /// keepRecording, Recording and IsConnected are written by both the caller's thread and the
    /// recording thread; trajectoryData is guarded only by locks on the list itself.
    /// </summary>
    public class FanucRobot : Robot
    {
        /// <summary>
        /// Value of the pose-enable variable read before SetPoseEnable forced it true;
        /// ResetPoseEnable writes it back.
        /// </summary>
        private bool robPoseEnableResetValue;
        /// <summary>
        /// Loop condition of the recording thread; set by InitializeRecordingVariables and cleared
        /// by EndRecordTrajectory, Disconnect, a failed refresh or a falling start signal.
        /// </summary>
        private bool keepRecording = false;
        private Thread doRecordTrajectoryThread;
        /// <summary>
        /// Filled by the recording thread, also used as the lock object in GetTrajectoryData, and
        /// replaced with a new list on each PrepareForRecording.
        /// </summary>
        private List<csvReadData> trajectoryData;

        internal FRCRobot frcRobot;

        private FRCScatteredAccess scatteredAccess;
        private FRCVar robPoseEnable;
        /// <summary>
        /// Indexed like systemVarElements, so slots 0 to 5 hold X, Y, Z, W, P, R and become X, Y,
        /// Z, RX, RY, RZ of each sample.
        /// </summary>
        private FRCVar[] robPose;
        private FRCVar fastClock;

        private FRCDigitalIOSignal startSignal;
        /// <summary>
        /// After SetupScatteredAccess this holds only the signals that were found, so one missing
        /// flag shifts the indices of all later ones.
        /// </summary>
        private FRCDigitalIOSignal[] flagSignals;

        //used for time and housing pose adjustment
        uint sample = 0;
        double vel_last = 0.0;
        int dt = 0;
        double acc = 0.0;
        double x_last = 0.0;
        double y_last = 0.0;
        double z_last = 0.0;
        double dpos = 0.0;
        /// <summary>
        /// Holds the adjusted timestamp after each TimeAdjustment call, so the next dt is measured
        /// from the predicted time rather than the raw one.
        /// </summary>
        uint time = 0;
        uint time_last = 0;
        int dt_min = 0;
        double vel_min = 0.0;
        double acc_min = 0.0;
        int dt_test = 0;
        double vel_test = 0.0;
        double acc_test = 0.0;
        /// <summary>
        /// Running mean of acc squared, used as a variance to decide whether an acceleration is an
        /// outlier.
        /// </summary>
        double acc_var = 0.0;

        protected override int MaxFlags
        {
            // Upper bound on how many flag ids CheckFlags reads.
            get { return 32; }
        }

        /// <summary>
        /// GetSystemVariables finds the pose fields under this root, then under element "1", then
        /// by the names below; the clock is a top-level variable.
        /// </summary>
        private readonly string systemVarRootName = "$SCR_GRP";
        private readonly string systemVarRootNum = "1";
        private readonly string[] systemVarElements = new string[] { "$MCH_POS_X", "$MCH_POS_Y", "$MCH_POS_Z", "$MCH_POS_W", "$MCH_POS_P", "$MCH_POS_R" };
        private readonly string systemVarEnableElement = "$M_POS_ENB";
        private readonly string systemVarFastClock = "$FAST_CLOCK";

        public FanucRobot()
        {
        }

        /// <summary>
        /// Opens the controller through the FANUC PC SDK at the configured address, after the base
        /// checks (reserved port, ping).
        /// </summary>
        public override bool Connect()
        {
            if (base.Connect())
            {
                // A new SDK object is made on each connect; if it fails to connect it is dropped
                // again, so later null checks on frcRobot skip the controller.
                this.frcRobot = new FRCRobot();
                this.frcRobot.Connect(DaltaNixConfig.RobotSettings.IPAddress);
                IsConnected = this.frcRobot.IsConnected;
                if (IsConnected)
                {
                    OnConnected();
                    OnDataStarted();
                }
                else
                {
                    this.frcRobot = null;
                }
            }
            return IsConnected;
        }

        /// <summary>
        /// Stops a recording, restores the pose-enable variable and releases the controller.
        /// </summary>
        public override bool Disconnect()
        {
            // Stopping the loop and restoring pose enable come before frcRobot is cleared, because
            // ResetPoseEnable does nothing once frcRobot is null.
            this.keepRecording = false;
            ResetPoseEnable();
            if (this.frcRobot != null)
            {
                this.frcRobot.Disconnect();
                this.frcRobot = null;
            }
            IsConnected = false;
            OnDisconnected();
            OnDataStopped();
            return true;
        }

        private void DisconnectWrapper()
        {
            Disconnect();
        }

        public override Point3D GetCurrentLocation(ref Point3D roll)
        {
            // Tries one reconnect; if that also fails, the base class supplies the location.
            if (!IsConnected)
            {
                Connect();
            }
            if (IsConnected)
            {
                var position = this.frcRobot.CurPosition;
                // Reads the extended XYZWPR form in world display type; W, P and R go out through
                // roll, and X, Y, Z make up the returned point.
                FRCXyzWpr posVector = position.XyzWpr[FRECurPositionConstants.frWorldDisplayType, FRETypeCodeConstants.frExtXyzWpr];

                roll.X = posVector.W;
                roll.Y = posVector.P;
                roll.Z = posVector.R;

                return new Point3D(posVector.X, posVector.Y, posVector.Z);
            }
            else
            {
                return base.GetCurrentLocation(ref roll);
            }
        }

        /// <summary>
        /// Time adjustment method for Fanuc robots. Due to the nature of how fanuc packages system variables from 
        /// the scattered access class, timestamps for each housing pose are not gaurunteed to be unique and spaced 2.0 ms apart.
        /// To account for this, a linear predictor for the timestamp based on last pose velocity is used.
        /// </summary>
        /// <param name="truncatedTime">Raw timestamp</param>
        /// <param name="pose">Robot housing pose</param>
        public override double TimeAdjustment(uint truncatedTime, RobotPose pose)
        {
            //fanuc time stamps is not garunteed to be unique or equally spaced by 2ms
            //Have to use timestamps to infer pose velocity in the future we could use the commanded pose velocity
            //The solution is to predict the next timestamp using last point velocity. It isn't perfect, but I haven't got a better solution.
            
            //truncate to nearest sample spacing
            truncatedTime = (truncatedTime / 4) * 4; 

            // The raw value was rounded down to a multiple of 4 above, e.g. 1027 becomes 1024; the
            // previous adjusted time moves into time_last.
            time_last = time;
            time = truncatedTime;

            // In the default unchecked context a clock that went backwards wraps the uint
            // difference to a negative int, which the loop raises in steps of 4: 100 after 108
            // gives -8, then -4, 0 and 4. A repeated timestamp gives 0, which becomes 4.
            dt = (int)(time - time_last);
            while (dt <= 0) dt += 4;

            // On the first sample the last position is set to the current one, so dpos is 0 and
            // the first velocity is zero.
            if (sample == 0)
            {
                x_last = pose.X;
                y_last = pose.Y;
                z_last = pose.Z;
            }
            dpos = Math.Sqrt(Math.Pow((pose.X - x_last), 2) + Math.Pow((pose.Y - y_last), 2) + Math.Pow((pose.Z - z_last), 2));
            x_last = pose.X;
            y_last = pose.Y;
            z_last = pose.Z;

            // Baseline estimate from the measured gap: speed is distance over dt, acceleration is
            // the change from the previous speed over dt.
            vel_min = dpos / dt;
            acc_min = (vel_min - vel_last) / dt;
            dt_min = dt;

            if (sample == 0)
            {
                // firstTime is the zero point of the returned times, so the first call returns 0.
                firstTime = time;
                vel_last = 0.0;
            }
            else if (sample <= 2)
            {
                // Samples 1 and 2 accept the measured gap unchanged and seed acc_var with the
                // square of the acceleration.
                vel_last = vel_min;
                acc = acc_min;
                dt = dt_min;
                acc_var = acc * acc;
            }
            else
            {
                
                // Tries the gap dt + 4 and keeps it only if it gives a smaller acceleration while
                // the measured one lies more than six times sqrt(acc_var) from zero; otherwise the
                // measured gap stands.
                for (int k = 1; k < 2; k++)
                {
                    dt_test = dt + k * 4;
                    if (dt_test > 0)
                    {
                        vel_test = dpos / dt_test;
                        acc_test = (vel_test - vel_last) / dt_test;

                        if (Math.Abs(acc_test) < Math.Abs(acc_min) && Math.Abs(acc_min) > 6*Math.Sqrt(acc_var))
                        {
                            dt_min = dt_test;
                            vel_min = vel_test;
                            acc_min = acc_test;
                        }
                    }
                }

                vel_last = vel_min;
                acc = acc_min;
                dt = dt_min;
                // Incremental mean with weight 1/(sample-1); sample is at least 3 here. At sample
                // 3 the weight is 0.5, so acc_var 2 and acc squared 4 give 3.
                acc_var += (1.0 / (sample - 1)) * (acc * acc - acc_var);
            }

            sample++;

            // Stores the predicted timestamp: with time_last 1000 and a chosen dt of 8 it becomes
            // 1008.
            time = time_last + (uint)dt;

            // Scales ticks since the first sample by 0.002, so 1008 against a firstTime of 1000
            // returns 0.016.
            return ((time - firstTime) * 0.002);
        }

        protected override List<int> CheckFlags(List<int> flagIds)
        {
            List<int> newFlags = new List<int>();
            // Only the first MaxFlags entries are read, and zero or negative ids are dropped: [3,
            // 0, -1, 5] returns [3, 5].
            for (int i = 0; i < Math.Min(MaxFlags, flagIds.Count); i++)
            {
                if (flagIds[i] > 0)
                {
                    newFlags.Add(flagIds[i]);
                }
            }
            return newFlags;
        }

        protected override bool SendFlags(List<int> flagIds)
        {
            // Both lookups must run first because they fill the fields that SetupScatteredAccess
            // groups; the signal numbers come from the configuration.
            GetSystemVariables();
            GetIOVariables();
            SetupScatteredAccess();

            return true;
        }

        private void SetupScatteredAccess()
        { 
            // Clock, six pose values, start signal, then flags: this is the set that every Refresh
            // in the recording thread reads together.
            List<object> varValues = new List<object>();
            varValues.Add(this.fastClock);
            varValues.AddRange(this.robPose);
            varValues.Add(this.startSignal);

            // Configured flag numbers that matched no signal leave null slots; these are removed
            // and the field is replaced with the shorter array.
            List<FRCDigitalIOSignal> tempFlagSignals = this.flagSignals.ToList();
            tempFlagSignals.RemoveAll(x => x == null);

            this.flagSignals = tempFlagSignals.ToArray();
            if (this.flagSignals.Length > 0)
            {
                varValues.AddRange(this.flagSignals);
            }

            object[] varArray = varValues.ToArray();
            this.scatteredAccess = ((IRobot2)this.frcRobot).CreateScatteredAccess(ref varArray);
            // dynamic is used because the list mixes FRCVar and signal objects that both expose
            // NoRefresh.
            foreach (dynamic v in varValues)
            {
                v.NoRefresh = true;
            }
        }

        private void GetIOVariables()
        {
            // One slot per configured flag, in configuration order; a slot whose number matches no
            // output stays null.
            this.flagSignals = new FRCDigitalIOSignal[DaltaNixConfig.RobotSettings.RobotFlags.Count];
            foreach (FRCIOSignal signal in ((FRCDigitalIOType)this.frcRobot.IOTypes[FREIOTypeConstants.frDOutType])
                .Signals)
            {
                // The start output is matched first and skipped for flag matching, so a flag
                // number equal to it never fills a slot. A number listed twice in RobotFlags fills
                // both slots with the same signal.
                if (signal.LogicalNum == DaltaNixConfig.RobotSettings.DigitalIOStart)
                {
                    this.startSignal = (FRCDigitalIOSignal)signal;
                    continue;
                }

                for (int ii = 0; ii < DaltaNixConfig.RobotSettings.RobotFlags.Count; ++ii)
                {
                    if (signal.LogicalNum == DaltaNixConfig.RobotSettings.RobotFlags[ii])
                    {
                        this.flagSignals[ii] = (FRCDigitalIOSignal)signal;
                    }
                }
            }
        }

        private void GetSystemVariables()
        {
            this.robPose = new FRCVar[this.systemVarElements.Length];
            foreach (dynamic var in this.frcRobot.SysVariables)
            {
                if (var.FieldName == systemVarRootName)
                {
                    foreach (var subVar in var)
                    {
                        if (subVar.FieldName == systemVarRootNum)
                        {
                            foreach (var elementVar in subVar)
                            {
                                for (int ii = 0; ii < systemVarElements.Length; ++ii)
                                {
                                    // Each match is stored at the index of its name, so robPose
                                    // follows systemVarElements whatever order the controller
                                    // lists fields in; unmatched names leave null.
                                    if (elementVar.FieldName == systemVarElements[ii])
                                    {
                                        this.robPose[ii] = elementVar;
                                        break;
                                    }
                                }

                                if (elementVar.FieldName == systemVarEnableElement)
                                {
                                    this.robPoseEnable = elementVar;
                                }
                            }
                        }
                    }
                    continue;
                }

                if (var.FieldName == systemVarFastClock)
                {
                    this.fastClock = var;
                }
            }
        }

        public override void PrepareForRecording()
        {
            base.PrepareForRecording();
            // Resets the predictor so the next TimeAdjustment call is treated as sample 0.
            InitializeTimeAdjustmentVariables();
            InitializeRecordingVariables();
        }

        private void InitializeRecordingVariables()
        {
            this.trajectoryData = new List<csvReadData>();
            // The recording thread exits at once unless this is true when it starts.
            this.keepRecording = true;
        }

        public override void DoRecordTrajectory()
        {
            this.Recording = true;
            // SendFlags and PrepareForRecording must have run first so that robPoseEnable,
            // scatteredAccess and trajectoryData exist.
            this.SetPoseEnable();
            this.doRecordTrajectoryThread = new Thread(DoRecordTrajectoryThread);
            this.doRecordTrajectoryThread.Name = "FANUC_Record_Trajectory";
            this.doRecordTrajectoryThread.Start();
        }
        public override void EndRecordTrajectory()
        {
            // Only signals the thread, which is not joined, so it can still append one more sample
            // after this returns.
            this.keepRecording = false;
            this.ResetPoseEnable();
        }

        /// <summary>
        /// PrepareForRecording must have run first, since locking a null list throws.
        /// </summary>
        public override List<csvReadData> GetTrajectoryData()
        {
            List<csvReadData> trajectoryDataCopy = new List<csvReadData>();
            // Returns a copy taken under the lock, so samples the recording thread adds afterwards
            // do not appear in it.
            lock (this.trajectoryData)
            {
                trajectoryDataCopy = new List<csvReadData>(this.trajectoryData);
            }
            return trajectoryDataCopy;
        }

        private void DoRecordTrajectoryThread()
        {
            // lastStart stays false until the start signal is first seen high; after that, the
            // first low reading stops recording.
            bool lastStart = false;

            csvReadData stepData = new csvReadData();
            List<bool> lastFlags = new List<bool>();

            // Polls as fast as Refresh returns; a failed refresh marks the robot disconnected,
            // clears Recording and ends the thread.
            while (this.keepRecording)
            {
                stepData = new csvReadData();
                lastFlags = new List<bool>();
                try
                {                
                    this.scatteredAccess.Refresh();
                }
                catch
                {
                    this.IsConnected = false;
                    this.keepRecording = false;
                    this.Recording = false;
                    return;
                }
                // Flag values follow the compacted flagSignals order.
                foreach (var flag in this.flagSignals)
                {
                    lastFlags.Add(flag.Value);
                }
                stepData.time = (uint)fastClock.Value;
                stepData.pose = new RobotPose
                {
                    X = robPose[0].Value,
                    Y = robPose[1].Value,
                    Z = robPose[2].Value,
                    RX = robPose[3].Value,
                    RY = robPose[4].Value,
                    RZ = robPose[5].Value
                };
                stepData.start = startSignal.Value;
                stepData.flags = lastFlags;
                // Samples taken before start rises are kept, and the sample in which start falls
                // is still appended below.
                if (!lastStart)
                {
                    lastStart = startSignal.Value;
                }
                else
                {
                    if (!startSignal.Value)
                    {
                        this.keepRecording = false;
                        this.Recording = false;
                    }
                }

                lock (this.trajectoryData)
                {
                    trajectoryData.Add(stepData);
                }
            }
            // Reached when the loop ends for any reason except a refresh failure, which returns
            // earlier.
            this.Recording = false;
        }

        private void SetPoseEnable()
        {
            // ResetPoseEnable writes back only when NoUpdate is true, so it leaves the variable
            // alone unless this method has run.
            this.robPoseEnable.NoUpdate = true;
            this.robPoseEnable.Refresh();
            // Refreshes first, so the saved value is the controller's current one.
            this.robPoseEnableResetValue = this.robPoseEnable.Value;
            this.robPoseEnable.Value = true;
            this.robPoseEnable.Update();
        }
        private void ResetPoseEnable()
        {
            if (this.frcRobot != null && this.robPoseEnable != null && this.robPoseEnable.NoUpdate)
            {
                this.robPoseEnable.Value = this.robPoseEnableResetValue;
                this.robPoseEnable.Update();
            }
        }

        public void InitializeTimeAdjustmentVariables()
        {
            // firstTime is not cleared here; sample 0 sets it on the next TimeAdjustment call.
            sample = 0;
            vel_last = 0.0;
            dt = 0;
            acc = 0.0;
            x_last = 0.0;
            y_last = 0.0;
            z_last = 0.0;
            dpos = 0.0;
            time = 0;
            time_last = 0;
            dt_min = 0;
            vel_min = 0.0;
            acc_min = 0.0;
            dt_test = 0;
            vel_test = 0.0;
            acc_test = 0.0;
            acc_var = 0.0;
        }

        public string GetControllers()
        {
            // Joins the FanucControl member names with single spaces, in the order Enum.GetNames
            // returns them.
            List<string> names = Enum.GetNames(typeof(FanucControl)).ToList();

            return string.Join(" ", names.ToArray());
        }
    }
}
