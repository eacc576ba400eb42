using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace DaltaNix.Helpers.Log
{
    /// <summary>
    /// Writes the trace to files in a folder, one file a day; a file that grows past
    /// MAX_FILE_SIZE is followed by a new one, and only the newest MAX_FILES files are kept. Each
    /// file starts with the line ColumnHeaderFunc gives. The initialize data names the folder:
    /// "folderName=C:\Logs".
    /// </summary>
    public class CyclicLogTraceListener : TraceListener
    {
        private const long MAX_FILE_SIZE = 10 * 1024 * 1024;
        private const int MAX_FILES = 30;
        private const string FILE_PATTERN = "Log_*.log";

        private readonly string folder;
        private readonly object fileLock = new object();
        private StreamWriter writer;
        private DateTime fileDate;

        /// <summary>Gives the column header line written at the top of each file.</summary>
        public event Func<string> ColumnHeaderFunc;

        public CyclicLogTraceListener(string initializeData)
        {
            Dictionary<string, string> settings = (initializeData ?? string.Empty)
                .Split(';')
                .Select(part => part.Split(new[] { '=' }, 2))
                .Where(pair => pair.Length == 2)
                .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim(), StringComparer.OrdinalIgnoreCase);
            folder = settings.TryGetValue("folderName", out string value) && value.Length > 0 ? value : AppDomain.CurrentDomain.BaseDirectory;
        }

        public override void Write(string message)
        {
            lock (fileLock)
                CurrentWriter().Write(message);
        }

        public override void WriteLine(string message)
        {
            lock (fileLock)
                CurrentWriter().WriteLine(message);
        }

        public override void Flush()
        {
            lock (fileLock)
                writer?.Flush();
        }

        public override void Close()
        {
            lock (fileLock)
            {
                writer?.Dispose();
                writer = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        private StreamWriter CurrentWriter()
        {
            if (writer != null && fileDate == DateTime.Today && writer.BaseStream.Length < MAX_FILE_SIZE)
                return writer;

            writer?.Dispose();
            Directory.CreateDirectory(folder);
            fileDate = DateTime.Today;
            string path = Path.Combine(folder, "Log_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".log");
            writer = new StreamWriter(path, true) { AutoFlush = true };
            string header = ColumnHeaderFunc?.Invoke();
            if (header != null)
                writer.WriteLine(header);

            foreach (string old in Directory.GetFiles(folder, FILE_PATTERN).OrderByDescending(f => f, StringComparer.Ordinal).Skip(MAX_FILES))
                File.Delete(old);
            return writer;
        }
    }
}
