/*
 * Shows a bitmap in a resizable window that scrolls when the image is larger than the view. The
 * constructor clones the caller's bitmap and puts the clone in an auto-sized picture box inside a
 * docked, auto-scrolling panel. It then sizes the window from the image and the screen under the
 * cursor. Dispose detaches and releases the picture box, the panel and the clone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Simple scrollable image viewer for displaying a System.Drawing.Bitmap.
    /// </summary>
    public sealed class BitmapViewerForm : Form
    {
        private readonly PictureBox _pictureBox;
        private readonly Panel _scrollPanel;
        /// <summary>
        /// The form's own clone of the input bitmap; it is shown by the picture box and disposed
        /// with the form.
        /// </summary>
        private readonly Bitmap _imageClone;

        public BitmapViewerForm(Bitmap bitmap, string title = null)
        {
            if (bitmap == null) throw new ArgumentNullException("bitmap");

            _imageClone = (Bitmap)bitmap.Clone();

            Text = string.IsNullOrEmpty(title) ? "Bitmap Viewer" : title;
            StartPosition = FormStartPosition.CenterScreen;
            AutoScaleMode = AutoScaleMode.Dpi;
            MinimizeBox = true;
            MaximizeBox = true;
            DoubleBuffered = true;

            _pictureBox = new PictureBox
            {
                Image = _imageClone,
                SizeMode = PictureBoxSizeMode.AutoSize,
                TabStop = false
            };

            _scrollPanel = new Panel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true
            };
            _scrollPanel.Controls.Add(_pictureBox);
            Controls.Add(_scrollPanel);

            // Adjust client size to fit image while respecting screen bounds.
            var workingArea = Screen.FromPoint(Cursor.Position).WorkingArea;
            // Width is the image width plus 40, capped at the larger of 400 and three quarters of
            // the working area. A 3000-pixel image on a 1920-wide area gives min(3040, max(400,
            // 1440)) = 1440, so it scrolls; a 100-pixel image gives 140.
            int width = Math.Min(_imageClone.Width + 40, Math.Max(400, workingArea.Width * 3 / 4));
            int height = Math.Min(_imageClone.Height + 80, Math.Max(300, workingArea.Height * 3 / 4));
            ClientSize = new Size(width, height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_pictureBox != null)
                {
                    // The image is detached before the clone is disposed further down, so the
                    // picture box no longer refers to a disposed bitmap.
                    _pictureBox.Image = null;
                    _pictureBox.Dispose();
                }

                if (_scrollPanel != null)
                {
                    _scrollPanel.Dispose();
                }

                if (_imageClone != null)
                {
                    _imageClone.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
