using System;
using System.Drawing;
using System.Windows.Forms;
using DaltaNix.Helpers;

namespace DaltaNix.Base
{
    /// <summary>
    /// A camera as the camera window and the vision jobs use it: setup, connection, live streaming,
    /// single captures, image settings and the overlays drawn on the picture.
    /// </summary>
    public interface ICamera
    {
        event GenericDelegate<string> CameraPropertyChangedEvent;
        event EventHandler Live;
        event EventHandler NotLive;

        bool IsConnected { get; }
        bool IsLive { get; }
        bool IsSetupComplete { get; }
        bool FlipVertical { get; set; }
        bool FlipHorizontal { get; set; }
        double DigitalGain { get; set; }
        double ExposureTime { get; set; }
        float XOffset { get; set; }
        float YOffset { get; set; }
        Size FOVSize { get; set; }
        SizeF PixelSize { get; set; }
        string MACAddress { get; set; }

        bool Setup();
        bool Connect();
        bool Disconnect();
        bool Start();
        bool Stop();
        bool StartAcquireThread();
        bool StopAcquireThread();
        UserControl GetUI();
        Bitmap CaptureFrame(bool updateScreen);
        void TriggerCapture();
        void AddPointOnUI(PointF p, int pointRadius, Brush brush);
        void UpdateImage(Bitmap bitmap);
    }
}
