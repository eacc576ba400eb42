/*
 * Keeps a recorded robot trajectory in two forms: the read-only original as loaded, and a working
 * list that ApplyTrajectoryOffset rebuilds by shifting sample times by a positive or negative
 * delay. Every rebuild starts from the original, so repeated offsets replace each other and do not
 * add up. Where a cut or end point falls between two samples, a pose is linearly interpolated
 * between them. Clearing, loading and offsetting each raise TrajectoryUpdated. Saving to the job
 * store writes the original samples and the file name, not the shifted list.
 */
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.Interpolation;
using DaltaNix.Factories;
using DaltaNix.Helpers;
using DaltaNix.Helpers.DataClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeldingJobStore;

namespace DaltaNix.Trajectories
{
    class RecordedTrajectory : IDisposable
    {
        /// <summary>
        /// Name shown when no trajectory file is loaded; ClearTrajectory restores it.
        /// </summary>
        private readonly static string DEFAULT_TRAJECTORY_FILE_NAME = Properties.Resources.NoRecordedTrajectoryFileName;

        /// <summary>
        /// Shifted working copy exposed as Trajectory; replaced wholesale on each offset.
        /// </summary>
        private List<RobotTrajectoryEntry> modifiedRobotTrajectory;
        /// <summary>
        /// Samples exactly as loaded; only ClearTrajectory, LoadTrajectory and Dispose reassign it.
        /// </summary>
        private IReadOnlyList<RobotTrajectoryEntry> originalRobotTrajectory;
        private string trajectoryFileName;

        internal List<RobotTrajectoryEntry> Trajectory
        {
            get { return modifiedRobotTrajectory; }
        }
        internal IReadOnlyList<RobotTrajectoryEntry> OriginalTrajectory
        {
            get { return originalRobotTrajectory; }
        }

        internal string TrajectoryFileName
        {
            get
            {
                return trajectoryFileName;
            }
            private set
            {
                string tmpFileName;

                // Null or empty falls back to the default name; a path to an existing file is
                // reduced to its file name part; anything else is stored as given.
                if (string.IsNullOrEmpty(value))
                {
                    tmpFileName = string.Copy(DEFAULT_TRAJECTORY_FILE_NAME);
                }
                else if (File.Exists(value))
                {
                    tmpFileName = Path.GetFileName(value);
                }
                else
                {
                    tmpFileName = string.Copy(value);
                }

                trajectoryFileName = tmpFileName;
            }
        }

        public event GenericDelegate TrajectoryUpdated;

        public RecordedTrajectory()
        {
            TrajectoryFileName = DEFAULT_TRAJECTORY_FILE_NAME;
            ClearTrajectory();
        }

        public RecordedTrajectory(List<RobotTrajectoryEntry> initialRecordedTrajectory, string trajectoryFileName)
            : this()
        {
            LoadTrajectory(initialRecordedTrajectory, trajectoryFileName);
        }

        /// <summary>
        /// Offset sign picks the mode: positive delays the samples, negative cuts the start, and
        /// zero restores an unshifted copy. With an empty original nothing changes and no event is
        /// raised.
        /// </summary>
        internal void ApplyTrajectoryOffset(double offset)
        {
            if (originalRobotTrajectory.Count > 0)
            {
                modifiedRobotTrajectory = new List<RobotTrajectoryEntry>();

                if (offset > 0)
                {
                    ApplyPositiveTrajectoryOffset(offset);
                }
                else if (offset < 0)
                {
                    ApplyNegativeTrajectoryOffset(offset);
                }
                else
                {
                    RemoveTrajectoryOffset();
                }

                OnTrajectoryUpdated();
            }
        }

        /// <summary>
        /// Compares the magnitude against the time of the last original sample. For example, if the
        /// last sample is at 2.0, a value of -2.5 shows the dialog and returns false. Always true
        /// for an empty trajectory.
        /// </summary>
        internal bool ValidateOtfTriggerDelay(double value)
        {
            double absoluteValue = Math.Abs(value);
            if (originalRobotTrajectory.Count > 0 && absoluteValue > originalRobotTrajectory.Last().Time)
            {
                OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Hand, string.Format(Properties.Resources.OtfTriggerDelayTooLarge, Properties.Resources.OtfTriggerDelay), null);
                return false;
            }
            return true;
        }

        internal void ClearTrajectory()
        {
            originalRobotTrajectory = new List<RobotTrajectoryEntry>().AsReadOnly();
            modifiedRobotTrajectory = new List<RobotTrajectoryEntry>();

            TrajectoryFileName = DEFAULT_TRAJECTORY_FILE_NAME;

            OnTrajectoryUpdated();
        }

        /// <summary>
        /// ClearTrajectory raises TrajectoryUpdated once while the lists are still empty, and the
        /// final call raises it again with the new data. The original is a read-only wrapper over
        /// newTrajectory, so later edits to that list show through it; the working list is a
        /// separate copy.
        /// </summary>
        internal void LoadTrajectory(List<RobotTrajectoryEntry> newTrajectory, string trajectoryFileName)
        {
            ClearTrajectory();

            originalRobotTrajectory = newTrajectory.AsReadOnly();
            modifiedRobotTrajectory = new List<RobotTrajectoryEntry>(originalRobotTrajectory);

            TrajectoryFileName = trajectoryFileName;

            OnTrajectoryUpdated();
        }

        /// <summary>
        /// Reads the samples from the CSV file for the given robot type, then loads them under that
        /// file name.
        /// </summary>
        internal void LoadTrajectory(string trajectoryFileName, RobotType robot)
        {
            LoadTrajectory(RobotCSVReader.ReadCSV(trajectoryFileName, robot), trajectoryFileName);
        }

        public void Dispose()
        {
            ClearTrajectory();

            modifiedRobotTrajectory = null;
            originalRobotTrajectory = null;
        }

        /// <summary>
        /// Serializes a fresh list of the original samples, so any applied offset is not stored.
        /// </summary>
        internal void SaveTrajectoryToJobStore(JobStore jobStore)
        {
            jobStore.SetRobotTrajectory(HelperMethods.ObjectToByteArray(new List<RobotTrajectoryEntry>(OriginalTrajectory), false));
            jobStore.SetRobotTrajectoryFileName(TrajectoryFileName);
        }

        /// <summary>
        /// Cuts the first |offset| seconds and moves the rest to start at time 0. With samples at
        /// 0, 0.5, 1.0 and 1.5 and an offset of -0.7, a pose interpolated at 0.7 becomes time 0,
        /// then 1.0 becomes 0.3 and 1.5 becomes 0.8. An exact time match starts at that sample
        /// without interpolation. A delay that fails validation leaves an unshifted copy.
        /// </summary>
        private void ApplyNegativeTrajectoryOffset(double offset)
        {
            if (ValidateOtfTriggerDelay(offset))
            {
                double delay = Math.Abs(offset);

                int retrajectoryIndex = originalRobotTrajectory.Select(t => t.Time).ToList().IndexOf(delay);
                if (retrajectoryIndex != -1)
                {
                    modifiedRobotTrajectory = new List<RobotTrajectoryEntry>(originalRobotTrajectory.Count);
                    AddRecordedTrajectoryPointsWithOffset(retrajectoryIndex, offset);
                }
                else
                {
                    for (int i = 0; i < originalRobotTrajectory.Count; ++i)
                    {
                        if (i < (originalRobotTrajectory.Count - 1) && originalRobotTrajectory[i].Time < delay && originalRobotTrajectory[i + 1].Time > delay)
                        {
                            RobotTrajectoryEntry interpolatedTrajectoryEntry = InterpolateBetweenTrajectoryEntries(originalRobotTrajectory[i], originalRobotTrajectory[i + 1], delay);
                            interpolatedTrajectoryEntry.Time = 0;
                            modifiedRobotTrajectory.Add(interpolatedTrajectoryEntry);

                            AddRecordedTrajectoryPointsWithOffset(i + 1, offset);

                            break;
                        }
                    }
                }
            }
            else
            {
                RemoveTrajectoryOffset();
            }
        }

        /// <summary>
        /// interpolatedTime reduces to interpolationTime minus entry0's time, measured from entry0
        /// within the span totalTime. For entries at 0.5 and 1.0 and a time of 0.7, the span is 0.5
        /// and the step is 0.2. The result is rebuilt from the interpolated pose and stamped with
        /// the absolute interpolationTime. On InvalidOperationException it shows the message and
        /// returns default(RobotTrajectoryEntry).
        /// </summary>
        private RobotTrajectoryEntry InterpolateBetweenTrajectoryEntries(RobotTrajectoryEntry entry0, RobotTrajectoryEntry entry1, double interpolationTime)
        {
            double entry0Time = entry0.Time;
            double totalTime = entry1.Time - entry0Time;
            double interpolatedTime = totalTime * ((interpolationTime - entry0Time) / totalTime);

            PoseObj interpolatedStep = ConstantVelocityInterpolationHelper.LinearInterpolation(new PoseObj(entry0.RobotWorkspace), new PoseObj(entry1.RobotWorkspace), totalTime, interpolatedTime);

            try
            {
                RobotTrajectoryEntry trajEntry = RobotCSVReader.GetTrajAndPose(interpolatedStep.RobotPoseType);
                trajEntry.Time = interpolationTime;

                return trajEntry;
            }
            catch (InvalidOperationException ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
            return default(RobotTrajectoryEntry);
        }

        /// <summary>
        /// Holds the first pose at its original time, marked with a flag no sample uses, then
        /// appends every sample shifted later by delay and trims at the original end time. With
        /// samples at 0, 0.5 and 1.0 and a delay of 0.3, this gives 0 (flagged), 0.3, 0.8 and 1.3.
        /// Trimming removes 1.3 and adds a point interpolated at 1.0.
        /// </summary>
        private void ApplyPositiveTrajectoryOffset(double delay)
        {
            uint flag = GetUniqueFlag();

            RobotTrajectoryEntry trajEntry = originalRobotTrajectory[0];
            trajEntry.Flags = flag;

            modifiedRobotTrajectory = new List<RobotTrajectoryEntry>(originalRobotTrajectory.Count + 1);
            modifiedRobotTrajectory.Add(trajEntry);

            AddRecordedTrajectoryPointsWithOffset(0, delay);

            TrimAdditionalTimeAtEndofTrajectory();
        }

        /// <summary>
        /// Builds a new entry for each original sample from startingIndex to the end, copying all
        /// fields but adding delay to Time.
        /// </summary>
        private void AddRecordedTrajectoryPointsWithOffset(int startingIndex, double delay)
        {
            for (int i = startingIndex; i < originalRobotTrajectory.Count; ++i)
            {
                RobotTrajectoryEntry trajEntry = new RobotTrajectoryEntry
                {
                    Time = originalRobotTrajectory[i].Time + delay,
                    CurrentPose = originalRobotTrajectory[i].CurrentPose,
                    RobotWorkspace = originalRobotTrajectory[i].RobotWorkspace,
                    Transform = originalRobotTrajectory[i].Transform,
                    Flags = originalRobotTrajectory[i].Flags,
                    AboveLimit = originalRobotTrajectory[i].AboveLimit
                };

                modifiedRobotTrajectory.Add(trajEntry);
            }
        }

        /// <summary>
        /// The first loop searches down from uint.MaxValue and returns the largest value that no
        /// original sample uses as its flags. If the samples use only 0 and uint.MaxValue, it
        /// returns uint.MaxValue - 1.
        /// </summary>
        private uint GetUniqueFlag()
        {
            List<uint> flags = originalRobotTrajectory.Select(r => r.Flags).Distinct().ToList();
            for (uint i = uint.MaxValue; i >= 0; --i)
            {
                if (!flags.Contains(i))
                {
                    return i;
                }
            }

            for (uint i = uint.MaxValue; i >= 0; --i)
            {
                if (i != originalRobotTrajectory[0].Flags && i != originalRobotTrajectory.Last().Flags)
                {
                    return i;
                }
            }

            return uint.MaxValue;
        }

        /// <summary>
        /// Runs only when the two last times differ by more than 0.00001. It walks back from the
        /// end, removing samples later than the original end and remembering the last one removed.
        /// At the first sample not later, an exact match stops the walk. Otherwise a pose
        /// interpolated at the end time, between that sample and the removed one, is appended, so
        /// both lists end at the same time.
        /// </summary>
        private void TrimAdditionalTimeAtEndofTrajectory()
        {
            if (!DaltaNix.Helpers.HelperMethods.DoublesEqual(originalRobotTrajectory.Last().Time, modifiedRobotTrajectory.Last().Time, 0.00001))
            {
                double delay = originalRobotTrajectory.Last().Time;
                RobotTrajectoryEntry previousTrajEntry = new RobotTrajectoryEntry();

                for (int i = modifiedRobotTrajectory.Count - 1; i >= 0; --i)
                {
                    if (modifiedRobotTrajectory[i].Time > delay)
                    {
                        previousTrajEntry = modifiedRobotTrajectory[i];
                        modifiedRobotTrajectory.RemoveAt(i);
                    }
                    else
                    {
                        if (modifiedRobotTrajectory[i].Time == delay)
                        {
                            // no trim/interpolation needed, correctly aligned at delay moment
                            break;
                        }
                        else
                        {
                            modifiedRobotTrajectory.Add(InterpolateBetweenTrajectoryEntries(modifiedRobotTrajectory.Last(), previousTrajEntry, delay));
                            break;
                        }
                    }
                }
            }
        }

        private void RemoveTrajectoryOffset()
        {
            modifiedRobotTrajectory = new List<RobotTrajectoryEntry>(originalRobotTrajectory);
        }

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnTrajectoryUpdated()
        {
            if (TrajectoryUpdated != null)
            {
                TrajectoryUpdated();
            }
        }
    }
}
