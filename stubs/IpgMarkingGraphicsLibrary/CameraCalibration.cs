// Stand-in for the maker's marking graphics library (IpgMarkingGraphicsLibrary): the camera field of
// view calibration's image shift measurement, computed for real (best match of the two frames).
// Written from the program's callers.
using System;

namespace IpgMarkingGraphicsLibrary
{
    public static class CameraCalibration
    {
        /// <summary>The frames are empty or their size does not match height x width.</summary>
        public const int InvalidImage = 1;
        /// <summary>No shift leaves enough of the two frames overlapping.</summary>
        public const int NoMatch = 2;

        /// <summary>
        /// How far the content of the shifted frame lies from the reference frame, in pixels (a
        /// feature at x in the reference is at x + dx in the shifted one). Both frames are one grey
        /// byte a pixel, row after row. The search is made on frames reduced to at most 128 pixels a
        /// side and refined at full size. options: none are defined (0). Returns 0 on success.
        /// </summary>
        public static int CalibrateCameraFOV(byte[] reference, byte[] shifted, int height, int width, ref float dx, ref float dy, int options)
        {
            if (reference == null || shifted == null || height <= 0 || width <= 0
                || reference.Length != height * width || shifted.Length != height * width)
                return InvalidImage;

            int scale = Math.Max(1, (Math.Max(width, height) + 127) / 128);
            int w = width / scale, h = height / scale;
            float[] a = Reduce(reference, width, scale, w, h);
            float[] b = Reduce(shifted, width, scale, w, h);
            if (!BestShift(a, b, w, h, -w / 2, w / 2, -h / 2, h / 2, out int sx, out int sy))
                return NoMatch;

            float[] fa = Reduce(reference, width, 1, width, height);
            float[] fb = Reduce(shifted, width, 1, width, height);
            if (!BestShift(fa, fb, width, height, sx * scale - scale, sx * scale + scale, sy * scale - scale, sy * scale + scale, out int fx, out int fy))
                return NoMatch;
            dx = fx;
            dy = fy;
            return 0;
        }

        private static float[] Reduce(byte[] image, int width, int scale, int w, int h)
        {
            float[] reduced = new float[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int sum = 0;
                    for (int j = 0; j < scale; j++)
                        for (int i = 0; i < scale; i++)
                            sum += image[(y * scale + j) * width + x * scale + i];
                    reduced[y * w + x] = sum / (float)(scale * scale);
                }
            return reduced;
        }

        /// <summary>The shift with the least mean absolute difference over an overlap of at least a quarter of the frame.</summary>
        private static bool BestShift(float[] a, float[] b, int w, int h, int x0, int x1, int y0, int y1, out int bestX, out int bestY)
        {
            bestX = bestY = 0;
            double best = double.MaxValue;
            for (int sy = y0; sy <= y1; sy++)
                for (int sx = x0; sx <= x1; sx++)
                {
                    int ow = w - Math.Abs(sx), oh = h - Math.Abs(sy);
                    if (ow <= 0 || oh <= 0 || ow * oh * 4 < w * h)
                        continue;
                    double sum = 0;
                    for (int y = Math.Max(0, -sy); y < Math.Min(h, h - sy); y++)
                        for (int x = Math.Max(0, -sx); x < Math.Min(w, w - sx); x++)
                            sum += Math.Abs(a[y * w + x] - b[(y + sy) * w + x + sx]);
                    sum /= ow * oh;
                    if (sum < best)
                    {
                        best = sum;
                        bestX = sx;
                        bestY = sy;
                    }
                }
            return best < double.MaxValue;
        }
    }
}
