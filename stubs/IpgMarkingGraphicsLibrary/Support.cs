// Stand-in for the marking graphics library's projection support: lines projected onto a triangle
// mesh from a point (central projection), computed for real. Written from the program's caller.
using System;
using System.Collections.Generic;
using devDept.Eyeshot.Entities;

namespace IpgMarkingGraphicsLibrary
{
    public static class Support
    {
        /// <summary>
        /// Each line end is moved along the ray from point through it to the first mesh triangle
        /// that ray meets. A line with an end whose ray meets no triangle is left out of projected.
        /// </summary>
        public static void ProjectOntoMesh(Mesh mesh, Point point, List<Vector> lines, ref List<Vector> projected)
        {
            foreach (Vector line in lines)
            {
                Point start = ProjectPoint(mesh, point, line.Start), end = ProjectPoint(mesh, point, line.End);
                if (start != null && end != null)
                {
                    projected.Add(new Vector(start, end));
                }
            }
        }

        /// <summary>The nearest hit of the ray from origin through p (Moeller-Trumbore), or null.</summary>
        private static Point ProjectPoint(Mesh mesh, Point origin, Point p)
        {
            double dx = p.X - origin.X, dy = p.Y - origin.Y, dz = p.Z - origin.Z;
            if (dx == 0 && dy == 0 && dz == 0)
            {
                return null;
            }
            double best = double.MaxValue;
            foreach (IndexTriangle t in mesh.Triangles)
            {
                var a = mesh.Vertices[t.V1];
                var b = mesh.Vertices[t.V2];
                var c = mesh.Vertices[t.V3];
                double e1x = b.X - a.X, e1y = b.Y - a.Y, e1z = b.Z - a.Z;
                double e2x = c.X - a.X, e2y = c.Y - a.Y, e2z = c.Z - a.Z;
                double px = dy * e2z - dz * e2y, py = dz * e2x - dx * e2z, pz = dx * e2y - dy * e2x;
                double det = e1x * px + e1y * py + e1z * pz;
                if (Math.Abs(det) < 1e-12)
                {
                    continue;
                }
                double sx = origin.X - a.X, sy = origin.Y - a.Y, sz = origin.Z - a.Z;
                double u = (sx * px + sy * py + sz * pz) / det;
                double qx = sy * e1z - sz * e1y, qy = sz * e1x - sx * e1z, qz = sx * e1y - sy * e1x;
                double v = (dx * qx + dy * qy + dz * qz) / det;
                double s = (e2x * qx + e2y * qy + e2z * qz) / det;
                if (u >= 0 && v >= 0 && u + v <= 1 && s > 1e-9 && s < best)
                {
                    best = s;
                }
            }
            return best == double.MaxValue ? null : new Point((float)(origin.X + best * dx), (float)(origin.Y + best * dy), (float)(origin.Z + best * dz));
        }
    }
}
