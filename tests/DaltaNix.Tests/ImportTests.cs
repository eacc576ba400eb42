/*
 * Feeds small hand-written SVG and ASCII STL files through SVGShape and STLShape, which read them
 * from a stream. It checks the lines each shape puts into a viewport's block and how STLShape
 * projects lines onto its mesh. Each test writes its file to a temp path, reads the bytes back
 * into a MemoryStream and deletes the file at the end.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DaltaNix.Shapes;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>SVG import and STL line projection through the program's SVGShape and STLShape.</summary>
    public class ImportTests
    {
        [Fact]
        public void SvgPathsBecomeTheShapesLinesWithYUp()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<svg xmlns=\"http://www.w3.org/2000/svg\"><path d=\"M0 0 h10 v10 L0 10 z m20 0 q5 10 10 0\"/></svg>");
            var shape = new SVGShape { Stream = new MemoryStream(File.ReadAllBytes(file)), Segments = 2 };
            var viewport = new ViewportLayout();
            shape.ToBlockReference("svg", viewport, Color.Red, Color.Red);

            var lines = viewport.Blocks["svg"].Entities.Cast<Line>().ToList();
            // Traced: h10, v10, L0 10 and z give four lines. After z the pen is back at (0, 0), so
            // m20 0 moves to (20, 0). The quadratic curve is then cut into Segments = 2 lines.
            Assert.Equal(6, lines.Count);                                   // closed square, curve in 2 pieces
            Assert.Equal(new Point3D(10, -10, 0), lines[1].EndPoint);
            Assert.Equal(new Point3D(0, 0, 0), lines[3].EndPoint);
            // At t = 0.5 the curve from (20, 0) with control (25, 10) and end (30, 0) passes
            // (0.25·20 + 0.5·25 + 0.25·30, 0.5·10) = (25, 5), and y is negated as in lines[1].
            Assert.Equal(new Point3D(25, -5, 0), lines[4].EndPoint);        // relative curve from (20, 0)
            File.Delete(file);
        }

        [Fact]
        public void StlProjectionMovesLineEndsAlongTheRaysFromThePoint()
        {
            string file = Path.GetTempFileName();
            // The two facets make the square from -10 to 10 in x and y at z = 0.
            File.WriteAllText(file, "solid t\n facet normal 0 0 1\n  outer loop\n   vertex -10 -10 0\n   vertex 10 -10 0\n   vertex 10 10 0\n"
                + "  endloop\n endfacet\n facet normal 0 0 1\n  outer loop\n   vertex -10 -10 0\n   vertex 10 10 0\n   vertex -10 10 0\n  endloop\n endfacet\nendsolid t\n");
            var shape = new STLShape { Stream = new MemoryStream(File.ReadAllBytes(file)) };
            shape.ToBlockReference("stl", new ViewportLayout(), Color.Red, Color.Red);

            var lines = new List<Line> { new Line(new Point3D(1, 0, 5), new Point3D(2, 0, 5)), new Line(new Point3D(1, 0, 5), new Point3D(20, 0, 5)) };
            // Rays from (0, 0, 10) through points at z = 5 reach z = 0 at twice their x: (1, 0, 5)
            // goes to (2, 0, 0) and (2, 0, 5) to (4, 0, 0). Through (20, 0, 5) the ray lands at x
            // = 40, outside the square, so that line is removed from the list passed by ref.
            shape.ProjectLinesToSTL(ref lines, new Point3D(0, 0, 10));

            Assert.Single(lines);                                            // the second line's end misses the mesh
            Assert.Equal(new Point3D(2, 0, 0), lines[0].StartPoint);
            Assert.Equal(new Point3D(4, 0, 0), lines[0].EndPoint);
            File.Delete(file);
        }
    }
}
