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

    public enum BarcodeType
    {
        CODE_128,
    }

    public class VectorList
    {
        public VectorList(List<Vector> vectors)
        {
            this.vectors = new List<Vector>(vectors);
        }

        public List<Vector> vectors;

        public int Count => vectors.Count;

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
