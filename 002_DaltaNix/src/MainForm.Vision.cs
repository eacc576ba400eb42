using System;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers;
using DaltaNix.Properties;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using ThreeDScanning;
using FirmwareUpdateUtilities.Interfaces;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point;
using IpgMarkingGraphicsLibrary.IPGCommon.DLLImports;
using SCEmuConfig.Interfaces;

namespace DaltaNix
{
    public partial class MainForm : Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        /// <summary>
        /// Linux PC mode: the camera's data capture runs on one (or two) Linux computers whose
        /// endpoints linuxCommunication holds. Off unless set.
        /// </summary>
        private bool useLinuxPC;
        private bool useTwoLinuxPC;
        private LinuxCommunication linuxCommunication = new LinuxCommunication();

        /// <summary>Shows an image taken by the alignment camera in the camera window.</summary>
        private void UpdateImageOnScreen(BitmapInfo bitmapInfo)
        {
            cameraWindow.UpdateAOImage(bitmapInfo.GetTransformedGrayscaleBitmap(), bitmapInfo.Transform);
        }

        /// <summary>
        /// Offers the camera field of view and rotation just measured by the calibration to the operator,
        /// who applies them or not (MainForm_ShowCalibrationResultsEvent).
        /// </summary>
        private void DisplayCameraData()
        {
            CameraProperties cameraProperties = Singleton<DataInterface>.Instance.Configuration.CameraProperties;
            SizeF fov = cameraProperties.FOV;
            showCalibrationResultsEvent.SyncFire(fov.Width, fov.Height, cameraProperties.CameraRotation);
        }
        /// <summary>
        /// Detection of one vision alignment point: the frame given with the request (a stored image)
        /// or a camera capture at the point's location goes to the vision engine, which searches the
        /// point's area of interest. The frame is saved as the point's SaveImage option says. A found
        /// seam gives its centre's offset from the image centre in mm and its angle in degrees; when
        /// nothing is found the outputs stay as they are and false is returned.
        /// </summary>
        public bool ExecuteVisionDetection(VisionDetectionParams visionParams, ref float distanceX, ref float distanceY, ref float gapDistanceX, ref float gapDistanceY,
            ref float angle, ref float zFocus, ref float reachFocusTime)
        {
            AlignmentUsingVision vision = visionParams.PointAlignmentObject.AlignUsingVision;
            Bitmap frame = visionParams.Bitmap;
            if (frame == null)
            {
                if (!cameraWindow.Camera.IsConnected)
                {
                    LogMsg(Resources.CameraCouldNotBeConnectedError, EventsMsgType.Error);
                    return false;
                }
                if (visionParams.Location != null)
                    ScannerParkAt(visionParams.Location);
                frame = cameraWindow.Camera.CaptureFrame(true);
                if (frame == null)
                {
                    LogMsg(Resources.CameraImageCaptureFailed, EventsMsgType.Error);
                    return false;
                }
                frame = (Bitmap)frame.Clone();
            }

            int aoiWidth = 0, aoiHeight = 0, colStart = 0, colEnd = 0, rowStart = 0, rowEnd = 0;
            GetAOIInCameraPixels(vision.AOIWidth, vision.AOIHeight, ref aoiWidth, ref aoiHeight, ref colStart, ref colEnd, ref rowStart, ref rowEnd);
            Point2d[] controlPoints = IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.HelperMethods.GetEdgeControlPoints(
                new Point2d((colStart + colEnd) / 2.0, (rowStart + rowEnd) / 2.0), aoiWidth, aoiHeight, (float)(vision.ExpectedAngle * Math.PI / 180.0));
            EDGE_CONTROL edgeControl = vision.HoleType == HoleType.White_On_Black ? EDGE_CONTROL.DARK_TO_BRIGHT : EDGE_CONTROL.BRIGHT_TO_DARK;
            DetectorResult result = new DetectorResult();
            VISION_ECR rc = (VISION_ECR)VisionDLLImports.det_seam_standalone(frame.Width, frame.Height, Helpers.HelperMethods.BitmapToByteArray(frame),
                new EdgeParameters(edgeControl, controlPoints), ref result);

            VISION_RC visionRc = rc == VISION_ECR.OK ? VISION_RC.VISION_OK : VISION_RC.VISION_HOLE_NOT_FOUND;
            float mmPerPixelX = daltaNixConfig.CameraSettings.CameraFOVWidth / frame.Width;
            float mmPerPixelY = daltaNixConfig.CameraSettings.CameraFOVHeight / frame.Height;
            if (rc == VISION_ECR.OK)
            {
                distanceX = ((result.p1.x + result.p2.x) / 2f - frame.Width / 2f) * mmPerPixelX;
                distanceY = ((result.p1.y + result.p2.y) / 2f - frame.Height / 2f) * mmPerPixelY;
                angle = (float)(Math.Atan2(result.p2.y - result.p1.y, result.p2.x - result.p1.x) * 180.0 / Math.PI);
            }
            else
            {
                LogMsg(string.Format("{0}: {1}", visionParams.PointAlignmentObject.Name, visionRc), EventsMsgType.Warning);
            }

            SaveVisionResults(frame, visionParams, rowStart, rowEnd, colStart, colEnd, visionRc, result.p1.x, result.p1.y, result.p2.x, result.p2.y, distanceX, distanceY,
                (int)(vision.ExpectedRadius / mmPerPixelX), (int)(vision.ExpectedInnerRadius / mmPerPixelX), (int)(vision.ExpectedOuterRadius / mmPerPixelX),
                vision.ExpectedWidth / mmPerPixelX, vision.ExpectedHeight / mmPerPixelY);
            return rc == VISION_ECR.OK;
        }
    }
}
