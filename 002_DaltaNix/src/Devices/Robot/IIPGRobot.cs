using System;
using System.Collections.Generic;
using devDept.Geometry;
using DaltaNix.Base;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter;
using DaltaNix.Factories;

namespace DaltaNix.Devices.Robot
{
    /// <summary>
    /// A robot as the main window and the robot tools use it: connection, the current tool pose,
    /// calibration, trajectory recording and the exporter of simulated trajectories.
    /// </summary>
    public interface IIPGRobot : IDevice, IDisposable
    {
        event EventHandler DataExchangeStarted;
        event EventHandler DataExchangeStopped;

        ScanPack ScanPack { get; set; }
        DaltaNixConfig DaltaNixConfig { get; set; }
        RobotExporter RobotExporterObj { get; }

        bool Connect();
        bool Disconnect();
        Point3D GetCurrentLocation();
        Point3D GetCurrentLocation(ref Point3D roll);
        void Calibration();
        void GetTrajectory(string fileName);
        double TimeAdjustment(uint truncatedTime, RobotPose pose);
    }

    /// <summary>
    /// The robot kinds RobotFactory builds; None is a station without a robot.
    /// </summary>
    [Factory(typeof(RobotFactory))]
    public enum RobotType
    {
        None,
        FANUC,
        Yasakawa_Motoman,
        KUKA,
        FANUC_KAREL,
        ABB
    }

    /// <summary>
    /// The robot settings shown in the options (editable, or read-only but for the flags).
    /// </summary>
    public interface IRobotSettingsClass
    {
        RobotType Robot { get; set; }
        string IPAddress { get; set; }
        int Port { get; set; }
        int DigitalIOStart { get; set; }
        List<int> RobotFlags { get; set; }
    }
}
