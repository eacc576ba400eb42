// Stand-in for the maker's marking graphics library (IpgMarkingGraphicsLibrary): the vector geometry
// the program computes with (points, line vectors, welding and sorting of vector lists). Written
// from the program's callers; the geometry is computed for real.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IpgMarkingGraphicsLibrary
{
    [Serializable]
    public class Point
    {
        public Point(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public static Point FromPoint3D(devDept.Geometry.Point3D p) => new Point((float)p.X, (float)p.Y, (float)p.Z);

        public double DistanceTo(Point p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y) + (Z - p.Z) * (Z - p.Z));
    }

    /// <summary>
    /// A line from Start to End.
    /// </summary>
    [Serializable]
    public class Vector
    {
        public Vector(Point start, Point end)
        {
            Start = start;
            End = end;
        }

        public Point Start { get; set; }
        public Point End { get; set; }

        public Vector Reversed() => new Vector(End, Start);
    }

    /// <summary>
    /// Order in which VectorList.Sort puts the lines.
    /// </summary>
    public enum SortType
    {
        /// <summary>Nearest next line from the end of the last, lines may be reversed.</summary>
        shortest_distance_global,
        /// <summary>By the smallest X of each line, then Y.</summary>
        X,
        /// <summary>By the smallest Y of each line, then X.</summary>
        Y,
        /// <summary>By start point, X then Y.</summary>
        Ascending,
        /// <summary>Lines that continue one another are kept one after the other, in nearest-next order.</summary>
        Continuity,
        /// <summary>The given order.</summary>
        Order,
        /// <summary>Nearest next line, as shortest_distance_global.</summary>
        Tsp,
        /// <summary>Nearest next line, then improved by 2-opt reversals.</summary>
        Fastest2Opt,
    }

    public enum FillType
    {
        None,
        LinesUniDirectional,
    }

    /// <summary>Whether all fill lines run one way or every other line runs back.</summary>
    public enum FillDirection
    {
        UniDirectional,
        BiDirectional,
    }

    /// <summary>A Width x Height rectangle centred on the origin.</summary>
    public class BoxProperties
    {
        public BoxProperties(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }
        public float Height { get; }
    }

    /// <summary>
    /// Hatching of the closed outline Outline: lines at Angle (radians) to X, Pitch apart, each
    /// shortened at both ends by half the beam diameter.
    /// </summary>
    public class FillProperties
    {
        public FillProperties(VectorList outline, double angle, float pitch, float beamDiameter, FillDirection direction, FillType fillType)
        {
            Outline = outline;
            Angle = angle;
            Pitch = pitch;
            BeamDiameter = beamDiameter;
            Direction = direction;
            FillType = fillType;
        }

        public VectorList Outline { get; }
        public double Angle { get; }
        public float Pitch { get; }
        public float BeamDiameter { get; }
        public FillDirection Direction { get; }
        public FillType FillType { get; }

        /// <summary>
        /// The hatch lines: the outline is turned by -Angle, cut by horizontal lines Pitch apart
        /// (the first half a pitch above its lowest point), the crossings are paired inside-outside
        /// (even-odd), and the pieces are turned back.
        /// </summary>
        internal List<Vector> Hatch()
        {
            var lines = new List<Vector>();
            if (Outline == null || Outline.Count == 0 || Pitch <= 0)
                return lines;
            double cos = Math.Cos(-Angle), sin = Math.Sin(-Angle);
            float z = Outline.vectors[0].Start.Z;
            var edges = Outline.vectors.Select(v => (x1: v.Start.X * cos - v.Start.Y * sin, y1: v.Start.X * sin + v.Start.Y * cos, x2: v.End.X * cos - v.End.Y * sin, y2: v.End.X * sin + v.End.Y * cos)).ToList();
            double yMin = edges.Min(e => Math.Min(e.y1, e.y2)), yMax = edges.Max(e => Math.Max(e.y1, e.y2));
            double trim = BeamDiameter / 2.0;
            int row = 0;
            for (double y = yMin + Pitch / 2.0; y < yMax; y += Pitch, row++)
            {
                var xs = edges.Where(e => (e.y1 <= y) != (e.y2 <= y)).Select(e => e.x1 + (y - e.y1) * (e.x2 - e.x1) / (e.y2 - e.y1)).OrderBy(x => x).ToList();
                var rowLines = new List<Vector>();
                for (int i = 0; i + 1 < xs.Count; i += 2)
                {
                    double a = xs[i] + trim, b = xs[i + 1] - trim;
                    if (b > a)
                        rowLines.Add(new Vector(Back(a, y, cos, sin, z), Back(b, y, cos, sin, z)));
                }
                if (Direction == FillDirection.BiDirectional && row % 2 == 1)
                {
                    rowLines.Reverse();
                    rowLines = rowLines.Select(v => v.Reversed()).ToList();
                }
                lines.AddRange(rowLines);
            }
            return lines;
        }

        private static Point Back(double x, double y, double cos, double sin, float z) => new Point((float)(x * cos + y * sin), (float)(-x * sin + y * cos), z);
    }

    /// <summary>Points: the points of a fill, Pitch apart along each fill line.</summary>
    public partial class PointList
    {
        public PointList(FillProperties fill)
        {
            foreach (Vector v in fill.Hatch())
            {
                double length = v.Start.DistanceTo(v.End);
                for (double d = 0; d <= length + 1e-6; d += fill.Pitch)
                {
                    double t = length == 0 ? 0 : d / length;
                    points.Add(new Point((float)(v.Start.X + t * (v.End.X - v.Start.X)), (float)(v.Start.Y + t * (v.End.Y - v.Start.Y)), (float)(v.Start.Z + t * (v.End.Z - v.Start.Z))));
                }
            }
        }

        public List<Point> points = new List<Point>();

        /// <summary>Columns of an encoded barcode symbol; 0 for other point lists.</summary>
        public int EncodedColumns { get; protected set; }

        /// <summary>
        /// count points (at least 2) on the circle arc from start to end that is tangent to the lines
        /// start-corner and corner-end, as a corner of the given leg length is rounded; on a
        /// straight line when the three points are in line.
        /// </summary>
        public static List<Point> GetArcPoints(Point start, Point corner, Point end, int count)
        {
            count = Math.Max(count, 2);
            // The arc's middle lies on the corner's bisector, radius away from the centre.
            Point middle = corner;
            double ax = start.X - corner.X, ay = start.Y - corner.Y, az = start.Z - corner.Z, la = Math.Sqrt(ax * ax + ay * ay + az * az);
            double bx = end.X - corner.X, by = end.Y - corner.Y, bz = end.Z - corner.Z, lb = Math.Sqrt(bx * bx + by * by + bz * bz);
            if (la > 1e-9 && lb > 1e-9)
            {
                double sx = ax / la + bx / lb, sy = ay / la + by / lb, sz = az / la + bz / lb, ls = Math.Sqrt(sx * sx + sy * sy + sz * sz);
                double cosHalf = ls / 2;
                if (ls > 1e-9 && cosHalf < 1 - 1e-9)
                {
                    double toMiddle = la / cosHalf - la * Math.Sqrt(1 - cosHalf * cosHalf) / cosHalf;
                    middle = new Point((float)(corner.X + sx / ls * toMiddle), (float)(corner.Y + sy / ls * toMiddle), (float)(corner.Z + sz / ls * toMiddle));
                }
            }
            var result = new List<Point>();
            var a = new devDept.Geometry.Vector3D(start.X, start.Y, start.Z);
            var u = new devDept.Geometry.Vector3D(middle.X - start.X, middle.Y - start.Y, middle.Z - start.Z);
            var w = new devDept.Geometry.Vector3D(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
            var n = devDept.Geometry.Vector3D.Cross(u, w);
            double nn = n.X * n.X + n.Y * n.Y + n.Z * n.Z;
            if (nn < 1e-12)
            {
                for (int i = 0; i < count; i++)
                {
                    double t = (double)i / (count - 1);
                    result.Add(new Point((float)(start.X + t * w.X), (float)(start.Y + t * w.Y), (float)(start.Z + t * w.Z)));
                }
                return result;
            }
            // Centre of the circle through the three points, relative to start.
            double uu = u.X * u.X + u.Y * u.Y + u.Z * u.Z, ww = w.X * w.X + w.Y * w.Y + w.Z * w.Z;
            var c = (devDept.Geometry.Vector3D.Cross(n, u) * ww + devDept.Geometry.Vector3D.Cross(w, n) * uu) * (1.0 / (2 * nn));
            var r0 = c * -1.0;
            double radius = Math.Sqrt(r0.X * r0.X + r0.Y * r0.Y + r0.Z * r0.Z);
            var e1 = r0 * (1.0 / radius);
            var normal = n * (1.0 / Math.Sqrt(nn));
            var e2 = devDept.Geometry.Vector3D.Cross(normal, e1);
            double AngleOf(devDept.Geometry.Vector3D p)
            {
                var d = p - c;
                double angle = Math.Atan2(d.X * e2.X + d.Y * e2.Y + d.Z * e2.Z, d.X * e1.X + d.Y * e1.Y + d.Z * e1.Z);
                return angle < 0 ? angle + 2 * Math.PI : angle;
            }
            double sweep = AngleOf(w);
            for (int i = 0; i < count; i++)
            {
                double angle = sweep * i / (count - 1);
                var p = c + e1 * (radius * Math.Cos(angle)) + e2 * (radius * Math.Sin(angle));
                result.Add(new Point((float)(a.X + p.X), (float)(a.Y + p.Y), (float)(a.Z + p.Z)));
            }
            return result;
        }
    }

    /// <summary>Parameters of a GS1 DataMatrix symbol; rows and columns 0 let the encoder choose the size.</summary>
    public class BarcodePropertiesGS1DataMatrix
    {
        public const bool IsGS1FormatDefault = true;
        public const bool IsCalculateGTINCheckDigitDefault = false;
        public const bool IsEnableFormatSelectionDefault = false;

        public BarcodePropertiesGS1DataMatrix(int isBarcodeSymbolRows, int isBarcodeSymbolColumns, bool isGS1Format, bool isCalculateGTINCheckDigit, bool isEnableFormatSelection)
        {
            BarcodeSymbolRows = isBarcodeSymbolRows;
            BarcodeSymbolColumns = isBarcodeSymbolColumns;
            IsGS1Format = isGS1Format;
            IsCalculateGTINCheckDigit = isCalculateGTINCheckDigit;
            IsEnableFormatSelection = isEnableFormatSelection;
        }

        public int BarcodeSymbolRows { get; }
        public int BarcodeSymbolColumns { get; }
        public bool IsGS1Format { get; }
        public bool IsCalculateGTINCheckDigit { get; }
        public bool IsEnableFormatSelection { get; }
    }

    public enum BarcodeType
    {
        CODE_128,
        CODE_39,
        DATA_MATRIX,
        QR_CODE,
    }

    public partial class VectorList
    {
        public VectorList()
        {
            vectors = new List<Vector>();
        }

        public VectorList(List<Vector> vectors)
        {
            this.vectors = new List<Vector>(vectors);
        }

        /// <summary>The four sides of the box, counter-clockwise from its lower left corner.</summary>
        public VectorList(BoxProperties box)
        {
            float w = box.Width / 2, h = box.Height / 2;
            var corners = new[] { new Point(-w, -h, 0), new Point(w, -h, 0), new Point(w, h, 0), new Point(-w, h, 0) };
            vectors = Enumerable.Range(0, 4).Select(i => new Vector(corners[i], corners[(i + 1) % 4])).ToList();
        }

        /// <summary>The hatch lines of the fill.</summary>
        public VectorList(FillProperties fill)
        {
            vectors = fill.Hatch();
        }

        public List<Vector> vectors;

        public int Count => vectors.Count;

        /// <summary>Columns of an encoded barcode symbol; 0 for other vector lists.</summary>
        public int EncodedColumns { get; protected set; }

        public void Append(VectorList other) => vectors.AddRange(other.vectors);

        /// <summary>
        /// Joins each line to the one before it: a start within gapTolerance of the previous end is
        /// moved onto that end.
        /// </summary>
        public void Weld(float gapTolerance)
        {
            for (int i = 1; i < vectors.Count; i++)
            {
                if (vectors[i].Start.DistanceTo(vectors[i - 1].End) <= gapTolerance)
                {
                    vectors[i] = new Vector(vectors[i - 1].End, vectors[i].End);
                }
            }
        }

        public void Sort(SortType sortType)
        {
            switch (sortType)
            {
                case SortType.Order:
                    break;
                case SortType.X:
                    vectors = vectors.OrderBy(v => Math.Min(v.Start.X, v.End.X)).ThenBy(v => Math.Min(v.Start.Y, v.End.Y)).ToList();
                    break;
                case SortType.Y:
                    vectors = vectors.OrderBy(v => Math.Min(v.Start.Y, v.End.Y)).ThenBy(v => Math.Min(v.Start.X, v.End.X)).ToList();
                    break;
                case SortType.Ascending:
                    vectors = vectors.OrderBy(v => v.Start.X).ThenBy(v => v.Start.Y).ToList();
                    break;
                case SortType.Fastest2Opt:
                    NearestNext();
                    TwoOpt();
                    break;
                default:
                    NearestNext();
                    break;
            }
        }

        /// <summary>
        /// From the first line on, each next line is the one whose nearer end is closest to the end
        /// of the last; it is reversed when its end is the nearer one.
        /// </summary>
        private void NearestNext()
        {
            if (vectors.Count < 2)
            {
                return;
            }
            var left = new List<Vector>(vectors.Skip(1));
            var sorted = new List<Vector> { vectors[0] };
            while (left.Count > 0)
            {
                Point at = sorted[sorted.Count - 1].End;
                int best = 0;
                double bestDistance = double.MaxValue;
                bool reverse = false;
                for (int i = 0; i < left.Count; i++)
                {
                    double toStart = at.DistanceTo(left[i].Start), toEnd = at.DistanceTo(left[i].End);
                    if (Math.Min(toStart, toEnd) < bestDistance)
                    {
                        best = i;
                        bestDistance = Math.Min(toStart, toEnd);
                        reverse = toEnd < toStart;
                    }
                }
                sorted.Add(reverse ? left[best].Reversed() : left[best]);
                left.RemoveAt(best);
            }
            vectors = sorted;
        }

        /// <summary>
        /// Reverses runs of lines while that shortens the travel between them.
        /// </summary>
        private void TwoOpt()
        {
            bool improved = true;
            while (improved)
            {
                improved = false;
                for (int i = 0; i < vectors.Count - 1; i++)
                {
                    for (int k = i + 1; k < vectors.Count; k++)
                    {
                        double before = Gap(i - 1, i) + Gap(k, k + 1);
                        double after = (i > 0 ? vectors[i - 1].End.DistanceTo(vectors[k].End) : 0) + (k + 1 < vectors.Count ? vectors[i].Start.DistanceTo(vectors[k + 1].Start) : 0);
                        if (after < before - 1e-9)
                        {
                            List<Vector> run = vectors.GetRange(i, k - i + 1).Select(v => v.Reversed()).Reverse().ToList();
                            vectors.RemoveRange(i, k - i + 1);
                            vectors.InsertRange(i, run);
                            improved = true;
                        }
                    }
                }
            }
        }

        private double Gap(int from, int to) => from < 0 || to >= vectors.Count ? 0 : vectors[from].End.DistanceTo(vectors[to].Start);
    }
}
