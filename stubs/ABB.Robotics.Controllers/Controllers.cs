// Stand-in for the ABB PC SDK (ABB.Robotics.Controllers): no robot controller is on this network, so
// a scan finds none and nothing connects. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using ABB.Robotics.Controllers.MotionDomain;
using ABB.Robotics.Controllers.RapidDomain;

namespace ABB.Robotics.Controllers
{
    public enum Availability { Available, Unavailable }

    public class ControllerInfo
    {
        public IPAddress IPAddress { get; set; }
        public Availability Availability { get; set; }
    }

    public class ControllerInfoCollection : IEnumerable<ControllerInfo>
    {
        readonly List<ControllerInfo> items = new List<ControllerInfo>();
        public int Count => items.Count;
        public IEnumerator<ControllerInfo> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class UserInfo
    {
        public static readonly UserInfo DefaultUser = new UserInfo();
    }

    public static class ControllerFactory
    {
        public static Controller CreateFrom(ControllerInfo info)
        {
            // Always throws, where the SDK returns a Controller for the given info, so this stub
            // never yields a Controller.
            throw new InvalidOperationException("No ABB controller is reachable at " + info.IPAddress + ".");
        }
    }

    public class Controller : IDisposable
    {
        public bool Connected => false;
        public MotionSystem MotionSystem { get; } = new MotionSystem();
        public void Logon(UserInfo user) { }
        public void Logoff() { }
        public void Dispose() { }
    }
}

namespace ABB.Robotics.Controllers.Discovery
{
    /// <summary>Scans the network for controllers; none are found.</summary>
    public class NetworkScanner
    {
        public ControllerInfoCollection Controllers { get; } = new ControllerInfoCollection();
        public void Scan() { }
    }
}

namespace ABB.Robotics.Controllers.MotionDomain
{
    public enum CoordinateSystemType { World, Base, Tool, WorkObject }

    public class MotionSystem
    {
        public MechanicalUnit ActiveMechanicalUnit { get; } = new MechanicalUnit();
    }

    public class MechanicalUnit
    {
        public RobTarget GetPosition(CoordinateSystemType coordinateSystem)
        {
            // Always throws, where the SDK returns the unit's current position in the given
            // coordinate system.
            throw new InvalidOperationException("No ABB controller is connected.");
        }
    }
}

namespace ABB.Robotics.Controllers.RapidDomain
{
    public struct Pos
    {
        public double X, Y, Z;
    }

    /// <summary>Orientation quaternion (Q1 = w, Q2..Q4 = x, y, z).</summary>
    public struct Orient
    {
        public double Q1, Q2, Q3, Q4;

        /// <summary>Euler angles in degrees, rotation order Z-Y-X (rz, ry, rx).</summary>
        public void ToEulerAngles(out double rx, out double ry, out double rz)
        {
            double w = Q1, x = Q2, y = Q3, z = Q4;
            const double deg = 180.0 / Math.PI;
            rx = Math.Atan2(2 * (w * x + y * z), 1 - 2 * (x * x + y * y)) * deg;
            ry = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * y - z * x)))) * deg;
            rz = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (y * y + z * z)) * deg;
        }
    }

    public struct RobTarget
    {
        public static readonly RobTarget Empty = new RobTarget { Rot = new Orient { Q1 = 1 } };
        public Pos Trans;
        public Orient Rot;
    }
}
