/*
 * Reads signal probe defaults from an XML file in a given folder. Initialize must run first: it
 * stores the path, writes the copy embedded in the assembly when the file is absent, and sets the
 * controller's sample period from the root's SamplePeriod attribute. Every other method reopens
 * and reparses the file on each call. They flatten the SignalMonitorDefault elements under
 * SignalMonitorDefaults roots, then either map between the Name and DisplayName attributes or
 * build a SignalConfig from one element. A lookup with no match returns an empty string or a new
 * SignalConfig, not null.
 */
using DaltaNix.Welding;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DaltaNix
{
    public static class SignalMonitorDefaultsReader
    {
        private static string defaultsFileName = "SignalMonitorDefaults.xml";
        /// <summary>
        /// Set only by Initialize; while it is still null, File.OpenRead in the readers throws.
        /// </summary>
        private static string fullFileName;

        public static void Initialize(string folderName)
        {
            fullFileName = Path.Combine(folderName, defaultsFileName);
            // An existing file is never overwritten, so edits made on disk survive; only a missing
            // file is restored from the embedded default.
            if (!File.Exists(fullFileName))
            {               
                Assembly assembly = Assembly.GetExecutingAssembly();              
                // The embedded copy is looked up as the assembly name, a dot and the file name,
                // e.g. an assembly named DaltaNix gives DaltaNix.SignalMonitorDefaults.xml.
                Stream resource = assembly.GetManifestResourceStream(assembly.GetName().Name + '.' + defaultsFileName);           
                using (Stream file = File.Create(fullFileName))
                {
                    // Rewinding makes sure the whole resource is copied before the new file is
                    // read back below.
                    resource.Seek(0, SeekOrigin.Begin);
                    resource.CopyTo(file);
                }
            }
            using (FileStream reader = File.OpenRead(fullFileName))
            {
                XDocument doc = XDocument.Load(reader);
                // A missing root element or SamplePeriod attribute also throws here and is
                // swallowed, so SamplePeriod keeps whatever value it had before.
                try
                {
                    // float.Parse uses the invariant culture, so a decimal separator other than a
                    // dot lands in the catch and is ignored.
                    SignalMonitorController.SamplePeriod = float.Parse(doc.Elements("SignalMonitorDefaults").ElementAt(0).Attribute("SamplePeriod").Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns DisplayName for every SignalMonitorDefault in document order, ignoring Enable;
        /// an element without DisplayName contributes null.
        /// </summary>
        public static List<string> GetUnfilteredProbeList()
        {
            using (FileStream reader = File.OpenRead(fullFileName))
            {
                return XDocument.Load(reader)
                    .Elements("SignalMonitorDefaults")
                    .SelectMany(datas => datas.Elements("SignalMonitorDefault"),
                                (datas, data) => (string)data.Attribute("DisplayName")).ToList();
            }
        }

        public static List<string> GetProbeList()
        {
            using (FileStream reader = File.OpenRead(fullFileName))
            {
                // The explicit bool cast on Enable throws if any element lacks the attribute or
                // holds a value that is not an XML boolean, so one bad element fails the whole
                // list.
                return XDocument.Load(reader)
                    .Elements("SignalMonitorDefaults")
                    .SelectMany(datas => datas.Elements("SignalMonitorDefault"),
                                (datas, data) => new { datas, data })
                    .Where(a => (bool)a.data.Attribute("Enable"))
                    .Select(a => (string)a.data.Attribute("DisplayName")).ToList();
            }
        }

        /// <summary>
        /// Returns the Name of the first element whose DisplayName equals the argument, in document
        /// order, or an empty string when nothing matches.
        /// </summary>
        public static string GetProbeNameFromDisplayName(string displayName)
        {
            using (FileStream reader = File.OpenRead(fullFileName))
            {
                List<string> result = XDocument.Load(reader)
                    .Elements("SignalMonitorDefaults")
                    .Select(datas => new { datas, Name = (string)datas.Attribute("Name") })
                    .SelectMany(a => a.datas.Elements("SignalMonitorDefault"),
                                (a, data) => new { a, data })
                    .Where(a => displayName == (string)a.data.Attribute("DisplayName"))
                    .Select(a => (string)a.data.Attribute("Name")).ToList();
                if(result.Count > 0)
                {
                    return result[0];
                }
                return "";
            }
        }

        /// <summary>
        /// The reverse of GetProbeNameFromDisplayName: the first element whose Name equals the
        /// argument supplies its DisplayName, and the result is empty when nothing matches.
        /// </summary>
        public static string GetDisplayNameFromProbeName(string probeName)
        {
            using (FileStream reader = File.OpenRead(fullFileName))
            {
                List<string> result = XDocument.Load(reader)
                    .Elements("SignalMonitorDefaults")
                    .Select(datas => new { datas, Name = (string)datas.Attribute("Name") })
                    .SelectMany(a => a.datas.Elements("SignalMonitorDefault"), 
                                (a, data) => new { a, data })
                    .Where(a => probeName == (string)a.data.Attribute("Name"))
                    .Select(a => (string)a.data.Attribute("DisplayName")).ToList();
                if (result.Count > 0)
                {
                    return result[0];
                }
                return "";
            }
        }

        public static SignalConfig GetProbeDefaultFromProbeName(string signalProbeName, string displayName)
        {
            using (FileStream reader = File.OpenRead(fullFileName))
            {
                // Every element with a matching Name must carry all the float and bool attributes;
                // a missing or malformed one throws, because the explicit conversions parse with
                // XML rules.
                List<SignalConfig> list = XDocument.Load(reader)
                    .Elements("SignalMonitorDefaults")
                    .Select(datas => new { datas, Name = (string)datas.Attribute("Name") })
                    .SelectMany(a => a.datas.Elements("SignalMonitorDefault"),
                                (a, data) => new { a, data })
                    .Where(a => signalProbeName == (string)a.data.Attribute("Name"))
                    .Select(a => new SignalConfig
                    {
                        ProbeName = (string)a.data.Attribute("Name"),
                        TimeTolerance = (float)a.data.Attribute("TimeTolerance"),
                        AmplitudeTolerance = (float)a.data.Attribute("AmplitudeTolerance"),
                        AmplitudeDivisions = (float)a.data.Attribute("AmplitudeDivisions"),
                        Editable = (bool)a.data.Attribute("Editable"),
                        DisplayName = (string)a.data.Attribute("DisplayName"),
                        Enable = (bool)a.data.Attribute("Enable"),
                        Unit = (string)a.data.Attribute("Unit"),
                        PromptForReTrain = (bool)a.data.Attribute("PromptForReTrain")
                    })
                    .ToList();

                SignalConfig signalConfig = new SignalConfig();

                if (list.Count > 0)
                {
                    // With a single match, or with no display name given, the first match is used.
                    // For example, two elements named P with display names A and B, called with B,
                    // take the loop and return the second.
                    if (list.Count == 1 || string.IsNullOrEmpty(displayName))
                    {
                        signalConfig = list[0];
                    }
                    else
                    {
                        // The loop does not stop at a hit, so the last element with that display
                        // name wins. If none matches, the unpopulated SignalConfig is returned
                        // even though elements with the name exist.
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].DisplayName == displayName)
                            {
                                signalConfig = list[i];
                            }
                        }
                    }
                }
                else
                {
                    // No element carries this Name, so the caller gets a new, unfilled
                    // SignalConfig rather than null.
                    return signalConfig;
                }
                return signalConfig;
            }
        }

        /// <summary>
        /// Builds a SignalConfig from elements matched by DisplayName alone, using the same
        /// attribute conversions and throwing conditions as the probe-name lookup.
        /// </summary>
        public static SignalConfig GetProbeDefaultFromDisplayName(string signalDisplayName)
        {
            using (FileStream reader = File.OpenRead(fullFileName))
            {
                List<SignalConfig> list = XDocument.Load(reader)
                    .Elements("SignalMonitorDefaults")
                    .Select(datas => new { datas, Name = (string)datas.Attribute("Name") })
                    .SelectMany(a => a.datas.Elements("SignalMonitorDefault"),
                                (a, data) => new { a, data })
                    .Where(a => signalDisplayName == (string)a.data.Attribute("DisplayName"))
                    .Select(a => new SignalConfig
                    {
                        ProbeName = (string)a.data.Attribute("Name"),
                        TimeTolerance = (float)a.data.Attribute("TimeTolerance"),
                        AmplitudeTolerance = (float)a.data.Attribute("AmplitudeTolerance"),
                        AmplitudeDivisions = (float)a.data.Attribute("AmplitudeDivisions"),
                        Editable = (bool)a.data.Attribute("Editable"),
                        DisplayName = (string)a.data.Attribute("DisplayName"),
                        Enable = (bool)a.data.Attribute("Enable"),
                        Unit = (string)a.data.Attribute("Unit"),
                        PromptForReTrain = (bool)a.data.Attribute("PromptForReTrain")
                    })
                    .ToList();

                // When several elements share the display name, the first in document order is
                // returned; no further tie-break applies.
                if(list.Count > 0)
                {
                    return list[0];
                }
                return new SignalConfig();
            }
        }
    }
}
