using System;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Base;
using DaltaNix.Devices.Camera;
using DaltaNix.Factories;
using DigitalRune.Windows.Docking;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;

namespace DaltaNix
{
    /// <summary>
    /// Docked camera view: shows the frames of the alignment camera (live or single captures) and holds the
    /// camera device made for the configured camera type. Changes the operator makes on the camera are
    /// stored in the camera settings unless IgnorePropertyChangeEvents is set.
    /// </summary>
    public class CameraWindow : ToolWindow
    {
        private readonly MainForm mainForm;
        private readonly PictureBox pictureBox;
        private readonly Label labelStatus;
        private CameraOperationReservation liveReservation;

        public CameraWindow(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = Properties.Resources.Camera;
            pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };
            labelStatus = new Label { Dock = DockStyle.Bottom, Height = 20, Text = Properties.Resources.CameraDisconnected };
            Controls.Add(pictureBox);
            Controls.Add(labelStatus);
            SetCameraToDefault();
        }

        /// <summary>The camera device of the configured camera type; null when the type is None.</summary>
        public ICamera Camera { get; private set; }

        public bool IgnorePropertyChangeEvents { get; set; }

        /// <summary>Makes the camera device for the configured camera type.</summary>
        public void SetCameraToDefault()
        {
            if (Camera != null)
                Camera.CameraPropertyChangedEvent -= Camera_CameraPropertyChangedEvent;
            Camera = CameraFactory.GetInstance().Construct(mainForm.DaltaNixConfig.CameraSettings.Camera.ToString(), (object)null) as ICamera;
            if (Camera is DaltaNixCameraBase cameraBase)
                cameraBase.DaltaNixConfig = mainForm.DaltaNixConfig;
            if (Camera != null)
                Camera.CameraPropertyChangedEvent += Camera_CameraPropertyChangedEvent;
        }

        /// <summary>Lets the operator choose the camera when none is chosen yet, or always when forced.</summary>
        public void Setup(bool force)
        {
            if (Camera != null && (force || !Camera.IsSetupComplete))
                Camera.Setup();
        }

        /// <summary>Stops the camera device's own streaming.</summary>
        public void Stop()
        {
            if (Camera != null && Camera.IsLive)
                Camera.Stop();
        }

        public void ConnectAO()
        {
            SetStatus(Properties.Resources.LiveCameraReady);
            RefreshLiveCameraButtonState();
        }

        public void DisconnectAO()
        {
            SetStatus(Properties.Resources.CameraDisconnected);
            RefreshLiveCameraButtonState();
        }

        /// <summary>Shows whether the live view runs.</summary>
        public void RefreshLiveCameraButtonState()
        {
            if (DataCaptureController.Instance.CameraInitialized)
                SetStatus(DataCaptureController.Instance.IsLive ? Properties.Resources.LiveCameraRunning : Properties.Resources.LiveCameraStopped);
        }

        /// <summary>Starts the live view unless another camera operation holds the camera.</summary>
        public void StartLiveCamera()
        {
            if (DataCaptureController.Instance.IsLive || !DataCaptureController.Instance.TryReserveCameraOperation(CameraOperationKind.LiveView, out CameraOperationReservation reservation))
                return;
            SetStatus(Properties.Resources.LiveCameraStarting);
            try
            {
                DataCaptureController.Instance.Start(reservation);
                liveReservation = reservation;
            }
            catch (Exception)
            {
                reservation.Dispose();
                SetStatus(Properties.Resources.LiveCameraStartFailed);
                return;
            }
            RefreshLiveCameraButtonState();
        }

        public void StopLiveCamera()
        {
            if (DataCaptureController.Instance.IsLive)
                DataCaptureController.Instance.Stop(liveReservation);
            liveReservation?.Dispose();
            liveReservation = null;
            RefreshLiveCameraButtonState();
        }

        /// <summary>Redraws the crosshair of the camera device after its offset changed.</summary>
        public void UpdateCrosshair()
        {
            (Camera as DaltaNixCameraBase)?.UpdateCrossHairPen();
            pictureBox.Invalidate();
        }

        /// <summary>Shows a live frame with the displayed frame rate.</summary>
        public void UpdateAOImage(BitmapInfo frame, double fps)
        {
            UpdateAOImage(frame.GetTransformedGrayscaleBitmap(), frame.Transform, fps);
        }

        /// <summary>
        /// Shows an image from the alignment camera; transform maps its pixels to millimetres. A negative
        /// fps shows no frame rate.
        /// </summary>
        public void UpdateAOImage(Bitmap image, object transform, double fps = -1.0)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UpdateAOImage(image, transform, fps)));
                return;
            }
            Image old = pictureBox.Image;
            pictureBox.Image = image;
            if (old != null && old != image)
                old.Dispose();
            if (fps >= 0)
                SetStatus(string.Format("{0:F1} fps", fps));
        }

        private void SetStatus(string text)
        {
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => labelStatus.Text = text));
            else
                labelStatus.Text = text;
        }

        /// <summary>Stores the operator's changes on the camera in the camera settings.</summary>
        private void Camera_CameraPropertyChangedEvent(string propertyName)
        {
            if (IgnorePropertyChangeEvents)
                return;
            var settings = mainForm.DaltaNixConfig.CameraSettings;
            settings.ExposureTime = Camera.ExposureTime;
            settings.DigitalGain = Camera.DigitalGain;
            settings.FlipHorizontal = Camera.FlipHorizontal;
            settings.FlipVertical = Camera.FlipVertical;
            settings.XOffset = Camera.XOffset;
            settings.YOffset = Camera.YOffset;
            mainForm.SaveAppOptions();
        }
    }
}
