/*
 * Defines four shape types that all derive from WeldShapesBase and map the job operation (welding,
 * cleaning or marking) to an operating mode. DXFShape reads a DXF or DWG file into an in-memory
 * stream in Init, then rebuilds it in ToBlockReference as a viewport block of line segments, which
 * can be reversed, welded, sorted or filled. MultiShape and TextShape produce line lists through
 * DrawLines: MultiShape from lines drawn in a dialog, TextShape from font polygons. PointShape
 * yields a single point at the origin.
 */
using DaltaNix.Helpers.UITypeEditors;
using System.Collections.Generic;
using System;
using System.Linq;
using DaltaNix.Helpers;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using DaltaNix.Units;
using ScanPackHelper;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using IpgMarkingGraphicsLibrary;
using devDept.Eyeshot;
using devDept.Eyeshot.Translators;
using System.IO;
using File = System.IO.File;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// Imports a CAD drawing; its geometry is rebuilt on each ToBlockReference call from the bytes
    /// held in Stream, so Init or an assignment to Stream must come first.
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "DXFShape")]
    public class DXFShape : WeldShapesBase
    {
        /// <summary>
        /// Names of the visible layers found in the last import, refilled on every
        /// ToBlockReference; unlike LayersToShow, it is serialized.
        /// </summary>
        [Browsable(false)]
        public List<string> Layers = new List<string>();

        /// <summary>
        /// Optional layer filter for the next import; when null, no layer list is handed to the
        /// reader.
        /// </summary>
        [NonSerialized]
        [Browsable(false)]
        public List<string> LayersToShow;

        public override string Name => "DXF";

        public override string DisplayName => Properties.Resources.DXFDisplayName;

        public override Bitmap IconImage => new Bitmap(Resources.DXF);

        /// <summary>
        /// Welding, and any operation not listed, maps to plain vector mode.
        /// </summary>
        public override OperatingMode OperatingMode
        {
            get
            {
                switch (JobOperation)
                {
                    case OperationType.Welding:
                    default:
                        return OperatingMode.Vectors;
                    case OperationType.Cleaning:
                        return OperatingMode.VectorsClean;
                    case OperationType.Marking:
                        return OperatingMode.VectorsMark;
                }
            }
        }

        public override Keys ShortcutKeys => Keys.Control | Keys.Alt | Keys.D;

        /// <summary>
        /// Holds the raw file bytes between Init and ToBlockReference; it is excluded from XML, so
        /// a deserialized shape has none until it is set again.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Stream Stream { get; set; }

        [DisplayNameLocalized(typeof(Properties.Resources), "Transparency")]
        [DescriptionLocalized(typeof(Properties.Resources), "TransparencyDescription")]
        [Editor(typeof(NumericTrackBarTypeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(CantTypeConverter))]
        [MinMax(1, 100)]
        public int Transparency { get; set; }

        [Browsable(false)]
        public bool WeldAndSort { get; set; }

        /// <summary>
        /// Only used as the gap tolerance when WeldAndSort is on.
        /// </summary>
        [Browsable(false)] public float GapTolerance { get; set; }

        public DXFShape()
        {
        }

        /// <summary>
        /// Returns false when the user cancels the dialog and true once the file is loaded; read
        /// failures are rethrown with a "CreateFromDXF - " prefix on the message.
        /// </summary>
        public override bool Init()
        {
            try
            {
                byte[] fileData = null;
                var dialog = new OpenFileDialog
                {
                    Filter = "DXF Files (*.dxf)|*.dxf|DWG Files (*.dwg)|*dwg",
                    FilterIndex = 1,
                    FileName = "*.dxf"
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The whole file is read at once so that the stream below does not depend on
                    // the file staying open or unchanged.
                    fileData = File.ReadAllBytes(dialog.FileName);
                }
                else
                {
                    return false;
                }

                // Built as a non-writable MemoryStream over the file bytes.
                Stream = new MemoryStream(fileData, false);
            }
            catch (Exception e)
            {
                throw new Exception("CreateFromDXF - " + e.Message);
            }
            return true;
        }

        /// <summary>
        /// Scale is converted here on top of what the base conversion does, so a scaled import
        /// keeps its size in the new unit.
        /// </summary>
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            Scale.X = DimensionConverter.ConvertDimension(OldUnit, Scale.X, Unit);
            Scale.Y = DimensionConverter.ConvertDimension(OldUnit, Scale.Y, Unit);
            Scale.Z = DimensionConverter.ConvertDimension(OldUnit, Scale.Z, Unit);
        }

        /// <summary>
        /// Imports the stream, flattens it into line segments in a block named blockName, then
        /// applies reversal, welding or fill before resizing. It throws when the reader returns no
        /// entities or when no segment can be built.
        /// </summary>
        public override BlockReference ToBlockReference(string blockName, ViewportLayout viewportLayout,
            Color entityColor, Color alignmentEntityColor)
        {
            AdjustDimension();
            ReadAutodesk readAutodesk = new ReadAutodesk(Stream, string.Empty, false, true);
            // Transparency is clamped to the range 1 to 100 before it becomes an alpha value; a
            // value below 1 is raised to 1, not 0.
            if (Transparency > 100)
            {
                Transparency = 100;
            }

            if (Transparency < 1)
            {
                Transparency = 1;
            }

            // A new list is built for the reader, so it never holds the shape's own LayersToShow
            // list.
            if (LayersToShow != null)
            {
                readAutodesk.LayersToLoad = new List<string>();
                LayersToShow.ForEach(l => { readAutodesk.LayersToLoad.Add(l); });
            }
            else
            {
                readAutodesk.LayersToLoad = null;
            }

            readAutodesk.DoWork();
            // Layers is emptied before the refill, so layers from an earlier import do not linger.
            Layers.Clear();
            readAutodesk.Layers.ForEach(l =>
            {
                if (l.Visible)
                {
                    Layers.Add(l.Name);
                }
            });
            if (readAutodesk.Entities == null)
            {
                throw new Exception(Properties.Resources.CorruptedFileErrorMessage);
            }

            readAutodesk.Entities.ToList().ForEach(bre =>
            {
                // Transparency is scaled from percent to an alpha value with integer arithmetic:
                // 50 gives 50 * 255 / 100 = 127, 1 gives 2 and 100 gives 255.
                bre.Color = Color.FromArgb(Transparency * 255 / 100, entityColor);
                bre.ColorMethod = colorMethodType.byLayer;
                try
                {
                    // Errors from Regen are swallowed, so one entity that fails to regenerate does
                    // not stop the rest of the import.
                    bre.Regen(0.001);
                }
                catch
                {
                    // ignored
                }
            });
            // With no name given, a GUID gives a unique block name; a given name has its old block
            // removed first so that CreateXRef can recreate it.
            if (string.IsNullOrEmpty(blockName))
            {
                blockName = Guid.NewGuid().ToString();
            }
            else
            {
                viewportLayout.Blocks.Remove(blockName);
            }

            blockReference = readAutodesk.CreateXRef(blockName, Point3D.Origin, viewportLayout, null,
                WriteAutodesk.blockExportType.dwgBlock);
            ApplyPosesBlockReference();
            //adicionar entidades que são blocos ao bloco principal
            List<Entity> blockReferenceEntites = new List<Entity>();
            // Entities nested inside block references are collected separately and appended
            // afterwards, because the block's list cannot be changed while it is being walked.
            viewportLayout.Blocks[blockName].Entities.ForEach(e =>
            {
                GetEntitiesFromBlockReference(ref blockReferenceEntites, viewportLayout, e);
            });
            viewportLayout.Blocks[blockName].Entities.AddRange(blockReferenceEntites);
            blockReferenceEntites.Clear();
            List<Line> lines = new List<Line>();

            // Each entity with vertices becomes one line per pair of consecutive vertices, so 4
            // vertices give 3 lines; entities with null vertices add nothing.
            viewportLayout.Blocks[blockName].Entities.ForEach(e =>
            {
                if (e.Vertices != null)
                {
                    for (int j = 0; j < e.Vertices.Length - 1; j++)
                    {
                        Line line = new Line(
                            new Point3D(e.Vertices[j].X, e.Vertices[j].Y, e.Vertices[j].Z),
                            new Point3D(e.Vertices[j + 1].X, e.Vertices[j + 1].Y,
                                e.Vertices[j + 1].Z));

                        line.Color = entityColor;
                        line.ColorMethod = colorMethodType.byLayer;
                        lines.Add(line);
                    }
                }
            });

            if (lines.Count == 0)
            {
                throw new Exception(Properties.Resources.NothingToImportDXF + "\r\n" + readAutodesk.Log);
            }

            // Both the direction of each line and the order of the list are flipped, so the whole
            // path is traced backwards.
            if (Reverse)
            {
                foreach (Line line in lines)
                {
                    line.Reverse();
                }

                lines.Reverse();
            }

            if (WeldAndSort)
            {
                // Continuity sorting is used here, with GapTolerance passed as the gap tolerance.
                SortAndWeldLines(ref lines, entityColor, SortType.Continuity, WeldAndSort, GapTolerance, true);
            }

            // With fill on and FillOutline set, the outline kept in the block is its entities as
            // imported, not the reversed or welded list; with FillOutline off, only the fill lines
            // remain.
            if (Fill)
            {
                var shapeFillLines = FillShapesWithLines(lines);
                if (!FillOptions.FillOutline)
                {
                    viewportLayout.Blocks[blockName].Entities.Clear();
                }

                shapeFillLines.ForEach(scanline =>
                {
                    // Each scanline gives its first two points, which become one fill line.
                    Line fillLine = new Line(scanline[0], scanline[1]);
                    fillLine.Color = entityColor;
                    fillLine.ColorMethod = colorMethodType.byLayer;
                    viewportLayout.Blocks[blockName].Entities.Add(fillLine);
                });
            }
            else
            {
                // Without fill, the block's entities are replaced by the processed line list.
                viewportLayout.Blocks[blockName].Entities.Clear();
                lines.ForEach(l => viewportLayout.Blocks[blockName].Entities.Add(l));
            }
            ResizeLines(viewportLayout, blockName, entityColor);

            return blockReference;
        }

        /// <summary>
        /// Appends to list the contents of block e, recursing into nested block references.
        /// Entities that are not block references add nothing at the top level.
        /// </summary>
        private void GetEntitiesFromBlockReference(ref List<Entity> list, ViewportLayout viewportLayout, Entity e)
        {
            if (e is BlockReference)
            {
                foreach (var entity in viewportLayout.Blocks[((BlockReference)e).BlockName].Entities)
                {
                    if (entity is BlockReference)
                    {
                        GetEntitiesFromBlockReference(ref list, viewportLayout, entity);
                    }
                    else if (entity is Curve)
                    {
                        var ent = entity as Curve;
                        // A curve is replaced by straight segments running from its start point
                        // through each control point to its end point: 3 control points give 1 + 2
                        // + 1 = 4 segments. Curves with no control points are dropped.
                        if (ent.ControlPoints.Length > 0)
                        {
                            list.Add(new LinearPath(new Point3D[] { ent.StartPoint, ent.ControlPoints[0] }));        
                            for (int i = 0; i < ent.ControlPoints.Length - 1; i++)
                            {
                                list.Add(new LinearPath(new Point3D[] { ent.ControlPoints[i], ent.ControlPoints[i + 1] }));
                            }

                            list.Add(new LinearPath(new Point3D[] { ent.ControlPoints[ent.ControlPoints.Length - 1], ent.EndPoint }));
                        }
                    }
                    else
                    {
                        // Any other entity is added unchanged.
                        list.Add(entity);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null: the geometry of this shape is built in ToBlockReference instead.
        /// </summary>
        public override List<Line> DrawLines()
        {
            return null;
        }

        /// <summary>
        /// Only X and Y are scaled and Z is left alone: magnitude 2 on a scale of (1, 1, 1) gives
        /// (2, 2, 1).
        /// </summary>
        public override void Resize(float magnitude)
        {
            Scale.X *= magnitude;
            Scale.Y *= magnitude;
        }

        /// <summary>
        /// Re-sorts the block built by the last ToBlockReference by order, without welding, and
        /// writes the result back. It needs blockReference to be set and every entity in that block
        /// to be a Line.
        /// </summary>
        public void Sort(ViewportLayout viewportLayout, Color entityColor)
        {
            List<Line> lines = new List<Line>();
            foreach (Line e in viewportLayout.Blocks[blockReference.BlockName].Entities)
            {
                lines.Add(e);
            }

            SortAndWeldLines(ref lines, entityColor, SortType.Order, false, 0, true);
            viewportLayout.Blocks[blockReference.BlockName].Entities.Clear();
            foreach (Line e in lines)
            {
                viewportLayout.Blocks[blockReference.BlockName].Entities.Add(e);
            }
        }
    }

    /// <summary>
    /// Holds lines drawn by the user in the DrawShape dialog and returns them from DrawLines,
    /// reversed when requested.
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "MultiShape")]
    [TypeConverter(typeof(MultiShapeDataConverter))]
    public class MultiShape : WeldShapesBase
    {
        [NonSerialized] private DrawShape drawShape = new DrawShape();

        /// <summary>
        /// Records whether Lines is currently stored in reversed order, so that DrawLines reverses
        /// it only when Reverse changes.
        /// </summary>
        private bool listReversed;

        [NonSerialized] public UserUnits Unit = UserUnits.mm;

        [NonSerialized] public DaltaNixConfig.WeldingSurfaceClass WeldingSurface;

        public override string Name => "Multi";

        public override string DisplayName => Properties.Resources.MultiDisplayName;

        public override Bitmap IconImage => new Bitmap(Resources.Multi);

        public override OperatingMode OperatingMode
        {
            get
            {
                switch (JobOperation)
                {
                    case OperationType.Welding:
                    default:
                        return OperatingMode.Vectors;
                    case OperationType.Cleaning:
                        return OperatingMode.VectorsClean;
                    case OperationType.Marking:
                        return OperatingMode.VectorsMark;
                }
            }
        }

        public override Keys ShortcutKeys => Keys.Control | Keys.Alt | Keys.Y;

        [XmlIgnore]
        [Browsable(false)]
        public List<Point3D> ShapePoints { get; set; }

        [Browsable(false)]
        [XmlIgnore]
        public List<Line> Lines { get; set; }

        [NonSerialized]
        [Browsable(false)]
        [XmlIgnore]
        public CADScanning.CADScanning JobViewPortLayout;

        public MultiShape()
        {
        }

        /// <summary>
        /// Hands the dialog a fresh Lines list together with the unit, the welding surface and the
        /// viewport, and opens it in creating mode. OK keeps the dialog's lines and returns true;
        /// cancel returns false.
        /// </summary>
        public override bool Init()
        {
            drawShape.WeldingSurface = WeldingSurface;
            Lines = new List<Line>();
            drawShape.Lines = Lines;
            drawShape.Unit = Unit;
            drawShape.JobViewPortLayout = JobViewPortLayout;
            drawShape.CreatingMode = true;
            if (drawShape.ShowDialog() == DialogResult.OK)
            {
                // The shape's dimensions are converted from millimetres to the chosen unit.
                ConvertDimension(UserUnits.mm, Unit);
                Lines = drawShape.Lines;
                return true;
            }

            return false;
        }

        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            Scale.X = DimensionConverter.ConvertDimension(OldUnit, Scale.X, Unit);
            Scale.Y = DimensionConverter.ConvertDimension(OldUnit, Scale.Y, Unit);
            Scale.Z = DimensionConverter.ConvertDimension(OldUnit, Scale.Z, Unit);
        }

        /// <summary>
        /// Returns null: this shape supplies its geometry as lines through DrawLines.
        /// </summary>
        public override List<Point3D> Draw()
        {
            return null;
        }

        /// <summary>
        /// Lines are reversed in place only when Reverse differs from the stored state. For
        /// example, Reverse true with listReversed false flips them and sets listReversed true;
        /// further calls leave them as they are until Reverse turns false, which flips them back.
        /// </summary>
        public override List<Line> DrawLines()
        {
            if ((Reverse && !listReversed) || (!Reverse && listReversed))
            {
                foreach (Line line in Lines)
                {
                    line.Reverse();
                }

                Lines.Reverse();
            }

            listReversed = Reverse;

            return Lines;
        }

        public override void Resize(float magnitude)
        {
            Scale.X *= magnitude;
            Scale.Y *= magnitude;
        }
    }

    /// <summary>
    /// Turns text into line segments from font polygons, optionally bent around a circle.
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "TextShape")]
    [TypeConverter(typeof(TextShapeDataConverter))]
    public class TextShape : WeldShapesBase
    {
        [NonSerialized] private SelectTextProperty selectTextProperty = new SelectTextProperty();

        /// <summary>
        /// Defaults: empty text properties, no circle wrap and a wrap radius of 10.
        /// </summary>
        public TextShape()
        {
            TextProperties = new DaltaNix.Helpers.TextToVectors.VectorGen.TextProperties();
            WrapCircle = false;
            WrapCircleRadius = 10;
        }

        public override string Name => "Text";

        public override string DisplayName => Properties.Resources.TextDisplayName;

        public override Bitmap IconImage => new Bitmap(Resources.TextWeld);

        public override OperatingMode OperatingMode
        {
            get
            {
                switch (JobOperation)
                {
                    case OperationType.Welding:
                    default:
                        return OperatingMode.Vectors;
                    case OperationType.Cleaning:
                        return OperatingMode.VectorsClean;
                    case OperationType.Marking:
                        return OperatingMode.VectorsMark;
                }
            }
        }

        public override Keys ShortcutKeys => Keys.Control | Keys.Alt | Keys.T;

        [EditorAttribute(typeof(TextPropertiesEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(TextPropertiesDataConverter))]
        public DaltaNix.Helpers.TextToVectors.VectorGen.TextProperties TextProperties { get; set; }

        [DisplayNameLocalized(typeof(Properties.Resources), "WrapCircle")]
        [DescriptionLocalized(typeof(Properties.Resources), "WrapCircleDescription")]
        [TypeConverter(typeof(LocalizedBooleanConverter))]
        public bool WrapCircle { get; set; }

        [DisplayNameLocalized(typeof(Properties.Resources), "WrapCircleRadius")]
        [DescriptionLocalized(typeof(Properties.Resources), "WrapCircleRadiusDescription")]
        public double WrapCircleRadius { get; set; }

        /// <summary>
        /// Replaces TextProperties with "Text" in the first installed font family, regular style,
        /// height 10, width 0 at 100 percent and no fill, and always returns true.
        /// </summary>
        public override bool Init()
        {
            DaltaNix.Helpers.TextToVectors.VectorGen.TextProperties tp = new DaltaNix.Helpers.TextToVectors.VectorGen.TextProperties();
            tp.Text = Name;
            tp.FontName = System.Drawing.FontFamily.Families[0].Name;
            tp.FontStyle = System.Drawing.FontStyle.Regular;
            tp.Height = 10.0;
            tp.Width = 0;
            tp.WidthPercent = 100;
            tp.FillShapes = false;

            TextProperties = tp;
            return true;
        }

        public override List<Point3D> Draw()
        {
            return null;
        }

        public override List<Line> DrawLines()
        {
            DaltaNix.Helpers.TextToVectors.VectorGen.TextProperties textProps =
                TextProperties;
            // The fill angle is held to -90 to 90, a zero fill pitch becomes 1, and a negative
            // pitch or beam diameter is made positive: a pitch of -0.5 becomes 0.5.
            textProps.FillShapes = false;
            if (textProps.FillAngle > 90) textProps.FillAngle = 90;
            if (textProps.FillAngle < -90) textProps.FillAngle = -90;
            if (textProps.FillPitch == 0) textProps.FillPitch = 1;
            if (textProps.FillPitch < 0) textProps.FillPitch = Math.Abs(textProps.FillPitch);
            if (textProps.BeamDiameter < 0) textProps.BeamDiameter = Math.Abs(textProps.BeamDiameter);

            List<Line> pl = new List<Line>();
            List<System.Drawing.PointF[]> lpl = DaltaNix.Helpers.TextToVectors.VectorGen.GeneratePolygons(
                TextProperties);
            int contF;
            int contP;
            // Each polygon of n points gives n - 1 lines joining its consecutive points.
            for (contF = 0; contF < lpl.Count; contF++)
            {
                for (contP = 0; contP < lpl[contF].Count() - 1; contP++)
                {
                    pl.Add(new Line(new Point3D(lpl[contF][contP].X, lpl[contF][contP].Y),
                        new Point3D(lpl[contF][contP + 1].X, lpl[contF][contP + 1].Y)));
                }
            }
            // Wrapping happens before reversal, so a reversed result runs backwards along the
            // wrapped text.
            if (WrapCircle)
            {
                pl = WrapCircleText(pl, WrapCircleRadius, true);
            }
            if (Reverse)
            {
                foreach (var line in pl)
                {
                    line.Reverse();
                }
                pl.Reverse();
            }
            return pl;
        }

        /// <summary>
        /// Width, height, fill pitch and the X/Y position are converted in addition to what the
        /// base conversion does; all but the pitch are cast to float.
        /// </summary>
        public override void ConvertDimension(UserUnits OldUnit, UserUnits Unit)
        {
            base.ConvertDimension(OldUnit, Unit);
            DaltaNix.Helpers.TextToVectors.VectorGen.TextProperties tp =
                TextProperties;
            tp.Width = (float) DimensionConverter.ConvertDimension(OldUnit, tp.Width, Unit);
            tp.Height = (float) DimensionConverter.ConvertDimension(OldUnit, tp.Height, Unit);
            tp.FillPitch = DimensionConverter.ConvertDimension(OldUnit, tp.FillPitch, Unit);
            tp.X = (float) DimensionConverter.ConvertDimension(OldUnit, tp.X, Unit);
            tp.Y = (float) DimensionConverter.ConvertDimension(OldUnit, tp.Y, Unit);
        }

        /// <summary>
        /// Only width and height are scaled; the text position stays the same.
        /// </summary>
        public override void Resize(float magnitude)
        {
            DaltaNix.Helpers.TextToVectors.VectorGen.TextProperties tp =
                TextProperties;
            tp.Width = tp.Width * magnitude;
            tp.Height = tp.Height * magnitude;
        }

        /// <summary>
        /// The editor field is NonSerialized, so after binary deserialization it is null and is
        /// recreated here; it is then given the current TextProperties.
        /// </summary>
        public SelectTextProperty GetSelectTextProperty()
        {
            if (selectTextProperty == null)
            {
                selectTextProperty = new SelectTextProperty();
            }

            selectTextProperty.TextProperties = TextProperties;
            return selectTextProperty;
        }
    }

    /// <summary>
    /// A single-point shape: Draw returns the origin and the operating modes are the point
    /// variants.
    /// </summary>
    [Serializable]
    [DisplayNameLocalized(typeof(Properties.Resources), "Point")]
    public class PointShape : WeldShapesBase
    {
        public override string Name => "Point";

        public override string DisplayName => Properties.Resources.PointDisplayName;

        public override Bitmap IconImage => new Bitmap(Resources.Point);

        public override OperatingMode OperatingMode
        {
            get
            {
                // Welding, and any operation not listed, maps to plain point mode.
                switch (JobOperation)
                {
                    case OperationType.Welding:
                    default:
                        return OperatingMode.Points;
                    case OperationType.Cleaning:
                        return OperatingMode.PointsClean;
                    case OperationType.Marking:
                        return OperatingMode.PointsMark;
                }
            }
        }

        public override Keys ShortcutKeys => Keys.Control | Keys.Alt | Keys.P;

        public PointShape()
        {
        }

        public override List<Point3D> Draw()
        {
            return new List<Point3D> {Point3D.Origin};
        }
    }
}
