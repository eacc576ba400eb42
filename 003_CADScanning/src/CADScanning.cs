using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

namespace CADScanning
{
    /// <summary>How the scanner's field of view is outlined.</summary>
    public enum ScannerFOVType
    {
        Square,
        Circle
    }

    /// <summary>Carries the entity a drawing command has just created and added to the viewport.</summary>
    public class ElementCreatedEventArgs : EventArgs
    {
        public Entity Entity { get; }

        public ElementCreatedEventArgs(Entity entity)
        {
            Entity = entity;
        }
    }

    /// <summary>
    /// The CAD viewport the job window and the point and shape editors embed: the viewport of the welding
    /// station with its scanning surface (canvas), in-view (hysteresis) area, scanner model, field of view,
    /// group, stage and robot envelopes, location selector and drawing commands. The envelopes and markers
    /// are kept as poses and flags (the viewport draws nothing in 3D); the drawing commands turn mouse
    /// clicks on the scanning plane into entities and report each through ElementCreated.
    /// </summary>
    public class CADScanning : ViewportLayout
    {
        public Point3D CanvasStart { get; set; }
        public Point3D CanvasEnd { get; set; }
        public Point3D HysteresisStart { get; set; }
        public Point3D HysteresisEnd { get; set; }
        public int HystColorLevel { get; set; }
        public double GridStep { get; set; }
        public Point2D GridSize { get; set; }
        public int SelectedGroupShading { get; set; }
        public Stream ScannerModelStream { get; set; }
        public float ScannerModelRotation { get; set; }
        public float ScannerModelScale { get; set; }
        public Point2D ScannerModelTranslation { get; set; }
        public float CameraRotation { get; set; }
        public bool ShowRuler { get; set; }
        public bool ShowTriad { get; set; }
        public bool ShowCurveDirection { get; set; }
        public bool ShowVertices { get; set; }
        public bool gridSnapEnabled { get; set; }
        public bool objectSnapEnabled { get; set; }
        public bool waitingForSelection { get; set; }

        public bool drawingPoints { get; set; }
        public bool drawingLine { get; set; }
        public bool drawingCircle { get; set; }
        public bool drawingPolyLine { get; set; }
        public bool drawingCurve { get; set; }
        public bool drawingArc { get; set; }
        public bool drawingEllipse { get; set; }
        public bool drawingEllipticalArc { get; set; }

        /// <summary>Raised when a drawing command has added an entity to Entities.</summary>
        public event EventHandler ElementCreated;

        private Transformation scanningSurface = new Transformation(1.0);

        /// <summary>The plane of the scanning surface: the XY plane moved by the surface's transformation.</summary>
        public Plane ScanningPlane => new Plane(scanningSurface.Transform(Point3D.Origin), scanningSurface.Transform(Vector3D.AxisZ));

        /// <summary>Sets the grid from GridStep and GridSize and, unless only the canvas changed, fits the view to the canvas.</summary>
        public void InitialSetUp(bool justUpdateCanvas = false, bool zoomToSurface = true)
        {
            if (Grid != null && GridSize != null)
            {
                Grid.Min = new Point3D(-GridSize.X, -GridSize.Y, 0);
                Grid.Max = new Point3D(GridSize.X, GridSize.Y, 0);
                if (GridStep > 0) Grid.Step = GridStep;
            }
            if (!justUpdateCanvas && zoomToSurface)
                ZoomToScanningSurface();
        }

        /// <summary>Fits the view to the canvas (the scanning surface); the rotation of a robot view is kept, not shown.</summary>
        public void ZoomToScanningSurface(Point3D rotation = null)
        {
            if (CanvasStart == null || CanvasEnd == null)
            {
                ZoomFit();
                return;
            }
            FitView(CanvasStart.X, CanvasStart.Y, CanvasEnd.X, CanvasEnd.Y);
        }

        public void RefreshScene()
        {
            Entities.Regen();
            Invalidate();
        }

        public void TransformScanningSurface(Transformation transformation) => scanningSurface = transformation.Clone();

        public Transformation GetScanningSurfaceTransformation() => scanningSurface.Clone();

        /// <summary>The centre of the entity's box; a block reference's box comes from its block.</summary>
        public Point3D CalcWeldCenter(Entity entity)
        {
            var reference = entity as BlockReference;
            if (reference != null) reference.UpdateBoundingBox(Blocks.ToDictionary()); else entity.UpdateBoundingBox();
            if (entity.BoxMin == null) return Point3D.Origin;
            return (entity.BoxMin + entity.BoxMax) / 2;
        }

        /// <summary>Removes every entity, block and layer.</summary>
        public void Clear()
        {
            Entities.Clear();
            Blocks.Clear();
            Layers.Clear();
        }

        public void UnSelectAll()
        {
            Entities.ClearSelection();
            selectedGroupEnvelope = null;
            Invalidate();
        }

        #region Envelopes and markers (kept as poses and flags)

        private class Envelope
        {
            public Point3D Center, Rotation;
            public bool Visible = true;
        }

        private readonly Dictionary<string, Envelope> groupEnvelopes = new Dictionary<string, Envelope>();
        private string selectedGroupEnvelope;
        private bool groupEnvelopesVisible = true;

        public void AddGroupEnvelope(string groupId, Point3D center, Point3D rotation) =>
            groupEnvelopes[groupId] = new Envelope { Center = center, Rotation = rotation };

        public void UpdateGroupEnvelope(string groupId, Point3D center, Point3D rotation)
        {
            Envelope envelope;
            if (groupEnvelopes.TryGetValue(groupId, out envelope))
            {
                envelope.Center = center;
                envelope.Rotation = rotation;
            }
        }

        public void ShowGroupEnvelope(string groupId, bool visible)
        {
            Envelope envelope;
            if (groupEnvelopes.TryGetValue(groupId, out envelope))
                envelope.Visible = visible;
        }

        public void ShowGroupEnvelopes(bool visible) => groupEnvelopesVisible = visible;

        /// <summary>Marks the group's envelope as the selected one (an empty id selects none).</summary>
        public void SelectGroupEnvelope(string groupId, bool select) =>
            selectedGroupEnvelope = select && groupEnvelopes.ContainsKey(groupId) ? groupId : null;

        public void RemoveGroupEnvelope(string groupId)
        {
            groupEnvelopes.Remove(groupId);
            if (selectedGroupEnvelope == groupId) selectedGroupEnvelope = null;
        }

        public void RemoveAllGroupEnvelopes()
        {
            groupEnvelopes.Clear();
            selectedGroupEnvelope = null;
        }

        private Point3D parkAt, p1, p2, stageLocation;
        private bool parkAtOnTheFly, stageEnvelopeVisible, robotEnvelopeVisible, hysteresisVisible = true, fovVisible = true;
        private Transformation robotEnvelope = new Transformation(1.0);
        private Point3D robotEnvelopeRotation = new Point3D();

        public void AddParkAtMesh(Point3D location, bool onTheFly)
        {
            parkAt = location;
            parkAtOnTheFly = onTheFly;
        }

        public void RemoveParkAtMesh() => parkAt = null;
        public void AddP1Mesh(Point3D location) => p1 = location;
        public void RemoveP1Mesh() => p1 = null;
        public void AddP2Mesh(Point3D location) => p2 = location;
        public void RemoveP2Mesh() => p2 = null;

        public void StageEnvelopeVisible(bool visible) => stageEnvelopeVisible = visible;
        public void TranslateStageEnvelope(double x, double y, double z) => stageLocation = new Point3D(x, y, z);

        public void RobotEnvelopeVisible(bool visible) => robotEnvelopeVisible = visible;

        /// <summary>Places the robot envelope; <paramref name="rotation"/> holds its rotations as the robot reports them.</summary>
        public void TransformRobotEnvelope(Transformation transformation, Point3D rotation)
        {
            robotEnvelope = transformation.Clone();
            robotEnvelopeRotation = (Point3D)rotation.Clone();
        }

        /// <summary>The robot envelope's position (its translation) and rotation as last placed.</summary>
        public void GetRobotEnvelopePose(ref Point3D location, ref Point3D rotation)
        {
            location = robotEnvelope.Transform(Point3D.Origin);
            rotation = (Point3D)robotEnvelopeRotation.Clone();
        }

        public void HysteresisVisible(bool visible) => hysteresisVisible = visible;
        public void ShowHideFOV(bool visible) => fovVisible = visible;

        private ScannerFOVType fovType;
        private string fovName;
        private Color fovColor;
        private double fovWidth;

        public void ScannerFOVSetup(ScannerFOVType type, string name, Color color, double width)
        {
            fovType = type;
            fovName = name;
            fovColor = color;
            fovWidth = width;
        }

        private bool projectionVolumeVisible;
        private float projectionRm, projectionTzm, projectionTzo;

        /// <summary>Shows or hides the scanner's projection volume (from its calibration values) and its graphic.</summary>
        public void ShowProjectionVolume(bool visible, float rm, float tzm, float tzo, bool showScannerGraphic, Color scannerGraphicColor, int scannerGraphicVisibility)
        {
            projectionVolumeVisible = visible;
            projectionRm = rm;
            projectionTzm = tzm;
            projectionTzo = tzo;
        }

        private bool locationSelectorEnabled;
        private double locationHalfWidth, locationHalfHeight;
        private Color? locationColor;

        /// <summary>Turns the location selector (a rectangle of the given half sizes that follows the mouse) on or off.</summary>
        public void EnableLocationSelector(bool enable, double halfWidth, double halfHeight, Color? color)
        {
            locationSelectorEnabled = enable;
            locationHalfWidth = halfWidth;
            locationHalfHeight = halfHeight;
            locationColor = color;
        }

        #endregion

        #region Drawing commands

        private readonly List<Point3D> clicked = new List<Point3D>();

        public bool IsDrawing() =>
            drawingPoints || drawingLine || drawingCircle || drawingPolyLine || drawingCurve || drawingArc || drawingEllipse || drawingEllipticalArc;

        /// <summary>Ends the drawing command in progress: all drawing flags off, clicked points dropped.</summary>
        public void ClearPreviousSelection()
        {
            drawingPoints = drawingLine = drawingCircle = drawingPolyLine = drawingCurve = drawingArc = drawingEllipse = drawingEllipticalArc = false;
            clicked.Clear();
        }

        /// <summary>A left click adds a point of the command in progress; a right click ends a polyline or curve.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!IsDrawing()) return;
            if (e.Button == MouseButtons.Right)
            {
                if ((drawingPolyLine || drawingCurve) && clicked.Count >= 2) Create(new LinearPath(clicked));
                clicked.Clear();
                return;
            }
            Point3D p;
            if (e.Button != MouseButtons.Left || !ScreenToPlane(e.Location, ScanningPlane, out p)) return;
            if (gridSnapEnabled && GridStep > 0)
            {
                p.X = Math.Round(p.X / GridStep) * GridStep;
                p.Y = Math.Round(p.Y / GridStep) * GridStep;
            }
            clicked.Add(p);

            if (drawingPoints)
                Create(new devDept.Eyeshot.Entities.Point(p));
            else if (drawingLine && clicked.Count == 2)
                Create(new Line(clicked[0], clicked[1]));
            else if (drawingCircle && clicked.Count == 2)
                Create(new LinearPath(Arc(clicked[0], clicked[0].DistanceTo(clicked[1]), clicked[0].DistanceTo(clicked[1]), 0, 2 * Math.PI)));
            else if (drawingArc && clicked.Count == 3)
                Create(new LinearPath(Arc(clicked[0], clicked[0].DistanceTo(clicked[1]), clicked[0].DistanceTo(clicked[1]), Angle(clicked[0], clicked[1]), Sweep(clicked[0], clicked[1], clicked[2]))));
            else if (drawingEllipse && clicked.Count == 3)
                Create(new LinearPath(Arc(clicked[0], clicked[0].DistanceTo(clicked[1]), clicked[0].DistanceTo(clicked[2]), 0, 2 * Math.PI)));
            else if (drawingEllipticalArc && clicked.Count == 4)
                Create(new LinearPath(Arc(clicked[0], clicked[0].DistanceTo(clicked[1]), clicked[0].DistanceTo(clicked[2]), Angle(clicked[0], clicked[1]), Sweep(clicked[0], clicked[1], clicked[3]))));
        }

        private void Create(Entity entity)
        {
            clicked.Clear();
            Entities.Add(entity);
            ElementCreated?.Invoke(this, new ElementCreatedEventArgs(entity));
            Invalidate();
        }

        private static double Angle(Point3D center, Point3D p) => Math.Atan2(p.Y - center.Y, p.X - center.X);

        /// <summary>The counter-clockwise sweep from the direction of <paramref name="from"/> to that of <paramref name="to"/>.</summary>
        private static double Sweep(Point3D center, Point3D from, Point3D to)
        {
            double sweep = Angle(center, to) - Angle(center, from);
            return sweep <= 0 ? sweep + 2 * Math.PI : sweep;
        }

        /// <summary>Vertices of an (elliptical) arc in the plane of the centre, one per 5 degrees at most.</summary>
        private static List<Point3D> Arc(Point3D center, double radiusX, double radiusY, double start, double sweep)
        {
            int n = Math.Max(2, (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 36)));
            return Enumerable.Range(0, n + 1)
                .Select(i => start + sweep * i / n)
                .Select(a => new Point3D(center.X + radiusX * Math.Cos(a), center.Y + radiusY * Math.Sin(a), center.Z))
                .ToList();
        }

        #endregion
    }
}
