using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace DaltaNix.Devices.Camera.BeamHelpers
{
    /// <summary>
    /// Result of one beam-spot analysis. The centre is in camera pixels measured from the image
    /// centre (the convention of ICamera.AddPointOnUI); SNR is -1 when no spot stands above the
    /// background.
    /// </summary>
    public class BeamShapeStatistics
    {
        public PointF BeamShapeCenterPoint { get; set; }
        public float SNR { get; set; }
    }

    /// <summary>
    /// Finds the laser spot in a camera frame: the intensity-weighted centre of the pixels around
    /// the brightest one, within the expected spot radius, and the ratio of the spot's peak above
    /// the background to the background's spread.
    /// </summary>
    public static class BeamHelper
    {
        /// <summary>Image axes analysed: 2 gives X and Y, 1 gives X only (Y stays 0).</summary>
        public static int Dimensions { get; set; } = 2;

        /// <summary>Expected spot radius in micrometres.</summary>
        public static float ExpectedBeamSpotRadInUm { get; set; }

        /// <summary>Full camera frame in pixels.</summary>
        public static Size FOVSize { get; set; }

        /// <summary>Size of one full-frame pixel in millimetres.</summary>
        public static SizeF PixelSize { get; set; }

        /// <summary>The laser the frame was taken with.</summary>
        public static ScanPackHelper.Laser CurrLaser { get; set; }

        /// <summary>The grey level (0..255) of each pixel, indexed [row, column].</summary>
        public static float[,] GetFrameData(Bitmap img)
        {
            if (img == null)
                return null;
            int width = img.Width, height = img.Height;
            float[,] data = new float[height, width];
            using (Bitmap argb = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb))
                    g.DrawImage(img, 0, 0, width, height);
                BitmapData bits = argb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    byte[] row = new byte[width * 4];
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, row.Length);
                        for (int x = 0; x < width; x++)
                            data[y, x] = (row[x * 4] + row[x * 4 + 1] + row[x * 4 + 2]) / 3f;
                    }
                }
                finally
                {
                    argb.UnlockBits(bits);
                }
            }
            return data;
        }

        /// <summary>Null for an empty frame.</summary>
        public static BeamShapeStatistics CalculateBeamShapeStatistics(float[,] frame)
        {
            if (frame == null || frame.Length == 0)
                return null;
            int height = frame.GetLength(0), width = frame.GetLength(1);

            int peakX = 0, peakY = 0;
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    if (frame[y, x] > frame[peakY, peakX]) { peakX = x; peakY = y; }

            // Expected radius in frame pixels; a frame smaller than the full FOV (binning) has
            // larger pixels. Without a usable size a tenth of the frame is taken.
            double pixelMm = PixelSize.Width;
            if (FOVSize.Width > 0)
                pixelMm *= (double)FOVSize.Width / width;
            int radius = pixelMm > 0 && ExpectedBeamSpotRadInUm > 0
                ? Math.Max(1, (int)Math.Ceiling(ExpectedBeamSpotRadInUm / 1000.0 / pixelMm))
                : Math.Max(1, Math.Min(width, height) / 10);
            int window = 2 * radius;

            // Background: every pixel outside the window around the peak.
            double sum = 0, sumSq = 0;
            long count = 0;
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    if (Math.Abs(x - peakX) > window || Math.Abs(y - peakY) > window)
                    {
                        sum += frame[y, x];
                        sumSq += frame[y, x] * frame[y, x];
                        count++;
                    }
            double mean = count > 0 ? sum / count : 0;
            double spread = count > 0 ? Math.Sqrt(Math.Max(0, sumSq / count - mean * mean)) : 0;
            double signal = frame[peakY, peakX] - mean;

            var stats = new BeamShapeStatistics { BeamShapeCenterPoint = new PointF(peakX - width / 2f, peakY - height / 2f) };
            if (signal <= 0)
            {
                stats.SNR = -1;
                return stats;
            }
            stats.SNR = (float)(spread > 0 ? signal / spread : float.MaxValue);

            double weight = 0, cx = 0, cy = 0;
            for (int y = Math.Max(0, peakY - window); y <= Math.Min(height - 1, peakY + window); y++)
                for (int x = Math.Max(0, peakX - window); x <= Math.Min(width - 1, peakX + window); x++)
                {
                    double w = frame[y, x] - mean;
                    if (w <= 0) continue;
                    weight += w;
                    cx += w * x;
                    cy += w * y;
                }
            stats.BeamShapeCenterPoint = new PointF((float)(cx / weight) - width / 2f, Dimensions < 2 ? 0 : (float)(cy / weight) - height / 2f);
            return stats;
        }
    }
}
