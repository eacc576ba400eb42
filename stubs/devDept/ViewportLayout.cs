// Stand-in for the viewport control of devDept.Eyeshot (the Eyeshot CAD library and its renderer, not served here).
// ViewportLayout is a plain UserControl: it holds the Entities, Blocks and Layers given to it, maps the mouse to a
// top view of the XY plane fitted to its entities, and draws nothing in 3D. Its view settings are kept, not used.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Graphics;

namespace devDept.Eyeshot
{
    public class ViewportLayout : UserControl, ISupportInitialize
    {
        public ViewportLayout()
        {
            Entities = new EntityList(this);
        }

        public EntityList Entities { get; }
        public BlockKeyedCollection Blocks { get; } = new BlockKeyedCollection();
        public LayerKeyedCollection Layers { get; } = new LayerKeyedCollection();
        public List<Viewport> Viewports { get; } = new List<Viewport>();
        public actionType ActionMode { get; set; }
        public DisplayModeSettingsRendered Rendered { get; set; }
        public linearUnitsType userUnits { get; set; } = linearUnitsType.Millimeters;
        public ObjectManipulator ObjectManipulator { get; } = new ObjectManipulator();
        public Color SelectionColor { get; set; } = Color.Red;
        /// <summary>No OpenGL renderer runs here.</summary>
        public string RendererName => "none";

        private Viewport First => Viewports.Count > 0 ? Viewports[0] : null;
        public ToolBar ToolBar => First?.ToolBar;
        public Grid Grid => First?.Grids.FirstOrDefault();
        public OriginSymbol OriginSymbol => First?.OriginSymbol;
        public CoordinateSystemIcon CoordinateSystemIcon => First?.CoordinateSystemIcon;
        public ViewCubeIcon ViewCubeIcon => First?.ViewCubeIcon;

        public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
        public event SelectionChangedEventHandler SelectionChanged;

        public class SelectionChangedEventArgs : EventArgs
        {
        }

        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e) => SelectionChanged?.Invoke(this, e);

        /// <summary>Takes no key and unlocks nothing: this stand-in has no licence to unlock.</summary>
        public void Unlock(string serialNumber) { }

        public void BeginInit() { }
        public void EndInit() { }

        // The top view: world (centerX, centerY) sits at the control's centre, scale pixels per unit.
        private double centerX, centerY, scale = 1;

        /// <summary>Fits the top view to all visible entities.</summary>
        public void ZoomFit() => ZoomFit(Entities.Where(e => e.Visible).ToList(), false);

        public void ZoomFit(bool selectedOnly) => ZoomFit(Entities.Where(e => e.Visible && (!selectedOnly || e.Selected)).ToList(), false);

        /// <summary>Fits the top view to the given entities.</summary>
        public void ZoomFit(IList<Entity> entities, bool selectedOnly)
        {
            // Unlike the library, which moves the 3D camera to frame the entities, this sets only
            // the centre and scale of the flat top view, and it leaves the view as it was when no
            // given entity has a box.
            Entities.Regen();
            var boxes = entities.Where(e => e.BoxMin != null && (!selectedOnly || e.Selected)).ToList();
            if (boxes.Count == 0) return;
            FitView(boxes.Min(e => e.BoxMin.X), boxes.Min(e => e.BoxMin.Y), boxes.Max(e => e.BoxMax.X), boxes.Max(e => e.BoxMax.Y));
        }

        /// <summary>Centres the top view on the rectangle and scales it to fill nine tenths of the control.</summary>
        protected void FitView(double minX, double minY, double maxX, double maxY)
        {
            centerX = (minX + maxX) / 2;
            centerY = (minY + maxY) / 2;
            double w = Math.Max(Math.Abs(maxX - minX), 1e-9), h = Math.Max(Math.Abs(maxY - minY), 1e-9);
            scale = Math.Max(1e-9, Math.Min(Math.Max(Width, 1) / w, Math.Max(Height, 1) / h) * 0.9);
        }

        /// <summary>The point of the XY top view under a screen location.</summary>
        public Point3D ScreenToWorld(System.Drawing.Point location) =>
            new Point3D(centerX + (location.X - Width / 2.0) / scale, centerY + (Height / 2.0 - location.Y) / scale, 0);

        /// <summary>Where the view line through a screen location (straight down the Z axis) meets the plane.</summary>
        public bool ScreenToPlane(System.Drawing.Point location, Plane plane, out Point3D point)
        {
            var p = ScreenToWorld(location);
            var n = plane.AxisZ;
            if (Math.Abs(n.Z) < 1e-12) { point = null; return false; }
            // Solve n . (p + t*Z - origin) = 0 for t.
            p.Z = (n.X * (plane.Origin.X - p.X) + n.Y * (plane.Origin.Y - p.Y)) / n.Z + plane.Origin.Z;
            point = p;
            return true;
        }

        /// <summary>The index of the topmost selectable entity whose box lies within a few pixels of the location, or -1.</summary>
        public int GetEntityUnderMouseCursor(System.Drawing.Point location, bool firstOnly = true)
        {
            var p = ScreenToWorld(location);
            double tolerance = 4 / scale;
            for (int i = Entities.Count - 1; i >= 0; i--)
            {
                var e = Entities[i];
                if (!e.Visible || !e.Selectable || e.BoxMin == null) continue;
                if (p.X >= e.BoxMin.X - tolerance && p.X <= e.BoxMax.X + tolerance &&
                    p.Y >= e.BoxMin.Y - tolerance && p.Y <= e.BoxMax.Y + tolerance)
                    return i;
            }
            return -1;
        }

        private System.Drawing.Point? boxStart;

        /// <summary>In the selection modes a click picks the entity under the cursor and a drag selects those inside the box.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            boxStart = ActionMode == actionType.SelectByBox ? e.Location : (System.Drawing.Point?)null;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Picking tests only each entity's bounding box in the top view. A click clears the
            // other selections unless Ctrl is held, and a drag selects the boxes that lie wholly
            // inside the dragged rectangle. The library picks by the entity's drawn shape in the
            // current view.
            if (ActionMode == actionType.None || e.Button != MouseButtons.Left) return;
            if (boxStart.HasValue && boxStart.Value != e.Location)
            {
                Point3D a = ScreenToWorld(boxStart.Value), b = ScreenToWorld(e.Location);
                Entities.Regen();
                foreach (var entity in Entities.Where(x => x.Visible && x.Selectable && x.BoxMin != null))
                    entity.Selected = entity.BoxMin.X >= Math.Min(a.X, b.X) && entity.BoxMax.X <= Math.Max(a.X, b.X) &&
                                      entity.BoxMin.Y >= Math.Min(a.Y, b.Y) && entity.BoxMax.Y <= Math.Max(a.Y, b.Y);
            }
            else
            {
                int index = GetEntityUnderMouseCursor(e.Location);
                if ((ModifierKeys & Keys.Control) == 0) Entities.ClearSelection();
                if (index >= 0) Entities[index].Selected = !Entities[index].Selected;
            }
            boxStart = null;
            OnSelectionChanged(new SelectionChangedEventArgs());
            Invalidate();
        }

        /// <summary>A picture of the control as it is on screen, scaled.</summary>
        public Bitmap RenderToBitmap(double scaleFactor)
        {
            // This copies what the control itself paints, with no 3D scene, and resizes that
            // picture, so a factor above 1 gives a stretched image rather than the library's
            // render at the larger size.
            var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            if (scaleFactor == 1) return bitmap;
            var scaled = new Bitmap(bitmap, Math.Max(1, (int)(bitmap.Width * scaleFactor)), Math.Max(1, (int)(bitmap.Height * scaleFactor)));
            bitmap.Dispose();
            return scaled;
        }

        /// <summary>Shows the page setup (paper, margins, orientation) of a printout of the control.</summary>
        public void PageSetup(bool landscape)
        {
            using (var dialog = new PageSetupDialog { PageSettings = new System.Drawing.Printing.PageSettings { Landscape = landscape } })
                dialog.ShowDialog(this);
        }
    }

    /// <summary>Tells which entity was picked.</summary>
    public class ElementSelectedEventArgs : EventArgs
    {
        public ElementSelectedEventArgs(Entity entity) { Entity = entity; }
        public Entity Entity { get; }
    }

    /// <summary>The entities of a viewport, in drawing order.</summary>
    public class EntityList : List<Entity>
    {
        private readonly ViewportLayout owner;

        public EntityList(ViewportLayout owner) { this.owner = owner; }

        /// <summary>Recomputes every entity's box (block references through the layout's blocks).</summary>
        public void Regen()
        {
            foreach (var e in this)
            {
                var reference = e as BlockReference;
                if (reference != null) reference.UpdateBoundingBox(owner.Blocks.ToDictionary()); else e.UpdateBoundingBox();
            }
        }

        public void ClearSelection() => ForEach(e => e.Selected = false);

        /// <summary>Adds the entity on the named layer.</summary>
        public void Add(Entity entity, string layerName)
        {
            entity.LayerName = layerName;
            Add(entity);
        }

        public void AddRange(IEnumerable<Entity> entities, string layerName)
        {
            foreach (var entity in entities) Add(entity, layerName);
        }

        /// <summary>Entities are added to the layout's top level here.</summary>
        public void SetParentAsCurrent() { }
    }

    public class BlockKeyedCollection : KeyedCollection<string, Block>
    {
        protected override string GetKeyForItem(Block item) => item.Name;

        public void Add(string name, Block block)
        {
            block.Name = name;
            Add(block);
        }

        public Dictionary<string, Block> ToDictionary() => this.ToDictionary(b => b.Name);

        public bool ContainsKey(string name) => Contains(name);
    }

    [Serializable]
    public class Layer
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public Color Color { get; set; } = Color.Black;

        public Layer(string name) { Name = name; }
    }

    public class LayerKeyedCollection : KeyedCollection<string, Layer>
    {
        protected override string GetKeyForItem(Layer item) => item.Name;
    }

    /// <summary>Moves a transformation interactively; here it only holds its state.</summary>
    public class ObjectManipulator
    {
        public bool Visible { get; private set; }
        public Transformation Transformation { get; private set; }
        public ManipulatorPart RotateX { get; } = new ManipulatorPart();
        public ManipulatorPart RotateY { get; } = new ManipulatorPart();
        public ManipulatorPart RotateZ { get; } = new ManipulatorPart();

        public void Enable(Transformation transformation, bool center)
        {
            // The center argument is ignored and no manipulator is drawn or dragged, so
            // Transformation stays this clone until Enable is called again.
            Transformation = transformation.Clone();
            Visible = true;
        }

        public void Cancel() => Visible = false;

        public class ManipulatorPart
        {
            public bool Visible { get; set; } = true;
        }
    }

    /// <summary>One view of the layout and its display settings.</summary>
    public class Viewport
    {
        public BackgroundSettings Background { get; set; }
        public Camera Camera { get; set; }
        public ToolBar ToolBar { get; set; }
        public List<Grid> Grids { get; } = new List<Grid>();
        public OriginSymbol OriginSymbol { get; set; }
        public CoordinateSystemIcon CoordinateSystemIcon { get; set; }
        public ViewCubeIcon ViewCubeIcon { get; set; }
        public viewType View { get; private set; }

        /// <summary>Takes the settings a designer file passes (location, size, background, camera, toolbar, grids, ...)
        /// and keeps those of the types above.</summary>
        public Viewport(params object[] settings)
        {
            Background = settings.OfType<BackgroundSettings>().FirstOrDefault() ?? new BackgroundSettings();
            Camera = settings.OfType<Camera>().FirstOrDefault() ?? new Camera();
            ToolBar = settings.OfType<ToolBar>().FirstOrDefault() ?? new ToolBar();
            Grids.AddRange(settings.OfType<Grid[]>().SelectMany(g => g));
            OriginSymbol = settings.OfType<OriginSymbol>().FirstOrDefault() ?? new OriginSymbol();
            CoordinateSystemIcon = settings.OfType<CoordinateSystemIcon>().FirstOrDefault() ?? new CoordinateSystemIcon();
            ViewCubeIcon = settings.OfType<ViewCubeIcon>().FirstOrDefault() ?? new ViewCubeIcon();
            View = settings.OfType<viewType>().FirstOrDefault();
        }

        /// <summary>
        /// Only the view kind is recorded: Camera does not move, and zoomFit and animate are
        /// ignored, whereas the library turns the camera to that standard view.
        /// </summary>
        public void SetView(viewType view) => View = view;
        public void SetView(viewType view, bool zoomFit, bool animate) => View = view;

        public void SaveView(ref Camera camera) => camera = Camera.Clone();
        public void RestoreView(Camera camera) => Camera = camera.Clone();

        public class SavedViewsManager
        {
            public SavedViewsManager(int capacity) { }
        }
    }

    public class Camera
    {
        public enum perspectiveFitType { Quick, Accurate }
        public enum navigationType { Examine, Walk, Fly }

        public projectionType ProjectionMode { get; set; } = projectionType.Orthographic;
        public Point3D Target { get; set; } = Point3D.Origin;
        public double Distance { get; set; }

        public Camera() { }

        /// <summary>
        /// The rotation, fieldOfView, zoomFactor and focusing arguments are dropped, so only the
        /// target, distance and projection survive a SaveView and RestoreView round trip.
        /// </summary>
        public Camera(Point3D target, double distance, Quaternion rotation, projectionType projection, double fieldOfView, double zoomFactor, bool focusing)
        {
            Target = target;
            Distance = distance;
            ProjectionMode = projection;
        }

        public Camera Clone() => (Camera)MemberwiseClone();
    }

    /// <summary>Base of the view decorations; each keeps what the designer passes and a Visible flag.</summary>
    public abstract class ViewSetting
    {
        public bool Visible { get; set; } = true;
    }

    public class ToolBar : ViewSetting
    {
        public toolBarPositionType Position { get; set; }
        public ToolBarButton[] Buttons { get; set; } = new ToolBarButton[0];

        public ToolBar() { }

        public ToolBar(toolBarPositionType position, bool visible, ToolBarButton[] buttons)
        {
            Position = position;
            Visible = visible;
            Buttons = buttons;
        }
    }

    public class ToolBarButton
    {
        public Image Image { get; set; }
        public string Name { get; set; }
        public string ToolTipText { get; set; }
        public toolBarButtonStyleType Style { get; set; }
        public bool Visible { get; set; }
        public bool Pushed { get; set; }

        public event EventHandler Click;

        public ToolBarButton(Image image, string name, string toolTipText, toolBarButtonStyleType style, bool visible)
        {
            Image = image;
            Name = name;
            ToolTipText = toolTipText;
            Style = style;
            Visible = visible;
        }

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The navigation buttons below carry only their name and tooltip and ignore enabled; pressing
    /// them never zooms, pans or rotates, unlike the library's buttons, which start that
    /// navigation.
    /// </summary>
    public class ZoomWindowToolBarButton : ToolBarButton
    {
        public ZoomWindowToolBarButton(string toolTipText, toolBarButtonStyleType style, bool visible, bool enabled) : base(null, "ZoomWindow", toolTipText, style, visible) { }
    }

    public class ZoomToolBarButton : ToolBarButton
    {
        public ZoomToolBarButton(string toolTipText, toolBarButtonStyleType style, bool visible, bool enabled) : base(null, "Zoom", toolTipText, style, visible) { }
    }

    public class PanToolBarButton : ToolBarButton
    {
        public PanToolBarButton(string toolTipText, toolBarButtonStyleType style, bool visible, bool enabled) : base(null, "Pan", toolTipText, style, visible) { }
    }

    public class RotateToolBarButton : ToolBarButton
    {
        public RotateToolBarButton(string toolTipText, toolBarButtonStyleType style, bool visible, bool enabled) : base(null, "Rotate", toolTipText, style, visible) { }
    }

    public class ZoomFitToolBarButton : ToolBarButton
    {
        public ZoomFitToolBarButton(string toolTipText, toolBarButtonStyleType style, bool visible, bool enabled) : base(null, "ZoomFit", toolTipText, style, visible) { }
    }

    public class Grid : ViewSetting
    {
        public Point3D Min { get; set; }
        public Point3D Max { get; set; }
        public double Step { get; set; }

        /// <summary>(min, max, step, plane, colours and flags as a designer file passes them).</summary>
        public Grid(Point3D min, Point3D max, double step, params object[] settings)
        {
            // The plane, colours and flags in settings are dropped, and the grid is never drawn.
            Min = min;
            Max = max;
            Step = step;
        }
    }

    public class OriginSymbol : ViewSetting
    {
        public OriginSymbol(params object[] settings) { }
    }

    public class CoordinateSystemIcon : ViewSetting
    {
        public Color ArrowColorX { get; set; } = Color.Red;
        public Color ArrowColorY { get; set; } = Color.Green;
        public Color ArrowColorZ { get; set; } = Color.Blue;

        public CoordinateSystemIcon(params object[] settings) { }
    }

    public class ViewCubeIcon : ViewSetting
    {
        public int Size { get; set; } = 80;

        public ViewCubeIcon(params object[] settings) { }
    }

    public class Legend : ViewSetting
    {
    }

    public class MouseButton
    {
        public mouseButtonsZPR Button { get; }
        public modifierKeys ModifierKey { get; }

        public MouseButton(mouseButtonsZPR button, modifierKeys modifierKey)
        {
            Button = button;
            ModifierKey = modifierKey;
        }
    }

    public class RotateSettings
    {
        public RotateSettings(params object[] settings) { }
    }

    public class ZoomSettings
    {
        public ZoomSettings(params object[] settings) { }
    }

    public class PanSettings
    {
        public PanSettings(params object[] settings) { }
    }

    public class NavigationSettings
    {
        public NavigationSettings(params object[] settings) { }
    }

    public class DisplayModeSettingsRendered
    {
        public DisplayModeSettingsRendered(params object[] settings) { }
    }
}

namespace devDept.Graphics
{
    public class BackgroundSettings
    {
        public backgroundStyleType StyleMode { get; set; }
        public Color TopColor { get; set; } = Color.White;
        public Color BottomColor { get; set; } = Color.White;

        public BackgroundSettings() { }

        public BackgroundSettings(backgroundStyleType style, Color bottomColor, Color frameColor, Color topColor, double intermediatePosition, Image image)
        {
            // The frameColor, intermediatePosition and image arguments are dropped, and no
            // background is painted with these colours.
            StyleMode = style;
            BottomColor = bottomColor;
            TopColor = topColor;
        }
    }
}
