/*
 * Adds each shape kind through a shared main window's job window, as the tools menu would, then
 * edits it through property descriptors, as the property grid would, and checks the vectors or
 * weld points it produces. The fixture's main window is shared by every test in the class. The
 * constructor opens a new file and group each time, so every test reads its own shapes back
 * through the first group's tree nodes. Modal dialogs such as file choosers and drawing dialogs
 * are answered by WinForms timers. Each timer is armed before the call that opens its dialog,
 * because that call blocks until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaltaNix.Shapes;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>
    /// The tools menu's shape kinds not tested elsewhere, added as the menu adds them and edited as the
    /// property grid edits them; DXF/STEP import and CSV export from the job window.
    /// </summary>
    public class ShapeKindsTests : IClassFixture<MainFormFixture>
    {
        /// <summary>
        /// Comes from the class fixture and is shared by every test of this class; each test works
        /// in the new file the constructor opens on it.
        /// </summary>
        private readonly MainForm mainForm;
        /// <summary>
        /// The job window of the file just created; every helper below reads or changes it.
        /// </summary>
        private readonly JobWindow job;

        public ShapeKindsTests(MainFormFixture fixture)
        {
            mainForm = fixture.MainForm;
            // A fresh file per test keeps shapes added by earlier tests out of the tree that Welds
            // reads.
            mainForm.CreateNewFile();
            job = mainForm.SelectedJob;
            // Reading Handle creates the window handle if it does not exist yet, so the job window
            // has a live handle before shapes are added to it.
            Assert.NotEqual(IntPtr.Zero, job.Handle);
            // Welds reads the first group under the first root node, so a group must exist before
            // any shape is added.
            job.CreateNewGroup();
        }

        /// <summary>
        /// Children of the first group node, in tree order, so the last entry is the newest shape;
        /// the CSV test shows this node's text is the group name.
        /// </summary>
        private List<TreeNode> Welds => job.JobTreeView.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().ToList();

        /// <summary>
        /// Adds a shape as the tools menu does, then returns the shape data held by the entity
        /// behind the newest weld node, which is the object the tests edit and measure.
        /// </summary>
        private T Add<T>(T kind) where T : WeldShapesBase
        {
            job.CreateShape(kind);
            // The cast throws if the newest node does not hold a shape of the kind added.
            return (T)job.GetEntityFromTreeNode(Welds.Last().Name).EntityData;
        }

        /// <summary>As the property grid does: the row's descriptor sets the value, the job rebuilds the shape.</summary>
        private void Edit(WeldShapesBase shape, object owner, string property, object value)
        {
            // Owner can be a nested settings object, such as the text properties or Hershey font
            // settings, while shape is the weld that gets rebuilt. An unknown property name gives
            // a null descriptor, so SetValue throws.
            TypeDescriptor.GetProperties(owner)[property].SetValue(owner, value);
            // The job update rebuilds the shape from the new value; Vectors and Draw are read only
            // after it.
            job.UpdateWeldShapes(new List<WeldShapesBase> { shape });
        }

        /// <summary>
        /// Line segments of the shape as laid out in the job's viewport, as opposed to the weld
        /// points Draw returns.
        /// </summary>
        private List<LineSegment> Vectors(WeldShapesBase shape) => shape.ToLineSegments(job.viewportLayout);

        /// <summary>
        /// Extent along one axis over every segment end, the largest coordinate minus the smallest;
        /// segments from x = -10 to 10 give 20. An empty list throws, since Max has no element.
        /// </summary>
        private static double Span(IEnumerable<LineSegment> v, Func<Point_3D, double> axis) =>
            v.Max(s => Math.Max(axis(s.Start), axis(s.End))) - v.Min(s => Math.Min(axis(s.Start), axis(s.End)));

        /// <summary>Answers the next file dialog with <paramref name="file"/>, as typed into its name box.</summary>
        private static void ChooseFile(string file)
        {
            // The timer ticks on the UI thread while the dialog's modal loop runs, so it can act
            // on a dialog opened by the call that follows; it polls every 100 ms until one is
            // visible.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The dialog is recognised by its type name and visibility; the last matching open
                // form is taken.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().FullName.Contains("DialogForm"));
                if (dialog == null) return;
                // Disposed on the first hit, so one call answers exactly one dialog.
                timer.Dispose();
                // Single throws unless exactly one editable drop-down combo box is a direct child
                // of the dialog.
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // The button is either Save or Open, so the same helper serves the CSV export and
                // the imports.
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            timer.Start();
        }

        /// <summary>Acts on the shape's drawing dialog once its modal loop shows it.</summary>
        private static void WhenShown<F>(Action<F> act) where F : Form
        {
            // Polls every 100 ms from the UI thread, as ChooseFile does, so it must be armed
            // before the call that shows the dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form of type F counts, so a hidden instance left over is skipped.
                F form = Application.OpenForms.OfType<F>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                // act runs before OK is pressed, so the imported points or lines are in the dialog
                // when it closes.
                act(form);
                ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void CAndSShapes_SpanTheirBoxAndEndOnTheSegments()
        {
            // The array initializer runs both Adds before the loop starts, so both shapes are in
            // the group before either is edited.
            foreach (WeldShapesBase shape in new WeldShapesBase[] { Add(new CShape()), Add(new SShape()) })
            {
                Edit(shape, shape, "Width", 20f);
                Edit(shape, shape, "Height", 10f);
                Edit(shape, shape, "CornerRadius", 2f);
                // With width 20 and height 10, the spans checked below must come out exactly 20 by
                // 10, so the rounded corners and segments stay inside the box.
                Edit(shape, shape, "Segment", 3f);

                List<LineSegment> vectors = Vectors(shape);
                Assert.Equal(20, Span(vectors, p => p.X), 3);
                Assert.Equal(10, Span(vectors, p => p.Y), 3);
                // Draw gives the weld points, which are checked here apart from the viewport
                // segments measured above.
                List<Point3D> points = shape.Draw();
                Assert.Equal(new Point3D(10, 2, 0), points.First());
                // The C is open on its right side; the S ends mirrored on the left.
                Assert.Equal(shape is CShape ? new Point3D(10, -2, 0) : new Point3D(-10, -2, 0), points.Last());
            }
        }

        [Fact]
        public void Text_OutlinesGrowWithTheText()
        {
            TextShape text = Add(new TextShape());
            // The default text's width is the baseline for the growth check.
            double width = Span(Vectors(text), p => p.X);
            // Precision 0 compares only after rounding to whole units.
            Assert.Equal(10, Span(Vectors(text), p => p.Y), 0);

            // The string lives in the nested text properties, so they own the descriptor while the
            // text shape is rebuilt.
            Edit(text, text.TextProperties, "Text", "Text Text");

            // The edited string must give more than twice the starting width.
            Assert.True(Span(Vectors(text), p => p.X) > 2 * width);
        }

        [Fact]
        public void HersheyText_StrokesTheLettersAtTheFontSize()
        {
            // The shape starts at the configured Hershey font size.
            HersheyTextShape text = Add(new HersheyTextShape());
            // The configured size (kept in inches) is the capital height.
            Assert.Equal(job.ConvertDimension(mainForm.DaltaNixConfig.Settings.HersheyFontsize), Span(Vectors(text), p => p.Y), 3);

            // A single capital H makes both the stroke count and the height easy to predict.
            Edit(text, text.HFonts, "FontString", "H");
            Edit(text, text.HFonts, "FontSize", 21f);

            List<LineSegment> strokes = Vectors(text);
            Assert.Equal(3, strokes.Count);                                  // two uprights and the bar
            Assert.Equal(21, Span(strokes, p => p.Y), 3);
        }

        [Fact]
        public void HersheyText_DialogOkWithTheFontSizeClearedKeepsTheSize()
        {
            HersheyTextShape text = Add(new HersheyTextShape());
            float size = text.HFonts.FontSize;
            // Shown without a modal loop, so the test can edit the box and press OK on its own
            // thread.
            using (SelectHersheyTextProperty dialog = text.GetSelectHersheyTextProperty())
            {
                dialog.Show();
                // An emptied size box must leave the size as it was, compared with the size read
                // before the dialog opened.
                dialog.Controls.Find("textBoxFontSize", true).Single().Text = "";
                ((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick();

                // The dialog's own font settings are checked, not the shape's.
                Assert.Equal(size, dialog.HFonts.FontSize);
            }
        }

        /// <summary>Length of the horizontal vectors at the heights picked.</summary>
        private static double Across(IEnumerable<LineSegment> v, Func<double, bool> atHeight) =>
            v.Where(s => s.Start.Y == s.End.Y && atHeight(s.Start.Y)).Sum(s => Math.Abs(s.End.X - s.Start.X));

        [Fact]
        public void Barcode_FillsTheModulesOfItsSymbology()
        {
            BarcodeShape barcode = Add(new BarcodeShape());
            // Width 21 over 21 modules gives modules 1 unit wide.
            Edit(barcode, barcode, "Width", 21.0);
            List<LineSegment> vectors = Vectors(barcode);
            // "Barcode" is a 21 x 21 QR symbol of 1 wide modules, outlined on the module edges and
            // hatched (pitch 1) through the module centres: the hatch is as long as the top edges.
            Assert.Equal(1, barcode.CellSize, 6);
            Assert.Equal(21, Span(vectors, p => p.Y), 3);
            // With the symbol centred, module edges fall on half-unit heights (±10.5, ±9.5, …) and
            // centres on whole ones, so y % 1 == 0 selects the hatch lines.
            double hatch = Across(vectors, y => y % 1 == 0);
            // The range only bounds the total; the exact module pattern is not pinned.
            Assert.InRange(hatch, 100, 400);
            // Math.Abs is needed because in C# -9.5 % 1 is -0.5. The assertion requires the
            // horizontal outline length on half-unit heights to be twice the hatch length.
            Assert.Equal(Across(vectors, y => Math.Abs(y % 1) == 0.5) / 2, hatch, 3);

            Edit(barcode, barcode, "BarcodeType", DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.Code128);

            // Full-height bars, each hatched on all 21 rows.
            vectors = Vectors(barcode);
            // Every vertical vector spans the full 21, so each bar runs the symbol's whole height.
            Assert.All(vectors.Where(s => s.Start.X == s.End.X), s => Assert.Equal(21, Math.Abs(s.End.Y - s.Start.Y), 3));
            // With bars from -10.5 to 10.5, y == 10.5 is their top edge, so this sums the bar
            // widths.
            double bars = Across(vectors, y => y == 10.5);
            Assert.InRange(bars, 5, 15);
            // Whole-number heights from -10 to 10 give 21 hatch rows, each crossing the same total
            // bar width.
            Assert.Equal(21 * bars, Across(vectors, y => y % 1 == 0), 3);
        }

        [Fact]
        public void LinearBarcode_KeepsTheHeightSetForIt()
        {
            BarcodeShape barcode = Add(new BarcodeShape());
            Edit(barcode, barcode, "BarcodeType", DaltaNix.Helpers.TextToVectors.MCmdGalvoMarkBarcode.Gen2BarcodeType.Code128);
            Edit(barcode, barcode, "Width", 21.0);
            // Set after switching to Code128; the asserts check both the property and the drawn
            // extent stayed at 5.
            Edit(barcode, barcode, "Height", 5.0);

            Assert.Equal(5, barcode.Height, 6);
            Assert.Equal(5, Span(Vectors(barcode), p => p.Y), 3);
        }

        [Fact]
        public void PointShapes_SpotsAtTheirPitch()
        {
            PointShape point = Add(new PointShape());
            Assert.Equal(new Point3D(0, 0, 0), Assert.Single(point.Draw()));
            // A single point gets no pitch.
            Assert.Equal(0, point.WeldingData.MarkingData.Marking.Pitch);

            PointArray array = Add(new PointArray());
            Edit(array, array, "Width", 10.0);
            Edit(array, array, "Height", 4.0);
            // Width 10, height 4 and distance 2 give rows at y = ±1, half a pitch in from ±2, and
            // columns at -5, -3, …, 5, which is six columns. Two rows times six columns make 12
            // spots.
            Edit(array, array, "Distance", 2f);
            // Rows half a pitch in from the bottom and top edges, columns from edge to edge.
            List<Point3D> spots = array.Draw();
            Assert.Equal(new[] { -1.0, 1.0 }, spots.Select(p => p.Y).Distinct());
            Assert.Equal(new[] { -5.0, -3, -1, 1, 3, 5 }, spots.Select(p => p.X).Distinct());
            Assert.Equal(12, spots.Count);
            // The distance set becomes the marking pitch.
            Assert.Equal(2, array.WeldingData.MarkingData.Marking.Pitch, 6);

            // Armed before Add, because CreateShape shows the drawing dialog modally and returns
            // only after OK.
            WhenShown<DrawPoints>(d => d.ImportPoints(new List<devDept.Eyeshot.Entities.Point> { new devDept.Eyeshot.Entities.Point(1, 2, 0), new devDept.Eyeshot.Entities.Point(4, 6, 0) }));
            DaltaNix.Shapes.Points points = Add(new DaltaNix.Shapes.Points());
            Assert.Equal(new[] { new Point3D(1, 2, 0), new Point3D(4, 6, 0) }, points.Draw());
            // The pitch is the distance between the two imported points: √(3² + 4²) = 5.
            Assert.Equal(5, points.WeldingData.MarkingData.Marking.Pitch, 6);
        }

        [Fact]
        public void MultiShape_WeldsTheLinesDrawnInItsDialog()
        {
            // Armed before Add, as for the points dialog.
            WhenShown<DrawShape>(d => d.ImportLines(new List<Line> { new Line(0, 0, 5, 0), new Line(5, 0, 5, 5) }));
            MultiShape multi = Add(new MultiShape());

            List<LineSegment> vectors = Vectors(multi);
            Assert.Equal(2, vectors.Count);
            // The second vector ends at (5, 5), so the vectors follow the order of the imported
            // lines.
            Assert.Equal(5, vectors[1].End.Y, 6);

            Edit(multi, multi, "Reverse", true);
            // Reversed, the first vector starts where the drawing ended, at y = 5.
            Assert.Equal(5, Vectors(multi)[0].Start.Y, 6);
        }

        [Fact]
        public void AlignmentObject_TakesTheNodeNameAndDrawsItsCameraCentres()
        {
            AlignmentObjectShape alignment = Add(new AlignmentObjectShape());
            Assert.Equal(Welds.Last().Text, alignment.Alignment.Name);

            // The component is added directly, with no job update; Draw then yields the camera's
            // position as the only point.
            alignment.Alignment.AddComponent(new SensorCamera("camera") { Location3d = new Location3d(false, 0, new Point3d(3, 4, 0)) });
            Assert.Equal(new Point3D(3, 4, 0), Assert.Single(alignment.Draw()));
        }

        [Fact]
        public void DxfAndStepImports_ReportTheFormatIsNotReadHere()
        {
            string file = Path.GetTempFileName();
            // Both kinds are given the same small file; the check is on the error alone.
            File.WriteAllText(file, "0\nEOF\n");
            foreach (WeldShapesBase kind in new WeldShapesBase[] { new DXFShape(), new STEPShape() })
            {
                // The file is typed into the open dialog that CreateShape shows.
                ChooseFile(file);
                var error = Assert.Throws<NotSupportedException>(() => job.CreateShape(kind));
                Assert.Contains("not read here", error.Message);
            }
            // A failed import leaves no weld node in the group.
            Assert.Empty(Welds);
            File.Delete(file);
        }

        [Fact]
        public void CsvExport_ListsEachWeldButTheActions()
        {
            Add(new LineShape());
            Add(new ActionControl());
            Add(new CircleShape());
            // A new unique path, so the rows read back come only from this export.
            string file = Path.Combine(Path.GetTempPath(), "hshape_" + Guid.NewGuid().ToString("N") + ".csv");

            ChooseFile(file);
            // The export shows a save dialog, which the timer answers with the path.
            job.ExportJobToCSV();

            string[] rows = File.ReadAllLines(file);
            File.Delete(file);
            // Header, line and circle: the action control gets no row.
            Assert.Equal(3, rows.Length);
            Assert.StartsWith("Name, Group, Execute, Length, X, Y, Z, ", rows[0]);
            // The group column holds the group node's text, and Execute reads True.
            Assert.StartsWith("Line1, " + job.JobTreeView.Nodes[0].Nodes[0].Text + ", True, ", rows[1]);
            Assert.StartsWith("Circle", rows[2]);
            // The circle row has as many comma-separated fields as the header.
            Assert.Equal(rows[0].Split(',').Length, rows[2].Split(',').Length);
        }
    }
}
