/*
 * Imports an SVG file as a block of line entities in an Eyeshot viewport and prepares those lines
 * for the job. Init reads the chosen file into a read-only memory stream. On each call,
 * ToBlockReference rewinds and parses that stream into vectors and stores them in a named block.
 * It then rebuilds the block's content as coloured lines that may be reversed, sorted and welded,
 * or filled with scan lines. The resulting blockReference field is what Sort later reorders, so
 * ToBlockReference must run before Sort; Scale carries the size, converted by ConvertDimension and
 * multiplied by Resize.
 */
using IpgMarkingGraphicsLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System.Windows.Forms;
using ScanPackHelper;
using DaltaNix.Units;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;

namespace DaltaNix.Shapes
{
    [Serializable, DisplayNameLocalized(typeof(Properties.Resources), "SVGShape")]
    public class SVGShape : WeldShapesBase
    {
        public override string Name
        {
            get
            {
                return "SVG";
            }
        }

        public override string DisplayName
        {
            get
            {
                return Properties.Resources.SVGDisplayName;
            }
        }

        /// <summary>
        /// Holds the whole file in memory; because it is ignored by XML, a shape read from XML has
        /// no stream until Init runs again.
        /// </summary>
        [XmlIgnore(), Browsable(false)]
        public Stream Stream { get; set; }

        /// <summary>
        /// The editor limits input to 1–100; ToBlockReference also clamps stored values above 100
        /// down to 100 and negative values up to 1.
        /// </summary>
        [TypeConverter(typeof(CantTypeConverter)),
        Editor(typeof(NumericTrackBarTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
        DescriptionLocalized(typeof(Properties.Resources), "TransparencyDescription"),
        MinMax(1, 100, 1), DisplayNameLocalized(typeof(Properties.Resources), "Transparency")]
        public int Transparency { get; set; }

        [Browsable(false)]
        public bool WeldAndSort { get; set; }

        /// <summary>
        /// The gap tolerance handed to the sort-and-weld step when WeldAndSort is on.
        /// </summary>
        [Browsable(false)]
        public float GapTolerance { get; set; }

        /// <summary>
        /// Passed together with the stream to SvgProperties when the file is parsed; it defaults to
        /// 3.
        /// </summary>
        [Browsable(false)]
        public int Segments { get; set; } = 3;

        public SVGShape()
        {
        }

        /// <summary>
        /// Shows a file dialog limited to .svg files, and cancelling returns false and leaves the
        /// previous Stream in place. On OK the file's bytes are read once and Weld is switched on.
        /// Any error, including a read failure, is rethrown as a plain Exception whose message
        /// starts with "SVG - ".
        /// </summary>
        public override bool Init()
        {
            try
            {
                Byte[] fileBytes = null;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "SVG Files (*.svg)|*.svg";
                openFileDialog.FilterIndex = 1;
                openFileDialog.FileName = "*.svg";
                var result = openFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    fileBytes = File.ReadAllBytes(openFileDialog.FileName);
                    Weld = true;
                }
                else
                    return false;
                // The stream is not writable, and ToBlockReference seeks back to its start before
                // every parse.
                Stream = new MemoryStream(fileBytes, false);
            }
            catch (Exception ex)
            {
                throw new Exception("SVG - " + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// This method converts the dimensions of this shape
        /// </summary>
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            // Each Scale axis, Z included, goes through the same unit conversion as the base
            // dimensions.
            Scale.X = DimensionConverter.ConvertDimension(OldUnit, Scale.X, Unit);
            Scale.Y = DimensionConverter.ConvertDimension(OldUnit, Scale.Y, Unit);
            Scale.Z = DimensionConverter.ConvertDimension(OldUnit, Scale.Z, Unit);
        }

        public override BlockReference ToBlockReference(string blockName, ViewportLayout viewportLayout, Color entityColor, Color alignmentEntityColor)
        {
            AdjustDimension();

            // For example, a stored 150 becomes 100 and -5 becomes 1.
            if (Transparency > 100)
                Transparency = 100;
            if (Transparency < 0)
                Transparency = 1;

            AdjustDimension();
            // Rewinds so that every call parses from the first byte, whatever position an earlier
            // read left behind.
            Stream.Seek(0, SeekOrigin.Begin);
            VectorList vectorList =
                new VectorList(new SvgProperties(Stream, Segments));
            List<Entity> rsEntities = new List<Entity>();
            // With no vectors, an error message is raised, but the method carries on and builds an
            // empty block.
            if (vectorList.vectors != null && vectorList.vectors.Count > 0)
            {
                vectorList.vectors.ForEach(v =>
                {
                    // Each vector becomes one Line; coordinates are narrowed to float before the
                    // Point3D is built, so they keep only single precision.
                    rsEntities.Add(new Line(new Point3D(Convert.ToSingle(v.Start.X),
                     Convert.ToSingle(v.Start.Y), Convert.ToSingle(v.Start.Z)),
                     (new Point3D(Convert.ToSingle(v.End.X), Convert.ToSingle(v.End.Y),
                     Convert.ToSingle(v.End.Z)))));
                });
            }
            else
                FireShapeErrorMessage(Properties.Resources.SVGImportError);
            // An empty name gets a fresh GUID. An existing name has its old block removed first,
            // so the Add below stores the new block in its place.
            if (string.IsNullOrEmpty(blockName))
                blockName = Guid.NewGuid().ToString();
            else
                viewportLayout.Blocks.Remove(blockName);

            Block block = new Block(Point3D.Origin);
            block.Entities.AddRange(rsEntities);
            // Clearing the local list does not empty the block, which holds its own list of the
            // same entities.
            rsEntities.Clear();
            viewportLayout.Blocks.Add(blockName, block);
            // Stored in the inherited blockReference field, which Sort relies on and which is
            // returned at the end.
            blockReference = new BlockReference(Point3D.Origin, blockName, 0);
            ApplyPosesBlockReference();
            
            List<Line> lines = new List<Line>();
            // An entity with n vertices yields n-1 two-point lines coloured by entity, so a Line
            // with two vertices gives back one line; entities without vertices are skipped.
            viewportLayout.Blocks[blockName].Entities.ForEach(e => 
            {
                if (e.Vertices != null)
                    for (int i = 0; i < e.Vertices.Length - 1; i++)
                        lines.Add(new Line(new Point3D(e.Vertices[i].X, e.Vertices[i].Y, e.Vertices[i].Z),
                            new Point3D(e.Vertices[i + 1].X, e.Vertices[i + 1].Y, e.Vertices[i + 1].Z))
                            { Color = entityColor, ColorMethod = colorMethodType.byEntity });
            });
            // Reversing each line and then the list order makes the whole path run from its last
            // point back to its first.
            if (Reverse)
            {
                lines.ForEach(l => l.Reverse());
                lines.Reverse();
            }
            if (WeldAndSort)
                WeldShapesBase.SortAndWeldLines(ref lines, entityColor, SortType.Ascending, WeldAndSort, GapTolerance, true);
            if (Fill)
            {
                List<Point3D[]> LinesInsideEntities = FillShapesWithLines(lines);
                // When the outline is not wanted, the block is emptied so that only scan lines
                // remain; otherwise the scan lines are added after the originally imported
                // entities.
                if (!FillOptions.FillOutline)
                    viewportLayout.Blocks[blockName].Entities.Clear();
                LinesInsideEntities.ForEach(scanline =>
                {
                    // Each fill result is a point pair, and its first two entries form the line.
                    Line line = new Line(scanline[0], scanline[1]) { Color = entityColor, ColorMethod = colorMethodType.byEntity };
                    viewportLayout.Blocks[blockName].Entities.Add(line);
                });
            }
            else
            {
                // Without fill, the block's raw import is replaced by the processed lines.
                viewportLayout.Blocks[blockName].Entities.Clear();
                lines.ForEach(l=> viewportLayout.Blocks[blockName].Entities.Add(l));
            }
            ResizeLines(viewportLayout, blockName, entityColor);
            return blockReference;
        }
        /// <summary>
        /// Flattens a block reference recursively into the given list. Nested references are
        /// walked, and each curve becomes straight segments along its control points: start to the
        /// first, each to the next, and the last to the end. Two control points give three
        /// segments. Other entities are added unchanged, while a curve with no control points, or
        /// an e that is not a block reference, adds nothing.
        /// </summary>
        private void GetEntitiesFromBlockReference(ref List<Entity> list, ViewportLayout viewportLayout, Entity e)
        {
            if (e is BlockReference)
            {
                foreach (var glyph in viewportLayout.Blocks[(e as BlockReference).BlockName].Entities)
                {
                    if (glyph is BlockReference)
                        GetEntitiesFromBlockReference(ref list, viewportLayout, glyph);
                    else if (glyph is Curve)
                    {
                        Curve curve = glyph as Curve;
                        if (curve.ControlPoints.Length > 0)
                        {
                            list.Add(new LinearPath(new Point3D[2] { curve.StartPoint, curve.ControlPoints[0] }));
                            for (int i = 0; i < curve.ControlPoints.Length - 1; i++)
                                list.Add(new LinearPath(new Point3D[2] { curve.ControlPoints[i], curve.ControlPoints[i + 1] }));
                            list.Add(new LinearPath(new Point3D[2] { curve.ControlPoints[curve.ControlPoints.Length - 1], curve.EndPoint }));
                        }
                    }
                    else
                        list.Add(glyph);
                }
            }
        }
        public override List<Line> DrawLines()
        {
            // Returns null; this shape builds its lines in ToBlockReference instead.
            return null;
        }

        public override void Resize(float magnitude)
        {
            // Scales only X and Y: a magnitude of 2 turns a scale of 1.5 into 3 on both axes, and
            // Z stays unchanged.
            Scale.X *= magnitude;
            Scale.Y *= magnitude;
        }

        /// <summary>
        /// This method sorts and welds the block reference
        /// </summary>
        /// <param name="viewportLayout">Current instance of view port layout</param>
        /// <param name="entityColor">This will be the color of the weld line</param>
        public void Sort(ViewportLayout viewportLayout, Color entityColor)
        {
            // Needs blockReference from an earlier ToBlockReference, and every entity in that
            // block must be a Line or the cast throws.
            List<Line> lines = new List<Line>();
            foreach (var l in viewportLayout.Blocks[blockReference.BlockName].Entities)
                lines.Add((Line)l);
            // Orders by SortType.Tsp with welding off and a zero gap, then replaces the block's
            // entities with the result.
            WeldShapesBase.SortAndWeldLines(ref lines, entityColor, SortType.Tsp, false, 0f, true);
            viewportLayout.Blocks[blockReference.BlockName].Entities.Clear();
            foreach (Line l in lines)
                viewportLayout.Blocks[blockReference.BlockName].Entities.Add(l);
        }

        public override System.Drawing.Bitmap IconImage
        {
            get
            {
                return new Bitmap(Resources.SVG);
            }
        }

        /// <summary>
        /// This property returns the operation mode of this shape
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                // Welding, Cleaning and Marking map to vector modes; any other operation falls
                // back to Vectors.
                if (WeldShapesBase.JobOperation == OperationType.Welding)
                    return OperatingMode.Vectors;
                else if (WeldShapesBase.JobOperation == OperationType.Cleaning)
                    return OperatingMode.VectorsClean;
                else if (WeldShapesBase.JobOperation == OperationType.Marking)
                    return OperatingMode.VectorsMark;
                else
                    return OperatingMode.Vectors;
            }
        }
        public override Keys ShortcutKeys
        {
            get
            {
                return Keys.V | Keys.Control | Keys.Alt;
            }
        }
    }
}
