using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Most recently used files: kept newest first in a binary file and shown as the items of a menu, with
    /// a last item that clears the list. The product name is not needed: the list file is per product.
    /// </summary>
    public class MRUManager
    {
        private readonly string mruFilePath;
        private readonly int maxEntries;
        private readonly ToolStripMenuItem recentFilesMenu;
        private readonly EventHandler onRecentFileClick;
        private readonly EventHandler onClearRecentFilesClick;
        private List<string> recentFiles = new List<string>();

        public MRUManager(string mruFilePath, int maxEntries, ToolStripMenuItem recentFilesMenu, string productName, EventHandler onRecentFileClick, EventHandler onClearRecentFilesClick)
        {
            this.mruFilePath = mruFilePath;
            this.maxEntries = maxEntries;
            this.recentFilesMenu = recentFilesMenu;
            this.onRecentFileClick = onRecentFileClick;
            this.onClearRecentFilesClick = onClearRecentFilesClick;

            // An unreadable list file starts an empty list; it is written again on the next change.
            try
            {
                if (File.Exists(mruFilePath))
                    using (FileStream stream = File.OpenRead(mruFilePath))
                        recentFiles = (List<string>)new BinaryFormatter().Deserialize(stream);
            }
            catch (Exception)
            {
                recentFiles = new List<string>();
            }
            RefreshMenu();
        }

        public List<string> GetRecentFiles()
        {
            return new List<string>(recentFiles);
        }

        /// <summary>Puts the file at the top, once, and drops the oldest beyond the maximum.</summary>
        public void AddRecentFile(string fileName)
        {
            recentFiles.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            recentFiles.Insert(0, fileName);
            if (recentFiles.Count > maxEntries)
                recentFiles.RemoveRange(maxEntries, recentFiles.Count - maxEntries);
            Save();
        }

        public void RemoveRecentFile(string fileName)
        {
            recentFiles.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            Save();
        }

        private void ClearRecentFiles(object sender, EventArgs e)
        {
            recentFiles.Clear();
            Save();
            onClearRecentFilesClick?.Invoke(sender, e);
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(mruFilePath));
            using (FileStream stream = File.Create(mruFilePath))
                new BinaryFormatter().Serialize(stream, recentFiles);
            RefreshMenu();
        }

        private void RefreshMenu()
        {
            recentFilesMenu.DropDownItems.Clear();
            foreach (string file in recentFiles)
                recentFilesMenu.DropDownItems.Add(file, null, onRecentFileClick);
            recentFilesMenu.DropDownItems.Add(new ToolStripSeparator());
            recentFilesMenu.DropDownItems.Add("Clear list", null, ClearRecentFiles);
        }
    }
}
