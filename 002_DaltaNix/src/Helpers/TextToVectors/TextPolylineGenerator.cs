using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DaltaNix.Helpers.TextToVectors
{
    /// <summary>
    /// Fits closed outlines (such as barcode modules) into a Width x Height box at BottomLeftX/Y,
    /// rotated by Rotation degrees about that corner, moves them by half the beam diameter for
    /// beam compensation and, with FillShape, hatches their inside at FillAngle every FillPitch.
    /// The result is PolyLine.
    /// </summary>
    public class TextPolylineGenerator
    {
        public enum BeamCompensation
        {
            None,
            Inside,
            Outside
        }

        public double BeamDiameter { get; set; }
        public BeamCompensation Compensation { get; set; }
        /// <summary>Points per curve segment; outlines made of straight lines do not use it.</summary>
        public int BezierPoints { get; set; }
        public double BottomLeftX { get; set; }
        public double BottomLeftY { get; set; }
        public int FillAngle { get; set; }
        public double FillPitch { get; set; }
        public double Width { get; set; }
        public double WidthPercent { get; set; } = 100;
        public double Height { get; set; }
        public int Rotation { get; set; }
        public bool FillShape { get; set; }

        public List<PointF[]> PolyLine { get; private set; } = new List<PointF[]>();

        /// <summary>
        /// Builds PolyLine from the outlines. With invertY the outlines' Y axis points down (rows of
        /// a matrix), so it is turned to point up.
        /// </summary>
        public void GenerateShape(List<PointF[]> outlines, bool invertY)
        {
            PolyLine = new List<PointF[]>();
            List<PointF[]> shapes = outlines.Where(o => o != null && o.Length > 1).ToList();
            if (shapes.Count == 0)
                return;

            float minX = shapes.Min(o => o.Min(p => p.X)), maxX = shapes.Max(o => o.Max(p => p.X));
            float minY = shapes.Min(o => o.Min(p => p.Y)), maxY = shapes.Max(o => o.Max(p => p.Y));
            double sx = maxX > minX ? Width * WidthPercent / 100.0 / (maxX - minX) : 1;
            double sy = maxY > minY ? Height / (maxY - minY) : 1;

            List<PointF[]> scaled = shapes.Select(o => o.Select(p => new PointF(
                (float)((p.X - minX) * sx),
                (float)((invertY ? maxY - p.Y : p.Y - minY) * sy))).ToArray()).ToList();

            double offset = Compensation == BeamCompensation.None ? 0 : BeamDiameter / 2.0;
            if (offset > 0)
                scaled = scaled.Select(o => Offset(o, scaled, Compensation == BeamCompensation.Inside ? offset : -offset)).ToList();

            List<PointF[]> result = new List<PointF[]>(scaled);
            if (FillShape && FillPitch > 0)
                result.AddRange(Hatch(scaled, FillAngle * Math.PI / 180.0, FillPitch));

            double angle = Rotation * Math.PI / 180.0, cos = Math.Cos(angle), sin = Math.Sin(angle);
            PolyLine = result.Select(o => o.Select(p => new PointF(
                (float)(BottomLeftX + p.X * cos - p.Y * sin),
                (float)(BottomLeftY + p.X * sin + p.Y * cos))).ToArray()).ToList();
        }

        /// <summary>
        /// Moves each corner of a closed outline along its bisector so that both sides move by
        /// distance, towards the inside of all outlines (even-odd) for a positive distance.
        /// </summary>
        private static PointF[] Offset(PointF[] outline, List<PointF[]> all, double distance)
        {
            bool closed = outline.Length > 2 && outline[0] == outline[outline.Length - 1];
            int n = closed ? outline.Length - 1 : outline.Length;
            if (n < 3)
                return outline;

            PointF[] moved = new PointF[outline.Length];
            for (int i = 0; i < n; i++)
            {
                PointF prev = outline[(i + n - 1) % n], p = outline[i], next = outline[(i + 1) % n];
                double[] n1 = Normal(prev, p), n2 = Normal(p, next);
                double mx = n1[0] + n2[0], my = n1[1] + n2[1], len = Math.Sqrt(mx * mx + my * my);
                if (len < 1e-9)
                {
                    moved[i] = p;
                    continue;
                }
                mx /= len;
                my /= len;
                double miter = distance / Math.Max(0.2, mx * n1[0] + my * n1[1]);
                double probe = 1e-3 * Math.Max(Math.Abs(distance), 1e-3);
                if (!Inside(new PointF((float)(p.X + mx * probe), (float)(p.Y + my * probe)), all))
                    miter = -miter;
                moved[i] = new PointF((float)(p.X + mx * miter), (float)(p.Y + my * miter));
            }
            if (closed)
                moved[n] = moved[0];
            return moved;
        }

        private static double[] Normal(PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
            return len < 1e-12 ? new double[] { 0, 0 } : new double[] { -dy / len, dx / len };
        }

        private static bool Inside(PointF point, List<PointF[]> outlines)
        {
            bool inside = false;
            foreach (PointF[] o in outlines)
            {
                for (int i = 0, j = o.Length - 1; i < o.Length; j = i++)
                {
                    if ((o[i].Y > point.Y) != (o[j].Y > point.Y) &&
                        point.X < (o[j].X - o[i].X) * (point.Y - o[i].Y) / (o[j].Y - o[i].Y) + o[i].X)
                        inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>
        /// Lines at angle, pitch apart, clipped to the inside of the outlines (even-odd).
        /// </summary>
        private static IEnumerable<PointF[]> Hatch(List<PointF[]> outlines, double angle, double pitch)
        {
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            // In a frame turned by -angle the hatch lines are horizontal.
            List<PointF[]> turned = outlines.Select(o => o.Select(p => new PointF((float)(p.X * cos + p.Y * sin), (float)(-p.X * sin + p.Y * cos))).ToArray()).ToList();
            double minY = turned.Min(o => o.Min(p => p.Y)), maxY = turned.Max(o => o.Max(p => p.Y));
            for (double y = minY + pitch / 2; y < maxY; y += pitch)
            {
                List<double> xs = new List<double>();
                foreach (PointF[] o in turned)
                {
                    for (int i = 0, j = o.Length - 1; i < o.Length; j = i++)
                    {
                        if ((o[i].Y > y) != (o[j].Y > y))
                            xs.Add(o[i].X + (y - o[i].Y) * (o[j].X - o[i].X) / (o[j].Y - o[i].Y));
                    }
                }
                xs.Sort();
                for (int k = 0; k + 1 < xs.Count; k += 2)
                {
                    yield return new[]
                    {
                        new PointF((float)(xs[k] * cos - y * sin), (float)(xs[k] * sin + y * cos)),
                        new PointF((float)(xs[k + 1] * cos - y * sin), (float)(xs[k + 1] * sin + y * cos))
                    };
                }
            }
        }
    }
}
