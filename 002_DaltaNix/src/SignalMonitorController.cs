using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DaltaNix.Helpers;
using DaltaNix.Welding;
using ScanPackHelper;

namespace DaltaNix
{
    /// <summary>
    /// Laser signal monitoring. The scanner's probes sample up to MaxSignal signals during a job.
    /// In Training mode the samples of a group are turned into limit files (an upper and a lower
    /// envelope around the trained signal) that are sent to the scanner; in Monitoring mode the
    /// scanner checks each run against them. A limit file is a CSV: four header lines, then one
    /// row "time,upper,value,lower" per sample, time in seconds.
    /// </summary>
    public class SignalMonitorController
    {
        public enum MonitoringMode
        {
            None,
            Off,
            Training,
            Monitoring
        }

        /// <summary>Number of signal slots of a job's SignalMonitorJobData.</summary>
        public const int MaxSignal = 4;

        /// <summary>Sampling period of the probes in ns; SignalMonitorDefaults.xml may change it.</summary>
        public static float SamplePeriod = 100000;

        internal static GenericDelegate<bool> monitorMonitorEvent;

        /// <summary>True while a job runs with the monitor armed, false when it ends.</summary>
        public static event GenericDelegate<bool> MonitorMonitorEvent
        {
            add { monitorMonitorEvent += value; }
            remove { monitorMonitorEvent -= value; }
        }

        public MainForm mainForm;

        public MonitoringMode TheMonitoringMode { get; set; }

        /// <summary>Set when the program closes; no data is fetched from then on.</summary>
        public bool StopListeningThread;

        /// <summary>How long the last started training samples, in ms (the job plus one second).</summary>
        public int TrainingExecutionTimeMS { get; private set; }

        private string trainingJobName;
        private int trainingGroupId;

        public SignalMonitorController(MainForm mainForm)
        {
            this.mainForm = mainForm;
            TheMonitoringMode = MonitoringMode.None;
        }

        public void SetTrainingMode()
        {
            TheMonitoringMode = MonitoringMode.Training;
        }

        public void SetMonitoringMode()
        {
            TheMonitoringMode = MonitoringMode.Monitoring;
        }

        public void Off()
        {
            TheMonitoringMode = MonitoringMode.Off;
            mainForm.scanPack.DisArmCalc();
            mainForm.scanPack.DisArmStart();
            EventHelper.SyncFire(monitorMonitorEvent, false);
        }

        public void ScanControllerConnectionUpdate(bool isConnected)
        {
            if (!isConnected)
            {
                EventHelper.SyncFire(monitorMonitorEvent, false);
            }
        }

        /// <summary>Name of the limit file of one probe for a job's group.</summary>
        public static string GetLimitFileName(string jobName, int groupId, string probeName)
        {
            return string.Format("{0}_{1}_{2}.csv", jobName, groupId, probeName);
        }

        /// <summary>
        /// Lists the limit files that the job's signals hold for the group.
        /// </summary>
        public static void GetJobLimitFileNames(string jobName, int groupId, out List<string> limitFileNames, SignalMonitorJobData signalMonitorData)
        {
            string prefix = string.Format("{0}_{1}_", jobName, groupId);
            limitFileNames = signalMonitorData == null ? new List<string>() :
                signalMonitorData.Signals.SelectMany(s => s.LimitFileNames).Where(f => f.StartsWith(prefix)).Distinct().ToList();
        }

        /// <summary>
        /// A group counts as trained when a limit file of it exists in the signal data folder.
        /// </summary>
        public bool IsGroupTrainedForSignalMonitoring(string jobName, int groupId)
        {
            string folder = MainForm.GetSignalDataFolder();
            return Directory.Exists(folder) && Directory.GetFiles(folder, string.Format("{0}_{1}_*.csv", jobName, groupId)).Length > 0;
        }

        /// <summary>
        /// Drops from the selected job the limit file names whose file no longer exists.
        /// </summary>
        public void UpdateJobLimitFileNames()
        {
            SignalMonitorJobData data = mainForm.SelectedJob?.SignalMonitorData;
            if (data == null)
            {
                return;
            }
            string folder = MainForm.GetSignalDataFolder();
            data.Signals.ForEach(s => s.LimitFileNames.RemoveAll(f => !File.Exists(Path.Combine(folder, f))));
        }

        /// <summary>
        /// Prepares the probes of the scanner to sample the group for expectedTime seconds.
        /// </summary>
        public void StartGroupTraining(string jobName, int groupId, double expectedTime, string groupName)
        {
            trainingJobName = jobName;
            trainingGroupId = groupId;
            TrainingExecutionTimeMS = (int)((expectedTime + 1.0) * 1000);
            mainForm.scanPack.PrepareAndWriteSignalMonitoringProbeDefToScanner(expectedTime, mainForm.SelectedJob.SignalMonitorData);
            EventHelper.SyncFire(monitorMonitorEvent, true);
        }

        /// <summary>
        /// After a training run: fetches each probe's samples from the scanner, writes its limit
        /// file and sends the files to the scanner.
        /// </summary>
        public void JobLimitFiles(MonitoringMode mode)
        {
            if (mode != MonitoringMode.Training || trainingJobName == null || StopListeningThread)
            {
                return;
            }
            SignalMonitorJobData data = mainForm.SelectedJob.SignalMonitorData;
            string tempFolder = Path.Combine(MainForm.GetAccessibleFolder(), "Temp");
            Directory.CreateDirectory(tempFolder);
            Directory.CreateDirectory(MainForm.GetSignalDataFolder());
            string scannerPath = mainForm.scanPack.GetScannerInfoAugmented().m_LaserPathHome;
            List<string> limitFileNames = new List<string>();

            foreach (SignalConfig signal in data.Signals.Where(s => !string.IsNullOrEmpty(s.ProbeName)))
            {
                string samplesFile = signal.ProbeName.Trim() + ".csv";
                if (mainForm.scanPack.CopyFileNoSigUpdate(samplesFile, tempFolder + Path.DirectorySeparatorChar, scannerPath, CopyDirection.GET) != SPK_RC.OK
                    || !File.Exists(Path.Combine(tempFolder, samplesFile)))
                {
                    continue;
                }
                // One sample a line; of a CSV row the last column is the value.
                List<double> values = File.ReadAllLines(Path.Combine(tempFolder, samplesFile))
                    .Select(l => l.Split(',').Last().Trim())
                    .Where(v => double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
                    .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToList();
                File.Delete(Path.Combine(tempFolder, samplesFile));

                GenerateLimits(values, signal.TimeTolerance, signal.AmplitudeTolerance, signal.AmplitudeDivisions, (float)(SamplePeriod * 1e-3), out List<double> upper, out List<double> lower);
                string limitFileName = GetLimitFileName(trainingJobName, trainingGroupId, signal.ProbeName.Trim());
                SavePointsToCSV(Path.Combine(tempFolder, limitFileName), signal.ProbeName, values, upper, lower, true, signal.TimeTolerance, tempFile: true);
                SavePointsToCSV(Path.Combine(MainForm.GetSignalDataFolder(), limitFileName), signal.ProbeName, values, upper, lower, true, signal.TimeTolerance);
                if (!signal.LimitFileNames.Contains(limitFileName))
                {
                    signal.LimitFileNames.Add(limitFileName);
                }
                limitFileNames.Add(limitFileName);
            }

            if (limitFileNames.Count > 0)
            {
                SendTrainingFilesToController(limitFileNames, trainingJobName, null);
            }
            trainingJobName = null;
        }

        /// <summary>
        /// Builds the envelope of a trained signal. sampleTimeSpan is the time between two samples
        /// in µs, timeTolerance a time in s: each limit takes the highest (lowest) value within
        /// timeTolerance of the sample, widened by amplitudeTolerance and then rounded outwards to
        /// a grid of amplitudeDivisions steps over the signal's range.
        /// </summary>
        public void GenerateLimits(List<double> values, float timeTolerance, float amplitudeTolerance, float amplitudeDivisions, float sampleTimeSpan,
            out List<double> upper, out List<double> lower)
        {
            upper = new List<double>(values.Count);
            lower = new List<double>(values.Count);
            int window = sampleTimeSpan > 0 ? (int)Math.Round(timeTolerance * 1e6 / sampleTimeSpan) : 0;
            double step = values.Count > 0 && amplitudeDivisions > 0 ? (values.Max() - values.Min()) / amplitudeDivisions : 0;

            for (int i = 0; i < values.Count; i++)
            {
                int first = Math.Max(0, i - window);
                int count = Math.Min(values.Count, i + window + 1) - first;
                double high = values.GetRange(first, count).Max() + amplitudeTolerance;
                double low = values.GetRange(first, count).Min() - amplitudeTolerance;
                if (step > 0)
                {
                    high = Math.Ceiling(high / step) * step;
                    low = Math.Floor(low / step) * step;
                }
                upper.Add(high);
                lower.Add(low);
            }
        }

        /// <summary>
        /// Writes a limit file. An existing file is kept unless overwrite is set; a tempFile is
        /// the copy that SendTrainingFilesToController takes from the Temp folder.
        /// </summary>
        public void SavePointsToCSV(string fileName, string probeName, List<double> values, List<double> upper, List<double> lower, bool overwrite, float timeTolerance, bool tempFile = false)
        {
            if (File.Exists(fileName) && !overwrite)
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            double samplePeriodInS = SamplePeriod * 1e-9;
            using (StreamWriter writer = new StreamWriter(fileName, false))
            {
                writer.WriteLine("ProbeName," + probeName);
                writer.WriteLine("SamplePeriodNs," + SamplePeriod.ToString(CultureInfo.InvariantCulture));
                writer.WriteLine("TimeTolerance," + timeTolerance.ToString(CultureInfo.InvariantCulture));
                writer.WriteLine("Time,Upper,Value,Lower");
                for (int i = 0; i < values.Count; i++)
                {
                    writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", i * samplePeriodInS, upper[i], values[i], lower[i]));
                }
            }
        }

        /// <summary>
        /// Sends limit files from the Temp folder to the scanner, with the job's monitor
        /// definition when one is given.
        /// </summary>
        public void SendTrainingFilesToController(List<string> limitFileNames, string jobName, MonitorDef.MonitorDefJob monitorDefJob)
        {
            mainForm.scanPack.SendJobLimitFilesToController(limitFileNames, jobName, monitorDefJob);
        }
    }
}
