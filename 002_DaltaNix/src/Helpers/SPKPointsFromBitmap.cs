/*
 * Turns a bitmap into a set of 2D points by halftoning it against a threshold tile. Bmp is set by
 * one of the SetBitmap overloads. ConvertBmp2Points then compares each pixel's brightness with a
 * tile image repeated across the picture, and keeps the pixels on one side of that threshold as
 * points centred on the image, scaled by Spacing and rotated by Rotation degrees. While doing so
 * it can also draw a gray copy into BWBmp. Any exception, or keeping no points, yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using ScanPackHelper;

namespace DaltaNix.Helpers
{
    [Serializable]
    public class SPKPointsFromBitmap
    {
        public System.Drawing.Bitmap Bmp { get; set; }
        public string ImageFileName;

        public System.Drawing.Bitmap BWBmp { get; set; }

        public bool InvertColor { get; set; }
        public float Spacing { get; set; }

        public float Rotation { get; set; }

        /// <summary>
        /// The defaults are no inversion, one unit per pixel and no rotation. BWBmp starts null so
        /// the first conversion builds a gray copy.
        /// </summary>
        public SPKPointsFromBitmap()
        {
            InvertColor = false;
            Spacing = 1.0f;
            Rotation = 0;
            BWBmp = null;
        }

        public void SetBitmap(System.Drawing.Bitmap bmp)
        {
            Bmp = bmp;
        }

        public void SetBitmap()
        {
            try
            {
                // A missing or unreadable file leaves Bmp null instead of throwing; a later
                // ConvertBmp2Points then fails inside its try block and returns null.
                Bmp = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(ImageFileName);
            }
            catch { Bmp = null; }
        }

        public Point_3d_type[] ConvertBmp2Points()
        {
            List<Point_3d_type> pts = new List<Point_3d_type>();
            try
            {
                const string TileFileName = "tile.bmp";
                const string HalftoneFileName = "halftone.bmp";

                string ModulePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The threshold tile is loaded from tile.bmp in the directory of the executing
                // assembly, so that file must ship next to it.
                string HalftoneImagePath = ModulePath + "\\" + TileFileName;
                System.Drawing.Bitmap halftoneBmp = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(HalftoneImagePath);
                string HalftoneSrcImagePath = ModulePath + "\\" + HalftoneFileName;
                int halftoneWidth = halftoneBmp.Width;
                int halftoneHeight = halftoneBmp.Height;

                System.Drawing.Color pixelBlack = System.Drawing.Color.FromArgb(0, 0, 0);
                System.Drawing.Color pixelWhite = System.Drawing.Color.FromArgb(255, 255, 255);

                bool needGrayscale = false;
                // A gray copy is drawn only when BWBmp is null on entry; a BWBmp that was set
                // earlier, or built by a previous call, is kept as it is.
                if (BWBmp == null)
                {
                    BWBmp = new System.Drawing.Bitmap(Bmp.Width, Bmp.Height);
                    needGrayscale = true;
                }

                FastBitmap fbmp = new FastBitmap(Bmp);
                FastBitmap fHalftone = new FastBitmap(halftoneBmp);

                fbmp.LockImage();
                fHalftone.LockImage();

                // to describe relative position to center
                for (int iy = 0; iy < Bmp.Height; iy++)
                {
                    for (int ix = 0; ix < Bmp.Width; ix++)
                    {
                        System.Drawing.Color pixelSrc;
                        System.Drawing.Color pixelHalftone;
                        float filterLevel = fbmp.GetBrightness(ix, iy, out pixelSrc);
                        // Coordinates wrap modulo the tile size, so the tile repeats across the
                        // image; with a 4x4 tile, pixel (9, 6) is compared with tile pixel (1, 2).
                        float halftoneLevel = fHalftone.GetBrightness(ix % halftoneWidth, iy % halftoneHeight, out pixelHalftone);
                        if (!InvertColor)
                        {
                            // A pixel brighter than its tile threshold becomes a point. With
                            // InvertColor the darker pixels are kept instead, and a pixel of
                            // exactly equal brightness is kept in neither case.
                            if (filterLevel > halftoneLevel)
                            {
                                Point_3d_type pt = default(Point_3d_type);
                                // Integer division centres the grid: for an image 5 pixels wide,
                                // ix = 0 gives x = -2 * Spacing. The y axis is flipped, so rows
                                // further down the image give smaller y.
                                pt.x = (ix - Bmp.Width / 2) * Spacing;
                                pt.y = (Bmp.Height / 2 - iy) * Spacing;
                                if (Rotation != 0)
                                {
                                    RotatePoint(Rotation, ref pt);
                                }
                                pts.Add(pt);
                            }
                        }
                        else
                        {
                            if (filterLevel < halftoneLevel)
                            {
                                Point_3d_type pt = default(Point_3d_type);
                                pt.x = (ix - Bmp.Width / 2) * Spacing;
                                pt.y = (Bmp.Height / 2 - iy) * Spacing;
                                if (Rotation != 0)
                                {
                                    RotatePoint(Rotation, ref pt);
                                }
                                pts.Add(pt);
                            }
                        }
                        if (needGrayscale)
                        {
                            // The gray level is the plain average of R, G and B, truncated; for
                            // example, (30, 60, 90) gives 60.
                            int level = (pixelSrc.R + pixelSrc.G + pixelSrc.B) / 3;
                            BWBmp.SetPixel(ix, iy, System.Drawing.Color.FromArgb(level, level, level));
                        }
                    }
                }
                fbmp.UnlockImage();
                fHalftone.UnlockImage();

                // An empty result is reported as null rather than as an empty array, the same as a
                // failure.
                if (pts.Count == 0) return null;

                return pts.ToArray();
            }
            catch { }
            return null;
        }


        /// <summary>
        /// Rotates about the origin by angle degrees. With these signs a positive angle turns
        /// clockwise in y-up coordinates; for example, 90 maps (1, 0) to (0, -1).
        /// </summary>
        private void RotatePoint(float angle, ref Point_3d_type pt)
        {
            double rAngle = angle * Math.PI / 180;
            double SinAngle = Math.Sin(rAngle);
            double CosAngle = Math.Cos(rAngle);
            double rX = (pt.x * CosAngle + pt.y * SinAngle);
            double rY = (-pt.x * SinAngle + pt.y * CosAngle);
            pt.x = (float)rX;
            pt.y = (float)rY;
        }
    }
}
