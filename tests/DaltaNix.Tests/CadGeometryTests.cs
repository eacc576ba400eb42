/*
 * Checks the link between the controller's transform type and the CAD library's geometry. One test
 * converts a rotation plus shift and traces a point there and back. Two others load an in-memory
 * ASCII STL through ToBlockReference and then project points vertically onto its facets.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using devDept.Geometry;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    public class CadGeometryTests
    {
        [Fact]
        public void ConvertTransform_MovesAPointAndItsInverseMovesItBack()
        {
            // A quarter turn about Z followed by a shift of (10, 20, 30), as the controller's xform holds it.
            var xform = new Xform_3d_type { Xx = 0, Yx = -1, Zx = 0, Dx = 10, Xy = 1, Yy = 0, Zy = 0, Dy = 20, Xz = 0, Yz = 0, Zz = 1, Dz = 30 };
            Transformation t = KinematicsHelper.ConvertTransform(xform);

            // Trace with the first row Xx, Yx, Zx, Dx: x = 0·1 − 1·2 + 0·3 + 10 = 8. Likewise y =
            // 1·1 + 20 = 21 and z = 1·3 + 30 = 33.
            Point3D moved = t * new Point3D(1, 2, 3);
            Assert.Equal(8, moved.X, 6);
            Assert.Equal(21, moved.Y, 6);
            Assert.Equal(33, moved.Z, 6);

            // Invert changes t in place, so afterwards t maps the moved point back to (1, 2, 3).
            t.Invert();
            Point3D back = t * moved;
            Assert.Equal(1, back.X, 6);
            Assert.Equal(2, back.Y, 6);
            Assert.Equal(3, back.Z, 6);
        }

        [Fact]
        public void StlShape_ReadsAnAsciiStlAndProjectsPointsOntoIt()
        {
            var stl = new StringBuilder("solid t\n facet normal 0 0 1\n  outer loop\n");
            stl.Append("   vertex 0 0 1\n   vertex 10 0 2\n   vertex 0 10 3\n  endloop\n endfacet\nendsolid t\n");
            var shape = new STLShape { Stream = new MemoryStream(Encoding.ASCII.GetBytes(stl.ToString())) };
            var viewport = new CADScanning.CADScanning();
            // The mesh is read from Stream by this call, so both tests make it before projecting.
            shape.ToBlockReference("stl", viewport, Color.Red, Color.Red);

            var points = new List<Point3D> { new Point3D(1, 1, 0), new Point3D(20, 20, -5) };
            // The points are updated in place through ref; only their Z values are asserted.
            shape.ProjectPointsToSTL(ref points);

            Assert.Equal(3, points[0].Z, 6);   // inside the triangle: its highest vertex
            Assert.Equal(-5, points[1].Z, 6);  // outside: unchanged
        }

        [Fact]
        public void StlShape_ProjectsAPointOntoTheTopOfTwoFacetsAboveIt()
        {
            var stl = new StringBuilder("solid t\n");
            // Two identical triangles are written at heights 5 and 1, the higher one first; the
            // point lying over both is expected to get 5.
            foreach (int z in new[] { 5, 1 })
                stl.Append($" facet normal 0 0 1\n  outer loop\n   vertex 0 0 {z}\n   vertex 10 0 {z}\n   vertex 0 10 {z}\n  endloop\n endfacet\n");
            stl.Append("endsolid t\n");
            var shape = new STLShape { Stream = new MemoryStream(Encoding.ASCII.GetBytes(stl.ToString())) };
            shape.ToBlockReference("stl", new CADScanning.CADScanning(), Color.Red, Color.Red);

            var points = new List<Point3D> { new Point3D(1, 1, 0) };
            shape.ProjectPointsToSTL(ref points);

            Assert.Equal(5, points[0].Z, 6);
        }
    }
}
