/*
 * Converts a pixel-space line segment into absolute x and y distances by scaling with the camera's
 * field-of-view width per pixel, assuming a 1200-pixel-wide image.
 */
using System;
using ScanPackHelper;

namespace DaltaNix.Devices.Robot.Calibration
{
    class TCPCalibration
    {
        private static int getCameraWidthPixels()
        {
            return 1200;

        }

        public static PointDifference CalculateDifference(LineSegment points, DaltaNixConfig.CameraSettingsClass settings)
        {
            float camera_FOV_per_pixel = settings.CameraFOVWidth / getCameraWidthPixels();
            PointDifference difference = new PointDifference();
            // Absolute values make the result independent of which end is Start.
            difference.x = Math.Abs(points.Start.X - points.End.X) * camera_FOV_per_pixel;
            difference.y = Math.Abs(points.Start.Y - points.End.Y) * camera_FOV_per_pixel;
            return difference;
        }
    }
}
