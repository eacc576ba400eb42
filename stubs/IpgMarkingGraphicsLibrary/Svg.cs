// Stand-in for the marking graphics library's SVG reader: the outlines of an SVG file (path, line,
// polyline, polygon, rect, circle, ellipse) as lines, curves flattened into straight pieces.
// Written from the program's caller; the file is parsed for real. Transforms and styles are not read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace IpgMarkingGraphicsLibrary
{
    /// <summary>The SVG document in Stream; each curve becomes Segments straight pieces.</summary>
    public class SvgProperties
    {
        private static readonly Regex Number = new Regex(@"[-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?");
        private static readonly Regex PathToken = new Regex(@"[MmLlHhVvCcQqZz]|[-+]?(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?");

        private readonly List<Vector> lines = new List<Vector>();
        private double x, y;

        public SvgProperties(Stream stream, int segments)
        {
            Stream = stream;
            Segments = Math.Max(segments, 1);
        }

        public Stream Stream { get; }
        public int Segments { get; }

        /// <summary>
        /// The lines of every shape outside defs, in document order, at z 0. The Y axis is turned
        /// upward (SVG's y runs down the page).
        /// </summary>
        internal List<Vector> Read()
        {
            lines.Clear();
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(Stream);
            foreach (XmlElement e in doc.GetElementsByTagName("*"))
            {
                if (e.SelectSingleNode("ancestor::*[local-name()='defs']") != null)
                    continue;
                switch (e.LocalName)
                {
                    case "path":
                        ReadPath(e.GetAttribute("d"));
                        break;
                    case "line":
                        MoveTo(Attr(e, "x1"), Attr(e, "y1"));
                        LineTo(Attr(e, "x2"), Attr(e, "y2"));
                        break;
                    case "polyline":
                    case "polygon":
                        var p = Numbers(e.GetAttribute("points"));
                        for (int i = 0; i + 1 < p.Count; i += 2)
                            if (i == 0) MoveTo(p[0], p[1]); else LineTo(p[i], p[i + 1]);
                        if (e.LocalName == "polygon" && p.Count >= 4)
                            LineTo(p[0], p[1]);
                        break;
                    case "rect":
                        double rx = Attr(e, "x"), ry = Attr(e, "y"), w = Attr(e, "width"), h = Attr(e, "height");
                        MoveTo(rx, ry);
                        LineTo(rx + w, ry);
                        LineTo(rx + w, ry + h);
                        LineTo(rx, ry + h);
                        LineTo(rx, ry);
                        break;
                    case "circle":
                    case "ellipse":
                        // Four quarter curves of Segments pieces each.
                        double cx = Attr(e, "cx"), cy = Attr(e, "cy");
                        double ax = e.LocalName == "circle" ? Attr(e, "r") : Attr(e, "rx");
                        double ay = e.LocalName == "circle" ? ax : Attr(e, "ry");
                        MoveTo(cx + ax, cy);
                        for (int i = 1; i < 4 * Segments; i++)
                        {
                            double a = i * Math.PI / (2 * Segments);
                            LineTo(cx + ax * Math.Cos(a), cy + ay * Math.Sin(a));
                        }
                        LineTo(cx + ax, cy);
                        break;
                }
            }
            return new List<Vector>(lines);
        }

        /// <summary>Path data: M, L, H, V, C, Q, Z and their relative (lower case) forms.</summary>
        private void ReadPath(string d)
        {
            double startX = 0, startY = 0;
            MoveTo(0, 0);
            char command = 'M';
            var tokens = new List<string>();
            foreach (Match m in PathToken.Matches(d ?? string.Empty))
                tokens.Add(m.Value);
            int k = 0;
            Func<double> next = () => double.Parse(tokens[k++], CultureInfo.InvariantCulture);
            while (k < tokens.Count)
            {
                if (char.IsLetter(tokens[k][0]))
                    command = tokens[k++][0];
                else if (command == 'M' || command == 'm')
                    command = command == 'M' ? 'L' : 'l';   // pairs after a move are lines
                bool relative = char.IsLower(command);
                double ox = relative ? x : 0, oy = relative ? y : 0;
                // A command short of numbers ends the path.
                int need = new[] { 0, 2, 2, 1, 1, 6, 4 }["ZMLHVCQ".IndexOf(char.ToUpper(command))];
                if (need > 0 && (k + need > tokens.Count || tokens.GetRange(k, need).Exists(t => char.IsLetter(t[0]))))
                    break;
                switch (char.ToUpper(command))
                {
                    case 'M':
                        MoveTo(ox + next(), oy + next());
                        startX = x;
                        startY = y;
                        break;
                    case 'L':
                        LineTo(ox + next(), oy + next());
                        break;
                    case 'H':
                        LineTo(ox + next(), y);
                        break;
                    case 'V':
                        LineTo(x, oy + next());
                        break;
                    case 'C':
                    case 'Q':
                        bool cubic = char.ToUpper(command) == 'C';
                        double x0 = x, y0 = y, x1 = ox + next(), y1 = oy + next();
                        double x2 = cubic ? ox + next() : x1, y2 = cubic ? oy + next() : y1;
                        double x3 = ox + next(), y3 = oy + next();
                        for (int i = 1; i <= Segments; i++)
                        {
                            double t = (double)i / Segments, s = 1 - t;
                            if (cubic)
                                LineTo(s * s * s * x0 + 3 * s * s * t * x1 + 3 * s * t * t * x2 + t * t * t * x3,
                                    s * s * s * y0 + 3 * s * s * t * y1 + 3 * s * t * t * y2 + t * t * t * y3);
                            else
                                LineTo(s * s * x0 + 2 * s * t * x1 + t * t * x3, s * s * y0 + 2 * s * t * y1 + t * t * y3);
                        }
                        break;
                    case 'Z':
                        LineTo(startX, startY);
                        command = 'M';
                        break;
                }
            }
        }

        private void MoveTo(double px, double py)
        {
            x = px;
            y = py;
        }

        /// <summary>A line from the current point to (px, py); none when the two are the same.</summary>
        private void LineTo(double px, double py)
        {
            if (px != x || py != y)
                lines.Add(new Vector(new Point((float)x, (float)-y, 0), new Point((float)px, (float)-py, 0)));
            MoveTo(px, py);
        }

        private static List<double> Numbers(string text)
        {
            var result = new List<double>();
            foreach (Match m in Number.Matches(text ?? string.Empty))
                result.Add(double.Parse(m.Value, CultureInfo.InvariantCulture));
            return result;
        }

        /// <summary>The number at the start of an attribute ("12px" gives 12); 0 when absent.</summary>
        private static double Attr(XmlElement e, string name)
        {
            var n = Numbers(e.GetAttribute(name));
            return n.Count > 0 ? n[0] : 0;
        }
    }

    public partial class VectorList
    {
        /// <summary>The outlines of the SVG document.</summary>
        public VectorList(SvgProperties svg)
        {
            vectors = svg.Read();
        }
    }
}
