namespace DaltaNix.Shapes
{
    partial class DrawPoints
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawPoints));
            devDept.Graphics.BackgroundSettings backgroundSettings1 = new devDept.Graphics.BackgroundSettings(devDept.Graphics.backgroundStyleType.CubicGradient, System.Drawing.Color.Azure, System.Drawing.Color.White, System.Drawing.Color.LightCyan, 0.75D, null);
            devDept.Eyeshot.Camera camera1 = new devDept.Eyeshot.Camera(new devDept.Geometry.Point3D(0D, 0D, 50D), 600D, new devDept.Geometry.Quaternion(0.5D, 0.5D, 0.5D, 0.5D), devDept.Graphics.projectionType.Perspective, 50D, 4.603016330641661D, false);
            devDept.Eyeshot.ZoomWindowToolBarButton zoomWindowToolBarButton1 = new devDept.Eyeshot.ZoomWindowToolBarButton("Zoom Window", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.ZoomToolBarButton zoomToolBarButton1 = new devDept.Eyeshot.ZoomToolBarButton("Zoom", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.PanToolBarButton panToolBarButton1 = new devDept.Eyeshot.PanToolBarButton("Pan", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.RotateToolBarButton rotateToolBarButton1 = new devDept.Eyeshot.RotateToolBarButton("Rotate", devDept.Eyeshot.toolBarButtonStyleType.ToggleButton, true, true);
            devDept.Eyeshot.ZoomFitToolBarButton zoomFitToolBarButton1 = new devDept.Eyeshot.ZoomFitToolBarButton("Zoom Fit", devDept.Eyeshot.toolBarButtonStyleType.PushButton, true, true);
            devDept.Eyeshot.ToolBar toolBar1 = new devDept.Eyeshot.ToolBar(devDept.Eyeshot.toolBarPositionType.HorizontalTopCenter, true, new devDept.Eyeshot.ToolBarButton[] {
            zoomWindowToolBarButton1,
            zoomToolBarButton1,
            panToolBarButton1,
            rotateToolBarButton1,
            zoomFitToolBarButton1});
            devDept.Eyeshot.Grid grid1 = new devDept.Eyeshot.Grid(new devDept.Geometry.Point3D(-100D, -100D, 0D), new devDept.Geometry.Point3D(100D, 100D, 0D), 5D, new devDept.Geometry.Plane(new devDept.Geometry.Point3D(0D, 0D, 0D), new devDept.Geometry.Vector3D(0D, 0D, 1D)), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), false, true, false, false, 10, 100, 5, System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90))))), System.Drawing.Color.Transparent);
            devDept.Eyeshot.OriginSymbol originSymbol1 = new devDept.Eyeshot.OriginSymbol(10, devDept.Eyeshot.originSymbolStyleType.Ball, new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue, "Origin", "X", "Y", "Z", true);
            devDept.Eyeshot.RotateSettings rotateSettings1 = new devDept.Eyeshot.RotateSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.None), 10D, true, 1D, devDept.Eyeshot.rotationType.Trackball, devDept.Eyeshot.rotationCenterType.CursorLocation, new devDept.Geometry.Point3D(0D, 0D, 0D));
            devDept.Eyeshot.ZoomSettings zoomSettings1 = new devDept.Eyeshot.ZoomSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.Shift), 25, true, devDept.Eyeshot.zoomStyleType.AtCursorLocation, false, 1D, System.Drawing.Color.DeepSkyBlue, devDept.Eyeshot.Camera.perspectiveFitType.Accurate, false, 10);
            devDept.Eyeshot.PanSettings panSettings1 = new devDept.Eyeshot.PanSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.Ctrl), 25, true);
            devDept.Eyeshot.NavigationSettings navigationSettings1 = new devDept.Eyeshot.NavigationSettings(devDept.Eyeshot.Camera.navigationType.Examine, new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Left, devDept.Eyeshot.modifierKeys.None), new devDept.Geometry.Point3D(-1000D, -1000D, -1000D), new devDept.Geometry.Point3D(1000D, 1000D, 1000D), 8D, 50D, 50D);
            devDept.Eyeshot.CoordinateSystemIcon coordinateSystemIcon1 = new devDept.Eyeshot.CoordinateSystemIcon(new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Black, System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80))))), System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80))))), System.Drawing.Color.OrangeRed, "Origin", "X", "Y", "Z", true, devDept.Eyeshot.coordinateSystemPositionType.BottomLeft, 37);
            devDept.Eyeshot.ViewCubeIcon viewCubeIcon1 = new devDept.Eyeshot.ViewCubeIcon(devDept.Eyeshot.coordinateSystemPositionType.TopRight, false, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(69)))), ((int)(((byte)(0))))), true, 300, "FRONT", "BACK", "LEFT", "RIGHT", "TOP", "BOTTOM", System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), 'S', 'N', 'W', 'E', true, null, System.Drawing.Color.White, System.Drawing.Color.Black, 120, true, true, null, null, null, null, null, null);
            devDept.Eyeshot.Viewport.SavedViewsManager savedViewsManager1 = new devDept.Eyeshot.Viewport.SavedViewsManager(8);
            devDept.Eyeshot.Viewport viewport1 = new devDept.Eyeshot.Viewport(new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 458), backgroundSettings1, camera1, toolBar1, new devDept.Eyeshot.Legend[0], devDept.Eyeshot.displayType.Rendered, true, false, false, false, new devDept.Eyeshot.Grid[] {
            grid1}, originSymbol1, false, rotateSettings1, zoomSettings1, panSettings1, navigationSettings1, coordinateSystemIcon1, viewCubeIcon1, savedViewsManager1, devDept.Eyeshot.viewType.Top);
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.viewportLayout = new CADScanning.CADScanning();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFromRobotTrajectory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNoSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelectByPick = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelectByRectangle = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTranslate = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.buttonOK = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.DaltaNixButtonDeleteSelected = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonAddAfterSelected = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.DaltaNixButtonClear = new DaltaNix.Helpers.UIControls.DaltaNixButton();
            this.groupBoxTranslate = new System.Windows.Forms.GroupBox();
            this.checkBoxNudgeContinuous = new System.Windows.Forms.CheckBox();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonZMinus = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonZPlus = new System.Windows.Forms.Button();
            this.textBoxVariableNudge = new System.Windows.Forms.TextBox();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.dataGridViewPoints = new System.Windows.Forms.DataGridView();
            this.timerNudge = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.viewportLayout)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBoxTranslate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // viewportLayout
            // 
            this.viewportLayout.CanvasEnd = null;
            this.viewportLayout.CanvasStart = null;
            this.viewportLayout.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.viewportLayout, "viewportLayout");
            this.viewportLayout.GridSize = null;
            this.viewportLayout.gridSnapEnabled = false;
            this.viewportLayout.GridStep = 0D;
            this.viewportLayout.HystColorLevel = 0;
            this.viewportLayout.HysteresisEnd = null;
            this.viewportLayout.HysteresisStart = null;
            this.viewportLayout.Name = "viewportLayout";
            this.viewportLayout.objectSnapEnabled = false;
            this.viewportLayout.ScannerModelRotation = 0F;
            this.viewportLayout.ScannerModelScale = 0F;
            this.viewportLayout.ScannerModelStream = null;
            this.viewportLayout.ScannerModelTranslation = null;
            this.viewportLayout.SelectedGroupShading = 0;
            this.viewportLayout.SelectionColor = System.Drawing.Color.Red;
            this.viewportLayout.ShowRuler = false;
            this.viewportLayout.ShowTriad = false;
            viewport1.ViewCubeIcon = viewCubeIcon1;
            this.viewportLayout.Viewports.Add(viewport1);
            this.viewportLayout.waitingForSelection = false;
            this.viewportLayout.SelectionChanged += new devDept.Eyeshot.ViewportLayout.SelectionChangedEventHandler(this.viewportLayout_SelectionChanged);
            this.viewportLayout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viewportLayout_KeyDown);
            this.viewportLayout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.viewportLayout_MouseDown);
            this.viewportLayout.MouseMove += new System.Windows.Forms.MouseEventHandler(this.viewportLayout_MouseMove);
            this.viewportLayout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.viewportLayout_MouseUp);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPoint,
            this.toolStripSeparator1,
            this.toolStripButtonFromRobotTrajectory,
            this.toolStripSeparator2,
            this.toolStripButtonNoSelect,
            this.toolStripButtonSelectByPick,
            this.toolStripButtonSelectByRectangle,
            this.toolStripButtonUndo,
            this.toolStripButtonTranslate});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonPoint
            // 
            this.toolStripButtonPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPoint.Image = global::DaltaNix.Resources.Point;
            resources.ApplyResources(this.toolStripButtonPoint, "toolStripButtonPoint");
            this.toolStripButtonPoint.Name = "toolStripButtonPoint";
            this.toolStripButtonPoint.Click += new System.EventHandler(this.toolStripButtonPoint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonFromRobotTrajectory
            // 
            this.toolStripButtonFromRobotTrajectory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFromRobotTrajectory.Image = global::DaltaNix.Resources.Robot1;
            resources.ApplyResources(this.toolStripButtonFromRobotTrajectory, "toolStripButtonFromRobotTrajectory");
            this.toolStripButtonFromRobotTrajectory.Name = "toolStripButtonFromRobotTrajectory";
            this.toolStripButtonFromRobotTrajectory.Click += new System.EventHandler(this.toolStripButtonFromRobotTrajectory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonNoSelect
            // 
            this.toolStripButtonNoSelect.Checked = true;
            this.toolStripButtonNoSelect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonNoSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoSelect.Image = global::DaltaNix.Resources.SelectNone;
            resources.ApplyResources(this.toolStripButtonNoSelect, "toolStripButtonNoSelect");
            this.toolStripButtonNoSelect.Name = "toolStripButtonNoSelect";
            this.toolStripButtonNoSelect.Click += new System.EventHandler(this.toolStripButtonNoSelect_Click);
            // 
            // toolStripButtonSelectByPick
            // 
            this.toolStripButtonSelectByPick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSelectByPick.Image = global::DaltaNix.Resources.SelectByPick2;
            resources.ApplyResources(this.toolStripButtonSelectByPick, "toolStripButtonSelectByPick");
            this.toolStripButtonSelectByPick.Name = "toolStripButtonSelectByPick";
            this.toolStripButtonSelectByPick.Click += new System.EventHandler(this.toolStripButtonSelectByPick_Click);
            // 
            // toolStripButtonSelectByRectangle
            // 
            this.toolStripButtonSelectByRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSelectByRectangle.Image = global::DaltaNix.Resources.SelectByRect;
            resources.ApplyResources(this.toolStripButtonSelectByRectangle, "toolStripButtonSelectByRectangle");
            this.toolStripButtonSelectByRectangle.Name = "toolStripButtonSelectByRectangle";
            this.toolStripButtonSelectByRectangle.Click += new System.EventHandler(this.toolStripButtonSelectByRectangle_Click);
            // 
            // toolStripButtonUndo
            // 
            this.toolStripButtonUndo.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndo.Image = global::DaltaNix.Resources.Undo;
            resources.ApplyResources(this.toolStripButtonUndo, "toolStripButtonUndo");
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
            // 
            // toolStripButtonTranslate
            // 
            this.toolStripButtonTranslate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTranslate.Image = global::DaltaNix.Resources.Translate;
            resources.ApplyResources(this.toolStripButtonTranslate, "toolStripButtonTranslate");
            this.toolStripButtonTranslate.Name = "toolStripButtonTranslate";
            this.toolStripButtonTranslate.Click += new System.EventHandler(this.toolStripButtonTranslate_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonOK, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackColor = System.Drawing.Color.Gold;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackColor = System.Drawing.Color.Gold;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewPoints);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.viewportLayout, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel1, 2, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBoxEdit);
            this.flowLayoutPanel1.Controls.Add(this.groupBoxTranslate);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.groupBoxEdit, "groupBoxEdit");
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.DaltaNixButtonDeleteSelected, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.DaltaNixButtonAddAfterSelected, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.DaltaNixButtonClear, 0, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // DaltaNixButtonDeleteSelected
            // 
            resources.ApplyResources(this.DaltaNixButtonDeleteSelected, "DaltaNixButtonDeleteSelected");
            this.DaltaNixButtonDeleteSelected.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonDeleteSelected.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonDeleteSelected.Name = "DaltaNixButtonDeleteSelected";
            this.DaltaNixButtonDeleteSelected.UseVisualStyleBackColor = false;
            this.DaltaNixButtonDeleteSelected.Click += new System.EventHandler(this.DaltaNixButtonDeleteSelected_Click);
            // 
            // DaltaNixButtonAddAfterSelected
            // 
            resources.ApplyResources(this.DaltaNixButtonAddAfterSelected, "DaltaNixButtonAddAfterSelected");
            this.DaltaNixButtonAddAfterSelected.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonAddAfterSelected.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonAddAfterSelected.Name = "DaltaNixButtonAddAfterSelected";
            this.DaltaNixButtonAddAfterSelected.UseVisualStyleBackColor = false;
            this.DaltaNixButtonAddAfterSelected.Click += new System.EventHandler(this.DaltaNixButtonAddAfterSelected_Click);
            // 
            // DaltaNixButtonClear
            // 
            resources.ApplyResources(this.DaltaNixButtonClear, "DaltaNixButtonClear");
            this.DaltaNixButtonClear.BackColor = System.Drawing.Color.Gold;
            this.DaltaNixButtonClear.ForeColor = System.Drawing.Color.Black;
            this.DaltaNixButtonClear.Name = "DaltaNixButtonClear";
            this.DaltaNixButtonClear.UseVisualStyleBackColor = false;
            this.DaltaNixButtonClear.Click += new System.EventHandler(this.DaltaNixButtonClear_Click);
            // 
            // groupBoxTranslate
            // 
            this.groupBoxTranslate.Controls.Add(this.checkBoxNudgeContinuous);
            this.groupBoxTranslate.Controls.Add(this.buttonUp);
            this.groupBoxTranslate.Controls.Add(this.buttonZMinus);
            this.groupBoxTranslate.Controls.Add(this.buttonDown);
            this.groupBoxTranslate.Controls.Add(this.buttonZPlus);
            this.groupBoxTranslate.Controls.Add(this.textBoxVariableNudge);
            this.groupBoxTranslate.Controls.Add(this.buttonLeft);
            this.groupBoxTranslate.Controls.Add(this.buttonRight);
            resources.ApplyResources(this.groupBoxTranslate, "groupBoxTranslate");
            this.groupBoxTranslate.Name = "groupBoxTranslate";
            this.groupBoxTranslate.TabStop = false;
            // 
            // checkBoxNudgeContinuous
            // 
            resources.ApplyResources(this.checkBoxNudgeContinuous, "checkBoxNudgeContinuous");
            this.checkBoxNudgeContinuous.BackColor = System.Drawing.Color.Gold;
            this.checkBoxNudgeContinuous.Checked = true;
            this.checkBoxNudgeContinuous.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNudgeContinuous.Name = "checkBoxNudgeContinuous";
            this.checkBoxNudgeContinuous.UseVisualStyleBackColor = false;
            // 
            // buttonUp
            // 
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.BackColor = System.Drawing.Color.Gold;
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.UseVisualStyleBackColor = false;
            this.buttonUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonUp_MouseDown);
            this.buttonUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonUp_MouseUp);
            // 
            // buttonZMinus
            // 
            resources.ApplyResources(this.buttonZMinus, "buttonZMinus");
            this.buttonZMinus.BackColor = System.Drawing.Color.Gold;
            this.buttonZMinus.Name = "buttonZMinus";
            this.buttonZMinus.UseVisualStyleBackColor = false;
            this.buttonZMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZMinus_MouseDown);
            this.buttonZMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZMinus_MouseUp);
            // 
            // buttonDown
            // 
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.BackColor = System.Drawing.Color.Gold;
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.UseVisualStyleBackColor = false;
            this.buttonDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDown_MouseDown);
            this.buttonDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDown_MouseUp);
            // 
            // buttonZPlus
            // 
            resources.ApplyResources(this.buttonZPlus, "buttonZPlus");
            this.buttonZPlus.BackColor = System.Drawing.Color.Gold;
            this.buttonZPlus.Name = "buttonZPlus";
            this.buttonZPlus.UseVisualStyleBackColor = false;
            this.buttonZPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZPlus_MouseDown);
            this.buttonZPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZPlus_MouseUp);
            // 
            // textBoxVariableNudge
            // 
            resources.ApplyResources(this.textBoxVariableNudge, "textBoxVariableNudge");
            this.textBoxVariableNudge.Name = "textBoxVariableNudge";
            // 
            // buttonLeft
            // 
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.buttonLeft.BackColor = System.Drawing.Color.Gold;
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.UseVisualStyleBackColor = false;
            this.buttonLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonLeft_MouseDown);
            this.buttonLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonLeft_MouseUp);
            // 
            // buttonRight
            // 
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.BackColor = System.Drawing.Color.Gold;
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.UseVisualStyleBackColor = false;
            this.buttonRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonRight_MouseDown);
            this.buttonRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonRight_MouseUp);
            // 
            // dataGridViewPoints
            // 
            this.dataGridViewPoints.AllowUserToAddRows = false;
            this.dataGridViewPoints.AllowUserToDeleteRows = false;
            this.dataGridViewPoints.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewPoints.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPoints.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPoints.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewPoints.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewPoints.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewPoints, "dataGridViewPoints");
            this.dataGridViewPoints.Name = "dataGridViewPoints";
            this.dataGridViewPoints.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewPoints.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridViewPoints.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewPoints.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridViewPoints.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Blue;
            this.dataGridViewPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPoints.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPoints_CellEndEdit);
            this.dataGridViewPoints.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewPoints_CellValidating);
            this.dataGridViewPoints.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPoints_CellValueChanged);
            this.dataGridViewPoints.SelectionChanged += new System.EventHandler(this.dataGridViewPoints_SelectionChanged);
            // 
            // timerNudge
            // 
            this.timerNudge.Interval = 10;
            this.timerNudge.Tick += new System.EventHandler(this.timerNudge_Tick);
            // 
            // DrawPoints
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.Name = "DrawPoints";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DrawPoints_Load);
            ((System.ComponentModel.ISupportInitialize)(this.viewportLayout)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.groupBoxTranslate.ResumeLayout(false);
            this.groupBoxTranslate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPoints)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CADScanning.CADScanning viewportLayout;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonCancel;
        private DaltaNix.Helpers.UIControls.DaltaNixButton buttonOK;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonPoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFromRobotTrajectory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.DataGridView dataGridViewPoints;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonClear;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonAddAfterSelected;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectByPick;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectByRectangle;
        private DaltaNix.Helpers.UIControls.DaltaNixButton DaltaNixButtonDeleteSelected;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoSelect;
        private System.Windows.Forms.GroupBox groupBoxEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndo;
        private System.Windows.Forms.ToolStripButton toolStripButtonTranslate;
        private System.Windows.Forms.GroupBox groupBoxTranslate;
        private System.Windows.Forms.CheckBox checkBoxNudgeContinuous;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonZMinus;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonZPlus;
        private System.Windows.Forms.TextBox textBoxVariableNudge;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.Timer timerNudge;
    }
}
