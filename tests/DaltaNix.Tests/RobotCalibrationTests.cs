/*
 * Checks the robot calibration arithmetic with a scripted robot. PointRobot answers each location
 * query with the next queued point, so the four Set…Point calls capture origin, X, Y and Z in
 * queue order. From (5, 6, 7), each point moves 10 along one axis, and the user vectors name the
 * same axes. CreateXforms must then yield a translation that cancels the origin and rotations with
 * a unit diagonal.
 */
using System;
using System.Collections.Generic;
using devDept.Geometry;
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Robot.Calibration;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter;
using DaltaNix.Factories;
using Xunit;

namespace DaltaNix.Tests
{
    public class RobotCalibrationTests
    {
        /// <summary>A robot whose tool visits the given points in turn.</summary>
        class PointRobot : IIPGRobot
        {
            public Queue<Point3D> Points = new Queue<Point3D>();
            public Point3D GetCurrentLocation() => Points.Dequeue();
            public Point3D GetCurrentLocation(ref Point3D roll) => Points.Dequeue();
            public bool IsConnected => true;
            public event EventHandler Connected { add { } remove { } }
            public event EventHandler Disconnected { add { } remove { } }
            public event EventHandler DataExchangeStarted { add { } remove { } }
            public event EventHandler DataExchangeStopped { add { } remove { } }
            public ScanPack ScanPack { get; set; }
            public DaltaNixConfig DaltaNixConfig { get; set; }
            public RobotExporter RobotExporterObj => null;
            public bool Connect() => true;
            public bool Disconnect() => true;
            public void Calibration() { }
            public void GetTrajectory(string fileName) { }
            public double TimeAdjustment(uint truncatedTime, RobotPose pose) => 0;
            public void Dispose() { }
        }

        [Fact]
        public void Calibration_OfAxisAlignedMoves_GivesTheOriginShiftAndIdentityRotations()
        {
            var robot = new PointRobot();
            // Queue order must match the calls below: origin, then the X, Y and Z points.
            foreach (var p in new[] { new Point3D(5, 6, 7), new Point3D(15, 6, 7), new Point3D(5, 16, 7), new Point3D(5, 6, 17) })
                robot.Points.Enqueue(p);
            var calibration = new CalibrationUtility(robot);
            calibration.SetOriginPoint();
            calibration.SetXPoint();
            calibration.SetYPoint();
            calibration.SetZPoint();
            calibration.SetOrigin(WristDirection.None, ScannerDirectionDescriptive.None);
            // Direction and logo labels are looked up by key from the string resources.
            var r = Properties.Resources.ResourceManager;
            calibration.SetUserVector(r.GetString("RobotCalibrationDirectionXP"), r.GetString("RobotCalibrationDirectionXP"), r.GetString("RobotCalibrationLogoDirectionRight"), Vector.x);
            calibration.SetUserVector(r.GetString("RobotCalibrationDirectionYP"), r.GetString("RobotCalibrationDirectionYP"), r.GetString("RobotCalibrationLogoDirectionBack"), Vector.y);
            calibration.SetUserVector(r.GetString("RobotCalibrationDirectionZP"), r.GetString("RobotCalibrationDirectionZP"), r.GetString("RobotCalibrationLogoDirectionUp"), Vector.z);

            Assert.True(calibration.CreateXforms(false, out xFormReturn result));

            // An origin at (5, 6, 7) gives the translation (-5, -6, -7), which moves that origin
            // to zero.
            Assert.Equal(new[] { -5f, -6f, -7f }, new[] { result.R2WS.Dx, result.R2WS.Dy, result.R2WS.Dz });
            // Each move is 10 along a single axis, yet the expected diagonal is 1, so the moves
            // set directions, not scale.
            Assert.Equal(new[] { 1f, 1f, 1f }, new[] { result.R2WS.Xx, result.R2WS.Yy, result.R2WS.Zz });
            // The tool-to-world transform is expected to have the same unit diagonal.
            Assert.Equal(new[] { 1f, 1f, 1f }, new[] { result.TCP2W.Xx, result.TCP2W.Yy, result.TCP2W.Zz });
        }
    }
}
