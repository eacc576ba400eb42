using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using DaltaNix.Helpers;

namespace DaltaNix.AlarmManager
{
    /// <summary>
    /// One named alarm: whether it is raised now and whether raising it stops the running job.
    /// </summary>
    [Serializable]
    public class Alarm
    {
        [ReadOnly(true)]
        public string Name { get; set; }

        [ReadOnly(true)]
        public bool Active { get; set; }

        [DescriptionLocalized(typeof(Properties.Resources), "AlarmManagerStopJobDescription")]
        [DisplayNameLocalized(typeof(Properties.Resources), "AlarmManagerStopJob")]
        public bool StopJob { get; set; }
    }

    /// <summary>
    /// The program's alarms, kept by name in a binary file. Raising an alarm reports it through
    /// AlarmSetEvent and, for an alarm set to stop the job, through AlarmManagerStopJobEvent; resetting
    /// reports through AlarmResetEvent. Unknown names and file errors go to AlarmManagerExceptionEvent.
    /// </summary>
    public class AlarmManager
    {
        /// <summary>The alarms the program raises.</summary>
        public static readonly string[] DefaultAlarmNames =
        {
            "Scanner Offline", "Job Aborted", "Hardware Stop", "ScanPack Error", "Dirty Window Sensor Triggered",
            "Signal 1 Error", "Signal 2 Error", "Signal 3 Error", "Signal 4 Error"
        };

        private static AlarmManager instance;

        public static event GenericDelegate<string, string> AlarmSetEvent;
        public static event GenericDelegate<string> AlarmResetEvent;
        public static event GenericDelegate<string> AlarmManagerExceptionEvent;
        public static event GenericDelegate AlarmManagerStopJobEvent;

        private string alarmsFilePath;

        public Dictionary<string, Alarm> Alarms { get; private set; } = new Dictionary<string, Alarm>();

        public MainForm MainForm { get; private set; }

        public static AlarmManager GetInstance()
        {
            if (instance == null)
                instance = new AlarmManager();
            return instance;
        }

        /// <summary>
        /// Reads the alarm settings; a missing or unreadable file gives the default alarms, which are
        /// written back. Alarms are never active after a start.
        /// </summary>
        public void Initialize(MainForm mainForm, string alarmsFilePath)
        {
            MainForm = mainForm;
            this.alarmsFilePath = alarmsFilePath;
            Alarms = new Dictionary<string, Alarm>();
            try
            {
                if (File.Exists(alarmsFilePath))
                    using (FileStream stream = File.OpenRead(alarmsFilePath))
                        Alarms = (Dictionary<string, Alarm>)new BinaryFormatter().Deserialize(stream);
            }
            catch (Exception e)
            {
                AlarmManagerExceptionEvent.SyncFire(e.Message);
            }

            foreach (string name in DefaultAlarmNames.Where(n => !Alarms.ContainsKey(n)))
                Alarms.Add(name, new Alarm { Name = name });
            foreach (Alarm alarm in Alarms.Values)
                alarm.Active = false;
            Save();
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(alarmsFilePath))
                return;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(alarmsFilePath));
                using (FileStream stream = File.Create(alarmsFilePath))
                    new BinaryFormatter().Serialize(stream, Alarms);
            }
            catch (Exception e)
            {
                AlarmManagerExceptionEvent.SyncFire(e.Message);
            }
        }

        public void SetAlarm(string name, string information)
        {
            Alarm alarm;
            if (!Alarms.TryGetValue(name, out alarm))
            {
                AlarmManagerExceptionEvent.SyncFire(string.Format("Unknown alarm '{0}'.", name));
                return;
            }
            alarm.Active = true;
            AlarmSetEvent.SyncFire(name, information);
            if (alarm.StopJob)
                AlarmManagerStopJobEvent.SyncFire();
        }

        public void ResetAlarm(string name)
        {
            Alarm alarm;
            if (Alarms.TryGetValue(name, out alarm) && alarm.Active)
            {
                alarm.Active = false;
                AlarmResetEvent.SyncFire(name);
            }
        }

        public void ResetAllActiveAlarms()
        {
            foreach (string name in Alarms.Values.Where(a => a.Active).Select(a => a.Name).ToList())
                ResetAlarm(name);
        }
    }
}
