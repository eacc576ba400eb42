using System;
using System.Collections.Generic;
using System.Linq;
using devDept.Eyeshot.Entities;
using System.ComponentModel;
using Point = devDept.Geometry.Point3D;
using devDept.Geometry;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace DaltaNix.Helpers
{
    class Utils
    {
        /// <summary>
        /// Blocks the calling thread for about timeOut ms, rounded down to whole 100 ms steps, so
        /// it is meant to run off the UI thread. For example, timeOut 250 restores the colour after
        /// 200 ms, and timeOut under 100 restores it at once.
        /// </summary>
        public static void BlurringFunc(System.Windows.Forms.Control control, int timeOut, Color colorToChange)
        {
            // Return without doing anything if animations are disabled
            if (!Globals.EnableProcessingWindowAnimations)
                return ;

            // The control can be closed during the wait; a second check guards the restore.
            if (control.IsDisposed || !control.Created)
                return ;

            //if the colors are same return immediately to save time
            Color colorToRetain = control.BackColor;
            if (colorToChange == colorToRetain)
                return;

            try
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(delegate
                    {
                        control.BackColor = colorToChange;
                    }));
                }
                else
                {
                    control.BackColor = colorToChange;
                }
            }
            catch { }

            int iterations = timeOut / 100;
            for (int i = 0; i < iterations; i++)
            {
                Thread.Sleep(100);
            }

            if (control.IsDisposed || !control.Created)
                return;

            try
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(delegate
                    {
                        control.BackColor = colorToRetain;
                    }));
                }
                else
                {
                    control.BackColor = colorToRetain;
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the node colours directly, so this must run on the UI thread, which stays blocked
        /// for the duration. A selected node is restored to the system highlight colours rather
        /// than the colours it had.
        /// </summary>
        public static void BlurringFunc(TreeNode node, int timeOut, Color colorToChange, bool selected)
        {
            // Return without doing anything if animations are disabled
            if (!Globals.EnableProcessingWindowAnimations)
                return;

            Color colorToRetain = node.BackColor;
			Color colorToRetainFore = node.ForeColor;
			if (selected)
                colorToRetain = Color.FromKnownColor(KnownColor.Highlight);

            //if the colors are same return immediately to save time
            if (colorToChange == colorToRetain)
                return;

            node.BackColor = colorToChange;

            int iterations = timeOut / 100;
            for(int i=0; i <iterations; i++)
            {
                Thread.Sleep(100);
            }

            if (selected)
            {
                node.ForeColor = Color.FromKnownColor(KnownColor.HighlightText);
                node.BackColor = Color.FromKnownColor(KnownColor.Highlight);
            }
            else
            {
                node.ForeColor = colorToRetainFore;
                node.BackColor = colorToRetain;
            }
        }

        /// <summary>
        /// Colours one cell; row and column indexes must be valid or the indexer throws. Runs
        /// directly on the calling thread.
        /// </summary>
        public static void BlurringFunc(DataGridView control, int timeOut, Color colorToChange, int rowIndex, int columnIndex)
        {
            // Return without doing anything if animations are disabled
            if (!Globals.EnableProcessingWindowAnimations)
                return;

            Color colorToRetain = control[columnIndex, rowIndex].Style.BackColor;

            //if the colors are same return immediately to save time
            if (colorToChange == colorToRetain)
                return;

            control[columnIndex, rowIndex].Style.BackColor = colorToChange;

            int iterations = timeOut / 100;
            for (int i = 0; i < iterations; i++)
            {
                Thread.Sleep(100);
            }

            control[columnIndex, rowIndex].Style.BackColor = colorToRetain;
        }

        /// <summary>
        /// Function to trim the value to the specified precision
        /// </summary>
        /// <param name="inVal">Double input value</param>
        /// <param name="precision">Precision of the nmber, default of 2 i.e. X.XX</param>
        /// <returns>Trimmed value, as double for easier conversion</returns>
        public static double TrimValue(double inVal, int precision=2)
        {
            String precisionFormat = "n" + precision.ToString();
            return double.Parse(inVal.ToString(precisionFormat));
        }

        /// <summary>
        /// Function to trim the value to the specified precision
        /// </summary>
        /// <param name="inVal">Float input value</param>
        /// <param name="precision">Precision of the nmber, default of 2 i.e. X.XX</param>
        /// <returns>Trimmed value</returns>
        public static float TrimValue(float inVal, int precision = 2)
        {
            String precisionFormat = "n" + precision.ToString();
            return float.Parse(inVal.ToString(precisionFormat));
        }


        /// <summary>
        /// Function to trim the coordinates of a point to a precision of 2 i.e. X.XX
        /// </summary>
        /// <param name="inVal">Point instance</param>
        /// <returns>Trimmed value</returns>
        public static Point TrimValue(Point inVal)
        {
            // Point3D is a class, so the caller's point is changed in place and also returned.
            inVal.X = TrimValue(inVal.X, 2);
            inVal.Y = TrimValue(inVal.Y, 2);
            inVal.Z = TrimValue(inVal.Z, 2);

            return inVal;
        }

        public static List<Point> GetCurvePoints(Point start, Point end, Point point)
        {
            List<Point> pts3D = new List<Point>();


            IpgMarkingGraphicsLibrary.Point pp = IpgMarkingGraphicsLibrary.Point.FromPoint3D(point);



            IpgMarkingGraphicsLibrary.Point sp = IpgMarkingGraphicsLibrary.Point.FromPoint3D(start);
            IpgMarkingGraphicsLibrary.Point ep = IpgMarkingGraphicsLibrary.Point.FromPoint3D(end);

            // 12 is passed to the arc routine as its point-count setting; the result runs from
            // start to end, rounding the corner at point.
            List<IpgMarkingGraphicsLibrary.Point> List1 = IpgMarkingGraphicsLibrary.PointList.GetArcPoints(sp, pp, ep, 12);

            List1.ForEach(pt =>
                        {
                            pts3D.Add(new Point(pt.X, pt.Y, pt.Z));
                        });

            // Distinct relies on Point3D equality and drops repeated points, for example an arc
            // endpoint that appears twice.
            return pts3D.Distinct().ToList();
        }
		public static List<Point> SplitLine(Point start, Point end, double maxLength)
		{
			List<Point> pts3D = new List<Point>();

			// Returns no points, not even the ends, when the segment is shorter than maxLength.
			if (Point.Distance(start, end) < maxLength)
				return pts3D;

			Line l = new Line(start, end);

			pts3D = new List<Point3D>(l.GetPointsByLength(maxLength));

			// The temporary Line is disposed once its points are copied out.
			l.Dispose();

			return pts3D;

		}
		/// <summary>
		/// Depth-first pre-order: each node comes before its children, and the children are walked
		/// lazily.
		/// </summary>
		public static IEnumerable<TreeNode> GetTreeNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode subNode in GetTreeNodes(node.Nodes))
                    yield return subNode;
            }
        }

        public static PropertyGrid GetPropertyGrid(ITypeDescriptorContext context)
        {
            if (null == context)
                return null;
            // The editor service is taken to be a control whose parent is the grid, which holds
            // when the editor is shown inside a PropertyGrid; any other case returns null.
            Control ctlTmp = context.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) as Control;
            if (null == ctlTmp)
                return null;
            return ctlTmp.Parent as PropertyGrid;
        }

        public static bool IsPropertyGridInMultiView(ITypeDescriptorContext context)
        {
            PropertyGrid grid = GetPropertyGrid(context);
            if (null == grid)
	            return false;
            object [] objs = grid.SelectedObjects;
            return (null != objs && objs.Length > 1);
        }

        /// <summary>
        /// Find the distance between 2 points
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <returns></returns>
        public static double GetDistance(PointF point1, PointF point2)
        {
            double xDist = point2.X - point1.X;
            double yDist = point2.Y - point1.Y;

            return Math.Sqrt(xDist * xDist + yDist * yDist);
        }


        /// <summary>
        /// Transform a point in 3 dimensions
        /// </summary>
        /// <param name="A"></param>
        /// <param name="P"></param>
        /// <returns></returns>
        public static ScanPackHelper.Point_3d_type XformPoint(ScanPackHelper.Xform_3d_type A, ScanPackHelper.Point_3d_type P)
        {
            ScanPackHelper.Point_3d_type Pt;

            // Affine transform: the columns (X, Y, Z) are the basis axes and D is the translation.
            // For example, with the identity basis and D = (1, 2, 3), (0, 0, 0) maps to (1, 2, 3).
            Pt.x = A.Xx * P.x + A.Yx * P.y + A.Zx * P.z + A.Dx;
            Pt.y = A.Xy * P.x + A.Yy * P.y + A.Zy * P.z + A.Dy;
            Pt.z = A.Xz * P.x + A.Yz * P.y + A.Zz * P.z + A.Dz;

            return Pt;
        }

        /// <summary>
        /// This method will replace any escaped CR(Carriage Return)/LF(Line Feed) sequences in the input string with the actual characters
        /// For example, for the input string "Replenish.\\r\\nAre you sure?", this method will return "Replenish.\r\nAre you sure?"
        /// </summary>
        /// <param name="s">Input string</param>
        /// <returns>string with appropriate CR/LF replacements</returns>
        public static string ParseCRLF(String s)
        {
            // Null or empty input gives an empty string, never null.
            if (string.IsNullOrEmpty(s))
                return "";
            return s.Replace("\\r", Convert.ToChar(13).ToString()).Replace("\\n", Convert.ToChar(10).ToString());
        }

        /// <summary>
        /// Convert a bitmap image to gray scale
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static Bitmap MakeGrayscale(System.Drawing.Bitmap original)
        {
           //create a blank bitmap the same size as original
           Bitmap newBitmap = new Bitmap(original.Width, original.Height);

           //get a graphics object from the new image
           Graphics g = Graphics.FromImage(newBitmap);

           //create the grayscale ColorMatrix
           ColorMatrix colorMatrix = new ColorMatrix(
              new float[][] 
              {
                 new float[] {.3f, .3f, .3f, 0, 0},
                 new float[] {.59f, .59f, .59f, 0, 0},
                 new float[] {.11f, .11f, .11f, 0, 0},
                 new float[] {0, 0, 0, 1, 0},
                 new float[] {0, 0, 0, 0, 1}
              });

           //create some image attributes
           ImageAttributes attributes = new ImageAttributes();

           //set the color matrix attribute
           attributes.SetColorMatrix(colorMatrix);

           //draw the original image on the new image
           //using the grayscale color matrix
           g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 
              0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

           //dispose the Graphics object
           g.Dispose();
           return newBitmap;
        }



        /// <summary>
        /// Find the shorest distance between all points in a given list
        /// </summary>
        /// <param name="PointsList"></param>
        /// <returns></returns>
        public static double FindShortestDistance(List<devDept.Eyeshot.Entities.Point> PointsList)
        {
            // Returns 999999999 when the list has fewer than 2 points; an empty list throws inside
            // SortByDistance.
            double dMinDist = 999999999.0;

            // The sort removes items from its input list, so it is given a clone to keep the
            // caller's list intact.
            List<devDept.Eyeshot.Entities.Point> tmpPointsList =
                SortByDistance(PointsList.Clone());

            dMinDist = 999999999.0;

            for (int i = 0; i < tmpPointsList.Count - 1; i++)
            {
                double dist = Point3D.Distance(tmpPointsList[i].StartPoint, tmpPointsList[i + 1].StartPoint);
                if (dist < dMinDist)
                    dMinDist = dist;
            }

            return dMinDist;
        }

        /// <summary>
        /// Sort a list of points by shortest distance
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static List<devDept.Eyeshot.Entities.Point> SortByDistance(List<devDept.Eyeshot.Entities.Point> lst)
        {
            //sort by shortest distance     
            List<devDept.Eyeshot.Entities.Point> srtLst = new List<devDept.Eyeshot.Entities.Point>();
            // The greedy nearest-neighbour path starts at the point closest to the origin. It uses
            // only X and Y, so Z is ignored.
            srtLst.Add(lst.ElementAt(NearestPoint(new devDept.Eyeshot.Entities.Point(0, 0, 0), lst)));
            lst.Remove(srtLst[0]);

            // i and j rise together while lst.Count falls by one each pass, so this loops until
            // lst is empty.
            for (int i = 0, j = 0; j < lst.Count + i; i++, j++)
            {
                srtLst.Add(lst.ElementAt(NearestPoint(srtLst[srtLst.Count - 1], lst)));
                lst.Remove(srtLst[srtLst.Count - 1]);
            }

            return srtLst;
        }

        /// <summary>
        /// Find the nearest pt from a given pt in a list
        /// </summary>
        /// <param name="srcPt"></param>
        /// <param name="lookIn"></param>
        /// <returns></returns>
        private static int NearestPoint(devDept.Eyeshot.Entities.Point srcPt, List<devDept.Eyeshot.Entities.Point> lookIn)
        {
            // Ties keep the first index. An empty list returns index 0.
            KeyValuePair<double, int> dscIndx = new KeyValuePair<double, int>();

            for (int i = 0; i < lookIn.Count; i++)
            {
                double dDistance = Math.Sqrt(
                Math.Pow((srcPt.StartPoint.X - lookIn[i].StartPoint.X), 2) +
                Math.Pow((srcPt.StartPoint.Y - lookIn[i].StartPoint.Y), 2));
                if (i == 0)
                {
                    dscIndx = new KeyValuePair<double, int>(dDistance, i);
                }

                else if (dDistance < dscIndx.Key)
                {
                    dscIndx = new KeyValuePair<double, int>(dDistance, i);
                }
            }
            return dscIndx.Value;
        }


        /// <summary>
        /// Find the shorest distance between all points in a given list
        /// </summary>
        /// <param name="PointsList"></param>
        /// <returns></returns>
        public static double FindShortestDistance(List<Point3D> PointsList)
        {
            double dMinDist = 999999999.0;

            List<Point3D> tmpPointsList = SortByDistance(PointsList.Clone());

            dMinDist = 999999999.0;

            for (int i = 0; i < tmpPointsList.Count - 1; i++)
            {
                double dist = Point3D.Distance(tmpPointsList[i], tmpPointsList[i + 1]);
                if (dist < dMinDist)
                    dMinDist = dist;
            }

            return dMinDist;
        }

        /// <summary>
        /// Sort a list of points by shortest distance
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static List<Point3D> SortByDistance(List<Point3D> lst)
        {
            //sort by shortest distance     
            List<Point3D> srtLst = new List<Point3D>();
            srtLst.Add(lst.ElementAt(NearestPoint(new Point3D(0, 0, 0), lst)));
            lst.Remove(srtLst[0]);

            for (int i = 0, j = 0; j < lst.Count + i; i++, j++)
            {
                srtLst.Add(lst.ElementAt(NearestPoint(srtLst[srtLst.Count - 1], lst)));
                lst.Remove(srtLst[srtLst.Count - 1]);
            }

            return srtLst;
        }

        /// <summary>
        /// Find the nearest pt from a given pt in a list
        /// </summary>
        /// <param name="srcPt"></param>
        /// <param name="lookIn"></param>
        /// <returns></returns>
        private static int NearestPoint(Point3D srcPt, List<Point3D> lookIn)
        {
            KeyValuePair<double, int> dscIndx = new KeyValuePair<double, int>();

            for (int i = 0; i < lookIn.Count; i++)
            {
                double dDistance = Math.Sqrt(
                Math.Pow((srcPt.X - lookIn[i].X), 2) +
                Math.Pow((srcPt.Y - lookIn[i].Y), 2));
                if (i == 0)
                {
                    dscIndx = new KeyValuePair<double, int>(dDistance, i);
                }

                else if (dDistance < dscIndx.Key)
                {
                    dscIndx = new KeyValuePair<double, int>(dDistance, i);
                }
            }
            return dscIndx.Value;
        }

        /// <summary>
        /// This function finds the font that fits within the given sizes
        /// </summary>
        /// <param name="g"></param>
        /// <param name="longString"></param>
        /// <param name="Room"></param>
        /// <param name="PreferedFont"></param>
        /// <returns></returns>
        public static Font FindFont(Graphics g, string longString, Size Room, Font PreferedFont)
        {
            // Compute the size of the string as well as the sizes of width and height
            // of the string divided by the container's width and height
            SizeF RealSize = g.MeasureString(longString, PreferedFont);
            // Room's int division by float promotes to float. The smaller ratio is used so the
            // text fits in both directions.
            float HeightScaleRatio = Room.Height / RealSize.Height;
            float WidthScaleRatio = Room.Width / RealSize.Width;

            float ScaleRatio;
            if (HeightScaleRatio < WidthScaleRatio)
                ScaleRatio = HeightScaleRatio;
            else
                ScaleRatio = WidthScaleRatio;

            //reduce the font size until the string fits in the text area
            float ScaleFontSize = PreferedFont.Size * ScaleRatio;
            // Because in the case of using a small font
            // ScaleFontSize will be = 0 so I need to test this
            if (ScaleFontSize > 0)
            {
                // The new Font belongs to the caller, who must dispose it; the preferred font is
                // returned only when the scale is not positive.
                return new Font(PreferedFont.FontFamily, ScaleFontSize);
            }
            else
                return PreferedFont;
        }


        #region Bypass Security
        public static bool IsBypassedSecurity()
        {
            int bypassSecurity = -1;

            // Read the registry key
            Object keyVal = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ZALMETO\" + Application.ProductName, "BypassSecurity", -1);

            if (null != keyVal) // registry key exists
            {
                // The cast throws if the value is stored as anything other than a DWORD; the
                // default -1 applies only when the value is absent under an existing key.
                bypassSecurity = (int)keyVal;
            }

            return bypassSecurity == 1;
        }
        #endregion
    }
}
