// Stand-in for devDept.Eyeshot.Entities (the entities of the Eyeshot CAD library, not served here).
// Entities hold and transform their geometry for real; nothing is drawn in 3D.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Geometry;

namespace devDept.Eyeshot.Entities
{
    [Serializable]
    public abstract class Entity : ICloneable, IDisposable
    {
        public virtual bool Selected { get; set; }
        public bool Visible { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public bool Lighted { get; set; } = true;
        public Color Color { get; set; } = Color.Black;
        public colorMethodType ColorMethod { get; set; }
        public float LineWeight { get; set; } = 1;
        public colorMethodType LineWeightMethod { get; set; }
        public colorMethodType LineTypeMethod { get; set; }
        /// <summary>Dash lengths (positive) and gaps (negative); null for a solid line.</summary>
        public float[] LineTypePattern { get; set; }
        public object EntityData { get; set; }
        public string LayerName { get; set; }

        /// <summary>The points that define the entity; TransformBy moves them.</summary>
        public Point3D[] Vertices { get; set; } = new Point3D[0];

        public Point3D BoxMin { get; protected set; }
        public Point3D BoxMax { get; protected set; }
        public Size3D BoxSize => BoxMin == null ? new Size3D(0, 0, 0) : new Size3D(BoxMin, BoxMax);

        protected Entity() { }

        protected Entity(IEnumerable<Point3D> vertices)
        {
            Vertices = vertices.Select(p => (Point3D)p.Clone()).ToArray();
            UpdateBoundingBox();
        }

        public virtual void TransformBy(Transformation transformation)
        {
            foreach (var v in Vertices)
                v.TransformBy(transformation);
            UpdateBoundingBox();
        }

        public void Translate(double dx, double dy, double dz)
        {
            var t = new Transformation();
            t.Translation(dx, dy, dz);
            TransformBy(t);
        }

        public void Translate(Vector3D delta) => Translate(delta.X, delta.Y, delta.Z);

        /// <summary>Rotates by <paramref name="angle"/> radians about the axis through <paramref name="center"/>.</summary>
        public void Rotate(double angle, Vector3D axis, Point3D center)
        {
            Transformation to = new Transformation(), rotate = new Transformation(), back = new Transformation();
            to.Translation(-center.X, -center.Y, -center.Z);
            rotate.Rotation(angle, axis);
            back.Translation(center.X, center.Y, center.Z);
            TransformBy(back * rotate * to);
        }

        /// <summary>Scales about the origin.</summary>
        public void Scale(double sx, double sy, double sz) => Scale(Point3D.Origin, sx, sy, sz);

        /// <summary>Scales about <paramref name="center"/>.</summary>
        public void Scale(Point3D center, double sx, double sy, double sz)
        {
            Transformation to = new Transformation(), scale = new Transformation(), back = new Transformation();
            to.Translation(-center.X, -center.Y, -center.Z);
            scale.Scale(sx, sy, sz);
            back.Translation(center.X, center.Y, center.Z);
            TransformBy(back * scale * to);
        }

        /// <summary>Recomputes what is derived from the geometry (here its box); the tolerance is not needed.</summary>
        public virtual void Regen(double chordalError) => UpdateBoundingBox();

        public virtual void Dispose() { }

        /// <summary>The corners of the entity's own extent, used for its box.</summary>
        protected virtual IEnumerable<Point3D> ExtentPoints() => Vertices;

        /// <summary>Recomputes BoxMin and BoxMax from the entity's geometry.</summary>
        public virtual void UpdateBoundingBox()
        {
            var points = ExtentPoints().ToList();
            if (points.Count == 0) { BoxMin = BoxMax = null; return; }
            BoxMin = new Point3D(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z));
            BoxMax = new Point3D(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z));
        }

        public virtual object Clone()
        {
            var copy = (Entity)MemberwiseClone();
            copy.Vertices = Vertices.Select(p => (Point3D)p.Clone()).ToArray();
            return copy;
        }
    }

    [Serializable]
    public class Point : Entity
    {
        public float PointSize { get; set; } = 1;
        /// <summary>The point itself (changing its coordinates moves the point).</summary>
        public Point3D Position => Vertices[0];
        public Point3D StartPoint => Vertices[0];
        public Point3D EndPoint => Vertices[0];

        public Point(Point3D position) : base(new[] { position }) { }
        public Point(Point3D position, float size) : this(position) { PointSize = size; }
        public Point(double x, double y, double z) : this(new Point3D(x, y, z)) { }
    }

    public interface ICurve
    {
        Point3D StartPoint { get; }
        Point3D EndPoint { get; }
        double Length();
    }

    [Serializable]
    public abstract class Curve : Entity, ICurve
    {
        protected Curve(IEnumerable<Point3D> vertices) : base(vertices) { }

        public virtual Point3D StartPoint
        {
            get { return Vertices[0]; }
            set { Vertices[0] = value; UpdateBoundingBox(); }
        }

        public virtual Point3D EndPoint
        {
            get { return Vertices[Vertices.Length - 1]; }
            set { Vertices[Vertices.Length - 1] = value; UpdateBoundingBox(); }
        }
        public virtual Point3D[] ControlPoints => Vertices;

        public virtual double Length()
        {
            double l = 0;
            for (int i = 1; i < Vertices.Length; i++)
                l += Vertices[i - 1].DistanceTo(Vertices[i]);
            return l;
        }

        /// <summary>Turns the curve around: the start becomes the end.</summary>
        public virtual void Reverse() => Vertices = Vertices.Reverse().ToArray();

        /// <summary>The point at distance <paramref name="s"/> along the vertices (clamped to the ends).</summary>
        protected Point3D PointAtLength(double s)
        {
            for (int i = 1; i < Vertices.Length; i++)
            {
                double l = Vertices[i - 1].DistanceTo(Vertices[i]);
                if (s <= l && l > 0)
                    return Vertices[i - 1] + (Vertices[i] - Vertices[i - 1]) * (s / l);
                s -= l;
            }
            return (Point3D)EndPoint.Clone();
        }

        /// <summary>The points that divide the curve into pieces no longer than <paramref name="maxLength"/>
        /// (equal pieces; the ends are not included).</summary>
        public Point3D[] GetPointsByLength(double maxLength)
        {
            double total = Length();
            if (maxLength <= 0 || total <= maxLength) return new Point3D[0];
            int pieces = (int)Math.Ceiling(total / maxLength);
            return Enumerable.Range(1, pieces - 1).Select(i => PointAtLength(total * i / pieces)).ToArray();
        }
    }

    [Serializable]
    public class Line : Curve
    {
        public Line(Point3D start, Point3D end) : base(new[] { start, end }) { }
        public Line(double x1, double y1, double x2, double y2) : this(new Point3D(x1, y1), new Point3D(x2, y2)) { }
        public Line(double x1, double y1, double z1, double x2, double y2, double z2) : this(new Point3D(x1, y1, z1), new Point3D(x2, y2, z2)) { }
        public Line(Segment3D segment) : this(segment.P0, segment.P1) { }

        public override Point3D[] ControlPoints => new Point3D[0];
        public Point3D MidPoint => (StartPoint + EndPoint) / 2;

        /// <summary>Splits the line at the given points (taken in order along it); false when there is nothing to split.</summary>
        public bool SplitBy(IList<Point3D> points, out ICurve[] pieces)
        {
            pieces = null;
            if (points == null || points.Count == 0) return false;
            var cuts = new List<Point3D> { StartPoint };
            cuts.AddRange(points.OrderBy(p => p.DistanceTo(StartPoint)));
            cuts.Add(EndPoint);
            pieces = Enumerable.Range(0, cuts.Count - 1).Select(i => (ICurve)new Line(cuts[i], cuts[i + 1])
            {
                Color = Color, ColorMethod = ColorMethod, LayerName = LayerName, LineWeight = LineWeight, EntityData = EntityData
            }).ToArray();
            return true;
        }
    }

    [Serializable]
    public class LinearPath : Curve
    {
        public LinearPath(IEnumerable<Point3D> vertices) : base(vertices) { }
        public LinearPath(params Point3D[] vertices) : base(vertices) { }

        public override Point3D[] ControlPoints => Vertices.Skip(1).Take(Math.Max(0, Vertices.Length - 2)).ToArray();
    }

    [Serializable]
    public class Circle : Curve
    {
        public double Radius { get; private set; }
        public Point3D Center => Vertices[0];

        /// <summary>A circle in the XY plane through (x, y, z) at its centre.</summary>
        public Circle(double x, double y, double z, double radius) : base(new[] { new Point3D(x, y, z) }) { Radius = radius; UpdateBoundingBox(); }
        public Circle(Point3D center, double radius) : this(center.X, center.Y, center.Z, radius) { }

        public override Point3D StartPoint => new Point3D(Center.X + Radius, Center.Y, Center.Z);
        public override Point3D EndPoint => StartPoint;
        public override Point3D[] ControlPoints => new Point3D[0];
        public override double Length() => 2 * Math.PI * Radius;

        public override void TransformBy(Transformation transformation)
        {
            Radius *= transformation.ScaleFactorX;
            base.TransformBy(transformation);
        }

        protected override IEnumerable<Point3D> ExtentPoints() =>
            Vertices.Length == 0 ? Vertices : new[] { Center - new Point3D(Radius, Radius, 0), Center + new Point3D(Radius, Radius, 0) };
    }

    /// <summary>A triangle mesh: Vertices and the index triples of its Triangles.</summary>
    [Serializable]
    public class Mesh : Entity
    {
        public IndexTriangle[] Triangles { get; set; }
        /// <summary>A display hint; kept, not used.</summary>
        public bool LightWeight { get; set; }

        public Mesh(IEnumerable<Point3D> vertices, IEnumerable<IndexTriangle> triangles) : base(vertices)
        {
            Triangles = triangles.ToArray();
        }

        /// <summary>Merges equal vertices and renumbers the triangles.</summary>
        public void Weld()
        {
            var index = new Dictionary<Point3D, int>();
            var map = new int[Vertices.Length];
            var merged = new List<Point3D>();
            for (int i = 0; i < Vertices.Length; i++)
            {
                int k;
                if (!index.TryGetValue(Vertices[i], out k)) { k = merged.Count; index.Add(Vertices[i], k); merged.Add(Vertices[i]); }
                map[i] = k;
            }
            Vertices = merged.ToArray();
            Triangles = Triangles.Select(t => new IndexTriangle(map[t.V1], map[t.V2], map[t.V3])).ToArray();
        }

        /// <summary>Edges are not kept apart from the triangles here; Section works from the triangles.</summary>
        public void ComputeEdges() { }

        /// <summary>The segments where the plane cuts the triangles, one Line per cut triangle.</summary>
        public ICurve[] Section(Plane plane, double tolerance)
        {
            var result = new List<ICurve>();
            foreach (var t in Triangles)
            {
                var corners = new[] { Vertices[t.V1], Vertices[t.V2], Vertices[t.V3] };
                var d = corners.Select(plane.DistanceTo).ToArray();
                var cut = new List<Point3D>();
                for (int i = 0; i < 3; i++)
                {
                    int j = (i + 1) % 3;
                    if (Math.Abs(d[i]) <= tolerance) cut.Add(corners[i]);
                    else if (d[i] * d[j] < 0 && Math.Abs(d[j]) > tolerance)
                        cut.Add(corners[i] + (corners[j] - corners[i]) * (d[i] / (d[i] - d[j])));
                }
                if (cut.Count == 2 && !cut[0].Equals(cut[1])) result.Add(new Line(cut[0], cut[1]));
            }
            return result.ToArray();
        }
    }

    /// <summary>A solid body as a STEP file gives it. No reader here makes one (STEP is not read).</summary>
    [Serializable]
    public abstract class Solid3D : Entity
    {
        public abstract Entity[] ConvertToSurface();
    }

    [Serializable]
    public class IndexTriangle
    {
        public int V1, V2, V3;

        public IndexTriangle(int v1, int v2, int v3) { V1 = v1; V2 = v2; V3 = v3; }
    }

    /// <summary>An image laid on a plane: Vertices are its four corners, from the lower left counter-clockwise.</summary>
    [Serializable]
    public class Picture : Entity
    {
        [NonSerialized]
        private Image image;
        public Image Image => image;
        public bool DrawEdge { get; set; } = true;
        public bool Accelerated { get; set; }

        /// <summary>The image on the XY plane from <paramref name="origin"/>; with <paramref name="maintainAspectRatio"/>
        /// the height follows the width in the image's proportions.</summary>
        public Picture(Plane plane, Point3D origin, double width, double height, Image img, bool maintainAspectRatio = false)
            : base(Corners(origin, width, maintainAspectRatio && img != null && img.Width > 0 ? width * img.Height / img.Width : height))
        {
            image = img;
        }

        private static Point3D[] Corners(Point3D o, double width, double height) => new[]
        {
            o, new Point3D(o.X + width, o.Y, o.Z), new Point3D(o.X + width, o.Y + height, o.Z), new Point3D(o.X, o.Y + height, o.Z)
        };
    }

    /// <summary>A named group of entities placed by BlockReferences.</summary>
    [Serializable]
    public class Block
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Point3D BasePoint { get; set; }
        public List<Entity> Entities { get; } = new List<Entity>();

        public Block(Point3D basePoint) { BasePoint = basePoint; }
        public Block(string name) : this(Point3D.Origin) { Name = name; }
    }

    /// <summary>A placement of a named block: its Transformation maps the block's entities into place.</summary>
    [Serializable]
    public class BlockReference : Entity
    {
        public string BlockName { get; set; }
        public Transformation Transformation { get; set; }

        public BlockReference(Point3D insertionPoint, string blockName, double rotation)
        {
            BlockName = blockName;
            var rotate = new Transformation();
            rotate.Rotation(rotation, Vector3D.AxisZ);
            var move = new Transformation();
            move.Translation(insertionPoint.X, insertionPoint.Y, insertionPoint.Z);
            Transformation = move * rotate;
        }

        public BlockReference(Transformation transformation, string blockName)
        {
            BlockName = blockName;
            Transformation = transformation.Clone();
        }

        public Point3D InsertionPoint => Transformation.Transform(Point3D.Origin);

        public override void TransformBy(Transformation transformation)
        {
            Transformation = transformation * Transformation;
        }

        /// <summary>Recomputes the box from the block's entities placed by this reference.</summary>
        public void UpdateBoundingBox(IDictionary<string, Block> blocks)
        {
            Block block;
            if (!blocks.TryGetValue(BlockName, out block)) return;
            var corners = new List<Point3D>();
            foreach (var e in block.Entities)
            {
                var reference = e as BlockReference;
                if (reference != null) reference.UpdateBoundingBox(blocks); else e.UpdateBoundingBox();
                if (e.BoxMin == null) continue;
                corners.AddRange(Utility.BoxCorners(e.BoxMin, e.BoxMax).Select(p => Transformation.Transform(p)));
            }
            if (corners.Count == 0) return;
            BoxMin = new Point3D(corners.Min(p => p.X), corners.Min(p => p.Y), corners.Min(p => p.Z));
            BoxMax = new Point3D(corners.Max(p => p.X), corners.Max(p => p.Y), corners.Max(p => p.Z));
        }

        public override void UpdateBoundingBox() { }

        public override object Clone()
        {
            var copy = (BlockReference)base.Clone();
            copy.Transformation = Transformation.Clone();
            return copy;
        }
    }
}
