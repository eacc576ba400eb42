// Stand-in for the maker's marking graphics library (IpgMarkingGraphicsLibrary): image and point
// helpers of the alignment objects (computed for real) and the entry points of the native vision
// engine. The vision engine is a device path: no engine is here, so every detection reports
// VISION_ECR.NotAvailable (nothing found). Written from the program's callers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using devDept.Geometry;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point;
using ScanPackHelper;

namespace IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses
{
    /// <summary>Point and transform helpers of the alignment objects (2D points in image or work space).</summary>
    public static class HelperMethods
    {
        /// <summary>Runs func(argument) without waiting; a failure is traced, never thrown.</summary>
        public static async void SafeFireAndForget<T>(Func<bool, Task<T>> func, bool argument)
        {
            try
            {
                await func(argument).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>The scanner transform as a 4x4 matrix: columns X, Y, Z axes, last column the offset.</summary>
        public static Transformation Xform_3d_type_To_Transformation(Xform_3d_type x)
        {
            return new Transformation(new double[,]
            {
                { x.Xx, x.Yx, x.Zx, x.Dx },
                { x.Xy, x.Yy, x.Zy, x.Dy },
                { x.Xz, x.Yz, x.Zz, x.Dz },
                { 0, 0, 0, 1 },
            });
        }

        public static Point2d AddPoints(Point2d a, Point2d b) => new Point2d(a.X + b.X, a.Y + b.Y);

        public static Point2d ShiftPoint(Point2d p, Point2d shift) => AddPoints(p, shift);

        public static Point2d[] ShiftPoints(Point2d[] points, Point2d shift) => points.Select(p => ShiftPoint(p, shift)).ToArray();

        public static Point2d NegPoint(Point2d p) => new Point2d(-p.X, -p.Y);

        public static Point2d ScalePoint(Point2d p, double scale) => new Point2d(p.X * scale, p.Y * scale);

        /// <summary>p moved by the XY part of t, translation included.</summary>
        public static Point2d TransformPoint(Point2d p, Transformation t)
        {
            return new Point2d(t.Matrix[0, 0] * p.X + t.Matrix[0, 1] * p.Y + t.Matrix[0, 3], t.Matrix[1, 0] * p.X + t.Matrix[1, 1] * p.Y + t.Matrix[1, 3]);
        }

        public static Point2d[] TransformPoints(Point2d[] points, Transformation t) => points.Select(p => TransformPoint(p, t)).ToArray();

        /// <summary>A direction turned by the XY part of t, without translation.</summary>
        public static Point2d TransformVector(Point2d v, Transformation t)
        {
            return new Point2d(t.Matrix[0, 0] * v.X + t.Matrix[0, 1] * v.Y, t.Matrix[1, 0] * v.X + t.Matrix[1, 1] * v.Y);
        }

        /// <summary>v scaled to length 1; a zero vector stays zero.</summary>
        public static Point2d UnitVector(Point2d v)
        {
            double length = Math.Sqrt(v.X * v.X + v.Y * v.Y);
            return length == 0 ? new Point2d(0, 0) : new Point2d(v.X / length, v.Y / length);
        }

        /// <summary>
        /// The search region of an edge detection: [0] its centre, [1] its width and height, [2] the
        /// unit direction of the edge to find (angle in radians).
        /// </summary>
        public static Point2d[] GetEdgeControlPoints(Point2d center, double width, double height, float angle)
        {
            return new[] { new Point2d(center.X, center.Y), new Point2d(width, height), new Point2d(Math.Cos(angle), Math.Sin(angle)) };
        }
    }

    public static class ImageHelper
    {
        /// <summary>An 8-bit grey bitmap from one byte a pixel, rows top to bottom.</summary>
        public static Bitmap ByteArrayToGrayscaleBitmap(byte[] pixels, int width, int height)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = bitmap.Palette;
            for (int i = 0; i < 256; i++)
                palette.Entries[i] = Color.FromArgb(i, i, i);
            bitmap.Palette = palette;
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            try
            {
                for (int row = 0; row < height; row++)
                    Marshal.Copy(pixels, row * width, data.Scan0 + row * data.Stride, width);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        /// <summary>The drawing transform that turns a width x height image back by the camera rotation about its centre.</summary>
        public static Matrix PixelToDrawTransform(int width, int height)
        {
            var matrix = new Matrix();
            float rotation = DataInterface.DataInterface.Instance.Configuration?.CameraProperties?.CameraRotation ?? 0;
            matrix.RotateAt(-rotation, new PointF(width / 2f, height / 2f));
            return matrix;
        }

        /// <summary>Draws the detected lines in red over the searched image into bitmap.</summary>
        public static void DrawDetectorResults(DrawingResults results, ref Bitmap bitmap)
        {
            BitmapInfo image = results.BitmapObject;
            bitmap = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Bitmap grey = ByteArrayToGrayscaleBitmap(image.BitmapByteArray, image.Width, image.Height))
            using (var pen = new Pen(Color.Red, 2))
            {
                g.DrawImage(grey, 0, 0, image.Width, image.Height);
                foreach (DetectorResult line in results.Lines)
                    g.DrawLine(pen, line.p1.x, line.p1.y, line.p2.x, line.p2.y);
            }
        }
    }
}

namespace IpgMarkingGraphicsLibrary.IPGCommon.DLLImports
{
    using IpgMarkingGraphicsLibrary.AlignmentObjects;

    public enum EDGE_CONTROL
    {
        DARK_TO_BRIGHT,
        BRIGHT_TO_DARK,
    }

    /// <summary>Search region of an edge (see HelperMethods.GetEdgeControlPoints) and the edge polarity.</summary>
    public class EdgeParameters
    {
        public EdgeParameters(EDGE_CONTROL edgeControl, Point2d[] controlPoints)
        {
            EdgeControl = edgeControl;
            ControlPoints = controlPoints;
        }

        public EDGE_CONTROL EdgeControl { get; }
        public Point2d[] ControlPoints { get; }
    }

    /// <summary>What the vision engine is to look for and where (pixel rows and columns).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ConstructionStruct
    {
        public int algo;
        public int rowS, rowE, columnS, columnE;
        public float input_angle;
        public bool filter_flag;
        public bool box_color_shape_type;
        public int box_width, box_height;
        public bool round_shape_type;
        public int r, innerRadius, outerRadius;
    }

    /// <summary>The vision engine (64-bit build). None is here: nothing is registered or found.</summary>
    public static class Visionx64DLLImports
    {
        public static int FrameSet(int rows, int columns) => (int)VISION_ECR.NotAvailable;

        public static int construct(int maxHandles, ConstructionStruct construction, ref int index) => (int)VISION_ECR.NotAvailable;
    }

    /// <summary>The vision engine (32-bit build). None is here: nothing is registered or found.</summary>
    public static class VisionWin32DllImports
    {
        public static int FrameSet(int rows, int columns) => (int)VISION_ECR.NotAvailable;

        public static int construct(int maxHandles, ConstructionStruct construction, ref int index) => (int)VISION_ECR.NotAvailable;
    }

    /// <summary>Stand-alone detections of the vision engine; none is here, so nothing is found.</summary>
    public static class VisionDLLImports
    {
        public static int det_seam_standalone(int width, int height, byte[] image, EdgeParameters parameters, ref DetectorResult result) => (int)VISION_ECR.NotAvailable;
    }
}
