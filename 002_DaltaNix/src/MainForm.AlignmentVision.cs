/*
 * Turns vision alignment settings into native detector constructions, and maps detector results
 * from camera pixels back onto the job canvas and into work coordinates.
 * ConstructForAlignmentObject converts each vision point's expected feature size from
 * field-of-view units to pixels, narrows the search window by that size, passes it to the native
 * vision library and stores the returned index on the point. The Draw helpers queue Eyeshot
 * entities onto the UI thread, placing each pixel position relative to the top-left corner of a
 * field of view centred on the capture point. SetCameraFOVBackground captures one frame, lets the
 * operator pick a crop and rescales the saved field of view to match, keeping the camera in
 * calibration mode only while it runs. The last helpers reduce detector lines to an intersection
 * point, a perpendicular distance or an angle.
 */
using FirmwareUpdateUtilities.Interfaces;
using DaltaNix.Helpers;
using DaltaNix.Helpers.UIControls;
using DaltaNix.Shapes;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.IPGCommon.DLLImports;
using SCEmuConfig.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using Line = devDept.Eyeshot.Entities.Line;
using Circle = devDept.Eyeshot.Entities.Circle;
using Point3D = devDept.Geometry.Point3D;
using Point = IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point;
using HelperMethods = IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.HelperMethods;

namespace DaltaNix 
{
  public partial class MainForm : Form, IScanControllers, ILoggingWindow, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
  {
    #region Public Methods
    

    /// <summary>
    /// Only point-based shapes do any work, and within them only Vision points; LDD and Z-sensor
    /// points pass through untouched. Calling this again for the same shape calls construct again
    /// and overwrites each point's ConstructIndex with the new index.
    /// </summary>
    public void ConstructForAlignmentObject(WeldShapesBase weldShapesBase)
    {
      if (weldShapesBase is PointsAlignmentShape)
      {
        var shape = weldShapesBase as PointsAlignmentShape;
        for (int alg = 0; alg < shape.Alignment.AlignmentPoints.Count; alg++)
        {
          var point = shape.Alignment.AlignmentPoints[alg];

          switch (point.HardwareSensor)
          {
            case HardwareSensors.LDD:
              break;
            case HardwareSensors.Vision:

              // The camera must be connected here because its FOVSize is read below to scale
              // real-world sizes to pixels.
              if (!cameraWindow.Camera.IsConnected)
              {
                cameraWindow.Camera.Connect();
              }
              int roiOffsetY = 0;
              int roiOffsetX = 0;

              int firstRowMargin = 0;
              int lastRowMargin = 0;

              int firstColMargin = 0;
              int lastColMargin = 0;

              // Fills the AOI offsets and the first and last row and column margins in camera
              // pixels from the AOI size; note that lastRowMargin is passed before firstRowMargin,
              // and the margins become the search-window bounds below.
              GetAOIInCameraPixels(point.AlignUsingVision.AOIWidth, point.AlignUsingVision.AOIHeight, ref roiOffsetX, ref roiOffsetY, ref firstColMargin, ref lastColMargin, ref lastRowMargin, ref firstRowMargin);
              Size cameraFOVSize = cameraWindow.Camera.FOVSize;
              // Each size is scaled by pixels per FOV unit, e.g. ExpectedWidth 2 with a
              // 1000-pixel-wide frame and CameraFOVWidth 10 gives 200 pixels; the int cast
              // truncates toward zero.
              int expectedWidthInPixels = (int)(point.AlignUsingVision.ExpectedWidth * cameraFOVSize.Width / DaltaNixConfig.CameraSettings.CameraFOVWidth);
              int expectedHeightInPixels = (int)(point.AlignUsingVision.ExpectedHeight * cameraFOVSize.Height / DaltaNixConfig.CameraSettings.CameraFOVHeight);
              // All three radii use the horizontal scale, so round features are sized as if pixels
              // were square.
              int expectedRadiusInPixels = (int)(point.AlignUsingVision.ExpectedRadius * cameraFOVSize.Width / DaltaNixConfig.CameraSettings.CameraFOVWidth);
              int expectedInnerRadiusInPixels = (int)(point.AlignUsingVision.ExpectedInnerRadius * cameraFOVSize.Width / DaltaNixConfig.CameraSettings.CameraFOVWidth);
              int expectedOuterRadiusInPixels = (int)(point.AlignUsingVision.ExpectedOuterRadius * cameraFOVSize.Width / DaltaNixConfig.CameraSettings.CameraFOVWidth);
              // One polarity flag feeds both box_color_shape_type and round_shape_type below.
              bool hole_face = point.AlignUsingVision.HoleType == HoleType.White_On_Black ? true : false;




              var construct_struct = new ConstructionStruct();

              construct_struct.algo = (int)point.AlignUsingVision.DetectionType;

              // Edge and Seam use the raw margins, while Hole, Box and Ring move each bound inward
              // by the feature's extent (radius, full box size or outer radius), e.g. a
              // lastRowMargin of 100 with a 50-pixel radius gives rowS 150. Any other detection
              // type leaves the row and column fields as the new ConstructionStruct holds them.
              switch (point.AlignUsingVision.DetectionType)
              {
                case VisionDetectionType.Edge:
                case VisionDetectionType.Seam:
                  construct_struct.rowS = lastRowMargin;
                  construct_struct.rowE = firstRowMargin;
                  construct_struct.columnS = firstColMargin;
                  construct_struct.columnE = lastColMargin;
                  break;
                case VisionDetectionType.Hole:
                  construct_struct.rowS = lastRowMargin + expectedRadiusInPixels;
                  construct_struct.rowE = firstRowMargin - expectedRadiusInPixels;
                  construct_struct.columnS = firstColMargin + expectedRadiusInPixels;
                  construct_struct.columnE = lastColMargin - expectedRadiusInPixels;
                  break;
                case VisionDetectionType.Box:
                  construct_struct.rowS = lastRowMargin + expectedHeightInPixels;
                  construct_struct.rowE = firstRowMargin - expectedHeightInPixels;
                  construct_struct.columnS = firstColMargin + expectedWidthInPixels;
                  construct_struct.columnE = lastColMargin - expectedWidthInPixels;
                  break;
                case VisionDetectionType.Ring:
                  construct_struct.rowS = lastRowMargin + expectedOuterRadiusInPixels;
                  construct_struct.rowE = firstRowMargin - expectedOuterRadiusInPixels;
                  construct_struct.columnS = firstColMargin + expectedOuterRadiusInPixels;
                  construct_struct.columnE = lastColMargin - expectedOuterRadiusInPixels;
                  break;
              }
              construct_struct.input_angle = point.AlignUsingVision.ExpectedAngle;
              construct_struct.filter_flag = false;
              construct_struct.box_color_shape_type = hole_face;
              construct_struct.box_width = expectedWidthInPixels;
              construct_struct.box_height = expectedHeightInPixels;
              construct_struct.round_shape_type = hole_face;
              construct_struct.r = expectedRadiusInPixels;

              construct_struct.innerRadius = expectedInnerRadiusInPixels;
              construct_struct.outerRadius = expectedOuterRadiusInPixels;

              // Starts at -1, which is what ConstructIndex receives if the native call does not
              // write the index.
              var index = -1;
              // The 64-bit or 32-bit import class is picked to match the process bitness; both get
              // the same MAX_CONSTRUCT_HANDLES limit and structure.
              if (Environment.Is64BitProcess)
              {
                Visionx64DLLImports.construct(
                    MAX_CONSTRUCT_HANDLES,
                    construct_struct,
                    ref index);

              }
              else
              {
                VisionWin32DllImports.construct(
                      MAX_CONSTRUCT_HANDLES,
                      construct_struct,
                      ref index);
              }
              // Stored per point, so each vision point keeps the index of its own construction.
              point.AlignUsingVision.ConstructIndex = index;
              break;
            case HardwareSensors.ZSensor:
              break;
            default:
              break;
          }
        }

      }
      else if (weldShapesBase is LinesAlignmentShape)
      {
        var shape = weldShapesBase as LinesAlignmentShape;
        for (int alg = 0; alg < shape.Alignment.AlignmentLines.Count; alg++)
        {
        }

      }
    }
    #endregion
    /// <summary>
    /// (p1,q1) and (p2,q2) are the segment's end pixels as column and row. BeginInvoke queues the
    /// drawing on the UI thread, so this returns before the line exists.
    /// </summary>
    private void DrawLineOnCanvas(float capturedFrameWidth, float capturedFrameHeight, Point3D point, float aoiWidth, float aoiHeight, double p1, double q1, double p2, double q2)
    {
      this.BeginInvoke((MethodInvoker)delegate ()
      {


        double globalLine1_x = 0;
        double globalLine1_y = 0;
        double globalLine2_x = 0;
        double globalLine2_y = 0;
        // res is pixels per FOV unit along the width and is used for both axes.
        float res = (float)capturedFrameWidth / (float)this.DaltaNixConfig.CameraSettings.CameraFOVWidth;
        double v;
        double u;



        // (v,u) is the world position of the frame's top-left corner, half the FOV left of and
        // above the capture point, since world Y grows upward while pixel rows grow down. Example:
        // point (100,50), FOV 10 by 8 and a 1000-pixel frame give res 100 and corner (95,54), and
        // pixel (500,400) maps back to (100,50).
        v = point.X - ((double)(DaltaNixConfig.CameraSettings.CameraFOVWidth) / 2);// width_res_per_mm 
        u = point.Y + ((double)(DaltaNixConfig.CameraSettings.CameraFOVHeight) / 2);

        globalLine1_x = v + (double)p1 / res;
        globalLine1_y = u - (double)q1 / res;

        globalLine2_x = v + p2 / res;
        globalLine2_y = u - q2 / res;

        var line = new Line(globalLine1_x, globalLine1_y, globalLine2_x, globalLine2_y);
        line.Color = Color.LimeGreen;
        line.ColorMethod = colorMethodType.byLayer;

        List<Entity> entities = new List<Entity>();
        entities.Add(line);

        // The entities are added to the viewport before the refresh shows the new shape.
        selectedJob.viewportLayout.Entities.AddRange(entities);
        selectedJob.viewportLayout.Invalidate();
      });

    }

    /// <summary>
    /// The centre arrives as ypos before xpos; radius is in pixels and is divided by the same
    /// width-based res, e.g. 50 pixels at res 100 gives a radius of 0.5.
    /// </summary>
    private void DrawCircleOnCanvas(float capturedFrameWidth, float capturedFrameHeight, Point3D point, float aoiWidth, float aoiHeight, float ypos, float xpos, float radius)
    {
      this.BeginInvoke((MethodInvoker)delegate ()
      {

        double u = 0;
        double v = 0;
        double rad = 0;
        float res = (float)capturedFrameWidth / (float)this.DaltaNixConfig.CameraSettings.CameraFOVWidth;
        double x;
        double y;

        // Same top-left corner mapping as DrawLineOnCanvas, with the pixel row subtracted because
        // world Y points up.
        x = point.X - ((double)(DaltaNixConfig.CameraSettings.CameraFOVWidth) / 2);// width_res_per_mm 
        y = point.Y + ((double)(DaltaNixConfig.CameraSettings.CameraFOVHeight) / 2);


        u = x + (double)xpos / res;
        v = y - (double)ypos / res;
        rad = (double)radius / res;

        var crs = new Circle(u, v, 0.0, rad);
        crs.Color = Color.LimeGreen;
        crs.ColorMethod = colorMethodType.byLayer;

        List<Entity> entities = new List<Entity>();
        entities.Add(crs);
        selectedJob.viewportLayout.Entities.AddRange(entities);

        selectedJob.viewportLayout.Invalidate();
      });

    }

    /// <summary>
    /// Draws a rotated box as four lines; (xpos, ypos) is its centre and xwidth, yheight its full
    /// size, all in pixels.
    /// </summary>
    private void DrawBoxOnCanvas(float capturedFrameWidth, float capturedFrameHeight, Point3D point, float aoiWidth, float aoiHeight, float ypos, float xpos, float yheight, float xwidth, float angle)
    {
      this.BeginInvoke((MethodInvoker)delegate ()
      {

        float res = (float)capturedFrameWidth / (float)this.DaltaNixConfig.CameraSettings.CameraFOVWidth;
        double x;
        double y;



        x = point.X - ((double)(DaltaNixConfig.CameraSettings.CameraFOVWidth) / 2);// width_res_per_mm 
        y = point.Y + ((double)(DaltaNixConfig.CameraSettings.CameraFOVHeight) / 2);
        double u = x + (double)xpos / res;
        double v = y - (double)ypos / res;

        // The angle is negated because the pixel-to-world mapping flips Y, which reverses the
        // sense of rotation.
        double r = Utility.DegToRad(-angle);

        // Each corner is the centre plus half of a rotated (±width, ±height) pixel offset divided
        // by res, with Y terms sign-flipped for the same inversion. At angle 0, width 200, height
        // 100 and res 100, the corners fall at u±1 and v±0.5.
        double x1 = u + (Math.Cos(r) * xwidth - Math.Sin(r) * yheight) / res / 2;
        double y1 = v + (-Math.Sin(r) * xwidth - Math.Cos(r) * yheight) / res / 2;

        double x2 = u + (-Math.Cos(r) * xwidth - Math.Sin(r) * yheight) / res / 2;
        double y2 = v + (Math.Sin(r) * xwidth - Math.Cos(r) * yheight) / res / 2;

        double x3 = u + (-Math.Cos(r) * xwidth + Math.Sin(r) * yheight) / res / 2;
        double y3 = v + (Math.Sin(r) * xwidth + Math.Cos(r) * yheight) / res / 2;

        double x4 = u + (Math.Cos(r) * xwidth + Math.Sin(r) * yheight) / res / 2;
        double y4 = v + (-Math.Sin(r) * xwidth + Math.Cos(r) * yheight) / res / 2;




        // Corners are joined 1-2-3-4-1, so the four lines close the outline.
        var line1 = new Line(x1, y1, x2, y2);
        var line2 = new Line(x2, y2, x3, y3);
        var line3 = new Line(x3, y3, x4, y4);
        var line4 = new Line(x4, y4, x1, y1);


        line1.Color = Color.LimeGreen;
        line1.ColorMethod = colorMethodType.byLayer;
        line2.Color = Color.LimeGreen;
        line2.ColorMethod = colorMethodType.byLayer;
        line3.Color = Color.LimeGreen;
        line3.ColorMethod = colorMethodType.byLayer;
        line4.Color = Color.LimeGreen;
        line4.ColorMethod = colorMethodType.byLayer;

        List<Entity> entities = new List<Entity>();
        entities.Add(line1);
        entities.Add(line2);
        entities.Add(line3);
        entities.Add(line4);
        selectedJob.viewportLayout.Entities.AddRange(entities);

        selectedJob.viewportLayout.Invalidate();
      });

    }

    /// <summary>
    /// As an async void method it has no caller to receive exceptions, so the catch and finally
    /// here handle every failure; aParameters becomes null if it is not a
    /// CameraOperationReservation.
    /// </summary>
    private async void SetCameraFOVBackground(object aParameters)
    {
      IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors.CameraOperationReservation cameraReservation =
        aParameters as IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors.CameraOperationReservation;
      // Set only after the camera has been reinitialised in mm, so the finally block restores the
      // job units only when that change happened; the early return on failed reinitialisation
      // skips restoration but still disposes the reservation.
      bool restoreCameraRoi = false;
      try
      {
        UpdateStatusBarStatus(Properties.Resources.SettingCameraFieldOfView);
        // Calibration mode is cleared again on every exit path: failed reinitialisation, failed
        // capture, after the frame is read, in the catch and in the finally.
        Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = true;
        if (!await ReinitializeCameraAsync(ScanPackHelper.UserUnits.mm, cameraReservation))
        {
          Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;
          UpdateStatusBarStatus(Properties.Resources.Idle);
          return;
        }

        restoreCameraRoi = true;

        Bitmap bmp = null;
        scanPack.TurnOffLaser();

        // A throwaway alignment object with a timestamped name and fresh GUID holds a single
        // camera component at the origin, so executing it only grabs one frame.
        AlignmentObject fovAlignmentObject = new AlignmentObject($"SetCameraFOV{DateTime.Now}", Guid.NewGuid());

        var cameraAtOrigin = (IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors.SensorComponent)
                                  IpgMarkingGraphicsLibrary.IPGCommon.Factories.Factory.Construct(AlignmentComponentTools.CameraObject, "Origin");
        ((IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors.SensorCamera)cameraAtOrigin).Location3d = IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location.Location3d.Origin;
        fovAlignmentObject.AddComponent(cameraAtOrigin);
        await fovAlignmentObject.ExecutePrimaryAsync(true, cameraReservation);
        var results = cameraAtOrigin.ComponentResults as IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults.ProcessingComponentResults2D;
        // A non-OK error code, or results that are not ProcessingComponentResults2D, abort with an
        // error dialog before any bitmap is built.
        if (cameraAtOrigin.ComponentResults.Errorcode != IpgMarkingGraphicsLibrary.AlignmentObjects.VISION_ECR.OK ||
            results == null)
        {
          Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;
          OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Properties.Resources.CameraImageCaptureFailed, null);
          UpdateStatusBarStatus(Properties.Resources.Idle);
          return;
        }
        bmp = ImageHelper.ByteArrayToGrayscaleBitmap(results.BitmapInfo.BitmapByteArray,
                                                     results.BitmapInfo.Width,
                                                     results.BitmapInfo.Height);
        Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;
        int bin = (int)daltaNixConfig.CameraSettings.Binning;
        int captureW = results.BitmapInfo.Width;
        int captureH = results.BitmapInfo.Height;
        // Capture size times binning gives the unbinned sensor size, e.g. a 1224-pixel-wide
        // capture at binning 2 gives NC 2448.
        int NC = captureW * bin;
        int NR = captureH * bin;
        float calWmm = daltaNixConfig.CameraSettings.CalibratedMaxFOVWidthMm;
        float calHmm = daltaNixConfig.CameraSettings.CalibratedMaxFOVHeightMm;
        // Pixels per mm comes from the calibrated maximum FOV; a zero or negative calibration
        // yields 0, which selects the fallback branch below.
        float pixelsPerMmX = calWmm > 0 ? NC / calWmm : 0f;
        float pixelsPerMmY = calHmm > 0 ? NR / calHmm : 0f;
        // Integer division then multiplication rounds down to a multiple of 32, e.g. 2448 becomes
        // 2432.
        int maxW = (NC / 32) * 32;
        int maxH = (NR / 32) * 32;
        // One specific camera model name gets a fixed default crop; every other model defaults to
        // the full rounded size.
        bool isVstSensor = Singleton<DataInterface>.Instance.Configuration.CameraProperties.ConnectedCameraModelName == "TRX051S-M";
        int defW = isVstSensor ? 1792 : maxW;
        int defH = isVstSensor ? 1344 : maxH;
        // Start the form at the crop already in effect for this job.
        int initW = daltaNixConfig.CameraSettings.UserCropWidthPx;
        int initH = daltaNixConfig.CameraSettings.UserCropHeightPx;

        Bitmap frameCopy = bmp;
        // Invoke blocks until the modal dialog closes; the captured bitmap is disposed afterwards
        // whether or not OK was pressed.
        this.Invoke((MethodInvoker)(() =>
        {
          using (SetCameraFOVForm form = new SetCameraFOVForm(frameCopy, NC, NR, maxW, maxH, defW, defH, pixelsPerMmX, pixelsPerMmY, initW, initH))
          {
            if (form.ShowDialog(this) == DialogResult.OK)
            {
              int chosenW = form.ChosenCropWidthPx;
              int chosenH = form.ChosenCropHeightPx;
              // The chosen crop is written both to the app config and to the shared camera
              // properties so the two copies agree.
              daltaNixConfig.CameraSettings.UserCropWidthPx = chosenW;
              daltaNixConfig.CameraSettings.UserCropHeightPx = chosenH;

              var cp = Singleton<DataInterface>.Instance.Configuration.CameraProperties;
              cp.UserCropWidthPx = chosenW;
              cp.UserCropHeightPx = chosenH;
              if (pixelsPerMmX > 0f && pixelsPerMmY > 0f)
              {
                // With a calibration, FOV is crop size over pixels per mm, e.g. 1792 pixels at 100
                // px/mm gives 17.92 mm.
                float fovW = (float)chosenW / pixelsPerMmX;
                float fovH = (float)chosenH / pixelsPerMmY;
                daltaNixConfig.CameraSettings.CameraFOVWidth = fovW;
                daltaNixConfig.CameraSettings.CameraFOVHeight = fovH;
                cp.FOV = new System.Drawing.SizeF(fovW, fovH);
              }
              else
              {
                // pxPerMm calibration is zero (no field cal yet); fall back
                // to the scale-based estimate.
                int refW = (initW > 0) ? initW : defW;
                // The reference crop is the starting crop, or the default when none was stored.
                // Example: a 20 mm FOV at a 2000-pixel reference and a 1000-pixel choice gives 10
                // mm; if any input is not positive, the FOV is left unchanged.
                int refH = (initH > 0) ? initH : defH;
                float fovWMm = daltaNixConfig.CameraSettings.CameraFOVWidth;
                float fovHMm = daltaNixConfig.CameraSettings.CameraFOVHeight;
                if (refW > 0 && refH > 0 && fovWMm > 0f && fovHMm > 0f)
                {
                  float newFovW = fovWMm * chosenW / refW;
                  float newFovH = fovHMm * chosenH / refH;
                  daltaNixConfig.CameraSettings.CameraFOVWidth = newFovW;
                  daltaNixConfig.CameraSettings.CameraFOVHeight = newFovH;
                  cp.FOV = new System.Drawing.SizeF(newFovW, newFovH);
                }
              }
              // Both saves happen only on OK, so a cancelled dialog changes no settings.
              SaveAppOptions();
              SaveConfiguration();
            }
          }
          frameCopy?.Dispose();
        }));
      }
      catch (Exception e)
      {
        Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;
        OperatorInputDialog.ShowExceptionMessage(e);
      }
      finally
      {
        Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;
        if (restoreCameraRoi)
        {
          try
          {
            // Puts the camera back in the job's units; a failure is reported but not rethrown, so
            // the status reset and reservation disposal still run.
            await ReinitializeCameraAsync(WeldShapesBase.JobUnit, cameraReservation);
          }
          catch (Exception ex)
          {
            ProblemReporter.ReportException(ex);
          }
        }
        UpdateStatusBarStatus(Properties.Resources.Idle);
        // The reservation is disposed last, after it has been used to restore the camera.
        cameraReservation?.Dispose();
      }
    }

    /// <summary>
    /// The out value is the intersection point of the infinite lines through each result's p1 and
    /// p2, in the inputs' coordinates, not a distance; it solves p + t·r = q + u·s for t with 2D
    /// cross products.
    /// </summary>
    public static bool TryGetIntersectionDistanceFromOrigin(DetectorResult d1, DetectorResult d2,
        out fPoint2D distanceFromOrigin)
    {
      float Cross(fPoint2D i, fPoint2D j) => i.x * j.y - i.y * j.x;

      // Convert into "direction + point"
      var p = d1.p1;
      var r = new fPoint2D { x = d1.p2.x - d1.p1.x, y = d1.p2.y - d1.p1.y };
      var q = d2.p1;
      var s = new fPoint2D { x = d2.p2.x - d2.p1.x, y = d2.p2.y - d2.p1.y };

      // Cross products
      var rxs = Cross(r, s);

      // If r x s = 0, no intersection point (lines are parallel or collinear)
      if (Math.Abs(rxs) < float.Epsilon)
      {
        // NaN coordinates mark no intersection; the test above uses float.Epsilon, the smallest
        // positive float, so only a zero or subnormal cross product lands here and nearly parallel
        // lines return a far-off point.
        distanceFromOrigin = new fPoint2D { x = float.NaN, y = float.NaN };
        return false;
      }

      //        (q − p) × s
      // t = --------------
      //          r × s
      var qp = new fPoint2D { x = q.x - p.x, y = q.y - p.y };
      // Example: d1 from (0,0) to (2,0) and d2 from (1,-1) to (1,1) give r (2,0), s (0,2), r×s 4,
      // q−p (1,−1), t 0.5 and the point (1,0).
      var t = Cross(qp, s) / rxs;
      // The intersection point:
      // param = p + t*r
      var param = new fPoint2D { x = p.x + t * r.x, y = p.y + t * r.y };

      distanceFromOrigin = new fPoint2D { x = param.x, y = param.y };

      return true;
    }

    /// <summary>
    /// Returns the perpendicular distance from the bitmap centre to the detected line in work
    /// units: both endpoints are shifted so the centre becomes the origin, then transformed by
    /// Pix2WorkXform, and the distance is taken to the infinite line through them.
    /// </summary>
    private double GetDistanceFromOriginToLine(DetectorResult result, Transformation Pix2WorkXform, Point.Point2d centerOfBitmap)
    {
      var distances = new Point.Point2d[]
            {
                new Point.Point2d(result.p1.x, result.p1.y),
                new Point.Point2d(result.p2.x, result.p2.y),
            };
      var transformedDistance1 = HelperMethods.ShiftPoint(distances[0], HelperMethods.NegPoint(centerOfBitmap));
      var transformedDistance2 = HelperMethods.ShiftPoint(distances[1], HelperMethods.NegPoint(centerOfBitmap));

      var tranformed1 = HelperMethods.TransformPoint(transformedDistance1, Pix2WorkXform);
      var tranformed2 = HelperMethods.TransformPoint(transformedDistance2, Pix2WorkXform);

      var point1_x = tranformed1.X;
      var point1_y = tranformed1.Y;

      var point2_x = tranformed2.X;
      var point2_y = tranformed2.Y;

      // This slope form needs the transformed endpoints to differ in X.
      var m1 = (point2_y - point1_y) / (point2_x - point1_x);

      // For y = m·x + b with b = y2 − m·x2, the foot of the perpendicular from the origin is
      // (−m·b/(1+m²), b/(1+m²)); c1_x holds that Y coordinate and −c1_x·m its X.
      var c1_x = (-point2_x * m1 + point2_y) / (1 + m1 * m1);

      // Example: the line through (0,2) and (2,4) has m 1, b 2, c1_x 1, giving √2, which equals
      // |b|/√(1+m²).
      return Math.Sqrt(-c1_x * m1 * (-c1_x * m1) + c1_x * c1_x);
    }

    /// <summary>
    /// Returns the direction from p1 to p2 in work coordinates, in radians from −π to π, after the
    /// same centre shift and transform as the distance helper; the value passes through float.
    /// Transformed points (0,0) and (1,1) give π/4.
    /// </summary>
    private double GetAngleFromDetectorResult(DetectorResult result, Transformation Pix2WorkXform, Point.Point2d centerOfBitmap)
    {
      var points = new Point.Point2d[]
            {
                new Point.Point2d(result.p1.x, result.p1.y),
                new Point.Point2d(result.p2.x, result.p2.y),
            };
      points = HelperMethods.ShiftPoints(points, HelperMethods.NegPoint(centerOfBitmap));
      points = HelperMethods.TransformPoints(points, Pix2WorkXform);

      return (float)Math.Atan2(points[1].Y - points[0].Y, points[1].X - points[0].X);
    }
  }
}
