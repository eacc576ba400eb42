// Stand-in for devDept.Eyeshot.Translators (the file readers and writers of the Eyeshot CAD library, not served here).
// ReadSTL and WriteSTL read and write STL (ASCII and binary) for real; the DWG/DXF and STEP translators are plain
// stand-ins whose DoWork reports that the format is not read or written here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace devDept.Eyeshot.Translators
{
    public abstract class ReadFileAsync
    {
        /// <summary>What was read; null until DoWork has read a file.</summary>
        public Entity[] Entities { get; protected set; }
        public Dictionary<string, Block> Blocks { get; } = new Dictionary<string, Block>();
        public bool Result { get; protected set; }

        public abstract void DoWork();

        /// <summary>Adds the entities and blocks read to the layout.</summary>
        public void AddToScene(ViewportLayout viewportLayout, bool zoomFit = true)
        {
            foreach (var b in Blocks)
                if (!viewportLayout.Blocks.Contains(b.Key)) viewportLayout.Blocks.Add(b.Key, b.Value);
            if (Entities != null) viewportLayout.Entities.AddRange(Entities);
            if (zoomFit) viewportLayout.ZoomFit();
        }
    }

    /// <summary>Reads an ASCII or binary STL file into one Mesh (shared vertices merged).</summary>
    public class ReadSTL : ReadFileAsync
    {
        private readonly string fileName;
        private readonly Stream stream;

        public ReadSTL(string fileName) { this.fileName = fileName; }
        public ReadSTL(Stream stream) { this.stream = stream; }

        public override void DoWork()
        {
            Entities = null;
            Result = false;
            byte[] data;
            if (stream != null)
            {
                var ms = new MemoryStream();
                stream.CopyTo(ms);
                data = ms.ToArray();
            }
            else
            {
                data = File.ReadAllBytes(fileName);
            }
            var corners = IsBinary(data) ? ReadBinary(data) : ReadAscii(data);
            if (corners == null || corners.Count == 0 || corners.Count % 3 != 0)
                return;

            var index = new Dictionary<Point3D, int>();
            var vertices = new List<Point3D>();
            var triangles = new List<IndexTriangle>();
            int[] tri = new int[3];
            for (int i = 0; i < corners.Count; i++)
            {
                int k;
                if (!index.TryGetValue(corners[i], out k))
                {
                    k = vertices.Count;
                    index.Add(corners[i], k);
                    vertices.Add(corners[i]);
                }
                tri[i % 3] = k;
                if (i % 3 == 2) triangles.Add(new IndexTriangle(tri[0], tri[1], tri[2]));
            }
            Entities = new Entity[] { new Mesh(vertices, triangles) };
            Result = true;
        }

        /// <summary>A binary STL is an 80-byte header, a triangle count and 50 bytes per triangle.</summary>
        private static bool IsBinary(byte[] data)
        {
            if (data.Length < 84) return false;
            long count = BitConverter.ToUInt32(data, 80);
            return 84 + count * 50 == data.Length;
        }

        private static List<Point3D> ReadBinary(byte[] data)
        {
            int count = (int)BitConverter.ToUInt32(data, 80);
            var corners = new List<Point3D>(count * 3);
            for (int t = 0; t < count; t++)
            {
                int offset = 84 + t * 50 + 12; // skip the normal
                for (int v = 0; v < 3; v++, offset += 12)
                    corners.Add(new Point3D(BitConverter.ToSingle(data, offset), BitConverter.ToSingle(data, offset + 4), BitConverter.ToSingle(data, offset + 8)));
            }
            return corners;
        }

        private static List<Point3D> ReadAscii(byte[] data)
        {
            var text = Encoding.ASCII.GetString(data);
            if (!text.TrimStart().StartsWith("solid", StringComparison.OrdinalIgnoreCase)) return null;
            var corners = new List<Point3D>();
            foreach (var raw in text.Split('\n'))
            {
                var parts = raw.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 4 || !parts[0].Equals("vertex", StringComparison.OrdinalIgnoreCase)) continue;
                double x, y, z;
                if (!double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) ||
                    !double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y) ||
                    !double.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
                    return null;
                corners.Add(new Point3D(x, y, z));
            }
            return corners;
        }
    }

    /// <summary>Writes the meshes of a layout (those in its entities and blocks, placed by their references) as STL.</summary>
    public class WriteSTL
    {
        private readonly ViewportLayout viewportLayout;
        private readonly string fileName;
        private readonly bool ascii;

        public WriteSTL(ViewportLayout viewportLayout, string fileName, bool ascii, bool selectedOnly)
        {
            this.viewportLayout = viewportLayout;
            this.fileName = fileName;
            this.ascii = ascii;
        }

        public void DoWork()
        {
            var triangles = new List<Point3D[]>();
            foreach (var e in viewportLayout.Entities)
                Collect(e, new Transformation(1.0), triangles);
            if (ascii)
            {
                var sb = new StringBuilder("solid mesh\n");
                foreach (var t in triangles)
                {
                    sb.Append(" facet normal 0 0 0\n  outer loop\n");
                    foreach (var p in t)
                        sb.Append(string.Format(CultureInfo.InvariantCulture, "   vertex {0} {1} {2}\n", p.X, p.Y, p.Z));
                    sb.Append("  endloop\n endfacet\n");
                }
                sb.Append("endsolid mesh\n");
                File.WriteAllText(fileName, sb.ToString());
                return;
            }
            using (var w = new BinaryWriter(File.Create(fileName)))
            {
                w.Write(new byte[80]);
                w.Write((uint)triangles.Count);
                foreach (var t in triangles)
                {
                    for (int i = 0; i < 3; i++) w.Write(0f);
                    foreach (var p in t) { w.Write((float)p.X); w.Write((float)p.Y); w.Write((float)p.Z); }
                    w.Write((ushort)0);
                }
            }
        }

        private void Collect(Entity e, Transformation placement, List<Point3D[]> triangles)
        {
            var mesh = e as Mesh;
            if (mesh != null)
            {
                foreach (var t in mesh.Triangles)
                    triangles.Add(new[] { placement.Transform(mesh.Vertices[t.V1]), placement.Transform(mesh.Vertices[t.V2]), placement.Transform(mesh.Vertices[t.V3]) });
                return;
            }
            var reference = e as BlockReference;
            if (reference != null && viewportLayout.Blocks.Contains(reference.BlockName))
                foreach (var child in viewportLayout.Blocks[reference.BlockName].Entities)
                    Collect(child, placement * reference.Transformation, triangles);
        }
    }

    /// <summary>DWG/DXF reader: a plain stand-in; DoWork reports that the format is not read here.</summary>
    public class ReadAutodesk : ReadFileAsync
    {
        public List<string> LayersToLoad { get; set; }
        public List<Layer> Layers { get; } = new List<Layer>();
        /// <summary>The reader's messages.</summary>
        public string Log { get; private set; } = string.Empty;

        /// <summary>Puts what was read into the layout as one block named <paramref name="blockName"/> and returns its reference.</summary>
        public BlockReference CreateXRef(string blockName, Point3D insertionPoint, ViewportLayout viewportLayout, string xrefFileName, WriteAutodesk.blockExportType exportType)
        {
            var block = new Block(blockName);
            if (Entities != null) block.Entities.AddRange(Entities);
            viewportLayout.Blocks.Add(block);
            return new BlockReference(insertionPoint, blockName, 0);
        }

        public ReadAutodesk(Stream stream, string password, bool fixErrors, bool skipProxies) { }

        public override void DoWork()
        {
            throw new NotSupportedException("DWG/DXF files are not read here: the CAD translator is not installed.");
        }

        /// <summary>Releases the translator's resources when the program exits; it holds none here.</summary>
        public static void OnApplicationExit(object sender, EventArgs e) { }
    }

    /// <summary>DWG/DXF writer: a plain stand-in; DoWork reports that the format is not written here.</summary>
    public class WriteAutodesk
    {
        public enum blockExportType { dwgBlock, dwgXRef }

        public WriteAutodesk(ViewportLayout viewportLayout, string fileName, linearUnitsType units, bool onlySelected = false) { }

        public void DoWork()
        {
            throw new NotSupportedException("DWG/DXF files are not written here: the CAD translator is not installed.");
        }
    }

    /// <summary>STEP reader: a plain stand-in; DoWork reports that the format is not read here.</summary>
    public class ReadSTEP : ReadFileAsync
    {
        public ReadSTEP(Stream stream, bool loadNonSolids) { }

        public override void DoWork()
        {
            throw new NotSupportedException("STEP files are not read here: the CAD translator is not installed.");
        }
    }
}
