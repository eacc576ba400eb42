/*
 * Runs a camera scan of the visible canvas and shows the stitched image in the viewport, alongside
 * job tree, weld entity and group data upkeep. Worker_DoWork locks the close button and user
 * access, then ScanCameraViewWork polls until StartScanCameraViewNow is set, turns the selected
 * screen corners into ordered plane coordinates clamped to the canvas, and readies the hardware.
 * ExecuteStitchedScanCameraViewWorkAsync hands that rectangle to FullCanvasScan, which captures
 * and stitches. CreatePicture then turns the stitched bitmap into a transformed Eyeshot Picture,
 * and DisplayCompletedScanPictures inserts it on the UI thread. _scanCameraViewCts is shared with
 * ScanCameraViewCancel and is non-null only while the stitched scan runs.
 */
using CADScanning;
using DigitalRune.Windows.Docking;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using IpgMarkingGraphicsLibrary.AlignmentObjects.UIControls;
using IpgMarkingGraphicsLibrary.Jobs;
using DaltaNix.Helpers;
using DaltaNix.Helpers.Log;
using DaltaNix.Security;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using ScanPackHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using ThreeDScanning;

namespace DaltaNix
{
    public partial class JobWindow : DockableForm, ILocationSelectionHost
    {
        #region methods

        /// <summary>
        /// Worker entry for a scan. Exceptions from ScanCameraViewWork are logged here and not
        /// rethrown, and the finally block always restores the UI, even after a failure or a
        /// hardware-not-ready return.
        /// </summary>
        private async void Worker_DoWork(object aParameters)
        {
            try
            {
                // Invoke is used because this code is not on the UI thread; the close button stays
                // disabled until the finally block.
                this.Invoke((MethodInvoker)(() => { CloseButton = false; }));
                mainForm.AllowUserAccess(false);
                Globals.ScanCameraViewInProgress = true;
                await ScanCameraViewWork();
            }
            catch (Exception e)
            {
                LogEvent("Scan Camera View - " + e.Message, EventsMsgType.Error);
            }
            finally
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    // The close button is re-enabled only if the current user's role meets the
                    // Close_Job level, so a scan never grants closing to a user who lacked it.
                    UserRole accessLevel = DaltaNixSecurity.Configuration[Function.Close_Job];
                    CloseButton = AccessControl.HasAuthorizationLevel(accessLevel);
                }));
                mainForm.AllowUserAccess(true);
                Globals.ScanCameraViewInProgress = false;
                // Called after ScanCameraViewInProgress is cleared, so the live camera button is
                // refreshed with the flag already reset.
                mainForm.cameraWindow.RefreshLiveCameraButtonState();
            }

        }

        public void ResetScanIndex()
        {
            // Progress events later overwrite scanIndex with the completed capture count.
            this.scanIndex = 0;
        }

        public void UpdateimageSize()
        {
            // imageSize becomes the per-capture width and height in the request, so fovWidth and
            // fovHeight must be set before this is called.
            imageSize = new Point2D(ConvertDimension(fovWidth), ConvertDimension(fovHeight));
        }

        /// <summary>
        /// Blocks the calling thread with Thread.Sleep, checking every 500 ms until
        /// StartScanCameraViewNow becomes true. It must therefore not be run on the UI thread.
        /// </summary>
        public async Task ScanCameraViewWork()
        {
            while (!StartScanCameraViewNow)
            {
                Thread.Sleep(500);
            }

            // In partial-zoom mode the scan rectangle is the whole viewport, from the top-left
            // (0,0) to (Width,Height), projected onto the scanning plane. Otherwise the corners
            // keep the values they already hold.
            if (CameraScanViewPartialZoom)
            {
                Point MouseStart = new Point(0, 0);
                Point MouseEnd = new Point(viewportLayout.Width, viewportLayout.Height);
                viewportLayout.ScreenToPlane(MouseStart, viewportLayout.ScanningPlane, out InitialMouseLocation);
                viewportLayout.ScreenToPlane(MouseEnd, viewportLayout.ScanningPlane, out FinalMouseLocation);
            }

            LogEvent(Resources.CameraScanStarted, EventsMsgType.Info);
            // Both mode flags are cleared, so the next scan starts from the default mode unless
            // they are set again.
            CameraScanViewPartial = false;
            CameraScanViewPartialZoom = false;
            Logger.TraceInformation(this, nameof(ScanCameraView), "Camera view scan started");
            // Units are set to millimetres before the corner coordinates are converted.
            mainForm.scanPack.SetUnits((ushort)ScanPackHelper.UserUnits.mm);
            // Each corner coordinate is converted exactly once; converting twice would apply
            // ConvertDimension twice.
            InitialMouseLocation.X = ConvertDimension(InitialMouseLocation.X);
            InitialMouseLocation.Y = ConvertDimension(InitialMouseLocation.Y);
            FinalMouseLocation.X = ConvertDimension(FinalMouseLocation.X);
            FinalMouseLocation.Y = ConvertDimension(FinalMouseLocation.Y);

            // Orders the corners so Initial is the minimum and Final the maximum on each axis. For
            // example, Initial X=50 and Final X=10 swap to 10 and 50.
            if (InitialMouseLocation.X > FinalMouseLocation.X)
            {
                double temp = FinalMouseLocation.X;
                FinalMouseLocation.X = InitialMouseLocation.X;
                InitialMouseLocation.X = temp;
            }

            if (InitialMouseLocation.Y > FinalMouseLocation.Y)
            {
                double temp = FinalMouseLocation.Y;
                FinalMouseLocation.Y = InitialMouseLocation.Y;
                InitialMouseLocation.Y = temp;
            }

            // Clamp scan bounds to the visible canvas region.
            // ScreenToPlane returns unclamped coordinates — e.g. if the canvas left edge
            // is at -178 on screen it returns X=-278 instead of the true left boundary.
            {
                // CanvasStart and CanvasEnd may come in either order, so the bounds are taken per
                // axis with Min and Max.
                var worldMinX = Math.Min(viewportLayout.CanvasStart.X, viewportLayout.CanvasEnd.X);
                var worldMaxX = Math.Max(viewportLayout.CanvasStart.X, viewportLayout.CanvasEnd.X);
                var worldMinY = Math.Min(viewportLayout.CanvasStart.Y, viewportLayout.CanvasEnd.Y);
                var worldMaxY = Math.Max(viewportLayout.CanvasStart.Y, viewportLayout.CanvasEnd.Y);

                // Clamps v into [lo, hi]. With bounds -100..100, X=-278 becomes -100 and X=40
                // stays 40. Clamping keeps the order, so Initial stays no greater than Final.
                Func<double, double, double, double> clampD = (v, lo, hi) => Math.Max(lo, Math.Min(hi, v));
                InitialMouseLocation.X = clampD(InitialMouseLocation.X, worldMinX, worldMaxX);
                InitialMouseLocation.Y = clampD(InitialMouseLocation.Y, worldMinY, worldMaxY);
                FinalMouseLocation.X = clampD(FinalMouseLocation.X, worldMinX, worldMaxX);
                FinalMouseLocation.Y = clampD(FinalMouseLocation.Y, worldMinY, worldMaxY);
            }

            bool cameraReady = false;
            // Invoke is synchronous, so cameraReady is already set by the UI-thread call when it
            // is checked below.
            this.Invoke((MethodInvoker)(() => { cameraReady = mainForm.InitializeHardwareForAO(); }));

            if (!cameraReady)
            {
                // Fires the complete event so listeners leave the scanning state even though no
                // capture ran.
                EventHelper.SyncFire(scanCameraViewCompleteEvent);
                return;
            }

            // The laser is turned off before capture and turned off again after the position list
            // is cleared, together with selecting the LASER_ALL_OFF calibration table.
            mainForm.scanPack.TurnOffLaser();
            mainForm.scanPack.Wait(0f);

            // Counters are reset before any progress event can arrive.
            scanCount = 0;
            ResetScanIndex();

            cameraScanPositions.Clear();
            mainForm.scanPack.TurnOffLaser();
            mainForm.scanPack.SetCalibrationTable(ScanPackLib.LASER_SELECT.LASER_ALL_OFF);
            // The field of view is read from the configuration on every scan, so a changed setting
            // applies to the next scan; UpdateimageSize then recomputes imageSize from it.
            fovWidth = mainForm.DaltaNixConfig.CameraSettings.CameraFOVWidth;
            fovHeight = mainForm.DaltaNixConfig.CameraSettings.CameraFOVHeight;
            UpdateimageSize();
            await ExecuteStitchedScanCameraViewWorkAsync();
            // Forces a collection once the stitched scan and display have finished.
            GC.Collect();
        }

        public void ScanCameraViewCancel()
        {
            // Both calls are null-conditional. The token source exists only during
            // ExecuteStitchedScanCameraViewWorkAsync, and jobAO execution is cancelled as well
            // when present.
            _scanCameraViewCts?.Cancel();
            jobAO?.CancelExecution();
        }

        public void ScanCameraViewDone()
        {
            // Saves the scan first, then forces a collection.
            SaveScan();
            GC.Collect();
        }

        /// <summary>
        /// The token source and FullCanvasScan are both disposed when the using blocks end. The
        /// token source is published through _scanCameraViewCts so ScanCameraViewCancel can reach
        /// it while the scan runs.
        /// </summary>
        private async Task ExecuteStitchedScanCameraViewWorkAsync()
        {
            using (var fullCanvasScanTokenSource = new CancellationTokenSource())
            using (var fullCanvasScan = new FullCanvasScan())
            {
                _scanCameraViewCts = fullCanvasScanTokenSource;
                // Mirrors library progress into the fields and forwards it. At 3 of 12 captures,
                // scanIndex is 3, scanCount is 12, and the update event carries (3, 12).
                EventHandler<FullCanvasScanProgressChangedEventArgs> progressHandler = (sender, args) =>
                {
                    scanCount = args.TotalCaptures;
                    scanIndex = args.CompletedCaptures;
                    EventHelper.SyncFire(scanCameraViewUpdateEvent, args.CompletedCaptures, args.TotalCaptures);
                };

                // Subscribed before ExecuteAsync so no progress is missed, and removed in finally.
                fullCanvasScan.ProgressChanged += progressHandler;
                try
                {
                    // Corners are narrowed to float with Z=0; the capture size comes from
                    // imageSize and the name from the current time.
                    var request = new FullCanvasScanRequest
                    {
                        InitialCorner = new IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point.Point3d((float)InitialMouseLocation.X,
                            (float)InitialMouseLocation.Y, 0f),
                        FinalCorner = new IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point.Point3d((float)FinalMouseLocation.X,
                            (float)FinalMouseLocation.Y, 0f),
                        CaptureWidth = imageSize.X,
                        CaptureHeight = imageSize.Y,
                        Name = "Scan" + DateTime.Now.ToString()
                    };

                    // Cancelling the token surfaces here as an OperationCanceledException.
                    FullCanvasScanResult fullCanvasScanResult =
                        await fullCanvasScan.ExecuteAsync(request, fullCanvasScanTokenSource.Token);

                    // FullCanvasScan captures and stitches fully inside the library — no
                    // canvas-layout coordination is needed here. The only UI-thread step is
                    // adding the picture to the viewport, which we dispatch via Invoke
                    // if the control is off the UI thread.
                    var displayAction = new Action(() =>
                    {
                        // CreatePicture returns null when the result has no bitmap bytes;
                        // DisplayCompletedScanPictures skips null entries.
                        var stitchedPicture = CreatePicture(fullCanvasScanResult.BitmapInfo, true);
                        DisplayCompletedScanPictures(new[] { stitchedPicture });
                    });

                    if (viewportLayout.InvokeRequired)
                        viewportLayout.Invoke(displayAction);
                    else
                        displayAction();
                }
                catch (OperationCanceledException)
                {
                    // On cancel the complete event is fired here, and on success it is fired from
                    // DisplayCompletedScanPictures. Any other exception leaves this method to the
                    // caller.
                    EventHelper.SyncFire(scanCameraViewCompleteEvent);
                }
                finally
                {
                    // Runs on every outcome. The field is cleared before the using block disposes
                    // the token source, then the scan pack is parked at the origin.
                    fullCanvasScan.ProgressChanged -= progressHandler;
                    _scanCameraViewCts = null;
                    mainForm.scanPack.ParkAt(Point3D.Origin, true);
                }
            }
        }

        /// <summary>
        /// Passes null when ComponentResults is not a ProcessingComponentResults2D, so the overload
        /// below returns null.
        /// </summary>
        private Picture CreatePicture(AlignmentComponent comp, bool fromScan = true)
        {
            ProcessingComponentResults2D procResult = comp.ComponentResults as ProcessingComponentResults2D;
            return CreatePicture(procResult?.BitmapInfo, fromScan);
        }

        private Picture CreatePicture(IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.BitmapInfo bitmapInfo, bool fromScan = true)
        {
            // Returns null when there is no info or no pixel data, and callers accept null
            // pictures.
            if (bitmapInfo == null || bitmapInfo.BitmapByteArray == null)
            {
                return null;
            }

            // Builds a grayscale bitmap from the raw bytes using the width and height stored with
            // them.
            Bitmap grayscaleBitmap =
                ImageHelper.ByteArrayToGrayscaleBitmap(bitmapInfo.BitmapByteArray, bitmapInfo.Width, bitmapInfo.Height);

            // Eyeshot is going to render this for something based on the 2d ar 3d version of the Xform.

            var xform = IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.HelperMethods.Xform_3d_type_To_Transformation(bitmapInfo.Transform);

            float width = grayscaleBitmap.Width;
            float height = grayscaleBitmap.Height;

            // Centres the picture on the origin in pixel units. A 640x480 image spans (-320,-240)
            // to (320,240) before the transform below maps it into place.
            Point3D imageBottomLeft = new Point3D(-width / 2, -height / 2, 0);
            // EntityData holds the bitmap itself, not a weld shape.
            var picture = new Picture(Plane.XY, imageBottomLeft, width, height, grayscaleBitmap)
            {
                DrawEdge = false,
                Selectable = false,
                Lighted = false,
                EntityData = grayscaleBitmap
            };

            // Add an orthogonal image mirroring transformation because the image gets mirrored automatically on the Z axis when it Is rendered

            var orthogonalMirrorX = new Transformation(1.0) { Matrix = { [1, 1] = -1 } };
            // The mirror negates the Y axis through matrix entry [1,1]. It is composed on the
            // right of the bitmap transform, so it acts on the image before that transform places
            // it.
            var xform2d = xform * orthogonalMirrorX;

            // Per-axis correction factors from the camera settings; 1.0 on both axes leaves the
            // transform unchanged.
            float scanAdjFactorX = mainForm.DaltaNixConfig.CameraSettings.ScanAdjustmentFactorX;
            float scanAdjFactorY = mainForm.DaltaNixConfig.CameraSettings.ScanAdjustmentFactorY;

            var imageScale = new Transformation(1.0);
            imageScale.Scale(scanAdjFactorX, scanAdjFactorY, 1);
            // Multiplied on the left, so the scale acts on the already mirrored and placed image.
            xform2d = imageScale * xform2d;


            picture.TransformBy(xform2d);

            // Saves only scan-origin bitmaps when the setting is on. The file name comes from the
            // current tick count, and the file path keys workAreaSavedBitmaps with its final
            // transform.
            if (mainForm.DaltaNixConfig.CameraSettings.SaveCameraScanImages & fromScan)
            {
                string filePath = Path.Combine(MainForm.GetAccessibleFolder(), "Temp\\",
                    DateTime.Now.Ticks.ToString() + ".bmp");
                grayscaleBitmap.Save(filePath);
                workAreaSavedBitmaps.Add(filePath, xform2d);
            }

            return picture;
        }

        /// <summary>
        /// Schedules a single check of the viewport renderer. Interlocked.CompareExchange claims
        /// rendererTypeCheckScheduled from 0 to 1, so later calls return early. The flag is claimed
        /// only after the viewport passes its disposal and handle checks, because BeginInvoke needs
        /// a created handle.
        /// </summary>
        private void CheckForSoftwareRenderer()
        {
            if (viewportLayout == null ||
                viewportLayout.IsDisposed ||
                viewportLayout.Disposing ||
                !viewportLayout.IsHandleCreated ||
                Interlocked.CompareExchange(ref rendererTypeCheckScheduled, 1, 0) != 0)
            {
                return;
            }

            var checkAction = new Action(() =>
            {
                // "GDI Generic" is the name Windows reports for its software OpenGL
                // implementation; the match ignores case.
                if (string.Equals(viewportLayout.RendererName, "GDI Generic", StringComparison.OrdinalIgnoreCase))
                {
                    LogEvent(Resources.EyeshotSoftwareRendererWarning, EventsMsgType.Error);
                }
            });

            // Queued on the UI thread without waiting for it to run.
            viewportLayout.BeginInvoke(checkAction);
        }

        private void DisplayCompletedScanPictures(System.Collections.Generic.IEnumerable<Picture> pictures)
        {
            // Runs synchronously on the UI thread. Earlier scan pictures are cleared first, so
            // each scan replaces the previous one.
            Invoke((MethodInvoker)(() =>
            {
                ClearScan(false);

                // During an alignment object test only the displayed sensor images are cleared;
                // otherwise all alignment sensor images are cleared.
                if (alignmentObjectsTestInProgress)
                {
                    ClearDisplayedAlignmentSensorImages();
                }
                else
                {
                    ClearAlignmentSensorImages();
                }

                foreach (var picture in pictures)
                {
                    if (picture == null)
                    {
                        continue;
                    }

                    // Each picture is placed at the front of the entity list and tracked in
                    // workAreaImages.
                    viewportLayout.Entities.Insert(0, picture);
                    workAreaImages.Add(picture);
                }

                viewportLayout.Invalidate();
                mainForm.UpdateStatusBarStatus(Resources.Idle);
                LogEvent(Resources.CameraScanCompleted, EventsMsgType.Info);
                Logger.TraceInformation(this, nameof(ScanCameraView), "Camera view scan completed");
                // The complete event fires only after the pictures are in the viewport.
                EventHelper.SyncFire(scanCameraViewCompleteEvent);
                viewportLayout.Invalidate();
                GC.Collect();
            }));
        }

        /// <summary>
        /// Adds the built node as a root when no root has nodeName as its key. Otherwise the built
        /// node is dropped and the first root node is returned.
        /// </summary>
        private TreeNode CreateJobNode(NodeType JobNode, string nodeText, string nodeName)
        {
            TreeNode newWeldNode = new TreeNode
            {
                Text = nodeText,
                Name = nodeName,
                Tag = JobNode
            };

            SelectImageIndex(newWeldNode);

            if (!JobTreeView.Nodes.ContainsKey(nodeName))
            {
                JobTreeView.Nodes.Add(newWeldNode);
            }
            else
            {
                newWeldNode = JobTreeView.Nodes[0];
            }

            return newWeldNode;
        }

        public void ScannerApply(CADScanning.ScannerFOVType scannerFOVType, double scannerFOVWidth)
        {
            // Does nothing without a job store. The viewport FOV outline is drawn in red only
            // after the store accepts the defaults; otherwise an error is logged.
            if (jobStore != null)
            {
                if (jobStore.SetScannerDefaults((int)scannerFOVType, scannerFOVWidth))
                {
                    viewportLayout.ScannerFOVSetup(scannerFOVType, "_scannerFOV", System.Drawing.Color.Red, scannerFOVWidth);
                }
                else
                {
                    LogEvent(Resources.ErrorCreateRecordScannerTable, EventsMsgType.Error);
                }
            }
        }

        private void ResetToTopClickEventHandler(object sender, EventArgs e)
        {
            // Switches to orthographic projection before selecting the top view.
            viewportLayout.Viewports[0].Camera.ProjectionMode = devDept.Graphics.projectionType.Orthographic;
            viewportLayout.Viewports[0].SetView(devDept.Eyeshot.viewType.Top, false, true);
        }

        /// <summary>
        /// Every listed shape type follows the same path: deserialize a BlockReference using the
        /// job store's saved version, then rebuild it from its WeldShapesBase with the group data
        /// attached first. Any other type throws.
        /// </summary>
        private Entity GetWeldObjectFromBytes(string weldType, byte[] b, string groupID)
        {
            Entity weldObject = null;

            switch (weldType)
            {
                case ShapeType.STL:
                case ShapeType.DXF:
                case ShapeType.SVG:
                case ShapeType.HText:
                case ShapeType.Point:
                case ShapeType.Multi:
                case ShapeType.Image:
                case ShapeType.Text:
                case ShapeType.Line:
                case ShapeType.STEP:
                case ShapeType.Circle:
                case ShapeType.Points:
                case ShapeType.Spiral:
                case ShapeType.SShape:
                case ShapeType.CShape:
                case ShapeType.ZigZag:
                case ShapeType.LinesAlignment:
                case ShapeType.PointsAlignment:
                case ShapeType.AlignmentObject:
                case ShapeType.PointArray:
                case ShapeType.SineWave:
                case ShapeType.Rectangle:
                case ShapeType.ZigZagShape:
                case ShapeType.ActionControl:
                case ShapeType.Barcode:
                    {
                        BlockReference productBlock = (BlockReference)Helpers.HelperMethods.ByteArrayToObject(b, new Version(jobStore.GetVersionSaved()));
                        WeldShapesBase wsb = productBlock.EntityData as WeldShapesBase;
                        wsb.GroupData = GetGroupData(groupID);
                        weldObject = wsb.ToBlockReference(
                            productBlock.BlockName, viewportLayout, entityColor, alignmentEntityColor);

                        // The rebuilt reference carries the original deserialized shape object as
                        // its data.
                        weldObject.EntityData = productBlock.EntityData;
                    }
                    break;
                default:
                    throw new Exception("'" + weldType + "' is Unsupported Shape!!!");
            }

            return weldObject;
        }

        public Entity GetEntityFromTreeNode(string weldid, string groupID = "")
        {
            // Entities already loaded in m_weldObjects are returned without reading the store.
            // Otherwise weldid must parse as a Guid, and groupID (empty by default) is passed to
            // GetGroupData.
            if (m_weldObjects.Keys.Contains(weldid))
            {
                return m_weldObjects[weldid];
            }

            byte[] b = null;
            string weldType = string.Empty;
            jobStore.GetWeldObjectAndType(Guid.Parse(weldid), ref b, ref weldType);

            return GetWeldObjectFromBytes(weldType, b, groupID);
        }

        /// <summary>
        /// On any failure the tree node is removed, the error is logged, and null is returned.
        /// Alignment objects get an extra deserialization message, and other shapes are sent to
        /// ProblemReporter.
        /// </summary>
        private Entity ImportWeldObjectAndShow(Guid weldid, Guid groupid, TreeNode weldNode, bool isAlignmentObject)
        {
            try
            {
                Entity weldObject = GetEntityFromTreeNode(weldid.ToString(), groupid.ToString());

                AddEntity(weldid.ToString(), weldObject, false);

                return weldObject;
            }
            catch (Exception e)
            {
                weldNode.Remove();
                LogEvent(string.Format(Resources.WeldCouldNotBeImported, weldNode.Text, e.Message), EventsMsgType.Error);

                if (isAlignmentObject)
                {
                    LogEvent(string.Format(Resources.AlignmentObjectCouldNotBeDeserialized, weldNode.Text), EventsMsgType.Error);
                }
                else
                {
                    ProblemReporter.ReportException(e);
                }
            }

            return null;
        }

        public void UpdateGroupData(Guid groupGuid, GroupData groupData, bool simulatedTrajectoryPointUpdate)
        {
            if (groupData == null)
            {
                throw new NullReferenceException("GroupData is null.");
            }

            // Both overloads reject a null groupData before searching, so the TreeNode overload
            // gets a non-null value from them.
            UpdateGroupData(groupGuid.ToString(), groupData, simulatedTrajectoryPointUpdate);
        }

        public void UpdateGroupData(string groupGuid, GroupData groupData, bool simulatedTrajectoryPointUpdate)
        {
            if (groupData == null)
            {
                throw new NullReferenceException("GroupData is null.");
            }

            // Only the direct children of the first root node are searched. The first name match
            // is updated, and no match throws ArgumentException.
            foreach (TreeNode node in JobTreeView.Nodes[0].Nodes)
            {
                if (node.Name.Equals(groupGuid))
                {
                    UpdateGroupData(node, groupData, simulatedTrajectoryPointUpdate);
                    return;
                }
            }

            throw new ArgumentException("No node found with Guid \"" + groupGuid + "\"");
        }

        public void UpdateGroupData(TreeNode node, GroupData groupData, bool simulatedTrajectoryPointUpdate = false)
        {
            // The undo state is recorded first. For a real update UndoQueuActive stays false
            // through the weld rebuilds and store write, then returns to true.
            AddUndoAction();

            if (!simulatedTrajectoryPointUpdate)
            {
                UndoQueuActive = false;
            }

            // For a simulated trajectory update only the group envelope moves and the view refits;
            // welds and the store are left untouched.
            viewportLayout.UpdateGroupEnvelope(groupData.Id, groupData.WorldViewPose.Center, groupData.WorldViewPose.Rotation);
            viewportLayout.ZoomFit();

            if (!simulatedTrajectoryPointUpdate)
            {
                foreach (TreeNode weldNode in node.Nodes)
                {
                    Entity weldEntity = GetEntityFromTreeNode(weldNode.Name);
                    if (weldEntity.EntityData is WeldShapesBase)
                    {
                        WeldShapesBase wsb = (WeldShapesBase)weldEntity.EntityData;
                        SetGroupData(wsb, groupData);

                        // Getting entity key since it's no longer going to be the node Name.
                        string entityKey = m_weldObjects.FirstOrDefault(x => x.Value == weldEntity).Key;
                        UpdateBlockReference(entityKey, wsb, weldEntity, true, true, true);
                    }
                }

                string groupDataId = groupData.Id;
                // The group data is serialized and stored under its Id, which must parse as a
                // Guid.
                jobStore.SetGroupData(Guid.Parse(groupDataId), Helpers.HelperMethods.ObjectToByteArray(groupData));

                UndoQueuActive = true;
            }

            JobIsDirty = true;
        }

        public void UpdateSelectedGroupData()
        {
            // ToList takes a snapshot of the selected static group nodes. Each one reloads its
            // stored GroupData and goes through a full, non-simulated update.
            JobTreeView.SelectedNodes.Where(n => (NodeType)n.Tag == NodeType.GroupNodeStatic).ToList().ForEach(n =>
            {
                GroupData gd = GetGroupData(n.Name);

                UpdateGroupData(n, gd);
            });
        }

        public void UpdateSelectedGroupData(GroupData groupData, object oldValue = null, GridItem changedItem = null)
        {
            AddUndoAction();
            UndoQueuActive = false;

            // GetVariableName resolves the name of the GroupId property from the lambda, so only a
            // GroupId edit triggers validation.
            if (changedItem != null && changedItem.PropertyDescriptor.Name == Helpers.HelperMethods.GetVariableName(() => groupData.GroupId))
            {
                // The edited group already holds the new id, so only the other groups are checked.
                if (!ValidateGroupDataGroupId(groupData.GroupId, groupData.Id, out string renamedGroupId))
                {
                    // Rejected ids revert to oldValue, which must be a boxed int here. The undo
                    // flag is restored before the early return, while the envelope and store stay
                    // unchanged.
                    groupData.GroupId = (int)oldValue;
                    UndoQueuActive = true;
                    return;
                }
            }

            viewportLayout.UpdateGroupEnvelope(groupData.Id, groupData.WorldViewPose.Center, groupData.WorldViewPose.Rotation);
            viewportLayout.ZoomFit();

            string groupDataId = groupData.Id;
            jobStore.SetGroupData(Guid.Parse(groupDataId), Helpers.HelperMethods.ObjectToByteArray(groupData));

            UndoQueuActive = true;

            JobIsDirty = true;
        }

        public void UpdateBlockReference(WeldShapesBase weldShape)
        {
            // Marshals to the UI thread, looks up the entity by the shape's Id, and rebuilds it
            // with the default flags: rebuild, store update and undo. The property grid is
            // refreshed afterwards.
            Invoke((MethodInvoker)(() =>
            {
                WeldShapesBase wsb = weldShape;

                Entity weldObject = GetEntityFromTreeNode(weldShape.Id);

                UpdateBlockReference(weldShape.Id, wsb, weldObject);

                mainForm.dataWindow.RefreshPropertyGrid();
            }));
        }

        /// <summary>
        /// Returns "Name : TypeName" entries for properties declared directly on the type, at every
        /// visibility, static or instance. A null type gives an empty list.
        /// </summary>
        public ArrayList GetProperties(Type type)
        {
            ArrayList properties = null;
            try
            {
                properties = new ArrayList();
                if (type != null)
                {
                    foreach (var prop in type.GetProperties(System.Reflection.BindingFlags.Static |
                                                           System.Reflection.BindingFlags.Instance |
                                                           System.Reflection.BindingFlags.Public |
                                                           System.Reflection.BindingFlags.NonPublic |
                                                           System.Reflection.BindingFlags.DeclaredOnly))
                        properties.Add(prop.Name.ToString() + " : " + prop.PropertyType.Name);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return properties;
        }

        public void UpdateBlockReference(string entityName, WeldShapesBase wsb, Entity ent, bool bUpdateBR = true, bool updateJobStore = true, bool AddUndo = true)
        {
            // Rebuilds the block under the same block name, swaps it in under the same key, and
            // carries the old EntityData across. UpdateDefocus runs on the shape after the swap.
            if (bUpdateBR)
            {
                BlockReference br = wsb.ToBlockReference(((BlockReference)ent).BlockName, viewportLayout, entityColor,
                    alignmentEntityColor);
                RemoveEntity(entityName);
                br.EntityData = ent.EntityData;
                AddEntity(entityName, br, true);

                wsb.UpdateDefocus();
            }

            if (updateJobStore)
            {
                UpdateJobStore(entityName);
            }

            if (AddUndo)
            {
                AddUndoAction();
            }

            // Transformed shapes, the dirty flag and the selection are always updated, whatever
            // the flags.
            UpdateTransformedShapes(wsb, entityName, true);
            JobIsDirty = true;
            SelectEntity(entityName, false);
        }

        private void ErrorMessage(string errorMessage)
        {
            // Shows a modal error dialog with a single OK button.
            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, errorMessage);
        }

        private bool ValidateTreeNodeSelectionForGroup(TreeNode selNode)
        {
            // True only for a non-null GroupNodeStatic node; both rejected cases log the same
            // error.
            bool ret = true;

            if (selNode != null)
            {
                if ((NodeType)selNode.Tag != NodeType.GroupNodeStatic)
                {
                    LogEvent(Resources.StaticGroupNotSelectedError, EventsMsgType.Error);
                    ret = false;
                }
            }
            else
            {
                LogEvent(Resources.StaticGroupNotSelectedError, EventsMsgType.Error);
                ret = false;
            }

            return ret;
        }

        private bool ValidateTreeNodeSelectionForWeld(TreeNode selNode)
        {
            // Rejects a null node with a log and a JobNode silently; every other node type passes.
            bool ret = true;

            if (selNode != null)
            {
                if ((NodeType)selNode.Tag == NodeType.JobNode)
                {
                    ret = false;
                }
            }
            else
            {
                LogEvent(Resources.SelectWeldNodeError, EventsMsgType.Error);
                ret = false;
            }

            return ret;
        }

        private void LogEvent(string logString, EventsMsgType messageType)
        {
            mainForm.logsWindow.LogEvent(logString, messageType);
        }

        private void DeleteNode(TreeNode node)
        {
            // Transformed shape entities are removed first, while the entity can still be resolved
            // by id. The node is then removed from the tree and the store, and its name must parse
            // as a Guid.
            Entity weldEntity = GetEntityFromID(node.Name);
            if (weldEntity != null)
            {
                var wsb = weldEntity.EntityData as WeldShapesBase;
                RemoveTransformedShapesEntities(wsb);
            }

            node.Remove();

            jobStore.DeleteWeld(Guid.Parse(node.Name));

            var removeEntity = RemoveEntity(node.Name);

            // Cleaning the object to aid memory allocation.
            if (removeEntity != null)
            {
                var wsb = removeEntity.EntityData as WeldShapesBase;
                // For alignment objects: an editor showing this alignment is closed, the
                // completion handler is detached, overlays and sensor pictures are cleared, and
                // the alignment is deleted.
                if (wsb is AlignmentObjectShape alignmentObjectShape)
                {
                    if (AlignmentObjectEditor != null && AlignmentObjectEditor.AlignmentObject == alignmentObjectShape.Alignment && AlignmentObjectEditor.Visible)
                    {
                        AlignmentObjectEditor.Close();
                        AlignmentObjectEditor = null;
                    }

                    alignmentObjectShape.Alignment.ExecutionCompleted -= AlignmentObject_ExecutionCompleted;

                    ClearVisionOverlayObjects();
                    ShowSensorPictures(new List<Picture>());
                    alignmentObjectShape.Alignment.DeleteAlignmentObject();
                }
                wsb?.Dispose(viewportLayout);

                removeEntity.EntityData = null;
                removeEntity.Dispose();
                removeEntity = null;
            }

            // Any copied entry with the same node name is dropped, so CopiedNodes no longer refers
            // to the deleted node.
            MainForm.NodeDesc foundNode = mainForm.CopiedNodes.Where(x => node.Name.Equals(x.Node.Name)).FirstOrDefault();
            if (foundNode != null)
            {
                mainForm.CopiedNodes.Remove(foundNode);
            }

            // The second collection reclaims objects released by the finalizers that ran in
            // between.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        #endregion
    }
}
