/*
 * Lists image files of the chosen format from the image database folder and shows the one
 * selected. It reads a serialized list from the image's "VisionDetails" metadata to label the
 * detection result and, optionally, to draw the detected shape and search region over the image.
 * The camera settings stored in that list are kept on the copy button's Tag; after the user
 * confirms, they are sent to subscribers of the static UpdateCameraSettingsFromImageMessage
 * delegate. ClearSelection disposes the shown image before a new image is shown, before files are
 * deleted and before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Properties;
using static DaltaNix.DaltaNixConfig;

namespace DaltaNix.Helpers
{
	/// <summary>
	/// Summary description for ImageDatabaseWindow.
	/// </summary>
	public partial class ImageDatabaseWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds and removes handlers on the public static delegate field, so subscribers are shared
		/// by every window instance and stay until they are removed.
		/// </summary>
		public static event GenericDelegate<DaltaNixConfig.CameraSettingsClass> UpdateCameraSettingsFromImageMessageHandler
        {
			add { UpdateCameraSettingsFromImageMessage += value; }
			remove { UpdateCameraSettingsFromImageMessage -= value; }
        }
		public static GenericDelegate<DaltaNixConfig.CameraSettingsClass> UpdateCameraSettingsFromImageMessage;

		public ImageFormats ImageFormat { set; get; }

		public ImageDatabaseWindow(ImageFormats iformat)
		{
			DaltaNix.Helpers.Localization.ResourceLib.RegisterLocalizableForm(this);
			InitializeComponent();
			ImageFormat = iformat;
		}

		private void buttonDone_Click(object sender, System.EventArgs e)
		{
			// Disposes the displayed image before closing.
			ClearSelection();
			Close();
		}

		private void ImageDatabaseWindow_Load(object sender, System.EventArgs e)
		{
			Reload();
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Releases the previous image first, so switching files does not leave the old image
			// undisposed.
			ClearSelection();
			if (listBox1.SelectedItem == null)
			{
				return;
			}
			var sFile = listBox1.GetItemText(listBox1.SelectedItem);
			Bitmap bm = new Bitmap(Path.Combine(MainForm.GetImageDatabaseFolder(), sFile));
			labelDetails.BackColor = System.Drawing.Color.White;
			labelDetails.Text = Resources.Unknown;
			daltaNixButtonCopyCameraSettings.Enabled = false;
			byte[] data = HelperMethods.LoadMetadataFromImage(Path.Combine(MainForm.GetImageDatabaseFolder(), sFile), "VisionDetails");
			// Null metadata or metadata of one byte or fewer leaves the label at "Unknown" and the
			// copy button disabled.
			if(data != null && data.Length > 1)
            {
				// Entries are read by position in a fixed order: id, detection type, name, region
				// top, bottom, left and right, two points, center x and y, three radii, width,
				// height, result code and camera settings. A list stored in a different order or
				// with different types fails at a cast.
				List<Object> il = (List<Object>)HelperMethods.ByteArrayToObject(data);
				daltaNixButtonCopyCameraSettings.Enabled = il != null;
				if (il != null)
				{
					int i = 0;
					int id = (int)il.ElementAt(i++);
					VisionDetectionType vdt = (VisionDetectionType)il.ElementAt(i++);
					string vdtName = (string)il.ElementAt(i++);
					int top = (int)il.ElementAt(i++);
					int bottom = (int)il.ElementAt(i++);
					int left = (int)il.ElementAt(i++);
					int right = (int)il.ElementAt(i++);
					PointF point1 = (PointF)il.ElementAt(i++);
					PointF point2 = (PointF)il.ElementAt(i++);
					float centerx = (float)il.ElementAt(i++);
					float centery = (float)il.ElementAt(i++);
					int radius1 = (int)il.ElementAt(i++);
					int radiusInside = (int)il.ElementAt(i++);
					int radiusOutside = (int)il.ElementAt(i++);
					float width = (float)il.ElementAt(i++);
					float height = (float)il.ElementAt(i++);
					VISION_RC rc = (VISION_RC)il.ElementAt(i++);
					DaltaNixConfig.CameraSettingsClass cs = (DaltaNixConfig.CameraSettingsClass)il.ElementAt(i++);
					daltaNixButtonCopyCameraSettings.Tag = cs;
					// Green marks VISION_OK; any other result code gives salmon.
					labelDetails.BackColor = rc == VISION_RC.VISION_OK ? System.Drawing.Color.LimeGreen : System.Drawing.Color.Salmon;
					labelDetails.Text = vdtName;
					// Overlays are drawn onto the loaded bitmap itself before it is copied into
					// the picture box.
					if (checkBoxDrawGraphics.Checked)
                    {
						using (Graphics g = Graphics.FromImage(bm))
						{
							switch (vdt)
							{
								case VisionDetectionType.Edge:
								case VisionDetectionType.Seam:
									g.DrawLine(Pens.LimeGreen, point1, point2);
									break;
								case VisionDetectionType.Hole:
									// For example, center (100, 80) with radius1 10 gives the
									// bounding box x 90, y 70, width 20, height 20.
									g.DrawEllipse(Pens.LimeGreen, centerx - radius1, centery - radius1, radius1 * 2, radius1 * 2);
									break;
								case VisionDetectionType.Box:
									// The box's top-left is the center moved up and left by
									// radius1, and its size is width by height.
									g.DrawRectangle(Pens.LimeGreen, centerx - radius1, centery - radius1, width, height);
									break;
								case VisionDetectionType.Ring:
									g.DrawEllipse(Pens.LimeGreen, centerx - radiusInside, centery - radiusInside, radiusInside * 2, radiusInside * 2);
									g.DrawEllipse(Pens.LimeGreen, centerx - radiusOutside, centery - radiusOutside, radiusOutside * 2, radiusOutside * 2);
									break;
							}
							// These four lines outline the stored region from its left, right, top
							// and bottom edges.
							g.DrawLine(Pens.Yellow, new PointF(left, top), new PointF(left, bottom));
							g.DrawLine(Pens.Yellow, new PointF(left, bottom), new PointF(right, bottom));
							g.DrawLine(Pens.Yellow, new PointF(right, bottom), new PointF(right, top));
							g.DrawLine(Pens.Yellow, new PointF(right, top), new PointF(left, top));
						}
					}
				}
			}
			// A clone is shown so that bm can be disposed here; ClearSelection later disposes the
			// clone.
			pictureBox1.Image = (Image)bm.Clone();
			bm?.Dispose();
		}

		private void daltaNixButtonClear_Click(object sender, EventArgs e)
		{
			var result = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Resources.AreYouSureClearImageDatabase, null);
			if (result == System.Windows.Forms.DialogResult.Yes)
			{
				ClearSelection();
				// Every file directly in the folder is deleted, not only files of the current
				// format.
				if (Directory.Exists(MainForm.GetImageDatabaseFolder()))
				{
					DirectoryInfo di = new DirectoryInfo(MainForm.GetImageDatabaseFolder());
					FileInfo[] files = di.GetFiles();
					foreach (FileInfo file in files)
					{
						file.Delete();
					}
				}
				Reload();
			}
		}

		protected void ClearSelection()
		{
			if (pictureBox1.Image != null)
			{
				pictureBox1.Image.Dispose();
			}
			pictureBox1.Image = null;
		}

		private void Reload()
		{
			listBox1.Items.Clear();
			// The enum member's name becomes the extension in the search pattern, and only the top
			// folder is searched.
			listBox1.Items.AddRange((from file in Directory.GetFiles(MainForm.GetImageDatabaseFolder(), @"*." + ImageFormat.ToString(), SearchOption.TopDirectoryOnly) select Path.GetFileName(file)).ToArray());
		}

		private void checkBoxDrawGraphics_CheckedChanged(object sender, EventArgs e)
		{
			// Re-runs the selection handler so the current image is reloaded with or without
			// overlays.
			listBox1_SelectedIndexChanged(null, null);
		}

		private void daltaNixButtonCopyCameraSettings_Click(object sender, EventArgs e)
		{
			var result = OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Question, Resources.AreYouSureToUpdateCameraSettingsFromImage, null);
			if (result == System.Windows.Forms.DialogResult.Yes)
			{
				var cs = (CameraSettingsClass)daltaNixButtonCopyCameraSettings.Tag;
				// Sends the camera settings read from the selected image to the static subscribers
				// through EventHelper.SyncFire.
				EventHelper.SyncFire<CameraSettingsClass>(UpdateCameraSettingsFromImageMessage, cs);
			}
		}
	}
}
