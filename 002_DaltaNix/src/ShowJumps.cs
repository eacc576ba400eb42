/*
 * Shows the jumps of a shape in a separate viewer. The caller sets LineSegments, WeldingSurface,
 * Unit and JobViewPortLayout before showing the form. On Load, the canvas bounds are taken from
 * the welding surface converted from millimetres, and the grid is copied from the job's viewer.
 * The form then switches to an orthographic top view. It draws every segment and the jumps from
 * GetJumps, and sums the jump lengths for the label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;
using DaltaNix.Helpers.Localization;
using ScanPackHelper;
using static DaltaNix.DaltaNixConfig;

namespace DaltaNix
{
    /// <summary>
    /// Shows a shape's line segments on the welding surface: the welded segments in blue and the
    /// jumps between them (where a segment does not start where the previous one ended) in red,
    /// with the number of jumps and their total length in the job's unit.
    /// </summary>
    public class ShowJumps : Form
    {
        /// <summary>
        /// This form's own viewer, separate from the job's viewer that JobViewPortLayout refers to.
        /// </summary>
        private readonly CADScanning.CADScanning viewportLayout;
        private readonly Label labelJumps;

        /// <summary>
        /// Order matters: jumps are found only between neighbouring entries of this list.
        /// </summary>
        public List<LineSegment> LineSegments { get; set; }

        public WeldingSurfaceClass WeldingSurface { get; set; }

        public UserUnits Unit { get; set; }

        public CADScanning.CADScanning JobViewPortLayout { get; set; }

        public ShowJumps()
        {
            Text = Properties.Resources.ShowJumps;
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            viewportLayout = new CADScanning.CADScanning { Dock = DockStyle.Fill };
            labelJumps = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(viewportLayout);
            Controls.Add(labelJumps);
            Load += ShowJumps_Load;
            ResourceLib.RegisterLocalizableForm(this);
        }

        /// <summary>The gaps between consecutive segments, as segments from one end to the next start.</summary>
        public static List<LineSegment> GetJumps(List<LineSegment> lineSegments)
        {
            List<LineSegment> jumps = new List<LineSegment>();
            // Starts at 1 because each step compares with the previous segment; an empty or
            // one-segment list gives no jumps.
            for (int i = 1; i < lineSegments.Count; i++)
            {
                Point_3D end = lineSegments[i - 1].End;
                Point_3D start = lineSegments[i].Start;
                // Exact comparison, so any difference counts as a jump; for example an end at
                // (10,0,0) followed by a start at (12,0,0) gives a jump of length 2.
                if (end.X != start.X || end.Y != start.Y || end.Z != start.Z)
                {
                    jumps.Add(new LineSegment(end, start));
                }
            }
            return jumps;
        }

        private void ShowJumps_Load(object sender, EventArgs e)
        {
            // The surface bounds are held in millimetres and shown in the job's unit.
            viewportLayout.CanvasStart = new Point3D(
                Units.DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.XStart, Unit),
                Units.DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.YStart, Unit),
                Units.DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.ZStart, Unit));
            viewportLayout.CanvasEnd = new Point3D(
                Units.DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.XEnd, Unit),
                Units.DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.YEnd, Unit),
                Units.DimensionConverter.ConvertDimension(UserUnits.mm, WeldingSurface.ZEnd, Unit));
            // The grid is copied unconverted from the job's viewer, unlike the canvas bounds
            // above.
            viewportLayout.GridStep = JobViewPortLayout.Grid.Step;
            viewportLayout.GridSize = new Point2D(JobViewPortLayout.Grid.Max.X, JobViewPortLayout.Grid.Max.Y);
            // Runs after the canvas and grid are set, so the setup uses them.
            viewportLayout.InitialSetUp();
            viewportLayout.Viewports[0].Camera.ProjectionMode = projectionType.Orthographic;
            viewportLayout.Viewports[0].SetView(viewType.Top);

            foreach (LineSegment segment in LineSegments)
            {
                viewportLayout.Entities.Add(ToLine(segment, Color.Blue));
            }
            List<LineSegment> jumps = GetJumps(LineSegments);
            double jumpLength = 0;
            foreach (LineSegment jump in jumps)
            {
                viewportLayout.Entities.Add(ToLine(jump, Color.Red));
                // The label shows the count and this sum; for example jumps of 2, 1.5 and 0.25
                // give 3 and 3.75 followed by the unit name.
                jumpLength += jump.Length;
            }
            labelJumps.Text = string.Format("{0}: {1}, {2:0.###} {3}", Properties.Resources.ShowJumps, jumps.Count, jumpLength, Unit);
            // Fits the view only after all entities are added, so the jumps are included.
            viewportLayout.ZoomFit();
            viewportLayout.Invalidate();
        }

        private static Line ToLine(LineSegment segment, Color color)
        {
            // Converts the segment's Point_3D ends into the viewer's Point3D type.
            Line line = new Line(new Point3D(segment.Start.X, segment.Start.Y, segment.Start.Z), new Point3D(segment.End.X, segment.End.Y, segment.End.Z));
            line.Color = color;
            // byEntity makes the viewer use the entity's own colour instead of its layer's.
            line.ColorMethod = colorMethodType.byEntity;
            return line;
        }
    }
}
