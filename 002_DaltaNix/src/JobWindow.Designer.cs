namespace DaltaNix
{
    partial class JobWindow
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobWindow));
            devDept.Eyeshot.DisplayModeSettingsRendered displayModeSettingsRendered1 = new devDept.Eyeshot.DisplayModeSettingsRendered(true, devDept.Eyeshot.edgeColorMethodType.SingleColor, System.Drawing.Color.Black, 1F, 2F, devDept.Eyeshot.silhouettesDrawingType.Always, false, devDept.Graphics.shadowType.Realistic, null, true, false, 0.3F,devDept.Graphics.realisticShadowQualityType.High);
            devDept.Graphics.BackgroundSettings backgroundSettings1 = new devDept.Graphics.BackgroundSettings(devDept.Graphics.backgroundStyleType.BottomHalfGradient, System.Drawing.Color.Azure, System.Drawing.Color.White, System.Drawing.Color.LightCyan, 0.75D, null);
            devDept.Eyeshot.Camera camera1 = new devDept.Eyeshot.Camera(new devDept.Geometry.Point3D(0D, 0D, 50D), 600D, new devDept.Geometry.Quaternion(0.5D, 0.5D, 0.5D, 0.5D), devDept.Graphics.projectionType.Orthographic, 50D, 4.6633148203844617D, false);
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
            devDept.Eyeshot.Grid grid1 = new devDept.Eyeshot.Grid(new devDept.Geometry.Point3D(-100D, -100D, 0D), new devDept.Geometry.Point3D(100D, 100D, 0D), 5D, new devDept.Geometry.Plane(new devDept.Geometry.Point3D(0D, 0D, 0D), new devDept.Geometry.Vector3D(0D, 0D, 1D)), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128))))), false, true, false, false, 10, 100, 5, System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90))))),
            System.Drawing.Color.Transparent);
            devDept.Eyeshot.OriginSymbol originSymbol1 = new devDept.Eyeshot.OriginSymbol(10, devDept.Eyeshot.originSymbolStyleType.Ball, new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue, "Origin", "X", "Y", "Z", true);
            devDept.Eyeshot.RotateSettings rotateSettings1 = new devDept.Eyeshot.RotateSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.None), 10D, true, 1D, devDept.Eyeshot.rotationType.Trackball, devDept.Eyeshot.rotationCenterType.CursorLocation, new devDept.Geometry.Point3D(0D, 0D, 0D));
            devDept.Eyeshot.ZoomSettings zoomSettings1 = new devDept.Eyeshot.ZoomSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.Shift), 25, true, devDept.Eyeshot.zoomStyleType.AtCursorLocation, false, 1D, System.Drawing.Color.DeepSkyBlue, devDept.Eyeshot.Camera.perspectiveFitType.Accurate, false, 10);
            devDept.Eyeshot.PanSettings panSettings1 = new devDept.Eyeshot.PanSettings(new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Middle, devDept.Eyeshot.modifierKeys.Control), 25, true);
            devDept.Eyeshot.NavigationSettings navigationSettings1 = new devDept.Eyeshot.NavigationSettings(devDept.Eyeshot.Camera.navigationType.Examine, new devDept.Eyeshot.MouseButton(devDept.Eyeshot.mouseButtonsZPR.Left, devDept.Eyeshot.modifierKeys.None), new devDept.Geometry.Point3D(-1000D, -1000D, -1000D), new devDept.Geometry.Point3D(1000D, 1000D, 1000D), 8D, 50D, 50D);
            devDept.Eyeshot.CoordinateSystemIcon coordinateSystemIcon1 = new devDept.Eyeshot.CoordinateSystemIcon(new System.Drawing.Font("Tahoma", 8.25F), System.Drawing.Color.Black, System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80))))), System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80))))), System.Drawing.Color.OrangeRed, "Origin", "X", "Y", "Z", true, devDept.Eyeshot.coordinateSystemPositionType.BottomLeft, 37);
            devDept.Eyeshot.ViewCubeIcon viewCubeIcon1 = new devDept.Eyeshot.ViewCubeIcon(devDept.Eyeshot.coordinateSystemPositionType.TopRight, true, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(69)))), ((int)(((byte)(0))))), true, 300, "FRONT", "BACK", "LEFT", "RIGHT", "TOP", "BOTTOM", System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77))))), 'S', 'N',
            'W', 'E', true, null, System.Drawing.Color.White, System.Drawing.Color.Black, 80, true, true, null, null, null, null, null, null);
            devDept.Eyeshot.Viewport.SavedViewsManager savedViewsManager1 = new devDept.Eyeshot.Viewport.SavedViewsManager(8);
            devDept.Eyeshot.Viewport viewport1 = new devDept.Eyeshot.Viewport(new System.Drawing.Point(0, 0), new System.Drawing.Size(483, 464), backgroundSettings1, camera1, toolBar1, new devDept.Eyeshot.Legend[] {
            }, devDept.Eyeshot.displayType.Rendered, true, false, false, false, new devDept.Eyeshot.Grid[] {
            grid1}, originSymbol1, false, rotateSettings1, zoomSettings1, panSettings1, navigationSettings1, coordinateSystemIcon1, viewCubeIcon1, savedViewsManager1, devDept.Eyeshot.viewType.Trimetric);
            splitContainerJobWindow = new System.Windows.Forms.SplitContainer();
            tableLayoutPanelLeftPane = new System.Windows.Forms.TableLayoutPanel();
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectAllWeldShapesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            snapToViewportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            snapToRobotViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            snapGroupToRobotViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportToDXFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sortMultiShapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            createMultiShapeFromSTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            partAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editAlignmentPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editAlignmentObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editMultiShapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            convertToMultiShapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            convertToMultiPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zoomFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyGroupWorldViewPoseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyPoseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyProcessingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteProcessingDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pastePoseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteGroupWorldViewPoseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showDetailedTimeLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            imageListJob = new System.Windows.Forms.ImageList(components);
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButtonSelectAllShapes = new System.Windows.Forms.ToolStripButton();
            toolStripButtonTimeLine = new System.Windows.Forms.ToolStripButton();
            toolStripButtonShowScannerGraphic = new System.Windows.Forms.ToolStripButton();
            toolStripButtonSignalMonitorTrainingStatus = new System.Windows.Forms.ToolStripButton();
            toolStripButtonSensorOverride = new System.Windows.Forms.ToolStripButton();
            toolStripButtonDisableCSVWrite = new System.Windows.Forms.ToolStripButton();
            tableLayoutPanelRightPane = new System.Windows.Forms.TableLayoutPanel();
            viewportLayout1 = new CADScanning.CADScanning();
            tableLayoutPanelTimeLine = new System.Windows.Forms.TableLayoutPanel();
            buttonAnimate = new System.Windows.Forms.Button();
            buttonZoomTimeLine = new System.Windows.Forms.Button();
            saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            openFileDlg = new System.Windows.Forms.OpenFileDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            timerAnimate = new System.Windows.Forms.Timer(components);
            contextMenuStripPointClipboard = new System.Windows.Forms.ContextMenuStrip(components);
            addCopy2DPointToPointsClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addPointToAlignmentObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addLineToLinesAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            projectMultiShapeToSTLToolStripMenuItem = new Helpers.UIControls.OperationallyEnableable.ToolStripMenuItemOperationallyEnableable();
            toolStripButtonProjectMultishapeToSTL = new Helpers.UIControls.OperationallyEnableable.ToolStripButtonOperationallyEnableable();
            tvJob = new Helpers.UIControls.MultiSelectTreeview();
            timeLineStripBeamTracker = new Helpers.UIControls.TimeLineStrip();
            blurringLabelRobottime = new Helpers.UIControls.BlurringLabel();
            timeLineStrip = new Helpers.UIControls.TimeLineStrip();
            DaltaNixSecurity1 = new Security.DaltaNixSecurity(components);
            ((System.ComponentModel.ISupportInitialize)(splitContainerJobWindow)).BeginInit();
            splitContainerJobWindow.Panel1.SuspendLayout();
            splitContainerJobWindow.Panel2.SuspendLayout();
            splitContainerJobWindow.SuspendLayout();
            tableLayoutPanelLeftPane.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            toolStrip1.SuspendLayout();
            tableLayoutPanelRightPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(viewportLayout1)).BeginInit();
            tableLayoutPanelTimeLine.SuspendLayout();
            contextMenuStripPointClipboard.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerJobWindow
            // 
            DaltaNixSecurity1.SetCanEnable(splitContainerJobWindow, true);
            resources.ApplyResources(splitContainerJobWindow, "splitContainerJobWindow");
            DaltaNixSecurity1.SetFunctionGroup(splitContainerJobWindow, new Security.Function[] {
            default(Security.Function)});
            splitContainerJobWindow.Name = "splitContainerJobWindow";
            // 
            // splitContainerJobWindow.Panel1
            // 
            DaltaNixSecurity1.SetCanEnable(splitContainerJobWindow.Panel1, true);
            splitContainerJobWindow.Panel1.Controls.Add(tableLayoutPanelLeftPane);
            DaltaNixSecurity1.SetFunctionGroup(splitContainerJobWindow.Panel1, new Security.Function[] {
            default(Security.Function)});
            // 
            // splitContainerJobWindow.Panel2
            // 
            DaltaNixSecurity1.SetCanEnable(splitContainerJobWindow.Panel2, true);
            splitContainerJobWindow.Panel2.Controls.Add(tableLayoutPanelRightPane);
            DaltaNixSecurity1.SetFunctionGroup(splitContainerJobWindow.Panel2, new Security.Function[] {
            default(Security.Function)});
            resources.ApplyResources(splitContainerJobWindow.Panel2, "splitContainerJobWindow.Panel2");
            // 
            // tableLayoutPanelLeftPane
            // 
            DaltaNixSecurity1.SetCanEnable(tableLayoutPanelLeftPane, true);
            resources.ApplyResources(tableLayoutPanelLeftPane, "tableLayoutPanelLeftPane");
            tableLayoutPanelLeftPane.Controls.Add(tvJob, 0, 1);
            tableLayoutPanelLeftPane.Controls.Add(toolStrip1, 0, 0);
            tableLayoutPanelLeftPane.Controls.Add(timeLineStripBeamTracker, 0, 2);
            DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanelLeftPane, new Security.Function[] {
            default(Security.Function)});
            tableLayoutPanelLeftPane.Name = "tableLayoutPanelLeftPane";
            // 
            // contextMenuStrip
            // 
            DaltaNixSecurity1.SetCanEnable(contextMenuStrip, true);
            DaltaNixSecurity1.SetFunctionGroup(contextMenuStrip, new Security.Function[] {
            default(Security.Function)});
            contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            collapseAllToolStripMenuItem,
            selectAllWeldShapesToolStripMenuItem,
            renameToolStripMenuItem,
            deleteToolStripMenuItem,
            snapToViewportToolStripMenuItem,
            snapToRobotViewToolStripMenuItem,
            snapGroupToRobotViewToolStripMenuItem,
            exportToDXFToolStripMenuItem,
            sortMultiShapeToolStripMenuItem,
            projectMultiShapeToSTLToolStripMenuItem,
            createMultiShapeFromSTLToolStripMenuItem,
            partAlignmentToolStripMenuItem,
            editAlignmentPointsToolStripMenuItem,
            editAlignmentObjectToolStripMenuItem,
            editMultiShapeToolStripMenuItem,
            convertToMultiShapeToolStripMenuItem,
            editPointsToolStripMenuItem,
            convertToMultiPointToolStripMenuItem,
            zoomFitToolStripMenuItem,
            copyGroupWorldViewPoseToolStripMenuItem,
            copyPoseToolStripMenuItem,
            copyProcessingDataToolStripMenuItem,
            copyToolStripMenuItem,
            pasteToolStripMenuItem,
            pasteProcessingDataToolStripMenuItem,
            pastePoseToolStripMenuItem,
            pasteGroupWorldViewPoseToolStripMenuItem,
            showDetailedTimeLineToolStripMenuItem});
            contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
            contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_Opening);
            // 
            // collapseAllToolStripMenuItem
            // 
            collapseAllToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(collapseAllToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(collapseAllToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            resources.ApplyResources(collapseAllToolStripMenuItem, "collapseAllToolStripMenuItem");
            collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            collapseAllToolStripMenuItem.Click += new System.EventHandler(collapseAllToolStripMenuItem_Click);
            // 
            // selectAllWeldShapesToolStripMenuItem
            // 
            selectAllWeldShapesToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(selectAllWeldShapesToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(selectAllWeldShapesToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            selectAllWeldShapesToolStripMenuItem.Image = global::DaltaNix.Resources.SelectAllShapes;
            resources.ApplyResources(selectAllWeldShapesToolStripMenuItem, "selectAllWeldShapesToolStripMenuItem");
            selectAllWeldShapesToolStripMenuItem.Name = "selectAllWeldShapesToolStripMenuItem";
            selectAllWeldShapesToolStripMenuItem.Click += new System.EventHandler(selectAllWeldShapesToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            renameToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(renameToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(renameToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(renameToolStripMenuItem, "renameToolStripMenuItem");
            renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            renameToolStripMenuItem.Click += new System.EventHandler(renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(deleteToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(deleteToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            deleteToolStripMenuItem.Image = global::DaltaNix.Resources.DeleteWeld;
            resources.ApplyResources(deleteToolStripMenuItem, "deleteToolStripMenuItem");
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Click += new System.EventHandler(deleteToolStripMenuItem_Click);
            // 
            // snapToViewportToolStripMenuItem
            // 
            snapToViewportToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(snapToViewportToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(snapToViewportToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(snapToViewportToolStripMenuItem, "snapToViewportToolStripMenuItem");
            snapToViewportToolStripMenuItem.Name = "snapToViewportToolStripMenuItem";
            snapToViewportToolStripMenuItem.Click += new System.EventHandler(snapToViewportToolStripMenuItem_Click);
            // 
            // snapToRobotViewToolStripMenuItem
            // 
            snapToRobotViewToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(snapToRobotViewToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(snapToRobotViewToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(snapToRobotViewToolStripMenuItem, "snapToRobotViewToolStripMenuItem");
            snapToRobotViewToolStripMenuItem.Name = "snapToRobotViewToolStripMenuItem";
            snapToRobotViewToolStripMenuItem.Click += new System.EventHandler(snapToRobotViewToolStripMenuItem_Click);
            // 
            // snapGroupToRobotViewToolStripMenuItem
            // 
            snapGroupToRobotViewToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(snapGroupToRobotViewToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(snapGroupToRobotViewToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(snapGroupToRobotViewToolStripMenuItem, "snapGroupToRobotViewToolStripMenuItem");
            snapGroupToRobotViewToolStripMenuItem.Name = "snapGroupToRobotViewToolStripMenuItem";
            snapGroupToRobotViewToolStripMenuItem.Click += new System.EventHandler(snapGroupToRobotViewToolStripMenuItem_Click);
            // 
            // exportToDXFToolStripMenuItem
            // 
            exportToDXFToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(exportToDXFToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(exportToDXFToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            exportToDXFToolStripMenuItem.Image = global::DaltaNix.Resources.Export;
            resources.ApplyResources(exportToDXFToolStripMenuItem, "exportToDXFToolStripMenuItem");
            exportToDXFToolStripMenuItem.Name = "exportToDXFToolStripMenuItem";
            exportToDXFToolStripMenuItem.Click += new System.EventHandler(exportToDXFToolStripMenuItem_Click);
            // 
            // sortMultiShapeToolStripMenuItem
            // 
            sortMultiShapeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(sortMultiShapeToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(sortMultiShapeToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(sortMultiShapeToolStripMenuItem, "sortMultiShapeToolStripMenuItem");
            sortMultiShapeToolStripMenuItem.Name = "sortMultiShapeToolStripMenuItem";
            sortMultiShapeToolStripMenuItem.Click += new System.EventHandler(sortMultiShapeToolStripMenuItem_Click);
            // 
            // createMultiShapeFromSTLToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(createMultiShapeFromSTLToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(createMultiShapeFromSTLToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(createMultiShapeFromSTLToolStripMenuItem, "createMultiShapeFromSTLToolStripMenuItem");
            createMultiShapeFromSTLToolStripMenuItem.Name = "createMultiShapeFromSTLToolStripMenuItem";
            createMultiShapeFromSTLToolStripMenuItem.Click += new System.EventHandler(createMultiShapeFromSTLToolStripMenuItem_Click);
            // 
            // partAlignmentToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(partAlignmentToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(partAlignmentToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            partAlignmentToolStripMenuItem.Name = "partAlignmentToolStripMenuItem";
            resources.ApplyResources(partAlignmentToolStripMenuItem, "partAlignmentToolStripMenuItem");
            partAlignmentToolStripMenuItem.Click += new System.EventHandler(partAlignmentToolStripMenuItem_Click);
            // 
            // editAlignmentPointsToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(editAlignmentPointsToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(editAlignmentPointsToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            editAlignmentPointsToolStripMenuItem.Name = "editAlignmentPointsToolStripMenuItem";
            resources.ApplyResources(editAlignmentPointsToolStripMenuItem, "editAlignmentPointsToolStripMenuItem");
            editAlignmentPointsToolStripMenuItem.Click += new System.EventHandler(editAlignmentPointsToolStripMenuItem_Click);
            // 
            // editAlignmentObjectToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(editAlignmentObjectToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(editAlignmentObjectToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            editAlignmentObjectToolStripMenuItem.Name = "editAlignmentObjectToolStripMenuItem";
            resources.ApplyResources(editAlignmentObjectToolStripMenuItem, "editAlignmentObjectToolStripMenuItem");
            editAlignmentObjectToolStripMenuItem.Click += new System.EventHandler(editAlignmentObjectToolStripMenuItem_Click);
            // 
            // editMultiShapeToolStripMenuItem
            // 
            editMultiShapeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(editMultiShapeToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(editMultiShapeToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            editMultiShapeToolStripMenuItem.Image = global::DaltaNix.Resources.Multi;
            resources.ApplyResources(editMultiShapeToolStripMenuItem, "editMultiShapeToolStripMenuItem");
            editMultiShapeToolStripMenuItem.Name = "editMultiShapeToolStripMenuItem";
            editMultiShapeToolStripMenuItem.Click += new System.EventHandler(editMultiShapeToolStripMenuItem_Click);
            // 
            // convertToMultiShapeToolStripMenuItem
            // 
            convertToMultiShapeToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(convertToMultiShapeToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(convertToMultiShapeToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            convertToMultiShapeToolStripMenuItem.Image = global::DaltaNix.Resources.Multi;
            resources.ApplyResources(convertToMultiShapeToolStripMenuItem, "convertToMultiShapeToolStripMenuItem");
            convertToMultiShapeToolStripMenuItem.Name = "convertToMultiShapeToolStripMenuItem";
            convertToMultiShapeToolStripMenuItem.Click += new System.EventHandler(convertToMultiShapeToolStripMenuItem_Click);
            // 
            // editPointsToolStripMenuItem
            // 
            editPointsToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(editPointsToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(editPointsToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            editPointsToolStripMenuItem.Image = global::DaltaNix.Resources.Points;
            resources.ApplyResources(editPointsToolStripMenuItem, "editPointsToolStripMenuItem");
            editPointsToolStripMenuItem.Name = "editPointsToolStripMenuItem";
            editPointsToolStripMenuItem.Click += new System.EventHandler(editPointsToolStripMenuItem_Click);
            // 
            // convertToMultiPointToolStripMenuItem
            // 
            convertToMultiPointToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(convertToMultiPointToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(convertToMultiPointToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            convertToMultiPointToolStripMenuItem.Image = global::DaltaNix.Resources.Points;
            resources.ApplyResources(convertToMultiPointToolStripMenuItem, "convertToMultiPointToolStripMenuItem");
            convertToMultiPointToolStripMenuItem.Name = "convertToMultiPointToolStripMenuItem";
            convertToMultiPointToolStripMenuItem.Click += new System.EventHandler(convertToMultiPointToolStripMenuItem_Click);
            // 
            // zoomFitToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(zoomFitToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(zoomFitToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            resources.ApplyResources(zoomFitToolStripMenuItem, "zoomFitToolStripMenuItem");
            zoomFitToolStripMenuItem.Name = "zoomFitToolStripMenuItem";
            zoomFitToolStripMenuItem.Click += new System.EventHandler(zoomFitToolStripMenuItem_Click);
            // 
            // copyGroupWorldViewPoseToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(copyGroupWorldViewPoseToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(copyGroupWorldViewPoseToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(copyGroupWorldViewPoseToolStripMenuItem, "copyGroupWorldViewPoseToolStripMenuItem");
            copyGroupWorldViewPoseToolStripMenuItem.Name = "copyGroupWorldViewPoseToolStripMenuItem";
            copyGroupWorldViewPoseToolStripMenuItem.Click += new System.EventHandler(copyGroupWorldViewPoseToolStripMenuItem_Click);
            // 
            // copyPoseToolStripMenuItem
            // 
            copyPoseToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(copyPoseToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(copyPoseToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(copyPoseToolStripMenuItem, "copyPoseToolStripMenuItem");
            copyPoseToolStripMenuItem.Name = "copyPoseToolStripMenuItem";
            copyPoseToolStripMenuItem.Click += new System.EventHandler(copyPoseToolStripMenuItem_Click);
            // 
            // copyProcessingDataToolStripMenuItem
            // 
            copyProcessingDataToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(copyProcessingDataToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(copyProcessingDataToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(copyProcessingDataToolStripMenuItem, "copyProcessingDataToolStripMenuItem");
            copyProcessingDataToolStripMenuItem.Name = "copyProcessingDataToolStripMenuItem";
            copyProcessingDataToolStripMenuItem.Click += new System.EventHandler(copyProcessingDataToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(copyToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(copyToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            copyToolStripMenuItem.Image = global::DaltaNix.Resources.Copy;
            resources.ApplyResources(copyToolStripMenuItem, "copyToolStripMenuItem");
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.Click += new System.EventHandler(copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            pasteToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(pasteToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(pasteToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            pasteToolStripMenuItem.Image = global::DaltaNix.Resources.Paste;
            resources.ApplyResources(pasteToolStripMenuItem, "pasteToolStripMenuItem");
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.Click += new System.EventHandler(pasteToolStripMenuItem_Click);
            // 
            // pasteProcessingDataToolStripMenuItem
            // 
            pasteProcessingDataToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(pasteProcessingDataToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(pasteProcessingDataToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(pasteProcessingDataToolStripMenuItem, "pasteProcessingDataToolStripMenuItem");
            pasteProcessingDataToolStripMenuItem.Name = "pasteProcessingDataToolStripMenuItem";
            pasteProcessingDataToolStripMenuItem.Click += new System.EventHandler(pasteProcessingDataToolStripMenuItem_Click);
            // 
            // pastePoseToolStripMenuItem
            // 
            pastePoseToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(pastePoseToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(pastePoseToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(pastePoseToolStripMenuItem, "pastePoseToolStripMenuItem");
            pastePoseToolStripMenuItem.Name = "pastePoseToolStripMenuItem";
            pastePoseToolStripMenuItem.Click += new System.EventHandler(pastePoseToolStripMenuItem_Click);
            // 
            // pasteGroupWorldViewPoseToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(pasteGroupWorldViewPoseToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(pasteGroupWorldViewPoseToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            resources.ApplyResources(pasteGroupWorldViewPoseToolStripMenuItem, "pasteGroupWorldViewPoseToolStripMenuItem");
            pasteGroupWorldViewPoseToolStripMenuItem.Name = "pasteGroupWorldViewPoseToolStripMenuItem";
            pasteGroupWorldViewPoseToolStripMenuItem.Click += new System.EventHandler(pasteGroupWorldViewPoseToolStripMenuItem_Click);
            // 
            // showDetailedTimeLineToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(showDetailedTimeLineToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(showDetailedTimeLineToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            showDetailedTimeLineToolStripMenuItem.Image = global::DaltaNix.Resources.TimeLine;
            resources.ApplyResources(showDetailedTimeLineToolStripMenuItem, "showDetailedTimeLineToolStripMenuItem");
            showDetailedTimeLineToolStripMenuItem.Name = "showDetailedTimeLineToolStripMenuItem";
            showDetailedTimeLineToolStripMenuItem.Click += new System.EventHandler(showDetailedTimeLineToolStripMenuItem_Click);
            // 
            // imageListJob
            // 
            DaltaNixSecurity1.SetCanEnable(imageListJob, true);
            DaltaNixSecurity1.SetFunctionGroup(imageListJob, new Security.Function[] {
            default(Security.Function)});
            imageListJob.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListJob.ImageStream")));
            imageListJob.TransparentColor = System.Drawing.Color.Magenta;
            imageListJob.Images.SetKeyName(0, "Blank.bmp");
            imageListJob.Images.SetKeyName(1, "Point.bmp");
            imageListJob.Images.SetKeyName(2, "Line.bmp");
            imageListJob.Images.SetKeyName(3, "Circle.bmp");
            imageListJob.Images.SetKeyName(4, "Polygon.bmp");
            imageListJob.Images.SetKeyName(5, "Spline.bmp");
            imageListJob.Images.SetKeyName(6, "DXF.bmp");
            imageListJob.Images.SetKeyName(7, "TextWeld.bmp");
            imageListJob.Images.SetKeyName(8, "HersheyText.bmp");
            imageListJob.Images.SetKeyName(9, "Spiral.bmp");
            imageListJob.Images.SetKeyName(10, "PointsArray.bmp");
            imageListJob.Images.SetKeyName(11, "Square.bmp");
            imageListJob.Images.SetKeyName(12, "CShape.bmp");
            imageListJob.Images.SetKeyName(13, "SShape.bmp");
            imageListJob.Images.SetKeyName(14, "Multi.bmp");
            imageListJob.Images.SetKeyName(15, "CreateGroup.bmp");
            imageListJob.Images.SetKeyName(16, "Job.bmp");
            imageListJob.Images.SetKeyName(17, "Reference.bmp");
            imageListJob.Images.SetKeyName(18, "STL.bmp");
            imageListJob.Images.SetKeyName(19, "EntryExit.bmp");
            imageListJob.Images.SetKeyName(20, "ZigZagShape.bmp");
            imageListJob.Images.SetKeyName(21, "Action.bmp");
            imageListJob.Images.SetKeyName(22, "Image.bmp");
            imageListJob.Images.SetKeyName(23, "Barcode.bmp");
            imageListJob.Images.SetKeyName(24, "Points.bmp");
            imageListJob.Images.SetKeyName(25, "Step.bmp");
            imageListJob.Images.SetKeyName(26, "SVG.bmp");
            imageListJob.Images.SetKeyName(27, "CreateGroupLOM.bmp");
            imageListJob.Images.SetKeyName(28, "SineWave.bmp");
            imageListJob.Images.SetKeyName(29, "PointsScan.bmp");
            imageListJob.Images.SetKeyName(30, "LinesScan.bmp");
            imageListJob.Images.SetKeyName(31, "Alignment.bmp");
            // 
            // toolStrip1
            // 
            DaltaNixSecurity1.SetCanEnable(toolStrip1, true);
            DaltaNixSecurity1.SetFunctionGroup(toolStrip1, new Security.Function[] {
            default(Security.Function)});
            toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripButtonSelectAllShapes,
            toolStripButtonTimeLine,
            toolStripButtonProjectMultishapeToSTL,
            toolStripButtonShowScannerGraphic,
            toolStripButtonSignalMonitorTrainingStatus,
            toolStripButtonSensorOverride,
            toolStripButtonDisableCSVWrite});
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonSelectAllShapes
            // 
            DaltaNixSecurity1.SetCanEnable(toolStripButtonSelectAllShapes, true);
            toolStripButtonSelectAllShapes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonSelectAllShapes, "toolStripButtonSelectAllShapes");
            DaltaNixSecurity1.SetFunctionGroup(toolStripButtonSelectAllShapes, new Security.Function[] {
            default(Security.Function)});
            toolStripButtonSelectAllShapes.Image = global::DaltaNix.Resources.SelectAllShapes;
            toolStripButtonSelectAllShapes.Name = "toolStripButtonSelectAllShapes";
            toolStripButtonSelectAllShapes.Click += new System.EventHandler(toolStripButtonSelectAllShapes_Click);
            // 
            // toolStripButtonTimeLine
            // 
            DaltaNixSecurity1.SetCanEnable(toolStripButtonTimeLine, true);
            toolStripButtonTimeLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonTimeLine, "toolStripButtonTimeLine");
            DaltaNixSecurity1.SetFunctionGroup(toolStripButtonTimeLine, new Security.Function[] {
            default(Security.Function)});
            toolStripButtonTimeLine.Image = global::DaltaNix.Resources.TimeLine;
            toolStripButtonTimeLine.Name = "toolStripButtonTimeLine";
            toolStripButtonTimeLine.Click += new System.EventHandler(toolStripButtonTimeLine_Click);
            // 
            // toolStripButtonShowScannerGraphic
            // 
            DaltaNixSecurity1.SetCanEnable(toolStripButtonShowScannerGraphic, true);
            toolStripButtonShowScannerGraphic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            DaltaNixSecurity1.SetFunctionGroup(toolStripButtonShowScannerGraphic, new Security.Function[] {
            default(Security.Function)});
            toolStripButtonShowScannerGraphic.Image = global::DaltaNix.Resources.ScannerGraphic;
            resources.ApplyResources(toolStripButtonShowScannerGraphic, "toolStripButtonShowScannerGraphic");
            toolStripButtonShowScannerGraphic.Name = "toolStripButtonShowScannerGraphic";
            toolStripButtonShowScannerGraphic.Click += new System.EventHandler(toolStripButtonShowScannerGraphic_Click);
            // 
            // toolStripButtonSignalMonitorTrainingStatus
            // 
            DaltaNixSecurity1.SetCanEnable(toolStripButtonSignalMonitorTrainingStatus, true);
            toolStripButtonSignalMonitorTrainingStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonSignalMonitorTrainingStatus, "toolStripButtonSignalMonitorTrainingStatus");
            DaltaNixSecurity1.SetFunctionGroup(toolStripButtonSignalMonitorTrainingStatus, new Security.Function[] {
            default(Security.Function)});
            toolStripButtonSignalMonitorTrainingStatus.Image = global::DaltaNix.Resources.LaserOnMonitor;
            toolStripButtonSignalMonitorTrainingStatus.Name = "toolStripButtonSignalMonitorTrainingStatus";
            toolStripButtonSignalMonitorTrainingStatus.Click += new System.EventHandler(toolStripButtonLaserOnMonitorTrainingStatus_Click);
            // 
            // toolStripButtonSensorOverride
            // 
            DaltaNixSecurity1.SetCanEnable(toolStripButtonSensorOverride, true);
            toolStripButtonSensorOverride.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            DaltaNixSecurity1.SetFunctionGroup(toolStripButtonSensorOverride, new Security.Function[] {
            default(Security.Function)});
            toolStripButtonSensorOverride.Image = global::DaltaNix.Resources.CameraSensorOverride;
            resources.ApplyResources(toolStripButtonSensorOverride, "toolStripButtonSensorOverride");
            toolStripButtonSensorOverride.Name = "toolStripButtonSensorOverride";
            toolStripButtonSensorOverride.Click += new System.EventHandler(toolStripButtonSensorOverride_Click);
            // 
            // toolStripButtonDisableCSVWrite
            // 
            DaltaNixSecurity1.SetCanEnable(toolStripButtonDisableCSVWrite, true);
            toolStripButtonDisableCSVWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            DaltaNixSecurity1.SetFunctionGroup(toolStripButtonDisableCSVWrite, new Security.Function[] {
            default(Security.Function)});
            toolStripButtonDisableCSVWrite.Image = global::DaltaNix.Resources.DisableCSVWrite;
            resources.ApplyResources(toolStripButtonDisableCSVWrite, "toolStripButtonDisableCSVWrite");
            toolStripButtonDisableCSVWrite.Name = "toolStripButtonDisableCSVWrite";
            toolStripButtonDisableCSVWrite.Click += new System.EventHandler(toolStripButtonDisableCSVWrite_Click);
            // 
            // tableLayoutPanelRightPane
            // 
            DaltaNixSecurity1.SetCanEnable(tableLayoutPanelRightPane, true);
            resources.ApplyResources(tableLayoutPanelRightPane, "tableLayoutPanelRightPane");
            tableLayoutPanelRightPane.Controls.Add(viewportLayout1, 0, 0);
            tableLayoutPanelRightPane.Controls.Add(tableLayoutPanelTimeLine, 0, 1);
            DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanelRightPane, new Security.Function[] {
            default(Security.Function)});
            tableLayoutPanelRightPane.Name = "tableLayoutPanelRightPane";
            // 
            // viewportLayout1
            // 
            viewportLayout1.CameraRotation = 0F;
            DaltaNixSecurity1.SetCanEnable(viewportLayout1, true);
            viewportLayout1.CanvasEnd = null;
            viewportLayout1.CanvasStart = null;
            viewportLayout1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(viewportLayout1, "viewportLayout1");
            DaltaNixSecurity1.SetFunctionGroup(viewportLayout1, new Security.Function[] {
            default(Security.Function)});
            viewportLayout1.GridSize = null;
            viewportLayout1.gridSnapEnabled = false;
            viewportLayout1.GridStep = 0D;
            viewportLayout1.HystColorLevel = 0;
            viewportLayout1.HysteresisEnd = null;
            viewportLayout1.HysteresisStart = null;
            viewportLayout1.Name = "viewportLayout1";
            viewportLayout1.objectSnapEnabled = false;
            viewportLayout1.Rendered = displayModeSettingsRendered1;
            viewportLayout1.ScannerModelRotation = 0F;
            viewportLayout1.ScannerModelScale = 0F;
            viewportLayout1.ScannerModelStream = null;
            viewportLayout1.ScannerModelTranslation = null;
            viewportLayout1.SelectedGroupShading = 0;
            viewportLayout1.SelectionColor = System.Drawing.Color.Red;
            viewportLayout1.ShowRuler = true;
            viewportLayout1.ShowTriad = false;
            viewport1.ViewCubeIcon = viewCubeIcon1;
            viewportLayout1.Viewports.Add(viewport1);
            viewportLayout1.waitingForSelection = false;
            viewportLayout1.MouseClick += new System.Windows.Forms.MouseEventHandler(viewportLayout1_MouseClick);
            // 
            // tableLayoutPanelTimeLine
            // 
            DaltaNixSecurity1.SetCanEnable(tableLayoutPanelTimeLine, true);
            resources.ApplyResources(tableLayoutPanelTimeLine, "tableLayoutPanelTimeLine");
            tableLayoutPanelTimeLine.Controls.Add(buttonAnimate, 0, 0);
            tableLayoutPanelTimeLine.Controls.Add(blurringLabelRobottime, 3, 0);
            tableLayoutPanelTimeLine.Controls.Add(timeLineStrip, 2, 0);
            tableLayoutPanelTimeLine.Controls.Add(buttonZoomTimeLine, 0, 0);
            DaltaNixSecurity1.SetFunctionGroup(tableLayoutPanelTimeLine, new Security.Function[] {
            default(Security.Function)});
            tableLayoutPanelTimeLine.Name = "tableLayoutPanelTimeLine";
            // 
            // buttonAnimate
            // 
            DaltaNixSecurity1.SetCanEnable(buttonAnimate, true);
            resources.ApplyResources(buttonAnimate, "buttonAnimate");
            buttonAnimate.FlatAppearance.BorderSize = 0;
            DaltaNixSecurity1.SetFunctionGroup(buttonAnimate, new Security.Function[] {
            default(Security.Function)});
            buttonAnimate.Image = global::DaltaNix.Resources.CameraStart;
            buttonAnimate.Name = "buttonAnimate";
            buttonAnimate.UseVisualStyleBackColor = true;
            buttonAnimate.Click += new System.EventHandler(buttonPlay_Click);
            // 
            // buttonZoomTimeLine
            // 
            DaltaNixSecurity1.SetCanEnable(buttonZoomTimeLine, true);
            resources.ApplyResources(buttonZoomTimeLine, "buttonZoomTimeLine");
            buttonZoomTimeLine.FlatAppearance.BorderSize = 0;
            DaltaNixSecurity1.SetFunctionGroup(buttonZoomTimeLine, new Security.Function[] {
            default(Security.Function)});
            buttonZoomTimeLine.Image = global::DaltaNix.Resources.Translate;
            buttonZoomTimeLine.Name = "buttonZoomTimeLine";
            buttonZoomTimeLine.UseVisualStyleBackColor = true;
            buttonZoomTimeLine.Click += new System.EventHandler(buttonZoomTimeLine_Click);
            // 
            // saveFileDlg
            // 
            DaltaNixSecurity1.SetCanEnable(saveFileDlg, true);
            resources.ApplyResources(saveFileDlg, "saveFileDlg");
            DaltaNixSecurity1.SetFunctionGroup(saveFileDlg, new Security.Function[] {
            default(Security.Function)});
            // 
            // openFileDlg
            // 
            DaltaNixSecurity1.SetCanEnable(openFileDlg, true);
            openFileDlg.FileName = "openFileDialog1";
            resources.ApplyResources(openFileDlg, "openFileDlg");
            DaltaNixSecurity1.SetFunctionGroup(openFileDlg, new Security.Function[] {
            default(Security.Function)});
            // 
            // printDocument1
            // 
            DaltaNixSecurity1.SetCanEnable(printDocument1, true);
            DaltaNixSecurity1.SetFunctionGroup(printDocument1, new Security.Function[] {
            default(Security.Function)});
            printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
            // 
            // toolTip1
            // 
            DaltaNixSecurity1.SetCanEnable(toolTip1, true);
            DaltaNixSecurity1.SetFunctionGroup(toolTip1, new Security.Function[] {
            default(Security.Function)});
            // 
            // timerAnimate
            // 
            DaltaNixSecurity1.SetCanEnable(timerAnimate, true);
            DaltaNixSecurity1.SetFunctionGroup(timerAnimate, new Security.Function[] {
            default(Security.Function)});
            timerAnimate.Tick += new System.EventHandler(timerAnimate_Tick);
            // 
            // contextMenuStripPointClipboard
            // 
            DaltaNixSecurity1.SetCanEnable(contextMenuStripPointClipboard, true);
            DaltaNixSecurity1.SetFunctionGroup(contextMenuStripPointClipboard, new Security.Function[] {
            default(Security.Function)});
            contextMenuStripPointClipboard.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenuStripPointClipboard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            addCopy2DPointToPointsClipboardToolStripMenuItem,
            addPointToAlignmentObjectToolStripMenuItem,
            addLineToLinesAlignmentToolStripMenuItem});
            contextMenuStripPointClipboard.Name = "contextMenuStripPointClipboard";
            resources.ApplyResources(contextMenuStripPointClipboard, "contextMenuStripPointClipboard");
            contextMenuStripPointClipboard.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStripPointClipboard_Opening);
            // 
            // addCopy2DPointToPointsClipboardToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(addCopy2DPointToPointsClipboardToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(addCopy2DPointToPointsClipboardToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            addCopy2DPointToPointsClipboardToolStripMenuItem.Name = "addCopy2DPointToPointsClipboardToolStripMenuItem";
            resources.ApplyResources(addCopy2DPointToPointsClipboardToolStripMenuItem, "addCopy2DPointToPointsClipboardToolStripMenuItem");
            addCopy2DPointToPointsClipboardToolStripMenuItem.Click += new System.EventHandler(addCopy2DPointToPointsClipboardToolStripMenuItem_Click);
            // 
            // addPointToAlignmentObjectToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(addPointToAlignmentObjectToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(addPointToAlignmentObjectToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            addPointToAlignmentObjectToolStripMenuItem.Name = "addPointToAlignmentObjectToolStripMenuItem";
            resources.ApplyResources(addPointToAlignmentObjectToolStripMenuItem, "addPointToAlignmentObjectToolStripMenuItem");
            addPointToAlignmentObjectToolStripMenuItem.Click += new System.EventHandler(addPointToAlignmentObjectToolStripMenuItem_Click);
            // 
            // addLineToLinesAlignmentToolStripMenuItem
            // 
            DaltaNixSecurity1.SetCanEnable(addLineToLinesAlignmentToolStripMenuItem, true);
            DaltaNixSecurity1.SetFunctionGroup(addLineToLinesAlignmentToolStripMenuItem, new Security.Function[] {
            default(Security.Function)});
            addLineToLinesAlignmentToolStripMenuItem.Name = "addLineToLinesAlignmentToolStripMenuItem";
            resources.ApplyResources(addLineToLinesAlignmentToolStripMenuItem, "addLineToLinesAlignmentToolStripMenuItem");
            addLineToLinesAlignmentToolStripMenuItem.Click += new System.EventHandler(addLineToLinesAlignmentToolStripMenuItem_Click);
            // 
            // projectMultiShapeToSTLToolStripMenuItem
            // 
            projectMultiShapeToSTLToolStripMenuItem.BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(projectMultiShapeToSTLToolStripMenuItem, true);
            resources.ApplyResources(projectMultiShapeToSTLToolStripMenuItem, "projectMultiShapeToSTLToolStripMenuItem");
            DaltaNixSecurity1.SetFunctionGroup(projectMultiShapeToSTLToolStripMenuItem, new Security.Function[] {
            Security.Function.Edit_Job});
            projectMultiShapeToSTLToolStripMenuItem.IsOperationallyEnabled = false;
            projectMultiShapeToSTLToolStripMenuItem.Name = "projectMultiShapeToSTLToolStripMenuItem";
            projectMultiShapeToSTLToolStripMenuItem.Click += new System.EventHandler(projectMultiShapeToSTLToolStripMenuItem_Click);
            // 
            // toolStripButtonProjectMultishapeToSTL
            // 
            DaltaNixSecurity1.SetCanEnable(toolStripButtonProjectMultishapeToSTL, true);
            toolStripButtonProjectMultishapeToSTL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonProjectMultishapeToSTL, "toolStripButtonProjectMultishapeToSTL");
            DaltaNixSecurity1.SetFunctionGroup(toolStripButtonProjectMultishapeToSTL, new Security.Function[] {
            Security.Function.Allow_Projection_To_Multishape_STL});
            toolStripButtonProjectMultishapeToSTL.Image = global::DaltaNix.Resources.Projection;
            toolStripButtonProjectMultishapeToSTL.IsOperationallyEnabled = false;
            toolStripButtonProjectMultishapeToSTL.Name = "toolStripButtonProjectMultishapeToSTL";
            toolStripButtonProjectMultishapeToSTL.Click += new System.EventHandler(toolStripButtonProjectMultishapeToSTL_Click);
            // 
            // tvJob
            // 
            tvJob.AllowDrop = true;
            DaltaNixSecurity1.SetCanEnable(tvJob, true);
            tvJob.ContextMenuStrip = contextMenuStrip;
            resources.ApplyResources(tvJob, "tvJob");
            tvJob.ForeColor = System.Drawing.SystemColors.WindowText;
            DaltaNixSecurity1.SetFunctionGroup(tvJob, new Security.Function[] {
            Security.Function.Edit_Job});
            tvJob.HideSelection = false;
            tvJob.ImageList = imageListJob;
            tvJob.IsOperationallyEnabled = true;
            tvJob.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            tvJob.Name = "tvJob";
            tvJob.SelectedNodes = ((System.Collections.Generic.List<System.Windows.Forms.TreeNode>)(resources.GetObject("tvJob.SelectedNodes")));
            tvJob.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(tvJob_ItemDrag);
            tvJob.DragDrop += new System.Windows.Forms.DragEventHandler(tvJob_DragDrop);
            tvJob.DragEnter += new System.Windows.Forms.DragEventHandler(tvJob_DragEnter);
            tvJob.DoubleClick += new System.EventHandler(tvJob_DoubleClick);
            tvJob.KeyDown += new System.Windows.Forms.KeyEventHandler(tvJob_KeyDown);
            // 
            // timeLineStripBeamTracker
            // 
            timeLineStripBeamTracker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            timeLineStripBeamTracker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            DaltaNixSecurity1.SetCanEnable(timeLineStripBeamTracker, true);
            resources.ApplyResources(timeLineStripBeamTracker, "timeLineStripBeamTracker");
            timeLineStripBeamTracker.DrawLabels = false;
            DaltaNixSecurity1.SetFunctionGroup(timeLineStripBeamTracker, new Security.Function[] {
            default(Security.Function)});
            timeLineStripBeamTracker.Label = "";
            timeLineStripBeamTracker.MaximumValue = 1D;
            timeLineStripBeamTracker.MinimumValue = 0D;
            timeLineStripBeamTracker.Name = "timeLineStripBeamTracker";
            timeLineStripBeamTracker.ShapeEndTime = 0D;
            timeLineStripBeamTracker.ShapeStartTime = 0D;
            timeLineStripBeamTracker.Value = 0D;
            timeLineStripBeamTracker.Zoomed = false;
            // 
            // blurringLabelRobottime
            // 
            blurringLabelRobottime.BackColor = System.Drawing.Color.White;
            blurringLabelRobottime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            DaltaNixSecurity1.SetCanEnable(blurringLabelRobottime, true);
            blurringLabelRobottime.ColorToChange = System.Drawing.Color.Gold;
            blurringLabelRobottime.ColorToRetain = System.Drawing.Color.White;
            resources.ApplyResources(blurringLabelRobottime, "blurringLabelRobottime");
            DaltaNixSecurity1.SetFunctionGroup(blurringLabelRobottime, new Security.Function[] {
            default(Security.Function)});
            blurringLabelRobottime.IsMultiline = false;
            blurringLabelRobottime.Name = "blurringLabelRobottime";
            blurringLabelRobottime.Timeout = 1000;
            // 
            // timeLineStrip
            // 
            timeLineStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            timeLineStrip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            DaltaNixSecurity1.SetCanEnable(timeLineStrip, true);
            resources.ApplyResources(timeLineStrip, "timeLineStrip");
            timeLineStrip.DrawLabels = false;
            DaltaNixSecurity1.SetFunctionGroup(timeLineStrip, new Security.Function[] {
            default(Security.Function)});
            timeLineStrip.Label = "";
            timeLineStrip.MaximumValue = 1D;
            timeLineStrip.MinimumValue = 0D;
            timeLineStrip.Name = "timeLineStrip";
            timeLineStrip.ShapeEndTime = 0D;
            timeLineStrip.ShapeStartTime = 0D;
            timeLineStrip.Value = 0D;
            timeLineStrip.Zoomed = false;
            // 
            // JobWindow
            // 
            DaltaNixSecurity1.SetCanEnable(DaltaNixSecurity1, true);
            DaltaNixSecurity1.SetFunctionGroup(DaltaNixSecurity1, new Security.Function[] {
            default(Security.Function)});
            BackColor = System.Drawing.Color.White;
            DaltaNixSecurity1.SetCanEnable(this, true);
            resources.ApplyResources(this, "$this");
            Controls.Add(splitContainerJobWindow);
            DockAreas = DigitalRune.Windows.Docking.DockAreas.DockLeft | DigitalRune.Windows.Docking.DockAreas.DockRight | DigitalRune.Windows.Docking.DockAreas.DockTop | DigitalRune.Windows.Docking.DockAreas.DockBottom | DigitalRune.Windows.Docking.DockAreas.Float | DigitalRune.Windows.Docking.DockAreas.Document;
            DaltaNixSecurity1.SetFunctionGroup(this, new Security.Function[] {
            default(Security.Function)});
            Name = "JobWindow";
            SizeChanged += new System.EventHandler(JobWindow_SizeChanged);
            splitContainerJobWindow.Panel1.ResumeLayout(false);
            splitContainerJobWindow.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerJobWindow)).EndInit();
            splitContainerJobWindow.ResumeLayout(false);
            tableLayoutPanelLeftPane.ResumeLayout(false);
            tableLayoutPanelLeftPane.PerformLayout();
            contextMenuStrip.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tableLayoutPanelRightPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(viewportLayout1)).EndInit();
            tableLayoutPanelTimeLine.ResumeLayout(false);
            contextMenuStripPointClipboard.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.SplitContainer splitContainerJobWindow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLeftPane;
        private Helpers.UIControls.MultiSelectTreeview tvJob;
        private System.Windows.Forms.ImageList imageListJob;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapToViewportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapToRobotViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapGroupToRobotViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToDXFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMultiShapeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortMultiShapeToolStripMenuItem;
        private Helpers.UIControls.OperationallyEnableable.ToolStripMenuItemOperationallyEnableable projectMultiShapeToSTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToMultiShapeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToMultiPointToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyPoseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pastePoseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyProcessingDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteProcessingDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllWeldShapesToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectAllShapes;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowScannerGraphic;
        private CADScanning.CADScanning viewportLayout1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRightPane;
        private Helpers.UIControls.TimeLineStrip timeLineStrip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTimeLine;
        private System.Windows.Forms.Button buttonAnimate;
        private Helpers.UIControls.OperationallyEnableable.ToolStripButtonOperationallyEnableable toolStripButtonProjectMultishapeToSTL;
        private System.Windows.Forms.ToolStripButton toolStripButtonSensorOverride;
        private System.Windows.Forms.ToolStripButton toolStripButtonTimeLine;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisableCSVWrite;
        private System.Windows.Forms.Button buttonZoomTimeLine;
        private System.Windows.Forms.ToolStripMenuItem showDetailedTimeLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonSignalMonitorTrainingStatus;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerAnimate;
        private System.Windows.Forms.ToolStripMenuItem copyGroupWorldViewPoseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteGroupWorldViewPoseToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPointClipboard;
        private System.Windows.Forms.ToolStripMenuItem addCopy2DPointToPointsClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPointToAlignmentObjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
        private Helpers.UIControls.BlurringLabel blurringLabelRobottime;
        private System.Windows.Forms.ToolStripMenuItem addLineToLinesAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createMultiShapeFromSTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAlignmentPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAlignmentObjectToolStripMenuItem;
        private Security.DaltaNixSecurity DaltaNixSecurity1;
        private Helpers.UIControls.TimeLineStrip timeLineStripBeamTracker;
    }
}
