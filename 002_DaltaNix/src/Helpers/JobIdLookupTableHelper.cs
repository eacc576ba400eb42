/*
 * Keeps one shared mapping from numeric job IDs to job names and moves it to and from an XML file
 * at a fixed path. Initialize hands the instance the config object whose JidLookup dictionary the
 * instance members read. ReadJobLookupTableXml builds a fresh dictionary from the file without
 * touching the instance. WriteJobLookupTableXml saves the initialized dictionary back, writing one
 * Job element with a JID and a JobName per entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Linq;
using System;
using ThreeDScanning;

namespace DaltaNix.Helpers
{
	internal class JobIdLookupTableHelper
	{
		public JobIdLookupTableHelper() { }

		private static readonly string JOB_LOOKUP_TABLE_FILE_PATH = DaltaNix.ExternalControl.FieldbusFileIO.JOB_LOOKUP_TABLE_FILE_PATH;

		private const string JOB_LOOKUP_TABLE_ROOT_NODE = "JobLookupTable";
		private const string JOB_LOOKUP_TABLE_JOB_NODE = "Job";
		private const string JOB_LOOKUP_TABLE_JID_NODE = "JID";
		private const string JOB_LOOKUP_TABLE_JOB_NAME_NODE = "JobName";

		private DaltaNixConfig.JobIdLookupTableClass jobIdLookupTableClass;

		/// <summary>
		/// Created on the first read of Instance and reused after that.
		/// </summary>
		private static JobIdLookupTableHelper _instance = null;
		internal static JobIdLookupTableHelper Instance
		{
			get
			{
				if (_instance == null)
					_instance = new JobIdLookupTableHelper();
				return _instance;
			}
		}

		/// <summary>
		/// Null until Initialize stores a config object; ValidateJidLookupTable and GetJID check
		/// for null before using it.
		/// </summary>
		private Dictionary<uint, string> JobIdLookupTable { get => jobIdLookupTableClass?.JidLookup; }
		internal void Initialize(DaltaNixConfig.JobIdLookupTableClass jobIdLookupTableClass)
		{
			this.jobIdLookupTableClass = jobIdLookupTableClass;
		}

		internal void WriteJobLookupTableXml()
		{
			// Reads the dictionary straight from the stored config, so Initialize must be called
			// first.
			WriteJobLookupTableXml(jobIdLookupTableClass.JidLookup);
		}

		private static void WriteJobLookupTableXml(Dictionary<uint, string> jobLookupTable)
		{
			// Write out each entry to the output file
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement(JOB_LOOKUP_TABLE_ROOT_NODE));

			foreach (var jid in jobLookupTable.Keys)
			{
				XmlNode jobNode = doc.CreateElement(JOB_LOOKUP_TABLE_JOB_NODE);

				XmlNode jidNode = doc.CreateElement(JOB_LOOKUP_TABLE_JID_NODE);
				jidNode.InnerText = jid.ToString();
				jobNode.AppendChild(jidNode);

				XmlNode jobNameNode = doc.CreateElement(JOB_LOOKUP_TABLE_JOB_NAME_NODE);
				jobNameNode.InnerText = jobLookupTable[jid];
				jobNode.AppendChild(jobNameNode);

				doc.DocumentElement.AppendChild(jobNode);
			}

			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;

			// XmlWriter.Create replaces any file already at this path.
			using (XmlWriter writer = XmlWriter.Create(JOB_LOOKUP_TABLE_FILE_PATH, settings))
			{
				doc.Save(writer);
			}
		}

		internal static Dictionary<uint, String> ReadJobLookupTableXml(out List<string> invalidJids)
		{
			Dictionary<uint, String> jobIdLookupTable = new Dictionary<uint, string>();
			invalidJids = new List<string>();

			// A missing file is not an error: the caller gets an empty table and an empty invalid
			// list.
			if (!File.Exists(JOB_LOOKUP_TABLE_FILE_PATH))
				return jobIdLookupTable;

			XmlDocument doc = new XmlDocument();
			doc.Load(JOB_LOOKUP_TABLE_FILE_PATH);

			foreach (XmlNode jobNode in doc.DocumentElement.ChildNodes)
			{
				string jidString = jobNode[JOB_LOOKUP_TABLE_JID_NODE].InnerText;
				if(uint.TryParse(jidString, out var parsedJid))
				{
					// Dictionary.Add throws on a JID that was already read, so a file with a
					// repeated JID ends the whole read with an exception.
					jobIdLookupTable.Add(parsedJid, jobNode[JOB_LOOKUP_TABLE_JOB_NAME_NODE].InnerText);

				}
				else
				{
					// Text such as "abc" or "-1" does not parse as uint; it is collected for the
					// caller instead of stopping the read.
					invalidJids.Add(jidString);
				}
			}
			return jobIdLookupTable;
		}

		internal void ValidateJidLookupTable(string sourceFolderPath)
		{
			if (JobIdLookupTable == null)
			{
				EventHelper.SyncFire(MainForm.LogEventMessage,
					$"Job ID Lookup Table not initialized.",
					EventsMsgType.Error);
				return;
			}
			string path = sourceFolderPath;
			var jInds = JobIdLookupTable.Keys.ToList();
			var jPaths = Directory.GetFiles(path, "*.wjb").Select(f => f).ToList();
			for (int i = jInds.Count - 1; i >= 0; i--)
			{
				// A job counts as present only if the folder holds a file named exactly after the
				// job; for example, name Part1 in folder D:\Jobs needs D:\Jobs\Part1.wjb. Each
				// missing job logs an error, and the table is left unchanged.
				if (!jPaths.Contains(Path.Combine(path, JobIdLookupTable[jInds[i]] + ".wjb")))
				{
					EventHelper.SyncFire(MainForm.LogEventMessage,
						string.Format(Properties.Resources.FieldbusJidNotFound, JobIdLookupTable[jInds[i]]),
						EventsMsgType.Error);
				}
			}
		}

		/// <summary>
		/// Function to get JID from job name
		/// </summary>
		/// <param name="jobName">Job name without file extension</param>
		/// <param name="jid">JID equivalent for the job name</param>
		/// <returns>Success/failure</returns>
		internal bool GetJID(string jobName, out uint jid)
		{
			bool bRetVal = false;
			jid = 0;
			try
			{
				if (JobIdLookupTable != null)
				{
					if (!string.IsNullOrEmpty(jobName))
					{
						// The first match wins when several JIDs share a name, and the comparison
						// is case-sensitive, unlike GetJids.
						KeyValuePair<uint, string> result = JobIdLookupTable.FirstOrDefault(x => x.Value == jobName);
						// When nothing matches, FirstOrDefault returns the default pair (0, null),
						// so comparing against that default detects the miss.
						if (!result.Equals(default(KeyValuePair<uint, string>)))
						{
							jid = result.Key;
							bRetVal = true;
						}
					}
				}
			}
			catch { }

			return bRetVal;
		}

		/// <summary>
		/// Function to get JIDs mapping to the specified job name
		/// </summary>
		/// <param name="jobName">Job Name</param>
		/// <returns>List of JIDs</returns>
		internal List<uint> GetJids(string jobName)
		{
			List<uint> jids = new List<uint>();

			// Iterate through all entries, looking for a match
			foreach(var jid in JobIdLookupTable.Keys)
			{
				// Both sides are lowercased, so "Part1" matches "PART1"; every matching JID is
				// returned, in the dictionary's key order.
				if (JobIdLookupTable[jid].ToLower().Equals(jobName.ToLower()))
					jids.Add(jid);
			}

			return jids;
		}
	}
}
