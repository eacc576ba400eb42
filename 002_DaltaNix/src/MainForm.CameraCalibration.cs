/*
 * Calibrates the camera field of view by capturing three images: one at the origin, one with the
 * camera shifted along X by shiftInmm, and one shifted along Y. It measures how far each image
 * moved in pixels and turns those offsets into a millimetre field of view, a camera rotation and
 * horizontal and vertical flip settings. CalibrateAsync switches the data interface into
 * calibration mode and calls ReinitializeCameraAsync in millimetres before capturing. At the end
 * it calls it again in the job unit, under the reservation handed to it. ReinitializeCameraAsync
 * takes its own camera reservation, copies network endpoints into daltaNixConfig and initializes
 * the DataCaptureController singleton on a background thread. Both methods share daltaNixConfig,
 * the DataInterface and DataCaptureController singletons and the shiftInmm field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using System.Configuration;
using System.Reflection;
using System.ServiceModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Collections.Concurrent;

using Google.ProtocolBuffers;

using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;

using ThreeDScanning;

using ScanPackHelper;

using SCEmuConfig.Interfaces;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.AlignmentObjects;

using IpgMarkingGraphicsLibrary.IPGCommon.Factories;
using IpgMarkingGraphicsLibrary;
using IpgMarkingGraphicsLibrary.HeadModels;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using HelperMethods = DaltaNix.Helpers.HelperMethods;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Location;
using devDept.Geometry;

using SD=System.Drawing;

using System.DirectoryServices;
using System.Windows.Markup;
using System.Xml.Linq;
using System.ServiceProcess;
using System.DirectoryServices.AccountManagement;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Net;
using System.Net.Sockets;
using FirmwareUpdateUtilities.Interfaces;
using Zeroconf;
using System.Xml.Linq;

namespace DaltaNix
{
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Calibrate camera FOV
        /// </summary>
        private async void CalibrateAsync(object aParameters)
        {
            // The `as` cast yields null for any argument that is not a CameraOperationReservation.
            // In that case both reinitialize calls run without a parent reservation and the
            // finally block has nothing to dispose.
            var parentReservation
                   = (aParameters as CameraOperationReservation);

            // Any exception that escapes the steps below lands in the outer catch, which clears
            // calibration mode, shows the exception and resets the status bar. The finally block
            // disposes the caller's reservation on every return path.
            try
            {
                UpdateStatusBarStatus(Properties.Resources.CalibrattingCameraFOV);

                // Calibration mode is switched on before the camera is reinitialized. It is
                // switched off again on a failed reinitialize, right after the capture loop, and
                // in the outer catch.
                Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = true;

                // Reinitializes in millimetres because shiftInmm and the resulting FOV are in mm.
                // A refused reservation or a failed controller init aborts calibration here.
                if (!await ReinitializeCameraAsync(UserUnits.mm, parentReservation))
                {
                    Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;

                    UpdateStatusBarStatus(Properties.Resources.Idle);

                    return;
                }
                // These are assigned inside the retry loop. After the loop they hold the images
                // from the last attempt.
                Bitmap centerBitmap = null;
                Bitmap xBitmap = null;
                Bitmap yBitmap = null;

                // The laser is switched off before the three captures are taken.
                scanPack.TurnOffLaser();

                // save crop point and sixe used by laser scanning
                float orgWidth = daltaNixConfig.CameraSettings.CameraFOVWidth;
                // The original FOV and crop sizes are kept so they can be put back at the end. The
                // crop sizes are always restored, but the FOV is restored only if the saved values
                // were in range.
                float orgHeight = daltaNixConfig.CameraSettings.CameraFOVHeight;
                int orgUserCropWidthPx = daltaNixConfig.CameraSettings.UserCropWidthPx;
                int orgUserCropHeightPx = daltaNixConfig.CameraSettings.UserCropHeightPx;

                // Records whether default sizes were substituted. If so, the alignment data
                // interface must be reinitialized to pick up the new FOV.
                bool fovChanged = false;

                //use these constant to take images first
                if (daltaNixConfig.CameraSettings.CameraFOVWidth <= 0
                    || daltaNixConfig.CameraSettings.CameraFOVWidth > Globals.MAX_FOV)
                {
                    // A width of zero or less, or one above MAX_FOV, is replaced with 18 so that a
                    // usable shift can be computed. The height falls back to 14 in the same way.
                    daltaNixConfig.CameraSettings.CameraFOVWidth = 18;
                    fovChanged = true;
                }

                if (daltaNixConfig.CameraSettings.CameraFOVHeight <= 0
                    || daltaNixConfig.CameraSettings.CameraFOVHeight > Globals.MAX_FOV)
                {
                    daltaNixConfig.CameraSettings.CameraFOVHeight = 14;
                    fovChanged = true;
                }

                if (fovChanged)
                {
                    // Reinitializes the alignment objects data interface so the captures below use
                    // the substituted FOV values.
                    Singleton<AlignmentObjectsDataInterface>.Instance.Initialize(true, DaltaNixConfig, scanPack.Sdh, WeldShapesBase.JobUnit, BindableTransform.Transforms, Application.CompanyName, Application.ProductName);
                }

                // With the defaults of 18 by 14, the shift is 14 / 4 = 3.5 mm. The shifted view
                // therefore still overlaps three quarters of the centre view along its shorter
                // side.
                shiftInmm = Math.Min(daltaNixConfig.CameraSettings.CameraFOVHeight, daltaNixConfig.CameraSettings.CameraFOVWidth) / 4;  // Try to use 1/4 the region size for shift

                // There are at most three attempts. The loop stops as soon as all three captures
                // in one attempt report VISION_ECR.OK.
                bool success = false;
                for (int tryCount = 1; tryCount <= 3 && success == false; tryCount++)
                {



                    // stop appplication from crash on exception.
                    try
                    {
                        // use center grade shading area
                        var CenterGradeShadingArea = new AlignmentObject("CalibrateFOV" + DateTime.Now.ToString(), Guid.NewGuid());
                        // Each capture builds a fresh alignment object holding one weld-point
                        // component placed at the camera location. ExecutePrimaryAsync runs it,
                        // and the component's results then carry the image.
                        var wpCenterShader = (SensorComponent)Factory.Construct(AlignmentComponentTools.AddNewWeldpointIDAT, "Origin");
                        ((SensorCamera)wpCenterShader).Location3d = Location3d.Origin;
                        CenterGradeShadingArea.AddComponent(wpCenterShader);
                        // The caller's reservation is passed along so each capture runs under it.
                        await CenterGradeShadingArea.ExecutePrimaryAsync(true, parentReservation);
                        // If the results are not ProcessingComponentResults2D, the `as` cast gives
                        // null and the next line throws. The inner catch then counts this attempt
                        // as failed.
                        var resultAtZero = wpCenterShader.ComponentResults as ProcessingComponentResults2D;
                        centerBitmap = ImageHelper.ByteArrayToGrayscaleBitmap(resultAtZero.BitmapInfo.BitmapByteArray, resultAtZero.BitmapInfo.Width, resultAtZero.BitmapInfo.Height);

                        // BeginInvoke queues the preview update on the UI thread without waiting,
                        // so capturing carries on straight away.
                        BeginInvoke(new MethodInvoker(() => UpdateImageOnScreen(resultAtZero.BitmapInfo)));

                        // move shader area by shiftInmm in X
                        var shiftAlongXAxies = new AlignmentObject("CalibrateFOV" + DateTime.Now.ToString(), Guid.NewGuid());
                        // Same capture as the centre one, with the camera moved by shiftInmm along
                        // X only.
                        var wpShiftOnlyX = (SensorComponent)Factory.Construct(AlignmentComponentTools.AddNewWeldpointIDAT, "ATXOffset");
                        ((SensorCamera)wpShiftOnlyX).Location3d = Location3d.Origin;
                        ((SensorCamera)wpShiftOnlyX).Location3d.Point.X = shiftInmm;
                        shiftAlongXAxies.AddComponent(wpShiftOnlyX);
                        await shiftAlongXAxies.ExecutePrimaryAsync(true, parentReservation);
                        var resultAtOffsetXOnly = wpShiftOnlyX.ComponentResults as ProcessingComponentResults2D;
                        xBitmap = ImageHelper.ByteArrayToGrayscaleBitmap(resultAtOffsetXOnly.BitmapInfo.BitmapByteArray, resultAtOffsetXOnly.BitmapInfo.Width, resultAtOffsetXOnly.BitmapInfo.Height);
                        BeginInvoke(new MethodInvoker(() => UpdateImageOnScreen(resultAtOffsetXOnly.BitmapInfo)));

                        var shiftAlongYAxis = new AlignmentObject("CalibrateFOV" + DateTime.Now.ToString(), Guid.NewGuid());
                        // Same capture with the camera moved by shiftInmm along Y only.
                        var wpShiftOnlyY = (SensorComponent)Factory.Construct(AlignmentComponentTools.AddNewWeldpointIDAT, "ATYOffset");
                        ((SensorCamera)wpShiftOnlyY).Location3d = Location3d.Origin;
                        ((SensorCamera)wpShiftOnlyY).Location3d.Point.Y = shiftInmm;
                        shiftAlongYAxis.AddComponent(wpShiftOnlyY);
                        await shiftAlongYAxis.ExecutePrimaryAsync(true, parentReservation);
                        var resultAtYOffsetYOnly = wpShiftOnlyY.ComponentResults as ProcessingComponentResults2D;
                        yBitmap = ImageHelper.ByteArrayToGrayscaleBitmap(resultAtYOffsetYOnly.BitmapInfo.BitmapByteArray, resultAtYOffsetYOnly.BitmapInfo.Width, resultAtYOffsetYOnly.BitmapInfo.Height);
                        BeginInvoke(new MethodInvoker(() => UpdateImageOnScreen(resultAtYOffsetYOnly.BitmapInfo)));

                        // Parks the scanner back at the origin after all three captures, before
                        // their error codes are checked.
                        ScannerParkAt(Point3D.Origin);

                        // if all good capture data
                        if (wpCenterShader.ComponentResults.Errorcode == VISION_ECR.OK
                            && wpShiftOnlyX.ComponentResults.Errorcode == VISION_ECR.OK
                            && wpShiftOnlyY.ComponentResults.Errorcode == VISION_ECR.OK)
                        {
                            // Error codes are checked only after all three captures have run. A
                            // failed attempt has still overwritten the bitmaps, and the next
                            // attempt replaces them.
                            success = true;
                        }
                        else if (tryCount < 3)   // wait before retry
                        {
                            // Waits 500 ms before retrying. There is no delay after the third
                            // attempt.
                            await Task.Delay(500);
                        }

                    }
                    catch
                    {
                        // Any exception in an attempt, including a null result, is swallowed and
                        // treated like a bad error code.
                        if (tryCount < 3)   // wait before retry
                        {
                            await Task.Delay(500);
                        }
                    }

                }

                // Calibration mode is cleared whatever the capture outcome, before the images are
                // analysed.
                Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;

                if (!success)     // attemp 3 times
                {
                    // A dialog reports the failure along with the fixed attempt count of 3.
                    OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, Properties.Resources.CameraImageCaptureFailed + string.Format(" (Tried {0} times)", 3), null);

                    UpdateStatusBarStatus(Properties.Resources.Idle);

                    return;
                }

                // Converts the three captures into raw pixel arrays for the calibration routine.
                byte[] imgCenter = HelperMethods.BitmapToByteArray(centerBitmap);
                byte[] imgShiftX = HelperMethods.BitmapToByteArray(xBitmap);
                byte[] imgShiftY = HelperMethods.BitmapToByteArray(yBitmap);

                int height = centerBitmap.Height;
                int width = centerBitmap.Width;

                // Each array must hold exactly height × width bytes, using the centre image's size
                // for all three. For example, a 640 × 480 centre image requires 307200 bytes in
                // every array, or calibration stops here.
                if (imgCenter.Length != height * width || imgShiftX.Length != height * width || imgShiftY.Length != height * width)
                {
                    LogMsg(Properties.Resources.CameraFOVCalibrationFailed + " (image size mismatch)", EventsMsgType.Error);

                    UpdateStatusBarStatus(Properties.Resources.Idle);

                    return;
                }

                float fieldOfViewWidrh_px = Singleton<DataCaptureController>.Instance.CameraFOVSize.Value.Width / daltaNixConfig.CameraSettings.CameraFOVWidth;


                float dxXshift = 0, dyXshift = 0;
                // Compares the centre image with the X-shifted image and writes the measured pixel
                // displacement into dxXshift and dyXshift. A non-zero return code is logged and
                // aborts calibration.
                int rcX = CameraCalibration.CalibrateCameraFOV(imgCenter, imgShiftX, height, width, ref dxXshift, ref dyXshift, 0);
                if (rcX != 0)
                {
                    LogMsg(Properties.Resources.CameraFOVCalibrationFailed + string.Format(" (X, rc={0})", rcX), EventsMsgType.Error);

                    UpdateStatusBarStatus(Properties.Resources.Idle);

                    return;
                }

                float dxYShift = 0, dyYshift = 0;
                // The same comparison for the Y-shifted image fills dxYShift and dyYshift.
                int rcY = CameraCalibration.CalibrateCameraFOV(imgCenter, imgShiftY, height, width, ref dxYShift, ref dyYshift, 0);
                if (rcY != 0)
                {
                    LogMsg(Properties.Resources.CameraFOVCalibrationFailed + string.Format(" (Y, rc={0})", rcY), EventsMsgType.Error);

                    UpdateStatusBarStatus(Properties.Resources.Idle);

                    return;
                }

                // The bitmaps can be released now that their pixels have been copied into the
                // arrays.
                centerBitmap.Dispose();
                xBitmap.Dispose();
                yBitmap.Dispose();

                // Dividing each pixel displacement by the mm shift gives pixels per mm, negated.
                // For example, dxXshift = -14 px over a 3.5 mm shift gives X11 = 4. X11 and X21
                // describe the image response to an X move, and Y12 and Y22 the response to a Y
                // move.
                double X11 = -dxXshift / shiftInmm;
                double X21 = -dyXshift / shiftInmm;
                double Y12 = -dxYShift / shiftInmm;
                double Y22 = -dyYshift / shiftInmm;

                // Starts from an identity transform. Only its upper-left 2×2 part is filled:
                // column 0 holds the response to an X move and column 1 the response to a Y move.
                Transformation h = new Transformation(1.0); // Needed Homogeneous Transform
                h.Matrix[0, 0] = X11;
                h.Matrix[0, 1] = Y12;
                h.Matrix[1, 0] = X21;
                h.Matrix[1, 1] = Y22;


                // if an x move mostly shifts y and a y move mostly shifts x, exchange x, y and move on
                double xmag = Math.Sqrt(X11 * X11 + X21 * X21);
                double ymag = Math.Sqrt(Y12 * Y12 + Y22 * Y22);
                if (xmag < 0.25 * ymag && ymag > 0)
                {  // Swap columns of h
                    double v = h.Matrix[0, 0]; h.Matrix[0, 0] = h.Matrix[0, 1]; h.Matrix[0, 1] = v;
                    v = h.Matrix[1, 0]; h.Matrix[1, 0] = h.Matrix[1, 1]; h.Matrix[1, 1] = v;
                }

                // inverse the image maybe needed automatically according to the hardware installation

                bool newFlipHorizontal = daltaNixConfig.CameraSettings.FlipHorizontal;
                bool newFlipVertical = daltaNixConfig.CameraSettings.FlipVertical;

                // Row 0 is the image-x response. If [0,0] is negative, the whole row is negated so
                // it becomes positive, and the horizontal flip is toggled to match.
                if (h.Matrix[0, 0] < 0.0)
                {
                    h.Matrix[0, 0] = -h.Matrix[0, 0];
                    h.Matrix[0, 1] = -h.Matrix[0, 1];
                    newFlipHorizontal = !newFlipHorizontal;
                }

                // Row 1 is the image-y response. If [1,1] is positive, the whole row is negated so
                // it becomes negative, and the vertical flip is toggled to match.
                if (h.Matrix[1, 1] > 0.0)
                {
                    h.Matrix[1, 1] = -h.Matrix[1, 1];
                    h.Matrix[1, 0] = -h.Matrix[1, 0];
                    newFlipVertical = !newFlipVertical;
                }

                // according the test, the direction is reversed, but after changing it the result is opposite to
                // what it should be.
                newFlipHorizontal = !newFlipHorizontal;
                // Net effect: each flag keeps its saved value when its sign test above fired, and
                // is inverted when it did not.
                newFlipVertical = !newFlipVertical;

                // udpate the xml
                if (newFlipHorizontal != daltaNixConfig.CameraSettings.FlipHorizontal)
                {
                    // Each flip is written to both daltaNixConfig and the data interface camera
                    // properties, and only when it differs from the saved value.
                    daltaNixConfig.CameraSettings.FlipHorizontal = newFlipHorizontal;
                    Singleton<DataInterface>.Instance.Configuration.CameraProperties.FlipHorizontal = newFlipHorizontal;
                }

                if (newFlipVertical != daltaNixConfig.CameraSettings.FlipVertical)
                {
                    daltaNixConfig.CameraSettings.FlipVertical = newFlipVertical;
                    Singleton<DataInterface>.Instance.Configuration.CameraProperties.FlipVertical = newFlipVertical;
                }

                // take the x rotation
                double rotationX = Math.Atan2(h.Matrix[1, 0], h.Matrix[0, 0]);
                double rotationY = Math.Atan2(h.Matrix[0, 1], -h.Matrix[1, 1]);

                // Both lengths are pixels per mm, one along each axis. Averaging them gives a
                // single scale that is applied to both dimensions.
                double length1 = Math.Sqrt(h.Matrix[0, 0] * h.Matrix[0, 0] + h.Matrix[1, 0] * h.Matrix[1, 0]);
                double length2 = Math.Sqrt(h.Matrix[0, 1] * h.Matrix[0, 1] + h.Matrix[1, 1] * h.Matrix[1, 1]);
                double averageLenth = (length1 + length2) / 2.0;

                // FOV in mm equals pixels divided by pixels per mm. For example, 1280 px at an
                // average of 64 px/mm gives a width of 20 mm.
                float fovWidth = (float)(width / averageLenth);
                float fovHeight = (float)(height / averageLenth);
                // The mean of the two angles, in radians. It is converted to degrees when stored
                // below.
                float finalRotation = (float)((rotationX + rotationY) / 2.0);

                // A result wider or taller than MAX_FOV is rejected. The method returns before
                // anything is stored or saved.
                if (fovWidth > Globals.MAX_FOV || fovHeight > Globals.MAX_FOV)
                {
                    LogMsg(Properties.Resources.CameraFOVCalibrationFailed, EventsMsgType.Error);

                    UpdateStatusBarStatus(Properties.Resources.Idle);

                    return;
                }

                // save the fov and update display

                Singleton<DataInterface>.Instance.Configuration.CameraProperties.FOV = new SizeF(fovWidth, fovHeight);

                // The rotation (after above significant flips) is the amount you must rotate the image so that there is no yaw (x and y axes are not rotated)
                Singleton<DataInterface>.Instance.Configuration.CameraProperties.CameraRotation = (float)devDept.Geometry.Utility.RadToDeg(finalRotation);

                // Invoke waits until the UI has shown the new camera data before the settings are
                // restored.
                this.Invoke(new MethodInvoker(() => DisplayCameraData()));

                // then restore the original value
                daltaNixConfig.CameraSettings.UserCropWidthPx = orgUserCropWidthPx;
                daltaNixConfig.CameraSettings.UserCropHeightPx = orgUserCropHeightPx;

                // restore the original FOV if it was valid
                if (orgWidth > 0 && orgWidth <= Globals.MAX_FOV
                    && orgHeight > 0 && orgHeight <= Globals.MAX_FOV)
                {
                    daltaNixConfig.CameraSettings.CameraFOVWidth = orgWidth;
                    daltaNixConfig.CameraSettings.CameraFOVHeight = orgHeight;
                }

                // Persists the flips and the restored settings.
                SaveAppOptions();

                // Reinitializes the camera in the job unit with the new calibration. The return
                // value is not checked.
                await ReinitializeCameraAsync(WeldShapesBase.JobUnit, parentReservation);

                UpdateStatusBarStatus(Properties.Resources.Idle);

                centerBitmap = null;
                xBitmap = null;
                yBitmap = null;
            }
            catch (Exception ex)
            {
                // Any exception outside the retry loop ends up here.
                Singleton<DataInterface>.Instance.Configuration.CameraProperties.CalibrationMode = false;

                OperatorInputDialog.ShowExceptionMessage(ex);

                UpdateStatusBarStatus(Properties.Resources.Idle);
            }
            finally
            {
                // Disposes the caller's reservation, if one was passed, on success, on an early
                // return and on an exception.
                parentReservation?.Dispose();
            }
        }

        /// <summary>
        /// Returns false without touching the camera when the reservation is refused. Otherwise it
        /// returns whether the controller initialized successfully. Because the await sits inside
        /// the using block, the reservation is held until the background work finishes.
        /// </summary>
        public async Task<bool> ReinitializeCameraAsync(ScanPackHelper.UserUnits units, CameraOperationReservation parentReservation = null)
        {
            CameraOperationReservation reservation = null;
            // Asks the controller for a Reinitialize reservation, passing the caller's reservation
            // along, which may be null.
            if (!Singleton<DataCaptureController>.Instance.TryReserveCameraOperation(CameraOperationKind.Reinitialize, parentReservation, ref reservation))
            {
                return false;
            }

            using (reservation)
            {
                // The work runs on a thread-pool thread, so LogMsg and the error dialog below are
                // called from that thread rather than the UI thread.
                return await Task.Run(() =>
                {

                    LogMsg("Re-Initialize camera", EventsMsgType.Info);


                    var logger = new AlignmentEvents.Publisher();

                    DataCaptureController dcController
                        = Singleton<DataCaptureController>.Instance;
                    HeadBase laser = dcController.SubSystems.FirstOrDefault(n => n.SubSystemType == SubSystemType.Head);
                    Branding branding = dcController.Branding;

                    // In Linux PC mode, the controller and processor endpoints in daltaNixConfig
                    // are overwritten from linuxCommunication before they are parsed below. The
                    // second-PC address is set only when two Linux PCs are in use.
                    if (useLinuxPC)
                    {
                        daltaNixConfig.ControllerTCP.ControllerIP = linuxCommunication.DataProcessingComputerIP;
                        daltaNixConfig.ControllerTCP.ControllerPortNo = linuxCommunication.DataProcessingComputerPortRange_Low;
                        daltaNixConfig.ControllerTCP.ProcessorIP = linuxCommunication.CameraInterfaceComputerIP;
                        daltaNixConfig.ControllerTCP.ProcessorPortNo = linuxCommunication.CameraInterfaceComputerPort;

                        Singleton<DataCaptureController>.Instance.UseLinuxPC = true;
                        dcController.UseLinuxPC = true;
                        if (useTwoLinuxPC)
                        {
                            Singleton<DataCaptureController>.Instance.SecondLinuxPCIPAddress = linuxCommunication.ReadInitializationComputerIP;
                            dcController.SecondLinuxPCIPAddress = linuxCommunication.ReadInitializationComputerIP;
                        }
                    }
                    else
                    {
                        Singleton<DataCaptureController>.Instance.UseLinuxPC = false;
                        dcController.UseLinuxPC = false;
                    }

                    try
                    {
                        DataInterface dataInterface = Singleton<DataInterface>.Instance;
                        var config = dataInterface.Configuration;

                        // Builds an alignment object holding a camera sensor and a transformation.
                        // Its Z axis is set to world Z and the transformation Z to 180, and
                        // UpdatePropertyBag hands it to the data interface before Initialize uses
                        // the sensor.
                        AlignmentObject alignmentObject = new AlignmentObject("InitDataCaptureController");
                        var sensorCamera = Factory.Construct(AlignmentComponentTools.SensorCamera, "SensorCamera");
                        var transformationObject = Factory.Construct(AlignmentComponentTools.Transformation, "Transformation");
                        alignmentObject.AddComponent(sensorCamera);
                        alignmentObject.AddComponent(transformationObject);
                        (alignmentObject.GlobalCoordinateComponent as GlobalCoordinateComponent).FrameBase.ZAxis = Vector3D.AxisZ;
                        (transformationObject as Transformation3D).Location3d.Point.Z = 180;

                        dataInterface.UpdatePropertyBag(alignmentObject);

                        // The calibration path depends on UseLinuxCameraFOVCode. IPAddress.Parse
                        // throws on a malformed address in the config, and the catch below then
                        // logs the error and returns false. The controller's current mm-per-bit
                        // and FOV size are passed through unchanged.
                        var result = dcController.Initialize(sensorCamera as SensorCamera, dcController.UseLinuxCameraFOVCode ? ScanTossConstants.EXT_CAMERA_PATH : ScanTossConstants.IPG_CAM_CAL_PATH,
                            IPAddress.Parse(daltaNixConfig.ControllerTCP.ControllerIP),
                            daltaNixConfig.ControllerTCP.ControllerPortNo,
                            IPAddress.Parse(daltaNixConfig.ControllerTCP.ProcessorIP),
                            daltaNixConfig.ControllerTCP.ProcessorPortNo, Singleton<DataCaptureController>.Instance.CorrectMMPerBit, Singleton<DataCaptureController>.Instance.CameraFOVSize.Value.Width, Singleton<DataCaptureController>.Instance.CameraFOVSize.Value.Height);

                        if (result)
                        {
                            // After a successful init, either the automatic gain check runs or the
                            // fixed camera settings are applied, depending on AutoCameraGain.
                            if (daltaNixConfig.CameraSettings.AutoCameraGain)
                            {
                                dcController.CheckAndSetCameraState();
                            }
                            else
                            {
                                dcController.SetCameraSettings();
                            }
                        }
                        else
                        {
                            // On failure, the controller's message is shown, and the failed
                            // Success value is returned below.
                            OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.OK, MessageBoxIcon.Error, result.Message, "Error", null);
                        }

                        return result.Success;
                    }
                    catch (Exception ex)
                    {
                        // An exception is logged as three separate entries (marker, message,
                        // stack) and the method returns false.
                        LogMsg("InitializeSubsystems-LaserScanner-Exception", EventsMsgType.Error);
                        LogMsg("InitializeSubsystems-LaserScanner-Exception-Message: " + ex.Message, EventsMsgType.Error);
                        LogMsg("InitializeSubsystems-LaserScanner-Exception-Stack: " + ex.StackTrace, EventsMsgType.Error);
                    }

                    return false;
                });
            }
        }
    }
}
