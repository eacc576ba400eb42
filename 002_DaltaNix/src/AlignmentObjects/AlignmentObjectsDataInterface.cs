using System.Drawing;
using DaltaNix.Helpers;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.Components.Sensors;
using IpgMarkingGraphicsLibrary.AlignmentObjects.DataInterface;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses;
using ScanPackHelper;

namespace DaltaNix.AlignmentObjects
{
    /// <summary>
    /// Hands the station's settings to the alignment objects: camera settings, scanner handle and
    /// canvas, job unit, and the station's transforms. A transform an alignment object writes is
    /// passed on to the matching BindableTransform: Pending while the object runs, then Active with
    /// its value and execution time, or Nothing when the alignment failed.
    /// </summary>
    public class AlignmentObjectsDataInterface
    {
        public static AlignmentObjectsDataInterface Instance => Singleton<AlignmentObjectsDataInterface>.Instance;

        /// <summary>
        /// Fills the alignment objects' configuration; unless initDataOnly, connects the camera.
        /// True when the data was set and (when asked) the camera connected.
        /// </summary>
        public bool Initialize(bool initDataOnly, DaltaNixConfig config, uint scannerHandle, UserUnits units, BindableTransform[] transforms, string companyName, string productName)
        {
            var configuration = DataInterface.Instance.Configuration ?? (DataInterface.Instance.Configuration = new Configuration());
            var camera = config.CameraSettings;
            configuration.CameraProperties = new CameraProperties
            {
                IPAddress = camera.IPAddress,
                FOV = new SizeF(camera.CameraFOVWidth, camera.CameraFOVHeight),
                CameraRotation = camera.CameraRotation,
                Offset = new SizeF(camera.XOffset, camera.YOffset),
                FlipHorizontal = camera.FlipHorizontal,
                FlipVertical = camera.FlipVertical,
                CalibratedMaxFOVWidthMm = camera.CalibratedMaxFOVWidthMm,
                CalibratedMaxFOVHeightMm = camera.CalibratedMaxFOVHeightMm,
                UserCropWidthPx = camera.UserCropWidthPx,
                UserCropHeightPx = camera.UserCropHeightPx,
            };
            configuration.ScannerProperties.ScannerHandle = scannerHandle;
            configuration.Units = units;
            UpdateCanvasBoundsFromConfig(config);
            LinkTransforms(configuration, transforms);

            return initDataOnly || DataCaptureController.Instance.Connect();
        }

        public void Disconnect()
        {
            DataCaptureController.Instance.Disconnect();
        }

        /// <summary>Gives the alignment objects the scanner's canvas from the welding surface settings.</summary>
        public void UpdateCanvasBoundsFromConfig(DaltaNixConfig config)
        {
            var surface = config.WeldingSurface;
            DataInterface.Instance.Configuration.ScannerProperties.Canvas = new Linesegment_type
            {
                Start = new Point_3d_type { x = surface.XStart, y = surface.YStart, z = surface.ZStart },
                End = new Point_3d_type { x = surface.XEnd, y = surface.YEnd, z = surface.ZEnd },
            };
        }

        private static void LinkTransforms(Configuration configuration, BindableTransform[] transforms)
        {
            if (transforms == null)
                return;
            configuration.Transforms = new AlignmentTransform[transforms.Length];
            for (int i = 0; i < transforms.Length; i++)
            {
                BindableTransform bindable = transforms[i];
                var transform = new AlignmentTransform(i, bindable?.Name);
                transform.Changed += t =>
                {
                    if (bindable == null)
                        return;
                    if (t.IsPending)
                    {
                        bindable.SetValueAndState(bindable.Value, TransformStates.Pending);
                    }
                    else if (t.IsValid)
                    {
                        bindable.ParentExecutionTime = t.ExecutionTimeUs;
                        bindable.SetValueAndState(t.Value, TransformStates.Active);
                    }
                    else
                    {
                        bindable.SetValueAndState(bindable.Value, TransformStates.Nothing);
                    }
                };
                configuration.Transforms[i] = transform;
            }
        }
    }
}
