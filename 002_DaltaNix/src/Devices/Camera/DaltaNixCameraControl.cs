/*
 * Hosts a camera picture box with a side panel for digital gain, exposure time and flip settings,
 * and forwards operator edits to the ICamera held in Camera. Each setting has a text box and a
 * track bar; their handlers detach each other's events while writing, so one edit doesn't loop
 * back through the paired control. Setters called from other threads use Invoke to run on the UI
 * thread. A double-click toggles the side panel, and the context menu saves the shown image or
 * turns the last mouse position into camera offsets.
 */
using DaltaNix.Base;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DaltaNix.Devices.Camera
{
    public partial class DaltaNixCameraControl : UserControl
    {
        /// <summary>
        /// The handlers that write gain, exposure and flip return early while this is null, so
        /// edits made before it is assigned never reach a camera.
        /// </summary>
        public ICamera Camera { get; set; }
        public Point PictureBoxMousePosition { get; set; }
        public DaltaNixConfig DaltaNixConfig { get; set; }
        public int ExposureTimeMin
        {
            get => trackBarExposureTime.Minimum;
            set => trackBarExposureTime.Minimum = value;
        }

        /// <summary>
        /// TrackBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so callers
        /// must set the range before the value.
        /// </summary>
        public int ExposureTime
        {
            get => trackBarExposureTime.Value;
            set => trackBarExposureTime.Value = value;
        }
        public int ExposureTimeMax
        {
            get => trackBarExposureTime.Maximum;
            set => trackBarExposureTime.Maximum = value;
        }

        public int Gain
        {
            get => trackBarDigitalGain.Value;
            set => trackBarDigitalGain.Value = value;
        }
        public int GainMin
        {
            get => trackBarDigitalGain.Minimum;
            set => trackBarDigitalGain.Minimum = value;
        }

        public int GainMax
        {
            get => trackBarDigitalGain.Maximum;
            set => trackBarDigitalGain.Maximum = value;
        }
        /// <summary>
        /// The side column and the live-label row both start at zero size, so at first only the
        /// image is visible.
        /// </summary>
        public DaltaNixCameraControl()
        {
            InitializeComponent();
            tableLayoutPanelCamera.ColumnStyles[1].Width = 0;
            tableLayoutPanelCamera.RowStyles[0].Height = 0;
            FOVSize = new Size(10, 10);
        }

        public PictureBox Display { get => display2; }

        /// <summary>
        /// Invoke runs synchronously on the UI thread and needs the control's handle to exist. This
        /// reads Camera.IsLive, so Camera must be set. With IsLive true and 12.5, the label reads
        /// "Live - 12.5 FPS".
        /// </summary>
        public float FPS
        {
            set
            {
                Invoke(new MethodInvoker(delegate
                {
                    labelLive.Text = (Camera.IsLive ? "Live - " : "") + value.ToString() + " FPS";
                }));
            }
        }

        /// <summary>
        /// True shows the label row at 14 px on green; false collapses the row and restores the
        /// white background.
        /// </summary>
        public bool Live
        {
            set
            {
                Invoke(new MethodInvoker(delegate
                {
                    if (value)
                    {
                        tableLayoutPanelCamera.RowStyles[0].Height = 14;
                        labelLive.BackColor = Color.Green;
                    }
                    else
                    {
                        tableLayoutPanelCamera.RowStyles[0].Height = 0;
                        labelLive.BackColor = Color.White;
                    }
                }));
            }
        }

        /// <summary>
        /// A changed Checked raises checkBoxFlipVertical_CheckedChanged, so this setter also writes
        /// the value to Camera.FlipVertical when Camera is set.
        /// </summary>
        public bool FlipVertical
        {
            set
            {
                Invoke(new MethodInvoker(delegate
                {
                    checkBoxFlipVertical.Checked = value;
                }));
            }
        }

        public bool FlipHorizontal
        {
            set
            {
                Invoke(new MethodInvoker(delegate
                {
                    checkBoxFlipHorizontal.Checked = value;
                }));
            }
        }

        /// <summary>
        /// Exceptions from the camera are shown to the operator instead of propagating out of the
        /// event.
        /// </summary>
        private void checkBoxFlipVertical_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (Camera != null)
                {
                    Camera.FlipVertical = checkBoxFlipVertical.Checked;
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void checkBoxFlipHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (Camera != null)
                {
                    Camera.FlipHorizontal = checkBoxFlipHorizontal.Checked;
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Collapses the side column. display_DoubleClick opens it again at 80 px.
        /// </summary>
        public void HideCameraControls()
        {
            Invoke(new MethodInvoker(delegate
            {
                tableLayoutPanelCamera.ColumnStyles[1].Width = 0;
            }));
        }


        /// <summary>
        /// Uses no Invoke, so it must run on the UI thread. The track bars take truncated values:
        /// 12.7 becomes 12, while the text box shows "12.7". Setting each Text raises its
        /// TextChanged handler, and setting Checked can raise CheckedChanged. When Camera is set,
        /// those handlers reparse the text or checkbox state and write it back to the camera.
        /// </summary>
        public void UpdateUIValues(double exposureTime, double digitalGain, bool flipVertical, bool flipHorizontal)
        {
            trackBarDigitalGain.Value = (int)digitalGain;
            trackBarExposureTime.Value = (int)exposureTime;

            textBoxDigitalGain.Text = digitalGain.ToString();
            textBoxExposureTime.Text = exposureTime.ToString();

            checkBoxFlipVertical.Checked = flipVertical;
            checkBoxFlipHorizontal.Checked = flipHorizontal;
        }

        /// <summary>
        /// Toggles the settings column between hidden (0) and 80 px.
        /// </summary>
        private void display_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (tableLayoutPanelCamera.ColumnStyles[1].Width == 0)
                {
                    tableLayoutPanelCamera.ColumnStyles[1].Width = 80;
                }
                else
                {
                    tableLayoutPanelCamera.ColumnStyles[1].Width = 0;
                }
            }
            catch (Exception ex)
            {
                ProblemReporter.ReportException(ex, false);
            }
        }

        private void display2_MouseClick(object sender, MouseEventArgs e)
        {

        }

        #region Trackbars and text boxes

        /// <summary>
        /// Both handlers are detached before this method writes to the box and the bar, so those
        /// writes cannot re-enter it. A failed parse leaves val at 0, which is then clamped. With
        /// Maximum 255, the text "300" becomes "255", and the bar and camera gain both get 255.
        /// With Minimum 0, the text "abc" becomes "0".
        /// </summary>
        private void textBoxDigitalGain_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Camera != null)
                {
                    textBoxDigitalGain.TextChanged -= textBoxDigitalGain_TextChanged;
                    trackBarDigitalGain.Scroll -= trackBarDigitalGain_Scroll;

                    int.TryParse(textBoxDigitalGain.Text, out int val);

                    if (val > trackBarDigitalGain.Maximum)
                    {
                        textBoxDigitalGain.Text = trackBarDigitalGain.Maximum.ToString();
                        int.TryParse(textBoxDigitalGain.Text, out val);
                    }

                    if (val < trackBarDigitalGain.Minimum)
                    {
                        textBoxDigitalGain.Text = trackBarDigitalGain.Minimum.ToString();
                        int.TryParse(textBoxDigitalGain.Text, out val);
                    }

                    textBoxDigitalGain.Text = val.ToString();
                    trackBarDigitalGain.Value = val;

                    Camera.DigitalGain = val;


                    textBoxDigitalGain.TextChanged += textBoxDigitalGain_TextChanged;
                    trackBarDigitalGain.Scroll += trackBarDigitalGain_Scroll;
                }
            }
            catch (Exception ex)
            {
                // Reattaching here keeps the pair wired after a failure; otherwise the text box
                // would stop reacting to edits.
                textBoxDigitalGain.TextChanged += textBoxDigitalGain_TextChanged;
                trackBarDigitalGain.Scroll += trackBarDigitalGain_Scroll;
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Works the same way as the gain handler, clamped to the exposure bar's range. With the
        /// designer maximum, any value above 16777214 is replaced by 16777214.
        /// </summary>
        private void textBoxExposuretime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Camera != null)
                {
                    textBoxExposureTime.TextChanged -= textBoxExposuretime_TextChanged;
                    trackBarExposureTime.Scroll -= trackBarExposureTime_Scroll;

                    int.TryParse(textBoxExposureTime.Text, out int val);

                    if (val > trackBarExposureTime.Maximum)
                    {
                        textBoxExposureTime.Text = trackBarExposureTime.Maximum.ToString();
                        int.TryParse(textBoxExposureTime.Text, out val);
                    }

                    if (val < trackBarExposureTime.Minimum)
                    {
                        textBoxExposureTime.Text = trackBarExposureTime.Minimum.ToString();
                        int.TryParse(textBoxExposureTime.Text, out val);
                    }

                    textBoxExposureTime.Text = val.ToString();

                    trackBarExposureTime.Value = val;

                    Camera.ExposureTime = val;


                    textBoxExposureTime.TextChanged += textBoxExposuretime_TextChanged;
                    trackBarExposureTime.Scroll += trackBarExposureTime_Scroll;
                }
            }
            catch (Exception ex)
            {
                textBoxExposureTime.TextChanged += textBoxExposuretime_TextChanged;
                trackBarExposureTime.Scroll += trackBarExposureTime_Scroll;
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// TextChanged is detached while the text is written, so the text box handler doesn't
        /// reparse the value and send it to the camera a second time.
        /// </summary>
        private void trackBarDigitalGain_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (Camera != null)
                {
                    textBoxDigitalGain.TextChanged -= textBoxDigitalGain_TextChanged;

                    textBoxDigitalGain.Text = trackBarDigitalGain.Value.ToString();

                    Camera.DigitalGain = trackBarDigitalGain.Value;

                    textBoxDigitalGain.TextChanged += textBoxDigitalGain_TextChanged;
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        private void trackBarExposureTime_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (Camera != null)
                {
                    textBoxExposureTime.TextChanged -= textBoxExposuretime_TextChanged;

                    textBoxExposureTime.Text = trackBarExposureTime.Value.ToString();

                    Camera.ExposureTime = trackBarExposureTime.Value;

                    textBoxExposureTime.TextChanged += textBoxExposuretime_TextChanged;
                }
            }
            catch (Exception ex)
            {
                OperatorInputDialog.ShowExceptionMessage(ex);
            }
        }

        /// <summary>
        /// Maps a value onto a 0–100 log scale with base 30000. 30000 gives 100 and 173 gives about
        /// 50; anything at or below 1 gives 0, which keeps Math.Log away from zero and negative
        /// input.
        /// </summary>
        private double GetExposureTime(int val)
        {
            if (val <= 1)
            {
                return 0;
            }
            else
            {
                return 100 * Math.Log(val) / Math.Log(30000);
            }
        }
        #endregion

        /// <summary>
        /// The file name is the current DateTime.Now.Ticks plus the configured ImageFormat name as
        /// the extension. It is written into the folder from MainForm.GetImageDatabaseFolder.
        /// </summary>
        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (display2.Image != null)
            {
                display2.Image.Save(Path.Combine(MainForm.GetImageDatabaseFolder(), $"{DateTime.Now.Ticks.ToString()}.{DaltaNixConfig.CameraSettings.ImageFormat.ToString()}"));
            }
        }

        /// <summary>
        /// The offset is measured from the picture box centre, with Y flipped so that up is
        /// positive. It is scaled by the configured FOV over the box's own size in pixels. With a
        /// width of 400, X 300 and FOV width 10: deltaX = 300 - 200 = 100, so XOffset = 10 * 100 /
        /// 400 = 2.5. Width / 2 is integer division.
        /// </summary>
        private void setOffsetHereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Point screenPoint = this.PointToScreen(Cursor.Position);
            float deltaX = PictureBoxMousePosition.X - display2.Width / 2;
            float deltaY = display2.Height / 2 - PictureBoxMousePosition.Y;

            if (Camera == null)
            {
                return;
            }

            Camera.XOffset = DaltaNixConfig.CameraSettings.CameraFOVWidth * deltaX / display2.Width;
            Camera.YOffset = DaltaNixConfig.CameraSettings.CameraFOVHeight * deltaY / display2.Height;
        }

        /// <summary>
        /// Stores the last pointer position over the image; setOffsetHereToolStripMenuItem_Click
        /// reads it when the menu item is clicked.
        /// </summary>
        private void display2_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBoxMousePosition = e.Location;
        }

        public SizeF FOVSize { set { } }
        public SizeF Offset { set { } }
    }
}
