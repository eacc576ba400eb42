/*
 * Loads job definitions from an XML file, merges in one new job, and writes the result back as
 * XML. BuildMergedMonitorDef reads each Job element into a dictionary keyed by job name, with data
 * entries keyed by their hexadecimal Index. If the new job's name is already present, its entries
 * are added or replace entries with the same Index; otherwise the whole job is added.
 * WriteMonitorDefFile then serializes the merged definition and adds a SignalMonitor element to
 * each entry that has files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DaltaNix
{
    static class MonitorDefXmlSerializer
    {
        /// <summary>
        /// Returns a new MonitorDef and does not change the file; when existingFileAvailable is
        /// false the result holds only the new job.
        /// </summary>
        internal static MonitorDef BuildMergedMonitorDef(String localXmlPath, bool existingFileAvailable, MonitorDef.MonitorDefJob monitorDefJoNew)
        {
            var monitorDefNew = new MonitorDef();
            var monitorExists = false;
            if (existingFileAvailable)
            {
                var doc1 = new XmlDocument();
                doc1.Load(localXmlPath);
                // GetElementsByTagName searches all descendants, so Job elements are found at any
                // depth.
                var jobs1 = doc1.GetElementsByTagName("Job");
                monitorDefNew.MonitorDefJobs = new Dictionary<String, MonitorDef.MonitorDefJob>();
                if (jobs1.Count > 0)
                {
                    foreach (XmlElement job in jobs1)
                    {
                        // Each Job needs a JobName child; without one the indexer returns null and
                        // reading InnerText throws.
                        var jobName = job.GetElementsByTagName("JobName")[0].InnerText;
                        if (jobName == monitorDefJoNew.JobName)
                            monitorExists = true;

                        var dataEntriesInJob = job.GetElementsByTagName("DataEntry");
                        var monitorDefJoEntry = new MonitorDef.MonitorDefJob
                        {
                            JobName = jobName
                        };
                        // Two Job elements with the same name make Dictionary.Add throw an
                        // ArgumentException.
                        monitorDefNew.MonitorDefJobs.Add(jobName, monitorDefJoEntry);
                        monitorDefJoEntry.MonitorDefJobDataEntry = new Dictionary<UInt32, MonitorDef.MonitorDefDataEntry>();
                        foreach (XmlElement entry in dataEntriesInJob) //DataEntries in Job
                        {
                            // The text is parsed as base 16, and Convert accepts a leading "0x",
                            // so "0x1A" gives 26, matching what WriteMonitorDefFile writes.
                            var index = Convert.ToUInt32(entry.GetElementsByTagName("Index")[0].InnerText, 16);
                            var monitorDefEntry = new MonitorDef.MonitorDefDataEntry
                            {
                                Index = index,
                                MonitorDefJobEntryFiles = new List<String>()
                            };
                            // Files are read as File1, File2 and so on, up to File254; reading
                            // stops at the first missing number, so File1 and File3 without File2
                            // yield only File1.
                            for (int i = 1; i < 255; i++)
                            {
                                var fileNode = entry.GetElementsByTagName("File" + i);
                                if (fileNode.Count == 0) break;
                                monitorDefEntry.MonitorDefJobEntryFiles.Add(fileNode[0].InnerText);
                            }
                            // A repeated Index within one job makes Add throw.
                            monitorDefJoEntry.MonitorDefJobDataEntry.Add(index, monitorDefEntry);
                        }
                    }
                }
                // When the file has no job with this name, including a file with no Job elements
                // at all, the new job is stored as it is.
                if (!monitorExists)
                    monitorDefNew.MonitorDefJobs.Add(monitorDefJoNew.JobName, monitorDefJoNew);
            }
            else
            {
                monitorDefNew.MonitorDefJobs = new Dictionary<String, MonitorDef.MonitorDefJob>();
                monitorDefNew.MonitorDefJobs.Add(monitorDefJoNew.JobName, monitorDefJoNew);
            }

            // Example: if the loaded job has indices 0x10 and 0x20 and the new job has 0x20 and
            // 0x30, the result holds the old 0x10, the new 0x20 and the new 0x30.
            if (monitorExists)
            {
                //add or replace the job entry
                for (int j = 0; j < monitorDefJoNew.MonitorDefJobDataEntry.Keys.Count; j++)
                {
                    var monitorDefEntry1 = monitorDefJoNew.MonitorDefJobDataEntry.ElementAt(j).Value;
                    var currentJob = monitorDefNew.MonitorDefJobs[monitorDefJoNew.JobName];
                    // Entries are keyed by each entry's own Index property rather than by its key
                    // in the new job's dictionary.
                    if(currentJob.MonitorDefJobDataEntry.ContainsKey(monitorDefEntry1.Index))
                        currentJob.MonitorDefJobDataEntry[monitorDefEntry1.Index] = monitorDefEntry1;
                    else
                        currentJob.MonitorDefJobDataEntry.Add(monitorDefEntry1.Index, monitorDefEntry1);
                }
            }

            return monitorDefNew;
       }

        /// <summary>
        /// XmlWriter.Create overwrites the file at localXmlPath, and the newline whitespace is
        /// written by hand to put each element on its own line.
        /// </summary>
        internal static void WriteMonitorDefFile(MonitorDef monitorDef, String localXmlPath)
        {
            using (var writer = XmlWriter.Create(localXmlPath))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Jobs");
                writer.WriteWhitespace("\n");
                foreach (var monitorDefJob in monitorDef.MonitorDefJobs.Values)
                {
                    writer.WriteStartElement("Job");
                    writer.WriteWhitespace("\n");
                    writer.WriteElementString("JobName", monitorDefJob.JobName);
                    writer.WriteWhitespace("\n");
                    foreach (var monitorDefEntry in monitorDefJob.MonitorDefJobDataEntry.Values)
                    {
                        // Entries that fail IsValid are left out of the output, so they are gone
                        // the next time the file is read.
                        if (monitorDefEntry.IsValid())
                        {
                            writer.WriteStartElement("DataEntry");
                            writer.WriteWhitespace("\n");
                            // The index is written as "0x" plus uppercase hex, so 26 is written as
                            // 0x1A.
                            writer.WriteElementString("Index", "0x" + monitorDefEntry.Index.ToString("X"));
                            writer.WriteWhitespace("\n");
                            UInt32 fIndex = 1;
                            var monitorValueWritten = false;
                            foreach (var file in monitorDefEntry.MonitorDefJobEntryFiles)
                            {
                                var fname = "File" + fIndex;
                                writer.WriteElementString(fname, file);
                                writer.WriteWhitespace("\n");
                                // SignalMonitor is written once, right after File1; an entry with
                                // no files gets no SignalMonitor element.
                                if (!monitorValueWritten)
                                {
                                    var signalMonitorValue = GetSignalMonitorValue(monitorDefEntry.Index);
                                    writer.WriteElementString("SignalMonitor", signalMonitorValue);
                                    writer.WriteWhitespace("\n");
                                    monitorValueWritten = true;
                                }
                                fIndex++;
                            }

                            writer.WriteEndElement();
                            writer.WriteWhitespace("\n");
                        }

                    }
                    writer.WriteEndElement();
                    writer.WriteWhitespace("\n");
                }
                writer.WriteEndElement();
                writer.WriteWhitespace("\n");
            }
        }

        /// <summary>
        /// Shifts the index right by the shift from MainForm and returns "2" only when the result
        /// is exactly 2, otherwise "0"; with a shift of 8, 0x200 gives "2" and 0x100 gives "0".
        /// </summary>
        static private String GetSignalMonitorValue(UInt32 index)
        {
            var shift = MainForm.GetProcessControlMaskShiftForSignalMonitor().Shift;
            var signal = index >> shift;
            if (signal == 2u) return signal.ToString();
            return "0";
        }
   }
}
