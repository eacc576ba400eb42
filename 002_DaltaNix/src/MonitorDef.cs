/*
 * Holds job definitions keyed by name, each with uint-keyed data entries that list file names, and
 * checks those files against disk. Validate, given a base folder, blanks every listed name whose
 * file does not exist under that folder. A later IsValid on an entry therefore reports false for a
 * missing file as well as for an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DaltaNix
{
    /// <summary>
    /// used to retain definition of common monitoring probes
    /// </summary>
    public class MonitorDef
    {

        /// <summary>
        /// easy access to most monitors
        /// </summary>
        public Dictionary<string, MonitorDefJob> MonitorDefJobs { get; set; }

        public class MonitorDefJob
        {
            public string JobName { get; set; }

            public Dictionary<uint, MonitorDefDataEntry> MonitorDefJobDataEntry { get; set; }

            public void Validate(string path)
            {
                foreach (var entry in MonitorDefJobDataEntry.Values)
                {
                    for (int i = 0; i < entry.MonitorDefJobEntryFiles.Count; i++)
                    {
                        if (!File.Exists(Path.Combine(path, entry.MonitorDefJobEntryFiles[i])))
                        {
                            // Blanking rather than removing keeps the count and positions of the
                            // other names unchanged, and leaves an empty string that IsValid
                            // rejects.
                            entry.MonitorDefJobEntryFiles[i] = "";
                        }
                    }
                }
            }
        }

        public class MonitorDefDataEntry
        {
            public uint Index { get; set; }

            public List<string> MonitorDefJobEntryFiles { get; set; }


            public bool IsValid()
            {
                bool result = true;

                // An empty list is invalid, and any null or empty name also makes the result
                // false, e.g. {"a.xml", ""} gives false.
                result = MonitorDefJobEntryFiles.Count > 0;

                foreach (var item in MonitorDefJobEntryFiles)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        result = false;
                    }
                }

                return result;
            }
        }

    }
}
