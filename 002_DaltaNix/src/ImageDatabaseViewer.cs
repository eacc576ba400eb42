/*
 * Lists the image files of the image database folder, newest first, and shows the selected one
 * zoomed on a black background. The list is filled once, when the form is built. Each selection
 * reads its file again and replaces the shown bitmap. Disposing the form frees the last bitmap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaltaNix
{
    /// <summary>
    /// Browses the saved camera images: the image files of the image database folder, newest first, with
    /// the selected one shown.
    /// </summary>
    public class ImageDatabaseViewer : Form
    {
        /// <summary>
        /// These are compared with the lower-cased extension, so ".PNG" matches as well. Files with
        /// any other extension are never listed.
        /// </summary>
        private static readonly string[] ImageExtensions = { ".bmp", ".png", ".jpg", ".jpeg", ".tif", ".tiff" };
        private readonly ListBox listBoxImages;
        private readonly PictureBox pictureBox;

        public ImageDatabaseViewer()
        {
            Text = Properties.Resources.SaveCameraScanImages;
            Size = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;

            listBoxImages = new ListBox { Dock = DockStyle.Left, Width = 260 };
            pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };
            listBoxImages.SelectedIndexChanged += listBoxImages_SelectedIndexChanged;
            // The Fill control is added first, so the list docks left and the picture gets only
            // the space that is left over.
            Controls.Add(pictureBox);
            Controls.Add(listBoxImages);

            // If the folder is missing, the list stays empty. Items hold only file names, so each
            // selection looks the folder up again.
            string folder = MainForm.GetImageDatabaseFolder();
            if (Directory.Exists(folder))
                listBoxImages.Items.AddRange(new DirectoryInfo(folder).GetFiles()
                    .Where(f => ImageExtensions.Contains(f.Extension.ToLowerInvariant()))
                    .OrderByDescending(f => f.LastWriteTime)
                    .Select(f => f.Name).ToArray<object>());
        }

        private void listBoxImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old bitmap is freed before its reference is dropped. Clearing the selection
            // leaves the box empty.
            pictureBox.Image?.Dispose();
            pictureBox.Image = null;
            if (listBoxImages.SelectedItem == null)
                return;
            // Read into memory so the file is not held open while shown.
            byte[] bytes = File.ReadAllBytes(Path.Combine(MainForm.GetImageDatabaseFolder(), (string)listBoxImages.SelectedItem));
            using (MemoryStream stream = new MemoryStream(bytes))
            using (Image image = Image.FromStream(stream))
                pictureBox.Image = new Bitmap(image);
        }

        protected override void Dispose(bool disposing)
        {
            // The shown bitmap is freed only on managed disposal.
            if (disposing)
                pictureBox.Image?.Dispose();
            base.Dispose(disposing);
        }
    }
}
