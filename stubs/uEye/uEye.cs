// Stand-in for the IDS uEye camera SDK: no camera is attached, so Init fails and the camera list is
// empty. Only the members the program calls.
using System;
using System.Drawing;
using uEye.Defines;

namespace uEye.Defines
{
    public enum Status { Success = 0, NO_SUCCESS = -1, CANT_OPEN_DEVICE = 3, SEQ_BUFFER_IS_LOCKED = 145 }

    [Flags]
    public enum DeviceEnumeration { UseCameraID = 0, UseDeviceID = 0x8000 }

    public enum ActivateMode { Disable = 0, Enable = 1 }

    public enum TriggerMode { Off = 0, Software = 8 }
}

namespace uEye.Types
{
    public struct SensorInfo
    {
        public Size MaxSize;
    }

    public struct Range<T>
    {
        public T Minimum;
        public T Maximum;
        public T Increment;
    }

    public struct CameraInformation
    {
        public bool InUse;
        public int CameraID;
        public int DeviceID;
        public string Model;
        public string SerialNumber;
    }
}

namespace uEye.Info
{
    public static class Camera
    {
        /// <summary>
        /// Handlers added or removed here are simply dropped, so no device arrival or removal is
        /// ever reported, whereas the SDK raises these events when a camera is plugged in or
        /// unplugged.
        /// </summary>
        public static event EventHandler EventNewDevice { add { } remove { } }
        public static event EventHandler EventDeviceRemoved { add { } remove { } }

        public static Status GetCameraList(out Types.CameraInformation[] list)
        {
            list = new Types.CameraInformation[0];
            return Status.Success;
        }
    }
}

namespace uEye
{
    /// <summary>A uEye camera handle; Init finds no camera, so it never opens.</summary>
    public class Camera
    {
        public bool IsOpened => false;
        /// <summary>
        /// Init always fails with CANT_OPEN_DEVICE and ignores the id, where the SDK opens the
        /// camera with that id; IsOpened therefore stays false.
        /// </summary>
        public Status Init(int id) => Status.CANT_OPEN_DEVICE;
        public Status Exit() => Status.Success;

        public CameraMemory Memory { get; } = new CameraMemory();
        public CameraInfo Information { get; } = new CameraInfo();
        public CameraAutoFeatures AutoFeatures { get; } = new CameraAutoFeatures();
        public CameraGain Gain { get; } = new CameraGain();
        public CameraTiming Timing { get; } = new CameraTiming();
        public CameraTrigger Trigger { get; } = new CameraTrigger();
        public CameraAcquisition Acquisition { get; } = new CameraAcquisition();
    }

    public class CameraMemory
    {
        /// <summary>
        /// The memory, gain, exposure, trigger and acquisition calls below return a fixed
        /// NO_SUCCESS whatever they are given, and their out values stay empty or zero, so no image
        /// is ever produced.
        /// </summary>
        public Status Allocate() => Status.NO_SUCCESS;
        public Status GetList(out int[] ids) { ids = new int[0]; return Status.NO_SUCCESS; }
        public Status Free(int id) => Status.NO_SUCCESS;
        public Status GetLast(out int id) { id = 0; return Status.NO_SUCCESS; }
        public Status Lock(int id) => Status.NO_SUCCESS;
        public Status Unlock(int id) => Status.NO_SUCCESS;
        public Status ToBitmap(int id, out Bitmap bitmap) { bitmap = null; return Status.NO_SUCCESS; }
    }

    public class CameraInfo
    {
        public Status GetSensorInfo(out Types.SensorInfo info) { info = new Types.SensorInfo(); return Status.NO_SUCCESS; }
    }

    public class CameraAutoFeatures
    {
        public AutoFeaturesSoftware Software { get; } = new AutoFeaturesSoftware();
    }

    public class AutoFeaturesSoftware
    {
        public AutoShutter Shutter { get; } = new AutoShutter();
        public AutoGain Gain { get; } = new AutoGain();
    }

    public class AutoShutter
    {
        public Status SetEnable(ActivateMode mode) => Status.NO_SUCCESS;
    }

    public class AutoGain
    {
        public Status SetEnable(bool enable) => Status.NO_SUCCESS;
    }

    public class CameraGain
    {
        public GainHardware Hardware { get; } = new GainHardware();
    }

    public class GainHardware
    {
        public GainScaled Scaled { get; } = new GainScaled();
    }

    public class GainScaled
    {
        public Status GetMaster(out int value) { value = 0; return Status.NO_SUCCESS; }
        public Status SetMaster(int value) => Status.NO_SUCCESS;
    }

    public class CameraTiming
    {
        public TimingExposure Exposure { get; } = new TimingExposure();
    }

    public class TimingExposure
    {
        public Status GetRange(out Types.Range<double> range) { range = new Types.Range<double> { Increment = 1 }; return Status.NO_SUCCESS; }
        public Status Get(out double value) { value = 0; return Status.NO_SUCCESS; }
        public Status Set(double value) => Status.NO_SUCCESS;
    }

    public class CameraTrigger
    {
        public Status Set(TriggerMode mode) => Status.NO_SUCCESS;
        public Status Force() => Status.NO_SUCCESS;
    }

    public class CameraAcquisition
    {
        public Status Capture() => Status.NO_SUCCESS;
        public Status Stop() => Status.NO_SUCCESS;
        public Status Freeze() => Status.NO_SUCCESS;
        public Status IsFinished(out bool finished) { finished = true; return Status.NO_SUCCESS; }
    }
}
