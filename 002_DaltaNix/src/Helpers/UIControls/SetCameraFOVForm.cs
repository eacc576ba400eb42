/*
 * Provides a dialog for choosing a centred camera crop size on a full sensor preview, plus the
 * overlay control it hosts. The overlay scales the image to fit while keeping its aspect ratio,
 * dims everything outside a crop rectangle centred on the sensor, and lets the user drag the edge
 * handles to change the width or height. Every crop value passes through SnapTo32, so it stays a
 * multiple of 32 between 128 and the sensor maximum. The form keeps pixel and millimetre text
 * boxes in step with the overlay through CropSizeChanged. Edits are committed on Leave or Enter,
 * and the final size is checked again before the form returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaltaNix.Helpers.UIControls
{
    /// <summary>
    /// Overlay control embedded in SetCameraFOVForm that renders a camera image
    /// with a semi-transparent dark overlay outside the acquisition region and
    /// a thin resizable rectangle showing the acquisition boundary.
    /// </summary>
    internal sealed class CameraFOVCropOverlayControl : Control
    {
        // ---- drawing constants ------------------------------------------------
        private const int   HANDLE_SIZE_PX  = 10;   // visible handle square size
        /// <summary>
        /// The hit area is a square box rather than a circle: a point counts as on a handle when
        /// both its X and Y offsets from the handle centre are within 14 px. This makes it a little
        /// larger than the drawn 10 px square, so handles are easier to grab.
        /// </summary>
        private const int   HANDLE_HIT_PX   = 14;   // hit-test radius around each handle centre
        private const int   OVERLAY_ALPHA   = 128;  // ~50 % opacity

        // ---- image / geometry state -------------------------------------------
        private Bitmap _image;
        /// <summary>
        /// The full image size drives only the on-screen geometry (the scale and where the centred
        /// crop sits). The max values only bound the crop size, through SnapTo32.
        /// </summary>
        private int    _fullPxWidth;
        private int    _fullPxHeight;
        private int    _maxWidthPx;
        private int    _maxHeightPx;

        // Screen rectangle that the image is drawn into (aspect-preserving)
        private float _scaleX;   // screen pixels per underlying pixel
        private float _scaleY;
        private float _originX;  // screen coords of underlying (0,0)
        private float _originY;
        private float _drawW;    // screen width of full image area
        private float _drawH;    // screen height of full image area

        // Crop state (in underlying sensor pixels, snapped to multiples of 32)
        private int _cropWidthPx;
        private int _cropHeightPx;

        // ---- drag state -------------------------------------------------------
        private enum DragAxis { None, Horizontal, Vertical }
        /// <summary>
        /// Set on left-button press when a handle is hit and cleared on any button release. While
        /// it is not None, mouse moves resize the crop instead of updating the cursor.
        /// </summary>
        private DragAxis _dragAxis = DragAxis.None;

        // ---- public API -------------------------------------------------------

        /// <summary>Current crop width in underlying pixels.</summary>
        public int CropWidthPx  { get { return _cropWidthPx; } }

        /// <summary>Current crop height in underlying pixels.</summary>
        public int CropHeightPx { get { return _cropHeightPx; } }

        /// <summary>
        /// SetCropSize raises this on every call, even if the snapped size is unchanged. A drag
        /// raises it only when the snapped value actually changes.
        /// </summary>
        public event EventHandler CropSizeChanged;

        public CameraFOVCropOverlayControl()
        {
            // Double buffering and painting only in WM_PAINT keep the image and overlay from
            // flickering while dragging. ResizeRedraw repaints the whole control after a size
            // change, because the transform moves everything.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Black;
        }

        /// <summary>
        /// Initialise the control with the decoded image and starting crop size.
        /// </summary>
        public void SetImage(Bitmap bmp, int fullW, int fullH,
                             int maxW, int maxH,
                             int initialCropW, int initialCropH)
        {
            // The bitmap is kept by reference and drawn on each paint; nothing in this control
            // disposes it.
            _image        = bmp;
            _fullPxWidth  = fullW;
            _fullPxHeight = fullH;
            _maxWidthPx   = maxW;
            _maxHeightPx  = maxH;
            _cropWidthPx  = SnapTo32(initialCropW, maxW);
            _cropHeightPx = SnapTo32(initialCropH, maxH);
            // If the control has no size yet, the transform returns early. It is then computed on
            // the first OnResize, for example when the form calls SetBounds.
            UpdateDisplayTransform();
            Invalidate();
        }

        /// <summary>Programmatically resize the crop rectangle (snapped to 32 px).</summary>
        public void SetCropSize(int w, int h)
        {
            // Unlike SetImage, this raises CropSizeChanged, so a listening form refreshes its
            // fields from the snapped result.
            _cropWidthPx  = SnapTo32(w, _maxWidthPx);
            _cropHeightPx = SnapTo32(h, _maxHeightPx);
            Invalidate();
            CropSizeChanged?.Invoke(this, EventArgs.Empty);
        }

        // ---- helpers ----------------------------------------------------------

        internal static int SnapTo32(int value, int maxPx)
        {
            // Rounds to the nearest multiple of 32, then clamps to [128, maxPx]. Example: 1000
            // becomes 992 (31.25 rounds to 31), 50 becomes 128. The max clamp uses maxPx rounded
            // down to a multiple of 32, so the result stays a multiple of 32, and a maxPx below
            // 128 still yields 128.
            int snapped = (int)Math.Round(value / 32.0) * 32;
            // Dividing maxPx by 32 and multiplying back drops the remainder. For example, a max of
            // 2000 gives 1984.
            return Math.Max(128, Math.Min(snapped, maxPx / 32 * 32));
        }

        private void UpdateDisplayTransform()
        {
            // The guard avoids dividing by zero in the aspect and scale calculations. When it
            // applies, the previous transform stays in place.
            if (_image == null || _fullPxWidth <= 0 || _fullPxHeight <= 0 ||
                Width <= 0 || Height <= 0)
                return;

            float imageAspect   = (float)_fullPxWidth  / _fullPxHeight;
            float controlAspect = (float)Width / Height;

            // Example: a 4000x3000 image (aspect 1.33) in a 900x520 control (aspect 1.73) takes
            // the else branch. drawH = 520, drawW ≈ 693.3, originX ≈ 103.3 and scale ≈ 0.173. When
            // the aspects are equal, the width branch fills the control exactly.
            if (imageAspect >= controlAspect)
            {
                // Fit to width; centre vertically
                _drawW  = Width;
                _drawH  = Width / imageAspect;
                _originX = 0f;
                _originY = (Height - _drawH) / 2f;
            }
            else
            {
                // Fit to height; centre horizontally
                _drawH  = Height;
                _drawW  = Height * imageAspect;
                _originY = 0f;
                _originX = (Width - _drawW) / 2f;
            }

            // The scales come out equal because drawW/drawH keeps the image aspect. They are still
            // stored separately and used per axis.
            _scaleX = _drawW / _fullPxWidth;
            _scaleY = _drawH / _fullPxHeight;
        }

        /// <summary>Screen rectangle of the current crop area, centred on the sensor.</summary>
        private RectangleF GetScreenCropRect()
        {
            // The crop is always centred on the sensor. Its left edge is half the unused width in
            // from the image origin. Example: full width 4000, crop 2048, scale 0.2 gives origin +
            // 976 × 0.2 = origin + 195.2 px.
            float cropScreenX = _originX + ((_fullPxWidth  - _cropWidthPx)  / 2f) * _scaleX;
            float cropScreenY = _originY + ((_fullPxHeight - _cropHeightPx) / 2f) * _scaleY;
            float sw = _cropWidthPx  * _scaleX;
            float sh = _cropHeightPx * _scaleY;
            return new RectangleF(cropScreenX, cropScreenY, sw, sh);
        }

        /// <summary>
        /// Each handle sits at the midpoint of one edge. Left and right resize the width; top and
        /// bottom resize the height.
        /// </summary>
        private PointF HandleLeft(RectangleF r)   { return new PointF(r.Left,                r.Top + r.Height / 2f); }
        private PointF HandleRight(RectangleF r)  { return new PointF(r.Right,               r.Top + r.Height / 2f); }
        private PointF HandleTop(RectangleF r)    { return new PointF(r.Left + r.Width / 2f, r.Top); }
        private PointF HandleBottom(RectangleF r) { return new PointF(r.Left + r.Width / 2f, r.Bottom); }

        // ---- Control overrides ------------------------------------------------

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Only the transform is refreshed here; the ResizeRedraw style set in the constructor
            // triggers the repaint.
            UpdateDisplayTransform();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Background fill (pillarbox bands outside the image)
            g.Clear(Color.Black);

            // Without an image only the black background is painted, and the mouse handlers also
            // do nothing.
            if (_image == null)
                return;

            // 1. Draw the full sensor image
            g.DrawImage(_image,
                        _originX, _originY, _drawW, _drawH);

            // The crop rectangle is derived fresh from the sensor-pixel crop size on each paint,
            // so it follows resizes and drags without being stored in screen units.
            RectangleF cropRect = GetScreenCropRect();

            // 2. Dim the four strips outside the crop rectangle
            using (SolidBrush dimBrush = new SolidBrush(Color.FromArgb(OVERLAY_ALPHA, 0, 0, 0)))
            {
                // These are the right and bottom screen edges of the drawn image, not its width
                // and height.
                float totalW = _originX + _drawW;
                float totalH = _originY + _drawH;

                // Left strip
                if (cropRect.Left > _originX)
                    g.FillRectangle(dimBrush, _originX, _originY,
                                    cropRect.Left - _originX, _drawH);

                // Right strip
                if (cropRect.Right < totalW)
                    g.FillRectangle(dimBrush, cropRect.Right, _originY,
                                    totalW - cropRect.Right, _drawH);

                // Top strip
                if (cropRect.Top > _originY)
                    g.FillRectangle(dimBrush, cropRect.Left, _originY,
                                    cropRect.Width, cropRect.Top - _originY);

                // Bottom strip
                if (cropRect.Bottom < totalH)
                    g.FillRectangle(dimBrush, cropRect.Left, cropRect.Bottom,
                                    cropRect.Width, totalH - cropRect.Bottom);
            }

            // 3. Thin yellow border around the crop rectangle
            using (Pen borderPen = new Pen(Color.Yellow, 2f))
                g.DrawRectangle(borderPen, cropRect.X, cropRect.Y,
                                cropRect.Width, cropRect.Height);

            // 4. Yellow square handles at the four edge midpoints
            using (SolidBrush handleBrush = new SolidBrush(Color.Yellow))
            {
                // Handles are drawn last so they sit on top of the yellow border.
                DrawHandle(g, handleBrush, HandleLeft(cropRect));
                DrawHandle(g, handleBrush, HandleRight(cropRect));
                DrawHandle(g, handleBrush, HandleTop(cropRect));
                DrawHandle(g, handleBrush, HandleBottom(cropRect));
            }
        }

        private static void DrawHandle(Graphics g, Brush b, PointF centre)
        {
            // The square is offset by half its size so its centre lands exactly on the edge
            // midpoint.
            float half = HANDLE_SIZE_PX / 2f;
            g.FillRectangle(b, centre.X - half, centre.Y - half, HANDLE_SIZE_PX, HANDLE_SIZE_PX);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a drag. Other buttons leave _dragAxis unchanged, but
            // their release still clears it in OnMouseUp.
            if (e.Button != MouseButtons.Left || _image == null)
                return;

            RectangleF r = GetScreenCropRect();
            var pt = e.Location;

            // Left/right handles are checked first. When the crop is small enough for hit boxes to
            // overlap, a press near both resolves to a horizontal drag.
            if (HitTest(pt, HandleLeft(r)) || HitTest(pt, HandleRight(r)))
                _dragAxis = DragAxis.Horizontal;
            else if (HitTest(pt, HandleTop(r)) || HitTest(pt, HandleBottom(r)))
                _dragAxis = DragAxis.Vertical;
            else
                _dragAxis = DragAxis.None;
        }

        /// <summary>
        /// Whichever handle was grabbed, the new size is twice the pointer's distance from the
        /// image centre, because the crop stays centred. Dragging past the centre to the other side
        /// still measures a positive distance.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_image == null)
                return;

            if (_dragAxis == DragAxis.Horizontal)
            {
                float centreScreenX = _originX + _drawW / 2f;
                // Example: scaleX = 0.5 and the pointer 200 screen px from centre gives 200 / 0.5
                // × 2 = 800 raw px. SnapTo32 keeps 800, since it is 25 × 32.
                int rawPx = (int)Math.Round(Math.Abs(e.X - centreScreenX) / _scaleX * 2);
                int snapped = SnapTo32(rawPx, _maxWidthPx);
                // Comparing after snapping means small moves within one 32 px step cause no
                // repaint or event.
                if (snapped != _cropWidthPx)
                {
                    _cropWidthPx = snapped;
                    Invalidate();
                    CropSizeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            else if (_dragAxis == DragAxis.Vertical)
            {
                float centreScreenY = _originY + _drawH / 2f;
                int rawPx = (int)Math.Round(Math.Abs(e.Y - centreScreenY) / _scaleY * 2);
                int snapped = SnapTo32(rawPx, _maxHeightPx);
                if (snapped != _cropHeightPx)
                {
                    _cropHeightPx = snapped;
                    Invalidate();
                    CropSizeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            else
            {
                // Update cursor shape to indicate drag affordance
                RectangleF r = GetScreenCropRect();
                var pt = e.Location;
                if (HitTest(pt, HandleLeft(r)) || HitTest(pt, HandleRight(r)))
                    Cursor = Cursors.SizeWE;
                else if (HitTest(pt, HandleTop(r)) || HitTest(pt, HandleBottom(r)))
                    Cursor = Cursors.SizeNS;
                else
                    Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends the drag, even outside a handle, and the cursor goes back to
            // the default.
            _dragAxis = DragAxis.None;
            Cursor = Cursors.Default;
        }

        private static bool HitTest(Point pt, PointF centre)
        {
            float dx = pt.X - centre.X;
            float dy = pt.Y - centre.Y;
            // The X and Y offsets are checked separately (a box test), not as a distance.
            return Math.Abs(dx) <= HANDLE_HIT_PX && Math.Abs(dy) <= HANDLE_HIT_PX;
        }
    }

    // =========================================================================

    /// <summary>
    /// Dialog that lets the user interactively define the camera acquisition
    /// region (Field of View crop) by dragging resize handles on a full sensor
    /// preview, while keeping in-sync numeric entry fields for px and mm.
    /// </summary>
    internal sealed class SetCameraFOVForm : Form
    {
        // ---- constructor parameters -------------------------------------------
        private readonly int   _maxWidthPx;
        /// <summary>
        /// The max values are used again in BtnOk_Click for the range check. The default crop size
        /// is used by the Reset button.
        /// </summary>
        private readonly int   _maxHeightPx;
        private readonly int   _defaultCropWidthPx;
        private readonly int   _defaultCropHeightPx;
        /// <summary>
        /// A value of zero or less means no millimetre scale is available. The mm fields then
        /// become read-only, show N/A, and their commit methods do nothing.
        /// </summary>
        private readonly float _pixelsPerMmX;
        private readonly float _pixelsPerMmY;

        // ---- UI controls -------------------------------------------------------
        private CameraFOVCropOverlayControl _overlayControl;
        private TextBox  _txtWidthPx,  _txtWidthMm;
        private TextBox  _txtHeightPx, _txtHeightMm;
        private Label    _lblSensorMax;
        private Button   _btnReset;
        private Button   _btnOk;
        private Button   _btnCancel;

        // ---- outputs -----------------------------------------------------------

        /// <summary>Chosen crop width in pixels (valid after DialogResult == OK).</summary>
        public int ChosenCropWidthPx { get; private set; }

        /// <summary>Chosen crop height in pixels (valid after DialogResult == OK).</summary>
        public int ChosenCropHeightPx { get; private set; }

        // ---- constructor -------------------------------------------------------

        public SetCameraFOVForm(Bitmap fullSensorImage,
                                int    fullSensorWidthPx,
                                int    fullSensorHeightPx,
                                int    maxSensorWidthPx,
                                int    maxSensorHeightPx,
                                int    defaultCropWidthPx,
                                int    defaultCropHeightPx,
                                float  pixelsPerMmX,
                                float  pixelsPerMmY,
                                int    initialCropWidthPx,
                                int    initialCropHeightPx)
        {
            _maxWidthPx          = maxSensorWidthPx;
            _maxHeightPx         = maxSensorHeightPx;
            _defaultCropWidthPx  = defaultCropWidthPx;
            _defaultCropHeightPx = defaultCropHeightPx;
            _pixelsPerMmX        = pixelsPerMmX;
            _pixelsPerMmY        = pixelsPerMmY;

            // A value of zero or less for the initial crop means "none given", so the defaults are
            // used. Either way the overlay snaps the value.
            int startW = initialCropWidthPx  > 0 ? initialCropWidthPx  : defaultCropWidthPx;
            int startH = initialCropHeightPx > 0 ? initialCropHeightPx : defaultCropHeightPx;

            // BuildUI must run first because it creates the text boxes and overlay that
            // UpdateNumericFields reads and writes.
            BuildUI(fullSensorImage, fullSensorWidthPx, fullSensorHeightPx,
                    maxSensorWidthPx, maxSensorHeightPx,
                    startW, startH);

            UpdateNumericFields();

            // StartPosition is set to Manual in BuildUI so that this explicit centring decides the
            // position.
            CenterToScreen();
        }

        // ---- UI construction ---------------------------------------------------

        private void BuildUI(Bitmap image, int fullW, int fullH,
                             int maxW, int maxH,
                             int startW, int startH)
        {
            Text            = "Set Camera Field of View";
            MinimizeBox     = false;
            MaximizeBox     = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition   = FormStartPosition.Manual;
            // 640 client height minus the 120 px bottom panel leaves 520 px for the preview.
            ClientSize      = new Size(900, 640);
            MinimumSize     = new Size(700, 500);

            // ---- overlay preview control ------------------------------------
            _overlayControl = new CameraFOVCropOverlayControl
            {
                Dock = DockStyle.None,
                Left = 0,
                Top  = 0
            };
            // The overlay is created with no size, so its transform is only computed when
            // LayoutOverlayControl at the end of BuildUI gives it bounds.
            _overlayControl.SetImage(image, fullW, fullH, maxW, maxH, startW, startH);
            _overlayControl.CropSizeChanged += OverlayControl_CropSizeChanged;
            Controls.Add(_overlayControl);

            // ---- bottom panel -----------------------------------------------
            var panel = new Panel
            {
                Height  = 120,
                Dock    = DockStyle.Bottom,
                Padding = new Padding(8),
                BackColor = SystemColors.Control
            };
            Controls.Add(panel);

            // Width row
            var lblW = new Label
            {
                Text      = "Width:",
                AutoSize  = true,
                Left      = 8,
                Top       = 8,
                TextAlign = ContentAlignment.MiddleLeft
            };

            // The px and mm boxes for each axis sit side by side. Rows are 30 px apart, and the
            // labels are set 3 px lower to line up with the text.
            _txtWidthPx = new TextBox { Width = 70, Left = 70, Top = 5 };
            var lblWpx  = new Label { Text = "px", AutoSize = true, Left = 148, Top = 8 };

            _txtWidthMm = new TextBox { Width = 70, Left = 180, Top = 5 };
            var lblWmm  = new Label { Text = "mm", AutoSize = true, Left = 258, Top = 8 };

            // Height row
            var lblH = new Label
            {
                Text      = "Height:",
                AutoSize  = true,
                Left      = 8,
                Top       = 38,
                TextAlign = ContentAlignment.MiddleLeft
            };

            _txtHeightPx = new TextBox { Width = 70, Left = 70, Top = 35 };
            var lblHpx   = new Label { Text = "px", AutoSize = true, Left = 148, Top = 38 };

            _txtHeightMm = new TextBox { Width = 70, Left = 180, Top = 35 };
            var lblHmm   = new Label { Text = "mm", AutoSize = true, Left = 258, Top = 38 };

            // Sensor max info label
            string maxInfoText;
            // The mm part of the maximum is shown only when both scales are positive, which avoids
            // dividing by zero.
            if (_pixelsPerMmX > 0 && _pixelsPerMmY > 0)
            {
                maxInfoText = string.Format(
                    "Sensor maximum:  {0} x {1} px  ({2:F2} x {3:F2} mm)   Minimum crop:  128 x 128 px",
                    maxW, maxH,
                    maxW / _pixelsPerMmX, maxH / _pixelsPerMmY);
            }
            else
            {
                maxInfoText = string.Format(
                    "Sensor maximum:  {0} x {1} px   Minimum crop:  128 x 128 px",
                    maxW, maxH);
            }

            _lblSensorMax = new Label
            {
                Text     = maxInfoText,
                AutoSize = true,
                Left     = 8,
                Top      = 70
            };

            _btnReset  = new Button { Text = "Reset to Default", Width = 120, Height = 26, Top = 67 };
            // OK has no automatic DialogResult, so clicking it does not close the form.
            // BtnOk_Click sets DialogResult only after validation passes. Cancel closes the dialog
            // directly.
            _btnOk     = new Button { Text = "OK",               Width = 75,  Height = 26, Top = 67, DialogResult = DialogResult.None };
            _btnCancel = new Button { Text = "Cancel",           Width = 75,  Height = 26, Top = 67, DialogResult = DialogResult.Cancel };

            // Each mm box is read-only on its own axis scale, while UpdateNumericFields shows N/A
            // in both unless both scales are positive.
            _txtWidthMm.ReadOnly  = _pixelsPerMmX <= 0;
            _txtHeightMm.ReadOnly = _pixelsPerMmY <= 0;

            // Values are committed when focus leaves a box, not on every keystroke, so partial
            // input such as "1" is never snapped while typing.
            _txtWidthPx.Leave  += (s, e) => CommitWidthPx();
            _txtHeightPx.Leave += (s, e) => CommitHeightPx();
            _txtWidthMm.Leave  += (s, e) => CommitWidthMm();
            _txtHeightMm.Leave += (s, e) => CommitHeightMm();
            _btnReset.Click    += BtnReset_Click;
            _btnOk.Click       += BtnOk_Click;

            panel.Controls.AddRange(new Control[]
            {
                lblW, _txtWidthPx,  lblWpx,  _txtWidthMm,  lblWmm,
                lblH, _txtHeightPx, lblHpx,  _txtHeightMm, lblHmm,
                _lblSensorMax, _btnReset, _btnOk, _btnCancel
            });

            // Accept / Cancel buttons
            AcceptButton = _btnOk;
            CancelButton = _btnCancel;

            // The buttons are right-aligned again on each panel layout, so they follow the form
            // width.
            panel.Layout += (s, e) => LayoutPanelButtons();
            SizeChanged  += (s, e) => LayoutOverlayControl();

            // This call gives the overlay its first size, which also triggers its first display
            // transform through OnResize.
            LayoutOverlayControl();
        }

        private void LayoutOverlayControl()
        {
            if (_overlayControl == null)
                return;
            // This matches the docked panel's Height, so the preview fills exactly the area above
            // it.
            int buttonPanelHeight = 120;
            _overlayControl.SetBounds(0, 0, ClientSize.Width, ClientSize.Height - buttonPanelHeight);
        }

        private void LayoutPanelButtons()
        {
            if (_btnCancel == null) return;
            var panel = _btnCancel.Parent as Panel;
            if (panel == null) return;

            // Example: a 900 px wide panel gives panelRight 892, Cancel at 817, OK at 734 and
            // Reset at 598. The gaps between buttons are 8 px and 16 px.
            int panelRight = panel.ClientSize.Width - 8;
            _btnCancel.Left = panelRight - _btnCancel.Width;
            _btnOk.Left     = _btnCancel.Left - _btnOk.Width - 8;
            _btnReset.Left  = _btnOk.Left - _btnReset.Width - 16;
        }

        // ---- event handlers ---------------------------------------------------

        private void OverlayControl_CropSizeChanged(object sender, EventArgs e)
        {
            // This is the only path from a handle drag to the text boxes.
            UpdateNumericFields();
        }

        private void CommitWidthPx()
        {
            // The parsed number is passed unchecked, and SetCropSize snaps it. For example, 1000
            // becomes 992 and a negative value becomes 128. Text that does not parse just restores
            // the current width.
            if (int.TryParse(_txtWidthPx.Text, out int v))
            {
                _overlayControl.SetCropSize(v, _overlayControl.CropHeightPx);
                // SetCropSize has already refreshed the fields through CropSizeChanged. This call
                // repeats it, so the box shows the snapped value, not what was typed.
                UpdateNumericFields();
            }
            else
            {
                _txtWidthPx.Text = _overlayControl.CropWidthPx.ToString();
            }
        }

        private void CommitHeightPx()
        {
            if (int.TryParse(_txtHeightPx.Text, out int v))
            {
                _overlayControl.SetCropSize(_overlayControl.CropWidthPx, v);
                UpdateNumericFields();
            }
            else
            {
                _txtHeightPx.Text = _overlayControl.CropHeightPx.ToString();
            }
        }

        private void CommitWidthMm()
        {
            // There is no scale on this axis, so the box is read-only and its content is not used.
            if (_pixelsPerMmX <= 0)
                return;
            // Example: at 40 px/mm, 10.5 mm gives 420 px, which snaps to 416 (13 × 32). The box
            // then shows 10.40 mm. Zero, negative or text that does not parse restores the current
            // value instead.
            if (float.TryParse(_txtWidthMm.Text, out float mm) && mm > 0)
            {
                int px = (int)Math.Round(mm * _pixelsPerMmX);
                _overlayControl.SetCropSize(px, _overlayControl.CropHeightPx);
                UpdateNumericFields();
            }
            else
            {
                _txtWidthMm.Text = (_overlayControl.CropWidthPx / _pixelsPerMmX).ToString("F2");
            }
        }

        private void CommitHeightMm()
        {
            if (_pixelsPerMmY <= 0)
                return;
            // This mirrors CommitWidthMm using the vertical scale.
            if (float.TryParse(_txtHeightMm.Text, out float mm) && mm > 0)
            {
                int px = (int)Math.Round(mm * _pixelsPerMmY);
                _overlayControl.SetCropSize(_overlayControl.CropWidthPx, px);
                UpdateNumericFields();
            }
            else
            {
                _txtHeightMm.Text = (_overlayControl.CropHeightPx / _pixelsPerMmY).ToString("F2");
            }
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // The defaults also pass through SnapTo32, so the result may differ from the raw
            // default values.
            _overlayControl.SetCropSize(_defaultCropWidthPx, _defaultCropHeightPx);
            UpdateNumericFields();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Validate inline — keep the dialog open on any error
            int w = _overlayControl.CropWidthPx;
            int h = _overlayControl.CropHeightPx;
            string error = null;

            // Re-checks the size limits and multiple of 32 before accepting. Clamping stops at the
            // largest multiple of 32 within the sensor maximum, so a clamped size passes here.
            if (w < 128 || w > _maxWidthPx)
                error = string.Format("Width must be between 128 and {0} px.", _maxWidthPx);
            else if (h < 128 || h > _maxHeightPx)
                error = string.Format("Height must be between 128 and {0} px.", _maxHeightPx);
            else if (w % 32 != 0)
                error = "Width must be a multiple of 32 px.";
            else if (h % 32 != 0)
                error = "Height must be a multiple of 32 px.";

            if (error != null)
            {
                System.Windows.Forms.MessageBox.Show(this, error,
                    "Invalid Crop", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The output properties are set only on this successful path. After a cancel they keep
            // their default of zero.
            ChosenCropWidthPx  = w;
            ChosenCropHeightPx = h;
            DialogResult       = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,
                                              System.Windows.Forms.Keys keyData)
        {
            // Without this, Enter would trigger the AcceptButton (OK) and validate the old size.
            // Here Enter commits the focused box and is consumed, so the dialog stays open. Enter
            // anywhere else still reaches the base handler and OK.
            if (keyData == System.Windows.Forms.Keys.Return)
            {
                // Fire commit on whichever textbox currently has focus
                if (_txtWidthPx.Focused)
                {
                    CommitWidthPx();
                    return true;
                }
                if (_txtHeightPx.Focused)
                {
                    CommitHeightPx();
                    return true;
                }
                if (_txtWidthMm.Focused)
                {
                    CommitWidthMm();
                    return true;
                }
                if (_txtHeightMm.Focused)
                {
                    CommitHeightMm();
                    return true;
                }
            }
            // Keys other than Enter, and Enter with no text box focused, take normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // ---- helpers ----------------------------------------------------------

        private void UpdateNumericFields()
        {
            int wPx = _overlayControl.CropWidthPx;
            int hPx = _overlayControl.CropHeightPx;

            _txtWidthPx.Text  = wPx.ToString();
            _txtHeightPx.Text = hPx.ToString();

            // mm values are shown only when both scales are positive. Otherwise both boxes read
            // N/A, even if one axis has a valid scale.
            if (_pixelsPerMmX > 0 && _pixelsPerMmY > 0)
            {
                _txtWidthMm.Text  = (wPx / _pixelsPerMmX).ToString("F2");
                _txtHeightMm.Text = (hPx / _pixelsPerMmY).ToString("F2");
            }
            else
            {
                _txtWidthMm.Text  = "N/A";
                _txtHeightMm.Text = "N/A";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed overlay is disposed explicitly here, before the base form disposal.
            if (disposing)
                _overlayControl?.Dispose();
            base.Dispose(disposing);
        }
    }
}
